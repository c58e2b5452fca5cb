/*
 * Edits a stored foreign-currency sales invoice in one long pass. Each amount is kept twice: once
 * in rial, as the typed value times the rate in txtMbg_Arz, and once unconverted in the matching
 * _Az field. Control runs from the validation helpers and the stock checks chosen by the stored
 * suspended flag, through the header update and a per-row loop over DgFactor, and then on to
 * attachments, the voucher and the edit log. The loop fills state that later steps read:
 * Mablagh_Bahaye_Tamam_Shode feeds the cost-of-goods debit, Profit_Factor feeds the stored profit,
 * and the Mablagh_Bah_Radif grid cells feed the jj total and the warehouse credits.
 * Variable_ID_tbl_S1 carries the linked voucher across saves and decides whether one is created or
 * updated, and dt_Old_S lists the voucher lines to delete. The helper objects factor_Forosh_class,
 * Aglam_Factor_class and s2_class are reused for every write, so each write sets the fields it
 * needs just before its Insert or Update call.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmFactor_Forosh_Pro : Form
    {
        /// <summary>
        /// Saves edits to an existing foreign-currency sales invoice. It checks the data, writes
        /// the header and its lines with cost valuation and profit, and replaces the attachments. A
        /// suspended save deletes the linked voucher and stops there. A final save rebuilds the
        /// voucher lines. Every validation failure, and every exception caught below, sets
        /// Save_Final_Factor to "Not_Saved" and returns false.
        /// </summary>
        private bool Update_Factor_And_Sanad_Function_Arz()
        {
            // Everything below runs inside one try block. A parse error from any text box or grid
            // cell, or an empty lookup result read through Rows[0], ends the save in the catch
            // block with the exception message shown to the user.
            try
            {
                // The five checks run in this fixed order, and the first one that returns false
                // stops the save before anything is written. This method shows no message of its
                // own for these failures.
                if (Check_Factor() == false)
                {
                    Save_Final_Factor = "Not_Saved";
                    return false;
                }
                if (Check_TextBoxs() == false)
                {
                    Save_Final_Factor = "Not_Saved" ;
                    return false;
                }
                if (Check_Hesab_DarAmad() == false)
                {
                    Save_Final_Factor = "Not_Saved";
                    return false;
                }
                if (Check_Validation_Hazine() == false)
                {
                    Save_Final_Factor = "Not_Saved";
                    return false;
                }
                if (Check_Validation_Barname() == false)
                {
                    Save_Final_Factor = "Not_Saved";
                    return false;
                }

                 // The suspended flag comes from the stored invoice, not from the form. Whether
                 // this invoice was suspended before the edit decides which stock check runs
                 // below.
                 dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF", "Spnd_F",  ID_FF1,  ClassLayer.GlobalVars.Global_ID_tbl_SalMaly,  "",  "frmFactor_Forosh");
                // The stored value is read as text and converted, so the column must hold text
                // that Convert.ToBoolean accepts, such as True or False. An empty result table
                // throws on Rows[0] and ends in the catch block.
                bool Is_Spnd = Convert.ToBoolean(dtSearch.Rows[0]["Spnd_F"].ToString());

                // Only a final save of a previously suspended invoice reaches this block. The
                // setting chkMnd_Kala_From_Rasid_Havale picks which of the two stock-check
                // variants is used. When Save_Factor_For_Suspending is "yes", neither block runs,
                // so a suspended save skips the stock, reorder-point and below-purchase-price
                // checks.
                if (Save_Factor_For_Suspending == "no" && Is_Spnd == true)
                {
                    // When the setting reads false, the first stock-check variant runs; otherwise
                    // the variant ending in 1 runs. Either one must return true for the save to
                    // continue.
                    if (Convert.ToBoolean(ClassLayer.GlobalVars.dtSettings.Rows[0]["chkMnd_Kala_From_Rasid_Havale"].ToString()) == false)
                    {
                        if (Chek_Mojodi_Kala_IS_Exist_In_Selected_Anaber() == false)
                        {
                            Save_Final_Factor = "Not_Saved";
                            Save_Factor_For_Suspending = "no";
                            return false;
                        }
                    }
                    else
                    {
                        if (Chek_Mojodi_Kala_IS_Exist_In_Selected_Anaber1() == false)
                        {
                            Save_Final_Factor = "Not_Saved";
                            Save_Factor_For_Suspending = "no";
                            return false;
                        }
                    }
                    // The reorder-point check runs only after the stock check passes. A false
                    // result stops the save but leaves Save_Factor_For_Suspending as it is.
                    if (Alarm_Ke_Tedad_KamtarAz_Nogte_Sofaresh_Mibashad() == false)
                    {
                        Save_Final_Factor = "Not_Saved";
                        return false;
                    }
                    // This is the last gate before stored data changes. Once it passes, the header
                    // is updated next, and any later failure happens after rows have already been
                    // written.
                    if (Check_Gimat_Forosh_Az_Kharid_Payin_Ast() == false)
                    {
                        Save_Final_Factor = "Not_Saved";
                        return false;
                    }
                }
                // An invoice that was already final always uses the first stock-check variant,
                // whatever the setting.
                if (Save_Factor_For_Suspending == "no" && Is_Spnd == false)
                {
                    if (Chek_Mojodi_Kala_IS_Exist_In_Selected_Anaber() == false)
                    {
                        Save_Final_Factor = "Not_Saved";
                        Save_Factor_For_Suspending = "no";
                        return false;
                    }
                    if (Alarm_Ke_Tedad_KamtarAz_Nogte_Sofaresh_Mibashad() == false)
                    {
                        Save_Final_Factor = "Not_Saved";
                        return false;
                    }
                    if (Check_Gimat_Forosh_Az_Kharid_Payin_Ast() == false)
                    {
                        Save_Final_Factor = "Not_Saved";
                        return false;
                    }
                }

                // Set_Arz_Fields is called once on the same header object that Update uses, before
                // any of the currency assignments that follow.
                factor_Forosh_class.Set_Arz_Fields();
                // The currency id is parsed straight from the text box. An empty or non-numeric
                // value throws, and the save ends in the catch block before Update runs.
                factor_Forosh_class._ID_tbl_Arz = int.Parse(txtID_tbl_Arz.Text);
                // The rate is the multiplier behind every rial conversion in this method. It is
                // parsed again from the text at each use rather than read from this field, with
                // commas removed so that 42,000 reads as 42000.
                factor_Forosh_class._Mbg_Arz = double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));
                // Every rial field is the foreign amount times the rate in txtMbg_Arz, rounded to
                // a whole number. The _Az field keeps the unconverted amount. Example: a cash
                // discount of 12.5 at 42000 is stored as 525000.
                factor_Forosh_class._Tkh_N_F = Math.Round(double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")));
                // Math.Round throughout this method uses the default midpoint rule, round half to
                // even. For example, 10.5 becomes 10 and 11.5 becomes 12 in every rounded rial
                // field.
                factor_Forosh_class._Tkh_N_F_Az = double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));

                // The total discount combines the line discounts with the cash discount. The _Az
                // version adds both in foreign currency.
                factor_Forosh_class._Tkh_A_F = Math.Round((double.Parse(TMablagh_Takhfif_RadifHaye_KalaHa.Text.Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""))) + (double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""))));
                // The _Az total adds the two foreign amounts without rounding. Example: line
                // discounts of 20 and a cash discount of 12.5 at 42000 give 1,365,000 in rial and
                // 32.5 here.
                factor_Forosh_class._Tkh_A_F_Az = double.Parse(TMablagh_Takhfif_RadifHaye_KalaHa.Text.Trim().Replace(",", "")) + (double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", "")));
                // Tax and duty follow the same pattern: the rial field is the rounded product and
                // the _Az field is the typed value. Example: tax of 9.99 at 42000 gives 419580.
                factor_Forosh_class._JM_F = Math.Round(double.Parse(TMablagh_Maliyat.Text.Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")));
                factor_Forosh_class._JM_F_Az = double.Parse(TMablagh_Maliyat.Text.Trim().Replace(",", ""));
                factor_Forosh_class._JAv_F = Math.Round(double.Parse(TMablagh_Avarez.Text.Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")));
                factor_Forosh_class._JAv_F_Az = double.Parse(TMablagh_Avarez.Text.Trim().Replace(",", ""));
                // Invoice costs from txtHazine_Factor are stored the same way. These header values
                // come from the form's total boxes, not from summing the grid rows in this method.
                factor_Forosh_class._J_Hz_F = Math.Round(double.Parse(txtHazine_Factor.Text.Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")));
                factor_Forosh_class._J_Hz_F_Az = double.Parse(txtHazine_Factor.Text.Trim().Replace(",", ""));
                // The invoice total in TCount_Kol_Mablagh2 is the same figure later used as the
                // voucher total and in the edit log.
                factor_Forosh_class._J_F = Math.Round(double.Parse(TCount_Kol_Mablagh2.Text.Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")));
                factor_Forosh_class._J_F_Az = double.Parse(TCount_Kol_Mablagh2.Text.Trim().Replace(",", ""));
                // The remaining balance is converted the same way. Example: 250.75 at 42000 is
                // stored as 10,531,500.
                factor_Forosh_class._BG_F = Math.Round(double.Parse(TBagimande.Text.Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")));
                factor_Forosh_class._BG_F_Az = double.Parse(TBagimande.Text.Trim().Replace(",", ""));
                // When neither radio button is checked, _Type_Forosh keeps whatever value the
                // header object already held. The same pair of buttons later picks the voucher
                // descriptions and the account branch.
                if (rdoForosh_Dakheli.Checked == true)
                    factor_Forosh_class._Type_Forosh = "Forosh_Dakheli";
                else if (rdoForosh_Khareji.Checked == true)
                    factor_Forosh_class._Type_Forosh = "Forosh_Khareji";
                // The customer id must be a whole number; a blank box throws here.
                factor_Forosh_class._ID_tbl_TarafHesab = long.Parse(txtID_tbl_TarafHesab.Text.Trim());
                factor_Forosh_class._ID_tbl_Partner_Branch = 0;
                // The partner branch is set only when the combo has a selected value and visible
                // text. Otherwise it stays 0.
                if (cmbtbl_Partner_Branch.ValueMember != null && cmbtbl_Partner_Branch.SelectedValue != null && cmbtbl_Partner_Branch.Text.Trim() != "")
                    factor_Forosh_class._ID_tbl_Partner_Branch = long.Parse(cmbtbl_Partner_Branch.SelectedValue.ToString());
                // The marketer id is parsed with no check for empty text, so this box must hold a
                // number at this point. A value of 0 later skips the commission entry.
                factor_Forosh_class._ID_tbl_Bzy = long.Parse(txtID_tbl_TarafHesab_Bzy.Text.Trim());
                // The cost type is stored as the combo's index, so its meaning depends on the item
                // order in cmbTyp_Haz. When nothing is selected, SelectedIndex gives -1.
                factor_Forosh_class._Typ_Haz = cmbTyp_Haz.SelectedIndex;
                // Total main and secondary quantities are parsed without removing commas, so these
                // boxes must hold plain numbers.
                factor_Forosh_class._J_Tedad_Asl_F = double.Parse(txtKol_Tedad_Asli.Text.Trim());
                factor_Forosh_class._J_Tedad_Fare_F = double.Parse(txtKol_Tedad_Farei.Text.Trim());
                factor_Forosh_class._Dc_F = txtDesc_Factor.Text.Trim();
                // Profit_Factor still holds the value from before this save, because the loop that
                // recomputes it runs later.
                factor_Forosh_class._Pf_F = Profit_Factor;
                // Marketer percentage and commission are set to 0 on the header object on every
                // edit.
                factor_Forosh_class._Prsnt_Bzy = 0;
                factor_Forosh_class._Pdsh_Bzy = 0;
                factor_Forosh_class._Sh_Sofa = txtShomare_Sofaresh.Text.Trim();
                factor_Forosh_class._Sh_R_Anb = txtShomare_Rasid_Anbar.Text.Trim();
                // The counterparty invoice number and the date field are set to empty strings on
                // the object before Update.
                factor_Forosh_class._Sh_F_Taraf = "";
                factor_Forosh_class._Dt_Sar_F = "";
                // The invoice date is taken as typed, without trimming or conversion, unlike the
                // update date written after Update.
                factor_Forosh_class._Dt_F = txtDate_Factor.Text;
                factor_Forosh_class._Conred_F = chkFactor_Controled.Checked;
                // chkIsHavale also decides later whether profit is stored and whether the
                // cost-of-goods and warehouse lines are posted.
                factor_Forosh_class._IsHavale = chkIsHavale.Checked;
                // chkHaz_Shekan later decides whether the invoice costs are subtracted from the
                // sales credit line.
                factor_Forosh_class._Haz_Shekan = chkHaz_Shekan.Checked;
                factor_Forosh_class._Spnd_F = false;
                // The header's suspended flag follows this save's mode, not the stored value read
                // earlier.
                if (Save_Factor_For_Suspending == "yes")
                    factor_Forosh_class._Spnd_F = true;
                // The voucher id currently held by the form is written with the header. The link
                // is set separately through Update_ID_tbl_S1 only when a new voucher is created
                // below.
                factor_Forosh_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                // An empty proforma number is stored as 0.
                if (txtNumber_PishFactor.Text.Trim() == "")
                    factor_Forosh_class._N_PF = 0;
                else
                    factor_Forosh_class._N_PF = long.Parse(txtNumber_PishFactor.Text.Trim());
                // The user id comes from the first row of the permission table, the same source
                // used for the voucher header.
                factor_Forosh_class._ID_tbl_Users = int.Parse(ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                // ID_FF1 is the stored invoice id. The same id keys the lines, the attachments,
                // the voucher lines and the Spnd_F lookup above.
                factor_Forosh_class._ID_tbl_FF = ID_FF1;
                // Update runs only after every header field has been assigned, so a failed parse
                // anywhere above means the header is not written at all.
                factor_Forosh_class.Update();

                // The update date is stamped in Shamsi and the time as HH:mm:ss, after the main
                // Update.
                factor_Forosh_class._Dt_Up = Tarikh_Shamsi.miladi_to_shamsi(System.DateTime.Now);
                factor_Forosh_class._Tm_Up = System.DateTime.Now.ToString("HH:mm:ss");
                factor_Forosh_class._ID_tbl_FF = ID_FF1;
                // The update stamp goes through its own call after Update, and _ID_tbl_FF is set
                // again just before it.
                factor_Forosh_class.Update_LastUp();

                // The running totals are class fields that may still hold values from an earlier
                // call. They must be reset here before the per-line loop adds to them.
                Mablagh_Bahaye_Tamam_Shode = 0;
                Mablagh_Kala_Javayez_Jensi = 0;
                Profit_Factor = 0;


                // The loop variable i is a class field shared with the attachment, voucher and log
                // loops below, which is why each of those loops starts by setting it to 0.
                for (i = 0; i < DgFactor.Rows.Count; i++)
                {
                    // Mablagh is a class field reused for per-line profit here and for other
                    // amounts later, so it is cleared at the start of each row.
                    Mablagh = 0;
                    // The line object is shared across rows, so Set_Arz_Fields and the assignments
                    // run again for each row. A field not set in this pass keeps whatever the
                    // object last held.
                    Aglam_Factor_class.Set_Arz_Fields();
                    // Per-unit line prices are converted to rial without rounding. Only totals are
                    // rounded.
                    Aglam_Factor_class._Fi_Bed_Haz = double.Parse(DgFactor["Fi_Bed_Haz", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));
                    Aglam_Factor_class._Fi_Bed_Haz_Az = double.Parse(DgFactor["Fi_Bed_Haz", i].Value.ToString().Trim().Replace(",", ""));
                    Aglam_Factor_class._Fi_Ba_Takh = double.Parse(DgFactor["Fi_Ba_Takh", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));
                    Aglam_Factor_class._Fi_Ba_Takh_Az = double.Parse(DgFactor["Fi_Ba_Takh", i].Value.ToString().Trim().Replace(",", ""));
                    Aglam_Factor_class._Fi_Ba_Haz = double.Parse(DgFactor["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));
                    Aglam_Factor_class._Fi_Ba_Haz_Az = double.Parse(DgFactor["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", ""));
                    // Line discounts are converted the same way. There are two discount pairs,
                    // each with an amount column here and a percent column read further down.
                    Aglam_Factor_class._M_T_Radf_K = double.Parse(DgFactor["Takhfif_Radif_Megdar_Kala", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));
                    Aglam_Factor_class._M_T_Radf_K_Az = double.Parse(DgFactor["Takhfif_Radif_Megdar_Kala", i].Value.ToString().Trim().Replace(",", ""));
                    Aglam_Factor_class._M_T_Radf_K2 = double.Parse(DgFactor["Takhfif_Radif_Megdar_Kala2", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));
                    Aglam_Factor_class._M_T_Radf_K_Az2 = double.Parse(DgFactor["Takhfif_Radif_Megdar_Kala2", i].Value.ToString().Trim().Replace(",", ""));
                    // These columns are parsed without removing commas, unlike the other amounts,
                    // so they must hold plain numbers.
                    Aglam_Factor_class._MA_Radf_K = double.Parse(DgFactor["MA_Radf_K", i].Value.ToString().Trim()) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));
                    Aglam_Factor_class._MA_Radf_K_Az = double.Parse(DgFactor["MA_Radf_K", i].Value.ToString().Trim());
                    Aglam_Factor_class._AV_Radf_K = double.Parse(DgFactor["AV_Radf_K", i].Value.ToString().Trim()) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));
                    Aglam_Factor_class._AV_Radf_K_Az = double.Parse(DgFactor["AV_Radf_K", i].Value.ToString().Trim());
                    Aglam_Factor_class._M_AV_Radf_K = double.Parse(DgFactor["M_AV_Radf_K", i].Value.ToString().Trim()) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));
                    Aglam_Factor_class._M_AV_Radf_K_Az = double.Parse(DgFactor["M_AV_Radf_K", i].Value.ToString().Trim());
                    // The net amount from Mablagh_Khales_Radif is converted like the prices. It is
                    // separate from M_P_AZ_TK_Haz, which the profit formulas below use.
                    Aglam_Factor_class._M_KHLS = double.Parse(DgFactor["Mablagh_Khales_Radif", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));
                    Aglam_Factor_class._M_KHLS_Az = double.Parse(DgFactor["Mablagh_Khales_Radif", i].Value.ToString().Trim().Replace(",", ""));
                    // Item, warehouse and unit ids come from grid columns. The item and warehouse
                    // ids parsed here are the same ones passed to the cost lookups below.
                    Aglam_Factor_class._ID_tbl_Kala = long.Parse(DgFactor["ID_tbl_Kala", i].Value.ToString().Trim());
                    Aglam_Factor_class._ID_tbl_Anbar = int.Parse(DgFactor["ID_tbl_Anbar", i].Value.ToString().Trim());
                    Aglam_Factor_class._ID_tblVahede_Kala = int.Parse(DgFactor["ID_tblVahede_Kala", i].Value.ToString().Trim());
                    // Tedad_Radif_Str is indexed by grid row. It must hold one quantity per row of
                    // DgFactor in the same order, otherwise the quantity goes to the wrong line or
                    // the index goes out of range.
                    Aglam_Factor_class._Tedad = Tedad_Radif_Str[i];
                    // Discount percentages are stored without rate conversion and without removing
                    // commas.
                    Aglam_Factor_class._D_T_Radf_K = double.Parse(DgFactor["Takhfif_Radif_Darsad_Kala", i].Value.ToString().Trim());
                    Aglam_Factor_class._D_T_Radf_K2 = double.Parse(DgFactor["Takhfif_Radif_Darsad_Kala2", i].Value.ToString().Trim());
                    // V_Asl and V_Fare are copied as plain numbers, with no rate applied and no
                    // commas removed.
                    Aglam_Factor_class._V_Asl = double.Parse(DgFactor["V_Asl", i].Value.ToString().Trim());
                    Aglam_Factor_class._V_Fare = double.Parse(DgFactor["V_Fare", i].Value.ToString().Trim());
                    // The issued quantity takes the same Tedad_Radif_Str entry as the line
                    // quantity.
                    Aglam_Factor_class._Tedad_Sadere = Tedad_Radif_Str[i];
                    // Every line is tied to the invoice through ID_FF1 and the tag "tbl_FF". The
                    // attachments and the voucher lines use the same pair to find their own rows.
                    Aglam_Factor_class._ID_tbl_F = ID_FF1;
                    Aglam_Factor_class._Type_tbl_F = "tbl_FF";

                    // An ID_tbl_F_Aglm of "0" marks a grid row that has no stored line yet. Such
                    // rows are inserted and valued as new outflows. Any other value is an existing
                    // line, which is updated in place.
                    if (DgFactor["ID_tbl_F_Aglm", i].Value.ToString().Trim() == "0")
                    {
                        // jj starts as false and becomes true only when the cell holds text that
                        // Convert.ToBoolean reads as true. A null or empty cell leaves it false,
                        // while any other text throws.
                        Aglam_Factor_class._jj = false;
                        if (DgFactor["jj", i].Value != null && DgFactor["jj", i].Value.ToString() != "" && Convert.ToBoolean(DgFactor["jj", i].Value.ToString()) == true)
                            Aglam_Factor_class._jj = true;
                        
                        ////////////  ارزشگذاری خروج کالا به شیوه آخرین قیمت خرید   /////////

                         dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.BahKala("Proc_Kala","Select_Last_Bah_Kala", ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, long.Parse(DgFactor["ID_tbl_Kala", i].Value.ToString().Trim()), int.Parse(DgFactor["ID_tbl_Anbar", i].Value.ToString().Trim()), 0, "", "frmFactor_Forosh");
                        // Two cost sources are read for this item and warehouse in the current
                        // fiscal year: the last balance record just above, and the opening-balance
                        // record here. The balance record wins when both exist.
                        dtSearch1 = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.BahKala("Proc_Kala", "Select_Last_Bah_Kala_From_Eftetahye", ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, long.Parse(DgFactor["ID_tbl_Kala", i].Value.ToString().Trim()), int.Parse(DgFactor["ID_tbl_Anbar", i].Value.ToString().Trim()), 0, "", "frmFactor_Forosh");

                        // With no cost history, the unit cost falls back to the selling price
                        // Fi_Ba_Haz times the rate. The remaining quantity becomes the negative of
                        // the sold quantity. Example: qty 3, Fi_Ba_Haz 10, rate 42000 gives a unit
                        // cost of 420000, a line cost of 1,260,000 and a remaining quantity of -3.
                        if (dtSearch.Rows.Count <= 0 && dtSearch1.Rows.Count <= 0)
                        {
                            // Fi_Sadere is the issued unit cost. In this fallback it equals the
                            // rial selling price, the same value written to Mnd_Fi two lines down.
                            Aglam_Factor_class._Fi_Sadere = double.Parse(DgFactor["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));
                            Aglam_Factor_class._Mablagh_Sadere = Math.Round(Tedad_Radif_Str[i] * (double.Parse(DgFactor["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""))));
                            Aglam_Factor_class._Mnd_Megdar = (Tedad_Radif_Str[i]) * (-1);
                            Aglam_Factor_class._Mnd_Fi = double.Parse(DgFactor["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));
                            // The remaining amount is the negated line cost and is left unrounded,
                            // while Mablagh_Sadere is rounded. Example: 3 units at a unit cost of
                            // 420000.4 give about -1260001.2 here and 1260001 for Mablagh_Sadere.
                            Aglam_Factor_class._Mnd_Mablagh = (Tedad_Radif_Str[i]) * (double.Parse(DgFactor["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""))) * (-1);
                            // Lines flagged jj are kept out of the cost of goods sold total. Their
                            // valued amount is summed separately into Mablagh_Kala_Javayez_Jensi
                            // after the valuation.
                            if (Aglam_Factor_class._jj == false)
                                Mablagh_Bahaye_Tamam_Shode = Mablagh_Bahaye_Tamam_Shode + Math.Round(Tedad_Radif_Str[i] * (double.Parse(DgFactor["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""))));
                            // The rounded line cost is also written into the grid, because the jj
                            // total and the per-warehouse credit lines read it back from there.
                            DgFactor["Mablagh_Bah_Radif", i].Value = Math.Round(Tedad_Radif_Str[i] * (double.Parse(DgFactor["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""))));
                            // In this fallback, profit is the line's net amount converted to rial
                            // minus the line cost. Example: M_P_AZ_TK_Haz 30 at rate 42000 less 3 units
                            // at 420000 adds 0 to Profit_Factor.
                            Profit_Factor = Profit_Factor + (double.Parse(DgFactor["M_P_AZ_TK_Haz", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""))) - (double.Parse(DgFactor["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""))) * Tedad_Radif_Str[i];
                        }
                        else
                        {
                            if (dtSearch.Rows.Count > 0)
                            {
                                // Mnd_Fi is used as stored, with no rate applied. This differs
                                // from the fallback, which multiplies Fi_Ba_Haz by the rate.
                                Aglam_Factor_class._Fi_Sadere = double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString());
                                Aglam_Factor_class._Mablagh_Sadere = Math.Round(Tedad_Radif_Str[i] * (double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString())));
                                // The remaining quantity and amount roll forward from the last
                                // balance record. Example: a balance of 10 units worth 4,000,000
                                // at Mnd_Fi 400000, minus 3 sold, leaves 7 units worth 2,800,000.
                                Aglam_Factor_class._Mnd_Megdar = (double.Parse(dtSearch.Rows[0]["Mnd_Megdar"].ToString())) - Tedad_Radif_Str[i];
                                Aglam_Factor_class._Mnd_Fi = double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString());
                                Aglam_Factor_class._Mnd_Mablagh = double.Parse(dtSearch.Rows[0]["Mnd_Mablagh"].ToString()) - (Tedad_Radif_Str[i]) * double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString());
                                if (Aglam_Factor_class._jj == false)
                                    Mablagh_Bahaye_Tamam_Shode = Mablagh_Bahaye_Tamam_Shode + Math.Round(Tedad_Radif_Str[i] * (double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString())));
                                DgFactor["Mablagh_Bah_Radif", i].Value = Math.Round(Tedad_Radif_Str[i] * (double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString())));
                                // Line profit is the line's net amount converted to rial, minus
                                // quantity times unit cost. Example: M_P_AZ_TK_Haz 40 at rate
                                // 42000 is 1,680,000. Subtracting 3 × 400000 gives a profit of
                                // 480,000.
                                Mablagh = (double.Parse(DgFactor["M_P_AZ_TK_Haz", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""))) - (Tedad_Radif_Str[i]) * (double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString()));
                                Profit_Factor = Profit_Factor + ( Mablagh);
                            }
                            else if (dtSearch1.Rows.Count > 0)
                            {
                                // Last_Bah_Tam_Kala is likewise used as stored, with no rate
                                // applied.
                                Aglam_Factor_class._Fi_Sadere = double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString());
                                Aglam_Factor_class._Mablagh_Sadere = Math.Round(Tedad_Radif_Str[i] * (double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString())));
                                // Opening-balance values use different column names (Avl_Td_Kala,
                                // Last_Bah_Tam_Kala) but play the same role as Mnd_Megdar and
                                // Mnd_Fi in the branch above.
                                Aglam_Factor_class._Mnd_Megdar = (double.Parse(dtSearch1.Rows[0]["Avl_Td_Kala"].ToString())) - Tedad_Radif_Str[i];
                                Aglam_Factor_class._Mnd_Fi = double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString());
                                // The remaining amount here comes from a column named Mnd_Mablagh
                                // in the opening-balance result.
                                Aglam_Factor_class._Mnd_Mablagh = double.Parse(dtSearch1.Rows[0]["Mnd_Mablagh"].ToString()) - (Tedad_Radif_Str[i]) * double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString());
                                if (Aglam_Factor_class._jj == false)
                                    Mablagh_Bahaye_Tamam_Shode = Mablagh_Bahaye_Tamam_Shode + Math.Round(Tedad_Radif_Str[i] * (double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString())));
                                DgFactor["Mablagh_Bah_Radif", i].Value = Math.Round(Tedad_Radif_Str[i] * (double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString())));
                                // Profit uses the opening-balance unit cost in place of Mnd_Fi,
                                // with the same formula as the branch above.
                                Mablagh = (double.Parse(DgFactor["M_P_AZ_TK_Haz", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""))) - (Tedad_Radif_Str[i]) * (double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString()));
                                Profit_Factor = Profit_Factor + (Mablagh);
                            }
                        }

                        // Reads back the Mablagh_Bah_Radif value written into the grid a few lines
                        // above. That cell must be set on every path before this point.
                        if (Aglam_Factor_class._jj == true)
                            Mablagh_Kala_Javayez_Jensi = Mablagh_Kala_Javayez_Jensi + double.Parse(DgFactor["Mablagh_Bah_Radif", i].Value.ToString().Replace(",", ""));

                        // The line's suspended flag follows this save's mode, just like the
                        // header's flag.
                        Aglam_Factor_class._Spnd_tbl_F = false;
                        if (Save_Factor_For_Suspending == "yes")
                            Aglam_Factor_class._Spnd_tbl_F = true;

                        // Insert runs only after every field of the new line, including the
                        // valuation fields, has been assigned.
                        Aglam_Factor_class.Insert();

                         // Reads the stored line id and writes it into the grid. A repeated save
                         // then updates this row instead of inserting it again. The first row the
                         // query returns is taken as the id of the line just inserted.
                         dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF", "Select_ID_tbl_F_Aglm", ID_FF1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmFactor_Forosh");
                        // The id is written as text, which matches the "0" string compared at the
                        // top of the loop.
                        DgFactor["ID_tbl_F_Aglm", i].Value = dtSearch.Rows[0]["ID_tbl_F_Aglm"].ToString();

                    }
                    else
                    {
                        // Existing lines read jj exactly as new lines do.
                        Aglam_Factor_class._jj = false;
                        if (DgFactor["jj", i].Value != null && DgFactor["jj", i].Value.ToString() != "" && Convert.ToBoolean(DgFactor["jj", i].Value.ToString()) == true)
                            Aglam_Factor_class._jj = true;

                        ////////////  ارزشگذاری خروج کالا به شیوه آخرین قیمت خرید   /////////
                         dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.BahKala("Proc_Kala","Select_Last_Bah_Kala1", ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, long.Parse(DgFactor["ID_tbl_Kala", i].Value.ToString().Trim()), int.Parse(DgFactor["ID_tbl_Anbar", i].Value.ToString().Trim()), long.Parse(DgFactor["ID_tbl_F_Aglm", i].Value.ToString().Trim()), "", "frmFactor_Forosh");
                        // The balance lookup just above uses the Select_Last_Bah_Kala1 variant and
                        // also passes this line's stored id. The opening-balance lookup here is
                        // the same call used for new lines.
                        dtSearch1 = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.BahKala("Proc_Kala", "Select_Last_Bah_Kala_From_Eftetahye", ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, long.Parse(DgFactor["ID_tbl_Kala", i].Value.ToString().Trim()), int.Parse(DgFactor["ID_tbl_Anbar", i].Value.ToString().Trim()), 0, "", "frmFactor_Forosh");

                        // Same fallback as for new lines, except that profit is left unchanged
                        // when no cost history exists.
                        if (dtSearch.Rows.Count <= 0 && dtSearch1.Rows.Count <= 0)
                        {
                            // For existing lines only the cost total and the grid cost are
                            // recomputed. Fi_Sadere, Mablagh_Sadere and the Mnd_ fields are not
                            // assigned on this path.
                            if (Aglam_Factor_class._jj == false)
                                Mablagh_Bahaye_Tamam_Shode = Mablagh_Bahaye_Tamam_Shode + Math.Round(Tedad_Radif_Str[i] * (double.Parse(DgFactor["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""))));
                            DgFactor["Mablagh_Bah_Radif", i].Value = Math.Round(Tedad_Radif_Str[i] * (double.Parse(DgFactor["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""))));
                        }
                        else
                        {
                            // As for new lines, the balance record takes precedence over the
                            // opening balance.
                            if (dtSearch.Rows.Count > 0)
                            {
                                if (Aglam_Factor_class._jj == false)
                                    Mablagh_Bahaye_Tamam_Shode = Mablagh_Bahaye_Tamam_Shode + Math.Round(Tedad_Radif_Str[i] * (double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString())));
                                DgFactor["Mablagh_Bah_Radif", i].Value = Math.Round(Tedad_Radif_Str[i] * (double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString())));
                                // Profit here uses the same formula as for new lines, with the
                                // unit cost returned by the lookup that received the line id.
                                Mablagh = (double.Parse(DgFactor["M_P_AZ_TK_Haz", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""))) - (Tedad_Radif_Str[i]) * (double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString()));
                                Profit_Factor = Profit_Factor + ( Mablagh);
                            }
                            else if (dtSearch1.Rows.Count > 0)
                            {
                                if (Aglam_Factor_class._jj == false)
                                    Mablagh_Bahaye_Tamam_Shode = Mablagh_Bahaye_Tamam_Shode + Math.Round(Tedad_Radif_Str[i] * (double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString())));
                                DgFactor["Mablagh_Bah_Radif", i].Value = Math.Round(Tedad_Radif_Str[i] * (double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString())));
                                Mablagh = (double.Parse(DgFactor["M_P_AZ_TK_Haz", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""))) - (Tedad_Radif_Str[i]) * (double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString()));
                                Profit_Factor = Profit_Factor + ( Mablagh);
                            }
                        }

                        Aglam_Factor_class._Spnd_tbl_F = false;
                        if (Save_Factor_For_Suspending == "yes")
                            Aglam_Factor_class._Spnd_tbl_F = true;

                        // Update8 needs the stored line id, which is taken from the grid.
                        Aglam_Factor_class._ID_tbl_F_Aglm = long.Parse(DgFactor["ID_tbl_F_Aglm", i].Value.ToString().Trim());
                        // Update8 writes the existing line, and the jj total is added only
                        // afterwards, from the grid cell set on whichever path ran.
                        Aglam_Factor_class.Update8();

                        if (Aglam_Factor_class._jj == true)
                            Mablagh_Kala_Javayez_Jensi = Mablagh_Kala_Javayez_Jensi + double.Parse(DgFactor["Mablagh_Bah_Radif", i].Value.ToString().Replace(",", ""));
                    }
                }

                // The profit is stored in the invoice only for invoices marked chkIsHavale,
                // rounded to a whole number. The header already received the earlier Profit_Factor
                // value at the first Update.
                if (chkIsHavale.Checked == true)
                {
                    // The rounded profit is also shown in txtPf_F, so the box holds the same value
                    // that Update_Profit_Factor receives.
                    txtPf_F.Text = Math.Round(Profit_Factor).ToString();
                    factor_Forosh_class._ID_tbl_FF = ID_FF1;
                    factor_Forosh_class._Pf_F = Math.Round(Profit_Factor);
                    factor_Forosh_class.Update_Profit_Factor();
                }

                // Count holds the row count before the loop. The loop writes ids back into these
                // same rows but adds none.
                int Count = 0;
                // Attachments are replaced as a set: all stored ones are deleted and the in-memory
                // list is reinserted. When the list is null, the stored attachments are left
                // untouched.
                if (ClassLayer.GlobalVars.dtPeyvast_Factors != null)
                {
                    // The delete uses the same invoice id and type tag as the inserts below, so
                    // only this invoice's attachments with the tag "tbl_FF" are matched.
                    files_F_class._ID_tbl_F = ID_FF1;
                    files_F_class._Type_tbl_F = "tbl_FF";
                    files_F_class.delete_By_ID_And_Type_tbl_F();
                    Count = ClassLayer.GlobalVars.dtPeyvast_Factors.Rows.Count;
                    for (i = 0; i < Count; i++)
                    {
                        files_F_class._Desc_Files_F = ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[i]["Desc_Files_F"].ToString();
                        files_F_class._Extention_Files_F = ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[i]["Extention_Files_F"].ToString();
                        // The cast needs the Byte_Files_F cell to hold a byte array. A DBNull
                        // value throws and ends the save in the catch block.
                        files_F_class._Byte_Files_F = (byte[])ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[i]["Byte_Files_F"];
                        files_F_class._ID_tbl_F = ID_FF1;
                        files_F_class._Type_tbl_F = "tbl_FF";
                        files_F_class.insert();
                        // Reads back the newest attachment id for this invoice and writes it into
                        // the in-memory row, so the list matches the stored rows.
                        dtSearch = files_F_class.select("select ID_tbl_Files_F from tbl_Files_F where ID_tbl_F=" + ID_FF1.ToString() + " AND Type_tbl_F=N'tbl_FF' order by ID_tbl_Files_F desc");
                        // The highest ID_tbl_Files_F for this invoice is taken as the row just
                        // inserted. Example: with stored ids 10 and 11 after the insert, row i
                        // receives 11.
                        ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[i]["ID_tbl_Files_F"] = dtSearch.Rows[0]["ID_tbl_Files_F"].ToString();
                    }
                }

                // A suspended save has no voucher. It deletes all the old voucher lines, the
                // voucher's attachments and the voucher itself, clears the link, and returns
                // before any voucher lines or the edit log are written.
                if (Save_Factor_For_Suspending == "yes")
                {
                    // dt_Old_S holds the voucher lines loaded before this edit. In suspended mode
                    // every one of them is deleted, whatever its created-by tag, unlike the
                    // final-save path that removes only tbl_FF lines.
                    for (i = 0; i < dt_Old_S.Rows.Count; i++)
                    {
                        s2_class._ID_tbl_S2 = long.Parse(dt_Old_S.Rows[i]["ID_tbl_S2"].ToString());
                        s2_class.Delete();
                    }

                    // Voucher attachments are matched by the voucher id and the type tag "tbl_S1".
                    files_S1_class._ID_tbl = Variable_ID_tbl_S1;
                    files_S1_class._Typ_Tbl = "tbl_S1";
                    files_S1_class.delete_By_ID_Typ_tbl();

                    s1_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    // The voucher header is deleted only after its lines and attachments have been
                    // removed.
                    s1_class.Delete();

                    // Setting the form's id to 0 makes a later final save in this form take the
                    // new-voucher path below.
                    Variable_ID_tbl_S1 = 0;
                    Save_Final_Factor = "Is_Saved";

                    // The reload runs before returning. This path writes no edit log and does not
                    // call Update_Last_Price_Forosh_Kala.
                    Load_DT_For_Factor_Information_After_Update();
                    return true;
                }

                // No linked voucher exists, for example after the invoice was saved as suspended,
                // so a new one is created.
                if (Variable_ID_tbl_S1 == 0) //// اگه عطف سند خالی باشه
                {
                    // Num_S1 holds the candidate voucher number, and Tkrar stays 1 while another
                    // attempt is needed.
                    long Num_S1 = 0;
                    int Tkrar = 1;
                    while (Tkrar == 1)
                    {

                         // The voucher number is the year's highest number plus one. The loop
                         // retries until the number is not taken in this fiscal year. When the
                         // year has no vouchers yet, numbering starts at 2.
                         dtSearch = s1_class.select("select MAX(Number_S1) AS Last_Number_S1 from tbl_S1 where ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + "");
                        if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Last_Number_S1"].ToString() != "")
                        {
                            // Example: when 57 is the highest number in the year, the candidate is
                            // 58.
                            Num_S1 = Convert.ToInt64(dtSearch.Rows[0]["Last_Number_S1"]) + 1;
                        }
                        else
                        {
                            Num_S1 = 2;
                        }
                        // This second query confirms the candidate is free. When it is taken, the
                        // loop recomputes MAX and tries again.
                        dtSearch = s1_class.select("select Number_S1 from tbl_S1 where Number_S1=" + Num_S1.ToString() + " AND ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + "");
                        if (dtSearch.Rows.Count > 0)
                            Tkrar = 1;
                        else
                            Tkrar = 0;
                    }

                    // Tkrar is reused for the id loop and reset to 1, so that loop runs at least
                    // once.
                    Tkrar = 1;
                    while (Tkrar == 1)
                    {
                        // Voucher ids come from a sequence per fiscal year, named Seq_ID_tbl_S1_
                        // followed by the year id. An id already present in tbl_S1 is skipped and
                        // the next value is drawn.
                        string s1 = "Seq_ID_tbl_S1_" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + "";
                        dtSearch = s1_class.select("SELECT NEXT VALUE FOR " + s1 + " AS Last_ID_tbl_S1");
                        if (dtSearch.Rows.Count > 0)
                        {
                            // Example: when the sequence returns 120 and 120 already exists in
                            // this year, the id goes back to 0 and the next value, such as 121, is
                            // tried.
                            Variable_ID_tbl_S1 = Convert.ToInt64(dtSearch.Rows[0]["Last_ID_tbl_S1"]);
                            dtSearch = s1_class.select("select ID_tbl_S1 from tbl_S1 where ID_tbl_S1=" + Variable_ID_tbl_S1.ToString() + " AND ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + "");
                            if (dtSearch.Rows.Count > 0)
                            {
                                Tkrar = 1;
                                Variable_ID_tbl_S1 = 0;
                            }
                            else
                                Tkrar = 0;
                        }
                        else
                        {
                            // Without a sequence value the voucher cannot be created. The method
                            // returns false after the header and lines have already been written.
                            FarsiMessageBox.MsgBox.ShowMessage(0, @".خطا در تولید شماره عطف سند", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }

                    // The new header combines the id from the sequence with the number from the
                    // MAX query, so the two values come from separate sources.
                    s1_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    s1_class._Number_S1 = Num_S1;
                    // The voucher date is the invoice date, while the voucher time and the
                    // creation date and time come from the clock.
                    s1_class._Date_S1 = txtDate_Factor.Text;
                    s1_class._Time_S1 = DateTime.Now.ToString("HH:mm:ss");
                    if (rdoForosh_Dakheli.Checked == true)
                        s1_class._Desc_S1 = " بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                    else if (rdoForosh_Khareji.Checked == true)
                        s1_class._Desc_S1 = " بابت فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                    // Type and status are fixed text values set on every new voucher created here.
                    s1_class._Type_S1 = "سایر سیستم ها";
                    s1_class._Type_ES1 = "Sayer";
                    s1_class._Vazyat_S1 = "موقت";
                    // The voucher total is the invoice total without rate conversion, unlike the
                    // rial amounts on its lines.
                    s1_class._J_S1 = double.Parse(TCount_Kol_Mablagh2.Text.Trim().Replace(",", ""));
                    s1_class._Date_C_S1 = Tarikh_Shamsi.miladi_to_shamsi(System.DateTime.Now);
                    s1_class._Time_C_S1 = DateTime.Now.ToString("HH:mm:ss");
                    s1_class._ID_tbl_Users = int.Parse(ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                    s1_class.Insert();

                    factor_Forosh_class._ID_tbl_FF = ID_FF1;
                    factor_Forosh_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    // Links the new voucher to the invoice. Without this link, the next edit would
                    // create yet another voucher.
                    factor_Forosh_class.Update_ID_tbl_S1();

                }
                else
                {
                    // An existing voucher gets only date, time, description, total and user
                    // assigned before Update. The number, type and status fields are not assigned
                    // on this path.
                    s1_class._Date_S1 = txtDate_Factor.Text;
                    s1_class._Time_S1 = DateTime.Now.ToString("HH:mm:ss");
                    if (rdoForosh_Dakheli.Checked == true)
                        s1_class._Desc_S1 = " بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                    else if (rdoForosh_Khareji.Checked == true)
                        s1_class._Desc_S1 = " بابت فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                    // As for a new voucher, the total is the unconverted invoice total.
                    s1_class._J_S1 = double.Parse(TCount_Kol_Mablagh2.Text.Trim().Replace(",", ""));
                    s1_class._ID_tbl_Users = int.Parse(ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                    s1_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    s1_class.Update();

                    // The voucher's update stamp uses its own call after Update, as the invoice
                    // header does.
                    s1_class._Dt_Up = Tarikh_Shamsi.miladi_to_shamsi(System.DateTime.Now);
                    s1_class._Tm_Up = System.DateTime.Now.ToString("HH:mm:ss");
                    s1_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    s1_class.Update_LastUp();

                    // Only voucher lines created from sales invoices ("tbl_FF") are removed. Lines
                    // added to the voucher from elsewhere are kept and end up next to the rebuilt
                    // ones.
                    for (i = 0; i < dt_Old_S.Rows.Count; i++)
                    {
                        // The created-by tag is compared as exact text. Lines with any other
                        // value, or none, stay in the voucher.
                        if (dt_Old_S.Rows[i]["Created_By_Tb_N_S2"].ToString() == "tbl_FF")
                        {
                            s2_class._ID_tbl_S2 = long.Parse(dt_Old_S.Rows[i]["ID_tbl_S2"].ToString());
                            s2_class.Delete();
                        }
                    }
                }

                // The customer's foreign-currency debit is the total plus tax plus duties minus
                // the cash discount. Example: 1000 + 90 + 10 - 50 = 1050, which at rate 42000 is a
                // debit of 44,100,000 rial.
                Mablagh = (double.Parse(TMablagh_Maliyat.Text.Trim().Replace(",", "")) + double.Parse(TMablagh_Avarez.Text.Trim().Replace(",", "")) + double.Parse(txtMablagh_Koll.Text.Trim().Replace(",", ""))) - double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));
                
                 // The customer line always posts to the fixed subsidiary account 110301, with
                 // parent codes 1103 and 11. The name is read from the chart, so a missing row
                 // there throws.
                 dtSearch = factor_Forosh_class.select("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'110301'");
                // The customer line takes its detail name and code from the form and refers to
                // tbl_TarafHesab with the customer id.
                s2_class._Name_Hst_S2 = cmbTarafHesab_Factor.Text.Trim();
                s2_class._Code_Hst_S2 = txtDev_Code_TarafHesab.Text.Trim();
                s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                s2_class._Code_HsMt_S2 = "110301";
                s2_class._Code_HsKt_S2 = "1103";
                s2_class._Code_HsGt_S2 = "11";
                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(txtID_tbl_TarafHesab.Text);
                if (rdoForosh_Dakheli.Checked == true)
                    s2_class._Desc_S2 = " بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                else if (rdoForosh_Khareji.Checked == true)
                    s2_class._Desc_S2 = " بابت فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                // Only this debit is rounded after conversion. Example: a foreign debit of 1050.5
                // at 42000 gives 44,121,000.
                s2_class._Bedehkar_S2 = Math.Round(Mablagh * Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", "")));
                s2_class._Bestankar_S2 = 0;
                // Set_Arz_Fields is called after the rial amounts and before the currency fields
                // on every foreign-currency line. The cost-of-goods and warehouse lines call it
                // with no currency fields set afterwards.
                s2_class.Set_Arz_Fields();
                s2_class._ID_tbl_Arz1 = int.Parse(txtID_tbl_Arz.Text);
                // Mbg_Arz1 and Mbg_Arz_Mabna both receive the unconverted debit held in Mablagh.
                s2_class._Mbg_Arz1 = Mablagh;
                // Each foreign-currency line stores the invoice currency both as its own and as
                // its base currency, with a ratio of 1 and the invoice rate as its rial rate.
                s2_class._Tmbg = 1;
                s2_class._ID_tbl_Arz_Mabna = int.Parse(txtID_tbl_Arz.Text);
                s2_class._Mbg_Arz_Mabna = Mablagh;
                s2_class._Mbg_Arz_Riyal = Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                s2_class._Created_By_Tb_I_S2 = ID_FF1;
                // The same s2_class object is reused for every following line. Each line assigns
                // its own account, description, amounts and currency fields before calling Insert.
                s2_class.Insert();

                // The marketer's commission entry is posted only when a marketer id is present and
                // nonzero. A failure is turned into an exception so that the catch block below
                // reports it.
                if (txtID_tbl_TarafHesab_Bzy.Text.Trim() != "" && txtID_tbl_TarafHesab_Bzy.Text.Trim() != "0" && long.Parse(txtID_tbl_TarafHesab_Bzy.Text.Trim()) != 0)
                    if (Sabat_Darsad_Forosh_Bazaryab() == false)
                        throw new Exception();
                // The branch follows the radio buttons. When neither is checked, only the customer
                // line and any commission entry are written, plus the warehouse lines if
                // chkIsHavale is set.
                if (rdoForosh_Dakheli.Checked == true)
                {
                    // Account names and codes for domestic sales come from the first row of
                    // dtSetting_Hesab, using the columns that end in _F_D.
                    s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_F_D"].ToString();
                    s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_F_D"].ToString();
                    s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_F_D"].ToString();
                    s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_F_D"].ToString();
                    // The parent account codes are the first 4 and 2 characters of the subsidiary
                    // code. A configured code shorter than 4 characters throws and ends the save.
                    s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_F_D"].ToString().Substring(0, 4);
                    s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_F_D"].ToString().Substring(0, 2);
                    s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_F_D"].ToString();
                    // The self-reference table name and id also come from the settings, so the
                    // posted line points to whatever record the settings name.
                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_F_D"].ToString());
                    // These descriptions use cmbNumber_Factor.Text untrimmed, unlike the customer
                    // line and the voucher header.
                    s2_class._Desc_S2 = " بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                    s2_class._Bedehkar_S2 = 0;
                    // When chkHaz_Shekan is set, the invoice costs are taken out of the sales
                    // credit. Example: a total of 1000 and costs of 30 at rate 42000 credit
                    // 40,740,000 instead of 42,000,000.
                    if (chkHaz_Shekan.Checked == false)
                    {
                        s2_class._Bestankar_S2 = double.Parse(txtMablagh_Koll.Text.Trim().Replace(",", "")) * Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                    }
                    else if (chkHaz_Shekan.Checked == true)
                    {
                        s2_class._Bestankar_S2 = (double.Parse(txtMablagh_Koll.Text.Trim().Replace(",", "")) * Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""))) - (double.Parse(txtHazine_Factor.Text.Trim().Replace(",", "")) * Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", "")));
                    }
                    s2_class.Set_Arz_Fields();
                    s2_class._ID_tbl_Arz1 = int.Parse(txtID_tbl_Arz.Text);
                    // The foreign amount stays the full total even when costs are subtracted from
                    // the rial credit.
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

                    // Tax, duty and discount lines are written only for positive amounts, so zero
                    // or negative values leave no line.
                    if (double.Parse(TMablagh_Maliyat.Text.Trim().Replace(",", "")) > 0)
                    {
                        // The tax line uses the _Mal_F_D setting columns and credits the tax
                        // amount converted at the invoice rate, without rounding.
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
                    // The duty line follows the tax line, using the _AV_F_D columns, and is posted
                    // only when the duty is above 0.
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
                    // The cash-discount line uses the _Tkh_F_D columns. Its foreign fields hold
                    // the typed discount, and its rial debit is that discount times the rate.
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
                        // The cash discount is posted as a debit, against the customer debit that
                        // was reduced by the same amount.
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

                    // The cost-of-goods line is posted only for invoices marked chkIsHavale. It is
                    // a rial-only amount with no currency fields set.
                    if (chkIsHavale.Checked == true)
                    {
                        // Account fields come from the _Bah_F_D columns. The self-reference id is
                        // parsed from the settings, so an empty column there throws.
                        s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Bah_F_D"].ToString();
                        s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Bah_F_D"].ToString();
                        s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Bah_F_D"].ToString();
                        s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Bah_F_D"].ToString();
                        s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Bah_F_D"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Bah_F_D"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Bah_F_D"].ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Bah_F_D"].ToString());
                        s2_class._Desc_S2 = " بهای تمام شده کالای فروش رفته داخلی به شماره فاکتور " + cmbNumber_Factor.Text + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        // Mablagh_Bahaye_Tamam_Shode already excludes lines flagged jj.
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
                else if (rdoForosh_Khareji.Checked == true)
                {
                    // The foreign-sale branch mirrors the domestic one, using the *_F_V accounts
                    // from the settings.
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
                    if (chkHaz_Shekan.Checked == false)
                    {
                        // Example: a total of 500 at rate 42000 credits 21,000,000 when invoice
                        // costs are not deducted.
                        s2_class._Bestankar_S2 = double.Parse(txtMablagh_Koll.Text.Trim().Replace(",", "")) * Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                    }
                    else if (chkHaz_Shekan.Checked == true)
                    {
                        s2_class._Bestankar_S2 = (double.Parse(txtMablagh_Koll.Text.Trim().Replace(",", "")) * Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""))) - (double.Parse(txtHazine_Factor.Text.Trim().Replace(",", "")) * Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", "")));
                    }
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

                    // The foreign-sale tax line uses the _Mal_F_V columns and is posted only when
                    // the tax is above 0.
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
                    // The foreign-sale duty line uses the _AV_F_V columns, under the same
                    // positive-amount rule.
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
                    // The foreign-sale cash-discount line uses the _Tkh_F_V columns and is posted
                    // as a debit, as in the domestic branch.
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

                    if (chkIsHavale.Checked == true)
                    {
                        // The cost-of-goods line for foreign sales uses the _Bah_F_V columns.
                        s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Bah_F_V"].ToString();
                        s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Bah_F_V"].ToString();
                        s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Bah_F_V"].ToString();
                        s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Bah_F_V"].ToString();
                        s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Bah_F_V"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Bah_F_V"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Bah_F_V"].ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Bah_F_V"].ToString());
                        s2_class._Desc_S2 = " بهای تمام شده کالای فروش رفته خارجی به شماره فاکتور " + cmbNumber_Factor.Text + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        // The debit is the same cost-of-goods total used in the domestic branch;
                        // only the account columns differ.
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

                // One warehouse credit line is posted per distinct warehouse, balancing the
                // cost-of-goods debit. Mogayese_Shode_Ast marks rows already added to a warehouse
                // total.
                if (chkIsHavale.Checked == true)
                {
                    // Every row is reset to unmarked first, so marks left from an earlier save
                    // cannot hide rows from this pass.
                    for (i = 0; i < DgFactor.Rows.Count; i++)
                        DgFactor["Mogayese_Shode_Ast", i].Value = "False";
                    // R_False records whether row i's warehouse still had any unmarked row from i
                    // onward.
                    bool R_False = false;
                    for (i = 0; i < DgFactor.Rows.Count; i++)
                    {
                        Mablagh = 0;
                        R_False = false;
                        // Scanning starts at i. A warehouse is therefore totalled at its first
                        // row, and its later rows are marked so they are not counted again.
                        // Example: rows in warehouses A, B, A give A = row 0 + row 2 when i is 0,
                        // and B = row 1 when i is 1. At i = 2 nothing is left unmarked, so no line
                        // is written.
                        for (int j = i; j < DgFactor.Rows.Count; j++)
                        {
                            // Warehouse ids are compared as integers, so cell texts such as 3 and
                            // 03 match.
                            if (int.Parse(DgFactor["ID_tbl_Anbar", i].Value.ToString()) == int.Parse(DgFactor["ID_tbl_Anbar", j].Value.ToString()) && DgFactor["Mogayese_Shode_Ast", j].Value.ToString() == "False")
                            {
                                R_False = true;
                                DgFactor["Mogayese_Shode_Ast", j].Value = "True";
                                // Each row's cost is rounded before it is summed, and it is read
                                // from the grid cell set during valuation. Example: rows of
                                // 1,260,000 and 840,000 in the same warehouse give a credit of
                                // 2,100,000.
                                Mablagh = Mablagh + Math.Round(double.Parse(DgFactor["Mablagh_Bah_Radif", j].Value.ToString().Trim().Replace(",", "")));
                            }

                        }
                        // R_False keeps a warehouse with a zero total: any newly grouped warehouse
                        // gets a line, even one with a zero credit.
                        if (Math.Round(Mablagh) != 0 || R_False == true)
                        {
                            // The warehouse's subsidiary account comes from its own record joined
                            // to the chart of accounts. A warehouse without a matching account
                            // yields no row and throws.
                            dtSearch = kala_class.select(@"select tbl_Anbar.*,Name_Hesab_Sarfasl from tbl_Anbar 
                                              inner join tbl_Sarfasl on tbl_Anbar.Code_Hesab_Sarfasl_Moein_Anbar=tbl_Sarfasl.Code_Hesab_Sarfasl
                                              where ID_tbl_Anbar=" + int.Parse(DgFactor["ID_tbl_Anbar", i].Value.ToString().Trim()).ToString() + "");

                            // The warehouse's own name and code fill the detail fields. Its
                            // subsidiary code supplies the parent codes as its first 4 and 2
                            // characters, so a code shorter than 4 characters throws.
                            s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Anbar"].ToString();
                            s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Anbar"].ToString();
                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                            s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString();
                            s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString().Substring(0, 2);
                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Anbar";
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Anbar"].ToString());
                            if (rdoForosh_Dakheli.Checked == true)
                                s2_class._Desc_S2 = " بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                            else if (rdoForosh_Khareji.Checked == true)
                                s2_class._Desc_S2 = " بابت فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                            s2_class._Bedehkar_S2 = 0;
                            // The credit adds every row in the warehouse, including rows flagged
                            // jj, from the per-row rounded grid costs.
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

                // Reloads the saved data before the log is written. The log then lists the
                // pre-edit lines from dtOld_Factor.
                Load_DT_For_Factor_Information_After_Update();

                log_class._Log_Description = "";
                log_class._Log_Description += "*ویرایش فاکتور فروش*" + Environment.NewLine;
                log_class._Log_Description += "شماره فاکتور : " + cmbNumber_Factor.Text + Environment.NewLine;
                log_class._Log_Description += "طرفحساب : " + cmbTarafHesab_Factor.Text + Environment.NewLine;
                log_class._Log_Description += "شماره عطف سند : " + Variable_ID_tbl_S1.ToString() + Environment.NewLine;
                // The logged amount is the invoice total converted to rial, unrounded.
                log_class._Log_Description += "مبلغ فاکتور : " + (Convert.ToDouble(TCount_Kol_Mablagh2.Text.Trim().Replace(",", "")) * Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""))).ToString() + Environment.NewLine;
                string str = "";
                // Each pre-edit line adds item, warehouse, quantity and price to one running
                // string, and the lines are separated by a marker rather than by line breaks.
                for (i = 0; i < dtOld_Factor.Rows.Count; i++)
                {
                    str = str + dtOld_Factor.Rows[i]["Name_Kala"].ToString() + " " + dtOld_Factor.Rows[i]["Name_Anbar"].ToString() + "انبار " + dtOld_Factor.Rows[i]["Tedad"].ToString() + "عدد " + dtOld_Factor.Rows[i]["Fi_Ba_Haz"].ToString() + "مبلغ _ ";
                }
                log_class._Log_Description += str;
                log_class._Form_Name = "فرم فاکتور فروش";
                // The log is inserted only after all voucher lines are posted, so a failure
                // anywhere earlier leaves no edit log for this save.
                log_class.insert();

                // The last sale price per item is updated only after a full, non-suspended save.
                Update_Last_Price_Forosh_Kala();
                // Within this method, Save_Final_Factor becomes "Is_Saved" only here and on the
                // suspended path.
                Save_Final_Factor = "Is_Saved";
                // The status label shows the success text only on this final-save path.
                LState.Text = "فاکتور فروش ویرایش گردید.";

                return true;
            }
            catch (Exception Ex)
            {
                // Restores the cursor and reports the exception message. Rows written before the
                // failure are not undone here.
                this.Cursor = System.Windows.Forms.Cursors.Default;
                // LState shows a fixed error text, while the message box shows the exception's own
                // message.
                LState.Text = "خطا در ویرایش اطلاعات.";
                Save_Final_Factor = "Not_Saved";
                FarsiMessageBox.MsgBox.ShowMessage(0, Ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }

        }

    }
}
