/*
 * Holds the issue form's constructor and the state its methods share. The constructor only stores
 * the issue id; the Load handler then reads it to decide between loading that issue and numbering
 * a new one. The DataTables are long-lived scratch and cache tables. Each query overwrites them,
 * so a value read from one is only good until the next method that refills it. The control fields
 * are the widgets the methods read and write by name.
 */
namespace EvlaLix.Anbar_Gardany
{
    public partial class frmHavale_Anbar : System.Windows.Forms.Form
    {
        /// <summary>
        /// ID_tbl_HV2 greater than 0 makes frmHavale_Anbar_Load load that saved issue through
        /// Load_Dt_Rasid. 0 or less makes it number a new issue through Create_Number_Rasid.
        /// </summary>
        public frmHavale_Anbar(long ID_tbl_HV2)
        {
            ID_tbl_HV1 = ID_tbl_HV2;
            InitializeComponent();
        }
        ClassLayer.Anbar_Gardany.tbl_F_Aglm_Rsd_HV_Class Aglam_class = new ClassLayer.Anbar_Gardany.tbl_F_Aglm_Rsd_HV_Class();
        string Close_This_Page_Without_Update = "Close_With_Update";
        /// <summary>
        /// Stays 0 for a new issue. Load_Dt_Rasid passes it as the key of both of its queries.
        /// </summary>
        long ID_tbl_HV1 = 0;
        ClassLayer.Anbar_Gardany.tbl_HV_Class HavaleAnbar_class = new ClassLayer.Anbar_Gardany.tbl_HV_Class();
        string Save_Final_Factor = "Is_Saved";
        ClassLayer.ShamsiDate Tarikh_Shamsi = new ClassLayer.ShamsiDate();
        /// <summary>
        /// Holds one quantity in main units per grid row, at the same index as the row.
        /// Load_Dt_Rasid and dg_CellEndEdit each reallocate it to the current row count, so it
        /// never outlives a change in the grid's size.
        /// </summary>
        double[] Tedad_Radif_Str;
        ClassLayer.Factor.tbl_Anbar_Class anbar_class = new ClassLayer.Factor.tbl_Anbar_Class();
        /// <summary>
        /// Bound as cmbAnbar's DataSource, so it must stay filled while the combo shows warehouses.
        /// </summary>
        System.Data.DataTable dtAnbar = new System.Data.DataTable();
        /// <summary>
        /// Holds one row per item line of the loaded issue. The header fields are read from row 0
        /// only.
        /// </summary>
        System.Data.DataTable dtOld_Havale = new System.Data.DataTable();
        /// <summary>
        /// Shared scratch table: Create_Number_Rasid, Load_cmbVahed_DG and dg_CellEndEdit each
        /// overwrite it, so nothing read from it survives a call to another of them.
        /// </summary>
        System.Data.DataTable dtSearch = new System.Data.DataTable();
        System.Data.DataTable dtSearch1 = new System.Data.DataTable();
        System.Data.DataTable dt_Old_Update = new System.Data.DataTable();
        ClassLayer.Factor.tbl_Files_F_Class files_F_class = new ClassLayer.Factor.tbl_Files_F_Class();
        ClassLayer.Factor.tbl_Kala_Class kala_class = new ClassLayer.Factor.tbl_Kala_Class();

        private System.Windows.Forms.Label LState;
        private System.Windows.Forms.Button btnKardeks;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnPeyvast;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.ComboBox cmbAnbar;
        private System.Windows.Forms.ComboBox cmbN_Typ_HV;
        private System.Windows.Forms.ComboBox cmbTarafHesab_TahvilGirande;
        private System.Windows.Forms.ComboBox cmbTyp_HV;
        private DevComponents.DotNetBar.Controls.DataGridViewX dg;
        private System.Windows.Forms.Label lblCode_TarafHesab_TahvilGirande;
        private System.Windows.Forms.PictureBox pictureDel;
        private DorlaRex.Cyvivan_TexBoxs txtDc_HV;
        private System.Windows.Forms.MaskedTextBox txtDt_HV;
        private System.Windows.Forms.TextBox txtID_Typ_HV;
        private System.Windows.Forms.TextBox txtID_tbl_TarafHesab_TahvilGirande;
        private DorlaRex.Cyvivan_TexBoxs txtN_HV;
        private DorlaRex.Cyvivan_TexBoxs txtTedad_Asli;
        private DorlaRex.Cyvivan_TexBoxs txtTedad_Farei;
        private System.Windows.Forms.Label lblN_HV;
        private System.Windows.Forms.Label lblAnbar;
        private System.Windows.Forms.Label lblDt_HV;
        private System.Windows.Forms.Label lblTarafHesab_TahvilGirande;
        private System.Windows.Forms.Label lblDc_HV;
        private System.Windows.Forms.Label lblTyp_HV;
        private System.Windows.Forms.Label lblN_Typ_HV;
        private System.Windows.Forms.Label lblTedad_Asli;
        private System.Windows.Forms.Label lblTedad_Farei;
    }
}
