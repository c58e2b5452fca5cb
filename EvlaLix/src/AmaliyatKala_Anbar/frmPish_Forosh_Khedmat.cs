/*
 * Backs a WinForms entry form that opens either empty (id 0) or on the record whose id the
 * constructor receives. Load fills defaults and then decides what the user may edit. The
 * constructor only stores the id. Load fills and binds the search grid, stamps the user name and
 * Shamsi dates, numbers the form, loads the existing record when the id is non-zero and finally
 * calls Check_After_Load. Check_After_Load queries fiscal-year documents and user permissions and,
 * through Change_Enable_tools, locks the editing controls and writes a reason into LState. The
 * shared dtSearch field is first the grid's source and is later reused for those queries, and
 * Save_Final_Factor mirrors the last lock state.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using DevComponents.DotNetBar.Controls;
using ClassLayer;
using ClassLayer.Amaliyat_Paye;
using ClassLayer.Amaliyat_Maly_Class;
using ClassLayer.Factor;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmPish_Forosh_Khedmat : Form
    {
        /// <summary>
        /// Id of the record to show, set once from the constructor argument. 0 means a new entry:
        /// Load then skips loading the record, and Check_After_Load skips the conversion checks.
        /// </summary>
        long ID_tbl_PFF_KHed1 = 0;

        /// <summary>
        /// Data-access objects, one per table, created together with the form and shared by all of
        /// its methods.
        /// </summary>
        ClassLayer.Factor.tbl_PFF_KHed_Class Pish_Forosh_Khedmat_class = new ClassLayer.Factor.tbl_PFF_KHed_Class();
        ClassLayer.Factor.tbl_FF_KHed_Class Forosh_Khedmat_class = new ClassLayer.Factor.tbl_FF_KHed_Class();
        ClassLayer.Factor.tbl_F_Aglm_Khed_Khed_Class Aglam_Factor_class = new ClassLayer.Factor.tbl_F_Aglm_Khed_Khed_Class();
        ClassLayer.Amaliyat_Paye.tbl_TarafHesab_Class Tarafhesab_class = new ClassLayer.Amaliyat_Paye.tbl_TarafHesab_Class();
        ClassLayer.Amaliyat_Paye.tbl_Khedmat_Class khedmat_class = new ClassLayer.Amaliyat_Paye.tbl_Khedmat_Class();
        ClassLayer.Amaliyat_Paye.tbl_Log_Class log_class = new ClassLayer.Amaliyat_Paye.tbl_Log_Class();
        ClassLayer.ShamsiDate Tarikh_Shamsi = new ShamsiDate();
        ClassLayer.Factor.tbl_Files_F_Class files_F_class = new tbl_Files_F_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class s1_class = new ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_S2_Class s2_class = new ClassLayer.Amaliyat_Maly_Class.tbl_S2_Class();
        ClassLayer.Factor.tbl_Haz_Forosh_Class hazine_class = new tbl_Haz_Forosh_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_Files_S1_Class files_S1_class = new ClassLayer.Amaliyat_Maly_Class.tbl_Files_S1_Class();
        ClassLayer.Number_To_Harf_Class Number_To_Harf_class = new Number_To_Harf_Class();
        /// <summary>
        /// Holds the service list that Load binds to DGSearch, and is later overwritten by
        /// Check_After_Load with query results. The grid keeps the table it was bound to, because
        /// reassigning the field does not change DataSource.
        /// </summary>
        DataTable dtSearch = new DataTable();
        DataTable dtSearch1 = new DataTable();
        DataTable dtTarafHesab = new DataTable();
        DataTable dthazine_By_Company = new DataTable();
        DataTable dtOld_hazine = new DataTable();
        /// <summary>
        /// Check_After_Load reads this at Rows[0] for an existing record. A non-zero ID_tbl_FF_KHed
        /// there marks the record as already converted, which locks the form.
        /// </summary>
        DataTable dtOld_Factor_Khedmat = new DataTable();
        DataTable dt_Old_Update = new DataTable();
        DataTable dtSetting_Hesab = new DataTable();

        double[] Tedad_Radif_Str;
        double[] Old_Porsant_Megdar;
        double[] Old_Porsant_Darsad;
        double[] Old_Mablagh_Kol;
        double[] Old_Takhfif_Radif_Megdar_Khedmat;
        double[] Old_Takhfif_Radif_Darsad_Khedmat;
        double Mablagh = 0;
        /// <summary>
        /// Text flag rather than bool. Change_Enable_tools writes "Is_Saved" when it locks the
        /// controls and "Not_Saved" when it unlocks them.
        /// </summary>
        string Save_Final_Factor = "Not_Saved";

        double Old_PorsantMojry_Megdar = 0;
        double Old_PorsantMojry_Darsad = 0;

        string Mohasebe_TakhfifNagdi_Be_Sort_Darsad_Megdar = "";
        double Takhfif_Nagdi_Megdar = 0, Old_Takhfif_Nagdi_Megdar = 0, Old_Takhfif_Nagdi_Darsad = 0;
        double Old_Mablagh_Daryaft_Factor = 0;
        string Close_This_Page_Without_Update = "Close_With_Update";

        private System.ComponentModel.IContainer components = null;
        private TextBoxX txtDev_Code_TarafHesab;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btnDetail_TarafHesab;
        private System.Windows.Forms.TextBox tID_tbl_TarafHesab;
        private System.Windows.Forms.Button btnPeyvast;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnEzafat;
        private System.Windows.Forms.Button btnSave_Nesye;
        private System.Windows.Forms.TextBox txtMablagh_Takhfif_RadifHaye_KalaHa;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.PictureBox pictureDel;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox txtDate_Create;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox chkSave_TarafHesab;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        private TextBoxX txtDev_Group_TarafHesab;
        private DataGridViewX DGSearch;
        private DevComponents.DotNetBar.LabelX labelX1;
        private GroupPanel groupPanel1;
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.TextBox T2;
        private System.Windows.Forms.Label L4;
        private System.Windows.Forms.TextBox T4;
        private System.Windows.Forms.Label L7;
        private System.Windows.Forms.TextBox T3;
        private System.Windows.Forms.Label L6;
        private System.Windows.Forms.TextBox T1;
        private System.Windows.Forms.Label L2;
        private System.Windows.Forms.Label label26;
        private DevComponents.DotNetBar.LabelX labelX2;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox txtCount_Kol_Mablagh3;
        private GroupPanel groupPanel2;
        private System.Windows.Forms.TextBox txtTakhfif_Nagdi_Megdar_Factor;
        private System.Windows.Forms.TextBox txtTakhfif_Nagdi_Darsad_Factor;
        private System.Windows.Forms.TextBox txtMablagh_Avarez;
        private System.Windows.Forms.TextBox txtMablagh_Maliyat;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtBagimande;
        private System.Windows.Forms.TextBox txtCount_Kol_Mablagh2;
        private System.Windows.Forms.TextBox txtAvarez;
        private System.Windows.Forms.TextBox txtMaliyat;
        private System.Windows.Forms.TextBox txtTakhfif_Radif_Darsad_Kala;
        private System.Windows.Forms.Label LState;
        private System.Windows.Forms.TextBox txtMablagh_Koll;
        private System.Windows.Forms.TextBox txtN_FF_KHed;
        private System.Windows.Forms.TextBox txtHazine_Factor_By_Company;
        private System.Windows.Forms.TextBox txtTakhfif_Radif_Megdar_Kala;
        private System.Windows.Forms.ComboBox cmbNumber_Factor;
        private System.Windows.Forms.TextBox txtUsername;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.CheckBox chkFactor_Controled;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.MaskedTextBox txtDate_Factor;
        private System.Windows.Forms.ComboBox cmbTarafHesab_Factor;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtDesc_Factor;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtMablagh_Khales_Radif;
        private System.Windows.Forms.Label label6;
        private DataGridViewX DG_F;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.TextBox txtJam_Takhfifat;
        private System.Windows.Forms.TextBox txtKol_Tedad;
        private System.Windows.Forms.Button btnConvert_To_Factor_Forosh;
        private System.Windows.Forms.TextBox txtID_tbl_TarafHesab_Moj;
        private System.Windows.Forms.ComboBox cmbTarafHesab_Moj;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label10;
        private DorlaRex.Cyvivan_TexBoxs txtPors_Drsd;
        private DorlaRex.Cyvivan_TexBoxs txtPors_Mbg;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.RadioButton rdo1;
        private System.Windows.Forms.RadioButton rdo2;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox T5;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_Khedmat_DGSearch;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cde_Khedmat_DGSearch;
        private System.Windows.Forms.DataGridViewTextBoxColumn Shenase_Khedmat;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Khedmat_DGSearch;
        private System.Windows.Forms.ToolStripMenuItem mnuPrint;
        private System.Windows.Forms.ToolStripMenuItem p1;
        private System.Windows.Forms.ToolStripMenuItem p3;
        private System.Windows.Forms.ToolStripMenuItem p4;
        private System.Windows.Forms.ToolStripMenuItem p5;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBox2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem9;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmRadif;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_Khedmat;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cde_Khedmat;
        private System.Windows.Forms.DataGridViewTextBoxColumn Vahede_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tedad;
        private System.Windows.Forms.DataGridViewTextBoxColumn P_F_Khedmat;
        private System.Windows.Forms.DataGridViewTextBoxColumn Fi_Ba_Takh;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mablagh_Kol_Radif;
        private System.Windows.Forms.DataGridViewTextBoxColumn Takhfif_Radif_Megdar_Khedmat;
        private System.Windows.Forms.DataGridViewTextBoxColumn Takhfif_Radif_Darsad_Khedmat;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mablagh_PasAz_Takhfif_Radif;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mablagh_Khales_Radif;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_TarafHesab_Moj_Rdf;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code_TarafHesab_Moj_Rdf;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_TarafHesab_Moj_Rdf;
        private System.Windows.Forms.DataGridViewTextBoxColumn Pors_Dr_Rdf;
        private System.Windows.Forms.DataGridViewTextBoxColumn Pors_Mbg_Rdf;
        private System.Windows.Forms.DataGridViewImageColumn ClmDel;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Khedmat;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tblVahede_Kala;
        private System.Windows.Forms.DataGridViewTextBoxColumn MA_Radf_K;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mbg_MA_Radf_K;
        private System.Windows.Forms.DataGridViewTextBoxColumn AV_Radf_K;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mbg_AV_Radf_K;
        private System.Windows.Forms.DataGridViewTextBoxColumn IS_A_M_Khedmat;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_F_Aglm_Khed;
        private System.Windows.Forms.TextBox txtID_tbl_TarafHesab_Bzy;
        private System.Windows.Forms.ComboBox cmbBazaryab;
        private System.Windows.Forms.Label label40;
        private DorlaRex.Cyvivan_TexBoxs txtPorsant_Bzy;
        private System.Windows.Forms.Label lblPorsant_Bzy;
        private DorlaRex.Cyvivan_TexBoxs txtJam_Porsant;
        private System.Windows.Forms.ToolStripMenuItem p2;
        private System.Windows.Forms.TextBox txtNumber_Garardad;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtCoeBranch_TarafHesab;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label lblDev_Code_TarafHesab;
        private System.Windows.Forms.Label lblMablagh_Takhfif_RadifHaye_KalaHa;
        private System.Windows.Forms.Label lblSearch;


        /// <summary>
        /// Stores the id before InitializeComponent, so the value is in place when the Load handler
        /// runs; no data is queried here.
        /// </summary>
        public frmPish_Forosh_Khedmat(long ID_tbl_PFF_KHed2)
        {
            ID_tbl_PFF_KHed1 = ID_tbl_PFF_KHed2;
            InitializeComponent();
        }
        private void frmPish_Forosh_Khedmat_Load(object sender, EventArgs e)
        {
            try
            {
                // With automatic columns off, only the designer columns such as
                // Name_Khedmat_DGSearch appear once the table is bound.
                DGSearch.AutoGenerateColumns = false;

                

                // Runs before binding, so the grid receives whatever table Show_Khedmat_List
                // leaves in dtSearch.
                Show_Khedmat_List(txtSearch.Text.Trim());
                DGSearch.DataSource = dtSearch;

                cmbTarafHesab_Factor.Focus();
                // Takes the user name from the first row of the global permission table. If that
                // table is empty, this line throws and the catch ends Load early, skipping
                // numbering, record loading and every access check.
                txtUsername.Text = ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["Username"].ToString();
                txtDate_Factor.Text = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                // Both stamps come from DateTime.Now converted to Shamsi. The creation stamp
                // appends an underscore and the 24-hour time, for example a Shamsi date followed
                // by _14:05:09.
                txtDate_Create.Text = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now) + "_" + DateTime.Now.ToString("HH:mm:ss");
                
                

                // The tax and duty boxes start read-only. Change_Enable_tools does not include
                // them, so locking or unlocking the form leaves them as set here.
                txtMaliyat.Enabled = false;
                txtAvarez.Enabled = false;
                // Calls the radio-button handler directly, with null sender and args, so the form
                // starts in the state that handler sets without waiting for a user click.
                rdo1_CheckedChanged(null, null);
                
                

                // Runs for new and existing records alike, and before the existing record is
                // loaded.
                Create_Number_Factor();

                // Uses != 0 while Check_After_Load tests > 0. A negative id is therefore loaded
                // here but treated as a new record by the checks.
                if (ID_tbl_PFF_KHed1 != 0)
                    Load_Forosh_Khedmat_Information(ID_tbl_PFF_KHed1);

                // Must run last. It needs the loaded record in dtOld_Factor_Khedmat, and its
                // locking has to override the enabled state set above.
                Check_After_Load();

            }
            catch (Exception ex)
            {
                // Any failure in Load is only shown as a message. The form stays open in whatever
                // partial state it had reached.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Locks (false) or unlocks (true) the editing controls in one step and records the result
        /// in Save_Final_Factor. btnConvert_To_Factor_Forosh, mnuPrint and buttons such as btnAdd,
        /// btnPeyvast and btnBack are not touched, so callers set those separately.
        /// </summary>
        void Change_Enable_tools(bool var)
        {
            // The two branches cover both bool values, so every call rewrites the flag.
            if (var == false)
                Save_Final_Factor = "Is_Saved";
            else if (var == true)
                Save_Final_Factor = "Not_Saved";

            cmbTarafHesab_Factor.Enabled = var;
            txtCoeBranch_TarafHesab.Enabled = var;
            txtDate_Factor.Enabled = var;
            txtDesc_Factor.Enabled = var;
            DG_F.Enabled = var;
            DGSearch.Enabled = var;
            txtSearch.Enabled = var;

            cmbTarafHesab_Moj.Enabled = var;
            txtPors_Drsd.Enabled = var;
            txtPors_Mbg.Enabled = var;

            txtTakhfif_Radif_Darsad_Kala.Enabled = var;
            txtTakhfif_Radif_Megdar_Kala.Enabled = var;
            txtTakhfif_Nagdi_Darsad_Factor.Enabled = var;
            txtTakhfif_Nagdi_Megdar_Factor.Enabled = var;

            chkFactor_Controled.Enabled = var;
            btnEzafat.Enabled = var;
            btnNew.Enabled = var;
            btnSave_Nesye.Enabled = var;
        }
        /// <summary>
        /// Applies the access rules in priority order: closed fiscal year, then the second closing
        /// document type, then an already converted record, then missing save permission. Each of
        /// the first three returns right after locking, so only the first matching reason ends up
        /// in LState.
        /// </summary>
        void Check_After_Load()
        {
            try
            {
                // The print menu depends only on its own permission and stays available even when
                // editing is locked by the checks below.
                if ((ClassLayer.GlobalVars.userr_class.GetUserPermission("itmForosh_Khedmat_Print")) == null)
                    mnuPrint.Enabled = false;
                // Asks Proc_Asnad for documents of the current fiscal year, filtered by the SQL
                // fragment passed as text. The result replaces dtSearch.
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1",
                    0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmPish_Forosh_Khedmat");
                // Any matching closing document for the current fiscal year locks the whole form;
                // the return skips the conversion and save permission checks, so
                // btnConvert_To_Factor_Forosh keeps whatever state it had.
                if (dtSearch.Rows.Count > 0)
                {
                    // Locking also sets Save_Final_Factor to "Is_Saved", so a closed year leaves
                    // the form flagged as saved.
                    Change_Enable_tools(false);
                    LState.Text = "سال مالی بسته شده است.";
                    return;
                }
                //////////////////////////////////بستن حساب های سود و زیانی
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly,
                    "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmPish_Forosh_Khedmat");
                // Same query with a different Type_ES1 filter. A match locks the form in the same
                // way and again returns before the later checks.
                if (dtSearch.Rows.Count > 0)
                {
                    Change_Enable_tools(false);
                    LState.Text = "عملیات بستن حساب های سود و زیانی صورت گرفته است.";
                    return;
                }
                // Only existing records are checked for conversion. For a new record (id 0),
                // btnConvert_To_Factor_Forosh is never enabled here.
                if (ID_tbl_PFF_KHed1 > 0)
                {
                    // Parses the column's text. A DBNull value becomes an empty string, which
                    // makes Int64.Parse throw; the catch then reports it, and the permission check
                    // is skipped.
                    if (Int64.Parse(dtOld_Factor_Khedmat.Rows[0]["ID_tbl_FF_KHed"].ToString()) != 0)
                    {
                        // A converted record stays locked whatever the user's permissions are,
                        // because the return skips the final permission check.
                        Change_Enable_tools(false);
                        LState.Text = "پیش فاکتور به فاکتور فروش تبدیل شده است، امکان ویرایش وجود ندارد.";
                        return;
                    }
                    // Conversion is offered only for an existing record that has not yet been
                    // converted. The permission check below can still disable it again.
                    btnConvert_To_Factor_Forosh.Enabled = true;
                }

                // Runs for both new and existing records. When the save permission is missing, it
                // locks the form and also disables conversion, overriding the enabling above.
                if ((ClassLayer.GlobalVars.userr_class.GetUserPermission("itmForosh_Khedmat_Save")) == null)
                {
                    Change_Enable_tools(false);
                    btnConvert_To_Factor_Forosh.Enabled = false;
                    LState.Text = "کاربر مجوز ثبت و ویرایش فاکتور را ندارد.";
                }

            }
            catch (Exception ex)
            {
                // Errors from the queries or the parse are only reported. The controls keep
                // whatever state they had when the exception occurred.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
