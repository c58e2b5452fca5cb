/*
 * Shows the system's users, each joined to its tbl_TarafHesab row, in a read-only grid. The list
 * can be filtered live by username, home address or full name, with an optional date range, and
 * users can be added, edited, deleted, printed and exported to Excel. Every filter control's
 * change handler calls Search_Users, which builds a WHERE clause, stores it in
 * Where_Querey_In_Users and rebinds the grid; printing reuses that stored clause. Button states
 * follow two layers: whether any rows are present, then permission lookups through
 * GlobalVars.userr_class, which can only switch buttons off. Edit and delete query the database
 * again for the selected ID before acting.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ClassLayer;

namespace EvlaLix.Settings
{
    public partial class frlmList_Users : Form
    {
        /// <summary>
        /// Runs every select for this form and also carries the ID and Delete call used when
        /// removing a user.
        /// </summary>
        tbl_Users_Class user_class = new tbl_Users_Class();
        ShamsiDate Shamsi_Date = new ShamsiDate();
        ClassLayer.Amaliyat_Paye.tbl_Log_Class log_class = new ClassLayer.Amaliyat_Paye.tbl_Log_Class();

        /// <summary>
        /// Table the grid is bound to; it is replaced, not refilled, by Search_Users and
        /// Check_Buttons_Enable, so any binding must be set again after those calls.
        /// </summary>
        DataTable dtUsers = new DataTable();
        /// <summary>
        /// Scratch table reused for the user count, existence checks, the export query and the
        /// print data; it holds no state between actions.
        /// </summary>
        DataTable dtSearch = new DataTable();

        String Report_Query_English_Conditions = "";
        String Report_Query_Persian_Conditions = "";
        String Report_Date_Conditions = "";
        /// <summary>
        /// The filter from the last Search_Users run, or empty when no filter applies;
        /// btnPrint_List_Click reads it so the printout matches the grid.
        /// </summary>
        String Where_Querey_In_Users = "";

        public frlmList_Users()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Also used as the refresh routine by btnNew_Click, btnRefresh_Click and F5, so it must
        /// stay safe to call repeatedly with null arguments.
        /// </summary>
        private void frlmList_Users_Load(object sender, EventArgs e)
        {
            try
            {
                // Index 0 selects username search, so a fresh form searches that column.
                cmbSearch.SelectedIndex = 0;

                // Without this, binding a DataTable would add extra columns beside the designer
                // columns, which are matched by DataPropertyName.
                dg.AutoGenerateColumns = false;

                // Pre-fills the range start with today's date converted by ShamsiDate, so ticking
                // chkDate gives a starting bound in the same "####/##/##" form as the mask.
                TDate1.Text = Shamsi_Date.miladi_to_shamsi(DateTime.Now);

                // فعال کردن یا غیرفعال کردن دکمه ها
                Search_Users();

                // Binding must come after Search_Users, because that call replaces dtUsers
                // with a new table and an earlier binding would still point at the old one.
                dg.DataSource = dtUsers;

                // Counts every user, ignoring the current filter. A COUNT query with no GROUP BY
                // returns exactly one row, so Rows[0] exists even when the table is empty.
                dtSearch = user_class.select("select count(ID_tbl_Users) as Count from tbl_Users");
                LCount_Users.Text = dtSearch.Rows[0]["Count"].ToString();
            }
            catch (Exception Ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, Ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Reloads the full, unfiltered user list into dtUsers (newest ID first) and sets buttons
        /// from it. It does not rebind dg, so callers that need the grid to show the new table
        /// assign DataSource themselves.
        /// </summary>
        private void Check_Buttons_Enable()
        {
            dtUsers = user_class.select(@"select 
                                                 ID_tbl_Users,
                                                 Username,Permission,Date_User,
                                                 Name_TarafHesab,ChelPhone_TarafHesab, 
                                                 Address_Home_TarafHesab 
                                                 from tbl_Users                                                    
                                                 inner join tbl_TarafHesab on
                                                 tbl_Users.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                 ORDER BY ID_tbl_Users DESC");

            // Buttons first follow whether any rows exist; the permission checks below run
            // afterwards so a missing right always wins over a non-empty list.
            if (dtUsers.Rows.Count > 0)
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

            // دسترسی ها
            DataRow dr = GlobalVars.userr_class.GetUserPermission("itmNew_User_Save_Edit");
            // A null row means the current user lacks that right. New and Edit share
            // "itmNew_User_Save_Edit", and Print and Excel share "itmList_User_Print".
            if (dr == null)
            {
                btnNew.Enabled = false;
                btnEdit.Enabled = false;
            }
            dr = GlobalVars.userr_class.GetUserPermission("itmList_User_Print");
            if (dr == null)
            {
                btnPrint_List.Enabled = false;
                btnExport_Excel.Enabled = false;
            }
        }

        /// <summary>
        /// Builds an optional WHERE from the search text and date range, loads either the filtered
        /// or the full list into dtUsers and rebinds dg. For example, index 0 with text d'x gives
        /// "where Username LIKE N'%d''x%'"; ticking chkDate then appends " AND (Date_User BETWEEN
        /// N'…' AND N'…')".
        /// </summary>
        private void Search_Users()
        {
            try
            {
                Report_Query_English_Conditions = @"select ID_tbl_Users,
                                                 Username,Permission,Date_User,
                                                 Name_TarafHesab,ChelPhone_TarafHesab, 
                                                 Address_Home_TarafHesab 
                                                 from tbl_Users                                                    
                                                 inner join tbl_TarafHesab on
                                                 tbl_Users.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab ";
                // All filter strings are cleared at the start of each run, so a condition from an
                // earlier search never carries over.
                Report_Query_Persian_Conditions = "";
                Report_Date_Conditions = "";

                Where_Querey_In_Users = "";

                // Blank or whitespace-only text adds no text filter, so clearing the box returns
                // to the full list unless a date range is active.
                if (TSearch1.Text.Trim() != "")
                {
                    // Doubling single quotes keeps the text inside the N'...' literal; the trimmed
                    // text is used for the query and for the display string below.
                    string SearchText = TSearch1.Text.Trim().Replace("'", "''");
                    // The index selects the column: 0 is Username, 1 is Address_Home_TarafHesab, 2
                    // is Name_TarafHesab, matching the order of the cmbSearch items. An index
                    // outside these adds no text filter.
                    switch (cmbSearch.SelectedIndex)
                    {
                        case 0:
                            Where_Querey_In_Users = "where Username LIKE N'%" + SearchText + "%'";
                            Report_Query_Persian_Conditions = cmbSearch.Text + " : " + TSearch1.Text.Trim();
                            break;

                        case 1:
                            Where_Querey_In_Users = "where Address_Home_TarafHesab LIKE N'%" + SearchText + "%'";
                            Report_Query_Persian_Conditions = cmbSearch.Text + " : " + TSearch1.Text.Trim();
                            break;

                        case 2:
                            Where_Querey_In_Users = "where Name_TarafHesab LIKE N'%" + SearchText + "%'";
                            Report_Query_Persian_Conditions = cmbSearch.Text + " : " + TSearch1.Text.Trim();
                            break;
                    }
                }
                if (chkDate.Checked)
                {
                    // The range opens the WHERE clause when there is no text filter and is joined
                    // with AND otherwise. The masked text is compared as strings, which orders
                    // correctly only for full "####/##/##" values.
                    if (Where_Querey_In_Users == "") Where_Querey_In_Users = "where (Date_User BETWEEN N'" + TDate1.Text.Trim().Replace("'", "''") + "' AND N'" + TDate2.Text.Trim().Replace("'", "''") + "')";
                    else if (Where_Querey_In_Users != "") Where_Querey_In_Users = Where_Querey_In_Users + " AND (Date_User BETWEEN N'" + TDate1.Text.Trim().Replace("'", "''") + "' AND N'" + TDate2.Text.Trim().Replace("'", "''") + "')";

                    Report_Date_Conditions = "تاریخ : " + TDate1.Text + "تا : " + TDate2.Text;
                }


                // With no filter, Check_Buttons_Enable loads the full list and the search count
                // shows 0. The count therefore reports only filtered results.
                if (Where_Querey_In_Users == "")
                {
                    Check_Buttons_Enable();
                    lblTotal_Search.Text = "0";
                }
                else if (Where_Querey_In_Users != "")
                {
                    // The WHERE is appended to the join with no ORDER BY, unlike the unfiltered
                    // load, which sorts by ID descending.
                    Report_Query_English_Conditions = Report_Query_English_Conditions + Where_Querey_In_Users;

                    dtUsers = user_class.select(Report_Query_English_Conditions);

                    lblTotal_Search.Text = dtUsers.Rows.Count.ToString();
                }

                // Binding is set here for both branches, because either branch may have replaced
                // dtUsers with a new table.
                dg.DataSource = dtUsers;

                // فعال کردن یا غیرفعال کردن دکمه ها
                if (dtUsers.Rows.Count > 0)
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

                // دسترسی ها
                DataRow dr = GlobalVars.userr_class.GetUserPermission("itmNew_User_Save_Edit");
                // This repeats the permission rules of Check_Buttons_Enable. It is needed because
                // the filtered branch does not call that method, and it runs after the row-count
                // rule so it can override it.
                if (dr == null)
                {
                    btnNew.Enabled = false;
                    btnEdit.Enabled = false;
                }
                dr = GlobalVars.userr_class.GetUserPermission("itmList_User_Print");
                if (dr == null)
                {
                    btnPrint_List.Enabled = false;
                    btnExport_Excel.Enabled = false;
                }
            }
            catch (Exception Ex)
            {
                // Clearing the filter on failure makes Where_Querey_In_Users agree with the full
                // list reloaded next, so Print then uses dtUsers and not a broken clause.
                Where_Querey_In_Users = "";
                Report_Query_English_Conditions = "";
                Report_Query_Persian_Conditions = "";
                Report_Date_Conditions = "";

                // فعال کردن یا غیرفعال کردن دکمه ها
                Check_Buttons_Enable();

                dg.DataSource = dtUsers;
                lblTotal_Search.Text = "0";

                FarsiMessageBox.MsgBox.ShowMessage(0, Ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Clearing the text when the search column changes avoids applying old text to the new
        /// column. The resulting TextChanged triggers a new search.
        /// </summary>
        private void cmbSearch_SelectedIndexChanged(object sender, EventArgs e)
        {
            TSearch1.Text = "";
        }

        private void TSearch1_TextChanged(object sender, EventArgs e)
        {
            Search_Users();
        }

        /// <summary>
        /// Enables the two date boxes only while the range is active, then searches again so the
        /// range is added or removed at once.
        /// </summary>
        private void chkDate_CheckedChanged(object sender, EventArgs e)
        {
            if (chkDate.Checked)
            {
                TDate1.Enabled = true;
                TDate2.Enabled = true;
            }
            else
            {
                TDate1.Enabled = false;
                TDate2.Enabled = false;
            }

            Search_Users();
        }

        /// <summary>
        /// Each keystroke in either date box searches again, including on half-typed dates.
        /// </summary>
        private void TDate1_TextChanged(object sender, EventArgs e)
        {
            Search_Users();
        }

        private void TDate2_TextChanged(object sender, EventArgs e)
        {
            Search_Users();
        }

        private void dg_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Writes a 1-based row number into column 0 (clmRadif) as each cell is formatted; the
            // row at index 4 shows 5. Because it runs on every repaint, numbering follows display
            // position after sorting or row removal.
            dg.Rows[e.RowIndex].Cells[0].Value = (e.RowIndex + 1);
        }

        private void dg_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A header click gives RowIndex -1 and is ignored, as is a click on an empty grid.
            if (dg.Rows.Count > 0 && e.RowIndex >= 0)
            {
                try
                {

                    if (dg.Rows.Count > 0)
                    {
                        // حذف کاربر
                        if (dg["clmDel", dg.CurrentRow.Index].Selected == true)
                        {
                            // دسترسی حذف کاربر
                            DataRow dr = GlobalVars.userr_class.GetUserPermission("itmNew_User_Del");
                            if (dr == null)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی حذف کاربر را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }

                            // اگر کاربر حذف شده د راین فرم باشد
                            dtSearch = user_class.select("select ID_tbl_Users from tbl_Users where ID_tbl_Users=" + dg["ID_tbl_Users", dg.CurrentRow.Index].Value.ToString());
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }

                            // کاربر اصلی سیستم را نمی تونید حذف کنید
                            if (int.Parse(dg["ID_tbl_Users", dg.CurrentRow.Index].Value.ToString()) == 1)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر اصلی سیستم را نمی توانید حذف نمایید", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }

                            // کاربری که داخل سیستم است را نمی تونید حذف کنید
                            if (int.Parse(dg["ID_tbl_Users", dg.CurrentRow.Index].Value.ToString()) == int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString()))
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر وارد شده به سیستم را نمی توانید حذف نمایید", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }

                            DialogResult MyDialogResult = FarsiMessageBox.MsgBox.ShowMessage(0, "کاربر مورد نظر حذف می شود، آیا مطمئن هستید", "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                            if (MyDialogResult == DialogResult.No)
                            {
                                // حذف کاربر از دسترسی ها
                                tbl_UserPermission_Class up_class = new tbl_UserPermission_Class();
                                up_class._ID_tbl_Users = int.Parse(dg["ID_tbl_Users", dg.CurrentRow.Index].Value.ToString());
                                up_class.Delete();

                                // حذف کاربر از ساختار
                                user_class._ID_tbl_Users = int.Parse(dg["ID_tbl_Users", dg.CurrentRow.Index].Value.ToString());
                                user_class.Delete();
                                // نمایش تعداد کاربران سیستم
                                LCount_Users.Text = (long.Parse(LCount_Users.Text.Trim()) - 1).ToString();
                                lblTotal_Search.Text = "0";

                                // The log text reads username, date and full name from the current
                                // grid row, so it has to be built before that row is removed
                                // below.
                                log_class._Log_Description = "";
                                log_class._Log_Description += "*حذف کاربر سیستم*" + Environment.NewLine;
                                log_class._Log_Description += "نام کاربری : " + dg["Username", dg.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                                log_class._Log_Description += "تاریخ : " + dg["Date_User", dg.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                                log_class._Log_Description += "نام و نام خانوادگی : " + dg["Name_TarafHesab", dg.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                                log_class._Log_Description += "کاربر سیستم حذف کننده : " + GlobalVars.dtPermissionUser.Rows[0]["Username"].ToString() + Environment.NewLine;

                                log_class.insert();

                                // حذف ردیف از گرید
                                DataGridViewRow SelectedRow = dg.Rows[e.RowIndex];
                                // Removes the row from the grid locally; the grid is not reloaded
                                // from the database here.
                                dg.Rows.Remove(SelectedRow);

                                // Reloads dtUsers unfiltered and resets buttons, but dg stays
                                // bound to its current table.
                                Check_Buttons_Enable();
                            }
                        }
                    }
                }
                catch (Exception Ex)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, Ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                }
            }
        }

        /// <summary>
        /// Opens the edit form for the double-clicked row, after the same edit-permission and
        /// still-exists checks that btnEdit_Click performs.
        /// </summary>
        private void dg_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dg.Rows.Count > 0 && e.RowIndex >= 0)
            {
                try
                {
                    if (dg.Rows.Count > 0)
                    {
                        // دسترسی ویرایش
                        DataRow dr = GlobalVars.userr_class.GetUserPermission("itmNew_User_Save_Edit");
                        if (dr == null)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی ویرایش کاربر را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }

                        // اگر کاربر حذف شده د راین فرم باشد
                        dtSearch = user_class.select("select ID_tbl_Users from tbl_Users where ID_tbl_Users=" + dg["ID_tbl_Users", dg.CurrentRow.Index].Value.ToString());
                        if (dtSearch.Rows.Count <= 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }

                        // The form is shown modeless with the main form as owner, so this list is
                        // not refreshed when editing finishes; F5 or Refresh reloads it.
                        frmUsers fm = new frmUsers(int.Parse(dg["ID_tbl_Users", dg.CurrentRow.Index].Value.ToString()));
                        fm.Owner = Open_Forms.main_frm;
                        fm.Show();
                    }
                }
                catch (Exception ex)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                }
            }
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            // ID 0 opens frmUsers for a new user. Show returns at once, so the reload on the next
            // line runs while that form is still open.
            frmUsers fm = new frmUsers(0);
            fm.Owner = Open_Forms.main_frm;
            fm.Show();
            frlmList_Users_Load(null, null);
        }

        /// <summary>
        /// Edits the current row (dg.CurrentRow), not necessarily the clicked cell's row, after
        /// checking the edit right and that the user still exists.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                if (dg.Rows.Count > 0)
                {
                    // دسترسی ویرایش
                    DataRow dr = GlobalVars.userr_class.GetUserPermission("itmNew_User_Save_Edit");
                    if (dr == null)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی ویرایش کاربر را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    // اگر کاربر حذف شده د راین فرم باشد
                    dtSearch = user_class.select("select ID_tbl_Users from tbl_Users where ID_tbl_Users=" + dg["ID_tbl_Users", dg.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    frmUsers fm = new frmUsers(int.Parse(dg["ID_tbl_Users", dg.CurrentRow.Index].Value.ToString()));
                    fm.Owner = Open_Forms.main_frm;
                    fm.Show();
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            frlmList_Users_Load(null, null);
        }

        /// <summary>
        /// Exports all users through Excel interop, whatever the current filter, and includes the
        /// State_User column that the grid does not show. It needs Excel installed; the cursor is
        /// reset on both success and failure.
        /// </summary>
        private void btnExport_Excel_Click(object sender, EventArgs e)
        {
            try
            {
                // ایجاد و سربرگ بندی فایل اکسل
                System.Windows.Forms.SaveFileDialog saveDlg = new System.Windows.Forms.SaveFileDialog();
                saveDlg.FileName = "لیست کاربران سیستم.xls";
                saveDlg.Title = "انتخاب مسیر ذخیره فایل اکسل";
                saveDlg.Filter = "Excel File|*.xls";

                if (saveDlg.ShowDialog() == DialogResult.OK)
                {
                    this.Cursor = Cursors.WaitCursor;

                    Microsoft.Office.Interop.Excel._Application app = new
                    Microsoft.Office.Interop.Excel.Application();
                    Microsoft.Office.Interop.Excel._Workbook workbook = app.Workbooks.Add(Type.Missing);
                    Microsoft.Office.Interop.Excel._Worksheet worksheet = null;

                    app.Visible = false;
                    worksheet = workbook.ActiveSheet;
                    worksheet.Name = "Users List";

                    dtSearch = user_class.select(@"select 
                                                    Username,Permission,Date_User,State_User,
                                                    Name_TarafHesab,ChelPhone_TarafHesab, 
                                                    Address_Home_TarafHesab 
                                                    from tbl_Users                                                    
                                                    inner join tbl_TarafHesab on
                                                    tbl_Users.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                    ORDER BY ID_tbl_Users DESC");

                    // Row 1 holds the seven headers. Data starts at row 2 because Excel cells are
                    // 1-based, so the DataTable row at i=0 goes to sheet row 2.
                    worksheet.Cells[1, 1] = "نام کاربری";
                    worksheet.Cells[1, 2] = "نوع کاربر";
                    worksheet.Cells[1, 3] = "نام و نام خانوادگی";
                    worksheet.Cells[1, 4] = "تلفن همراه";
                    worksheet.Cells[1, 5] = "آدرس منزل";
                    worksheet.Cells[1, 6] = "تاریخ";
                    worksheet.Cells[1, 7] = "فعال";

                    for (int i = 0; i < dtSearch.Rows.Count; i++)
                    {
                        worksheet.Cells[i + 2, 1] = dtSearch.Rows[i]["Username"].ToString();
                        worksheet.Cells[i + 2, 2] = dtSearch.Rows[i]["Permission"].ToString();
                        worksheet.Cells[i + 2, 3] = dtSearch.Rows[i]["Name_TarafHesab"].ToString();
                        worksheet.Cells[i + 2, 4] = dtSearch.Rows[i]["ChelPhone_TarafHesab"].ToString();
                        worksheet.Cells[i + 2, 5] = dtSearch.Rows[i]["Address_Home_TarafHesab"].ToString();
                        worksheet.Cells[i + 2, 6] = dtSearch.Rows[i]["Date_User"].ToString();
                        worksheet.Cells[i + 2, 7] = dtSearch.Rows[i]["State_User"].ToString();
                    }

                    string FilePath = saveDlg.FileName;
                    // SaveAs writes to the path picked in the dialog, and Quit then closes the
                    // hidden Excel instance.
                    workbook.SaveAs(FilePath, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlExclusive, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                    app.Quit();
                    this.Cursor = Cursors.Default;
                    FarsiMessageBox.MsgBox.ShowMessage(0, "فایل با موفقیت ذخیره گردید", "ذخیره فایل", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void btnPrint_List_Click(object sender, EventArgs e)
        {
            try
            {
                // With no active filter, dtUsers already holds the full list. Otherwise the stored
                // WHERE is applied again to a fresh query, so the printout matches the last
                // search.
                if (Where_Querey_In_Users == "")
                {
                    dtSearch = dtUsers;
                }
                else
                {
                    String Q1 = @"select 
                                    ID_tbl_Users,
                                    Username,Permission,Date_User,
                                    Name_TarafHesab,ChelPhone_TarafHesab, 
                                    Address_Home_TarafHesab 
                                    from tbl_Users                                                    
                                    inner join tbl_TarafHesab on
                                    tbl_Users.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab " + Where_Querey_In_Users;

                    dtSearch = user_class.select(Q1);
                }

                // An empty result opens no report. The last argument names this form to
                // frmReport_Factor, and ShowDialog blocks until the report closes.
                if (dtSearch.Rows.Count > 0)
                {
                    Reports.frmReport_Factor fm = new Reports.frmReport_Factor(dtSearch, "لیست کاربران سیستم", "", "", "frlmList_Users");
                    fm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// The hover texts name the same shortcuts that frlmList_Users_KeyDown handles.
        /// </summary>
        private void btnRefresh_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("بروز رسانی صفحه F5", btnRefresh);
        }

        private void btnExport_Excel_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("خروجی اکسل لیست کاربران سیستم Ctrl+E", btnExport_Excel);
        }

        private void btnPrint_List_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("چاپ لیست کاربران سیستم Ctrl+P", btnPrint_List);
        }

        /// <summary>
        /// KeyPreview is set on the form, so these keys arrive here even while the grid has focus.
        /// Ctrl shortcuts need Ctrl alone (ModifierKeys == Keys.Control), and each action checks
        /// its button's Enabled state so keyboard use follows the same permission rules. F5 has no
        /// such check.
        /// </summary>
        private void frlmList_Users_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) Close();

            if (e.KeyCode == Keys.N && ModifierKeys == Keys.Control && btnNew.Enabled) btnNew_Click(null, null);
            else if (e.KeyCode == Keys.F6 && btnEdit.Enabled) btnEdit_Click(null, null);

            else if (e.KeyCode == Keys.F5) btnRefresh_Click(null, null);
            else if (e.KeyCode == Keys.E && ModifierKeys == Keys.Control && btnExport_Excel.Enabled) btnExport_Excel_Click(null, null);
            else if (e.KeyCode == Keys.P && ModifierKeys == Keys.Control && btnPrint_List.Enabled) btnPrint_List_Click(null, null);
        }

        /// <summary>
        /// Disposes whichever tables the two fields hold when the form closes; tables that were
        /// replaced earlier are not disposed here.
        /// </summary>
        private void frlmList_Users_FormClosed(object sender, FormClosedEventArgs e)
        {
            dtUsers.Dispose();
            dtSearch.Dispose();
        }
    }
}
