/*
 * Handles keyboard and display events for the invoice rows in DG and keeps the row values in a
 * consistent state. Pressing Space on the name or code cell first validates the party, the date
 * and the fiscal year. It then opens an item search dialog and either fills the current row from
 * tbl_Kala or increments a row that already holds the item, before applying pricing and period
 * discounts. Down, Enter, Up and Delete move through rows, add rows or remove them. They also
 * refresh T1–T7 through Show_Seleted_Rows_Information. Cell formatting renumbers rows and formats
 * amounts, and a key filter limits typing in three editing columns to digits and '/'.
 */
using FarsiMessageBox;
using EvlaLix.Search_Select;
using ClassLayer;
using DorlaRex;
using DevComponents.DotNetBar.Controls;
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using static ClassLayer.GlobalVars;

namespace EvlaLix.AmaliyatKala_Anbar
{
    //########################################################################### Class ############################################################################################
    public partial class frmFactor_Forosh : Form
    {
        /// <summary>
        /// Only one branch runs per key press. Space is tested with KeyCode, so it also matches
        /// when modifier keys are held. The other keys are tested with KeyData, which includes
        /// modifiers, so for example Shift+Down matches none of them. Any exception raised inside,
        /// such as a failed parse, is caught and its message shown in a dialog instead of
        /// propagating.
        /// </summary>
        private void DG_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // The pressed key is stored as a char in cforKeyDown for every key, even when DG
                // has no rows.
                cforKeyDown = (char)e.KeyCode;

                // With no rows in DG, every key is ignored apart from the cforKeyDown assignment
                // above.
                if (DG.Rows.Count > 0)
                {
                    if (e.KeyCode == Keys.Space)
                    {

                        ///////////  بر گشت فاکتور

                        if (long.Parse(DG["ID_tbl_F_Aglm", DG.CurrentRow.Index].Value.ToString()) > 0)
                        {
                            // A row whose ID_tbl_F_Aglm is positive is left untouched by Space, so
                            // no search, pricing or discount is applied to it.
                            return;
                        }

                        ///////////  بر گشت فاکتور

                        if (txtID_tbl_TarafHesab.Text.Trim() == "" || txtID_tbl_TarafHesab.Text.Trim() == "0")
                        {
                            // The party id is required because the pricing procedure below parses
                            // txtID_tbl_TarafHesab as a long. Focus moves to the party combo so
                            // the user can pick one.
                            MsgBox.ShowMessage(0, ".طرف حساب فاکتور را مشخص نمایید", "!خطا", "تایید", "بله", "انصراف",
                                               MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            cmbTarafHesab_Factor.Focus();
                            cmbTarafHesab_Factor.SelectAll();
                            return;
                        }
                        // The date must pass the basic date check before the fiscal-year range
                        // check below is applied to it.
                        if (!Tarikh_Shamsi.Check_Date(txtDate_Factor.Text))
                        {
                            MsgBox.ShowMessage(0, ".تاریخ فاکتور نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف",
                                               MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            txtDate_Factor.Focus();
                            txtDate_Factor.SelectAll();
                            return;
                        }
                        // Rejects a date outside the current fiscal year, which
                        // Global_ID_tbl_SalMaly also selects in the pricing calls.
                        if (!Tarikh_Shamsi.Check_Date_With_SalMaly(txtDate_Factor.Text))
                        {
                            MsgBox.ShowMessage(0, "!تاریخ فاکتور در محدوده تاریخ سال مالی سیستم نمی باشد", "خطا", "تایید", "بله", "انصراف",
                                               MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            txtDate_Factor.Focus();
                            txtDate_Factor.SelectAll();
                            return;
                        }

                        // Fetches the Dt of the newest tbl_Anb_G record with a nonzero
                        // ID_tbl_S1_Kasr or ID_tbl_S1_Ezafi. The ordering is by descending ID, not
                        // by date.
                        dtSearch = kala_class.select(@"select top(1) Dt from tbl_Anb_G where ID_tbl_S1_Kasr!=0 or ID_tbl_S1_Ezafi!=0 order by ID_tbl_Anb_G desc");
                        // This comparison only applies when ID_FF1 is positive. When there is no
                        // matching tbl_Anb_G record, the date passes unchecked.
                        if (dtSearch.Rows.Count > 0 && ID_FF1 > 0)
                        {
                            // If Check_Date_IS_Lower_Or_No reports false for the invoice date
                            // against that Dt, no row may be filled and the user is returned to
                            // the date box.
                            if (!Tarikh_Shamsi.Check_Date_IS_Lower_Or_No(txtDate_Factor.Text, dtSearch.Rows[0]["Dt"].ToString()))
                            {
                                MsgBox.ShowMessage(0, "امکان ایجاد ردیف وجود ندارد، فاکتور جاری قبل از آخرین انبارگردانی به ثبت رسیده است", "خطا", "تایید", "بله", "انصراف",
                                              MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                txtDate_Factor.Focus();
                                txtDate_Factor.SelectAll();
                                return;
                            }
                        }



                        // The search dialog opens only when the selected cell is in the Name_Kala
                        // or Code_Kala column. Space on other cells passes the validations above
                        // and then does nothing.
                        if (DG["Name_Kala", DG.CurrentRow.Index].Selected == true ||
                            DG["Code_Kala", DG.CurrentRow.Index].Selected == true)
                        {

                            // The dialog communicates through GlobalVars. It receives the current
                            // row's ID_tbl_Kala and search string, and returns the chosen id in
                            // Global_ID_tbl_Kala.
                            GlobalVars.Global_Search_Str = "";
                            GlobalVars.Global_ID_tbl_Kala = long.Parse(DG["ID_tbl_Kala", DG.CurrentRow.Index].Value.ToString().Trim());
                            frmSearch_Select_Kala frm = new frmSearch_Select_Kala("tbl_Kala");
                            frm.StartPosition = FormStartPosition.CenterParent;
                            frm.ShowDialog();

                            // A zero id after the dialog closes is treated as no selection, and
                            // the row is left unchanged.
                            if (GlobalVars.Global_ID_tbl_Kala == 0) return;

                            // hh records whether the chosen item was merged into an existing row.
                            // Radif_Price is the row that later receives the price: the current
                            // row by default, or the last matching row.
                            bool hh = false;
                            int Radif_Price = DG.CurrentRow.Index;

                            // When the chkRepeat_Kala_In_Factor setting is false, the same item
                            // may not appear twice. Every row already holding it has its V_Asl
                            // raised by one instead of a new row being filled. For example, V_Asl
                            // 3 becomes 4.
                            if (!Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkRepeat_Kala_In_Factor"].ToString()))
                            {
                                for (int j = 0; j < DG.Rows.Count; j++)
                                {
                                    // Rows with an empty ID_tbl_Kala are skipped so that
                                    // long.Parse is never called on an empty string.
                                    if (DG["ID_tbl_Kala", j].Value.ToString().Trim() != "")
                                    {
                                        if (long.Parse(DG["ID_tbl_Kala", j].Value.ToString().Trim()) == GlobalVars.Global_ID_tbl_Kala)
                                        {
                                            hh = true;
                                            Radif_Price = j;
                                            DG["V_Asl", j].Value = long.Parse(DG["V_Asl", j].Value.ToString()) + 1;
                                            // Up_DG is called after each matched row is
                                            // incremented.
                                            Up_DG();
                                        }
                                    }
                                }
                            }

                            if (!hh)
                            {
                                // Runs only when no existing row was merged. The chosen item's
                                // record is loaded to fill the current row.
                                dtSearch = kala_class.select(@"SELECT Name_Kala,Code_Kala,
                                                 Price_Kharid_Kala,Price_Kharid_Kala_Farei,
                                                 Price_Forosh_Kala,Price_Forosh_Kala_Farei,
                                                 ID_tbl_Kala,D_Ma_Kala,D_Av_Kala,MO_Az_FO_Kala
                                                 FROM tbl_Kala 
                                                 where ID_tbl_Kala=" + GlobalVars.Global_ID_tbl_Kala);
                                // Name and code come from the item record. The unit is cleared,
                                // and the quantity starts at "1".
                                DG["Name_Kala", DG.CurrentRow.Index].Value = dtSearch.Rows[0]["Name_Kala"].ToString();
                                DG["Code_Kala", DG.CurrentRow.Index].Value = dtSearch.Rows[0]["Code_Kala"].ToString();
                                DG["Vahede_Name", DG.CurrentRow.Index].Value = null;
                                DG["V_Asl", DG.CurrentRow.Index].Value = "1";
                                // Fi_Bed_Haz starts at the item's Price_Forosh_Kala. The pricing
                                // rules below may overwrite it.
                                DG["Fi_Bed_Haz", DG.CurrentRow.Index].Value = dtSearch.Rows[0]["Price_Forosh_Kala"].ToString();
                                // Every computed amount and discount column is reset to "0", so
                                // nothing carries over from an item previously in this row.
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
                                // MA_Radf_K and AV_Radf_K take the item's D_Ma_Kala and D_Av_Kala
                                // defaults.
                                DG["MA_Radf_K", DG.CurrentRow.Index].Value = dtSearch.Rows[0]["D_Ma_Kala"].ToString();
                                DG["AV_Radf_K", DG.CurrentRow.Index].Value = dtSearch.Rows[0]["D_Av_Kala"].ToString();
                                DG["MO_Az_FO_Kala", DG.CurrentRow.Index].Value = dtSearch.Rows[0]["MO_Az_FO_Kala"].ToString();

                                // A zero ID_tbl_F_Aglm marks the row as new, which the Space guard
                                // at the top relies on.
                                DG["ID_tbl_F_Aglm", DG.CurrentRow.Index].Value = "0";

                                ///////////////////    بر گشت فاکتور

                                DG["Fi_Ba_Haz", DG.CurrentRow.Index].Value = "0";

                                ///////////////////    بر گشت فاکتور

                                Load_cmbVahed_DG(DG["ID_tbl_Kala", DG.CurrentRow.Index].Value.ToString(), DG.CurrentRow.Index, "0");
                                // The unit and warehouse choices for this row are loaded from the
                                // item id, and both loaders receive "0" as their third argument.
                                Load_cmbAnbar_DG(DG["ID_tbl_Kala", DG.CurrentRow.Index].Value.ToString(), DG.CurrentRow.Index, "0");
                            }

                            // تعیین فی قیمت گذاری

                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Proc_tbl_Pricing("Proc_tbl_Pricing", "Select_Price_IN_FF", long.Parse(txtID_tbl_TarafHesab.Text), int.Parse(DG["ID_tbl_Kala", Radif_Price].Value.ToString()), txtDate_Factor.Text, GlobalVars.Global_ID_tbl_SalMaly, "frmFactor_Forosh");
                            // A rule applies only when a row is returned with a positive Price.
                            // Otherwise Fi_Bed_Haz keeps the value it already had.
                            if (dtSearch.Rows.Count > 0 && double.Parse(dtSearch.Rows[0]["Price"].ToString()) > 0)
                            {
                                // Type_Price chooses how Price is read. 0 means a fixed unit
                                // price. 1, 2 and 3 mean a percentage added to a base figure. Any
                                // other value leaves the price unchanged.
                                switch (int.Parse(dtSearch.Rows[0]["Type_Price"].ToString()))
                                {
                                    case 0:
                                        // Fixed price: Price is copied to Fi_Bed_Haz as is.
                                        DG["Fi_Bed_Haz", Radif_Price].Value = dtSearch.Rows[0]["Price"].ToString();
                                        break;
                                    case 1:
                                        // Percentage on the Fi_Bed_Haz returned by the procedure.
                                        // For example, a base of 1000 and a Price of 10 give
                                        // Mablagh 100 and a new Fi_Bed_Haz of 1100.
                                        Mablagh = (double.Parse(dtSearch.Rows[0]["Fi_Bed_Haz"].ToString()) * double.Parse(dtSearch.Rows[0]["Price"].ToString())) / 100;
                                        // Math.Round with no mode rounds halves to even, so 1234.5
                                        // becomes 1234 and 1235.5 becomes 1236.
                                        DG["Fi_Bed_Haz", Radif_Price].Value = Math.Round(double.Parse(dtSearch.Rows[0]["Fi_Bed_Haz"].ToString()) + Mablagh).ToString();
                                        break;
                                    case 2:
                                        // The base for type 2 is the Mnd_Fi returned by the
                                        // Select_Last_Bah_Kala_to_next_year action of the same
                                        // procedure.
                                        dtSearch1 = GlobalVars.Exec_Proc_Func_Sql_class.Proc_tbl_Pricing("Proc_tbl_Pricing", "Select_Last_Bah_Kala_to_next_year", long.Parse(txtID_tbl_TarafHesab.Text), int.Parse(DG["ID_tbl_Kala", Radif_Price].Value.ToString()), txtDate_Factor.Text, GlobalVars.Global_ID_tbl_SalMaly, "frmFactor_Forosh");
                                        if (dtSearch1.Rows.Count > 0)
                                        {
                                            // Same percentage formula as type 1, applied to
                                            // Mnd_Fi. For example, Mnd_Fi 2000 with Price 5 gives
                                            // 2100.
                                            Mablagh = (double.Parse(dtSearch1.Rows[0]["Mnd_Fi"].ToString()) * double.Parse(dtSearch.Rows[0]["Price"].ToString())) / 100;
                                            DG["Fi_Bed_Haz", Radif_Price].Value = Math.Round(double.Parse(dtSearch1.Rows[0]["Mnd_Fi"].ToString())
                                                                                        + Mablagh).ToString();
                                        }
                                        else
                                        {
                                            // When Mnd_Fi is not available, Last_Bah_Tam_Kala from
                                            // the Select_Last_Bah_Kala_From_Eftetahye action is
                                            // used as the base.
                                            dtSearch1 = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.BahKala("Proc_Kala", "Select_Last_Bah_Kala_From_Eftetahye",
                                                                                                GlobalVars.Global_ID_tbl_SalMaly,
                                                                                                long.Parse(DG["ID_tbl_Kala", Radif_Price].Value.ToString().Trim()),
                                                                                                0, 0, "", "frmFactor_Forosh");
                                            // If this lookup also returns no rows, Fi_Bed_Haz is
                                            // not changed.
                                            if (dtSearch1.Rows.Count > 0)
                                            {
                                                Mablagh = (double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString()) * double.Parse(dtSearch.Rows[0]["Price"].ToString())) / 100;
                                                DG["Fi_Bed_Haz", Radif_Price].Value = Math.Round(double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString())
                                                                                           + Mablagh).ToString();
                                            }
                                        }
                                        break;
                                    case 3:
                                        // Type 3 applies the percentage to the Fi_Ba_Haz returned
                                        // by the pricing procedure.
                                        Mablagh = (double.Parse(dtSearch.Rows[0]["Fi_Ba_Haz"].ToString()) * double.Parse(dtSearch.Rows[0]["Price"].ToString())) / 100;
                                        DG["Fi_Bed_Haz", Radif_Price].Value = Math.Round(double.Parse(dtSearch.Rows[0]["Fi_Ba_Haz"].ToString()) + Mablagh).ToString();
                                        break;
                                }
                            }

                            //---------------------

                            // تعیین تخفیف

                            if (ID_FF1 <= 0 && hh == false)
                            {
                                // A period discount is looked up only when ID_FF1 is not positive
                                // and the row was newly filled rather than merged. The filter
                                // matches the item and requires the invoice date to fall between
                                // Frm_Dt_Tkhfif_Dor and End_Dt_Tkhfif_Dor, compared as strings.
                                // Single quotes in the date are doubled.
                                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Takhfif_Kala_Khedmat", 0, 0, @"AND(Type_Kala_Khedmat=N'tbl_Kala')AND(ID_tbl_Kala_Khedmat=" + DG["ID_tbl_Kala", DG.CurrentRow.Index].Value.ToString() + @")AND(N'" + txtDate_Factor.Text.Replace("'", "''") + @"'>=Frm_Dt_Tkhfif_Dor AND N'" + txtDate_Factor.Text.Replace("'", "''") + @"'<=End_Dt_Tkhfif_Dor)", "frmFactor_Forosh");
                                if (dtSearch.Rows.Count > 0)
                                {
                                    // Typ_Aglm_Tkhfif_Dor decides the target. One label fills the
                                    // amount discount box and column, and the other fills the
                                    // percentage box and column. Any other label sets no discount.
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


                            //------------------------------------   Mablagh_PasAz_Takhfif_Radif

                            DG_CellEndEdit(null, null);
                            //------------------------------
                        }

                        //--------------------------------
                    }
                    else

                    if (e.KeyData == Keys.Down)
                    {
                        // On Down at the last row, the discount boxes are reset and a new row is
                        // added. Then T1–T7 are cleared or refreshed for the current row.
                        if (DG.Rows.Count > 0)
                        {

                            // A new row is added only from the last row.
                            if (DG.CurrentRow.Index == DG.Rows.Count - 1)
                            {
                                txtTakhfif_Radif_Darsad_Kala.Text = "0";
                                txtTakhfif_Radif_Megdar_Kala.Text = "0";

                                // If the last row's ID_tbl_Kala is "0", no row is added and the
                                // info fields are not refreshed. An empty id does not trigger this
                                // early return.
                                if (DG["ID_tbl_Kala", DG.CurrentRow.Index].Value.ToString().Trim() == "0") return;

                                // DG_Add_Rows is called only when the last row's id is not "0".
                                DG_Add_Rows();

                            }

                            // Empty and "0" ids both count as no item. For those rows T1–T7 are
                            // blanked instead of calling Show_Seleted_Rows_Information.
                            if (DG.Rows.Count > 0 && DG.Rows.Count >= DG.CurrentRow.Index)
                            {
                                if (DG["ID_tbl_Kala", DG.CurrentRow.Index].Value.ToString().Trim() == "" || DG["ID_tbl_Kala", DG.CurrentRow.Index].Value.ToString().Trim() == "0")
                                {
                                    T1.Text = "";
                                    T2.Text = "";
                                    T3.Text = "";
                                    T4.Text = "";
                                    T5.Text = "";
                                    T6.Text = "";
                                    T7.Text = "";
                                }
                                else
                                    Show_Seleted_Rows_Information(long.Parse(DG["ID_tbl_Kala", DG.CurrentRow.Index].Value.ToString().Trim()));
                            }
                        }

                    }
                    else

                    if (e.KeyData == Keys.Delete)
                    {
                        // Removal is delegated to DG_Dell_Rows using the current cell's row index.
                        DG_Dell_Rows(DG.CurrentCell.RowIndex);
                    }
                    else

                   if (e.KeyData == Keys.Up)
                    {

                        // Up only calls Up_DG. Unlike Down, it does not refresh T1–T7.
                        Up_DG();


                    }
                    else

                    if (e.KeyData == Keys.Return)
                    {
                        // Enter moves to the next visible column. In the last column it adds a row
                        // and jumps to column 0 of the row below.
                        int c = DG.CurrentCell.ColumnIndex;
                        int r = DG.CurrentCell.RowIndex;

                        // Assumes DG_Add_Rows makes row r + 1 exist, because the next line indexes
                        // it directly.
                        if (c == DG.Columns.Count - 1)
                        {
                            DG_Add_Rows();

                            // Moves the current cell to column 0 of the row below.
                            DG.CurrentCell = DG[0, r + 1];
                        }

                        else

                        {
                            // The loop searches to the right of column c for the first visible
                            // column. For example, with c = 3 and columns 4 and 5 hidden, the cell
                            // moves to column 6.
                            bool Visibel = false;
                            for (int j = c; j < DG.Columns.Count - 1; j++)
                            {
                                if (DG.Columns[j + 1].Visible == true)
                                {
                                    Visibel = true;

                                    // The target row is one above r when r is greater than 0. On
                                    // row 0 it stays at row 0.
                                    if (r - 1 >= 0)
                                        r -= 1;

                                    DG.CurrentCell = DG[j + 1, r];
                                    break;

                                }
                            }

                            // No visible column remains to the right. The row-end handling then
                            // runs: a row is added if this is the last row, T1–T7 are refreshed,
                            // and the cell moves to column 1.
                            if (!Visibel)
                            {
                                // Unlike the Down key, this path adds a row even when the last
                                // row's ID_tbl_Kala is "0".
                                if (DG.CurrentRow.Index == DG.Rows.Count - 1)
                                {
                                    txtTakhfif_Radif_Darsad_Kala.Text = "0";
                                    txtTakhfif_Radif_Megdar_Kala.Text = "0";

                                    DG_Add_Rows();
                                }

                                if (DG["ID_tbl_Kala", DG.CurrentRow.Index].Value.ToString().Trim() == "" || DG["ID_tbl_Kala", DG.CurrentRow.Index].Value.ToString().Trim() == "0")
                                {
                                    T1.Text = "";
                                    T2.Text = "";
                                    T3.Text = "";
                                    T4.Text = "";
                                    T5.Text = "";
                                    T6.Text = "";
                                    T7.Text = "";
                                }
                                else
                                    Show_Seleted_Rows_Information(long.Parse(DG["ID_tbl_Kala", DG.CurrentRow.Index].Value.ToString().Trim()));

                                // Column 1 of the current row becomes the current cell.
                                DG.CurrentCell = DG[1, DG.CurrentRow.Index];
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Every failure in the handler ends here. Changes already written to the row
                // before the failure are kept.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                                         MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        private void DG_KeyUp(object sender, KeyEventArgs e)
        {

        }
        /// <summary>
        /// Runs for every painted cell. Column 0 is overwritten with the one-based row number, so
        /// row index 4 shows 5. Amount columns are shown with thousands separators, and quantity
        /// columns with up to four decimals. For example, 1234567.5 is shown as "1,234,567.5" in an
        /// amount column and as "1234567.5" in a quantity column.
        /// </summary>
        private void DG_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                DG.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;

                if (e.ColumnIndex == DG["Fi_Bed_Haz", e.RowIndex].ColumnIndex ||
                        e.ColumnIndex == DG["Mablagh_Kol_Radif", e.RowIndex].ColumnIndex ||
                        e.ColumnIndex == DG["Mablagh_Khales_Radif", e.RowIndex].ColumnIndex ||
                        e.ColumnIndex == DG["Mablagh_PasAz_Takhfif_Radif", e.RowIndex].ColumnIndex)
                {
                    // Null and empty values are left as they are. Any other value is parsed as a
                    // double, so non-numeric text throws and is handled by the catch below.
                    if (e.Value != null && e.Value.ToString() != string.Empty)
                        e.Value = double.Parse(e.Value.ToString()).ToString("#,##0.####");
                }
                else

                if (e.ColumnIndex == DG["V_Asl", e.RowIndex].ColumnIndex ||
                        e.ColumnIndex == DG["V_Fare", e.RowIndex].ColumnIndex ||
                        e.ColumnIndex == DG["Tedad", e.RowIndex].ColumnIndex ||
                        e.ColumnIndex == DG["Tedad1", e.RowIndex].ColumnIndex)
                {
                    if (e.Value != null && e.Value.ToString() != string.Empty)
                        e.Value = double.Parse(e.Value.ToString()).ToString("0.####");
                }
            }

            catch (Exception eg)
            {

                // When formatting throws, the row's price, quantity, amount and discount columns
                // are all reset to "0" in place of the value that could not be parsed.
                DG["Fi_Bed_Haz", e.RowIndex].Value = "0";
                DG["Fi_Ba_Takh", e.RowIndex].Value = "0";
                DG["Fi_Ba_Haz", e.RowIndex].Value = "0";
                DG["Tedad", e.RowIndex].Value = "0";
                DG["Tedad1", e.RowIndex].Value = "0";
                DG["Mablagh_Kol_Radif", e.RowIndex].Value = "0";
                DG["Mablagh_Khales_Radif", e.RowIndex].Value = "0";
                DG["Mablagh_PasAz_Takhfif_Radif", e.RowIndex].Value = "0";
                DG["Takhfif_Radif_Megdar_Kala", e.RowIndex].Value = "0";
                DG["Takhfif_Radif_Darsad_Kala", e.RowIndex].Value = "0";
            }

        }

        /// <summary>
        /// The filter is chosen by column position, not by name. Only the editing controls of
        /// columns 5, 6 and 9 get Column_KeyPress.
        /// </summary>
        private void DG_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Remove an existing event-handler, if present, to avoid 
            // adding multiple handlers when the editing control is reused.

            e.Control.KeyPress -=
                new KeyPressEventHandler(Column_KeyPress);

            // Add the event handler.

            if (DG.CurrentCell.ColumnIndex == 5 || DG.CurrentCell.ColumnIndex == 6 ||
                 DG.CurrentCell.ColumnIndex == 9)
            {
                // Only a TextBox editing control is filtered. Other editor types get no handler.
                TextBox command = e.Control as TextBox;

                if (command != null)
                {
                    command.KeyPress += new KeyPressEventHandler(Column_KeyPress);
                }
            }
        }
        /// <summary>
        /// Accepts control characters such as backspace, plus digits and '/'. Every other character
        /// is swallowed, so "12/5" can be typed but "12.5" or "-3" cannot.
        /// </summary>
        private void Column_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsControl(e.KeyChar)
                && !Char.IsDigit(e.KeyChar)
                && e.KeyChar != '/')

            {
                // Setting Handled stops the rejected character from reaching the text box.
                e.Handled = true;
            }

        }
    }
}
