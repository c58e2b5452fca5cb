/*
 * Handles a double-click on the product name or product code cell of an invoice grid row whose
 * ID_tbl_F_Aglm is not positive, and fills that row with a product. It checks the counterparty,
 * the invoice date and the last stocktake date, then takes a product id from the search dialog or
 * from ID_tbl_Kala_Search. Depending on a setting, it either adds one to the quantity of a row
 * that already holds that product or fills the current row from tbl_Kala. It then applies a
 * pricing rule and a dated discount, and finally calls DG_CellEndEdit to recompute the amounts.
 * GlobalVars.Global_ID_tbl_Kala and the form's dtSearch, dtSearch1 and Mablagh fields carry values
 * between these steps, and the catch block shows any exception to the user.
 */
using ClassLayer;
using FarsiMessageBox;
using System;
using System.Windows.Forms;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmFactor_Forosh : Form
    {
        private void DG_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A click on the header row gives RowIndex -1, so header clicks and an empty grid end
            // here before DG.CurrentRow is used.
            if (DG.Rows.Count <= 0 || e.RowIndex < 0)
                return;
            try
            {
                //شناسه کالا یا عنوان کالا
                if (DG["Name_Kala", DG.CurrentRow.Index].Selected || DG["Code_Kala", DG.CurrentRow.Index].Selected)
                {
                    // Only a row whose ID_tbl_F_Aglm parses to zero or less is handled. Any other
                    // row is ignored, and a value that cannot be parsed goes to the catch block.
                    if (!(long.Parse(DG["ID_tbl_F_Aglm", DG.CurrentRow.Index].Value.ToString()) > 0))
                    {
                        // The counterparty id is passed to long.Parse in the pricing calls below,
                        // so an empty or "0" value has to be rejected here first.
                        if (txtID_tbl_TarafHesab.Text.Trim().Equals("") || txtID_tbl_TarafHesab.Text.Trim().Equals("0"))
                        {
                            MsgBox.ShowMessage(0, ".طرف حساب فاکتور را مشخص نمایید", "!خطا", "تایید", "بله", "انصراف",
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            cmbTarafHesab_Factor.Focus();
                            cmbTarafHesab_Factor.SelectAll();
                            return;
                        }
                        else if (!Tarikh_Shamsi.Check_Date(txtDate_Factor.Text))
                        {
                            MsgBox.ShowMessage(0, ".تاریخ فاکتور نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف",
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            txtDate_Factor.Focus();
                            txtDate_Factor.SelectAll();
                            return;
                        }
                        else if (!Tarikh_Shamsi.Check_Date_With_SalMaly(txtDate_Factor.Text))
                        {
                            MsgBox.ShowMessage(0, "!تاریخ فاکتور در محدوده تاریخ سال مالی سیستم نمی باشد", "خطا", "تایید", "بله", "انصراف",
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            txtDate_Factor.Focus();
                            txtDate_Factor.SelectAll();
                            return;
                        }

                        //______________بررسی تاریخ انبارگردانی

                        dtSearch = kala_class.select("select top(1) Dt from tbl_Anb_G where ID_tbl_S1_Kasr!=0 or ID_tbl_S1_Ezafi!=0 order by ID_tbl_Anb_G desc");
                        if ((dtSearch.Rows.Count > 0))
                        {
                            // The stocktake comparison runs only when ID_FF1 is positive. A false
                            // result from Check_Date_IS_Lower_Or_No for the invoice date against
                            // the stocktake date blocks adding the row.
                            if ((ID_FF1 > 0))
                            {
                                if (!Tarikh_Shamsi.Check_Date_IS_Lower_Or_No(txtDate_Factor.Text, dtSearch.Rows[0]["Dt"].ToString()))
                                {
                                    MsgBox.ShowMessage(0, "امکان ایجاد ردیف وجود ندارد، فاکتور جاری قبل از آخرین انبارگردانی به ثبت رسیده است", "خطا", "تایید", "بله", "انصراف",
                                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    txtDate_Factor.Focus();
                                    txtDate_Factor.SelectAll();
                                    return;
                                }
                            }
                        }

                        // Global_ID_tbl_Kala starts as the product already in this row, and
                        // whatever it holds after the dialog is used as the chosen product.
                        GlobalVars.Global_Search_Str = "";
                        GlobalVars.Global_ID_tbl_Kala = long.Parse(DG["ID_tbl_Kala", DG.CurrentRow.Index].Value.ToString().Trim());
                        Search_Select.frmSearch_Select_Kala f = new Search_Select.frmSearch_Select_Kala("tbl_Kala");
                        f.StartPosition = FormStartPosition.CenterParent;
                        // A non-zero ID_tbl_Kala_Search skips the dialog and is used directly as
                        // the product id.
                        if (ID_tbl_Kala_Search == 0) f.ShowDialog(); else GlobalVars.Global_ID_tbl_Kala = ID_tbl_Kala_Search;

                        // Zero means no product was chosen, so nothing in the row is changed.
                        if (GlobalVars.Global_ID_tbl_Kala == 0)
                            return;

                        // بررسی اینکه کالا قبلا وارد فاکتور نشده باشد
                        bool Repeat = false;
                        // Pricing and later steps write to Radif_Price. It starts as the current
                        // row and moves to the matching row when a duplicate is found.
                        int Radif_Price = DG.CurrentRow.Index;
                        // When chkRepeat_Kala_In_Factor is false, duplicate products are merged.
                        // For example, if the chosen product 42 is already in row 3 with V_Asl 2,
                        // row 3 becomes 3 and Radif_Price becomes 3. Every matching row is
                        // incremented and calls Up_DG, and the last match sets Radif_Price. The
                        // current row counts too if it already holds the product. Rows with a
                        // blank product id are skipped.
                        if (!Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkRepeat_Kala_In_Factor"].ToString()))
                        {
                            for (int Ghable = 0; Ghable < DG.Rows.Count; Ghable++)
                            {
                                if (DG["ID_tbl_Kala", Ghable].Value.ToString().Trim() != "")
                                {
                                    if (long.Parse(DG["ID_tbl_Kala", Ghable].Value.ToString().Trim()) == GlobalVars.Global_ID_tbl_Kala)
                                    {
                                        Repeat = true;
                                        Radif_Price = Ghable;
                                        DG["V_Asl", Ghable].Value = long.Parse(DG["V_Asl", Ghable].Value.ToString()) + 1;
                                        Up_DG();
                                    }
                                }
                            }
                        }

                        // Only a product not merged into an existing row is written into the
                        // current row. If tbl_Kala returns no row, Rows[0] throws and the catch
                        // block reports it.
                        if (!Repeat)
                        {

                            //حساب کردن قیمت فروش
                            dtSearch = kala_class.select("SELECT Name_Kala,Code_Kala,\r\n" +
                                                 "                                                 Price_Kharid_Kala,Price_Kharid_Kala_Farei,\r\n" +
                                                 "                                                 Price_Forosh_Kala,Price_Forosh_Kala_Farei,\r\n" +
                                                 "                                                 ID_tbl_Kala,D_Ma_Kala,D_Av_Kala,MO_Az_FO_Kala\r\n" +
                                                 "                                                 FROM tbl_Kala \r\n" +
                                                 "                                                 where ID_tbl_Kala=" + GlobalVars.Global_ID_tbl_Kala.ToString());
                            // The list sale price goes into Fi_Bed_Haz and quantity starts at 1.
                            // The amount and discount columns are reset to "0" so no figures from
                            // a previous product reach the recompute.
                            DG["Name_Kala", DG.CurrentRow.Index].Value = dtSearch.Rows[0]["Name_Kala"].ToString();
                            DG["Code_Kala", DG.CurrentRow.Index].Value = dtSearch.Rows[0]["Code_Kala"].ToString();
                            DG["Vahede_Name", DG.CurrentRow.Index].Value = null;
                            DG["V_Asl", DG.CurrentRow.Index].Value = "1";
                            DG["Fi_Bed_Haz", DG.CurrentRow.Index].Value = dtSearch.Rows[0]["Price_Forosh_Kala"].ToString();
                            DG["Fi_Ba_Takh", DG.CurrentRow.Index].Value = "0";
                            DG["Fi_Ba_Haz", DG.CurrentRow.Index].Value = "0";
                            DG["Mablagh_Kol_Radif", DG.CurrentRow.Index].Value = "0";
                            DG["Takhfif_Radif_Megdar_Kala", DG.CurrentRow.Index].Value = "0";
                            DG["Takhfif_Radif_Darsad_Kala", DG.CurrentRow.Index].Value = "0";
                            DG["M_P_AZ_TK_Haz", DG.CurrentRow.Index].Value = "0";
                            DG["Mablagh_PasAz_Takhfif_Radif", DG.CurrentRow.Index].Value = "0";
                            DG["M_AV_Radf_K", DG.CurrentRow.Index].Value = "0";
                            DG["Mablagh_Khales_Radif", DG.CurrentRow.Index].Value = "0";
                            DG["ID_tbl_Kala", DG.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Kala"].ToString();
                            DG["MA_Radf_K", DG.CurrentRow.Index].Value = dtSearch.Rows[0]["D_Ma_Kala"].ToString();
                            DG["AV_Radf_K", DG.CurrentRow.Index].Value = dtSearch.Rows[0]["D_Av_Kala"].ToString();
                            DG["MO_Az_FO_Kala", DG.CurrentRow.Index].Value = dtSearch.Rows[0]["MO_Az_FO_Kala"].ToString();
                            // Writing "0" keeps the row new, so a later double-click on it still
                            // passes the ID_tbl_F_Aglm check.
                            DG["ID_tbl_F_Aglm", DG.CurrentRow.Index].Value = "0";
                            DG["Fi_Ba_Haz", DG.CurrentRow.Index].Value = "0";

                            // The unit and warehouse lists are loaded after ID_tbl_Kala has been
                            // written, because both are loaded using the product id taken from
                            // that cell.
                            Load_cmbVahed_DG(DG["ID_tbl_Kala", DG.CurrentRow.Index].Value.ToString(), DG.CurrentRow.Index, "0");
                            Load_cmbAnbar_DG(DG["ID_tbl_Kala", DG.CurrentRow.Index].Value.ToString(), DG.CurrentRow.Index, "0");
                        }

                        //'--------محاسبه قیمت کل--تخفیف مبلغی و درصصدی

                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Proc_tbl_Pricing("Proc_tbl_Pricing", "Select_Price_IN_FF", long.Parse(txtID_tbl_TarafHesab.Text), int.Parse(DG["ID_tbl_Kala", Radif_Price].Value.ToString()), txtDate_Factor.Text, GlobalVars.Global_ID_tbl_SalMaly, "frmFactor_Forosh");
                        // Pricing rules and their fallback lookups are keyed on the product in the
                        // row just filled, or the row holding the repeated product. A rule price
                        // of zero or less leaves the list price in place.
                        if (dtSearch.Rows.Count > 0 && double.Parse(dtSearch.Rows[0]["Price"].ToString()) > 0)
                        {
                            // Type_Price selects how the rule's Price is applied. Case 0 uses it
                            // as the unit price, and cases 1 to 3 treat it as a percentage added
                            // to a base price. Any other value leaves the price unchanged.
                            switch (int.Parse(dtSearch.Rows[0]["Type_Price"].ToString()))
                            {
                                case 0: //'فروش نقدی
                                    DG["Fi_Bed_Haz", Radif_Price].Value = dtSearch.Rows[0]["Price"].ToString();
                                    break;

                                case 1: //'فروش اقساطی
                                    // Example: a Fi_Bed_Haz base of 200000 with Price 10 gives
                                    // Mablagh 20000, and the cell becomes 220000. Math.Round with
                                    // no mode rounds halves to the nearest even number.
                                    Mablagh = double.Parse(dtSearch.Rows[0]["Fi_Bed_Haz"].ToString()) * double.Parse(dtSearch.Rows[0]["Price"].ToString()) / 100;
                                    DG["Fi_Bed_Haz", Radif_Price].Value = Math.Round(double.Parse(dtSearch.Rows[0]["Fi_Bed_Haz"].ToString()) + Mablagh).ToString();
                                    break;

                                case 2:  // 'قیمت قبل از تاریخ
                                    // The base price here is Mnd_Fi from the last-valuation
                                    // lookup.
                                    dtSearch1 = GlobalVars.Exec_Proc_Func_Sql_class.Proc_tbl_Pricing("Proc_tbl_Pricing", "Select_Last_Bah_Kala_to_next_year", long.Parse(txtID_tbl_TarafHesab.Text), int.Parse(DG["ID_tbl_Kala", Radif_Price].Value.ToString()), txtDate_Factor.Text, GlobalVars.Global_ID_tbl_SalMaly, "frmFactor_Forosh");
                                    if (dtSearch1.Rows.Count > 0)
                                    {
                                        Mablagh = double.Parse(dtSearch1.Rows[0]["Mnd_Fi"].ToString()) * double.Parse(dtSearch.Rows[0]["Price"].ToString()) / 100;
                                        DG["Fi_Bed_Haz", Radif_Price].Value = Math.Round(double.Parse(dtSearch1.Rows[0]["Mnd_Fi"].ToString()) + Mablagh).ToString();
                                    }
                                    else
                                    {
                                        // When the valuation lookup returns nothing, the fallback
                                        // is Last_Bah_Tam_Kala from the opening-balance lookup.
                                        // When both are empty, the break leaves the list price in
                                        // place.
                                        dtSearch1 = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.BahKala("Proc_Kala", "Select_Last_Bah_Kala_From_Eftetahye", GlobalVars.Global_ID_tbl_SalMaly, long.Parse(DG["ID_tbl_Kala", Radif_Price].Value.ToString().Trim()), 0, 0, "", "frmFactor_Forosh");
                                        if (dtSearch1.Rows.Count > 0)
                                        {
                                            Mablagh = double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString()) * double.Parse(dtSearch.Rows[0]["Price"].ToString()) / 100;
                                            DG["Fi_Bed_Haz", Radif_Price].Value = Math.Round(double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString()) + Mablagh).ToString();
                                        }
                                        else
                                            break;
                                    }
                                    break;
                                case 3: //'قیمت کالا فروش
                                    // This case uses the result's Fi_Ba_Haz as the base price,
                                    // with the same percentage step as case 1.
                                    Mablagh = double.Parse(dtSearch.Rows[0]["Fi_Ba_Haz"].ToString()) * double.Parse(dtSearch.Rows[0]["Price"].ToString()) / 100;
                                    DG["Fi_Bed_Haz", Radif_Price].Value = Math.Round(double.Parse(dtSearch.Rows[0]["Fi_Ba_Haz"].ToString()) + Mablagh).ToString();
                                    break;
                            }
                        }

                        // --------تخفیفات

                        if ((ID_FF1 <= 0) && !Repeat)
                        {
                            // The date is placed inside an N'...' literal, so any apostrophe is
                            // doubled to keep the filter text a valid literal.
                            string Date_Factor_Literal = txtDate_Factor.Text.Replace("'", "''");
                            // The filter matches discount periods for this product whose start and
                            // end dates include the invoice date, compared as strings with both
                            // ends inclusive. Only the first returned row is used.
                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Takhfif_Kala_Khedmat"
                                      , 0
                                      , 0
                                      , "AND(Type_Kala_Khedmat=N'tbl_Kala')" +
                                      "AND(ID_tbl_Kala_Khedmat=" + long.Parse(DG["ID_tbl_Kala", DG.CurrentRow.Index].Value.ToString().Trim()).ToString() + ")" +
                                      "AND(N'" + Date_Factor_Literal + "'>=Frm_Dt_Tkhfif_Dor AND N'" + Date_Factor_Literal + "'<=End_Dt_Tkhfif_Dor)"
                                      , "frmFactor_Forosh");
                            if (dtSearch.Rows.Count > 0)
                            {
                                // The discount type label decides where the value goes. One label
                                // fills the Megdar (amount) column and its text box, the other
                                // fills the Darsad (percent) column and its text box, and any
                                // other label is ignored.
                                if (dtSearch.Rows[0]["Typ_Aglm_Tkhfif_Dor"].ToString() == "تخفیف مبلغی")
                                {
                                    txtTakhfif_Radif_Megdar_Kala.Text = dtSearch.Rows[0]["Mgdar_Aglm_Tkhfif_Dor"].ToString();
                                    DG["Takhfif_Radif_Megdar_Kala", DG.CurrentRow.Index].Value = dtSearch.Rows[0]["Mgdar_Aglm_Tkhfif_Dor"].ToString();
                                }
                                else if (dtSearch.Rows[0]["Typ_Aglm_Tkhfif_Dor"].ToString() == "تخفیف درصدی")
                                {
                                    txtTakhfif_Radif_Darsad_Kala.Text = dtSearch.Rows[0]["Mgdar_Aglm_Tkhfif_Dor"].ToString();
                                    DG["Takhfif_Radif_Darsad_Kala", DG.CurrentRow.Index].Value = dtSearch.Rows[0]["Mgdar_Aglm_Tkhfif_Dor"].ToString();
                                }
                            }

                        }
                        //'---------محاسبه قیمت ها

                        DG_CellEndEdit(null, null);
                        DG.Focus();
                        // Puts the current cell back on column index 1 of the same row after the
                        // recompute.
                        DG.CurrentCell = DG[1, DG.CurrentRow.Index];
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from the parsing, queries or grid access above is shown in a
                // message box, so a row may be left partly filled.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        //------------------------------------------------------------
    }
}
