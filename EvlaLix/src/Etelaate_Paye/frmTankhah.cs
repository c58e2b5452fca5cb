/*
 * Keeps the list of Tankhah records for the current fiscal year. Each record ties one TarafHesab,
 * chosen through a separate search form, to a generated code made of the fixed Code_Hesab_Sarfasl
 * "110105" plus a running suffix. frmTankhah_Load reads that sarfasl row, then Clear_TextBoxes
 * computes the next suffix and refills the grid through the Proc_tbl_Tankhah procedure; the grid's
 * DataSource is replaced only there and in the name search box handler. Clicking a grid row either
 * loads it into the editor, which switches btnSave from insert to update through ID_tbl_Tankhah1,
 * or, on the delete column, runs a long chain of usage checks before deleting. The form shares
 * dtSearch as scratch for nearly every query and exchanges the chosen TarafHesab with the search
 * form through ClassLayer.GlobalVars.
 */
using FarsiMessageBox;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using EvlaLix.Search_Select;
using EvlaLix.Reports;
using EvlaLix.Amaliyat_Maly;

namespace EvlaLix.Etelaate_Paye
{
    public partial class frmTankhah : Form
    {
        /// <summary>
        /// Zero means the editor is in insert mode; a nonzero value is the ID_tbl_Tankhah of the
        /// row opened for editing. btnSave branches on it, Clear_TextBoxes resets it to zero, and
        /// the edit branch of dgTankhah_CellClick sets it from the clicked grid row.
        /// </summary>
        int ID_tbl_Tankhah1 = 0;
        /// <summary>
        /// Used here as a general select runner, including for the usage checks against other
        /// tables that run before a delete.
        /// </summary>
        ClassLayer.Amaliyat_Paye.tbl_Sarfasl_Class sarfasl_class = new ClassLayer.Amaliyat_Paye.tbl_Sarfasl_Class();
        /// <summary>
        /// Runs select queries on tbl_Tankhah and carries the underscore-prefixed field values that
        /// Insert, Update and Delete read, so those fields must be assigned immediately before each
        /// call.
        /// </summary>
        ClassLayer.Amaliyat_Paye.tbl_Tankhah_Class tankhah_class = new ClassLayer.Amaliyat_Paye.tbl_Tankhah_Class();

        ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class s1_class = new ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class();
        /// <summary>
        /// Used in this form only as a query runner for the select statements in btnSave's insert
        /// branch.
        /// </summary>
        ClassLayer.Amaliyat_Maly_Class.tbl_S2_Class s2_class = new ClassLayer.Amaliyat_Maly_Class.tbl_S2_Class();
        /// <summary>
        /// Receives a description and form name, then insert() writes the log row; btnSave's insert
        /// and update paths and the delete path in dgTankhah_CellClick each call it once per
        /// change.
        /// </summary>
        ClassLayer.Amaliyat_Paye.tbl_Log_Class log_class = new ClassLayer.Amaliyat_Paye.tbl_Log_Class();
        /// <summary>
        /// Converts DateTime.Now into the Shamsi date string stored as the update date of new
        /// category link rows.
        /// </summary>
        ClassLayer.ShamsiDate tarikh_shamsi = new ClassLayer.ShamsiDate();
        /// <summary>
        /// Writes and deletes rows of tbl_Lnk_Tbg_Sarfasl that attach a Tankhah to the same
        /// category as its sarfasl; insert copies the category id, delete removes by id and type.
        /// </summary>
        ClassLayer.Amaliyat_Paye.tbl_Lnk_Tbg_Sarfasl_Class link_tabage_class = new ClassLayer.Amaliyat_Paye.tbl_Lnk_Tbg_Sarfasl_Class();
        /// <summary>
        /// dtTankhah is the grid's DataSource and is replaced, not refilled, on each reload;
        /// dtSearch is shared scratch that almost every query overwrites, so its rows must be read
        /// before the next select call. Both are disposed in frmTankhah_FormClosed.
        /// </summary>
        DataTable dtTankhah = new DataTable(); DataTable dtSearch = new DataTable();

        /// <summary>
        /// Suffix produced by Determin_Last_Code_Tankhah, normally three digits; btnSave refuses to
        /// insert once its numeric value passes 999.
        /// </summary>
        string Self_Hesab_Sarfasl_Str = "";
        /// <summary>
        /// Name shown in the combo when a row was opened for editing, kept so the update log can
        /// record both the old and the new name.
        /// </summary>
        string Old_NameTankhah = "";
        /// <summary>
        /// Guard for cmbTaraf_Hesab_TextChanged: while false, programmatic changes to the combo
        /// text do not open the search form. Every place that assigns cmbTaraf_Hesab.Text from code
        /// lowers it first and raises it again afterwards.
        /// </summary>
        bool Call_Search_TarafHesab_Page = false;
        /// <summary>
        /// Filter clause handed to Proc_tbl_Tankhah; an empty string loads every row of the fiscal
        /// year, otherwise it starts with " where " followed by a condition.
        /// </summary>
        string where = "";
        public frmTankhah(int ID_tbl_Tankhah2)
        {
            ID_tbl_Tankhah1 = ID_tbl_Tankhah2;
            InitializeComponent();
        }
        /// <summary>
        /// Builds the next code by taking the numerically largest
        /// Code_Hesab_Sarfasl_Tafsil_Tankhah, reading its characters 6 to 8 as a number, adding one
        /// and zero-padding to three digits, then appending that suffix to the text in
        /// TCode_Hesab_Sarfasl_Moein_Tankhah. That text box must already hold the sarfasl code,
        /// which is why frmTankhah_Load fills it before calling Clear_TextBoxes. The suffix is kept
        /// in Self_Hesab_Sarfasl_Str for the limit check in btnSave.
        /// </summary>
        void Determin_Last_Code_Tankhah()
        {
            try
            {
                // CONVERT(int, ...) sorts the codes as numbers rather than as text, so the first
                // row returned is the largest code.
                dtSearch = tankhah_class.select(@"select Code_Hesab_Sarfasl_Tafsil_Tankhah from tbl_Tankhah
                                                  order by CONVERT(int,Code_Hesab_Sarfasl_Tafsil_Tankhah) desc");
                // No Tankhah exists yet, so the first suffix is "001", giving for example
                // "110105001".
                if (dtSearch.Rows.Count <= 0)
                {
                    Self_Hesab_Sarfasl_Str = "001"; TCode_Hesab_Sarfasl_Tafsil_Tankhah.Text = TCode_Hesab_Sarfasl_Moein_Tankhah.Text.Trim() + Self_Hesab_Sarfasl_Str;
                }
                else
                {
                    // Substring(6, 3) takes the three characters after the six-character prefix; a
                    // stored code shorter than nine characters makes it throw, which the catch
                    // reports as a message. Example: "110105007" yields 7, which is below 9, so
                    // the suffix becomes "00" + "8" = "008".
                    if (int.Parse(dtSearch.Rows[0]["Code_Hesab_Sarfasl_Tafsil_Tankhah"].ToString().Substring(6, 3)) < 9)
                    {
                        Self_Hesab_Sarfasl_Str = "00" + (int.Parse(dtSearch.Rows[0]["Code_Hesab_Sarfasl_Tafsil_Tankhah"].ToString().Substring(6, 3)) + 1).ToString();
                        TCode_Hesab_Sarfasl_Tafsil_Tankhah.Text = TCode_Hesab_Sarfasl_Moein_Tankhah.Text.Trim() + Self_Hesab_Sarfasl_Str;
                    }
                    else if (int.Parse(dtSearch.Rows[0]["Code_Hesab_Sarfasl_Tafsil_Tankhah"].ToString().Substring(6, 3)) < 99)
                    {
                        // Values from 9 to 98 get one leading zero: 9 becomes "010" and 42 becomes
                        // "043".
                        Self_Hesab_Sarfasl_Str = "0" + (int.Parse(dtSearch.Rows[0]["Code_Hesab_Sarfasl_Tafsil_Tankhah"].ToString().Substring(6, 3)) + 1).ToString();
                        TCode_Hesab_Sarfasl_Tafsil_Tankhah.Text = TCode_Hesab_Sarfasl_Moein_Tankhah.Text.Trim() + Self_Hesab_Sarfasl_Str;
                    }
                    else
                    {
                        // At 99 or more no padding is added: 99 becomes "100", and 999 becomes
                        // "1000", the four-digit value that btnSave's limit check rejects.
                        Self_Hesab_Sarfasl_Str = (int.Parse(dtSearch.Rows[0]["Code_Hesab_Sarfasl_Tafsil_Tankhah"].ToString().Substring(6, 3)) + 1).ToString();
                        TCode_Hesab_Sarfasl_Tafsil_Tankhah.Text = TCode_Hesab_Sarfasl_Moein_Tankhah.Text.Trim() + Self_Hesab_Sarfasl_Str;
                    }
                }
            }
            catch (Exception ex) { FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); }
        }
        /// <summary>
        /// Resets the form to insert mode and reloads the grid. The search guard is lowered at the
        /// start so that clearing cmbTaraf_Hesab does not pop up the search form, and raised again
        /// at the very end once every programmatic text change is done.
        /// </summary>
        void Clear_TextBoxes()
        {
            Call_Search_TarafHesab_Page = false;
            // The next code is computed from tbl_Tankhah itself, not from the grid, so a name
            // filter typed in the search box does not affect which suffix comes next.
            Determin_Last_Code_Tankhah();
            where = "";
            // The empty where clause makes Proc_tbl_Tankhah return every row for
            // ClassLayer.GlobalVars.Global_ID_tbl_SalMaly; the returned table replaces the grid's
            // DataSource.
            dtTankhah = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Tankhah", "Select1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, where, "frmTankhah");
            dgTankhah.DataSource = dtTankhah;
            // Print, account-turnover and Excel buttons need at least one row. The permission
            // checks below can then only turn them off again, never on, so a user without a
            // permission never gets the button even when rows exist.
            if (dtTankhah.Rows.Count > 0) { btnPrint_List.Enabled = true; btnGardesh_Hesab.Enabled = true; btnExport_Excel.Enabled = true; }
            else { btnPrint_List.Enabled = false; btnGardesh_Hesab.Enabled = false; btnExport_Excel.Enabled = false; }
            // Cleared to an empty string rather than the designer's "0"; btnSave treats both
            // values as no TarafHesab chosen.
            txtID_tbl_TarafHesab.Text = "";
            cmbTaraf_Hesab.Text = "";
            cmbTaraf_Hesab.Focus();
            // Back to insert mode, so the next btnSave creates a new record instead of updating
            // the last one edited.
            ID_tbl_Tankhah1 = 0;
            // Re-enables the grid and name search box that the edit branch of dgTankhah_CellClick
            // disables while a row is being edited.
            dgTankhah.Enabled = true;
            TSearch_Name_Tankhah.Enabled = true;
            rdoActive.Checked = true;
            rdoPassive.Checked = false;
            // GetUserPermission returns null when the user lacks the named permission. btnSave is
            // only ever disabled in this form, never enabled again, so the designer's initial
            // Enabled state is the only way it becomes usable.
            DataRow dt_row = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmtankhah_Save_Edit");
            if (dt_row == null) btnSave.Enabled = false;
            dt_row = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmtankhah_Print");
            if (dt_row == null) { btnExport_Excel.Enabled = false; btnPrint_List.Enabled = false; }
            dt_row = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmGardesh");
            if (dt_row == null) btnGardesh_Hesab.Enabled = false;
            // The guard is raised only after all programmatic text changes, so from here on user
            // typing in the combo opens the search form.
            Call_Search_TarafHesab_Page = true;
        }

        /// <summary>
        /// Fills the fixed sarfasl fields, turns off column auto-generation and runs
        /// Clear_TextBoxes to compute the first code and load the grid; any exception along the way
        /// is shown as a message.
        /// </summary>
        private void frmTankhah_Load(object sender, EventArgs e)
        {
            try
            {
                // The sarfasl code is fixed here, and Determin_Last_Code_Tankhah prefixes every
                // generated code with this text.
                TCode_Hesab_Sarfasl_Moein_Tankhah.Text = "110105";
                // Rows[0] below throws if no tbl_Sarfasl row has this code; the catch then shows
                // the exception message and Clear_TextBoxes is never reached, so the grid stays
                // empty.
                dtSearch = sarfasl_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + TCode_Hesab_Sarfasl_Moein_Tankhah.Text.Trim() + "'");
                TName_Hesab_Sarfasl_Moein_Tankhah.Text = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                // txtID_tbl_Sarfasl is hidden; btnSave's insert branch uses it to find the
                // category link of this sarfasl.
                txtID_tbl_Sarfasl.Text = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();

                // With auto-generation off, only the columns defined in the designer are shown,
                // and each binds to the table through its DataPropertyName.
                dgTankhah.AutoGenerateColumns = false;
                Clear_TextBoxes();
                if (ID_tbl_Tankhah1 != 0)
                {
                    where = " where ID_tbl_Tankhah=" + ID_tbl_Tankhah1.ToString();
                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Tankhah", "Select1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, where, "frmTankhah");
                    if (dtSearch.Rows.Count <= 0) { FarsiMessageBox.MsgBox.ShowMessage(0, ".تنخواه گردان انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return; }
                    TName_Hesab_Sarfasl_Moein_Tankhah.Text = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                    TCode_Hesab_Sarfasl_Moein_Tankhah.Text = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Tankhah"].ToString();
                    TCode_Hesab_Sarfasl_Tafsil_Tankhah.Text = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Tafsil_Tankhah"].ToString();
                    cmbTaraf_Hesab.Text = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                    txtID_tbl_TarafHesab.Text = dtSearch.Rows[0]["ID_tbl_TarafHesab"].ToString();
                    if ((bool)dtSearch.Rows[0]["State"]) { rdoActive.Checked = true; rdoPassive.Checked = false; }
                    else { rdoActive.Checked = false; rdoPassive.Checked = true; }
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Handles every click on a data row: a click on the clmDel cell runs the delete path, a
        /// click on any other cell opens the row in the editor. The row is always taken from
        /// dgTankhah.CurrentRow, not from e.RowIndex, and any exception is shown as a message.
        /// </summary>
        private void dgTankhah_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header clicks arrive with RowIndex -1 and are ignored, as are clicks on an empty
                // grid.
                if (dgTankhah.Rows.Count <= 0 || e.RowIndex < 0) return;
                // Re-reads the row from tbl_Tankhah, so a record deleted elsewhere since the grid
                // was loaded is reported instead of edited or deleted.
                dtSearch = tankhah_class.select("select ID_tbl_Tankhah from tbl_Tankhah where ID_tbl_Tankhah=" + dgTankhah["ID_tbl_Tankhah", dgTankhah.CurrentRow.Index].Value.ToString());
                if (dtSearch.Rows.Count <= 0) { FarsiMessageBox.MsgBox.ShowMessage(0, ".تنخواه گردان توسط فرم دیگری حذف شده است", "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return; }
                // The grid uses CellSelect mode with MultiSelect off, so the clmDel cell of the
                // current row is selected exactly when it was the cell clicked.
                if (dgTankhah["clmDel", dgTankhah.CurrentRow.Index].Selected)
                {
                    // Users without itmtankhah_Del are stopped before any usage query runs.
                    DataRow dt_row = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmtankhah_Del");
                    if (dt_row == null) { FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی حذف تنخواه گردان را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return; }
                    // strmsg holds the heading line. Each check appends detail lines only inside a
                    // branch that ends with return, so every message shown is the heading followed
                    // by that one check's details, whether or not strmsg was reset in between.
                    string strmsg = "مجاز به حذف تنخواه گردان نمی باشید" + Environment.NewLine;
                    // Looks for any voucher line in tbl_S2 that refers to this Tankhah through
                    // Name_tbl_Self_Hesab_S2 and ID_tbl_Self_Hesab_S2. Unlike the receipt and
                    // payment checks that follow, it has no fiscal-year condition, so a voucher in
                    // any year blocks the delete. top(1) is enough because only the first hit is
                    // reported.
                    dtSearch = sarfasl_class.select(@"select top(1)Number_S1,Title_SalMaly from tbl_S2 
                                                        inner join tbl_S1 on tbl_S2.ID_tbl_S1=tbl_S1.ID_tbl_S1
                                                        inner join tbl_SalMaly on tbl_S2.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
                                                        where Name_tbl_Self_Hesab_S2=N'tbl_Tankhah'
                                                        AND ID_tbl_Self_Hesab_S2=" + dgTankhah["ID_tbl_Tankhah", dgTankhah.CurrentRow.Index].Value.ToString());
                    #region... Show Msg
                    // A returned row names the voucher number from Number_S1 and the year from
                    // Title_SalMaly, and the delete stops there.
                    if (dtSearch.Rows.Count > 0)
                    {
                        strmsg += " از این تنخواه گردان در سند حسابداری به شماره" + dtSearch.Rows[0]["Number_S1"].ToString() + Environment.NewLine;
                        strmsg += " در سال مالی" + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                        strmsg += ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, strmsg, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return;
                    }
                    #endregion

                    strmsg = "مجاز به حذف تنخواه گردان نمی باشید" + Environment.NewLine;
                    // Checks the Sayer lines of tbl_DA for this Tankhah, restricted to the current
                    // fiscal year on both the header and the line table.
                    dtSearch = sarfasl_class.select(@"select top(1)tbl_DA.ID_tbl_DA,Title_SalMaly from tbl_DA 
                                                        inner join tbl_DA_Sayer on tbl_DA.ID_tbl_DA=tbl_DA_Sayer.ID_tbl_DA
                                                        inner join tbl_SalMaly on tbl_DA.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
                                                        where Name_tbl_Self_Hesab_S2_DA_Sayer=N'tbl_Tankhah' and ID_tbl_Self_Hesab_S2_DA_Sayer=" + dgTankhah["ID_tbl_Tankhah", dgTankhah.CurrentRow.Index].Value.ToString() +
                                                        "AND tbl_DA.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() +
                                                        "AND tbl_DA_Sayer.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    #region... Show Msg
                    // The receipt id and year title of the first match are reported and the delete
                    // stops.
                    if (dtSearch.Rows.Count > 0)
                    {
                        strmsg += " از این تنخواه گردان در برگه دریافت قسمت سایر به شماره" + dtSearch.Rows[0]["ID_tbl_DA"].ToString() + Environment.NewLine;
                        strmsg += " در سال مالی" + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                        strmsg += ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, strmsg, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return;
                    }
                    #endregion
                    // Checks tbl_DA headers whose Type_Tafsir_In_Sayer names tbl_Tankhah,
                    // comparing ID_tbl_TarafHesab with the Tankhah id taken from the grid, in the
                    // current fiscal year only.
                    dtSearch = sarfasl_class.select(@"select top(1)ID_tbl_DA,Title_SalMaly from tbl_DA 
                                                        inner join tbl_SalMaly on tbl_DA.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
                                                        where Type_Tafsir_In_Sayer=N'tbl_Tankhah' AND ID_tbl_TarafHesab=" + dgTankhah["ID_tbl_Tankhah", dgTankhah.CurrentRow.Index].Value.ToString() +
                                                        "AND tbl_DA.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    #region... Show Msg
                    if (dtSearch.Rows.Count > 0)
                    {
                        strmsg += " از این تنخواه گردان در برگه دریافت به شماره" + dtSearch.Rows[0]["ID_tbl_DA"].ToString() + Environment.NewLine;
                        strmsg += " در سال مالی" + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                        strmsg += ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, strmsg, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return;
                    }
                    #endregion


                    //روی برگه پرداخت
                    strmsg = "مجاز به حذف تنخواه گردان نمی باشید" + Environment.NewLine;
                    // The same pair of checks as for tbl_DA, repeated for tbl_PA and its Sayer
                    // lines, again limited to the current fiscal year.
                    dtSearch = sarfasl_class.select(@"select top(1)tbl_PA.ID_tbl_PA,Title_SalMaly from tbl_PA 
                                                        inner join tbl_PA_Sayer on tbl_PA.ID_tbl_PA=tbl_PA_Sayer.ID_tbl_PA
                                                        inner join tbl_SalMaly on tbl_PA.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
                                                        where Name_tbl_Self_Hesab_S2_PA_Sayer=N'tbl_Tankhah' and ID_tbl_Self_Hesab_S2_PA_Sayer=" + dgTankhah["ID_tbl_Tankhah", dgTankhah.CurrentRow.Index].Value.ToString() +
                                                        "AND tbl_PA.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() +
                                                        "AND tbl_PA_Sayer.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    #region... Show Msg
                    if (dtSearch.Rows.Count > 0)
                    {
                        strmsg += " از این تنخواه گردان در برگه پرداخت قسمت سایر به شماره" + dtSearch.Rows[0]["ID_tbl_PA"].ToString() + Environment.NewLine;
                        strmsg += " در سال مالی" + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                        strmsg += ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, strmsg, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return;
                    }
                    #endregion
                    // Header-level check on tbl_PA, matching Type_Tafsir_In_Sayer and the Tankhah
                    // id the same way as the tbl_DA header check.
                    dtSearch = sarfasl_class.select(@"select top(1)ID_tbl_PA,Title_SalMaly from tbl_PA 
                                                        inner join tbl_SalMaly on tbl_PA.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
                                                        where Type_Tafsir_In_Sayer=N'tbl_Tankhah' AND ID_tbl_TarafHesab=" + dgTankhah["ID_tbl_Tankhah", dgTankhah.CurrentRow.Index].Value.ToString() +
                                                        "AND tbl_PA.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    #region... Show Msg
                    // The payment id and year title of the first match are reported and the delete
                    // stops.
                    if (dtSearch.Rows.Count > 0)
                    {
                        strmsg += " از این تنخواه گردان در برگه پرداخت به شماره" + dtSearch.Rows[0]["ID_tbl_PA"].ToString() + Environment.NewLine;
                        strmsg += " در سال مالی" + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                        strmsg += ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, strmsg, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return;
                    }
                    #endregion

                    #region...Tabe
                    //01
                    strmsg = "مجاز به حذف تنخواه گردان نمی باشید" + Environment.NewLine;
                    // The tbl_Settings checks that follow each test one pair of columns: a table
                    // name equal to tbl_Tankhah and an id equal to this row. The column in the
                    // select list is never read; only whether any row came back matters.
                    dtSearch = sarfasl_class.select(@"select Cd_Tafsl_Hesab_DrAmad_Khed from tbl_Settings where Name_tbl_Hesab_Ksr_Anb=N'tbl_Tankhah' AND ID_tbl_Hesab_Ksr_Anb=" + dgTankhah["ID_tbl_Tankhah", dgTankhah.CurrentRow.Index].Value.ToString());
                    #region... Show Msg
                    if (dtSearch.Rows.Count > 0)
                    {
                        strmsg += "از این در جدول تنظیمات به عنوان  حساب کسری انبار" + Environment.NewLine;
                        strmsg += ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, strmsg, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return;
                    }
                    #endregion
                    //02
                    dtSearch = sarfasl_class.select(@"select Cd_Tafsl_Hesab_Mal_Khed from tbl_Settings where Name_tbl_Hesab_Ez_Anb=N'tbl_Tankhah' AND ID_tbl_Hesab_Ez_Anb=" + dgTankhah["ID_tbl_Tankhah", dgTankhah.CurrentRow.Index].Value.ToString());
                    #region... Show Msg
                    // Each settings branch stops at the first configured use it finds, so later
                    // settings columns are not queried once one matches.
                    if (dtSearch.Rows.Count > 0)
                    {
                        strmsg += "از این در جدول تنظیمات به عنوان  حساب اضافی انبار" + Environment.NewLine;
                        strmsg += ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, strmsg, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return;
                    }
                    #endregion
                    //03
                    dtSearch = sarfasl_class.select(@"select Cd_Tafsl_Hesab_Av_Khed from tbl_Settings where Name_tbl_Hesab_E_Anb=N'tbl_Tankhah' AND ID_tbl_Hesab_E_Anb=" + dgTankhah["ID_tbl_Tankhah", dgTankhah.CurrentRow.Index].Value.ToString());
                    #region... Show Msg
                    if (dtSearch.Rows.Count > 0)
                    {
                        strmsg += "از این در جدول تنظیمات به عنوان  حساب انتقال بین انبار" + Environment.NewLine;
                        strmsg += ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, strmsg, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return;
                    }
                    #endregion

                    //خدماتی...........
                    //01
                    strmsg = "مجاز به حذف تنخواه گردان نمی باشید" + Environment.NewLine;
                    // Service group of settings checks; each pair of Name_ and ID_ columns works
                    // the same way as the group above.
                    dtSearch = sarfasl_class.select(@"select Cd_Tafsl_Hesab_DrAmad_Khed from tbl_Settings where Name_tbl_Hesab_DrAmad_Khed=N'tbl_Tankhah' AND ID_tbl_Hesab_DrAmad_Khed=" + dgTankhah["ID_tbl_Tankhah", dgTankhah.CurrentRow.Index].Value.ToString());
                    #region... Show Msg
                    if (dtSearch.Rows.Count > 0)
                    {
                        strmsg += "از این در جدول تنظیمات به عنوان  حساب درآمد فاکتور های خدمت" + Environment.NewLine;
                        strmsg += ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, strmsg, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return;
                    }
                    #endregion
                    //02
                    dtSearch = sarfasl_class.select(@"select Cd_Tafsl_Hesab_Mal_Khed from tbl_Settings where Name_tbl_Hesab_Mal_Khed=N'tbl_Tankhah' AND ID_tbl_Hesab_Mal_Khed=" + dgTankhah["ID_tbl_Tankhah", dgTankhah.CurrentRow.Index].Value.ToString());
                    #region... Show Msg
                    if (dtSearch.Rows.Count > 0)
                    {
                        strmsg += "از این در جدول تنظیمات به عنوان  حساب مالیات فاکتور های خدمت" + Environment.NewLine;
                        strmsg += ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, strmsg, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return;
                    }
                    #endregion
                    //03
                    dtSearch = sarfasl_class.select(@"select Cd_Tafsl_Hesab_Av_Khed from tbl_Settings where Name_tbl_Hesab_Av_Khed=N'tbl_Tankhah' AND ID_tbl_Hesab_Av_Khed=" + dgTankhah["ID_tbl_Tankhah", dgTankhah.CurrentRow.Index].Value.ToString());
                    #region... Show Msg
                    if (dtSearch.Rows.Count > 0)
                    {
                        strmsg += "از این در جدول تنظیمات به عنوان  حساب عوارض فاکتور های خدمت" + Environment.NewLine;
                        strmsg += ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, strmsg, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return;
                    }
                    #endregion
                    //04
                    dtSearch = sarfasl_class.select(@"select Cd_Tafsl_Hesab_Tkhf_Khed from tbl_Settings where Name_tbl_Hesab_Tkhf_Khed=N'tbl_Tankhah' AND ID_tbl_Hesab_Tkhf_Khed=" + dgTankhah["ID_tbl_Tankhah", dgTankhah.CurrentRow.Index].Value.ToString());
                    #region... Show Msg
                    if (dtSearch.Rows.Count > 0)
                    {
                        strmsg += "از این در جدول تنظیمات به عنوان  حساب تخفیفات فاکتور های خدمت" + Environment.NewLine;
                        strmsg += ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, strmsg, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return;
                    }
                    #endregion
                    //05
                    dtSearch = sarfasl_class.select(@"select Cd_Tafsl_Hesab_PorsMoj_Khed from tbl_Settings where Name_tbl_Hesab_PorsMoj_Khed=N'tbl_Tankhah' AND ID_tbl_Hesab_PorsMoj_Khed=" + dgTankhah["ID_tbl_Tankhah", dgTankhah.CurrentRow.Index].Value.ToString());
                    #region... Show Msg
                    if (dtSearch.Rows.Count > 0)
                    {
                        strmsg += "از این در جدول تنظیمات به عنوان  حساب پورسانت مجری فاکتور های خدمت" + Environment.NewLine;
                        strmsg += ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, strmsg, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return;
                    }
                    #endregion
                    //06
                    dtSearch = sarfasl_class.select(@"select Cd_Tafsl_Hesab_Bargasht_Khed from tbl_Settings where Name_tbl_Hesab_Bargasht_Khed=N'tbl_Tankhah' AND ID_tbl_Hesab_Bargasht_Khed=" + dgTankhah["ID_tbl_Tankhah", dgTankhah.CurrentRow.Index].Value.ToString());
                    #region... Show Msg
                    if (dtSearch.Rows.Count > 0)
                    {
                        strmsg += "از این در جدول تنظیمات به عنوان  حساب برگشت از فروش خدمت" + Environment.NewLine;
                        strmsg += ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, strmsg, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return;
                    }
                    #endregion



                    //تولیدی..................
                    //01
                    strmsg = "مجاز به حذف تنخواه گردان نمی باشید" + Environment.NewLine;
                    // Next group of settings checks, all selecting Tem only as a placeholder
                    // column to test for a matching row.
                    dtSearch = sarfasl_class.select(@"select Tem from tbl_Settings where Name_tbl_Hesab_Mal_Kh_D=N'tbl_Tankhah' AND ID_tbl_Hesab_Mal_Kh_D=" + dgTankhah["ID_tbl_Tankhah", dgTankhah.CurrentRow.Index].Value.ToString());
                    #region... Show Msg
                    if (dtSearch.Rows.Count > 0)
                    {
                        strmsg += "از این در جدول تنظیمات به عنوان مالیات فاکتور خرید داخلی" + Environment.NewLine;
                        strmsg += ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, strmsg, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return;
                    }
                    #endregion
                    //02
                    dtSearch = sarfasl_class.select(@"select Tem from tbl_Settings where Name_tbl_Hesab_AV_Kh_D=N'tbl_Tankhah' AND ID_tbl_Hesab_AV_Kh_D=" + dgTankhah["ID_tbl_Tankhah", dgTankhah.CurrentRow.Index].Value.ToString());
                    #region... Show Msg
                    if (dtSearch.Rows.Count > 0)
                    {
                        strmsg += "از این در جدول تنظیمات به عنوان عوارض فاکتور خرید داخلی" + Environment.NewLine;
                        strmsg += ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, strmsg, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return;
                    }
                    #endregion
                    //03
                    dtSearch = sarfasl_class.select(@"select Tem from tbl_Settings where Name_tbl_Hesab_Tkh_Kh_D=N'tbl_Tankhah' AND ID_tbl_Hesab_Tkh_Kh_D=" + dgTankhah["ID_tbl_Tankhah", dgTankhah.CurrentRow.Index].Value.ToString());
                    #region... Show Msg
                    if (dtSearch.Rows.Count > 0)
                    {
                        strmsg += "از این در جدول تنظیمات به عنوان تخفیفات فاکتور خرید داخلی" + Environment.NewLine;
                        strmsg += ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, strmsg, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return;
                    }
                    #endregion
                    //04
                    dtSearch = sarfasl_class.select(@"select Tem from tbl_Settings where Name_tbl_Hesab_Mal_Kh_V=N'tbl_Tankhah' AND ID_tbl_Hesab_Mal_Kh_V=" + dgTankhah["ID_tbl_Tankhah", dgTankhah.CurrentRow.Index].Value.ToString());
                    #region... Show Msg
                    if (dtSearch.Rows.Count > 0)
                    {
                        strmsg += "از این در جدول تنظیمات به عنوان مالیات فاکتور خرید وارداتی" + Environment.NewLine;
                        strmsg += ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, strmsg, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return;
                    }
                    #endregion
                    //05
                    dtSearch = sarfasl_class.select(@"select Tem from tbl_Settings where Name_tbl_Hesab_AV_Kh_V=N'tbl_Tankhah' AND ID_tbl_Hesab_AV_Kh_V=" + dgTankhah["ID_tbl_Tankhah", dgTankhah.CurrentRow.Index].Value.ToString());
                    #region... Show Msg
                    if (dtSearch.Rows.Count > 0)
                    {
                        strmsg += "از این در جدول تنظیمات به عنوان عوارض فاکتور خرید وارداتی" + Environment.NewLine;
                        strmsg += ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, strmsg, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return;
                    }
                    #endregion
                    //06
                    dtSearch = sarfasl_class.select(@"select Tem from tbl_Settings where Name_tbl_Hesab_Tkh_Kh_V=N'tbl_Tankhah' AND ID_tbl_Hesab_Tkh_Kh_V=" + dgTankhah["ID_tbl_Tankhah", dgTankhah.CurrentRow.Index].Value.ToString());
                    #region... Show Msg
                    if (dtSearch.Rows.Count > 0)
                    {
                        strmsg += "از این در جدول تنظیمات به عنوان تخفیفات فاکتور خرید وارداتی" + Environment.NewLine;
                        strmsg += ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, strmsg, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return;
                    }
                    #endregion
                    //07
                    dtSearch = sarfasl_class.select(@"select Tem from tbl_Settings where Name_tbl_Hesab_Mal_BKh_D=N'tbl_Tankhah' AND ID_tbl_Hesab_Mal_BKh_D=" + dgTankhah["ID_tbl_Tankhah", dgTankhah.CurrentRow.Index].Value.ToString());
                    #region... Show Msg
                    if (dtSearch.Rows.Count > 0)
                    {
                        strmsg += "از این در جدول تنظیمات به عنوان مالیات فاکتور برگشت از خرید داخلی" + Environment.NewLine;
                        strmsg += ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, strmsg, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return;
                    }
                    #endregion
                    //08
                    dtSearch = sarfasl_class.select(@"select Tem from tbl_Settings where Name_tbl_Hesab_AV_BKh_D=N'tbl_Tankhah' AND ID_tbl_Hesab_AV_BKh_D=" + dgTankhah["ID_tbl_Tankhah", dgTankhah.CurrentRow.Index].Value.ToString());
                    #region... Show Msg
                    if (dtSearch.Rows.Count > 0)
                    {
                        strmsg += "از این در جدول تنظیمات به عنوان عوارض فاکتور برگشت از خرید داخلی" + Environment.NewLine;
                        strmsg += ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, strmsg, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return;
                    }
                    #endregion
                    //09
                    dtSearch = sarfasl_class.select(@"select Tem from tbl_Settings where Name_tbl_Hesab_Tkh_BKh_D=N'tbl_Tankhah' AND ID_tbl_Hesab_Tkh_BKh_D=" + dgTankhah["ID_tbl_Tankhah", dgTankhah.CurrentRow.Index].Value.ToString());
                    #region... Show Msg
                    if (dtSearch.Rows.Count > 0)
                    {
                        strmsg += "از این در جدول تنظیمات به عنوان تخفیفات فاکتور برگشت از خرید داخلی" + Environment.NewLine;
                        strmsg += ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, strmsg, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return;
                    }
                    #endregion
                    //10
                    dtSearch = sarfasl_class.select(@"select Tem from tbl_Settings where Name_tbl_Hesab_Mal_BKh_V=N'tbl_Tankhah' AND ID_tbl_Hesab_Mal_BKh_V=" + dgTankhah["ID_tbl_Tankhah", dgTankhah.CurrentRow.Index].Value.ToString());
                    #region... Show Msg
                    if (dtSearch.Rows.Count > 0)
                    {
                        strmsg += "از این در جدول تنظیمات به عنوان مالیات فاکتور برگشت از خرید وارداتی" + Environment.NewLine;
                        strmsg += ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, strmsg, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return;
                    }
                    #endregion
                    //11
                    dtSearch = sarfasl_class.select(@"select Tem from tbl_Settings where Name_tbl_Hesab_AV_BKh_V=N'tbl_Tankhah' AND ID_tbl_Hesab_AV_BKh_V=" + dgTankhah["ID_tbl_Tankhah", dgTankhah.CurrentRow.Index].Value.ToString());
                    #region... Show Msg
                    if (dtSearch.Rows.Count > 0)
                    {
                        strmsg += "از این در جدول تنظیمات به عنوان عوارض فاکتور برگشت از خرید وارداتی" + Environment.NewLine;
                        strmsg += ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, strmsg, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return;
                    }
                    #endregion
                    //12
                    dtSearch = sarfasl_class.select(@"select Tem from tbl_Settings where Name_tbl_Hesab_Tkh_BKh_V=N'tbl_Tankhah' AND ID_tbl_Hesab_Tkh_BKh_V=" + dgTankhah["ID_tbl_Tankhah", dgTankhah.CurrentRow.Index].Value.ToString());
                    #region... Show Msg
                    if (dtSearch.Rows.Count > 0)
                    {
                        strmsg += "از این در جدول تنظیمات به عنوان تخفیفات فاکتور برگشت از خرید وارداتی" + Environment.NewLine;
                        strmsg += ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, strmsg, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return;
                    }
                    #endregion
                    //13
                    strmsg = "مجاز به حذف تنخواه گردان نمی باشید" + Environment.NewLine;
                    // strmsg is reset here again; since every earlier hit already returned, the
                    // reset does not change which message appears.
                    dtSearch = sarfasl_class.select(@"select Tem from tbl_Settings where Name_tbl_Hesab_F_D=N'tbl_Tankhah' AND ID_tbl_Hesab_F_D=" + dgTankhah["ID_tbl_Tankhah", dgTankhah.CurrentRow.Index].Value.ToString());
                    #region... Show Msg
                    if (dtSearch.Rows.Count > 0)
                    {
                        strmsg += "از این در جدول تنظیمات به عنوان حساب فاکتور فروش داخلی" + Environment.NewLine;
                        strmsg += ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, strmsg, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return;
                    }
                    #endregion
                    //14
                    dtSearch = sarfasl_class.select(@"select Tem from tbl_Settings where Name_tbl_Hesab_BF_D=N'tbl_Tankhah' AND ID_tbl_Hesab_BF_D=" + dgTankhah["ID_tbl_Tankhah", dgTankhah.CurrentRow.Index].Value.ToString());
                    #region... Show Msg
                    if (dtSearch.Rows.Count > 0)
                    {
                        strmsg += "از این در جدول تنظیمات به عنوان حساب فاکتور برگشت از فروش داخلی" + Environment.NewLine;
                        strmsg += ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, strmsg, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return;
                    }
                    #endregion
                    //15
                    dtSearch = sarfasl_class.select(@"select Tem from tbl_Settings where Name_tbl_Hesab_Mal_F_D=N'tbl_Tankhah' AND ID_tbl_Hesab_Mal_F_D=" + dgTankhah["ID_tbl_Tankhah", dgTankhah.CurrentRow.Index].Value.ToString());
                    #region... Show Msg
                    if (dtSearch.Rows.Count > 0)
                    {
                        strmsg += "از این در جدول تنظیمات به عنوان حساب مالیات فاکتور فروش داخلی" + Environment.NewLine;
                        strmsg += ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, strmsg, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return;
                    }
                    #endregion
                    //16
                    dtSearch = sarfasl_class.select(@"select Tem from tbl_Settings where Name_tbl_Hesab_AV_F_D=N'tbl_Tankhah' AND ID_tbl_Hesab_AV_F_D=" + dgTankhah["ID_tbl_Tankhah", dgTankhah.CurrentRow.Index].Value.ToString());
                    #region... Show Msg
                    if (dtSearch.Rows.Count > 0)
                    {
                        strmsg += "از این در جدول تنظیمات به عنوان حساب عوارض فاکتور فروش داخلی" + Environment.NewLine;
                        strmsg += ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, strmsg, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return;
                    }
                    #endregion
                    //17
                    dtSearch = sarfasl_class.select(@"select Tem from tbl_Settings where Name_tbl_Hesab_Tkh_F_D=N'tbl_Tankhah' AND ID_tbl_Hesab_Tkh_F_D=" + dgTankhah["ID_tbl_Tankhah", dgTankhah.CurrentRow.Index].Value.ToString());
                    #region... Show Msg
                    if (dtSearch.Rows.Count > 0)
                    {
                        strmsg += "از این در جدول تنظیمات به عنوان حساب تخفیفات فاکتور فروش داخلی" + Environment.NewLine;
                        strmsg += ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, strmsg, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return;
                    }
                    #endregion
                    //18
                    dtSearch = sarfasl_class.select(@"select Tem from tbl_Settings where Name_tbl_Hesab_Bah_F_D=N'tbl_Tankhah' AND ID_tbl_Hesab_Bah_F_D=" + dgTankhah["ID_tbl_Tankhah", dgTankhah.CurrentRow.Index].Value.ToString());
                    #region... Show Msg
                    if (dtSearch.Rows.Count > 0)
                    {
                        strmsg += "از این در جدول تنظیمات به عنوان حساب بهای تمام شده کالای فروش رفته فروش داخلی" + Environment.NewLine;
                        strmsg += ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, strmsg, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return;
                    }
                    #endregion
                    //19
                    dtSearch = sarfasl_class.select(@"select Tem from tbl_Settings where Name_tbl_Hesab_Pors_F_D=N'tbl_Tankhah' AND ID_tbl_Hesab_Pors_F_D=" + dgTankhah["ID_tbl_Tankhah", dgTankhah.CurrentRow.Index].Value.ToString());
                    #region... Show Msg
                    if (dtSearch.Rows.Count > 0)
                    {
                        strmsg += "از این در جدول تنظیمات به عنوان حساب پورسانت بازاریاب فاکتور فروش داخلی" + Environment.NewLine;
                        strmsg += ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, strmsg, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return;
                    }
                    #endregion
                    //20
                    dtSearch = sarfasl_class.select(@"select Tem from tbl_Settings where Name_tbl_Hesab_Jayeze_F_D=N'tbl_Tankhah' AND ID_tbl_Hesab_Jayeze_F_D=" + dgTankhah["ID_tbl_Tankhah", dgTankhah.CurrentRow.Index].Value.ToString());
                    #region... Show Msg
                    if (dtSearch.Rows.Count > 0)
                    {
                        strmsg += "از این در جدول تنظیمات به عنوان حساب جوایز جنسی فاکتور فروش داخلی" + Environment.NewLine;
                        strmsg += ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, strmsg, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return;
                    }
                    #endregion
                    //21
                    dtSearch = sarfasl_class.select(@"select Tem from tbl_Settings where Name_tbl_Hesab_F_V=N'tbl_Tankhah' AND ID_tbl_Hesab_F_V=" + dgTankhah["ID_tbl_Tankhah", dgTankhah.CurrentRow.Index].Value.ToString());
                    #region... Show Msg
                    if (dtSearch.Rows.Count > 0)
                    {
                        strmsg += "از این در جدول تنظیمات به عنوان حساب فاکتور فروش صادراتی" + Environment.NewLine;
                        strmsg += ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, strmsg, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return;
                    }
                    #endregion
                    //22
                    dtSearch = sarfasl_class.select(@"select Tem from tbl_Settings where Name_tbl_Hesab_BF_V=N'tbl_Tankhah' AND ID_tbl_Hesab_BF_V=" + dgTankhah["ID_tbl_Tankhah", dgTankhah.CurrentRow.Index].Value.ToString());
                    #region... Show Msg
                    if (dtSearch.Rows.Count > 0)
                    {
                        strmsg += "از این در جدول تنظیمات به عنوان حساب فاکتور برگشت از فروش صادراتی" + Environment.NewLine;
                        strmsg += ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, strmsg, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return;
                    }
                    #endregion
                    //23
                    dtSearch = sarfasl_class.select(@"select Tem from tbl_Settings where Name_tbl_Hesab_Mal_F_V=N'tbl_Tankhah' AND ID_tbl_Hesab_Mal_F_V=" + dgTankhah["ID_tbl_Tankhah", dgTankhah.CurrentRow.Index].Value.ToString());
                    #region... Show Msg
                    if (dtSearch.Rows.Count > 0)
                    {
                        strmsg += "از این در جدول تنظیمات به عنوان حساب مالیات فاکتور فروش صادراتی" + Environment.NewLine;
                        strmsg += ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, strmsg, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return;
                    }
                    #endregion
                    //24
                    dtSearch = sarfasl_class.select(@"select Tem from tbl_Settings where Name_tbl_Hesab_AV_F_V=N'tbl_Tankhah' AND ID_tbl_Hesab_AV_F_V=" + dgTankhah["ID_tbl_Tankhah", dgTankhah.CurrentRow.Index].Value.ToString());
                    #region... Show Msg
                    if (dtSearch.Rows.Count > 0)
                    {
                        strmsg += "از این در جدول تنظیمات به عنوان حساب عوارض فاکتور فروش صادراتی" + Environment.NewLine;
                        strmsg += ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, strmsg, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return;
                    }
                    #endregion
                    //25
                    dtSearch = sarfasl_class.select(@"select Tem from tbl_Settings where Name_tbl_Hesab_Tkh_F_V=N'tbl_Tankhah' AND ID_tbl_Hesab_Tkh_F_V=" + dgTankhah["ID_tbl_Tankhah", dgTankhah.CurrentRow.Index].Value.ToString());
                    #region... Show Msg
                    if (dtSearch.Rows.Count > 0)
                    {
                        strmsg += "از این در جدول تنظیمات به عنوان حساب تخفیفات فاکتور فروش صادراتی" + Environment.NewLine;
                        strmsg += ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, strmsg, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return;
                    }
                    #endregion
                    //26
                    dtSearch = sarfasl_class.select(@"select Tem from tbl_Settings where Name_tbl_Hesab_Bah_F_V=N'tbl_Tankhah' AND ID_tbl_Hesab_Bah_F_V=" + dgTankhah["ID_tbl_Tankhah", dgTankhah.CurrentRow.Index].Value.ToString());
                    #region... Show Msg
                    if (dtSearch.Rows.Count > 0)
                    {
                        strmsg += "از این در جدول تنظیمات به عنوان حساب بهای تمام شده کالای فروش رفته فروش صادراتی" + Environment.NewLine;
                        strmsg += ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, strmsg, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return;
                    }
                    #endregion
                    //27
                    dtSearch = sarfasl_class.select(@"select Tem from tbl_Settings where Name_tbl_Hesab_Pors_F_V=N'tbl_Tankhah' AND ID_tbl_Hesab_Pors_F_V=" + dgTankhah["ID_tbl_Tankhah", dgTankhah.CurrentRow.Index].Value.ToString());
                    #region... Show Msg
                    if (dtSearch.Rows.Count > 0)
                    {
                        strmsg += "از این در جدول تنظیمات به عنوان حساب پورسانت بازاریاب فاکتور فروش صادراتی" + Environment.NewLine;
                        strmsg += ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, strmsg, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return;
                    }
                    #endregion
                    //28
                    dtSearch = sarfasl_class.select(@"select Tem from tbl_Settings where Name_tbl_Hesab_Jayeze_F_V=N'tbl_Tankhah' AND ID_tbl_Hesab_Jayeze_F_V=" + dgTankhah["ID_tbl_Tankhah", dgTankhah.CurrentRow.Index].Value.ToString());
                    #region... Show Msg
                    if (dtSearch.Rows.Count > 0)
                    {
                        strmsg += "از این در جدول تنظیمات به عنوان حساب جوایز جنسی فاکتور فروش صادراتی" + Environment.NewLine;
                        strmsg += ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, strmsg, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return;
                    }
                    #endregion
                    //29
                    strmsg = "مجاز به حذف تنخواه گردان نمی باشید" + Environment.NewLine;
                    // This group selects yet another unused column, with the same row-count rule
                    // deciding whether the delete stops.
                    dtSearch = sarfasl_class.select(@"select Cd_Tafsl_Hesab_DrAmad_Khed from tbl_Settings where Name_tbl_Hesab_F_Am1=N'tbl_Tankhah' AND ID_tbl_Hesab_F_Am1=" + dgTankhah["ID_tbl_Tankhah", dgTankhah.CurrentRow.Index].Value.ToString());
                    #region... Show Msg
                    if (dtSearch.Rows.Count > 0)
                    {
                        strmsg += "از این در جدول تنظیمات به عنوان  حساب امانی دیگران نزد ما" + Environment.NewLine;
                        strmsg += ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, strmsg, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return;
                    }
                    #endregion
                    //30
                    dtSearch = sarfasl_class.select(@"select Cd_Tafsl_Hesab_Mal_Khed from tbl_Settings where Name_tbl_Hesab_F_Am2=N'tbl_Tankhah' AND ID_tbl_Hesab_F_Am2=" + dgTankhah["ID_tbl_Tankhah", dgTankhah.CurrentRow.Index].Value.ToString());
                    #region... Show Msg
                    if (dtSearch.Rows.Count > 0)
                    {
                        strmsg += "از این در جدول تنظیمات به عنوان  حساب امانی ما نزد دیگران" + Environment.NewLine;
                        strmsg += ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, strmsg, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return;
                    }
                    #endregion
                    //31
                    strmsg = "مجاز به حذف تنخواه گردان نمی باشید" + Environment.NewLine;
                    // Last group of settings checks before the confirmation question.
                    dtSearch = sarfasl_class.select(@"select Cd_Tafsl_Hesab_DrAmad_Khed from tbl_Settings where Name_tbl_Hesab_Jaryan_Tld=N'tbl_Tankhah' AND ID_tbl_Hesab_Jaryan_Tld=" + dgTankhah["ID_tbl_Tankhah", dgTankhah.CurrentRow.Index].Value.ToString());
                    #region... Show Msg
                    if (dtSearch.Rows.Count > 0)
                    {
                        strmsg += "از این در جدول تنظیمات به عنوان حساب کالای در جریان ساخت" + Environment.NewLine;
                        strmsg += ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, strmsg, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return;
                    }
                    #endregion
                    //32
                    dtSearch = sarfasl_class.select(@"select Cd_Tafsl_Hesab_Mal_Khed from tbl_Settings where Name_tbl_Hesab_Hog_Tld=N'tbl_Tankhah' AND ID_tbl_Hesab_Hog_Tld=" + dgTankhah["ID_tbl_Tankhah", dgTankhah.CurrentRow.Index].Value.ToString());
                    #region... Show Msg
                    if (dtSearch.Rows.Count > 0)
                    {
                        strmsg += "از این در جدول تنظیمات به عنوان حساب هزینه حقوق و دستمزد تولید" + Environment.NewLine;
                        strmsg += ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, strmsg, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return;
                    }
                    #endregion
                    #endregion
                    // Reached only when no usage check found the Tankhah anywhere.
                    DialogResult result = FarsiMessageBox.MsgBox.ShowMessage(0, "اطلاعات مورد نظر حذف می شود آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                    // Deletion runs only inside the DialogResult.No branch of this dialog; any
                    // other result leaves the record and the grid unchanged.
                    if (result == DialogResult.No)
                    {
                        // The log entry is written before the delete, using the name still shown
                        // in the grid row.
                        log_class._Log_Description += "*حذف تنخواه گردان ریالی*" + Environment.NewLine;
                        log_class._Log_Description += "نام : " + dgTankhah["Name_TarafHesab", dgTankhah.CurrentRow.Index].Value.ToString();
                        log_class._Form_Name = "فرم تعریف تنخواه گردان";
                        log_class.insert();
                        // Delete acts on the id set on tankhah_class, so it is assigned just
                        // before the call.
                        tankhah_class._ID_tbl_Tankhah = int.Parse(dgTankhah["ID_tbl_Tankhah", dgTankhah.CurrentRow.Index].Value.ToString());
                        tankhah_class.Delete();
                        // Asks Proc_Serch_Select_Srfsl whether any category link row exists for
                        // this Tankhah, and deletes the links by id and type only when one does.
                        dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Serch_Select_Srfsl", "Select1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "where Type_tbl=N'tbl_Tankhah' and ID_tbl=" + dgTankhah["ID_tbl_Tankhah", dgTankhah.CurrentRow.Index].Value.ToString(), "frmTankhah");
                        if (dtSearch.Rows.Count > 0)
                        {
                            link_tabage_class._ID_tbl = long.Parse(dgTankhah["ID_tbl_Tankhah", dgTankhah.CurrentRow.Index].Value.ToString());
                            link_tabage_class._Type_tbl = "tbl_Tankhah";
                            link_tabage_class.Delete_BY_ID_Type_tbl();
                        }
                        // The row is removed from the grid right away, although Clear_TextBoxes
                        // below reloads the whole grid from the database anyway.
                        DataGridViewRow dw = dgTankhah.Rows[dgTankhah.CurrentRow.Index];
                        dgTankhah.Rows.Remove(dw);
                        // Clear_TextBoxes on the next line calls Determin_Last_Code_Tankhah again,
                        // so the suffix ends up computed from the table after the delete either
                        // way.
                        Determin_Last_Code_Tankhah();
                        Clear_TextBoxes();
                        // Sets the shared GlobalVars.Update_Action flag to "ok" after a successful
                        // change; both save paths in btnSave set it the same way.
                        ClassLayer.GlobalVars.Update_Action = "ok";
                    }
                }
                else
                {
                    //Edit
                    ID_tbl_Tankhah1 = int.Parse(dgTankhah["ID_tbl_Tankhah", dgTankhah.CurrentRow.Index].Value.ToString());
                    where = " where ID_tbl_Tankhah=" + ID_tbl_Tankhah1.ToString();
                    // Edit mode: ID_tbl_Tankhah1 now holds the row id, so btnSave takes its update
                    // branch. The detail row comes from Proc_tbl_Tankhah filtered to that single
                    // id, the same procedure that fills the grid.
                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Tankhah", "Select1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, where, "frmTankhah");
                    TName_Hesab_Sarfasl_Moein_Tankhah.Text = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                    TCode_Hesab_Sarfasl_Moein_Tankhah.Text = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Tankhah"].ToString();
                    TCode_Hesab_Sarfasl_Tafsil_Tankhah.Text = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Tafsil_Tankhah"].ToString();
                    // Guard lowered so that writing the stored name into the combo does not open
                    // the search form.
                    Call_Search_TarafHesab_Page = false;
                    cmbTaraf_Hesab.Text = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                    Call_Search_TarafHesab_Page = true;
                    // The hidden id box receives the TarafHesab id that btnSave reads; the combo
                    // itself only holds the name.
                    txtID_tbl_TarafHesab.Text = dtSearch.Rows[0]["ID_tbl_TarafHesab"].ToString();
                    // State is cast straight to bool, so a DBNull State would throw and be
                    // reported by the catch.
                    if ((bool)dtSearch.Rows[0]["State"]) { rdoActive.Checked = true; rdoPassive.Checked = false; }
                    else { rdoActive.Checked = false; rdoPassive.Checked = true; }
                    // Kept for the update log entry written in btnSave.
                    Old_NameTankhah = cmbTaraf_Hesab.Text;
                    // The grid and search box stay disabled until Clear_TextBoxes runs, so
                    // dgTankhah.CurrentRow keeps pointing at the edited row; btnSave's update
                    // branch reads the id from CurrentRow and depends on this.
                    dgTankhah.Enabled = false;
                    TSearch_Name_Tankhah.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Runs for each cell before it is painted. It writes the 1-based row number into column 0
        /// and shows the four amount columns with thousands separators.
        /// </summary>
        private void dgTankhah_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Column 0 is clmRadif: row index 0 shows 1, index 4 shows 5. The number is rewritten
            // on every formatting pass from the row's position, so it always follows the current
            // display order.
            dgTankhah.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;
            // Columns are identified by name through a cell of the current row, so reordering the
            // designer columns does not break the match.
            if (e.ColumnIndex == dgTankhah["Aval_Mnd", e.RowIndex].ColumnIndex ||
                e.ColumnIndex == dgTankhah["J_D_Tnakhah_Gardan", e.RowIndex].ColumnIndex ||
                e.ColumnIndex == dgTankhah["J_P_Tnakhah_Gardan", e.RowIndex].ColumnIndex ||
                e.ColumnIndex == dgTankhah["Mnd", e.RowIndex].ColumnIndex)
            {
                // Empty cells are left as they are; other values are parsed as double and
                // formatted with "#,##0", so 1234567.8 shows as 1,234,568 under a comma group
                // separator. A non-numeric value would make double.Parse throw, and this handler
                // has no try block.
                if (e.Value != null && e.Value.ToString() != string.Empty)
                    e.Value = double.Parse(e.Value.ToString()).ToString("#,##0");
            }
        }

        /// <summary>
        /// Saves the editor: inserts a new Tankhah when ID_tbl_Tankhah1 is zero, otherwise updates
        /// the row opened from the grid. Both paths validate the chosen TarafHesab first, write a
        /// log row and end with Clear_TextBoxes; any exception is shown as a message.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // A selection needs both a name and a real id; the hidden box holds "" after
                // Clear_TextBoxes and "0" when the search form returned nothing.
                if (cmbTaraf_Hesab.Text.Trim() == "" || txtID_tbl_TarafHesab.Text.Trim() == "" || txtID_tbl_TarafHesab.Text.Trim() == "0")
                { FarsiMessageBox.MsgBox.ShowMessage(0, ".تنخواه گردان را انتخاب نمایید", "هشدار ", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); cmbTaraf_Hesab.SelectAll(); return; }
                // long.Parse throws on a non-numeric id, which the catch reports; the query then
                // confirms the TarafHesab still exists.
                dtSearch = tankhah_class.select("select ID_tbl_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + long.Parse(txtID_tbl_TarafHesab.Text.Trim()).ToString());
                if (dtSearch.Rows.Count <= 0) { FarsiMessageBox.MsgBox.ShowMessage(0, ".طرفحساب انتخاب شده به عنوان تنخواه گردان در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); cmbTaraf_Hesab.Focus(); cmbTaraf_Hesab.SelectAll(); return; }
                if (ID_tbl_Tankhah1 == 0)
                {
                    // Self_Hesab_Sarfasl_Str was computed by the last Clear_TextBoxes; once the
                    // suffix reaches "1000" the insert is refused.
                    if (int.Parse(Self_Hesab_Sarfasl_Str) > 999) { FarsiMessageBox.MsgBox.ShowMessage(0, ".تعداد کد تعریف شده برای تنخواه گردان ریالی به حداکثر رسیده است ", "هشدار جهت حداکثر کد تعریف شده", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return; }
                    // One Tankhah per TarafHesab: any existing row with the same id blocks the
                    // insert.
                    dtSearch = tankhah_class.select(@"select ID_tbl_TarafHesab from tbl_Tankhah
                                                     where ID_tbl_TarafHesab=" + long.Parse(txtID_tbl_TarafHesab.Text).ToString());
                    if (dtSearch.Rows.Count > 0)
                    { FarsiMessageBox.MsgBox.ShowMessage(0, ".تنخواه گردان انتخاب شده تکراری می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); cmbTaraf_Hesab.SelectAll(); return; }
                    tankhah_class._ID_tbl_TarafHesab = long.Parse(txtID_tbl_TarafHesab.Text.Trim());
                    // The code fields are written only on insert; the update branch never sends
                    // them, so a record keeps the code it was created with.
                    tankhah_class._Code_Hesab_Sarfasl_Moein_Tankhah = TCode_Hesab_Sarfasl_Moein_Tankhah.Text.Trim();
                    tankhah_class._Code_Hesab_Sarfasl_Tafsil_Tankhah = TCode_Hesab_Sarfasl_Tafsil_Tankhah.Text.Trim();
                    if (rdoActive.Checked) tankhah_class._State = true; else tankhah_class._State = false;
                    // The current user's id comes from the first row of
                    // GlobalVars.dtPermissionUser, and the same value is reused for the link row
                    // below.
                    tankhah_class._ID_tbl_Users = int.Parse(ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                    tankhah_class.Insert();
                    // The new id is read back as the largest ID_tbl_Tankhah created by this user,
                    // which is the record just inserted as long as the same user has not inserted
                    // another one in between.
                    dtSearch = s2_class.select("select max(ID_tbl_Tankhah) as ID_tbl_Tankhah from tbl_Tankhah where ID_tbl_Users=" + ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                    int ID_tbl_Tankhah = int.Parse(dtSearch.Rows[0]["ID_tbl_Tankhah"].ToString());
                    //...... برای ساخت طبقه
                    dtSearch = s2_class.select("select * from tbl_Lnk_Tbg_Sarfasl where Type_tbl=N'tbl_Sarfasl' AND ID_tbl=" + txtID_tbl_Sarfasl.Text.Trim());
                    // When the fixed sarfasl (txtID_tbl_Sarfasl) is attached to a category in
                    // tbl_Lnk_Tbg_Sarfasl, the new Tankhah is attached to the same category;
                    // otherwise no link row is written.
                    if (dtSearch.Rows.Count > 0)
                    {
                        link_tabage_class._ID_tbl_Tbg_Sarfasl = long.Parse(dtSearch.Rows[0]["ID_tbl_Tbg_Sarfasl"].ToString());
                        link_tabage_class._ID_tbl = ID_tbl_Tankhah;
                        link_tabage_class._Type_tbl = "tbl_Tankhah";
                        link_tabage_class._ID_tbl_Users = int.Parse(ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                        // The update date is stored as a Shamsi date string and the time as
                        // 24-hour HH:mm:ss, for example 14:05:09.
                        link_tabage_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                        link_tabage_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                        link_tabage_class._ID_tbl_Users_Up = int.Parse(ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                        link_tabage_class.Insert();
                    }
                    // The description is reset before this insert so no earlier text carries into
                    // the new log row.
                    log_class._Log_Description = "";
                    log_class._Log_Description += "*تعریف تنخواه گردان*" + Environment.NewLine;
                    log_class._Log_Description += "نام تنخواه گردان : " + cmbTaraf_Hesab.Text.Trim() + Environment.NewLine;
                    log_class._Log_Description += "کد سرفصل تنخواه گردان : " + TCode_Hesab_Sarfasl_Tafsil_Tankhah.Text.Trim();
                    log_class._Form_Name = "فرم تعریف تنخواه گردان";
                    log_class.insert();
                    // Clear_TextBoxes reloads the grid, recomputes the next suffix and returns the
                    // form to insert mode.
                    Clear_TextBoxes();
                    // Moves the highlight from the first row to the last row of the reloaded grid.
                    dgTankhah.Rows[0].Selected = false;
                    dgTankhah.Rows[dgTankhah.Rows.Count - 1].Selected = true;
                    ClassLayer.GlobalVars.Update_Action = "ok";
                }
                else if (ID_tbl_Tankhah1 != 0)
                {
                    // The update branch identifies the record by dgTankhah.CurrentRow, which still
                    // points at the edited row because the grid was disabled when editing began.
                    dtSearch = tankhah_class.select(@"select ID_tbl_Tankhah from tbl_Tankhah where ID_tbl_Tankhah=" + dgTankhah["ID_tbl_Tankhah", dgTankhah.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count <= 0)
                    { FarsiMessageBox.MsgBox.ShowMessage(0, ".تنخواه گردان توسط فرم دیگری حذف شده است", "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return; }
                    // Duplicate rule for updates: more than one row with this TarafHesab is a
                    // duplicate, and exactly one row is allowed only when it is the record being
                    // edited. Example: editing id 7 with TarafHesab 12, the save goes on if only
                    // row 7 has 12, and is refused if row 9 has 12.
                    dtSearch = tankhah_class.select(@"select * from tbl_Tankhah where ID_tbl_TarafHesab=" + long.Parse(txtID_tbl_TarafHesab.Text.Trim()).ToString());
                    if (dtSearch.Rows.Count > 0)
                    { if (dtSearch.Rows.Count > 1) { FarsiMessageBox.MsgBox.ShowMessage(0, ".تنخواه گردان انتخاب شده تکراری می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); cmbTaraf_Hesab.Focus(); cmbTaraf_Hesab.SelectAll(); return; }
                        if (int.Parse(dtSearch.Rows[0]["ID_tbl_Tankhah"].ToString()) != int.Parse(dgTankhah["ID_tbl_Tankhah", dgTankhah.CurrentRow.Index].Value.ToString()))
                        { FarsiMessageBox.MsgBox.ShowMessage(0, ".تنخواه گردان انتخاب شده تکراری می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); cmbTaraf_Hesab.Focus(); cmbTaraf_Hesab.SelectAll(); return; }
                    }
                    // Only the TarafHesab, State and user fields are set before Update, plus the
                    // key taken from the grid row.
                    tankhah_class._ID_tbl_TarafHesab = long.Parse(txtID_tbl_TarafHesab.Text.Trim());
                    if (rdoActive.Checked) tankhah_class._State = true; else tankhah_class._State = false;
                    tankhah_class._ID_tbl_Users = int.Parse(ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                    tankhah_class._ID_tbl_Tankhah = int.Parse(dgTankhah["ID_tbl_Tankhah", dgTankhah.CurrentRow.Index].Value.ToString());
                    tankhah_class.Update();
                    log_class._Log_Description = "";
                    log_class._Log_Description += "*ویرایش تنخواه گردان*" + Environment.NewLine;
                    // Old_NameTankhah was captured when editing began; with the current combo text
                    // it records the rename in the log.
                    log_class._Log_Description += "نام قبلی تنخواه گردان : " + Old_NameTankhah + Environment.NewLine;
                    log_class._Log_Description += "نام جدید تنخواه گردان : " + cmbTaraf_Hesab.Text.Trim() + Environment.NewLine;
                    log_class._Form_Name = "فرم تعریف تنخواه گردان";
                    log_class.insert();
                    Clear_TextBoxes();
                    cmbTaraf_Hesab.Focus();
                    ClassLayer.GlobalVars.Update_Action = "ok";
                }
            }
            catch (Exception ex) 
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); 
            }
        }
        /// <summary>
        /// Discards any edit in progress and returns to insert mode through Clear_TextBoxes;
        /// frmTankhah_KeyDown also calls it for Ctrl+N.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        { Clear_TextBoxes(); }
        private void btnBack_Click(object sender, EventArgs e)
        { Close(); }

        /// <summary>
        /// Prints every Tankhah, without the fiscal-year condition or the name filter the grid
        /// uses. Columns are aliased to Code_Hesab_Sarfasl, Name_Hesab_Sarfasl and
        /// Mahiyat_Hesab_Sarfasl, the last filled with a constant string, so the table fits
        /// frmReport_Factor.
        /// </summary>
        private void btnPrint_List_Click(object sender, EventArgs e)
        {
            dtSearch = tankhah_class.select(@"select Code_Hesab_Sarfasl_Tafsil_Tankhah as Code_Hesab_Sarfasl,
            Name_TarafHesab as Name_Hesab_Sarfasl,N'بدهکار' as Mahiyat_Hesab_Sarfasl
		from tbl_Tankhah
		INNER JOIN tbl_TarafHesab ON tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab");
            // The report form receives the table, a title and the caller name frmTankhah;
            // ShowDialog blocks until it closes.
            frmReport_Factor frm = new frmReport_Factor(dtSearch, "لیست تنخواه گردان های ریالی", "", "", "frmTankhah");
            frm.ShowDialog();
        }

        /// <summary>
        /// Opens frmGardesh for the current grid row, passing "Sarfasl", the row's name and its
        /// code; on an empty grid all four arguments are empty strings, which also avoids reading
        /// CurrentRow.
        /// </summary>
        private void btnGardesh_Hesab_Click(object sender, EventArgs e)
        {
            if (dgTankhah.Rows.Count <= 0)
            { frmGardesh frm = new frmGardesh("", "", "", ""); frm.ShowDialog(); }
            else
            { frmGardesh frm = new frmGardesh("Sarfasl", dgTankhah["Name_TarafHesab", dgTankhah.CurrentRow.Index].Value.ToString(), dgTankhah["Code_Hesab_Sarfasl_Tafsil_Tankhah", dgTankhah.CurrentRow.Index].Value.ToString(), ""); frm.ShowDialog(); }
        }

        /// <summary>
        /// The tooltip texts also announce the keyboard shortcuts that frmTankhah_KeyDown handles.
        /// </summary>
        private void btnPrint_List_MouseHover(object sender, EventArgs e)
        { toolTip1.Show("چاپ لیست تنخواه گردان Ctrl+P", btnPrint_List); }
        private void btnGardesh_Hesab_MouseHover(object sender, EventArgs e)
        { toolTip1.Show("گردش حساب", btnGardesh_Hesab); }
        private void btnExport_Excel_MouseHover(object sender, EventArgs e)
        { toolTip1.Show("خروجی اکسل لیست تنخواه گردان Ctrl+E", btnExport_Excel); }







        /// <summary>
        /// Opens the TarafHesab search form whenever the combo text changes through user input,
        /// using the current text as the search string. Programmatic changes are filtered out by
        /// Call_Search_TarafHesab_Page.
        /// </summary>
        private void cmbTaraf_Hesab_TextChanged(object sender, EventArgs e)
        {
            if (!Call_Search_TarafHesab_Page) return;
            // Input and output of the search form pass through ClassLayer.GlobalVars: the current
            // name, id and search text are published here, and the chosen name and id are read
            // back after ShowDialog returns.
            ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = cmbTaraf_Hesab.Text.Trim();
            ClassLayer.GlobalVars.Global_ID_tbl = txtID_tbl_TarafHesab.Text.Trim();
            ClassLayer.GlobalVars.Global_Search_Str = cmbTaraf_Hesab.Text.Trim();
            // The arguments pick the tbl_TarafHesab(Karmand) list, put focus on the name field and
            // pass frmTankhah as the caller name.
            frmSearch_Select_Tafsil1 frm_search = new frmSearch_Select_Tafsil1("frmTankhah", "tbl_TarafHesab(Karmand)", "", "Focus_On_Name");
            // Places the search form just above the combo with their right edges aligned and a
            // 3-pixel gap. With the combo at Right 636 and Top 419 and a search form 300 by 200,
            // the client point is (336, 216), which PointToScreen then converts to screen
            // coordinates.
            Point p = new Point(cmbTaraf_Hesab.Right - frm_search.Width, cmbTaraf_Hesab.Top - frm_search.Height - 3);
            Point p1 = this.PointToScreen(p);
            frm_search.Location = p1;
            frm_search.ShowDialog();

            // An id of "0" from the search form means nothing was chosen, so the name is cleared
            // as well and the combo ends up empty.
            if (ClassLayer.GlobalVars.Global_ID_tbl == "0")
            { ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = ""; ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = ""; ClassLayer.GlobalVars.Global_ID_tbl = "0"; }
            // Guard lowered while writing the result back; otherwise this assignment would raise
            // TextChanged again and reopen the search form.
            Call_Search_TarafHesab_Page = false;
            cmbTaraf_Hesab.Text = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;
            txtID_tbl_TarafHesab.Text = ClassLayer.GlobalVars.Global_ID_tbl;
            Call_Search_TarafHesab_Page = true;
        }
        /// <summary>
        /// Opening the drop-down shows the same search form instead of a list. The guard is lowered
        /// for the whole exchange, and unlike TextChanged there is no "0" check, so the name from
        /// GlobalVars is written back as it is.
        /// </summary>
        private void cmbTaraf_Hesab_DropDown(object sender, EventArgs e)
        {
            Call_Search_TarafHesab_Page = false;
            ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = cmbTaraf_Hesab.Text.Trim();
            ClassLayer.GlobalVars.Global_ID_tbl = txtID_tbl_TarafHesab.Text.Trim();
            ClassLayer.GlobalVars.Global_Search_Str = cmbTaraf_Hesab.Text.Trim();
            frmSearch_Select_Tafsil1 frm_search = new frmSearch_Select_Tafsil1("frmTankhah", "tbl_TarafHesab(Karmand)", "", "Focus_On_Name");
            Point p = new Point(cmbTaraf_Hesab.Right - frm_search.Width, cmbTaraf_Hesab.Top - frm_search.Height - 3);
            Point p1 = this.PointToScreen(p);
            frm_search.Location = p1;
            frm_search.ShowDialog();

            cmbTaraf_Hesab.Text = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;
            txtID_tbl_TarafHesab.Text = ClassLayer.GlobalVars.Global_ID_tbl;
            Call_Search_TarafHesab_Page = true;
        }

        /// <summary>
        /// Enter moves focus to btnSave. Backspace, Delete, Ctrl+X and Ctrl+V are swallowed, so the
        /// text cannot be erased or pasted, while other typed characters change the text and open
        /// the search form through TextChanged.
        /// </summary>
        private void cmbTaraf_Hesab_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Space opens the search form directly, with the guard lowered so the returned
                // name does not trigger a second search.
                if (e.KeyCode == Keys.Space)
                {
                    Call_Search_TarafHesab_Page = false;
                    ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = cmbTaraf_Hesab.Text.Trim();
                    ClassLayer.GlobalVars.Global_ID_tbl = txtID_tbl_TarafHesab.Text.Trim();
                    ClassLayer.GlobalVars.Global_Search_Str = cmbTaraf_Hesab.Text.Trim();
                    frmSearch_Select_Tafsil1 frm_search = new frmSearch_Select_Tafsil1("frmTankhah", "tbl_TarafHesab(Karmand)", "", "Focus_On_Name");
                    Point p = new Point(cmbTaraf_Hesab.Right - frm_search.Width, cmbTaraf_Hesab.Top - frm_search.Height - 3);
                    Point p1 = this.PointToScreen(p);
                    frm_search.Location = p1;
                    frm_search.ShowDialog();
                    cmbTaraf_Hesab.Text = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;
                    txtID_tbl_TarafHesab.Text = ClassLayer.GlobalVars.Global_ID_tbl;
                    Call_Search_TarafHesab_Page = true;
                }
                if (e.KeyCode == Keys.Return) { btnSave.Focus(); }
                if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete) e.SuppressKeyPress = true;
                if (e.Control && (e.KeyCode == Keys.X || e.KeyCode == Keys.V)) e.SuppressKeyPress = true;
            }
            catch (Exception ex) { FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); }
        }

        /// <summary>
        /// Filters the grid by name as the user types. Each keystroke reruns Proc_tbl_Tankhah with
        /// a LIKE clause, or with no clause when the box is empty, and then repeats the button and
        /// permission logic of Clear_TextBoxes.
        /// </summary>
        private void TSearch_Name_Tankhah_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (TSearch_Name_Tankhah.Text.Trim() == "")
                {
                    where = "";
                    dtTankhah = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Tankhah", "Select1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, where, "frmTankhah");
                }
                else
                {
                    where = " where tbl_TarafHesab.Name_TarafHesab LIKE N'%" + TSearch_Name_Tankhah.Text.Trim().Replace("'", "''") + "%'";
                    // Single quotes are doubled before the text goes into the N'...' literal, so
                    // a'b is sent as LIKE N'%a''b%'.
                    dtTankhah = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Tankhah", "Select1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, where, "frmTankhah");
                }
                dgTankhah.DataSource = dtTankhah;
                // Same enabling rules as Clear_TextBoxes: buttons follow the row count first, then
                // missing permissions switch them off.
                if (dtTankhah.Rows.Count > 0) { btnPrint_List.Enabled = true; btnGardesh_Hesab.Enabled = true; btnExport_Excel.Enabled = true; }
                else { btnPrint_List.Enabled = false; btnGardesh_Hesab.Enabled = false; btnExport_Excel.Enabled = false; }
                DataRow dt_row = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmtankhah_Save_Edit");
                if (dt_row == null) btnSave.Enabled = false;
                dt_row = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmtankhah_Print");
                if (dt_row == null) { btnExport_Excel.Enabled = false; btnPrint_List.Enabled = false; }
                dt_row = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmGardesh");
                if (dt_row == null) btnGardesh_Hesab.Enabled = false;
            }
            catch (Exception ex)
            { FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); }
        }

        /// <summary>
        /// KeyPreview is on, so these shortcuts work while any child control has focus.
        /// Control.ModifierKeys must equal exactly Keys.Control, so Ctrl+Shift+S does not save. The
        /// save, print and export shortcuts respect the button's Enabled state, which carries the
        /// permission and row-count rules; btnSave_Click, btnNew_Click and btnPrint_List_Click do
        /// not read their arguments, so null is passed.
        /// </summary>
        private void frmTankhah_KeyDown(object sender, KeyEventArgs e)
        {
            if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.S && btnSave.Enabled) btnSave_Click(null, null);
            if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.N) btnNew_Click(null, null);
            if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.P && btnPrint_List.Enabled) btnPrint_List_Click(null, null);
            if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.E && btnExport_Excel.Enabled) btnExport_Excel_Click(null, null);
            // Escape closes the form the same way as btnBack.
            if (e.KeyCode == Keys.Escape) Close();
        }

        /// <summary>
        /// Releases the two DataTables the form kept for the grid and for scratch queries.
        /// </summary>
        private void frmTankhah_FormClosed(object sender, FormClosedEventArgs e)
        {
            dtTankhah.Dispose();
            dtSearch.Dispose();
        }
    }
}
