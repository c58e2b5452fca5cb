/*
 * Partial form code for the purchase-invoice tab of the invoice list. It checks whether removing
 * the selected purchase invoice would push an item's warehouse stock below zero, opens the
 * purchase-invoice editor, and keeps the grid row and the summary labels in step with the
 * database. The shared fields dtSearch and dtSearch1 are overwritten by nearly every step, so a
 * result must be read before the next query runs. Both stock checks read the current grid row's
 * date, so a row must be selected before they are called.
 */
namespace EvlaLix.AmaliyatKala_Anbar
{
    using ClassLayer.Amaliyat_Maly_Class;
    using ClassLayer.Factor;
    using FarsiMessageBox;
    using System;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;
    using ClassLayer;

    public partial class frmFactor_List : Form
    {
        #region Function

        /// <summary>
        /// Returns true only if, for every row of dt (one per item line of the selected invoice),
        /// the summed quantity for that item and warehouse pair is within the remaining stock, both
        /// up to the selected invoice's date and over the whole fiscal year. A failing item with
        /// Alw_To_Mnus false shows an error and returns false. One that allows negative stock asks
        /// the user instead: Yes returns false, No moves on to the next row. An empty dt returns
        /// true without any query.
        /// </summary>
        private bool Chek_Mojodi_Kala_IS_Exist_In_Selected_Anaber(DataTable dt)
        {
            try
            {
                double jam_detail_Aglam;
                // Rows sharing the same item and warehouse each get the same total, so that total
                // is queried and compared again for each such row.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Reset per outer row, so each row's total covers only lines with its own item
                    // and warehouse pair.
                    jam_detail_Aglam = 0;
                    for (int j = 0; j < dt.Rows.Count; j++)
                    {
                        // Example: rows (item 5, warehouse 1, Tedad 3) and (item 5, warehouse 1,
                        // Tedad 4) both give a total of 7 for either row. A row for item 5 in
                        // warehouse 2 is not counted.
                        if (long.Parse(dt.Rows[j]["ID_tbl_Kala"].ToString()) == long.Parse(dt.Rows[i]["ID_tbl_Kala"].ToString())
                            && int.Parse(dt.Rows[j]["ID_tbl_Anbar"].ToString()) == int.Parse(dt.Rows[i]["ID_tbl_Anbar"].ToString()))
                        {
                            // Quantity is read from tbl_F_Aglm by the line id, not from dt. A
                            // missing line leaves Rows[0] out of range, which the catch turns into
                            // a false result.
                            dtSearch1 = Aglam_Factor_class.select("select Tedad from tbl_F_Aglm where ID_tbl_F_Aglm=" + long.Parse(dt.Rows[j]["ID_tbl_F_Aglm"].ToString().Trim()).ToString());
                            jam_detail_Aglam = jam_detail_Aglam + double.Parse(dtSearch1.Rows[0]["Tedad"].ToString());
                        }
                    }

                    // Builds a quoted date range from the fiscal-year start to the selected grid
                    // row's Date_F_Kh. The procedure receives it joined to the
                    // "@Factor_Forosh_List" suffix.
                    string Date_Mojoodi = "'" + GlobalVars.Global_BeginDate_SalMaly + "' AND '" + dgKharid["Date_F_Kh", dgKharid.CurrentRow.Index].Value.ToString() + "'";
                    // The "One_To_Date" mode returns the item's remaining stock (Mnd_Kala) in that
                    // warehouse for the range. Its first row is read directly, so an empty result
                    // throws into the catch.
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala", long.Parse(dt.Rows[i]["ID_tbl_Kala"].ToString()), int.Parse(dt.Rows[i]["ID_tbl_Anbar"].ToString())
                                              , GlobalVars.Global_ID_tbl_SalMaly
                                              , "One_To_Date", Date_Mojoodi + "@Factor_Forosh_List");

                    // Strictly greater: a total of 7 against a stock of 7 passes, while 7 against
                    // 6 fails.
                    if (jam_detail_Aglam > double.Parse(dtSearch.Rows[0]["Mnd_Kala"].ToString()))
                    {
                        // Alw_To_Mnus is parsed as a boolean string. A value that is not "True" or
                        // "False" throws and ends the whole check as false.
                        if (Convert.ToBoolean(dt.Rows[i]["Alw_To_Mnus"].ToString()) == false)
                        {
                            Date_Mojoodi = " موجودی کالای " + dt.Rows[i]["Name_Kala"].ToString() + Environment.NewLine;
                            Date_Mojoodi = Date_Mojoodi + " تا تاریخ فاکتور جاری : " + dgKharid["Date_F_Kh", dgKharid.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                            Date_Mojoodi = Date_Mojoodi + " با حذف فاکتور خرید انتخاب شده منفی میشود " + Environment.NewLine;
                            Date_Mojoodi = Date_Mojoodi + ".و کالا مجوز موجودی منفی را ندارد " + Environment.NewLine;
                            MsgBox.ShowMessage(0, Date_Mojoodi, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            // The first blocked item stops the loop, so later rows are not checked
                            // or reported.
                            return false;
                        }
                        else
                        {
                            Date_Mojoodi = " موجودی کالای " + dt.Rows[i]["Name_Kala"].ToString() + Environment.NewLine;
                            Date_Mojoodi = Date_Mojoodi + " تا تاریخ فاکتور جاری : " + dgKharid["Date_F_Kh", dgKharid.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                            Date_Mojoodi = Date_Mojoodi + " با حذف فاکتور خرید انتخاب شده منفی میشود " + Environment.NewLine;
                            Date_Mojoodi = Date_Mojoodi + ".و کالا مجوز موجودی منفی را دارد " + Environment.NewLine;
                            Date_Mojoodi = Date_Mojoodi + "آیا مایل به ادامه عملیات می باشید" + Environment.NewLine;
                            DialogResult result = MsgBox.ShowMessage(0, Date_Mojoodi, "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);

                            // No jumps straight to the next row, so the fiscal-year check below is
                            // not run for this row. Any result other than Yes or No falls through
                            // to that check.
                            if (result == DialogResult.Yes) return false;
                            else if (result == DialogResult.No) continue;
                        }
                    }

                    // Second pass: the same total is compared with stock over the full fiscal
                    // year, from the begin date to the end date.
                    Date_Mojoodi = "'" + GlobalVars.Global_BeginDate_SalMaly + "' AND '" + GlobalVars.Global_EndDate_SalMaly + "'";
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala", long.Parse(dt.Rows[i]["ID_tbl_Kala"].ToString()), int.Parse(dt.Rows[i]["ID_tbl_Anbar"].ToString())
                                                   , GlobalVars.Global_ID_tbl_SalMaly
                                                   , "One_To_Date", Date_Mojoodi + "@Factor_Forosh_List");

                    // The messages in this pass say the stock goes negative overall rather than up
                    // to the invoice date. The handling matches the first pass otherwise.
                    if (jam_detail_Aglam > double.Parse(dtSearch.Rows[0]["Mnd_Kala"].ToString()))
                    {
                        if (Convert.ToBoolean(dt.Rows[i]["Alw_To_Mnus"].ToString()) == false)
                        {
                            Date_Mojoodi = " موجودی کالای " + dt.Rows[i]["Name_Kala"].ToString() + Environment.NewLine;
                            Date_Mojoodi = Date_Mojoodi + " در حالت کلی " + Environment.NewLine;
                            Date_Mojoodi = Date_Mojoodi + " با حذف فاکتور خرید انتخاب شده منفی میشود " + Environment.NewLine;
                            Date_Mojoodi = Date_Mojoodi + ".و کالا مجوز موجودی منفی را ندارد " + Environment.NewLine;
                            MsgBox.ShowMessage(0, Date_Mojoodi, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        else
                        {
                            Date_Mojoodi = " موجودی کالای " + dt.Rows[i]["Name_Kala"].ToString() + Environment.NewLine;
                            Date_Mojoodi = Date_Mojoodi + " در حالت کلی " + Environment.NewLine;
                            Date_Mojoodi = Date_Mojoodi + " با حذف فاکتور خرید انتخاب شده منفی میشود " + Environment.NewLine;
                            Date_Mojoodi = Date_Mojoodi + ".و کالا مجوز موجودی منفی را دارد " + Environment.NewLine;
                            Date_Mojoodi = Date_Mojoodi + "آیا مایل به ادامه عملیات می باشید" + Environment.NewLine;
                            DialogResult result = MsgBox.ShowMessage(0, Date_Mojoodi, "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                            if (result == DialogResult.Yes) return false;
                            else if (result == DialogResult.No) continue;
                        }
                    }

                }
                // Reached only when every row passed or was let through by a No answer.
                return true;

            }
            catch (Exception x)
            {
                // Any parse, indexing or database exception is shown and reported as a failed
                // check, so callers cannot tell it apart from a stock shortfall.
                MsgBox.ShowMessage(0, x.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }

        /// <summary>
        /// Same flow, totals and dialogs as the check above. The only difference is that both stock
        /// queries go to the procedure Proc_Mnd_Kala1 instead of Proc_Mnd_Kala.
        /// </summary>
        private bool Chek_Mojodi_Kala_IS_Exist_In_Selected_Anaber1(DataTable dt)
        {
            try
            {
                double jam_detail_Aglam;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    jam_detail_Aglam = 0;
                    for (int j = 0; j < dt.Rows.Count; j++)
                    {
                        if (long.Parse(dt.Rows[j]["ID_tbl_Kala"].ToString()) == long.Parse(dt.Rows[i]["ID_tbl_Kala"].ToString())
                            && int.Parse(dt.Rows[j]["ID_tbl_Anbar"].ToString()) == int.Parse(dt.Rows[i]["ID_tbl_Anbar"].ToString()))
                        {
                            // Same per-line quantity lookup as the first check, and it overwrites
                            // the shared dtSearch1 field in the same way.
                            dtSearch1 = Aglam_Factor_class.select("select Tedad from tbl_F_Aglm where ID_tbl_F_Aglm=" + long.Parse(dt.Rows[j]["ID_tbl_F_Aglm"].ToString().Trim()).ToString());
                            jam_detail_Aglam = jam_detail_Aglam + double.Parse(dtSearch1.Rows[0]["Tedad"].ToString());
                        }
                    }

                    string Date_Mojoodi = "'" + GlobalVars.Global_BeginDate_SalMaly + "' AND '" + dgKharid["Date_F_Kh", dgKharid.CurrentRow.Index].Value.ToString() + "'";
                    // Date range again ends at the selected grid row's invoice date, so this check
                    // also depends on dgKharid.CurrentRow being set.
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala1", long.Parse(dt.Rows[i]["ID_tbl_Kala"].ToString()), int.Parse(dt.Rows[i]["ID_tbl_Anbar"].ToString())
                                                   , GlobalVars.Global_ID_tbl_SalMaly
                                                   , "One_To_Date", Date_Mojoodi + "@Factor_Forosh_List");

                    if (jam_detail_Aglam > double.Parse(dtSearch.Rows[0]["Mnd_Kala"].ToString()))
                    {
                        if (Convert.ToBoolean(dt.Rows[i]["Alw_To_Mnus"].ToString()) == false)
                        {
                            Date_Mojoodi = " موجودی کالای " + dt.Rows[i]["Name_Kala"].ToString() + Environment.NewLine;
                            Date_Mojoodi = Date_Mojoodi + " تا تاریخ فاکتور جاری : " + dgKharid["Date_F_Kh", dgKharid.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                            Date_Mojoodi = Date_Mojoodi + " با حذف فاکتور خرید انتخاب شده منفی میشود " + Environment.NewLine;
                            Date_Mojoodi = Date_Mojoodi + ".و کالا مجوز موجودی منفی را ندارد " + Environment.NewLine;
                            MsgBox.ShowMessage(0, Date_Mojoodi, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        else
                        {
                            Date_Mojoodi = " موجودی کالای " + dt.Rows[i]["Name_Kala"].ToString() + Environment.NewLine;
                            Date_Mojoodi = Date_Mojoodi + " تا تاریخ فاکتور جاری : " + dgKharid["Date_F_Kh", dgKharid.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                            Date_Mojoodi = Date_Mojoodi + " با حذف فاکتور خرید انتخاب شده منفی میشود " + Environment.NewLine;
                            Date_Mojoodi = Date_Mojoodi + ".و کالا مجوز موجودی منفی را دارد " + Environment.NewLine;
                            Date_Mojoodi = Date_Mojoodi + "آیا مایل به ادامه عملیات می باشید" + Environment.NewLine;
                            DialogResult result = MsgBox.ShowMessage(0, Date_Mojoodi, "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);

                            if (result == DialogResult.Yes) return false;
                            else if (result == DialogResult.No) continue;
                        }
                    }

                    Date_Mojoodi = "'" + GlobalVars.Global_BeginDate_SalMaly + "' AND '" + GlobalVars.Global_EndDate_SalMaly + "'";
                    // Whole-fiscal-year stock for the pair, compared with the same total as above.
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala1", long.Parse(dt.Rows[i]["ID_tbl_Kala"].ToString()), int.Parse(dt.Rows[i]["ID_tbl_Anbar"].ToString())
                                                   , GlobalVars.Global_ID_tbl_SalMaly
                                                   , "One_To_Date", Date_Mojoodi + "@Factor_Forosh_List");

                    if (jam_detail_Aglam > double.Parse(dtSearch.Rows[0]["Mnd_Kala"].ToString()))
                    {
                        if (Convert.ToBoolean(dt.Rows[i]["Alw_To_Mnus"].ToString()) == false)
                        {
                            Date_Mojoodi = " موجودی کالای " + dt.Rows[i]["Name_Kala"].ToString() + Environment.NewLine;
                            Date_Mojoodi = Date_Mojoodi + " در حالت کلی " + Environment.NewLine;
                            Date_Mojoodi = Date_Mojoodi + " با حذف فاکتور خرید انتخاب شده منفی میشود " + Environment.NewLine;
                            Date_Mojoodi = Date_Mojoodi + ".و کالا مجوز موجودی منفی را ندارد " + Environment.NewLine;
                            MsgBox.ShowMessage(0, Date_Mojoodi, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        else
                        {
                            Date_Mojoodi = " موجودی کالای " + dt.Rows[i]["Name_Kala"].ToString() + Environment.NewLine;
                            Date_Mojoodi = Date_Mojoodi + " در حالت کلی " + Environment.NewLine;
                            Date_Mojoodi = Date_Mojoodi + " با حذف فاکتور خرید انتخاب شده منفی میشود " + Environment.NewLine;
                            Date_Mojoodi = Date_Mojoodi + ".و کالا مجوز موجودی منفی را دارد " + Environment.NewLine;
                            Date_Mojoodi = Date_Mojoodi + "آیا مایل به ادامه عملیات می باشید" + Environment.NewLine;
                            DialogResult result = MsgBox.ShowMessage(0, Date_Mojoodi, "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                            if (result == DialogResult.Yes) return false;
                            else if (result == DialogResult.No) continue;
                        }
                    }

                }
                // True when no row blocked the check or made the user answer Yes.
                return true;

            }
            catch (Exception x)
            {
                MsgBox.ShowMessage(0, x.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }

        #endregion

        #region Event

        #region Event Factor_Kharid

        /// <summary>
        /// Double-clicking a purchase row opens that invoice in its editor after a permission check
        /// and an existence check. It then reloads the row from the database, adjusts the running
        /// amount label by the difference, and writes the fresh values back into the grid cells.
        /// </summary>
        private void dgKharid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // The bitwise | evaluates both conditions. It returns for an empty grid and for header
            // clicks, which report RowIndex -1.
            if (dgKharid.Rows.Count <= 0 | e.RowIndex < 0) return;
            try
            {
                if (dgKharid.Rows.Count > 0)
                {
                    // A null permission row means the current user lacks the purchase-invoice edit
                    // right, and nothing is opened.
                    DataRow dr = GlobalVars.userr_class.GetUserPermission("itmFactor_Kharid_Edit");
                    if (dr == null)
                    {
                        MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی ویرایش فاکتور خرید را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    // Confirms the invoice still exists in the current fiscal year, since another
                    // form may have removed it after the grid was loaded.
                    dtSearch = da_class.select(@"select ID_tbl_F_Kh from tbl_F_Kh where ID_tbl_F_Kh="
                                                + long.Parse(dgKharid["ID_tbl_F_Kh", dgKharid.CurrentRow.Index].Value.ToString()).ToString()
                                                + @" and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    if (dtSearch.Rows.Count <= 0)
                    {
                        MsgBox.ShowMessage(0, ".فاکتور خرید توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    // Show is non-modal, so the code below runs as soon as the editor opens rather
                    // than after it is closed.
                    frmFactor_Kharid frm = new frmFactor_Kharid(long.Parse(dgKharid["ID_tbl_F_Kh", dgKharid.CurrentRow.Index].Value.ToString()));
                    frm.Owner = Open_Forms.main_frm;
                    frm.Show();
                    // Saves the grid's current total, with thousands separators stripped, so the
                    // summary label can be shifted by the change rather than recomputed.
                    Temp = double.Parse(dgKharid["J_F_Kh", dgKharid.CurrentRow.Index].Value.ToString().Trim().Replace(",", ""));

                    // The filter is passed as an "@AND(...)" clause that restricts the list query
                    // to this one invoice id.
                    string m = "@AND(ID_tbl_F_Kh=" + long.Parse(dgKharid["ID_tbl_F_Kh", dgKharid.CurrentRow.Index].Value.ToString()).ToString() + ")";
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_F_Kh", "List_F", 0, GlobalVars.Global_ID_tbl_SalMaly, m, "frmFactor_List");

                    // If the invoice is no longer found, the grid and labels are left as they
                    // were.
                    if (dtSearch.Rows.Count <= 0) return;
                    lblTotal_Search_Kharid.Text = "0";

                    // A suspended invoice is excluded from the tab's totals. Count and sum are
                    // recomputed over non-suspended invoices of the year, and the grid is rebound
                    // to dtFactor_Kharid instead of the row being patched.
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Is_Suspend_F_Kh"]) == true)
                    {
                        // iif turns a null sum (no matching invoices) into 0, so the parse below
                        // does not fail on an empty year.
                        dtSearch = factor_Kharid_class.select(@"select count(ID_tbl_F_Kh) as Count_Factor,iif(sum(J_F_Kh) is null ,0,sum(J_F_Kh)) as jam from tbl_F_Kh where (Is_Suspend_F_Kh='False') AND tbl_F_Kh.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                        lblTotal_Kharid.Text = dtSearch.Rows[0]["Count_Factor"].ToString();
                        lblTotal_Search_Kharid.Text = "0";
                        lblMablagh_Kharid.Text = double.Parse(dtSearch.Rows[0]["jam"].ToString()).ToString("N0");
                        CheckButton_Enabled_Tab_Kharid();
                        dgKharid.DataSource = dtFactor_Kharid;
                        return;
                    }
                    // Example: the grid had 1,000 and the database now has 800, so the label drops
                    // by 200. The new label text has no thousands separators because ToString is
                    // used without a format.
                    if (Temp > double.Parse(dtSearch.Rows[0]["J_F_Kh"].ToString()))
                        lblMablagh_Kharid.Text = (double.Parse(lblMablagh_Kharid.Text.Trim().Replace(",", "")) - (Temp - double.Parse(dtSearch.Rows[0]["J_F_Kh"].ToString()))).ToString();
                    else if (Temp < double.Parse(dtSearch.Rows[0]["J_F_Kh"].ToString()))
                        lblMablagh_Kharid.Text = (double.Parse(lblMablagh_Kharid.Text.Trim().Replace(",", "")) + (double.Parse(dtSearch.Rows[0]["J_F_Kh"].ToString()) - Temp)).ToString();


                    // Copies each reloaded field into the current grid row so the row matches the
                    // database without reloading the whole grid.
                    dgKharid["N_F_Kh", dgKharid.CurrentRow.Index].Value = dtSearch.Rows[0]["N_F_Kh"].ToString();
                    dgKharid["Name_TarafHesab_dgKharid", dgKharid.CurrentRow.Index].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                    dgKharid["ID_tbl_TarafHesab_dgKharid", dgKharid.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_TarafHesab"].ToString();
                    dgKharid["Date_F_Kh", dgKharid.CurrentRow.Index].Value = dtSearch.Rows[0]["Date_F_Kh"].ToString();
                    dgKharid["J_F_Kh", dgKharid.CurrentRow.Index].Value = dtSearch.Rows[0]["J_F_Kh"].ToString();
                    dgKharid["BAG_F_Kh", dgKharid.CurrentRow.Index].Value = dtSearch.Rows[0]["BAG_F_Kh"].ToString();
                    dgKharid["ID_tbl_S1_dgKharid", dgKharid.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_S1"].ToString();
                    dgKharid["ID_tbl_G1_dgKharid", dgKharid.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_G1"].ToString();
                    dgKharid["ID_tbl_PA_dgKharid", dgKharid.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_PA"].ToString();
                    dgKharid["Desc_F_Kh", dgKharid.CurrentRow.Index].Value = dtSearch.Rows[0]["Desc_F_Kh"].ToString();
                    dgKharid["Username_dgKharid", dgKharid.CurrentRow.Index].Value = dtSearch.Rows[0]["Username"].ToString();
                    dgKharid["IS_PR_dgKharid", dgKharid.CurrentRow.Index].Value = dtSearch.Rows[0]["IS_PR"].ToString();

                }

            }
            catch (Exception x)
            {
                MsgBox.ShowMessage(0, x.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Writes a 1-based row number into the first column and formats the amount columns for
        /// display. Only the display value is changed; the underlying cell data stays as it is.
        /// </summary>
        private void dgKharid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // Setting a cell value inside the formatting handler runs on every repaint of the
                // row, not just once.
                dgKharid.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;
                // Example: 1234567.6 in J_F_Kh or BAG_F_Kh shows as "1,234,568", because the
                // "#,##0" format rounds away the fraction.
                if (e.ColumnIndex == dgKharid["J_F_Kh", e.RowIndex].ColumnIndex | e.ColumnIndex == dgKharid["BAG_F_Kh", e.RowIndex].ColumnIndex)
                {
                    // Null or empty cells are skipped because double.Parse would throw on them.
                    if (e.Value != null && e.Value.ToString() != string.Empty)
                        e.Value = double.Parse(e.Value.ToString()).ToString("#,##0");
                }
                // The currency amount keeps up to five decimals with no trailing zeros, so 1234.5
                // shows as "1,234.5".
                if (e.ColumnIndex == dgKharid["Mbg_Arz_dgKharid", e.RowIndex].ColumnIndex)
                {
                    if (e.Value != null && e.Value.ToString() != string.Empty)
                        e.Value = double.Parse(e.Value.ToString()).ToString("#,##0.#####");
                }
            }
            catch (Exception x)
            {
                // A value that is not numeric throws on parse and shows a message box, and this
                // can repeat for each formatted cell.
                MsgBox.ShowMessage(0, x.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Opens an empty purchase-invoice editor (id 0) and refreshes the tab's buttons, grid
        /// binding and totals.
        /// </summary>
        private void btnNew_Kharid_Click(object sender, EventArgs e)
        {
            frmFactor_Kharid frm = new frmFactor_Kharid(0);
            frm.Owner = Open_Forms.main_frm;
            frm.Show();

            // Runs right after the non-modal Show, so the refresh reflects the data before
            // anything is saved in the new editor.
            CheckButton_Enabled_Tab_Kharid();
            dgKharid.DataSource = dtFactor_Kharid;

            // Count and sum cover only non-suspended invoices of the current fiscal year. The iif
            // guard keeps the sum at 0 when there are none.
            dtSearch = factor_Kharid_class.select(@"select count(ID_tbl_F_Kh) as Count_Factor,iif(sum(J_F_Kh) is null ,0,sum(J_F_Kh)) as jam from tbl_F_Kh 
                                                    where Is_Suspend_F_Kh='False'
                                                    AND tbl_F_Kh.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());

            lblTotal_Kharid.Text = dtSearch.Rows[0]["Count_Factor"].ToString();
            // The search-result counter is reset because the grid is rebound to the full list
            // rather than to a search result.
            lblTotal_Search_Kharid.Text = "0";
            // The "N0" format gives a grouped whole number, so 2500000 shows as "2,500,000" in the
            // current culture.
            lblMablagh_Kharid.Text = double.Parse(dtSearch.Rows[0]["jam"].ToString()).ToString("N0");
        }


        #endregion

        #endregion
    }
}
