/*
 * Shows one send-to-production record built from a production formula: it can start a new record
 * or open an existing one, and it can lock the record against editing. Load fills the header
 * fields. For an existing ID it reads the saved record, the formula's material rows, the stored
 * invoice line amounts and the attached files, and it rebuilds the shared
 * GlobalVars.dtPeyvast_Factors table. Check_After_Load then runs ordered checks on the fiscal
 * year, the document and later operations. The first check that matches disables the editing
 * controls and sets the Save_Final_Factor and Close_This_Page_Without_Update flags. Load_Dt
 * reloads the record, its document and its attachments, then runs the same checks again.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ClassLayer;
using System.Data.SqlClient;
using System.Linq;

namespace EvlaLix.Tolid
{
    public partial class frmSend_Tld : Form
    {
        /// <summary>
        /// Holds the ID_tbl_S1 of the saved record's document; Load and Load_Dt parse it from the
        /// record and use it to fetch dt_Old_S through Proc_Asnad / Select_S11.
        /// </summary>
        long Variable_ID_tbl_S1 = 0;
        ClassLayer.Tolid.tbl_Formol_Tld_Class Formol_Tolid_class = new ClassLayer.Tolid.tbl_Formol_Tld_Class();
        ClassLayer.Tolid.tbl_Send_Tld_Class Send_class = new ClassLayer.Tolid.tbl_Send_Tld_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class s1_class = new ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_S2_Class s2_class = new ClassLayer.Amaliyat_Maly_Class.tbl_S2_Class();
        ClassLayer.Factor.tbl_Files_F_Class files_F_class = new ClassLayer.Factor.tbl_Files_F_Class();
        ClassLayer.Factor.tbl_F_Aglm_Class Aglam_Factor_class = new ClassLayer.Factor.tbl_F_Aglm_Class();
        ClassLayer.Amaliyat_Paye.tbl_Log_Class log_class = new ClassLayer.Amaliyat_Paye.tbl_Log_Class();
        ShamsiDate tarikh_shamsi = new ShamsiDate();
        /// <summary>
        /// First row of the Load_Send_Tld result for the open record; Check_After_Load later reads
        /// Dt_Send_Tld from this row, so the table must be filled before those date checks run.
        /// </summary>
        DataTable dtOld_Send_Tolid = new DataTable();
        /// <summary>
        /// Holds Dt_Up, Tm_Up and ID_tbl_Users_Up of the open record, read straight from
        /// tbl_Send_Tld by ID.
        /// </summary>
        DataTable dtOld_Update = new DataTable();
        DataTable dtOld_Update_FormolTolid = new DataTable();
        DataTable dtFormol = new DataTable();
        DataTable dtFormol_Info = new DataTable();
        DataTable dtKhat = new DataTable();
        /// <summary>
        /// Document row for Variable_ID_tbl_S1; Check_After_Load reads Vazyat_S1 from row 0 of this
        /// table.
        /// </summary>
        DataTable dt_Old_S = new DataTable();
        /// <summary>
        /// Scratch table that many queries reuse in turn, so its contents are only valid until the
        /// next query overwrites it.
        /// </summary>
        DataTable dtSearch = new DataTable();
        DataTable dtSearch1 = new DataTable();
        DataTable dtSetting_Hesab = new DataTable();
        double[] Tedad_Radif_Str;
        double Mablagh_Bahaye_Tamam_Shode = 0;
        long[] Variable_ID_tbl_Kala;
        string xxx = "";
        /// <summary>
        /// Zero means a new record; any other value is the ID of the tbl_Send_Tld row to open. The
        /// constructor sets it and Load reads it.
        /// </summary>
        private long ID_tbl_Send_Tld1;
        /// <summary>
        /// The lock paths in Check_After_Load and the carried-over branch of Load set this flag to
        /// "Is_Saved".
        /// </summary>
        string Save_Final_Factor = "Is_Saved";
        /// <summary>
        /// Check_After_Load's lock paths set this to "Close_Without_Update"; the carried-over
        /// branch of Load sets it to "Close_With_Update".
        /// </summary>
        string Close_This_Page_Without_Update = "Close_With_Update";
        string tbl_Send_Tld_Descript_KeyDown = "";

        private Label label12;
        private DorlaRex.Cyvivan_TexBoxs txtDc_Send_Tld;
        private Label label11;
        private Label label8;
        private DevComponents.DotNetBar.Controls.DataGridViewX dg;
        private DorlaRex.Cyvivan_TexBoxs txtTedad_Formol_Tld;
        private Label label6;
        private Label label7;
        private DorlaRex.Cyvivan_TexBoxs txtNumber_Formol_Tld;
        private Label label1;
        private Label label28;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DorlaRex.Cyvivan_TexBoxs txtNumber_Send_Tld;
        private DorlaRex.Cyvivan_TexBoxs txtID_tbl_Kala_Product;
        private ComboBox cmbName_Kala;
        private Label label16;
        private Label label21;
        private Label label22;
        private Label label24;
        private Label label25;
        private DorlaRex.Cyvivan_TexBoxs txtCode_Kala;
        private Label label26;
        private Label label4;
        private MaskedTextBox txtDt_Send_Tld;
        private Label label2;
        private TextBox txtDate_Create;
        private TextBox txtUsername;
        private Label label3;
        private ComboBox cmbSarbar_Tld;
        private Label label5;
        private Label label9;
        private DorlaRex.Cyvivan_TexBoxs txtTedad_Send_Tld;
        private Button btnPeyvast;
        private Button btnBack;
        private Button btnSave;
        private DorlaRex.Cyvivan_TexBoxs txtMblg_Dastmozd_Tld;
        private Label label10;
        private ComboBox cmbKhat_Tld;
        private Label label13;
        private Label label14;
        private DorlaRex.Cyvivan_TexBoxs txtID_tbl_S1;
        private Label label15;
        private DorlaRex.Cyvivan_TexBoxs txtUseReplace_Alarm_Prevent_IS_Less_Mavad;
        private Button btnSanad;
        private DorlaRex.Cyvivan_TexBoxs txtFi;
        private Label label18;
        private DorlaRex.Cyvivan_TexBoxs txtID_tbl_Formol_Tld;
        private ComboBox cmbFormol_Tld;
        private DataGridViewTextBoxColumn clmRadif;
        private DataGridViewTextBoxColumn Code_Kala_Mavad;
        private DataGridViewTextBoxColumn Name_Kala_Mavad;
        private DataGridViewTextBoxColumn Alw_To_Mnus_Mavad;
        private DataGridViewTextBoxColumn ID_tbl_Kala_Mavad;
        private DataGridViewTextBoxColumn Name_Anbar_Mavad;
        private DataGridViewTextBoxColumn ID_tbl_Anbar_Mavad;
        private DataGridViewTextBoxColumn Vahede_Name;
        private DataGridViewTextBoxColumn V_Asl;
        private DataGridViewTextBoxColumn V_Fare;
        private DataGridViewTextBoxColumn Tedad;
        private DataGridViewTextBoxColumn Mnd_Kala_Ta_Tarikh_Jary;
        private DataGridViewTextBoxColumn Name_Kala_Replace;
        private DataGridViewTextBoxColumn Mnd_Kala_Ta_Tarikh_Jary1;
        private DataGridViewTextBoxColumn Fi;
        private DataGridViewTextBoxColumn Mablagh_Koll;
        private DataGridViewTextBoxColumn ID_tbl_Kala_Replace;
        private DataGridViewTextBoxColumn ID_tblVahede_Kala;
        private DataGridViewTextBoxColumn Zarib;
        private DataGridViewTextBoxColumn ID_tbl_F_Aglm;
        private DataGridViewTextBoxColumn Mogayese_Shode_Ast;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Stores the record ID before InitializeComponent, so the value is already in place when
        /// the Load handler runs.
        /// </summary>
        public frmSend_Tld(long ID_tbl_Send_Tld11)
        {
            ID_tbl_Send_Tld1 = ID_tbl_Send_Tld11;
            InitializeComponent();
        }

        /// <summary>
        /// Any exception in the steps below, such as reading Rows[0] of an empty result or a failed
        /// parse, is caught at the end; the cursor is reset and the message is shown in a dialog.
        /// </summary>
        void frmSend_Tld_Load(object sender, EventArgs e)
        {
            try
            {
                #region Nesbat_Dataset_Database
                // Takes the user name from the first row of the global permission table; for
                // existing records it is replaced by the saved creator below.
                txtUsername.Text = GlobalVars.dtPermissionUser.Rows[0]["Username"].ToString();
                txtDt_Send_Tld.Text = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                // Creation stamp is the Shamsi date, an underscore, and the time as HH:mm:ss;
                // existing records overwrite it with their saved date and time.
                txtDate_Create.Text = tarikh_shamsi.miladi_to_shamsi(DateTime.Now) + "_" + DateTime.Now.ToString("HH:mm:ss");
                Create_Number();

                cmbSarbar_Tld.SelectedIndex = 0;
                dg.AutoGenerateColumns = false;

                dg.AutoGenerateColumns = false;

                
                
                // Fills the production line combo. It must run before the edit branch, which sets
                // cmbKhat_Tld.SelectedValue from the saved record.
                Load_CmbKhat();
                #endregion
                // Edit mode. The formula and supervisor combos are disabled, so an existing record
                // keeps its formula.
                if (ID_tbl_Send_Tld1 != 0)
                {
                    this.Cursor = Cursors.WaitCursor;
                    cmbFormol_Tld.Enabled = false;
                    cmbSarbar_Tld.Enabled = false;

                    #region Load_Update
                    dtOld_Update = Send_class.select(@"select Dt_Up,Tm_Up,ID_tbl_Users_Up from tbl_Send_Tld where ID_tbl_Send_Tld=" + ID_tbl_Send_Tld1);
                    dtOld_Send_Tolid = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Formol_Tld", "Load_Send_Tld", 0, GlobalVars.Global_ID_tbl_SalMaly, "@and tbl_Send_Tld.ID_tbl_Send_Tld=" + ID_tbl_Send_Tld1, "frmSend_Tld");
                    // Loads the formula's header and material rows, filtered on the formula ID
                    // stored in the saved record; row 0 supplies the header fields and the whole
                    // table feeds the grid.
                    dtFormol_Info = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Formol_Tld", "SelectList1", this.ID_tbl_Send_Tld1, GlobalVars.Global_ID_tbl_SalMaly, " where tbl_Formol_Tld.ID_tbl_Formol_Tld=" + dtOld_Send_Tolid.Rows[0]["ID_tbl_Formol_Tld"], "frmFormol");
                    //info
                    cmbFormol_Tld.Text = dtFormol_Info.Rows[0]["Name_Formol_Tld"].ToString();
                    txtID_tbl_Formol_Tld.Text = dtFormol_Info.Rows[0]["ID_tbl_Formol_Tld"].ToString();
                    txtNumber_Formol_Tld.Text = dtFormol_Info.Rows[0]["Number_Formol_Tld"].ToString();
                    cmbName_Kala.Text = dtFormol_Info.Rows[0]["Name_Kala"].ToString();
                    txtCode_Kala.Text = dtFormol_Info.Rows[0]["Code_Kala"].ToString();
                    txtID_tbl_Kala_Product.Text = dtFormol_Info.Rows[0]["ID_tbl_Kala_Product"].ToString();
                    txtTedad_Formol_Tld.Text = dtFormol_Info.Rows[0]["Tedad_Formol_Tld"].ToString();
                    txtUseReplace_Alarm_Prevent_IS_Less_Mavad.Text = dtFormol_Info.Rows[0]["UseReplace_Alarm_Prevent_IS_Less_Mavad1"].ToString();
                    txtMblg_Dastmozd_Tld.Text = dtFormol_Info.Rows[0]["Mblg_Dastmozd_Tld"].ToString();
                    // Starts the quantity at the formula's quantity; the saved record's own
                    // quantity replaces it a few lines later.
                    txtTedad_Send_Tld.Text = txtTedad_Formol_Tld.Text;
                    dg.DataSource = dtFormol_Info;
                    // The grid handler is called directly with null sender and args, once here
                    // after binding and again after the saved amounts are written in.
                    dg_CellEndEdit(null, null);

                    txtFi.Text = dtOld_Send_Tolid.Rows[0]["Fi"].ToString();
                    txtNumber_Send_Tld.Text = dtOld_Send_Tolid.Rows[0]["Number_Send_Tld"].ToString();
                    txtDt_Send_Tld.Text = dtOld_Send_Tolid.Rows[0]["Dt_Send_Tld"].ToString();

                    txtDc_Send_Tld.Text = dtOld_Send_Tolid.Rows[0]["Dc_Send_Tld"].ToString();
                    txtTedad_Send_Tld.Text = dtOld_Send_Tolid.Rows[0]["Tedad_Send_Tld"].ToString();
                    txtUsername.Text = dtOld_Send_Tolid.Rows[0]["Username"].ToString();
                    txtDate_Create.Text = dtOld_Send_Tolid.Rows[0]["Dt_C_Send_Tld"].ToString() + "_" + dtOld_Send_Tolid.Rows[0]["Tm_C_Send_Tld"].ToString();
                    txtID_tbl_S1.Text = dtOld_Send_Tolid.Rows[0]["ID_tbl_S1"].ToString();
                    // Selects the production line by value, which only works because Load_CmbKhat
                    // has already filled the combo.
                    cmbKhat_Tld.SelectedValue = dtOld_Send_Tolid.Rows[0]["ID_tbl_Khat_Tld"];
                    // long.Parse throws if ID_tbl_S1 is empty, which sends control to the catch
                    // block.
                    Variable_ID_tbl_S1 = long.Parse(dtOld_Send_Tolid.Rows[0]["ID_tbl_S1"].ToString());
                    dt_Old_S = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Select_S11", Variable_ID_tbl_S1, GlobalVars.Global_ID_tbl_SalMaly, "", "frmSend_Tld");

                    //قلم فاکتور
                    dtSearch = Aglam_Factor_class.select(@"select Mnd_Fi,Mablagh_Sadere,ID_tbl_F_Aglm from tbl_F_Aglm
                                        where Type_tbl_F=N'tbl_Send_Tld'
                                        AND ID_tbl_F=" + ID_tbl_Send_Tld1 + " order by ID_tbl_F_Aglm");
                    // Writes the saved invoice lines into the grid by row position i, ordered by
                    // ID_tbl_F_Aglm. This assumes the grid rows from the formula are in the same
                    // order; if there are more saved lines than grid rows, the indexer throws.
                    for (int i = 0; i < dtSearch.Rows.Count; i++)
                    {
                        dg["Fi", i].Value = dtSearch.Rows[i]["Mnd_Fi"].ToString();
                        dg["Mablagh_Koll", i].Value = dtSearch.Rows[i]["Mablagh_Sadere"].ToString();
                        dg["ID_tbl_F_Aglm", i].Value = dtSearch.Rows[i]["ID_tbl_F_Aglm"].ToString();
                    }
                    //فایل فاکتور
                    GlobalVars.dtPeyvast_Factors = null;
                    // Rebuilds the shared attachment table from scratch. Later code fills cells by
                    // position, so the order of these six columns (description, extension, bytes,
                    // ID, exists flag, path) must not change.
                    GlobalVars.dtPeyvast_Factors = new DataTable();
                    GlobalVars.dtPeyvast_Factors.Columns.Add("Desc_Files_F", typeof(string));
                    GlobalVars.dtPeyvast_Factors.Columns.Add("Extention_Files_F", typeof(string));
                    GlobalVars.dtPeyvast_Factors.Columns.Add("Byte_Files_F", typeof(byte[]));
                    GlobalVars.dtPeyvast_Factors.Columns.Add("ID_tbl_Files_F", typeof(string));
                    GlobalVars.dtPeyvast_Factors.Columns.Add("ExistFile", typeof(string));
                    GlobalVars.dtPeyvast_Factors.Columns.Add("Path_Files_F", typeof(string));

                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Formol_Tld", "Load_Files_Send_Tld", ID_tbl_Send_Tld1, GlobalVars.Global_ID_tbl_SalMaly, "", "frmSend_Tld");
                    DataRow newRow1;
                    for (int i = 0; i < dtSearch.Rows.Count; i++)
                    {
                        // Each row is added empty and then filled through Rows[i]. This is correct
                        // because the table was just recreated, so row i is the row just added.
                        newRow1 = GlobalVars.dtPeyvast_Factors.NewRow();
                        GlobalVars.dtPeyvast_Factors.Rows.Add(newRow1);
                        GlobalVars.dtPeyvast_Factors.Rows[i][0] = dtSearch.Rows[i]["Desc_Files_F"].ToString();
                        GlobalVars.dtPeyvast_Factors.Rows[i][1] = dtSearch.Rows[i]["Extention_Files_F"].ToString();
                        // A null file body in the database would fail this byte[] cast and go to
                        // the catch block.
                        GlobalVars.dtPeyvast_Factors.Rows[i][2] = (byte[])dtSearch.Rows[i]["Byte_Files_F"];
                        GlobalVars.dtPeyvast_Factors.Rows[i][3] = dtSearch.Rows[i]["ID_tbl_Files_F"].ToString();
                        // Rows loaded from the database are marked "Yes" in ExistFile and get an
                        // empty path.
                        GlobalVars.dtPeyvast_Factors.Rows[i][4] = "Yes";
                        GlobalVars.dtPeyvast_Factors.Rows[i][5] = "";
                    }
                    // Re-runs the grid handler now that the Fi, Mablagh_Koll and ID_tbl_F_Aglm
                    // cells hold the saved values.
                    dg_CellEndEdit(null, null);

                    // Records carried over from the previous fiscal year show Mbg_Old_Bah as the
                    // price and lock every editing control. Convert.ToBoolean accepts
                    // "True"/"False"; an empty value throws.
                    if (ID_tbl_Send_Tld1 > 0 && Convert.ToBoolean(dtOld_Send_Tolid.Rows[0]["Trns_F_Old"].ToString()))
                    {
                        txtFi.Text = dtOld_Send_Tolid.Rows[0]["Mbg_Old_Bah"].ToString();
                        txtDt_Send_Tld.Enabled = false;
                        txtDc_Send_Tld.Enabled = false;
                        txtTedad_Send_Tld.Enabled = false;
                        cmbKhat_Tld.Enabled = false;
                        btnSave.Enabled = false;
                        btnPeyvast.Enabled = false;
                        Save_Final_Factor = "Is_Saved";
                        Close_This_Page_Without_Update = "Close_With_Update";
                        this.Cursor = Cursors.Default;
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".ارسال به تولید از سال مالی قبل انتقال یافته است", "!هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        // Returns before Check_After_Load and before the cursor reset at the end,
                        // which is why the cursor is restored just above.
                        return;
                    }
                    #endregion
                }
                // Runs for new and existing records alike; for a new record only the fiscal-year
                // checks and the permission check apply.
                Check_After_Load();
                this.Cursor = Cursors.Default;
            }

            catch (Exception E1)
            {
                this.Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, E1.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Re-reads the update stamps, the record, its document and its attachments, then re-runs
        /// the lock checks. It does not refill the text boxes or the grid.
        /// </summary>
        void Load_Dt()
        {
            try
            {
                dtOld_Update = Send_class.select(@"select Dt_Up,Tm_Up,ID_tbl_Users_Up from tbl_Send_Tld where ID_tbl_Send_Tld=" + ID_tbl_Send_Tld1);
                dtOld_Send_Tolid = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Formol_Tld", "Load_Send_Tld", 0, GlobalVars.Global_ID_tbl_SalMaly, "@ and tbl_Send_Tld.ID_tbl_Send_Tld=" + ID_tbl_Send_Tld1, "frmSend_Tld");
                Variable_ID_tbl_S1 = long.Parse(dtOld_Send_Tolid.Rows[0]["ID_tbl_S1"].ToString());

                dt_Old_S = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Select_S11", Variable_ID_tbl_S1, GlobalVars.Global_ID_tbl_SalMaly, "", "frmSend_Tld");

                // Rebuilds the shared attachment table in the same column order as Load, so code
                // that reads it by position keeps working.
                GlobalVars.dtPeyvast_Factors = null;
                GlobalVars.dtPeyvast_Factors = new DataTable();
                GlobalVars.dtPeyvast_Factors.Columns.Add("Desc_Files_F", typeof(string));
                GlobalVars.dtPeyvast_Factors.Columns.Add("Extention_Files_F", typeof(string));
                GlobalVars.dtPeyvast_Factors.Columns.Add("Byte_Files_F", typeof(byte[]));
                GlobalVars.dtPeyvast_Factors.Columns.Add("ID_tbl_Files_F", typeof(string));
                GlobalVars.dtPeyvast_Factors.Columns.Add("ExistFile", typeof(string));
                GlobalVars.dtPeyvast_Factors.Columns.Add("Path_Files_F", typeof(string));

                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Formol_Tld", "Load_Files_Send_Tld", ID_tbl_Send_Tld1, GlobalVars.Global_ID_tbl_SalMaly, "", "frmSend_Tld");
                DataRow newRow1;
                for (int i = 0; i < dtSearch.Rows.Count; i++)
                {
                    newRow1 = GlobalVars.dtPeyvast_Factors.NewRow();
                    GlobalVars.dtPeyvast_Factors.Rows.Add(newRow1);
                    GlobalVars.dtPeyvast_Factors.Rows[i][0] = dtSearch.Rows[i]["Desc_Files_F"].ToString();
                    GlobalVars.dtPeyvast_Factors.Rows[i][1] = dtSearch.Rows[i]["Extention_Files_F"].ToString();
                    GlobalVars.dtPeyvast_Factors.Rows[i][2] = (byte[])dtSearch.Rows[i]["Byte_Files_F"];
                    GlobalVars.dtPeyvast_Factors.Rows[i][3] = dtSearch.Rows[i]["ID_tbl_Files_F"].ToString();
                    GlobalVars.dtPeyvast_Factors.Rows[i][4] = "Yes";
                    GlobalVars.dtPeyvast_Factors.Rows[i][5] = "";
                }
                Check_After_Load();
            }

            catch (Exception E1)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, E1.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Applies the checks in a fixed order, and the first one that matches locks the form and
        /// returns false. Every lock disables the same six controls and sets both flags. A true
        /// result means no lock applied, even if the user lacks save permission.
        /// </summary>
        bool Check_After_Load()
        {
            try
            {
                //سال مالی بسته شده
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmDaryaft");
                if (dtSearch.Rows.Count > 0)
                {
                    txtDt_Send_Tld.Enabled = false;
                    txtDc_Send_Tld.Enabled = false;
                    txtTedad_Send_Tld.Enabled = false;
                    cmbKhat_Tld.Enabled = false;
                    btnSave.Enabled = false;
                    btnPeyvast.Enabled = false;
                    Save_Final_Factor = "Is_Saved";
                    Close_This_Page_Without_Update = "Close_Without_Update";
                    FarsiMessageBox.MsgBox.ShowMessage(0, "سال مالی بسته شده است.", "!هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                //عملیات بستن حساب های سود و زیانی صورت گرفته است
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmDaryaft");
                if (dtSearch.Rows.Count > 0)
                {
                    txtDt_Send_Tld.Enabled = false;
                    txtDc_Send_Tld.Enabled = false;
                    txtTedad_Send_Tld.Enabled = false;
                    cmbKhat_Tld.Enabled = false;
                    btnSave.Enabled = false;
                    btnPeyvast.Enabled = false;
                    Save_Final_Factor = "Is_Saved";
                    Close_This_Page_Without_Update = "Close_Without_Update";
                    FarsiMessageBox.MsgBox.ShowMessage(0, "عملیات بستن حساب های سود و زیانی صورت گرفته است.", "!هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                // The document, receipt, cost and stocktaking checks apply only to existing
                // records; they depend on dt_Old_S and dtOld_Send_Tolid having been loaded first.
                if (ID_tbl_Send_Tld1 != 0)
                {
                    // A document whose Vazyat_S1 equals "دائم" locks the record.
                    if (dt_Old_S.Rows[0]["Vazyat_S1"].ToString() == "دائم")
                    {
                        txtDt_Send_Tld.Enabled = false;
                        txtDc_Send_Tld.Enabled = false;
                        txtTedad_Send_Tld.Enabled = false;
                        cmbKhat_Tld.Enabled = false;
                        btnSave.Enabled = false;
                        btnPeyvast.Enabled = false;
                        Save_Final_Factor = "Is_Saved";
                        Close_This_Page_Without_Update = "Close_Without_Update";
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".سند ارسال به تولید دائمی شده است، امکان ویرایش وجود ندارد", "!هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    // If any tbl_Daryaft_Tld row references this record, the record is locked. The
                    // message shows the number and fiscal-year title from the first matching row.
                    dtSearch = Send_class.select(@"select Number_Daryaft_Tld,Title_SalMaly from tbl_Daryaft_Tld 
                                                       inner join tbl_SalMaly on tbl_Daryaft_Tld.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
                                                       where ID_tbl_Send_Tld=" + ID_tbl_Send_Tld1);
                    if (dtSearch.Rows.Count > 0)
                    {
                        txtDt_Send_Tld.Enabled = false;
                        txtDc_Send_Tld.Enabled = false;
                        txtTedad_Send_Tld.Enabled = false;
                        cmbKhat_Tld.Enabled = false;
                        btnSave.Enabled = false;
                        btnPeyvast.Enabled = false;
                        Save_Final_Factor = "Is_Saved";
                        Close_This_Page_Without_Update = "Close_Without_Update";

                        string Message_ = " از این ارسال به تولید در دریافت از تولید به شماره " + dtSearch.Rows[0]["Number_Daryaft_Tld"].ToString() + Environment.NewLine;
                        Message_ = Message_ + " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                        Message_ = Message_ + " .استفاده شده است " + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, Message_, "!هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }

                    //محاسبه بهای تمام شده
                    dtSearch = s1_class.select("select End_Date from tbl_ReC_Bah where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly + " order by ID_tbl_ReC_Bah desc");
                    if (dtSearch.Rows.Count > 0)
                    {
                        // The record locks when Check_Date_IS_LowerEqual_Or_No returns false for
                        // the record's Dt_Send_Tld against End_Date.
                        if (!tarikh_shamsi.Check_Date_IS_LowerEqual_Or_No(dtOld_Send_Tolid.Rows[0]["Dt_Send_Tld"].ToString(), dtSearch.Rows[0]["End_Date"].ToString()))
                        {
                            txtDt_Send_Tld.Enabled = false;
                            txtDc_Send_Tld.Enabled = false;
                            txtTedad_Send_Tld.Enabled = false;
                            cmbKhat_Tld.Enabled = false;
                            btnSave.Enabled = false;
                            btnPeyvast.Enabled = false;
                            Save_Final_Factor = "Is_Saved";
                            Close_This_Page_Without_Update = "Close_Without_Update";
                            FarsiMessageBox.MsgBox.ShowMessage(0, "ارسال به تولید قبل از محاسبه بهای تمام شده ایجاد شده، امکان ویرایش وجود ندارد.", "!هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                    //انبار گردانی
                    dtSearch = s1_class.select("select top(1) Dt from tbl_Anb_G where ID_tbl_S1_Kasr!=0 or ID_tbl_S1_Ezafi!=0 order by ID_tbl_Anb_G desc");
                    if (dtSearch.Rows.Count > 0)
                    {
                        if (!tarikh_shamsi.Check_Date_IS_LowerEqual_Or_No(dtOld_Send_Tolid.Rows[0]["Dt_Send_Tld"].ToString(), dtSearch.Rows[0]["Dt"].ToString()))
                        {
                            txtDt_Send_Tld.Enabled = false;
                            txtDc_Send_Tld.Enabled = false;
                            txtTedad_Send_Tld.Enabled = false;
                            cmbKhat_Tld.Enabled = false;
                            btnSave.Enabled = false;
                            btnPeyvast.Enabled = false;
                            Save_Final_Factor = "Is_Saved";
                            Close_This_Page_Without_Update = "Close_Without_Update";
                            FarsiMessageBox.MsgBox.ShowMessage(0, "ارسال به تولید قبل از آخرین انبار گردانی ایجاد شده، امکان ویرایش وجود ندارد.", "!هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                }

                // Without the itmSend_Tld_Save_Edit permission, save, attach and the formula and
                // supervisor combos are disabled, but the method still returns true.
                DataRow k = GlobalVars.userr_class.GetUserPermission("itmSend_Tld_Save_Edit");
                if (k == null)
                {
                    btnSave.Enabled = false;
                    btnPeyvast.Enabled = false;

                    cmbFormol_Tld.Enabled = false;
                    cmbSarbar_Tld.Enabled = false;

                }
                return true;
            }
            catch (Exception E1)
            {
                // Any exception during the checks is shown in a dialog and the method returns
                // false, but it does not disable any controls.
                FarsiMessageBox.MsgBox.ShowMessage(0, E1.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }
    }
}
