/*
 * Shows the current fiscal year's activity log, with each row joined to its user name, in a grid
 * and narrows it as filters change. Every filter control's change event leads to Search_Log, which
 * builds a WHERE clause from the text search, user and date filters and reloads the shared
 * DataTable dt; with no filter active, Check_Buttons_Enable reloads the newest 300 rows instead.
 * The flag This_Page_Load_First blocks these reloads while Load or Refresh is still setting
 * controls. Print reuses the WHERE text and readable condition summary left by the last search,
 * and Excel export reuses dt.
 */
using ClassLayer;
using System;
using System.Data;
using System.Windows.Forms;
using ClassLayer.Amaliyat_Paye;
using FarsiMessageBox;
using EvlaLix.Settings;

namespace EvlaLix.Reports
{
    public partial class frmReport_User1 : Form
    {
        ShamsiDate Shamsi_Date = new ShamsiDate();
        tbl_Log_Class log_class = new tbl_Log_Class();
        /// <summary>
        /// Rows currently bound to the grid; each search or default reload replaces this object,
        /// and Excel export reads it directly.
        /// </summary>
        DataTable dt = new DataTable();
        /// <summary>
        /// Scratch table shared by the total-count query and the print query.
        /// </summary>
        DataTable dt1 = new DataTable();
        DataTable dtUsers = new DataTable();
        /// <summary>
        /// Full SQL of the last filtered search, rebuilt from scratch on every Search_Log call.
        /// </summary>
        string Report_Query_English_Conditions = "";
        /// <summary>
        /// Readable summary of the active filters, passed to the print report as its condition
        /// text.
        /// </summary>
        string Report_Query_Persian_Conditions = "";
        /// <summary>
        /// WHERE clause of the active filters, empty when none is set; print checks for empty to
        /// choose its default query.
        /// </summary>
        string Where_Querey_In_Log = "";
        /// <summary>
        /// True until Load finishes and again after close; while true, Search_Log and
        /// Check_Buttons_Enable return at once, so change events raised while controls are being
        /// set run no queries.
        /// </summary>
        bool This_Page_Load_First = true;

        public frmReport_User1()
        {
            InitializeComponent();
        }

        private void frmReport_User1_Load(object sender, EventArgs e)
        {
            try
            {
                // Setting the index raises cmbSearch_SelectedIndexChanged, which clears TSearch1
                // and so calls Search_Log; the flag is still true, so no query runs.
                cmbSearch.SelectedIndex = 0;
                dg.AutoGenerateColumns = false;
                // Fills the start date with today's Shamsi date; the date filter stays off until
                // chkDate is ticked.
                TDate1.Text = Shamsi_Date.miladi_to_shamsi(DateTime.Now);

                // COUNT without GROUP BY always returns exactly one row, so Rows[0] exists even
                // when the year has no log rows.
                dt1 = log_class.select("select count(ID_tbl_Log) as Count from tbl_Log where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                lblCount.Text= dt1.Rows[0]["Count"].ToString();

                Load_Cmb_User();

                // The flag must be cleared before Check_Buttons_Enable, or it would return without
                // loading the default rows.
                This_Page_Load_First = false;
                Check_Buttons_Enable();
                dg.DataSource = dt;

              // A null row is taken as lacking the permission; the delete button is then disabled,
              // and the Ctrl+E branch for it also checks Enabled.
              DataRow d = GlobalVars.userr_class.GetUserPermission("itmDelete_Log_Users");
                if (d == null) //چک کردن اینکه مجوز دسترسی به فرم حذف لاگ داده شده است یا خیر
                    btnDel_Log.Enabled = false;
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

            }
        }
        /// <summary>
        /// Reloads dt with the newest 300 log rows of the current fiscal year, highest ID first,
        /// and resets the search count to 0. It does not rebind the grid, so callers set
        /// dg.DataSource afterwards.
        /// </summary>
        void Check_Buttons_Enable()
        {

            if (This_Page_Load_First) return;
            dt = log_class.select(@"select top(300) tbl_Log.*,tbl_Users.Username
                                    from tbl_Log
                                    inner join tbl_Users on
                                    tbl_Log.ID_tbl_Users=tbl_Users.ID_tbl_Users
                       where tbl_Log.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly + "  ORDER BY ID_tbl_Log DESC");
                                lblTotal_Search.Text = "0";


        }
        /// <summary>
        /// Binds every user; the list shows Username while SelectedValue gives ID_tbl_Users, which
        /// Search_Log parses as an int. With no users, setting SelectedIndex to 0 throws and the
        /// catch shows the message.
        /// </summary>
        void Load_Cmb_User()
        {
            try
            {
                dtUsers = log_class.select("SELECT Username,ID_tbl_Users from tbl_Users");
                cmbUser.DataSource = dtUsers;
                cmbUser.DisplayMember = "Username";
                cmbUser.ValueMember = "ID_tbl_Users";
                cmbUser.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

            }
        }
        /// <summary>
        /// Each active filter adds one condition: the first starts with "where", later ones are
        /// joined with " AND ". For example, text abc on the form-name column with user 5 ticked
        /// gives "where Form_Name LIKE N'%abc%' AND (tbl_Log.ID_tbl_Users=5)", then the fiscal-year
        /// condition and ordering are added. Unlike the default load, a filtered query has no
        /// top(300) limit.
        /// </summary>
        void Search_Log()
        {
            if (This_Page_Load_First) return;
            try
            {
                Report_Query_English_Conditions = @"select tbl_Log.*,tbl_Users.Username
                                                    from tbl_Log
                                                    inner join tbl_Users on
                                                    tbl_Log.ID_tbl_Users=tbl_Users.ID_tbl_Users ";
                Report_Query_Persian_Conditions = "";
                Where_Querey_In_Log = "";

                //بخش های جستجو بررسی میشود

                if (TSearch1.Text.Trim() != "")
                {
                    // Single quotes are doubled so they stay inside the SQL string literal, e.g.
                    // O'Neil becomes O''Neil.
                    string search_Text = TSearch1.Text.Trim().Replace("'", "''");

                    switch (cmbSearch.SelectedIndex)
                    {
                        case 0:
                            Where_Querey_In_Log = @"where Computer_Name LIKE '%" + search_Text + "%'";
                            // The summary keeps the typed text without the quote doubling.
                            Report_Query_Persian_Conditions = cmbSearch.Text + " : " + TSearch1.Text.Trim();
                            break;
                        case 1:
                            Where_Querey_In_Log = @"where Form_Name LIKE N'%" + search_Text + "%'";
                            Report_Query_Persian_Conditions = cmbSearch.Text + " : " + TSearch1.Text.Trim();
                            break;
                        case 2:
                            Where_Querey_In_Log = @"where Log_Description LIKE N'%" + search_Text + "%'";
                            Report_Query_Persian_Conditions = cmbSearch.Text + " : " + TSearch1.Text.Trim();
                            break;

                    }
                }



                //بر اساس کاربر سیستم
                if (chkUser.Checked == true)
                {
                    if (Where_Querey_In_Log == "")
                    {
                        // SelectedValue is the user's ID from ValueMember.
                        Where_Querey_In_Log = @"where (tbl_Log.ID_tbl_Users=" + int.Parse(cmbUser.SelectedValue.ToString()) + ")";
                        Report_Query_Persian_Conditions = "کاربر سیستم : " + cmbUser.Text;
                    }

                    else if (Where_Querey_In_Log != "")
                    {
                        Where_Querey_In_Log = Where_Querey_In_Log + " AND (tbl_Log.ID_tbl_Users=" + int.Parse(cmbUser.SelectedValue.ToString()) + ")";
                        Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + "  -  کاربر سیستم : " + cmbUser.Text;
                    }
                }

                //بر اساس تاریخ
                if (chkDate.Checked == true)
                {
                    if (Where_Querey_In_Log == "")
                    {
                        // The masked text is fixed-width, zero-padded year/month/day, so string
                        // comparison with BETWEEN follows date order; both ends are inclusive.
                        Where_Querey_In_Log = @"where (Log_Date BETWEEN N'" + TDate1.Text.Trim() + "' AND N'" + TDate2.Text.Trim() + "')";
                        Report_Query_Persian_Conditions = " تاریخ عملیات از : " + TDate1.Text + " تا : " + TDate2.Text;
                    }

                    else if (Where_Querey_In_Log != "")
                    {
                        Where_Querey_In_Log = Where_Querey_In_Log + " AND (Log_Date BETWEEN N'" + TDate1.Text.Trim() + "' AND N'" + TDate2.Text.Trim() + "')";
                        Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + "  -   تاریخ عملیات از : " + TDate1.Text + " تا : " + TDate2.Text;
                    }
                }

                // No active filter: fall back to the default 300 rows and show a search count of
                // 0.
                if (Where_Querey_In_Log == "")
                {
                    Check_Buttons_Enable();
                    lblTotal_Search.Text = "0";
                }
                else if (Where_Querey_In_Log != "")
                {
                    // The fiscal-year condition is always appended after the user's filters, so
                    // results never cross fiscal years.
                    Report_Query_English_Conditions = Report_Query_English_Conditions + Where_Querey_In_Log +
                                                      " AND tbl_Log.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly;
                    Report_Query_English_Conditions = Report_Query_English_Conditions + @" order by ID_tbl_Log desc";
                    dt = log_class.select(Report_Query_English_Conditions);
                    lblTotal_Search.Text = dt.Rows.Count.ToString();
                }
                // Rebinding is needed because both branches replace dt with a new object rather
                // than filling the bound one.
                dg.DataSource = dt;
            }
            catch (Exception ex)
            {
                // After a failure, such as a query error, the filters are cleared so print does
                // not reuse a half-built clause, and the default rows are shown.
                Where_Querey_In_Log = "";
                Report_Query_English_Conditions = "";
                Report_Query_Persian_Conditions = "";

                Check_Buttons_Enable();
                dg.DataSource = dt;
                lblTotal_Search.Text = "0";
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

            }
        }

        /// <summary>
        /// Clearing the text raises TSearch1_TextChanged, which re-runs the search without the old
        /// text.
        /// </summary>
        private void cmbSearch_SelectedIndexChanged(object sender, EventArgs e)
        {
            TSearch1.Text = "";
        }

        private void TSearch1_TextChanged(object sender, EventArgs e)
        {
            // Runs a database query on every keystroke.
            Search_Log();
        }

        /// <summary>
        /// The user combo is usable only while its filter is ticked; the search re-runs either way
        /// to add or drop the condition.
        /// </summary>
        private void chkUser_CheckedChanged(object sender, EventArgs e)
        {
            if (chkUser.Checked == true)
                cmbUser.Enabled = true;
            else cmbUser.Enabled = false;
            Search_Log();
        }

        private void cmbUser_SelectedIndexChanged(object sender, EventArgs e)
        {
            Search_Log();

        }

        /// <summary>
        /// Both date boxes follow the checkbox, and the search re-runs to add or drop the date
        /// range.
        /// </summary>
        private void chkDate_CheckedChanged(object sender, EventArgs e)
        {
            if (chkDate.Checked == true)
            {
                TDate1.Enabled = true;
                TDate2.Enabled = true;
            }
            else
            {
                TDate1.Enabled = false;
                TDate2.Enabled = false;
            }
            Search_Log();
        }

        private void TDate1_TextChanged(object sender, EventArgs e)
        {
            // Each edit of a masked date box re-runs the search, including while a date is only
            // partly typed.
            Search_Log();
        }

        private void TDate2_TextChanged(object sender, EventArgs e)
        {
            Search_Log();
        }

        /// <summary>
        /// Numbers rows by display position, e.g. the third row shows 3, so numbering stays correct
        /// after each rebind.
        /// </summary>
        private void dg_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            //جهت شماره ردیف ستون جدول بانک
            dg.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;
        }      

        private void btnDel_Log_Click(object sender, EventArgs e)
        {
            // The dialog is modal; the grid keeps its rows until Refresh or a new search reloads
            // them.
            frmDelete_Log_Users LogDialog = new frmDelete_Log_Users();
            LogDialog.ShowDialog();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // With the flag set, clearing the text and unticking the boxes raise change events
            // that run no queries; one default load follows once the flag is cleared.
            This_Page_Load_First = true;
            TSearch1.Text = "";
            chkUser.Checked = false;
            chkDate.Checked = false;
            This_Page_Load_First = false;
            Check_Buttons_Enable();
            dg.DataSource = dt;

            // The total count is re-read so it reflects rows removed or added since Load.
            dt1 = log_class.select("select count(ID_tbl_Log) as Count from tbl_Log where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
            lblCount.Text = dt1.Rows[0]["Count"].ToString();

        }

        /// <summary>
        /// Exports dt, not the grid cells: headers go in Excel row 1 and dt row i goes to Excel row
        /// i+2, e.g. the first data row lands in row 2. Uses Excel through COM interop, so Excel
        /// must be installed; cancelling the save dialog does nothing.
        /// </summary>
        private void btnExport_Excel_Click(object sender, EventArgs e)
        {
            try
            {
                if (dg.Rows.Count <= 0) return;
                SaveFileDialog savefile = new SaveFileDialog();
                savefile.FileName = "لیست ریز عملیات کاربر سیستم.xls";
                savefile.Title = "انتخاب مسیر ذخیره فایل اکسل";
                savefile.Filter = "Excel File|*.xls";

                if (savefile.ShowDialog() == DialogResult.OK)
                {
                    this.Cursor = Cursors.WaitCursor;
                    Microsoft.Office.Interop.Excel._Application excelApp = new Microsoft.Office.Interop.Excel.Application();
                    Microsoft.Office.Interop.Excel._Workbook excelBook = excelApp.Workbooks.Add();
                    Microsoft.Office.Interop.Excel._Worksheet excelsheet = (Microsoft.Office.Interop.Excel._Worksheet)excelBook.ActiveSheet;
                    excelApp.Visible = false;

                    excelsheet.Name = "Log List";
                    excelsheet.Cells[1, 1] = "تاریخ";
                    excelsheet.Cells[1, 2] = "ساعت";
                    excelsheet.Cells[1, 3] = "شرح عملیات";
                    excelsheet.Cells[1, 4] = "نام فرم";
                    excelsheet.Cells[1, 5] = "نام کامپیوتر";
                    excelsheet.Cells[1, 6] = "کاربر سیستم";

                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        excelsheet.Cells[i + 2, 1] = dt.Rows[i]["Log_Date"].ToString();
                        excelsheet.Cells[i + 2, 2] = dt.Rows[i]["Log_Time"].ToString();
                        excelsheet.Cells[i + 2, 3] = dt.Rows[i]["Log_Description"].ToString();
                        excelsheet.Cells[i + 2, 4] = dt.Rows[i]["Form_Name"].ToString();
                        excelsheet.Cells[i + 2, 5] = dt.Rows[i]["Computer_Name"].ToString();
                        excelsheet.Cells[i + 2, 6] = dt.Rows[i]["Username"].ToString();
                    }

                    string path = savefile.FileName;
                    // Saves to the chosen path with exclusive access; the other arguments keep
                    // Excel's defaults.
                    excelBook.SaveAs(path, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlExclusive, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

                    // Excel is quit so its process does not stay open after the export.
                    excelApp.Quit();
                    this.Cursor = Cursors.Default;
                    MsgBox.ShowMessage(0, "فایل با موفقیت ذخیره گردید", "ذخیره فایل", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                }

            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MsgBox.ShowMessage(0, ex.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

            }
        }

        /// <summary>
        /// Re-queries instead of reusing dt, and caps the result at 300 rows even for a filtered
        /// search; nothing is shown when the query returns no rows.
        /// </summary>
        private void btnPrint_List_Click(object sender, EventArgs e)
        {
            if (dg.Rows.Count <= 0) return;
            try
            {
                if (Where_Querey_In_Log == "")
                {
                    dt1 = log_class.select(@"select top(300) tbl_Log.*,tbl_Users.Username
                                    from tbl_Log
                                    inner join tbl_Users on
                                    tbl_Log.ID_tbl_Users=tbl_Users.ID_tbl_Users
                                    where tbl_Log.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly + "  ORDER BY ID_tbl_Log DESC");
                }

                else
                {
                    string query = @"select top(300) tbl_Log.*,tbl_Users.Username
                                 from tbl_Log
                                 inner join tbl_Users on
                                 tbl_Log.ID_tbl_Users=tbl_Users.ID_tbl_Users " + Where_Querey_In_Log +
                                 " AND tbl_Log.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly + " order by ID_tbl_Log desc";
                    dt1 = log_class.select(query);
                }
                if (dt1.Rows.Count > 0)
                {
                    // The condition summary from the last search goes to the report so the
                    // printout states which filters produced it.
                    frmReport_Factor report_receive = new frmReport_Factor(dt1, "چاپ لیست ریز عملیات کاربر سیستم",
                        Report_Query_Persian_Conditions, "", "frmReport_User");
                    report_receive.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

            }
        }

        private void btnDel_Log_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("فرم حذف لاگ های کاربران از سیستم Delete", btnDel_Log);
        }

        private void btnRefresh_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("بروز رسانی صفحه F5", btnRefresh);
        }

        private void btnExport_Excel_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("خروجی اکسل لیست Ctrl+E", btnExport_Excel);
        }

        private void btnPrint_List_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("چاپ لیست Ctrl+P", btnPrint_List);
        }

        private void frmReport_User1_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so the form sees keys before the focused control. ModifierKeys
            // must equal Control alone, so Ctrl+Shift+E matches nothing. Ctrl+E opens the delete
            // dialog when its button is enabled and otherwise exports to Excel.
            if (e.KeyCode == Keys.Escape)
                this.Close();
            else if ((ModifierKeys == Keys.Control) && (e.KeyCode == Keys.E) && btnDel_Log.Enabled)
                btnDel_Log_Click(null, null);
            else if (e.KeyCode == Keys.F5)
                btnRefresh_Click(null, null);
            else if ((ModifierKeys == Keys.Control) && (e.KeyCode == Keys.E))
                btnExport_Excel_Click(null, null);
            else if ((ModifierKeys == Keys.Control) && (e.KeyCode == Keys.P))
                btnPrint_List_Click(null, null);

        }

        private void frmReport_User1_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Setting the flag stops any change event raised while closing from running a query
            // before dt is disposed.
            This_Page_Load_First = true;
            dt.Dispose();

        }
    }
}
