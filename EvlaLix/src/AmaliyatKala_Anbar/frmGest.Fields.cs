/*
 * Declares the controls and per-form state of the instalment form, plus its constructor. The
 * constructor copies the plan ID and the source table name and row ID into fields, then builds the
 * controls. Every data-access object and DataTable is created by a field initializer, so each open
 * form has its own set and none of them starts out null. Three grids hold the data: dg1 and dg2
 * each pair codes with names and end with a table name and an ID, and dgGest holds one row per
 * instalment. The totals, counts and rates sit in Cyvivan_TexBoxs fields.
 */
using DevComponents.DotNetBar.Controls;
using DorlaRex;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmGest : Form
    {
        private GroupPanel groupPanel1;
        /// <summary>
        /// Holds the _Bahre account columns: a code and name for the Moen level, a code and name
        /// for the Tafsl level, then the table name and row ID. dg1 below has the same layout with
        /// _DirKard columns.
        /// </summary>
        private DataGridViewX dg2;
        private DataGridViewTextBoxColumn Cd_Moen_Bahre;
        private DataGridViewTextBoxColumn Nam_Moen_Bahre;
        private DataGridViewTextBoxColumn Cd_Tafsl_Bahre;
        private DataGridViewTextBoxColumn Nam_Tafsl_Bahre;
        private DataGridViewTextBoxColumn Name_tbl_Hesab_Bahre;
        private DataGridViewTextBoxColumn ID_tbl_Hesab_Bahre;
        private DataGridViewX dg1;
        private DataGridViewTextBoxColumn Cd_Moen_DirKard;
        private DataGridViewTextBoxColumn Nam_Moen_DirKard;
        private DataGridViewTextBoxColumn Cd_Tafsl_DirKard;
        private DataGridViewTextBoxColumn Nam_Tafsl_DirKard;
        private DataGridViewTextBoxColumn Name_tbl_Hesab_DirKard;
        private DataGridViewTextBoxColumn ID_tbl_Hesab_DirKard;
        private TextBox txtN_G;
        private DevComponents.DotNetBar.LabelX labelX2;
        private TextBox txtID_TarafHesab_Zamen;
        private ComboBox cmbTaraf_Hesab_Zamen;
        private Label label30;
        private TextBox txtCode_TarafHesab_Zamen;
        private Label label31;
        private TextBox txtID_TarafHesab;
        private Label label18;
        private Label label27;
        private ComboBox cmbTaraf_Hesab;
        private Label label28;
        private Label lblTaraf_Hesab_Vam_Girande;
        private Label label8;
        private Label label3;
        private Button btnDel_Gests;
        private Button btnijad_Gest;
        private Label label9;
        private ComboBox cmbType_Bahre_Gest;
        private Label label6;
        private Label label12;
        private Label label11;
        private Label label10;
        private Label label5;
        private Label label15;
        private MaskedTextBox txtDate_Start_Gest;
        private Label label2;
        private Label label1;
        private Label label23;
        private Label label22;
        private Label label13;
        private TextBox txtDesc;
        private TextBox txtID_Mored;
        private ComboBox cmbMored;
        private Label label20;
        private Label label21;
        private ComboBox cmbType;
        private Label label14;
        private Label label17;
        private Label label19;
        private TextBox txtCode_TarafHesab;
        private Label label4;
        /// <summary>
        /// One row per instalment: row number, start date, amount, the Bahre, Jarime and total
        /// amounts, state text and state code, dates, Dirkard, description, and the G2 and D_P_A
        /// row IDs.
        /// </summary>
        private DataGridViewX dgGest;
        private DataGridViewTextBoxColumn clmRadif;
        private DataGridViewTextBoxColumn Date_S_G2;
        private DataGridViewTextBoxColumn M_G2;
        private DataGridViewTextBoxColumn M_B_G2;
        private DataGridViewTextBoxColumn M_J_G2;
        private DataGridViewTextBoxColumn M_GT_G2;
        private DataGridViewTextBoxColumn State_Farsi_T_G2;
        private DataGridViewTextBoxColumn State_T_G2;
        private DataGridViewTextBoxColumn Date_T_G2;
        private DataGridViewTextBoxColumn Dirkard_G2;
        private DataGridViewTextBoxColumn Desc_G2;
        private DataGridViewTextBoxColumn ID_tbl_G2;
        private DataGridViewTextBoxColumn ID_tbl_D_P_A;
        private Button btnDel;
        private Button btnSave;
        private Button btnBack;
        private Button btnDaryaft_Gest;
        private Label LState;
        /// <summary>
        /// Amount, count and rate inputs use the Cyvivan_TexBoxs type from DorlaRex rather than a
        /// plain TextBox.
        /// </summary>
        private Cyvivan_TexBoxs txtJam_Malagh_Gest;
        private Cyvivan_TexBoxs txtJam_Malagh_Bahre;
        private Cyvivan_TexBoxs txtJam_Malagh_Gabel_Tasviye;
        private Cyvivan_TexBoxs txtJam_Malagh_Jarime;
        private Cyvivan_TexBoxs txtModat_Gest;
        private Cyvivan_TexBoxs txtTedad_Gest;
        private Cyvivan_TexBoxs txtDarsad_Bahre_Gest;
        private Cyvivan_TexBoxs txtJarime_Gest;
        private Cyvivan_TexBoxs txtMablagh;
        /// <summary>
        /// Scratch table that lookups reuse and overwrite on each query, so it holds only the last
        /// result.
        /// </summary>
        System.Data.DataTable dtSearch = new System.Data.DataTable();
        /// <summary>
        /// Business-layer objects that this form creates and keeps for its whole life.
        /// </summary>
        ClassLayer.Amaliyat_Maly_Class.tbl_G1_Class gest1_class = new ClassLayer.Amaliyat_Maly_Class.tbl_G1_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_G2_Class gest2_class = new ClassLayer.Amaliyat_Maly_Class.tbl_G2_Class();
        ClassLayer.Factor.tbl_F_Kh factor_Kharid_class = new ClassLayer.Factor.tbl_F_Kh();
        ClassLayer.Factor.tbl_BB_Class factor_Bargasht_AZ_Kharid_class = new ClassLayer.Factor.tbl_BB_Class();
        ClassLayer.Factor.tbl_FF_Class factor_Forosh_class = new ClassLayer.Factor.tbl_FF_Class();
        ClassLayer.Factor.tbl_FBB_Class factor_Bargasht_AZ_Forosh_class = new ClassLayer.Factor.tbl_FBB_Class();
        ClassLayer.Amaliyat_Paye.tbl_Log_Class log_class = new ClassLayer.Amaliyat_Paye.tbl_Log_Class();
        ClassLayer.ShamsiDate Tarikh_Shamsi = new ClassLayer.ShamsiDate();
        /// <summary>
        /// Starts empty and is filled by code outside this declaration before it is read.
        /// </summary>
        System.Data.DataTable dt_Old_Update = new System.Data.DataTable();
        string Close_This_Page_Without_Update = "Close_With_Update";
        /// <summary>
        /// Stays 0 unless the constructor gets a nonzero ID; per the constructor comment, 0 means a
        /// new plan.
        /// </summary>
        long ID_tbl_G11 = 0;
        long Created_By_Tb_I_G1 = 0;
        string Created_By_Tb_N_G1 = "";
        System.Data.DataTable dtOld_Gest = new System.Data.DataTable();
        System.Data.DataTable dtOld_Factor = new System.Data.DataTable();
        /// <summary>
        /// Invoice remaining amount, total amount and date start at 0 and empty strings until an
        /// invoice is loaded into them.
        /// </summary>
        double Mablagh_Bagimande_Factor = 0;
        double Mablagh_Jam_Factor = 0;
        string Date_Factor = "";
        /// <summary>
        /// Starts as "Is_Saved", so the plan counts as saved until code elsewhere changes this
        /// flag.
        /// </summary>
        string Save_Gest = "Is_Saved";
        /// <summary>
        /// Starts at 0, the first entry of cmbType; meant to hold the previous selection so a
        /// change can be compared against it.
        /// </summary>
        int Old_cmbType_SelectedIndex = 0;
        /// <summary>
        /// Stays null unless the designer adds components; a Dispose pattern like the designer's
        /// only touches it when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Opens the instalment plan with this ID (0 for a new one) for the document named by the
        /// table and row it was created from. The last argument names the calling page.
        /// </summary>
        public frmGest(long ID_tbl_G12, string Created_By_Tb_N_G2, long Created_By_Tb_I_G2, string Called_From_Page)
        {
            ID_tbl_G11 = ID_tbl_G12;
            Created_By_Tb_N_G1 = Created_By_Tb_N_G2;
            Created_By_Tb_I_G1 = Created_By_Tb_I_G2;
            // The fields are assigned before InitializeComponent, so the IDs are already set by
            // the time the controls are built and their handlers are wired.
            InitializeComponent();
        }
    }
}
