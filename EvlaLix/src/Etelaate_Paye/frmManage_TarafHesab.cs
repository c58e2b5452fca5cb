/*
 * Shows the parties stored in tbl_TarafHesab in a grid and handles searching, editing, deleting,
 * importing, printing and account-turnover views for them. The full list comes from the stored
 * procedure Proc_Detail_TarafHesab through Check_Buttons_Enable. A typed search instead builds a
 * capped SQL select and keeps its WHERE clause in Where_Querey, so printing can apply the same
 * filter. Button states follow the row count of the table just loaded and are then cut back by the
 * user's permissions, so both steps are redone after every reload or search. Delete runs a long
 * chain of reference checks that stops at the first hit, then removes child rows, the party, its
 * account links and writes a log row before committing the shared transaction in
 * DataLayer.DataAccessLayer.objTrans.
 */
using DevComponents.DotNetBar;
using FarsiMessageBox;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DataLayer;
using ClassLayer;
using ClassLayer.Amaliyat_Paye;
using EvlaLix.AmaliyatKala_Anbar;
using EvlaLix.Reports;
using EvlaLix.Amaliyat_Maly;
using static ClassLayer.GlobalVars;

namespace EvlaLix.Etelaate_Paye
{
    public partial class frmManage_TarafHesab : Form
    {
        /// <summary>
        /// Data-access helpers used for the life of the form. Their _ID fields are set just before
        /// each transactional delete.
        /// </summary>
        tbl_TarafHesab_Class Tarafhesab_class = new tbl_TarafHesab_Class();
        /// <summary>
        /// Used in this form only by the delete handler, to run the tbl_Settings reference queries
        /// that can block a delete.
        /// </summary>
        tbl_Sarfasl_Class sarfasl_class = new tbl_Sarfasl_Class();
        /// <summary>
        /// Used only in the delete handler, where its _ID_tbl_TarafHesab is set to the party's ID
        /// just before its file rows are removed inside the transaction.
        /// </summary>
        tbl_Files_TarafHesab_Class Files_TarafHesab_class = new tbl_Files_TarafHesab_Class();
        /// <summary>
        /// Used only in the delete handler, to remove the party's work-history rows as the third
        /// transactional step.
        /// </summary>
        Tbl_SavabegKary_TarafHesab_Class Savabeg_TarafHesb_class = new Tbl_SavabegKary_TarafHesab_Class();
        tbl_SharOstan_Class sahrostan_class = new tbl_SharOstan_Class();
        /// <summary>
        /// Used only in the delete handler, where removing the party's branch rows is the first
        /// transactional step, before files, history and the party row itself.
        /// </summary>
        tbl_Partner_Branch_Class Partner_Branch_Class = new tbl_Partner_Branch_Class();
        tbl_Ostan_Class ostan_class = new tbl_Ostan_Class();
        tbl_Job_Class job_class = new tbl_Job_Class();
        /// <summary>
        /// Filled field by field in the delete handler. Its description is reset to an empty string
        /// first, so text from an earlier delete on the same form never carries into the next log
        /// row.
        /// </summary>
        tbl_Log_Class log_class = new tbl_Log_Class();

        /// <summary>
        /// Backs the grid. Every reload replaces it with a new instance, so the grid has to be
        /// bound again after each reload.
        /// </summary>
        System.Data.DataTable dtTarafHesab = new System.Data.DataTable();
        /// <summary>
        /// Scratch table reused by the existence checks, the reference checks, the detail refresh
        /// and printing. Its contents only matter right after the call that fills it.
        /// </summary>
        System.Data.DataTable dtSearch = new System.Data.DataTable();
        /// <summary>
        /// Second scratch table, used only for the visit check on the first branch.
        /// </summary>
        System.Data.DataTable dtSearch1 = new System.Data.DataTable();

        /// <summary>
        /// Full SQL of the last filtered search, including its WHERE clause.
        /// </summary>
        string Report_Query_English_Conditions = "";


        /// <summary>
        /// The current filter clause, shared by search and print. An empty string means no filter,
        /// and print then takes its unfiltered query.
        /// </summary>
        string Where_Querey = "";
        /// <summary>
        /// Caption text for the printed list. It is written only when a search filter is built.
        /// </summary>
        string Report_Query_Persian_Conditions = "";
        //*************
        bool This_Page_Load_First = true;
        //****************
        public frmManage_TarafHesab()
        {
            // Only the designer controls are built here. No data is loaded and
            // This_Page_Load_First stays true until Load runs, so any designer event that calls
            // Check_Buttons_Enable during construction does nothing.
            InitializeComponent();
        }

        /// <summary>
        /// Also called directly with null arguments from New, Import and Refresh, and from the edit
        /// paths when a party has vanished. The sender and e arguments are never read, so those
        /// calls behave exactly like the first load. Where_Querey is not cleared here, so after a
        /// refresh the print button still applies the last search filter even though the grid shows
        /// the full list.
        /// </summary>
        private void frmManage_TarafHesab_Load(object sender, EventArgs e)
        {
            // If the procedure call or the binding throws, the flag has already been cleared.
            // Later calls to Check_Buttons_Enable then run normally instead of returning early.
            try
            {
                // Makes search-by-name the default, so case 0 applies until the user picks another
                // field.
                cmbFind.SelectedIndex = 0;
                // Only the columns defined in the designer are shown. They bind through
                // DataPropertyName, so columns the query returns but the designer lacks are never
                // displayed.
                dgTarafHesab.AutoGenerateColumns = false;
                // The flag must be cleared before Check_Buttons_Enable runs. Otherwise that method
                // returns at once, and the grid would be bound to the empty table created with the
                // field.
                This_Page_Load_First = false;
                Check_Buttons_Enable();
                // dtTarafHesab was just replaced by a new table inside Check_Buttons_Enable. The
                // grid has to be bound again, or it keeps showing the old instance.
                dgTarafHesab.DataSource = dtTarafHesab;
            }
            catch (Exception ex)
            {
                // Errors during load are shown in a message, and the form stays open with whatever
                // was bound before the error.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف");
            }
        }
        /// <summary>
        /// Called from Load, from the empty-search branch of TFind_TextChanged and after a
        /// successful delete. It never touches the grid's DataSource, so each caller that wants the
        /// grid to show the fresh table has to assign it itself. The delete path does not, and its
        /// grid keeps its old rows.
        /// </summary>
        void Check_Buttons_Enable()
        {
            // Calls that come before Load are ignored, because Load clears the flag just before
            // its own call. This method does more than set button states: it replaces dtTarafHesab
            // with a fresh full list from the database.
            if (This_Page_Load_First) return;
            // Mode 9 with ID 0 is the call that fills the whole list. The detail refresh further
            // down uses mode 10 with a single party ID. The same fiscal-year global and the caller
            // name "frmDetail_TarafHesab" are passed in both cases.
            dtTarafHesab = Exec_Proc_Func_Sql_class.Detail_TarafHesab("Proc_Detail_TarafHesab", 9, 0,
                Global_ID_tbl_SalMaly, "frmDetail_TarafHesab");
            // The buttons that act on a selected row, or on the list as a whole, are enabled only
            // when the full list has at least one row.
            if (dtTarafHesab.Rows.Count > 0)
            {
                // The row count is applied first and the permissions second, so a permission can
                // only switch a button off here, never back on.
                btnEdit.Enabled = true;
                btnDel.Enabled = true;
                btnDetail.Enabled = true;
                btnPrint_List.Enabled = true;
                btnGardesh_Hesab.Enabled = true;
                btnExport_Excel.Enabled = true;

            }
            else
            {
                // btnNew and btnImport appear in neither branch, so their state depends only on
                // the permission checks below. Nothing in this form ever sets them back to true.
                btnEdit.Enabled = false;
                btnDel.Enabled = false;
                btnDetail.Enabled = false;
                btnPrint_List.Enabled = false;
                btnGardesh_Hesab.Enabled = false;
                btnExport_Excel.Enabled = false;
            }

            // کنترل مجوزهای کاربر و بیرون کشیدن دکمه هایی که کاربر مجوز استفاده از آن را ندارد 
            DataRow dr_permission = userr_class.GetUserPermission("itmTarafHesab_Save_Edit");
            // Only a null row counts as no permission. Any non-null row, whatever its contents,
            // leaves the buttons as the row-count step set them.
            if (dr_permission == null)
            {
                // The save/edit right covers both creating and editing, so lacking it disables
                // both buttons, whatever the row count.
                btnNew.Enabled = false;
                btnEdit.Enabled = false;
            }
            // dr_permission is reused for each lookup, and each following if tests only the result
            // of the lookup just before it.
            dr_permission = userr_class.GetUserPermission("itmTarafHesab_Del");
            // Deletion has its own permission key, separate from save/edit, so a user may be able
            // to edit but not delete, or the reverse.
            if (dr_permission == null) btnDel.Enabled = false;
            dr_permission = userr_class.GetUserPermission("itmImport_TarafHesab");
            // Once the import right is missing, btnImport stays disabled for the life of the form,
            // because no code here enables it again. The F10 shortcut checks Enabled, so it is
            // blocked too.
            if (dr_permission == null) btnImport.Enabled = false;
        }
        /// <summary>
        /// Runs on every change to the search box, so each keystroke queries the database once.
        /// Example: typing a five-letter name issues five queries, each with a longer pattern. The
        /// search column is whatever cmbFind shows at the moment of the change.
        /// </summary>
        private void TFind_TextChanged(object sender, EventArgs e)
        {
            // Any exception, including an SQL error raised by the built text, ends up in the catch
            // at the bottom. Nothing after the failing step runs.
            try
            {
                // Clearing the clause first means that blank text, or text that is only spaces,
                // falls through to the unfiltered branch below.
                Where_Querey = "";
                // The whole SQL is rebuilt on every keystroke, so a filter from an earlier
                // keystroke never stays on. The outer select over the derived table tt lets the
                // WHERE clause use the computed alias Type_TarafHesab1 and the joined names.
                // top(400) caps the filtered results at 400 rows. With no ORDER BY, which 400 come
                // back is up to the server.
                Report_Query_English_Conditions = "select top(400) * from\r\n" +
                                    "(\r\n" +
                                    "SELECT \r\n" +
                                    "                                                     tbl_TarafHesab.ID_tbl_TarafHesab, tbl_TarafHesab.Name_TarafHesab,tbl_TarafHesab.Code_TarafHesab,  \r\n" +
                                    "                                                     tbl_TarafHesab.Type_TarafHesab,tbl_TarafHesab.State_TarafHesab,\r\n" +
                                    "                                                     tbl_TarafHesab.CodeMelli_TarafHesab,tbl_TarafHesab.CodeEgtesad_TarafHesab,\r\n" +
                                    "                                                     tbl_TarafHesab.ChelPhone_TarafHesab,tbl_TarafHesab.Tell_MahaleKar_TarafHesab,\r\n" +
                                    "\r\n" +
                                    "                                                    CASE WHEN Kharidar_TarafHesab = 1 THEN N'خریدار' ELSE N'' END +\r\n" +
                                    "                                                    CASE WHEN Tamin_Konande_TarafHesab = 1 THEN N'_ تامین کننده' ELSE N'' END +\r\n" +
	                                "                                                IIF(Karmand_TarafHesab=1,N'_ کارمند','')  + \r\n" +
	                                "                                                IIF(Bzy_TarafHesab=1,N'_ بازاریاب','') as Type_TarafHesab1,\r\n" +
	                            "\r\n" +
                                    "                                                     tbl_Group_TF.Name_Group,tbl_Job.Title_Job,tbl_Ostan.Name_Ostan,tbl_SharOstan.Name_SharOstan \r\n" +
                                    "                                                     FROM  tbl_TarafHesab \r\n" +
                                    "                                                     INNER JOIN tbl_Job ON tbl_TarafHesab.ID_tbl_Job = tbl_Job.ID_tbl_Job \r\n" +
                                    "                                                     INNER JOIN tbl_Group_TF ON tbl_TarafHesab.ID_tbl_Group_TF = tbl_Group_TF.ID_tbl_Group_TF\r\n" +
                                    "                                                     INNER JOIN tbl_Ostan ON tbl_TarafHesab.ID_tbl_Ostan = tbl_Ostan.ID_tbl_Ostan\r\n" +
                                    "                                                     INNER JOIN tbl_SharOstan ON tbl_TarafHesab.ID_tbl_SharOstan = tbl_SharOstan.ID_tbl_SharOstan\r\n" +
                 "                                                     ) as tt ";
                // The text is trimmed before it is tested and before it goes into the pattern, so
                // spaces at either end never reach the SQL.
                if (TFind.Text.Trim() != "")
                {
                    // These case numbers follow the order of the cmbFind items in the designer.
                    // Reordering or adding items changes which column each entry searches, and the
                    // caption text given to the print report changes with it.
                    switch (cmbFind.SelectedIndex)
                    {
                        // The eleven cases differ only in the column they name and the caption
                        // they write. All of them use the same trimmed, quote-doubled text inside
                        // the same %...% pattern, so the SQL text for every case is built the same
                        // way.
                        case 0:
                            // Each single quote is doubled so the typed text stays inside the
                            // N'...' literal. Example: O'Neil becomes O''Neil. The LIKE pattern
                            // has % on both sides, so any substring matches.
                            Where_Querey = " where (Name_TarafHesab LIKE N'%" + TFind.Text.Trim().Replace("'", "''") + "%')";
                            // The caption keeps the trimmed text without quote doubling. It is
                            // only shown on the printed report and never goes into SQL.
                            Report_Query_Persian_Conditions = "جستجو بر اساس نام طرف حساب : " + TFind.Text.Trim();
                            break; 
                        // The national code is matched as text with LIKE, so a partial number
                        // matches anywhere inside it. Example: typing 123 finds any code that
                        // contains those three digits, at the start, the middle or the end.
                        case 1:
                            Where_Querey = " where (CodeMelli_TarafHesab LIKE N'%" + TFind.Text.Trim().Replace("'", "''") + "%')";
                            Report_Query_Persian_Conditions = "جستجو بر اساس کد ملی طرف حساب : " + TFind.Text.Trim();
                            break;
                        // The economic code is also compared as text with a substring pattern.
                        // Leading zeros the user types are kept, because the value is never
                        // converted to a number.
                        case 2:
                            Where_Querey = " where (CodeEgtesad_TarafHesab LIKE N'%" + TFind.Text.Trim().Replace("'", "''") + "%')"; 
                            Report_Query_Persian_Conditions = "جستجو بر اساس کد اقتصادی طرف حساب : " + TFind.Text.Trim();
                            break;
                        case 3:
                            // Phone numbers match anywhere in the stored text. Example: typing 912
                            // finds numbers that contain 912, not only those that begin with it,
                            // because % stands on both sides.
                            Where_Querey = " where (ChelPhone_TarafHesab LIKE N'%" + TFind.Text.Trim().Replace("'", "''") + "%')";
                            Report_Query_Persian_Conditions = "جستجو بر اساس تلفن همراه طرف حساب : " + TFind.Text.Trim();
                            break;
                        case 4:
                            // This filters the stored Type_TarafHesab column, not the computed
                            // role string that case 10 searches. The two columns are easy to
                            // confuse because their names differ by one character.
                            Where_Querey = " where (Type_TarafHesab LIKE N'%" + TFind.Text.Trim().Replace("'", "''") + "%')";
                            Report_Query_Persian_Conditions = "جستجو بر اساس نوع حقیقی/حقوقی طرف حساب : " + TFind.Text.Trim();
                            break;
                        case 5:
                            // State_TarafHesab is matched with the same substring rule, so a short
                            // value typed here can match several different stored states that
                            // contain it.
                            Where_Querey = " where (State_TarafHesab LIKE N'%" + TFind.Text.Trim().Replace("'", "''") + "%')";
                            Report_Query_Persian_Conditions = "جستجو بر اساس وضعیت طرف حساب : " + TFind.Text.Trim();
                            break;
                        // This case and the next three search names brought in by the inner joins
                        // inside tt. A party with no matching row in tbl_Job, tbl_Group_TF,
                        // tbl_Ostan or tbl_SharOstan never shows in any filtered result. Example:
                        // choosing index 6 and typing " Tehr " gives the clause where (Name_Ostan
                        // LIKE N'%Tehr%').
                        case 6:
                            Where_Querey = " where (Name_Ostan LIKE N'%" + TFind.Text.Trim().Replace("'", "''") + "%')"; 
                            Report_Query_Persian_Conditions = "جستجو بر اساس استان محل سکونت طرف حساب : " + TFind.Text.Trim();
                            break;
                        case 7:
                            // Matches the county name from tbl_SharOstan, joined through
                            // ID_tbl_SharOstan, with the same substring rule.
                            Where_Querey = " where (Name_SharOstan LIKE N'%" + TFind.Text.Trim().Replace("'", "''") + "%')";
                            Report_Query_Persian_Conditions = "جستجو بر اساس شهرستان محل سکونت طرف حساب : " + TFind.Text.Trim();
                            break;
                        case 8:
                            // Matches Title_Job from tbl_Job. The search box takes a title, not a
                            // job ID.
                            Where_Querey = " where (Title_Job LIKE N'%" + TFind.Text.Trim().Replace("'", "''") + "%')"; 
                            Report_Query_Persian_Conditions = "جستجو بر اساس شغل طرف حساب : " + TFind.Text.Trim();
                            break;
                        case 9:
                            // Matches the group name from tbl_Group_TF, joined through
                            // ID_tbl_Group_TF.
                            Where_Querey = " where (Name_Group LIKE N'%" + TFind.Text.Trim().Replace("'", "''") + "%')"; //% is a characters replaced of many words 
                            Report_Query_Persian_Conditions = "جستجو بر اساس گروه طرف حساب : " + TFind.Text.Trim();
                            break;
                        // The role string joins each flag's word without separators between the
                        // pieces. Only the second and later words carry their own "_ " prefix.
                        // Example: a party with Kharidar_TarafHesab and Karmand_TarafHesab set to
                        // 1 and the other two flags 0 gets خریدار_ کارمند. A search for کارمند
                        // matches it, and so does one for خریدار.
                        case 10:
                            // Type_TarafHesab1 is the computed role string from the derived table.
                            // A search for one role word matches every party that holds that role,
                            // whatever other roles it has.
                            Where_Querey = " where (Type_TarafHesab1 LIKE N'%" + TFind.Text.Trim().Replace("'", "''") + "%')";

                            Report_Query_Persian_Conditions = "جستجو بر اساس نوع طرف حساب : " + TFind.Text.Trim();
                            break;
                    }
                }
                // With no filter, the full list comes from the stored procedure rather than from
                // the capped query, so the 400-row limit does not apply.
                if (Where_Querey == "")
                {
                    // This reloads the full list from the procedure and applies the row-count and
                    // permission rules. The permission block after the if/else then repeats the
                    // same three checks on this branch.
                    Check_Buttons_Enable();
                    // The rebind is needed because Check_Buttons_Enable has just replaced
                    // dtTarafHesab with a new table instance.
                    dgTarafHesab.DataSource = dtTarafHesab;
                }
                else
                if (Where_Querey != "")
                {
                    // The query text was rebuilt at the top of this call, so appending here never
                    // stacks two WHERE clauses. Example: the base select ending in "as tt " plus "
                    // where (Name_TarafHesab LIKE N'%Ali%')" gives one complete statement.
                    Report_Query_English_Conditions += Where_Querey;
                    // The filtered table replaces dtTarafHesab, and the grid is bound to it again
                    // below.
                    dtTarafHesab = Tarafhesab_class.select(Report_Query_English_Conditions);
                    dgTarafHesab.DataSource = dtTarafHesab;
                    // These six buttons follow the filtered row count. A search with no matches
                    // disables Edit, Delete, Detail, Print, turnover and Export even when the full
                    // list still has rows.
                    if (dtTarafHesab.Rows.Count > 0)
                    {
                        btnEdit.Enabled = true;
                        btnDel.Enabled = true;
                        btnDetail.Enabled = true;
                        btnPrint_List.Enabled = true;
                        btnGardesh_Hesab.Enabled = true;
                        btnExport_Excel.Enabled = true;
                    }
                    else
                    {
                        // With these disabled, the keyboard shortcuts for edit, delete, print and
                        // export also do nothing, because KeyDown tests each button's Enabled
                        // state.
                        btnEdit.Enabled = false;
                        btnDel.Enabled = false;
                        btnDetail.Enabled = false;
                        btnPrint_List.Enabled = false;
                        btnGardesh_Hesab.Enabled = false;
                        btnExport_Excel.Enabled = false;
                    }
                }

                // The row-count branch above can turn buttons back on, so the permission limits
                // have to be applied again after every search.
                DataRow dr_permission = userr_class.GetUserPermission("itmTarafHesab_Save_Edit");
                if (dr_permission == null)
                {
                    btnNew.Enabled = false;
                    btnEdit.Enabled = false;
                }
                dr_permission = userr_class.GetUserPermission("itmTarafHesab_Del");
                if (dr_permission == null) btnDel.Enabled = false;
                dr_permission = userr_class.GetUserPermission("itmImport_TarafHesab");
                if (dr_permission == null) btnImport.Enabled = false;
            }
            catch (Exception ex)
            {
                // Errors while searching leave the previous grid contents and button states as
                // they were.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "!خطا", "تایید", "بله", "انصراف");
            }
        }

        /// <summary>
        /// The number comes from the row's display position, not from stored data. After a delete
        /// removes a row, every row below it shows a number one lower on its next repaint.
        /// </summary>
        private void dgTarafHesab_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // The first column's property is clmRadif, which neither query returns. The row number
            // is written here each time a cell is formatted. Example: row index 0 shows 1, and the
            // numbers follow the current display order.
            dgTarafHesab.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;
        }

        /// <summary>
        /// Does the same job as btnEdit_Click but is reached by double-clicking a cell. The party
        /// ID is read from CurrentRow rather than from e.RowIndex.
        /// </summary>
        private void dgTarafHesab_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 when a column header is double-clicked, so that case is ignored.
            if (dgTarafHesab.Rows.Count <= 0 || e.RowIndex < 0) return;
            if (dgTarafHesab.Rows.Count > 0)
            {
                try
                {
                    // Permission is tested directly here instead of through btnEdit.Enabled.
                    // Double-click therefore ignores the row-count button state but still respects
                    // the save/edit right.
                    DataRow dr_permission = userr_class.GetUserPermission("itmTarafHesab_Save_Edit");
                    if (dr_permission == null)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی گرفتن ویرایش طرفحساب را ندارد", "!خطا", "تایید", "بله", "انصراف");

                        return;
                    }
                    //******************
                    //If this page is callin by another form or user ,is need to exist TarafHesab in tbl_TarafHesab 
                    dtSearch = Tarafhesab_class.select("select ID_tbl_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" +
                        dgTarafHesab["ID_tbl_TarafHesab", dgTarafHesab.CurrentRow.Index].Value.ToString());

                    // Stops with a message when the row was deleted elsewhere, instead of opening
                    // an editor for a party that no longer exists.
                    if (dtSearch.Rows.Count <= 0)
                    {
                        // This catches a party removed by another form or user after this list was
                        // loaded. Its row stays visible in the grid until the next reload.
                        MsgBox.ShowMessage(0, ".طرفحساب توسط فرم دیگری حذف شده است", "خطا", "تاييد", "بله", "انصراف");
                        return;
                    }

                    // The editor receives the party ID parsed as a long. A cell that does not
                    // parse throws a FormatException, and the catch below shows it.
                    frmNew_TarafHesab f = new frmNew_TarafHesab
                        (long.Parse(dgTarafHesab["ID_tbl_TarafHesab",
                        dgTarafHesab.CurrentRow.Index].Value.ToString()));
                    // The main form is made the owner instead of this list, so closing this list
                    // does not close the editor through ownership.
                    f.Owner = Open_Forms.main_frm;
                    // Show does not wait, so the refresh below runs as soon as the editor opens.
                    // It reads the row as it is at that moment, not after the user saves.
                    f.Show();

                    // نمایش دوباره اطلاعات طرف حساب جهت نمایش لیست رکوردها یس از مشاهده جزئیات
                    dtSearch = Exec_Proc_Func_Sql_class.Detail_TarafHesab("Proc_Detail_TarafHesab", 10, long.Parse(dgTarafHesab["ID_tbl_TarafHesab",
                        dgTarafHesab.CurrentRow.Index].Value.ToString()),
                        Global_ID_tbl_SalMaly, "frmDetail_TarafHesab");
                    // An empty result means the party is gone, and the whole list is reloaded.
                    if (dtSearch.Rows.Count <= 0) frmManage_TarafHesab_Load(null, null);

                    // Cells are updated by column name, in the current row only. This keeps the
                    // current search and the user's place in the list instead of reloading
                    // everything.
                    dgTarafHesab["ChelPhone_TarafHesab", dgTarafHesab.CurrentRow.Index].Value = dtSearch.Rows[0]["ChelPhone_TarafHesab"].ToString();
                    // The names on the left are grid column names and those on the right are
                    // columns of the mode-10 result. Both sides must keep these exact names, or
                    // the indexer throws and the catch shows the error.
                    dgTarafHesab["Name_TarafHesab", dgTarafHesab.CurrentRow.Index].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                    dgTarafHesab["Name_Group", dgTarafHesab.CurrentRow.Index].Value = dtSearch.Rows[0]["Name_Group"].ToString();
                    dgTarafHesab["Type_TarafHesab1", dgTarafHesab.CurrentRow.Index].Value = dtSearch.Rows[0]["Type_TarafHesab1"].ToString();
                    dgTarafHesab["CodeMelli_TarafHesab", dgTarafHesab.CurrentRow.Index].Value = dtSearch.Rows[0]["CodeMelli_TarafHesab"].ToString();
                    dgTarafHesab["CodeEgtesad_TarafHesab", dgTarafHesab.CurrentRow.Index].Value = dtSearch.Rows[0]["CodeEgtesad_TarafHesab"].ToString();
                    // This needs a grid column named Address_Home_TarafHesab. A DataGridView
                    // indexer throws when no column has the given name.
                    dgTarafHesab["Address_Home_TarafHesab", dgTarafHesab.CurrentRow.Index].Value = dtSearch.Rows[0]["Address_Home_TarafHesab"].ToString();
                    dgTarafHesab["Type_TarafHesab", dgTarafHesab.CurrentRow.Index].Value = dtSearch.Rows[0]["Type_TarafHesab"].ToString();
                    dgTarafHesab["State_TarafHesab", dgTarafHesab.CurrentRow.Index].Value = dtSearch.Rows[0]["State_TarafHesab"].ToString();
                    // The ID is written back as a string taken from the refreshed row. The column
                    // then holds text where the loaded table held the procedure's value.
                    dgTarafHesab["ID_tbl_TarafHesab", dgTarafHesab.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_TarafHesab"].ToString();
                }
                catch (Exception ex)
                {
                    // Any failure after f.Show() leaves the editor open. Only the in-place refresh
                    // of the row is lost.
                    FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "!خطا", "تایید", "بله", "انصراف");
                }
            }
        }

        /// <summary>
        /// Reached from the button and from Ctrl+N. There is no try/catch here, so an exception
        /// from the editor's constructor is not caught in this handler. The reload at the end
        /// catches its own errors.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            // ID 0 opens the editor for a new party.
            frmNew_TarafHesab f = new frmNew_TarafHesab(0);
            // The main form is the owner, the same as in the edit paths, so the editor does not
            // depend on this list form staying open.
            f.Owner = Open_Forms.main_frm;
            f.Show();
            // Show does not wait, so this reload runs before the new party is saved. A party saved
            // later appears after the next refresh.
            frmManage_TarafHesab_Load(null, null);
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Unlike the double-click path there is no row-index test. The row count alone guards
            // the reads from CurrentRow.
            try
            {
                // Same flow as the double-click handler: permission check, existence check, open
                // the editor without waiting, then refresh the current row in place.
                if (dgTarafHesab.Rows.Count > 0)
                {
                    // Permission is checked again inside the handler, so the rule holds however
                    // the handler is reached.
                    DataRow dr_permission = userr_class.GetUserPermission("itmTarafHesab_Save_Edit");
                    if (dr_permission == null)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی گرفتن ویرایش طرفحساب را ندارد", "!خطا", "تایید", "بله", "انصراف");

                        return;
                    }
                    //******************
                    //If this page is callin by another form or user ,is need to exist TarafHesab in tbl_TarafHesab 
                    dtSearch = Tarafhesab_class.select("select ID_tbl_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" +
                        dgTarafHesab["ID_tbl_TarafHesab", dgTarafHesab.CurrentRow.Index].Value.ToString());

                    // A missing party stops here before the editor opens, so the editor is never
                    // given the ID of a deleted party.
                    if (dtSearch.Rows.Count <= 0)
                    {
                        MsgBox.ShowMessage(0, ".طرفحساب توسط فرم دیگری حذف شده است", "خطا", "تاييد", "بله", "انصراف");
                        return;
                    }

                    frmNew_TarafHesab f = new frmNew_TarafHesab
                        (long.Parse(dgTarafHesab["ID_tbl_TarafHesab",
                        dgTarafHesab.CurrentRow.Index].Value.ToString()));
                    f.Owner = Open_Forms.main_frm;
                    f.Show();

                    // نمایش دوباره اطلاعات طرف حساب جهت نمایش لیست رکوردها یس از مشاهده جزئیات
                    dtSearch = Exec_Proc_Func_Sql_class.Detail_TarafHesab("Proc_Detail_TarafHesab", 10, long.Parse(dgTarafHesab["ID_tbl_TarafHesab",
                        dgTarafHesab.CurrentRow.Index].Value.ToString()),
                        Global_ID_tbl_SalMaly, "frmDetail_TarafHesab");
                    // When the mode-10 call finds nothing, Load rebinds the whole list. The cell
                    // writes that follow then work on whichever row is current in the reloaded
                    // grid.
                    if (dtSearch.Rows.Count <= 0) frmManage_TarafHesab_Load(null, null);

                    // The same ten columns are copied as in the double-click refresh. A column
                    // added to one handler's refresh has to be added to the other, or the two
                    // paths show different data.
                    dgTarafHesab["ChelPhone_TarafHesab", dgTarafHesab.CurrentRow.Index].Value = dtSearch.Rows[0]["ChelPhone_TarafHesab"].ToString();
                    dgTarafHesab["Name_TarafHesab", dgTarafHesab.CurrentRow.Index].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                    dgTarafHesab["Name_Group", dgTarafHesab.CurrentRow.Index].Value = dtSearch.Rows[0]["Name_Group"].ToString();
                    dgTarafHesab["Type_TarafHesab1", dgTarafHesab.CurrentRow.Index].Value = dtSearch.Rows[0]["Type_TarafHesab1"].ToString();
                    dgTarafHesab["CodeMelli_TarafHesab", dgTarafHesab.CurrentRow.Index].Value = dtSearch.Rows[0]["CodeMelli_TarafHesab"].ToString();
                    dgTarafHesab["CodeEgtesad_TarafHesab", dgTarafHesab.CurrentRow.Index].Value = dtSearch.Rows[0]["CodeEgtesad_TarafHesab"].ToString();
                    dgTarafHesab["Address_Home_TarafHesab", dgTarafHesab.CurrentRow.Index].Value = dtSearch.Rows[0]["Address_Home_TarafHesab"].ToString();
                    dgTarafHesab["Type_TarafHesab", dgTarafHesab.CurrentRow.Index].Value = dtSearch.Rows[0]["Type_TarafHesab"].ToString();
                    dgTarafHesab["State_TarafHesab", dgTarafHesab.CurrentRow.Index].Value = dtSearch.Rows[0]["State_TarafHesab"].ToString();
                    dgTarafHesab["ID_tbl_TarafHesab", dgTarafHesab.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_TarafHesab"].ToString();
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "!خطا", "تایید", "بله", "انصراف");
            }
        }

        /// <summary>
        /// The steps run in this order: guards that need at most a read, one confirmation, a chain
        /// of reference checks that stops on the first hit, then the transactional deletes, the
        /// link removal, the log insert and finally the commit. Writes happen only in the stage
        /// after every check has passed.
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            // The outer try is there for its finally, which closes DataLayer.DataAccessLayer.con1
            // however the handler ends.
            try
            {
                // Errors before the confirmation, such as a failed parse of the grid ID, are
                // handled by the catch paired with this try.
                try
                {
                    // Nothing to delete. The finally block still closes the connection.
                    if (dgTarafHesab.Rows.Count <= 0) return;
                    // The ID is parsed as a long. Every later query adds it through
                    // long.ToString(), so only digits go into that SQL text.
                    long ID = long.Parse(dgTarafHesab["ID_tbl_TarafHesab",
                          dgTarafHesab.CurrentRow.Index].Value.ToString());
                    string Code_TarafHesab = dgTarafHesab["Code_TarafHesab",
                  dgTarafHesab.CurrentRow.Index].Value.ToString();
                    // Check if the User has the permission to delete TarafHesab
                    DataRow dr_permission = userr_class.GetUserPermission("itmTarafHesab_Del");
                    // The ID is parsed before the permission is checked, so a bad ID cell fails
                    // before the user would see the permission message.
                    if (dr_permission == null)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی حذف طرفحساب را ندارد", "!خطا", "تایید", "بله", "انصراف");

                        return;
                    }
                    //******************
                    if (ID == 1)
                    {
                        // ID 1 is refused by a fixed rule before any query runs. No other ID gets
                        // special treatment in this handler.
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".مجاز به حذف این گزینه نمی باشید", "!خطا", "تایید", "بله", "انصراف");

                        return;
                    }

                    //If this page is callin by another form or user ,is need to exist TarafHesab in tbl_TarafHesab 
                    dtSearch = Tarafhesab_class.select("select ID_tbl_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" +
                        dgTarafHesab["ID_tbl_TarafHesab", dgTarafHesab.CurrentRow.Index].Value.ToString());

                    if (dtSearch.Rows.Count <= 0)
                    {
                        MsgBox.ShowMessage(0, ".طرفحساب توسط فرم دیگری حذف شده است", "خطا", "تاييد", "بله", "انصراف");
                        return;
                    }

                    // Confirmation comes after every cheap guard, so the user is only asked about
                    // a party that exists, may be deleted by this user, and is not ID 1.
                    DialogResult result = FarsiMessageBox.MsgBox.ShowMessage(0, "اطلاعات مورد نظر" + " حذف می شود" +
                        " آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    // Deletion goes ahead only when the dialog returns DialogResult.No. Any other
                    // result leaves the party and all its links untouched. Button2 is the default,
                    // so pressing Enter alone picks the second caption passed in.
                    if (result == DialogResult.No)
                    {
                        // From here on every query uses ID.ToString() rather than the grid cell,
                        // so all the checks and deletes name the same party.
                        try
                        {
                            //Bzy
                            dtSearch = Tarafhesab_class.select("select ID_tbl_TarafHesab from tbl_Bzy where ID_tbl_TarafHesab=" + ID.ToString());
                            // The first five checks look at role tables through a plain
                            // ID_tbl_TarafHesab column. Each shows a fixed message for its role
                            // and does not say which row matched.
                            if (dtSearch.Rows.Count > 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, "مجاز به حذف این طرفحساب نمی باشید، این طرفحساب به عنوان بازاریاب تعریف شده است", "!خطا", "تایید", "بله", "انصراف");
                                return;
                            }

                            //USer
                            dtSearch = Tarafhesab_class.select("select ID_tbl_TarafHesab from tbl_Users where ID_tbl_TarafHesab=" + ID.ToString());
                            // A party linked in tbl_Users cannot be deleted. That link has to be
                            // removed first through whatever manages tbl_Users.
                            if (dtSearch.Rows.Count > 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, "مجاز به حذف این طرفحساب نمی باشید، این طرفحساب به عنوان کاربر سیستم تعریف شده است", "!خطا", "تایید", "بله", "انصراف");
                                return;
                            }
                            //Anbar
                            dtSearch = Tarafhesab_class.select("select ID_tbl_TarafHesab from tbl_Anbar where ID_tbl_TarafHesab=" + ID.ToString());
                            // A link in tbl_Anbar blocks the delete in the same way, with its own
                            // role message.
                            if (dtSearch.Rows.Count > 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, "مجاز به حذف این طرفحساب نمی باشید، این طرفحساب به عنوان انباردار تعریف شده است", "!خطا", "تایید", "بله", "انصراف");
                                return;
                            }

                            //SA
                            dtSearch = Tarafhesab_class.select("select ID_tbl_TarafHesab from tbl_SA where ID_tbl_TarafHesab=" + ID.ToString());
                            // The same pattern for tbl_SA, with the role message shown in the
                            // dialog.
                            if (dtSearch.Rows.Count > 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, "مجاز به حذف این طرفحساب نمی باشید، این طرفحساب به عنوان صاحبان سرمایه تعریف شده است", "!خطا", "تایید", "بله", "انصراف");
                                return;
                            }

                            //Tankhah
                            dtSearch = Tarafhesab_class.select("select ID_tbl_TarafHesab from tbl_Tankhah where ID_tbl_TarafHesab=" + ID.ToString());
                            // The last of the role-table checks. After it, the messages start to
                            // name the blocking document and its fiscal year.
                            if (dtSearch.Rows.Count > 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, "مجاز به حذف این طرفحساب نمی باشید، این طرفحساب به عنوان تنخواه گردان تعریف شده است", "!خطا", "تایید", "بله", "انصراف");
                                return;
                            }

                            // The prefix is only shown together with the detail lines of the first
                            // check that finds a row. Every check returns right after showing it,
                            // so no text from one check reaches another.
                            string Message = "مجاز به حذف این طرفحساب نمی باشید" + Environment.NewLine;
                            //DA
                            dtSearch = Tarafhesab_class.select("select ID_tbl_DA,Title_SalMaly from tbl_DA \r\n" +
                                                                "inner join tbl_SalMaly on tbl_DA.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly\r\n" +
                                                                "where ID_tbl_TarafHesab=" + ID.ToString());
                            // Only the first matching document is named, with its number and
                            // fiscal year. Removing that one reference just moves the error to the
                            // next document when the user tries again.
                            if (dtSearch.Rows.Count > 0)
                            {
                                // Each hit adds three lines after the prefix: the document
                                // reference, the fiscal-year title and a closing phrase. Example:
                                // a match with ID_tbl_DA 57 in a year titled T shows the prefix,
                                // then a line ending in 57, then a line ending in T, then the
                                // closing line.
                                Message += " از این طرفحساب در رسید دریافت به شماره " + dtSearch.Rows[0]["ID_tbl_DA"].ToString() + Environment.NewLine;
                                Message += " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                                Message += " .استفاده شده است " + Environment.NewLine;

                                FarsiMessageBox.MsgBox.ShowMessage(0, Message, "!خطا", "تایید", "بله", "انصراف");
                                return;
                            }
                            //PA
                            dtSearch = Tarafhesab_class.select("select ID_tbl_PA,Title_SalMaly from tbl_PA \r\n" +
                                                                "inner join tbl_SalMaly on tbl_PA.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly\r\n" +
                                                                "where ID_tbl_TarafHesab=" + ID.ToString());
                            // tbl_PA follows the same pattern as tbl_DA and names its ID_tbl_PA.
                            // The join to tbl_SalMaly is there only to get the year title for the
                            // message.
                            if (dtSearch.Rows.Count > 0)
                            {
                                Message += " از این طرفحساب در رسید پرداخت به شماره " + dtSearch.Rows[0]["ID_tbl_PA"].ToString() + Environment.NewLine;
                                Message += " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                                Message += " .استفاده شده است " + Environment.NewLine;

                                FarsiMessageBox.MsgBox.ShowMessage(0, Message, "!خطا", "تایید", "بله", "انصراف");
                                return;
                            }

                            //G1
                            dtSearch = Tarafhesab_class.select("select ID_tbl_G1,Title_SalMaly from tbl_G1 \r\n" +
                                                                "inner join tbl_SalMaly on tbl_G1.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly\r\n" +
                                                                "where ID_tbl_TarafHesab=" + ID.ToString());
                            // tbl_G1 is checked on ID_tbl_TarafHesab here and on the guarantor
                            // column just after, so a party in either role blocks the delete.
                            if (dtSearch.Rows.Count > 0)
                            {
                                Message += " از این طرفحساب در اقساط به شماره " + dtSearch.Rows[0]["ID_tbl_G1"].ToString() + Environment.NewLine;
                                Message += " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                                Message += " .استفاده شده است " + Environment.NewLine;

                                FarsiMessageBox.MsgBox.ShowMessage(0, Message, "!خطا", "تایید", "بله", "انصراف");
                                return;
                            }

                            // tbl_G1 refers to parties through two columns.
                            // ID_tbl_TarafHesab_Zamen is checked separately from
                            // ID_tbl_TarafHesab, so the message can name the role.
                            dtSearch = Tarafhesab_class.select("select ID_tbl_G1,Title_SalMaly from tbl_G1 \r\n" +
                                                                "inner join tbl_SalMaly on tbl_G1.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly\r\n" +
                                                                "where ID_tbl_TarafHesab_Zamen=" + ID.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                Message += " از این طرفحساب به عنوان ضامن در اقساط به شماره " + dtSearch.Rows[0]["ID_tbl_G1"].ToString() + Environment.NewLine;
                                Message += " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                                Message += " .استفاده شده است " + Environment.NewLine;

                                FarsiMessageBox.MsgBox.ShowMessage(0, Message, "!خطا", "تایید", "بله", "انصراف");
                                return;
                            }

                            //P_Kh
                            dtSearch = Tarafhesab_class.select("select N_P_Kh,Title_SalMaly from tbl_P_Kh \r\n" +
                                                                "inner join tbl_SalMaly on tbl_P_Kh.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly\r\n" +
                                                                "where ID_tbl_TarafHesab=" + ID.ToString());
                            // From here most documents are named by an N_ column rather than by
                            // their row ID. The value after the number phrase in the message comes
                            // from N_P_Kh.
                            if (dtSearch.Rows.Count > 0)
                            {
                                Message += " از این طرفحساب در پیش فاکتور خرید به شماره " + dtSearch.Rows[0]["N_P_Kh"].ToString() + Environment.NewLine;
                                Message += " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                                Message += " .استفاده شده است " + Environment.NewLine;

                                FarsiMessageBox.MsgBox.ShowMessage(0, Message, "!خطا", "تایید", "بله", "انصراف");
                                return;
                            }

                            //F_Kh
                            dtSearch = Tarafhesab_class.select("select N_F_Kh,Title_SalMaly from tbl_F_Kh \r\n" +
                                                                "inner join tbl_SalMaly on tbl_F_Kh.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly\r\n" +
                                                                "where ID_tbl_TarafHesab=" + ID.ToString());
                            // tbl_F_Kh uses the same pattern, with its N_F_Kh column in the
                            // message.
                            if (dtSearch.Rows.Count > 0)
                            {
                                Message += " از این طرفحساب در فاکتور خرید به شماره " + dtSearch.Rows[0]["N_F_Kh"].ToString() + Environment.NewLine;
                                Message += " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                                Message += " .استفاده شده است " + Environment.NewLine;

                                FarsiMessageBox.MsgBox.ShowMessage(0, Message, "!خطا", "تایید", "بله", "انصراف");
                                return;
                            }

                            //BB
                            dtSearch = Tarafhesab_class.select("select N_BB,Title_SalMaly from tbl_BB \r\n" +
                                                                "inner join tbl_SalMaly on tbl_BB.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly\r\n" +
                                                                "where ID_tbl_TarafHesab=" + ID.ToString());
                            // tbl_BB uses the same pattern, with N_BB in the message.
                            if (dtSearch.Rows.Count > 0)
                            {
                                Message += " از این طرفحساب در فاکتور برگشت از خرید به شماره " + dtSearch.Rows[0]["N_BB"].ToString() + Environment.NewLine;
                                Message += " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                                Message += " .استفاده شده است " + Environment.NewLine;

                                FarsiMessageBox.MsgBox.ShowMessage(0, Message, "!خطا", "تایید", "بله", "انصراف");
                                return;
                            }

                            //PF
                            dtSearch = Tarafhesab_class.select("select N_PF,Title_SalMaly from tbl_PF \r\n" +
                                                                "inner join tbl_SalMaly on tbl_PF.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly\r\n" +
                                                                "where ID_tbl_TarafHesab=" + ID.ToString());
                            // tbl_PF uses the same pattern, with N_PF in the message.
                            if (dtSearch.Rows.Count > 0)
                            {
                                Message += " از این طرفحساب در پیش فاکتور فروش به شماره " + dtSearch.Rows[0]["N_PF"].ToString() + Environment.NewLine;
                                Message += " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                                Message += " .استفاده شده است " + Environment.NewLine;

                                FarsiMessageBox.MsgBox.ShowMessage(0, Message, "!خطا", "تایید", "بله", "انصراف");
                                return;
                            }
                            //FF
                            dtSearch = Tarafhesab_class.select("select N_F,Title_SalMaly from tbl_FF \r\n" +
                                                                "inner join tbl_SalMaly on tbl_FF.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly\r\n" +
                                                                "where ID_tbl_TarafHesab=" + ID.ToString());
                            // tbl_FF is read through its N_F column. The column name does not
                            // repeat the table suffix, unlike the tables checked before it.
                            if (dtSearch.Rows.Count > 0)
                            {
                                Message += " از این طرفحساب در فاکتور فروش به شماره " + dtSearch.Rows[0]["N_F"].ToString() + Environment.NewLine;
                                Message += " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                                Message += " .استفاده شده است " + Environment.NewLine;

                                FarsiMessageBox.MsgBox.ShowMessage(0, Message, "!خطا", "تایید", "بله", "انصراف");
                                return;
                            }

                            //FBB
                            dtSearch = Tarafhesab_class.select("select N_FBB,Title_SalMaly from tbl_FBB \r\n" +
                                                                "inner join tbl_SalMaly on tbl_FBB.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly\r\n" +
                                                                "where ID_tbl_TarafHesab=" + ID.ToString());
                            // tbl_FBB uses the same pattern, with N_FBB in the message.
                            if (dtSearch.Rows.Count > 0)
                            {
                                Message += " از این طرفحساب در فاکتور برگشت از فروش به شماره " + dtSearch.Rows[0]["N_FBB"].ToString() + Environment.NewLine;
                                Message += " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                                Message += " .استفاده شده است " + Environment.NewLine;
                                FarsiMessageBox.MsgBox.ShowMessage(0, Message, "!خطا", "تایید", "بله", "انصراف");

                                return;
                            }
                            //Z
                            dtSearch = Tarafhesab_class.select("select N_Z,Title_SalMaly from tbl_Z \r\n" +
                                                                "inner join tbl_SalMaly on tbl_Z.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly\r\n" +
                                                                "where ID_tbl_TarafHesab=" + ID.ToString());
                            // tbl_Z uses the same pattern, with N_Z in the message.
                            if (dtSearch.Rows.Count > 0)
                            {
                                Message += " از این طرفحساب در فاکتور ضایعات به شماره " + dtSearch.Rows[0]["N_Z"].ToString() + Environment.NewLine;
                                Message += " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                                Message += " .استفاده شده است " + Environment.NewLine;
                                FarsiMessageBox.MsgBox.ShowMessage(0, Message, "!خطا", "تایید", "بله", "انصراف");

                                return;
                            }

                            //Am_D_Nz_Ma
                            dtSearch = Tarafhesab_class.select("select N_AM,Title_SalMaly from tbl_Am_D_Nz_Ma \r\n" +
                                                                "inner join tbl_SalMaly on tbl_Am_D_Nz_Ma.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly\r\n" +
                                                                "where ID_tbl_TarafHesab=" + ID.ToString());
                            // tbl_Am_D_Nz_Ma is named through its N_AM column.
                            if (dtSearch.Rows.Count > 0)
                            {
                                Message += " از این طرفحساب در فاکتور امانی دیگران نزد ما به شماره " + dtSearch.Rows[0]["N_AM"].ToString() + Environment.NewLine;
                                Message += " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                                Message += " .استفاده شده است " + Environment.NewLine;
                                FarsiMessageBox.MsgBox.ShowMessage(0, Message, "!خطا", "تایید", "بله", "انصراف");

                                return;
                            }

                            //BAm_D_Nz_Ma
                            dtSearch = Tarafhesab_class.select("select N_AM,Title_SalMaly from tbl_BAm_D_Nz_Ma \r\n" +
                                                                "inner join tbl_SalMaly on tbl_BAm_D_Nz_Ma.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly\r\n" +
                                                                "where ID_tbl_TarafHesab=" + ID.ToString());
                            // tbl_BAm_D_Nz_Ma also uses an N_AM column, so the two checks show the
                            // same kind of number and differ only in their wording.
                            if (dtSearch.Rows.Count > 0)
                            {
                                Message += " از این طرفحساب در فاکتور برگشتی امانی دیگران نزد ما به شماره " + dtSearch.Rows[0]["N_AM"].ToString() + Environment.NewLine;
                                Message += " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                                Message += " .استفاده شده است " + Environment.NewLine;
                                FarsiMessageBox.MsgBox.ShowMessage(0, Message, "!خطا", "تایید", "بله", "انصراف");

                                return;
                            }
                            //Haz_F_P_Kh
                            dtSearch = Tarafhesab_class.select("select N_P_Kh,Title_SalMaly from tbl_Haz_F \r\n" +
                                                                "inner join tbl_SalMaly on tbl_Haz_F.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly\r\n" +
                                                                "inner join tbl_P_Kh on tbl_Haz_F.ID_tbl_F=tbl_P_Kh.ID_tbl_P_Kh\r\n" +
                                                                "where tbl_Haz_F.Type_tbl_F=N'tbl_P_Kh' and ID_tbl_TarafHesab_Haz=" + ID.ToString());
                            // tbl_Haz_F rows point at a parent document through ID_tbl_F together
                            // with the parent table's name in Type_tbl_F. The join picks the
                            // parent table, and the Type_tbl_F test keeps rows of other document
                            // types out. Here the party column is ID_tbl_TarafHesab_Haz, and the
                            // number shown is the parent's N_P_Kh.
                            if (dtSearch.Rows.Count > 0)
                            {
                                Message += " از این طرفحساب در اضافات پیش فاکتور خرید به شماره " + dtSearch.Rows[0]["N_P_Kh"].ToString() + Environment.NewLine;
                                Message += " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                                Message += " .استفاده شده است " + Environment.NewLine;

                                FarsiMessageBox.MsgBox.ShowMessage(0, Message, "!خطا", "تایید", "بله", "انصراف");
                                return;
                            }

                            //Haz_F_F_Kh
                            dtSearch = Tarafhesab_class.select("select N_F_Kh,Title_SalMaly from tbl_Haz_F \r\n" +
                                                                "inner join tbl_SalMaly on tbl_Haz_F.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly\r\n" +
                                                                "inner join tbl_F_Kh on tbl_Haz_F.ID_tbl_F=tbl_F_Kh.ID_tbl_F_Kh\r\n" +
                                                                "where tbl_Haz_F.Type_tbl_F=N'tbl_F_Kh' and ID_tbl_TarafHesab_Haz=" + ID.ToString());
                            // The same tbl_Haz_F check for tbl_F_Kh parents. The message shows the
                            // parent's N_F_Kh.
                            if (dtSearch.Rows.Count > 0)
                            {
                                Message += " از این طرفحساب در اضافات فاکتور خرید به شماره " + dtSearch.Rows[0]["N_F_Kh"].ToString() + Environment.NewLine;
                                Message += " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                                Message += " .استفاده شده است " + Environment.NewLine;
                                FarsiMessageBox.MsgBox.ShowMessage(0, Message, "!خطا", "تایید", "بله", "انصراف");

                                return;
                            }

                            //Haz_F_BB
                            dtSearch = Tarafhesab_class.select("select N_BB,Title_SalMaly from tbl_Haz_F \r\n" +
                                                                "inner join tbl_SalMaly on tbl_Haz_F.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly\r\n" +
                                                                "inner join tbl_BB on tbl_Haz_F.ID_tbl_F=tbl_BB.ID_tbl_BB\r\n" +
                                                                "where tbl_Haz_F.Type_tbl_F=N'tbl_BB' and ID_tbl_TarafHesab_Haz=" + ID.ToString());
                            // The same tbl_Haz_F check for tbl_BB parents. The type string must
                            // match the joined table, or the join would pair rows with the wrong
                            // documents.
                            if (dtSearch.Rows.Count > 0)
                            {
                                Message += " از این طرفحساب در اضافات فاکتور برگشت از خرید به شماره " + dtSearch.Rows[0]["N_BB"].ToString() + Environment.NewLine;
                                Message += " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                                Message += " .استفاده شده است " + Environment.NewLine;

                                FarsiMessageBox.MsgBox.ShowMessage(0, Message, "!خطا", "تایید", "بله", "انصراف");
                                return;
                            }
                            //Haz_F_PF
                            dtSearch = Tarafhesab_class.select("select N_PF,Title_SalMaly from tbl_Haz_F \r\n" +
                                                                "inner join tbl_SalMaly on tbl_Haz_F.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly\r\n" +
                                                                "inner join tbl_PF on tbl_Haz_F.ID_tbl_F=tbl_PF.ID_tbl_PF\r\n" +
                                                                "where tbl_Haz_F.Type_tbl_F=N'tbl_PF' and ID_tbl_TarafHesab_Haz=" + ID.ToString());
                            // The same tbl_Haz_F check for tbl_PF parents, showing N_PF.
                            if (dtSearch.Rows.Count > 0)
                            {
                                Message += " از این طرفحساب در اضافات پیش فاکتور فروش به شماره " + dtSearch.Rows[0]["N_PF"].ToString() + Environment.NewLine;
                                Message += " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                                Message += " .استفاده شده است " + Environment.NewLine;

                                FarsiMessageBox.MsgBox.ShowMessage(0, Message, "!خطا", "تایید", "بله", "انصراف");
                                return;
                            }
                            //Haz_F_FF
                            dtSearch = Tarafhesab_class.select("select N_F,Title_SalMaly from tbl_Haz_F \r\n" +
                                                                "inner join tbl_SalMaly on tbl_Haz_F.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly\r\n" +
                                                                "inner join tbl_FF on tbl_Haz_F.ID_tbl_F=tbl_FF.ID_tbl_FF\r\n" +
                                                                "where tbl_Haz_F.Type_tbl_F=N'tbl_FF' and ID_tbl_TarafHesab_Haz=" + ID.ToString());
                            // The same tbl_Haz_F check for tbl_FF parents, showing that table's
                            // N_F.
                            if (dtSearch.Rows.Count > 0)
                            {
                                Message += " از این طرفحساب در اضافات فاکتور فروش به شماره " + dtSearch.Rows[0]["N_F"].ToString() + Environment.NewLine;
                                Message += " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                                Message += " .استفاده شده است " + Environment.NewLine;

                                FarsiMessageBox.MsgBox.ShowMessage(0, Message, "!خطا", "تایید", "بله", "انصراف");
                                return;
                            }

                            //Haz_F_FBB
                            dtSearch = Tarafhesab_class.select("select N_FBB,Title_SalMaly from tbl_Haz_F \r\n" +
                                                                "inner join tbl_SalMaly on tbl_Haz_F.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly\r\n" +
                                                                "inner join tbl_FBB on tbl_Haz_F.ID_tbl_F=tbl_FBB.ID_tbl_FBB\r\n" +
                                                                "where tbl_Haz_F.Type_tbl_F=N'tbl_FBB' and ID_tbl_TarafHesab_Haz=" + ID.ToString());
                            // The same tbl_Haz_F check for tbl_FBB parents, showing N_FBB.
                            if (dtSearch.Rows.Count > 0)
                            {
                                Message += " از این طرفحساب در اضافات فاکتور برگشت از فروش به شماره " + dtSearch.Rows[0]["N_FBB"].ToString() + Environment.NewLine;
                                Message += " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                                Message += " .استفاده شده است " + Environment.NewLine;

                                FarsiMessageBox.MsgBox.ShowMessage(0, Message, "!خطا", "تایید", "بله", "انصراف");
                                return;
                            }

                            //Haz_F_Z
                            dtSearch = Tarafhesab_class.select("select N_Z,Title_SalMaly from tbl_Haz_F \r\n" +
                                                                "inner join tbl_SalMaly on tbl_Haz_F.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly\r\n" +
                                                                "inner join tbl_Z on tbl_Haz_F.ID_tbl_F=tbl_Z.ID_tbl_Z\r\n" +
                                                                "where tbl_Haz_F.Type_tbl_F=N'tbl_Z' and ID_tbl_TarafHesab_Haz=" + ID.ToString());
                            // The same tbl_Haz_F check for tbl_Z parents, showing N_Z.
                            if (dtSearch.Rows.Count > 0)
                            {
                                Message += " از این طرفحساب در اضافات فاکتور ضایعات به شماره " + dtSearch.Rows[0]["N_Z"].ToString() + Environment.NewLine;
                                Message += " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                                Message += " .استفاده شده است " + Environment.NewLine;
                                FarsiMessageBox.MsgBox.ShowMessage(0, Message, "!خطا", "تایید", "بله", "انصراف");

                                return;
                            }

                            //PFF_KHed
                            dtSearch = Tarafhesab_class.select("select N_PFF_KHed,Title_SalMaly from tbl_Haz_F \r\n" +
                                                                "inner join tbl_SalMaly on tbl_Haz_F.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly\r\n" +
                                                                "inner join tbl_PFF_KHed on tbl_Haz_F.ID_tbl_F=tbl_PFF_KHed.ID_tbl_PFF_KHed\r\n" +
                                                                "where tbl_Haz_F.Type_tbl_F=N'tbl_PFF_KHed' and ID_tbl_TarafHesab_Haz=" + ID.ToString());
                            // The same tbl_Haz_F check for tbl_PFF_KHed parents. The next two
                            // checks look at tbl_PFF_KHed itself.
                            if (dtSearch.Rows.Count > 0)
                            {
                                Message += " از این طرفحساب در اضافات پیش فاکتور فروش خدمت به شماره " + dtSearch.Rows[0]["N_PFF_KHed"].ToString() + Environment.NewLine;
                                Message += " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                                Message += " .استفاده شده است " + Environment.NewLine;

                                FarsiMessageBox.MsgBox.ShowMessage(0, Message, "!خطا", "تایید", "بله", "انصراف");
                                return;
                            }

                            //PFF_KHed_Moj
                            dtSearch = Tarafhesab_class.select("select N_PFF_KHed,Title_SalMaly from tbl_PFF_KHed \r\n" +
                                                                "inner join tbl_SalMaly on tbl_PFF_KHed.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly\r\n" +
                                                                "where ID_tbl_TarafHesab_Moj=" + ID.ToString());
                            // tbl_PFF_KHed refers to parties through ID_tbl_TarafHesab_Moj and
                            // through ID_tbl_TarafHesab. The Moj column is checked first, so a
                            // party that appears in both columns of one document is reported with
                            // the Moj wording.
                            if (dtSearch.Rows.Count > 0)
                            {
                                Message += " از این طرفحساب به عنوان مجری خدمت در پیش فاکتور فروش خدمت " + Environment.NewLine;
                                Message += " به شماره " + dtSearch.Rows[0]["N_PFF_KHed"].ToString() + Environment.NewLine;
                                Message += " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                                Message += " .استفاده شده است " + Environment.NewLine;

                                FarsiMessageBox.MsgBox.ShowMessage(0, Message, "!خطا", "تایید", "بله", "انصراف");
                                return;
                            }
                            dtSearch = Tarafhesab_class.select("select N_PFF_KHed,Title_SalMaly from tbl_PFF_KHed \r\n" +
                                                                "inner join tbl_SalMaly on tbl_PFF_KHed.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly\r\n" +
                                                                "where ID_tbl_TarafHesab=" + ID.ToString());
                            // The second tbl_PFF_KHed check, on the plain party column. It is
                            // reached only when no Moj reference was found.
                            if (dtSearch.Rows.Count > 0)
                            {
                                Message += " از این طرفحساب در پیش فاکتور فروش خدمت به شماره " + dtSearch.Rows[0]["N_PFF_KHed"].ToString() + Environment.NewLine;
                                Message += " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                                Message += " .استفاده شده است " + Environment.NewLine;

                                FarsiMessageBox.MsgBox.ShowMessage(0, Message, "!خطا", "تایید", "بله", "انصراف");
                                return;
                            }


                            //FF_KHed
                            dtSearch = Tarafhesab_class.select("select N_FF_KHed,Title_SalMaly from tbl_Haz_F \r\n" +
                                                                "inner join tbl_SalMaly on tbl_Haz_F.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly\r\n" +
                                                                "inner join tbl_FF_KHed on tbl_Haz_F.ID_tbl_F=tbl_FF_KHed.ID_tbl_FF_KHed\r\n" +
                                                                "where tbl_Haz_F.Type_tbl_F=N'tbl_FF_KHed' and ID_tbl_TarafHesab_Haz=" + ID.ToString());
                            // The same tbl_Haz_F check for tbl_FF_KHed parents, followed by the
                            // two direct checks on tbl_FF_KHed.
                            if (dtSearch.Rows.Count > 0)
                            {
                                Message += " از این طرفحساب در اضافات فاکتور فروش خدمت به شماره " + dtSearch.Rows[0]["N_FF_KHed"].ToString() + Environment.NewLine;
                                Message += " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                                Message += " .استفاده شده است " + Environment.NewLine;
                                FarsiMessageBox.MsgBox.ShowMessage(0, Message, "!خطا", "تایید", "بله", "انصراف");

                                return;
                            }

                            dtSearch = Tarafhesab_class.select("select N_FF_KHed,Title_SalMaly from tbl_FF_KHed \r\n" +
                                                                "inner join tbl_SalMaly on tbl_FF_KHed.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly\r\n" +
                                                                "where ID_tbl_TarafHesab_Moj=" + ID.ToString());
                            // As with tbl_PFF_KHed, the Moj column is checked before the plain
                            // party column.
                            if (dtSearch.Rows.Count > 0)
                            {
                                Message += " از این طرفحساب به عنوان مجری خدمت در فاکتور فروش خدمت " + Environment.NewLine;
                                Message += " به شماره " + dtSearch.Rows[0]["N_FF_KHed"].ToString() + Environment.NewLine;
                                Message += " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                                Message += " .استفاده شده است " + Environment.NewLine;

                                FarsiMessageBox.MsgBox.ShowMessage(0, Message, "!خطا", "تایید", "بله", "انصراف");
                                return;
                            }
                            dtSearch = Tarafhesab_class.select("select N_FF_KHed,Title_SalMaly from tbl_FF_KHed \r\n" +
                                                                "inner join tbl_SalMaly on tbl_FF_KHed.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly\r\n" +
                                                                "where ID_tbl_TarafHesab=" + ID.ToString());
                            // The plain party column of tbl_FF_KHed. The message names N_FF_KHed
                            // and the year.
                            if (dtSearch.Rows.Count > 0)
                            {
                                Message += " از این طرفحساب در فاکتور فروش خدمت به شماره " + dtSearch.Rows[0]["N_FF_KHed"].ToString() + Environment.NewLine;
                                Message += " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                                Message += " .استفاده شده است " + Environment.NewLine;

                                FarsiMessageBox.MsgBox.ShowMessage(0, Message, "!خطا", "تایید", "بله", "انصراف");
                                return;
                            }

                            //FFB_KHed
                            dtSearch = Tarafhesab_class.select("select N_FFB_KHed,Title_SalMaly from tbl_Haz_F \r\n" +
                                                                "inner join tbl_SalMaly on tbl_Haz_F.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly\r\n" +
                                                                "inner join tbl_FFB_KHed on tbl_Haz_F.ID_tbl_F=tbl_FFB_KHed.ID_tbl_FFB_KHed\r\n" +
                                                                "where tbl_Haz_F.Type_tbl_F=N'tbl_FFB_KHed' and ID_tbl_TarafHesab_Haz=" + ID.ToString());
                            // The same three-step order (additions, Moj column, plain column) is
                            // repeated for tbl_FFB_KHed.
                            if (dtSearch.Rows.Count > 0)
                            {
                                Message += " از این طرفحساب در اضافات فاکتور برگشت از فروش خدمت به شماره " + dtSearch.Rows[0]["N_FFB_KHed"].ToString() + Environment.NewLine;
                                Message += " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                                Message += " .استفاده شده است " + Environment.NewLine;

                                FarsiMessageBox.MsgBox.ShowMessage(0, Message, "!خطا", "تایید", "بله", "انصراف");
                                return;
                            }

                            dtSearch = Tarafhesab_class.select("select N_FFB_KHed,Title_SalMaly from tbl_FFB_KHed \r\n" +
                                                                "inner join tbl_SalMaly on tbl_FFB_KHed.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly\r\n" +
                                                                "where ID_tbl_TarafHesab_Moj=" + ID.ToString());
                            // The Moj column of tbl_FFB_KHed. Its message spreads the document
                            // number over a separate line.
                            if (dtSearch.Rows.Count > 0)
                            {
                                Message += " از این طرفحساب به عنوان مجری خدمت در فاکتور برگشت از فروش خدمت " + Environment.NewLine;
                                Message += " به شماره " + dtSearch.Rows[0]["N_FFB_KHed"].ToString() + Environment.NewLine;
                                Message += " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                                Message += " .استفاده شده است " + Environment.NewLine;

                                FarsiMessageBox.MsgBox.ShowMessage(0, Message, "!خطا", "تایید", "بله", "انصراف");
                                return;
                            }
                            dtSearch = Tarafhesab_class.select("select N_FFB_KHed,Title_SalMaly from tbl_FFB_KHed \r\n" +
                                                                "inner join tbl_SalMaly on tbl_FFB_KHed.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly\r\n" +
                                                                "where ID_tbl_TarafHesab=" + ID.ToString());
                            // The plain party column of tbl_FFB_KHed, which is the last of the
                            // service-document checks.
                            if (dtSearch.Rows.Count > 0)
                            {
                                Message += " از این طرفحساب در فاکتور برگشت از فروش خدمت به شماره " + dtSearch.Rows[0]["N_FFB_KHed"].ToString() + Environment.NewLine;
                                Message += " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                                Message += " .استفاده شده است " + Environment.NewLine;

                                FarsiMessageBox.MsgBox.ShowMessage(0, Message, "!خطا", "تایید", "بله", "انصراف");
                                return;
                            }
                            //HV
                            dtSearch = Tarafhesab_class.select("select N_HV,Title_SalMaly from tbl_HV \r\n" +
                                                                "inner join tbl_SalMaly on tbl_HV.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly\r\n" +
                                                                "where ID_tbl_Taraf_T_Girande=" + ID.ToString());
                            // tbl_HV refers to the party through ID_tbl_Taraf_T_Girande, not
                            // through ID_tbl_TarafHesab, so only that column is tested here.
                            if (dtSearch.Rows.Count > 0)
                            {
                                Message += " از این طرفحساب در حواله خروج انبار به شماره " + dtSearch.Rows[0]["N_HV"].ToString() + Environment.NewLine;
                                Message += " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                                Message += " .استفاده شده است " + Environment.NewLine;

                                FarsiMessageBox.MsgBox.ShowMessage(0, Message, "!خطا", "تایید", "بله", "انصراف");
                                return;
                            }
                            //Re_Anb
                            dtSearch = Tarafhesab_class.select("select N_Rsd,Title_SalMaly from tbl_Rsd \r\n" +
                                                                "inner join tbl_SalMaly on tbl_Rsd.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly\r\n" +
                                                                "where ID_tbl_Taraf_T_Dahande=" + ID.ToString());
                            // tbl_Rsd refers to the party through ID_tbl_Taraf_T_Dahande. The
                            // message names N_Rsd.
                            if (dtSearch.Rows.Count > 0)
                            {
                                Message += " از این طرفحساب در رسید انبار به عنوان تحویل دهنده به شماره " + dtSearch.Rows[0]["N_Rsd"].ToString() + Environment.NewLine;
                                Message += " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                                Message += " .استفاده شده است " + Environment.NewLine;

                                FarsiMessageBox.MsgBox.ShowMessage(0, Message, "!خطا", "تایید", "بله", "انصراف");
                                return;
                            }
                            //Ers
                            dtSearch = Tarafhesab_class.select("select ID_tbl_Ers,Title_SalMaly from tbl_Ers \r\n" +
                                                                "inner join tbl_SalMaly on tbl_Ers.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly\r\n" +
                                                                "where ID_tbl_Taraf_Fers=" + ID.ToString());
                            // tbl_Ers has two party columns, ID_tbl_Taraf_Fers and
                            // ID_tbl_Taraf_Gir. Each is checked separately with its own role
                            // wording, and both messages show ID_tbl_Ers.
                            if (dtSearch.Rows.Count > 0)
                            {
                                Message += " از این طرفحساب در ارسال فاکتور به عنوان فرستنده به شماره " + dtSearch.Rows[0]["ID_tbl_Ers"].ToString() + Environment.NewLine;
                                Message += " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                                Message += " .استفاده شده است " + Environment.NewLine;

                                FarsiMessageBox.MsgBox.ShowMessage(0, Message, "!خطا", "تایید", "بله", "انصراف");
                                return;
                            }

                            dtSearch = Tarafhesab_class.select("select ID_tbl_Ers,Title_SalMaly from tbl_Ers \r\n" +
                                                                "inner join tbl_SalMaly on tbl_Ers.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly\r\n" +
                                                                "where ID_tbl_Taraf_Gir=" + ID.ToString());
                            // The second tbl_Ers column. It is reached only when the first found
                            // no row.
                            if (dtSearch.Rows.Count > 0)
                            {
                                Message += " از این طرفحساب در ارسال فاکتور به عنوان گیرنده به شماره " + dtSearch.Rows[0]["ID_tbl_Ers"].ToString() + Environment.NewLine;
                                Message += " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                                Message += " .استفاده شده است " + Environment.NewLine;

                                FarsiMessageBox.MsgBox.ShowMessage(0, Message, "!خطا", "تایید", "بله", "انصراف");
                                return;
                            }
                            //Anb_G
                            dtSearch = Tarafhesab_class.select("select Title_SalMaly from tbl_Anb_G \r\n" +
                                                                "inner join tbl_SalMaly on tbl_Anb_G.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly\r\n" +
                                                                "where ID_tbl_TarafHesab=" + ID.ToString());
                            // Only Title_SalMaly is selected, so this message names the fiscal
                            // year but no document number.
                            if (dtSearch.Rows.Count > 0)
                            {
                                Message += " از این طرفحساب در انبارگردانی " + Environment.NewLine;
                                Message += " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                                Message += " .استفاده شده است " + Environment.NewLine;

                                FarsiMessageBox.MsgBox.ShowMessage(0, Message, "!خطا", "تایید", "بله", "انصراف");
                                return;
                            }
                            //SAS2
                            dtSearch = Tarafhesab_class.select("select ID_tbl_S1,Title_SalMaly from tbl_S2 \r\n" +
                                                                "inner join tbl_SalMaly on tbl_S2.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly\r\n" +
                                                                "where Name_tbl_Self_Hesab_S2=N'tbl_TarafHesab' and ID_tbl_Self_Hesab_S2=" + ID.ToString());
                            // tbl_S2 refers to accounts by a name and ID pair. Only rows whose
                            // Name_tbl_Self_Hesab_S2 is 'tbl_TarafHesab' count, so the same number
                            // used by another account table does not block this delete. The
                            // message shows ID_tbl_S1 of the first matching row.
                            if (dtSearch.Rows.Count > 0)
                            {
                                Message += " از این طرفحساب در سند حسابدری، به شماره عطف " + dtSearch.Rows[0]["ID_tbl_S1"].ToString() + Environment.NewLine;
                                Message += " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                                Message += " .استفاده شده است " + Environment.NewLine;

                                FarsiMessageBox.MsgBox.ShowMessage(0, Message, "!خطا", "تایید", "بله", "انصراف");
                                return;
                            }
                            //tbl_Settings
                            Message = "مجاز به حذف طرفحساب نمی باشید" + Environment.NewLine;
                            // tbl_Settings uses the same pair of columns, a table name and an ID,
                            // for every account it refers to. A setting only blocks the delete
                            // when its name column says tbl_TarafHesab and its ID matches. Only
                            // the row count is used, so the column in the select list is never
                            // read.
                            dtSearch = sarfasl_class.select("select Cd_Tafsl_Hesab_DrAmad_Khed from tbl_Settings where Name_tbl_Hesab_Ksr_Anb=N'tbl_TarafHesab' AND ID_tbl_Hesab_Ksr_Anb=" + ID.ToString());
                            // This is the first of the tbl_Settings checks. Each compares one
                            // Name_ column with 'tbl_TarafHesab' and the ID_ column with the same
                            // suffix against the party ID.
                            if (dtSearch.Rows.Count > 0)
                            {
                                Message += "از این در جدول تنظیمات به عنوان  حساب کسری انبار" + Environment.NewLine;
                                Message += ".استفاده شده است" + Environment.NewLine;

                                FarsiMessageBox.MsgBox.ShowMessage(0, Message, "!خطا", "تایید", "بله", "انصراف");
                                return;
                            }

                            // Same check on the Ez_Anb pair of columns.
                            dtSearch = sarfasl_class.select("select Cd_Tafsl_Hesab_Mal_Khed from tbl_Settings where Name_tbl_Hesab_Ez_Anb=N'tbl_TarafHesab' AND ID_tbl_Hesab_Ez_Anb=" + ID.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                Message += "از این در جدول تنظیمات به عنوان  حساب اضافی انبار" + Environment.NewLine;
                                Message += ".استفاده شده است" + Environment.NewLine;

                                FarsiMessageBox.MsgBox.ShowMessage(0, Message, "!خطا", "تایید", "بله", "انصراف");
                                return;
                            }

                            // Same check on the E_Anb pair. This ends the first group of settings,
                            // whose message prefix was set just above the group.
                            dtSearch = sarfasl_class.select("select Cd_Tafsl_Hesab_Av_Khed from tbl_Settings where Name_tbl_Hesab_E_Anb=N'tbl_TarafHesab' AND ID_tbl_Hesab_E_Anb=" + ID.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                Message += "از این در جدول تنظیمات به عنوان  حساب انتقال بین انبار" + Environment.NewLine;
                                Message += ".استفاده شده است" + Environment.NewLine;

                                FarsiMessageBox.MsgBox.ShowMessage(0, Message, "!خطا", "تایید", "بله", "انصراف");
                                return;
                            }

                            // The prefix is set again, not appended to, so the wording for this
                            // group starts fresh. Every earlier branch returned after showing its
                            // message, so nothing from it is still in Message.
                            Message = "مجاز به حذف این طرفحساب نمی باشید" + Environment.NewLine;
                            //************************Saveh Forosh
                            //Saveh_KHed
                            dtSearch = sarfasl_class.select("select Cd_Tafsl_Hesab_DrAmad_Khed from tbl_Settings where Name_tbl_Hesab_DrAmad_Khed=N'tbl_TarafHesab' AND ID_tbl_Hesab_DrAmad_Khed=" + ID.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                Message += "از این طرفحساب در جدول تنظیمات به عنوان  حساب درآمد فاکتور های خدمت" + Environment.NewLine;
                                Message += ".استفاده شده است" + Environment.NewLine;

                                FarsiMessageBox.MsgBox.ShowMessage(0, Message, "!خطا", "تایید", "بله", "انصراف");
                                return;
                            }

                            // The Mal_Khed pair. The column in the select list differs from the
                            // one in the WHERE clause, which does not matter because only the row
                            // count is read.
                            dtSearch = sarfasl_class.select("select Cd_Tafsl_Hesab_Mal_Khed from tbl_Settings where Name_tbl_Hesab_Mal_Khed=N'tbl_TarafHesab' AND ID_tbl_Hesab_Mal_Khed=" + ID.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                Message += "از این طرفحساب در جدول تنظیمات به عنوان  حساب مالیات فاکتور های خدمت" + Environment.NewLine;
                                Message += ".استفاده شده است" + Environment.NewLine;

                                FarsiMessageBox.MsgBox.ShowMessage(0, Message, "!خطا", "تایید", "بله", "انصراف");
                                return;
                            }

                            // The Av_Khed pair.
                            dtSearch = sarfasl_class.select("select Cd_Tafsl_Hesab_Av_Khed from tbl_Settings where Name_tbl_Hesab_Av_Khed=N'tbl_TarafHesab' AND ID_tbl_Hesab_Av_Khed=" + ID.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                Message += "از این طرفحساب در جدول تنظیمات به عنوان  حساب عوارض فاکتور های خدمت" + Environment.NewLine;
                                Message += ".استفاده شده است" + Environment.NewLine;

                                FarsiMessageBox.MsgBox.ShowMessage(0, Message, "!خطا", "تایید", "بله", "انصراف");
                                return;
                            }
                            // The Tkhf_Khed pair.
                            dtSearch = sarfasl_class.select("select Cd_Tafsl_Hesab_Tkhf_Khed from tbl_Settings where Name_tbl_Hesab_Tkhf_Khed=N'tbl_TarafHesab' AND ID_tbl_Hesab_Tkhf_Khed=" + ID.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                Message += "از این طرفحساب در جدول تنظیمات به عنوان  حساب تخفیفات فاکتور های خدمت" + Environment.NewLine;
                                Message += ".استفاده شده است" + Environment.NewLine;

                                FarsiMessageBox.MsgBox.ShowMessage(0, Message, "!خطا", "تایید", "بله", "انصراف");
                                return;
                            }
                            // The PorsMoj_Khed pair, the last of the five service-invoice columns.
                            dtSearch = sarfasl_class.select("select Cd_Tafsl_Hesab_PorsMoj_Khed from tbl_Settings where Name_tbl_Hesab_PorsMoj_Khed=N'tbl_TarafHesab' AND ID_tbl_Hesab_PorsMoj_Khed=" + ID.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                Message += "از این طرفحساب در جدول تنظیمات به عنوان  حساب پورسانت مجری فاکتور های خدمت" + Environment.NewLine;
                                Message += ".استفاده شده است" + Environment.NewLine;

                                FarsiMessageBox.MsgBox.ShowMessage(0, Message, "!خطا", "تایید", "بله", "انصراف");
                                return;
                            }
                            //Bargasht_Khed
                            dtSearch = sarfasl_class.select("select Cd_Tafsl_Hesab_Bargasht_Khed from tbl_Settings where Name_tbl_Hesab_Bargasht_Khed=N'tbl_TarafHesab' AND ID_tbl_Hesab_Bargasht_Khed=" + ID.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                Message += "از این طرفحساب در جدول تنظیمات به عنوان  حساب برگشت از فروش خدمت" + Environment.NewLine;
                                Message += ".استفاده شده است" + Environment.NewLine;

                                FarsiMessageBox.MsgBox.ShowMessage(0, Message, "!خطا", "تایید", "بله", "انصراف");
                                return;
                            }
                            //*************************Kharid Dakheli dar tbl_Settings
                            Message = "مجاز به حذف طرفحساب نمی باشید" + Environment.NewLine;
                            // From here each settings check selects the column Tem. Only the row
                            // count is used, so any column that exists in tbl_Settings would give
                            // the same result.
                            dtSearch = sarfasl_class.select("select Tem from tbl_Settings where Name_tbl_Hesab_Mal_Kh_D=N'tbl_TarafHesab' AND ID_tbl_Hesab_Mal_Kh_D=" + ID.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                Message += "از این در جدول تنظیمات به عنوان مالیات فاکتور خرید داخلی" + Environment.NewLine;
                                Message += ".استفاده شده است" + Environment.NewLine;

                                FarsiMessageBox.MsgBox.ShowMessage(0, Message, "!خطا", "تایید", "بله", "انصراف");
                                return;
                            }

                            // The AV_Kh_D pair, checked after the Mal_ pair of the same suffix.
                            dtSearch = sarfasl_class.select("select Tem from tbl_Settings where Name_tbl_Hesab_AV_Kh_D=N'tbl_TarafHesab' AND ID_tbl_Hesab_AV_Kh_D=" + ID.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                Message += "از این در جدول تنظیمات به عنوان عوارض فاکتور خرید داخلی" + Environment.NewLine;
                                Message += ".استفاده شده است" + Environment.NewLine;

                                FarsiMessageBox.MsgBox.ShowMessage(0, Message, "!خطا", "تایید", "بله", "انصراف");
                                return;
                            }
                            // The Tkh_Kh_D pair, which completes the _Kh_D group.
                            dtSearch = sarfasl_class.select("select Tem from tbl_Settings where Name_tbl_Hesab_Tkh_Kh_D=N'tbl_TarafHesab' AND ID_tbl_Hesab_Tkh_Kh_D=" + ID.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                Message += "از این در جدول تنظیمات به عنوان تخفیفات فاکتور خرید داخلی" + Environment.NewLine;
                                Message += ".استفاده شده است" + Environment.NewLine;

                                FarsiMessageBox.MsgBox.ShowMessage(0, Message, "!خطا", "تایید", "بله", "انصراف");
                                return;
                            }
                            //*************************Kharid Vaedi dar tbl_Settings
                            dtSearch = sarfasl_class.select("select Tem from tbl_Settings where Name_tbl_Hesab_Mal_Kh_V=N'tbl_TarafHesab' AND ID_tbl_Hesab_Mal_Kh_V=" + ID.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                Message += "از این در جدول تنظیمات به عنوان مالیات فاکتور خرید وارداتی" + Environment.NewLine;
                                Message += ".استفاده شده است" + Environment.NewLine;

                                FarsiMessageBox.MsgBox.ShowMessage(0, Message, "!خطا", "تایید", "بله", "انصراف");
                                return;
                            }

                            // The AV_Kh_V pair.
                            dtSearch = sarfasl_class.select("select Tem from tbl_Settings where Name_tbl_Hesab_AV_Kh_V=N'tbl_TarafHesab' AND ID_tbl_Hesab_AV_Kh_V=" + ID.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                Message += "از این در جدول تنظیمات به عنوان عوارض فاکتور خرید وارداتی" + Environment.NewLine;
                                Message += ".استفاده شده است" + Environment.NewLine;

                                FarsiMessageBox.MsgBox.ShowMessage(0, Message, "!خطا", "تایید", "بله", "انصراف");
                                return;
                            }
                            // The Tkh_Kh_V pair.
                            dtSearch = sarfasl_class.select("select Tem from tbl_Settings where Name_tbl_Hesab_Tkh_Kh_V=N'tbl_TarafHesab' AND ID_tbl_Hesab_Tkh_Kh_V=" + ID.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                Message += "از این در جدول تنظیمات به عنوان تخفیفات فاکتور خرید وارداتی" + Environment.NewLine;
                                Message += ".استفاده شده است" + Environment.NewLine;

                                FarsiMessageBox.MsgBox.ShowMessage(0, Message, "!خطا", "تایید", "بله", "انصراف");
                                return;
                            }
                            //*************************Bargasht_Kharid_Dakheli  dar tbl_Settings
                            dtSearch = sarfasl_class.select("select Tem from tbl_Settings where Name_tbl_Hesab_Mal_BKh_D=N'tbl_TarafHesab' AND ID_tbl_Hesab_Mal_BKh_D=" + ID.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                Message += "از این در جدول تنظیمات به عنوان مالیات فاکتور برگشت از خرید داخلی" + Environment.NewLine;
                                Message += ".استفاده شده است" + Environment.NewLine;

                                FarsiMessageBox.MsgBox.ShowMessage(0, Message, "!خطا", "تایید", "بله", "انصراف");
                                return;
                            }

                            // The AV_BKh_D pair.
                            dtSearch = sarfasl_class.select("select Tem from tbl_Settings where Name_tbl_Hesab_AV_BKh_D=N'tbl_TarafHesab' AND ID_tbl_Hesab_AV_BKh_D=" + ID.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                Message += "از این در جدول تنظیمات به عنوان عوارض فاکتور برگشت از خرید داخلی" + Environment.NewLine;
                                Message += ".استفاده شده است" + Environment.NewLine;

                                FarsiMessageBox.MsgBox.ShowMessage(0, Message, "!خطا", "تایید", "بله", "انصراف");
                                return;
                            }
                            // The Tkh_BKh_D pair.
                            dtSearch = sarfasl_class.select("select Tem from tbl_Settings where Name_tbl_Hesab_Tkh_BKh_D=N'tbl_TarafHesab' AND ID_tbl_Hesab_Tkh_BKh_D=" + ID.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                Message += "از این در جدول تنظیمات به عنوان تخفیفات فاکتور برگشت از خرید داخلی" + Environment.NewLine;
                                Message += ".استفاده شده است" + Environment.NewLine;

                                FarsiMessageBox.MsgBox.ShowMessage(0, Message, "!خطا", "تایید", "بله", "انصراف");
                                return;
                            }
                            //*************************Bargasht_Kharid_Vaedi dar tbl_Settings
                            dtSearch = sarfasl_class.select("select Tem from tbl_Settings where Name_tbl_Hesab_Mal_BKh_V=N'tbl_TarafHesab' AND ID_tbl_Hesab_Mal_BKh_V=" + ID.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                Message += "از این در جدول تنظیمات به عنوان مالیات فاکتور برگشت از خرید وارداتی" + Environment.NewLine;
                                Message += ".استفاده شده است" + Environment.NewLine;

                                FarsiMessageBox.MsgBox.ShowMessage(0, Message, "!خطا", "تایید", "بله", "انصراف");
                                return;
                            }

                            // The AV_BKh_V pair.
                            dtSearch = sarfasl_class.select("select Tem from tbl_Settings where Name_tbl_Hesab_AV_BKh_V=N'tbl_TarafHesab' AND ID_tbl_Hesab_AV_BKh_V=" + ID.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                Message += "از این در جدول تنظیمات به عنوان عوارض فاکتور برگشت از خرید وارداتی" + Environment.NewLine;
                                Message += ".استفاده شده است" + Environment.NewLine;

                                FarsiMessageBox.MsgBox.ShowMessage(0, Message, "!خطا", "تایید", "بله", "انصراف");
                                return;
                            }
                            // The Tkh_BKh_V pair, the last of the purchase-side settings.
                            dtSearch = sarfasl_class.select("select Tem from tbl_Settings where Name_tbl_Hesab_Tkh_BKh_V=N'tbl_TarafHesab' AND ID_tbl_Hesab_Tkh_BKh_V=" + ID.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                Message += "از این در جدول تنظیمات به عنوان تخفیفات فاکتور برگشت از خرید وارداتی" + Environment.NewLine;
                                Message += ".استفاده شده است" + Environment.NewLine;

                                FarsiMessageBox.MsgBox.ShowMessage(0, Message, "!خطا", "تایید", "بله", "انصراف");
                                return;
                            }

                            // The prefix is set again before the sale-side settings. The _F_D
                            // group below has eight checks, more than the purchase groups.
                            Message = "مجاز به حذف طرفحساب نمی باشید" + Environment.NewLine;
                            //***********************Froosh_Dakheli dar tbl_Settings
                            dtSearch = sarfasl_class.select("select Tem from tbl_Settings where Name_tbl_Hesab_F_D=N'tbl_TarafHesab' AND ID_tbl_Hesab_F_D=" + ID.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                Message += "از این در جدول تنظیمات به عنوان حساب فاکتور فروش داخلی" + Environment.NewLine;
                                Message += ".استفاده شده است" + Environment.NewLine;

                                FarsiMessageBox.MsgBox.ShowMessage(0, Message, "!خطا", "تایید", "بله", "انصراف");
                                return;
                            }
                            // The BF_D pair.
                            dtSearch = sarfasl_class.select("select Tem from tbl_Settings where Name_tbl_Hesab_BF_D=N'tbl_TarafHesab' AND ID_tbl_Hesab_BF_D=" + ID.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                Message += "از این در جدول تنظیمات به عنوان حساب فاکتور برگشت از فروش داخلی" + Environment.NewLine;
                                Message += ".استفاده شده است" + Environment.NewLine;

                                FarsiMessageBox.MsgBox.ShowMessage(0, Message, "!خطا", "تایید", "بله", "انصراف");
                                return;
                            }
                            // The Mal_F_D pair.
                            dtSearch = sarfasl_class.select("select Tem from tbl_Settings where Name_tbl_Hesab_Mal_F_D=N'tbl_TarafHesab' AND ID_tbl_Hesab_Mal_F_D=" + ID.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                Message += "از این در جدول تنظیمات به عنوان حساب مالیات فاکتور فروش داخلی" + Environment.NewLine;
                                Message += ".استفاده شده است" + Environment.NewLine;

                                FarsiMessageBox.MsgBox.ShowMessage(0, Message, "!خطا", "تایید", "بله", "انصراف");
                                return;
                            }

                            // The AV_F_D pair.
                            dtSearch = sarfasl_class.select("select Tem from tbl_Settings where Name_tbl_Hesab_AV_F_D=N'tbl_TarafHesab' AND ID_tbl_Hesab_AV_F_D=" + ID.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                Message += "از این در جدول تنظیمات به عنوان حساب عوارض فاکتور فروش داخلی" + Environment.NewLine;
                                Message += ".استفاده شده است" + Environment.NewLine;

                                FarsiMessageBox.MsgBox.ShowMessage(0, Message, "!خطا", "تایید", "بله", "انصراف");
                                return;
                            }
                            // The Tkh_F_D pair.
                            dtSearch = sarfasl_class.select("select Tem from tbl_Settings where Name_tbl_Hesab_Tkh_F_D=N'tbl_TarafHesab' AND ID_tbl_Hesab_Tkh_F_D=" + ID.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                Message += "از این در جدول تنظیمات به عنوان حساب تخفیفات فاکتور فروش داخلی" + Environment.NewLine;
                                Message += ".استفاده شده است" + Environment.NewLine;

                                FarsiMessageBox.MsgBox.ShowMessage(0, Message, "!خطا", "تایید", "بله", "انصراف");
                                return;
                            }
                            // The Bah_F_D pair.
                            dtSearch = sarfasl_class.select("select Tem from tbl_Settings where Name_tbl_Hesab_Bah_F_D=N'tbl_TarafHesab' AND ID_tbl_Hesab_Bah_F_D=" + ID.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                Message += "از این در جدول تنظیمات به عنوان حساب بهای تمام شده کالای فروش رفته فروش داخلی" + Environment.NewLine;
                                Message += ".استفاده شده است" + Environment.NewLine;

                                FarsiMessageBox.MsgBox.ShowMessage(0, Message, "!خطا", "تایید", "بله", "انصراف");
                                return;
                            }
                            // The Pors_F_D pair.
                            dtSearch = sarfasl_class.select("select Tem from tbl_Settings where Name_tbl_Hesab_Pors_F_D=N'tbl_TarafHesab' AND ID_tbl_Hesab_Pors_F_D=" + ID.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                Message += "از این در جدول تنظیمات به عنوان حساب پورسانت بازاریاب فاکتور فروش داخلی" + Environment.NewLine;
                                Message += ".استفاده شده است" + Environment.NewLine;

                                FarsiMessageBox.MsgBox.ShowMessage(0, Message, "!خطا", "تایید", "بله", "انصراف");
                                return;
                            }
                            // The Jayeze_F_D pair, the last of the _F_D group.
                            dtSearch = sarfasl_class.select("select Tem from tbl_Settings where Name_tbl_Hesab_Jayeze_F_D=N'tbl_TarafHesab' AND ID_tbl_Hesab_Jayeze_F_D=" + ID.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                Message += "از این در جدول تنظیمات به عنوان حساب جوایز جنسی فاکتور فروش داخلی" + Environment.NewLine;
                                Message += ".استفاده شده است" + Environment.NewLine;

                                FarsiMessageBox.MsgBox.ShowMessage(0, Message, "!خطا", "تایید", "بله", "انصراف");
                                return;
                            }
                            //***********************Froosh_Vaedi dar tbl_Settings
                            dtSearch = sarfasl_class.select("select Tem from tbl_Settings where Name_tbl_Hesab_F_V=N'tbl_TarafHesab' AND ID_tbl_Hesab_F_V=" + ID.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                Message += "از این در جدول تنظیمات به عنوان حساب فاکتور فروش صادراتی" + Environment.NewLine;
                                Message += ".استفاده شده است" + Environment.NewLine;

                                FarsiMessageBox.MsgBox.ShowMessage(0, Message, "!خطا", "تایید", "بله", "انصراف");
                                return;
                            }
                            // The BF_V pair.
                            dtSearch = sarfasl_class.select("select Tem from tbl_Settings where Name_tbl_Hesab_BF_V=N'tbl_TarafHesab' AND ID_tbl_Hesab_BF_V=" + ID.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                Message += "از این در جدول تنظیمات به عنوان حساب فاکتور برگشت از فروش صادراتی" + Environment.NewLine;
                                Message += ".استفاده شده است" + Environment.NewLine;

                                FarsiMessageBox.MsgBox.ShowMessage(0, Message, "!خطا", "تایید", "بله", "انصراف");
                                return;
                            }
                            // The Mal_F_V pair.
                            dtSearch = sarfasl_class.select("select Tem from tbl_Settings where Name_tbl_Hesab_Mal_F_V=N'tbl_TarafHesab' AND ID_tbl_Hesab_Mal_F_V=" + ID.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                Message += "از این در جدول تنظیمات به عنوان حساب مالیات فاکتور فروش صادراتی" + Environment.NewLine;
                                Message += ".استفاده شده است" + Environment.NewLine;

                                FarsiMessageBox.MsgBox.ShowMessage(0, Message, "!خطا", "تایید", "بله", "انصراف");
                                return;
                            }

                            // The AV_F_V pair.
                            dtSearch = sarfasl_class.select("select Tem from tbl_Settings where Name_tbl_Hesab_AV_F_V=N'tbl_TarafHesab' AND ID_tbl_Hesab_AV_F_V=" + ID.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                Message += "از این در جدول تنظیمات به عنوان حساب عوارض فاکتور فروش صادراتی" + Environment.NewLine;
                                Message += ".استفاده شده است" + Environment.NewLine;

                                FarsiMessageBox.MsgBox.ShowMessage(0, Message, "!خطا", "تایید", "بله", "انصراف");
                                return;
                            }
                            // The Tkh_F_V pair.
                            dtSearch = sarfasl_class.select("select Tem from tbl_Settings where Name_tbl_Hesab_Tkh_F_V=N'tbl_TarafHesab' AND ID_tbl_Hesab_Tkh_F_V=" + ID.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                Message += "از این در جدول تنظیمات به عنوان حساب تخفیفات فاکتور فروش صادراتی" + Environment.NewLine;
                                Message += ".استفاده شده است" + Environment.NewLine;

                                FarsiMessageBox.MsgBox.ShowMessage(0, Message, "!خطا", "تایید", "بله", "انصراف");
                                return;
                            }
                            // The Bah_F_V pair.
                            dtSearch = sarfasl_class.select("select Tem from tbl_Settings where Name_tbl_Hesab_Bah_F_V=N'tbl_TarafHesab' AND ID_tbl_Hesab_Bah_F_V=" + ID.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                Message += "از این در جدول تنظیمات به عنوان حساب بهای تمام شده کالای فروش رفته فروش صادراتی" + Environment.NewLine;
                                Message += ".استفاده شده است" + Environment.NewLine;

                                FarsiMessageBox.MsgBox.ShowMessage(0, Message, "!خطا", "تایید", "بله", "انصراف");
                                return;
                            }
                            // The Pors_F_V pair.
                            dtSearch = sarfasl_class.select("select Tem from tbl_Settings where Name_tbl_Hesab_Pors_F_V=N'tbl_TarafHesab' AND ID_tbl_Hesab_Pors_F_V=" + ID.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                Message += "از این در جدول تنظیمات به عنوان حساب پورسانت بازاریاب فاکتور فروش صادراتی" + Environment.NewLine;
                                Message += ".استفاده شده است" + Environment.NewLine;

                                FarsiMessageBox.MsgBox.ShowMessage(0, Message, "!خطا", "تایید", "بله", "انصراف");
                                return;
                            }
                            // The Jayeze_F_V pair, the last of the sale-side settings.
                            dtSearch = sarfasl_class.select("select Tem from tbl_Settings where Name_tbl_Hesab_Jayeze_F_V=N'tbl_TarafHesab' AND ID_tbl_Hesab_Jayeze_F_V=" + ID.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                Message += "از این در جدول تنظیمات به عنوان حساب جوایز جنسی فاکتور فروش صادراتی" + Environment.NewLine;
                                Message += ".استفاده شده است" + Environment.NewLine;

                                FarsiMessageBox.MsgBox.ShowMessage(0, Message, "!خطا", "تایید", "بله", "انصراف");
                                return;
                            }

                            // The prefix is set again before the two Am settings pairs.
                            Message = "مجاز به حذف طرفحساب نمی باشید" + Environment.NewLine;
                            //****************************Mortabet Ba Amani Dar tbl_Settings
                            dtSearch = sarfasl_class.select("select Cd_Tafsl_Hesab_DrAmad_Khed from tbl_Settings where Name_tbl_Hesab_F_Am1=N'tbl_TarafHesab' AND ID_tbl_Hesab_F_Am1=" + ID.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                Message += "از این در جدول تنظیمات به عنوان  حساب امانی دیگران نزد ما" + Environment.NewLine;
                                Message += ".استفاده شده است" + Environment.NewLine;

                                FarsiMessageBox.MsgBox.ShowMessage(0, Message, "!خطا", "تایید", "بله", "انصراف");
                                return;
                            }

                            // The F_Am2 pair, checked after F_Am1.
                            dtSearch = sarfasl_class.select("select Cd_Tafsl_Hesab_Mal_Khed from tbl_Settings where Name_tbl_Hesab_F_Am2=N'tbl_TarafHesab' AND ID_tbl_Hesab_F_Am2=" + ID.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                Message += "از این در جدول تنظیمات به عنوان  حساب امانی ما نزد دیگران" + Environment.NewLine;
                                Message += ".استفاده شده است" + Environment.NewLine;

                                FarsiMessageBox.MsgBox.ShowMessage(0, Message, "!خطا", "تایید", "بله", "انصراف");
                                return;
                            }

                            // The prefix is set again before the last two settings pairs. The
                            // visit-schedule checks further down then append to this same prefix.
                            Message = "مجاز به حذف طرفحساب نمی باشید" + Environment.NewLine;
                            //****************************Mortabet Ba Kalai Dar Jaryan Tolid Dar tbl_Settings
                            dtSearch = sarfasl_class.select("select Cd_Tafsl_Hesab_DrAmad_Khed from tbl_Settings where Name_tbl_Hesab_Jaryan_Tld=N'tbl_TarafHesab' AND ID_tbl_Hesab_Jaryan_Tld=" + ID.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                Message += "از این در جدول تنظیمات به عنوان حساب کالای در جریان ساخت" + Environment.NewLine;
                                Message += ".استفاده شده است" + Environment.NewLine;

                                FarsiMessageBox.MsgBox.ShowMessage(0, Message, "!خطا", "تایید", "بله", "انصراف");
                                return;
                            }

                            // The Hog_Tld pair, the last of the tbl_Settings checks.
                            dtSearch = sarfasl_class.select("select Cd_Tafsl_Hesab_Mal_Khed from tbl_Settings where Name_tbl_Hesab_Hog_Tld=N'tbl_TarafHesab' AND ID_tbl_Hesab_Hog_Tld=" + ID.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                Message += "از این در جدول تنظیمات به عنوان حساب هزینه حقوق و دستمزد تولید" + Environment.NewLine;
                                Message += ".استفاده شده است" + Environment.NewLine;

                                FarsiMessageBox.MsgBox.ShowMessage(0, Message, "!خطا", "تایید", "بله", "انصراف");
                                return;
                            }
                            //****************************Mortabet Ba ToVisit Dar tbl_ToVisit_Branch_Per_Partner_Daily
                            dtSearch = Tarafhesab_class.select("select Date1_Defenition,Date2_Defenition,Name_TarafHesab from tbl_ToVisit_Branch_Per_Partner_Daily\r\n" +
                                "inner join tbl_Bzy on tbl_ToVisit_Branch_Per_Partner_Daily.ID_tbl_Bzy=tbl_Bzy.ID_tbl_Bzy\r\n" +
                                "inner join tbl_TarafHesab on tbl_Bzy.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab\r\n" +
                                "where tbl_ToVisit_Branch_Per_Partner_Daily.ID_tbl_TarafHesab=" + ID.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {

                                // Only the first schedule's date range and marketer are shown,
                                // even when several schedules name this party.
                                Message += " از تاریخ " + dtSearch.Rows[0]["Date1_Defenition"].ToString() + Environment.NewLine;
                                Message += " تا تاریخ " + dtSearch.Rows[0]["Date2_Defenition"].ToString() + Environment.NewLine;
                                Message += " جهت ویزیت بازاریاب " + dtSearch.Rows[0]["Name_TarafHesab"].ToString() + Environment.NewLine;

                                Message += ".استفاده شده است" + Environment.NewLine;
                                FarsiMessageBox.MsgBox.ShowMessage(0, Message, "!خطا", "تایید", "بله", "انصراف");

                                return;
                            }
                            //****************************Mortabet Ba Partner_Branch Dar tbl_Partner_Branch
                            dtSearch = Tarafhesab_class.select("select ID_tbl_Partner_Branch,Name_Branch from tbl_Partner_Branch where ID_tbl_TarafHesab=" + ID.ToString());
                            // Branches alone do not block the delete. A branch blocks it only when
                            // a visit schedule names that branch. Only the first branch returned
                            // is looked up, and the party's branches are removed by the first
                            // transactional delete below.
                            if (dtSearch.Rows.Count > 0)
                            {
                                dtSearch1 = Tarafhesab_class.select("select Date1_Defenition,Date2_Defenition,Name_TarafHesab from tbl_ToVisit_Branch_Per_Partner_Daily\r\n" +
                                "inner join tbl_Bzy on tbl_ToVisit_Branch_Per_Partner_Daily.ID_tbl_Bzy=tbl_Bzy.ID_tbl_Bzy\r\n" +
                                "inner join tbl_TarafHesab on tbl_Bzy.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab\r\n" +
                                "where ID_tbl_Partner_Branch=" + dtSearch.Rows[0]["ID_tbl_Partner_Branch"].ToString());

                                // dtSearch1 is used here so that the branch row in dtSearch stays
                                // readable while the message is built from both tables.
                                if (dtSearch1.Rows.Count > 0)
                                {
                                    // The message names the branch first, then the first
                                    // schedule's dates and marketer.
                                    Message += " شعبه " + dtSearch.Rows[0]["Name_Branch"].ToString() + Environment.NewLine;

                                    Message += " از تاریخ " + dtSearch1.Rows[0]["Date1_Defenition"].ToString() + Environment.NewLine;
                                    Message += " تا تاریخ " + dtSearch1.Rows[0]["Date2_Defenition"].ToString() + Environment.NewLine;
                                    Message += " جهت ویزیت بازاریاب " + dtSearch1.Rows[0]["Name_TarafHesab"].ToString() + Environment.NewLine;

                                    Message += ".استفاده شده است" + Environment.NewLine;
                                    FarsiMessageBox.MsgBox.ShowMessage(0, Message, "!خطا", "تایید", "بله", "انصراف");

                                    return;
                                }
                            }

                            // A new link helper is created for each delete, so no ID or type
                            // carries over from an earlier call.
                            tbl_Lnk_Tbg_Sarfasl_Class Bg_Sarfasl_class = new tbl_Lnk_Tbg_Sarfasl_Class();

                            //Delete Partner_Branch
                            Partner_Branch_Class._ID_tbl_TarafHesab = ID;
                            // Each *_Taransaction call reports failure by returning false.
                            // Throwing here turns that into the exception path, so no later step
                            // runs and the commit below is never reached. The exception carries
                            // only the default message, and that is what the user sees.
                            if (!Partner_Branch_Class.Delete_By_ID_tbl_TarafHesab_Taransaction()) throw new Exception();

                            //Delete Files_TarafHesab 
                            Files_TarafHesab_class._ID_tbl_TarafHesab = ID;
                            // The second transactional step removes the party's file rows. A false
                            // result aborts through the same throw pattern as the branch delete.
                            if (!Files_TarafHesab_class.delete_ID_tbl_TarafHesab_Taransaction()) throw new Exception();

                            //Delete Savabeg Karyabi    
                            Savabeg_TarafHesb_class._ID_tbl_TarafHesab = ID;
                            // The third step removes the party's work-history rows.
                            if (!Savabeg_TarafHesb_class.delete_ID_tbl_TarafHesab_Taransaction()) throw new Exception();

                            //Delete TarafHesab 
                            Tarafhesab_class._ID_tbl_TarafHesab = ID;
                            // The party row goes after its branch, file and history rows, so none
                            // of those rows is left pointing at a party that no longer exists.
                            if (!Tarafhesab_class.Delete_Taransaction()) throw new Exception();

                            // Looks for account links recorded under Type_tbl 'tbl_TarafHesab' and
                            // this ID. The link delete runs only when this lookup returns rows.
                            dtSearch = Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_Serch_Select_Srfsl", "Select1", 0,
                                Global_ID_tbl_SalMaly, "where Type_tbl=N'tbl_TarafHesab' and ID_tbl=" + ID.ToString(), "frmManage_TarafHesab");

                            //***** Delete From Tbl_Lnk_Tbg_Sarfasl

                            if (dtSearch.Rows.Count > 0)
                            {
                                // The ID and the type name together select the links to remove.
                                // Both fields are set just before the call because the helper was
                                // created fresh for this delete.
                                Bg_Sarfasl_class._ID_tbl = ID;
                                // The type name has to match the string used in the lookup above.
                                // Otherwise links that belong to another table with the same
                                // numeric ID would be removed.
                                Bg_Sarfasl_class._Type_tbl = "tbl_TarafHesab";
                                if (!Bg_Sarfasl_class.Delete_BY_ID_Type_tbl_Taransaction()) throw new Exception();
                            }

                            //***** Insert Log For DELETE
                            log_class._Log_Description = "";
                            // The description starts with a heading line. The next lines add the
                            // name, mobile phone, economic code, national code and role string,
                            // each on its own line.
                            log_class._Log_Description += "*حذف طرف حساب*" + Environment.NewLine;
                            // The log values are read from the current grid row. That row is
                            // removed just after the commit, so these reads have to come before
                            // it.
                            log_class._Log_Description += "نام : " + dgTarafHesab["Name_TarafHesab", dgTarafHesab.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                            log_class._Log_Description += "تلفن همراه : " + dgTarafHesab["ChelPhone_TarafHesab", dgTarafHesab.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                            log_class._Log_Description += "کد اقتصادی : " + dgTarafHesab["CodeEgtesad_TarafHesab", dgTarafHesab.CurrentRow.Index].Value.ToString()+ Environment.NewLine;
                            log_class._Log_Description += "کد ملی : " + dgTarafHesab["CodeMelli_TarafHesab", dgTarafHesab.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                            log_class._Log_Description += "نوع  : " + dgTarafHesab["Type_TarafHesab1", dgTarafHesab.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                            // The form name stored with the log row is a fixed caption for this
                            // list form, not the class name.
                            log_class._Form_Name = "فرم لیست طرفحساب";
                            // The log insert is inside the transaction. A failed insert throws,
                            // and the party is not deleted.
                            if (!log_class.insert1()) throw new Exception();


                            // Commit only after every delete and the log insert have succeeded, so
                            // the party, its child rows, its account links and the log entry are
                            // saved together. Disposing the transaction and setting objTrans back
                            // to null tells the guard in the outer catch that nothing is left to
                            // roll back.
                            DataLayer.DataAccessLayer.objTrans.Commit();
                            DataLayer.DataAccessLayer.objTrans.Dispose();
                            DataLayer.DataAccessLayer.objTrans = null;
                            //***** Delete From dtTarafHesab & dgTarafHesab
                            DataGridViewRow dr = dgTarafHesab.Rows[dgTarafHesab.CurrentRow.Index];
                            // Only the grid row is removed; the list is not reloaded. The user
                            // keeps the current filtered view without the deleted party.
                            dgTarafHesab.Rows.Remove(dr);
                            // This reloads dtTarafHesab with the full list so the button states
                            // and permissions are worked out again. The grid is not rebound here,
                            // so it keeps showing the filtered rows it had.
                            Check_Buttons_Enable();
                        }
                        catch (Exception ex)
                        {
                            // Errors from the deletes and checks are reported here. The outer
                            // catch and finally still run afterwards only for errors raised
                            // outside this block.
                            FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "!خطا", "تایید", "بله", "انصراف");
                            // On any failure inside the delete block, a pending transaction is
                            // rolled back and cleared. The party, its child rows and links, and
                            // the log entry are then all left as they were before the delete
                            // began.
                            if (DataLayer.DataAccessLayer.objTrans != null)
                            {
                                DataLayer.DataAccessLayer.objTrans.Rollback();
                                DataLayer.DataAccessLayer.objTrans.Dispose();
                                DataLayer.DataAccessLayer.objTrans = null;
                            }
                        }
                    }
                }

                catch (Exception ex)
                {
                    // This catch handles errors raised before the confirmation step. It uses the
                    // same rollback guard, so it is harmless when no transaction was started.
                    FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف");
                    // Roll back only if a transaction is still pending. objTrans is reset to null
                    // either way, so the next operation does not find a finished transaction left
                    // behind.
                    if (DataLayer.DataAccessLayer.objTrans != null)
                    {
                        // Rollback, Dispose and the reset to null run together, so objTrans is
                        // never left pointing at a finished transaction.
                        DataLayer.DataAccessLayer.objTrans.Rollback();
                        DataLayer.DataAccessLayer.objTrans.Dispose();
                        DataLayer.DataAccessLayer.objTrans = null;
                    }
                }
            }
            finally
            {
                // Runs on every exit from the delete handler, including the early returns for no
                // rows, no permission or a blocking reference. It closes the shared connection
                // each time.
                DataLayer.DataAccessLayer.con1.Close();
            }
        }
        private void btnDetail_Click(object sender, EventArgs e)
        {
            // The financial details form is modal, so the ID is read only once and the grid row
            // cannot change while the form is open.
            if (!(dgTarafHesab.Rows.Count > 0)) return;
            // The ID is parsed from the current row's cell. A non-numeric value throws here,
            // because this handler has no try/catch of its own.
            new EvlaLix.AmaliyatKala_Anbar.frmDetail_TarafHesab(long.Parse(dgTarafHesab["ID_tbl_TarafHesab",dgTarafHesab.CurrentRow.Index].Value.ToString())).ShowDialog();
        }
        private void btnImport_Click(object sender, EventArgs e)
        {
            // The import form is modal, so the reload below runs after the import has finished and
            // shows the imported parties.
            frmImport_Update_Kala f = new frmImport_Update_Kala("TarafHesab");
            // The string "TarafHesab" tells the shared import form which kind of record it loads.
            // The same form class is used with other values elsewhere.
            f.ShowDialog();

            //refresh datagridview
            frmManage_TarafHesab_Load(null, null);
            //****
        }

        /// <summary>
        /// Reached from the button and not from KeyDown, which has no F5 case, even though the
        /// button's tooltip names F5.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Reloads the full list and binds the grid again. The search text is not cleared, so
            // the grid can show all parties while the box still holds old text.
            frmManage_TarafHesab_Load(null, null);
        }

        /// <summary>
        /// Print queries the database again instead of using the grid's table. The printed list can
        /// therefore include rows added since the grid loaded, and rows the 400-row cap kept out of
        /// the filtered grid.
        /// </summary>
        private void btnPrint_List_Click(object sender, EventArgs e)
        {
            try
            {
                // Check user permission to access this section
                DataRow dr_permission = userr_class.GetUserPermission("itmTarafHesab_Print");
                // Print has its own permission key. Enabling btnPrint_List by row count does not
                // bypass this check, because the check runs inside the handler.
                if (dr_permission == null)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی چاپ لیست طرفحساب را ندارد", "!خطا", "تایید", "بله", "انصراف");
                    return;
                }
                //***********************
                if (Where_Querey == "")
                {
                    // The print queries have no row cap, so the printed list can hold more rows
                    // than the 400-row filtered grid.
                    dtSearch = Tarafhesab_class.select("SELECT \r\n" +
                                                     "Name_TarafHesab,Type_TarafHesab,State_TarafHesab,\r\n" +
                                                     "CodeMelli_TarafHesab,CodeEgtesad_TarafHesab,ChelPhone_TarafHesab,\r\n" +
                                                     "Tell_MahaleKar_TarafHesab,\r\n" +
                                "\r\n" +
                                                    "CASE WHEN Kharidar_TarafHesab = 1 THEN N'خریدار' ELSE N'' END +\r\n" +
                                                    "CASE WHEN Tamin_Konande_TarafHesab = 1 THEN N'_ تامین کننده' ELSE N'' END +\r\n" +
	                                                "IIF(Karmand_TarafHesab=1,N'_ کارمند','')  + \r\n" +
	                                                "IIF(Bzy_TarafHesab=1,N'_ بازاریاب','') as Type_TarafHesab1,\r\n" +
	                            "\r\n" +

                                                     "tbl_Group_TF.Name_Group\r\n" +
                                                     "FROM  tbl_TarafHesab \r\n" +
                                                     "INNER JOIN tbl_Job ON tbl_TarafHesab.ID_tbl_Job = tbl_Job.ID_tbl_Job \r\n" +
                                                     "INNER JOIN tbl_Group_TF ON tbl_TarafHesab.ID_tbl_Group_TF = tbl_Group_TF.ID_tbl_Group_TF");
                }
                else
                {
                    // The derived table repeats the search query's joins and role expression, so
                    // Where_Querey, written against tt's column names, works here too. The outer
                    // select then keeps only the nine columns the report uses. The unfiltered
                    // branch above joins only tbl_Job and tbl_Group_TF, so parties without a
                    // province or county row can appear in an unfiltered print but never in a
                    // filtered one.
                    dtSearch = Tarafhesab_class.select("\r\n" +
                                                     "select Name_TarafHesab,Type_TarafHesab,State_TarafHesab,CodeMelli_TarafHesab,CodeEgtesad_TarafHesab,ChelPhone_TarafHesab,Tell_MahaleKar_TarafHesab,Type_TarafHesab1,Name_Group from\r\n" +
                                                     "(\r\n" +
                                                     "SELECT \r\n" +
                                                     "Name_TarafHesab,Type_TarafHesab,State_TarafHesab,\r\n" +
                                                     "CodeMelli_TarafHesab,CodeEgtesad_TarafHesab,ChelPhone_TarafHesab,\r\n" +
                                                     "Tell_MahaleKar_TarafHesab,\r\n" +
                                "\r\n" +
                                                    "CASE WHEN Kharidar_TarafHesab = 1 THEN N'خریدار' ELSE N'' END +\r\n" +
                                                    "CASE WHEN Tamin_Konande_TarafHesab = 1 THEN N'_ تامین کننده' ELSE N'' END +\r\n" +
	                                                "IIF(Karmand_TarafHesab=1,N'_ کارمند','')  + \r\n" +
	                                                "IIF(Bzy_TarafHesab=1,N'_ بازاریاب','') as Type_TarafHesab1,\r\n" +
	                                "\r\n" +

                                                     "tbl_Group_TF.Name_Group,tbl_Job.Title_Job,tbl_Ostan.Name_Ostan,tbl_SharOstan.Name_SharOstan\r\n" +
                                                     "FROM  tbl_TarafHesab \r\n" +
                                                     "INNER JOIN tbl_Job ON tbl_TarafHesab.ID_tbl_Job = tbl_Job.ID_tbl_Job \r\n" +
                                                     "INNER JOIN tbl_Group_TF ON tbl_TarafHesab.ID_tbl_Group_TF = tbl_Group_TF.ID_tbl_Group_TF\r\n" +
                                                     "INNER JOIN tbl_Ostan ON tbl_TarafHesab.ID_tbl_Ostan = tbl_Ostan.ID_tbl_Ostan\r\n" +
                                                     "INNER JOIN tbl_SharOstan ON tbl_TarafHesab.ID_tbl_SharOstan = tbl_SharOstan.ID_tbl_SharOstan\r\n" +
                                                     ")as tt" + Where_Querey);
                }
                // The report opens only when there is at least one row. Otherwise nothing happens
                // and no message is shown.
                if (dtSearch.Rows.Count > 0)
                {
                    // The caption text goes to the report next to the data. "TarafHesab_List"
                    // chooses the report layout.
                    Reports.frmReport_Factor f = new Reports.frmReport_Factor(dtSearch, "چاپ لیست طرفحساب ها", Report_Query_Persian_Conditions, "", "TarafHesab_List");

                    // The report is modal, so the handler returns only after it is closed, and
                    // dtSearch is not replaced while the report is using it.
                    f.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                // Query and report errors are shown as a message. No report form opens in that
                // case.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف");
            }
        }

        /// <summary>
        /// The turnover form is modal in both branches. Its arguments are read from the current row
        /// only when the grid has rows.
        /// </summary>
        private void btnGardesh_Hesab_Click(object sender, EventArgs e)
        {
            // With no rows, the turnover form opens with four empty strings. Otherwise it gets the
            // account type "TarafHesab", then the name, code and ID of the current row, all as
            // strings.
            if (!(dgTarafHesab.Rows.Count > 0))
            {
                frmGardesh f1 = new frmGardesh("", "", "", "");
                f1.ShowDialog();
            }
            else
            {
                // Code_TarafHesab must exist as a grid column, because it is read by name here
                // just as the name and ID columns are.
                frmGardesh f1 = new frmGardesh("TarafHesab",
                dgTarafHesab["Name_TarafHesab", dgTarafHesab.CurrentRow.Index].Value.ToString(),
                dgTarafHesab["Code_TarafHesab", dgTarafHesab.CurrentRow.Index].Value.ToString(),
                dgTarafHesab["ID_tbl_TarafHesab", dgTarafHesab.CurrentRow.Index].Value.ToString());
                f1.ShowDialog();
            }
        }

        /// <summary>
        /// Tooltips are shown only on hover and do not change any behaviour. If a shortcut is
        /// remapped, the text has to be changed here by hand.
        /// </summary>
        private void btnImport_MouseHover(object sender, EventArgs e)
        {
            // The shortcut named in each tooltip has to match frmManage_TarafHesab_KeyDown, where
            // the keys are actually handled.
            toolTip1.Show("وارد کردن طرفحساب ها از فایل اکسل F10", btnImport);
        }

        /// <summary>
        /// KeyDown has no F5 case, so the key named in this tooltip is not handled by this form.
        /// </summary>
        private void btnRefresh_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("بروزرسانی صفحه F5", btnRefresh);
        }

        /// <summary>
        /// Ctrl+P works only while btnPrint_List is enabled, which needs rows in the last loaded
        /// table.
        /// </summary>
        private void btnPrint_List_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("چاپ لیست طرف حساب ها Ctrl+P", btnPrint_List);
        }

        /// <summary>
        /// Ctrl+E is handled in KeyDown under the same Enabled rule as the other shortcuts.
        /// </summary>
        private void btnExport_Excel_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("خروجی اکسل لیست طرف حساب ها Ctrl+E", btnExport_Excel);
        }

        /// <summary>
        /// No shortcut is named here, and KeyDown has none for the turnover button.
        /// </summary>
        private void btnGardesh_Hesab_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("گردش حساب طرف حساب", btnGardesh_Hesab);
        }


        /// <summary>
        /// Every if is tested on each key press, without else, so at most one of them matches a
        /// given key combination.
        /// </summary>
        private void frmManage_TarafHesab_KeyDown(object sender, KeyEventArgs e)
        {
            // The form has KeyPreview set, so these keys reach it even when the grid has focus.
            // Control.ModifierKeys must equal Keys.Control exactly, so Ctrl+Shift plus a letter
            // triggers nothing.
            if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.N) btnNew_Click(null, null);
            // The shortcuts below check the button's Enabled state, so a button disabled for lack
            // of rows or permission also blocks its key.
            if (e.KeyCode == Keys.F6 && btnEdit.Enabled) btnEdit_Click(null, null);
            // F10 has no modifier check, so Ctrl+F10 or Shift+F10 also starts the import while the
            // button is enabled.
            if (e.KeyCode == Keys.F10 && btnImport.Enabled) btnImport_Click(null, null);
            // Ctrl+D goes through the full delete handler, including its permission check,
            // confirmation and reference checks.
            if ((Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.D) && btnDel.Enabled) btnDel_Click(null, null);
            if ((Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.P) && btnPrint_List.Enabled) btnPrint_List_Click(null, null);
            if ((Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.E) && btnExport_Excel.Enabled) btnExport_Excel_Click(null, null);
            // Escape closes the form, and FormClosed then disposes the tables.
            if (e.KeyCode == Keys.Escape) Close();
        }

        /// <summary>
        /// Only dtTarafHesab and dtSearch are disposed. The data-access helpers and the grid are
        /// left to the form's own disposal.
        /// </summary>
        private void frmManage_TarafHesab_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Disposes the current table instances. Earlier instances that were replaced on reload
            // are not touched here.
            dtTarafHesab.Dispose();
            dtSearch.Dispose();
        }

        private void btnReport_TarafHesab_Click(object sender, EventArgs e)
        {
            // The report form is owned by this form but opens without waiting. Windows Forms
            // closes owned forms when their owner closes.
            frmReport_TarafHesab f = new frmReport_TarafHesab();
            // Making this form the owner keeps the report above it.
            f.Owner = this;
            f.Show();
        }
    }
}
