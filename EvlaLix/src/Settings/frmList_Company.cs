/*
 * Lists the companies in a grid and lets the user create, edit, delete, print or refresh them.
 * Load fetches the company table through Check_Buttons_Enable, binds it to the grid, and then
 * disables buttons for missing permissions. Delete, edit and double-click first check a permission
 * and then re-query tbl_Comp for the selected id, so a row that no longer exists is reported
 * instead of acted on. New and edit open frmCompanyy without waiting, and refresh re-runs Load.
 * The two DataTable fields are shared by these handlers and disposed when the form closes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FarsiMessageBox;
using ClassLayer;
using DataLayer;
using System.Data.SqlClient;
using ClassLayer.Amaliyat_Paye;
using ClassLayer.Settings;
using EvlaLix.Reports;
namespace EvlaLix.Settings
{
    public partial class frmList_Company : Form
    {
        /// <summary>
        /// Shared by the existence checks and by the delete. The delete sets _ID_tbl_Comp just
        /// before calling Delete.
        /// </summary>
        tbl_Comp_Class company_class = new tbl_Comp_Class();
        /// <summary>
        /// Reused for every delete log entry. Its description is cleared and rebuilt each time.
        /// </summary>
        tbl_Log_Class log_class = new tbl_Log_Class();
        /// <summary>
        /// Holds the company list last fetched. Check_Buttons_Enable replaces this instance, and
        /// both the grid binding and the print report read it.
        /// </summary>
        DataTable dtcompany = new DataTable();
        /// <summary>
        /// Holds the one-column result of the most recent existence check for the selected company
        /// id.
        /// </summary>
        DataTable dtSearch = new DataTable();
        public frmList_Company()
        {
            InitializeComponent();
        }
        private void frmList_Company_Load(object sender, EventArgs e)
        {
            try
            {
                // Keeps the grid to the designer columns, which are matched to table fields by
                // DataPropertyName.
                dg.AutoGenerateColumns = false;
                
                // Must run before the binding below, because it assigns a new DataTable to
                // dtcompany. Binding first would leave the grid on the previous table.
                Check_Buttons_Enable();
                dg.DataSource = dtcompany;
                // A null row means the user lacks this permission. These checks come after
                // Check_Buttons_Enable so they can switch off buttons it has just switched on.
                DataRow dr = GlobalVars.userr_class.GetUserPermission("itmCompany_Info_Save_Edit");
                if (dr == null)
                {
                    btnNew.Enabled = false;
                    btnEdit.Enabled = false;

                }
                // The print and export buttons share one permission, so losing it disables both.
                dr = GlobalVars.userr_class.GetUserPermission("itmList_Company_Print");
                if (dr == null)
                {
                    btnPrint_List.Enabled = false;
                    btnExport_Excel.Enabled = false;

                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void Check_Buttons_Enable()
        {
            // Reloads the company list for the current financial-year id and makes it the new
            // dtcompany. Edit, print and export are enabled only when at least one row comes back.
            // For example, zero rows disables all three, and one row enables them.
            dtcompany = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Comp", "Select1", 0, GlobalVars.Global_ID_tbl_SalMaly, "", "frmCompany_Info");
            if (dtcompany.Rows.Count > 0)
            {
                btnEdit.Enabled = true;
                btnPrint_List.Enabled = true;
                btnExport_Excel.Enabled = true;
            }
            else
            {
                btnEdit.Enabled = false;
                btnPrint_List.Enabled = false;
                btnExport_Excel.Enabled = false;
            }
        }
        /// <summary>
        /// Writes a 1-based row number into column 0 (clmRadif) whenever a cell is formatted. The
        /// row at index 4 shows 5, so numbering follows the grid's current row order.
        /// </summary>
        private void dg_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            dg.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;
        }
        private void dg_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Ignores clicks on the header row (RowIndex -1) and clicks on an empty grid.
            if (dg.Rows.Count <= 0 || e.RowIndex < 0) return;
            try
            {
                if (dg.Rows.Count > 0)
                {
                    // Deletion starts only when the selected cell is in the clmDel image column of
                    // the current row. Clicks in any other column do nothing here.
                    if (dg["clmDel", dg.CurrentRow.Index].Selected)
                    {

                        DataRow dr = GlobalVars.userr_class.GetUserPermission("itmCompany_Info_Del");
                        if (dr == null)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی حذف شرکت را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        // Re-reads the id from tbl_Comp. If another form has already removed the
                        // company, the user is told and nothing is deleted.
                        dtSearch = company_class.select("select ID_tbl_Comp from tbl_Comp where ID_tbl_Comp=" + int.Parse(dg["ID_tbl_Comp", dg.CurrentRow.Index].Value.ToString()));
                        if (dtSearch.Rows.Count <= 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".شرکت توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;

                        }
                        // Row 0 of GlobalVars.dtCompany is compared with the selected id, and a
                        // match blocks the delete. This stops the company currently in use from
                        // being removed.
                        if (int.Parse(GlobalVars.dtCompany.Rows[0]["ID_tbl_Comp"].ToString()) == int.Parse(dg["ID_tbl_Comp", dg.CurrentRow.Index].Value.ToString()))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".امکان حذف شرکت جاری وجود ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }

                        DialogResult res = MsgBox.ShowMessage(0, "شرکت مورد نظر حذف می شود آیا مطمئن هستید", "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                        // The deletion branch runs only when ShowMessage returns DialogResult.No.
                        // Any other result leaves the row untouched.
                        if (res == DialogResult.No)
                        {

                            SqlConnection con = new SqlConnection(GlobalVars.Master_ConnectionString);
                            con.Open();
                            company_class._ID_tbl_Comp = int.Parse(dg["ID_tbl_Comp", dg.CurrentRow.Index].Value.ToString());

                            // Deletes through company_class using the id assigned on the line
                            // above. That assignment must come first.
                            company_class.Delete();
                            log_class._Log_Description = "";
                            // The log text is built from the grid cells of the current row. This
                            // happens before the row is removed, because afterwards those values
                            // would no longer be reachable.
                            log_class._Log_Description += "*حذف شرکت*" + Environment.NewLine;
                            log_class._Log_Description += "نوع شرکت : " + dg["Type_Comp", dg.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                            log_class._Log_Description += "نام شرکت : " + dg["Name_Comp", dg.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                            log_class._Log_Description += "تاریخ : " + dg["Date_Comp", dg.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                            log_class._Log_Description += "کد اقتصادی : " + dg["Code_E_Comp", dg.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                            log_class._Log_Description += "شماره ثبت : " + dg["NSabt_Comp", dg.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                            log_class._Log_Description += "تلفن1 : " + dg["Tell1_Comp", dg.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                            log_class._Log_Description += "آدرس1 : " + dg["Address1_Comp", dg.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                            // The acting user's name is taken from row 0 of
                            // GlobalVars.dtPermissionUser.
                            log_class._Log_Description += "کاربر سیستم حذف کننده : " + GlobalVars.dtPermissionUser.Rows[0]["Username"].ToString() + Environment.NewLine;

                            log_class._Form_Name = "فرم لیست شرکت ها";
                            log_class.insert();
                            // Removes the clicked row from the grid so it disappears without a
                            // full reload.
                            DataGridViewRow RowToDelete = dg.Rows[e.RowIndex];
                            dg.Rows.Remove(RowToDelete);
                           
                            // Re-queries the database so the button states match the remaining
                            // number of companies. For example, deleting the last company disables
                            // edit, print and export.
                            Check_Buttons_Enable();
                        }
                    }


                }

            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

            }

        }

        private void dg_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dg.Rows.Count <= 0 || e.RowIndex < 0) return;
            try
            {

                if (dg.Rows.Count > 0)
                {
                    // Uses the same save/edit permission that Load uses for btnEdit, so
                    // double-click obeys the same rule as the button.
                    DataRow dr = GlobalVars.userr_class.GetUserPermission("itmCompany_Info_Save_Edit");
                    if (dr == null)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی ویرایش شرکت را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    dtSearch = company_class.select("select ID_tbl_Comp from tbl_Comp where ID_tbl_Comp=" + int.Parse(dg["ID_tbl_Comp", dg.CurrentRow.Index].Value.ToString()));
                    if (dtSearch.Rows.Count <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".شرکت توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;

                    }
                    // Opens the editor for the selected id. Show returns at once, so the refresh
                    // on the next line runs before any edit is saved.
                    frmCompanyy f = new frmCompanyy(int.Parse(dg["ID_tbl_Comp", dg.CurrentRow.Index].Value.ToString()));
                    f.Owner = Open_Forms.main_frm;
                    f.Show();
                    btnRefresh_Click(null, null);
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

            }
        }
        private void btnNew_Click(object sender, EventArgs e)
        {
            // Opens the editor with 0 in place of a company id. The reload below runs straight
            // away, not after the editor closes.
            frmCompanyy dialog = new frmCompanyy(0);
            dialog.Owner = Open_Forms.main_frm;
            dialog.Show();

            frmList_Company_Load(null, null);
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                // Does nothing on an empty grid. After that, it goes through the same permission
                // and existence checks as the double-click path.
                if (dg.Rows.Count > 0)
                {
                    DataRow dr = GlobalVars.userr_class.GetUserPermission("itmCompany_Info_Save_Edit");
                    if (dr == null)
                    {
                        MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی ویرایش شرکت را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    dtSearch = company_class.select("select ID_tbl_Comp from tbl_Comp where ID_tbl_Comp=" + int.Parse(dg["ID_tbl_Comp", dg.CurrentRow.Index].Value.ToString()));
                    if (dtSearch.Rows.Count <= 0)
                    {
                        MsgBox.ShowMessage(0, ".شرکت توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;

                    }
                    frmCompanyy dialog = new frmCompanyy(int.Parse(dg["ID_tbl_Comp", dg.CurrentRow.Index].Value.ToString()));
                    dialog.Owner = Open_Forms.main_frm;
                    // The editor is owned by the main form, not by this list. Because Show does
                    // not wait, the list refresh happens immediately.
                    dialog.Show();
                    btnRefresh_Click(null, null);

                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

            }
        }
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Refresh is a full re-run of Load: it re-queries, rebinds and re-applies permissions.
            frmList_Company_Load(null, null);
        }
        private void btnPrint_List_Click(object sender, EventArgs e)
        {
            try
            {
                // Passes the table loaded last to the report. If that table is empty, no report
                // opens.
                if (dtcompany.Rows.Count > 0)
                {
                    frmReport_Factor dialog = new frmReport_Factor(dtcompany, "لیست شرکت ها", "", "", "frmList_Company");
                    dialog.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        private void btnRefresh_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("بروز رسانی صفحه F5", btnRefresh);
        }
        private void btnExport_Excel_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("خروجی اکسل لیست شرکت ها Ctrl+E", btnExport_Excel);
        }

        private void btnPrint_List_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("چاپ لیست شرکت ها Ctrl+P", btnPrint_List);
        }
        /// <summary>
        /// KeyPreview is on, so this sees keys before the grid does. Escape is not part of the else
        /// chain below, so it is tested separately.
        /// </summary>
        private void frmList_Company_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.Escape)
                Close();
            // ModifierKeys must equal Control exactly, so Ctrl+Shift+N does not match. The edit,
            // export and print shortcuts fire only while their buttons are enabled.
            if (ModifierKeys == Keys.Control && e.KeyCode == Keys.N)
                btnNew_Click(null, null);
            else if (e.KeyCode == Keys.F6 && btnEdit.Enabled == true)
                btnEdit_Click(null, null);
            else if (e.KeyCode == Keys.F5)
                btnRefresh_Click(null, null);
            else if (ModifierKeys == Keys.Control && e.KeyCode == Keys.E && btnExport_Excel.Enabled == true)
                btnExport_Excel_Click(null, null);
            else if (ModifierKeys == Keys.Control && e.KeyCode == Keys.P && btnPrint_List.Enabled == true)
                btnPrint_List_Click(null, null);

        }
        /// <summary>
        /// Releases both shared tables. The form's DataTable fields are not used after it closes.
        /// </summary>
        private void frmList_Company_FormClosed(object sender, FormClosedEventArgs e)
        {
            dtcompany.Dispose();
            dtSearch.Dispose();
        }
    }
}
