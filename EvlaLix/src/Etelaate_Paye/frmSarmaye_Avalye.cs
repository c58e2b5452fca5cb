/*
 * Maintains the capital-owner records (rows of tbl_SA) for the current fiscal year. A grid lists
 * them, the lower panel creates or edits one, and a click on the delete column removes one once no
 * use of it is found. ID_tbl_SA1 decides the mode: Load, grid clicks and saves move it between 0
 * (insert) and a row ID (edit), and Clear_TextBoxes always resets it and reloads the grid. Each
 * save runs as one database transaction that may also add, change or remove the owner's line in
 * the fiscal-year-1 opening document. The owner is chosen in a search dialog that hands its choice
 * back through GlobalVars.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using FarsiMessageBox;
using ClassLayer;
using ClassLayer.Amaliyat_Paye;
using static ClassLayer.GlobalVars;
using DataLayer;

namespace EvlaLix.Etelaate_Paye
{
    public partial class frmSarmaye_Avalye : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// Read-only. Load fills it with a fixed moein code, and every new tafsil code is this text
        /// followed by a numeric suffix. Its six characters are what Determin_Last_Code_SA skips
        /// with Substring(6, 3), and what the save code cuts with Substring(0, 4) and Substring(0,
        /// 2).
        /// </summary>
        private System.Windows.Forms.TextBox TCode_Hesab_Sarfasl_Moein_SA;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Button btnBack;
        /// <summary>
        /// Every change of text here requeries the grid through TSearch_Name_SA_TextChanged.
        /// </summary>
        private System.Windows.Forms.TextBox TSearch_Name_SA;
        private System.Windows.Forms.TextBox TName_Hesab_Sarfasl_Moein_SA;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        /// <summary>
        /// This is not a real choice list. The key handlers suppress typing and deletion, so its
        /// text changes only through the picker dialog, when a record is loaded, or in
        /// Clear_TextBoxes.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbTaraf_Hesab;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Bound to dtSA, with AutoGenerateColumns turned off in Load, so only the designer columns
        /// show. Each column's Name matches its DataPropertyName, which is why code can read cells
        /// by column name, as in dgSA["ID_tbl_SA", row].
        /// </summary>
        private DevComponents.DotNetBar.Controls.DataGridViewX dgSA;
        private System.Windows.Forms.Button btnGardesh_Hesab;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Button btnPrint_List;
        /// <summary>
        /// Read-only tafsil code of the record. It is generated for new records and loaded from the
        /// row when editing. Save copies it both into tbl_SA and into opening-document lines.
        /// </summary>
        private System.Windows.Forms.TextBox TCode_Hesab_Sarfasl_Tafsil_SA;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btnExport_Excel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// Profit percent. Designer MaxLength 2 and the key handlers keep typed input to at most
        /// two digits, so what the user types is 0 to 99.
        /// </summary>
        private System.Windows.Forms.TextBox txtDarsad_Sod_SarmayeGozar;
        private System.Windows.Forms.Label label7;
        private DevComponents.DotNetBar.LabelX labelX2;
        /// <summary>
        /// Hidden holder of the chosen party's tbl_TarafHesab ID, as text. "0" or an empty string
        /// means no party is chosen, and btnSave_Click rejects that.
        /// </summary>
        private System.Windows.Forms.TextBox txtid_tbl_TarafHesab;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmRadif;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code_Hesab_Sarfasl_Tafsil_SA;
        private System.Windows.Forms.DataGridViewTextBoxColumn N_Taraf_SA;
        private System.Windows.Forms.DataGridViewTextBoxColumn Aval_Mnd;
        private System.Windows.Forms.DataGridViewTextBoxColumn J_P_Sarmaye;
        private System.Windows.Forms.DataGridViewTextBoxColumn J_D_Sarmaye;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mnd;
        private System.Windows.Forms.DataGridViewTextBoxColumn D_Sod_SA;
        /// <summary>
        /// Image column that acts as the delete button. dgSA_CellClick checks whether this cell is
        /// the selected one to decide between loading the row for editing and deleting it.
        /// </summary>
        private System.Windows.Forms.DataGridViewImageColumn clmDel;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_SA;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_TarafHesab;
        /// <summary>
        /// Opening amount entry. Its text may contain comma group separators, so every parse in
        /// this form removes commas first: "2,500,000" becomes 2500000.
        /// </summary>
        private DorlaRex.Cyvivan_TexBoxs txtMojodi_SA;
        /// <summary>
        /// Hidden holder of the tbl_Sarfasl row ID of the fixed moein code. Load fills it, and the
        /// insert path of btnSave_Click uses it to copy that row's group link to the new record.
        /// </summary>
        private System.Windows.Forms.TextBox txtID_tbl_Sarfasl;

        /// <summary>
        /// Takes the tbl_SA ID to open in edit mode, or 0 for a blank new record. The value is
        /// stored here and acted on later in Load.
        /// </summary>
        public frmSarmaye_Avalye(int ID_tbl_SA2)
        {
            ID_tbl_SA1 = ID_tbl_SA2;
            InitializeComponent();
        }
        /// <summary>
        /// Mode flag and key. 0 means the lower panel describes a new record; any other value is
        /// the ID_tbl_SA of the record being edited. Clear_TextBoxes always sets it back to 0.
        /// </summary>
        private int ID_tbl_SA1 = 0;

        /// <summary>
        /// Data-access helpers kept for the whole life of the form. Their underscore-prefixed
        /// properties are set one by one before each Insert, Update or Delete call, and because the
        /// instances are reused, values set for one call stay set until they are overwritten.
        /// </summary>
        tbl_Sarfasl_Class sarfasl_class = new tbl_Sarfasl_Class();
        tbl_SA_Class sa_class = new tbl_SA_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_S2_Class s2_class = new ClassLayer.Amaliyat_Maly_Class.tbl_S2_Class();
        tbl_Log_Class log_class = new tbl_Log_Class();
        ClassLayer.ShamsiDate tarikh_shamsi = new ClassLayer.ShamsiDate();
        tbl_Lnk_Tbg_Sarfasl_Class link_tabage_class = new tbl_Lnk_Tbg_Sarfasl_Class();

        /// <summary>
        /// dtSA backs the grid and the printed list. dtOld_SA is a snapshot of the record being
        /// edited; btnSave_Click reads its ID, old name and old opening amount from it. dtSearch
        /// and dtSearch1 are scratch results shared by many queries, so their contents are valid
        /// only right after the query that filled them.
        /// </summary>
        DataTable dtSA = new DataTable();
        DataTable dtOld_SA = new DataTable();
        DataTable dtSearch = new DataTable();
        DataTable dtSearch1 = new DataTable();

        /// <summary>
        /// Numeric suffix for the next new tafsil code, such as "001" or "043". Only
        /// Determin_Last_Code_SA sets it, and btnSave_Click checks it against 999 before inserting.
        /// </summary>
        private string Self_Hesab_Sarfasl_Str = "";/// برای تعیین کد 

        /// <summary>
        /// Runs once when the form opens. It reloads the grid and resets the panel, fills the fixed
        /// moein fields, then either generates a new code or loads the requested record into the
        /// panel.
        /// </summary>
        private void frmSarmaye_Avalye_Load(object sender, EventArgs e)
        {
            try
            {
                // Turned off before Clear_TextBoxes binds dtSA, so the grid keeps only its
                // designer columns instead of adding one column for each result column.
                this.dgSA.AutoGenerateColumns = false;
                // Clear_TextBoxes forces ID_tbl_SA1 to 0. The constructor's value is therefore
                // held in a local and restored afterwards; without this the form would always open
                // in insert mode.
                int ID_tbl_SA_Load = ID_tbl_SA1;
                Clear_TextBoxes();
                ID_tbl_SA1 = ID_tbl_SA_Load;

                // Fixed moein code under which all owner tafsil codes are created. Its name and
                // row ID are looked up next.
                this.TCode_Hesab_Sarfasl_Moein_SA.Text = "310103";
                // Rows[0] below assumes tbl_Sarfasl has a row with this code. If there is none,
                // the indexer throws, the catch shows the message, and the name and hidden ID stay
                // empty.
                this.dtSearch = sarfasl_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + this.TCode_Hesab_Sarfasl_Moein_SA.Text.Trim() + "'");
                this.TName_Hesab_Sarfasl_Moein_SA.Text = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                // Kept hidden for the insert path of save, which uses this ID to find the group
                // link to copy.
                txtID_tbl_Sarfasl.Text = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();

                // Insert mode only needs the next free code. Edit mode loads the stored values
                // into the panel.
                if (ID_tbl_SA1 == 0)/// حالت ثبت
                {
                    // Computes the suffix and tafsil code that a save in insert mode will use.
                    Determin_Last_Code_SA();
                }
                else if (ID_tbl_SA1 != 0)/// حالت ویرایش
                {
                    // Reads the requested record through the same procedure that fills the grid,
                    // with a where clause on its ID. The columns therefore match the ones the grid
                    // and the save code read.
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors
("Proc_tbl_SA",//نام پروسیجر
"Select1",//حالت پروسیجر
0,//شماره فاکتور
Global_ID_tbl_SalMaly, "" +
" where ID_tbl_SA=" + ID_tbl_SA1.ToString(),//جستجو
"frmSarmaye_Avalye");//نام فرم
                    // An empty result means the ID passed to the constructor no longer matches any
                    // row.
                    if (dtSearch.Rows.Count > 0)
                    {
                        // Keeps the loaded row as the edit snapshot. btnSave_Click takes the ID to
                        // update from it and compares the new amount against it.
                        dtOld_SA = dtSearch;
                        // The panel is filled from the stored row, so the values shown are the
                        // saved ones and not a formatted grid cell.
                        TCode_Hesab_Sarfasl_Tafsil_SA.Text = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Tafsil_SA"].ToString();
                        this.txtMojodi_SA.Text = dtSearch.Rows[0]["Aval_Mnd"].ToString();
                        this.cmbTaraf_Hesab.Text = dtSearch.Rows[0]["N_Taraf_SA"].ToString();
                        txtid_tbl_TarafHesab.Text = dtSearch.Rows[0]["ID_tbl_TarafHesab"].ToString();
                        this.txtDarsad_Sod_SarmayeGozar.Text = dtSearch.Rows[0]["D_Sod_SA"].ToString();
                    }
                    else
                    {
                        // The requested record is gone, so the form falls back to insert mode, and
                        // the message tells the user the chosen owner does not exist.
                        this.ID_tbl_SA1 = 0;
                        MsgBox.ShowMessage(0, ".صاحب سرمایه انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                    }
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Computes the next tafsil code for a new owner from the highest existing code in tbl_SA,
        /// over all fiscal years. It writes the suffix to Self_Hesab_Sarfasl_Str and the full code
        /// to the tafsil box.
        /// </summary>
        private void Determin_Last_Code_SA()
        {
            /// در اینجا آخرین کد مربوط به صاحبان سرمایه بدست می آید
            try
            {
                // Sorting by CONVERT(int, ...) in descending order puts the numerically largest
                // code first, so Rows[0] holds the current maximum. The conversion needs every
                // stored code to be numeric text; otherwise the query fails and the catch shows
                // the error.
                dtSearch = sa_class.select(@"select Code_Hesab_Sarfasl_Tafsil_SA from tbl_SA
                                                  order by CONVERT(int,Code_Hesab_Sarfasl_Tafsil_SA) desc");

                // Empty table: numbering starts at 001, so the tafsil code becomes "310103001".
                if (dtSearch.Rows.Count <= 0)
                {
                    Self_Hesab_Sarfasl_Str = "001";
                    TCode_Hesab_Sarfasl_Tafsil_SA.Text = TCode_Hesab_Sarfasl_Moein_SA.Text.Trim() + Self_Hesab_Sarfasl_Str;
                }
                else
                {
                    // Substring(6, 3) takes the three characters after the six-character moein
                    // prefix, so stored codes must be at least nine characters long. The
                    // thresholds pad the incremented value back to three digits. A last suffix of
                    // 7 gives "00" + "8" = "008". A last suffix of 9 fails the < 9 test and goes
                    // to the next branch, giving "0" + "10" = "010".
                    if (int.Parse(dtSearch.Rows[0]["Code_Hesab_Sarfasl_Tafsil_SA"].ToString().Substring(6, 3)) < 9)/// کاهش درزها
                    {
                        Self_Hesab_Sarfasl_Str = "00" +
                           (int.Parse(dtSearch.Rows[0]["Code_Hesab_Sarfasl_Tafsil_SA"].ToString().Substring(6, 3)) + 1).ToString();
                        TCode_Hesab_Sarfasl_Tafsil_SA.Text = TCode_Hesab_Sarfasl_Moein_SA.Text.Trim() + Self_Hesab_Sarfasl_Str;
                    }
                    else if (int.Parse(dtSearch.Rows[0]["Code_Hesab_Sarfasl_Tafsil_SA"].ToString().Substring(6, 3)) < 99)/// کاهش درزها
                    {
                        // Covers last suffixes 9 through 98: 42 becomes "043" and 98 becomes
                        // "099".
                        Self_Hesab_Sarfasl_Str = "0" +
                           (int.Parse(dtSearch.Rows[0]["Code_Hesab_Sarfasl_Tafsil_SA"].ToString().Substring(6, 3)) + 1).ToString();
                        TCode_Hesab_Sarfasl_Tafsil_SA.Text = TCode_Hesab_Sarfasl_Moein_SA.Text.Trim() + Self_Hesab_Sarfasl_Str;
                    }
                    else
                    {
                        // A last suffix of 99 or more needs no padding: 99 gives "100", 998 gives
                        // "999", and 999 gives "1000". btnSave_Click rejects "1000" as above 999
                        // before anything is written.
                        Self_Hesab_Sarfasl_Str =
                           (int.Parse(dtSearch.Rows[0]["Code_Hesab_Sarfasl_Tafsil_SA"].ToString().Substring(6, 3)) + 1).ToString();
                        TCode_Hesab_Sarfasl_Tafsil_SA.Text = TCode_Hesab_Sarfasl_Moein_SA.Text.Trim() + Self_Hesab_Sarfasl_Str;
                    }
                }

                // Only the first row is needed, so the result is released as soon as the code is
                // set, on both the success path and the error path.
                dtSearch.Dispose();
            }
            catch (Exception ex)
            {
                dtSearch.Dispose();
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Resets the form to a blank new-record state and reapplies every enable rule. It rebinds
        /// the grid from a fresh unfiltered query, clears the owner, amount and percent, sets
        /// insert mode, unlocks the grid and the search box, applies permissions, and makes the
        /// amount fields read-only once the year no longer accepts opening changes. It does not
        /// change the tafsil code box; callers refresh that with Determin_Last_Code_SA.
        /// </summary>
        private void Clear_TextBoxes()
        {
            // An empty search clause loads all owners for Global_ID_tbl_SalMaly. The grid, print
            // and export all read dtSA.
            dtSA = GlobalVars.Exec_Proc_Func_Sql_class.Factors
                    ("Proc_tbl_SA",//نام پروسیجر
                    "Select1",//حالت پروسیجر
                    0,//شماره فاکتور
                    Global_ID_tbl_SalMaly, "" +
                    "",//جستجو
                    "frmSarmaye_Avalye");//نام فرم

            dgSA.DataSource = dtSA;

            // The list buttons work on the grid rows, so they are enabled only when there is at
            // least one row. The permission checks below can then only turn them off again, which
            // is why they come after this block.
            if (dtSA.Rows.Count > 0)/// بررسی خالی نبودن جدول 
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

            this.cmbTaraf_Hesab.Text = "";
            cmbTaraf_Hesab.Focus();
            // "0" is the no-owner marker that btnSave_Click rejects, so saving straight after a
            // reset asks the user to pick an owner.
            txtid_tbl_TarafHesab.Text = "0";
            this.txtMojodi_SA.Text = "0";
            this.txtDarsad_Sod_SarmayeGozar.Text = "0";

            // Back to insert mode. This is why Load saves and restores the constructor's ID around
            // this call.
            ID_tbl_SA1 = 0;

            // Undoes the lock that dgSA_CellClick sets when a row is loaded for editing.
            dgSA.Enabled = true;
            TSearch_Name_SA.Enabled = true;

            /// بررسی مجوز دسترسی کاربر در زمینه فرم های فعالیت های پایه
            DataRow drPermission = GlobalVars.userr_class.GetUserPermission("itmSaheban_Sarmaye_Save_Edit");/// این پرمیژن در سه فرم  فعالیت های پایه استفاده می شود
            // A null permission row means the user lacks that right. These checks only disable
            // controls and never enable them, so a missing permission overrides the row-count rule
            // above.
            if (drPermission == null)
                btnSave.Enabled = false;

            drPermission = GlobalVars.userr_class.GetUserPermission("itmSaheban_Sarmaye_Print");/// این پرمیژن در سه فرم  فعالیت های پایه استفاده می شود
            if (drPermission == null)
            {
                this.btnExport_Excel.Enabled = false;
                this.btnPrint_List.Enabled = false;
            }

            drPermission = GlobalVars.userr_class.GetUserPermission("itmGardesh");/// این پرمیژن در سه فرم  فعالیت های پایه استفاده می شود
            if (drPermission == null)
                this.btnGardesh_Hesab.Enabled = false;
            ///////// تعیین سند افتتاح برای جلوگیری از تغییر فیلد موجودی اول دوره

            dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors
("Proc_Asnad",//نام پروسیجر
"Call_Sanad_By_Type1",//حالت پروسیجر
0,//شماره فاکتور
Global_ID_tbl_SalMaly, "" +
"AND(Type_ES1=N'Ekhtetamye')",//جستجو
"frmSarmaye_Avalye");//نام فرم
            // A closing document of type Ekhtetamye in the current fiscal year makes the amount
            // and percent read-only. Any row count above zero counts as present.
            if (dtSearch.Rows.Count > 0)
            {
                txtMojodi_SA.ReadOnly = true;
                txtDarsad_Sod_SarmayeGozar.ReadOnly = true;
            }
            else
            {
                // When there is no closing document, a Bastan_HesabHaye_Sod_Zyany document in the
                // year locks the two fields in the same way.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors
("Proc_Asnad",//نام پروسیجر
"Call_Sanad_By_Type1",//حالت پروسیجر
0,//شماره فاکتور
Global_ID_tbl_SalMaly, "" +
"AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')",//جستجو
"frmSarmaye_Avalye");//نام فرم
                if (dtSearch.Rows.Count > 0)
                {
                    txtMojodi_SA.ReadOnly = true;
                    txtDarsad_Sod_SarmayeGozar.ReadOnly = true;
                }
                else
                {
                    // When neither document exists, the fields stay editable only in fiscal year
                    // 1. For any other year ID they become read-only; for example,
                    // Global_ID_tbl_SalMaly 2 locks both boxes.
                    if (Global_ID_tbl_SalMaly != 1)
                    {
                        txtMojodi_SA.ReadOnly = true;
                        txtDarsad_Sod_SarmayeGozar.ReadOnly = true;
                    }
                }
            }
        }

        /// <summary>
        /// Opening the drop-down shows the owner picker instead of a list. The current name and ID
        /// are written to GlobalVars first, the modal dialog runs, and whatever name and ID it
        /// leaves in those globals are copied back into the combo and the hidden ID box.
        /// </summary>
        private void cmbTaraf_Hesab_DropDown(object sender, EventArgs e)
        {
            // Loading the current values first means the globals still hold them if the dialog
            // closes without changing them, so the selection survives a cancelled search.
            ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = this.cmbTaraf_Hesab.Text.Trim();
            ClassLayer.GlobalVars.Global_ID_tbl = this.txtid_tbl_TarafHesab.Text.Trim();
            // Cleared so the dialog does not start with a search string left over from another
            // form.
            ClassLayer.GlobalVars.Global_Search_Str = "";

            Search_Select.frmSearch_Select_Tafsil1 frm =
            new Search_Select.frmSearch_Select_Tafsil1("frmSarmaye_Avalye", "tbl_TarafHesab(Karmand)", "", "Focus_On_Name");
            // Places the dialog so its right edge lines up with the combo's right edge and its
            // bottom sits 3 pixels above the combo. With the designer layout (combo right 645, top
            // 424) and a dialog of 300 by 200, the client point is (345, 221); PointToScreen then
            // turns it into screen coordinates.
            Point Pointt = new Point(cmbTaraf_Hesab.Right - frm.Width, cmbTaraf_Hesab.Top - (frm.Height + 3));
            Point p1 = PointToScreen(Pointt);
            frm.Location = p1;
            frm.ShowDialog();

            this.cmbTaraf_Hesab.Text = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;
            this.txtid_tbl_TarafHesab.Text = ClassLayer.GlobalVars.Global_ID_tbl;
        }

        /// <summary>
        /// Keyboard rules for the owner combo. Space opens the same picker as the drop-down, and
        /// Enter moves on to the amount. Backspace, Delete, Ctrl+X and Ctrl+V are swallowed, so the
        /// name changes only through the picker.
        /// </summary>
        private void cmbTaraf_Hesab_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Same GlobalVars hand-off as cmbTaraf_Hesab_DropDown. The two blocks must stay in
                // step if the picker's arguments or position change.
                if (e.KeyCode == Keys.Space)
                {
                    ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = this.cmbTaraf_Hesab.Text.Trim();
                    ClassLayer.GlobalVars.Global_ID_tbl = this.txtid_tbl_TarafHesab.Text.Trim();
                    ClassLayer.GlobalVars.Global_Search_Str = "";

                    Search_Select.frmSearch_Select_Tafsil1 frm =
                new Search_Select.frmSearch_Select_Tafsil1("frmSarmaye_Avalye", "tbl_TarafHesab(Karmand)", "", "Focus_On_Name");
                    Point Pointt = new Point(cmbTaraf_Hesab.Right - frm.Width, cmbTaraf_Hesab.Top - (frm.Height + 3));
                    Point p1 = PointToScreen(Pointt);
                    frm.Location = p1;
                    frm.ShowDialog();

                    this.cmbTaraf_Hesab.Text = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;
                    this.txtid_tbl_TarafHesab.Text = ClassLayer.GlobalVars.Global_ID_tbl;
                }

                if (e.KeyCode == Keys.Return)
                    this.txtMojodi_SA.Focus();

                // Suppressing these keys keeps the name and the hidden ID in agreement. Clearing
                // only the text would leave an old ID in txtid_tbl_TarafHesab.
                if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
                    e.SuppressKeyPress = true;

                if (e.Control && (e.KeyCode == Keys.X || e.KeyCode == Keys.V))//// برای دلیت کپی و پیست
                    e.SuppressKeyPress = true;
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Marks digits, control characters, letters, punctuation, separators, surrogates and
        /// symbols as handled, so almost no typed character reaches the combo's text. Together with
        /// the KeyDown rules, typing cannot change the selected owner.
        /// </summary>
        private void cmbTaraf_Hesab_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsDigit(e.KeyChar)) e.Handled = true; /// ارقام
            else if (char.IsControl(e.KeyChar)) e.Handled = true; ///دلیت یا بک اسپیس 
            else if (char.IsLetter(e.KeyChar)) e.Handled = true;/// حروف 
            else if (char.IsPunctuation(e.KeyChar)) e.Handled = true;/// علامت ها 
            else if (char.IsSeparator(e.KeyChar)) e.Handled = true; ///جا دادن کاما 
            else if (char.IsSurrogate(e.KeyChar)) e.Handled = true;///8بیتی
            else if (char.IsSymbol(e.KeyChar)) e.Handled = true;
            else e.Handled = false;
        }

        /// <summary>
        /// Saves the panel as one database transaction. Both modes first need a chosen owner that
        /// still exists in tbl_TarafHesab. Insert mode then checks the code limit and duplicates,
        /// inserts the row, may add an opening-document line, copies the group link and writes a
        /// log. Edit mode checks that the row still exists and that the owner is not used by
        /// another row, then updates it and may delete, add or change its opening-document line. A
        /// false return becomes an exception so the catch can roll back.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Both an owner name and a non-zero ID are needed. The ID box holds "0" after
                // Clear_TextBoxes until the picker sets it.
                if (cmbTaraf_Hesab.Text == "" || txtid_tbl_TarafHesab.Text == "0" || txtid_tbl_TarafHesab.Text == "")
                {
                    MsgBox.ShowMessage(0, ".صاحب سرمایه را انتخاب نمایید", "هشدار ", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                    cmbTaraf_Hesab.Focus();
                    return;
                }
                // Confirms the party was not removed after it was picked. Int64.Parse throws on
                // non-numeric text, and the catch reports that.
                dtSearch = sa_class.select(@"select ID_tbl_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + Int64.Parse(this.txtid_tbl_TarafHesab.Text.Trim()).ToString());
                if (dtSearch.Rows.Count <= 0)
                {
                    MsgBox.ShowMessage(0, ".طرفحساب انتخاب شده به عنوان صاحب سرمایه در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                    cmbTaraf_Hesab.Focus();
                    cmbTaraf_Hesab.SelectAll();
                    return;
                }
                // Insert mode. ID_tbl_SA1 is 0 after Clear_TextBoxes, after Load in insert mode,
                // or after Load found no record.
                if (ID_tbl_SA1 == 0)/// حالت ثبت
                {
                    // Suffixes run up to 999. Determin_Last_Code_SA yields "1000" once 999 is
                    // taken, and this check stops the insert before any write.
                    if (int.Parse(Self_Hesab_Sarfasl_Str) > 999)
                    {
                        MsgBox.ShowMessage(0, ".تعداد کد تعریف شده برای صاحبان سرمایه به حداکثر رسیده است ", "هشدار جهت حداکثر کد تعریف شده", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        return;
                    }

                    // A party may own only one tbl_SA row, so any existing row for this ID blocks
                    // the insert.
                    dtSearch = sa_class.select(@"select ID_tbl_TarafHesab from tbl_SA where ID_tbl_TarafHesab=" + txtid_tbl_TarafHesab.Text);

                    if (dtSearch.Rows.Count > 0)
                    {
                        dtSearch.Dispose();
                        MsgBox.ShowMessage(0, ".صاحب سرمایه انتخاب شده تکراری می باشد", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        cmbTaraf_Hesab.Focus();
                        return;
                    }

                    sa_class._ID_tbl_TarafHesab = Int64.Parse(this.txtid_tbl_TarafHesab.Text);
                    sa_class._N_Taraf_SA = this.cmbTaraf_Hesab.Text.Trim();
                    // The percent box is kept to digits by its handlers, so this parses a small
                    // whole number such as 0, 5 or 25.
                    sa_class._D_Sod_SA = int.Parse(this.txtDarsad_Sod_SarmayeGozar.Text.Trim());
                    sa_class._Code_Hesab_Sarfasl_Moein_SA = this.TCode_Hesab_Sarfasl_Moein_SA.Text.Trim();
                    sa_class._Code_Hesab_Sarfasl_Tafsil_SA = this.TCode_Hesab_Sarfasl_Tafsil_SA.Text.Trim();
                    // The current user's ID comes from the first row of
                    // GlobalVars.dtPermissionUser. The read-back query and the link row below use
                    // the same source.
                    sa_class._ID_tbl_Users = Int32.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                    // Commas are stripped so a grouped amount such as "1,200,000" parses as
                    // 1200000.
                    sa_class._Aval_Mnd = double.Parse(this.txtMojodi_SA.Text.Trim().Replace(",", ""));
                    // The type stays empty for a zero amount; a positive amount gets the type text
                    // set on the next line.
                    sa_class._Aval_Type_Mnd = "";
                    if (double.Parse(this.txtMojodi_SA.Text.Trim().Replace(",", "")) > 0)
                        sa_class._Aval_Type_Mnd = "بستانکار";
                    // From here on, every write happens before the Commit below. A false return is
                    // turned into an exception so the catch can roll the work back.
                    if (sa_class.Insert_Taransaction() == false) throw new Exception();
                    // Reads back the new row's ID inside the transaction as the highest ID for
                    // this party and user. The duplicate check above means the party has just this
                    // one row. The ID becomes ID_tbl_SA1 for the document line and the group link.
                    dtSearch = sa_class.select_Taransaction("select max(ID_tbl_SA) as ID_tbl_SA " +
                                                            "from tbl_SA where ID_tbl_TarafHesab=" + txtid_tbl_TarafHesab.Text +
                                                            " and ID_tbl_Users=" + GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                    ID_tbl_SA1 = Int32.Parse(dtSearch.Rows[0]["ID_tbl_SA"].ToString());

                    // The opening document is adjusted only for a positive amount and only in
                    // fiscal year 1. In any other year Clear_TextBoxes has already made the amount
                    // box read-only.
                    if (double.Parse(this.txtMojodi_SA.Text.Trim().Replace(",", "")) > 0 &&
                        GlobalVars.Global_ID_tbl_SalMaly == 1)
                    {
                        // Looks for the fiscal-year-1 opening document of type Eftetahye. If there
                        // is none, the amount is saved without any document line.
                        dtSearch = sa_class.select_Taransaction("select ID_tbl_S1 from tbl_S1 where " +
                                                                "(Type_ES1=N'Eftetahye')" +
                                                                "AND(ID_tbl_SalMaly=1)");
                        // The message warns that adding an opening amount after the opening
                        // document exists puts that document out of balance, so it must then be
                        // balanced by hand.
                        if (dtSearch.Rows.Count > 0)
                        {
                            String mm = " بدلیل صادر شدن سند افتتاحیه " + Environment.NewLine;
                            mm += " ،و با اضافه کردن مانده اول دوره برای صاحب سرمایه " + cmbTaraf_Hesab.Text.Trim() + Environment.NewLine;
                            mm += "،سند افتتاحیه از تراز بودن خارج می شود" + Environment.NewLine;
                            mm += "،و بایستی سند افتتاحیه را به صورت دستی تراز نمایید" + Environment.NewLine;
                            mm += "آیا مایل به ادامه عملیات می باشید" + Environment.NewLine;
                            DialogResult ddd = MsgBox.ShowMessage(0, mm, "پرســـش",
                                "خیر", "بله", "انصراف",
                              System.Windows.Forms.MessageBoxButtons.YesNo,
                              System.Windows.Forms.MessageBoxIcon.Question,
                              MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                            // The DialogResult.No branch goes ahead and writes the document line.
                            // The other answer keeps the row but undoes its amount.
                            if (ddd == DialogResult.No)/// بله
                            {
                                s2_class._Name_Hst_S2 = cmbTaraf_Hesab.Text.Trim();
                                s2_class._Code_Hst_S2 = TCode_Hesab_Sarfasl_Tafsil_SA.Text.Trim();
                                s2_class._Code_HsMt_S2 = TCode_Hesab_Sarfasl_Moein_SA.Text;
                                // Higher-level codes are prefixes of the moein code: from "310103"
                                // the four-character code is "3101" and the two-character code is
                                // "31".
                                s2_class._Code_HsKt_S2 = TCode_Hesab_Sarfasl_Moein_SA.Text.Substring(0, 4);
                                s2_class._Code_HsGt_S2 = TCode_Hesab_Sarfasl_Moein_SA.Text.Substring(0, 2);
                                // Fetches the moein name inside the transaction. Rows[0] throws if
                                // the code has no tbl_Sarfasl row, and that rolls everything back.
                                dtSearch1 = sa_class.select_Taransaction("select Name_Hesab_Sarfasl " +
                                    "from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + TCode_Hesab_Sarfasl_Moein_SA.Text + "'");
                                s2_class._Name_HsMt_S2 = dtSearch1.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                // The line is tagged with tbl_SA and the new ID. The edit path
                                // later finds or deletes it by these two values.
                                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_SA";
                                s2_class._ID_tbl_Self_Hesab_S2 = ID_tbl_SA1;
                                s2_class._Desc_S2 = "موجودی اول دوره صاحب سرمایه";
                                // The owner's amount goes on the Bedehkar side with Bestankar set
                                // to 0; for example, 1,200,000 becomes Bedehkar 1200000.
                                s2_class._Bedehkar_S2 = double.Parse(this.txtMojodi_SA.Text.Trim().Replace(",", ""));
                                s2_class._Bestankar_S2 = 0;
                                // ID_tbl_S1 ties the line to the opening document found above.
                                s2_class._ID_tbl_S1 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_S1"].ToString());
                                s2_class._Create_By_Frm_P_s2 = "فرم عملیات اول دوره";
                                // Marks the line as created by the opening document and records
                                // that document's ID. These are the same values the edit path uses
                                // to find the line.
                                s2_class._Created_By_Tb_N_S2 = "Eftetahye";
                                s2_class._Created_By_Tb_I_S2 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_S1"].ToString());
                                if (s2_class.Insert_Taransaction() == false) throw new Exception();
                            }
                            else/// خیر
                            {
                                // Declining keeps the new tbl_SA row but sets its opening amount
                                // to 0, so the row does not claim an amount that the opening
                                // document lacks.
                                sa_class._Aval_Mnd = 0;
                                sa_class._ID_tbl_SA = ID_tbl_SA1;
                                if (sa_class.Update_Aval_Mnd_SA_Taransaction() == false) throw new Exception();
                            }
                        }
                    }



                    // Copies the group assignment of the fixed moein row (txtID_tbl_Sarfasl) to
                    // the new owner row. If the moein row has no group link, no link is created.
                    dtSearch = s2_class.select_Taransaction("select * from " +
                        " tbl_Lnk_Tbg_Sarfasl where Type_tbl=N'tbl_Sarfasl' AND ID_tbl=" + txtID_tbl_Sarfasl.Text.Trim());
                    if (dtSearch.Rows.Count > 0)
                    {
                        link_tabage_class._ID_tbl_Tbg_Sarfasl =
                            Int64.Parse(dtSearch.Rows[0]["ID_tbl_Tbg_Sarfasl"].ToString());
                        link_tabage_class._ID_tbl = ID_tbl_SA1;
                        link_tabage_class._Type_tbl = "tbl_SA";
                        link_tabage_class._ID_tbl_Users =
                            Int32.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                        // The update date is stored as a Shamsi date string from ShamsiDate, and
                        // the time in 24-hour HH:mm:ss form, such as 14:05:09.
                        link_tabage_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                        link_tabage_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                        link_tabage_class._ID_tbl_Users_Up = Int32.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                        link_tabage_class.Insert_Taransaction();
                    }

                    // The log lists name, code, amount and percent. insert1 must succeed for the
                    // commit to happen.
                    log_class._Log_Description = "";
                    log_class._Log_Description += "*تعریف صاحبان سرمایه*" + Environment.NewLine;
                    log_class._Log_Description += "نام صاحب سرمایه : " + cmbTaraf_Hesab.Text.Trim() + Environment.NewLine;
                    log_class._Log_Description += "کد سرفصل صاحب سرمایه : " + TCode_Hesab_Sarfasl_Tafsil_SA.Text.Trim() + Environment.NewLine;
                    log_class._Log_Description += "میزان سرمایه : " + this.txtMojodi_SA.Text.Trim() + Environment.NewLine;
                    log_class._Log_Description += "درصد سود : " + this.txtDarsad_Sod_SarmayeGozar.Text.Trim();
                    log_class._Form_Name = "فرم تعریف سرمایه";
                    if (log_class.insert1() == false) throw new Exception();

                    /// در اینجا تراکنش تمام می شود
                    DataAccessLayer.objTrans.Commit();
                    // After Commit, the shared transaction object is disposed and set to null. The
                    // catch's rollback test then sees no open transaction, and the next save
                    // starts with objTrans null.
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;
                    // Order matters here. The next code is computed from a table that now contains
                    // the new row, and only then is the panel reset and the grid reloaded.
                    Determin_Last_Code_SA();
                    Clear_TextBoxes();
                    // Marks through GlobalVars.Update_Action that owner data changed; this form
                    // only sets the flag.
                    GlobalVars.Update_Action = "ok";
                }
                else if (ID_tbl_SA1 != 0)	//حالت ویرایش
                {
                    // Edit mode first re-checks that the record in dtOld_SA still exists, because
                    // another form may have deleted it after it was loaded.
                    dtSearch = sa_class.select(@"select ID_tbl_SA from tbl_SA where ID_tbl_SA=" + dtOld_SA.Rows[0]["ID_tbl_SA"].ToString());
                    if (dtSearch.Rows.Count <= 0)
                    {
                        MsgBox.ShowMessage(0, ".سرمایه توسط فرم دیگری حذف شده است", "خطا", "تاييد", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    // Duplicate rule for edits: the chosen party may appear in no row, or in
                    // exactly one row that is the record being edited. Two rows, or one row with a
                    // different ID, mean the party already owns another record.
                    dtSearch = sa_class.select(@"select ID_tbl_SA from tbl_SA where ID_tbl_TarafHesab=" + txtid_tbl_TarafHesab.Text);

                    if (dtSearch.Rows.Count > 0)
                    {
                        if (dtSearch.Rows.Count > 1)
                        {
                            dtSearch.Dispose();
                            MsgBox.ShowMessage(0, ".صاحب سرمایه انتخاب شده تکراری می باشد", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                            return;
                        }
                        if (int.Parse(dtSearch.Rows[0]["ID_tbl_SA"].ToString())
                            != int.Parse(dtOld_SA.Rows[0]["ID_tbl_SA"].ToString()))
                        {
                            dtSearch.Dispose();
                            MsgBox.ShowMessage(0, ".صاحب سرمایه انتخاب شده تکراری می باشد", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                            return;
                        }
                    }

                    sa_class._ID_tbl_TarafHesab = Int64.Parse(this.txtid_tbl_TarafHesab.Text);
                    sa_class._N_Taraf_SA = this.cmbTaraf_Hesab.Text.Trim();
                    sa_class._D_Sod_SA = int.Parse(this.txtDarsad_Sod_SarmayeGozar.Text.Trim());
                    sa_class._Code_Hesab_Sarfasl_Moein_SA = this.TCode_Hesab_Sarfasl_Moein_SA.Text.Trim();
                    sa_class._Code_Hesab_Sarfasl_Tafsil_SA = this.TCode_Hesab_Sarfasl_Tafsil_SA.Text.Trim();
                    // The ID to update comes from the snapshot, not from the panel.
                    sa_class._ID_tbl_SA = Int32.Parse(this.dtOld_SA.Rows[0]["ID_tbl_SA"].ToString());
                    sa_class._Aval_Mnd = double.Parse(this.txtMojodi_SA.Text.Trim().Replace(",", ""));
                    sa_class._Aval_Type_Mnd = "";
                    if (double.Parse(this.txtMojodi_SA.Text.Trim().Replace(",", "")) > 0)
                        sa_class._Aval_Type_Mnd = "بستانکار";
                    if (sa_class.Update_Taransaction() == false) throw new Exception();
                    // Opening-document lines are reconciled only in fiscal year 1 and only when
                    // the amount actually changed. An unchanged amount skips all three cases
                    // below.
                    if (GlobalVars.Global_ID_tbl_SalMaly == 1)
                    {
                        if (double.Parse(this.txtMojodi_SA.Text.Trim().Replace(",", "")) !=
                            double.Parse(dtOld_SA.Rows[0]["Aval_Mnd"].ToString()))
                        {
                            dtSearch = sa_class.select_Taransaction("select ID_tbl_S1 from tbl_S1 where " +
                                                                    "(Type_ES1=N'Eftetahye')" +
                                                                    "AND(ID_tbl_SalMaly=1)");
                            if (dtSearch.Rows.Count > 0)
                            {
                                // Case 1, from positive to zero or less, for example 5,000,000 to
                                // 0. On confirmation the owner's line is deleted from the opening
                                // document; otherwise the old amount is written back to the row.
                                if (double.Parse(dtOld_SA.Rows[0]["Aval_Mnd"].ToString()) > 0 &&
                                    double.Parse(this.txtMojodi_SA.Text.Trim().Replace(",", "")) <= 0)
                                {
                                    String mm = " بدلیل صادر شدن سند افتتاحیه " + Environment.NewLine;
                                    mm += " ،و با حذف کردن مانده اول دوره برای صاحب سرمایه " + cmbTaraf_Hesab.Text.Trim() + Environment.NewLine;
                                    mm += "،سند افتتاحیه از تراز بودن خارج می شود" + Environment.NewLine;
                                    mm += "،و بایستی سند افتتاحیه را به صورت دستی تراز نمایید" + Environment.NewLine;
                                    mm += "آیا مایل به ادامه عملیات می باشید" + Environment.NewLine;
                                    DialogResult ddd = MsgBox.ShowMessage(0, mm, "پرســـش",
                                        "خیر", "بله", "انصراف",
                                      System.Windows.Forms.MessageBoxButtons.YesNo,
                                      System.Windows.Forms.MessageBoxIcon.Question,
                                      MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                                    if (ddd == DialogResult.No)/// بله
                                    {
                                        // The delete is keyed by the self table, the record ID,
                                        // the creating document type and the opening document ID,
                                        // the same tags set when the line was inserted.
                                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_SA";
                                        s2_class._ID_tbl_Self_Hesab_S2 = ID_tbl_SA1;
                                        s2_class._Created_By_Tb_N_S2 = "Eftetahye";
                                        s2_class._Created_By_Tb_I_S2 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_S1"].ToString());
                                        s2_class._ID_tbl_S1 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_S1"].ToString());
                                        if (s2_class.Delete2_Taransaction() == false) throw new Exception();
                                    }
                                    else/// خیر
                                    {
                                        // Restores the amount from the snapshot. This undoes,
                                        // inside the same transaction, the change
                                        // Update_Taransaction made above.
                                        sa_class._Aval_Mnd = double.Parse(dtOld_SA.Rows[0]["Aval_Mnd"].ToString());
                                        sa_class._ID_tbl_SA = ID_tbl_SA1;
                                        if (sa_class.Update_Aval_Mnd_SA_Taransaction() == false) throw new Exception();
                                    }
                                }
                                // Case 2, from zero or less to positive, for example 0 to
                                // 2,000,000. On confirmation a new line is added exactly as on
                                // insert; otherwise the amount is reset to 0.
                                if (double.Parse(dtOld_SA.Rows[0]["Aval_Mnd"].ToString()) <= 0 &&
                                    double.Parse(this.txtMojodi_SA.Text.Trim().Replace(",", "")) > 0)
                                {
                                    String mm = " بدلیل صادر شدن سند افتتاحیه " + Environment.NewLine;
                                    mm += " ،و با اضافه کردن مانده اول دوره برای صاحب سرمایه " + cmbTaraf_Hesab.Text.Trim() + Environment.NewLine;
                                    mm += "،سند افتتاحیه از تراز بودن خارج می شود" + Environment.NewLine;
                                    mm += "،و بایستی سند افتتاحیه را به صورت دستی تراز نمایید" + Environment.NewLine;
                                    mm += "آیا مایل به ادامه عملیات می باشید" + Environment.NewLine;
                                    DialogResult ddd = MsgBox.ShowMessage(0, mm, "پرســـش",
                                        "خیر", "بله", "انصراف",
                                      System.Windows.Forms.MessageBoxButtons.YesNo,
                                      System.Windows.Forms.MessageBoxIcon.Question,
                                      MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                                    if (ddd == DialogResult.No)/// بله
                                    {
                                        s2_class._Name_Hst_S2 = cmbTaraf_Hesab.Text.Trim();
                                        s2_class._Code_Hst_S2 = TCode_Hesab_Sarfasl_Tafsil_SA.Text.Trim();
                                        s2_class._Code_HsMt_S2 = TCode_Hesab_Sarfasl_Moein_SA.Text;
                                        s2_class._Code_HsKt_S2 = TCode_Hesab_Sarfasl_Moein_SA.Text.Substring(0, 4);
                                        s2_class._Code_HsGt_S2 = TCode_Hesab_Sarfasl_Moein_SA.Text.Substring(0, 2);
                                        dtSearch1 = sa_class.select_Taransaction("select Name_Hesab_Sarfasl " +
                                            "from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + TCode_Hesab_Sarfasl_Moein_SA.Text + "'");
                                        s2_class._Name_HsMt_S2 = dtSearch1.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_SA";
                                        s2_class._ID_tbl_Self_Hesab_S2 = ID_tbl_SA1;
                                        s2_class._Desc_S2 = "موجودی اول دوره صاحب سرمایه";
                                        s2_class._Bedehkar_S2 = double.Parse(this.txtMojodi_SA.Text.Trim().Replace(",", ""));
                                        s2_class._Bestankar_S2 = 0;
                                        s2_class._ID_tbl_S1 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_S1"].ToString());
                                        s2_class._Create_By_Frm_P_s2 = "فرم عملیات اول دوره";
                                        s2_class._Created_By_Tb_N_S2 = "Eftetahye";
                                        s2_class._Created_By_Tb_I_S2 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_S1"].ToString());
                                        if (s2_class.Insert_Taransaction() == false) throw new Exception();
                                    }
                                    else/// خیر
                                    {
                                        sa_class._Aval_Mnd = 0;
                                        sa_class._ID_tbl_SA = ID_tbl_SA1;
                                        if (sa_class.Update_Aval_Mnd_SA_Taransaction() == false) throw new Exception();
                                    }
                                }
                                // Case 3, from one positive value to another, for example
                                // 5,000,000 to 7,000,000. On confirmation the existing line's
                                // Bedehkar is set to the new amount; otherwise the old amount is
                                // restored. The three conditions exclude each other, so at most
                                // one prompt appears.
                                if (double.Parse(dtOld_SA.Rows[0]["Aval_Mnd"].ToString()) > 0 &&
                                    double.Parse(this.txtMojodi_SA.Text.Trim().Replace(",", "")) > 0)
                                {
                                    String mm = " بدلیل صادر شدن سند افتتاحیه " + Environment.NewLine;
                                    mm += " ،و با تغییر دادن مانده اول دوره برای صاحب سرمایه " + cmbTaraf_Hesab.Text.Trim() + Environment.NewLine;
                                    mm += "،سند افتتاحیه از تراز بودن خارج می شود" + Environment.NewLine;
                                    mm += "،و بایستی سند افتتاحیه را به صورت دستی تراز نمایید" + Environment.NewLine;
                                    mm += "آیا مایل به ادامه عملیات می باشید" + Environment.NewLine;
                                    DialogResult ddd = MsgBox.ShowMessage(0, mm, "پرســـش",
                                        "خیر", "بله", "انصراف",
                                      System.Windows.Forms.MessageBoxButtons.YesNo,
                                      System.Windows.Forms.MessageBoxIcon.Question,
                                      MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                                    if (ddd == DialogResult.No)/// بله
                                    {
                                        // Finds the owner's line by year 1, creator type, self
                                        // table, record ID and opening document. Rows[0] throws if
                                        // the line does not exist, and that rolls back the whole
                                        // edit.
                                        dtSearch1 = sa_class.select_Taransaction(@"SELECT ID_tbl_S2 FROM tbl_S2
                                    WHERE ID_tbl_SalMaly=1 AND Created_By_Tb_N_S2=N'Eftetahye'
                                    AND Name_tbl_Self_Hesab_S2=N'tbl_SA' AND ID_tbl_Self_Hesab_S2=" + ID_tbl_SA1.ToString() +
                                                                                                 " AND ID_tbl_S1=" + dtSearch.Rows[0]["ID_tbl_S1"].ToString());
                                        s2_class._Bedehkar_S2 = double.Parse(this.txtMojodi_SA.Text.Trim().Replace(",", ""));
                                        s2_class._ID_tbl_S2 = Int64.Parse(dtSearch1.Rows[0]["ID_tbl_S2"].ToString());
                                        // Only Bedehkar is changed, so the line keeps its codes,
                                        // description and document links.
                                        if (s2_class.Update_Bedehkar_S2_Taransaction() == false) throw new Exception();
                                    }
                                    else/// خیر
                                    {
                                        sa_class._Aval_Mnd = double.Parse(dtOld_SA.Rows[0]["Aval_Mnd"].ToString());
                                        sa_class._ID_tbl_SA = ID_tbl_SA1;
                                        if (sa_class.Update_Aval_Mnd_SA_Taransaction() == false) throw new Exception();
                                    }
                                }
                            }
                        }
                    }




                    // The edit log records both the old name from the snapshot and the new name
                    // from the panel.
                    log_class._Log_Description = "";
                    log_class._Log_Description += "*ویرایش صاحبان سرمایه*" + Environment.NewLine;
                    log_class._Log_Description += "نام قبلی صاحب سرمایه  : " + dtOld_SA.Rows[0]["N_Taraf_SA"].ToString() + Environment.NewLine;
                    log_class._Log_Description += "نام جدید صاحب سرمایه : " + cmbTaraf_Hesab.Text.Trim() + Environment.NewLine;
                    log_class._Log_Description += "کد سرفصل صاحب سرمایه : " + TCode_Hesab_Sarfasl_Tafsil_SA.Text.Trim() + Environment.NewLine;
                    log_class._Log_Description += "میزان سرمایه : " + this.txtMojodi_SA.Text.Trim() + Environment.NewLine;
                    log_class._Log_Description += "درصد سود : " + this.txtDarsad_Sod_SarmayeGozar.Text.Trim();
                    log_class._Form_Name = "فرم تعریف سرمایه";

                    if (log_class.insert1() == false) throw new Exception();

                    /// در اینجا تراکنش تمام می شود
                    DataAccessLayer.objTrans.Commit();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;
                    // Leaves edit mode: Clear_TextBoxes sets ID_tbl_SA1 back to 0 and reloads the
                    // grid, after the next free code has been recomputed.
                    Determin_Last_Code_SA();
                    Clear_TextBoxes();
                    GlobalVars.Update_Action = "ok";
                }
            }
            catch (Exception ex)
            {
                // Any failure, including the empty exceptions thrown after a false return, shows
                // the message and rolls back if a transaction is still open.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                if (DataAccessLayer.objTrans != null)
                {
                    DataAccessLayer.objTrans.Rollback();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;
                }
            }
            finally
            {
                // Runs on every exit, including the validation returns before any write, so
                // DataAccessLayer.con1 is closed after each save attempt.
                DataAccessLayer.con1.Close();
            }
        }

        /// <summary>
        /// New only resets the panel through Clear_TextBoxes. The tafsil code box keeps whatever
        /// Determin_Last_Code_SA last wrote.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            Clear_TextBoxes();
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Prints dtSA as it currently stands, so a name filter in the search box limits the
        /// printed list to the matching owners.
        /// </summary>
        private void btnPrint_List_Click(object sender, EventArgs e)
        {
            Reports.frmReport_Factor frm = new Reports.frmReport_Factor(dtSA, "لیست صاحبان سرمایه", "", "", "frmSarmaye_Avalye");
            frm.ShowDialog();
        }

        /// <summary>
        /// Opens the account-turnover form for the owner in the current grid row, passing its name
        /// and tafsil code.
        /// </summary>
        private void btnGardesh_Hesab_Click(object sender, EventArgs e)
        {
            // With no rows there is no current row to read, so the same form opens with empty
            // arguments.
            if (dgSA.Rows.Count <= 0)
            {
                Amaliyat_Maly.frmGardesh frm = new Amaliyat_Maly.frmGardesh("", "", "", "");
                frm.ShowDialog();
            }
            else
            {
                Amaliyat_Maly.frmGardesh frm = new Amaliyat_Maly.frmGardesh("Sarfasl",
                    dgSA["N_Taraf_SA", dgSA.CurrentRow.Index].Value.ToString(),
                    dgSA["Code_Hesab_Sarfasl_Tafsil_SA", dgSA.CurrentRow.Index].Value.ToString(), "");
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// One click handler serves both editing and deleting. Once the clicked row is confirmed to
        /// still exist, a click on any cell except the delete column loads the record into the
        /// panel and locks the grid. A click on the delete column checks permission and every known
        /// use of the record, then deletes it after confirmation.
        /// </summary>
        private void dgSA_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header clicks arrive with RowIndex -1 and are ignored, as are clicks on an empty
                // grid.
                if (dgSA.Rows.Count <= 0 || e.RowIndex < 0) return;

                // The ID comes from the hidden ID_tbl_SA column of the current row. If the row was
                // deleted elsewhere, the click stops with a message.
                dtSearch = sa_class.select(@"select ID_tbl_SA from tbl_SA where ID_tbl_SA=" + dgSA["ID_tbl_SA", dgSA.CurrentRow.Index].Value.ToString());
                if (dtSearch.Rows.Count <= 0)
                {
                    MsgBox.ShowMessage(0, ".سرمایه توسط فرم دیگری حذف شده است", "خطا", "تاييد", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }

                // The action depends on whether the delete column's cell in the current row is
                // selected. With CellSelect mode and MultiSelect off, that is the case only when
                // the user clicked the delete column.
                if (dgSA["clmDel", dgSA.CurrentRow.Index].Selected == false)
                {
                    // Re-reads the record into dtOld_SA instead of using the grid values, so the
                    // edit snapshot holds the stored amount and party ID that btnSave_Click
                    // compares against.
                    dtOld_SA = GlobalVars.Exec_Proc_Func_Sql_class.Factors
("Proc_tbl_SA",//نام پروسیجر
"Select1",//حالت پروسیجر
0,//شماره فاکتور
Global_ID_tbl_SalMaly, "" +
" where ID_tbl_SA=" + dgSA["ID_tbl_SA", dgSA.CurrentRow.Index].Value.ToString(),//جستجو
"frmSarmaye_Avalye");//نام فرم

                    TCode_Hesab_Sarfasl_Tafsil_SA.Text = dtOld_SA.Rows[0]["Code_Hesab_Sarfasl_Tafsil_SA"].ToString();
                    cmbTaraf_Hesab.Text = dtOld_SA.Rows[0]["N_Taraf_SA"].ToString();
                    txtMojodi_SA.Text = dtOld_SA.Rows[0]["Aval_Mnd"].ToString();
                    txtDarsad_Sod_SarmayeGozar.Text = dtOld_SA.Rows[0]["D_Sod_SA"].ToString();
                    txtid_tbl_TarafHesab.Text = dtOld_SA.Rows[0]["ID_tbl_TarafHesab"].ToString();
                    // Setting ID_tbl_SA1 to the row ID puts btnSave_Click into edit mode.
                    ID_tbl_SA1 = int.Parse(dgSA["ID_tbl_SA", dgSA.CurrentRow.Index].Value.ToString());

                    /////////////// تعیین سند افتتاح برای جلوگیری از ویرایش و حذف
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors
("Proc_Asnad",//نام پروسیجر
"Call_Sanad_By_Type1",//حالت پروسیجر
0,//شماره فاکتور
Global_ID_tbl_SalMaly, "" +
"AND(Type_ES1=N'Ekhtetamye')",//جستجو
"frmSarmaye_Avalye");//نام فرم
                    // A closing document in the current year blocks editing. The save and new
                    // buttons and the inputs are disabled, and the method returns before the grid
                    // is locked.
                    if (dtSearch.Rows.Count > 0)
                    {
                        MsgBox.ShowMessage(0, ".سال مالی بسته شده است", "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        btnSave.Enabled = false;
                        btnNew.Enabled = false;
                        txtMojodi_SA.ReadOnly = true;
                        cmbTaraf_Hesab.Enabled = false;
                        txtDarsad_Sod_SarmayeGozar.ReadOnly = true;
                        return;
                    }

                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors
("Proc_Asnad",//نام پروسیجر
"Call_Sanad_By_Type1",//حالت پروسیجر
0,//شماره فاکتور
Global_ID_tbl_SalMaly, "" +
"AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')",//جستجو
"frmSarmaye_Avalye");//نام فرم
                    // The same lock applies when the profit-and-loss closing document exists.
                    if (dtSearch.Rows.Count > 0)
                    {
                        MsgBox.ShowMessage(0, ".عملیات بستن حساب های سود و زیانی صورت گرفته است", "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        btnSave.Enabled = false;
                        btnNew.Enabled = false;
                        txtMojodi_SA.ReadOnly = true;
                        cmbTaraf_Hesab.Enabled = false;
                        txtDarsad_Sod_SarmayeGozar.ReadOnly = true;
                        return;
                    }
                    // Locks the grid and the search box while a record is loaded, so the selection
                    // cannot change under the panel. Clear_TextBoxes unlocks both after a save or
                    // New.
                    dgSA.Enabled = false;
                    TSearch_Name_SA.Enabled = false;
                }

                // Delete path. The checks below run in order and stop at the first use found, and
                // each message says where the record is referenced.
                if (dgSA["clmDel", dgSA.CurrentRow.Index].Selected == true)
                {
                    // Deleting needs its own permission, which is checked only when the delete
                    // column is clicked.
                    DataRow drPermission = GlobalVars.userr_class.GetUserPermission("itmSaheban_Sarmaye_Del");/// این پرمیژن در سه فرم  فعالیت های پایه استفاده می شود
                    if (drPermission == null)
                    {
                        MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی حذف صاحب سرمایه را ندارد", "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        return;
                    }

                    // str starts with the refusal heading, and each check appends its detail and
                    // returns. Every hit returns at once, so whenever a check is reached, str
                    // still holds just this heading.
                    String str = "مجاز به حذف حساب سرمایه نمی باشید" + Environment.NewLine;
                    /// تایید عدم استفاده از آیتم مورد نظر در جداول زیر
                    dtSearch = sarfasl_class.select(@"select top(1)Number_S1,Title_SalMaly from tbl_S2 
                                                        inner join tbl_S1 on tbl_S2.ID_tbl_S1=tbl_S1.ID_tbl_S1
                                                        inner join tbl_SalMaly on tbl_S2.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
                                                        where Name_tbl_Self_Hesab_S2=N'tbl_SA'
                                                        AND ID_tbl_Self_Hesab_S2=" + dgSA["ID_tbl_SA", dgSA.CurrentRow.Index].Value.ToString());
                    // Any accounting-document line tagged with tbl_SA and this ID, in any fiscal
                    // year, blocks the delete. top(1) is enough because only the first document
                    // number and year are shown.
                    if (dtSearch.Rows.Count > 0)
                    {
                        str += " از این حساب سرمایه در سند حسابداری به شماره" + dtSearch.Rows[0]["Number_S1"].ToString() + Environment.NewLine;
                        str += " در سال مالی" + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                        str += ".استفاده شده است" + Environment.NewLine;
                        MsgBox.ShowMessage(0, str, "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        return;
                    }

                    str = "مجاز به حذف حساب سرمایه نمی باشید" + Environment.NewLine;
                    /// تایید عدم استفاده از آیتم مورد نظر در جداول زیر
                    dtSearch = sarfasl_class.select(@"select top(1)tbl_DA.ID_tbl_DA,Title_SalMaly from tbl_DA 
                                                        inner join tbl_DA_Sayer on tbl_DA.ID_tbl_DA=tbl_DA_Sayer.ID_tbl_DA
                                                        inner join tbl_SalMaly on tbl_DA.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
                                                        where Name_tbl_Self_Hesab_S2_DA_Sayer=N'tbl_SA' and ID_tbl_Self_Hesab_S2_DA_Sayer=" + dgSA["ID_tbl_SA", dgSA.CurrentRow.Index].Value.ToString() +
                                                        "AND tbl_DA.ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString() +
                                                        "AND tbl_DA_Sayer.ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                    // Receipt sheets: a Sayer detail line that names this record in the current
                    // fiscal year blocks the delete.
                    if (dtSearch.Rows.Count > 0)
                    {
                        str += " از این حساب سرمایه در برگه دریافت قسمت سایر به شماره" + dtSearch.Rows[0]["ID_tbl_DA"].ToString() + Environment.NewLine;
                        str += " در سال مالی" + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                        str += ".استفاده شده است" + Environment.NewLine;
                        MsgBox.ShowMessage(0, str, "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        return;
                    }

                    /// تایید عدم استفاده از آیتم مورد نظر در جداول زیر
                    dtSearch = sarfasl_class.select(@"select top(1)ID_tbl_DA,Title_SalMaly from tbl_DA 
                                                        inner join tbl_SalMaly on tbl_DA.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
                                                        where Type_Tafsir_In_Sayer=N'tbl_SA' AND ID_tbl_TarafHesab=" + dgSA["ID_tbl_SA", dgSA.CurrentRow.Index].Value.ToString() +
                                                        "AND tbl_DA.ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                    // Receipt sheets whose own ID_tbl_TarafHesab holds this tbl_SA ID, with
                    // Type_Tafsir_In_Sayer set to tbl_SA, also block it, limited to the current
                    // fiscal year.
                    if (dtSearch.Rows.Count > 0)
                    {
                        str += " از این حساب سرمایه در برگه دریافت به شماره" + dtSearch.Rows[0]["ID_tbl_DA"].ToString() + Environment.NewLine;
                        str += " در سال مالی" + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                        str += ".استفاده شده است" + Environment.NewLine;
                        MsgBox.ShowMessage(0, str, "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        return;
                    }

                    str = "مجاز به حذف حساب سرمایه نمی باشید" + Environment.NewLine;
                    /// تایید عدم استفاده از آیتم مورد نظر در جداول زیر
                    dtSearch = sarfasl_class.select(@"select top(1)tbl_PA.ID_tbl_PA,Title_SalMaly from tbl_PA 
                                                        inner join tbl_PA_Sayer on tbl_PA.ID_tbl_PA=tbl_PA_Sayer.ID_tbl_PA
                                                        inner join tbl_SalMaly on tbl_PA.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
                                                        where Name_tbl_Self_Hesab_S2_PA_Sayer=N'tbl_SA' and ID_tbl_Self_Hesab_S2_PA_Sayer=" + dgSA["ID_tbl_SA", dgSA.CurrentRow.Index].Value.ToString() +
                                                        "AND tbl_PA.ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString() +
                                                        "AND tbl_PA_Sayer.ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                    // The same two checks for payment sheets, starting with their Sayer detail
                    // lines.
                    if (dtSearch.Rows.Count > 0)
                    {
                        str += " از این حساب سرمایه در برگه پرداخت قسمت سایر به شماره" + dtSearch.Rows[0]["ID_tbl_PA"].ToString() + Environment.NewLine;
                        str += " در سال مالی" + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                        str += ".استفاده شده است" + Environment.NewLine;
                        MsgBox.ShowMessage(0, str, "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        return;
                    }

                    /// تایید عدم استفاده از آیتم مورد نظر در جداول زیر
                    dtSearch = sarfasl_class.select(@"select top(1)ID_tbl_PA,Title_SalMaly from tbl_PA 
                                                        inner join tbl_SalMaly on tbl_PA.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
                                                        where Type_Tafsir_In_Sayer=N'tbl_SA' AND ID_tbl_TarafHesab=" + dgSA["ID_tbl_SA", dgSA.CurrentRow.Index].Value.ToString() +
                                                        "AND tbl_PA.ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                    // Then the payment sheet header itself, with the same type and fiscal-year
                    // conditions as the receipt check.
                    if (dtSearch.Rows.Count > 0)
                    {
                        str += " از این حساب سرمایه در برگه پرداخت به شماره" + dtSearch.Rows[0]["ID_tbl_PA"].ToString() + Environment.NewLine;
                        str += " در سال مالی" + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                        str += ".استفاده شده است" + Environment.NewLine;
                        MsgBox.ShowMessage(0, str, "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        return;
                    }

                    str = "مجاز به حذف حساب سرمایه نمی باشید" + Environment.NewLine;
                    /// تایید عدم استفاده از آیتم مورد نظر در جداول زیر

                    dtSearch = sarfasl_class.select(@"select Cd_Tafsl_Hesab_DrAmad_Khed from tbl_Settings where Name_tbl_Hesab_Ksr_Anb=N'tbl_SA' AND ID_tbl_Hesab_Ksr_Anb=" + dgSA["ID_tbl_SA", dgSA.CurrentRow.Index].Value.ToString());
                    // From here the checks read tbl_Settings, where each Name_tbl_Hesab_* and
                    // ID_tbl_Hesab_* column pair can point a configured account at any table. A
                    // pair set to tbl_SA and this ID means the record is in use for that setting.
                    // The selected column is never read; only the row count matters.
                    if (dtSearch.Rows.Count > 0)
                    {
                        str += "از این در جدول تنظیمات به عنوان  حساب کسری انبار" + Environment.NewLine;
                        str += ".استفاده شده است" + Environment.NewLine;
                        MsgBox.ShowMessage(0, str, "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        return;
                    }

                    // Inventory settings: each pair is checked on its own so the message can name
                    // the setting.
                    dtSearch = sarfasl_class.select(@"select Cd_Tafsl_Hesab_Mal_Khed from tbl_Settings where Name_tbl_Hesab_Ez_Anb=N'tbl_SA' AND ID_tbl_Hesab_Ez_Anb=" + dgSA["ID_tbl_SA", dgSA.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        str += "از این در جدول تنظیمات به عنوان  حساب اضافی انبار" + Environment.NewLine;
                        str += ".استفاده شده است" + Environment.NewLine;
                        MsgBox.ShowMessage(0, str, "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        return;
                    }

                    dtSearch = sarfasl_class.select(@"select Cd_Tafsl_Hesab_Av_Khed from tbl_Settings where Name_tbl_Hesab_E_Anb=N'tbl_SA' AND ID_tbl_Hesab_E_Anb=" + dgSA["ID_tbl_SA", dgSA.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        str += "از این در جدول تنظیمات به عنوان  حساب انتقال بین انبار" + Environment.NewLine;
                        str += ".استفاده شده است" + Environment.NewLine;
                        MsgBox.ShowMessage(0, str, "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        return;
                    }

                    str = "مجاز به حذف حساب سرمایه نمی باشید" + Environment.NewLine;
                    // Service-invoice settings: the income, tax, duties, discount, executor
                    // commission and return accounts are checked one after another.
                    dtSearch = sarfasl_class.select(@"select Cd_Tafsl_Hesab_DrAmad_Khed from tbl_Settings where Name_tbl_Hesab_DrAmad_Khed=N'tbl_SA' AND ID_tbl_Hesab_DrAmad_Khed=" + dgSA["ID_tbl_SA", dgSA.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        str += "از این در جدول تنظیمات به عنوان  حساب درآمد فاکتور های خدمت" + Environment.NewLine;
                        str += ".استفاده شده است" + Environment.NewLine;
                        MsgBox.ShowMessage(0, str, "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        return;
                    }

                    dtSearch = sarfasl_class.select(@"select Cd_Tafsl_Hesab_Mal_Khed from tbl_Settings where Name_tbl_Hesab_Mal_Khed=N'tbl_SA' AND ID_tbl_Hesab_Mal_Khed=" + dgSA["ID_tbl_SA", dgSA.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        str += "از این در جدول تنظیمات به عنوان  حساب مالیات فاکتور های خدمت" + Environment.NewLine;
                        str += ".استفاده شده است" + Environment.NewLine;
                        MsgBox.ShowMessage(0, str, "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        return;
                    }

                    dtSearch = sarfasl_class.select(@"select Cd_Tafsl_Hesab_Av_Khed from tbl_Settings where Name_tbl_Hesab_Av_Khed=N'tbl_SA' AND ID_tbl_Hesab_Av_Khed=" + dgSA["ID_tbl_SA", dgSA.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        str += "از این در جدول تنظیمات به عنوان  حساب عوارض فاکتور های خدمت" + Environment.NewLine;
                        str += ".استفاده شده است" + Environment.NewLine;
                        MsgBox.ShowMessage(0, str, "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        return;
                    }

                    dtSearch = sarfasl_class.select(@"select Cd_Tafsl_Hesab_Tkhf_Khed from tbl_Settings where Name_tbl_Hesab_Tkhf_Khed=N'tbl_SA' AND ID_tbl_Hesab_Tkhf_Khed=" + dgSA["ID_tbl_SA", dgSA.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        str += "از این در جدول تنظیمات به عنوان  حساب تخفیفات فاکتور های خدمت" + Environment.NewLine;
                        str += ".استفاده شده است" + Environment.NewLine;
                        MsgBox.ShowMessage(0, str, "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        return;
                    }

                    dtSearch = sarfasl_class.select(@"select Cd_Tafsl_Hesab_PorsMoj_Khed from tbl_Settings where Name_tbl_Hesab_PorsMoj_Khed=N'tbl_SA' AND ID_tbl_Hesab_PorsMoj_Khed=" + dgSA["ID_tbl_SA", dgSA.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        str += "از این در جدول تنظیمات به عنوان  حساب پورسانت مجری فاکتور های خدمت" + Environment.NewLine;
                        str += ".استفاده شده است" + Environment.NewLine;
                        MsgBox.ShowMessage(0, str, "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        return;
                    }

                    dtSearch = sarfasl_class.select(@"select Cd_Tafsl_Hesab_Bargasht_Khed from tbl_Settings where Name_tbl_Hesab_Bargasht_Khed=N'tbl_SA' AND ID_tbl_Hesab_Bargasht_Khed=" + dgSA["ID_tbl_SA", dgSA.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        str += "از این در جدول تنظیمات به عنوان  حساب برگشت از فروش خدمت" + Environment.NewLine;
                        str += ".استفاده شده است" + Environment.NewLine;
                        MsgBox.ShowMessage(0, str, "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        return;
                    }

                    str = "مجاز به حذف حساب سرمایه نمی باشید" + Environment.NewLine;
                    // Purchase-invoice settings for domestic (_D) and import (_V) purchases, then
                    // purchase returns (BKh) for both, covering tax, duties and discounts.
                    dtSearch = sarfasl_class.select(@"select Tem from tbl_Settings where Name_tbl_Hesab_Mal_Kh_D=N'tbl_SA' AND ID_tbl_Hesab_Mal_Kh_D=" + dgSA["ID_tbl_SA", dgSA.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        str += "از این در جدول تنظیمات به عنوان مالیات فاکتور خرید داخلی" + Environment.NewLine;
                        str += ".استفاده شده است" + Environment.NewLine;
                        MsgBox.ShowMessage(0, str, "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        return;
                    }

                    dtSearch = sarfasl_class.select(@"select Tem from tbl_Settings where Name_tbl_Hesab_AV_Kh_D=N'tbl_SA' AND ID_tbl_Hesab_AV_Kh_D=" + dgSA["ID_tbl_SA", dgSA.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        str += "از این در جدول تنظیمات به عنوان عوارض فاکتور خرید داخلی" + Environment.NewLine;
                        str += ".استفاده شده است" + Environment.NewLine;
                        MsgBox.ShowMessage(0, str, "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        return;
                    }
                    dtSearch = sarfasl_class.select(@"select Tem from tbl_Settings where Name_tbl_Hesab_Tkh_Kh_D=N'tbl_SA' AND ID_tbl_Hesab_Tkh_Kh_D=" + dgSA["ID_tbl_SA", dgSA.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        str += "از این در جدول تنظیمات به عنوان تخفیفات فاکتور خرید داخلی" + Environment.NewLine;
                        str += ".استفاده شده است" + Environment.NewLine;
                        MsgBox.ShowMessage(0, str, "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        return;
                    }
                    dtSearch = sarfasl_class.select(@"select Tem from tbl_Settings where Name_tbl_Hesab_Mal_Kh_V=N'tbl_SA' AND ID_tbl_Hesab_Mal_Kh_V=" + dgSA["ID_tbl_SA", dgSA.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        str += "از این در جدول تنظیمات به عنوان مالیات فاکتور خرید وارداتی" + Environment.NewLine;
                        str += ".استفاده شده است" + Environment.NewLine;
                        MsgBox.ShowMessage(0, str, "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        return;
                    }

                    dtSearch = sarfasl_class.select(@"select Tem from tbl_Settings where Name_tbl_Hesab_AV_Kh_V=N'tbl_SA' AND ID_tbl_Hesab_AV_Kh_V=" + dgSA["ID_tbl_SA", dgSA.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        str += "از این در جدول تنظیمات به عنوان عوارض فاکتور خرید وارداتی" + Environment.NewLine;
                        str += ".استفاده شده است" + Environment.NewLine;
                        MsgBox.ShowMessage(0, str, "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        return;
                    }
                    dtSearch = sarfasl_class.select(@"select Tem from tbl_Settings where Name_tbl_Hesab_Tkh_Kh_V=N'tbl_SA' AND ID_tbl_Hesab_Tkh_Kh_V=" + dgSA["ID_tbl_SA", dgSA.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        str += "از این در جدول تنظیمات به عنوان تخفیفات فاکتور خرید وارداتی" + Environment.NewLine;
                        str += ".استفاده شده است" + Environment.NewLine;
                        MsgBox.ShowMessage(0, str, "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        return;
                    }

                    dtSearch = sarfasl_class.select(@"select Tem from tbl_Settings where Name_tbl_Hesab_Mal_BKh_D=N'tbl_SA' AND ID_tbl_Hesab_Mal_BKh_D=" + dgSA["ID_tbl_SA", dgSA.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        str += "از این در جدول تنظیمات به عنوان مالیات فاکتور برگشت از خرید داخلی" + Environment.NewLine;
                        str += ".استفاده شده است" + Environment.NewLine;
                        MsgBox.ShowMessage(0, str, "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        return;
                    }
                    dtSearch = sarfasl_class.select(@"select Tem from tbl_Settings where Name_tbl_Hesab_AV_BKh_D=N'tbl_SA' AND ID_tbl_Hesab_AV_BKh_D=" + dgSA["ID_tbl_SA", dgSA.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        str += "از این در جدول تنظیمات به عنوان عوارض فاکتور برگشت از خرید داخلی" + Environment.NewLine;
                        str += ".استفاده شده است" + Environment.NewLine;
                        MsgBox.ShowMessage(0, str, "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        return;
                    }
                    dtSearch = sarfasl_class.select(@"select Tem from tbl_Settings where Name_tbl_Hesab_Tkh_BKh_D=N'tbl_SA' AND ID_tbl_Hesab_Tkh_BKh_D=" + dgSA["ID_tbl_SA", dgSA.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        str += "از این در جدول تنظیمات به عنوان تخفیفات فاکتور برگشت از خرید داخلی" + Environment.NewLine;
                        str += ".استفاده شده است" + Environment.NewLine;
                        MsgBox.ShowMessage(0, str, "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        return;
                    }

                    dtSearch = sarfasl_class.select(@"select Tem from tbl_Settings where Name_tbl_Hesab_Mal_BKh_V=N'tbl_SA' AND ID_tbl_Hesab_Mal_BKh_V=" + dgSA["ID_tbl_SA", dgSA.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        str += "از این در جدول تنظیمات به عنوان مالیات فاکتور برگشت از خرید وارداتی" + Environment.NewLine;
                        str += ".استفاده شده است" + Environment.NewLine;
                        MsgBox.ShowMessage(0, str, "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        return;
                    }
                    dtSearch = sarfasl_class.select(@"select Tem from tbl_Settings where Name_tbl_Hesab_AV_BKh_V=N'tbl_SA' AND ID_tbl_Hesab_AV_BKh_V=" + dgSA["ID_tbl_SA", dgSA.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        str += "از این در جدول تنظیمات به عنوان عوارض فاکتور برگشت از خرید وارداتی" + Environment.NewLine;
                        str += ".استفاده شده است" + Environment.NewLine;
                        MsgBox.ShowMessage(0, str, "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        return;
                    }
                    dtSearch = sarfasl_class.select(@"select Tem from tbl_Settings where Name_tbl_Hesab_Tkh_BKh_V=N'tbl_SA' AND ID_tbl_Hesab_Tkh_BKh_V=" + dgSA["ID_tbl_SA", dgSA.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        str += "از این در جدول تنظیمات به عنوان تخفیفات فاکتور برگشت از خرید وارداتی" + Environment.NewLine;
                        str += ".استفاده شده است" + Environment.NewLine;
                        MsgBox.ShowMessage(0, str, "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        return;
                    }


                    str = "مجاز به حذف حساب سرمایه نمی باشید" + Environment.NewLine;
                    // Sales-invoice settings for domestic (_D) and export (_V) sales, covering the
                    // invoice, return, tax, duties, discount, cost of goods sold, marketer
                    // commission and prize accounts.
                    dtSearch = sarfasl_class.select(@"select Tem from tbl_Settings where Name_tbl_Hesab_F_D=N'tbl_SA' AND ID_tbl_Hesab_F_D=" + dgSA["ID_tbl_SA", dgSA.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        str += "از این در جدول تنظیمات به عنوان حساب فاکتور فروش داخلی" + Environment.NewLine;
                        str += ".استفاده شده است" + Environment.NewLine;
                        MsgBox.ShowMessage(0, str, "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        return;
                    }

                    dtSearch = sarfasl_class.select(@"select Tem from tbl_Settings where Name_tbl_Hesab_BF_D=N'tbl_SA' AND ID_tbl_Hesab_BF_D=" + dgSA["ID_tbl_SA", dgSA.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        str += "از این در جدول تنظیمات به عنوان حساب فاکتور برگشت از فروش داخلی" + Environment.NewLine;
                        str += ".استفاده شده است" + Environment.NewLine;
                        MsgBox.ShowMessage(0, str, "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        return;
                    }

                    dtSearch = sarfasl_class.select(@"select Tem from tbl_Settings where Name_tbl_Hesab_Mal_F_D=N'tbl_SA' AND ID_tbl_Hesab_Mal_F_D=" + dgSA["ID_tbl_SA", dgSA.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        str += "از این در جدول تنظیمات به عنوان حساب مالیات فاکتور فروش داخلی" + Environment.NewLine;
                        str += ".استفاده شده است" + Environment.NewLine;
                        MsgBox.ShowMessage(0, str, "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        return;
                    }

                    dtSearch = sarfasl_class.select(@"select Tem from tbl_Settings where Name_tbl_Hesab_AV_F_D=N'tbl_SA' AND ID_tbl_Hesab_AV_F_D=" + dgSA["ID_tbl_SA", dgSA.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        str += "از این در جدول تنظیمات به عنوان حساب عوارض فاکتور فروش داخلی" + Environment.NewLine;
                        str += ".استفاده شده است" + Environment.NewLine;
                        MsgBox.ShowMessage(0, str, "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        return;
                    }
                    dtSearch = sarfasl_class.select(@"select Tem from tbl_Settings where Name_tbl_Hesab_Tkh_F_D=N'tbl_SA' AND ID_tbl_Hesab_Tkh_F_D=" + dgSA["ID_tbl_SA", dgSA.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        str += "از این در جدول تنظیمات به عنوان حساب تخفیفات فاکتور فروش داخلی" + Environment.NewLine;
                        str += ".استفاده شده است" + Environment.NewLine;
                        MsgBox.ShowMessage(0, str, "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        return;
                    }

                    dtSearch = sarfasl_class.select(@"select Tem from tbl_Settings where Name_tbl_Hesab_Bah_F_D=N'tbl_SA' AND ID_tbl_Hesab_Bah_F_D=" + dgSA["ID_tbl_SA", dgSA.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        str += "از این در جدول تنظیمات به عنوان حساب بهای تمام شده کالای فروش رفته فروش داخلی" + Environment.NewLine;
                        str += ".استفاده شده است" + Environment.NewLine;
                        MsgBox.ShowMessage(0, str, "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        return;
                    }
                    dtSearch = sarfasl_class.select(@"select Tem from tbl_Settings where Name_tbl_Hesab_Pors_F_D=N'tbl_SA' AND ID_tbl_Hesab_Pors_F_D=" + dgSA["ID_tbl_SA", dgSA.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        str += "از این در جدول تنظیمات به عنوان حساب پورسانت بازاریاب فاکتور فروش داخلی" + Environment.NewLine;
                        str += ".استفاده شده است" + Environment.NewLine;
                        MsgBox.ShowMessage(0, str, "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        return;
                    }
                    dtSearch = sarfasl_class.select(@"select Tem from tbl_Settings where Name_tbl_Hesab_Jayeze_F_D=N'tbl_SA' AND ID_tbl_Hesab_Jayeze_F_D=" + dgSA["ID_tbl_SA", dgSA.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        str += "از این در جدول تنظیمات به عنوان حساب جوایز جنسی فاکتور فروش داخلی" + Environment.NewLine;
                        str += ".استفاده شده است" + Environment.NewLine;
                        MsgBox.ShowMessage(0, str, "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        return;
                    }

                    dtSearch = sarfasl_class.select(@"select Tem from tbl_Settings where Name_tbl_Hesab_F_V=N'tbl_SA' AND ID_tbl_Hesab_F_V=" + dgSA["ID_tbl_SA", dgSA.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        str += "از این در جدول تنظیمات به عنوان حساب فاکتور فروش صادراتی" + Environment.NewLine;
                        str += ".استفاده شده است" + Environment.NewLine;
                        MsgBox.ShowMessage(0, str, "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        return;
                    }

                    dtSearch = sarfasl_class.select(@"select Tem from tbl_Settings where Name_tbl_Hesab_BF_V=N'tbl_SA' AND ID_tbl_Hesab_BF_V=" + dgSA["ID_tbl_SA", dgSA.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        str += "از این در جدول تنظیمات به عنوان حساب فاکتور برگشت از فروش صادراتی" + Environment.NewLine;
                        str += ".استفاده شده است" + Environment.NewLine;
                        MsgBox.ShowMessage(0, str, "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        return;
                    }

                    dtSearch = sarfasl_class.select(@"select Tem from tbl_Settings where Name_tbl_Hesab_Mal_F_V=N'tbl_SA' AND ID_tbl_Hesab_Mal_F_V=" + dgSA["ID_tbl_SA", dgSA.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        str += "از این در جدول تنظیمات به عنوان حساب مالیات فاکتور فروش صادراتی" + Environment.NewLine;
                        str += ".استفاده شده است" + Environment.NewLine;
                        MsgBox.ShowMessage(0, str, "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        return;
                    }

                    dtSearch = sarfasl_class.select(@"select Tem from tbl_Settings where Name_tbl_Hesab_AV_F_V=N'tbl_SA' AND ID_tbl_Hesab_AV_F_V=" + dgSA["ID_tbl_SA", dgSA.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        str += "از این در جدول تنظیمات به عنوان حساب عوارض فاکتور فروش صادراتی" + Environment.NewLine;
                        str += ".استفاده شده است" + Environment.NewLine;
                        MsgBox.ShowMessage(0, str, "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        return;
                    }
                    dtSearch = sarfasl_class.select(@"select Tem from tbl_Settings where Name_tbl_Hesab_Tkh_F_V=N'tbl_SA' AND ID_tbl_Hesab_Tkh_F_V=" + dgSA["ID_tbl_SA", dgSA.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        str += "از این در جدول تنظیمات به عنوان حساب تخفیفات فاکتور فروش صادراتی" + Environment.NewLine;
                        str += ".استفاده شده است" + Environment.NewLine;
                        MsgBox.ShowMessage(0, str, "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        return;
                    }

                    dtSearch = sarfasl_class.select(@"select Tem from tbl_Settings where Name_tbl_Hesab_Bah_F_V=N'tbl_SA' AND ID_tbl_Hesab_Bah_F_V=" + dgSA["ID_tbl_SA", dgSA.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        str += "از این در جدول تنظیمات به عنوان حساب بهای تمام شده کالای فروش رفته فروش صادراتی" + Environment.NewLine;
                        str += ".استفاده شده است" + Environment.NewLine;
                        MsgBox.ShowMessage(0, str, "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        return;
                    }
                    dtSearch = sarfasl_class.select(@"select Tem from tbl_Settings where Name_tbl_Hesab_Pors_F_V=N'tbl_SA' AND ID_tbl_Hesab_Pors_F_V=" + dgSA["ID_tbl_SA", dgSA.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        str += "از این در جدول تنظیمات به عنوان حساب پورسانت بازاریاب فاکتور فروش صادراتی" + Environment.NewLine;
                        str += ".استفاده شده است" + Environment.NewLine;
                        MsgBox.ShowMessage(0, str, "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        return;
                    }
                    dtSearch = sarfasl_class.select(@"select Tem from tbl_Settings where Name_tbl_Hesab_Jayeze_F_V=N'tbl_SA' AND ID_tbl_Hesab_Jayeze_F_V=" + dgSA["ID_tbl_SA", dgSA.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        str += "از این در جدول تنظیمات به عنوان حساب جوایز جنسی فاکتور فروش صادراتی" + Environment.NewLine;
                        str += ".استفاده شده است" + Environment.NewLine;
                        MsgBox.ShowMessage(0, str, "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        return;
                    }

                    str = "مجاز به حذف حساب سرمایه نمی باشید" + Environment.NewLine;
                    // Trust-account settings in both directions.
                    dtSearch = sarfasl_class.select(@"select Cd_Tafsl_Hesab_DrAmad_Khed from tbl_Settings where Name_tbl_Hesab_F_Am1=N'tbl_SA' AND ID_tbl_Hesab_F_Am1=" + dgSA["ID_tbl_SA", dgSA.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        str += "از این در جدول تنظیمات به عنوان  حساب امانی دیگران نزد ما" + Environment.NewLine;
                        str += ".استفاده شده است" + Environment.NewLine;
                        MsgBox.ShowMessage(0, str, "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        return;
                    }

                    dtSearch = sarfasl_class.select(@"select Cd_Tafsl_Hesab_Mal_Khed from tbl_Settings where Name_tbl_Hesab_F_Am2=N'tbl_SA' AND ID_tbl_Hesab_F_Am2=" + dgSA["ID_tbl_SA", dgSA.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        str += "از این در جدول تنظیمات به عنوان  حساب امانی ما نزد دیگران" + Environment.NewLine;
                        str += ".استفاده شده است" + Environment.NewLine;
                        MsgBox.ShowMessage(0, str, "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        return;
                    }

                    str = "مجاز به حذف حساب سرمایه نمی باشید" + Environment.NewLine;
                    // Production settings: the work-in-progress and production wages accounts are
                    // the last uses checked before the user is asked to confirm.
                    dtSearch = sarfasl_class.select(@"select Cd_Tafsl_Hesab_DrAmad_Khed from tbl_Settings where Name_tbl_Hesab_Jaryan_Tld=N'tbl_SA' AND ID_tbl_Hesab_Jaryan_Tld=" + dgSA["ID_tbl_SA", dgSA.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        str += "از این در جدول تنظیمات به عنوان حساب کالای در جریان ساخت" + Environment.NewLine;
                        str += ".استفاده شده است" + Environment.NewLine;
                        MsgBox.ShowMessage(0, str, "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        return;
                    }

                    dtSearch = sarfasl_class.select(@"select Cd_Tafsl_Hesab_Mal_Khed from tbl_Settings where Name_tbl_Hesab_Hog_Tld=N'tbl_SA' AND ID_tbl_Hesab_Hog_Tld=" + dgSA["ID_tbl_SA", dgSA.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        str += "از این در جدول تنظیمات به عنوان حساب هزینه حقوق و دستمزد تولید" + Environment.NewLine;
                        str += ".استفاده شده است" + Environment.NewLine;
                        MsgBox.ShowMessage(0, str, "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        return;
                    }

                    // The confirmation appears only when no use was found. The DialogResult.No
                    // branch is the one that deletes.
                    DialogResult dr = MsgBox.ShowMessage(0, "اطلاعات مورد نظر حذف می شود آیا مطمئن هستید؟", "پرســـش؟",
                        "خیر", "بله", "انصراف",
                      System.Windows.Forms.MessageBoxButtons.YesNo,
                      System.Windows.Forms.MessageBoxIcon.Question,
                      MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                    if (dr == DialogResult.No)/// بله
                    {
                        // The log is built before the row is deleted, while the grid row still
                        // holds the name, amount and percent to record.
                        log_class._Log_Description += "*حذف صاحبان سرمایه*" + Environment.NewLine;
                        log_class._Log_Description += "نام : " + dgSA["N_Taraf_SA", dgSA.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                        log_class._Log_Description += "موجودی اول دوره : " + dgSA["Aval_Mnd", dgSA.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                        log_class._Log_Description += "درصد سود : " + dgSA["D_Sod_SA", dgSA.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                        log_class._Log_Description += "کاربر سیستم تعریف کننده : " + GlobalVars.dtPermissionUser.Rows[0]["Username"].ToString();
                        log_class._Form_Name = "فرم تعریف سرمایه";
                        log_class.insert();

                        // The record is deleted by the ID read from the hidden grid column.
                        sa_class._ID_tbl_SA = int.Parse(dgSA["ID_tbl_SA", dgSA.CurrentRow.Index].Value.ToString());
                        sa_class.Delete();

                        // Looks up group links with Type_tbl tbl_SA and this record's ID, and
                        // removes any that are found, so no link points at the deleted row.
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors
("Proc_Serch_Select_Srfsl",//نام پروسیجر
"Select1",//حالت پروسیجر
0,//شماره فاکتور
Global_ID_tbl_SalMaly,
"where Type_tbl=N'tbl_SA' and ID_tbl=" + dgSA["ID_tbl_SA", dgSA.CurrentRow.Index].Value.ToString(),//جستجو
"frmSarmaye_Avalye");//نام فرم
                        if (dtSearch.Rows.Count > 0)
                        {
                            // The link delete is keyed by ID and type, matching the values written
                            // when the owner was inserted.
                            link_tabage_class._ID_tbl = Int64.Parse(dgSA["ID_tbl_SA", dgSA.CurrentRow.Index].Value.ToString());
                            link_tabage_class._Type_tbl = "tbl_SA";
                            link_tabage_class.Delete_BY_ID_Type_tbl();
                        }

                        // The grid row is removed only after its ID has been read for every query
                        // above, because removing it moves CurrentRow to another row.
                        DataGridViewRow row = dgSA.Rows[dgSA.CurrentRow.Index];
                        dgSA.Rows.Remove(row);
                        // Recomputes the next code, because deleting the highest code lowers the
                        // maximum: removing the row with suffix 005 when it was the highest makes
                        // 005 the next suffix again. Clear_TextBoxes then reloads everything.
                        Determin_Last_Code_SA();
                        Clear_TextBoxes();
                        GlobalVars.Update_Action = "ok";
                    }
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Numbers the rows and formats the money columns. Every formatting call writes RowIndex +
        /// 1 into column 0 (clmRadif), so the first visible row shows 1 and the numbers follow the
        /// current sort and filter.
        /// </summary>
        private void dgSA_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            dgSA.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;/// /// شماره ردیف گذاشته شود به صورت خودکار
            // Column indexes are looked up by name through the row's cells, so reordering the
            // designer columns keeps the match. A non-empty amount is parsed as a double and shown
            // with group separators and no decimals: 1234567 becomes "1,234,567" and 0 stays "0".
            // The stored value must be numeric text, or the parse throws inside the formatting
            // event.
            if (e.ColumnIndex == dgSA["Aval_Mnd", e.RowIndex].ColumnIndex ||
                e.ColumnIndex == dgSA["J_P_Sarmaye", e.RowIndex].ColumnIndex ||
                e.ColumnIndex == dgSA["J_D_Sarmaye", e.RowIndex].ColumnIndex ||
                e.ColumnIndex == dgSA["Mnd", e.RowIndex].ColumnIndex)///تعدیل اعداد
                if (e.Value != null && e.Value.ToString() != string.Empty) /// مبلغ ریز فاکتور خالی نباشد 
                    e.Value = double.Parse(e.Value.ToString()).ToString("#,##0");/// فرمت نمایشی به این صورت تعدیل شود
        }

        #region مربوط به کنترل های فرم
        /// <summary>
        /// The tooltip texts name the keyboard shortcuts that frmSarmaye_Avalye_KeyDown handles.
        /// </summary>
        private void btnExport_Excel_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("خروجی اکسل لیست صاحبان سرمایه Ctrl+E", btnExport_Excel);
        }
        private void btnPrint_List_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("چاپ لیست صاحبان سرمایه Ctrl+P", btnPrint_List);
        }
        private void btnGardesh_Hesab_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("گردش حساب", btnGardesh_Hesab);
        }
        #endregion

        /// <summary>
        /// Live filter by owner name. Every change requeries Proc_tbl_SA and rebinds the grid, then
        /// repeats the row-count and permission rules of Clear_TextBoxes without touching the panel
        /// or the edit mode.
        /// </summary>
        private void TSearch_Name_SA_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Empty or all-space text shows every owner.
                if (TSearch_Name_SA.Text.Trim() == "")
                    dtSA = GlobalVars.Exec_Proc_Func_Sql_class.Factors
("Proc_tbl_SA",//نام پروسیجر
"Select1",//حالت پروسیجر
0,//شماره فاکتور
Global_ID_tbl_SalMaly, "" +
"",//جستجو
"frmSarmaye_Avalye");//نام فرم
                else
                {
                    // Contains match on N_Taraf_SA. Single quotes are doubled, so a search for a'b
                    // becomes LIKE N'%a''b%' and the quote stays inside the literal.
                    dtSA = GlobalVars.Exec_Proc_Func_Sql_class.Factors
  ("Proc_tbl_SA",//نام پروسیجر
  "Select1",//حالت پروسیجر
  0,//شماره فاکتور
  Global_ID_tbl_SalMaly, "" +
  " where N_Taraf_SA LIKE N'%" + TSearch_Name_SA.Text.Trim().Replace("'", "''") + "%'",//جستجو
  "frmSarmaye_Avalye");//نام فرم
                }
                dgSA.DataSource = dtSA;
                if (dtSA.Rows.Count > 0)/// بررسی خالی نبودن جدول 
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
                // The same permission overrides as in Clear_TextBoxes. They run after the
                // row-count rule so they can only disable buttons.
                DataRow drPermission = GlobalVars.userr_class.GetUserPermission("itmSaheban_Sarmaye_Save_Edit");/// این پرمیژن در سه فرم  فعالیت های پایه استفاده می شود
                if (drPermission == null)
                    btnSave.Enabled = false;

                drPermission = GlobalVars.userr_class.GetUserPermission("itmSaheban_Sarmaye_Print");/// این پرمیژن در سه فرم  فعالیت های پایه استفاده می شود
                if (drPermission == null)
                {
                    btnExport_Excel.Enabled = false;
                    btnPrint_List.Enabled = false;
                }

                drPermission = GlobalVars.userr_class.GetUserPermission("itmGardesh");/// این پرمیژن در سه فرم  فعالیت های پایه استفاده می شود
                if (drPermission == null)
                    btnGardesh_Hesab.Enabled = false;
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Enter moves through the fields in order: owner, amount, percent, then save.
        /// </summary>
        private void txtMojodi_SA_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtDarsad_Sod_SarmayeGozar.Focus();
            }
        }

        /// <summary>
        /// Ctrl+V and Ctrl+X are suppressed, and the designer turns ShortcutsEnabled off, so text
        /// can only be typed. Enter moves on to the save button.
        /// </summary>
        private void txtDarsad_Sod_SarmayeGozar_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && (e.KeyCode == Keys.V || e.KeyCode == Keys.X))
                e.SuppressKeyPress = true;

            if (e.KeyCode == Keys.Return)
            {
                btnSave.Focus();
            }
        }

        /// <summary>
        /// Lets only the digits 0-9 and Backspace through; everything else, including minus and the
        /// decimal point, is dropped.
        /// </summary>
        private void txtDarsad_Sod_SarmayeGozar_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == (char)Keys.Back) e.Handled = false;
            else e.Handled = true;
        }

        /// <summary>
        /// Normalises the percent to a plain integer string. Leading zeros disappear: typing 5
        /// after the default "0" gives "05", which becomes "5". Clearing the box puts "0" back.
        /// Setting Text re-enters this handler, but the second pass sees an already normalised
        /// value.
        /// </summary>
        private void txtDarsad_Sod_SarmayeGozar_TextChanged(object sender, EventArgs e)
        {
            if (txtDarsad_Sod_SarmayeGozar.Text != string.Empty)
            {
                // Typed input is digits only, but Load and the grid click also set this text from
                // the stored D_Sod_SA value, which must be integer text for the parse to succeed.
                // The caret is then moved to the end, because replacing the text moves it.
                txtDarsad_Sod_SarmayeGozar.Text = string.Format("{0:0}", int.Parse(txtDarsad_Sod_SarmayeGozar.Text.Trim()));
                txtDarsad_Sod_SarmayeGozar.Select(txtDarsad_Sod_SarmayeGozar.TextLength, 0);
            }
            else
                txtDarsad_Sod_SarmayeGozar.Text = "0";
        }

        /// <summary>
        /// Form-level shortcuts work because the designer sets KeyPreview, so the form sees keys
        /// before the focused control does. ModifierKeys must equal Control exactly, so
        /// Ctrl+Shift+S does nothing. Save, print and export also require their button to be
        /// enabled, which carries the permission and empty-grid rules over to the keys. Ctrl+N runs
        /// without that check, and Escape closes the form.
        /// </summary>
        private void frmSarmaye_Avalye_KeyDown(object sender, KeyEventArgs e)
        {
            if (ModifierKeys == Keys.Control && e.KeyCode == Keys.S && btnSave.Enabled)/// ثبت
                this.btnSave_Click(null, null);
            if (ModifierKeys == Keys.Control && e.KeyCode == Keys.N)///جدید
                this.btnNew_Click(null, null);
            if (ModifierKeys == Keys.Control && e.KeyCode == Keys.P && btnPrint_List.Enabled)///چاپ
                this.btnPrint_List_Click(null, null);
            if (ModifierKeys == Keys.Control && e.KeyCode == Keys.E && btnExport_Excel.Enabled)///اکسل
                this.btnExport_Excel_Click(null, null);
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }

        #region تخلیه

        /// <summary>
        /// Releases the grid table and the shared scratch table when the form closes.
        /// </summary>
        private void frmSarmaye_Avalye_FormClosed(object sender, FormClosedEventArgs e)
        {
            dtSA.Dispose();
            dtSearch.Dispose();
        }
        #endregion
    }
}
