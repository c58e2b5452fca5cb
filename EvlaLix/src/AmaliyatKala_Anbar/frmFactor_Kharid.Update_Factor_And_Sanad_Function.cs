/*
 * Saves edits to a stored purchase invoice and rebuilds its accounting entries inside one database
 * transaction. Control passes through validation guards, then the invoice header, the item lines
 * with their running stock balances, and the attachments. A suspend request then deletes the
 * linked tbl_S1 record and returns early; a normal save instead creates or refreshes that record
 * and deletes the tbl_S2 rows tagged tbl_F_Kh. New tbl_S2 rows are posted for warehouses, tax,
 * levy, cash discount, the supplier, invoice costs and waybill charges, then a log entry is
 * written and the transaction commits. Form fields and ids written back into DgFactor and
 * dgHaml_Barname carry state into a repeat save.
 */
using ClassLayer;
using DataLayer;
using FarsiMessageBox;
using System;
using System.Linq;
using System.Windows.Forms;


namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmFactor_Kharid : Form
    {

        #region طراحی فرم ............................................................. بعد از انتخاب فاکتور خرید برای ویرایش
        /// <summary>
        /// Saves edits to an already stored purchase invoice inside the shared
        /// DataAccessLayer.objTrans transaction, then rebuilds every tbl_S2 row that tbl_F_Kh
        /// created for it. Returns true only after a commit. A false result comes either from a
        /// validation step that stopped before any write, or from the catch block after a rollback.
        /// Any failed data-layer call is turned into an exception so that one catch path undoes all
        /// the writes together.
        /// </summary>
        private bool Update_Factor_And_Sanad_Function()
        {
            // Stays false until the main commit has succeeded, so the catch block reports failure
            // for any exception raised earlier.
            bool bool_Result = false;
            // The guards below run in the order shown and stop at the first failure, so a later
            // check never runs once an earlier one has returned false. Each failing guard returns
            // before any data-layer write is made.
            try
            {
                // These four checks run before any write. When one fails, the method returns
                // without touching the transaction and marks the invoice as not saved.
                if (Check_Factor() == false)
                {
                    Save_Final_Factor = "Not_Saved";
                    return false;
                }
                if (Check_TextBoxs() == false)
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

                ////////--------------- نماییش پیغام در صورت پرداخت وجه نقد برای فاکتور خرید جاری
                if (ID_tbl_PA != 0 && C_B_frm == "P_N_KH")
                    if (Old_Mablagh_Pardakht_Factor != double.Parse(TCount_Kol_Mablagh2.Text.Trim().Replace(",", "")))
                    {
                        // The message boxes in this block return false without changing
                        // Save_Final_Factor, so that flag keeps whatever value it already had.
                        MsgBox.ShowMessage(0, "امکان تغییر مبالغ فاکتور وجود ندارد. قبلا پرداخت نقدی برای فاکتور خرید جاری صورت گرفته است", "خطا", "تایید", "بله",
    "انصراف",
    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        // This refusal applies only when a cash payment exists and C_B_frm equals
                        // P_N_KH, and it blocks any change of the total, up or down. For example,
                        // a stored 5,000,000 blocks both 4,900,000 and 5,100,000. Other
                        // combinations fall through to the looser checks below, which only block a
                        // total that drops under the stored amount.
                        return false;

                    }
                // With a cash payment but no instalments, the new total may grow but must not fall
                // below the amount already paid. For example, a paid amount of 5,000,000 blocks a
                // new total of 4,800,000.
                if (ID_tbl_PA != 0 && ID_tbl_G1 == 0)
                    if (Old_Mablagh_Pardakht_Factor > double.Parse(TCount_Kol_Mablagh2.Text.Trim().Replace(",", "")))
                    {
                        // TCount_Kol_Mablagh2 is parsed after its commas are removed. A blank or
                        // non-numeric value makes double.Parse throw, which sends control to the
                        // catch block before any write.
                        MsgBox.ShowMessage(0, ".مبلغ فاکتور نمی تواند از مبلغ پرداخت شده برای فاکتور خرید جاری کمتر باشد", "خطا", "تایید", "بله",
    "انصراف",
    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;

                    }

                ////////---------------- نمایش پیغام در صورت تقسیط وجه برای فاکتور خرید جاری
                if (ID_tbl_PA == 0 && ID_tbl_G1 != 0)
                    if (Old_Mablagh_Pardakht_Factor > double.Parse(TCount_Kol_Mablagh2.Text.Trim().Replace(",", "")))
                    {
                        // Instalments without a cash payment face the same lower bound against
                        // Old_Mablagh_Pardakht_Factor; only the warning text differs. A total
                        // equal to that amount is accepted, because the test is strictly greater.
                        MsgBox.ShowMessage(0, ".مبلغ فاکتور نمی تواند از مبلغ اقساط بندی شده برای فاکتور خرید جاری کمتر باشد", "خطا", "تایید", "بله",
    "انصراف",
    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;

                    }

                ////////------------------------- نمایش پیغام در صورت تقسیط و پرداخت نقدی وجه برای فاکتور خرید جاری
                if (ID_tbl_PA != 0 && ID_tbl_G1 != 0)
                    if (Old_Mablagh_Pardakht_Factor > double.Parse(TCount_Kol_Mablagh2.Text.Trim().Replace(",", "")))
                    {
                        // The three amount checks cover the three non-zero combinations of
                        // ID_tbl_PA and ID_tbl_G1, so at most one of them runs, and none runs when
                        // both ids are 0. Here the same single figure is compared; for example,
                        // 3,000,000 blocks a new total of 2,500,000.
                        MsgBox.ShowMessage(0, ".مبلغ فاکتور نمی تواند از مبلغ پرداخت شده و مبلغ اقساط بندی شده برای فاکتور خرید جاری کمتر باشد", "خطا", "تایید", "بله",
    "انصراف",
    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;

                    }

                // Reads the stored suspend flag rather than the on-screen state. Rows[0] throws if
                // the invoice row no longer exists, and that ends in the catch block.
                dtSearch = kala_class.select("select Is_Suspend_F_Kh from tbl_F_Kh where ID_tbl_F_Kh=" + ID_tbl_F_Kh1);
                // Convert.ToBoolean parses the column text, so "True" and "False" both work. A
                // NULL column reads as an empty string and throws FormatException, which ends in
                // the catch block before any write.
                bool Is_Suspend_F_S = Convert.ToBoolean(dtSearch.Rows[0]["Is_Suspend_F_Kh"].ToString());

                // Stock checks run only when the stored invoice is not already suspended. The
                // setting chkMnd_Kala_From_Rasid_Havale decides which of the two check variants is
                // used.
                if (Save_Factor_For_Suspending == "yes" && Is_Suspend_F_S == false)
                {
                    // The setting column must hold boolean text, or this line throws. In this
                    // method the setting only chooses which stock-check variant runs.
                    if (Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkMnd_Kala_From_Rasid_Havale"].ToString()) == false)
                    {
                        // The _When_Factor_Suspending variants run only on a suspend request. A
                        // normal save of a live invoice uses the plain variants in the branch
                        // below.
                        if (Chek_Mojodi_Kala_IS_Exist_In_Selected_Anaber_When_Factor_Suspending() == false)
                        {
                            Save_Final_Factor = "Not_Saved";
                            // A failed check also resets the suspend request, so the next save
                            // attempt starts as a normal save.
                            Save_Factor_For_Suspending = "no";
                            // The suspend request is cleared only when a stock check fails. The
                            // other refusals in this method leave Save_Factor_For_Suspending as it
                            // was.
                            return false;
                        }
                    }
                    else
                    {
                        if (Chek_Mojodi_Kala_IS_Exist_In_Selected_Anaber_When_Factor_Suspending1() == false)
                        {
                            Save_Final_Factor = "Not_Saved";
                            Save_Factor_For_Suspending = "no";
                            // The second variant resets the flags in the same way when it fails.
                            return false;
                        }
                    }

                    // When an invoice is being suspended, this refuses the edit if it is already
                    // used by a linked send-to-production record. The tools are locked, but
                    // payment and instalment buttons stay enabled.
                    dtSearch = s1_class.select(@"select Number_Send_Tld_Sofaresh from tbl_F_STld_Sofaresh 
                                             inner join tbl_Send_Tld_Sofaresh on tbl_F_STld_Sofaresh.ID_tbl_Send_Tld_Sofaresh=tbl_Send_Tld_Sofaresh.ID_tbl_Send_Tld_Sofaresh
                                             where ID_tbl_F_Kh=" + ID_tbl_F_Kh1.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        // Change_Enable_tools(false) runs first, so the payment and instalment
                        // buttons enabled next are the only tools left usable while the form shows
                        // why the edit was refused.
                        Change_Enable_tools(false);
                        btnPardakht.Enabled = true;
                        btnGest.Enabled = true;
                        // Only the first matching record number is shown, even when several
                        // records link to this invoice.
                        LState.Text = " امکان ویرایش وجود ندارد فاکتور خرید در فاکتور های مرتبط ارسال به تولید سفارشی به شماره" + dtSearch.Rows[0]["Number_Send_Tld_Sofaresh"].ToString() + " استفاده شده است ";
                        // This return leaves Save_Final_Factor unchanged and reports the reason
                        // only through LState.
                        return false;
                    }

                }
                else if (Save_Factor_For_Suspending == "no" && Is_Suspend_F_S == false)
                {
                    // A normal save of a live invoice runs the plain stock checks. When the stored
                    // invoice is already suspended, neither branch matches, so no stock check runs
                    // before the invoice is reposted. A suspend request on an already suspended
                    // invoice skips the checks in the same way.
                    if (Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkMnd_Kala_From_Rasid_Havale"].ToString()) == false)
                    {
                        if (Chek_Mojodi_Kala_IS_Exist_In_Selected_Anaber() == false)
                        {
                            // A failure here has the same effect as on the suspend path: Not_Saved
                            // is set, the suspend request is cleared, and the method returns
                            // false.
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
                }


                /////////////////////////////////////////////////////////////////////////////////////////
                ///جدول تراکنش فاکتور خرید
                factor_Kharid_class.Set_Arz_Fields();
                // The radio buttons choose the purchase type stored on the header. The same two
                // buttons later choose between the domestic and import account sets, and the
                // wording of every ledger description.
                if (rdoKharid_Dakheli.Checked)
                    factor_Kharid_class._Type_Kharid = "Kharid_Dakheli";
                else if (rdoKharid_Varedaty.Checked)
                    factor_Kharid_class._Type_Kharid = "Kharid_Varedaty";

                // From here on, ids and amounts come straight from text boxes. long.Parse and
                // double.Parse throw on empty or non-numeric text, and the catch block then rolls
                // back whatever has been written.
                factor_Kharid_class._ID_tbl_TarafHesab = long.Parse(txtID_tbl_TarafHesab.Text.Trim());
                // Commas are removed first because the amount boxes show thousands separators; for
                // example, 1,250,000 is parsed as 1250000.
                factor_Kharid_class._Tkh_N_F_Kh = double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));
                // _Tkh_K_F_Kh is written as 0 on every update made through this method.
                factor_Kharid_class._Tkh_K_F_Kh = 0;
                // The total discount is the line discounts plus the invoice cash discount. For
                // example, 1,200,000 + 300,000 gives 1,500,000.
                factor_Kharid_class._Tkh_A_F_Kh = double.Parse(TMablagh_Takhfif_RadifHaye_KalaHa.Text.Trim().Replace(",", "")) + double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));

                // Only this field is saved; the tax and levy postings further down use the
                // opposite rule.
                if (chkHaz_Shekan.Checked == false)
                {
                    // When chkHaz_Shekan is unchecked, the header tax and levy are stored exactly
                    // as shown on screen, for example 900,000 and 100,000.
                    factor_Kharid_class._JM_F_Kh = double.Parse(TMablagh_Maliyat.Text.Trim().Replace(",", ""));
                    factor_Kharid_class._JAv_F_Kh = double.Parse(TMablagh_Avarez.Text.Trim().Replace(",", ""));
                }
                else
                {
                    // When chkHaz_Shekan is checked, the stored tax excludes the tax on cost rows
                    // and the waybill tax. For example, 900,000 − (200,000 + 50,000) gives
                    // 650,000. Levy is reduced the same way, by txtAll_Avarez only.
                    factor_Kharid_class._JM_F_Kh = double.Parse(TMablagh_Maliyat.Text.Trim().Replace(",", "")) - (double.Parse(txtAll_Maliyat.Text.Trim().Replace(",", "")) + double.Parse(txtMbg_Maliyat_Bahaye_DarAmad_Barname.Text.Trim().Replace(",", "")));
                    factor_Kharid_class._JAv_F_Kh = double.Parse(TMablagh_Avarez.Text.Trim().Replace(",", "")) - double.Parse(txtAll_Avarez.Text.Trim().Replace(",", ""));
                }

                // The invoice cost total is stored as shown, whichever way chkHaz_Shekan is set;
                // only tax and levy are adjusted above.
                factor_Kharid_class._J_Hz_F_Kh = double.Parse(txtHazine_Factor.Text.Trim().Replace(",", ""));
                // The combo's SelectedIndex is stored as the cost type, so -1 is saved when
                // nothing is selected.
                factor_Kharid_class._Typ_Haz = cmbTyp_Haz.SelectedIndex;
                // This is the same grand total that the payment checks compared against. It also
                // becomes _J_S1 on the tbl_S1 record below.
                factor_Kharid_class._J_F_Kh = double.Parse(TCount_Kol_Mablagh2.Text.Trim().Replace(",", ""));
                // _BAG_F_Kh stores the remaining balance shown in TBagimande, with commas removed.
                factor_Kharid_class._BAG_F_Kh = double.Parse(TBagimande.Text.Trim().Replace(",", ""));
                factor_Kharid_class._J_Tedad_Asl_F_Kh = double.Parse(txtKol_Tedad_Asli.Text.Trim());
                factor_Kharid_class._J_Tedad_Fare_F_Kh = double.Parse(txtKol_Tedad_Farei.Text.Trim());
                // The description and the three reference numbers are stored trimmed.
                factor_Kharid_class._Desc_F_Kh = txtDesc_Factor.Text.Trim();
                factor_Kharid_class._MAm = 0;
                factor_Kharid_class._Sh_Sofa = txtShomare_Sofaresh.Text.Trim();
                factor_Kharid_class._Sh_R_Anb = txtShomare_Rasid_Anbar.Text.Trim();
                factor_Kharid_class._Sh_F_Taraf = txtShomare_Factor_TarafHesab.Text.Trim();
                // _Date_Sar_F_Kh is cleared to an empty string on every update.
                factor_Kharid_class._Date_Sar_F_Kh = "";
                // The invoice date is taken without Trim, unlike most text fields here, and the
                // same text becomes the tbl_S1 date below.
                factor_Kharid_class._Date_F_Kh = txtDate_Factor.Text;
                factor_Kharid_class._Controled_F_Kh = chkFactor_Controled.Checked;
                factor_Kharid_class._Haz_Shekan = chkHaz_Shekan.Checked;
                // The flag is first set to false, so a normal save clears a suspension stored
                // earlier.
                factor_Kharid_class._Is_Suspend_F_Kh = false;
                // The suspend flag on the invoice row follows the current request, not the stored
                // value read earlier.
                if (Save_Factor_For_Suspending == "yes")
                    factor_Kharid_class._Is_Suspend_F_Kh = true;
                // Variable_ID_tbl_S1 is stored as it stands before any tbl_S1 work. When a new
                // tbl_S1 record is created further down, Update_ID_tbl_S1_Taransaction rewrites
                // this link with the new id.
                factor_Kharid_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                // The user id is read from the first row of the permission table. An empty table
                // makes Rows[0] throw before the header is written.
                factor_Kharid_class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                factor_Kharid_class._ID_tbl_F_Kh = ID_tbl_F_Kh1;
                // Update_Taransaction reports failure as false. The throw sends control to the
                // catch block, which rolls back everything written so far.
                if (factor_Kharid_class.Update_Taransaction() == false)
                    throw new Exception();
                // The last-update stamp is written as a separate call, after the main invoice
                // update has succeeded.
                factor_Kharid_class._Dt_Up = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                // The time uses HH, a 24-hour clock, so five past two in the afternoon is stored
                // as 14:05 with its seconds.
                factor_Kharid_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                factor_Kharid_class._ID_tbl_F_Kh = ID_tbl_F_Kh1;
                // A false result here also rolls back the header update made just before it.
                if (factor_Kharid_class.Update_LastUp_Taransaction() == false)
                    throw new Exception();

                // A row whose ID_tbl_F_Aglm is "0" is new and is inserted with a fresh running
                // balance. Other rows are updated in place, and their balance fields are not
                // recomputed.
                for (i = 0; i < DgFactor.Rows.Count; i++)
                {
                    ///جدول تراکنش آیتم فاکتور
                    Aglam_Factor_class.Set_Arz_Fields();
                    // Each cell is read through Value.ToString, so a null cell throws
                    // NullReferenceException and the whole save rolls back. The ids must parse as
                    // long or int, as the calls require.
                    Aglam_Factor_class._ID_tbl_Kala = long.Parse(DgFactor["ID_tbl_Kala", i].Value.ToString().Trim());
                    Aglam_Factor_class._ID_tbl_Anbar = int.Parse(DgFactor["ID_tbl_Anbar", i].Value.ToString().Trim());
                    Aglam_Factor_class._ID_tblVahede_Kala = int.Parse(DgFactor["ID_tblVahede_Kala", i].Value.ToString().Trim());
                    // Quantities come from Tedad_Radif_Str, which must hold at least as many
                    // entries as the grid has rows, indexed the same way.
                    Aglam_Factor_class._Tedad = Tedad_Radif_Str[i];
                    // The pre-cost unit price is rounded to a whole number with Math.Round, which
                    // rounds halves to even; for example, 129,999.6 becomes 130,000. The two
                    // prices on the next lines are stored without rounding.
                    Aglam_Factor_class._Fi_Bed_Haz = Math.Round(double.Parse(DgFactor["Fi_Bed_Haz", i].Value.ToString().Trim().Replace(",", "")));
                    Aglam_Factor_class._Fi_Ba_Takh = double.Parse(DgFactor["Fi_Ba_Takh", i].Value.ToString().Trim().Replace(",", ""));
                    Aglam_Factor_class._Fi_Ba_Haz = double.Parse(DgFactor["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", ""));
                    // Line discount amounts are rounded, while their percentages are stored as
                    // entered.
                    Aglam_Factor_class._M_T_Radf_K = Math.Round(double.Parse(DgFactor["Takhfif_Radif_Megdar_Kala", i].Value.ToString().Trim().Replace(",", "")));
                    Aglam_Factor_class._D_T_Radf_K = double.Parse(DgFactor["Takhfif_Radif_Darsad_Kala", i].Value.ToString().Trim());
                    Aglam_Factor_class._M_T_Radf_K2 = Math.Round(double.Parse(DgFactor["Takhfif_Radif_Megdar_Kala2", i].Value.ToString().Trim().Replace(",", "")));
                    Aglam_Factor_class._D_T_Radf_K2 = double.Parse(DgFactor["Takhfif_Radif_Darsad_Kala2", i].Value.ToString().Trim());
                    // Tax, levy and levy amount are parsed without removing commas, then rounded.
                    Aglam_Factor_class._MA_Radf_K = Math.Round(double.Parse(DgFactor["MA_Radf_K", i].Value.ToString().Trim()));
                    Aglam_Factor_class._AV_Radf_K = Math.Round(double.Parse(DgFactor["AV_Radf_K", i].Value.ToString().Trim()));
                    Aglam_Factor_class._M_AV_Radf_K = Math.Round(double.Parse(DgFactor["M_AV_Radf_K", i].Value.ToString().Trim()));
                    // The two unit values are stored unrounded.
                    Aglam_Factor_class._V_Asl = double.Parse(DgFactor["V_Asl", i].Value.ToString().Trim());
                    Aglam_Factor_class._V_Fare = double.Parse(DgFactor["V_Fare", i].Value.ToString().Trim());
                    // The net line amount is rounded and stored. The warehouse debits further down
                    // sum Mablagh_Kol_Radif instead, which is a different column.
                    Aglam_Factor_class._M_KHLS = Math.Round(double.Parse(DgFactor["Mablagh_Khales_Radif", i].Value.ToString().Trim().Replace(",", "")));
                    // Every line is tied to this invoice through ID_tbl_F_Kh1, together with the
                    // type tag on the next line.
                    Aglam_Factor_class._ID_tbl_F = ID_tbl_F_Kh1;
                    // The tbl_F_Kh tag marks the line as part of a purchase invoice. The same tag
                    // scopes the attachment, cost and ledger rows written by this method.
                    Aglam_Factor_class._Type_tbl_F = "tbl_F_Kh";
                    // The _Sadere fields are zeroed for both inserted and updated lines.
                    Aglam_Factor_class._Tedad_Sadere = 0;
                    Aglam_Factor_class._Fi_Sadere = 0;
                    Aglam_Factor_class._Mablagh_Sadere = 0;
                    if (DgFactor["ID_tbl_F_Aglm", i].Value.ToString().Trim() == "0")
                    {
                        // The latest balance row for the item in this fiscal year is looked up
                        // first. The opening balance is the fallback when there is no such row.
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.BahKala("Proc_Kala", "Select_Last_Bah_Kala", GlobalVars.Global_ID_tbl_SalMaly, long.Parse(DgFactor["ID_tbl_Kala", i].Value.ToString().Trim()), 0, 0, "", "frmFactor_Kharid");
                        // This second query runs for every new line, even when the first one found
                        // a row. Its result is used only when the first query returned nothing.
                        dtSearch1 = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.BahKala("Proc_Kala", "Select_Last_Bah_Kala_From_Eftetahye", GlobalVars.Global_ID_tbl_SalMaly, long.Parse(DgFactor["ID_tbl_Kala", i].Value.ToString().Trim()), 0, 0, "", "frmFactor_Kharid");
                        // With no earlier balance at all, the new line's balance is simply its own
                        // quantity at its own price. For example, 5 × 130,000 gives 650,000.
                        if (dtSearch.Rows.Count <= 0 && dtSearch1.Rows.Count <= 0)
                        {
                            Aglam_Factor_class._Mnd_Megdar = Tedad_Radif_Str[i];
                            Aglam_Factor_class._Mnd_Fi = double.Parse(DgFactor["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", ""));
                            Aglam_Factor_class._Mnd_Mablagh = Math.Round(Tedad_Radif_Str[i] * double.Parse(DgFactor["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", "")));
                        }
                        else
                        {
                            // Weighted average: the earlier amount plus this line's cost, divided
                            // by the combined quantity. For example, 10 units worth 1,000,000 plus
                            // 5 units at 130,000 gives 1,650,000 / 15 = 110,000.
                            if (dtSearch.Rows.Count > 0)
                            {
                                Aglam_Factor_class._Mnd_Megdar = double.Parse(dtSearch.Rows[0]["Mnd_Megdar"].ToString()) + Tedad_Radif_Str[i];

                                // A zero or negative earlier quantity is not averaged in. The
                                // balance restarts from this line alone, which also keeps the
                                // division off a zero denominator.
                                if (double.Parse(dtSearch.Rows[0]["Mnd_Megdar"].ToString()) > 0)
                                    Aglam_Factor_class._Mnd_Fi = Math.Round((double.Parse(dtSearch.Rows[0]["Mnd_Mablagh"].ToString()) + Tedad_Radif_Str[i] * double.Parse(DgFactor["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", ""))) / (double.Parse(dtSearch.Rows[0]["Mnd_Megdar"].ToString()) + Tedad_Radif_Str[i]));
                                else
                                {
                                    // The quantity is reset here to this line's quantity alone,
                                    // replacing the combined figure set just above. For example,
                                    // an earlier balance of −2 and a new line of 5 gives a balance
                                    // of 5, not 3.
                                    Aglam_Factor_class._Mnd_Megdar = Tedad_Radif_Str[i];
                                    Aglam_Factor_class._Mnd_Fi = double.Parse(DgFactor["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", ""));
                                }
                                // The amount is carried forward only when the earlier balance
                                // amount is positive; otherwise this line's cost alone becomes the
                                // balance.
                                if (double.Parse(dtSearch.Rows[0]["Mnd_Mablagh"].ToString()) > 0)
                                    Aglam_Factor_class._Mnd_Mablagh = Math.Round(double.Parse(dtSearch.Rows[0]["Mnd_Mablagh"].ToString()) +
                                    Tedad_Radif_Str[i] * double.Parse(DgFactor["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", "")));
                                else
                                    Aglam_Factor_class._Mnd_Mablagh = Math.Round(Tedad_Radif_Str[i] * double.Parse(DgFactor["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", "")));
                            }
                            else if (dtSearch1.Rows.Count > 0)
                            {
                                // The opening-balance fallback uses Avl_Td_Kala as the earlier
                                // quantity, and averages without the positivity checks used in the
                                // branch above.
                                Aglam_Factor_class._Mnd_Megdar = double.Parse(dtSearch1.Rows[0]["Avl_Td_Kala"].ToString()) + Tedad_Radif_Str[i];
                                // Example: an opening balance of 20 units worth 2,000,000, plus 5
                                // units at 130,000, gives 2,650,000 / 25 = 106,000. The stored
                                // balance is then 25 units worth 2,650,000.
                                Aglam_Factor_class._Mnd_Fi = Math.Round((double.Parse(dtSearch1.Rows[0]["Mnd_Mablagh"].ToString()) + Tedad_Radif_Str[i] * double.Parse(DgFactor["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", ""))) / (double.Parse(dtSearch1.Rows[0]["Avl_Td_Kala"].ToString()) + Tedad_Radif_Str[i]));
                                Aglam_Factor_class._Mnd_Mablagh = Math.Round(double.Parse(dtSearch1.Rows[0]["Mnd_Mablagh"].ToString()) +
                                    Tedad_Radif_Str[i] * double.Parse(DgFactor["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", "")));
                            }

                        }

                        // The line's suspend flag follows the same request as the header flag, so
                        // the header and the new lines carry the same value after this save.
                        Aglam_Factor_class._Spnd_tbl_F = false;
                        if (Save_Factor_For_Suspending == "yes")
                            Aglam_Factor_class._Spnd_tbl_F = true;
                        // The insert must succeed before the lookup below, which reads the last
                        // line id for this invoice and fiscal year.
                        if (Aglam_Factor_class.Insert_Taransaction() == false)
                            throw new Exception();
                        // The new line's id is read back and written into the grid. A later save
                        // in the same session then updates this row instead of inserting it again.
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_F_Kh", "Last_ID_tbl_F_Aglm", ID_tbl_F_Kh1, GlobalVars.Global_ID_tbl_SalMaly, "", "frmFactor_Kharid");
                        DgFactor["ID_tbl_F_Aglm", i].Value = dtSearch.Rows[0]["ID_tbl_F_Aglm"].ToString();
                    }
                    else
                    {
                        // Existing lines get the same suspend flag. Update4_Taransaction addresses
                        // each one by the id held in its grid cell, so that cell must still hold
                        // the stored id.
                        Aglam_Factor_class._Spnd_tbl_F = false;
                        if (Save_Factor_For_Suspending == "yes")
                            Aglam_Factor_class._Spnd_tbl_F = true;
                        Aglam_Factor_class._ID_tbl_F_Aglm = long.Parse(DgFactor["ID_tbl_F_Aglm", i].Value.ToString().Trim());
                        if (Aglam_Factor_class.Update4_Taransaction() == false)
                            throw new Exception();
                    }

                }

                /////////////////////////////////////////////////////////////////////////////////////////
                //پیوست های فاکتور
                int cnt = 0;
                // A null attachment table means the attachments were not touched, and the stored
                // files are kept. Otherwise the stored set is deleted and fully replaced, so an
                // empty but non-null table removes all attachments.
                if (GlobalVars.dtPeyvast_Factors != null)
                {
                    // The delete is scoped by the invoice id and the tbl_F_Kh tag together, so
                    // attachments of other document types that share the numeric id stay in place.
                    files_F_class._ID_tbl_F = ID_tbl_F_Kh1;
                    files_F_class._Type_tbl_F = "tbl_F_Kh";
                    // The delete must succeed before the re-insert; a failure rolls back the whole
                    // save.
                    if (files_F_class.delete_By_ID_And_Type_tbl_F_Taransaction() == false)
                        throw new Exception();

                    cnt = GlobalVars.dtPeyvast_Factors.Rows.Count;
                    // The shared counter i is reused here. This works because the item loop above
                    // has already finished with it.
                    for (i = 0; i < cnt; i++)
                    {
                        files_F_class._Desc_Files_F = GlobalVars.dtPeyvast_Factors.Rows[i]["Desc_Files_F"].ToString();
                        files_F_class._Extention_Files_F = GlobalVars.dtPeyvast_Factors.Rows[i]["Extention_Files_F"].ToString();
                        // The cast assumes every row holds a byte array. A DBNull value throws and
                        // rolls back the whole save.
                        files_F_class._Byte_Files_F = (Byte[])GlobalVars.dtPeyvast_Factors.Rows[i]["Byte_Files_F"];
                        files_F_class._ID_tbl_F = ID_tbl_F_Kh1;
                        files_F_class._Type_tbl_F = "tbl_F_Kh";
                        if (files_F_class.insert_Taransaction() == false)
                            throw new Exception();
                    }
                }
                /////////////////////////////////////////////////////////////////////////////////////////
                //پاک کردن حواله در صورت معلق بودن
                if (Save_Factor_For_Suspending == "yes")
                {
                    // This branch ends the method early. No tbl_S1 record, ledger rows, cost rows,
                    // waybills or log entry are written for a suspended invoice, and the
                    // last-price update and notifications do not run.
                    s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    // The child rows and files are deleted before their parent record.
                    if (s2_class.Delete_By_ID_tbl_S1_Taransaction() == false) throw new Exception();
                    // The record's files are scoped by its id plus the tbl_S1 type tag.
                    files_S1_class._ID_tbl = Variable_ID_tbl_S1;
                    files_S1_class._Typ_Tbl = "tbl_S1";
                    if (files_S1_class.delete_By_ID_Typ_tbl_Taransaction() == false)
                        throw new Exception();
                    s1_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    if (s1_class.Delete_Taransaction() == false) throw new Exception();
                    // This path commits here rather than at the common commit below, because it
                    // returns before reaching that point.
                    DataAccessLayer.objTrans.Commit();
                    DataAccessLayer.objTrans.Dispose();
                    // Clearing objTrans tells the catch block that nothing is left to roll back if
                    // the reload below throws.
                    DataAccessLayer.objTrans = null;
                    // Clearing the id means the form no longer points at a tbl_S1 record, so a
                    // later normal save takes the creation branch below.
                    Variable_ID_tbl_S1 = 0;
                    // The reference box is emptied to match the deleted record.
                    txtAtf_Sanad.Text = "";
                    Save_Final_Factor = "Is_Saved";
                    // Reloading refreshes the form's tables from the committed data before the
                    // method reports success.
                    Load_DT_For_Factor_Information_After_Update();
                    return true;
                }
                /////////////////////////////////////////////////////////////////////////////////////////
                //ثبت عطف سند
                //---- اگر عطف سند داده نشده باشد
                if (Variable_ID_tbl_S1 == 0 || Is_Suspend_F_S)
                {
                    // A stored suspended invoice takes this branch whatever Variable_ID_tbl_S1
                    // holds, so reactivating it creates a fresh record. An invoice without a
                    // record takes this branch as well.
                    long long_Number_S1 = 0;
                    // int_While is a loop flag: 1 repeats the search and 0 ends it.
                    int int_While = 1;
                    while (int_While == 1)
                    {
                        // The next number is MAX + 1 within the fiscal year, or 2 when the year
                        // has none. The loop repeats until the chosen number is not already
                        // present.
                        dtSearch = s1_class.select_Taransaction("select MAX(Number_S1) AS Last_Number_S1 from tbl_S1 where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                        // Example: if MAX returns 41, the candidate is 42. A year with no records
                        // returns NULL, which reads as an empty string, so the candidate becomes
                        // 2.
                        if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Last_Number_S1"].ToString() != "")
                            long_Number_S1 = long.Parse(dtSearch.Rows[0]["Last_Number_S1"].ToString()) + 1;
                        else
                            long_Number_S1 = 2;


                        // If the candidate already exists, the loop runs the same MAX query again
                        // on the next pass.
                        dtSearch = s1_class.select_Taransaction("select Number_S1 from tbl_S1 where Number_S1=" + long_Number_S1 + " AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                        if (dtSearch.Rows.Count > 0)
                            int_While = 1;
                        else
                            int_While = 0;
                    }

                    // The id comes from a sequence named per fiscal year, for example
                    // Seq_ID_tbl_S1_12 for year id 12. Values that already exist in tbl_S1 are
                    // skipped by drawing again.
                    int_While = 1;
                    while (int_While == 1)
                    {
                        string Seq_1_F = "Seq_ID_tbl_S1_" + GlobalVars.Global_ID_tbl_SalMaly.ToString();
                        dtSearch = s1_class.select_Taransaction("SELECT NEXT VALUE FOR " + Seq_1_F + " AS Last_ID_tbl_S1");
                        if (dtSearch.Rows.Count > 0)
                        {

                            // A drawn value that is already present in the year is discarded, and
                            // Variable_ID_tbl_S1 is reset to 0 before the next draw.
                            Variable_ID_tbl_S1 = long.Parse(dtSearch.Rows[0]["Last_ID_tbl_S1"].ToString());
                            dtSearch = s1_class.select_Taransaction("select ID_tbl_S1 from tbl_S1 where ID_tbl_S1=" + Variable_ID_tbl_S1 + " AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                int_While = 1;
                                Variable_ID_tbl_S1 = 0;
                            }
                            else
                                int_While = 0;
                        }
                        else
                        {
                            // Returning here leaves the transaction open and the writes already
                            // made unrolled. Only the finally block runs, and it closes con1.
                            MsgBox.ShowMessage(0, ".خطا در تولید شماره عطف سند", "خطا", "تایید", "بله",
                            "انصراف",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }

                    // The reference box shows the sequence-drawn id, not the Number_S1 running
                    // number chosen by the first loop.
                    txtAtf_Sanad.Text = Variable_ID_tbl_S1.ToString();
                    s1_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    // Number_S1 is the per-year running number and is kept separate from the id.
                    s1_class._Number_S1 = long_Number_S1;
                    // The record takes the invoice date without Trim, and the current 24-hour
                    // time.
                    s1_class._Date_S1 = txtDate_Factor.Text;
                    s1_class._Time_S1 = DateTime.Now.ToString("HH:mm:ss");
                    if (rdoKharid_Dakheli.Checked)
                        s1_class._Desc_S1 = " بابت فاکتور خرید داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                    else if (rdoKharid_Varedaty.Checked)
                        s1_class._Desc_S1 = " بابت فاکتور خرید وارداتی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();

                    // _Type_S1 and _Type_ES1 get fixed values that mark the record's origin; they
                    // do not depend on the purchase type.
                    s1_class._Type_S1 = "سایر سیستم ها";
                    s1_class._Type_ES1 = "Sayer";
                    // New records are always created with the provisional status.
                    s1_class._Vazyat_S1 = "موقت";
                    // _J_S1 stores the grand total from TCount_Kol_Mablagh2.
                    s1_class._J_S1 = double.Parse(TCount_Kol_Mablagh2.Text.Trim().Replace(",", ""));
                    // txtDate_Create must read as date_time with one underscore. A value without
                    // '_' throws IndexOutOfRangeException and rolls back the save.
                    string[] split = txtDate_Create.Text.Split('_');
                    // split[0] is taken as the creation date and split[1] as the creation time.
                    // Any parts after a second '_' are ignored.
                    s1_class._Date_C_S1 = split[0];
                    s1_class._Time_C_S1 = split[1];
                    s1_class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                    // The insert must succeed before the invoice is linked to the new id below.
                    if (s1_class.Insert_Taransaction() == false)
                        throw new Exception();



                    // Links the invoice to the new record. Without this, the next edit would
                    // create another one.
                    factor_Kharid_class._ID_tbl_F_Kh = ID_tbl_F_Kh1;
                    factor_Kharid_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    if (factor_Kharid_class.Update_ID_tbl_S1_Taransaction() == false) throw new Exception();

                }//پایان ثىت  عطف سند

                else
                {
                    // For an existing record, only the date, time, description, total and user are
                    // assigned before Update_Taransaction. The number and creation fields set at
                    // creation are not assigned here.
                    s1_class._Date_S1 = txtDate_Factor.Text;
                    s1_class._Time_S1 = DateTime.Now.ToString("HH:mm:ss");
                    // Unlike the description written at creation, this one does not depend on the
                    // purchase type.
                    s1_class._Desc_S1 = " فاکتور خرید به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                    s1_class._J_S1 = double.Parse(TCount_Kol_Mablagh2.Text.Trim().Replace(",", ""));
                    s1_class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                    s1_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    // A false result from either update call rolls back everything written so far.
                    if (s1_class.Update_Taransaction() == false)
                        throw new Exception();
                    // The last-update stamp is the Shamsi date of the current clock plus a 24-hour
                    // time, as for the invoice header.
                    s1_class._Dt_Up = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                    s1_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                    s1_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    if (s1_class.Update_LastUp_Taransaction() == false)
                        throw new Exception();




                    // Only rows that tbl_F_Kh created are deleted. Rows added by other sources
                    // stay, and the loops below re-insert the invoice's own rows. dt_Old_S must
                    // hold the rows loaded before this edit.
                    for (i = 0; i < dt_Old_S.Rows.Count; i++)
                    {
                        if (dt_Old_S.Rows[i]["Created_By_Tb_N_S2"].ToString() == "tbl_F_Kh")
                        {
                            // Each row is deleted by its own ID_tbl_S2 from the snapshot, so rows
                            // added to the record after that snapshot are not touched.
                            s2_class._ID_tbl_S2 = long.Parse(dt_Old_S.Rows[i]["ID_tbl_S2"].ToString());
                            if (s2_class.Delete_Taransaction() == false)
                                throw new Exception();
                        }
                    }

                }//پایان ویرایش عطف سند


                ///--------------------- حسابداری انبار طرف بدهکار ------------------

                for (i = 0; i < DgFactor.Rows.Count; i++)
                {
                    // Builds one debit per warehouse. Row i sums every row from i onward in the
                    // same warehouse that is not yet marked, and marks each one. For example, rows
                    // in warehouses 3, 5 and 3 with 100, 40 and 60 give debits of 160 and 40.
                    Mablagh = 0;
                    for (int j = i; j < DgFactor.Rows.Count; j++)
                    {
                        // Mogayese_Shode_Ast must read "False" on every row before this loop. Rows
                        // are left marked "True" afterwards, so a repeat save in the same session
                        // depends on the flag being reset elsewhere.
                        if (int.Parse(DgFactor["ID_tbl_Anbar", i].Value.ToString()) == int.Parse(DgFactor["ID_tbl_Anbar", j].Value.ToString()) &&
                            DgFactor["Mogayese_Shode_Ast", j].Value.ToString() == "False")
                        {
                            // Marking a row makes later outer iterations skip it. Each row is
                            // therefore counted in exactly one warehouse total, under the first
                            // row of its warehouse.
                            DgFactor["Mogayese_Shode_Ast", j].Value = "True";
                            // Mablagh_Kol_Radif is the per-row amount summed here, for example 100
                            // + 60 for the two rows of warehouse 3.
                            Mablagh = Mablagh + double.Parse(DgFactor["Mablagh_Kol_Radif", j].Value.ToString().Trim().Replace(",", ""));
                        }
                    }
                    // Warehouses whose rounded total is zero get no row.
                    if (Math.Round(Mablagh) > 0)
                    {
                        // The warehouse must join to an account in tbl_Sarfasl through
                        // Code_Hesab_Sarfasl_Moein_Anbar. With no match, Rows is empty and Rows[0]
                        // throws, which rolls back the save.
                        dtSearch = s1_class.select_Taransaction(@"select tbl_Anbar.*,Name_Hesab_Sarfasl from tbl_Anbar 
                                              inner join tbl_Sarfasl on tbl_Anbar.Code_Hesab_Sarfasl_Moein_Anbar=tbl_Sarfasl.Code_Hesab_Sarfasl
                                              where ID_tbl_Anbar=" + DgFactor["ID_tbl_Anbar", i].Value.ToString());
                        // The warehouse's name and code become the detail account of the debit
                        // row.
                        s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Anbar"].ToString();
                        s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Anbar"].ToString();
                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        // The main account is the warehouse's own account code from tbl_Anbar.
                        s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString();
                        // The parent account codes are the first 4 and the first 2 digits of the
                        // warehouse account code. For example, 110501 gives 1105 and 11. A code
                        // shorter than 4 characters throws.
                        s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString().Substring(0, 2);
                        // The self-account pair names the table and row that the ledger line
                        // points at, here the warehouse itself.
                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Anbar";
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Anbar"].ToString());
                        if (rdoKharid_Dakheli.Checked)
                            s2_class._Desc_S2 = " بابت فاکتور خرید داخلی به شماره " + cmbNumber_Factor.Text.Trim() + "- طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        else if (rdoKharid_Varedaty.Checked)
                            s2_class._Desc_S2 = " بابت فاکتور خرید وارداتی به شماره " + cmbNumber_Factor.Text.Trim() + "- طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        // The zero test and the stored debit both use the rounded total.
                        // Math.Round rounds halves to even, so 159,999.5 becomes 160,000.
                        s2_class._Bedehkar_S2 = Math.Round(Mablagh);
                        s2_class._Bestankar_S2 = 0;
                        // Every ledger row points at Variable_ID_tbl_S1, which by this point holds
                        // the new or existing record id in both branches.
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور خرید";
                        // The tbl_F_Kh tag is what lets the next edit find and delete these rows
                        // through dt_Old_S, while rows from other sources are kept.
                        s2_class._Created_By_Tb_N_S2 = "tbl_F_Kh";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_F_Kh1;
                        if (s2_class.Insert_Taransaction() == false)
                            throw new Exception();

                    }
                }



                ///-------------- حسابداری مالیات طرف بدهکار ------------------
                if (rdoKharid_Dakheli.Checked)
                {
                    ///مالیات
                    if (chkHaz_Shekan.Checked)
                        Mablagh = double.Parse(TMablagh_Maliyat.Text.Trim().Replace(",", ""));
                    else
                        Mablagh = double.Parse(TMablagh_Maliyat.Text.Trim().Replace(",", "")) + (double.Parse(txtAll_Maliyat.Text.Trim().Replace(",", "")) + double.Parse(txtMbg_Maliyat_Bahaye_DarAmad_Barname.Text.Trim().Replace(",", "")));
                    // A tax that is zero or below produces no row.
                    if (Mablagh > 0)
                    {
                        // The account names and codes come from the first row of dtSetting_Hesab,
                        // whose _D columns hold the domestic-purchase set. Example with
                        // chkHaz_Shekan unchecked: 650,000 on screen plus 200,000 cost-row tax and
                        // 50,000 waybill tax gives a 900,000 debit.
                        s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Mal_Kh_D"].ToString();
                        s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Mal_Kh_D"].ToString();
                        s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Mal_Kh_D"].ToString();
                        s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Mal_Kh_D"].ToString();
                        s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Mal_Kh_D"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Mal_Kh_D"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Mal_Kh_D"].ToString();
                        // The settings row must hold a numeric id in ID_tbl_Hesab_Mal_Kh_D, or
                        // long.Parse throws.
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Mal_Kh_D"].ToString());
                        s2_class._Desc_S2 = " مالیات بابت فاکتور خرید داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        // Tax is posted without rounding, unlike the warehouse debits.
                        s2_class._Bedehkar_S2 = Mablagh;
                        s2_class._Bestankar_S2 = 0;
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور خرید";
                        s2_class._Created_By_Tb_N_S2 = "tbl_F_Kh";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_F_Kh1;
                        if (s2_class.Insert_Taransaction() == false)
                            throw new Exception();
                    }
                    ///عوارض
                    if (chkHaz_Shekan.Checked)
                        Mablagh = double.Parse(TMablagh_Avarez.Text.Trim().Replace(",", ""));
                    else
                        Mablagh = double.Parse(TMablagh_Avarez.Text.Trim().Replace(",", "")) + double.Parse(txtAll_Avarez.Text.Trim().Replace(",", ""));
                    if (Mablagh > 0)
                    {
                        // Levy uses the _D levy accounts. With chkHaz_Shekan unchecked, only
                        // txtAll_Avarez is added to the on-screen levy; for example, 80,000 +
                        // 20,000 gives 100,000.
                        s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_AV_Kh_D"].ToString();
                        s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_AV_Kh_D"].ToString();
                        s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_AV_Kh_D"].ToString();
                        s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_AV_Kh_D"].ToString();
                        s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_AV_Kh_D"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_AV_Kh_D"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_AV_Kh_D"].ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_AV_Kh_D"].ToString());
                        s2_class._Desc_S2 = " عوارض بابت فاکتور خرید داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        s2_class._Bedehkar_S2 = Mablagh;
                        s2_class._Bestankar_S2 = 0;
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور خرید";
                        s2_class._Created_By_Tb_N_S2 = "tbl_F_Kh";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_F_Kh1;
                        if (s2_class.Insert_Taransaction() == false)
                            throw new Exception();
                    }
                    ///تخفیف
                    if (double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", "")) > 0)
                    {
                        // The cash discount row is a credit. It is posted whenever the discount
                        // box holds a positive amount, whichever way chkHaz_Shekan is set.
                        s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Tkh_Kh_D"].ToString();
                        s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Tkh_Kh_D"].ToString();
                        s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Tkh_Kh_D"].ToString();
                        s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Tkh_Kh_D"].ToString();
                        s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Tkh_Kh_D"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Tkh_Kh_D"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Tkh_Kh_D"].ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Tkh_Kh_D"].ToString());
                        s2_class._Desc_S2 = " تخفیف نقدی بابت فاکتور خرید داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        // The discount row carries a zero debit and the full discount as its
                        // credit.
                        s2_class._Bedehkar_S2 = 0;
                        s2_class._Bestankar_S2 = double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور خرید";
                        s2_class._Created_By_Tb_N_S2 = "tbl_F_Kh";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_F_Kh1;
                        if (s2_class.Insert_Taransaction() == false)
                            throw new Exception();
                    }
                }
                else if (rdoKharid_Varedaty.Checked)
                {
                    ///مالیات
                    if (chkHaz_Shekan.Checked)
                        Mablagh = double.Parse(TMablagh_Maliyat.Text.Trim().Replace(",", ""));
                    else
                        Mablagh = double.Parse(TMablagh_Maliyat.Text.Trim().Replace(",", "")) + (double.Parse(txtAll_Maliyat.Text.Trim().Replace(",", "")) + double.Parse(txtMbg_Maliyat_Bahaye_DarAmad_Barname.Text.Trim().Replace(",", "")));
                    if (Mablagh > 0)
                    {
                        // The import branch mirrors the domestic one: the amounts are computed the
                        // same way, but the accounts come from the _V columns of dtSetting_Hesab
                        // and the descriptions use import wording.
                        s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Mal_Kh_V"].ToString();
                        s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Mal_Kh_V"].ToString();
                        s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Mal_Kh_V"].ToString();
                        s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Mal_Kh_V"].ToString();
                        s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Mal_Kh_V"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Mal_Kh_V"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Mal_Kh_V"].ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Mal_Kh_V"].ToString());
                        s2_class._Desc_S2 = " مالیات بابت فاکتور خرید وارداتی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        s2_class._Bedehkar_S2 = Mablagh;
                        s2_class._Bestankar_S2 = 0;
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور خرید";
                        s2_class._Created_By_Tb_N_S2 = "tbl_F_Kh";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_F_Kh1;
                        if (s2_class.Insert_Taransaction() == false)
                            throw new Exception();
                    }
                    ///عوارض
                    if (chkHaz_Shekan.Checked)
                        Mablagh = double.Parse(TMablagh_Avarez.Text.Trim().Replace(",", ""));
                    else
                        Mablagh = double.Parse(TMablagh_Avarez.Text.Trim().Replace(",", "")) + double.Parse(txtAll_Avarez.Text.Trim().Replace(",", ""));
                    if (Mablagh > 0)
                    {
                        // Import levy posts to the _V levy accounts.
                        s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_AV_Kh_V"].ToString();
                        s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_AV_Kh_V"].ToString();
                        s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_AV_Kh_V"].ToString();
                        s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_AV_Kh_V"].ToString();
                        s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_AV_Kh_V"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_AV_Kh_V"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_AV_Kh_V"].ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_AV_Kh_V"].ToString());
                        s2_class._Desc_S2 = " عوارض بابت فاکتور خرید وارداتی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        s2_class._Bedehkar_S2 = Mablagh;
                        s2_class._Bestankar_S2 = 0;
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور خرید";
                        s2_class._Created_By_Tb_N_S2 = "tbl_F_Kh";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_F_Kh1;
                        if (s2_class.Insert_Taransaction() == false)
                            throw new Exception();
                    }
                    ///تخفیف
                    if (double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", "")) > 0)
                    {
                        // Import cash discount posts as a credit to the _V discount accounts.
                        s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Tkh_Kh_V"].ToString();
                        s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Tkh_Kh_V"].ToString();
                        s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Tkh_Kh_V"].ToString();
                        s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Tkh_Kh_V"].ToString();
                        s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Tkh_Kh_V"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Tkh_Kh_V"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Tkh_Kh_V"].ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Tkh_Kh_V"].ToString());
                        s2_class._Desc_S2 = " تخفیف نقدی بابت فاکتور خرید وارداتی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        s2_class._Bedehkar_S2 = 0;
                        s2_class._Bestankar_S2 = double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور خرید";
                        s2_class._Created_By_Tb_N_S2 = "tbl_F_Kh";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_F_Kh1;
                        if (s2_class.Insert_Taransaction() == false)
                            throw new Exception();
                    }



                }



                //-------------------- حسابداری طرف حساب بستانکار --------------


                if (chkHaz_Shekan.Checked)
                {
                    // With chkHaz_Shekan checked, the costs, their tax and levy, and the waybill
                    // tax are taken out of the supplier credit. Example: 10,000,000 goods +
                    // 900,000 tax + 100,000 levy − 1,000,000 costs − 200,000 − 20,000 − 50,000 −
                    // 300,000 discount gives 9,430,000.
                    Mablagh = double.Parse(txtMablagh_Koll.Text.Trim().Replace(",", "")) + double.Parse(TMablagh_Maliyat.Text.Trim().Replace(",", "")) +
                    double.Parse(TMablagh_Avarez.Text.Trim().Replace(",", "")) - double.Parse(txtHazine_Factor.Text.Trim().Replace(",", "")) -
                    double.Parse(txtAll_Maliyat.Text.Trim().Replace(",", "")) - double.Parse(txtAll_Avarez.Text.Trim().Replace(",", "")) - double.Parse(txtMbg_Maliyat_Bahaye_DarAmad_Barname.Text.Trim().Replace(",", "")) - double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));
                }
                else
                {
                    // The supplier credit otherwise: goods total + tax + levy − cash discount.
                    Mablagh = double.Parse(txtMablagh_Koll.Text.Trim().Replace(",", "")) + double.Parse(TMablagh_Maliyat.Text.Trim().Replace(",", "")) +
                    double.Parse(TMablagh_Avarez.Text.Trim().Replace(",", "")) - double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));
                }
                // Both branches evaluate back to Mablagh itself. For example, with 1,000 against a
                // total of 900, 900 + 100 = 1,000. The value is unchanged apart from
                // floating-point rounding.
                if (Mablagh > double.Parse(TCount_Kol_Mablagh2.Text.Trim().Replace(",", "")))
                    Mablagh = double.Parse(TCount_Kol_Mablagh2.Text.Trim().Replace(",", "")) + (Mablagh - double.Parse(TCount_Kol_Mablagh2.Text.Trim().Replace(",", "")));
                else if (Mablagh < double.Parse(TCount_Kol_Mablagh2.Text.Trim().Replace(",", "")))
                    Mablagh = double.Parse(TCount_Kol_Mablagh2.Text.Trim().Replace(",", "")) - (double.Parse(TCount_Kol_Mablagh2.Text.Trim().Replace(",", "")) - Mablagh);

                // The supplier row always posts to account code 210101, whose parents are 2101 and
                // 21. That account must exist in tbl_Sarfasl, or Rows[0] throws.
                dtSearch = factor_Kharid_class.select_Taransaction("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'210101'");
                // The detail part of the supplier row is the supplier itself, with its name and
                // code taken from the form.
                s2_class._Name_Hst_S2 = cmbTarafHesab_Factor.Text.Trim();
                s2_class._Code_Hst_S2 = txtDev_Code_TarafHesab.Text.Trim();
                // The main account name comes from the 210101 row queried just above.
                s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                s2_class._Code_HsMt_S2 = "210101";
                s2_class._Code_HsKt_S2 = "2101";
                s2_class._Code_HsGt_S2 = "21";
                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                // txtID_tbl_TarafHesab is parsed here without Trim, unlike the header field set
                // earlier.
                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(txtID_tbl_TarafHesab.Text);
                if (rdoKharid_Dakheli.Checked)
                    s2_class._Desc_S2 = " بابت فاکتور خرید داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                else if (rdoKharid_Varedaty.Checked)
                    s2_class._Desc_S2 = " بابت فاکتور خرید وارداتی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                s2_class._Bedehkar_S2 = 0;
                // The supplier credit is rounded, while the discount, cost and waybill credits are
                // posted unrounded.
                s2_class._Bestankar_S2 = Math.Round(Mablagh);
                s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                s2_class._Create_By_Frm_P_s2 = "فرم فاکتور خرید";
                s2_class._Created_By_Tb_N_S2 = "tbl_F_Kh";
                s2_class._Created_By_Tb_I_S2 = ID_tbl_F_Kh1;
                if (s2_class.Insert_Taransaction() == false)
                    throw new Exception();
                //--------هزینه های فاکتور ----------//
                //---پاک کردن هزینه قبلی مرتبط با فاکتور
                hazine_Fact_class._ID_tbl_F = ID_tbl_F_Kh1;
                hazine_Fact_class._Type_tbl_F = "tbl_F_Kh";
                // A failed delete rolls back the save before any cost row is re-inserted.
                if (hazine_Fact_class.Delete_BY_ID_Type_tbl_Factor_Taransaction() == false)
                    throw new Exception();

                ///ثبت هزینه جدید
                for (i = 0; i < DGHazine.Rows.Count; i++)
                {
                    // Only rows with a debit account name, a non-zero debit account id and an
                    // amount above zero are stored. Rows that fail this test are silently left
                    // out.
                    if (DGHazine["Name_tbl_Hesab_Bed_Haz_Fact", i].Value.ToString().Trim() != "" &&
                        DGHazine["ID_tbl_Hesab_Bed_Haz_Fact", i].Value.ToString().Trim() != "0" &&
                        (DGHazine["P_Sh_Haz_Fact", i].Value != null || Convert.ToBoolean(DGHazine["P_Sh_Haz_Fact", i].Value)) &&
                        (DGHazine["P_User_Haz_Fact", i].Value != null || Convert.ToBoolean(DGHazine["P_User_Haz_Fact", i].Value)) &&
                        double.Parse(DGHazine["M_Haz_Fact", i].Value.ToString().Trim().Replace(",", "")) > 0
                        )
                    {
                        ///جدول تراکنش هزینه فاکتور
                        hazine_Fact_class._Cd_Moen_Bed_Haz_Fact = DGHazine["Cd_Moen_Bed_Haz_Fact", i].Value.ToString();
                        // The debit account codes are taken from the grid, and the lookup below
                        // may replace them.
                        hazine_Fact_class._Cd_Tafsl_Bed_Haz_Fact = DGHazine["Cd_Tafsl_Bed_Haz_Fact", i].Value.ToString();
                        // Single quotes in the account code are doubled before the code goes into
                        // the SQL literal. The code must exist in tbl_Sarfasl, or Rows[0] throws.
                        dtSearch = hazine_Fact_class.select_Taransaction("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + DGHazine["Cd_Moen_Bed_Haz_Fact", i].Value.ToString().Trim().Replace("'", "''") + "'");
                        // An account that does not accept detail accounts loses its detail code,
                        // and the tbl_Sarfasl row itself is referenced instead.
                        if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                        {
                            hazine_Fact_class._Cd_Tafsl_Bed_Haz_Fact = "";
                            hazine_Fact_class._Name_tbl_Hesab_Bed_Haz_Fact = "tbl_Sarfasl";
                            hazine_Fact_class._ID_tbl_Hesab_Bed_Haz_Fact = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                        }
                        else
                        {
                            hazine_Fact_class._Name_tbl_Hesab_Bed_Haz_Fact = DGHazine["Name_tbl_Hesab_Bed_Haz_Fact", i].Value.ToString();
                            hazine_Fact_class._ID_tbl_Hesab_Bed_Haz_Fact = long.Parse(DGHazine["ID_tbl_Hesab_Bed_Haz_Fact", i].Value.ToString());
                        }
                        // Both flags are parsed from the cell text. Convert.ToBoolean needs True
                        // or False text, so an empty string throws and rolls back the save.
                        hazine_Fact_class._P_User_Haz_Fact = Convert.ToBoolean(DGHazine["P_User_Haz_Fact", i].Value.ToString());
                        hazine_Fact_class._P_Sh_Haz_Fact = Convert.ToBoolean(DGHazine["P_Sh_Haz_Fact", i].Value.ToString());
                        // Amount, tax and levy are stored unrounded, as entered in the grid.
                        hazine_Fact_class._M_Haz_Fact = double.Parse(DGHazine["M_Haz_Fact", i].Value.ToString().Trim().Replace(",", ""));
                        // The fields ending in _Az are always saved as zero by this method.
                        hazine_Fact_class._M_Haz_Fact_Az = 0;
                        hazine_Fact_class._D_Maliyat_Radif = double.Parse(DGHazine["D_Maliyat_Radif", i].Value.ToString().Trim().Replace(",", ""));
                        hazine_Fact_class._M_Maliyat_Radif = double.Parse(DGHazine["M_Maliyat_Radif", i].Value.ToString().Trim().Replace(",", ""));
                        hazine_Fact_class._M_Maliyat_Radif_Az = 0;
                        hazine_Fact_class._D_Avarez_Radif = double.Parse(DGHazine["D_Avarez_Radif", i].Value.ToString().Trim().Replace(",", ""));
                        hazine_Fact_class._M_Avarez_Radif = double.Parse(DGHazine["M_Avarez_Radif", i].Value.ToString().Trim().Replace(",", ""));
                        hazine_Fact_class._M_Avarez_Radif_Az = 0;
                        // The credit fields are cleared first because hazine_Fact_class is reused
                        // for every row. Without this, a row with no credit account would keep the
                        // previous row's values.
                        hazine_Fact_class._Cd_Moen_Bes_Haz_Fact = "";
                        hazine_Fact_class._Cd_Tafsl_Bes_Haz_Fact = "";
                        hazine_Fact_class._Name_tbl_Hesab_Bes_Haz_Fact = "";
                        hazine_Fact_class._ID_tbl_Hesab_Bes_Haz_Fact = 0;
                        // A credit account is stored only when both its name and its id are set;
                        // otherwise the credit fields stay empty, with an id of 0.
                        if (DGHazine["Name_tbl_Hesab_Bes_Haz_Fact", i].Value.ToString().Trim() != "" && DGHazine["ID_tbl_Hesab_Bes_Haz_Fact", i].Value.ToString().Trim() != "0")
                        {
                            hazine_Fact_class._Cd_Moen_Bes_Haz_Fact = DGHazine["Cd_Moen_Bes_Haz_Fact", i].Value.ToString();
                            hazine_Fact_class._Cd_Tafsl_Bes_Haz_Fact = DGHazine["Cd_Tafsl_Bes_Haz_Fact", i].Value.ToString();
                            // The credit account goes through the same Tafsir_Pazir lookup as the
                            // debit account, and its code must exist in tbl_Sarfasl.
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
                        hazine_Fact_class._Desc_Haz_Fact = DGHazine["Desc_Haz_Fact", i].Value.ToString();
                        hazine_Fact_class._ID_tbl_F = ID_tbl_F_Kh1;
                        hazine_Fact_class._Type_tbl_F = "tbl_F_Kh";
                        if (hazine_Fact_class.Insert_Taransaction() == false)
                            throw new Exception();



                    }
                }// پایان هزینه های فاکتور


                //حسابداری هزینه های فاکتور که  بدهکار آن ها بر اساس اعمال کاربر محاسبه می شود
                for (i = 0; i < DGHazine.Rows.Count; i++)
                {
                    // Only cost rows whose P_Sh_Haz_Fact flag is true are posted. P_User_Haz_Fact
                    // does not affect posting.
                    if (DGHazine["Name_tbl_Hesab_Bed_Haz_Fact", i].Value.ToString().Trim() != "" &&
                        DGHazine["ID_tbl_Hesab_Bed_Haz_Fact", i].Value.ToString().Trim() != "0" && DGHazine["P_Sh_Haz_Fact", i].Value != null && Convert.ToBoolean(DGHazine["P_Sh_Haz_Fact", i].Value.ToString()) &&
                        double.Parse(DGHazine["M_Haz_Fact", i].Value.ToString().Trim().Replace(",", "")) > 0)
                    {
                        // When chkHaz_Shekan is checked, the cost row gets no separate debit,
                        // because the supplier credit above was already reduced by these costs.
                        if (!chkHaz_Shekan.Checked)
                        {
                            ///طرف بدهکار هزینه فاکتور
                            s2_class._Name_Hst_S2 = DGHazine["Nam_Tafsl_Bed_Haz_Fact", i].Value.ToString().Trim();
                            // The debit row starts from the grid's detail and main account names;
                            // the lookup below may clear the detail part.
                            s2_class._Code_Hst_S2 = DGHazine["Cd_Tafsl_Bed_Haz_Fact", i].Value.ToString().Trim();
                            s2_class._Name_HsMt_S2 = DGHazine["Nam_Moen_Bed_Haz_Fact", i].Value.ToString().Trim();
                            s2_class._Code_HsMt_S2 = DGHazine["Cd_Moen_Bed_Haz_Fact", i].Value.ToString().Trim();
                            // The same 4-digit and 2-digit prefix rule applies to the cost account
                            // codes.
                            s2_class._Code_HsKt_S2 = DGHazine["Cd_Moen_Bed_Haz_Fact", i].Value.ToString().Trim().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = DGHazine["Cd_Moen_Bed_Haz_Fact", i].Value.ToString().Trim().Substring(0, 2);
                            // These two fields are set from the trimmed grid values here, then
                            // overwritten in both branches below.
                            s2_class._Name_tbl_Self_Hesab_S2 = DGHazine["Name_tbl_Hesab_Bed_Haz_Fact", i].Value.ToString().Trim();
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(DGHazine["ID_tbl_Hesab_Bed_Haz_Fact", i].Value.ToString().Trim());
                            // The account code is checked again for each posted row, in the same
                            // way as in the storage loop above.
                            dtSearch = hazine_Fact_class.select_Taransaction("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + DGHazine["Cd_Moen_Bed_Haz_Fact", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            // Clearing the name and code here drops the detail account from the
                            // row when the account does not accept detail accounts.
                            if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                            {
                                s2_class._Name_Hst_S2 = "";
                                s2_class._Code_Hst_S2 = "";
                                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                            }
                            else
                            {
                                s2_class._Name_tbl_Self_Hesab_S2 = DGHazine["Name_tbl_Hesab_Bed_Haz_Fact", i].Value.ToString();
                                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(DGHazine["ID_tbl_Hesab_Bed_Haz_Fact", i].Value.ToString());
                            }
                            // The account title joins the main name and, when present, the detail
                            // name with " _ ", giving "Name1 _ Name2", and is embedded in the
                            // description.
                            string Onvan_Hesab_Bed = DGHazine["Nam_Moen_Bed_Haz_Fact", i].Value.ToString().Trim();
                            if (DGHazine["Nam_Tafsl_Bed_Haz_Fact", i].Value.ToString().Trim() != "")
                                Onvan_Hesab_Bed = Onvan_Hesab_Bed + " _ " + DGHazine["Nam_Tafsl_Bed_Haz_Fact", i].Value.ToString().Trim();

                            if (rdoKharid_Dakheli.Checked)
                                s2_class._Desc_S2 = " بابت فاکتور خرید داخلی (" + Onvan_Hesab_Bed + ") به شماره " + cmbNumber_Factor.Text.Trim() + "- طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                            else if (rdoKharid_Varedaty.Checked)
                                s2_class._Desc_S2 = " بابت فاکتور خرید وارداتی (" + Onvan_Hesab_Bed + ") به شماره " + cmbNumber_Factor.Text.Trim() + "- طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                            // The debit is the cost amount alone, unrounded. Its tax and levy
                            // reach the ledger through the tax and levy debits posted earlier.
                            s2_class._Bedehkar_S2 = double.Parse(DGHazine["M_Haz_Fact", i].Value.ToString().Trim().Replace(",", ""));
                            s2_class._Bestankar_S2 = 0;
                            s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "فرم فاکتور خرید";
                            s2_class._Created_By_Tb_N_S2 = "tbl_F_Kh";
                            s2_class._Created_By_Tb_I_S2 = ID_tbl_F_Kh1;
                            if (s2_class.Insert_Taransaction() == false) throw new Exception();
                        }

                        //------------------حساب بستانکار هزیه در فاکتور های خرید

                        s2_class._Name_Hst_S2 = DGHazine["Nam_Tafsl_Bes_Haz_Fact", i].Value.ToString().Trim();
                        // The credit row is written for every qualifying cost row, whatever
                        // chkHaz_Shekan says. Its account code must have at least 4 characters for
                        // the prefixes, and its id must parse as long.
                        s2_class._Code_Hst_S2 = DGHazine["Cd_Tafsl_Bes_Haz_Fact", i].Value.ToString().Trim();
                        s2_class._Name_HsMt_S2 = DGHazine["Nam_Moen_Bes_Haz_Fact", i].Value.ToString().Trim();
                        s2_class._Code_HsMt_S2 = DGHazine["Cd_Moen_Bes_Haz_Fact", i].Value.ToString().Trim();
                        s2_class._Code_HsKt_S2 = DGHazine["Cd_Moen_Bes_Haz_Fact", i].Value.ToString().Trim().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = DGHazine["Cd_Moen_Bes_Haz_Fact", i].Value.ToString().Trim().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = DGHazine["Name_tbl_Hesab_Bes_Haz_Fact", i].Value.ToString().Trim();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(DGHazine["ID_tbl_Hesab_Bes_Haz_Fact", i].Value.ToString().Trim());
                        dtSearch = hazine_Fact_class.select_Taransaction("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + DGHazine["Cd_Moen_Bes_Haz_Fact", i].Value.ToString().Trim().Replace("'", "''") + "'");
                        if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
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
                        string Onvan_Hesab_Bes = DGHazine["Nam_Moen_Bes_Haz_Fact", i].Value.ToString().Trim();
                        if (DGHazine["Nam_Tafsl_Bes_Haz_Fact", i].Value.ToString().Trim() != "")
                            Onvan_Hesab_Bes = Onvan_Hesab_Bes + " _ " + DGHazine["Nam_Tafsl_Bes_Haz_Fact", i].Value.ToString().Trim();

                        if (rdoKharid_Dakheli.Checked)
                            s2_class._Desc_S2 = " بابت فاکتور خرید داخلی (" + Onvan_Hesab_Bes + ") به شماره " + cmbNumber_Factor.Text.Trim() + "- طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        else if (rdoKharid_Varedaty.Checked)
                            s2_class._Desc_S2 = " بابت فاکتور خرید وارداتی (" + Onvan_Hesab_Bes + ") به شماره " + cmbNumber_Factor.Text.Trim() + "- طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        s2_class._Bedehkar_S2 = 0;
                        // The credit is the cost plus its tax and levy. For example, 1,000,000 +
                        // 90,000 + 10,000 gives 1,100,000. Without chkHaz_Shekan, the debit side
                        // holds only the 1,000,000; the tax and levy are covered by the tax debits
                        // above.
                        s2_class._Bestankar_S2 = double.Parse(DGHazine["M_Haz_Fact", i].Value.ToString().Trim().Replace(",", "")) + double.Parse(DGHazine["M_Maliyat_Radif", i].Value.ToString().Trim().Replace(",", "")) + double.Parse(DGHazine["M_Avarez_Radif", i].Value.ToString().Trim().Replace(",", ""));
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور خرید";
                        s2_class._Created_By_Tb_N_S2 = "tbl_F_Kh";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_F_Kh1;
                        if (s2_class.Insert_Taransaction() == false) throw new Exception();
                    }
                }// پایان حسابداری هزینه های فاکتور
                /////////////////////////////جدول تراکنش بارنامه
                for (i = 0; i < dgHaml_Barname.Rows.Count; i++)
                {
                    // Each waybill row is copied into the shared Barname_Class instance, inserted
                    // or updated, and then posted, all within the same iteration. Waybills are
                    // updated in place and are not deleted first.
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
                    // The weights are parsed after removing commas, without Trim.
                    Barname_Class._Vz_Khali = double.Parse(dgHaml_Barname["Vz_Khali", i].Value.ToString().Replace(",", ""));
                    Barname_Class._Vz_Por = double.Parse(dgHaml_Barname["Vz_Por", i].Value.ToString().Replace(",", ""));
                    Barname_Class._Vz_Tozin = double.Parse(dgHaml_Barname["Vz_Tozin", i].Value.ToString().Replace(",", ""));
                    Barname_Class._Vz_DsK = double.Parse(dgHaml_Barname["Vz_DsK", i].Value.ToString().Replace(",", ""));
                    Barname_Class._Vz_MgK = double.Parse(dgHaml_Barname["Vz_MgK", i].Value.ToString().Replace(",", ""));
                    // The net weight is stored as given and is not computed here from the other
                    // weights.
                    Barname_Class._Vz_Khales = double.Parse(dgHaml_Barname["Vz_Khales", i].Value.ToString().Replace(",", ""));
                    Barname_Class._Type_tbl_F = "tbl_F_Kh";
                    Barname_Class._ID_tbl_F = ID_tbl_F_Kh1;
                    // The waybill records the current user id from the permission table.
                    Barname_Class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                    Barname_Class._Cd_Moen_BahKeraye = dgHaml_Barname["Cd_Moen_BahKeraye", i].Value.ToString();
                    Barname_Class._Cd_Tafsl_BahKeraye = dgHaml_Barname["Cd_Tafsl_BahKeraye", i].Value.ToString();
                    // Each of the four charge types (freight, insurance, weighbridge, other) is
                    // checked against tbl_Sarfasl the same way. Here the id comes from the grid in
                    // both branches; only the table name and detail code change.
                    dtSearch = hazine_Fact_class.select_Taransaction("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgHaml_Barname["Cd_Moen_BahKeraye", i].Value.ToString().Replace("'", "''") + "'");
                    if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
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
                    // The tax percentage is stored next to the tax amount; the ledger credit below
                    // uses the amount.
                    Barname_Class._Darsad_Maliyat_BahKeraye = double.Parse(dgHaml_Barname["Darsad_Maliyat_BahKeraye", i].Value.ToString().Replace(",", ""));
                    // The counterparty id starts at 0 and is replaced only by a non-empty cell
                    // value.
                    Barname_Class._ID_tbl_TarafHesab_BahKeraye = 0;
                    // An empty cell leaves the counterparty id at 0. A DBNull cell reads as empty
                    // as well, because its ToString returns an empty string.
                    if (dgHaml_Barname["ID_tbl_TarafHesab_BahKeraye", i].Value.ToString() != null && dgHaml_Barname["ID_tbl_TarafHesab_BahKeraye", i].Value.ToString() != "")
                        Barname_Class._ID_tbl_TarafHesab_BahKeraye = long.Parse(dgHaml_Barname["ID_tbl_TarafHesab_BahKeraye", i].Value.ToString());
                    // P_Sh_BahKeraye later decides whether the freight charge is posted, while
                    // P_User_BahKeraye is only stored.
                    Barname_Class._P_User_BahKeraye = Convert.ToBoolean(dgHaml_Barname["P_User_BahKeraye", i].Value.ToString());
                    Barname_Class._P_Sh_BahKeraye = Convert.ToBoolean(dgHaml_Barname["P_Sh_BahKeraye", i].Value.ToString());
                    // The insurance charge repeats the freight pattern: account lookup, amount,
                    // tax, counterparty and flags.
                    Barname_Class._Cd_Moen_BahBim = dgHaml_Barname["Cd_Moen_BahBim", i].Value.ToString();
                    Barname_Class._Cd_Tafsl_BahBim = dgHaml_Barname["Cd_Tafsl_BahBim", i].Value.ToString();
                    dtSearch = hazine_Fact_class.select_Taransaction("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgHaml_Barname["Cd_Moen_BahBim", i].Value.ToString().Replace("'", "''") + "'");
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
                    // The weighbridge charge follows the same pattern.
                    Barname_Class._Cd_Moen_BahBascol = dgHaml_Barname["Cd_Moen_BahBascol", i].Value.ToString();
                    Barname_Class._Cd_Tafsl_BahBascol = dgHaml_Barname["Cd_Tafsl_BahBascol", i].Value.ToString();
                    dtSearch = hazine_Fact_class.select_Taransaction("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgHaml_Barname["Cd_Moen_BahBascol", i].Value.ToString().Replace("'", "''") + "'");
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
                    // The other-charges set is the last of the four; after it, all four charge
                    // sets are on Barname_Class.
                    Barname_Class._Cd_Moen_BahSayer = dgHaml_Barname["Cd_Moen_BahSayer", i].Value.ToString();
                    Barname_Class._Cd_Tafsl_BahSayer = dgHaml_Barname["Cd_Tafsl_BahSayer", i].Value.ToString();
                    dtSearch = hazine_Fact_class.select_Taransaction("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgHaml_Barname["Cd_Moen_BahSayer", i].Value.ToString().Replace("'", "''") + "'");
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
                    // An id of zero or below marks a new waybill. After inserting it, the id is
                    // found again by the current user and waybill number, then written back to the
                    // grid so a repeat save updates the row.
                    if (long.Parse(dgHaml_Barname["ID_tbl_Barname", i].Value.ToString()) <= 0)
                    {
                        // One insert stores the whole waybill row with all four charge sets.
                        if (Barname_Class.Insert_Taransaction() == false)
                            throw new Exception();
                        // The lookup passes 0 for the invoice id and narrows the search with an
                        // extra clause on the user id and waybill number. Single quotes in the
                        // number are doubled.
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors
                        ("Proc_tbl_Barname",
                        "Last_ID_tbl_Barname",
                        0,
                        GlobalVars.Global_ID_tbl_SalMaly,
                        "and ID_tbl_Users=" + GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString() + " and N_Barname=N'" + dgHaml_Barname["N_Barname", i].Value.ToString().Replace("'", "''") + "'",
                        "frmFactor_Kharid");
                        // The new id is written back as text, so the next save sees a positive id
                        // and updates the row.
                        dgHaml_Barname["ID_tbl_Barname", i].Value = dtSearch.Rows[0]["ID_tbl_Barname"].ToString();

                    }
                    else
                    {
                        // An existing waybill is updated by the id held in its grid cell.
                        Barname_Class._ID_tbl_Barname = long.Parse(dgHaml_Barname["ID_tbl_Barname", i].Value.ToString());
                        if (Barname_Class.Update_Taransaction() == false)
                            throw new Exception();

                    }

                    ///////////////////////حسابداری بارنامه
                    ///
                    //کرایه حمل بارنامه
                    if (dgHaml_Barname["P_Sh_BahKeraye", i].Value != null && Convert.ToBoolean(dgHaml_Barname["P_Sh_BahKeraye", i].Value.ToString()) &&
                            double.Parse(dgHaml_Barname["Mbg_BahKeraye", i].Value.ToString().Replace(",", "")) > 0 &&
                            long.Parse(dgHaml_Barname["ID_tbl_Hesab_BahKeraye", i].Value.ToString()) > 0 && dgHaml_Barname["Name_tbl_Hesab_BahKeraye", i].Value.ToString() != "")
                    {
                        // A charge is posted only when P_Sh_BahKeraye is true, the amount is
                        // positive, the account id is above 0 and the account table name is set.
                        // With chkHaz_Shekan checked, only the counterparty credit is written.
                        if (!chkHaz_Shekan.Checked)
                        {
                            s2_class._Name_Hst_S2 = dgHaml_Barname["Nam_Tafsl_BahKeraye", i].Value.ToString();
                            s2_class._Code_Hst_S2 = dgHaml_Barname["Cd_Tafsl_BahKeraye", i].Value.ToString();
                            s2_class._Name_HsMt_S2 = dgHaml_Barname["Nam_Moen_BahKeraye", i].Value.ToString();
                            s2_class._Code_HsMt_S2 = dgHaml_Barname["Cd_Moen_BahKeraye", i].Value.ToString();
                            s2_class._Code_HsKt_S2 = dgHaml_Barname["Cd_Moen_BahKeraye", i].Value.ToString().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dgHaml_Barname["Cd_Moen_BahKeraye", i].Value.ToString().Substring(0, 2);
                            s2_class._Name_tbl_Self_Hesab_S2 = dgHaml_Barname["Name_tbl_Hesab_BahKeraye", i].Value.ToString();
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dgHaml_Barname["ID_tbl_Hesab_BahKeraye", i].Value.ToString());
                            if (rdoKharid_Dakheli.Checked)
                                s2_class._Desc_S2 = " هزینه و بهای تمام شده(مبلغ کرایه حمل و باربری) بابت فاکتور خرید داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                            else if (rdoKharid_Varedaty.Checked)
                                s2_class._Desc_S2 = " هزینه و بهای تمام شده(مبلغ کرایه حمل و باربری) بابت فاکتور خرید وارداتی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                            // The debit is the freight amount without its tax.
                            s2_class._Bedehkar_S2 = double.Parse(dgHaml_Barname["Mbg_BahKeraye", i].Value.ToString().Trim().Replace(",", ""));
                            s2_class._Bestankar_S2 = 0;
                            s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "فرم فاکتور خرید";
                            s2_class._Created_By_Tb_N_S2 = "tbl_F_Kh";
                            s2_class._Created_By_Tb_I_S2 = ID_tbl_F_Kh1;
                            if (s2_class.Insert_Taransaction() == false) throw new Exception();
                        }
                        // The credit goes to the waybill's counterparty on the fixed account
                        // 210101. ID_tbl_TarafHesab_BahKeraye must be a valid id here; an empty
                        // value, which becomes 0 above, makes long.Parse throw.
                        dtSearch = s1_class.select_Taransaction("select Name_TarafHesab,Code_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + long.Parse(dgHaml_Barname["ID_tbl_TarafHesab_BahKeraye", i].Value.ToString()));
                        // The counterparty's name and code become the detail account of the credit
                        // row. Rows[0] throws if the id matches no counterparty.
                        s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_TarafHesab"].ToString();
                        s2_class._Code_HsMt_S2 = "210101";
                        s2_class._Code_HsKt_S2 = "2101";
                        s2_class._Code_HsGt_S2 = "21";
                        // The name of account 210101 is looked up again for each posted charge.
                        dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'210101'");
                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                        // The credit row points at the counterparty's table and row.
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dgHaml_Barname["ID_tbl_TarafHesab_BahKeraye", i].Value.ToString());
                        if (rdoKharid_Dakheli.Checked)
                            s2_class._Desc_S2 = " طرف حساب بستانکار هزینه و بهای تمام شده(مبلغ کرایه حمل و باربری) بابت فاکتور خرید داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        else if (rdoKharid_Varedaty.Checked)
                            s2_class._Desc_S2 = " طرف حساب بستانکار هزینه و بهای تمام شده(مبلغ کرایه حمل و باربری) بابت فاکتور خرید وارداتی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        s2_class._Bedehkar_S2 = 0;
                        // The credit includes the charge's tax. For example, 2,000,000 + 180,000
                        // gives 2,180,000, while the debit holds only 2,000,000.
                        s2_class._Bestankar_S2 = double.Parse(dgHaml_Barname["Mbg_BahKeraye", i].Value.ToString().Trim().Replace(",", "")) + double.Parse(dgHaml_Barname["Mbg_Maliyat_BahKeraye", i].Value.ToString().Trim().Replace(",", ""));
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور خرید";
                        s2_class._Created_By_Tb_N_S2 = "tbl_F_Kh";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_F_Kh1;
                        if (s2_class.Insert_Taransaction() == false) throw new Exception();
                    }
                    //بیمه بارنامه
                    if (dgHaml_Barname["P_Sh_BahBim", i].Value != null && Convert.ToBoolean(dgHaml_Barname["P_Sh_BahBim", i].Value.ToString()) &&
                            double.Parse(dgHaml_Barname["Mbg_BahBim", i].Value.ToString().Replace(",", "")) > 0 &&
                            long.Parse(dgHaml_Barname["ID_tbl_Hesab_BahBim", i].Value.ToString()) > 0 && dgHaml_Barname["Name_tbl_Hesab_BahBim", i].Value.ToString() != "")
                    {
                        // Insurance posts like freight: an optional debit, then the counterparty
                        // credit on 210101.
                        if (!chkHaz_Shekan.Checked)
                        {
                            s2_class._Name_Hst_S2 = dgHaml_Barname["Nam_Tafsl_BahBim", i].Value.ToString();
                            s2_class._Code_Hst_S2 = dgHaml_Barname["Cd_Tafsl_BahBim", i].Value.ToString();
                            s2_class._Name_HsMt_S2 = dgHaml_Barname["Nam_Moen_BahBim", i].Value.ToString();
                            s2_class._Code_HsMt_S2 = dgHaml_Barname["Cd_Moen_BahBim", i].Value.ToString();
                            s2_class._Code_HsKt_S2 = dgHaml_Barname["Cd_Moen_BahBim", i].Value.ToString().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dgHaml_Barname["Cd_Moen_BahBim", i].Value.ToString().Substring(0, 2);
                            s2_class._Name_tbl_Self_Hesab_S2 = dgHaml_Barname["Name_tbl_Hesab_BahBim", i].Value.ToString();
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dgHaml_Barname["ID_tbl_Hesab_BahBim", i].Value.ToString());
                            if (rdoKharid_Dakheli.Checked)
                                s2_class._Desc_S2 = " هزینه و بهای تمام شده(مبلغ بیمه حمل و باربری) بابت فاکتور خرید داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                            else if (rdoKharid_Varedaty.Checked)
                                s2_class._Desc_S2 = " هزینه و بهای تمام شده(مبلغ بیمه حمل و باربری) بابت فاکتور خرید وارداتی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                            s2_class._Bedehkar_S2 = double.Parse(dgHaml_Barname["Mbg_BahBim", i].Value.ToString().Trim().Replace(",", ""));
                            s2_class._Bestankar_S2 = 0;
                            s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "فرم فاکتور خرید";
                            s2_class._Created_By_Tb_N_S2 = "tbl_F_Kh";
                            s2_class._Created_By_Tb_I_S2 = ID_tbl_F_Kh1;
                            if (s2_class.Insert_Taransaction() == false) throw new Exception();
                        }
                        // ID_tbl_TarafHesab_BahBim must name an existing counterparty, or Rows[0]
                        // throws and the save rolls back.
                        dtSearch = s1_class.select_Taransaction("select Name_TarafHesab,Code_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + long.Parse(dgHaml_Barname["ID_tbl_TarafHesab_BahBim", i].Value.ToString()));
                        s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_TarafHesab"].ToString();
                        s2_class._Code_HsMt_S2 = "210101";
                        s2_class._Code_HsKt_S2 = "2101";
                        s2_class._Code_HsGt_S2 = "21";
                        dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'210101'");
                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dgHaml_Barname["ID_tbl_TarafHesab_BahBim", i].Value.ToString());
                        if (rdoKharid_Dakheli.Checked)
                            s2_class._Desc_S2 = " طرف حساب بستانکار هزینه و بهای تمام شده(مبلغ بیمه حمل و باربری) بابت فاکتور خرید داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        else if (rdoKharid_Varedaty.Checked)
                            s2_class._Desc_S2 = " طرف حساب بستانکار هزینه و بهای تمام شده(مبلغ بیمه حمل و باربری) بابت فاکتور خرید وارداتی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        s2_class._Bedehkar_S2 = 0;
                        // Same rule as freight: the counterparty credit is the insurance amount
                        // plus its tax.
                        s2_class._Bestankar_S2 = double.Parse(dgHaml_Barname["Mbg_BahBim", i].Value.ToString().Trim().Replace(",", "")) + double.Parse(dgHaml_Barname["Mbg_Maliyat_BahBim", i].Value.ToString().Trim().Replace(",", ""));
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور خرید";
                        s2_class._Created_By_Tb_N_S2 = "tbl_F_Kh";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_F_Kh1;
                        if (s2_class.Insert_Taransaction() == false) throw new Exception();
                    }
                    //باسکول بارنامه
                    if (dgHaml_Barname["P_Sh_BahBascol", i].Value != null && Convert.ToBoolean(dgHaml_Barname["P_Sh_BahBascol", i].Value.ToString()) &&
                            double.Parse(dgHaml_Barname["Mbg_BahBascol", i].Value.ToString().Replace(",", "")) > 0 &&
                            long.Parse(dgHaml_Barname["ID_tbl_Hesab_BahBascol", i].Value.ToString()) > 0 && dgHaml_Barname["Name_tbl_Hesab_BahBascol", i].Value.ToString() != "")
                    {
                        // Weighbridge posting writes the same two rows.
                        if (!chkHaz_Shekan.Checked)
                        {
                            s2_class._Name_Hst_S2 = dgHaml_Barname["Nam_Tafsl_BahBascol", i].Value.ToString();
                            s2_class._Code_Hst_S2 = dgHaml_Barname["Cd_Tafsl_BahBascol", i].Value.ToString();
                            s2_class._Name_HsMt_S2 = dgHaml_Barname["Nam_Moen_BahBascol", i].Value.ToString();
                            s2_class._Code_HsMt_S2 = dgHaml_Barname["Cd_Moen_BahBascol", i].Value.ToString();
                            s2_class._Code_HsKt_S2 = dgHaml_Barname["Cd_Moen_BahBascol", i].Value.ToString().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dgHaml_Barname["Cd_Moen_BahBascol", i].Value.ToString().Substring(0, 2);
                            s2_class._Name_tbl_Self_Hesab_S2 = dgHaml_Barname["Name_tbl_Hesab_BahBascol", i].Value.ToString();
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dgHaml_Barname["ID_tbl_Hesab_BahBascol", i].Value.ToString());
                            if (rdoKharid_Dakheli.Checked)
                                s2_class._Desc_S2 = " هزینه و بهای تمام شده(مبلغ باسکول حمل و باربری) بابت فاکتور خرید داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                            else if (rdoKharid_Varedaty.Checked)
                                s2_class._Desc_S2 = " هزینه و بهای تمام شده(مبلغ باسکول حمل و باربری) بابت فاکتور خرید وارداتی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                            s2_class._Bedehkar_S2 = double.Parse(dgHaml_Barname["Mbg_BahBascol", i].Value.ToString().Trim().Replace(",", ""));
                            s2_class._Bestankar_S2 = 0;
                            s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "فرم فاکتور خرید";
                            s2_class._Created_By_Tb_N_S2 = "tbl_F_Kh";
                            s2_class._Created_By_Tb_I_S2 = ID_tbl_F_Kh1;
                            if (s2_class.Insert_Taransaction() == false) throw new Exception();
                        }
                        // The weighbridge counterparty is looked up by
                        // ID_tbl_TarafHesab_BahBascol.
                        dtSearch = s1_class.select_Taransaction("select Name_TarafHesab,Code_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + long.Parse(dgHaml_Barname["ID_tbl_TarafHesab_BahBascol", i].Value.ToString()));
                        s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_TarafHesab"].ToString();
                        s2_class._Code_HsMt_S2 = "210101";
                        s2_class._Code_HsKt_S2 = "2101";
                        s2_class._Code_HsGt_S2 = "21";
                        dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'210101'");
                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dgHaml_Barname["ID_tbl_TarafHesab_BahBascol", i].Value.ToString());
                        if (rdoKharid_Dakheli.Checked)
                            s2_class._Desc_S2 = " طرف حساب بستانکار هزینه و بهای تمام شده(مبلغ باسکول حمل و باربری) بابت فاکتور خرید داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        else if (rdoKharid_Varedaty.Checked)
                            s2_class._Desc_S2 = " طرف حساب بستانکار هزینه و بهای تمام شده(مبلغ باسکول حمل و باربری) بابت فاکتور خرید وارداتی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        s2_class._Bedehkar_S2 = 0;
                        // Same rule as freight: the counterparty credit is the weighbridge amount
                        // plus its tax.
                        s2_class._Bestankar_S2 = double.Parse(dgHaml_Barname["Mbg_BahBascol", i].Value.ToString().Trim().Replace(",", "")) + double.Parse(dgHaml_Barname["Mbg_Maliyat_BahBascol", i].Value.ToString().Trim().Replace(",", ""));
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور خرید";
                        s2_class._Created_By_Tb_N_S2 = "tbl_F_Kh";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_F_Kh1;
                        if (s2_class.Insert_Taransaction() == false) throw new Exception();
                    }
                    //سایر بارنامه
                    if (dgHaml_Barname["P_Sh_BahSayer", i].Value != null && Convert.ToBoolean(dgHaml_Barname["P_Sh_BahSayer", i].Value.ToString()) &&
                            double.Parse(dgHaml_Barname["Mbg_BahSayer", i].Value.ToString().Replace(",", "")) > 0 &&
                            long.Parse(dgHaml_Barname["ID_tbl_Hesab_BahSayer", i].Value.ToString()) > 0 && dgHaml_Barname["Name_tbl_Hesab_BahSayer", i].Value.ToString() != "")
                    {
                        // Other-charge posting writes the same two rows and ends the waybill
                        // section.
                        if (!chkHaz_Shekan.Checked)
                        {
                            s2_class._Name_Hst_S2 = dgHaml_Barname["Nam_Tafsl_BahSayer", i].Value.ToString();
                            s2_class._Code_Hst_S2 = dgHaml_Barname["Cd_Tafsl_BahSayer", i].Value.ToString();
                            s2_class._Name_HsMt_S2 = dgHaml_Barname["Nam_Moen_BahSayer", i].Value.ToString();
                            s2_class._Code_HsMt_S2 = dgHaml_Barname["Cd_Moen_BahSayer", i].Value.ToString();
                            s2_class._Code_HsKt_S2 = dgHaml_Barname["Cd_Moen_BahSayer", i].Value.ToString().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dgHaml_Barname["Cd_Moen_BahSayer", i].Value.ToString().Substring(0, 2);
                            s2_class._Name_tbl_Self_Hesab_S2 = dgHaml_Barname["Name_tbl_Hesab_BahSayer", i].Value.ToString();
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dgHaml_Barname["ID_tbl_Hesab_BahSayer", i].Value.ToString());
                            if (rdoKharid_Dakheli.Checked)
                                s2_class._Desc_S2 = " هزینه و بهای تمام شده(مبلغ سایر حمل و باربری) بابت فاکتور خرید داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                            else if (rdoKharid_Varedaty.Checked)
                                s2_class._Desc_S2 = " هزینه و بهای تمام شده(مبلغ سایر حمل و باربری) بابت فاکتور خرید وارداتی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                            s2_class._Bedehkar_S2 = double.Parse(dgHaml_Barname["Mbg_BahSayer", i].Value.ToString().Trim().Replace(",", ""));
                            s2_class._Bestankar_S2 = 0;
                            s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "فرم فاکتور خرید";
                            s2_class._Created_By_Tb_N_S2 = "tbl_F_Kh";
                            s2_class._Created_By_Tb_I_S2 = ID_tbl_F_Kh1;
                            if (s2_class.Insert_Taransaction() == false) throw new Exception();
                        }
                        dtSearch = s1_class.select_Taransaction("select Name_TarafHesab,Code_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + long.Parse(dgHaml_Barname["ID_tbl_TarafHesab_BahSayer", i].Value.ToString()));
                        s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_TarafHesab"].ToString();
                        s2_class._Code_HsMt_S2 = "210101";
                        s2_class._Code_HsKt_S2 = "2101";
                        s2_class._Code_HsGt_S2 = "21";
                        dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'210101'");
                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dgHaml_Barname["ID_tbl_TarafHesab_BahSayer", i].Value.ToString());
                        if (rdoKharid_Dakheli.Checked)
                            s2_class._Desc_S2 = " طرف حساب بستانکار هزینه و بهای تمام شده(مبلغ سایر حمل و باربری) بابت فاکتور خرید داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        else if (rdoKharid_Varedaty.Checked)
                            s2_class._Desc_S2 = " طرف حساب بستانکار هزینه و بهای تمام شده(مبلغ سایر حمل و باربری) بابت فاکتور خرید وارداتی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        s2_class._Bedehkar_S2 = 0;
                        // Same rule as freight: the counterparty credit is the other-charge amount
                        // plus its tax.
                        s2_class._Bestankar_S2 = double.Parse(dgHaml_Barname["Mbg_BahSayer", i].Value.ToString().Trim().Replace(",", "")) + double.Parse(dgHaml_Barname["Mbg_Maliyat_BahSayer", i].Value.ToString().Trim().Replace(",", ""));
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور خرید";
                        s2_class._Created_By_Tb_N_S2 = "tbl_F_Kh";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_F_Kh1;
                        if (s2_class.Insert_Taransaction() == false) throw new Exception();
                    }

                }
                ///پایان حسابداری بارنامه


                /////--------------گزارش تراکنش های حسابداری تولیدکننده------------
                log_class._Log_Description = "";
                // The log text is built line by line with Environment.NewLine: a title, the
                // invoice number, the supplier, the tbl_S1 id and the total.
                log_class._Log_Description += "*ویرایش فاکتور خرید*" + Environment.NewLine;
                log_class._Log_Description += "شماره فاکتور : " + cmbNumber_Factor.Text + Environment.NewLine;
                log_class._Log_Description += "طرفحساب : " + cmbTarafHesab_Factor.Text + Environment.NewLine;
                // The id logged is Variable_ID_tbl_S1, not the Number_S1 running number.
                log_class._Log_Description += "شماره عطف سند : " + Variable_ID_tbl_S1.ToString() + Environment.NewLine;
                log_class._Log_Description += "مبلغ فاکتور : " + TCount_Kol_Mablagh2.Text + Environment.NewLine;
                // Kala_Anbar collects the old lines into a single text, appended after the header
                // lines.
                string Kala_Anbar = "";
                // The log lists the lines as they were before this edit, taken from dtOld_Factor,
                // not the newly saved lines.
                for (i = 0; i < dtOld_Factor.Rows.Count; i++)
                {
                    // Each old line adds its item name, warehouse, quantity and price, followed by
                    // "_ " as a separator.
                    Kala_Anbar = Kala_Anbar +
                        dtOld_Factor.Rows[i]["Name_Kala"].ToString() + " " +
                        dtOld_Factor.Rows[i]["Name_Anbar"].ToString() + "انبار " + dtOld_Factor.Rows[i]["Tedad"].ToString() +
                        "عدد " + dtOld_Factor.Rows[i]["Fi_Ba_Haz"].ToString() + "مبلغ " + "_ ";
                }
                log_class._Log_Description += Kala_Anbar;
                log_class._Form_Name = "فرم فاکتور خرید";
                // The log is written through insert1 before the commit; a false result still rolls
                // back the whole edit.
                if (log_class.insert1() == false)
                    throw new Exception();
                // The commit must come before the objTrans reference is cleared. Everything after
                // this line runs outside the transaction.
                DataAccessLayer.objTrans.Commit();
                DataAccessLayer.objTrans.Dispose();
                DataAccessLayer.objTrans = null;
                // The last-purchase price is updated only after the commit, so a failure there
                // cannot undo the saved invoice. An exception from here on still reaches the catch
                // block: nothing is rolled back because objTrans is null, but the method returns
                // false and Save_Final_Factor becomes Not_Saved.
                Update_Last_Price_Kharid_Kala();
                Save_Final_Factor = "Is_Saved";
                // LState shows the success text only on this path; the suspend path leaves it
                // unchanged.
                LState.Text = "فاکتور خرید ویرایش گردید.";
                ///--------------بارگذاری رکوردست های فاکتور اخیر ویرایش شده
                Load_DT_For_Factor_Information_After_Update();
                // bool_Result turns true only here, after the commit and the reload. Each
                // notification below is skipped when its setting reads as empty text, and the
                // (bool) cast needs the column to hold a boolean.
                bool_Result = true;

                /////////////ارسال پیامک به مدیر
                if (GlobalVars.dtSettings.Rows[0]["chkSmsBoss"].ToString() != "")
                    if ((bool)GlobalVars.dtSettings.Rows[0]["chkSmsBoss"])
                        SmsBoss_Click(null, null);

                ////////////ارسال  ایمیل به مدیر
                if (GlobalVars.dtSettings.Rows[0]["chkEmailBoss"].ToString() != "")
                    if ((bool)GlobalVars.dtSettings.Rows[0]["chkEmailBoss"])
                        EmailBoss1_Click(null, null);

                return bool_Result;
            }

            catch (Exception ex)
            {
                // Every failure after validation ends here. The message shows only ex.Message,
                // which for the bare throws above is the default exception text.
                this.Cursor = Cursors.Default;
                LState.Text = "خطا در ویرایش اطلاعات.";
                // Not_Saved is set on every failure, including one raised after the commit.
                Save_Final_Factor = "Not_Saved";
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله",
"انصراف",
MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // The rollback runs only while the transaction is still open. After a commit the
                // reference is null, so this block is skipped.
                if (DataAccessLayer.objTrans != null)
                {
                    // The rollback undoes every write made within the transaction, from the
                    // invoice header to the log entry.
                    DataAccessLayer.objTrans.Rollback();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;
                }
                // Returns false unless the failure came after bool_Result was set.
                return bool_Result;
            }
            finally
            {
                // The connection is closed on every exit, including the early validation returns
                // and the sequence-error return.
                DataAccessLayer.con1.Close();
            }
        }

        #endregion
    }
}
