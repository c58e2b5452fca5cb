/*
 * Form that records a quantity of finished product received from a production dispatch (a
 * tbl_Send_Tld row) into a chosen warehouse, and posts its cost. On load it fills the warehouse
 * list and proposes the next number. For an existing record, meaning a nonzero key passed to the
 * constructor, it also reloads that record. Picking a dispatch through the search dialog calls
 * Load_Send_Tolid_Info, which fills the dispatch panel and the materials grid and computes the
 * cost. Calculate_Fi_Masrafy_Kala rescales that cost whenever the received quantity changes.
 * btnSave_Click validates through Check_TextBoxs, then inside the DataAccessLayer.objTrans
 * transaction writes the record, a tbl_F_Aglm stock line, a tbl_S1 document, two balancing tbl_S2
 * lines, the attachments and a log. Check_After_Load locks the form for closed years and for dates
 * before a cost run or stocktake, and two string flags steer what FormClosing does.
 */
using ClassLayer.Amaliyat_Maly_Class;
using ClassLayer;
using ClassLayer.Factor;
using ClassLayer.Tolid;
using FarsiMessageBox;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DataLayer;
using ClassLayer.Amaliyat_Paye;
using EvlaLix.AmaliyatKala_Anbar;
using EvlaLix.Amaliyat_Maly;
using EvlaLix.Search_Select;

namespace EvlaLix.Tolid
{
    public partial class frmDaryaft_Tld : Form
    {
        /// <summary>
        /// The argument selects the mode. A value of 0 opens an empty form for a new record; any
        /// other value is the tbl_Daryaft_Tld key that frmDaryaft_Tld_Load reads back and puts into
        /// edit mode.
        /// </summary>
        public frmDaryaft_Tld(long ID_tbl_Daryaft_Tld11)
        {
            // The key is stored in the field that the Load handler and every save step read, so it
            // has to be in place before the form is shown.
            ID_tbl_Daryaft_Tld1 = ID_tbl_Daryaft_Tld11;
            InitializeComponent();
        }

        #region GLOBAL VAR

        /// <summary>
        /// Key of the record being edited, with 0 meaning it is not stored yet. btnSave_Click sets
        /// it from the freshly inserted row, which switches later saves, Check_After_Load and
        /// FormClosing to edit behaviour. The catch block in btnSave_Click puts it back to 0 when a
        /// first insert fails.
        /// </summary>
        long ID_tbl_Daryaft_Tld1;

        /// <summary>
        /// Record class for tbl_Daryaft_Tld. Its underscore properties are filled right before each
        /// Insert, Update or Update_LastUp call, and its select method runs most of the ad hoc
        /// validation queries.
        /// </summary>
        tbl_Daryaft_Tld_Class Daryaft_class = new tbl_Daryaft_Tld_Class();
        /// <summary>
        /// Used only to stamp the last-update date and time on the chosen dispatch during an
        /// insert.
        /// </summary>
        tbl_Send_Tld_Class Send_class = new tbl_Send_Tld_Class();
        /// <summary>
        /// Attachment writer. It inserts each row of the global attachment table, and in edit mode
        /// it first deletes the stored files for this record.
        /// </summary>
        tbl_Files_F_Class files_F_class = new tbl_Files_F_Class();
        /// <summary>
        /// Writes the product's stock line for this record (Type_tbl_F tbl_Daryaft_Tld). It also
        /// runs the select that reads the material lines stored for the dispatch.
        /// </summary>
        tbl_F_Aglm_Class Aglam_Factor_class = new tbl_F_Aglm_Class();
        /// <summary>
        /// Accounting document header class. It is also the object used for the number, sequence
        /// and date-limit queries.
        /// </summary>
        tbl_S1_Class s1_class = new tbl_S1_Class();
        /// <summary>
        /// Accounting document line class. It inserts the debit and credit lines and deletes the
        /// old lines on edit.
        /// </summary>
        tbl_S2_Class s2_class = new tbl_S2_Class();
        /// <summary>
        /// Writes one log entry per successful save.
        /// </summary>
        tbl_Log_Class log_class = new tbl_Log_Class();
        /// <summary>
        /// Shamsi date helper. It turns the current date into the form's date text and validates
        /// and compares the "####/##/##" strings used in the checks.
        /// </summary>
        ShamsiDate tarikh_shamsi = new ShamsiDate();

        /// <summary>
        /// Result of Send_Tld_In_frmDaryaft for the chosen dispatch. Row 0 supplies the header
        /// fields, and the whole table is the grid's data source, one row per material.
        /// </summary>
        DataTable dtOld_Send_Tolid = new DataTable();
        /// <summary>
        /// The saved tbl_Daryaft_Tld row in edit mode. Row 0 is the baseline that the edit path
        /// compares against: old warehouse, old date, old quantity and the S1 key. It stays empty
        /// for a new record, and the catch in btnSave_Click uses that to tell a failed insert from
        /// a failed edit.
        /// </summary>
        DataTable dtOld_Daryaft_Tolid = new DataTable();
        /// <summary>
        /// Snapshot returned by Select_Last_Up when the record was loaded. Check_TextBoxs passes it
        /// to Chek_AllReady_Updated and closes the form when that call returns false.
        /// </summary>
        DataTable dt_Old_Update = new DataTable();
        /// <summary>
        /// Rows of the record's accounting document from Select_S11. Row 0 supplies Vazyat_S1 for
        /// the lock check. The edit path deletes each row whose Created_By_Tb_N_S2 is
        /// tbl_Daryaft_Tld before posting the new lines.
        /// </summary>
        DataTable dt_Old_S = new DataTable();
        /// <summary>
        /// Source for cmbAnbar, holding Name_Anbar and ID_tbl_Anbar for every warehouse.
        /// </summary>
        DataTable dtAnbar = new DataTable();
        /// <summary>
        /// Scratch table reassigned by most queries in the form. Each method reads it right after
        /// assigning it, so its contents carry no meaning from one call to the next.
        /// </summary>
        DataTable dtSearch = new DataTable();
        /// <summary>
        /// Opening figures of the product (Select_Last_Bah_Kala_From_Eftetahye). They are used when
        /// no earlier running balance exists.
        /// </summary>
        DataTable dtSearch1 = new DataTable();
        /// <summary>
        /// Production settings row (Sett_Tld), read at save time. It supplies the account that
        /// receives the credit line and the two keys that must be configured.
        /// </summary>
        DataTable dtSetting_Hesab = new DataTable();

        /// <summary>
        /// tbl_S1 key of this record's accounting document. It is read from the saved record on
        /// load and drawn from the sequence on insert. btnSanad uses it, and so do the header
        /// update and line posting in edit mode.
        /// </summary>
        long Variable_ID_tbl_S1 = 0;

        //For calccalculate price of sodor
        double Mablagh_Bahaye_Tamam_Shode = 0;

        /// <summary>
        /// Save outcome flag. Only the value "Not_Saved" is tested, and it is set when validation
        /// or a save fails. FormClosing prompts only in that case, so a form that was opened and
        /// left unchanged closes without asking.
        /// </summary>
        string Save_Final_Factor = "Is_Saved";
        /// <summary>
        /// Only the value "Close_Without_Update" is tested. It is set when the record is locked or
        /// must close after a failed edit check, and it makes FormClosing skip its save prompt.
        /// </summary>
        string Close_This_Page_Without_Update = "Close_With_Update";

        #endregion GLOBAL VAR

        /// <summary>
        /// Shows the current user and today's Shamsi date as defaults, then in edit mode overwrites
        /// them from the saved record. Check_After_Load runs last in both modes, so its locks apply
        /// to the final state of the controls. Any exception, such as the record no longer
        /// existing, is shown in a message and the form stays open.
        /// </summary>
        private void frmDaryaft_Tld_Load(object Daryafter, EventArgs e)
        {
            try
            {
                // The first row of the permission table is the logged-in user.
                txtUsername.Text = GlobalVars.dtPermissionUser.Rows[0]["Username"].ToString();

                txtDt_Daryaft_Tld.Text = tarikh_shamsi.miladi_to_shamsi(System.DateTime.Now);
                // The creation stamp is shown as the Shamsi date, an underscore, and the time in
                // HH:mm:ss.
                txtDate_Create.Text = tarikh_shamsi.miladi_to_shamsi(System.DateTime.Now) + "_" + System.DateTime.Now.ToString("HH:mm:ss");

                // Warehouses are bound before a record is loaded so that cmbAnbar.SelectedValue
                // can be set to a stored key afterwards. Create_Number proposes a number even in
                // edit mode, and the saved number then replaces it.
                Load_Cmb_Anbar();
                Create_Number();

                // Grid columns come from the designer with DataPropertyName set. Turning auto
                // generation off stops the binding of dtOld_Send_Tolid from adding a column for
                // every other field in that result.
                dg.AutoGenerateColumns = false;

                ((DataGridView)dg).AutoGenerateColumns = false;

                // Edit mode: all saved state is reloaded here, and the order of the steps matters,
                // as noted below.
                if (ID_tbl_Daryaft_Tld1 != 0)
                {
                    // Wait cursor during the several database round trips. It is reset after
                    // Check_After_Load and in the catch.
                    this.Cursor = Cursors.WaitCursor;

                    // The appended where text narrows the list to this record, and every Rows[0]
                    // access below expects that row. If the record was deleted, the index error
                    // ends in the catch message.
                    dtOld_Daryaft_Tolid = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Daryaft_Tld", "List_Daryaft_Tld",
                        ID_tbl_Daryaft_Tld1, GlobalVars.Global_ID_tbl_SalMaly, " and tbl_Daryaft_Tld.ID_tbl_Daryaft_Tld=" + ID_tbl_Daryaft_Tld1.ToString(), "frmDaryaft_Tld");

                    // Taken now so that a save can detect whether someone else updated the record
                    // after this form loaded it.
                    dt_Old_Update = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_Daryaft_Tld1,
                        GlobalVars.Global_ID_tbl_SalMaly, "tbl_Daryaft_Tld", "frmDaryaft_Tld");

                    // Number, date and description come straight from the saved row. The date
                    // string must match the "####/##/##" mask to show correctly.
                    txtNumber_Daryaft_Tld.Text = dtOld_Daryaft_Tolid.Rows[0]["Number_Daryaft_Tld"].ToString();
                    txtDt_Daryaft_Tld.Text = dtOld_Daryaft_Tolid.Rows[0]["Dt_Daryaft_Tld"].ToString();
                    txtDc_Daryaft_Tld.Text = dtOld_Daryaft_Tolid.Rows[0]["Dc_Daryaft_Tld"].ToString();

                    // The creator's name and creation stamp replace the current user and time
                    // shown as defaults above.
                    txtUsername.Text = dtOld_Daryaft_Tolid.Rows[0]["Username"].ToString();
                    txtDate_Create.Text = dtOld_Daryaft_Tolid.Rows[0]["Dt_C_Daryaft_Tld"].ToString() + "_" + dtOld_Daryaft_Tolid.Rows[0]["Tm_C_Daryaft_Tld"].ToString();

                    // Shows the document key. Variable_ID_tbl_S1 is parsed from the same column a
                    // few lines below.
                    txtID_tbl_S1.Text = dtOld_Daryaft_Tolid.Rows[0]["ID_tbl_S1"].ToString();
                    // The dispatch key must be in txtID_tbl_Send_Tld before Load_Send_Tolid_Info
                    // runs, because that method reads the key from this box to query the dispatch.
                    txtID_tbl_Send_Tld.Text = dtOld_Daryaft_Tolid.Rows[0]["ID_tbl_Send_Tld"].ToString();
                    // This also sets txtTedad_Daryaft_Tld to the full dispatch quantity and
                    // cmbAnbar to the dispatch warehouse. Both are overwritten below with the
                    // saved values.
                    Load_Send_Tolid_Info();

                    // The saved warehouse replaces the dispatch warehouse that
                    // Load_Send_Tolid_Info selected.
                    cmbAnbar.SelectedValue = dtOld_Daryaft_Tolid.Rows[0]["ID_tbl_Anbar"];

                    // A non-numeric or empty ID_tbl_S1 throws here and stops the load in the
                    // catch.
                    Variable_ID_tbl_S1 = Int64.Parse(dtOld_Daryaft_Tolid.Rows[0]["ID_tbl_S1"].ToString());
                    // The document rows are loaded now because Check_After_Load reads Vazyat_S1
                    // from them and the edit save deletes some of them.
                    dt_Old_S = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Select_S11", Variable_ID_tbl_S1,
                             GlobalVars.Global_ID_tbl_SalMaly, "", "frmDaryaft_Tld");

                    #region Attached Files

                    // The attachment table is global. It is replaced with a fresh six-column table
                    // for this record, so the save loops can read Desc_Files_F, Extention_Files_F
                    // and Byte_Files_F by name.
                    GlobalVars.dtPeyvast_Factors = null;

                    GlobalVars.dtPeyvast_Factors = new DataTable();
                    GlobalVars.dtPeyvast_Factors.Columns.Add("Desc_Files_F", typeof(string));
                    GlobalVars.dtPeyvast_Factors.Columns.Add("Extention_Files_F", typeof(string));
                    GlobalVars.dtPeyvast_Factors.Columns.Add("Byte_Files_F", typeof(byte[]));
                    GlobalVars.dtPeyvast_Factors.Columns.Add("ID_tbl_Files_F", typeof(string));
                    GlobalVars.dtPeyvast_Factors.Columns.Add("ExistFile", typeof(string));
                    GlobalVars.dtPeyvast_Factors.Columns.Add("Path_Files_F", typeof(string));

                    // Files stored for this record, loaded in full including their bytes.
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Daryaft_Tld", "Load_Files_Daryaft_Tld", ID_tbl_Daryaft_Tld1, GlobalVars.Global_ID_tbl_SalMaly, "", "frmDaryaft_Tld");
                    DataRow newRow;
                    // Each row is added empty and then filled by index i. That works because the
                    // table starts empty, so row i of both tables is the same file. ExistFile gets
                    // "Yes" and Path_Files_F gets an empty string.
                    for (int i = 0; i < dtSearch.Rows.Count; i++)
                    {
                        newRow = GlobalVars.dtPeyvast_Factors.NewRow();
                        GlobalVars.dtPeyvast_Factors.Rows.Add(newRow);
                        GlobalVars.dtPeyvast_Factors.Rows[i][0] = dtSearch.Rows[i]["Desc_Files_F"].ToString();
                        GlobalVars.dtPeyvast_Factors.Rows[i][1] = dtSearch.Rows[i]["Extention_Files_F"].ToString();
                        GlobalVars.dtPeyvast_Factors.Rows[i][2] = (byte[])dtSearch.Rows[i]["Byte_Files_F"];
                        GlobalVars.dtPeyvast_Factors.Rows[i][3] = dtSearch.Rows[i]["ID_tbl_Files_F"].ToString();
                        GlobalVars.dtPeyvast_Factors.Rows[i][4] = "Yes";
                        GlobalVars.dtPeyvast_Factors.Rows[i][5] = "";
                    }

                    #endregion Attached Files

                    // Restores the saved received quantity after Load_Send_Tolid_Info replaced it
                    // with the dispatch quantity. The grid amounts and unit cost are then
                    // recomputed for that quantity. In the other order the shown cost would be for
                    // the whole dispatch.
                    txtTedad_Daryaft_Tld.Text = dtOld_Daryaft_Tolid.Rows[0]["Tedad_Daryaft_Tld"].ToString();
                    Calculate_Fi_Masrafy_Kala();
                }

                // Runs in both modes. For a new record only the fiscal-year checks and the
                // permission check apply.
                Check_After_Load();
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                // The cursor is restored before the message, because the try block may have
                // switched to the wait cursor.
                this.Cursor = Cursors.Default;
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Refreshes the saved-state tables after a successful save. It reloads the record row, the
        /// update snapshot, the S1 key and document rows, and the attachment table, so the next
        /// save compares against what was just written. Unlike the Load handler it leaves the
        /// visible fields as they are.
        /// </summary>
        private void Load_Dt()
        {
            try
            {
                // After an insert this is the first time the new record is read.
                // ID_tbl_Daryaft_Tld1 was set inside btnSave_Click.
                dtOld_Daryaft_Tolid = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Daryaft_Tld", "List_Daryaft_Tld",
                    ID_tbl_Daryaft_Tld1, GlobalVars.Global_ID_tbl_SalMaly, " and tbl_Daryaft_Tld.ID_tbl_Daryaft_Tld=" + ID_tbl_Daryaft_Tld1.ToString(), "frmDaryaft_Tld");

                // A fresh snapshot, so that this form's own save does not count as someone else's
                // update on the next check.
                dt_Old_Update = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_Daryaft_Tld1,
                     GlobalVars.Global_ID_tbl_SalMaly, "tbl_Daryaft_Tld", "frmDaryaft_Tld");

                // After an insert this picks up the key written by Update_ID_tbl_S1_Taransaction,
                // so the next save updates that document instead of creating one.
                Variable_ID_tbl_S1 = Int64.Parse(dtOld_Daryaft_Tolid.Rows[0]["ID_tbl_S1"].ToString());
                dt_Old_S = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Select_S11", Variable_ID_tbl_S1,
                         GlobalVars.Global_ID_tbl_SalMaly, "", "frmDaryaft_Tld");

                #region Attached Files

                // The attachment table is rebuilt the same way as in the Load handler, now holding
                // the files as stored. The next edit save deletes and re-inserts exactly these
                // rows.
                GlobalVars.dtPeyvast_Factors = null;

                GlobalVars.dtPeyvast_Factors = new DataTable();
                GlobalVars.dtPeyvast_Factors.Columns.Add("Desc_Files_F", typeof(string));
                GlobalVars.dtPeyvast_Factors.Columns.Add("Extention_Files_F", typeof(string));
                GlobalVars.dtPeyvast_Factors.Columns.Add("Byte_Files_F", typeof(byte[]));
                GlobalVars.dtPeyvast_Factors.Columns.Add("ID_tbl_Files_F", typeof(string));
                GlobalVars.dtPeyvast_Factors.Columns.Add("ExistFile", typeof(string));
                GlobalVars.dtPeyvast_Factors.Columns.Add("Path_Files_F", typeof(string));

                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Daryaft_Tld", "Load_Files_Daryaft_Tld", ID_tbl_Daryaft_Tld1, GlobalVars.Global_ID_tbl_SalMaly, "", "frmDaryaft_Tld");
                DataRow newRow;
                for (int i = 0; i < dtSearch.Rows.Count; i++)
                {
                    newRow = GlobalVars.dtPeyvast_Factors.NewRow();
                    GlobalVars.dtPeyvast_Factors.Rows.Add(newRow);
                    GlobalVars.dtPeyvast_Factors.Rows[i][0] = dtSearch.Rows[i]["Desc_Files_F"].ToString();
                    GlobalVars.dtPeyvast_Factors.Rows[i][1] = dtSearch.Rows[i]["Extention_Files_F"].ToString();
                    GlobalVars.dtPeyvast_Factors.Rows[i][2] = (byte[])dtSearch.Rows[i]["Byte_Files_F"];
                    GlobalVars.dtPeyvast_Factors.Rows[i][3] = dtSearch.Rows[i]["ID_tbl_Files_F"].ToString();
                    GlobalVars.dtPeyvast_Factors.Rows[i][4] = "Yes";
                    GlobalVars.dtPeyvast_Factors.Rows[i][5] = "";
                }

                #endregion Attached Files

                // Re-applies the locks. In edit mode this can now also trip on the document status
                // or on the date checks.
                Check_After_Load();
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Decides whether the record may be changed, and disables the input controls and the save
        /// and attachment buttons when it may not. The checks run in order and stop at the first
        /// hit. First come documents of type Ekhtetamye, then Bastan_HesabHaye_Sod_Zyany in the
        /// fiscal year. For a saved record the document status, the last tbl_ReC_Bah End_Date and
        /// the last stocktake date follow. It returns false on a lock or an error. A missing save
        /// permission disables saving but still returns true.
        /// </summary>
        private bool Check_After_Load()
        {
            try
            {
                // Any document of type Ekhtetamye in the current fiscal year counts as a lock,
                // whatever its date.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmDaryaft");
                if (dtSearch.Rows.Count > 0)
                {
                    // The same group of controls is disabled in each lock branch: dispatch picker,
                    // warehouse, date, description, save and attachments.
                    cmbNumber_Send_Tld.Enabled = false;
                    cmbAnbar.Enabled = false;
                    txtDt_Daryaft_Tld.Enabled = false;
                    txtDc_Daryaft_Tld.Enabled = false;

                    btnSave.Enabled = false;
                    btnPeyvast.Enabled = false;

                    // Marking the state as saved and closing without update lets the user leave a
                    // locked form without being offered a save.
                    Save_Final_Factor = "Is_Saved";
                    Close_This_Page_Without_Update = "Close_Without_Update";
                    MsgBox.ShowMessage(0, "سال مالی بسته شده است.", "!هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                    return false;
                }


                // Second closing check, for documents of type Bastan_HesabHaye_Sod_Zyany. It is
                // handled exactly like the one above.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmDaryaft");
                if (dtSearch.Rows.Count > 0)
                {
                    cmbNumber_Send_Tld.Enabled = false;
                    cmbAnbar.Enabled = false;
                    txtDt_Daryaft_Tld.Enabled = false;
                    txtDc_Daryaft_Tld.Enabled = false;

                    btnSave.Enabled = false;
                    btnPeyvast.Enabled = false;

                    Save_Final_Factor = "Is_Saved";
                    Close_This_Page_Without_Update = "Close_Without_Update";
                    MsgBox.ShowMessage(0, "عملیات بستن حساب های سود و زیانی صورت گرفته است.", "!هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                    return false;
                }

                // The checks below need the saved record, dt_Old_S and dtOld_Daryaft_Tolid, which
                // only exist in edit mode.
                if (ID_tbl_Daryaft_Tld1 != 0)
                {
                    // A stored record cannot be moved to another dispatch, so the picker stays
                    // disabled even when the other fields are editable.
                    cmbNumber_Send_Tld.Enabled = false;
                    // dt_Old_S must hold at least one row here; in edit mode it is filled during
                    // Load before this call. The status value دائم locks the record, and the
                    // insert path writes موقت.
                    if (dt_Old_S.Rows[0]["Vazyat_S1"].ToString() == "دائم")
                    {
                        cmbNumber_Send_Tld.Enabled = false;
                        cmbAnbar.Enabled = false;
                        txtDt_Daryaft_Tld.Enabled = false;
                        txtDc_Daryaft_Tld.Enabled = false;

                        btnSave.Enabled = false;
                        btnPeyvast.Enabled = false;

                        Save_Final_Factor = "Is_Saved";
                        Close_This_Page_Without_Update = "Close_Without_Update";
                        MsgBox.ShowMessage(0, ".سند دریافت از تولید دائمی شده است، امکان ویرایش وجود ندارد", "!هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                        return false;
                    }

                    // Only the newest tbl_ReC_Bah row of the fiscal year is used, taken first by
                    // ordering on its key descending.
                    dtSearch = s1_class.select("select End_Date from tbl_ReC_Bah where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() +
                        " order by ID_tbl_ReC_Bah desc");
                    if (dtSearch.Rows.Count > 0)
                    {
                        // When the comparison of the saved receive date with End_Date returns
                        // false, the record is locked. Check_TextBoxs applies the same test to the
                        // date typed in the form.
                        if (!tarikh_shamsi.Check_Date_IS_LowerEqual_Or_No(dtOld_Daryaft_Tolid.Rows[0]["Dt_Daryaft_Tld"].ToString(), dtSearch.Rows[0]["End_Date"].ToString()))
                        {
                            cmbNumber_Send_Tld.Enabled = false;
                            cmbAnbar.Enabled = false;
                            txtDt_Daryaft_Tld.Enabled = false;
                            txtDc_Daryaft_Tld.Enabled = false;

                            btnSave.Enabled = false;
                            btnPeyvast.Enabled = false;

                            Save_Final_Factor = "Is_Saved";
                            Close_This_Page_Without_Update = "Close_Without_Update";
                            MsgBox.ShowMessage(0, "دریافت از تولید قبل از محاسبه بهای تمام شده ایجاد شده، امکان ویرایش وجود ندارد.", "!هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                            return false;
                        }
                    }

                    // Latest tbl_Anb_G row that produced an adjustment document, meaning either of
                    // its S1 keys is nonzero. The query has no fiscal-year filter.
                    dtSearch = s1_class.select("select top(1) Dt from tbl_Anb_G where ID_tbl_S1_Kasr!=0 or ID_tbl_S1_Ezafi!=0 order by ID_tbl_Anb_G desc");
                    if (dtSearch.Rows.Count > 0)
                    {
                        if (!tarikh_shamsi.Check_Date_IS_LowerEqual_Or_No(dtOld_Daryaft_Tolid.Rows[0]["Dt_Daryaft_Tld"].ToString(), dtSearch.Rows[0]["Dt"].ToString()))
                        {
                            cmbNumber_Send_Tld.Enabled = false;
                            cmbAnbar.Enabled = false;
                            txtDt_Daryaft_Tld.Enabled = false;
                            txtDc_Daryaft_Tld.Enabled = false;

                            btnSave.Enabled = false;
                            btnPeyvast.Enabled = false;

                            Save_Final_Factor = "Is_Saved";
                            Close_This_Page_Without_Update = "Close_Without_Update";
                            MsgBox.ShowMessage(0, "دریافت از تولید قبل از آخرین انبار گردانی ایجاد شده، امکان ویرایش وجود ندارد.", "!هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                            return false;
                        }
                    }
                }

                // The permission is looked up by its menu key. A null row means the user may view
                // but not save, so only the picker, save and attachment controls are disabled and
                // the method still returns true.
                DataRow dr = GlobalVars.userr_class.GetUserPermission("itmDaryaft_Tld_Save_Edit");
                if (dr == null)
                {
                    cmbNumber_Send_Tld.Enabled = false;
                    btnSave.Enabled = false;
                    btnPeyvast.Enabled = false;
                }
                // true means no lock was found. Check_TextBoxs treats it as permission to
                // continue.
                return true;
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // An error counts as a lock, so Check_TextBoxs refuses the save.
                return false;
            }
        }

        /// <summary>
        /// Proposes the next number as the fiscal year's highest plus one; for example, a Last_Num
        /// of 41 gives 42. An empty result or empty value gives 1. Check_TextBoxs calls it again
        /// when the proposed number has already been taken by another insert.
        /// </summary>
        private void Create_Number()
        {
            try
            {
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Daryaft_Tld", "Last_Num_Daryaft", 0, GlobalVars.Global_ID_tbl_SalMaly, "", "frmDaryaft_Tld");
                // Parsed as Int32, so a stored number above that range throws and only the catch
                // message is shown.
                if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Last_Num"].ToString() != "")
                    txtNumber_Daryaft_Tld.Text = (Int32.Parse(dtSearch.Rows[0]["Last_Num"].ToString()) + 1).ToString();
                else
                    txtNumber_Daryaft_Tld.Text = "1";
                // Focus goes to the number box, which is read-only in the designer, so the number
                // cannot be typed over.
                txtNumber_Daryaft_Tld.Focus();
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Binds every tbl_Anbar row to the combo, showing Name_Anbar and returning ID_tbl_Anbar as
        /// SelectedValue. The first warehouse is preselected so that SelectedValue has a value
        /// whenever at least one warehouse exists.
        /// </summary>
        private void Load_Cmb_Anbar()
        {
            try
            {
                dtAnbar = Daryaft_class.select("SELECT Name_Anbar,ID_tbl_Anbar from tbl_Anbar");
                cmbAnbar.DataSource = dtAnbar;
                cmbAnbar.DisplayMember = "Name_Anbar";
                cmbAnbar.ValueMember = "ID_tbl_Anbar";
                if (dtAnbar.Rows.Count > 0)
                    cmbAnbar.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Fills the dispatch panel and the materials grid for the key in txtID_tbl_Send_Tld and
        /// computes the full-dispatch cost. That cost is the material amounts from the dispatch's
        /// own tbl_F_Aglm lines, plus wage and overhead per unit times the dispatch quantity. It
        /// also sets the received quantity to the whole dispatch quantity and the warehouse to the
        /// dispatch warehouse, and callers may override both. A missing dispatch or a bad value
        /// ends in the catch with the fields partly filled.
        /// </summary>
        private void Load_Send_Tolid_Info()
        {
            try
            {
                // The old binding is detached and the rows cleared before reloading, so the grid
                // never mixes rows from two dispatches.
                dtOld_Send_Tolid.Dispose();
                ((DataGridView)dg).DataSource = null;
                ((DataGridView)dg).Rows.Clear();

                // Clears the panel so that a failed query below does not leave the previous
                // dispatch's values showing.
                cmbNumber_Send_Tld.Text = "";
                txtName_Khat_Tld.Text = "";
                txtName_Formol_Tld.Text = "";
                txtNumber_Formol_Tld.Text = "";
                txtMblg_Dastmozd_Tld.Text = "";
                txtID_tbl_Kala_Product.Text = "";
                txtName_Kala_Product.Text = "";
                txtCode_Kala_Product.Text = "";
                txtTedad_Formol_Tld.Text = "";
                txtName_Anbar_Product.Text = "";

                // Throws a format error if txtID_tbl_Send_Tld is empty, so callers set the key
                // first. Rows[0] below requires that the dispatch exists.
                dtOld_Send_Tolid = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Formol_Tld", "Send_Tld_In_frmDaryaft", Int64.Parse(txtID_tbl_Send_Tld.Text), GlobalVars.Global_ID_tbl_SalMaly, "", "frmDaryaft_Tld");
                cmbNumber_Send_Tld.Text = dtOld_Send_Tolid.Rows[0]["Number_Send_Tld"].ToString();
                txtName_Khat_Tld.Text = dtOld_Send_Tolid.Rows[0]["Name_Khat_Tld"].ToString();
                // The hidden formula key is filled here, although none of the shown steps reads it
                // back.
                txtID_tbl_Formol_Tld.Text = dtOld_Send_Tolid.Rows[0]["ID_tbl_Formol_Tld"].ToString();
                txtName_Formol_Tld.Text = dtOld_Send_Tolid.Rows[0]["Name_Formol_Tld"].ToString();
                txtNumber_Formol_Tld.Text = dtOld_Send_Tolid.Rows[0]["Number_Formol_Tld"].ToString();
                txtTedad_Formol_Tld.Text = dtOld_Send_Tolid.Rows[0]["Tedad_Formol_Tld"].ToString();
                txtMablag_Sarbar.Text = dtOld_Send_Tolid.Rows[0]["Mablag_Sarbar"].ToString();
                txtMblg_Dastmozd_Tld.Text = dtOld_Send_Tolid.Rows[0]["Mblg_Dastmozd_Tld"].ToString();
                txtName_Anbar_Mavad.Text = dtOld_Send_Tolid.Rows[0]["Name_Anbar_Mavad"].ToString();
                txtID_tbl_Kala_Product.Text = dtOld_Send_Tolid.Rows[0]["ID_tbl_Kala"].ToString();
                txtName_Kala_Product.Text = dtOld_Send_Tolid.Rows[0]["Name_Kala"].ToString();
                txtCode_Kala_Product.Text = dtOld_Send_Tolid.Rows[0]["Code_Kala"].ToString();
                // Both quantity boxes get Tedad_Send_Tld. The receive box starts at the full
                // dispatch quantity, and the send box keeps the reference used for scaling and for
                // the quantity limits.
                txtTedad_Daryaft_Tld.Text = dtOld_Send_Tolid.Rows[0]["Tedad_Send_Tld"].ToString();
                txtTedad_Send_Tld.Text = dtOld_Send_Tolid.Rows[0]["Tedad_Send_Tld"].ToString();
                txtName_Anbar_Product.Text = dtOld_Send_Tolid.Rows[0]["Name_Anbar"].ToString();
                // Proposes the dispatch's warehouse as the product warehouse. In edit mode the
                // Load handler replaces it with the saved one.
                cmbAnbar.SelectedValue = dtOld_Send_Tolid.Rows[0]["ID_tbl_Anbar"];

                ((DataGridView)dg).DataSource = dtOld_Send_Tolid;
                // Runs after binding because it reads ID_tbl_Kala_Mavad and ID_tbl_Anbar_Mavad
                // from the bound rows and writes Mnd_Kala into them.
                Load_Mnd_Kala();

                // Material lines stored for this dispatch, with Tedad*Mnd_Fi as each line's
                // amount. They are ordered by ID_tbl_F_Aglm and row i here is written into grid
                // row i, so both result sets must list the materials in the same order.
                dtSearch = Aglam_Factor_class.select("select Mnd_Fi,Tedad*Mnd_Fi as Mablagh_Koll,ID_tbl_Kala,Tedad,V_Asl,V_Fare " +
    @"from tbl_F_Aglm where Type_tbl_F=N'tbl_Send_Tld'AND ID_tbl_F=" + Int64.Parse(txtID_tbl_Send_Tld.Text).ToString() + " order by ID_tbl_F_Aglm");
                // The total is reset because it is a field that keeps the last computed value
                // between calls.
                Mablagh_Bahaye_Tamam_Shode = 0;
                for (int i = 0; i < dtSearch.Rows.Count; i++)
                {
                    ((DataGridView)dg)["V_Asl", i].Value = dtSearch.Rows[i]["V_Asl"].ToString();
                    ((DataGridView)dg)["V_Fare", i].Value = dtSearch.Rows[i]["V_Fare"].ToString();
                    ((DataGridView)dg)["Tedad", i].Value = dtSearch.Rows[i]["Tedad"].ToString();
                    ((DataGridView)dg)["Fi", i].Value = dtSearch.Rows[i]["Mnd_Fi"].ToString();

                    ((DataGridView)dg)["Mablagh_Koll", i].Value = dtSearch.Rows[i]["Mablagh_Koll"].ToString();

                    ((DataGridView)dg)["ID_tbl_Kala_Mavad", i].Value = dtSearch.Rows[i]["ID_tbl_Kala"].ToString();
                    ((DataGridView)dg)["ID_tbl_Kala_Replace", i].Value = dtSearch.Rows[i]["ID_tbl_Kala"].ToString();

                    // Running sum of the material amounts. A Trim is enough because the cell holds
                    // the raw string from the query. CellFormatting changes only what is
                    // displayed, not the cell value.
                    Mablagh_Bahaye_Tamam_Shode = Mablagh_Bahaye_Tamam_Shode + Double.Parse(((DataGridView)dg)["Mablagh_Koll", i].Value.ToString().Trim());
                }
                //compute price of sodor
                Mablagh_Bahaye_Tamam_Shode = Math.Round(Mablagh_Bahaye_Tamam_Shode + (Double.Parse(txtMblg_Dastmozd_Tld.Text.Replace(",", "")) *
                    Double.Parse(txtTedad_Send_Tld.Text))
                    + (Double.Parse(txtMablag_Sarbar.Text.Replace(",", "")) * Double.Parse(txtTedad_Send_Tld.Text)));


                // Unit cost is the rounded total divided by the dispatch quantity. For example,
                // materials of 1,000,000, wage 2,000 and overhead 500 per unit, and a quantity of
                // 100 give 1,000,000 + 200,000 + 50,000 = 1,250,000 and a unit cost of 12,500.
                // Commas are stripped from the wage and overhead boxes because they display
                // thousand separators; the quantity box does not.
                txtFi.Text = Math.Round(Mablagh_Bahaye_Tamam_Shode / Double.Parse(txtTedad_Send_Tld.Text)).ToString();

                // When Trns_F_Old is true, the computed figures are replaced by the stored
                // Mbg_Old_Bah unit price times the dispatch quantity; for example, 9,000 × 100
                // gives 900,000, and txtFi shows 9,000.
                if (Convert.ToBoolean(dtOld_Send_Tolid.Rows[0]["Trns_F_Old"].ToString()) == true)
                {
                    Mablagh_Bahaye_Tamam_Shode = Double.Parse(dtOld_Send_Tolid.Rows[0]["Mbg_Old_Bah"].ToString()) * Double.Parse(txtTedad_Send_Tld.Text);
                    txtFi.Text = dtOld_Send_Tolid.Rows[0]["Mbg_Old_Bah"].ToString();
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Space is the only key that acts: it opens the dispatch search dialog below the combo.
        /// GlobalVars.Global_ID_tbl carries the current key into the dialog and the chosen key back
        /// out, and "0" means nothing is chosen. Backspace, Delete, Ctrl+V and Ctrl+X are
        /// suppressed so the combo text cannot be changed by hand.
        /// </summary>
        private void cmbNumber_Send_Tld_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Space)
                {
                    // Seeded with the current selection. Whatever the dialog leaves in this global
                    // after closing is taken as the new key.
                    GlobalVars.Global_ID_tbl = txtID_tbl_Send_Tld.Text;
                    // Placed 260 pixels left of the combo's right edge and 27 below its bottom,
                    // then converted to screen coordinates, because a dialog's Location is
                    // measured on the screen.
                    Point localPoint = new Point(cmbNumber_Send_Tld.Right - 260, cmbNumber_Send_Tld.Bottom + 27);
                    Point globalPoint = this.PointToScreen(localPoint);
                    // The argument joins the table name and the current record key with '*'.
                    frmSearch_Select_DP frm = new frmSearch_Select_DP("tbl_Send_Tld*" + ID_tbl_Daryaft_Tld1.ToString());
                    frm.Location = globalPoint;
                    // Modal, so the global is read only after the dialog has closed.
                    frm.ShowDialog();
                    // Copied into the hidden key box before branching, so a result of "0" also
                    // clears the stored selection.
                    txtID_tbl_Send_Tld.Text = GlobalVars.Global_ID_tbl;


                    // Same clearing as at the start of Load_Send_Tolid_Info, without a reload.
                    // Calculate_Fi_Masrafy_Kala then returns early because the key is "0".
                    if (GlobalVars.Global_ID_tbl == "0")
                    {
                        dtOld_Send_Tolid.Dispose();
                        ((DataGridView)dg).DataSource = null;
                        ((DataGridView)dg).Rows.Clear();

                        cmbNumber_Send_Tld.Text = "";
                        txtName_Khat_Tld.Text = "";
                        txtName_Formol_Tld.Text = "";
                        txtNumber_Formol_Tld.Text = "";
                        txtMblg_Dastmozd_Tld.Text = "";
                        txtID_tbl_Kala_Product.Text = "";
                        txtName_Kala_Product.Text = "";
                        txtCode_Kala_Product.Text = "";
                        txtTedad_Formol_Tld.Text = "";
                        txtName_Anbar_Product.Text = "";
                    }
                    else
                        Load_Send_Tolid_Info();
                }

                // Backspace and Delete are stopped so the displayed dispatch number cannot be
                // erased while the hidden key stays set.
                if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
                    e.SuppressKeyPress = true;

                // Paste and cut are blocked for the same reason.
                if (e.Control && (e.KeyCode == Keys.V || e.KeyCode == Keys.X))
                    e.SuppressKeyPress = true;
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Opening the list does the same as Space in cmbNumber_Send_Tld_KeyDown. The search dialog
        /// does the picking, and the combo only shows the chosen number.
        /// </summary>
        private void cmbNumber_Send_Tld_DropDown(object sender, EventArgs e)
        {
            GlobalVars.Global_ID_tbl = txtID_tbl_Send_Tld.Text;
            Point localPoint = new Point(cmbNumber_Send_Tld.Right - 260, cmbNumber_Send_Tld.Bottom + 27);
            Point globalPoint = this.PointToScreen(localPoint);
            frmSearch_Select_DP frm = new frmSearch_Select_DP("tbl_Send_Tld*" + ID_tbl_Daryaft_Tld1.ToString());
            frm.Location = globalPoint;
            frm.ShowDialog();
            // The selection is written back before the branch, exactly as in the key handler.
            txtID_tbl_Send_Tld.Text = GlobalVars.Global_ID_tbl;


            if (GlobalVars.Global_ID_tbl == "0")
            {
                dtOld_Send_Tolid.Dispose();
                ((DataGridView)dg).DataSource = null;
                ((DataGridView)dg).Rows.Clear();

                cmbNumber_Send_Tld.Text = "";
                txtName_Khat_Tld.Text = "";
                txtName_Formol_Tld.Text = "";
                txtNumber_Formol_Tld.Text = "";
                txtMblg_Dastmozd_Tld.Text = "";
                txtID_tbl_Kala_Product.Text = "";
                txtName_Kala_Product.Text = "";
                txtCode_Kala_Product.Text = "";
                txtTedad_Formol_Tld.Text = "";
                txtName_Anbar_Product.Text = "";
            }

            else
                Load_Send_Tolid_Info();
        }

        /// <summary>
        /// Marks digits, control characters, letters, punctuation, separators, surrogates and
        /// symbols as handled. That discards nearly every typed character, so the text only changes
        /// through the search dialog.
        /// </summary>
        private void cmbNumber_Send_Tld_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsDigit(e.KeyChar))
                e.Handled = true;
            else if (char.IsControl(e.KeyChar))
                e.Handled = true;
            else if (char.IsLetter(e.KeyChar))
                e.Handled = true;
            else if (char.IsPunctuation(e.KeyChar))
                e.Handled = true;
            else if (char.IsSeparator(e.KeyChar))
                e.Handled = true;
            else if (char.IsSurrogate(e.KeyChar))
                e.Handled = true;
            else if (char.IsSymbol(e.KeyChar))
                e.Handled = true;
            else
                e.Handled = false;
        }

        /// <summary>
        /// Normalizes the formula quantity to at most four decimals without trailing zeros; for
        /// example, 12.50000 becomes 12.5. Assigning Text runs this handler again with an already
        /// normalized value. Text that is not a number throws.
        /// </summary>
        private void txtTedad_Formol_Tld_TextChanged(object Daryafter, EventArgs e)
        {
            if (txtTedad_Formol_Tld.Text.Trim() != string.Empty)
                txtTedad_Formol_Tld.Text = Double.Parse(txtTedad_Formol_Tld.Text).ToString("0.####");
        }

        /// <summary>
        /// Same normalization for the dispatch quantity, which Load_Send_Tolid_Info fills from the
        /// database.
        /// </summary>
        private void txtTedad_Send_Tld_TextChanged(object sender, EventArgs e)
        {
            if (txtTedad_Send_Tld.Text.Trim() != string.Empty)
                txtTedad_Send_Tld.Text = Double.Parse(txtTedad_Send_Tld.Text).ToString("0.####");
        }

        /// <summary>
        /// While the box has focus the text is left alone, so partial input such as "2." is not
        /// rewritten to "2" in the middle of typing. Once the box is not focused, for example when
        /// code sets it, the text is normalized. An empty box becomes "0" so the later Double.Parse
        /// calls get a number.
        /// </summary>
        private void txtTedad_Daryaft_Tld_TextChanged(object sender, EventArgs e)
        {
            double tedad;
            if (txtTedad_Daryaft_Tld.Text.Trim() != string.Empty)
            {
                // TryParse leaves text that is not a number unchanged. Check_TextBoxs then fails
                // on it and reports the error through its catch.
                if (!txtTedad_Daryaft_Tld.Focused && Double.TryParse(txtTedad_Daryaft_Tld.Text, out tedad))
                    txtTedad_Daryaft_Tld.Text = tedad.ToString("0.####");
            }
            else
                txtTedad_Daryaft_Tld.Text = "0";
        }

        /// <summary>
        /// Recomputes the amounts and the unit cost once the user leaves the received-quantity box.
        /// </summary>
        private void txtTedad_Daryaft_Tld_Leave(object sender, EventArgs e)
        {
            Calculate_Fi_Masrafy_Kala();
        }

        /// <summary>
        /// Scales each material line from the dispatch quantity to the received quantity and
        /// recomputes the total cost and the unit cost. The total is kept in
        /// Mablagh_Bahaye_Tamam_Shode, which btnSave_Click posts as the stock amount and on both
        /// document lines. It is called on Leave, before Ctrl+S, and after loading a saved record.
        /// </summary>
        private void Calculate_Fi_Masrafy_Kala()
        {
            try
            {
                // Reset first, so with no dispatch selected the early return leaves the total at
                // 0.
                Mablagh_Bahaye_Tamam_Shode = 0;

                if (txtID_tbl_Send_Tld.Text.Trim() == "" || txtID_tbl_Send_Tld.Text.Trim() == "0")
                {
                    return;
                }

                // Per line, the amount is Tedad ÷ dispatch quantity × received quantity × Fi. For
                // example, 200 used for a dispatch of 100, with 40 received at a Fi of 3,000,
                // gives 2 × 40 × 3,000 = 240,000. Tedad and Fi are read as cell values with commas
                // stripped.
                for (int i = 0; i < ((DataGridView)dg).Rows.Count; i++)
                {

                    ((DataGridView)dg)["Mablagh_Koll", i].Value = (Double.Parse(((DataGridView)dg)["Tedad", i].Value.ToString().Replace(",", "")) / Double.Parse(txtTedad_Send_Tld.Text)) * Double.Parse(txtTedad_Daryaft_Tld.Text) * Double.Parse(((DataGridView)dg)["Fi", i].Value.ToString().Replace(",", ""));
                    // The amount just stored is read back as text and added to the total.
                    Mablagh_Bahaye_Tamam_Shode = Mablagh_Bahaye_Tamam_Shode + Double.Parse(((DataGridView)dg)["Mablagh_Koll", i].Value.ToString().Trim());

                }
                //compute price of sodor
                Mablagh_Bahaye_Tamam_Shode = Math.Round(Mablagh_Bahaye_Tamam_Shode + (Double.Parse(txtMblg_Dastmozd_Tld.Text.Replace(",", "")) *
                   Double.Parse(txtTedad_Daryaft_Tld.Text))
                   + (Double.Parse(txtMablag_Sarbar.Text.Replace(",", "")) * Double.Parse(txtTedad_Daryaft_Tld.Text)));


                // Wage and overhead are added per received unit, and the unit cost is the rounded
                // total ÷ received quantity. Continuing the example with wage 2,000 and overhead
                // 500: 240,000 + 80,000 + 20,000 = 340,000, a unit cost of 8,500. With a received
                // quantity of 0 this double division gives no exception, and Check_TextBoxs
                // rejects that quantity before any save.
                txtFi.Text = Math.Round(Mablagh_Bahaye_Tamam_Shode / Double.Parse(txtTedad_Daryaft_Tld.Text)).ToString();

            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Fills each grid row's Mnd_Kala with the current stock of that material in its warehouse,
        /// using one Proc_Mnd_Kala call per row in "one" mode. If one row fails, the loop stops and
        /// later rows keep their previous value.
        /// </summary>
        private void Load_Mnd_Kala()
        {
            try
            {
                for (int i = 0; i < ((DataGridView)dg).Rows.Count; i++)
                {
                    // The material and warehouse keys come from the hidden grid columns. An empty
                    // key or an empty result throws into the catch.
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala", Int64.Parse(((DataGridView)dg)["ID_tbl_Kala_Mavad", i].Value.ToString().Trim()), Int32.Parse(((DataGridView)dg)["ID_tbl_Anbar_Mavad", i].Value.ToString()), GlobalVars.Global_ID_tbl_SalMaly, "one", "@frmDaryaft_Tld");
                    ((DataGridView)dg)["Mnd_Kala", i].Value = dtSearch.Rows[0]["Mnd_Kala"].ToString();
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Validates the form before saving and returns false at the first failure, usually after a
        /// message. In edit mode, a record changed elsewhere or a date before a cost run or
        /// stocktake closes the form instead. The concurrency check runs first, so a record changed
        /// elsewhere is not validated further. Check_After_Load runs last, so the fiscal-year and
        /// document locks are re-read at save time.
        /// </summary>
        private bool Check_TextBoxs()
        {
            try
            {
                //For Amaliyat_Update
                if (ID_tbl_Daryaft_Tld1 > 0 && !Daryaft_class.Chek_AllReady_Updated(dt_Old_Update, ID_tbl_Daryaft_Tld1))
                {
                    // Set before Close so that FormClosing does not offer to save a record changed
                    // elsewhere.
                    Close_This_Page_Without_Update = "Close_Without_Update";
                    this.Close();
                    return false;
                }

                // Empty or non-positive numbers are rejected. Text that is not a whole number
                // throws and is reported by the catch.
                if (txtNumber_Daryaft_Tld.Text.Trim() == "" || !(Int64.Parse(txtNumber_Daryaft_Tld.Text.Trim()) > 0))
                {
                    MsgBox.ShowMessage(0, ".شماره دریافت از تولید وارد نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtNumber_Formol_Tld.Focus();
                    txtNumber_Formol_Tld.SelectAll();
                    return false;
                }

                // Numbers from 999999999999999 upward are rejected.
                if (!(Int64.Parse(txtNumber_Daryaft_Tld.Text.Trim()) < 999999999999999))
                {
                    MsgBox.ShowMessage(0, ".شماره دریافت از تولید به حداکثر مقدار خودش رسیده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtNumber_Formol_Tld.Focus();
                    txtNumber_Formol_Tld.SelectAll();
                    return false;
                }

                // Looks for the number in the same fiscal year. Only a new record treats a hit as
                // a duplicate, since in edit mode the hit is the record itself. The number is then
                // proposed again with Create_Number.
                dtSearch = Daryaft_class.select("select Number_Daryaft_Tld from tbl_Daryaft_Tld where Number_Daryaft_Tld=" + Int64.Parse(txtNumber_Daryaft_Tld.Text.Trim()).ToString()
                    + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                if (ID_tbl_Daryaft_Tld1 <= 0 && dtSearch.Rows.Count > 0)
                {
                    MsgBox.ShowMessage(0, ".شماره دریافت از تولید تکراری می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    Create_Number();
                    txtNumber_Daryaft_Tld.Focus();
                    txtNumber_Daryaft_Tld.SelectAll();
                    return false;
                }

                // The masked date must form a valid Shamsi date.
                if (!(tarikh_shamsi.Check_Date(txtDt_Daryaft_Tld.Text)))
                {
                    MsgBox.ShowMessage(0, ".تاریخ نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtDt_Daryaft_Tld.Focus();
                    txtDt_Daryaft_Tld.SelectAll();
                    return false;
                }

                // The date must also lie inside the current fiscal year's range.
                if (!tarikh_shamsi.Check_Date_With_SalMaly(txtDt_Daryaft_Tld.Text))
                {
                    MsgBox.ShowMessage(0, "!تاریخ در محدوده تاریخ سال مالی سیستم نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtDt_Daryaft_Tld.Focus();
                    txtDt_Daryaft_Tld.SelectAll();
                    return false;
                }

                // A dispatch must be chosen. "0" is the key written back when the search dialog
                // returns nothing.
                if (txtID_tbl_Send_Tld.Text.Trim() == "" || txtID_tbl_Send_Tld.Text.Trim() == "0")
                {
                    MsgBox.ShowMessage(0, ".ارسال به تولید انتخاب نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                // The dispatch is read again because it may have been deleted after it was chosen.
                dtSearch = Daryaft_class.select("select ID_tbl_Send_Tld from tbl_Send_Tld where ID_tbl_Send_Tld=" +
                    Int64.Parse(txtID_tbl_Send_Tld.Text.Trim()).ToString());
                if (!(dtSearch.Rows.Count > 0))
                {
                    MsgBox.ShowMessage(0, ".ارسال به تولید انتخاب شده توسط کاربر دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                // A zero or negative received quantity is refused. This also keeps the division in
                // Calculate_Fi_Masrafy_Kala away from zero for stored records.
                if (Double.Parse(txtTedad_Daryaft_Tld.Text) <= 0)
                {
                    MsgBox.ShowMessage(0, ".تعداد دریافت از تولید نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                // For a new record, the quantity may exceed the dispatch quantity neither on its
                // own nor together with earlier receipts from the same dispatch. With a dispatch
                // of 100 and 70 already received, 40 is rejected (110 > 100) and 30 is accepted.
                if (!(ID_tbl_Daryaft_Tld1 > 0))
                {
                    if (Double.Parse(txtTedad_Daryaft_Tld.Text) > Double.Parse(txtTedad_Send_Tld.Text))
                    {
                        MsgBox.ShowMessage(0, "تعداد دریافت از تولید نمی تواند بیشتر از تعداد ارسال به تولید باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }

                    // sum() returns one row with an empty value when nothing has been received
                    // yet, hence the empty-string test before parsing.
                    double countt = 0;
                    dtSearch = Daryaft_class.select("select sum(Tedad_Daryaft_Tld) as Tedad_Daryaft_Tld from tbl_Daryaft_Tld where ID_tbl_Send_Tld=" + Int64.Parse(txtID_tbl_Send_Tld.Text.Trim()).ToString());
                    if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Tedad_Daryaft_Tld"].ToString().Trim() != "")
                        countt = Double.Parse(dtSearch.Rows[0]["Tedad_Daryaft_Tld"].ToString());

                    if (countt + Double.Parse(txtTedad_Daryaft_Tld.Text) > Double.Parse(txtTedad_Send_Tld.Text))
                    {
                        MsgBox.ShowMessage(0, "تعداد دریافت از تولید نمی تواند بیشتر از تعداد ارسال به تولید باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                }

                // For an edit, countt is the total of all other receipts from this dispatch, and
                // countt1 ends up equal to the new quantity in each branch. For example, with a
                // dispatch of 100 and 50 received elsewhere, changing 30 to 45 gives 95 and
                // passes, while changing it to 60 gives 110 and fails.
                if (ID_tbl_Daryaft_Tld1 > 0)
                {
                    double countt = 0;
                    double countt1 = 0;
                    dtSearch = Daryaft_class.select(@"select sum(Tedad_Daryaft_Tld) as Tedad_Daryaft_Tld from tbl_Daryaft_Tld
                                                      where ID_tbl_Send_Tld=" + Int64.Parse(txtID_tbl_Send_Tld.Text.Trim()).ToString() + " and ID_tbl_Daryaft_Tld!=" + ID_tbl_Daryaft_Tld1.ToString());
                    if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Tedad_Daryaft_Tld"].ToString().Trim() != "")
                        countt = Double.Parse(dtSearch.Rows[0]["Tedad_Daryaft_Tld"].ToString());

                    // Rows[0] must exist. If the record was deleted, the index error goes to the
                    // catch.
                    dtSearch = Daryaft_class.select("select Tedad_Daryaft_Tld from tbl_Daryaft_Tld where ID_tbl_Daryaft_Tld =" + ID_tbl_Daryaft_Tld1.ToString());
                    countt1 = Double.Parse(dtSearch.Rows[0]["Tedad_Daryaft_Tld"].ToString());
                    // When the quantity grows, countt1 becomes saved + (new − saved), which is the
                    // new quantity. When it is equal, it stays at the saved value.
                    if (Double.Parse(txtTedad_Daryaft_Tld.Text) > Double.Parse(dtSearch.Rows[0]["Tedad_Daryaft_Tld"].ToString()))
                        countt1 = countt1 + (Double.Parse(txtTedad_Daryaft_Tld.Text) - Double.Parse(dtSearch.Rows[0]["Tedad_Daryaft_Tld"].ToString()));
                    if (Double.Parse(txtTedad_Daryaft_Tld.Text) < Double.Parse(dtSearch.Rows[0]["Tedad_Daryaft_Tld"].ToString()))
                        countt1 = Double.Parse(txtTedad_Daryaft_Tld.Text);

                    if (countt + countt1 > Double.Parse(txtTedad_Send_Tld.Text))
                    {
                        MsgBox.ShowMessage(0, "تعداد دریافت از تولید نمی تواند بیشتر از تعداد ارسال به تولید باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                }

                // cmbAnbar.SelectedValue must be set. A null value throws and is shown by the
                // catch.
                dtSearch = Daryaft_class.select("select ID_tbl_Anbar from tbl_Anbar where ID_tbl_Anbar=" + Int32.Parse(cmbAnbar.SelectedValue.ToString()).ToString());
                if (!(dtSearch.Rows.Count > 0))
                {
                    MsgBox.ShowMessage(0, ".انبار محصول انتخاب شده توسط کاربر دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                // Same tbl_ReC_Bah End_Date test as in Check_After_Load, applied to the date typed
                // in the form, so the date cannot be moved before the last cost run.
                dtSearch = s1_class.select("select End_Date from tbl_ReC_Bah where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() +
                    " order by ID_tbl_ReC_Bah desc");
                if (dtSearch.Rows.Count > 0)
                {
                    if (!tarikh_shamsi.Check_Date_IS_LowerEqual_Or_No(txtDt_Daryaft_Tld.Text, dtSearch.Rows[0]["End_Date"].ToString()))
                    {
                        MsgBox.ShowMessage(0, ".تاریخ دریافت از تولید قبل از محاسبه بهای تمام شده می باشد، امکان ثبت وجود ندارد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        // An existing record is closed without the save prompt. A new one stays
                        // open so another date can be entered.
                        if (ID_tbl_Daryaft_Tld1 > 0)
                        {
                            Close_This_Page_Without_Update = "Close_Without_Update";
                            this.Close();
                            return false;
                        }
                        else
                            return false;
                    }
                }

                // Same stocktake test as in Check_After_Load, applied to the typed date and
                // handled like the cost-run check above.
                dtSearch = s1_class.select("select top(1) Dt from tbl_Anb_G where ID_tbl_S1_Kasr!=0 or ID_tbl_S1_Ezafi!=0 order by ID_tbl_Anb_G desc");
                if (dtSearch.Rows.Count > 0)
                {
                    if (!tarikh_shamsi.Check_Date_IS_LowerEqual_Or_No(txtDt_Daryaft_Tld.Text, dtSearch.Rows[0]["Dt"].ToString()))
                    {
                        MsgBox.ShowMessage(0, ".تاریخ دریافت از تولید قبل از آخرین انبار گردانی می باشد، امکان ثبت وجود ندارد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        if (ID_tbl_Daryaft_Tld1 > 0)
                        {
                            Close_This_Page_Without_Update = "Close_Without_Update";
                            this.Close();
                            return false;
                        }
                        else
                            return false;
                    }
                }

                // Also rejects when no dispatch data is loaded. The comparison of the receive date
                // with Dt_Send_Tld must return true for the save to go on.
                if (dtOld_Send_Tolid.Rows.Count <= 0 || !(tarikh_shamsi.Check_Date_IS_Lower_Or_No(txtDt_Daryaft_Tld.Text, dtOld_Send_Tolid.Rows[0]["Dt_Send_Tld"].ToString())))
                {
                    MsgBox.ShowMessage(0, "تاریخ دریافت از تولید کوچکتر از تاریخ ارسال به تولید وارد شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                // Run again so that locks raised by other users after the form opened stop the
                // save. It may also disable controls and show its own message.
                if (!(Check_After_Load()))
                {
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }

        /// <summary>
        /// Saves the record in one transaction held in DataAccessLayer.objTrans. After validation
        /// and a check that both production accounts are configured, the insert path and the edit
        /// path each write the record, the product stock line, the S1 header, two S2 lines, the
        /// attachments and a log, then commit. A failed step throws, and the catch rolls back and
        /// marks the save as failed. The finally closes DataAccessLayer.con1 on every exit,
        /// including the early returns. Both paths end with Load_Dt so the form holds the saved
        /// state.
        /// </summary>
        private void btnSave_Click(object Daryafter, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // Not_Saved makes FormClosing prompt again for an existing record.
                if (Check_TextBoxs() == false)
                {
                    Save_Final_Factor = "Not_Saved";
                    this.Cursor = Cursors.Default;
                    return;
                }
                // Production settings row. The credit line in both paths takes its account names,
                // codes, table name and key from this row.
                dtSetting_Hesab = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Comp", "Sett_Tld", 1, GlobalVars.Global_ID_tbl_SalMaly, "", "frmSettings");

                // Both ID_tbl_Hesab_Jaryan_Tld and ID_tbl_Hesab_Hog_Tld must be neither empty nor
                // "0". The save stops here before anything is written.
                if (!(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Jaryan_Tld"].ToString() != "" && dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Jaryan_Tld"].ToString() != "0" && dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Hog_Tld"].ToString() != "" && dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Hog_Tld"].ToString() != "0"))
                {
                    MsgBox.ShowMessage(0, "ثبت دریافت از تولید امکانپذیر نمی باشد، حساب های تولید را از صفحه تنظیمات سیستم تنظیم نمایید", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    this.Cursor = Cursors.Default;
                    return;
                }

                //For insert
                if (ID_tbl_Daryaft_Tld1 == 0)
                {
                    /////////////////1//////////////////
                    Daryaft_class._Number_Daryaft_Tld = Int32.Parse(txtNumber_Daryaft_Tld.Text.Trim());
                    Daryaft_class._ID_tbl_Send_Tld = Int64.Parse(txtID_tbl_Send_Tld.Text.Trim());
                    Daryaft_class._Tedad_Daryaft_Tld = Double.Parse(txtTedad_Daryaft_Tld.Text.Trim());
                    Daryaft_class._Dt_Daryaft_Tld = txtDt_Daryaft_Tld.Text.Trim();
                    Daryaft_class._Dc_Daryaft_Tld = txtDc_Daryaft_Tld.Text.Trim();
                    Daryaft_class._ID_tbl_Anbar = Int32.Parse(cmbAnbar.SelectedValue.ToString());
                    // Inserted without a document key first. Update_ID_tbl_S1_Taransaction fills
                    // the key once the S1 row exists.
                    Daryaft_class._ID_tbl_S1 = 0;

                    // The creation stamp is taken at save time, not from the date shown in the
                    // form.
                    Daryaft_class._Dt_C_Daryaft_Tld = tarikh_shamsi.miladi_to_shamsi(System.DateTime.Now);
                    Daryaft_class._Tm_C_Daryaft_Tld = System.DateTime.Now.ToString("HH:mm:ss");
                    Daryaft_class._ID_tbl_Users = Int32.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());

                    // Each failed step throws a bare exception so that control reaches the catch,
                    // which rolls back everything written so far.
                    if (!(Daryaft_class.Insert_Taransaction()))
                        throw new Exception();

                    // Stamps the dispatch's last-update time inside the same transaction.
                    Send_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(System.DateTime.Now);
                    Send_class._Tm_Up = System.DateTime.Now.ToString("HH:mm:ss");
                    Send_class._ID_tbl_Send_Tld = Int64.Parse(txtID_tbl_Send_Tld.Text);
                    if (!(Send_class.Update_LastUp_Taransaction()))
                        throw new Exception();

                    // The new key is read back by number and fiscal year, the pair that the
                    // duplicate check in Check_TextBoxs keeps unique.
                    dtSearch = Daryaft_class.select_Taransaction("select ID_tbl_Daryaft_Tld from tbl_Daryaft_Tld where Number_Daryaft_Tld=" + Int64.Parse(txtNumber_Daryaft_Tld.Text.Trim()).ToString()
                        + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());

                    // Setting the key here matters for the catch. If a later step fails,
                    // dtOld_Daryaft_Tolid is still empty for a new record, so the catch resets
                    // this key to 0.
                    ID_tbl_Daryaft_Tld1 = Int32.Parse(dtSearch.Rows[0]["ID_tbl_Daryaft_Tld"].ToString());

                    /////////////////2//////////////////
                    dtSearch = s1_class.select_Taransaction("select ID_tblVahede_Asli from tbl_Zarayeb where ID_tbl_Kala=" +
                        Int64.Parse(txtID_tbl_Kala_Product.Text).ToString());
                    // Stock line adding the received product to the chosen warehouse at the
                    // computed unit cost.
                    Aglam_Factor_class._ID_tbl_Kala = Int64.Parse(txtID_tbl_Kala_Product.Text);
                    Aglam_Factor_class._ID_tbl_Anbar = Int32.Parse(cmbAnbar.SelectedValue.ToString());
                    // Main unit of the product from tbl_Zarayeb. Rows[0] must exist, or the save
                    // rolls back.
                    Aglam_Factor_class._ID_tblVahede_Kala = Int32.Parse(dtSearch.Rows[0]["ID_tblVahede_Asli"].ToString()); ;
                    // The quantity is stored in main units, so V_Asl equals Tedad and V_Fare is 0.
                    Aglam_Factor_class._Tedad = Double.Parse(txtTedad_Daryaft_Tld.Text);
                    // The three price fields all take the same unit cost from txtFi. The discount,
                    // tax and issue fields below are all 0.
                    Aglam_Factor_class._Fi_Bed_Haz = Double.Parse(txtFi.Text);
                    Aglam_Factor_class._Fi_Ba_Takh = Double.Parse(txtFi.Text);
                    Aglam_Factor_class._Fi_Ba_Haz = Double.Parse(txtFi.Text);
                    Aglam_Factor_class._M_T_Radf_K = 0;
                    Aglam_Factor_class._D_T_Radf_K = 0;
                    Aglam_Factor_class._MA_Radf_K = 0;
                    Aglam_Factor_class._AV_Radf_K = 0;
                    Aglam_Factor_class._M_AV_Radf_K = 0;
                    Aglam_Factor_class._V_Asl = Double.Parse(txtTedad_Daryaft_Tld.Text);
                    Aglam_Factor_class._V_Fare = 0;
                    Aglam_Factor_class._M_KHLS = 0;
                    Aglam_Factor_class._Tedad_Sadere = 0;
                    Aglam_Factor_class._Fi_Sadere = 0;
                    Aglam_Factor_class._Mablagh_Sadere = 0;
                    // Latest running balance of the product before this receipt, and the product's
                    // opening figures. Which one exists decides how the new balance is built.
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Kala("Proc_Kala", "Select_Last_Bah_Kala", GlobalVars.Global_ID_tbl_SalMaly, Int64.Parse(txtID_tbl_Kala_Product.Text),
                                                                                    0, "", "frmDaryaft_Tld");
                    dtSearch1 = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Kala("Proc_Kala", "Select_Last_Bah_Kala_From_Eftetahye", GlobalVars.Global_ID_tbl_SalMaly,
                                                                                   Int64.Parse(txtID_tbl_Kala_Product.Text), 0, "", "frmDaryaft_Tld");
                    // With no earlier balance and no opening figures, the balance is this receipt
                    // alone.
                    if (dtSearch.Rows.Count <= 0 && dtSearch1.Rows.Count <= 0)
                    {
                        Aglam_Factor_class._Mnd_Megdar = Double.Parse(txtTedad_Daryaft_Tld.Text);
                        Aglam_Factor_class._Mnd_Fi = Double.Parse(txtFi.Text);
                        Aglam_Factor_class._Mnd_Mablagh = Mablagh_Bahaye_Tamam_Shode;
                    }
                    else
                    {
                        //If there is a bond for the goods on the date
                        if (dtSearch.Rows.Count > 0)
                        {
                            // Weighted average over the earlier balance and this receipt. For
                            // example, a balance of 50 worth 600,000 plus 40 received worth
                            // 500,000 gives 90 units worth 1,100,000, about 12,222.22 each.
                            Aglam_Factor_class._Mnd_Megdar = Double.Parse(dtSearch.Rows[0]["Mnd_Megdar"].ToString()) + Double.Parse(txtTedad_Daryaft_Tld.Text);
                            Aglam_Factor_class._Mnd_Fi = (Double.Parse(dtSearch.Rows[0]["Mnd_Mablagh"].ToString()) + Mablagh_Bahaye_Tamam_Shode) / (Double.Parse(dtSearch.Rows[0]["Mnd_Megdar"].ToString()) + Double.Parse(txtTedad_Daryaft_Tld.Text));
                            Aglam_Factor_class._Mnd_Mablagh = Double.Parse(dtSearch.Rows[0]["Mnd_Mablagh"].ToString()) + Mablagh_Bahaye_Tamam_Shode;
                        }
                        //If we are in the period where the bonds do not exist at all
                        else if (dtSearch1.Rows.Count > 0)
                        {
                            // The same average, starting from the opening quantity Avl_Td_Kala and
                            // the opening amount.
                            Aglam_Factor_class._Mnd_Megdar = Double.Parse(dtSearch1.Rows[0]["Avl_Td_Kala"].ToString()) + Double.Parse(txtTedad_Daryaft_Tld.Text);
                            Aglam_Factor_class._Mnd_Fi = (Double.Parse(dtSearch1.Rows[0]["Mnd_Mablagh"].ToString()) + Mablagh_Bahaye_Tamam_Shode) / (Double.Parse(dtSearch1.Rows[0]["Avl_Td_Kala"].ToString()) + Double.Parse(txtTedad_Daryaft_Tld.Text));
                            Aglam_Factor_class._Mnd_Mablagh = Double.Parse(dtSearch1.Rows[0]["Mnd_Mablagh"].ToString()) + Mablagh_Bahaye_Tamam_Shode;
                        }
                    }
                    // Ties the stock line to this record by key and table name. Spnd_tbl_F is
                    // false.
                    Aglam_Factor_class._ID_tbl_F = ID_tbl_Daryaft_Tld1;
                    Aglam_Factor_class._Type_tbl_F = "tbl_Daryaft_Tld";
                    Aglam_Factor_class._Spnd_tbl_F = false;
                    if (!(Aglam_Factor_class.Insert_Taransaction()))
                        throw new Exception();

                    //////////////////3//////////////////
                    Int64 Vng_s1 = 0;
                    // Finds the document number: the year's highest Number_S1 plus one, or 2 when
                    // the year has none. It checks again that no row holds that number, and
                    // repeats the lookup while one does.
                    int d = 1;
                    while (d == 1)
                    {
                        dtSearch = s1_class.select_Taransaction("select MAX(Number_S1) AS Last_Number_S1 from tbl_S1 where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                        if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Last_Number_S1"].ToString() != "")
                            Vng_s1 = Int64.Parse(dtSearch.Rows[0]["Last_Number_S1"].ToString()) + 1;
                        else
                            Vng_s1 = 2;

                        dtSearch = s1_class.select_Taransaction("select Number_S1 from tbl_S1 where Number_S1=" + Vng_s1 + " AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                        if (dtSearch.Rows.Count > 0)
                            d = 1;
                        else
                            d = 0;
                    }
                    d = 1;
                    int j;
                    // Draws document keys from the per-year sequence Seq_ID_tbl_S1_ followed by
                    // the fiscal year key, until one comes out that is not already in tbl_S1 for
                    // this year. A key that is taken is discarded and the next value is drawn.
                    while (d == 1)
                    {
                        string SeqName = "Seq_ID_tbl_S1_" + GlobalVars.Global_ID_tbl_SalMaly.ToString();
                        dtSearch = s1_class.select_Taransaction("SELECT NEXT VALUE FOR " + SeqName + " AS Last_ID_tbl_S1");
                        if (dtSearch.Rows.Count > 0)
                        {
                            Variable_ID_tbl_S1 = Int64.Parse(dtSearch.Rows[0]["Last_ID_tbl_S1"].ToString());
                            dtSearch = s1_class.select_Taransaction("select ID_tbl_S1 from tbl_S1 where ID_tbl_S1=" + Variable_ID_tbl_S1.ToString() +
                                " AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                d = 1;
                                Variable_ID_tbl_S1 = 0;
                            }
                            else
                                d = 0;
                        }
                        else
                        {
                            // When the sequence returns no value, the save stops here with a
                            // message.
                            MsgBox.ShowMessage(0, ".خطا در تولید شماره عطف سند", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                    }

                    // Shows the document key at once. Load_Dt later reloads it from the record.
                    txtID_tbl_S1.Text = Variable_ID_tbl_S1.ToString();

                    s1_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    // Number_S1 from the first loop, and the date from the form rather than today.
                    s1_class._Number_S1 = Vng_s1;
                    s1_class._Date_S1 = txtDt_Daryaft_Tld.Text;
                    s1_class._Time_S1 = System.DateTime.Now.ToString("HH:mm:ss");
                    s1_class._Desc_S1 = " دریافت از تولید به شماره " + txtNumber_Daryaft_Tld.Text + " - از شماره فرمول تولید " + txtNumber_Formol_Tld.Text +
                        " - به خط تولید " + txtName_Khat_Tld.Text;
                    // Type_ES1 Sayer and status موقت. Check_After_Load locks editing only once the
                    // status becomes دائم.
                    s1_class._Type_ES1 = "Sayer";
                    s1_class._Type_S1 = "سایر سیستم ها";
                    s1_class._Vazyat_S1 = "موقت";
                    // J_S1 holds the same total that the debit line and the credit line each carry
                    // below.
                    s1_class._J_S1 = Mablagh_Bahaye_Tamam_Shode;
                    s1_class._Date_C_S1 = tarikh_shamsi.miladi_to_shamsi(System.DateTime.Now);
                    s1_class._Time_C_S1 = System.DateTime.Now.ToString("HH:mm:ss");
                    s1_class._ID_tbl_Users = Int32.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                    if (!(s1_class.Insert_Taransaction()))
                        throw new Exception();

                    // Writes the document key back into the record inserted in step 1.
                    Daryaft_class._ID_tbl_Daryaft_Tld = ID_tbl_Daryaft_Tld1;
                    Daryaft_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    if (!(Daryaft_class.Update_ID_tbl_S1_Taransaction()))
                        throw new Exception();

                    /////////////////4//////////////////
                    dtSearch = s2_class.select_Taransaction(@"select tbl_Anbar.*,Name_Hesab_Sarfasl from tbl_Anbar 
                                              inner join tbl_Sarfasl on tbl_Anbar.Code_Hesab_Sarfasl_Moein_Anbar=tbl_Sarfasl.Code_Hesab_Sarfasl
                                              where ID_tbl_Anbar=" + Int32.Parse(cmbAnbar.SelectedValue.ToString()).ToString());
                    // Debit line on the chosen warehouse's account. The warehouse row, joined to
                    // tbl_Sarfasl by Code_Hesab_Sarfasl_Moein_Anbar, supplies the names and codes.
                    s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Anbar"].ToString();
                    s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Anbar"].ToString();
                    s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                    s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString();
                    // The upper levels are the first 4 and first 2 characters of the moein code;
                    // for example, 11050012 gives 1105 and 11. A code shorter than 4 characters
                    // throws and rolls the save back.
                    s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString().Substring(0, 4);
                    s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString().Substring(0, 2);
                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Anbar";
                    s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_Anbar"].ToString());
                    s2_class._Desc_S2 = " اضافه کردن به انبار، در دریافت از تولید به شماره " + txtNumber_Daryaft_Tld.Text +
                        " - از شماره فرمول تولید " + txtNumber_Formol_Tld.Text + " - به خط تولید " + txtName_Khat_Tld.Text;
                    // Debit equals the full cost total, with no credit on this line.
                    s2_class._Bedehkar_S2 = Mablagh_Bahaye_Tamam_Shode;
                    s2_class._Bestankar_S2 = 0;
                    s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    s2_class._Create_By_Frm_P_s2 = "فرم دریافت از تولید";
                    s2_class._Created_By_Tb_N_S2 = "tbl_Daryaft_Tld";
                    s2_class._Created_By_Tb_I_S2 = ID_tbl_Daryaft_Tld1;
                    if (!(s2_class.Insert_Taransaction()))
                        throw new Exception();

                    /////////////////5//////////////////

                    s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Jaryan_Tld"].ToString();
                    // Credit line for the same amount on the account configured in the settings
                    // row (the Jaryan fields), so the document's debits and credits both equal
                    // Mablagh_Bahaye_Tamam_Shode.
                    s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Jaryan_Tld"].ToString();
                    s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Jaryan_Tld"].ToString();
                    s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Jaryan_Tld"].ToString();
                    // The same 4- and 2-character code prefixes as on the debit line, taken from
                    // the configured moein code.
                    s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Jaryan_Tld"].ToString().Substring(0, 4);
                    s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Jaryan_Tld"].ToString().Substring(0, 2);
                    s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Jaryan_Tld"].ToString();
                    s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Jaryan_Tld"].ToString());
                    s2_class._Desc_S2 = " کالای در جریان ساخت، در دریافت از تولید به شماره " + txtNumber_Daryaft_Tld.Text +
                        " - از شماره فرمول تولید " + txtNumber_Formol_Tld.Text + " - به خط تولید " + txtName_Khat_Tld.Text;
                    s2_class._Bedehkar_S2 = 0;
                    s2_class._Bestankar_S2 = Mablagh_Bahaye_Tamam_Shode;
                    s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    s2_class._Create_By_Frm_P_s2 = "فرم دریافت از تولید";
                    s2_class._Created_By_Tb_N_S2 = "tbl_Daryaft_Tld";
                    s2_class._Created_By_Tb_I_S2 = ID_tbl_Daryaft_Tld1;
                    if (!(s2_class.Insert_Taransaction()))
                        throw new Exception();

                    ////////////////////////6///////////////
                    #region AttachFile

                    if (GlobalVars.dtPeyvast_Factors != null)
                    {
                        // Every row currently in the global attachment table is inserted for this
                        // record. A null table means nothing is attached.
                        int i = GlobalVars.dtPeyvast_Factors.Rows.Count;
                        for (j = 0; j < i; j++)
                        {
                            files_F_class._Desc_Files_F = GlobalVars.dtPeyvast_Factors.Rows[j]["Desc_Files_F"].ToString();
                            files_F_class._Extention_Files_F = GlobalVars.dtPeyvast_Factors.Rows[j]["Extention_Files_F"].ToString();
                            files_F_class._Byte_Files_F = (byte[])GlobalVars.dtPeyvast_Factors.Rows[j]["Byte_Files_F"];
                            files_F_class._ID_tbl_F = ID_tbl_Daryaft_Tld1;
                            files_F_class._Type_tbl_F = "tbl_Daryaft_Tld";

                            if (!(files_F_class.insert_Taransaction()))
                                throw new Exception();
                        }
                    }
                    #endregion AttachFile

                    /////////////////////7//////////

                    log_class._Log_Description = "";
                    // The log text lists the line, dispatch number, formula, warehouse and formula
                    // quantity, one per line.
                    log_class._Log_Description = log_class._Log_Description + "*دریافت از تولید*" + Environment.NewLine;
                    log_class._Log_Description = log_class._Log_Description + "نام خط تولید : " + txtName_Khat_Tld.Text.Trim() + Environment.NewLine;
                    log_class._Log_Description = log_class._Log_Description + "شماره حواله دریافت از تولید : " + cmbNumber_Send_Tld.Text.Trim() + Environment.NewLine;
                    log_class._Log_Description = log_class._Log_Description + "فرمول تولید : " + txtName_Formol_Tld.Text.Trim() + Environment.NewLine;
                    log_class._Log_Description = log_class._Log_Description + "انبارمحصول : " + cmbAnbar.Text + Environment.NewLine;
                    log_class._Log_Description = log_class._Log_Description + "تعداد محصول : " + txtTedad_Formol_Tld.Text + Environment.NewLine;
                    log_class._Form_Name = "فرم دریافت از تولید";
                    // The log insert is also inside the try, so a log failure rolls back the whole
                    // save.
                    if (!(log_class.insert1()))
                        throw new Exception();

                    // Commits only after every step has succeeded. The transaction object is then
                    // disposed and cleared, so the catch finds no open transaction.
                    DataAccessLayer.objTrans.Commit();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;

                    // Refreshes the material stock column now that the save is committed.
                    Load_Mnd_Kala();
                    MsgBox.ShowMessage(0, ".دریافت از تولید ثبت گردید", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    // Is_Saved keeps FormClosing from prompting.
                    Save_Final_Factor = "Is_Saved";

                    // Load_Dt now finds the new record, so the next save takes the edit path.
                    Load_Dt();

                    this.Cursor = Cursors.Default;
                    return;
                }

                //For Edit
                if (ID_tbl_Daryaft_Tld1 != 0)
                {
                    // Edit path. It first checks that changing the quantity, date or warehouse
                    // does not leave the product's stock in the old warehouse short. For products
                    // without Alw_To_Mnus a shortage blocks the save; for the others the user is
                    // asked.
                    double temp_quantity_inventory_on_trading_date = 0;
                    #region //1-=====================================================
                    // Same warehouse: temp is the quantity whose stock must be available. When
                    // Check_Date_IS_Higher_Or_No returns false for the new date against the saved
                    // one, temp is the whole new quantity. Otherwise it is only the reduction; for
                    // example, 30 lowered to 25 gives 5, and a raised or unchanged quantity gives
                    // 0.
                    if (Int32.Parse(cmbAnbar.SelectedValue.ToString()) == Int32.Parse(dtOld_Daryaft_Tolid.Rows[0]["ID_tbl_Anbar"].ToString()))
                    {
                        temp_quantity_inventory_on_trading_date = 0;
                        if (!(tarikh_shamsi.Check_Date_IS_Higher_Or_No(txtDt_Daryaft_Tld.Text, dtOld_Daryaft_Tolid.Rows[0]["Dt_Daryaft_Tld"].ToString())))
                            temp_quantity_inventory_on_trading_date = Double.Parse(txtTedad_Daryaft_Tld.Text);
                        else
                        {
                            if (Double.Parse(txtTedad_Daryaft_Tld.Text) < Double.Parse(dtOld_Daryaft_Tolid.Rows[0]["Tedad_Daryaft_Tld"].ToString()))
                                temp_quantity_inventory_on_trading_date = Double.Parse(dtOld_Daryaft_Tolid.Rows[0]["Tedad_Daryaft_Tld"].ToString()) - Double.Parse(txtTedad_Daryaft_Tld.Text);
                        }

                        // Nothing to check when temp is 0.
                        if (temp_quantity_inventory_on_trading_date > 0)
                        {
                            // Date range from the fiscal-year start to the saved receive date. It
                            // is passed as text, with the form tag after '@'.
                            string date_for_quantity_inventory = "'" + GlobalVars.Global_BeginDate_SalMaly + "' AND '" + dtOld_Daryaft_Tolid.Rows[0]["Dt_Daryaft_Tld"].ToString() + "'";
                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala", Int64.Parse(txtID_tbl_Kala_Product.Text), Int32.Parse(dtOld_Daryaft_Tolid.Rows[0]["ID_tbl_Anbar"].ToString()),
                                GlobalVars.Global_ID_tbl_SalMaly, "One_To_Date", date_for_quantity_inventory + "@Daryaft_Tld");
                            // Stock up to the saved date is lower than the quantity being taken
                            // away.
                            if (temp_quantity_inventory_on_trading_date > Double.Parse(dtSearch.Rows[0]["Mnd_Kala"].ToString()))
                            {
                                #region //1-============================================
                                // A product without permission for negative stock blocks the save
                                // with a message.
                                if (Convert.ToBoolean(dtSearch.Rows[0]["Alw_To_Mnus"].ToString()) == false)
                                {
                                    date_for_quantity_inventory = " موجودی محصول " + txtName_Kala_Product.Text + Environment.NewLine;
                                    date_for_quantity_inventory = date_for_quantity_inventory + " تا تاریخ دریافت از تولید جاری : " + dtOld_Daryaft_Tolid.Rows[0]["Dt_Daryaft_Tld"].ToString() + Environment.NewLine;
                                    date_for_quantity_inventory = date_for_quantity_inventory + " با کاهش تعداد تولید منفی میشود " + Environment.NewLine;
                                    date_for_quantity_inventory = date_for_quantity_inventory + ".و محصول مجوز موجودی منفی را ندارد " + Environment.NewLine;
                                    MsgBox.ShowMessage(0, date_for_quantity_inventory, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    this.Cursor = Cursors.Default;
                                    return;
                                }
                                else
                                {
                                    date_for_quantity_inventory = " موجودی محصول " + txtName_Kala_Product.Text + Environment.NewLine;
                                    date_for_quantity_inventory = date_for_quantity_inventory + " تا تاریخ دریافت از تولید جاری : " + dtOld_Daryaft_Tolid.Rows[0]["Dt_Daryaft_Tld"].ToString() + Environment.NewLine;
                                    date_for_quantity_inventory = date_for_quantity_inventory + " با کاهش تعداد تولید منفی میشود " + Environment.NewLine;
                                    date_for_quantity_inventory = date_for_quantity_inventory + ".و محصول مجوز موجودی منفی را دارد " + Environment.NewLine;
                                    date_for_quantity_inventory = date_for_quantity_inventory + "آیا مایل به ادامه عملیات می باشید" + Environment.NewLine;
                                    DialogResult dr = MsgBox.ShowMessage(0, date_for_quantity_inventory, "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                                    // A Yes result stops the save; any other answer lets it go on.
                                    if (dr == DialogResult.Yes)
                                    {
                                        this.Cursor = Cursors.Default;
                                        return;
                                    }
                                }
                                #endregion
                            }
                            else
                            {
                                #region //2-============================================
                                // Stock up to the saved date was enough, so the stock over the
                                // whole fiscal year is checked the same way.
                                date_for_quantity_inventory = "'" + GlobalVars.Global_BeginDate_SalMaly + "' AND '" + GlobalVars.Global_EndDate_SalMaly + "'";
                                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala", Int64.Parse(txtID_tbl_Kala_Product.Text), Int32.Parse(dtOld_Daryaft_Tolid.Rows[0]["ID_tbl_Anbar"].ToString()),
                                    GlobalVars.Global_ID_tbl_SalMaly, "One_To_Date", date_for_quantity_inventory + "@Daryaft_Tld");
                                if (temp_quantity_inventory_on_trading_date > Double.Parse(dtSearch.Rows[0]["Mnd_Kala"].ToString()))
                                {
                                    if (Convert.ToBoolean(dtSearch.Rows[0]["Alw_To_Mnus"].ToString()) == false)
                                    {
                                        date_for_quantity_inventory = " موجودی محصول " + txtName_Kala_Product.Text + Environment.NewLine;
                                        date_for_quantity_inventory = date_for_quantity_inventory + " در حالت کلی " + Environment.NewLine;
                                        date_for_quantity_inventory = date_for_quantity_inventory + " با کاهش تعداد تولید منفی میشود " + Environment.NewLine;
                                        date_for_quantity_inventory = date_for_quantity_inventory + ".و محصول مجوز موجودی منفی را ندارد " + Environment.NewLine;
                                        MsgBox.ShowMessage(0, date_for_quantity_inventory, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        this.Cursor = Cursors.Default;
                                        return;
                                    }
                                    else
                                    {
                                        date_for_quantity_inventory = " موجودی محصول " + txtName_Kala_Product.Text + Environment.NewLine;
                                        date_for_quantity_inventory = date_for_quantity_inventory + " در حالت کلی " + Environment.NewLine;
                                        date_for_quantity_inventory = date_for_quantity_inventory + " با کاهش تعداد تولید منفی میشود " + Environment.NewLine;
                                        date_for_quantity_inventory = date_for_quantity_inventory + ".و محصول مجوز موجودی منفی را دارد " + Environment.NewLine;
                                        date_for_quantity_inventory = date_for_quantity_inventory + "آیا مایل به ادامه عملیات می باشید" + Environment.NewLine;
                                        DialogResult dr = MsgBox.ShowMessage(0, date_for_quantity_inventory, "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                                        if (dr == DialogResult.Yes)
                                        {
                                            this.Cursor = Cursors.Default;
                                            return;
                                        }
                                    }
                                }
                                #endregion
                            }
                        }//===
                    }
                    #endregion//1-===============================================

                    #region //2-=====================================================
                    // Warehouse changed: the whole saved quantity leaves the old warehouse. It is
                    // checked against that warehouse's stock, first up to the saved date and then
                    // over the whole year.
                    if (!(Int32.Parse(cmbAnbar.SelectedValue.ToString()) == Int32.Parse(dtOld_Daryaft_Tolid.Rows[0]["ID_tbl_Anbar"].ToString())))
                    {
                        string date_for_quantity_inventory = "'" + GlobalVars.Global_BeginDate_SalMaly + "' AND '" + dtOld_Daryaft_Tolid.Rows[0]["Dt_Daryaft_Tld"].ToString() + "'";
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala", Int64.Parse(txtID_tbl_Kala_Product.Text), Int32.Parse(dtOld_Daryaft_Tolid.Rows[0]["ID_tbl_Anbar"].ToString()),
                            GlobalVars.Global_ID_tbl_SalMaly, "One_To_Date", date_for_quantity_inventory + "@Daryaft_Tld");
                        // The saved quantity, not the new one, is compared, because it is what the
                        // old warehouse loses.
                        if (Double.Parse(dtOld_Daryaft_Tolid.Rows[0]["Tedad_Daryaft_Tld"].ToString()) > Double.Parse(dtSearch.Rows[0]["Mnd_Kala"].ToString()))
                        {
                            #region //1-==========================================
                            if (Convert.ToBoolean(dtSearch.Rows[0]["Alw_To_Mnus"].ToString()) == false)
                            {
                                date_for_quantity_inventory = " موجودی محصول " + txtName_Kala_Product.Text + Environment.NewLine;
                                date_for_quantity_inventory = date_for_quantity_inventory + " تا تاریخ دریافت از تولید جاری : " + dtOld_Daryaft_Tolid.Rows[0]["Dt_Daryaft_Tld"].ToString() + Environment.NewLine;
                                date_for_quantity_inventory = date_for_quantity_inventory + " با عوض کردن انبار منفی میشود " + Environment.NewLine;
                                date_for_quantity_inventory = date_for_quantity_inventory + ".و محصول مجوز موجودی منفی را ندارد " + Environment.NewLine;
                                MsgBox.ShowMessage(0, date_for_quantity_inventory, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                this.Cursor = Cursors.Default;
                                return;
                            }
                            else
                            {
                                date_for_quantity_inventory = " موجودی محصول " + txtName_Kala_Product.Text + Environment.NewLine;
                                date_for_quantity_inventory = date_for_quantity_inventory + " تا تاریخ دریافت از تولید جاری : " + dtOld_Daryaft_Tolid.Rows[0]["Dt_Daryaft_Tld"].ToString() + Environment.NewLine;
                                date_for_quantity_inventory = date_for_quantity_inventory + " با عوض کردن انبار منفی میشود " + Environment.NewLine;
                                date_for_quantity_inventory = date_for_quantity_inventory + ".و محصول مجوز موجودی منفی را دارد " + Environment.NewLine;
                                date_for_quantity_inventory = date_for_quantity_inventory + "آیا مایل به ادامه عملیات می باشید" + Environment.NewLine;
                                DialogResult dr = MsgBox.ShowMessage(0, date_for_quantity_inventory, "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                                // As above, a Yes answer stops the save.
                                if (dr == DialogResult.Yes)
                                {
                                    this.Cursor = Cursors.Default;
                                    return;
                                }
                            }
                            #endregion
                        }
                        else
                        {
                            #region //2-======================================
                            date_for_quantity_inventory = "'" + GlobalVars.Global_BeginDate_SalMaly + "' AND '" + GlobalVars.Global_EndDate_SalMaly + "'";
                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala", Int64.Parse(txtID_tbl_Kala_Product.Text), Int32.Parse(dtOld_Daryaft_Tolid.Rows[0]["ID_tbl_Anbar"].ToString()),
                                GlobalVars.Global_ID_tbl_SalMaly, "One_To_Date", date_for_quantity_inventory + "@Daryaft_Tld");
                            if (Double.Parse(dtOld_Daryaft_Tolid.Rows[0]["Tedad_Daryaft_Tld"].ToString()) > Double.Parse(dtSearch.Rows[0]["Mnd_Kala"].ToString()))
                            {
                                if (Convert.ToBoolean(dtSearch.Rows[0]["Alw_To_Mnus"].ToString()) == false)
                                {
                                    date_for_quantity_inventory = " موجودی محصول " + txtName_Kala_Product.Text + Environment.NewLine;
                                    date_for_quantity_inventory = date_for_quantity_inventory + " در حالت کلی " + Environment.NewLine;
                                    date_for_quantity_inventory = date_for_quantity_inventory + " با عوض کردن انبار منفی میشود " + Environment.NewLine;
                                    date_for_quantity_inventory = date_for_quantity_inventory + ".و محصول مجوز موجودی منفی را ندارد " + Environment.NewLine;
                                    MsgBox.ShowMessage(0, date_for_quantity_inventory, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    this.Cursor = Cursors.Default;
                                    return;
                                }
                                else
                                {
                                    date_for_quantity_inventory = " موجودی محصول " + txtName_Kala_Product.Text + Environment.NewLine;
                                    date_for_quantity_inventory = date_for_quantity_inventory + " در حالت کلی " + Environment.NewLine;
                                    date_for_quantity_inventory = date_for_quantity_inventory + " با عوض کردن انبار منفی میشود " + Environment.NewLine;
                                    date_for_quantity_inventory = date_for_quantity_inventory + ".و محصول مجوز موجودی منفی را دارد " + Environment.NewLine;
                                    date_for_quantity_inventory = date_for_quantity_inventory + "آیا مایل به ادامه عملیات می باشید" + Environment.NewLine;
                                    DialogResult dr = MsgBox.ShowMessage(0, date_for_quantity_inventory, "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                                    if (dr == DialogResult.Yes)
                                    {
                                        this.Cursor = Cursors.Default;
                                        return;
                                    }
                                }
                            }
                            #endregion
                        }//===
                    }
                    #endregion //2-=================
                    ///////////////3///////////////
                    DataTable dt = new DataTable();
                    // The record is updated in place and keeps its existing S1 key from the saved
                    // row.
                    Daryaft_class._Number_Daryaft_Tld = Int32.Parse(txtNumber_Daryaft_Tld.Text.Trim());
                    Daryaft_class._ID_tbl_Send_Tld = Int64.Parse(txtID_tbl_Send_Tld.Text.Trim());
                    Daryaft_class._Tedad_Daryaft_Tld = Double.Parse(txtTedad_Daryaft_Tld.Text.Trim());
                    Daryaft_class._Dt_Daryaft_Tld = txtDt_Daryaft_Tld.Text.Trim();
                    Daryaft_class._Dc_Daryaft_Tld = txtDc_Daryaft_Tld.Text.Trim();
                    Daryaft_class._ID_tbl_Anbar = Int32.Parse(cmbAnbar.SelectedValue.ToString());
                    Daryaft_class._ID_tbl_S1 = Int64.Parse(dtOld_Daryaft_Tolid.Rows[0]["ID_tbl_S1"].ToString());
                    Daryaft_class._ID_tbl_Daryaft_Tld = ID_tbl_Daryaft_Tld1;
                    if (!(Daryaft_class.Update_Taransaction()))
                        throw new Exception();

                    // The last-update stamp is what Chek_AllReady_Updated compares on the next
                    // save, here or in another form.
                    Daryaft_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(System.DateTime.Now);
                    Daryaft_class._Tm_Up = System.DateTime.Now.ToString("HH:mm:ss");
                    Daryaft_class._ID_tbl_Daryaft_Tld = ID_tbl_Daryaft_Tld1;
                    if (!(Daryaft_class.Update_LastUp_Taransaction()))
                        throw new Exception();

                    /////////////////4///////////////
                    dt = s1_class.select_Taransaction("select ID_tbl_F_Aglm from tbl_F_Aglm where Type_tbl_F=N'tbl_Daryaft_Tld' AND ID_tbl_F=" +
                        ID_tbl_Daryaft_Tld1.ToString());
                    // dt holds the record's existing tbl_F_Aglm line. Its Rows[0] must exist,
                    // because its key is passed to Select_Last_Bah_Kala11 and used for the update
                    // below.
                    dtSearch = s1_class.select_Taransaction("select ID_tblVahede_Asli from tbl_Zarayeb where ID_tbl_Kala=" +
                        Int64.Parse(txtID_tbl_Kala_Product.Text).ToString());
                    Aglam_Factor_class._ID_tbl_Kala = Int64.Parse(txtID_tbl_Kala_Product.Text);
                    Aglam_Factor_class._ID_tbl_Anbar = Int32.Parse(cmbAnbar.SelectedValue.ToString());
                    Aglam_Factor_class._ID_tblVahede_Kala = Int32.Parse(dtSearch.Rows[0]["ID_tblVahede_Asli"].ToString()); ;
                    Aglam_Factor_class._Tedad = Double.Parse(txtTedad_Daryaft_Tld.Text);
                    Aglam_Factor_class._Fi_Bed_Haz = Double.Parse(txtFi.Text);
                    Aglam_Factor_class._Fi_Ba_Takh = Double.Parse(txtFi.Text);
                    Aglam_Factor_class._Fi_Ba_Haz = Double.Parse(txtFi.Text);
                    Aglam_Factor_class._M_T_Radf_K = 0;
                    Aglam_Factor_class._D_T_Radf_K = 0;
                    Aglam_Factor_class._MA_Radf_K = 0;
                    Aglam_Factor_class._AV_Radf_K = 0;
                    Aglam_Factor_class._M_AV_Radf_K = 0;
                    Aglam_Factor_class._V_Asl = Double.Parse(txtTedad_Daryaft_Tld.Text);
                    Aglam_Factor_class._V_Fare = 0;
                    Aglam_Factor_class._M_KHLS = 0;
                    Aglam_Factor_class._Tedad_Sadere = 0;
                    Aglam_Factor_class._Fi_Sadere = 0;
                    Aglam_Factor_class._Mablagh_Sadere = 0;
                    // The balance lookup uses the variant that takes this line's key. The new
                    // balance is then built exactly as in the insert path.
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Kala("Proc_Kala", "Select_Last_Bah_Kala11", GlobalVars.Global_ID_tbl_SalMaly, Int64.Parse(txtID_tbl_Kala_Product.Text),
                                                                                     Int64.Parse(dt.Rows[0]["ID_tbl_F_Aglm"].ToString()), "", "frmDaryaft_Tld");
                    dtSearch1 = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Kala("Proc_Kala", "Select_Last_Bah_Kala_From_Eftetahye", GlobalVars.Global_ID_tbl_SalMaly,
                                                                                    Int64.Parse(txtID_tbl_Kala_Product.Text), 0, "", "frmDaryaft_Tld");
                    if (dtSearch.Rows.Count <= 0 && dtSearch1.Rows.Count <= 0)
                    {
                        Aglam_Factor_class._Mnd_Megdar = Double.Parse(txtTedad_Daryaft_Tld.Text);
                        Aglam_Factor_class._Mnd_Fi = Double.Parse(txtFi.Text);
                        Aglam_Factor_class._Mnd_Mablagh = Mablagh_Bahaye_Tamam_Shode;
                    }
                    else
                    {
                        //If there is a bond for the goods on the date
                        if (dtSearch.Rows.Count > 0)
                        {
                            Aglam_Factor_class._Mnd_Megdar = Double.Parse(dtSearch.Rows[0]["Mnd_Megdar"].ToString()) + Double.Parse(txtTedad_Daryaft_Tld.Text);
                            Aglam_Factor_class._Mnd_Fi = (Double.Parse(dtSearch.Rows[0]["Mnd_Mablagh"].ToString()) + Mablagh_Bahaye_Tamam_Shode) / (Double.Parse(dtSearch.Rows[0]["Mnd_Megdar"].ToString()) + Double.Parse(txtTedad_Daryaft_Tld.Text));
                            Aglam_Factor_class._Mnd_Mablagh = Double.Parse(dtSearch.Rows[0]["Mnd_Mablagh"].ToString()) + Mablagh_Bahaye_Tamam_Shode;
                        }
                        //If we are in the period where the bonds do not exist at all
                        else if (dtSearch1.Rows.Count > 0)
                        {
                            Aglam_Factor_class._Mnd_Megdar = Double.Parse(dtSearch1.Rows[0]["Avl_Td_Kala"].ToString()) + Double.Parse(txtTedad_Daryaft_Tld.Text);
                            Aglam_Factor_class._Mnd_Fi = (Double.Parse(dtSearch1.Rows[0]["Mnd_Mablagh"].ToString()) + Mablagh_Bahaye_Tamam_Shode) / (Double.Parse(dtSearch1.Rows[0]["Avl_Td_Kala"].ToString()) + Double.Parse(txtTedad_Daryaft_Tld.Text));
                            Aglam_Factor_class._Mnd_Mablagh = Double.Parse(dtSearch1.Rows[0]["Mnd_Mablagh"].ToString()) + Mablagh_Bahaye_Tamam_Shode;
                        }
                    }
                    Aglam_Factor_class._ID_tbl_F = ID_tbl_Daryaft_Tld1;
                    Aglam_Factor_class._Type_tbl_F = "tbl_Daryaft_Tld";
                    Aglam_Factor_class._Spnd_tbl_F = false;
                    // Updates the existing stock line instead of adding a new one.
                    Aglam_Factor_class._ID_tbl_F_Aglm = Int64.Parse(dt.Rows[0]["ID_tbl_F_Aglm"].ToString());
                    if (!(Aglam_Factor_class.Update_Taransaction()))
                        throw new Exception();

                    /////////////////5///////////////
                    s1_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    // Updates the existing document header with the new date, description and
                    // total. Variable_ID_tbl_S1 comes from the saved record through Load or
                    // Load_Dt.
                    s1_class._Date_S1 = txtDt_Daryaft_Tld.Text;
                    s1_class._Time_S1 = System.DateTime.Now.ToString("HH:mm:ss");
                    s1_class._Desc_S1 = " دریافت از تولید به شماره " + txtNumber_Daryaft_Tld.Text + " - از شماره فرمول تولید " + txtNumber_Formol_Tld.Text +
                        " - به خط تولید " + txtName_Khat_Tld.Text;
                    s1_class._J_S1 = Mablagh_Bahaye_Tamam_Shode;
                    s1_class._ID_tbl_Users = Int32.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                    if (!(s1_class.Update_Taransaction()))
                        throw new Exception();

                    // Last-update stamp on the document header.
                    s1_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(System.DateTime.Now);
                    s1_class._Tm_Up = System.DateTime.Now.ToString("HH:mm:ss");
                    s1_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    if (!(s1_class.Update_LastUp_Taransaction()))
                        throw new Exception();

                    /////////////////6///////////////
                    for (int i = 0; i < dt_Old_S.Rows.Count; i++)
                    {
                        // Removes the lines this form posted earlier, found in dt_Old_S by
                        // Created_By_Tb_N_S2; lines from other sources stay. The new lines are
                        // inserted below rather than updated.
                        if (dt_Old_S.Rows[i]["Created_By_Tb_N_S2"].ToString() == "tbl_Daryaft_Tld")
                        {
                            s2_class._ID_tbl_S2 = Int64.Parse(dt_Old_S.Rows[i]["ID_tbl_S2"].ToString());
                            if (!(s2_class.Delete_Taransaction()))
                                throw new Exception();
                        }
                    }

                    /////////////////7///////////////
                    dtSearch = s2_class.select_Taransaction(@"select tbl_Anbar.*,Name_Hesab_Sarfasl from tbl_Anbar 
                                              inner join tbl_Sarfasl on tbl_Anbar.Code_Hesab_Sarfasl_Moein_Anbar=tbl_Sarfasl.Code_Hesab_Sarfasl
                                              where ID_tbl_Anbar=" + Int32.Parse(cmbAnbar.SelectedValue.ToString()).ToString());
                    // The same debit line as in the insert path, built for the warehouse selected
                    // now and the current total.
                    s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Anbar"].ToString();
                    s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Anbar"].ToString();
                    s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                    s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString();
                    s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString().Substring(0, 4);
                    s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString().Substring(0, 2);
                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Anbar";
                    s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_Anbar"].ToString());
                    s2_class._Desc_S2 = " اضافه کردن به انبار، در دریافت از تولید به شماره " + txtNumber_Daryaft_Tld.Text +
                        " - از شماره فرمول تولید " + txtNumber_Formol_Tld.Text + " - به خط تولید " + txtName_Khat_Tld.Text;
                    s2_class._Bedehkar_S2 = Mablagh_Bahaye_Tamam_Shode;
                    s2_class._Bestankar_S2 = 0;
                    s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    s2_class._Create_By_Frm_P_s2 = "فرم دریافت از تولید";
                    s2_class._Created_By_Tb_N_S2 = "tbl_Daryaft_Tld";
                    s2_class._Created_By_Tb_I_S2 = ID_tbl_Daryaft_Tld1;
                    if (!(s2_class.Insert_Taransaction()))
                        throw new Exception();

                    /////////////////8///////////////
                    s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Jaryan_Tld"].ToString();
                    // The same credit line as in the insert path, from the settings row read at
                    // the start of this save.
                    s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Jaryan_Tld"].ToString();
                    s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Jaryan_Tld"].ToString();
                    s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Jaryan_Tld"].ToString();
                    s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Jaryan_Tld"].ToString().Substring(0, 4);
                    s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Jaryan_Tld"].ToString().Substring(0, 2);
                    s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Jaryan_Tld"].ToString();
                    s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Jaryan_Tld"].ToString());
                    s2_class._Desc_S2 = " کالای در جریان ساخت، در دریافت از تولید به شماره " + txtNumber_Daryaft_Tld.Text +
                        " - از شماره فرمول تولید " + txtNumber_Formol_Tld.Text + " - به خط تولید " + txtName_Khat_Tld.Text;
                    s2_class._Bedehkar_S2 = 0;
                    s2_class._Bestankar_S2 = Mablagh_Bahaye_Tamam_Shode;
                    s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    s2_class._Create_By_Frm_P_s2 = "فرم دریافت از تولید";
                    s2_class._Created_By_Tb_N_S2 = "tbl_Daryaft_Tld";
                    s2_class._Created_By_Tb_I_S2 = ID_tbl_Daryaft_Tld1;
                    if (!(s2_class.Insert_Taransaction()))
                        throw new Exception();

                    /////////////////9///////////////
                    #region AttachFile

                    if (GlobalVars.dtPeyvast_Factors != null)
                    {
                        // Replaces all stored attachments with the rows of the global table: it
                        // deletes by record key and type, then inserts each row.
                        files_F_class._ID_tbl_F = ID_tbl_Daryaft_Tld1;
                        files_F_class._Type_tbl_F = "tbl_Daryaft_Tld";
                        if (!(files_F_class.delete_By_ID_And_Type_tbl_F_Taransaction()))
                            throw new Exception();

                        int i = GlobalVars.dtPeyvast_Factors.Rows.Count;
                        for (int j = 0; j < i; j++)
                        {
                            files_F_class._Desc_Files_F = GlobalVars.dtPeyvast_Factors.Rows[j]["Desc_Files_F"].ToString();
                            files_F_class._Extention_Files_F = GlobalVars.dtPeyvast_Factors.Rows[j]["Extention_Files_F"].ToString();
                            files_F_class._Byte_Files_F = (byte[])GlobalVars.dtPeyvast_Factors.Rows[j]["Byte_Files_F"];
                            files_F_class._ID_tbl_F = ID_tbl_Daryaft_Tld1;
                            files_F_class._Type_tbl_F = "tbl_Daryaft_Tld";
                            if (!(files_F_class.insert_Taransaction()))
                                throw new Exception();
                        }
                    }
                    #endregion AttachFile

                    /////////////////10///////////////
                    log_class._Log_Description = "";
                    // The log text marks this entry as an edit and lists the same fields as the
                    // insert log.
                    log_class._Log_Description = log_class._Log_Description + "*ویرایش دریافت از تولید*" + Environment.NewLine;
                    log_class._Log_Description = log_class._Log_Description + "نام خط تولید : " + txtName_Khat_Tld.Text.Trim() + Environment.NewLine;
                    log_class._Log_Description = log_class._Log_Description + "شماره حواله دریافت از تولید : " + cmbNumber_Send_Tld.Text.Trim() + Environment.NewLine;
                    log_class._Log_Description = log_class._Log_Description + "فرمول تولید : " + txtName_Formol_Tld.Text.Trim() + Environment.NewLine;
                    log_class._Log_Description = log_class._Log_Description + "انبارمحصول : " + cmbAnbar.Text + Environment.NewLine;
                    log_class._Log_Description = log_class._Log_Description + "تعداد محصول : " + txtTedad_Formol_Tld.Text + Environment.NewLine;
                    log_class._Form_Name = "فرم دریافت از تولید";
                    if (!(log_class.insert1()))
                        throw new Exception();

                    // Commits and clears the transaction, exactly as in the insert path.
                    DataAccessLayer.objTrans.Commit();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;

                    // No code in this form enables Save again, so a second edit needs the form
                    // reopened.
                    btnSave.Enabled = false;
                    Load_Mnd_Kala();
                    MsgBox.ShowMessage(0, ".دریافت از تولید ویرایش گردید", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    Save_Final_Factor = "Is_Saved";

                    // Reloads the snapshot and document rows so they match what was just written.
                    Load_Dt();

                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                // Not_Saved lets FormClosing prompt. For a failed insert the keys are reset so
                // that a retry inserts again.
                Save_Final_Factor = "Not_Saved";
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                if (dtOld_Daryaft_Tolid == null || !(dtOld_Daryaft_Tolid.Rows.Count > 0))
                {
                    ID_tbl_Daryaft_Tld1 = 0;
                    Variable_ID_tbl_S1 = 0;
                }
                // Rolls back only if a transaction object is still set, meaning the failure came
                // before the commit cleared it.
                if (DataAccessLayer.objTrans != null)
                {
                    DataAccessLayer.objTrans.Rollback();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;
                }
            }
            finally
            {
                // Runs on every exit from the try, including the validation and stock-check
                // returns.
                DataAccessLayer.con1.Close();
            }
        }

        /// <summary>
        /// Opens the attachment dialog for this record key and table name. The save steps read
        /// whatever GlobalVars.dtPeyvast_Factors holds afterwards.
        /// </summary>
        private void btnPeyvast_Click(object Daryafter, EventArgs e)
        {
            frmPeyvast_Factor frm = new frmPeyvast_Factor(ID_tbl_Daryaft_Tld1, "tbl_Daryaft_Tld");
            frm.ShowDialog();
        }

        /// <summary>
        /// Only a stored record has a document to show. It is opened by Variable_ID_tbl_S1.
        /// </summary>
        private void btnSanad_Click(object sender, EventArgs e)
        {
            if (ID_tbl_Daryaft_Tld1 != 0)
            {
                frmSanad frm = new frmSanad(Variable_ID_tbl_S1, "frmDaryaft_Tld", "");
                frm.ShowDialog();
            }
        }

        private void btnBack_Click(object Daryafter, EventArgs e)
        {
            this.Close();
        }


        /// <summary>
        /// Writes the row number into column 0 on each format pass. Quantities are formatted as
        /// 0.#### (2.5000 shows as 2.5) and amounts as #,##0.## (1234567.891 shows as
        /// 1,234,567.89). Only the displayed value changes; the cell values read by the
        /// calculations stay unformatted.
        /// </summary>
        private void dg_CellFormatting(object Daryafter, DataGridViewCellFormattingEventArgs e)
        {
            ((DataGridView)dg).Rows[e.RowIndex].Cells[0].Value = (e.RowIndex + 1);

            // Column indexes are looked up by name through the current row. Any row gives the same
            // index, but CurrentRow must not be null.
            if (e.ColumnIndex == ((DataGridView)dg)["Mnd_Kala", ((DataGridView)dg).CurrentRow.Index].ColumnIndex || e.ColumnIndex == ((DataGridView)dg)["Tedad", ((DataGridView)dg).CurrentRow.Index].ColumnIndex ||
                e.ColumnIndex == ((DataGridView)dg)["V_Asl", ((DataGridView)dg).CurrentRow.Index].ColumnIndex || e.ColumnIndex == ((DataGridView)dg)["V_Fare", ((DataGridView)dg).CurrentRow.Index].ColumnIndex)
            {
                // Empty cells are left as they are.
                if (e.Value != null && e.Value.ToString() != string.Empty)
                    e.Value = Double.Parse(e.Value.ToString()).ToString("0.####");
            }
            if (e.ColumnIndex == ((DataGridView)dg)["Fi", ((DataGridView)dg).CurrentRow.Index].ColumnIndex || e.ColumnIndex == ((DataGridView)dg)["Mablagh_Koll", ((DataGridView)dg).CurrentRow.Index].ColumnIndex)
            {
                if (e.Value != null && e.Value.ToString() != string.Empty)
                    e.Value = Double.Parse(e.Value.ToString()).ToString("#,##0.##");
            }
        }

        /// <summary>
        /// Shortcuts, received first because KeyPreview is set. Ctrl+S recomputes the cost and
        /// saves, F3 shows the document, F8 opens the attachments and Esc closes the form. Ctrl+S
        /// and F8 follow btnSave.Enabled, so a locked form ignores them.
        /// </summary>
        private void frmDaryaft_Tld_KeyDown(object Daryafter, KeyEventArgs e)
        {
            if (ModifierKeys == Keys.Control && e.KeyCode == Keys.S && btnSave.Enabled)
            {
                // Recalculated first, because the quantity box's Leave has not fired when Ctrl+S
                // is pressed inside it.
                Calculate_Fi_Masrafy_Kala();
                btnSave_Click(null, null);
            }
            if (e.KeyCode == Keys.F3)
                btnSanad_Click(null, null);
            if (e.KeyCode == Keys.F8 && btnSave.Enabled)
                btnPeyvast_Click(null, null);
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }

        /// <summary>
        /// Prompts only for a stored record whose last save failed, unless the form was flagged to
        /// close without update. A Cancel result runs the save, and a save that fails again keeps
        /// the form open. A Yes result keeps the form open, and a No result closes it.
        /// </summary>
        private void frmDaryaft_Tld_FormClosing(object Daryafter, FormClosingEventArgs e)
        {
            try
            {
                if (ID_tbl_Daryaft_Tld1 != 0 && Save_Final_Factor == "Not_Saved")
                {
                    if (Close_This_Page_Without_Update == "Close_Without_Update")
                        return;
                    DialogResult dr = MsgBox.ShowMessage(0, "آیا مایل هستید تغییرات دریافت تولید جاری ثبت گردد؟", "پرســـش؟", "انصراف", "خیر", "بله", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3, MessageBoxOptions.RightAlign);
                    if (dr == DialogResult.Cancel)
                    {
                        // The save is run from the prompt, and its outcome flag decides whether
                        // the close goes ahead.
                        btnSave_Click(null, null);
                        if (Save_Final_Factor == "Is_Saved")
                        { }
                        else if (Save_Final_Factor == "Not_Saved")
                        {
                            e.Cancel = true;
                            return;
                        }
                    }
                    if (dr == DialogResult.Yes)
                    {
                        e.Cancel = true;
                        return;
                    }
                    if (dr == DialogResult.No)
                    { }
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Releases the global attachment table after the form closes. Dispose runs before Clear,
        /// and the global reference stays set.
        /// </summary>
        private void frmDaryaft_Tld_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (GlobalVars.dtPeyvast_Factors != null)
            {
                GlobalVars.dtPeyvast_Factors.Dispose();
                GlobalVars.dtPeyvast_Factors.Clear();
            }
        }
    }
}
