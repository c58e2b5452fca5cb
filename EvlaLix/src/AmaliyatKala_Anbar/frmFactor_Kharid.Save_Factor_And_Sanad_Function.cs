/*
 * Saves a purchase invoice from the form and posts its accounting voucher. The form checks run
 * first, then the duplicate-number check, then the payment and installment checks. The header is
 * inserted and its new id is read back. That id links every item row, attachment, voucher line,
 * cost row and freight bill written afterwards. A suspended save stops after the header, items and
 * attachments. A full save also writes the voucher header and lines, costs, freight bills and a
 * log entry, then commits through DataAccessLayer.objTrans. The class objects, dtSearch and the
 * counter i are shared state, overwritten at every step.
 */
using System;
using System.Windows.Forms;
using DataLayer;
using ClassLayer;
using DorlaRex;
using System.Media;
using ClassLayer.Amaliyat_Paye;
using static FarsiMessageBox.MsgBox;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmFactor_Kharid : Form
    {

        /// <summary>
        /// Returns true only after a suspended or full save commits. Validation failures, early
        /// stops and exceptions all return false, except for an exception raised after result has
        /// been set to true. The method reads the form's grids and text boxes directly, so totals
        /// and grid cells must already hold the values to be stored. On every exit the finally
        /// block closes DataAccessLayer.con1.
        /// </summary>
        private bool Save_Factor_And_Sanad_Function()
        {
            // result becomes true only near the end of the full save. The suspended path returns
            // true on its own. The catch block returns this variable, so an exception from the SMS
            // or email calls, which run after result is set, still returns true.
            bool result = false;

            // Every step below runs inside this try. A failed insert raises a bare
            // System.Exception. Parse, cast and index errors from grid cells and text boxes land
            // in the same catch block, which shows the message and rolls back any transaction
            // still open.
            try
            {
                //***اینجا چک می کند تمام فیلدها و متغیرهای لازم برای پر شدن بخش اصلی فاکتور,پس نباید اشکالی وجود داشته باشد 
                if (!Check_Factor())
                {
                    // Each of the four form checks, when it fails, marks the save as Not_Saved and
                    // returns before any database call is made.
                    Save_Final_Factor = "Not_Saved";
                    return false;
                }

                //***اینجا چک می کند تمام مقادیر وارد شده در تکست باکس های بخش های مختلف فاکتور با فرمت عدد صحیح مناسب ما باشند
                if (!Check_TextBoxs())
                {
                    Save_Final_Factor = "Not_Saved";
                    return false;
                }

                //***اینجا چک می کند تمام مقادیر وارد شده در رابطه با هزینه های خرید با فرمت های مناسب ما باشند
                if (!Check_Validation_Hazine())
                {
                    Save_Final_Factor = "Not_Saved";
                    return false;
                }

                //***اینجا چک می کند تمام مقادیر وارد شده در رابطه با برنامه های کرایه حمل و باربری را  با فرمت های مناسب ما باشند
                if (!Check_Validation_Barname())
                {
                    Save_Final_Factor = "Not_Saved";
                    return false;
                }

                //اینجا چک می کند که شماره فاکتور قبلا تکراری نباشد چون بعدا خطا می دهد 
                dtSearch = factor_Kharid_class.select("select N_F_Kh from tbl_F_Kh where N_F_Kh=" + long.Parse(cmbNumber_Factor.Text.Trim()).ToString() + " AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);

                // dtSearch is a scratch table that every query in this method overwrites, so each
                // result must be read before the next query runs. Any row here means the number is
                // already used in the current fiscal year. long.Parse in the query line throws on
                // non-numeric text, which ends in the catch block.
                if (dtSearch.Rows.Count > 0)
                {
                    ShowMessage(0, @".شماره فاکتور تکراری می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    Create_Number_Factor();
                    Save_Final_Factor = "Not_Saved";
                    return false;
                }

                //اینجا چک می کنیم که بخش پرداخت مغایرتی با فاکتور خرید نداشته باشد
                if (ID_tbl_PA != 0)
                {
                    dtSearch = kala_class.select("select J_PA from tbl_PA where ID_tbl_PA=" + ID_tbl_PA.ToString() + " AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);

                    // The save stops when the total stored for ID_tbl_PA is larger than the
                    // invoice total. A zero ID_tbl_PA skips this check. A non-zero id with no row
                    // makes Rows[0] throw, and the error is shown by the catch block.
                    if (double.Parse(dtSearch.Rows[0]["J_PA"].ToString()) > double.Parse(TCount_Kol_Mablagh2.Text.Trim().Replace(",", "")))
                    {
                        ShowMessage(0, @".مبلغ فاکتور نمی تواند کمتر از مبلغ پرداخت تعیین شده برای فاکتور باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        // This return, like the installment return below it, leaves
                        // Save_Final_Factor with whatever value it already held.
                        return false;
                    }
                }

                //اینجا چک می کنیم که بخش اقساط مغایرتی با فاکتور خرید نداشته باشد
                if (ID_tbl_G1 != 0)
                {
                    // Unlike the tbl_PA query, this one filters only by ID_tbl_G1 and not by
                    // fiscal year. A zero ID_tbl_G1 skips the check.
                    dtSearch = kala_class.select("select J_G1 from tbl_G1 where ID_tbl_G1=" + ID_tbl_G1.ToString());

                    // The test is strictly greater-than. A stored installment total of 50,000
                    // against an invoice total of 40,000 stops the save. 40,000 against 40,000
                    // passes.
                    if (double.Parse(dtSearch.Rows[0]["J_G1"].ToString()) > double.Parse(TCount_Kol_Mablagh2.Text.Trim().Replace(",", "")))
                    {
                        ShowMessage(0, @".مبلغ فاکتور نمی تواند کمتر از مبلغ اقساط تعیین شده برای فاکتور باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                }

                //تعیین مقادیر فیلدهای ارز در جدول فاکتور
                factor_Kharid_class.Set_Arz_Fields();

                // The literal tbl_F_Kh is set again on items, attachments, costs, freight bills
                // and voucher lines, so they all point back to this header's table.
                factor_Kharid_class._Type_tbl_F = "tbl_F_Kh";

                // If neither purchase-type radio button is checked, _Type_Kharid keeps whatever
                // value factor_Kharid_class held from earlier use.
                if (rdoKharid_Dakheli.Checked)
                    factor_Kharid_class._Type_Kharid = "Kharid_Dakheli";
                else if (rdoKharid_Varedaty.Checked)
                    factor_Kharid_class._Type_Kharid = "Kharid_Varedaty";

                // The invoice number was already parsed by the duplicate check, so a
                // FormatException here can only come from txtID_tbl_TarafHesab.
                factor_Kharid_class._N_F_Kh = long.Parse(cmbNumber_Factor.Text.Trim());
                factor_Kharid_class._ID_tbl_TarafHesab = long.Parse(txtID_tbl_TarafHesab.Text.Trim());

                //*تعیین تخفیف کالا
                factor_Kharid_class._Tkh_N_F_Kh = double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));
                // The other discount field is always stored as zero by this method.
                factor_Kharid_class._Tkh_K_F_Kh = 0;
                // The total discount is the row discounts plus the cash discount. With 1,000 in
                // TMablagh_Takhfif_RadifHaye_KalaHa and 500 in txtTakhfif_Nagdi_Megdar_Factor it
                // stores 1,500. Commas are removed from every displayed amount before parsing.
                factor_Kharid_class._Tkh_A_F_Kh = double.Parse(TMablagh_Takhfif_RadifHaye_KalaHa.Text.Trim().Replace(",", "")) + double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));

                // With chkHaz_Shekan clear, the tax and levy totals are stored as displayed. With
                // it checked, txtAll_Maliyat and txtMbg_Maliyat_Bahaye_DarAmad_Barname are taken
                // out of the tax, and txtAll_Avarez out of the levy. Tax 9,000 with 1,500 and 300
                // stores 7,200. Levy 1,000 with 500 stores 500.
                if (chkHaz_Shekan.Checked == false)
                {
                    factor_Kharid_class._JM_F_Kh = double.Parse(TMablagh_Maliyat.Text.Trim().Replace(",", ""));
                    factor_Kharid_class._JAv_F_Kh = double.Parse(TMablagh_Avarez.Text.Trim().Replace(",", ""));
                }
                else
                {
                    factor_Kharid_class._JM_F_Kh = (double.Parse(TMablagh_Maliyat.Text.Trim().Replace(",", ""))) - ((double.Parse(txtAll_Maliyat.Text.Trim().Replace(",", ""))) + (double.Parse(txtMbg_Maliyat_Bahaye_DarAmad_Barname.Text.Trim().Replace(",", ""))));
                    factor_Kharid_class._JAv_F_Kh = (double.Parse(TMablagh_Avarez.Text.Trim().Replace(",", ""))) - (double.Parse(txtAll_Avarez.Text.Trim().Replace(",", "")));
                }

                factor_Kharid_class._J_Hz_F_Kh = double.Parse(txtHazine_Factor.Text.Trim().Replace(",", ""));
                // The combo's SelectedIndex is stored, so -1 is saved when nothing is selected.
                factor_Kharid_class._Typ_Haz = cmbTyp_Haz.SelectedIndex;
                factor_Kharid_class._J_F_Kh = double.Parse(TCount_Kol_Mablagh2.Text.Trim().Replace(",", ""));
                factor_Kharid_class._BAG_F_Kh = double.Parse(TBagimande.Text.Trim().Replace(",", ""));
                factor_Kharid_class._J_Tedad_Asl_F_Kh = double.Parse(txtKol_Tedad_Asli.Text.Trim());
                factor_Kharid_class._J_Tedad_Fare_F_Kh = double.Parse(txtKol_Tedad_Farei.Text.Trim());
                factor_Kharid_class._Desc_F_Kh = txtDesc_Factor.Text.Trim();
                factor_Kharid_class._MAm = 0;
                factor_Kharid_class._Sh_Sofa = txtShomare_Sofaresh.Text.Trim();
                factor_Kharid_class._Sh_R_Anb = txtShomare_Rasid_Anbar.Text.Trim();
                factor_Kharid_class._Sh_F_Taraf = txtShomare_Factor_TarafHesab.Text.Trim();
                // The _Date_Sar_F_Kh field is saved empty on every new invoice written here.
                factor_Kharid_class._Date_Sar_F_Kh = "";
                factor_Kharid_class._Date_F_Kh = txtDate_Factor.Text;

                // txtDate_Create must hold two parts joined by '_'. The part before the first
                // underscore becomes the creation date and the next part the time. Without an
                // underscore dtx has one element, and dtx[1] throws into the catch block. dtx is
                // reused later for the voucher's creation date and time.
                string[] dtx = txtDate_Create.Text.Split('_');
                factor_Kharid_class._Date_C_F_Kh = dtx[0];
                factor_Kharid_class._Time_C_F_Kh = dtx[1];

                factor_Kharid_class._Controled_F_Kh = chkFactor_Controled.Checked;
                factor_Kharid_class._Haz_Shekan = chkHaz_Shekan.Checked;
                factor_Kharid_class._Is_Suspend_F_Kh = false;

                // Only the exact string "yes" in Save_Factor_For_Suspending marks the invoice as
                // suspended. Any other value saves a normal invoice and goes on to build the
                // voucher.
                if (Save_Factor_For_Suspending == "yes")
                    factor_Kharid_class._Is_Suspend_F_Kh = true;

                // The payment, installment and voucher links are stored as zero on insert. The
                // voucher link is filled later by Update_ID_tbl_S1_Taransaction once the voucher
                // exists. A suspended invoice keeps it at zero.
                factor_Kharid_class._ID_tbl_PA = 0;
                factor_Kharid_class._ID_tbl_G1 = 0;
                factor_Kharid_class._ID_tbl_S1 = 0;
                factor_Kharid_class._IS_PR = "چاپ نشده";

                // The user id comes from the first row of GlobalVars.dtPermissionUser. An empty
                // table makes Rows[0] throw before the header is inserted.
                factor_Kharid_class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());

                //اینجا ثبت و ذخیره فاکتور خرید در بانک صورت می گیرد
                if (!factor_Kharid_class.Insert_Taransaction()) throw new System.Exception();

                // The new header's id is read back through Proc_tbl_F_Kh by invoice number and
                // fiscal year. Exactly one row is accepted. No row, or more than one, raises an
                // exception and rolls the save back. ID_tbl_F_Kh1 is assigned only in the
                // single-row case, and every later insert uses it as the link to this header.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_F_Kh", "Last_ID_tbl_F_Kh",
                    long.Parse(cmbNumber_Factor.Text.Trim()), GlobalVars.Global_ID_tbl_SalMaly, "", "frmFactor_Kharid");

                if (dtSearch.Rows.Count <= 0) throw new System.Exception();

                if (dtSearch.Rows.Count == 1)
                    ID_tbl_F_Kh1 = long.Parse(dtSearch.Rows[0]["ID_tbl_F_Kh"].ToString());

                if (dtSearch.Rows.Count > 1) throw new System.Exception();

                //اینجا فاکتور خرید آیتم به آیتم در جدول اقلام خرید ذخیره می شوند
                for (i = 0; i < DgFactor.Rows.Count; i++)
                {
                    //*تعیین مقادیر فیلدهای ارز در جدول اقلام خرید
                    Aglam_Factor_class.Set_Arz_Fields();
                    // Each DgFactor row becomes one item record on the shared Aglam_Factor_class
                    // object. Set_Arz_Fields is called first on every pass, and every field is set
                    // again, so values from the previous row are replaced. i is not a local of
                    // this method, and every loop here reuses the same counter. The three id
                    // columns are parsed as integers, so an empty cell throws and the save rolls
                    // back.
                    Aglam_Factor_class._ID_tbl_Kala = long.Parse(DgFactor["ID_tbl_Kala", i].Value.ToString().Trim());
                    Aglam_Factor_class._ID_tbl_Anbar = int.Parse(DgFactor["ID_tbl_Anbar", i].Value.ToString().Trim());
                    Aglam_Factor_class._ID_tblVahede_Kala = int.Parse(DgFactor["ID_tblVahede_Kala", i].Value.ToString().Trim());

                    // Tedad_Radif_Str is indexed by grid row, so it must have at least
                    // DgFactor.Rows.Count entries. Its values are used as numbers in the
                    // stock-balance sums below.
                    Aglam_Factor_class._Tedad = Tedad_Radif_Str[i];

                    // Math.Round with one argument rounds halves to the nearest even number, so
                    // 12.5 becomes 12 and 13.5 becomes 14. Only some fields are rounded. The unit
                    // prices Fi_Ba_Takh and Fi_Ba_Haz keep their fractions.
                    Aglam_Factor_class._Fi_Bed_Haz = Math.Round(double.Parse(DgFactor["Fi_Bed_Haz", i].Value.ToString().Trim().Replace(",", "")));
                    Aglam_Factor_class._Fi_Ba_Takh = double.Parse(DgFactor["Fi_Ba_Takh", i].Value.ToString().Trim().Replace(",", ""));
                    Aglam_Factor_class._Fi_Ba_Haz = double.Parse(DgFactor["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", ""));
                    Aglam_Factor_class._M_T_Radf_K = Math.Round(double.Parse(DgFactor["Takhfif_Radif_Megdar_Kala", i].Value.ToString().Trim().Replace(",", "")));
                    Aglam_Factor_class._D_T_Radf_K = double.Parse(DgFactor["Takhfif_Radif_Darsad_Kala", i].Value.ToString().Trim());
                    Aglam_Factor_class._M_T_Radf_K2 = Math.Round(double.Parse(DgFactor["Takhfif_Radif_Megdar_Kala2", i].Value.ToString().Trim().Replace(",", "")));
                    Aglam_Factor_class._D_T_Radf_K2 = double.Parse(DgFactor["Takhfif_Radif_Darsad_Kala2", i].Value.ToString().Trim());
                    Aglam_Factor_class._MA_Radf_K = Math.Round(double.Parse(DgFactor["MA_Radf_K", i].Value.ToString().Trim()));
                    Aglam_Factor_class._AV_Radf_K = Math.Round(double.Parse(DgFactor["AV_Radf_K", i].Value.ToString().Trim()));
                    Aglam_Factor_class._M_AV_Radf_K = Math.Round(double.Parse(DgFactor["M_AV_Radf_K", i].Value.ToString().Trim()));
                    Aglam_Factor_class._V_Asl = double.Parse(DgFactor["V_Asl", i].Value.ToString().Trim());
                    Aglam_Factor_class._V_Fare = double.Parse(DgFactor["V_Fare", i].Value.ToString().Trim());
                    Aglam_Factor_class._M_KHLS = Math.Round(double.Parse(DgFactor["Mablagh_Khales_Radif", i].Value.ToString().Trim().Replace(",", "")));
                    // The issued quantity, price and amount start at zero for every purchase row
                    // saved here.
                    Aglam_Factor_class._Tedad_Sadere = 0;
                    Aglam_Factor_class._Fi_Sadere = 0;
                    Aglam_Factor_class._Mablagh_Sadere = 0;

                    // Two stock lookups run for every row through Proc_Kala. The first returns the
                    // item's last running balance in this fiscal year. The second returns the
                    // balance taken from the opening entries. Both always run. When both return
                    // rows, the first one alone decides the new balance.
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.BahKala("Proc_Kala", "Select_Last_Bah_Kala",
                                      GlobalVars.Global_ID_tbl_SalMaly, long.Parse(DgFactor["ID_tbl_Kala", i].Value.ToString().Trim()),
                                      0, 0, "", "frmFactor_Kharid");

                    dtSearch1 = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.BahKala("Proc_Kala", "Select_Last_Bah_Kala_From_Eftetahye",
                                      GlobalVars.Global_ID_tbl_SalMaly, long.Parse(DgFactor["ID_tbl_Kala", i].Value.ToString().Trim()),
                                      0, 0, "", "frmFactor_Kharid");

                    // With no earlier balance from either lookup, the new balance is this row
                    // alone. 10 units at 1,200 give quantity 10, unit cost 1,200 and amount
                    // 12,000.
                    if (dtSearch.Rows.Count <= 0 && dtSearch1.Rows.Count <= 0)
                    {
                        Aglam_Factor_class._Mnd_Megdar = Tedad_Radif_Str[i];
                        Aglam_Factor_class._Mnd_Fi = double.Parse(DgFactor["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", ""));
                        Aglam_Factor_class._Mnd_Mablagh = Math.Round((Tedad_Radif_Str[i] * double.Parse(DgFactor["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", ""))));
                    }
                    else
                    {
                        if (dtSearch.Rows.Count > 0)
                        {
                            // The new quantity is the earlier quantity plus this row. When the
                            // earlier quantity is positive, the unit cost is a rounded weighted
                            // average. 20 units worth 30,000 plus 10 at 1,200 give (30,000 +
                            // 12,000) / 30 = 1,400.
                            Aglam_Factor_class._Mnd_Megdar = double.Parse(dtSearch.Rows[0]["Mnd_Megdar"].ToString()) + Tedad_Radif_Str[i];

                            if (double.Parse(dtSearch.Rows[0]["Mnd_Megdar"].ToString()) > 0)
                            {
                                Aglam_Factor_class._Mnd_Fi = Math.Round((double.Parse(dtSearch.Rows[0]["Mnd_Mablagh"].ToString()) + (Tedad_Radif_Str[i] * double.Parse(DgFactor["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", "")))) / (double.Parse(dtSearch.Rows[0]["Mnd_Megdar"].ToString()) + Tedad_Radif_Str[i]));
                            }
                            else
                            {
                                // When the earlier quantity is zero or negative, quantity and unit
                                // cost restart from this row alone, replacing the sum just
                                // assigned.
                                Aglam_Factor_class._Mnd_Megdar = Tedad_Radif_Str[i];
                                Aglam_Factor_class._Mnd_Fi = double.Parse(DgFactor["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", ""));
                            }

                            // The amount is decided separately from the quantity. A positive
                            // earlier amount is added to this row's value, so 30,000 + 12,000 =
                            // 42,000. Otherwise only this row's value is kept.
                            if (double.Parse(dtSearch.Rows[0]["Mnd_Mablagh"].ToString()) > 0)
                            {
                                Aglam_Factor_class._Mnd_Mablagh = Math.Round((double.Parse(dtSearch.Rows[0]["Mnd_Mablagh"].ToString()) + (Tedad_Radif_Str[i] * double.Parse(DgFactor["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", "")))));
                            }
                            else
                                Aglam_Factor_class._Mnd_Mablagh = Math.Round((Tedad_Radif_Str[i] * double.Parse(DgFactor["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", ""))));

                        }
                        else if (dtSearch1.Rows.Count > 0)
                        {
                            // From the opening entry, Avl_Td_Kala serves as the earlier quantity,
                            // and no positive-quantity test is made. 5 units worth 5,000 plus 5 at
                            // 1,200 give unit cost (5,000 + 6,000) / 10 = 1,100 and amount 11,000.
                            Aglam_Factor_class._Mnd_Megdar = double.Parse(dtSearch1.Rows[0]["Avl_Td_Kala"].ToString()) + Tedad_Radif_Str[i];
                            Aglam_Factor_class._Mnd_Fi = Math.Round((double.Parse(dtSearch1.Rows[0]["Mnd_Mablagh"].ToString()) + (Tedad_Radif_Str[i] * double.Parse(DgFactor["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", "")))) / (double.Parse(dtSearch1.Rows[0]["Avl_Td_Kala"].ToString()) + Tedad_Radif_Str[i]));
                            Aglam_Factor_class._Mnd_Mablagh = Math.Round(double.Parse(dtSearch1.Rows[0]["Mnd_Mablagh"].ToString()) + (Tedad_Radif_Str[i] * double.Parse(DgFactor["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", ""))));
                        }
                    }

                    // Each item links to the header through ID_tbl_F_Kh1 and the table name
                    // tbl_F_Kh.
                    Aglam_Factor_class._ID_tbl_F = ID_tbl_F_Kh1;
                    Aglam_Factor_class._Type_tbl_F = "tbl_F_Kh";

                    // The item's suspend flag uses the same "yes" test as the header, so the
                    // header and its items carry the same state.
                    Aglam_Factor_class._Spnd_tbl_F = false;

                    if (Save_Factor_For_Suspending == "yes")
                        Aglam_Factor_class._Spnd_tbl_F = true;

                    //اینجا ثبت و ذخیره آیتم های فاکتور خرید در بانک صورت می گیرد
                    if (!Aglam_Factor_class.Insert_Taransaction()) throw new System.Exception();

                    // After each item insert, the newest item id for this invoice is read back. It
                    // is written into the grid's ID_tbl_F_Aglm cell for that row. An empty result
                    // makes Rows[0] throw and rolls the save back.
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_F_Kh", "Last_ID_tbl_F_Aglm",
                       ID_tbl_F_Kh1, GlobalVars.Global_ID_tbl_SalMaly, "", "frmFactor_Kharid");

                    DgFactor["ID_tbl_F_Aglm", i].Value = dtSearch.Rows[0]["ID_tbl_F_Aglm"].ToString();
                }

                //اینجا فایل های پیوست فاکتور خرید آیتم به آیتم در جدول فایل های پیوست فاکتور  ذخیره می شوند
                int j = 0;

                // Attachments come from the global table GlobalVars.dtPeyvast_Factors. When it is
                // null, no attachment is written.
                if (GlobalVars.dtPeyvast_Factors != null)
                {
                    j = GlobalVars.dtPeyvast_Factors.Rows.Count;
                    for (i = 0; i < j; i++)
                    {
                        files_F_class._Desc_Files_F = GlobalVars.dtPeyvast_Factors.Rows[i]["Desc_Files_F"].ToString();
                        files_F_class._Extention_Files_F = GlobalVars.dtPeyvast_Factors.Rows[i]["Extention_Files_F"].ToString();
                        // Byte_Files_F is cast directly to byte[], so a DBNull value in that cell
                        // throws and rolls back the whole save.
                        files_F_class._Byte_Files_F = (byte[])GlobalVars.dtPeyvast_Factors.Rows[i]["Byte_Files_F"];
                        files_F_class._ID_tbl_F = ID_tbl_F_Kh1;
                        files_F_class._Type_tbl_F = "tbl_F_Kh";

                        //اینجا فایل های پیوست فاکتور خرید در بانک ذخیره می شوند
                        if (!files_F_class.insert_Taransaction()) throw new System.Exception();
                    }

                }

                // A suspended invoice stops here with the invoice, its items and attachments
                // saved. No voucher, costs, freight bills or log entry are written, and the
                // transaction is committed here.
                if (Save_Factor_For_Suspending == "yes")
                {
                    Save_Final_Factor = "Is_Saved";
                    DataAccessLayer.objTrans.Commit(); DataAccessLayer.objTrans = null;
                    // The suspended path returns true without setting result. The finally block
                    // still closes con1.
                    return true;
                }

                //اینجا سند عطف فاکتور خرید در بانک ذخیره می شود

                Mablagh = 0;
                // z becomes the voucher number (Number_S1). It is separate from the voucher id,
                // which is drawn from the database sequence further on.
                Int64 z = 0;

                int mnb = 1;

                // Picks the next voucher number for the fiscal year: the largest Number_S1 plus
                // one, so a maximum of 57 gives 58. An empty table, or a NULL maximum read back as
                // an empty string, gives 2. The loop repeats while a row with the candidate number
                // exists. mnb is only a loop flag: 1 repeats and 0 stops.
                while (mnb == 1)
                {
                    dtSearch = s1_class.select_Taransaction("select MAX(Number_S1) AS Last_Number_S1 from tbl_S1 where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());

                    if (dtSearch.Rows.Count <= 0 || dtSearch.Rows[0]["Last_Number_S1"].ToString() == "")
                    {
                        z = 2;
                    }
                    else
                        z = long.Parse(dtSearch.Rows[0]["Last_Number_S1"].ToString()) + 1;

                    dtSearch = s1_class.select_Taransaction("select Number_S1 from tbl_S1 where Number_S1=" + z.ToString() + " AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());

                    if (dtSearch.Rows.Count > 0)
                        mnb = 1;

                    else
                        mnb = 0;
                }

                //GetID_tbl_S1_From_Seq_tbl_S1
                mnb = 1;
                // Draws the voucher id from a SQL Server sequence named Seq_ID_tbl_S1_ followed by
                // the fiscal-year id. NEXT VALUE FOR advances the sequence on every call, so each
                // retry uses up a value. A drawn id that already exists in tbl_S1 is reset to 0
                // and another is drawn.
                while (mnb == 1)
                {
                    string strsqlSequence = "Seq_ID_tbl_S1_" + GlobalVars.Global_ID_tbl_SalMaly;
                    dtSearch = s1_class.select_Taransaction("SELECT NEXT VALUE FOR " + strsqlSequence + " AS Last_ID_tbl_S1");

                    if (dtSearch.Rows.Count > 0)
                    {
                        Variable_ID_tbl_S1 = long.Parse(dtSearch.Rows[0]["Last_ID_tbl_S1"].ToString());

                        dtSearch = s1_class.select_Taransaction("select ID_tbl_S1 from tbl_S1 where ID_tbl_S1=" + Variable_ID_tbl_S1 + " AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());

                        if (dtSearch.Rows.Count > 0)
                        {
                            mnb = 1;
                            Variable_ID_tbl_S1 = 0;
                        }
                        else
                            mnb = 0;
                    }
                    else
                    {
                        ShowMessage(0, @".خطا در تولید شماره عطف سند", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                        // This return leaves from inside the try, so the catch block does not run.
                        // Only the finally block closes con1.
                        return false;
                    }
                }

                // The form shows the new voucher id in txtAtf_Sanad before the voucher row is
                // inserted.
                txtAtf_Sanad.Text = Variable_ID_tbl_S1.ToString();

                //اینجا سند عطف فاکتور خرید در بانک ذخیره می شود
                s1_class._ID_tbl_S1 = Variable_ID_tbl_S1;

                // The voucher takes the invoice date, but its time is the current clock time. Its
                // creation date and time reuse the two dtx parts of txtDate_Create.
                s1_class._Number_S1 = z;
                s1_class._Date_S1 = txtDate_Factor.Text;
                s1_class._Time_S1 = DateTime.Now.ToString("HH:mm:ss");
                // If neither purchase type is checked, _Desc_S1 keeps whatever text s1_class held
                // from earlier use.
                if (rdoKharid_Dakheli.Checked)
                    s1_class._Desc_S1 = " فاکتور خرید داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                else if (rdoKharid_Varedaty.Checked)
                    s1_class._Desc_S1 = " فاکتور خرید وارداتی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();

                s1_class._Type_ES1 = "Sayer";
                s1_class._Type_S1 = "سایر سیستم ها";
                s1_class._Vazyat_S1 = "موقت";
                // The voucher total is TCount_Kol_Mablagh2, the same invoice total that was
                // checked against the payment and installment totals.
                s1_class._J_S1 = double.Parse(TCount_Kol_Mablagh2.Text.Trim().Replace(",", ""));
                s1_class._Date_C_S1 = dtx[0];
                s1_class._Time_C_S1 = dtx[1];
                s1_class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                if (!s1_class.Insert_Taransaction()) throw new System.Exception();

                //اینجا سند عطف فاکتور خرید جدید در جدول فاکتور خرید ذخیره می شود
                factor_Kharid_class._ID_tbl_F_Kh = ID_tbl_F_Kh1;
                factor_Kharid_class._ID_tbl_S1 = Variable_ID_tbl_S1;

                //اینجا بروزرسانی صورت می گیرد ID_tbl_S1 که شماره سند عطف جدید می باشد در جدول فاکتور خرید
                if (!factor_Kharid_class.Update_ID_tbl_S1_Taransaction()) throw new System.Exception();

                // Writes one debit line per warehouse. For row i, every row k from i onward with
                // the same ID_tbl_Anbar whose Mogayese_Shode_Ast cell still reads "False" is
                // summed and marked "True". With rows A 100, B 200, A 300, pass 0 posts 400 for A
                // and pass 1 posts 200 for B. Pass 2 finds row 2 already marked, so its sum stays
                // 0. The cells must start as "False", and they stay "True" after the save.
                for (i = 0; i < DgFactor.Rows.Count; i++)
                {
                    Mablagh = 0;
                    for (int k = i; k < DgFactor.Rows.Count; k++)
                    {
                        if (int.Parse(DgFactor["ID_tbl_Anbar", i].Value.ToString()) == int.Parse(DgFactor["ID_tbl_Anbar", k].Value.ToString()) && DgFactor["Mogayese_Shode_Ast", k].Value.ToString() == "False")
                        {
                            DgFactor["Mogayese_Shode_Ast", k].Value = "True";
                            Mablagh = Mablagh + double.Parse(DgFactor["Mablagh_Kol_Radif", k].Value.ToString().Trim().Replace(",", ""));
                        }
                    }

                    // A warehouse whose rounded total is zero or less gets no voucher line.
                    if (Math.Round(Mablagh) > 0)
                    {
                        // The warehouse row is joined to its chart-of-accounts entry through
                        // Code_Hesab_Sarfasl_Moein_Anbar. If either the warehouse or that code is
                        // not found, Rows[0] throws and the save rolls back.
                        dtSearch = s1_class.select_Taransaction(@"select tbl_Anbar.*,Name_Hesab_Sarfasl from tbl_Anbar 
                                              inner join tbl_Sarfasl on tbl_Anbar.Code_Hesab_Sarfasl_Moein_Anbar=tbl_Sarfasl.Code_Hesab_Sarfasl
                                              where ID_tbl_Anbar=" + int.Parse(DgFactor["ID_tbl_Anbar", i].Value.ToString()).ToString());

                        s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Anbar"].ToString();
                        s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Anbar"].ToString();
                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString();
                        // The two upper account levels are prefixes of the account code, so code
                        // 123456 gives 1234 and 12. A code shorter than four characters makes
                        // Substring throw, which rolls the save back. Every voucher line written
                        // later uses the same prefix rule.
                        s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Anbar";
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Anbar"].ToString());
                        if (rdoKharid_Dakheli.Checked)
                            s2_class._Desc_S2 = " بابت فاکتور خرید داخلی به شماره " + cmbNumber_Factor.Text.Trim() + "- طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        else if (rdoKharid_Varedaty.Checked)
                            s2_class._Desc_S2 = " بابت فاکتور خرید وارداتی به شماره " + cmbNumber_Factor.Text.Trim() + "- طرف حساب " + cmbTarafHesab_Factor.Text.Trim();

                        // Warehouse lines debit the rounded group sum. s2_class is reused for
                        // every voucher line, so each line sets all its fields again before the
                        // insert.
                        s2_class._Bedehkar_S2 = Math.Round(Mablagh);
                        s2_class._Bestankar_S2 = 0;
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور خرید";
                        s2_class._Created_By_Tb_N_S2 = "tbl_F_Kh";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_F_Kh1;

                        //اینجا ثبت و ذخیره سند عطف فاکتور خرید در بانک صورت می گیرد
                        if (!s2_class.Insert_Taransaction()) throw new System.Exception();
                    }
                }

                // The tax, levy and cash-discount lines take their accounts from row 0 of
                // dtSetting_Hesab. Columns ending _D serve domestic purchases and _V imported
                // ones. When neither type is checked, none of these lines are written. The tax
                // debit reverses the header rule. With chkHaz_Shekan checked only TMablagh_Maliyat
                // is posted. Otherwise txtAll_Maliyat and the freight tax are added, so 9,000,
                // 1,500 and 300 post 10,800.
                if (rdoKharid_Dakheli.Checked)
                {
                    //*************************بدهکار مالیات
                    if (chkHaz_Shekan.Checked)
                        Mablagh = double.Parse(TMablagh_Maliyat.Text.Trim().Replace(",", ""));
                    else
                        Mablagh = double.Parse(TMablagh_Maliyat.Text.Trim().Replace(",", "")) + ((double.Parse(txtAll_Maliyat.Text.Trim().Replace(",", ""))) + (double.Parse(txtMbg_Maliyat_Bahaye_DarAmad_Barname.Text.Trim().Replace(",", ""))));

                    // A tax total of zero or less writes no line.
                    if (Mablagh > 0)
                    {
                        s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Mal_Kh_D"].ToString();
                        s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Mal_Kh_D"].ToString();
                        s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Mal_Kh_D"].ToString();
                        s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Mal_Kh_D"].ToString();
                        s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Mal_Kh_D"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Mal_Kh_D"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Mal_Kh_D"].ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Mal_Kh_D"].ToString());
                        s2_class._Desc_S2 = " مالیات بابت فاکتور خرید داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        s2_class._Bedehkar_S2 = Mablagh;
                        s2_class._Bestankar_S2 = 0;
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور خرید";
                        s2_class._Created_By_Tb_N_S2 = "tbl_F_Kh";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_F_Kh1;

                        //اینجا ثبت و ذخیره سند عطف فاکتور خرید در بانک صورت می گیرد
                        if (!s2_class.Insert_Taransaction()) throw new System.Exception();
                    }

                    //*************************بدهکار عوارض
                    if (chkHaz_Shekan.Checked)
                        Mablagh = double.Parse(TMablagh_Avarez.Text.Trim().Replace(",", ""));
                    else
                        Mablagh = double.Parse(TMablagh_Avarez.Text.Trim().Replace(",", "")) + double.Parse(txtAll_Avarez.Text.Trim().Replace(",", ""));

                    // The levy debit follows the same rule. Levy 1,000 posts 1,000 with
                    // chkHaz_Shekan checked. With it clear, 500 in txtAll_Avarez is added and
                    // 1,500 is posted.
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
                        s2_class._Desc_S2 = " عوارض بابت فاکتور خرید داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        s2_class._Bedehkar_S2 = Mablagh;
                        s2_class._Bestankar_S2 = 0;
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور خرید";
                        s2_class._Created_By_Tb_N_S2 = "tbl_F_Kh";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_F_Kh1;

                        //اینجا ثبت و ذخیره سند عطف فاکتور خرید در بانک صورت می گیرد
                        if (!s2_class.Insert_Taransaction()) throw new System.Exception();
                    }

                    // A positive cash discount is posted as a credit of the discount amount. It is
                    // the only credit among these three lines.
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
                        s2_class._Desc_S2 = " تخفیف نقدی بابت فاکتور خرید داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        s2_class._Bedehkar_S2 = 0;
                        s2_class._Bestankar_S2 = double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور خرید";
                        s2_class._Created_By_Tb_N_S2 = "tbl_F_Kh";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_F_Kh1;

                        //اینجا ثبت و ذخیره سند عطف فاکتور خرید در بانک صورت می گیرد
                        if (!s2_class.Insert_Taransaction()) throw new System.Exception();
                    }
                }
                else if (rdoKharid_Varedaty.Checked)
                {
                    //*************************بدهکار مالیات
                    if (chkHaz_Shekan.Checked)
                        Mablagh = double.Parse(TMablagh_Maliyat.Text.Trim().Replace(",", ""));
                    else
                        Mablagh = double.Parse(TMablagh_Maliyat.Text.Trim().Replace(",", "")) + ((double.Parse(txtAll_Maliyat.Text.Trim().Replace(",", ""))) + double.Parse(txtMbg_Maliyat_Bahaye_DarAmad_Barname.Text.Trim().Replace(",", "")));

                    // The imported branch repeats the domestic rules line for line. It reads the
                    // _V setting columns and describes the invoice as imported.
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
                        s2_class._Desc_S2 = " مالیات بابت فاکتور خرید وارداتی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        s2_class._Bedehkar_S2 = Mablagh;
                        s2_class._Bestankar_S2 = 0;
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور خرید";
                        s2_class._Created_By_Tb_N_S2 = "tbl_F_Kh";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_F_Kh1;

                        //اینجا ثبت و ذخیره سند عطف فاکتور خرید در بانک صورت می گیرد
                        if (!s2_class.Insert_Taransaction()) throw new System.Exception();
                    }

                    //*************************بدهکار عوارض
                    if (chkHaz_Shekan.Checked)
                        Mablagh = double.Parse(TMablagh_Avarez.Text.Trim().Replace(",", ""));
                    else
                        Mablagh = double.Parse(TMablagh_Avarez.Text.Trim().Replace(",", "")) + double.Parse(txtAll_Avarez.Text.Trim().Replace(",", ""));

                    if (Mablagh > 0)
                    {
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

                        //اینجا ثبت و ذخیره سند عطف فاکتور خرید در بانک صورت می گیرد
                        if (!s2_class.Insert_Taransaction()) throw new System.Exception();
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
                        s2_class._Desc_S2 = " تخفیف نقدی بابت فاکتور خرید وارداتی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        s2_class._Bedehkar_S2 = 0;
                        s2_class._Bestankar_S2 = double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور خرید";
                        s2_class._Created_By_Tb_N_S2 = "tbl_F_Kh";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_F_Kh1;

                        //اینجا ثبت و ذخیره سند عطف فاکتور خرید در بانک صورت می گیرد
                        if (!s2_class.Insert_Taransaction()) throw new System.Exception();
                    }

                }


                // Computes the supplier credit. With chkHaz_Shekan checked, costs and the separate
                // tax and levy totals are deducted: 100,000 goods + 9,000 tax + 1,000 levy − 5,000
                // costs − 1,500 − 500 − 300 − 500 cash discount = 102,200. With it clear, only the
                // cash discount is deducted: 100,000 + 9,000 + 1,000 − 500 = 109,500.
                if (chkHaz_Shekan.Checked == true)
                {
                    Mablagh = double.Parse(txtMablagh_Koll.Text.Trim().Replace(",", "")) + double.Parse(TMablagh_Maliyat.Text.Trim().Replace(",", "")) + double.Parse(TMablagh_Avarez.Text.Trim().Replace(",", "")) - double.Parse(txtHazine_Factor.Text.Trim().Replace(",", "")) - double.Parse(txtAll_Maliyat.Text.Trim().Replace(",", "")) - double.Parse(txtAll_Avarez.Text.Trim().Replace(",", "")) - double.Parse(txtMbg_Maliyat_Bahaye_DarAmad_Barname.Text.Trim().Replace(",", "")) - double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));
                }
                else
                {
                    Mablagh = double.Parse(txtMablagh_Koll.Text.Trim().Replace(",", "")) + double.Parse(TMablagh_Maliyat.Text.Trim().Replace(",", "")) + double.Parse(TMablagh_Avarez.Text.Trim().Replace(",", "")) - double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));
                }

                if (Mablagh > double.Parse(TCount_Kol_Mablagh2.Text.Trim().Replace(",", "")))
                    Mablagh = double.Parse(TCount_Kol_Mablagh2.Text.Trim().Replace(",", "")) + (Mablagh - double.Parse(TCount_Kol_Mablagh2.Text.Trim().Replace(",", "")));
                else if (Mablagh < double.Parse(TCount_Kol_Mablagh2.Text.Trim().Replace(",", "")))
                    Mablagh = double.Parse(TCount_Kol_Mablagh2.Text.Trim().Replace(",", "")) - (double.Parse(TCount_Kol_Mablagh2.Text.Trim().Replace(",", "")) - Mablagh);

                // The supplier line always goes to account code 210101, and its upper levels 2101
                // and 21 are written as literals. Only the account name is read from tbl_Sarfasl,
                // and Rows[0] throws if the code is absent. The detail account is the invoice
                // counterparty from the form.
                dtSearch = factor_Kharid_class.select_Taransaction("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'210101'");
                s2_class._Name_Hst_S2 = cmbTarafHesab_Factor.Text.Trim();
                s2_class._Code_Hst_S2 = txtDev_Code_TarafHesab.Text.Trim();
                s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                s2_class._Code_HsMt_S2 = "210101";
                s2_class._Code_HsKt_S2 = "2101";
                s2_class._Code_HsGt_S2 = "21";
                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(txtID_tbl_TarafHesab.Text);
                if (rdoKharid_Dakheli.Checked)
                    s2_class._Desc_S2 = " بابت فاکتور خرید داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                else if (rdoKharid_Varedaty.Checked)
                    s2_class._Desc_S2 = " بابت فاکتور خرید وارداتی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();

                s2_class._Bedehkar_S2 = 0;
                // The credit is rounded to whole units, like the warehouse debits.
                s2_class._Bestankar_S2 = Math.Round(Mablagh);
                s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                s2_class._Create_By_Frm_P_s2 = "فرم فاکتور خرید";
                s2_class._Created_By_Tb_N_S2 = "tbl_F_Kh";
                s2_class._Created_By_Tb_I_S2 = ID_tbl_F_Kh1;
                if (!s2_class.Insert_Taransaction()) throw new System.Exception();


                // Any cost rows already stored for this invoice id and type are deleted before the
                // grid's rows are inserted. The stored set then matches what the grid accepts.
                hazine_Fact_class._ID_tbl_F = ID_tbl_F_Kh1;
                hazine_Fact_class._Type_tbl_F = "tbl_F_Kh";

                //اینجا هزینه های فاکتور که مال این فاکتور هستند حذف می شوند
                if (!hazine_Fact_class.Delete_BY_ID_Type_tbl_Factor_Taransaction()) throw new System.Exception();

                //اینجا هزینه های فاکتور خرید آیتم به آیتم در جدول هزینه های فاکتور خرید ذخیره می شوند                
                for (i = 0; i < DGHazine.Rows.Count; i++)
                {
                    // A cost row is stored only when all of these hold: it names a debit account
                    // (name not empty, id not "0"), it passes the P_Sh_Haz_Fact and
                    // P_User_Haz_Fact tests, and its amount is above zero. Other rows are skipped
                    // without a message.
                    if (DGHazine["Name_tbl_Hesab_Bed_Haz_Fact", i].Value.ToString().Trim() != "" &&
                        DGHazine["ID_tbl_Hesab_Bed_Haz_Fact", i].Value.ToString().Trim() != "0" &&
                        (DGHazine["P_Sh_Haz_Fact", i].Value != null || Convert.ToBoolean(DGHazine["P_Sh_Haz_Fact", i].Value)) &&
                        (DGHazine["P_User_Haz_Fact", i].Value != null || Convert.ToBoolean(DGHazine["P_User_Haz_Fact", i].Value)) &&
                        double.Parse(DGHazine["M_Haz_Fact", i].Value.ToString().Trim().Replace(",", "")) > 0)
                    {
                        hazine_Fact_class._Cd_Moen_Bed_Haz_Fact = DGHazine["Cd_Moen_Bed_Haz_Fact", i].Value.ToString();
                        hazine_Fact_class._Cd_Tafsl_Bed_Haz_Fact = DGHazine["Cd_Tafsl_Bed_Haz_Fact", i].Value.ToString();

                        // The debit account's Tafsir_Pazir flag decides the link. When false, the
                        // detail code is cleared and the row points at the tbl_Sarfasl record
                        // found by code. When true, the grid's table name and id are kept. Single
                        // quotes are doubled so the code fits inside the N'...' literal. A code
                        // not found in tbl_Sarfasl makes Rows[0] throw.
                        dtSearch = hazine_Fact_class.select_Taransaction("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + DGHazine["Cd_Moen_Bed_Haz_Fact", i].Value.ToString().Trim().Replace("'", "''") + "'");

                        if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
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

                        hazine_Fact_class._P_User_Haz_Fact = Convert.ToBoolean(DGHazine["P_User_Haz_Fact", i].Value.ToString());
                        hazine_Fact_class._P_Sh_Haz_Fact = Convert.ToBoolean(DGHazine["P_Sh_Haz_Fact", i].Value.ToString());
                        hazine_Fact_class._M_Haz_Fact = double.Parse(DGHazine["M_Haz_Fact", i].Value.ToString().Trim().Replace(",", ""));
                        // The _Az amount fields are stored as zero for every cost row saved here.
                        hazine_Fact_class._M_Haz_Fact_Az = 0;
                        hazine_Fact_class._D_Maliyat_Radif = double.Parse(DGHazine["D_Maliyat_Radif", i].Value.ToString().Trim().Replace(",", ""));
                        hazine_Fact_class._M_Maliyat_Radif = double.Parse(DGHazine["M_Maliyat_Radif", i].Value.ToString().Trim().Replace(",", ""));
                        hazine_Fact_class._M_Maliyat_Radif_Az = 0;
                        hazine_Fact_class._D_Avarez_Radif = double.Parse(DGHazine["D_Avarez_Radif", i].Value.ToString().Trim().Replace(",", ""));
                        hazine_Fact_class._M_Avarez_Radif = double.Parse(DGHazine["M_Avarez_Radif", i].Value.ToString().Trim().Replace(",", ""));
                        hazine_Fact_class._M_Avarez_Radif_Az = 0;
                        hazine_Fact_class._Cd_Moen_Bes_Haz_Fact = "";
                        hazine_Fact_class._Cd_Tafsl_Bes_Haz_Fact = "";
                        hazine_Fact_class._Name_tbl_Hesab_Bes_Haz_Fact = "";
                        // The credit side starts empty and zero. It is filled only when the row
                        // names a credit account, and then gets the same Tafsir_Pazir rule as the
                        // debit side.
                        hazine_Fact_class._ID_tbl_Hesab_Bes_Haz_Fact = 0;

                        if (DGHazine["Name_tbl_Hesab_Bes_Haz_Fact", i].Value.ToString().Trim() != "" &&
                            DGHazine["ID_tbl_Hesab_Bes_Haz_Fact", i].Value.ToString().Trim() != "0")
                        {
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

                        hazine_Fact_class._Desc_Haz_Fact = DGHazine["Desc_Haz_Fact", i].Value.ToString();
                        hazine_Fact_class._ID_tbl_F = ID_tbl_F_Kh1;
                        hazine_Fact_class._Type_tbl_F = "tbl_F_Kh";

                        //اینجا آیتم های هزینه فاکتور خرید ذخیره می شوند
                        if (!hazine_Fact_class.Insert_Taransaction()) throw new System.Exception();
                    }

                }

                //اینجا سند عطف فاکتور خرید در بانک ذخیره می شود
                for (i = 0; i < DGHazine.Rows.Count; i++)
                {
                    // A second pass over the cost grid writes the voucher lines. This test needs
                    // P_Sh_Haz_Fact to be non-null and true, plus a named debit account and a
                    // positive amount. The debit line is written only when chkHaz_Shekan is clear.
                    // The credit line is written for every row that passes.
                    if (DGHazine["Name_tbl_Hesab_Bed_Haz_Fact", i].Value.ToString().Trim() != "" &&
                          DGHazine["ID_tbl_Hesab_Bed_Haz_Fact", i].Value.ToString().Trim() != "0" &&
                          (DGHazine["P_Sh_Haz_Fact", i].Value != null && Convert.ToBoolean(DGHazine["P_Sh_Haz_Fact", i].Value.ToString())) &&
                          double.Parse(DGHazine["M_Haz_Fact", i].Value.ToString().Trim().Replace(",", "")) > 0)
                    {
                        if (chkHaz_Shekan.Checked == false)
                        {
                            s2_class._Name_Hst_S2 = DGHazine["Nam_Tafsl_Bed_Haz_Fact", i].Value.ToString().Trim();
                            s2_class._Code_Hst_S2 = DGHazine["Cd_Tafsl_Bed_Haz_Fact", i].Value.ToString().Trim();
                            s2_class._Name_HsMt_S2 = DGHazine["Nam_Moen_Bed_Haz_Fact", i].Value.ToString().Trim();
                            s2_class._Code_HsMt_S2 = DGHazine["Cd_Moen_Bed_Haz_Fact", i].Value.ToString().Trim();
                            s2_class._Code_HsKt_S2 = DGHazine["Cd_Moen_Bed_Haz_Fact", i].Value.ToString().Trim().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = DGHazine["Cd_Moen_Bed_Haz_Fact", i].Value.ToString().Trim().Substring(0, 2);
                            s2_class._Name_tbl_Self_Hesab_S2 = DGHazine["Name_tbl_Hesab_Bed_Haz_Fact", i].Value.ToString().Trim();
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(DGHazine["ID_tbl_Hesab_Bed_Haz_Fact", i].Value.ToString().Trim());

                            // With Tafsir_Pazir false, the line's detail name and code are blanked
                            // and it points at the tbl_Sarfasl record. With it true, the grid's
                            // table and id are kept.
                            dtSearch = hazine_Fact_class.select_Taransaction("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + DGHazine["Cd_Moen_Bed_Haz_Fact", i].Value.ToString().Trim().Replace("'", "''") + "'");

                            if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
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

                            // The description names the main account and, when one is present, the
                            // detail account joined by " _ ".
                            string tx = DGHazine["Nam_Moen_Bed_Haz_Fact", i].Value.ToString().Trim();
                            if (DGHazine["Nam_Tafsl_Bed_Haz_Fact", i].Value.ToString().Trim() != "")
                                tx = tx + " _ " + DGHazine["Nam_Tafsl_Bed_Haz_Fact", i].Value.ToString().Trim();

                            if (rdoKharid_Dakheli.Checked)
                                s2_class._Desc_S2 = " بابت فاکتور خرید داخلی (" + tx + ") به شماره " + cmbNumber_Factor.Text.Trim() + "- طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                            else if (rdoKharid_Varedaty.Checked)
                                s2_class._Desc_S2 = " بابت فاکتور خرید وارداتی (" + tx + ") به شماره " + cmbNumber_Factor.Text.Trim() + "- طرف حساب " + cmbTarafHesab_Factor.Text.Trim();

                            // The debit is the cost amount alone, without its tax or levy.
                            s2_class._Bedehkar_S2 = double.Parse(DGHazine["M_Haz_Fact", i].Value.ToString().Trim().Replace(",", ""));
                            s2_class._Bestankar_S2 = 0;
                            s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "فرم فاکتور خرید";
                            s2_class._Created_By_Tb_N_S2 = "tbl_F_Kh";
                            s2_class._Created_By_Tb_I_S2 = ID_tbl_F_Kh1;

                            //اینجا ثبت و ذخیره سند عطف فاکتور خرید در بانک صورت می گیرد
                            if (!s2_class.Insert_Taransaction()) throw new System.Exception();
                        }


                        //*******************************opposite
                        s2_class._Name_Hst_S2 = DGHazine["Nam_Tafsl_Bes_Haz_Fact", i].Value.ToString().Trim();
                        s2_class._Code_Hst_S2 = DGHazine["Cd_Tafsl_Bes_Haz_Fact", i].Value.ToString().Trim();
                        s2_class._Name_HsMt_S2 = DGHazine["Nam_Moen_Bes_Haz_Fact", i].Value.ToString().Trim();
                        s2_class._Code_HsMt_S2 = DGHazine["Cd_Moen_Bes_Haz_Fact", i].Value.ToString().Trim();
                        // The credit-account columns are read without checking that they are
                        // filled. An empty Cd_Moen_Bes_Haz_Fact makes Substring throw, and the
                        // save rolls back.
                        s2_class._Code_HsKt_S2 = DGHazine["Cd_Moen_Bes_Haz_Fact", i].Value.ToString().Trim().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = DGHazine["Cd_Moen_Bes_Haz_Fact", i].Value.ToString().Trim().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = DGHazine["Name_tbl_Hesab_Bes_Haz_Fact", i].Value.ToString().Trim();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(DGHazine["ID_tbl_Hesab_Bes_Haz_Fact", i].Value.ToString().Trim());

                        dtSearch = hazine_Fact_class.select_Taransaction("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + DGHazine["Cd_Moen_Bes_Haz_Fact", i].Value.ToString().Trim().Replace("'", "''") + "'");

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

                        string txa = DGHazine["Nam_Moen_Bes_Haz_Fact", i].Value.ToString().Trim();
                        if (DGHazine["Nam_Tafsl_Bes_Haz_Fact", i].Value.ToString().Trim() != "")
                            txa = txa + " _ " + DGHazine["Nam_Tafsl_Bes_Haz_Fact", i].Value.ToString().Trim();

                        if (rdoKharid_Dakheli.Checked)
                            s2_class._Desc_S2 = " بابت فاکتور خرید داخلی (" + txa + ") به شماره " + cmbNumber_Factor.Text.Trim() + "- طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        else if (rdoKharid_Varedaty.Checked)
                            s2_class._Desc_S2 = " بابت فاکتور خرید وارداتی (" + txa + ") به شماره " + cmbNumber_Factor.Text.Trim() + "- طرف حساب " + cmbTarafHesab_Factor.Text.Trim();

                        s2_class._Bedehkar_S2 = 0;
                        // The credit carries the cost plus its tax and levy: 5,000 + 450 + 50 =
                        // 5,500. With chkHaz_Shekan clear, the debit line for the same row holds
                        // 5,000.
                        s2_class._Bestankar_S2 = (double.Parse(DGHazine["M_Haz_Fact", i].Value.ToString().Trim().Replace(",", ""))) +
                            (double.Parse(DGHazine["M_Maliyat_Radif", i].Value.ToString().Trim().Replace(",", ""))) +
                            (double.Parse(DGHazine["M_Avarez_Radif", i].Value.ToString().Trim().Replace(",", "")));
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور خرید";
                        s2_class._Created_By_Tb_N_S2 = "tbl_F_Kh";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_F_Kh1;

                        //اینجا ثبت و ذخیره سند عطف فاکتور خرید در بانک صورت می گیرد
                        if (!s2_class.Insert_Taransaction()) throw new System.Exception();
                    }

                }


                //اینجا برنامه های کرایه حمل و باربری فاکتور خرید ذخیره می شوند                
                for (i = 0; i < dgHaml_Barname.Rows.Count; i++)
                {
                    // Each freight grid row becomes one bill on the shared Barname_Class object,
                    // linked to the invoice through ID_tbl_F_Kh1. Up to two voucher lines follow
                    // for each of its four charges. Every field is set again on each pass. The
                    // integer, weight and amount columns must parse, or the save rolls back.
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
                    // The weights are parsed after commas are removed. No relation between empty,
                    // full and net weight is checked here.
                    Barname_Class._Vz_Khali = double.Parse(dgHaml_Barname["Vz_Khali", i].Value.ToString().Replace(",", ""));
                    Barname_Class._Vz_Por = double.Parse(dgHaml_Barname["Vz_Por", i].Value.ToString().Replace(",", ""));
                    Barname_Class._Vz_Tozin = double.Parse(dgHaml_Barname["Vz_Tozin", i].Value.ToString().Replace(",", ""));
                    Barname_Class._Vz_DsK = double.Parse(dgHaml_Barname["Vz_DsK", i].Value.ToString().Replace(",", ""));
                    Barname_Class._Vz_MgK = double.Parse(dgHaml_Barname["Vz_MgK", i].Value.ToString().Replace(",", ""));
                    Barname_Class._Vz_Khales = double.Parse(dgHaml_Barname["Vz_Khales", i].Value.ToString().Replace(",", ""));
                    Barname_Class._Type_tbl_F = "tbl_F_Kh";
                    Barname_Class._ID_tbl_F = ID_tbl_F_Kh1;
                    Barname_Class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());

                    //اینجا بخش مربوط به مبلغ کرایه حمل و باربری برنامه های حمل و باربری در جدول برنامه های حمل و باربری ذخیره می شوند
                    Barname_Class._Cd_Moen_BahKeraye = dgHaml_Barname["Cd_Moen_BahKeraye", i].Value.ToString();
                    Barname_Class._Cd_Tafsl_BahKeraye = dgHaml_Barname["Cd_Tafsl_BahKeraye", i].Value.ToString();

                    // Each charge's main account is looked up by code. With Tafsir_Pazir false,
                    // the detail code is cleared and the table name becomes tbl_Sarfasl. Unlike
                    // the cost rows, the id still comes from the grid's ID_tbl_Hesab_BahKeraye
                    // cell. The same pattern repeats for the _BahBim, _BahBascol and _BahSayer
                    // charges.
                    dtSearch = hazine_Fact_class.select_Taransaction("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgHaml_Barname["Cd_Moen_BahKeraye", i].Value.ToString().Replace("'", "''") + "'");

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
                    // The _Az amounts are stored as zero for each charge.
                    Barname_Class._Mbg_BahKeraye_Az = 0;
                    Barname_Class._Mbg_Maliyat_BahKeraye = double.Parse(dgHaml_Barname["Mbg_Maliyat_BahKeraye", i].Value.ToString().Replace(",", ""));
                    Barname_Class._Mbg_Maliyat_BahKeraye_Az = 0;
                    Barname_Class._Darsad_Maliyat_BahKeraye = double.Parse(dgHaml_Barname["Darsad_Maliyat_BahKeraye", i].Value.ToString().Replace(",", ""));

                    // The counterparty id defaults to 0 and is parsed only when the cell text is
                    // not empty.
                    Barname_Class._ID_tbl_TarafHesab_BahKeraye = 0;
                    if (dgHaml_Barname["ID_tbl_TarafHesab_BahKeraye", i].Value.ToString() != null && dgHaml_Barname["ID_tbl_TarafHesab_BahKeraye", i].Value.ToString() != "")
                        Barname_Class._ID_tbl_TarafHesab_BahKeraye = long.Parse(dgHaml_Barname["ID_tbl_TarafHesab_BahKeraye", i].Value.ToString());
                    Barname_Class._P_User_BahKeraye = Convert.ToBoolean(dgHaml_Barname["P_User_BahKeraye", i].Value.ToString());
                    Barname_Class._P_Sh_BahKeraye = Convert.ToBoolean(dgHaml_Barname["P_Sh_BahKeraye", i].Value.ToString());

                    //اینجا بخش مربوط به مبلغ بیمه حمل و باربری برنامه های حمل و باربری در جدول برنامه های حمل و باربری ذخیره می شوند
                    Barname_Class._Cd_Moen_BahBim = dgHaml_Barname["Cd_Moen_BahBim", i].Value.ToString();
                    Barname_Class._Cd_Tafsl_BahBim = dgHaml_Barname["Cd_Tafsl_BahBim", i].Value.ToString();

                    dtSearch = hazine_Fact_class.select_Taransaction("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgHaml_Barname["Cd_Moen_BahBim", i].Value.ToString().Replace("'", "''") + "'");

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

                    //اینجا بخش مربوط به مبلغ باسکول حمل و باربری برنامه های حمل و باربری در جدول برنامه های حمل و باربری ذخیره می شوند
                    Barname_Class._Cd_Moen_BahBascol = dgHaml_Barname["Cd_Moen_BahBascol", i].Value.ToString();
                    Barname_Class._Cd_Tafsl_BahBascol = dgHaml_Barname["Cd_Tafsl_BahBascol", i].Value.ToString();

                    dtSearch = hazine_Fact_class.select_Taransaction("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgHaml_Barname["Cd_Moen_BahBascol", i].Value.ToString().Replace("'", "''") + "'");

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

                    //اینجا بخش مربوط به مبلغ سایر حمل و باربری برنامه های حمل و باربری در جدول برنامه های حمل و باربری ذخیره می شوند
                    Barname_Class._Cd_Moen_BahSayer = dgHaml_Barname["Cd_Moen_BahSayer", i].Value.ToString();
                    Barname_Class._Cd_Tafsl_BahSayer = dgHaml_Barname["Cd_Tafsl_BahSayer", i].Value.ToString();

                    dtSearch = hazine_Fact_class.select_Taransaction("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgHaml_Barname["Cd_Moen_BahSayer", i].Value.ToString().Replace("'", "''") + "'");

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

                    //اینجا آیتم های برنامه های حمل و باربری ذخیره می شوند
                    if (!Barname_Class.Insert_Taransaction()) throw new System.Exception();

                    // The new bill's id is read back by fiscal year, current user and bill number,
                    // with the bill number's single quotes doubled. It is written into the grid's
                    // ID_tbl_Barname cell. An empty result makes Rows[0] throw.
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_Barname", "Last_ID_tbl_Barname",
                     0, GlobalVars.Global_ID_tbl_SalMaly, "and ID_tbl_Users=" + int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString()).ToString() + " and N_Barname=N'" + dgHaml_Barname["N_Barname", i].Value.ToString().Replace("'", "''") + "'", "frmFactor_Kharid");

                    dgHaml_Barname["ID_tbl_Barname", i].Value = dtSearch.Rows[0]["ID_tbl_Barname"].ToString();

                    //************************opposite bed_kr
                    if (dgHaml_Barname["P_Sh_BahKeraye", i].Value != null &&
                          Convert.ToBoolean(dgHaml_Barname["P_Sh_BahKeraye", i].Value.ToString()) &&
                          double.Parse(dgHaml_Barname["Mbg_BahKeraye", i].Value.ToString().Replace(",", "")) > 0 &&
                          long.Parse(dgHaml_Barname["ID_tbl_Hesab_BahKeraye", i].Value.ToString()) > 0 &&
                          dgHaml_Barname["Name_tbl_Hesab_BahKeraye", i].Value.ToString() != "")
                    {
                        // A freight charge posts only when P_Sh_BahKeraye is true, the amount is
                        // above zero, and both an account id above zero and a table name are set.
                        // The charge debit is written only when chkHaz_Shekan is clear. The
                        // counterparty credit is written whenever the test passes.
                        if (chkHaz_Shekan.Checked == false)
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

                            s2_class._Bedehkar_S2 = double.Parse(dgHaml_Barname["Mbg_BahKeraye", i].Value.ToString().Trim().Replace(",", ""));
                            s2_class._Bestankar_S2 = 0;
                            s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "فرم فاکتور خرید";
                            s2_class._Created_By_Tb_N_S2 = "tbl_F_Kh";
                            s2_class._Created_By_Tb_I_S2 = ID_tbl_F_Kh1;

                            //اینجا ثبت و ذخیره سند عطف فاکتور خرید در بانک صورت می گیرد
                            if (!s2_class.Insert_Taransaction()) throw new System.Exception();
                        }

                        // The credit goes to the charge's own counterparty under account 210101.
                        // Its id is parsed with long.Parse, so a passing charge whose counterparty
                        // cell is empty throws and rolls the save back. The bill itself stored 0
                        // for that empty cell.
                        dtSearch = s1_class.select_Taransaction("select Name_TarafHesab,Code_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + long.Parse(dgHaml_Barname["ID_tbl_TarafHesab_BahKeraye", i].Value.ToString()).ToString());
                        s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_TarafHesab"].ToString();
                        s2_class._Code_HsMt_S2 = "210101";
                        s2_class._Code_HsKt_S2 = "2101";
                        s2_class._Code_HsGt_S2 = "21";
                        dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'210101'");
                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dgHaml_Barname["ID_tbl_TarafHesab_BahKeraye", i].Value.ToString());
                        if (rdoKharid_Dakheli.Checked)
                            s2_class._Desc_S2 = " طرف حساب بستانکار هزینه و بهای تمام شده(مبلغ کرایه حمل و باربری) بابت فاکتور خرید داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        else if (rdoKharid_Varedaty.Checked)
                            s2_class._Desc_S2 = " طرف حساب بستانکار هزینه و بهای تمام شده(مبلغ کرایه حمل و باربری) بابت فاکتور خرید وارداتی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();

                        s2_class._Bedehkar_S2 = 0;
                        // The credit adds the charge's tax: freight 2,000 with 180 tax credits
                        // 2,180, while the debit holds 2,000.
                        s2_class._Bestankar_S2 = (double.Parse(dgHaml_Barname["Mbg_BahKeraye", i].Value.ToString().Trim().Replace(",", ""))) + (double.Parse(dgHaml_Barname["Mbg_Maliyat_BahKeraye", i].Value.ToString().Trim().Replace(",", "")));
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور خرید";
                        s2_class._Created_By_Tb_N_S2 = "tbl_F_Kh";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_F_Kh1;

                        //اینجا ثبت و ذخیره سند عطف فاکتور خرید در بانک صورت می گیرد
                        if (!s2_class.Insert_Taransaction()) throw new System.Exception();
                    }
                    //************************opposite bahbim

                    if (dgHaml_Barname["P_Sh_BahBim", i].Value != null &&
                        Convert.ToBoolean(dgHaml_Barname["P_Sh_BahBim", i].Value.ToString()) &&
                        double.Parse(dgHaml_Barname["Mbg_BahBim", i].Value.ToString().Replace(",", "")) > 0 &&
                        long.Parse(dgHaml_Barname["ID_tbl_Hesab_BahBim", i].Value.ToString()) > 0 &&
                        dgHaml_Barname["Name_tbl_Hesab_BahBim", i].Value.ToString() != "")
                    {
                        // The insurance charge follows the same two-line rule, reading the _BahBim
                        // columns and its own counterparty.
                        if (chkHaz_Shekan.Checked == false)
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

                            //اینجا ثبت و ذخیره سند عطف فاکتور خرید در بانک صورت می گیرد
                            if (!s2_class.Insert_Taransaction()) throw new System.Exception();
                        }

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
                        if (rdoKharid_Dakheli.Checked)
                            s2_class._Desc_S2 = " طرف حساب بستانکار هزینه و بهای تمام شده(مبلغ بیمه حمل و باربری) بابت فاکتور خرید داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        else if (rdoKharid_Varedaty.Checked)
                            s2_class._Desc_S2 = " طرف حساب بستانکار هزینه و بهای تمام شده(مبلغ بیمه حمل و باربری) بابت فاکتور خرید وارداتی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();

                        s2_class._Bedehkar_S2 = 0;
                        // The insurance credit is the amount plus its tax, so 1,000 with 90 tax
                        // credits 1,090.
                        s2_class._Bestankar_S2 = (double.Parse(dgHaml_Barname["Mbg_BahBim", i].Value.ToString().Trim().Replace(",", ""))) + (double.Parse(dgHaml_Barname["Mbg_Maliyat_BahBim", i].Value.ToString().Trim().Replace(",", "")));
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور خرید";
                        s2_class._Created_By_Tb_N_S2 = "tbl_F_Kh";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_F_Kh1;

                        //اینجا ثبت و ذخیره سند عطف فاکتور خرید در بانک صورت می گیرد
                        if (!s2_class.Insert_Taransaction()) throw new System.Exception();
                    }
                    //************************opposite bahbascol

                    if (dgHaml_Barname["P_Sh_BahBascol", i].Value != null &&
                          Convert.ToBoolean(dgHaml_Barname["P_Sh_BahBascol", i].Value.ToString()) &&
                          double.Parse(dgHaml_Barname["Mbg_BahBascol", i].Value.ToString().Replace(",", "")) > 0 &&
                          long.Parse(dgHaml_Barname["ID_tbl_Hesab_BahBascol", i].Value.ToString()) > 0 &&
                          dgHaml_Barname["Name_tbl_Hesab_BahBascol", i].Value.ToString() != "")
                    {
                        // The scale charge follows the same two-line rule with the _BahBascol
                        // columns.
                        if (chkHaz_Shekan.Checked == false)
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

                            //اینجا ثبت و ذخیره سند عطف فاکتور خرید در بانک صورت می گیرد
                            if (!s2_class.Insert_Taransaction()) throw new System.Exception();
                        }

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
                        if (rdoKharid_Dakheli.Checked)
                            s2_class._Desc_S2 = " طرف حساب بستانکار هزینه و بهای تمام شده(مبلغ باسکول حمل و باربری) بابت فاکتور خرید داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        else if (rdoKharid_Varedaty.Checked)
                            s2_class._Desc_S2 = " طرف حساب بستانکار هزینه و بهای تمام شده(مبلغ باسکول حمل و باربری) بابت فاکتور خرید وارداتی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();

                        s2_class._Bedehkar_S2 = 0;
                        // The scale credit is the amount plus its tax, posted to the counterparty
                        // in ID_tbl_TarafHesab_BahBascol.
                        s2_class._Bestankar_S2 = (double.Parse(dgHaml_Barname["Mbg_BahBascol", i].Value.ToString().Trim().Replace(",", ""))) + (double.Parse(dgHaml_Barname["Mbg_Maliyat_BahBascol", i].Value.ToString().Trim().Replace(",", "")));
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور خرید";
                        s2_class._Created_By_Tb_N_S2 = "tbl_F_Kh";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_F_Kh1;

                        //اینجا ثبت و ذخیره سند عطف فاکتور خرید در بانک صورت می گیرد
                        if (!s2_class.Insert_Taransaction()) throw new System.Exception();
                    }
                    //************************opposite bahsayer

                    if (dgHaml_Barname["P_Sh_BahSayer", i].Value != null &&
                        Convert.ToBoolean(dgHaml_Barname["P_Sh_BahSayer", i].Value.ToString()) &&
                        double.Parse(dgHaml_Barname["Mbg_BahSayer", i].Value.ToString().Replace(",", "")) > 0 &&
                        long.Parse(dgHaml_Barname["ID_tbl_Hesab_BahSayer", i].Value.ToString()) > 0 &&
                        dgHaml_Barname["Name_tbl_Hesab_BahSayer", i].Value.ToString() != "")
                    {
                        // The remaining charge follows the same two-line rule with the _BahSayer
                        // columns.
                        if (chkHaz_Shekan.Checked == false)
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

                            //اینجا ثبت و ذخیره سند عطف فاکتور خرید در بانک صورت می گیرد
                            if (!s2_class.Insert_Taransaction()) throw new System.Exception();
                        }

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
                        if (rdoKharid_Dakheli.Checked)
                            s2_class._Desc_S2 = " طرف حساب بستانکار هزینه و بهای تمام شده(مبلغ سایر حمل و باربری) بابت فاکتور خرید داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        else if (rdoKharid_Varedaty.Checked)
                            s2_class._Desc_S2 = " طرف حساب بستانکار هزینه و بهای تمام شده(مبلغ سایر حمل و باربری) بابت فاکتور خرید وارداتی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();

                        s2_class._Bedehkar_S2 = 0;
                        // The credit is the amount plus its tax, posted to the counterparty in
                        // ID_tbl_TarafHesab_BahSayer.
                        s2_class._Bestankar_S2 = (double.Parse(dgHaml_Barname["Mbg_BahSayer", i].Value.ToString().Trim().Replace(",", ""))) + (double.Parse(dgHaml_Barname["Mbg_Maliyat_BahSayer", i].Value.ToString().Trim().Replace(",", "")));
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور خرید";
                        s2_class._Created_By_Tb_N_S2 = "tbl_F_Kh";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_F_Kh1;

                        //اینجا ثبت و ذخیره سند عطف فاکتور خرید در بانک صورت می گیرد
                        if (!s2_class.Insert_Taransaction()) throw new System.Exception();
                    }

                }

                // The log text is rebuilt from empty. It holds a title line, then the invoice
                // number, counterparty, voucher id and invoice total, each ended with
                // Environment.NewLine.
                log_class._Log_Description = "";
                log_class._Log_Description += "*ثبت فاکتور خرید*" + Environment.NewLine;
                log_class._Log_Description += "شماره فاکتور : " + cmbNumber_Factor.Text + Environment.NewLine;
                log_class._Log_Description += "طرفحساب : " + cmbTarafHesab_Factor.Text + Environment.NewLine;
                log_class._Log_Description += "شماره عطف سند : " + Variable_ID_tbl_S1.ToString() + Environment.NewLine;
                log_class._Log_Description += "مبلغ فاکتور : " + TCount_Kol_Mablagh2.Text + Environment.NewLine;
                string str = "";
                // Item details come from dtOld_Factor, not from DgFactor. Each row adds its name,
                // warehouse, quantity and unit price followed by " _ ", all on one line.
                for (i = 0; i < dtOld_Factor.Rows.Count; i++)
                {
                    str = str + dtOld_Factor.Rows[i]["Name_Kala"] + " " + dtOld_Factor.Rows[i]["Name_Anbar"] + "انبار " + dtOld_Factor.Rows[i]["Tedad"] + "عدد " + dtOld_Factor.Rows[i]["Fi_Ba_Haz"] + "مبلغ _ ";
                }
                log_class._Log_Description += str;
                log_class._Form_Name = "فرم فاکتور خرید";
                // The log insert runs before the commit, so a failure here also rolls back the
                // invoice and voucher.
                if (!log_class.insert1()) throw new System.Exception();


                //*********اگر تمام موارد بالا موفقیت امیز بودند تراکنشی که بعد از موفقیت تمام عملیات ها باز کردیم کامیت می شود
                DataAccessLayer.objTrans.Commit();
                // After Commit, every write of the full save is permanent. The transaction is then
                // disposed and nulled. From here on, an exception still reaches the catch block.
                // That block marks the save Not_Saved and clears the ids, but finds no transaction
                // to roll back.
                DataAccessLayer.objTrans.Dispose();
                DataAccessLayer.objTrans = null;

                //**************************************اینجا بروز رسانی اجناس تمام قیمت و بهای خریدشان صورت می گیرد
                Update_Last_Price_Kharid_Kala();
                //**************************************

                Save_Final_Factor = "Is_Saved";

                // The status text is set only after Update_Last_Price_Kharid_Kala returns.
                LState.Text = "فاکتور خرید ثبت گردید.";

                // Load_DT_For_Factor_Information_After_Update runs before result is set. An
                // exception from it therefore returns false from the catch block.
                Load_DT_For_Factor_Information_After_Update();
                result = true;

                // The SMS and email settings are read from row 0 of GlobalVars.dtSettings. A
                // DBNull value prints as an empty string, so the first test skips it before the
                // cast to bool. The click handlers are called directly with null sender and
                // arguments, after result is already true.
                if (GlobalVars.dtSettings.Rows[0]["chkSmsBoss"].ToString() != "" && (bool)GlobalVars.dtSettings.Rows[0]["chkSmsBoss"])
                    SmsBoss_Click(null, null);

                if (GlobalVars.dtSettings.Rows[0]["chkEmailBoss"].ToString() != "" && (bool)GlobalVars.dtSettings.Rows[0]["chkEmailBoss"])
                    EmailBoss1_Click(null, null);

                return result;
            }
            catch (Exception ex)
            {
                // The catch restores the cursor, marks the save Not_Saved and resets ID_tbl_F_Kh1
                // and Variable_ID_tbl_S1 to 0.
                this.Cursor = Cursors.Default;
                LState.Text = "خطا در ثبت اطلاعات.";
                //اینجا ثبت فاکتور غیر معتبر می شود
                Save_Final_Factor = "Not_Saved";
                Variable_ID_tbl_S1 = 0;
                ID_tbl_F_Kh1 = 0;

                // For failures raised with a bare new System.Exception(), the shown text is the
                // default System.Exception message, not a specific reason.
                ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                // Rollback runs only while objTrans is still set. After a commit it is null, so
                // nothing is rolled back.
                if (DataAccessLayer.objTrans != null)
                {
                    DataAccessLayer.objTrans.Rollback();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;
                }

                // This returns false, unless result had already been set to true before the
                // exception.
                return result;
            }
            finally
            {
                // Runs on every exit, including the early returns inside the try and the
                // suspended-save return.
                DataAccessLayer.con1.Close();
            }
        }


    }
}
