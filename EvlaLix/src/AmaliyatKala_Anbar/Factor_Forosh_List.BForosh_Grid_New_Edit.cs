/*
 * Holds the list form's handlers for return-from-sale invoices, which the form's messages call by
 * that name, plus a stock check for those invoices. Double-clicking a row or pressing Edit opens
 * the invoice form for the current grid row, re-reads that invoice through a stored procedure and
 * patches the row and the running amount label by the difference. The New button opens a blank
 * invoice form and recomputes the count and sum labels for the fiscal year. The form-level fields
 * dtSearch, dtSearch1, str and Temp are shared scratch values that each handler overwrites. The
 * stock check compares the summed line quantities per item and warehouse against the remaining
 * stock.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using FarsiMessageBox;
using DorlaRex;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class Factor_Forosh_List : Form
    {


        #region Defualt_Click_BForosh

        /// <summary>
        /// Returns true when removing the return-from-sale lines in dt keeps every item's stock
        /// acceptable, and false when the user is stopped or declines. Each row q is checked twice:
        /// once against stock up to the current grid row's date, then against stock for the whole
        /// fiscal year. dt must have the columns ID_tbl_Kala, ID_tbl_Anbar, ID_tbl_F_Aglm,
        /// Alw_To_Mnus and Name_Kala, and dgBForosh must have a current row.
        /// </summary>
        private bool Chek_Mojodi_Kala_IS_Exist_In_Selected_Anaber1(DataTable dt)
        {
            try
            {
                // Total quantity of row q's item in row q's warehouse, summed over all rows of dt.
                Double Tedad_Send_dt_Anbar;

                // Rows that share an item and warehouse are each checked again with the same
                // total, so the same warning can appear once per such row.
                for (int q = 0; q < dt.Rows.Count; q++)
                {
                    // Reset per row so totals from earlier item and warehouse pairs do not carry
                    // over.
                    Tedad_Send_dt_Anbar = 0;
                    // Inner scan that groups by the item and warehouse pair. For example, two rows
                    // for item 5 in warehouse 1 with quantities 3 and 4 give a total of 7 for both
                    // rows.
                    for (int z = 0; z < dt.Rows.Count; z++)
                    {
                        if (long.Parse(dt.Rows[z]["ID_tbl_Kala"].ToString()) == long.Parse(dt.Rows[q]["ID_tbl_Kala"].ToString()) && int.Parse(dt.Rows[z]["ID_tbl_Anbar"].ToString()) == int.Parse(dt.Rows[q]["ID_tbl_Anbar"].ToString()))
                        {
                            // The quantity comes from tbl_F_Aglm, looked up by the row's line id,
                            // and not from a column of dt. The query is expected to return a row,
                            // since Rows[0] is read directly.
                            dtSearch1 =
                                Aglam_Factor_class.select(
                                    "select Tedad from tbl_F_Aglm where ID_tbl_F_Aglm=" + long.Parse(dt.Rows[z]["ID_tbl_F_Aglm"].ToString().Trim()));
                            Tedad_Send_dt_Anbar = Tedad_Send_dt_Anbar + Double.Parse(dtSearch1.Rows[0]["Tedad"].ToString());

                        }
                    }

                    // Builds a quoted range from the fiscal-year start to the current grid row's
                    // invoice date. The procedure receives it with "@Factor_Forosh_List" appended.
                    str = "'" + ClassLayer.GlobalVars.Global_BeginDate_SalMaly + "' AND '" + dgBForosh["Dt_FBB", dgBForosh.CurrentRow.Index].Value + "'";

                    // Asks Proc_Mnd_Kala1 for the remaining stock of this item in this warehouse
                    // over that range. Its first row's Mnd_Kala is the value compared below.
                    dtSearch =
                        ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala1", long.Parse(dt.Rows[q]["ID_tbl_Kala"].ToString()),
                            int.Parse(dt.Rows[q]["ID_tbl_Anbar"].ToString()), ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "One_To_Date", str + "@Factor_Forosh_List");

                    // The check fails only when the summed quantity is strictly greater than the
                    // remaining stock. A total of 7 against a stock of 7 passes, and 7 against 6
                    // fails.
                    if (Tedad_Send_dt_Anbar > double.Parse(dtSearch.Rows[0]["Mnd_Kala"].ToString()))
                    {
                        // When Alw_To_Mnus is false the item may not go negative, so the method
                        // stops with an error message and returns false.
                        if (Convert.ToBoolean(dt.Rows[q]["Alw_To_Mnus"].ToString()) == false)
                        {
                            string S = " موجودی کالای " + dt.Rows[q]["Name_Kala"] + Environment.NewLine;
                            S += " تا تاریخ فاکتور جاری : " + dgBForosh["Dt_FBB", dgBForosh.CurrentRow.Index].Value + Environment.NewLine;
                            S += " با حذف فاکتور برگشت از فروش انتخاب شده منفی میشود " + Environment.NewLine;
                            S += ".و کالا مجوز موجودی منفی را ندارد " + Environment.NewLine;

                            FarsiMessageBox.MsgBox.ShowMessage(0, S, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        else
                        {
                            // When negative stock is allowed, the user is warned and asked whether
                            // to continue.
                            string s1 = " موجودی کالای " + dt.Rows[q]["Name_Kala"] + Environment.NewLine;
                            s1 += " تا تاریخ فاکتور جاری : " + dgBForosh["Dt_FBB", dgBForosh.CurrentRow.Index].Value + Environment.NewLine;
                            s1 += " با حذف فاکتور برگشت از فروش انتخاب شده منفی میشود " + Environment.NewLine;
                            s1 += ".و کالا مجوز موجودی منفی را دارد " + Environment.NewLine;
                            s1 += "آیا مایل به ادامه عملیات می باشید" + Environment.NewLine;

                            var ss1 = FarsiMessageBox.MsgBox.ShowMessage(0, s1, "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question,
                                MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                            // A Yes result aborts the whole check. A No result skips this row's
                            // fiscal-year check below and moves on to the next row.
                            if (ss1 == System.Windows.Forms.DialogResult.Yes)
                                return false;
                            if (ss1 == System.Windows.Forms.DialogResult.No)
                                continue;

                        }
                    }

                    // Second check: same item and warehouse, but with the range widened to the
                    // fiscal year's end date.
                    str = "'" + ClassLayer.GlobalVars.Global_BeginDate_SalMaly + "' AND '" + ClassLayer.GlobalVars.Global_EndDate_SalMaly + "'";

                    dtSearch =
                        ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala1", long.Parse(dt.Rows[q]["ID_tbl_Kala"].ToString()),
                            int.Parse(dt.Rows[q]["ID_tbl_Anbar"].ToString()), ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "One_To_Date",
                            str + "@Factor_Forosh_List");

                    // Same strict comparison as the first check, now against stock for the whole
                    // year.
                    if (Tedad_Send_dt_Anbar > double.Parse(dtSearch.Rows[0]["Mnd_Kala"].ToString()))
                    {

                        if (Convert.ToBoolean(dt.Rows[q]["Alw_To_Mnus"].ToString()) == false)
                        {
                            string S = " موجودی کالای " + dt.Rows[q]["Name_Kala"] + Environment.NewLine;
                            S += " در حالت کلی " + Environment.NewLine;
                            S += " با حذف فاکتور برگشت از فروش انتخاب شده منفی میشود " + Environment.NewLine;
                            S += ".و کالا مجوز موجودی منفی را ندارد " + Environment.NewLine;

                            FarsiMessageBox.MsgBox.ShowMessage(0, S, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        else
                        {
                            string s1 = " موجودی کالای " + dt.Rows[q]["Name_Kala"] + Environment.NewLine;
                            s1 += " در حالت کلی " + Environment.NewLine;
                            s1 += " با حذف فاکتور برگشت از فروش انتخاب شده منفی میشود " + Environment.NewLine;
                            s1 += ".و کالا مجوز موجودی منفی را دارد " + Environment.NewLine;
                            s1 += "آیا مایل به ادامه عملیات می باشید" + Environment.NewLine;

                            var ss1 = FarsiMessageBox.MsgBox.ShowMessage(0, s1, "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question,
                                MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                            // Yes aborts. With No, control falls through to the next row, because
                            // this is the last step of the loop body.
                            if (ss1 == System.Windows.Forms.DialogResult.Yes)
                                return false;

                        }

                    }

                }
                // Reached only when no row was blocked or aborted.
                return true;
            }
            catch (Exception ex)
            {
                // Any parse or query failure, such as a missing column or an empty result set, is
                // shown to the user and treated as a failed check.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }

        #endregion



        #region datagrid_BForosh
        /// <summary>
        /// Opens the double-clicked invoice for editing and then refreshes its grid row. The
        /// lookups use dgBForosh.CurrentRow, not e.RowIndex.
        /// </summary>
        private void dgBForosh_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Ignores an empty grid and clicks on the header row, where RowIndex is -1.
            if (dgBForosh.Rows.Count <= 0 || e.RowIndex < 0)
                return;
            try
            {
                if (dgBForosh.Rows.Count > 0)
                {
                    // A null permission row means the user lacks the edit right for
                    // return-from-sale invoices.
                    DataRow dtrUser =
                        ClassLayer.GlobalVars.userr_class.GetUserPermission(
                            "itmBargast_Az_Forosh_Edit");
                    if (dtrUser == null)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی ویرایش فاکتور برگشت از فروش را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                            MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;


                    }

                    // Confirms that the invoice still exists in the current fiscal year before the
                    // form opens, because another form may have deleted it.
                    dtSearch = da_class.select("select ID_tbl_FBB from tbl_FBB where ID_tbl_FBB=" + long.Parse(dgBForosh["ID_tbl_FBB", dgBForosh.CurrentRow.Index].Value.ToString()) + " and ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly);
                    if (dtSearch.Rows.Count <= 0)
                    {

                        FarsiMessageBox.MsgBox.ShowMessage(0, ".فاکتور برگشت از فروش توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                            MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    // Show is non-modal, so the statements below run as soon as the form opens.
                    frmBargasht_AZ_Forosh frm = new frmBargasht_AZ_Forosh(long.Parse(dgBForosh["ID_tbl_FBB", dgBForosh.CurrentRow.Index].Value.ToString()));
                    frm.Owner = Open_Forms.main_frm;
                    frm.Show();
                    


                    // Saves the row's total before the refresh. Commas are removed so a
                    // thousands-separated value still parses.
                    Temp = double.Parse(dgBForosh["J_F_FBB", dgBForosh.CurrentRow.Index].Value.ToString().Trim().Replace(",", ""));

                    // Filter text in the form this procedure takes, which limits the List_FBB
                    // result to this single invoice.
                    str = "@AND(ID_tbl_FBB=" + long.Parse(dgBForosh["ID_tbl_FBB", dgBForosh.CurrentRow.Index].Value.ToString()) + ")";
                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FBB", "List_FBB", 0,
                        ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, str, "Factor_Forosh_List");

                    // If the invoice is no longer listed, the row and the labels are left as they
                    // were.
                    if (dtSearch.Rows.Count <= 0)
                        return;

                    // Copies the freshly read invoice fields into the current grid row, column by
                    // column.
                    dgBForosh["N_FBB", dgBForosh.CurrentRow.Index].Value = dtSearch.Rows[0]["N_FBB"].ToString();
                    dgBForosh["Name_TarafHesab_dgBForosh", dgBForosh.CurrentRow.Index].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();

                    dgBForosh["Name_TarafHesab_dgBForosh", dgBForosh.CurrentRow.Index].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                    dgBForosh["ID_tbl_TarafHesab_dgBForosh", dgBForosh.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_TarafHesab"].ToString();
                    dgBForosh["Dt_FBB", dgBForosh.CurrentRow.Index].Value = dtSearch.Rows[0]["Dt_FBB"].ToString();
                    dgBForosh["J_F_FBB", dgBForosh.CurrentRow.Index].Value = dtSearch.Rows[0]["J_F_FBB"].ToString();
                    dgBForosh["BG_FBB", dgBForosh.CurrentRow.Index].Value = dtSearch.Rows[0]["BG_FBB"].ToString();
                    dgBForosh["ID_tbl_S1_dgBForosh", dgBForosh.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_S1"].ToString();
                    dgBForosh["ID_tbl_PA_dgBForosh", dgBForosh.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_PA"].ToString();
                    dgBForosh["ID_tbl_G1_dgBForosh", dgBForosh.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_G1"].ToString();
                    dgBForosh["Dc_FBB", dgBForosh.CurrentRow.Index].Value = dtSearch.Rows[0]["Dc_FBB"].ToString();
                    dgBForosh["Username_dgBForosh", dgBForosh.CurrentRow.Index].Value = dtSearch.Rows[0]["Username"].ToString();
                    dgBForosh["IS_PR_dgBForosh", dgBForosh.CurrentRow.Index].Value = dtSearch.Rows[0]["IS_PR"].ToString();
                    

                    // The search total label is reset because the displayed list no longer matches
                    // a search result.
                    lblTotal_Search_BForosh.Text = "0";
                    // Applies only the change in this invoice's total to the overall amount label.
                    // For example, an old total of 1000, a new total of 1500 and a label of 10000
                    // give 10500. Equal totals leave the label untouched.
                    if (Temp > Double.Parse(dtSearch.Rows[0]["J_F_FBB"].ToString()))
                        lblMablagh_BForosh.Text = (Double.Parse(lblMablagh_BForosh.Text.Trim().Replace(",", "")) - (Temp - Double.Parse(dtSearch.Rows[0]["J_F_FBB"].ToString()))).ToString();
                    else if (Temp < Double.Parse(dtSearch.Rows[0]["J_F_FBB"].ToString()))
                        lblMablagh_BForosh.Text = (Double.Parse(lblMablagh_BForosh.Text.Trim().Replace(",", "")) + (Double.Parse(dtSearch.Rows[0]["J_F_FBB"].ToString()) - Temp)).ToString();


                }
            }
            catch (Exception ex)

            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }

        }



        /// <summary>
        /// Runs for each cell painted in the grid. It puts the 1-based row number in column 0 and
        /// formats the two amount columns.
        /// </summary>
        private void dgBForosh_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // Row numbers follow the displayed index, so they stay sequential after sorting or
                // filtering.
                dgBForosh.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;
                // Only the J_F_FBB and BG_FBB columns are formatted, and null or empty values are
                // skipped so they do not fail to parse.
                if (e.ColumnIndex == dgBForosh["J_F_FBB", e.RowIndex].ColumnIndex || e.ColumnIndex == dgBForosh["BG_FBB", e.RowIndex].ColumnIndex)
                    if (e.Value != null && e.Value.ToString() != String.Empty)
                        e.Value = Double.Parse(e.Value.ToString()).ToString("#,##0");
            }

            catch (Exception ex)
            {
                // A value that does not parse as a number ends up here as a message box during
                // painting.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }

        }

        #endregion
        #region btnEdit_BForosh_Click_Forosh_List

        /// <summary>
        /// Opens the invoice form with id 0, which the form receives in place of an existing
        /// invoice id. It then rebinds the grid and recomputes the summary labels right away,
        /// without waiting for the form to close.
        /// </summary>
        private void btnNew_BForosh_Click(object sender, EventArgs e)
        {
            frmBargasht_AZ_Forosh frmBargasht_AZ_Forosh = new frmBargasht_AZ_Forosh(0);
            frmBargasht_AZ_Forosh.Owner = Open_Forms.main_frm;
            frmBargasht_AZ_Forosh.Show();
            // Resets the tab's button states before the grid is rebound.
            CheckButton_Enabled_Tab_BForosh();
            dgBForosh.DataSource = dtFactor_BForosh;
            // Counts and sums every return-from-sale invoice of the current fiscal year. iif turns
            // a null sum from an empty year into 0, so the amount label shows 0 instead of an
            // empty value.
            dtSearch = factor_Bargasht_AZ_Forosh_class.select(@"select count(ID_tbl_FBB) as Count_Factor,iif(sum(J_F_FBB) is null ,0,sum(J_F_FBB)) as jam from tbl_FBB  
                                                                where tbl_FBB.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly);
            // Count_Factor and jam are aliases defined in the query above.
            lblTotal_BForosh.Text = dtSearch.Rows[0]["Count_Factor"].ToString();
            lblTotal_Search_BForosh.Text = "0";
            lblMablagh_BForosh.Text = dtSearch.Rows[0]["jam"].ToString();
        }

        /// <summary>
        /// Same edit flow as the double-click handler, started from the Edit button for the current
        /// row. It has no row-index guard, so it depends on CurrentRow being set whenever the grid
        /// has rows.
        /// </summary>
        private void btnEdit_BForosh_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgBForosh.Rows.Count > 0)
                {
                    // The permission key is the same one the double-click handler checks, so both
                    // entry points share one access rule.
                    DataRow dtrUser =
                        ClassLayer.GlobalVars.userr_class.GetUserPermission(
                            "itmBargast_Az_Forosh_Edit");
                    if (dtrUser == null)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی ویرایش فاکتور برگشت از فروش را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                            MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;


                    }

                    // Checks for deletion by another form within the current fiscal year, as in
                    // the double-click handler.
                    dtSearch = da_class.select("select ID_tbl_FBB from tbl_FBB where ID_tbl_FBB=" + long.Parse(dgBForosh["ID_tbl_FBB", dgBForosh.CurrentRow.Index].Value.ToString()) + " and ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly);
                    if (dtSearch.Rows.Count <= 0)
                    {

                        FarsiMessageBox.MsgBox.ShowMessage(0, ".فاکتور برگشت از فروش توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                            MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    frmBargasht_AZ_Forosh frm = new frmBargasht_AZ_Forosh(long.Parse(dgBForosh["ID_tbl_FBB", dgBForosh.CurrentRow.Index].Value.ToString()));
                    frm.Owner = Open_Forms.main_frm;
                    frm.Show();
                   

                    // The previous total is kept in Temp so the amount label can be adjusted by
                    // the difference after the refresh.
                    Temp = double.Parse(dgBForosh["J_F_FBB", dgBForosh.CurrentRow.Index].Value.ToString().Trim().Replace(",", ""));

                    // Re-reads only this invoice through Proc_tbl_FBB with an AND filter on its
                    // id.
                    str = "@AND(ID_tbl_FBB=" + long.Parse(dgBForosh["ID_tbl_FBB", dgBForosh.CurrentRow.Index].Value.ToString()) + ")";
                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FBB", "List_FBB", 0,
                        ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, str, "Factor_Forosh_List");

                    if (dtSearch.Rows.Count <= 0)
                        return;

                    // Overwrites the visible fields of the current row with the values just read
                    // from the database.
                    dgBForosh["N_FBB", dgBForosh.CurrentRow.Index].Value = dtSearch.Rows[0]["N_FBB"].ToString();
                    dgBForosh["Name_TarafHesab_dgBForosh", dgBForosh.CurrentRow.Index].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                    dgBForosh["ID_tbl_TarafHesab_dgBForosh", dgBForosh.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_TarafHesab"].ToString();
                    dgBForosh["Dt_FBB", dgBForosh.CurrentRow.Index].Value = dtSearch.Rows[0]["Dt_FBB"].ToString();
                    dgBForosh["J_F_FBB", dgBForosh.CurrentRow.Index].Value = dtSearch.Rows[0]["J_F_FBB"].ToString();
                    dgBForosh["BG_FBB", dgBForosh.CurrentRow.Index].Value = dtSearch.Rows[0]["BG_FBB"].ToString();
                    dgBForosh["ID_tbl_S1_dgBForosh", dgBForosh.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_S1"].ToString();
                    dgBForosh["ID_tbl_PA_dgBForosh", dgBForosh.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_PA"].ToString();
                    dgBForosh["ID_tbl_G1_dgBForosh", dgBForosh.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_G1"].ToString();
                    dgBForosh["Dc_FBB", dgBForosh.CurrentRow.Index].Value = dtSearch.Rows[0]["Dc_FBB"].ToString();
                    dgBForosh["Username_dgBForosh", dgBForosh.CurrentRow.Index].Value = dtSearch.Rows[0]["Username"].ToString();
                    dgBForosh["IS_PR_dgBForosh", dgBForosh.CurrentRow.Index].Value = dtSearch.Rows[0]["IS_PR"].ToString();

                    // The search total is cleared, and the overall amount is changed only by the
                    // difference between the old and new invoice totals.
                    lblTotal_Search_BForosh.Text = "0";
                    if (Temp > Double.Parse(dtSearch.Rows[0]["J_F_FBB"].ToString()))
                        lblMablagh_BForosh.Text = (Double.Parse(lblMablagh_BForosh.Text.Trim().Replace(",", "")) - (Temp - Double.Parse(dtSearch.Rows[0]["J_F_FBB"].ToString()))).ToString();
                    else if (Temp < Double.Parse(dtSearch.Rows[0]["J_F_FBB"].ToString()))
                        lblMablagh_BForosh.Text = (Double.Parse(lblMablagh_BForosh.Text.Trim().Replace(",", "")) + (Double.Parse(dtSearch.Rows[0]["J_F_FBB"].ToString()) - Temp)).ToString();
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        #endregion



    }

}
