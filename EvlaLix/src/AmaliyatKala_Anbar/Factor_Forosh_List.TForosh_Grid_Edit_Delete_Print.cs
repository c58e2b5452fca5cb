/*
 * Runs the suspended-sales-invoice tab of the sales invoice list form. The handlers here open an
 * invoice for editing, format the money columns, delete an invoice along with its child records,
 * print it and recount the tab's totals. Every handler works on the grid's current row: it reads
 * the invoice ID from ID_tbl_FF_dgTForosh and scopes each query to
 * GlobalVars.Global_ID_tbl_SalMaly. The form fields dtSearch, Temp and str are reused as scratch
 * values by several handlers. The count and amount labels are kept in step by adding or
 * subtracting differences, so they hold plain numbers without separators.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ClassLayer;
using static ClassLayer.GlobalVars;


namespace EvlaLix.AmaliyatKala_Anbar

{
    public partial class Factor_Forosh_List : Form
    {
        #region Moshtarak

        /// <summary>
        /// Opens the editor for the double-clicked invoice, then reloads that invoice and patches
        /// the grid row and the amount label in place instead of rebinding the whole grid.
        /// </summary>
        private void dgTForosh_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A RowIndex of -1 means the header was double-clicked, and an empty grid has no
            // current row to read, so both cases return before any lookup.
            if (dgTForosh.Rows.Count <= 0 || e.RowIndex < 0) return;
            try
            {

                if (dgTForosh.Rows.Count > 0)
                {
                    // GetUserPermission returns null when the user lacks the edit permission key.
                    // In that case the handler stops before anything is read from the database.
                    DataRow dr = userr_class.GetUserPermission("itmFactor_Forosh_Edit");
                    if (dr == null)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی ویرایش فاکتور فروش را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    // Confirms the invoice still exists in the current fiscal year, because
                    // another form may have deleted it since the grid was filled.
                    dtSearch = da_class.select("select ID_tbl_FF from tbl_FF where ID_tbl_FF=" + long.Parse(dgTForosh["ID_tbl_FF_dgTForosh", dgTForosh.CurrentRow.Index].Value.ToString()).ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    if (dtSearch.Rows.Count <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".فاکتور فروش توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    // The editor receives the invoice ID and is owned by the main form. Show is
                    // modeless, so this handler keeps running as soon as the editor appears.
                    frmFactor_Forosh frm = new frmFactor_Forosh(long.Parse(dgTForosh["ID_tbl_FF_dgTForosh", dgTForosh.CurrentRow.Index].Value.ToString()));
                    frm.Owner = Open_Forms.main_frm;
                    frm.Show();
                    // Keeps the row's old total before the reload. Commas are stripped because the
                    // grid shows amounts with thousands separators.
                    Temp = double.Parse(dgTForosh["J_F_dgTForosh", dgTForosh.CurrentRow.Index].Value.ToString().Trim().Replace(",", ""));
                    str = "@AND(ID_tbl_FF=" + long.Parse(dgTForosh["ID_tbl_FF_dgTForosh", dgTForosh.CurrentRow.Index].Value.ToString()).ToString() + ")";
                    // str is a one-invoice filter passed to the List_TF action of Proc_tbl_FF, so
                    // the returned table should hold at most this invoice's current list row.
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF", "List_TF", 0, GlobalVars.Global_ID_tbl_SalMaly, str, "frmFactor_Forosh");
                    if (dtSearch.Rows.Count > 0)
                    {
                        // Resets the search-result count before either branch below runs.
                        lblTotal_Search_TForosh.Text = "0";
                        // If Spnd_F is now false, the invoice no longer belongs to the suspended
                        // list. In that case the labels are recounted from the database and the
                        // grid is rebound instead of being patched.
                        if (!(bool)dtSearch.Rows[0]["Spnd_F"])
                        {
                            // The suspended invoices of the current year are counted, as
                            // btnRefresh_TForosh_Click counts them.
                            dtSearch = Forosh_class.select("select count(ID_tbl_FF) as Count_Factor,iif(sum(J_F) is null ,0,sum(J_F)) as jam from tbl_FF where (Spnd_F='True') AND tbl_FF.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                            lblTotal_TForosh.Text = dtSearch.Rows[0]["Count_Factor"].ToString();
                            lblTotal_Search_TForosh.Text = "0";
                            lblMablagh_TForosh.Text = dtSearch.Rows[0]["jam"].ToString();
                            CheckButton_Enabled_Tab_TForosh();
                            dgTForosh.DataSource = dtFactor_TForosh;
                            return;
                        }
                        // Moves the amount label by the change in this invoice's total. For
                        // example, with a label of 1000000, an old total of 300 and a new J_F of
                        // 250, the label becomes 999950. When the two totals are equal, the label
                        // is left unchanged.
                        if (Temp > double.Parse(dtSearch.Rows[0]["J_F"].ToString()))
                            lblMablagh_TForosh.Text = (double.Parse(lblMablagh_TForosh.Text.Trim().Replace(",", "")) - (Temp - double.Parse(dtSearch.Rows[0]["J_F"].ToString()))).ToString();
                        else
                            if (Temp < double.Parse(dtSearch.Rows[0]["J_F"].ToString()))
                            lblMablagh_TForosh.Text = (double.Parse(lblMablagh_TForosh.Text.Trim().Replace(",", "")) + (double.Parse(dtSearch.Rows[0]["J_F"].ToString()) - Temp)).ToString();
                        // Copies the reloaded fields into the current row one cell at a time, so
                        // the row keeps its position and the running number in column 0.
                        dgTForosh["N_F_dgTForosh", dgTForosh.CurrentRow.Index].Value = dtSearch.Rows[0]["N_F"].ToString();
                        dgTForosh["Name_TarafHesab_dgTForosh", dgTForosh.CurrentRow.Index].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        dgTForosh["Tkh_A_F_dgTForosh", dgTForosh.CurrentRow.Index].Value = dtSearch.Rows[0]["Tkh_A_F"].ToString();
                        dgTForosh["J_F_dgTForosh", dgTForosh.CurrentRow.Index].Value = dtSearch.Rows[0]["J_F"].ToString();
                        dgTForosh["Dc_F_dgTForosh", dgTForosh.CurrentRow.Index].Value = dtSearch.Rows[0]["Dc_F"].ToString();
                        dgTForosh["Dt_F_dgTForosh", dgTForosh.CurrentRow.Index].Value = dtSearch.Rows[0]["Dt_F"].ToString();
                        dgTForosh["BG_F_dgTForosh", dgTForosh.CurrentRow.Index].Value = dtSearch.Rows[0]["BG_F"].ToString();
                        dgTForosh["Username_dgTForosh", dgTForosh.CurrentRow.Index].Value = dtSearch.Rows[0]["Username"].ToString();
                        dgTForosh["IS_PR_dgTForosh", dgTForosh.CurrentRow.Index].Value = dtSearch.Rows[0]["IS_PR"].ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as a total that does not parse as a number, is shown in a
                // warning box and leaves the grid as it was.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Runs for every cell the grid paints. It numbers the rows and turns the raw amounts into
        /// grouped display text without changing the stored cell values.
        /// </summary>
        private void dgTForosh_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // Writes a one-based row number into the first column on each formatting pass, so
                // the numbers follow the rows after a sort or a removal.
                dgTForosh.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;

                // Matches the cell's column against the three amount columns: Tkh_A_F, J_F and
                // BG_F.
                if (e.ColumnIndex == dgTForosh["Tkh_A_F_dgTForosh", e.RowIndex].ColumnIndex || e.ColumnIndex == dgTForosh["J_F_dgTForosh", e.RowIndex].ColumnIndex || e.ColumnIndex == dgTForosh["BG_F_dgTForosh", e.RowIndex].ColumnIndex)
                {
                    // Empty or null amounts are left blank. Otherwise 1234567 is shown as
                    // 1,234,567, and any fraction is rounded away by the "#,##0" pattern.
                    if (e.Value != null && e.Value.ToString() != String.Empty)
                        e.Value = (double.Parse(e.Value.ToString())).ToString("#,##0");
                }

            }
            catch (Exception ex)
            {
                // Text that double.Parse cannot read ends up here and shows a message box.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Does the same edit-and-sync work as the double-click handler, but acts on CurrentRow and
        /// has no header-row check.
        /// </summary>
        private void btnEdit_TForosh_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgTForosh.Rows.Count > 0)
                {
                    DataRow dr = userr_class.GetUserPermission("itmFactor_Forosh_Edit");
                    if (dr == null)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی ویرایش فاکتور فروش را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    // Runs the same existence check in the current fiscal year as the double-click
                    // path before opening the editor.
                    dtSearch = da_class.select("select ID_tbl_FF from tbl_FF where ID_tbl_FF=" + long.Parse(dgTForosh["ID_tbl_FF_dgTForosh", dgTForosh.CurrentRow.Index].Value.ToString()).ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    if (dtSearch.Rows.Count <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".فاکتور فروش توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    frmFactor_Forosh frm = new frmFactor_Forosh(long.Parse(dgTForosh["ID_tbl_FF_dgTForosh", dgTForosh.CurrentRow.Index].Value.ToString()));
                    frm.Owner = Open_Forms.main_frm;
                    frm.Show();
                    // Keeps the pre-edit total, with separators removed, so the change can be
                    // applied to the amount label after the reload.
                    Temp = double.Parse(dgTForosh["J_F_dgTForosh", dgTForosh.CurrentRow.Index].Value.ToString().Trim().Replace(",", ""));
                    str = "@AND(ID_tbl_FF=" + long.Parse(dgTForosh["ID_tbl_FF_dgTForosh", dgTForosh.CurrentRow.Index].Value.ToString()).ToString() + ")";
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF", "List_TF", 0, GlobalVars.Global_ID_tbl_SalMaly, str, "frmFactor_Forosh");
                    if (dtSearch.Rows.Count > 0)
                    {
                        // An invoice that is no longer suspended sends the tab back to a full
                        // recount and rebind, as in the double-click handler.
                        if (!(bool)dtSearch.Rows[0]["Spnd_F"])
                        {
                            dtSearch = Forosh_class.select("select count(ID_tbl_FF) as Count_Factor,iif(sum(J_F) is null ,0,sum(J_F)) as jam from tbl_FF where (Spnd_F='True') AND tbl_FF.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                            lblTotal_TForosh.Text = dtSearch.Rows[0]["Count_Factor"].ToString();
                            lblTotal_Search_TForosh.Text = "0";
                            lblMablagh_TForosh.Text = dtSearch.Rows[0]["jam"].ToString();
                            CheckButton_Enabled_Tab_TForosh();
                            dgTForosh.DataSource = dtFactor_TForosh;
                            return;
                        }
                        // Adds or subtracts only the difference between the old and new totals. No
                        // label change is made when they are equal.
                        if (Temp > double.Parse(dtSearch.Rows[0]["J_F"].ToString()))
                            lblMablagh_TForosh.Text = (double.Parse(lblMablagh_TForosh.Text.Trim().Replace(",", "")) - (Temp - double.Parse(dtSearch.Rows[0]["J_F"].ToString()))).ToString();
                        else
                            if (Temp < double.Parse(dtSearch.Rows[0]["J_F"].ToString()))
                            lblMablagh_TForosh.Text = (double.Parse(lblMablagh_TForosh.Text.Trim().Replace(",", "")) + (double.Parse(dtSearch.Rows[0]["J_F"].ToString()) - Temp)).ToString();
                        // Overwrites the current row's cells with the reloaded values, including
                        // the printed flag IS_PR.
                        dgTForosh["N_F_dgTForosh", dgTForosh.CurrentRow.Index].Value = dtSearch.Rows[0]["N_F"].ToString();
                        dgTForosh["Name_TarafHesab_dgTForosh", dgTForosh.CurrentRow.Index].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        dgTForosh["Tkh_A_F_dgTForosh", dgTForosh.CurrentRow.Index].Value = dtSearch.Rows[0]["Tkh_A_F"].ToString();
                        dgTForosh["J_F_dgTForosh", dgTForosh.CurrentRow.Index].Value = dtSearch.Rows[0]["J_F"].ToString();
                        dgTForosh["Dc_F_dgTForosh", dgTForosh.CurrentRow.Index].Value = dtSearch.Rows[0]["Dc_F"].ToString();
                        dgTForosh["Dt_F_dgTForosh", dgTForosh.CurrentRow.Index].Value = dtSearch.Rows[0]["Dt_F"].ToString();
                        dgTForosh["BG_F_dgTForosh", dgTForosh.CurrentRow.Index].Value = dtSearch.Rows[0]["BG_F"].ToString();
                        dgTForosh["Username_dgTForosh", dgTForosh.CurrentRow.Index].Value = dtSearch.Rows[0]["Username"].ToString();
                        dgTForosh["IS_PR_dgTForosh", dgTForosh.CurrentRow.Index].Value = dtSearch.Rows[0]["IS_PR"].ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Deletes the current suspended invoice and everything filed under it, then updates the
        /// labels, writes a log entry and removes the grid row.
        /// </summary>
        private void btnDel_TForosh_Click(object sender, EventArgs e)
        {
            if (dgTForosh.Rows.Count <= 0) return;
            try
            {
                if (dgTForosh.Rows.Count <= 0) return;

                // A voucher of type Ekhtetamye in the current fiscal year blocks deletion, and the
                // user is told the fiscal year is closed.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "Factor_Forosh_List");
                if (dtSearch.Rows.Count > 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".سال مالی بسته شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // A voucher of type Bastan_HesabHaye_Sod_Zyany also blocks deletion, because the
                // profit-and-loss accounts have already been closed.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "Factor_Forosh_List");
                if (dtSearch.Rows.Count > 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".عملیات بستن حساب های سود و زیانی صورت گرفته است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // The delete permission is checked only after both voucher checks pass.
                DataRow dr = userr_class.GetUserPermission("itmFactor_Forosh_Del");
                if (dr == null)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی حذف فاکتور فروش را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // Deletion goes ahead only when the dialog returns DialogResult.No. Button2 is the
                // default button.
                DialogResult g = FarsiMessageBox.MsgBox.ShowMessage(0, "فاکتور فروش تعلیق شده حذف می شود آیا مطمئن هستید", "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (g == DialogResult.No)
                {
                    #region Remove Row From DataGridView
                    // Holds on to the row object so it can be removed at the end, after its cells
                    // have been read for the log.
                    DataGridViewRow m = dgTForosh.Rows[dgTForosh.CurrentRow.Index];
                    #endregion
                    #region Search Kala
                    long id = long.Parse(dgTForosh["ID_tbl_FF_dgTForosh", dgTForosh.CurrentRow.Index].Value.ToString());
                    DataTable dtss = new DataTable();
                    // Reads the item lines with quantity, name and unit price before they are
                    // deleted, ordered by line ID, so the log can list them.
                    dtss = Forosh_class.select("select Tedad,Name_Kala,Fi_Ba_Haz \r\n" +
                                                                "from tbl_F_Aglm\r\n" +
                                                                "inner join tbl_Kala on tbl_F_Aglm.ID_tbl_Kala=tbl_Kala.ID_tbl_Kala\r\n" +
                                                                "where tbl_F_Aglm.ID_tbl_F=" + id.ToString() + " AND tbl_F_Aglm.Type_tbl_F=N'tbl_FF'\r\n" +
                                                                "AND tbl_F_Aglm.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + " order by ID_tbl_F_Aglm asc");
                    #endregion
                    #region Update Factor Pish
                    // Looks for a pre-invoice that was converted into this invoice. Only the first
                    // match, Rows[0], is used below.
                    dtSearch = Pish_Factor_Forosh.select("select ID_tbl_PF from tbl_PF \r\n" +
                          "where  ID_tbl_FF=" + id.ToString() + " AND tbl_PF.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        // Clears the pre-invoice's link to this invoice and its number, and sets
                        // its conversion status text. Convert_PishFactor_To_Factor_Forosh then
                        // saves these values.
                        Pish_Factor_Forosh._ID_tbl_PF = long.Parse(dtSearch.Rows[0]["ID_tbl_PF"].ToString());
                        Pish_Factor_Forosh._ID_tbl_FF = 0;
                        Pish_Factor_Forosh._N_F = 0;
                        Pish_Factor_Forosh._C_To_F_P = "تبدیل نشده";
                        Pish_Factor_Forosh.Convert_PishFactor_To_Factor_Forosh();

                        DataTable dtt = new DataTable();
                        // Every expense row filed under this invoice is re-pointed to the
                        // pre-invoice, with its type switched to tbl_PF.
                        dtt = hazine_class.select("select ID_tbl_Haz_F from tbl_Haz_F \r\n" +
                                                                    "where  ID_tbl_F=" + id.ToString() + "AND  Type_tbl_F=N'tbl_FF' AND tbl_Haz_F.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                        for (int i = 0; i < dtt.Rows.Count; i++)
                        {
                            hazine_class._ID_tbl_Haz_F = long.Parse(dtt.Rows[i]["ID_tbl_Haz_F"].ToString());
                            hazine_class._ID_tbl_F = long.Parse(dtSearch.Rows[0]["ID_tbl_PF"].ToString());
                            hazine_class._Type_tbl_F = "tbl_PF";
                            hazine_class.Update_ID_tbl_F_And_Type_tbl_F();

                        }
                        // Attached file rows are moved in the same way. This query filters by
                        // invoice and type only, not by fiscal year.
                        dtt = hazine_class.select("select ID_tbl_Files_F from tbl_Files_F \r\n" +
                                        "where  ID_tbl_F=" + id.ToString() + "AND  Type_tbl_F=N'tbl_FF'");
                        for (int i = 0; i < dtt.Rows.Count; i++)
                        {
                            files_Factor_class._ID_tbl_Files_F = long.Parse(dtt.Rows[i]["ID_tbl_Files_F"].ToString());
                            files_Factor_class._ID_tbl_F = long.Parse(dtSearch.Rows[0]["ID_tbl_PF"].ToString());
                            files_Factor_class._Type_tbl_F = "tbl_PF";
                            files_Factor_class.update_ID_tbl_F_And_Type_tbl_F();
                        }
                    }
                    #endregion
                    // Child rows go first and the invoice header last. Expenses and files already
                    // moved to tbl_PF are not matched by these tbl_FF deletes, so they survive
                    // with the pre-invoice.
                    Aglam_Factor_class._ID_tbl_F = id;
                    Aglam_Factor_class._Type_tbl_F = "tbl_FF";
                    Aglam_Factor_class.Delete_BY_ID_And_Type_tbl_Factor();

                    files_Factor_class._ID_tbl_F = id;
                    files_Factor_class._Type_tbl_F = "tbl_FF";
                    files_Factor_class.delete_By_ID_And_Type_tbl_F();


                    hazine_class._ID_tbl_F = id;
                    hazine_class._Type_tbl_F = "tbl_FF";
                    hazine_class.Delete_BY_ID_Type_tbl_Factor();


                    Forosh_class._ID_tbl_FF = id;
                    Forosh_class.Delete_ID_tbl_FF();



                    // Updates the labels by subtraction instead of requerying. For example, a
                    // total label of 500000 and a row amount of 120,000 leave 380000. The label
                    // text itself is parsed without stripping commas.
                    lblTotal_TForosh.Text = (long.Parse(lblTotal_TForosh.Text.Trim()) - 1).ToString();
                    lblTotal_Search_TForosh.Text = "0";
                    lblMablagh_TForosh.Text = (double.Parse(lblMablagh_TForosh.Text.Trim()) - double.Parse(dgTForosh["J_F_dgTForosh", dgTForosh.CurrentRow.Index].Value.ToString().Replace(",", ""))).ToString();

                    // The log text is built from the grid row, so it has to be assembled before
                    // Rows.Remove(m) takes that row away.
                    log_class._Log_Description = "";
                    log_class._Log_Description += "*حذف فاکتور فروش تعلیق شده*" + Environment.NewLine;
                    log_class._Log_Description += "شماره فاکتور  : " + dgTForosh["N_F_dgTForosh", dgTForosh.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                    log_class._Log_Description += "طرف حساب  : " + dgTForosh["Name_TarafHesab_dgTForosh", dgTForosh.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                    log_class._Log_Description += "تاریخ  : " + dgTForosh["Dt_F_dgTForosh", dgTForosh.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                    log_class._Log_Description += "مبلغ  : " + dgTForosh["J_F_dgTForosh", dgTForosh.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                    log_class._Log_Description += "کاربر سیستم ثبت کننده  : " + dgTForosh["Username_dgTForosh", dgTForosh.CurrentRow.Index].Value.ToString() + Environment.NewLine;

                    string dscpp = "";
                    // Appends one fragment per item line read earlier, giving the name, quantity
                    // and unit price. If the invoice had no lines, nothing is added.
                    for (int i = 0; i < dtss.Rows.Count; i++)
                    {
                        dscpp += dtss.Rows[i]["Name_Kala"].ToString() + " " + dtss.Rows[i]["Tedad"].ToString() + "عدد " + dtss.Rows[i]["Fi_Ba_Haz"].ToString() + "مبلغ _ ";
                    }
                    log_class._Log_Description += dscpp;
                    log_class._Form_Name = "فرم لیست فاکتور فروش";
                    // The log row is inserted only after all the deletes have returned without
                    // throwing.
                    log_class.insert();
                    // Removing the row fires CellFormatting again, which renumbers the remaining
                    // rows. CheckButton_Enabled_Tab_TForosh then updates the buttons for the new
                    // row count.
                    dgTForosh.Rows.Remove(m);
                    CheckButton_Enabled_Tab_TForosh();
                }
            }
            catch (Exception ex)
            {
                // If an exception is thrown partway through, the steps already done stay done, and
                // the labels and grid row stay as they were at that point.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /*
        چاپ فاکتور فروش تعلیق
        */
        void Printt_Tf(int indexx)
        {
            // Prints the current invoice. indexx comes from the print menu item that was clicked:
            // 1 selects the A4 report layout and 3 the A5 layout.
            try
            {

                if (dgTForosh.Rows.Count <= 0) return;
                // Prints only rows with a positive invoice ID.
                if (long.Parse(dgTForosh["ID_tbl_FF_dgTForosh", dgTForosh.CurrentRow.Index].Value.ToString()) > 0)
                {

                    // Report_Print_F returns the header and line data that the report binds to,
                    // filtered to this one invoice.
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF", "Report_Print_F", 0, GlobalVars.Global_ID_tbl_SalMaly, "and tbl_FF.ID_tbl_FF=" + dgTForosh["ID_tbl_FF_dgTForosh", dgTForosh.CurrentRow.Index].Value.ToString(), "frmFactor_Forosh");
                    if (indexx == 1)
                    {
                        // textBox1 is used as scratch space. The amount is turned into words by
                        // num2str, and the currency word is appended for the report's
                        // amount-in-words field.
                        textBox1.Text = dgTForosh["J_F_dgTForosh", dgTForosh.CurrentRow.Index].Value.ToString();
                        textBox1.Text = Number_To_Harf_class.num2str(double.Parse(textBox1.Text.Trim()).ToString());
                        textBox1.Text += "ریال";
                        // Arguments are the data, the report title, an empty third string, the
                        // amount in words and the layout name. ShowDialog blocks until the preview
                        // closes.
                        Reports.frmReport_Factor frm = new Reports.frmReport_Factor(dtSearch, "چاپ فاکتور فروش تعلیق شده", "", textBox1.Text, "Factor_TForosh_A4_11");
                        frm.ShowDialog();

                    }
                    else
                        if (indexx == 3)
                    {
                        textBox1.Text = dgTForosh["J_F_dgTForosh", dgTForosh.CurrentRow.Index].Value.ToString();
                        textBox1.Text = Number_To_Harf_class.num2str(double.Parse(textBox1.Text.Trim()).ToString());
                        textBox1.Text += "ریال";
                        // Same as the A4 branch except for the layout name.
                        Reports.frmReport_Factor frm = new Reports.frmReport_Factor(dtSearch, "چاپ فاکتور فروش تعلیق شده", "", textBox1.Text, "Factor_TForosh_A5_1");
                        frm.ShowDialog();

                    }

                }
            }
            catch (Exception ex)
            {
                // Parse failures on the ID or the amount, and any report error, end up in this
                // warning box.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Each print menu item calls Printt_Tf with its own number, 1 to 4.
        /// </summary>
        private void p_Print_Tf1_Click(object sender, EventArgs e)
        {
            Printt_Tf(1);
        }
        private void p_Print_Tf2_Click(object sender, EventArgs e)
        {
            Printt_Tf(2);
        }
        private void p_Print_Tf3_Click(object sender, EventArgs e)
        {
            Printt_Tf(3);
        }
        private void p_Print_Tf4_Click(object sender, EventArgs e)
        {
            Printt_Tf(4);
        }


        /// <summary>
        /// Rebinds the grid and recounts the invoices with Spnd_F='True' in the current fiscal
        /// year. iif turns the null sum of an empty set into 0, so "jam" is always a number.
        /// </summary>
        private void btnRefresh_TForosh_Click(object sender, EventArgs e)
        {
            // The button states are refreshed before the grid is rebound to the form's
            // dtFactor_TForosh table.
            CheckButton_Enabled_Tab_TForosh();
            dgTForosh.DataSource = dtFactor_TForosh;
            // Clears the text of any search conditions, so the next report carries no leftover
            // filter description.
            Report_Query_Persian_Conditions = "";


            dtSearch = Forosh_class.select("select count(ID_tbl_FF) as Count_Factor,iif(sum(J_F) is null ,0,sum(J_F)) as jam from tbl_FF \r\n" +
                                            "where Spnd_F='True'\r\n"+
                                           "AND tbl_FF.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
            // The query always returns exactly one row, so Rows[0] exists even when no invoice is
            // suspended. In that case both labels show 0.
            lblTotal_TForosh.Text = dtSearch.Rows[0]["Count_Factor"].ToString();
            lblTotal_Search_TForosh.Text = "0";
            lblMablagh_TForosh.Text = dtSearch.Rows[0]["jam"].ToString();
        }

        #endregion
    }
}
