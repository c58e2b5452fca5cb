/*
 * Lets a user list, add, edit and delete tbl_Sandog records, and keeps the accounting rows that
 * point at a record in step with it. Clear_TextBoxes returns the form to insert mode. It proposes
 * the next Code_Hesab_Sarfasl_Tafsil_Sandog through Determin_Last_Code_Sandog, rebinds the grid
 * and re-applies permissions, and load, cancel, a successful save and a delete all end by calling
 * it. The field ID_tbl_Sandog1 is the mode switch every handler shares: zero makes btnSave_Click
 * insert, any other value makes it update the record whose loaded state sits in dtOld_Sandog. A
 * grid click either loads a row for editing or, on the clmDel cell, runs a long chain of usage
 * checks before deleting. Save and delete finish by committing the shared objTrans, and their
 * catch blocks roll it back while it is still open.
 */
#region Using

#region System
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Printing;
using static FarsiMessageBox.MsgBox;
using System.Collections.Generic;
using Microsoft.CSharp;
using Microsoft.CSharp.RuntimeBinder;
#endregion

#region ClassLayer
using ClassLayer;
using ClassLayer.Amaliyat_Paye;
using ClassLayer.Amaliyat_Maly_Class;
using static ClassLayer.GlobalVars;
#endregion
#region DataLayer
using DataLayer;
using static DataLayer.DataAccessLayer;
#endregion
#region Neveshtan_Log
using Microsoft.Win32.TaskScheduler;
#endregion


#endregion

namespace EvlaLix.Etelaate_Paye
{
    public partial class frmSandog : Form
    {
        #region Fields

        /// <summary>
        /// Zero means the fields describe a new record; any other value is the ID_tbl_Sandog being
        /// edited. It starts with the constructor argument, is set by a grid click, is reset to
        /// zero by Clear_TextBoxes and decides which branch btnSave_Click takes.
        /// </summary>
        private int ID_tbl_Sandog1 = 0;
        /// <summary>
        /// Used for the plain selects of the form: the tbl_Sarfasl lookup on load and nearly all of
        /// the usage checks run before a delete.
        /// </summary>
        private tbl_Sarfasl_Class sarfasl_class = new tbl_Sarfasl_Class();
        /// <summary>
        /// Carries the field values for Insert, Update, Update_Aval_Mnd_Sandog and Delete. Each
        /// path sets the properties it needs just before its call, and any property it does not set
        /// keeps the value from an earlier call on the same instance.
        /// </summary>
        private tbl_Sandog_Class sandog_class = new tbl_Sandog_Class();
        private tbl_Log_Class log_class = new tbl_Log_Class();
        /// <summary>
        /// Turns DateTime.Now into the text shown in TDate_Create_Sandog and the update dates, and
        /// decides on save whether the typed date is valid.
        /// </summary>
        private ShamsiDate tarikh_shamsi = new ShamsiDate();
        /// <summary>
        /// Builds the document lines tied to a record and also runs the selects that go through
        /// select_Taransaction during a save.
        /// </summary>
        private tbl_S2_Class s2_class = new tbl_S2_Class();
        /// <summary>
        /// Only used on an edit to rewrite the name in V_Ch rows when a record is renamed.
        /// </summary>
        private tbl_V_Ch_Class v_ch_class = new tbl_V_Ch_Class();
        /// <summary>
        /// Copies the Moein account's link row for a newly inserted record and removes this
        /// record's link on delete.
        /// </summary>
        private tbl_Lnk_Tbg_Sarfasl_Class link_tabage_class = new tbl_Lnk_Tbg_Sarfasl_Class();
        /// <summary>
        /// Data source of dgSandog; replaced by Clear_TextBoxes and by every keystroke in the
        /// search box.
        /// </summary>
        private DataTable dtSandog = new DataTable();
        /// <summary>
        /// Snapshot of the record as it was loaded for editing. btnSave_Click compares the new
        /// field values with it (Name_Sandog, Aval_Mnd, Alw_To_Mnus, Mnd, D_F_Sndg) and takes the
        /// update ID from it, so it must be filled by the load or a grid click before an edit is
        /// saved.
        /// </summary>
        private DataTable dtOld_Sandog = new DataTable();
        /// <summary>
        /// Scratch table reused by almost every query in the form. Each assignment replaces the
        /// previous result, so a value read from it has to be used before the next query runs.
        /// </summary>
        private DataTable dtSearch = new DataTable();
        /// <summary>
        /// Second scratch table, used for lookups made while dtSearch still holds the ID_tbl_S1 of
        /// the Eftetahye document that later lines need.
        /// </summary>
        private DataTable dtSearch1 = new DataTable();
        /// <summary>
        /// Suffix part of the proposed tafsil code, built by Determin_Last_Code_Sandog and checked
        /// against 999 before an insert is allowed.
        /// </summary>
        private string Self_Hesab_Sarfasl_Str = "";
        /// <summary>
        /// Filter text handed to the stored procedure calls; the load, the grid click and the
        /// search box each overwrite it before use.
        /// </summary>
        private string where = "";

        #endregion

        #region Constructor

        /// <summary>
        /// Zero opens the form empty for a new record; any other value makes frmSandog_Load fetch
        /// that record and show it for editing.
        /// </summary>
        public frmSandog(int ID_tbl_Sandog2)
        {
            ID_tbl_Sandog1 = ID_tbl_Sandog2;
            InitializeComponent();
        }

        #endregion

        #region Form Event
        /// <summary>
        /// Fills the fixed Moein code with its name and ID, resets the form through
        /// Clear_TextBoxes, and then, when an ID was passed in, loads that record into the fields
        /// so the next save updates it.
        /// </summary>
        private void frmSandog_Load(object sender, EventArgs e)
        {
            try
            {
                // The Moein code is fixed here. Every tafsil code this form builds is this text
                // followed by a suffix, and the save path also cuts its first four and first two
                // characters for the document line.
                txtCode_Hesab_Sarfasl_Moein_Sandog.Text = "110103";
                // If no tbl_Sarfasl row carries this code, Rows[0] below throws, the catch shows
                // the message, and the rest of the load, Clear_TextBoxes and grid binding
                // included, never runs.
                dtSearch = sarfasl_class.select(@"select ID_tbl_Sarfasl,Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + txtCode_Hesab_Sarfasl_Moein_Sandog.Text.Trim() + "'");
                txtName_Hesab_Sarfasl_Moein_Sandog.Text = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                // Kept in a hidden box; btnSave_Click uses it to find the link row that a new
                // record copies.
                txtID_tbl_Sarfasl.Text = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();

                // The grid columns are declared in the designer with DataPropertyName set, so
                // automatic columns are turned off and only those columns show the procedure's
                // fields.
                dgSandog.AutoGenerateColumns = false;
                // Clear_TextBoxes sets ID_tbl_Sandog1 to zero, so the constructor value is kept in
                // a local across the call and put back afterwards.
                int ID_tbl_Sandog_Load = ID_tbl_Sandog1;
                Clear_TextBoxes();
                ID_tbl_Sandog1 = ID_tbl_Sandog_Load;

                // Zero means a fresh form; only a non-zero ID loads a record.
                if (ID_tbl_Sandog1 != 0)
                {
                    where = "where ID_tbl_Sandog=" + ID_tbl_Sandog1.ToString();
                    // Select1 with a where on the ID returns the full record, including Mnd and
                    // D_F_Sndg that btnSave_Click checks later.
                    dtOld_Sandog = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Sandog", "Select1", ID_tbl_Sandog1, Global_ID_tbl_SalMaly, where, "frmSandog");
                    if (!(dtOld_Sandog.Rows.Count > 0))
                    {
                        // An empty result means the record no longer exists; dropping back to zero
                        // leaves the already cleared form in insert mode.
                        ID_tbl_Sandog1 = 0;
                        ShowMessage(0, ".صندوق انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    else
                    {
                        txtCode_Hesab_Sarfasl_Tafsil_Sandog.Text = dtOld_Sandog.Rows[0]["Code_Hesab_Sarfasl_Tafsil_Sandog"].ToString();
                        txtName_Sandog.Text = dtOld_Sandog.Rows[0]["Name_Sandog"].ToString();
                        // bool.Parse accepts only True or False text. A DBNull becomes an empty
                        // string through ToString and throws, which the catch reports as a
                        // message.
                        chkAlw_To_Mnus.Checked = bool.Parse(dtOld_Sandog.Rows[0]["Alw_To_Mnus"].ToString());
                        txtMojodi_AvalDore_Sandog.Text = dtOld_Sandog.Rows[0]["Aval_Mnd"].ToString();
                        TDate_Create_Sandog.Text = dtOld_Sandog.Rows[0]["DateCreate_Sandog"].ToString();

                        // State true selects rdoActive, false selects rdoPassive; both radios are
                        // set each time so neither keeps a stale value.
                        if (bool.Parse(dtOld_Sandog.Rows[0]["State"].ToString()))
                        {
                            rdoActive.Checked = true;
                            rdoPassive.Checked = false;
                        }
                        else
                        {
                            rdoActive.Checked = false;
                            rdoPassive.Checked = true;
                        }

                        // dgSandog is created ReadOnly in the designer; this open-for-edit path is
                        // where that flag is cleared, and the search box is unlocked with it.
                        TSearch_Name_Sandog.ReadOnly = false;
                        dgSandog.ReadOnly = false;
                    }
                }

            }
            catch (Exception ex)
            {
                ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                 MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        #endregion

        #region Method

        /// <summary>
        /// Proposes the code for the next record: it takes the numerically largest
        /// Code_Hesab_Sarfasl_Tafsil_Sandog over all tbl_Sandog rows, adds one to its suffix, pads
        /// the result to three digits and appends it to the Moein code. The suffix is also stored
        /// in Self_Hesab_Sarfasl_Str for the limit check in btnSave_Click.
        /// </summary>
        private void Determin_Last_Code_Sandog()
        {
            try
            {
                // CONVERT(int, ...) sorts the codes as numbers rather than text, and the query has
                // no filter, so codes from every record count, whatever their year or state.
                dtSearch = sandog_class.select(@"select Code_Hesab_Sarfasl_Tafsil_Sandog from tbl_Sandog
                                                  order by CONVERT(int,Code_Hesab_Sarfasl_Tafsil_Sandog) desc");

                // With no records at all the suffix starts at 001.
                if (!(dtSearch.Rows.Count > 0))
                {
                    Self_Hesab_Sarfasl_Str = "001";
                    txtCode_Hesab_Sarfasl_Tafsil_Sandog.Text = txtCode_Hesab_Sarfasl_Moein_Sandog.Text.Trim() + Self_Hesab_Sarfasl_Str;
                }
                else
                {
                    // Characters seven to nine of the top code are the old suffix. Example: a top
                    // code whose suffix is 007 gives 7, which is below 9, so the new suffix is 00
                    // plus 8, that is 008. A top code shorter than nine characters makes Substring
                    // throw, and the catch reports it while the code box keeps its old text.
                    if (int.Parse(dtSearch.Rows[0]["Code_Hesab_Sarfasl_Tafsil_Sandog"].ToString().Substring(6, 3)) < 9)
                    {
                        Self_Hesab_Sarfasl_Str = "00" + (int.Parse(dtSearch.Rows[0]["Code_Hesab_Sarfasl_Tafsil_Sandog"].ToString().Substring(6, 3)) + 1).ToString();
                        txtCode_Hesab_Sarfasl_Tafsil_Sandog.Text = txtCode_Hesab_Sarfasl_Moein_Sandog.Text.Trim() + Self_Hesab_Sarfasl_Str;
                    }
                    else
                    {
                        // Example: a suffix of 009 gives 9, not below 9 but below 99, so the new
                        // suffix is 0 plus 10, that is 010; a suffix of 098 gives 099.
                        if (int.Parse(dtSearch.Rows[0]["Code_Hesab_Sarfasl_Tafsil_Sandog"].ToString().Substring(6, 3)) < 99)
                        {
                            Self_Hesab_Sarfasl_Str = "0" + (int.Parse(dtSearch.Rows[0]["Code_Hesab_Sarfasl_Tafsil_Sandog"].ToString().Substring(6, 3)) + 1).ToString();
                            txtCode_Hesab_Sarfasl_Tafsil_Sandog.Text = txtCode_Hesab_Sarfasl_Moein_Sandog.Text.Trim() + Self_Hesab_Sarfasl_Str;
                        }
                        else
                        {
                            // From 99 upward no padding is added: 099 gives 100, and 999 gives
                            // 1000, a four-character suffix that the greater-than-999 check in
                            // btnSave_Click refuses.
                            Self_Hesab_Sarfasl_Str = (int.Parse(dtSearch.Rows[0]["Code_Hesab_Sarfasl_Tafsil_Sandog"].ToString().Substring(6, 3)) + 1).ToString();
                            txtCode_Hesab_Sarfasl_Tafsil_Sandog.Text = txtCode_Hesab_Sarfasl_Moein_Sandog.Text.Trim() + Self_Hesab_Sarfasl_Str;
                        }
                    }
                }

                // Disposed on both the normal and the failing path once the top code has been
                // read.
                dtSearch.Dispose();
            }
            catch (Exception ex)
            {
                dtSearch.Dispose();
                ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

            }
        }


        /// <summary>
        /// Returns the form to insert mode and refreshes everything that comes from the database:
        /// proposed code, grid rows, button states, permissions and whether Aval_Mnd may be typed.
        /// Load, cancel, a successful save and a delete all call it.
        /// </summary>
        private void Clear_TextBoxes()
        {
            // Runs first so the read-only code box already shows the code a new record would
            // receive.
            Determin_Last_Code_Sandog();
            // Select_All with ID zero and an empty where lists every record, passing
            // Global_ID_tbl_SalMaly along for the procedure.
            dtSandog = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Sandog", "Select_All", 0, Global_ID_tbl_SalMaly, "", "frmSandog");
            dgSandog.DataSource = dtSandog;

            // Print, account turnover and Excel export need at least one row; the permission
            // checks below can still switch them off.
            if (dtSandog.Rows.Count > 0)
            {
                btnPrint_List.Enabled = true;
                btnGardesh_Hesab.Enabled = true;
                btnExport_Excel.Enabled = true;
            }
            else
            {
                btnPrint_List.Enabled = false;
                btnGardesh_Hesab.Enabled = false;
                btnExport_Excel.Enabled = false;
            }
            // Back to insert mode. Callers that still need the old ID, such as frmSandog_Load,
            // save it before calling.
            ID_tbl_Sandog1 = 0;
            txtName_Sandog.Text = "";
            txtName_Sandog.Focus();
            txtMojodi_AvalDore_Sandog.Text = "0";
            // Undoes the lock that a grid click puts on the grid and the search box while a row is
            // being edited.
            dgSandog.Enabled = true;
            TSearch_Name_Sandog.ReadOnly = false;
            chkAlw_To_Mnus.Checked = false;
            rdoActive.Checked = true;
            rdoPassive.Checked = false;
            // The creation date defaults to today in the form ShamsiDate produces.
            TDate_Create_Sandog.Text = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);

            #region Set_Permission
            DataRow User_Permission;

            // GetUserPermission returns null when the user lacks the item. These checks only
            // disable, never enable, so a missing permission always wins over the row-count rule
            // above.
            User_Permission = userr_class.GetUserPermission("itmSandog_Save_Edit");
            if (User_Permission == null)
                btnSave.Enabled = false;

            User_Permission = userr_class.GetUserPermission("itmSandog_Print");
            if (User_Permission == null)
            {
                btnExport_Excel.Enabled = false;
                btnPrint_List.Enabled = false;
            }

            User_Permission = userr_class.GetUserPermission("itmGardesh");
            if (User_Permission == null)
                btnGardesh_Hesab.Enabled = false;
            #endregion

            #region Select_Aval_Mnd_Dore_For_Sandog
            // Decides whether Aval_Mnd may be typed. Tracing the branches, the box is left
            // unlocked only when the financial year ID is 1 and the year has neither an Ekhtetamye
            // nor a Bastan_HesabHaye_Sod_Zyany document; every other combination sets ReadOnly.
            dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Eftetahye')", "frmSandog");
            // Entered when the year has no Eftetahye document, or always when the year ID is 1.
            // Example: year ID 3 with an Eftetahye document goes to the else and locks the box;
            // year ID 1 comes in here whatever the Eftetahye result.
            if (dtSearch.Rows.Count <= 0 || Global_ID_tbl_SalMaly == 1)
            {
                //انتخاب مانده اول دوره حساب برای شماره سند اختتامیه  صندوق انتخاب شده
                dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmSandog");
                if (dtSearch.Rows.Count > 0)
                {
                    // An Ekhtetamye document in the year locks the box.
                    txtMojodi_AvalDore_Sandog.ReadOnly = true;
                }
                else
                {
                    //انتخاب مانده اول دوره حساب برای شماره سند سود و زیان صندوق انتخاب شده
                    dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmSandog");
                    if (dtSearch.Rows.Count > 0)
                    {
                        // A Bastan_HesabHaye_Sod_Zyany document in the year locks the box as well.
                        txtMojodi_AvalDore_Sandog.ReadOnly = true;
                    }
                    else
                    {
                        //ایسن یک سال عادی غیر از سال اول می باشد و هیچ سند اختتامیه یا سند سود و زیان و جود ندارد
                        if (Global_ID_tbl_SalMaly != 1)
                        {
                            // Reached only with no Eftetahye, no Ekhtetamye and no
                            // Bastan_HesabHaye_Sod_Zyany document in a year other than 1, and the
                            // box is locked there too.
                            txtMojodi_AvalDore_Sandog.ReadOnly = true;
                        }
                    }
                }
            }
            else
            {
                // An Eftetahye document in any year other than 1 locks the box.
                txtMojodi_AvalDore_Sandog.ReadOnly = true;
            }
            #endregion
        }


        #endregion

        #region Button Event
        /// <summary>
        /// Validates the date and the name, then inserts or updates depending on ID_tbl_Sandog1,
        /// writes a log row and commits objTrans. Every data call that returns false is turned into
        /// a bare exception, so any failure ends in the catch, which shows the message and rolls
        /// the open transaction back.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                #region Check Taririkh Validate

                // Check_Date decides whether the masked text is a valid date; on failure the focus
                // goes back to the box with its text selected and nothing is written.
                if (!tarikh_shamsi.Check_Date(TDate_Create_Sandog.Text))
                {
                    ShowMessage(0, ".تاریخ ایجاد صندوق نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    TDate_Create_Sandog.Focus(); TDate_Create_Sandog.SelectAll(); return;
                }

                #endregion

                #region Check Name

                // The name is trimmed first, so a name of only spaces counts as empty.
                if (txtName_Sandog.Text.Trim() == "")
                {
                    ShowMessage(0, ".نام صندوق را وارد نمایید", "هشدار ", "تایید", "بله", "انصراف",
                   MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtName_Sandog.Focus(); txtName_Sandog.SelectAll();
                    return;
                }

                #endregion

                #region Insert

                // Insert branch: ID_tbl_Sandog1 is zero after Clear_TextBoxes or a failed load.
                if (ID_tbl_Sandog1 == 0)
                {
                    #region hesab sarfasli سایز سرفصل برای صندوق

                    // Self_Hesab_Sarfasl_Str comes from the latest Determin_Last_Code_Sandog run;
                    // 1000 or more would not fit three suffix digits. If it is still empty,
                    // int.Parse throws and the catch reports it.
                    if (int.Parse(Self_Hesab_Sarfasl_Str) > 999)
                    {
                        ShowMessage(0, ".تعداد کد تعریف شده برای صندوق به حداکثر رسیده است ", "هشدار جهت حداکثر کد تعریف شده", "تایید", "بله", "انصراف",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    #endregion

                    #region Search

                    // Exact-name match over all records. Quotes are doubled so a name such as a'b
                    // is sent as N'a''b' in the SQL text.
                    dtSearch = sandog_class.select(@"select Name_Sandog from tbl_Sandog
                                                     where Name_Sandog=N'" + txtName_Sandog.Text.Trim().Replace("'", "''") + "'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        dtSearch.Dispose();
                        ShowMessage(0, ".نام وارد شده برای صندوق تکراری می باشد", "خطا", "تایید", "بله", "انصراف",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        txtName_Sandog.Focus();
                        return;
                    }

                    #endregion

                    #region  Insert Sandog Taransaction

                    // The name is stored trimmed; both codes come from the read-only boxes filled
                    // by the load and Determin_Last_Code_Sandog.
                    sandog_class._Name_Sandog = txtName_Sandog.Text.Trim();
                    sandog_class._Alw_To_Mnus = chkAlw_To_Mnus.Checked;
                    sandog_class._DateCreate_Sandog = TDate_Create_Sandog.Text.Trim();
                    sandog_class._Code_Hesab_Sarfasl_Moein_Sandog = txtCode_Hesab_Sarfasl_Moein_Sandog.Text.Trim();
                    sandog_class._Code_Hesab_Sarfasl_Tafsil_Sandog = txtCode_Hesab_Sarfasl_Tafsil_Sandog.Text.Trim();
                    // Commas are removed before parsing: 1,250,000 becomes 1250000. Any other
                    // non-numeric text makes double.Parse throw into the catch.
                    sandog_class._Aval_Mnd = double.Parse(txtMojodi_AvalDore_Sandog.Text.Trim().Replace(",", ""));
                    //این نوع صندوق در سیستم وجود ندارد
                    sandog_class._D_F_Sndg = false;

                    if (rdoActive.Checked) sandog_class._State = true;
                    else sandog_class._State = false;

                    // The user ID comes from the first row of dtPermissionUser; the same ID
                    // narrows the read-back of the new row below.
                    sandog_class._ID_tbl_Users = int.Parse(dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());

                    // A false return becomes an exception so the catch rolls back.
                    if (!sandog_class.Insert())
                        throw new Exception();
                    #endregion

                    #region Sandog_ID_Tbl_Sandog_Akharin_Sandog_Rikhtelf

                    //جستجوی شماره صندوق نوشته شده
                    dtSearch = s2_class.select_Taransaction(@"select max(ID_tbl_Sandog) as ID_tbl_Sandog from tbl_Sandog
                                                              where Name_Sandog=N'" + txtName_Sandog.Text.Trim().Replace("'", "''") + "' and ID_tbl_Users=" + dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                    // Reads back the new ID as the largest ID with this name and user. The
                    // duplicate check above left the name unique, so max picks the row just
                    // inserted; everything from here on uses that ID.
                    ID_tbl_Sandog1 = int.Parse(dtSearch.Rows[0]["ID_tbl_Sandog"].ToString());

                    #endregion

                    #region Sanad Eftetahye مانده صندوق در سند افتتاحیه

                    //جستجو
                    if (double.Parse(txtMojodi_AvalDore_Sandog.Text.Trim().Replace(",", "")) > 0 && Global_ID_tbl_SalMaly == 1)
                    {
                        // Only a positive Aval_Mnd in financial year 1 gets here. If year 1
                        // already has an Eftetahye document, the amount must either go into it as
                        // a new line or be dropped from the record; with no such document it stays
                        // only on the tbl_Sandog row.
                        dtSearch = s2_class.select_Taransaction(@"select ID_tbl_S1 from tbl_S1 where (Type_ES1=N'Eftetahye')AND(ID_tbl_SalMaly=1)");
                        if (dtSearch.Rows.Count > 0)
                        {
                            string message = " بدلیل صادر شدن سند افتتاحیه " + Environment.NewLine;
                            message += " ،و با اضافه کردن مانده اول دوره برای صندوق " + txtName_Sandog.Text.Trim() + Environment.NewLine;
                            message += "،سند افتتاحیه از تراز بودن خارج می شود" + Environment.NewLine;
                            message += "،و بایستی سند افتتاحیه را به صورت دستی تراز نمایید" + Environment.NewLine;
                            message += "آیا مایل به ادامه عملیات می باشید" + Environment.NewLine;

                            // Two-button question with the second button preselected; the returned
                            // DialogResult picks one of the two branches below.
                            DialogResult result = ShowMessage(0, message, "پرســـش", "خیر", "بله", "انصراف",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);

                            // A No result adds a line to the existing Eftetahye document for the
                            // full amount, tied back to this record through Name_tbl_Self_Hesab_S2
                            // and ID_tbl_Self_Hesab_S2 so later edits and deletes can find it.
                            if (result == DialogResult.No)
                            {
                                s2_class._Name_Hst_S2 = txtName_Sandog.Text.Trim();
                                s2_class._Code_Hst_S2 = txtCode_Hesab_Sarfasl_Tafsil_Sandog.Text.Trim();
                                s2_class._Code_HsMt_S2 = txtCode_Hesab_Sarfasl_Moein_Sandog.Text;
                                // The two higher-level code fields take the first four and first
                                // two characters of the Moein code; Substring throws if that code
                                // were shorter than four characters.
                                s2_class._Code_HsKt_S2 = txtCode_Hesab_Sarfasl_Moein_Sandog.Text.Substring(0, 4);
                                s2_class._Code_HsGt_S2 = txtCode_Hesab_Sarfasl_Moein_Sandog.Text.Substring(0, 2);
                                // dtSearch1 is used here because dtSearch still holds the
                                // ID_tbl_S1 read a few lines below.
                                dtSearch1 = s2_class.select_Taransaction(@"select Name_Hesab_Sarfasl from tbl_Sarfasl
                                                                         where Code_Hesab_Sarfasl=N'" + txtCode_Hesab_Sarfasl_Moein_Sandog.Text + "'");
                                s2_class._Name_HsMt_S2 = dtSearch1.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sandog";
                                s2_class._ID_tbl_Self_Hesab_S2 = ID_tbl_Sandog1;
                                s2_class._Desc_S2 = "موجودی اول دوره صندوق";
                                // Bedehkar gets the whole amount and Bestankar zero, so the line
                                // is a debit only. Example: 1,250,000 in the box becomes a debit
                                // of 1250000.
                                s2_class._Bedehkar_S2 = double.Parse(txtMojodi_AvalDore_Sandog.Text.Trim().Replace(",", ""));
                                s2_class._Bestankar_S2 = 0;
                                // Both ID_tbl_S1 and the Created_By_Tb_I_S2 field point at the
                                // same Eftetahye document.
                                s2_class._ID_tbl_S1 = long.Parse(dtSearch.Rows[0]["ID_tbl_S1"].ToString());
                                s2_class._Create_By_Frm_P_s2 = "فرم عملیات اول دوره";
                                s2_class._Created_By_Tb_N_S2 = "Eftetahye";
                                s2_class._Created_By_Tb_I_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_S1"].ToString());

                                if (!s2_class.Insert_Taransaction())
                                    throw new Exception();
                            }
                            else
                            {
                                // Any other answer keeps the new record but stores its Aval_Mnd as
                                // zero, so the record carries no amount that is absent from the
                                // document.
                                sandog_class._Aval_Mnd = 0;
                                sandog_class._ID_tbl_Sandog = ID_tbl_Sandog1;
                                if (!sandog_class.Update_Aval_Mnd_Sandog())
                                    throw new Exception();
                            }
                        }
                    }

                    #endregion

                    #region Link لینک کردن صندوق با حساب مربوطه

                    // Finds the link row of the Moein account through the hidden tbl_Sarfasl ID.
                    // If one exists, a link for the new record is added with the same
                    // ID_tbl_Tbg_Sarfasl; if none exists, no link is written.
                    dtSearch = s2_class.select_Taransaction(@"select * from tbl_Lnk_Tbg_Sarfasl where Type_tbl=N'tbl_Sarfasl' AND ID_tbl="+ txtID_tbl_Sarfasl.Text.Trim());
                    if (dtSearch.Rows.Count > 0)
                    {
                        link_tabage_class._ID_tbl_Tbg_Sarfasl = long.Parse(dtSearch.Rows[0]["ID_tbl_Tbg_Sarfasl"].ToString());
                        link_tabage_class._ID_tbl = ID_tbl_Sandog1;
                        link_tabage_class._Type_tbl = "tbl_Sandog";
                        link_tabage_class._ID_tbl_Users = int.Parse(dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                        // The update date uses the ShamsiDate form and the time is stored as
                        // 24-hour HH:mm:ss text.
                        link_tabage_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                        link_tabage_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                        link_tabage_class._ID_tbl_Users_Up = int.Parse(dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                        link_tabage_class.Insert_Taransaction();
                    }
                    #endregion

                    #region Insert Log

                    // The description is cleared and then built one field per line; the amount is
                    // logged as shown in the box, separators included.
                    log_class._Log_Description = "";
                    log_class._Log_Description += "*تعریف صندوق*" + Environment.NewLine;
                    log_class._Log_Description += "نام صندوق : " + txtName_Sandog.Text.Trim() + Environment.NewLine;
                    log_class._Log_Description += "کد سرفصل : " + txtCode_Hesab_Sarfasl_Tafsil_Sandog.Text.Trim() + Environment.NewLine;
                    log_class._Log_Description += "موجودی اول دوره : " + txtMojodi_AvalDore_Sandog.Text + Environment.NewLine;
                    log_class._Log_Description += "تاریخ ایجاد : " + TDate_Create_Sandog.Text + Environment.NewLine;
                    log_class._Log_Description += "اجازه منفی داده شود : " + chkAlw_To_Mnus.Checked.ToString();
                    log_class._Form_Name = "فرم تعریف صندوق";

                    // insert1 is the log call on the save paths; a false return aborts and rolls
                    // back everything written above.
                    if (!log_class.insert1())
                        throw new Exception();

                    #endregion

                    #region Commit
                    // objTrans is nulled right after the commit so that if a later step throws,
                    // the catch sees no open transaction and does not try to roll back committed
                    // work.
                    objTrans.Commit();
                    objTrans.Dispose();
                    objTrans = null;

                    #endregion

                    // Clears the fields, rebinds the grid and proposes the next code so another
                    // record can be entered at once.
                    Clear_TextBoxes();
                    ClassLayer.GlobalVars.Update_Action = "ok";
                }

                #endregion

                #region Edit

                else if (ID_tbl_Sandog1 != 0)
                {
                    #region Search

                    // Edit branch. Checks, with the ID in the grid's current row, that the record
                    // still exists before anything is changed.
                    dtSearch = sandog_class.select(@"select ID_tbl_Sandog from tbl_Sandog where ID_tbl_Sandog=" + dgSandog["ID_tbl_Sandog", dgSandog.CurrentRow.Index].Value.ToString());
                    if (!(dtSearch.Rows.Count > 0))
                    {
                        ShowMessage(0, ".صندوق توسط فرم دیگری حذف شده است", "خطا", "تاييد", "بله", "انصراف",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    #endregion

                    #region Permit To Negative For Sandog
                    // Refuses to turn Alw_To_Mnus off while the stored Mnd is negative. Example:
                    // stored Alw_To_Mnus true, Mnd -200 and the box unchecked gives the warning
                    // and nothing is saved; with Mnd 0 or more, or the box left checked, the edit
                    // goes on.
                    if (Convert.ToBoolean(dtOld_Sandog.Rows[0]["Alw_To_Mnus"].ToString()))
                    {
                        if (double.Parse(dtOld_Sandog.Rows[0]["Mnd"].ToString()) < 0)
                        {
                            if (!chkAlw_To_Mnus.Checked)
                            {
                                ShowMessage(0, "موجودی صندوق منفی می باشد ولی شما الان مجوز منفی نبودن را برای صندوق انتخاب نموده اید، بنابراین عملیات امکان پذیر نمی باشد", "هشدار", "تایید", "بله", "انصراف",
                                   MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                        }
                    }

                    #endregion

                    #region Search

                    // Duplicate-name rule for edits: two or more rows with the name is always a
                    // clash, and a single row is a clash only when its ID differs from the record
                    // being edited, so keeping the record's own name passes.
                    dtSearch = sandog_class.select(@"select Name_Sandog,ID_tbl_Sandog from tbl_Sandog where Name_Sandog=N'" + txtName_Sandog.Text.Trim().Replace("'", "''") + "'");

                    if (dtSearch.Rows.Count > 0)
                    {
                        if (dtSearch.Rows.Count > 1)
                        {
                            dtSearch.Dispose();
                            ShowMessage(0, ".نام وارد شده برای صندوق تکراری می باشد", "خطا", "تایید", "بله", "انصراف",
                             MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        else
                        {
                            if (!(int.Parse(dtSearch.Rows[0]["ID_tbl_Sandog"].ToString()) == int.Parse(dtOld_Sandog.Rows[0]["ID_tbl_Sandog"].ToString())))
                            {
                                dtSearch.Dispose();
                                ShowMessage(0, ".نام وارد شده برای صندوق تکراری می باشد", "خطا", "تایید", "بله", "انصراف",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                        }
                    }

                    // A record flagged D_F_Sndg may not be set passive; its other fields can still
                    // be changed.
                    if (Convert.ToBoolean(dtOld_Sandog.Rows[0]["D_F_Sndg"]))
                    {
                        if (rdoPassive.Checked)
                        {
                            ShowMessage(0, ".صندوق انتخاب شده پیش فرض سیستم می باشد، بنابراین اجازه غیر فعال شدن ندارد", "!خطا", "تایید", "بله", "انصراف",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                    }

                    #endregion

                    #region Update

                    // The update ID is taken from dtOld_Sandog rather than the grid, so the record
                    // that was loaded is the one updated.
                    sandog_class._ID_tbl_Sandog = int.Parse(dtOld_Sandog.Rows[0]["ID_tbl_Sandog"].ToString());
                    sandog_class._Name_Sandog = txtName_Sandog.Text.Trim();
                    sandog_class._Alw_To_Mnus = chkAlw_To_Mnus.Checked;
                    sandog_class._DateCreate_Sandog = TDate_Create_Sandog.Text.Trim();
                    // The new amount is written here, before the Eftetahye handling below, which
                    // may overwrite it with the old amount or zero through Update_Aval_Mnd_Sandog.
                    sandog_class._Aval_Mnd = double.Parse(txtMojodi_AvalDore_Sandog.Text.Trim().Replace(",", ""));

                    if (rdoActive.Checked) sandog_class._State = true;
                    else sandog_class._State = false;
               
                    sandog_class._ID_tbl_Users = int.Parse(dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());

                    if (!sandog_class.Update())
                        throw new Exception();
                    #endregion

                    #region Update Name Sandog In S2 And V_Ch

                    // On a rename the new name is also written into the S2 lines tied to this
                    // record and into the V_Ch rows keyed by its tafsil code. The comparison uses
                    // the untrimmed box text, so adding only a trailing space counts as a rename.
                    if (txtName_Sandog.Text != dtOld_Sandog.Rows[0]["Name_Sandog"].ToString())
                    {
                        s2_class._Name_Hst_S2 = txtName_Sandog.Text.Trim();
                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sandog";
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtOld_Sandog.Rows[0]["ID_tbl_Sandog"].ToString());
                        if (!s2_class.Update_Name_Hst_S2222_Taransaction())
                            throw new Exception();

                        v_ch_class._Name_Hesab_Sarfasl_Tafsil_Kh_Chek = txtName_Sandog.Text.Trim();
                        // The code comes from dtOld_Sandog; the tafsil code box is read-only, so
                        // the code itself never changes on an edit.
                        v_ch_class._Code_Hesab_Sarfasl_Tafsil_Kh_Chek = dtOld_Sandog.Rows[0]["Code_Hesab_Sarfasl_Tafsil_Sandog"].ToString();
                        if (!v_ch_class.Update_Name_Hesab_Sarfasl_KH_By_Code_Hesab_Sarfasl_Taransaction())
                            throw new Exception();
                    }

                    #endregion

                    #region Sanad Eftetahye باز سازی مجدد سند افتتاحیه برای صندوق

                    // Runs only in financial year 1 and only when the amount differs from the
                    // stored one. Example: stored 500000 and new 500,000 skips everything below;
                    // stored 500000 and new 750,000 reaches the third case.
                    if (Global_ID_tbl_SalMaly == 1 &&
                        double.Parse(txtMojodi_AvalDore_Sandog.Text.Trim().Replace(",", "")) != double.Parse(dtOld_Sandog.Rows[0]["Aval_Mnd"].ToString()))
                    {
                        // With no Eftetahye document in year 1, the changed amount stays only on
                        // the tbl_Sandog row.
                        dtSearch = s2_class.select_Taransaction(@"select ID_tbl_S1 from tbl_S1 where (Type_ES1=N'Eftetahye')AND(ID_tbl_SalMaly=1)");
                        if (dtSearch.Rows.Count > 0)
                        {
                            // First case, positive to zero or less. The three conditions exclude
                            // each other, so at most one case runs, and when both amounts are zero
                            // or less none runs.
                            if (double.Parse(dtOld_Sandog.Rows[0]["Aval_Mnd"].ToString()) > 0 && double.Parse(txtMojodi_AvalDore_Sandog.Text.Trim().Replace(",", "")) <= 0)
                            {
                                string message = " بدلیل صادر شدن سند افتتاحیه " + Environment.NewLine;
                                message += " ،و با حذف کردن مانده اول دوره برای صندوق " + txtName_Sandog.Text.Trim() + Environment.NewLine;
                                message += "،سند افتتاحیه از تراز بودن خارج می شود" + Environment.NewLine;
                                message += "،و بایستی سند افتتاحیه را به صورت دستی تراز نمایید" + Environment.NewLine;
                                message += "آیا مایل به ادامه عملیات می باشید" + Environment.NewLine;

                                DialogResult result1 = ShowMessage(0, message, "پرســـش", "خیر", "بله", "انصراف",
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);

                                // No removes this record's lines from the Eftetahye document
                                // through Delete2_Taransaction; any other answer writes the old
                                // amount back with Update_Aval_Mnd_Sandog.
                                if (result1 == DialogResult.No)
                                {
                                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sandog";
                                    s2_class._ID_tbl_Self_Hesab_S2 = ID_tbl_Sandog1;
                                    s2_class._Created_By_Tb_N_S2 = "Eftetahye";
                                    s2_class._Created_By_Tb_I_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_S1"].ToString());
                                    s2_class._ID_tbl_S1 = long.Parse(dtSearch.Rows[0]["ID_tbl_S1"].ToString());
                                    if (!s2_class.Delete2_Taransaction())
                                        throw new Exception();
                                }
                                else
                                {
                                    // Restores the stored amount so the record matches the
                                    // unchanged document line.
                                    sandog_class._Aval_Mnd = double.Parse(dtOld_Sandog.Rows[0]["Aval_Mnd"].ToString());
                                    sandog_class._ID_tbl_Sandog = ID_tbl_Sandog1;
                                    if (!sandog_class.Update_Aval_Mnd_Sandog())
                                        throw new Exception();
                                }
                            }

                            // Second case, zero or less to positive: the same question as on
                            // insert, adding a new debit line or setting the stored amount back to
                            // zero.
                            if (double.Parse(dtOld_Sandog.Rows[0]["Aval_Mnd"].ToString()) <= 0 && double.Parse(txtMojodi_AvalDore_Sandog.Text.Trim().Replace(",", "")) > 0)
                            {
                                string message = " بدلیل صادر شدن سند افتتاحیه " + Environment.NewLine;
                                message += " ،و با اضافه کردن مانده اول دوره برای صندوق " + txtName_Sandog.Text.Trim() + Environment.NewLine;
                                message += "،سند افتتاحیه از تراز بودن خارج می شود" + Environment.NewLine;
                                message += "،و بایستی سند افتتاحیه را به صورت دستی تراز نمایید" + Environment.NewLine;
                                message += "آیا مایل به ادامه عملیات می باشید" + Environment.NewLine;

                                DialogResult result2 = ShowMessage(0, message, "پرســـش", "خیر", "بله", "انصراف",
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);

                                if (result2 == DialogResult.No)
                                {
                                    // Same field setup as the insert path: name, tafsil code,
                                    // Moein code and its two prefixes, the Moein name read through
                                    // dtSearch1, and a debit for the full new amount.
                                    s2_class._Name_Hst_S2 = txtName_Sandog.Text.Trim();
                                    s2_class._Code_Hst_S2 = txtCode_Hesab_Sarfasl_Tafsil_Sandog.Text.Trim();
                                    s2_class._Code_HsMt_S2 = txtCode_Hesab_Sarfasl_Moein_Sandog.Text;
                                    s2_class._Code_HsKt_S2 = txtCode_Hesab_Sarfasl_Moein_Sandog.Text.Substring(0, 4);
                                    s2_class._Code_HsGt_S2 = txtCode_Hesab_Sarfasl_Moein_Sandog.Text.Substring(0, 2);
                                    dtSearch1 = s2_class.select_Taransaction(@"select Name_Hesab_Sarfasl from tbl_Sarfasl
                                                                         where Code_Hesab_Sarfasl=N'" + txtCode_Hesab_Sarfasl_Moein_Sandog.Text + "'");
                                    s2_class._Name_HsMt_S2 = dtSearch1.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sandog";
                                    s2_class._ID_tbl_Self_Hesab_S2 = ID_tbl_Sandog1;
                                    s2_class._Desc_S2 = "موجودی اول دوره صندوق";
                                    s2_class._Bedehkar_S2 = double.Parse(txtMojodi_AvalDore_Sandog.Text.Trim().Replace(",", ""));
                                    s2_class._Bestankar_S2 = 0;
                                    s2_class._ID_tbl_S1 = long.Parse(dtSearch.Rows[0]["ID_tbl_S1"].ToString());
                                    s2_class._Create_By_Frm_P_s2 = "فرم عملیات اول دوره";
                                    s2_class._Created_By_Tb_N_S2 = "Eftetahye";
                                    s2_class._Created_By_Tb_I_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_S1"].ToString());

                                    if (!s2_class.Insert_Taransaction())
                                        throw new Exception();
                                }
                                else
                                {
                                    sandog_class._Aval_Mnd = 0;
                                    sandog_class._ID_tbl_Sandog = ID_tbl_Sandog1;
                                    if (!sandog_class.Update_Aval_Mnd_Sandog())
                                        throw new Exception();
                                }
                            }

                            // Third case, one positive amount to another: No rewrites the debit of
                            // the existing line, any other answer restores the old amount on the
                            // record.
                            if (double.Parse(dtOld_Sandog.Rows[0]["Aval_Mnd"].ToString()) > 0 && double.Parse(txtMojodi_AvalDore_Sandog.Text.Trim().Replace(",", "")) > 0)
                            {
                                string message = " بدلیل صادر شدن سند افتتاحیه " + Environment.NewLine;
                                message += " ،و با تغییر دادن مانده اول دوره برای صندوق " + txtName_Sandog.Text.Trim() + Environment.NewLine;
                                message += "،سند افتتاحیه از تراز بودن خارج می شود" + Environment.NewLine;
                                message += "،و بایستی سند افتتاحیه را به صورت دستی تراز نمایید" + Environment.NewLine;
                                message += "آیا مایل به ادامه عملیات می باشید" + Environment.NewLine;

                                DialogResult result3 = ShowMessage(0, message, "پرســـش", "خیر", "بله", "انصراف",
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);

                                if (result3 == DialogResult.No)
                                {
                                    // Finds this record's existing line in the year-1 Eftetahye
                                    // document; if none is found, Rows[0] throws and the whole
                                    // edit is rolled back.
                                    dtSearch1 = s2_class.select_Taransaction(@"SELECT ID_tbl_S2 FROM tbl_S2
                                    WHERE ID_tbl_SalMaly=1 AND Created_By_Tb_N_S2=N'Eftetahye'
                                    AND Name_tbl_Self_Hesab_S2=N'tbl_Sandog' AND ID_tbl_Self_Hesab_S2=" + ID_tbl_Sandog1.ToString() + " AND ID_tbl_S1=" + dtSearch.Rows[0]["ID_tbl_S1"].ToString());
                                    s2_class._Bedehkar_S2 = double.Parse(txtMojodi_AvalDore_Sandog.Text.Trim().Replace(",", ""));
                                    s2_class._ID_tbl_S2 = long.Parse(dtSearch1.Rows[0]["ID_tbl_S2"].ToString());
                                    if (!s2_class.Update_Bedehkar_S2_Taransaction())
                                        throw new Exception();
                                }
                                else
                                {
                                    // Puts the stored amount back so the record matches the line
                                    // that was left as it was.
                                    sandog_class._Aval_Mnd = double.Parse(dtOld_Sandog.Rows[0]["Aval_Mnd"].ToString());
                                    sandog_class._ID_tbl_Sandog = ID_tbl_Sandog1;
                                    if (!sandog_class.Update_Aval_Mnd_Sandog())
                                        throw new Exception();
                                }
                            }

                        }
                    }

                    #endregion

                    #region Update Log

                    // Same layout as the insert log with the edit heading; the values logged are
                    // the ones in the boxes, not the old ones.
                    log_class._Log_Description = "";
                    log_class._Log_Description += "*ویرایش صندوق*" + Environment.NewLine;
                    log_class._Log_Description += "نام صندوق : " + txtName_Sandog.Text.Trim() + Environment.NewLine;
                    log_class._Log_Description += "کد سرفصل : " + txtCode_Hesab_Sarfasl_Tafsil_Sandog.Text.Trim() + Environment.NewLine;
                    log_class._Log_Description += "موجودی اول دوره : " + txtMojodi_AvalDore_Sandog.Text + Environment.NewLine;
                    log_class._Log_Description += "تاریخ ایجاد : " + TDate_Create_Sandog.Text + Environment.NewLine;
                    log_class._Log_Description += "اجازه منفی داده شود : " + chkAlw_To_Mnus.Checked.ToString();
                    log_class._Form_Name = "فرم تعریف صندوق";
                    if (!log_class.insert1())
                        throw new Exception();
                    #endregion

                    #region Commit

                    // Committed before Clear_TextBoxes and nulled for the same reason as on
                    // insert.
                    objTrans.Commit();
                    objTrans.Dispose();
                    objTrans = null;
                    #endregion

                    ClassLayer.GlobalVars.Update_Action = "ok";
                    Clear_TextBoxes();
                }

                #endregion
            }
            catch (Exception ex)
            {
                // A bare exception thrown after a false return shows the framework's default
                // exception text here.
                ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
               MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                //برای لغو کردن مواردی که از قبل سیو نموده ایم
                if (objTrans != null)
                {
                    // Rolls back only when objTrans is still set, meaning the commit was never
                    // reached.
                    objTrans.Rollback();
                    objTrans.Dispose();
                    objTrans = null;
                }
            }
            finally
            {
                // con1 is closed on every path: success, early return after a warning, or failure.
                con1.Close();
            }
        }

        /// <summary>
        /// Cancel drops any edit in progress and returns to insert mode with a fresh proposed code.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Clear_TextBoxes();
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Lists every tbl_Sandog row, not only the rows the search box shows, renaming the code
        /// and name columns to Code_Hesab_Sarfasl and Name_Hesab_Sarfasl and giving every row the
        /// same constant Mahiyat_Hesab_Sarfasl text.
        /// </summary>
        private void btnPrint_List_Click(object sender, EventArgs e)
        {
            dtSearch = sandog_class.select(@"select Code_Hesab_Sarfasl_Tafsil_Sandog as Code_Hesab_Sarfasl,
            Name_Sandog as Name_Hesab_Sarfasl,N'بدهکار' as Mahiyat_Hesab_Sarfasl
		from tbl_Sandog");
            new EvlaLix.Reports.frmReport_Factor(dtSearch, "لیست صندوق های ریالی", "", "", "frmSandog").ShowDialog();
        }

        /// <summary>
        /// With rows in the grid, passes Sarfasl with the name and tafsil code of the current row;
        /// with an empty grid the form opens with all-empty arguments.
        /// </summary>
        private void btnGardesh_Hesab_Click(object sender, EventArgs e)
        {
            if (!(dgSandog.Rows.Count > 0))
            {
                new EvlaLix.Amaliyat_Maly.frmGardesh("", "", "", "").ShowDialog();
            }
            else
            {
                new EvlaLix.Amaliyat_Maly.frmGardesh("Sarfasl", dgSandog["Name_Sandog", dgSandog.CurrentRow.Index].Value.ToString(),
                dgSandog["Code_Hesab_Sarfasl_Tafsil_Sandog", dgSandog.CurrentRow.Index].Value.ToString(), "").ShowDialog();
            }
        }

        #endregion

        #region DataGridView Event

        /// <summary>
        /// One click handler serves both actions: a click on the clmDel cell starts the delete
        /// checks, a click on any other cell loads that row for editing.
        /// </summary>
        private void dgSandog_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header clicks arrive with RowIndex -1 and are ignored.
                if (dgSandog.Rows.Count <= 0 || e.RowIndex < 0) return;

                // Stops when another form has removed the record since the grid was filled.
                dtSearch = sandog_class.select(@"select ID_tbl_Sandog from tbl_Sandog where ID_tbl_Sandog=" + dgSandog["ID_tbl_Sandog", dgSandog.CurrentRow.Index].Value.ToString());
                if (!(dtSearch.Rows.Count > 0))
                {
                    ShowMessage(0, ".صندوق توسط فرم دیگری حذف شده است", "خطا", "تاييد", "بله", "انصراف",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }

                int ID_tbl_Sandog2 = int.Parse(dgSandog["ID_tbl_Sandog", dgSandog.CurrentRow.Index].Value.ToString());

                #region Delete
                //delete پاک کردن سطر در دیتا گرید ویو
                if (dgSandog["clmDel", dgSandog.CurrentRow.Index].Selected)
                {
                    #region check User Permission

                    DataRow User_Permission;

                    // Without itmSandog_Del the click ends with a warning and no further query
                    // runs.
                    User_Permission = userr_class.GetUserPermission("itmSandog_Del");
                    if (User_Permission == null)
                    {
                        ShowMessage(0, ".کاربر مجوز دسترسی حذف صندوق را ندارد", "!خطا", "تایید", "بله", "انصراف",
                       MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    #endregion

                    // The No result is the one that goes on with the delete; any other result
                    // leaves the record untouched.
                    DialogResult result = ShowMessage(0, "اطلاعات مورد نظر حذف می شود آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف",
                      MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                    if (result == DialogResult.No)
                    {
                        // A record flagged D_F_Sndg can never be deleted.
                        dtSearch = sandog_class.select(@"select D_F_Sndg from tbl_Sandog where ID_tbl_Sandog=" + ID_tbl_Sandog2.ToString());
                        if (Convert.ToBoolean(dtSearch.Rows[0]["D_F_Sndg"]))
                        {
                            ShowMessage(0, ".صندوق انتخاب شده پیش فرض سیستم می باشد، بنابراین اجازه حذف ندارد", "!خطا", "تایید", "بله", "انصراف",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        else
                        {
                            #region check use_ in Linked_Table

                            //استفاده نشدن صندوق در هیچ جدول و ماژولی در سیستم در سال مالی جاری
                            string message = "مجاز به حذف صندوق نمی باشید" + Environment.NewLine;

                            //SearchI ChekAssnad
                            dtSearch = sarfasl_class.select(@"select top(1)Number_S1,Title_SalMaly from tbl_S2 
                                                        inner join tbl_S1 on tbl_S2.ID_tbl_S1=tbl_S1.ID_tbl_S1
                                                        inner join tbl_SalMaly on tbl_S2.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
                                                        where Name_tbl_Self_Hesab_S2=N'tbl_Sandog'
                                                        AND ID_tbl_Self_Hesab_S2=" + ID_tbl_Sandog2.ToString());
                            // Any S2 line tied to this record blocks the delete. This first check
                            // has no year filter, so a line in any financial year counts, while
                            // the receipt and payment checks below look only at
                            // Global_ID_tbl_SalMaly.
                            if (dtSearch.Rows.Count > 0)
                            {
                                message += " از این صندوق در سند حسابداری به شماره" + dtSearch.Rows[0]["Number_S1"].ToString() + Environment.NewLine;
                                message += " در سال مالی" + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                                message += ".استفاده شده است" + Environment.NewLine;

                                ShowMessage(0, message, "!خطا", "تایید", "بله", "انصراف",
                             MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }

                            //SearchII DA
                            message = "مجاز به حذف صندوق نمی باشید" + Environment.NewLine;
                            // Receipt checks on tbl_DA: as the counter account with Typ_DA_Sandog,
                            // in the cash part through ID_tbl_Sandog, in the tbl_DA_Sayer lines,
                            // and through Type_Tafsir_In_Sayer. Every check returns on its first
                            // hit, so a shown message is always the header line plus exactly one
                            // reason.
                            dtSearch = sarfasl_class.select(@"select top(1)ID_tbl_DA,Title_SalMaly from tbl_DA 
                                                        inner join tbl_SalMaly on tbl_DA.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
                                                        where Typ_DA=N'Typ_DA_Sandog'
                                                        AND ID_tbl_TarafHesab=" + ID_tbl_Sandog2.ToString() + "AND tbl_DA.ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                message += " از این صندوق در برگه دریافت به شماره" + dtSearch.Rows[0]["ID_tbl_DA"].ToString() + Environment.NewLine;
                                message += " در سال مالی" + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                                message += ".استفاده شده است" + Environment.NewLine;

                                ShowMessage(0, message, "!خطا", "تایید", "بله", "انصراف",
                               MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }

                            //SearchIII Cd_Tafsl_Hesab_Naghdi DA
                            dtSearch = sarfasl_class.select(@"select top(1)ID_tbl_DA,Title_SalMaly from tbl_DA 
                                                        inner join tbl_SalMaly on tbl_DA.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
                                                        where ID_tbl_Sandog=" + ID_tbl_Sandog2.ToString() + "AND tbl_DA.ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                message += " از این صندوق در برگه دریافت قسمت نقدی به شماره" + dtSearch.Rows[0]["ID_tbl_DA"].ToString() + Environment.NewLine;
                                message += " در سال مالی" + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                                message += ".استفاده شده است" + Environment.NewLine;

                                ShowMessage(0, message, "!خطا", "تایید", "بله", "انصراف",
                               MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }

                            //SearchIV DA
                            dtSearch = sarfasl_class.select(@"select top(1)tbl_DA.ID_tbl_DA,Title_SalMaly from tbl_DA 
                                                        inner join tbl_DA_Sayer on tbl_DA.ID_tbl_DA=tbl_DA_Sayer.ID_tbl_DA
                                                        inner join tbl_SalMaly on tbl_DA.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
                                                        where Name_tbl_Self_Hesab_S2_DA_Sayer=N'tbl_Sandog' and ID_tbl_Self_Hesab_S2_DA_Sayer=" + ID_tbl_Sandog2.ToString() + "AND tbl_DA.ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString() + "AND tbl_DA_Sayer.ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                message += " از این صندوق در برگه دریافت قسمت سایر به شماره" + dtSearch.Rows[0]["ID_tbl_DA"].ToString() + Environment.NewLine;
                                message += " در سال مالی" + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                                message += ".استفاده شده است" + Environment.NewLine;

                                ShowMessage(0, message, "!خطا", "تایید", "بله", "انصراف",
                             MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }

                            //SearchvI DA Daryafti
                            dtSearch = sarfasl_class.select(@"select top(1)ID_tbl_DA,Title_SalMaly from tbl_DA 
                                                        inner join tbl_SalMaly on tbl_DA.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
                                                        where Type_Tafsir_In_Sayer=N'tbl_Sandog' AND ID_tbl_TarafHesab=" + ID_tbl_Sandog2.ToString() + "AND tbl_DA.ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                message += " از این صندوق در برگه دریافت به شماره" + dtSearch.Rows[0]["ID_tbl_DA"].ToString() + Environment.NewLine;
                                message += " در سال مالی" + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                                message += ".استفاده شده است" + Environment.NewLine;

                                ShowMessage(0, message, "!خطا", "تایید", "بله", "انصراف",
                             MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }

                            //SearchvII PA
                            message = "مجاز به حذف صندوق نمی باشید" + Environment.NewLine;
                            // The same four checks repeated for payments in tbl_PA and
                            // tbl_PA_Sayer, again limited to the current financial year.
                            dtSearch = sarfasl_class.select(@"select top(1)ID_tbl_PA,Title_SalMaly from tbl_PA 
                                                        inner join tbl_SalMaly on tbl_PA.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
                                                        where Typ_PA=N'Typ_PA_Sandog'
                                                        AND ID_tbl_TarafHesab=" + ID_tbl_Sandog2.ToString() + "AND tbl_PA.ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                message += " از این صندوق در برگه پرداخت به شماره" + dtSearch.Rows[0]["ID_tbl_PA"].ToString() + Environment.NewLine;
                                message += " در سال مالی" + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                                message += ".استفاده شده است" + Environment.NewLine;

                                ShowMessage(0, message, "!خطا", "تایید", "بله", "انصراف",
                             MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }

                            //SearchvIII Cd_Tafsl_Hesab_Naghdi PA
                            dtSearch = sarfasl_class.select(@"select top(1)ID_tbl_PA,Title_SalMaly from tbl_PA 
                                                        inner join tbl_SalMaly on tbl_PA.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
                                                        where ID_tbl_Sandog=" + ID_tbl_Sandog2.ToString() + "AND tbl_PA.ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                message += " از این صندوق در برگه پرداخت قسمت نقدی به شماره" + dtSearch.Rows[0]["ID_tbl_PA"].ToString() + Environment.NewLine;
                                message += " در سال مالی" + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                                message += ".استفاده شده است" + Environment.NewLine;

                                ShowMessage(0, message, "!خطا", "تایید", "بله", "انصراف",
                               MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }

                            //Searchix PA
                            dtSearch = sarfasl_class.select(@"select top(1)tbl_PA.ID_tbl_PA,Title_SalMaly from tbl_PA 
                                                        inner join tbl_PA_Sayer on tbl_PA.ID_tbl_PA=tbl_PA_Sayer.ID_tbl_PA
                                                        inner join tbl_SalMaly on tbl_PA.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
                                                        where Name_tbl_Self_Hesab_S2_PA_Sayer=N'tbl_Sandog' and ID_tbl_Self_Hesab_S2_PA_Sayer=" + ID_tbl_Sandog2.ToString() + "AND tbl_PA.ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString() + "AND tbl_PA_Sayer.ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                message += " از این صندوق در برگه پرداخت قسمت سایر به شماره" + dtSearch.Rows[0]["ID_tbl_PA"].ToString() + Environment.NewLine;
                                message += " در سال مالی" + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                                message += ".استفاده شده است" + Environment.NewLine;

                                ShowMessage(0, message, "!خطا", "تایید", "بله", "انصراف",
                             MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }

                            //Searchx PA Pardakhti
                            dtSearch = sarfasl_class.select(@"select top(1)ID_tbl_PA,Title_SalMaly from tbl_PA 
                                                        inner join tbl_SalMaly on tbl_PA.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
                                                        where Type_Tafsir_In_Sayer=N'tbl_Sandog' AND ID_tbl_TarafHesab=" + ID_tbl_Sandog2.ToString() + "AND tbl_PA.ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                message += " از این صندوق در برگه پرداخت به شماره" + dtSearch.Rows[0]["ID_tbl_PA"].ToString() + Environment.NewLine;
                                message += " در سال مالی" + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                                message += ".استفاده شده است" + Environment.NewLine;

                                ShowMessage(0, message, "!خطا", "تایید", "بله", "انصراف",
                             MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }

                            //Searchxi Tanzimat انتخاب تنظیمات سیستم
                            message = "مجاز به حذف صندوق نمی باشید" + Environment.NewLine;
                            // From here on each query tests whether a tbl_Settings name and ID
                            // pair points at this record. The selected column does not matter;
                            // only whether any row comes back decides.
                            dtSearch = sarfasl_class.select(@"select Cd_Tafsl_Hesab_DrAmad_Khed from tbl_Settings where Name_tbl_Hesab_Ksr_Anb=N'tbl_Sandog' AND ID_tbl_Hesab_Ksr_Anb=" + ID_tbl_Sandog2.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                message += "از این در جدول تنظیمات به عنوان " + " حساب کسری انبار" + Environment.NewLine;
                                message += ".استفاده شده است" + Environment.NewLine;

                                ShowMessage(0, message, "!خطا", "تایید", "بله", "انصراف",
                                  MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            dtSearch = sarfasl_class.select(@"select Cd_Tafsl_Hesab_Mal_Khed from tbl_Settings where Name_tbl_Hesab_Ez_Anb=N'tbl_Sandog' AND ID_tbl_Hesab_Ez_Anb=" + ID_tbl_Sandog2.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                message += "از این در جدول تنظیمات به عنوان " + " حساب اضافی انبار" + Environment.NewLine;
                                message += ".استفاده شده است" + Environment.NewLine;

                                ShowMessage(0, message, "!خطا", "تایید", "بله", "انصراف",
                                  MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            dtSearch = sarfasl_class.select(@"select Cd_Tafsl_Hesab_Av_Khed from tbl_Settings where Name_tbl_Hesab_E_Anb=N'tbl_Sandog' AND ID_tbl_Hesab_E_Anb=" + ID_tbl_Sandog2.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                message += "از این در جدول تنظیمات به عنوان " + " حساب انتقال بین انبار" + Environment.NewLine;
                                message += ".استفاده شده است" + Environment.NewLine;

                                ShowMessage(0, message, "!خطا", "تایید", "بله", "انصراف",
                                  MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            message = "مجاز به حذف صندوق نمی باشید" + Environment.NewLine;
                            dtSearch = sarfasl_class.select(@"select Cd_Tafsl_Hesab_DrAmad_Khed from tbl_Settings where Name_tbl_Hesab_DrAmad_Khed=N'tbl_Sandog' AND ID_tbl_Hesab_DrAmad_Khed=" + ID_tbl_Sandog2.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                message += "از این در جدول تنظیمات به عنوان " + " حساب درآمد فاکتور های خدمت" + Environment.NewLine;
                                message += ".استفاده شده است" + Environment.NewLine;

                                ShowMessage(0, message, "!خطا", "تایید", "بله", "انصراف",
                                  MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            dtSearch = sarfasl_class.select(@"select Cd_Tafsl_Hesab_Mal_Khed from tbl_Settings where Name_tbl_Hesab_Mal_Khed=N'tbl_Sandog' AND ID_tbl_Hesab_Mal_Khed=" + ID_tbl_Sandog2.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                message += "از این در جدول تنظیمات به عنوان " + " حساب مالیات فاکتور های خدمت" + Environment.NewLine;
                                message += ".استفاده شده است" + Environment.NewLine;

                                ShowMessage(0, message, "!خطا", "تایید", "بله", "انصراف",
                                  MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            dtSearch = sarfasl_class.select(@"select Cd_Tafsl_Hesab_Av_Khed from tbl_Settings where Name_tbl_Hesab_Av_Khed=N'tbl_Sandog' AND ID_tbl_Hesab_Av_Khed=" + ID_tbl_Sandog2.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                message += "از این در جدول تنظیمات به عنوان " + " حساب عوارض فاکتور های خدمت" + Environment.NewLine;
                                message += ".استفاده شده است" + Environment.NewLine;

                                ShowMessage(0, message, "!خطا", "تایید", "بله", "انصراف",
                                  MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            dtSearch = sarfasl_class.select(@"select Cd_Tafsl_Hesab_Tkhf_Khed from tbl_Settings where Name_tbl_Hesab_Tkhf_Khed=N'tbl_Sandog' AND ID_tbl_Hesab_Tkhf_Khed=" + ID_tbl_Sandog2.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                message += "از این در جدول تنظیمات به عنوان " + " حساب تخفیفات فاکتور های خدمت" + Environment.NewLine;
                                message += ".استفاده شده است" + Environment.NewLine;

                                ShowMessage(0, message, "!خطا", "تایید", "بله", "انصراف",
                                  MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            dtSearch = sarfasl_class.select(@"select Cd_Tafsl_Hesab_PorsMoj_Khed from tbl_Settings where Name_tbl_Hesab_PorsMoj_Khed=N'tbl_Sandog' AND ID_tbl_Hesab_PorsMoj_Khed=" + ID_tbl_Sandog2.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                message += "از این در جدول تنظیمات به عنوان " + " حساب پورسانت مجری فاکتور های خدمت" + Environment.NewLine;
                                message += ".استفاده شده است" + Environment.NewLine;

                                ShowMessage(0, message, "!خطا", "تایید", "بله", "انصراف",
                                  MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            dtSearch = sarfasl_class.select(@"select Cd_Tafsl_Hesab_Bargasht_Khed from tbl_Settings where Name_tbl_Hesab_Bargasht_Khed=N'tbl_Sandog' AND ID_tbl_Hesab_Bargasht_Khed=" + ID_tbl_Sandog2.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                message += "از این در جدول تنظیمات به عنوان " + " حساب برگشت از فروش خدمت" + Environment.NewLine;
                                message += ".استفاده شده است" + Environment.NewLine;

                                ShowMessage(0, message, "!خطا", "تایید", "بله", "انصراف",
                                  MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            message = "مجاز به حذف صندوق نمی باشید" + Environment.NewLine;
                            // Next group of tbl_Settings pairs; as before, the first pair that
                            // names this record stops the delete, and the message text says which
                            // setting it was.
                            dtSearch = sarfasl_class.select(@"select Tem from tbl_Settings where Name_tbl_Hesab_Mal_Kh_D=N'tbl_Sandog' AND ID_tbl_Hesab_Mal_Kh_D=" + ID_tbl_Sandog2.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                message += "از این در جدول تنظیمات به عنوان " + "مالیات فاکتور خرید داخلی" + Environment.NewLine;
                                message += ".استفاده شده است" + Environment.NewLine;

                                ShowMessage(0, message, "!خطا", "تایید", "بله", "انصراف",
                                  MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            dtSearch = sarfasl_class.select(@"select Tem from tbl_Settings where Name_tbl_Hesab_AV_Kh_D=N'tbl_Sandog' AND ID_tbl_Hesab_AV_Kh_D=" + ID_tbl_Sandog2.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                message += "از این در جدول تنظیمات به عنوان " + "عوارض فاکتور خرید داخلی" + Environment.NewLine;
                                message += ".استفاده شده است" + Environment.NewLine;

                                ShowMessage(0, message, "!خطا", "تایید", "بله", "انصراف",
                                  MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            dtSearch = sarfasl_class.select(@"select Tem from tbl_Settings where Name_tbl_Hesab_Tkh_Kh_D=N'tbl_Sandog' AND ID_tbl_Hesab_Tkh_Kh_D=" + ID_tbl_Sandog2.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                message += "از این در جدول تنظیمات به عنوان " + "تخفیفات فاکتور خرید داخلی" + Environment.NewLine;
                                message += ".استفاده شده است" + Environment.NewLine;

                                ShowMessage(0, message, "!خطا", "تایید", "بله", "انصراف",
                                  MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            dtSearch = sarfasl_class.select(@"select Tem from tbl_Settings where Name_tbl_Hesab_Mal_Kh_V=N'tbl_Sandog' AND ID_tbl_Hesab_Mal_Kh_V=" + ID_tbl_Sandog2.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                message += "از این در جدول تنظیمات به عنوان " + "مالیات فاکتور خرید وارداتی" + Environment.NewLine;
                                message += ".استفاده شده است" + Environment.NewLine;

                                ShowMessage(0, message, "!خطا", "تایید", "بله", "انصراف",
                                  MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            dtSearch = sarfasl_class.select(@"select Tem from tbl_Settings where Name_tbl_Hesab_AV_Kh_V=N'tbl_Sandog' AND ID_tbl_Hesab_AV_Kh_V=" + ID_tbl_Sandog2.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                message += "از این در جدول تنظیمات به عنوان " + "عوارض فاکتور خرید وارداتی" + Environment.NewLine;
                                message += ".استفاده شده است" + Environment.NewLine;

                                ShowMessage(0, message, "!خطا", "تایید", "بله", "انصراف",
                                  MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            dtSearch = sarfasl_class.select(@"select Tem from tbl_Settings where Name_tbl_Hesab_Tkh_Kh_V=N'tbl_Sandog' AND ID_tbl_Hesab_Tkh_Kh_V=" + ID_tbl_Sandog2.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                message += "از این در جدول تنظیمات به عنوان " + "تخفیفات فاکتور خرید وارداتی" + Environment.NewLine;
                                message += ".استفاده شده است" + Environment.NewLine;

                                ShowMessage(0, message, "!خطا", "تایید", "بله", "انصراف",
                                  MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            dtSearch = sarfasl_class.select(@"select Tem from tbl_Settings where Name_tbl_Hesab_Mal_BKh_D=N'tbl_Sandog' AND ID_tbl_Hesab_Mal_BKh_D=" + ID_tbl_Sandog2.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                message += "از این در جدول تنظیمات به عنوان " + "مالیات فاکتور برگشت از خرید داخلی" + Environment.NewLine;
                                message += ".استفاده شده است" + Environment.NewLine;

                                ShowMessage(0, message, "!خطا", "تایید", "بله", "انصراف",
                                  MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            dtSearch = sarfasl_class.select(@"select Tem from tbl_Settings where Name_tbl_Hesab_AV_BKh_D=N'tbl_Sandog' AND ID_tbl_Hesab_AV_BKh_D=" + ID_tbl_Sandog2.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                message += "از این در جدول تنظیمات به عنوان " + "عوارض فاکتور برگشت از خرید داخلی" + Environment.NewLine;
                                message += ".استفاده شده است" + Environment.NewLine;

                                ShowMessage(0, message, "!خطا", "تایید", "بله", "انصراف",
                                  MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            dtSearch = sarfasl_class.select(@"select Tem from tbl_Settings where Name_tbl_Hesab_Tkh_BKh_D=N'tbl_Sandog' AND ID_tbl_Hesab_Tkh_BKh_D=" + ID_tbl_Sandog2.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                message += "از این در جدول تنظیمات به عنوان " + "تخفیفات فاکتور برگشت از خرید داخلی" + Environment.NewLine;
                                message += ".استفاده شده است" + Environment.NewLine;

                                ShowMessage(0, message, "!خطا", "تایید", "بله", "انصراف",
                                  MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            dtSearch = sarfasl_class.select(@"select Tem from tbl_Settings where Name_tbl_Hesab_Mal_BKh_V=N'tbl_Sandog' AND ID_tbl_Hesab_Mal_BKh_V=" + ID_tbl_Sandog2.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                message += "از این در جدول تنظیمات به عنوان " + "مالیات فاکتور برگشت از خرید وارداتی" + Environment.NewLine;
                                message += ".استفاده شده است" + Environment.NewLine;

                                ShowMessage(0, message, "!خطا", "تایید", "بله", "انصراف",
                                  MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            dtSearch = sarfasl_class.select(@"select Tem from tbl_Settings where Name_tbl_Hesab_AV_BKh_V=N'tbl_Sandog' AND ID_tbl_Hesab_AV_BKh_V=" + ID_tbl_Sandog2.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                message += "از این در جدول تنظیمات به عنوان " + "عوارض فاکتور برگشت از خرید وارداتی" + Environment.NewLine;
                                message += ".استفاده شده است" + Environment.NewLine;

                                ShowMessage(0, message, "!خطا", "تایید", "بله", "انصراف",
                                  MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            dtSearch = sarfasl_class.select(@"select Tem from tbl_Settings where Name_tbl_Hesab_Tkh_BKh_V=N'tbl_Sandog' AND ID_tbl_Hesab_Tkh_BKh_V=" + ID_tbl_Sandog2.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                message += "از این در جدول تنظیمات به عنوان " + "تخفیفات فاکتور برگشت از خرید وارداتی" + Environment.NewLine;
                                message += ".استفاده شده است" + Environment.NewLine;

                                ShowMessage(0, message, "!خطا", "تایید", "بله", "انصراف",
                                  MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            message = "مجاز به حذف صندوق نمی باشید" + Environment.NewLine;
                            // Another group of tbl_Settings pairs, checked and reported the same
                            // way, with the header reset first.
                            dtSearch = sarfasl_class.select(@"select Tem from tbl_Settings where Name_tbl_Hesab_F_D=N'tbl_Sandog' AND ID_tbl_Hesab_F_D=" + ID_tbl_Sandog2.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                message += "از این در جدول تنظیمات به عنوان " + "حساب فاکتور فروش داخلی" + Environment.NewLine;
                                message += ".استفاده شده است" + Environment.NewLine;

                                ShowMessage(0, message, "!خطا", "تایید", "بله", "انصراف",
                                  MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            dtSearch = sarfasl_class.select(@"select Tem from tbl_Settings where Name_tbl_Hesab_BF_D=N'tbl_Sandog' AND ID_tbl_Hesab_BF_D=" + ID_tbl_Sandog2.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                message += "از این در جدول تنظیمات به عنوان " + "حساب فاکتور برگشت از فروش داخلی" + Environment.NewLine;
                                message += ".استفاده شده است" + Environment.NewLine;

                                ShowMessage(0, message, "!خطا", "تایید", "بله", "انصراف",
                                  MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            dtSearch = sarfasl_class.select(@"select Tem from tbl_Settings where Name_tbl_Hesab_Mal_F_D=N'tbl_Sandog' AND ID_tbl_Hesab_Mal_F_D=" + ID_tbl_Sandog2.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                message += "از این در جدول تنظیمات به عنوان " + "حساب مالیات فاکتور فروش داخلی" + Environment.NewLine;
                                message += ".استفاده شده است" + Environment.NewLine;

                                ShowMessage(0, message, "!خطا", "تایید", "بله", "انصراف",
                                  MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            dtSearch = sarfasl_class.select(@"select Tem from tbl_Settings where Name_tbl_Hesab_AV_F_D=N'tbl_Sandog' AND ID_tbl_Hesab_AV_F_D=" + ID_tbl_Sandog2.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                message += "از این در جدول تنظیمات به عنوان " + "حساب عوارض فاکتور فروش داخلی" + Environment.NewLine;
                                message += ".استفاده شده است" + Environment.NewLine;

                                ShowMessage(0, message, "!خطا", "تایید", "بله", "انصراف",
                                  MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            dtSearch = sarfasl_class.select(@"select Tem from tbl_Settings where Name_tbl_Hesab_Tkh_F_D=N'tbl_Sandog' AND ID_tbl_Hesab_Tkh_F_D=" + ID_tbl_Sandog2.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                message += "از این در جدول تنظیمات به عنوان " + "حساب تخفیفات فاکتور فروش داخلی" + Environment.NewLine;
                                message += ".استفاده شده است" + Environment.NewLine;

                                ShowMessage(0, message, "!خطا", "تایید", "بله", "انصراف",
                                  MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            dtSearch = sarfasl_class.select(@"select Tem from tbl_Settings where Name_tbl_Hesab_Bah_F_D=N'tbl_Sandog' AND ID_tbl_Hesab_Bah_F_D=" + ID_tbl_Sandog2.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                message += "از این در جدول تنظیمات به عنوان " + "حساب بهای تمام شده کالای فروش رفته فروش داخلی" + Environment.NewLine;
                                message += ".استفاده شده است" + Environment.NewLine;

                                ShowMessage(0, message, "!خطا", "تایید", "بله", "انصراف",
                                  MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            dtSearch = sarfasl_class.select(@"select Tem from tbl_Settings where Name_tbl_Hesab_Pors_F_D=N'tbl_Sandog' AND ID_tbl_Hesab_Pors_F_D=" + ID_tbl_Sandog2.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                message += "از این در جدول تنظیمات به عنوان " + "حساب پورسانت بازاریاب فاکتور فروش داخلی" + Environment.NewLine;
                                message += ".استفاده شده است" + Environment.NewLine;

                                ShowMessage(0, message, "!خطا", "تایید", "بله", "انصراف",
                                  MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            dtSearch = sarfasl_class.select(@"select Tem from tbl_Settings where Name_tbl_Hesab_Jayeze_F_D=N'tbl_Sandog' AND ID_tbl_Hesab_Jayeze_F_D=" + ID_tbl_Sandog2.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                message += "از این در جدول تنظیمات به عنوان " + "حساب جوایز جنسی فاکتور فروش داخلی" + Environment.NewLine;
                                message += ".استفاده شده است" + Environment.NewLine;

                                ShowMessage(0, message, "!خطا", "تایید", "بله", "انصراف",
                                  MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            dtSearch = sarfasl_class.select(@"select Tem from tbl_Settings where Name_tbl_Hesab_F_V=N'tbl_Sandog' AND ID_tbl_Hesab_F_V=" + ID_tbl_Sandog2.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                message += "از این در جدول تنظیمات به عنوان " + "حساب فاکتور فروش صادراتی" + Environment.NewLine;
                                message += ".استفاده شده است" + Environment.NewLine;

                                ShowMessage(0, message, "!خطا", "تایید", "بله", "انصراف",
                                  MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            dtSearch = sarfasl_class.select(@"select Tem from tbl_Settings where Name_tbl_Hesab_BF_V=N'tbl_Sandog' AND ID_tbl_Hesab_BF_V=" + ID_tbl_Sandog2.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                message += "از این در جدول تنظیمات به عنوان " + "حساب فاکتور برگشت از فروش صادراتی" + Environment.NewLine;
                                message += ".استفاده شده است" + Environment.NewLine;

                                ShowMessage(0, message, "!خطا", "تایید", "بله", "انصراف",
                                  MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            dtSearch = sarfasl_class.select(@"select Tem from tbl_Settings where Name_tbl_Hesab_Mal_F_V=N'tbl_Sandog' AND ID_tbl_Hesab_Mal_F_V=" + ID_tbl_Sandog2.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                message += "از این در جدول تنظیمات به عنوان " + "حساب مالیات فاکتور فروش صادراتی" + Environment.NewLine;
                                message += ".استفاده شده است" + Environment.NewLine;

                                ShowMessage(0, message, "!خطا", "تایید", "بله", "انصراف",
                                  MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            dtSearch = sarfasl_class.select(@"select Tem from tbl_Settings where Name_tbl_Hesab_AV_F_V=N'tbl_Sandog' AND ID_tbl_Hesab_AV_F_V=" + ID_tbl_Sandog2.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                message += "از این در جدول تنظیمات به عنوان " + "حساب عوارض فاکتور فروش صادراتی" + Environment.NewLine;
                                message += ".استفاده شده است" + Environment.NewLine;

                                ShowMessage(0, message, "!خطا", "تایید", "بله", "انصراف",
                                  MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            dtSearch = sarfasl_class.select(@"select Tem from tbl_Settings where Name_tbl_Hesab_Tkh_F_V=N'tbl_Sandog' AND ID_tbl_Hesab_Tkh_F_V=" + ID_tbl_Sandog2.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                message += "از این در جدول تنظیمات به عنوان " + "حساب تخفیفات فاکتور فروش صادراتی" + Environment.NewLine;
                                message += ".استفاده شده است" + Environment.NewLine;

                                ShowMessage(0, message, "!خطا", "تایید", "بله", "انصراف",
                                  MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            dtSearch = sarfasl_class.select(@"select Tem from tbl_Settings where Name_tbl_Hesab_Bah_F_V=N'tbl_Sandog' AND ID_tbl_Hesab_Bah_F_V=" + ID_tbl_Sandog2.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                message += "از این در جدول تنظیمات به عنوان " + "حساب بهای تمام شده کالای فروش رفته فروش صادراتی" + Environment.NewLine;
                                message += ".استفاده شده است" + Environment.NewLine;

                                ShowMessage(0, message, "!خطا", "تایید", "بله", "انصراف",
                                  MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            dtSearch = sarfasl_class.select(@"select Tem from tbl_Settings where Name_tbl_Hesab_Pors_F_V=N'tbl_Sandog' AND ID_tbl_Hesab_Pors_F_V=" + ID_tbl_Sandog2.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                message += "از این در جدول تنظیمات به عنوان " + "حساب پورسانت بازاریاب فاکتور فروش صادراتی" + Environment.NewLine;
                                message += ".استفاده شده است" + Environment.NewLine;

                                ShowMessage(0, message, "!خطا", "تایید", "بله", "انصراف",
                                  MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            dtSearch = sarfasl_class.select(@"select Tem from tbl_Settings where Name_tbl_Hesab_Jayeze_F_V=N'tbl_Sandog' AND ID_tbl_Hesab_Jayeze_F_V=" + ID_tbl_Sandog2.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                message += "از این در جدول تنظیمات به عنوان " + "حساب جوایز جنسی فاکتور فروش صادراتی" + Environment.NewLine;
                                message += ".استفاده شده است" + Environment.NewLine;

                                ShowMessage(0, message, "!خطا", "تایید", "بله", "انصراف",
                                  MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            message = "مجاز به حذف صندوق نمی باشید" + Environment.NewLine;
                            // Two more tbl_Settings pairs, reported the same way.
                            dtSearch = sarfasl_class.select(@"select Cd_Tafsl_Hesab_DrAmad_Khed from tbl_Settings where Name_tbl_Hesab_F_Am1=N'tbl_Sandog' AND ID_tbl_Hesab_F_Am1=" + ID_tbl_Sandog2.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                message += "از این در جدول تنظیمات به عنوان " + " حساب امانی دیگران نزد ما" + Environment.NewLine;
                                message += ".استفاده شده است" + Environment.NewLine;

                                ShowMessage(0, message, "!خطا", "تایید", "بله", "انصراف",
                                  MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            dtSearch = sarfasl_class.select(@"select Cd_Tafsl_Hesab_Mal_Khed from tbl_Settings where Name_tbl_Hesab_F_Am2=N'tbl_Sandog' AND ID_tbl_Hesab_F_Am2=" + ID_tbl_Sandog2.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                message += "از این در جدول تنظیمات به عنوان " + " حساب امانی ما نزد دیگران" + Environment.NewLine;
                                message += ".استفاده شده است" + Environment.NewLine;

                                ShowMessage(0, message, "!خطا", "تایید", "بله", "انصراف",
                                  MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            message = "مجاز به حذف صندوق نمی باشید" + Environment.NewLine;
                            // Last group of tbl_Settings pairs; a record that passes all of these
                            // is deleted below.
                            dtSearch = sarfasl_class.select(@"select Cd_Tafsl_Hesab_DrAmad_Khed from tbl_Settings where Name_tbl_Hesab_Jaryan_Tld=N'tbl_Sandog' AND ID_tbl_Hesab_Jaryan_Tld=" + ID_tbl_Sandog2.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                message += "از این در جدول تنظیمات به عنوان " + "حساب کالای در جریان ساخت" + Environment.NewLine;
                                message += ".استفاده شده است" + Environment.NewLine;

                                ShowMessage(0, message, "!خطا", "تایید", "بله", "انصراف",
                                  MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            dtSearch = sarfasl_class.select(@"select Cd_Tafsl_Hesab_Mal_Khed from tbl_Settings where Name_tbl_Hesab_Hog_Tld=N'tbl_Sandog' AND ID_tbl_Hesab_Hog_Tld=" + ID_tbl_Sandog2.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                message += "از این در جدول تنظیمات به عنوان " + "حساب هزینه حقوق و دستمزد تولید" + Environment.NewLine;
                                message += ".استفاده شده است" + Environment.NewLine;

                                ShowMessage(0, message, "!خطا", "تایید", "بله", "انصراف",
                                  MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            #endregion

                            #region Insert Log
                            // Name, Aval_Mnd and date are read from the grid row while it still
                            // exists; this log goes through insert rather than insert1.
                            log_class._Log_Description += "*حذف صندوق ریالی*" + Environment.NewLine;
                            log_class._Log_Description += "نام : " + dgSandog["Name_Sandog", dgSandog.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                            log_class._Log_Description += "موجودی اول دوره : " + dgSandog["Aval_Mnd", dgSandog.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                            log_class._Log_Description += "تاریخ ایجاد : " + dgSandog["DateCreate_Sandog", dgSandog.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                            log_class._Log_Description += "کاربر سیستم ایجاد کننده : " + dtPermissionUser.Rows[0]["Username"].ToString();
                            log_class._Form_Name = "فرم تعریف صندوق";
                            log_class.insert();
                            #endregion

                            #region Delete
                            // A false return from Delete throws so the catch rolls back.
                            sandog_class._ID_tbl_Sandog = ID_tbl_Sandog2;
                            if (!sandog_class.Delete())
                                throw new Exception();
                            #endregion

                            #region Link حذف کردن لینک صندوق با حساب مربوطه

                            // Removes this record's link row only when the procedure finds one;
                            // finding none is not an error.
                            dtSearch = Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_Serch_Select_Srfsl", "Select1", 0, Global_ID_tbl_SalMaly, "where Type_tbl=N'tbl_Sandog' and ID_tbl=" + ID_tbl_Sandog2.ToString(), "frmSandog");
                            if (dtSearch.Rows.Count > 0)
                            {
                                link_tabage_class._ID_tbl = ID_tbl_Sandog2;
                                link_tabage_class._Type_tbl = "tbl_Sandog";
                                link_tabage_class.Delete_BY_ID_Type_tbl_Taransaction();
                            }
                            #endregion

                            #region Commit
                            // Committed and nulled so the catch below cannot roll back finished
                            // work.
                            objTrans.Commit();
                            objTrans.Dispose();
                            objTrans = null;
                            #endregion

                            // The row is removed from the grid at once; Clear_TextBoxes then
                            // rebinds the grid from the database.
                            DataGridViewRow selectedRow = dgSandog.Rows[dgSandog.CurrentRow.Index];
                            dgSandog.Rows.Remove(selectedRow);

                            Clear_TextBoxes();
                            Determin_Last_Code_Sandog();
                            GlobalVars.Update_Action = "ok";
                        }
                    }
                }
                #endregion
                #region Edit
                //Edit ویرایش کردن اطلاعات سطر در دیتا گرید ویو
                else
                {
                    where = "where ID_tbl_Sandog=" + int.Parse(dgSandog["ID_tbl_Sandog", dgSandog.CurrentRow.Index].Value.ToString()).ToString();
                    // Edit branch: loads the full record into dtOld_Sandog, which btnSave_Click
                    // later compares against. ID zero is passed and the record is picked by the
                    // where text.
                    dtOld_Sandog = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Sandog", "Select1", 0, Global_ID_tbl_SalMaly, where, "frmSandog");

                    txtCode_Hesab_Sarfasl_Tafsil_Sandog.Text = dtOld_Sandog.Rows[0]["Code_Hesab_Sarfasl_Tafsil_Sandog"].ToString();
                    txtName_Sandog.Text = dtOld_Sandog.Rows[0]["Name_Sandog"].ToString();
                    chkAlw_To_Mnus.Checked = bool.Parse(dtOld_Sandog.Rows[0]["Alw_To_Mnus"].ToString());
                    txtMojodi_AvalDore_Sandog.Text = dtOld_Sandog.Rows[0]["Aval_Mnd"].ToString();
                    TDate_Create_Sandog.Text = dtOld_Sandog.Rows[0]["DateCreate_Sandog"].ToString();

                    if (bool.Parse(dtOld_Sandog.Rows[0]["State"].ToString()))
                    {
                        rdoActive.Checked = true;
                        rdoPassive.Checked = false;
                    }
                    else
                    {
                        rdoActive.Checked = false;
                        rdoPassive.Checked = true;
                    }
                    //مقدار دهی کردن متغیر مورد نظر جهت استفاده در دگمه ی ثبت ویرایش
                    ID_tbl_Sandog1 = ID_tbl_Sandog2;

                    // The grid and search box are locked so the current row stays the edit target
                    // until Clear_TextBoxes unlocks them after a save or cancel.
                    dgSandog.Enabled = false;
                    TSearch_Name_Sandog.ReadOnly = true;
                }
                #endregion
            }
            catch (Exception ex)
            {
                //برای لغو کردن مواردی که از قبل سیو نموده ایم
                if (objTrans != null)
                {
                    // Rolls back only while a transaction is still open; after the commit above
                    // objTrans is null.
                    objTrans.Rollback();
                    objTrans.Dispose();
                    objTrans = null;
                }
                ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                  MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
            finally
            {
                // This handler closes con, while btnSave_Click closes con1.
                con.Close();
            }
        }

        /// <summary>
        /// Runs for every cell drawn. It writes the 1-based row number into column 0, so the row at
        /// index 2 shows 3, and formats the Aval_Mnd, J_D_To_Sndg, J_P_Frm_Sndg and Mnd cells as
        /// doubles with thousands separators and no decimals: 1234567.8 is shown as 1,234,568. Null
        /// or empty values are left as they are.
        /// </summary>
        private void dgSandog_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            dgSandog.Rows[e.RowIndex].Cells[0].Value = (e.RowIndex + 1);
            //برای ستون های مبلغ زیر فرمت جدا کننده سه رقمی در سطر جاری ست شود
            if (e.ColumnIndex == dgSandog["Aval_Mnd", e.RowIndex].ColumnIndex || e.ColumnIndex == dgSandog["J_D_To_Sndg", e.RowIndex].ColumnIndex ||
                e.ColumnIndex == dgSandog["J_P_Frm_Sndg", e.RowIndex].ColumnIndex || e.ColumnIndex == dgSandog["Mnd", e.RowIndex].ColumnIndex)
                //این فرمت برای مواردی روی سطر جاری از گرید ست می شود که خود مقدار فیلد وجود داشته باشد
                if (e.Value != null && e.Value.ToString() != string.Empty)
                    e.Value = double.Parse(e.Value.ToString()).ToString("#,##0");
        }
        #endregion

        #region TextBox Event
        /// <summary>
        /// Filters the grid by name as the user types. Blank text reloads every record through
        /// Select_All; otherwise Select1 runs with a LIKE on Name_Sandog, with quotes doubled
        /// first, so typing a'b searches for %a''b%.
        /// </summary>
        private void TSearch_Name_Sandog_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (TSearch_Name_Sandog.Text.Trim() == "")
                {
                    dtSandog = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Sandog", "Select_All", 0, Global_ID_tbl_SalMaly, "", "frmSandog");
                }
                else
                {
                    where = "where Name_Sandog LIKE N'%" + TSearch_Name_Sandog.Text.Trim().Replace("'", "''") + "%'";
                    dtSandog = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Sandog", "Select1", 0, Global_ID_tbl_SalMaly, where, "frmSandog");
                }

                // After every rebind the buttons follow the same row-count rule as in
                // Clear_TextBoxes.
                dgSandog.DataSource = dtSandog;

                if (dtSandog.Rows.Count > 0)
                {
                    btnPrint_List.Enabled = true;
                    btnGardesh_Hesab.Enabled = true;
                    btnExport_Excel.Enabled = true;
                }
                else
                {
                    btnPrint_List.Enabled = false;
                    btnGardesh_Hesab.Enabled = false;
                    btnExport_Excel.Enabled = false;
                }

                #region Set_Permission
                DataRow User_Permission;

                // Permissions only disable, so they override the row-count result just above.
                User_Permission = userr_class.GetUserPermission("itmSandog_Save_Edit");
                if (User_Permission == null)
                    btnSave.Enabled = false;

                User_Permission = userr_class.GetUserPermission("itmSandog_Print");
                if (User_Permission == null)
                {
                    btnExport_Excel.Enabled = false;
                    btnPrint_List.Enabled = false;
                }

                User_Permission = userr_class.GetUserPermission("itmGardesh");
                if (User_Permission == null)
                    btnGardesh_Hesab.Enabled = false;

                #endregion
            }
            catch (Exception ex)
            {
                ShowMessage(0, ex.Message, "!خطا", "تایید", "بله", "انصراف",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Enter moves the focus from the name to Aval_Mnd, then to the date, then to btnSave.
        /// </summary>
        private void TName_Sandog_KeyDown(object sender, KeyEventArgs e)
        {
            //Enter رفتن به تکست باکس دیگر باکس با زدن
            if (e.KeyCode == Keys.Enter)
            {
                txtMojodi_AvalDore_Sandog.Focus();
            }
        }

        private void txtMojodi_AvalDore_Sandog_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                TDate_Create_Sandog.Focus();
            }
        }

        /// <summary>
        /// Enter on the date only focuses btnSave; the save itself still needs a click or Ctrl+S.
        /// </summary>
        private void TDate_Create_Sandog_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                btnSave.Focus();
            }
        }
        #endregion

        #region Tooltip Event
        /// <summary>
        /// Tooltips appear on hover; the shortcuts they name are handled in frmSandog_KeyDown.
        /// </summary>
        private void btnPrint_List_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("چاپ لیست صندوق Ctrl+P", btnPrint_List);
        }

        private void btnGardesh_Hesab_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("گردش حساب", btnGardesh_Hesab);
        }
        private void btnExport_Excel_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("خروجی اکسل لیست صندوق Ctrl+E", btnExport_Excel);
        }



        #endregion

        #region KeyButton Event
        /// <summary>
        /// The form has KeyPreview set, so these keys work whichever control has focus.
        /// ModifierKeys must equal Control alone, so Ctrl+Shift+S does nothing. Save, print and
        /// export are skipped while their buttons are disabled, which keeps the permission and
        /// row-count rules; Ctrl+N always resets, and Esc closes.
        /// </summary>
        private void frmSandog_KeyDown(object sender, KeyEventArgs e)
        {
            //Save ثبت فاکتور با زدن کلید ترکیبی
            if (ModifierKeys == Keys.Control && e.KeyCode == Keys.S && btnSave.Enabled)
                btnSave_Click(null, null);
            //Cancel بازگشت به حالت اولیه و جدید با زدن کلید ترکیبی
            if (ModifierKeys == Keys.Control && e.KeyCode == Keys.N)
                btnCancel_Click(null, null);
            //Print پرینت فاکتور جاری با زدن کلید ترکیبی
            if (ModifierKeys == Keys.Control && e.KeyCode == Keys.P && btnPrint_List.Enabled)
                btnPrint_List_Click(null, null);
            //Export_Excel تهیه خروجی اکسل با زدن کلید ترکیبی
            if (ModifierKeys == Keys.Control && e.KeyCode == Keys.E && btnExport_Excel.Enabled)
                btnExport_Excel_Click(null, null);

            //Esc برای بستن فرم جاری
            if (e.KeyCode == Keys.Escape)
                Close();
        }

        /// <summary>
        /// Releases the two tables the form keeps as fields when it closes.
        /// </summary>
        private void frmSandog_FormClosed(object sender, FormClosedEventArgs e)
        {
            dtSandog.Dispose();
            dtSearch.Dispose();
        }

        #endregion
    }
}
