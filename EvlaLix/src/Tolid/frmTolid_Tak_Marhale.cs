/*
 * Loads one saved record into a Windows Forms editor, or prepares a blank one when the constructor
 * gets an ID of zero or less. The constructor stores the ID and a mode string, and the Load
 * handler then fills the date, the combos and a generated number. For a positive ID,
 * Load_Information reads the record through GlobalVars.Exec_Proc_Func_Sql_class.Factors and fills
 * the header controls, the item grid dg and the account grid dgHaz. It also rebuilds the shared
 * GlobalVars.dtPeyvast_Factors attachment table and derives txtFi. Load_Dt fetches the same tables
 * and attachments again without touching the controls, and a mode of "Readonly" leads to
 * Change_Enable_tools(false) after loading.
 */
using ClassLayer;
using ClassLayer.Amaliyat_Paye;
using ClassLayer.Factor;
using ClassLayer.Tolid;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace EvlaLix.Tolid
{
    public partial class frmTolid_Tak_Marhale : Form
    {
        #region Dictionary_Languages
        /// <summary>
        /// Both arguments are stored before InitializeComponent, so they are already set when the
        /// Load handler reads them. An ID above zero selects loading a stored record, and only the
        /// exact string "Readonly" triggers the read-only step.
        /// </summary>
        public frmTolid_Tak_Marhale(long ID_tbl_TK_Tld2, string Show_Edit_Readonly1)
        {
            ID_tbl_TK_Tld1 = ID_tbl_TK_Tld2;
            Show_Edit_Readonly = Show_Edit_Readonly1;
            InitializeComponent();
        }

        #endregion


        #region Controls

        private System.ComponentModel.IContainer components = null;
        private DorlaRex.Cyvivan_TexBoxs txtNumber_TK_Tld;
        private Label label1;
        private ComboBox cmbKhat_Tld;
        private Label label13;
        private Label label14;
        private DorlaRex.Cyvivan_TexBoxs txtTedad_TK_Tld;
        private MaskedTextBox txtDt_TK_Tld;
        private Label label12;
        private DorlaRex.Cyvivan_TexBoxs txtDc_TK_Tld;
        private Label label11;
        private Label label8;
        private Label label6;
        private Label label7;
        private Button btnPeyvast;
        private Button btnSanad;
        private Button btnBack;
        private Button btnSave;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DorlaRex.Cyvivan_TexBoxs txtID_tbl_Formol_Tld;
        private ComboBox cmbFormol_Tld;
        private DorlaRex.Cyvivan_TexBoxs txtMblg_Dastmozd_Tld;
        private Label label10;
        private ComboBox cmbSarbar_Tld;
        private Label label5;
        private DorlaRex.Cyvivan_TexBoxs txtID_tbl_Kala_Product;
        private ComboBox cmbName_Kala_Product;
        private Label label2;
        private DorlaRex.Cyvivan_TexBoxs txtTedad_Formol_Tld;
        private Label label3;
        private Label label24;
        private DorlaRex.Cyvivan_TexBoxs txtNumber_Formol_Tld;
        private Label label15;
        private DorlaRex.Cyvivan_TexBoxs txtCode_Kala_Product;
        private ComboBox cmbAnbar_Product;
        private Label label4;
        private Label label16;
        private ToolTip toolTip1;
        private TabControl tabControl2;
        private TabPage tabPage4;
        private Button btnDel_Row;
        private Button btnAdd_Row;
        private DevComponents.DotNetBar.Controls.DataGridViewX dg;
        private TabPage tabPage1;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgHaz;
        private Button btnDel_Haz;
        private Button btnAdd_Haz;
        private Panel panel3;
        private TextBox txtFi;
        private Label label20;
        private TextBox txtMablagh_Bahaye_Tamam_Shode;
        private Label label9;
        private TextBox txtMblg_Haz;
        private Label label17;
        private Button button8;
        private RadioButton rdoHaz1;
        private RadioButton rdoHaz2;
        private DataGridViewTextBoxColumn clmRadif_dgHaz;
        private DataGridViewTextBoxColumn Code_HsMt_S2_Bed;
        private DataGridViewTextBoxColumn Name_Hesab_Sarfasl_Moein_Bed;
        private DataGridViewTextBoxColumn Code_Hst_S2_Bed;
        private DataGridViewTextBoxColumn Name_Hesab_Sarfasl_Bed;
        private DataGridViewTextBoxColumn Dc_S2_Bed;
        private DataGridViewTextBoxColumn Mblg_Bed;
        private DataGridViewTextBoxColumn Code_HsMt_S2_Bes;
        private DataGridViewTextBoxColumn Name_Hesab_Sarfasl_Moein_Bes;
        private DataGridViewTextBoxColumn Code_Hst_S2_Bes;
        private DataGridViewTextBoxColumn Name_Hesab_Sarfasl_Bes;
        private DataGridViewTextBoxColumn Name_tbl_Self_Hesab_S2_Bed;
        private DataGridViewTextBoxColumn ID_tbl_Self_Hesab_S2_Bed;
        private DataGridViewTextBoxColumn Name_tbl_Self_Hesab_S2_Bes;
        private DataGridViewTextBoxColumn ID_tbl_Self_Hesab_S2_Bes;
        private DataGridViewTextBoxColumn ID_tbl_Aglm_Haz_TK_Tld;
        private DataGridViewTextBoxColumn clmRadif;
        private DataGridViewTextBoxColumn Code_Kala_Mavad;
        private DataGridViewTextBoxColumn Name_Kala_Mavad;
        private DataGridViewComboBoxColumn Name_Anbar_Mavad;
        private DataGridViewComboBoxColumn Vahede_Name;
        private DataGridViewTextBoxColumn V_Asl;
        private DataGridViewTextBoxColumn V_Fare;
        private DataGridViewTextBoxColumn Tedad_Gabl_Afzayesh_Kahesh;
        private DataGridViewTextBoxColumn TD_K_M;
        private DataGridViewTextBoxColumn D_K_M;
        private DataGridViewTextBoxColumn TD_A_M;
        private DataGridViewTextBoxColumn D_A_M;
        private DataGridViewTextBoxColumn Tedad;
        private DataGridViewTextBoxColumn Mnd_Kala_Ta_Tarikh_Jary;
        private DataGridViewTextBoxColumn Fi;
        private DataGridViewTextBoxColumn Mablagh_Koll;
        private DataGridViewTextBoxColumn ID_tbl_Kala_Mavad;
        private DataGridViewTextBoxColumn ID_tbl_Anbar_Mavad;
        private DataGridViewTextBoxColumn ID_tblVahede_Kala;
        private DataGridViewTextBoxColumn ID_tbl_F_Aglm;
        private DataGridViewTextBoxColumn Mogayese_Shode_Ast;
        private ToolStripMenuItem mnuPrint;
        private ToolStripMenuItem p1;
        private ToolStripMenuItem p2;
        private ToolStripComboBox toolStripComboBox2;
        private ToolStripMenuItem toolStripMenuItem9;
        private ComboBox CmbVahed;
        private Label label18;
        private DorlaRex.Cyvivan_TexBoxs txtV_Asl_TK_Tld;
        private Label label19;
        private DorlaRex.Cyvivan_TexBoxs txtV_Fare_TK_Tld;
        private Label label21;
        private DorlaRex.Cyvivan_TexBoxs txtTedad1_TK_Tld;
        private Label label22;
        private CheckBox chkMohasebe_Tedad_Mavad;

        #endregion


        #region Definition

        /// <summary>
        /// Zero means a new record; Load_Information runs only when this is above zero.
        /// </summary>
        long ID_tbl_TK_Tld1 = 0;
        string Show_Edit_Readonly = "";
        /// <summary>
        /// Data-access objects created with the form; the loading methods here go through
        /// GlobalVars.Exec_Proc_Func_Sql_class instead.
        /// </summary>
        tbl_F_Aglm_Class Aglam_Factor_class = new tbl_F_Aglm_Class();
        tbl_Files_F_Class files_F_class = new tbl_Files_F_Class();
        tbl_TK_Tld_Class Tolid_Tak_Marhale_class = new tbl_TK_Tld_Class();
        tbl_Aglm_Haz_TK_Tld_Class Aglm_Haz_Tolid_class = new tbl_Aglm_Haz_TK_Tld_Class();
        tbl_Aglm_TK_Tld_Class Aglm_TK_Tld_class = new tbl_Aglm_TK_Tld_Class();
        tbl_Daryaft_Tld_Class Daryaft_class = new tbl_Daryaft_Tld_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class s1_class = new ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_S2_Class s2_class = new ClassLayer.Amaliyat_Maly_Class.tbl_S2_Class();
        tbl_Log_Class log_class = new tbl_Log_Class();

        /// <summary>
        /// Converts DateTime.Now into the text shown in txtDt_TK_Tld.
        /// </summary>
        ClassLayer.ShamsiDate tarikh_shamsi = new ShamsiDate();
        /// <summary>
        /// Snapshots filled by Load_Information and Load_Dt. dtOld_TK_Tolid holds one row per
        /// stored line, with header values read from its first row only. dt_Old_Haz holds the
        /// account lines, dt_Old_S the rows for the record's ID_tbl_S1, and dt_Old_Update the
        /// Last_Up result.
        /// </summary>
        DataTable dtOld_TK_Tolid = new DataTable();
        DataTable dt_Old_Update = new DataTable();
        DataTable dt_Old_S = new DataTable();
        DataTable dt_Old_Haz = new DataTable();
        DataTable dtAnbar_Product = new DataTable();
        DataTable dtKhat = new DataTable();
        DataTable dtVahed = new DataTable();
        DataTable dtFormol_Tolid = new DataTable();
        DataTable dtSearch = new DataTable();
        DataTable dtSearch1 = new DataTable();
        DataTable dtSetting_Hesab = new DataTable();

        /// <summary>
        /// Indexed by row position in dtOld_TK_Tolid, not by grid row; positions whose Type_tbl_F
        /// does not match keep the default 0.
        /// </summary>
        double[] Tedad_Radif_Gabl_Afzayesh_Kahesh;
        double[] Tedad_Radif_Nahayi;
        double[] Old_Tedad_Kahesh;
        double[] Old_Darsad_Kahesh;
        double[] Old_Tedad_Afzayesh;
        double[] Old_Darsad_Afzayesh;
        string[] arr_Vahed;
        /// <summary>
        /// Sum of Mablagh_Koll over the loaded item lines and the base of the txtFi figure.
        /// Load_Information resets it to 0 first, so a repeated load does not double it.
        /// </summary>
        double Mablagh_Bahaye_Tamam_Shode = 0;
        /// <summary>
        /// ID_tbl_S1 of the loaded record, taken from the first row and used to fetch dt_Old_S.
        /// </summary>
        long Variable_ID_tbl_S1 = 0;
        string xxx = "";
        string Save_Final_Factor = "Is_Saved";
        string Close_This_Page_Without_Update = "Close_With_Update";
        string tbl_TK_Tld_Descript_KeyDown = "";

        #endregion

        private void frmTolid_Tak_Marhale_Load(object sender, EventArgs e)
        {
            // An exception in any step below is shown in a message box and the remaining steps are
            // skipped, leaving the form open with whatever was already filled.
            try
            {
                // Default for a new record; Load_Information overwrites it with the stored date.
                txtDt_TK_Tld.Text = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                // Stops columns being generated from a data source, so the grid keeps only the
                // designer columns that Rows.Add fills by position.
                dg.AutoGenerateColumns = false;


                cmbSarbar_Tld.SelectedIndex = 0;
                // Must run before Load_Information, which sets cmbKhat_Tld.SelectedValue and needs
                // the combo to already hold its items.
                Load_CmbKhat();

                // Generates a number first; for a stored record Load_Information replaces
                // txtNumber_TK_Tld with the saved number.
                Create_Number();

                if (ID_tbl_TK_Tld1 > 0)
                {
                    Load_Information();
                    // Called directly with null sender and args after dgHaz has been filled, so
                    // the account grid's end-edit handler runs once with the loaded rows in place.
                    dgHaz_CellEndEdit(null, null);
                }

                // Checked after loading, so a read-only view still shows the loaded values before
                // Change_Enable_tools(false) is applied.
                if (Show_Edit_Readonly == "Readonly")
                    Change_Enable_tools(false);
            }
            catch (Exception ex) { FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); }
        }

        void Load_Information()
        {
            // Every header lookup below reads Rows[0]. If the record is missing, the
            // IndexOutOfRangeException goes to the catch, shows its message and leaves the form
            // partly filled.
            try
            {
                // Factors takes a procedure name, an action, an ID, the current
                // GlobalVars.Global_ID_tbl_SalMaly and a condition text. Last_Up, Load_Haz and
                // Load_Files pass the record ID directly, while Load passes 0 and carries the ID
                // inside the condition on tbl_TK_Tld.ID_tbl_TK_Tld.
                dt_Old_Update = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_TK_Tld", "Last_Up", ID_tbl_TK_Tld1, GlobalVars.Global_ID_tbl_SalMaly, "", "frmTolid_Tak_Marhale");
                dtOld_TK_Tolid = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_TK_Tld", "Load", 0, GlobalVars.Global_ID_tbl_SalMaly, " and tbl_TK_Tld.ID_tbl_TK_Tld=" + ID_tbl_TK_Tld1.ToString(), "frmTolid_Tak_Marhale");
                dt_Old_Haz = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_TK_Tld", "Load_Haz", ID_tbl_TK_Tld1, GlobalVars.Global_ID_tbl_SalMaly, "", "frmTolid_Tak_Marhale");

                // long.Parse throws if the first row has no parsable ID_tbl_S1, which ends loading
                // through the catch before any control is filled.
                Variable_ID_tbl_S1 = long.Parse(dtOld_TK_Tolid.Rows[0]["ID_tbl_S1"].ToString());
                dt_Old_S = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Select_S11", Variable_ID_tbl_S1, GlobalVars.Global_ID_tbl_SalMaly, "", "frmTolid_Tak_Marhale");

                cmbFormol_Tld.Text = dtOld_TK_Tolid.Rows[0]["Name_Formol_Tld"].ToString();
                txtID_tbl_Formol_Tld.Text = dtOld_TK_Tolid.Rows[0]["ID_tbl_Formol_Tld"].ToString();
                txtNumber_Formol_Tld.Text = dtOld_TK_Tolid.Rows[0]["Number_Formol_Tld"].ToString();
                txtTedad_Formol_Tld.Text = dtOld_TK_Tolid.Rows[0]["Tedad_Formol_Tld"].ToString();
                txtMblg_Dastmozd_Tld.Text = dtOld_TK_Tolid.Rows[0]["Mblg_Dastmozd_Tld"].ToString();
                // The radio states come back as text and go through Convert.ToBoolean, which
                // accepts True/False in any letter case. These two flags choose which formula
                // computes txtFi at the end.
                rdoHaz1.Checked = Convert.ToBoolean(dtOld_TK_Tolid.Rows[0]["rdoHaz1"].ToString());
                rdoHaz2.Checked = Convert.ToBoolean(dtOld_TK_Tolid.Rows[0]["rdoHaz2"].ToString());

                txtNumber_TK_Tld.Text = dtOld_TK_Tolid.Rows[0]["Number_TK_Tld"].ToString();
                txtDt_TK_Tld.Text = dtOld_TK_Tolid.Rows[0]["Dt_TK_Tld"].ToString();
                // Relies on Load_CmbKhat having already run in the Load handler; the parsed int is
                // matched against the combo's values.
                cmbKhat_Tld.SelectedValue = int.Parse(dtOld_TK_Tolid.Rows[0]["ID_tbl_Khat_Tld"].ToString());
                // Cleared before the formulas at the end, so it stays 0 when neither radio button
                // is checked.
                txtFi.Text = "0";

                cmbName_Kala_Product.Text = dtOld_TK_Tolid.Rows[0]["Name_Kala_Product"].ToString();
                txtCode_Kala_Product.Text = dtOld_TK_Tolid.Rows[0]["Code_Kala_Product"].ToString();
                txtID_tbl_Kala_Product.Text = dtOld_TK_Tolid.Rows[0]["ID_tbl_Kala_Product"].ToString();

                // The warehouse list must be loaded before its SelectedValue is assigned on the
                // next line, so the value has items to match; CmbVahed follows the same order
                // below.
                Load_Cmb_Anbar_Product();
                cmbAnbar_Product.SelectedValue = int.Parse(dtOld_TK_Tolid.Rows[0]["ID_tbl_Anbar_Product"].ToString());
                txtDc_TK_Tld.Text = dtOld_TK_Tolid.Rows[0]["Dc_TK_Tld"].ToString();

                Load_CmbVahed();

                CmbVahed.SelectedValue = int.Parse(dtOld_TK_Tolid.Rows[0]["ID_tblVahede_Kala_Product"].ToString());
                txtV_Asl_TK_Tld.Text = dtOld_TK_Tolid.Rows[0]["V_Asl_TK_Tld"].ToString();
                txtV_Fare_TK_Tld.Text = dtOld_TK_Tolid.Rows[0]["V_Fare_TK_Tld"].ToString();
                txtTedad_TK_Tld.Text = dtOld_TK_Tolid.Rows[0]["Tedad_TK_Tld"].ToString();
                txtTedad1_TK_Tld.Text = dtOld_TK_Tolid.Rows[0]["Tedad1_TK_Tld"].ToString();
                // A direct (bool) cast, unlike the radio fields: the column must hold a boolean,
                // and a DBNull value throws InvalidCastException.
                chkMohasebe_Tedad_Mavad.Checked = (bool)dtOld_TK_Tolid.Rows[0]["chkMohasebe_Tedad_Mavad"];

                // Sized to every row of dtOld_TK_Tolid, but only rows of type tbl_TK_Tld_snd are
                // written, so each array keeps the table's row positions.
                Tedad_Radif_Gabl_Afzayesh_Kahesh = new double[dtOld_TK_Tolid.Rows.Count];
                Tedad_Radif_Nahayi = new double[dtOld_TK_Tolid.Rows.Count];
                Mablagh_Bahaye_Tamam_Shode = 0;
                for (int i = 0; i < dtOld_TK_Tolid.Rows.Count; i++)
                {
                    // Only rows of this type become grid lines and count toward the total. For
                    // example, lines with Mablagh_Koll 1,200,000 and 300,000 give
                    // Mablagh_Bahaye_Tamam_Shode = 1,500,000.
                    if (dtOld_TK_Tolid.Rows[i]["Type_tbl_F"].ToString() == "tbl_TK_Tld_snd")
                    {
                        Tedad_Radif_Gabl_Afzayesh_Kahesh[i] = double.Parse(dtOld_TK_Tolid.Rows[i]["Tedad_Gabl_Afzayesh_Kahesh"].ToString());
                        Tedad_Radif_Nahayi[i] = double.Parse(dtOld_TK_Tolid.Rows[i]["Tedad"].ToString());
                        Mablagh_Bahaye_Tamam_Shode += double.Parse(dtOld_TK_Tolid.Rows[i]["Mablagh_Koll"].ToString());

                        // Values are positional in the grid's column order. The two nulls leave
                        // the warehouse and unit combo cells empty for the two Load_..._DG calls
                        // below. The column after Tedad starts at "0", Fi is filled from
                        // Fi_Sadere, and the last column starts as "False".
                        dg.Rows.Add
                            (
                                "",
                                 dtOld_TK_Tolid.Rows[i]["Code_Kala_Mavad"].ToString(),
                                 dtOld_TK_Tolid.Rows[i]["Name_Kala_Mavad"].ToString(),
                                 null,
                                 null,

                                 dtOld_TK_Tolid.Rows[i]["V_Asl"].ToString(),
                                 dtOld_TK_Tolid.Rows[i]["V_Fare"].ToString(),

                                dtOld_TK_Tolid.Rows[i]["Tedad_Gabl_Afzayesh_Kahesh"].ToString(),
                                 dtOld_TK_Tolid.Rows[i]["TD_K_M"].ToString(),
                                 dtOld_TK_Tolid.Rows[i]["D_K_M"].ToString(),
                                 dtOld_TK_Tolid.Rows[i]["TD_A_M"].ToString(),
                                 dtOld_TK_Tolid.Rows[i]["D_A_M"].ToString(),

                                 dtOld_TK_Tolid.Rows[i]["Tedad"].ToString(),
                                 "0",
                                 dtOld_TK_Tolid.Rows[i]["Fi_Sadere"].ToString(),
                                 dtOld_TK_Tolid.Rows[i]["Mablagh_Koll"].ToString(),
                                 dtOld_TK_Tolid.Rows[i]["ID_tbl_Kala_Mavad"].ToString(),
                                 dtOld_TK_Tolid.Rows[i]["ID_tbl_Anbar_Mavad"].ToString(),
                                 dtOld_TK_Tolid.Rows[i]["ID_tblVahede_Kala"].ToString(),
                                 dtOld_TK_Tolid.Rows[i]["ID_tbl_F_Aglm"].ToString(),
                                 "False"
                            );
                        // Reads the item ID back from grid row i and passes it with i and the
                        // stored ID, so each loader works on the row at index i.
                        Load_cmbVahed_DG(dg["ID_tbl_Kala_Mavad", i].Value.ToString(), i, dtOld_TK_Tolid.Rows[i]["ID_tblVahede_Kala"].ToString());
                        Load_cmbAnbar_DG(dg["ID_tbl_Kala_Mavad", i].Value.ToString(), i, dtOld_TK_Tolid.Rows[i]["ID_tbl_Anbar_Mavad"].ToString());
                        // Loaded lines get a read-only warehouse cell, so the stored warehouse is
                        // shown but cannot be edited in that cell.
                        dg["Name_Anbar_Mavad", i].ReadOnly = true;
                    }
                }

                // Only Mblg_Bed is summed, because each loaded account line carries its single
                // amount on the Bed side.
                double sum = 0;
                for (int i = 0; i < dt_Old_Haz.Rows.Count; i++)
                {
                    // Sixteen positional values: a blank row-number cell, six Bed fields, four Bes
                    // fields, the Bed and Bes ID_tbl_Self_Hesab_S2 name and ID pairs, and the
                    // row's ID_tbl_Aglm_Haz_TK_Tld.
                    dgHaz.Rows.Add
                        (
                              //bed
                              "",
                              dt_Old_Haz.Rows[i]["Code_HsMt_S2_Bed"].ToString(),
                              dt_Old_Haz.Rows[i]["Name_Hesab_Sarfasl_Moein_Bed"].ToString(),
                              dt_Old_Haz.Rows[i]["Code_Hst_S2_Bed"].ToString(),
                              dt_Old_Haz.Rows[i]["Name_Hesab_Sarfasl_Bed"].ToString(),
                              dt_Old_Haz.Rows[i]["Dc_S2_Bed"].ToString(),
                              dt_Old_Haz.Rows[i]["Mblg_Bed"].ToString(),

                              //bes
                              dt_Old_Haz.Rows[i]["Code_HsMt_S2_Bes"].ToString(),
                              dt_Old_Haz.Rows[i]["Name_Hesab_Sarfasl_Moein_Bes"].ToString(),
                              dt_Old_Haz.Rows[i]["Code_Hst_S2_Bes"].ToString(),
                              dt_Old_Haz.Rows[i]["Name_Hesab_Sarfasl_Bes"].ToString(),

                              //Attached S2
                              dt_Old_Haz.Rows[i]["Name_tbl_Self_Hesab_S2_Bed"].ToString(),
                              dt_Old_Haz.Rows[i]["ID_tbl_Self_Hesab_S2_Bed"].ToString(),
                              dt_Old_Haz.Rows[i]["Name_tbl_Self_Hesab_S2_Bes"].ToString(),
                              dt_Old_Haz.Rows[i]["ID_tbl_Self_Hesab_S2_Bes"].ToString(),

                              //Other
                              dt_Old_Haz.Rows[i]["ID_tbl_Aglm_Haz_TK_Tld"].ToString()
                        );

                    sum += double.Parse(dt_Old_Haz.Rows[i]["Mblg_Bed"].ToString());
                }
                // #,##0 adds group separators and rounds to a whole number; with commas as the
                // separator, 1234567.6 becomes 1,234,568. The rdoHaz2 formula strips the commas
                // before parsing this text.
                txtMblg_Haz.Text = sum.ToString("#,##0");

                // GlobalVars.dtPeyvast_Factors is shared across the program and is replaced by a
                // fresh table here, so attachments of another record do not carry over. The six
                // columns are later addressed by index 0 to 5, so their order matters.
                GlobalVars.dtPeyvast_Factors = null;
                GlobalVars.dtPeyvast_Factors = new DataTable();
                GlobalVars.dtPeyvast_Factors.Columns.Add("Desc_Files_F", typeof(string));
                GlobalVars.dtPeyvast_Factors.Columns.Add("Extention_Files_F", typeof(string));
                GlobalVars.dtPeyvast_Factors.Columns.Add("Byte_Files_F", typeof(byte[]));
                GlobalVars.dtPeyvast_Factors.Columns.Add("ID_tbl_Files_F", typeof(string));
                GlobalVars.dtPeyvast_Factors.Columns.Add("ExistFile", typeof(string));
                GlobalVars.dtPeyvast_Factors.Columns.Add("Path_Files_F", typeof(string));

                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_TK_Tld", "Load_Files", ID_tbl_TK_Tld1, GlobalVars.Global_ID_tbl_SalMaly, "", "frmTolid_Tak_Marhale");
                for (int i = 0; i < dtSearch.Rows.Count; i++)
                {
                    // The row is added first and then written through Rows[i]; that is the same
                    // row because the table was created empty above.
                    DataRow dr = GlobalVars.dtPeyvast_Factors.NewRow();
                    GlobalVars.dtPeyvast_Factors.Rows.Add(dr);
                    GlobalVars.dtPeyvast_Factors.Rows[i][0] = dtSearch.Rows[i]["Desc_Files_F"].ToString();
                    GlobalVars.dtPeyvast_Factors.Rows[i][1] = dtSearch.Rows[i]["Extention_Files_F"].ToString();
                    // The cast throws InvalidCastException when Byte_Files_F is DBNull, which ends
                    // the load through the catch.
                    GlobalVars.dtPeyvast_Factors.Rows[i][2] = (byte[])dtSearch.Rows[i]["Byte_Files_F"];
                    GlobalVars.dtPeyvast_Factors.Rows[i][3] = dtSearch.Rows[i]["ID_tbl_Files_F"].ToString();
                    // Each file read from Load_Files is marked ExistFile = Yes and given an empty
                    // Path_Files_F.
                    GlobalVars.dtPeyvast_Factors.Rows[i][4] = "Yes";
                    GlobalVars.dtPeyvast_Factors.Rows[i][5] = "";
                }
                // Runs once both grids and the attachment table are filled. The next line then
                // invokes dg_CellEndEdit directly with nulls, so the item grid's end-edit handler
                // runs over the loaded lines.
                Check_After_Load();
                dg_CellEndEdit(null, null);

                // The rdoHaz1 formula is txtFi = round((item total + Mablag_Sarbar × Tedad_TK_Tld
                // + Mblg_Dastmozd_Tld) / Tedad_TK_Tld). For example, 1,500,000 + 2,000 × 100 +
                // 300,000 = 2,000,000, and dividing by 100 gives 20,000.
                if (rdoHaz1.Checked == true)
                {
                    // Mablag_Sarbar comes from the stored first row, not from a control.
                    // Math.Round with no digits rounds to a whole number with ties to even (2.5
                    // gives 2). A Tedad_TK_Tld of 0 yields an infinite or NaN text, not an
                    // exception, because the division is done in double.
                    txtFi.Text = ((double)Math.Round(((Mablagh_Bahaye_Tamam_Shode + ((double.Parse(dtOld_TK_Tolid.Rows[0]["Mablag_Sarbar"].ToString()) * double.Parse(txtTedad_TK_Tld.Text)) + double.Parse(txtMblg_Dastmozd_Tld.Text.Trim().Replace(",", ""))))) / double.Parse(txtTedad_TK_Tld.Text.Trim().Replace(",", "")))).ToString();
                }
                else if (rdoHaz2.Checked == true)
                {
                    // The rdoHaz2 formula is txtFi = round((item total + txtMblg_Haz) /
                    // Tedad_TK_Tld), using the comma-stripped total built above. For example,
                    // (1,500,000 + 500,000) / 100 = 20,000.
                    txtFi.Text = Math.Round((Mablagh_Bahaye_Tamam_Shode + (double.Parse(txtMblg_Haz.Text.Trim().Replace(",", "")))) / double.Parse(txtTedad_TK_Tld.Text.Trim().Replace(",", ""))).ToString();
                }

            }
            catch (Exception ex) { FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); }
        }

        /// <summary>
        /// Fetches the same four tables and the attachment list again, as Load_Information does,
        /// but leaves every control and grid untouched. The snapshots and
        /// GlobalVars.dtPeyvast_Factors then match the stored record while the on-screen values are
        /// kept.
        /// </summary>
        void Load_Dt()
        {
            try
            {
                // Same calls and failure path as in Load_Information: a missing record or an
                // unparsable ID_tbl_S1 ends in the catch after the tables fetched before it have
                // already been replaced.
                dt_Old_Update = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_TK_Tld", "Last_Up", ID_tbl_TK_Tld1, GlobalVars.Global_ID_tbl_SalMaly, "", "frmTolid_Tak_Marhale");
                dtOld_TK_Tolid = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_TK_Tld", "Load", 0, GlobalVars.Global_ID_tbl_SalMaly, " and tbl_TK_Tld.ID_tbl_TK_Tld=" + ID_tbl_TK_Tld1.ToString(), "frmTolid_Tak_Marhale");
                dt_Old_Haz = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_TK_Tld", "Load_Haz", ID_tbl_TK_Tld1, GlobalVars.Global_ID_tbl_SalMaly, "", "frmTolid_Tak_Marhale");

                Variable_ID_tbl_S1 = long.Parse(dtOld_TK_Tolid.Rows[0]["ID_tbl_S1"].ToString());
                dt_Old_S = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Select_S11", Variable_ID_tbl_S1, GlobalVars.Global_ID_tbl_SalMaly, "", "frmTolid_Tak_Marhale");

                // Rebuilds the shared attachment table from the database, so rows added to the
                // global table since the form loaded are no longer in it.
                GlobalVars.dtPeyvast_Factors = null;
                GlobalVars.dtPeyvast_Factors = new DataTable();
                GlobalVars.dtPeyvast_Factors.Columns.Add("Desc_Files_F", typeof(string));
                GlobalVars.dtPeyvast_Factors.Columns.Add("Extention_Files_F", typeof(string));
                GlobalVars.dtPeyvast_Factors.Columns.Add("Byte_Files_F", typeof(byte[]));
                GlobalVars.dtPeyvast_Factors.Columns.Add("ID_tbl_Files_F", typeof(string));
                GlobalVars.dtPeyvast_Factors.Columns.Add("ExistFile", typeof(string));
                GlobalVars.dtPeyvast_Factors.Columns.Add("Path_Files_F", typeof(string));

                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_TK_Tld", "Load_Files", ID_tbl_TK_Tld1, GlobalVars.Global_ID_tbl_SalMaly, "", "frmTolid_Tak_Marhale");
                for (int i = 0; i < dtSearch.Rows.Count; i++)
                {
                    DataRow dr = GlobalVars.dtPeyvast_Factors.NewRow();
                    GlobalVars.dtPeyvast_Factors.Rows.Add(dr);
                    GlobalVars.dtPeyvast_Factors.Rows[i][0] = dtSearch.Rows[i]["Desc_Files_F"].ToString();
                    GlobalVars.dtPeyvast_Factors.Rows[i][1] = dtSearch.Rows[i]["Extention_Files_F"].ToString();
                    GlobalVars.dtPeyvast_Factors.Rows[i][2] = (byte[])dtSearch.Rows[i]["Byte_Files_F"];
                    GlobalVars.dtPeyvast_Factors.Rows[i][3] = dtSearch.Rows[i]["ID_tbl_Files_F"].ToString();
                    GlobalVars.dtPeyvast_Factors.Rows[i][4] = "Yes";
                    GlobalVars.dtPeyvast_Factors.Rows[i][5] = "";
                }
                // Runs after the snapshots are refreshed, as in Load_Information; dg_CellEndEdit
                // is not invoked here.
                Check_After_Load();
            }
            catch (Exception ex) { FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); }
        }
    }
}
