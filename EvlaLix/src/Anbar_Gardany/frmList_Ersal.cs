/*
 * Lists the shipment records (tbl_Ers) of the current fiscal year in a read-only grid, filters
 * them as the user types, and opens, deletes and prints them. Every filter control's change event
 * leads to Search_Ersal_Factor. That method builds a SQL condition in Where_Querey_In_Ersal and a
 * readable summary in Report_Query_Persian_Conditions, reloads dtErsal through the
 * "Proc_tbl_Ers"/"List_Ers" call and rebinds the grid. Check_Buttons_Enable reloads the unfiltered
 * default list, but This_Page_Load_First holds it off until Load has finished setting up the
 * controls. Button states are first set from the row count and then reduced by user permissions,
 * and the keyboard shortcuts follow those states. Deletion unlinks the shipment's factors, removes
 * its rows and writes a log entry, all inside the shared DataAccessLayer transaction.
 */
#region Using Directives
using System;
using System.Net.Mail;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Management;
using Microsoft.Win32;
using System.Security.Cryptography;
using FarsiMessageBox;
using DevComponents.DotNetBar.Controls;
using ClassLayer;
using ClassLayer.Amaliyat_Paye;
using ClassLayer.Anbar_Gardany;
using ClassLayer.Factor;
using DataLayer;
using EvlaLix.Reports;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.Shared;
#endregion

namespace EvlaLix.Anbar_Gardany
{
    public partial class frmList_Ersal : Form
    {
        //--------------------------------------------------------------------------------------
        tbl_Ers_Class Ersal_class = new tbl_Ers_Class();
        /// <summary>
        /// Aglma_ersal_class and Ersal_class are reused for every delete. btnDel_Click sets
        /// _ID_tbl_Ers on each one just before calling its delete method, so an id left over from
        /// an earlier delete is always overwritten.
        /// </summary>
        tbl_Ers_Aglm_Class Aglma_ersal_class = new tbl_Ers_Aglm_Class();
        tbl_Log_Class log_class = new tbl_Log_Class();

        /// <summary>
        /// Used only at load, to turn DateTime.Now into the text placed in TDate1.
        /// </summary>
        ShamsiDate Shamsi_Date = new ShamsiDate();

        /// <summary>
        /// dtErsal is the table the grid shows. Each reload replaces it with a new table, so every
        /// reload must be followed by assigning dg.DataSource again. dtSearch is a scratch table
        /// shared by counts, existence checks and print data, and its contents only mean something
        /// right after the call that filled it.
        /// </summary>
        DataTable dtErsal = new DataTable();
        DataTable dtUsers = new DataTable();
        DataTable dtSearch = new DataTable();
        //--------------------------------------------------------------------------------------
        string Report_Query_Persian_Conditions = "";
        /// <summary>
        /// Condition passed to List_Ers. Printing reuses the value from the last search, so it has
        /// to match what the grid shows. "top(600)@" marks the default list and "" means no
        /// condition was built; btnPrint_List_Click turns both into "@".
        /// </summary>
        string Where_Querey_In_Ersal = "";
        /// <summary>
        /// Stays true until Load has set the initial control values. Those assignments raise change
        /// events that reach Search_Ersal_Factor, and while the flag is true, Check_Buttons_Enable
        /// returns without querying.
        /// </summary>
        bool This_Page_Load_First = true;
        //--------------------------------------------------------------------------------------

        //==================================================================================================================================================
        public frmList_Ersal()
        {
            InitializeComponent();
        }
        //==================================================================================================================================================
        private void frmList_Ersal_Load(object sender, EventArgs e)
        {
            try
            {
                // Selecting index 0 raises cmbSearch_SelectedIndexChanged, which clears TSearch1
                // and sets TSearch2 to "0". Each of those text changes runs Search_Ersal_Factor,
                // which at this point binds the still-empty dtErsal because Check_Buttons_Enable
                // is held off.
                cmbSearch.SelectedIndex = 0;
                // With generation off, the grid shows only the designer columns, matched by
                // DataPropertyName. Any extra columns the procedure returns stay out of view but
                // can still be read through the bound rows.
                dg.AutoGenerateColumns = false;
                // Setting TDate1 raises TDate1_TextChanged and one more search. chkDate starts
                // unchecked, so no date condition is added yet.
                TDate1.Text = Shamsi_Date.miladi_to_shamsi(DateTime.Now);
                // Binding the user list and selecting its first entry raises
                // cmbUser_SelectedIndexChanged, which is one more search before the flag is
                // cleared on the next line.
                Load_Cmb_User();
                //------------------------------
                This_Page_Load_First = false;
                //------------------------------

                Check_Buttons_Enable();
                // After the flag is cleared, Check_Buttons_Enable performs the first real load
                // into a new dtErsal, so the grid is bound to that table here.
                dg.DataSource = dtErsal;

                //-----------------------------------
                dtSearch = Ersal_class.select("select count(ID_tbl_Ers) as Count_Ersal from tbl_Ers where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                // Count of all shipments in the current fiscal year, ignoring any filter. It is
                // recomputed only in Load, btnNew_Click and btnRefresh_Click.
                LCount_Ersal.Text = dtSearch.Rows[0]["Count_Ersal"].ToString();
                //-------------------------
                DataRow foundRow = GlobalVars.userr_class.GetUserPermission("itmErsal_Factor_Save_Edit");
                // GetUserPermission returns null when the user lacks the named right. Without the
                // save/edit right, new, edit and delete are all switched off, overriding what
                // Check_Buttons_Enable set.
                if (foundRow == null)
                {
                    btnNew.Enabled = false;
                    btnEdit.Enabled = false;
                    btnDel.Enabled = false;
                }

                foundRow = GlobalVars.userr_class.GetUserPermission("itmListErsal_Factor_Print");
                if (foundRow == null)
                {
                    btnPrint_List.Enabled = false;
                    btnExport_Excel.Enabled = false;
                }

                // If any document of type Ekhtetamye exists for the fiscal year, new shipments are
                // blocked; btnDel_Click runs the same test and reports it as a closed fiscal year.
                // Nothing in this form ever enables btnNew again, so the block lasts as long as
                // the form is open.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmList_Ersal");
                if (dtSearch.Rows.Count > 0)
                {
                    btnNew.Enabled = false;
                }
                //-------------------------
            }
            catch (Exception exp)
            {
                // Any failure during setup is shown to the user, and the form stays open with
                // whatever had loaded up to that point.
                FarsiMessageBox.MsgBox.ShowMessage(0, exp.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        //==================================================================================================================================================
        private void Check_Buttons_Enable()
        {
            // Returns during load so that change events raised by Load's own assignments do not
            // each query the database.
            if (This_Page_Load_First == true) return;

            // Despite its name, this method reloads the grid data. It resets the shared condition
            // to the default "top(600)@" list and replaces dtErsal, so callers must rebind dg
            // afterwards, and a later print covers every shipment.
            Where_Querey_In_Ersal = "top(600)@";

            dtErsal = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Ers", "List_Ers", 0, GlobalVars.Global_ID_tbl_SalMaly, Where_Querey_In_Ersal, "frmList_Ersal");

            if (dtErsal.Rows.Count > 0)
            {
                // When rows are present, each button follows its permission. Edit and delete need
                // itmErsal_Factor_Save_Edit. Printing, Excel export and the detail export button
                // all need itmListErsal_Factor_Print.
                btnEdit.Enabled = GlobalVars.userr_class.GetUserPermission("itmErsal_Factor_Save_Edit") != null;
                btnDel.Enabled = btnEdit.Enabled;
                btnPrint_List.Enabled = GlobalVars.userr_class.GetUserPermission("itmListErsal_Factor_Print") != null;
                btnExport_Excel.Enabled = btnPrint_List.Enabled;
                btnImport_Excel_Riz_Asnad.Enabled = btnPrint_List.Enabled;
            }
            else
            {
                // With no rows, nothing can be edited, deleted, printed or exported, whatever the
                // user's permissions.
                btnEdit.Enabled = false;
                btnDel.Enabled = false;
                btnPrint_List.Enabled = false;
                btnExport_Excel.Enabled = false;
                btnImport_Excel_Riz_Asnad.Enabled = false;
            }
        }
        //==================================================================================================================================================
        private void Load_Cmb_User()
        {
            try
            {
                // Loads every user. ValueMember ID_tbl_Users supplies the id that
                // Search_Ersal_Factor parses for the user filter.
                dtUsers = Ersal_class.select("SELECT Username,ID_tbl_Users from tbl_Users");
                cmbUser.DataSource = dtUsers;
                cmbUser.DisplayMember = "Username";
                cmbUser.ValueMember = "ID_tbl_Users";
                // Selecting index 0 throws when tbl_Users returns no rows; the catch shows the
                // message and the combo stays unselected.
                cmbUser.SelectedIndex = 0;
            }
            catch (Exception exp)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, exp.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        //==================================================================================================================================================
        private string Sql_Text(string text)
        {
            // Doubles every single quote so the typed text stays inside the quoted literal of the
            // LIKE pattern; for example, ab'c becomes ab''c.
            return text.Replace("'", "''");
        }
        //==================================================================================================================================================
        private void Search_Ersal_Factor()
        {
            try
            {
                // Both strings are rebuilt from empty on every call, so they describe only the
                // current control values.
                Report_Query_Persian_Conditions = "";
                Where_Querey_In_Ersal = "";
                //----------------------------------------------
                if (TSearch1.Text.Trim() != "")
                {
                    switch (cmbSearch.SelectedIndex)
                    {
                        case 0://جستجو بر اساس شماره ارسال
                            // Indexes 0 and 7 use a plain '...' literal for Number_Ers and
                            // Code_Kala. The other text columns use N'...', so that non-ASCII
                            // input keeps its characters in SQL Server.
                            Where_Querey_In_Ersal = "AND(Number_Ers LIKE '%" + Sql_Text(TSearch1.Text.Trim()) + "%')";
                            Report_Query_Persian_Conditions = cmbSearch.Text + " : " + TSearch1.Text.Trim();
                            break;

                        case 1://جستجو بر اساس شرح ارسال
                            Where_Querey_In_Ersal = "AND(Dc_Ers LIKE N'%" + Sql_Text(TSearch1.Text.Trim()) + "%')";
                            Report_Query_Persian_Conditions = cmbSearch.Text + " : " + TSearch1.Text.Trim();
                            break;

                        case 2://جستجو بر اساس نام خودرو
                            // For indexes 2 to 5, an empty TSearch2 is filled with "0" only for
                            // the range suffix in the summary; the SQL condition never reads
                            // TSearch2. Assigning the text raises TSearch2_TextChanged, which runs
                            // this method again before the current call continues.
                            if (TSearch2.Text.Trim() == "") TSearch2.Text = "0";
                            Where_Querey_In_Ersal = "AND(Nm_Khod LIKE N'%" + Sql_Text(TSearch1.Text.Trim()) + "%')";
                            Report_Query_Persian_Conditions = cmbSearch.Text + " : " + TSearch1.Text.Trim() + " تا " + TSearch2.Text.Trim();
                            break;

                        case 3://جستجو بر اساس تحویل دهنده
                            if (TSearch2.Text.Trim() == "") TSearch2.Text = "0";
                            // Cases 3 and 4 differ only in the table prefix, tbl_TarafHesab versus
                            // tbl_TarafHesab1. The List_Ers query must expose both names for these
                            // conditions to run.
                            Where_Querey_In_Ersal = "AND(tbl_TarafHesab.Name_TarafHesab LIKE N'%" + Sql_Text(TSearch1.Text.Trim()) + "%')";
                            Report_Query_Persian_Conditions = cmbSearch.Text + " : " + TSearch1.Text.Trim() + " تا " + TSearch2.Text.Trim();
                            break;

                        case 4://جستجو بر اساس تحویل گیرنده
                            if (TSearch2.Text.Trim() == "") TSearch2.Text = "0";
                            Where_Querey_In_Ersal = "AND(tbl_TarafHesab1.Name_TarafHesab LIKE N'%" + Sql_Text(TSearch1.Text.Trim()) + "%')";
                            Report_Query_Persian_Conditions = cmbSearch.Text + " : " + TSearch1.Text.Trim() + " تا " + TSearch2.Text.Trim();
                            break;
                        case 5://جستجو بر اساس نوع فاکتور ارسال شده
                            if (TSearch2.Text.Trim() == "") TSearch2.Text = "0";
                            Where_Querey_In_Ersal = "AND(Type_Factor_PA LIKE N'%" + Sql_Text(TSearch1.Text.Trim()) + "%')";
                            Report_Query_Persian_Conditions = cmbSearch.Text + " : " + TSearch1.Text.Trim() + " تا " + TSearch2.Text.Trim();
                            break;
                        case 6://جستجو بر اساس نام کالا  ارسال شده
                            Where_Querey_In_Ersal = "AND(Name_Kala LIKE N'%" + Sql_Text(TSearch1.Text.Trim()) + "%')";
                            Report_Query_Persian_Conditions = cmbSearch.Text + " : " + TSearch1.Text.Trim();
                            break;
                        case 7://جستجو بر اساس کد کالا  ارسال شده
                            Where_Querey_In_Ersal = "AND(Code_Kala LIKE '%" + Sql_Text(TSearch1.Text.Trim()) + "%')";
                            Report_Query_Persian_Conditions = cmbSearch.Text + " : " + TSearch1.Text.Trim();
                            break;
                        case 8://جستجو بر اساس نام انبار ارسال شده
                            Where_Querey_In_Ersal = "AND(Name_Anbar LIKE N'%" + Sql_Text(TSearch1.Text.Trim()) + "%')";
                            Report_Query_Persian_Conditions = cmbSearch.Text + " : " + TSearch1.Text.Trim();
                            break;
                    }
                }
                //-------------
                if (chkUser.Checked)
                {
                    // The user filter is appended after any text condition. Each fragment starts
                    // with AND, so plain concatenation gives, for example, AND(Number_Ers LIKE
                    // '%12%')AND(tbl_Ers.ID_tbl_Users=3). The summary joins its parts with " - ".
                    if (Where_Querey_In_Ersal == "")
                    {
                        // Parsing the selected value and printing it back ensures only an integer
                        // reaches the SQL. A non-numeric or missing value throws, and the catch
                        // below handles it.
                        Where_Querey_In_Ersal = "AND(tbl_Ers.ID_tbl_Users=" + int.Parse(cmbUser.SelectedValue.ToString()).ToString() + ")";
                        Report_Query_Persian_Conditions = "کاربر ایجاد کننده : " + cmbUser.Text;
                    }
                    else if (Where_Querey_In_Ersal != "")
                    {
                        Where_Querey_In_Ersal = Where_Querey_In_Ersal + "AND(tbl_Ers.ID_tbl_Users=" + int.Parse(cmbUser.SelectedValue.ToString()).ToString() + ")";
                        Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + "  -  کاربر ایجاد کننده : " + cmbUser.Text;
                    }
                }
                //-------------
                if (chkDate.Checked)
                {
                    if (Where_Querey_In_Ersal == "")
                    {
                        // Dates are compared as text with an inclusive BETWEEN. The ####/##/##
                        // mask gives fixed-width year/month/day text, so character order matches
                        // date order once all digits are filled. Every keystroke in either box
                        // re-runs the search, so partly typed dates are sent as well.
                        Where_Querey_In_Ersal = "AND(Dt_Ers BETWEEN N'" + TDate1.Text.Trim() + "' AND N'" + TDate2.Text.Trim() + "')";
                        Report_Query_Persian_Conditions = "تاریخ ارسال از : " + TDate1.Text + "تا : " + TDate2.Text;
                    }
                    else if (Where_Querey_In_Ersal != "")
                    {
                        Where_Querey_In_Ersal = Where_Querey_In_Ersal + "AND(Dt_Ers BETWEEN N'" + TDate1.Text.Trim() + "' AND N'" + TDate2.Text.Trim() + "')";
                        Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + "  -  تاریخ ارسال از : " + TDate1.Text + "تا : " + TDate2.Text;
                    }
                }
                //----------------------------------------------
                if (Where_Querey_In_Ersal == "")
                {
                    // With no filter at all, the grid falls back to the default list:
                    // Check_Buttons_Enable reloads dtErsal and the search counter resets to "0".
                    Where_Querey_In_Ersal = "top(600)@";
                    Check_Buttons_Enable();
                    lblTotal_Search.Text = "0";
                }
                else if (Where_Querey_In_Ersal != "")//جستجو
                {
                    // Search conditions are sent after a leading "@", while the default list sends
                    // "top(600)@". The Load_Dt calls below follow the same "@AND ..." form.
                    // Printing reuses this prefixed string unchanged.
                    Where_Querey_In_Ersal = "@" + Where_Querey_In_Ersal;
                    dtErsal = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Ers", "List_Ers", 0, GlobalVars.Global_ID_tbl_SalMaly, Where_Querey_In_Ersal, "frmList_Ersal");

                    // The search counter is written only when rows came back.
                    if (dtErsal.Rows.Count > 0)
                        lblTotal_Search.Text = dtErsal.Rows.Count.ToString();
                }

                // Both branches leave dtErsal holding a new table, so the grid is rebound here.
                dg.DataSource = dtErsal;

                // Buttons are first set from the row count alone, and the permission checks below
                // then switch off what the user may not use. This order matters because the second
                // step only ever disables.
                if (dtErsal.Rows.Count > 0)
                {
                    btnEdit.Enabled = true;
                    btnDel.Enabled = true;
                    btnPrint_List.Enabled = true;
                    btnExport_Excel.Enabled = true;
                    btnImport_Excel_Riz_Asnad.Enabled = true;
                }
                else
                {
                    btnEdit.Enabled = false;
                    btnDel.Enabled = false;
                    btnPrint_List.Enabled = false;
                    btnExport_Excel.Enabled = false;
                    btnImport_Excel_Riz_Asnad.Enabled = false;
                }

                DataRow foundRow1 = GlobalVars.userr_class.GetUserPermission("itmErsal_Factor_Save_Edit");
                if (foundRow1 == null)
                {
                    // btnNew is only ever disabled here, never enabled, so earlier blocks from
                    // Load stay in force.
                    btnNew.Enabled = false;
                    btnEdit.Enabled = false;
                    btnDel.Enabled = false;
                }

                foundRow1 = GlobalVars.userr_class.GetUserPermission("itmListErsal_Factor_Print");
                if (foundRow1 == null)
                {
                    btnPrint_List.Enabled = false;
                    btnExport_Excel.Enabled = false;
                    btnImport_Excel_Riz_Asnad.Enabled = false;
                }
                //-------------------------
            }
            catch (Exception exp)
            {
                // On failure, the conditions are cleared so a later print falls back to the full
                // list. The grid is rebound to the default list that Check_Buttons_Enable reloads.
                Where_Querey_In_Ersal = "";
                Report_Query_Persian_Conditions = "";
                Check_Buttons_Enable();
                dg.DataSource = dtErsal;
                lblTotal_Search.Text = "0";
                FarsiMessageBox.MsgBox.ShowMessage(0, exp.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        //==================================================================================================================================================
        private void cmbSearch_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Index 0 shows the second box and its label with "0" in it; the other indexes
                // hide and clear it. Clearing TSearch1 raises its TextChanged, so switching
                // criteria reloads at once without a text filter.
                if (cmbSearch.SelectedIndex == 0)
                {
                    TSearch1.Text = "";
                    TSearch2.Text = "0";
                    TSearch1.Visible = true;
                    TSearch2.Visible = true;
                    lbl2_Search.Visible = true;
                }
                else
                {
                    TSearch1.Text = "";
                    TSearch2.Text = "";
                    TSearch1.Visible = true;
                    TSearch2.Visible = false;
                    lbl2_Search.Visible = false;
                }
            }
            catch (Exception exp)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, exp.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        //==================================================================================================================================================
        private void TSearch1_TextChanged(object sender, EventArgs e)
        {
            // Every keystroke runs a full database search. There is no delay and no minimum
            // length.
            Search_Ersal_Factor();
        }
        //==================================================================================================================================================
        private void TSearch2_TextChanged(object sender, EventArgs e)
        {
            // The second box is hidden for most criteria, but code that assigns its text still
            // triggers a search through this handler.
            Search_Ersal_Factor();
        }
        //==================================================================================================================================================
        private void chkUser_CheckedChanged(object sender, EventArgs e)
        {
            // The combo can be used only while the filter is on. Toggling re-runs the search so
            // the grid follows the checkbox at once.
            if (chkUser.Checked)
                cmbUser.Enabled = true;
            else
                cmbUser.Enabled = false;

            Search_Ersal_Factor();
        }
        //==================================================================================================================================================
        private void cmbUser_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Also runs when chkUser is off; in that case Search_Ersal_Factor ignores the selected
            // user.
            Search_Ersal_Factor();
        }
        //==================================================================================================================================================
        private void chkDate_CheckedChanged(object sender, EventArgs e)
        {
            // Date boxes are editable only while the date filter is on. The search re-runs so that
            // adding or removing the BETWEEN condition takes effect at once.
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

            Search_Ersal_Factor();
        }
        //==================================================================================================================================================
        private void TDate1_TextChanged(object sender, EventArgs e)
        {
            Search_Ersal_Factor();
        }
        //==================================================================================================================================================
        private void TDate2_TextChanged(object sender, EventArgs e)
        {
            Search_Ersal_Factor();
        }
        //==================================================================================================================================================
        private void dg_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Writes a 1-based row number into the first column (clmRadif) each time a cell is
            // formatted, so row index 0 shows 1 and index 4 shows 5. The number comes from the
            // row's position, not from the data.
            dg.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;
        }
        //==================================================================================================================================================
        private void dg_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for a double-click on a header, which has no record to open.
            if (dg.Rows.Count <= 0 || e.RowIndex < 0) return;

            try
            {
                if (dg.Rows.Count > 0)
                {
                    
                    // Permission is checked again here because double-click does not depend on
                    // btnEdit's Enabled state.
                    DataRow foundRow = GlobalVars.userr_class.GetUserPermission("itmErsal_Factor_Save_Edit");
                    if (foundRow == null)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی ویرایش ارسال فاکتور را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // Looks the id up again, limited to the current fiscal year, so a record
                    // deleted elsewhere since the grid loaded is reported rather than opened.
                    dtSearch = Ersal_class.select("select ID_tbl_Ers from tbl_Ers where ID_tbl_Ers=" + dg["ID_tbl_Ers", dg.CurrentRow.Index].Value.ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    if (dtSearch.Rows.Count <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".ارسال فاکتور توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    //----------------------------------------
                    frmErsal_Factor frm = new frmErsal_Factor(long.Parse(dg["ID_tbl_Ers", dg.CurrentRow.Index].Value.ToString()), 0, "", "frmList_Ersal");
                    frm.Owner = Open_Forms.main_frm;
                    frm.Show();
                }
            }
            catch (Exception exp)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, exp.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        //==================================================================================================================================================
        private void btnNew_Click(object sender, EventArgs e)
        {
            // Show returns at once, so the refresh below runs before the user has saved anything
            // in the new form. Records saved there appear only after F5, the refresh button or a
            // new search.
            frmErsal_Factor frm = new frmErsal_Factor(0, 0, "", "frmList_Ersal");
            frm.Owner = Open_Forms.main_frm;
            frm.Show();

            // Reloads the default list, rebinds the grid, then recounts the fiscal year's
            // shipments.
            Check_Buttons_Enable();
            dg.DataSource = dtErsal;

            //-----------------------------------
            dtSearch = Ersal_class.select("select count(ID_tbl_Ers) as Count_Ersal from tbl_Ers where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
            LCount_Ersal.Text = dtSearch.Rows[0]["Count_Ersal"].ToString();
        }
        //==================================================================================================================================================
        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                // Does the same checks as a double-click: edit permission, then whether the
                // selected record still exists, before opening the editor.
                if (dg.Rows.Count > 0)
                {
                    DataRow foundRow = GlobalVars.userr_class.GetUserPermission("itmErsal_Factor_Save_Edit");
                    if (foundRow == null)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی ویرایش ارسال فاکتور را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    dtSearch = Ersal_class.select("select ID_tbl_Ers from tbl_Ers where ID_tbl_Ers=" + dg["ID_tbl_Ers", dg.CurrentRow.Index].Value.ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    if (dtSearch.Rows.Count <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".ارسال فاکتور توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    
                    //-----------------------------
                    frmErsal_Factor frm = new frmErsal_Factor(long.Parse(dg["ID_tbl_Ers", dg.CurrentRow.Index].Value.ToString()), 0, "", "frmList_Ersal");
                    frm.Owner = Open_Forms.main_frm;
                    frm.Show();
                }
            }
            catch (Exception exp)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, exp.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        //==================================================================================================================================================
        private void btnDel_Click(object sender, EventArgs e)
        {
            try
            {
                if (dg.Rows.Count > 0)
                {
                    // Deletion runs in a fixed order: closed-year check, delete permission (a
                    // right separate from save/edit), confirmation, existence check, and only then
                    // the writes.
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmList_Ersal");
                    if (dtSearch.Rows.Count > 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".سال مالی بسته شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    DataRow foundRow = GlobalVars.userr_class.GetUserPermission("itmErsal_Factor_Del");
                    if (foundRow == null)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی حذف ارسال فاکتور را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    DialogResult result1 = FarsiMessageBox.MsgBox.ShowMessage(0, "ارسال فاکتور حذف می گردد، آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                    if (result1 == DialogResult.Yes) return;

                    // The existence check comes right before the writes, so a record deleted
                    // elsewhere while the confirmation was open is caught here.
                    dtSearch = Ersal_class.select("select ID_tbl_Ers from tbl_Ers where ID_tbl_Ers=" + dg["ID_tbl_Ers", dg.CurrentRow.Index].Value.ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    if (dtSearch.Rows.Count <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".ارسال فاکتور توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    //---------------------------------------------
                    //اول فاکتورهای موجود در فاکتور ارسال را پیدا کرده و سپس شماره ارسال را از جدول فاکتور مذکور پاک میکنیم
                    tbl_FF_Class F_class = new tbl_FF_Class();
                    // Each factor kind has its own class, and the row's Type_Factor_EN decides
                    // which one clears the link.
                    tbl_Z_Class Z_class = new tbl_Z_Class();
                    tbl_BB_Class BB_class = new tbl_BB_Class();
                    
                    // The shipment's detail rows give each linked factor's id in ID_tbl_F and its
                    // table in Type_Factor_EN. Rows of any other type are skipped, and a factor
                    // listed on several rows is simply cleared again.
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Ers", "Load_Dt", 0, GlobalVars.Global_ID_tbl_SalMaly, "@AND tbl_Ers.ID_tbl_Ers=" + dg["ID_tbl_Ers", dg.CurrentRow.Index].Value.ToString(), "frmList_Ersal");

                    for (int i = 0; i < dtSearch.Rows.Count; i++)
                    {
                        if (dtSearch.Rows[i]["Type_Factor_EN"].ToString() == "tbl_FF")
                        {
                            // Setting _ID_tbl_Ers to 0 before the update detaches the factor from
                            // this shipment. A false return is turned into an exception so that
                            // the catch rolls the transaction back.
                            F_class._ID_tbl_Ers = 0;
                            F_class._ID_tbl_FF = long.Parse(dtSearch.Rows[i]["ID_tbl_F"].ToString());
                            if (F_class.Update_ID_tbl_Ers_Taransaction() == false) throw new Exception();
                        }
                        else if (dtSearch.Rows[i]["Type_Factor_EN"].ToString() == "tbl_Z")
                        {
                            Z_class._ID_tbl_Ers = 0;
                            Z_class._ID_tbl_Z = long.Parse(dtSearch.Rows[i]["ID_tbl_F"].ToString());
                            if (Z_class.Update_ID_tbl_Ers_Taransaction() == false) throw new Exception();
                        }
                        else if (dtSearch.Rows[i]["Type_Factor_EN"].ToString() == "tbl_BB")
                        {
                            BB_class._ID_tbl_Ers = 0;
                            BB_class._ID_tbl_BB = long.Parse(dtSearch.Rows[i]["ID_tbl_F"].ToString());
                            if (BB_class.Update_ID_tbl_Ers_Taransaction() == false) throw new Exception();
                        }
                    }
                    //---------------------------------------------
                    Aglma_ersal_class._ID_tbl_Ers = long.Parse(dg["ID_tbl_Ers", dg.CurrentRow.Index].Value.ToString());
                    // The shipment's detail rows are removed after the factors are unlinked and
                    // before the header row in tbl_Ers is deleted.
                    if (Aglma_ersal_class.Delete_By_ID_tbl_Ers_Taransaction() == false) throw new Exception();
                    //---------------------------------------------
                    
                    Ersal_class._ID_tbl_Ers = long.Parse(dg["ID_tbl_Ers", dg.CurrentRow.Index].Value.ToString());
                    if (Ersal_class.Delete_Taransaction() == false) throw new Exception();
                    //--------------------------------------------------------------
                    log_class._Log_Description = "*حذف ارسال فاکتور*" + Environment.NewLine;
                    log_class._Log_Description += "شماره ارسال : " + dg["ID_tbl_Ers", dg.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                    log_class._Log_Description += "نام ماشین : " + dg["Nm_Khod", dg.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                    log_class._Log_Description += "تحویل دهنده : " + dg["Name_TarafHesab_TahvilDahande", dg.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                    log_class._Log_Description += "تحویل گیرنده : " + dg["Name_TarafHesab_TahvilGirande", dg.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                    log_class._Form_Name = "فرم لیست ارسال فاکتور";
                    // The log insert is the last write before the commit, so a failure here still
                    // rolls back every change above.
                    if (log_class.insert1() == false) throw new Exception();
                    //--------------------------------------------------------------

                    DataAccessLayer.objTrans.Commit();
                    // The commit goes through the shared DataAccessLayer.objTrans. Disposing it
                    // and setting it to null afterwards tells the catch, and later operations,
                    // that no transaction is open.
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;

                    // The current row is removed and then the search re-runs against the database,
                    // so the grid ends up matching the committed state.
                    DataGridViewRow rowToDelete = dg.Rows[dg.CurrentRow.Index];
                    dg.Rows.Remove(rowToDelete);

                    Search_Ersal_Factor();
                }
            }
            catch (Exception exp)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, exp.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                // Rolls back only while a transaction is still open. After a successful commit,
                // objTrans is null, so a failure in the grid update that follows does not try to
                // undo committed work.
                if (DataAccessLayer.objTrans != null)
                {
                    DataAccessLayer.objTrans.Rollback();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;
                }
            }
            finally
            {
                // Runs on every path, including the early returns for a closed year, missing
                // permission, declined confirmation and missing record.
                DataAccessLayer.con1.Close();
            }
        }
        //==================================================================================================================================================
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Shows the default list again even if filter controls still hold values.
            // Where_Querey_In_Ersal is reset to "top(600)@" in the process, so a following print
            // covers all shipments.
            Check_Buttons_Enable();
            dg.DataSource = dtErsal;

            //-----------------------------------
            dtSearch = Ersal_class.select("select count(ID_tbl_Ers) as Count_Ersal from tbl_Ers where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
            LCount_Ersal.Text = dtSearch.Rows[0]["Count_Ersal"].ToString();
        }
        //==================================================================================================================================================
        private void btnPrint_List_Click(object sender, EventArgs e)
        {
            DataSet dt_print = new DataSet();
            try
            {
                string Querey_Main_Print_List = "";
                // An empty or default condition prints every shipment of the year through "@",
                // without the top(600) part. Otherwise the last search's condition, which already
                // begins with "@", is reused, and Report_Query_Persian_Conditions becomes the
                // report's filter caption.
                if (Where_Querey_In_Ersal == "" || Where_Querey_In_Ersal == "top(600)@")
                    Querey_Main_Print_List = "@";
                else
                    Querey_Main_Print_List = Where_Querey_In_Ersal;

                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Ers", "List_Ers", 0, GlobalVars.Global_ID_tbl_SalMaly, Querey_Main_Print_List, "frmList_Ersal");

                // Nothing is shown when the query returns no rows.
                if (dtSearch.Rows.Count > 0)
                {
                    frmReport_Factor frmReport = new frmReport_Factor(dtSearch, "لیست ارسال فاکتورها", Report_Query_Persian_Conditions, "", "frmList_Ersal");
                    frmReport.ShowDialog();
                    return;
                }
            }
            catch (Exception exp)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, exp.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        //==================================================================================================================================================
        private void btnImport_Excel_Riz_Asnad_MouseHover(object sender, EventArgs e)
        {
            // The tooltips name the shortcuts that frmList_Ersal_KeyDown handles.
            toolTip1.Show("خروجی اکسل ریز ارسال های جستجو شده", btnImport_Excel_Riz_Asnad);
        }
        //==================================================================================================================================================
        private void btnRefresh_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("بروز رسانی صفحه " + "F5", btnRefresh);
        }
        //==================================================================================================================================================
        private void btnExport_Excel_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("خروجی اکسل لیست ارسال " + "Ctrl+E", btnExport_Excel);
        }
        //==================================================================================================================================================
        private void btnPrint_List_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("چاپ لیست ارسال " + "Ctrl+P", btnPrint_List);
        }
        //==================================================================================================================================================
        private void frmList_Ersal_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set on the form, so this handler sees keys before the focused control
            // does. Escape closes the form.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
            else if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.N && btnNew.Enabled == true)
            {
                // Control.ModifierKeys == Keys.Control matches Ctrl alone, so Ctrl+Shift+N does
                // not count. Each shortcut checks its button's Enabled state, so the permission
                // and empty-list rules also apply to keys. Handlers are called with null sender
                // and args, which they never read.
                btnNew_Click(null, null);
            }
            else if (e.KeyCode == Keys.F6 && btnEdit.Enabled == true)
            {
                // F6 opens the selected record for editing, following the same checks as the edit
                // button.
                btnEdit_Click(null, null);
            }
            else if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.D && btnDel.Enabled == true)
            {
                btnDel_Click(null, null);
            }
            else if (e.KeyCode == Keys.F5)
            {
                // F5 refresh is not tied to any button state, so it works even when the list is
                // empty.
                btnRefresh_Click(null, null);
            }
            else if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.E && btnExport_Excel.Enabled == true)
            {
                btnExport_Excel_Click(null, null);
            }
            else if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.P && btnPrint_List.Enabled == true)
            {
                btnPrint_List_Click(null, null);
            }
        }
        //==================================================================================================================================================
        private void frmList_Ersal_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Disposes the two tables the form filled when it closes.
            dtErsal.Dispose();
            dtSearch.Dispose();
        }
        //==================================================================================================================================================

        private void p1_Click(object sender, EventArgs e)
        {
            // Each print menu item maps to one Printt code from 1 to 4.
            Printt(1);
        }

        private void p2_Click(object sender, EventArgs e)
        {
            Printt(2);
        }

        private void p3_Click(object sender, EventArgs e)
        {
            Printt(3);
        }

        private void p4_Click(object sender, EventArgs e)
        {
            Printt(4);
        }

        private void Printt(int indexx)
        {
            // Needs a current row, because every print mode starts from the selected shipment.
            if (!(dg.Rows.Count > 0))
            {
                 return;
            }
            // Loads the detail rows of the selected shipment; if there are none, nothing is
            // printed.
            dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Ers", "Load_Dt", 0, GlobalVars.Global_ID_tbl_SalMaly, "@AND tbl_Ers.ID_tbl_Ers=" + dg["ID_tbl_Ers", dg.CurrentRow.Index].Value.ToString(), "frmErsal_Factor");
            if (!(dtSearch.Rows.Count > 0))
            {
                 return;
            }
            switch (indexx)
            {
                case 1:
                    // Cases 1 to 3 print the same detail rows. They differ only in the title and
                    // in the layout key passed as the last argument to frmReport_Factor.
                    new frmReport_Factor(dtSearch, "چاپ ارسال کالاها / فاکتورها بصورت تعدادی", "", "", "ErsTed_A4").ShowDialog(); break;
                case 2:
                    new frmReport_Factor(dtSearch, "چاپ ارسال کالاها / فاکتورها بصورت ریالی", "", "", "ErsMbg_A4").ShowDialog(); break;
                case 3:
                    new frmReport_Factor(dtSearch, "چاپ ارسال با جزئیات کامل", "", "", "ErsKml_A4").ShowDialog(); break;
                case 4:
                    {
                        string myS = "";

                        // Group by ID_tbl_F collapses repeated ids, so each tbl_FF factor linked
                        // to the shipment appears once.
                        dtSearch = Ersal_class.select(@"select ID_tbl_F from tbl_Ers_Aglm 
                                                where Type_Factor_EN=N'tbl_FF' and ID_tbl_Ers=" + dg["ID_tbl_Ers", dg.CurrentRow.Index].Value.ToString() + " group by ID_tbl_F");
                        // Returns before the list is built, so an empty "in()" is never sent.
                        if (!(dtSearch.Rows.Count > 0))
                        {
                            return;
                        }
                        // Builds a comma-separated IN list; ids 5 and 9 give "and tbl_FF.ID_tbl_FF
                        // in(5,9)". The i > 0 check places commas only between ids.
                        myS = "and tbl_FF.ID_tbl_FF in";
                        myS += "(";
                        for (int i = 0; i < dtSearch.Rows.Count; i++)
                        {
                            if (i > 0)
                                myS += ",";
                            myS += dtSearch.Rows[i]["ID_tbl_F"].ToString();
                        }
                        myS += ")";
                        // Fetches the print data of those factors through Report_Print_F. An empty
                        // result ends the method without showing a report.
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF", "Report_Print_F", 0, GlobalVars.Global_ID_tbl_SalMaly, myS, "frmMoshtary_Forosh");
                        if (!(dtSearch.Rows.Count > 0))
                        {
                            return;
                        }
                        new frmReport_Factor(dtSearch, "چاپ ارسال فاکتورها", "", "", "Factor_Forosh_A4_11").ShowDialog();
                    }
                    break;
            }
        }

    }
}
