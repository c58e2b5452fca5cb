/*
 * Runs a Windows Forms dialog that either starts a new tbl_Daryaft_Tld_Sofaresh record (id 0) or
 * loads an existing one by id, then decides whether the user may edit it. Load fills defaults,
 * binds the store list and proposes the next number. For an existing id it also reads the record,
 * its S1 document row and its attached files into form and global tables. Check_After_Load then
 * runs lock checks against the current fiscal year, stopping at the first that applies, and ends
 * with a permission check. The dtSearch field is scratch space reused by nearly every query, so
 * its content is only meaningful right after the call that filled it.
 */
using DorlaRex;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using CrystalDecisions.CrystalReports.Engine;



namespace EvlaLix.Tolid
{
    public partial class frmDaryaft_Tld_Sofaresh_Sofaresh : Form
    {
        /// <summary>
        /// Its select runs the raw SQL that Load_Cmb_Anbar uses to fetch the store list.
        /// </summary>
        private ClassLayer.Tolid.tbl_Daryaft_Tld_Sofaresh_Class Daryaft_Sofaresh_class = new ClassLayer.Tolid.tbl_Daryaft_Tld_Sofaresh_Class();
        private ClassLayer.Tolid.tbl_Send_Tld_Sofaresh_Class Send_sofaresh_class = new ClassLayer.Tolid.tbl_Send_Tld_Sofaresh_Class();
        private ClassLayer.Factor.tbl_Files_F_Class files_F_class = new ClassLayer.Factor.tbl_Files_F_Class();
        private ClassLayer.Factor.tbl_F_Aglm_Class Aglam_Factor_class = new ClassLayer.Factor.tbl_F_Aglm_Class();
        /// <summary>
        /// Its select runs the raw SQL text queries against tbl_F_Aglm, tbl_ReC_Bah and tbl_Anb_G
        /// in Load and Check_After_Load.
        /// </summary>
        private ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class s1_class = new ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class();
        private ClassLayer.Amaliyat_Maly_Class.tbl_S2_Class s2_class = new ClassLayer.Amaliyat_Maly_Class.tbl_S2_Class();
        private ClassLayer.Amaliyat_Paye.tbl_Log_Class log_class = new ClassLayer.Amaliyat_Paye.tbl_Log_Class();
        /// <summary>
        /// Converts the current time to the Shamsi text shown on the form, and compares stored date
        /// strings in Check_After_Load.
        /// </summary>
        private ClassLayer.ShamsiDate tarikh_shamsi = new ClassLayer.ShamsiDate();
        /// <summary>
        /// Record id passed to the constructor: 0 means a new record, and any other value makes
        /// Load read that record and makes Check_After_Load run the edit-lock checks.
        /// </summary>
        private long ID_tbl_Daryaft_Tld_Sofaresh1;
        private Label label15;
        private Label label13;
        private Button btnPeyvast;
        private Button btnBack;
        private Button btnSave;
        private Cyvivan_TexBoxs txtMblg_Haz;
        private Label label10;
        private Cyvivan_TexBoxs txtID_tbl_S1;
        private Label label2;
        private TextBox txtDate_Create;
        private TextBox txtUsername;
        private Label label3;
        private MaskedTextBox txtDt_Daryaft_Tld_Sofaresh;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private Label label21;
        private Label label22;
        private Cyvivan_TexBoxs txtCode_Kala_Product;
        private Label label26;
        private Cyvivan_TexBoxs txtNumber_Daryaft_Tld_Sofaresh;
        private Label label1;
        private Label label28;
        private Cyvivan_TexBoxs txtDc_Daryaft_Tld_Sofaresh;
        private Label label11;
        private Label label12;
        private Label label6;
        private ComboBox cmbAnbar;
        private Label label7;
        private Cyvivan_TexBoxs txtID_tbl_Send_Tld_Sofaresh;
        private ComboBox cmbNumber_Send_Tld_Sofaresh;
        private Label label9;
        private Cyvivan_TexBoxs txtName_Khat_Tld;
        private Label label4;
        private Cyvivan_TexBoxs txtName_Kala_Product;
        private Cyvivan_TexBoxs txtCode_Anbar_Mavad;
        private Button btnSanad;
        private Cyvivan_TexBoxs txtTedad_Send_Tld_Sofaresh;
        private Cyvivan_TexBoxs txtName_Anbar_Mavad;
        private Label label14;
        private Label label17;
        private Cyvivan_TexBoxs txtID_tbl_Kala_Product;
        private Cyvivan_TexBoxs txtDc_Send_Tld_Sofaresh;
        private Label label5;
        private MaskedTextBox txtDt_Send_Tld_Sofaresh;
        private Label label8;
        private TabControl tabControl2;
        private TabPage tabPage4;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgMavad;
        private TabPage tabPage1;
        private Label LState;
        private Cyvivan_TexBoxs txtID_tbl_Anbar_Mavad;
        private Cyvivan_TexBoxs txtName_Tld_Prj;
        private Label label16;
        private Cyvivan_TexBoxs txtCode_Tld_Prj;
        private Label label18;
        private TextBox txtID_tbl_Tld_Prj;
        private Cyvivan_TexBoxs txtFi;
        private Label label19;
        /// <summary>
        /// S1 id of the loaded record, parsed from dtOld_Daryaft_Tolid; it stays 0 for a new record
        /// and is the key passed to Select_S11.
        /// </summary>
        private long Variable_ID_tbl_S1 = 0;
        private double Mablagh_Bahaye_Tamam_Shode = 0;
        private TabPage tabPage2;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgFactor;
        private DataGridViewTextBoxColumn clmRadif_dgFactor;
        private DataGridViewTextBoxColumn Title_SalMaly;
        private DataGridViewTextBoxColumn N_F_Kh;
        private DataGridViewTextBoxColumn Name_TarafHesab;
        private DataGridViewTextBoxColumn Date_F_Kh;
        private DataGridViewTextBoxColumn J_F_Kh;
        private DataGridViewTextBoxColumn ID_tbl_S1;
        private DataGridViewTextBoxColumn Desc_F_Kh;
        private DataGridViewTextBoxColumn J_Hz_F_Kh;
        private DataGridViewTextBoxColumn Tkh_A_F_Kh;
        private DataGridViewTextBoxColumn Type_Kharid;
        private DataGridViewTextBoxColumn Username;
        private DataGridViewTextBoxColumn ID_tbl_F_Kh;
        private DataGridViewTextBoxColumn ID_tbl_SalMaly_F;
        private DataGridViewTextBoxColumn ID_tbl_F_STld_Sofaresh;
        private DataGridViewTextBoxColumn clmRadif;
        private DataGridViewTextBoxColumn Name_Kala;
        private DataGridViewTextBoxColumn Code_Kala;
        private DataGridViewTextBoxColumn Vahede_Name;
        private DataGridViewTextBoxColumn V_Asl;
        private DataGridViewTextBoxColumn V_Fare;
        private DataGridViewTextBoxColumn Tedad;
        private DataGridViewTextBoxColumn Drsd_Afzayesh;
        private DataGridViewTextBoxColumn Drsd_Kahesh;
        private DataGridViewTextBoxColumn Mnd_Kala;
        private DataGridViewTextBoxColumn Fi_Sadere;
        private DataGridViewTextBoxColumn Mablagh_Sadere;
        private DataGridViewTextBoxColumn ID_tbl_Kala;
        private DataGridViewTextBoxColumn ID_tblVahede_Kala;
        private DataGridViewTextBoxColumn ID_tbl_F_Aglm;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgHaz;
        private DataGridViewTextBoxColumn clmRadif_dgHaz;
        private DataGridViewTextBoxColumn Code_HsMt_S2_Bed;
        private DataGridViewTextBoxColumn Name_Hesab_Sarfasl_Moein;
        private DataGridViewTextBoxColumn Code_Hst_S2_Bed;
        private DataGridViewTextBoxColumn Name_Hesab_Sarfasl;
        private DataGridViewTextBoxColumn Dc_S2_Bed;
        private DataGridViewTextBoxColumn Mblg_Bed;
        private DataGridViewTextBoxColumn Name_tbl_Self_Hesab_S2_Bed;
        private DataGridViewTextBoxColumn ID_tbl_Self_Hesab_S2_Bed;
        private DataGridViewTextBoxColumn ID_tbl_Haz_STld_Sofaresh;
        private System.Data.DataTable dtOld_Send_Tolid = new System.Data.DataTable();
        /// <summary>
        /// First row holds the loaded record; Check_After_Load reads its date, so in edit mode it
        /// must be filled before that call.
        /// </summary>
        private System.Data.DataTable dtOld_Daryaft_Tolid = new System.Data.DataTable();
        private System.Data.DataTable dt_Old_Update = new System.Data.DataTable();
        /// <summary>
        /// Document row whose Vazyat_S1 value decides the permanent-document lock; it is read only
        /// when the record id is nonzero.
        /// </summary>
        private System.Data.DataTable dt_Old_S = new System.Data.DataTable();
        private System.Data.DataTable dtOld_Haz = new System.Data.DataTable();
        private System.Data.DataTable dtOld_Factors = new System.Data.DataTable();
        private System.Data.DataTable dtAnbar = new System.Data.DataTable();
        /// <summary>
        /// Shared scratch table overwritten by each lookup (Fi_Ba_Haz, files, closing documents,
        /// tbl_ReC_Bah, tbl_Anb_G, last number).
        /// </summary>
        private System.Data.DataTable dtSearch = new System.Data.DataTable();
        private System.Data.DataTable dtSearch1 = new System.Data.DataTable();
        /// <summary>
        /// Both strings start at the same values the lock branches of Check_After_Load assign, so a
        /// locked form leaves them as they are unless other code has already changed them.
        /// </summary>
        private string Save_Final_Factor = "Is_Saved";
        private string Close_This_Page_Without_Update = "Close_With_Update";
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The id is stored before InitializeComponent, and the Load event reads it afterwards;
        /// pass 0 to open an empty form for a new record.
        /// </summary>
        public frmDaryaft_Tld_Sofaresh_Sofaresh(long ID_tbl_Daryaft_Tld_Sofaresh2)
        {
            this.ID_tbl_Daryaft_Tld_Sofaresh1 = ID_tbl_Daryaft_Tld_Sofaresh2;
            this.InitializeComponent();
        }

        private void frmDaryaft_Tld_Sofaresh_Sofaresh_Load(object sender, EventArgs e)
        {
            try
            {
                // Default username comes from the first row of the global permission table; in
                // edit mode it is later replaced by the record's own Username.
                this.txtUsername.Text = ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["Username"].ToString();
                this.txtDt_Daryaft_Tld_Sofaresh.Text = this.tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                // Creation stamp has the shape "<Shamsi date>_HH:mm:ss", matching the stored date
                // and time joined in edit mode further down.
                this.txtDate_Create.Text = this.tarikh_shamsi.miladi_to_shamsi(DateTime.Now) + "_" + DateTime.Now.ToString("HH:mm:ss");
                // The store list must be bound before the edit branch sets cmbAnbar.SelectedValue,
                // otherwise there is no item to select.
                this.Load_Cmb_Anbar();
                // Runs in both modes; for an existing record the proposed number is overwritten
                // from dtOld_Daryaft_Tolid a few lines later.
                this.Create_Number();
                // With auto-generation off, the grids show only their designer columns when data
                // is bound to them.
                this.dgFactor.AutoGenerateColumns = false;
                this.dgMavad.AutoGenerateColumns = false;
                this.dgHaz.AutoGenerateColumns = false;
                if (this.ID_tbl_Daryaft_Tld_Sofaresh1 != 0L)
                {
                    this.Cursor = Cursors.WaitCursor;
                    // Fetches Fi_Ba_Haz from tbl_F_Aglm for this record and fiscal year; with no
                    // matching row, Rows[0] throws, the catch shows the message, and the remaining
                    // steps, Check_After_Load included, do not run.
                    this.dtSearch = this.s1_class.select("select Fi_Ba_Haz from tbl_F_Aglm where Type_tbl_F=N'tbl_Daryaft_Tld_Sofaresh' and ID_tbl_F=" + this.ID_tbl_Daryaft_Tld_Sofaresh1.ToString() + " and ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    this.txtFi.Text = this.dtSearch.Rows[0]["Fi_Ba_Haz"].ToString();
                    // The extra filter clause narrows List_Daryaft_Tld to this single record, so
                    // the fields below read only from Rows[0].
                    this.dtOld_Daryaft_Tolid = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Daryaft_Tld_Sofaresh", "List_Daryaft_Tld", this.ID_tbl_Daryaft_Tld_Sofaresh1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, " and tbl_Daryaft_Tld_Sofaresh.ID_tbl_Daryaft_Tld_Sofaresh=" + this.ID_tbl_Daryaft_Tld_Sofaresh1.ToString(), "frmDaryaft_Tld_Sofaresh");
                    this.dt_Old_Update = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", this.ID_tbl_Daryaft_Tld_Sofaresh1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "tbl_Daryaft_Tld_Sofaresh", "frmDaryaft_Tld_Sofaresh");
                    this.txtNumber_Daryaft_Tld_Sofaresh.Text = this.dtOld_Daryaft_Tolid.Rows[0]["Number_Daryaft_Tld_Sofaresh"].ToString();
                    this.txtDt_Daryaft_Tld_Sofaresh.Text = this.dtOld_Daryaft_Tolid.Rows[0]["Dt_Daryaft_Tld_Sofaresh"].ToString();
                    this.txtDc_Daryaft_Tld_Sofaresh.Text = this.dtOld_Daryaft_Tolid.Rows[0]["Dc_Daryaft_Tld_Sofaresh"].ToString();
                    this.txtUsername.Text = this.dtOld_Daryaft_Tolid.Rows[0]["Username"].ToString();
                    // Rebuilds the creation stamp from the stored date and time columns in the
                    // same "date_time" shape used for new records.
                    this.txtDate_Create.Text = this.dtOld_Daryaft_Tolid.Rows[0]["Dt_C_Daryaft_Tld_Sofaresh"].ToString() + "_" + this.dtOld_Daryaft_Tolid.Rows[0]["Tm_C_Daryaft_Tld_Sofaresh"].ToString();
                    this.txtID_tbl_S1.Text = this.dtOld_Daryaft_Tolid.Rows[0]["ID_tbl_S1"].ToString();
                    this.txtID_tbl_Send_Tld_Sofaresh.Text = this.dtOld_Daryaft_Tolid.Rows[0]["ID_tbl_Send_Tld_Sofaresh"].ToString();
                    // Called only after txtID_tbl_Send_Tld_Sofaresh has been filled from the
                    // record.
                    this.Load_Send_Tolid_Info();
                    // The store id is parsed to the type of ID_tbl_Anbar in dtAnbar, so it selects.
                    this.cmbAnbar.SelectedValue = int.Parse(this.dtOld_Daryaft_Tolid.Rows[0]["ID_tbl_Anbar"].ToString());
                    // long.Parse throws on an empty ID_tbl_S1; the catch then stops the load
                    // before dt_Old_S is filled.
                    this.Variable_ID_tbl_S1 = long.Parse(this.dtOld_Daryaft_Tolid.Rows[0]["ID_tbl_S1"].ToString());
                    // Loads the S1 document row that Check_After_Load inspects for Vazyat_S1.
                    this.dt_Old_S = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Select_S11", this.Variable_ID_tbl_S1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmDaryaft_Tld_Sofaresh");
                    // The global attachment table is replaced with a fresh six-column table rather
                    // than cleared, so files left over from an earlier form are dropped.
                    ClassLayer.GlobalVars.dtPeyvast_Factors = (System.Data.DataTable)null;
                    ClassLayer.GlobalVars.dtPeyvast_Factors = new System.Data.DataTable();
                    ClassLayer.GlobalVars.dtPeyvast_Factors.Columns.Add("Desc_Files_F", typeof(string));
                    ClassLayer.GlobalVars.dtPeyvast_Factors.Columns.Add("Extention_Files_F", typeof(string));
                    ClassLayer.GlobalVars.dtPeyvast_Factors.Columns.Add("Byte_Files_F", typeof(byte[]));
                    ClassLayer.GlobalVars.dtPeyvast_Factors.Columns.Add("ID_tbl_Files_F", typeof(string));
                    ClassLayer.GlobalVars.dtPeyvast_Factors.Columns.Add("ExistFile", typeof(string));
                    ClassLayer.GlobalVars.dtPeyvast_Factors.Columns.Add("Path_Files_F", typeof(string));
                    this.dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Daryaft_Tld_Sofaresh", "Load_Files", this.ID_tbl_Daryaft_Tld_Sofaresh1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmDaryaft_Tld_Sofaresh");
                    // Copies each stored file of this record into the global attachment table, one
                    // row per file.
                    for (int index = 0; index < this.dtSearch.Rows.Count; ++index)
                    {
                        System.Data.DataRow row = ClassLayer.GlobalVars.dtPeyvast_Factors.NewRow();
                        // The empty row is added first and then filled by index; this works
                        // because the table is new, so row index equals loop index.
                        ClassLayer.GlobalVars.dtPeyvast_Factors.Rows.Add(row);
                        ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[index][0] = (object)this.dtSearch.Rows[index]["Desc_Files_F"].ToString();
                        ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[index][1] = (object)this.dtSearch.Rows[index]["Extention_Files_F"].ToString();
                        // Direct cast to byte[]; a DBNull in Byte_Files_F throws
                        // InvalidCastException, which the catch reports.
                        ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[index][2] = (object)(byte[])this.dtSearch.Rows[index]["Byte_Files_F"];
                        ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[index][3] = (object)this.dtSearch.Rows[index]["ID_tbl_Files_F"].ToString();
                        // Each row loaded from the database gets ExistFile "Yes" and an empty
                        // Path_Files_F.
                        ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[index][4] = (object)"Yes";
                        ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[index][5] = (object)"";
                    }
                }
                // Runs in both modes: the fiscal-year locks and the permission check also apply to
                // a new record.
                this.Check_After_Load();
                // Reset here because the wait cursor is set only in the edit branch; the catch
                // resets it too.
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Repeats the edit-mode reloads of Load (record, last update, S1 row, attachments, lock
        /// checks) but leaves the text boxes, txtFi and the store selection untouched, so it
        /// refreshes data and lock state without changing what is shown. It reads Rows[0], so it
        /// needs an id whose record returns a row.
        /// </summary>
        private void Load_Dt()
        {
            try
            {
                this.dtOld_Daryaft_Tolid = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Daryaft_Tld_Sofaresh", "List_Daryaft_Tld", this.ID_tbl_Daryaft_Tld_Sofaresh1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, " and tbl_Daryaft_Tld_Sofaresh.ID_tbl_Daryaft_Tld_Sofaresh=" + this.ID_tbl_Daryaft_Tld_Sofaresh1.ToString(), "frmDaryaft_Tld_Sofaresh");
                this.dt_Old_Update = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", this.ID_tbl_Daryaft_Tld_Sofaresh1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "tbl_Daryaft_Tld_Sofaresh", "frmDaryaft_Tld_Sofaresh");
                this.Variable_ID_tbl_S1 = long.Parse(this.dtOld_Daryaft_Tolid.Rows[0]["ID_tbl_S1"].ToString());
                this.dt_Old_S = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Select_S11", this.Variable_ID_tbl_S1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmDaryaft_Tld_Sofaresh");
                ClassLayer.GlobalVars.dtPeyvast_Factors = (System.Data.DataTable)null;
                ClassLayer.GlobalVars.dtPeyvast_Factors = new System.Data.DataTable();
                ClassLayer.GlobalVars.dtPeyvast_Factors.Columns.Add("Desc_Files_F", typeof(string));
                ClassLayer.GlobalVars.dtPeyvast_Factors.Columns.Add("Extention_Files_F", typeof(string));
                ClassLayer.GlobalVars.dtPeyvast_Factors.Columns.Add("Byte_Files_F", typeof(byte[]));
                ClassLayer.GlobalVars.dtPeyvast_Factors.Columns.Add("ID_tbl_Files_F", typeof(string));
                ClassLayer.GlobalVars.dtPeyvast_Factors.Columns.Add("ExistFile", typeof(string));
                ClassLayer.GlobalVars.dtPeyvast_Factors.Columns.Add("Path_Files_F", typeof(string));
                this.dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Daryaft_Tld_Sofaresh", "Load_Files", this.ID_tbl_Daryaft_Tld_Sofaresh1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmDaryaft_Tld_Sofaresh");
                for (int index = 0; index < this.dtSearch.Rows.Count; ++index)
                {
                    System.Data.DataRow row = ClassLayer.GlobalVars.dtPeyvast_Factors.NewRow();
                    ClassLayer.GlobalVars.dtPeyvast_Factors.Rows.Add(row);
                    ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[index][0] = (object)this.dtSearch.Rows[index]["Desc_Files_F"].ToString();
                    ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[index][1] = (object)this.dtSearch.Rows[index]["Extention_Files_F"].ToString();
                    ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[index][2] = (object)(byte[])this.dtSearch.Rows[index]["Byte_Files_F"];
                    ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[index][3] = (object)this.dtSearch.Rows[index]["ID_tbl_Files_F"].ToString();
                    ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[index][4] = (object)"Yes";
                    ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[index][5] = (object)"";
                }
                this.Check_After_Load();
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Applies the lock rules in a fixed order and returns at the first that matches:
        /// fiscal-year closing document, profit-and-loss closing document, then, for an existing
        /// record only, permanent S1 document, the latest tbl_ReC_Bah end date and the latest
        /// tbl_Anb_G date. Only when none matches does the permission check run. Each lock disables
        /// the send number, store, date and description inputs plus Save and attach, and sets
        /// LState.
        /// </summary>
        private void Check_After_Load()
        {
            try
            {
                // Any S1 of type Ekhtetamye in the current fiscal year locks the form, whether the
                // record is new or existing.
                this.dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0L, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmDaryaft_Tld_Sofaresh_Sofaresh");
                if (this.dtSearch.Rows.Count > 0)
                {
                    this.cmbNumber_Send_Tld_Sofaresh.Enabled = false;
                    this.cmbAnbar.Enabled = false;
                    this.txtDt_Daryaft_Tld_Sofaresh.Enabled = false;
                    this.txtDc_Daryaft_Tld_Sofaresh.Enabled = false;
                    this.btnSave.Enabled = false;
                    this.btnPeyvast.Enabled = false;
                    this.Save_Final_Factor = "Is_Saved";
                    this.Close_This_Page_Without_Update = "Close_With_Update";
                    this.LState.Text = "سال مالی بسته شده است.";
                    return;
                }
                // Same lock when the fiscal year has a document of type
                // Bastan_HesabHaye_Sod_Zyany.
                this.dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0L, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmDaryaft_Tld_Sofaresh_Sofaresh");
                if (this.dtSearch.Rows.Count > 0)
                {
                    this.cmbNumber_Send_Tld_Sofaresh.Enabled = false;
                    this.cmbAnbar.Enabled = false;
                    this.txtDt_Daryaft_Tld_Sofaresh.Enabled = false;
                    this.txtDc_Daryaft_Tld_Sofaresh.Enabled = false;
                    this.btnSave.Enabled = false;
                    this.btnPeyvast.Enabled = false;
                    this.Save_Final_Factor = "Is_Saved";
                    this.Close_This_Page_Without_Update = "Close_With_Update";
                    this.LState.Text = "عملیات بستن حساب های سود و زیانی صورت گرفته است.";
                    return;
                }
                // The checks below read dt_Old_S and dtOld_Daryaft_Tolid, which Load fills only
                // when the id is nonzero.
                if (this.ID_tbl_Daryaft_Tld_Sofaresh1 != 0L)
                {
                    // An existing record always keeps its send number fixed, even when none of the
                    // following locks applies.
                    this.cmbNumber_Send_Tld_Sofaresh.Enabled = false;
                    // Exact string comparison; any other Vazyat_S1 value falls through to the date
                    // checks.
                    if (this.dt_Old_S.Rows[0]["Vazyat_S1"].ToString() == "دائم")
                    {
                        this.cmbNumber_Send_Tld_Sofaresh.Enabled = false;
                        this.cmbAnbar.Enabled = false;
                        this.txtDt_Daryaft_Tld_Sofaresh.Enabled = false;
                        this.txtDc_Daryaft_Tld_Sofaresh.Enabled = false;
                        this.btnSave.Enabled = false;
                        this.btnPeyvast.Enabled = false;
                        this.Save_Final_Factor = "Is_Saved";
                        this.Close_This_Page_Without_Update = "Close_With_Update";
                        this.LState.Text = ".سند دریافت از تولید سفارشی دائمی شده است، امکان ویرایش وجود ندارد";
                        return;
                    }
                    // Rows are ordered by id descending, so only the newest tbl_ReC_Bah row of
                    // this fiscal year is compared; with no rows the check is skipped.
                    this.dtSearch = this.s1_class.select("select End_Date from tbl_ReC_Bah where ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + " order by ID_tbl_ReC_Bah desc");
                    if (this.dtSearch.Rows.Count > 0)
                    {
                        // Locks when Check_Date_IS_LowerEqual_Or_No returns false for (record
                        // date, End_Date); the argument order matters for that result.
                        if (!this.tarikh_shamsi.Check_Date_IS_LowerEqual_Or_No(this.dtOld_Daryaft_Tolid.Rows[0]["Dt_Daryaft_Tld_Sofaresh"].ToString(), this.dtSearch.Rows[0]["End_Date"].ToString()))
                        {
                            this.cmbNumber_Send_Tld_Sofaresh.Enabled = false;
                            this.cmbAnbar.Enabled = false;
                            this.txtDt_Daryaft_Tld_Sofaresh.Enabled = false;
                            this.txtDc_Daryaft_Tld_Sofaresh.Enabled = false;
                            this.btnSave.Enabled = false;
                            this.btnPeyvast.Enabled = false;
                            this.Save_Final_Factor = "Is_Saved";
                            this.Close_This_Page_Without_Update = "Close_With_Update";
                            this.LState.Text = "دریافت از تولید سفارشی قبل از محاسبه بهای تمام شده ایجاد شده، امکان ویرایش وجود ندارد.";
                            return;
                        }
                    }
                    // Takes the newest tbl_Anb_G row with a nonzero ID_tbl_S1_Kasr or
                    // ID_tbl_S1_Ezafi; this query has no fiscal-year filter.
                    this.dtSearch = this.s1_class.select("select top(1) Dt from tbl_Anb_G where ID_tbl_S1_Kasr!=0 or ID_tbl_S1_Ezafi!=0 order by ID_tbl_Anb_G desc");
                    // The && short-circuits, so Rows[0] is read only when a row exists.
                    if (this.dtSearch.Rows.Count > 0 && !this.tarikh_shamsi.Check_Date_IS_LowerEqual_Or_No(this.dtOld_Daryaft_Tolid.Rows[0]["Dt_Daryaft_Tld_Sofaresh"].ToString(), this.dtSearch.Rows[0]["Dt"].ToString()))
                    {
                        this.cmbNumber_Send_Tld_Sofaresh.Enabled = false;
                        this.cmbAnbar.Enabled = false;
                        this.txtDt_Daryaft_Tld_Sofaresh.Enabled = false;
                        this.txtDc_Daryaft_Tld_Sofaresh.Enabled = false;
                        this.btnSave.Enabled = false;
                        this.btnPeyvast.Enabled = false;
                        this.Save_Final_Factor = "Is_Saved";
                        this.Close_This_Page_Without_Update = "Close_With_Update";
                        this.LState.Text = "دریافت از تولید سفارشی قبل از آخرین انبار گردانی ایجاد شده، امکان ویرایش وجود ندارد.";
                        return;
                    }
                }
                // Reached only when no lock applied. A null permission disables the send number,
                // Save and attach, but leaves store, date and description enabled and does not
                // change the two state strings.
                if (ClassLayer.GlobalVars.userr_class.GetUserPermission("itmDaryaft_Tld_Sofaresh_Save_Edit") == null)
                {
                    this.cmbNumber_Send_Tld_Sofaresh.Enabled = false;
                    this.btnSave.Enabled = false;
                    this.btnPeyvast.Enabled = false;
                    this.LState.Text = "کاربر مجوز ثبت و ویرایش دریافت ازتولید سفارشی را ندارد.";
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Binds every tbl_Anbar row with Name_Anbar as the displayed text and ID_tbl_Anbar as the
        /// value; an exception here is shown and the combo stays empty.
        /// </summary>
        private void Load_Cmb_Anbar()
        {
            try
            {
                this.dtAnbar = this.Daryaft_Sofaresh_class.select("SELECT Name_Anbar,ID_tbl_Anbar from tbl_Anbar");
                this.cmbAnbar.DataSource = (object)this.dtAnbar;
                this.cmbAnbar.DisplayMember = "Name_Anbar";
                this.cmbAnbar.ValueMember = "ID_tbl_Anbar";
                // An empty store table leaves the combo without a selection instead of failing on
                // SelectedIndex 0.
                if (this.dtAnbar.Rows.Count > 0)
                    this.cmbAnbar.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Proposes the next record number as the last stored number plus one, e.g. Last_Num "41"
        /// gives "42".
        /// </summary>
        private void Create_Number()
        {
            try
            {
                this.dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Daryaft_Tld_Sofaresh", "Last_Num_Daryaft", 0L, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmDaryaft_Tld_Sofaresh_Sofaresh");
                // With no row, or an empty Last_Num, numbering starts at "1"; a non-numeric
                // Last_Num makes int.Parse throw and the catch leaves the box unchanged.
                if (this.dtSearch.Rows.Count > 0 && !(this.dtSearch.Rows[0]["Last_Num"].ToString() == ""))
                    this.txtNumber_Daryaft_Tld_Sofaresh.Text = (int.Parse(this.dtSearch.Rows[0]["Last_Num"].ToString()) + 1).ToString();
                else
                    this.txtNumber_Daryaft_Tld_Sofaresh.Text = "1";
                // Puts input focus on the number field after it is filled.
                this.txtNumber_Daryaft_Tld_Sofaresh.Focus();
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

       
    }
}
