/*
 * Holds the consumption slip form's constructor, its working state and the controls that the
 * Methods part reads. ID_tbl_Masraf1 chooses between a new slip (0) and loading a saved one.
 * dtSearch and dtSearch1 are scratch tables that many methods overwrite, so their contents never
 * last past one call. dt_Old_Update is the snapshot taken at load and checked before saving.
 */
namespace EvlaLix.Anbar_Gardany
{
    public partial class frmMasraf : System.Windows.Forms.Form
    {
        public frmMasraf(long ID_tbl_Masraf2)
        {
            // Stored before InitializeComponent because frmMasraf_Load reads it to choose between
            // loading and numbering a new slip.
            ID_tbl_Masraf1 = ID_tbl_Masraf2;
            InitializeComponent();
        }
        ClassLayer.Factor.tbl_F_Aglm_Class Aglam_Factor_class = new ClassLayer.Factor.tbl_F_Aglm_Class();
        /// <summary>
        /// Check_TextBoxs sets this to "Close_Without_Update" just before closing the form when
        /// Chek_AllReady_Updated fails.
        /// </summary>
        string Close_This_Page_Without_Update = "Close_With_Update";
        /// <summary>
        /// 0 for a new slip; Load_Dt_Rasid and the check in Check_TextBoxs only act when it is
        /// above 0.
        /// </summary>
        long ID_tbl_Masraf1 = 0;
        string Save_Final_Factor = "Is_Saved";
        ClassLayer.ShamsiDate Tarikh_Shamsi = new ClassLayer.ShamsiDate();
        /// <summary>
        /// Filled from the slip's ID_tbl_S1 column by Load_Dt_Rasid; an empty value becomes 0.
        /// </summary>
        long Variable_ID_tbl_S1 = 0;
        System.Data.DataTable dtOld_Masraf = new System.Data.DataTable();
        System.Data.DataTable dtSearch = new System.Data.DataTable();
        System.Data.DataTable dtSearch1 = new System.Data.DataTable();
        /// <summary>
        /// Load_Dt_Rasid never fills this table.
        /// </summary>
        System.Data.DataTable dt_Old_S = new System.Data.DataTable();
        /// <summary>
        /// Set by Select_Last_Up at load time and handed to Chek_AllReady_Updated in
        /// Check_TextBoxs.
        /// </summary>
        System.Data.DataTable dt_Old_Update = new System.Data.DataTable();
        ClassLayer.Factor.tbl_Files_F_Class files_F_class = new ClassLayer.Factor.tbl_Files_F_Class();
        ClassLayer.Anbar_Gardany.tbl_Masraf_Class masraf_class = new ClassLayer.Anbar_Gardany.tbl_Masraf_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class s1_class = new ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_S2_Class s2_class = new ClassLayer.Amaliyat_Maly_Class.tbl_S2_Class();

        private System.Windows.Forms.Label LState;
        private DevComponents.DotNetBar.Controls.DataGridViewX dg;
        private DevComponents.DotNetBar.Controls.DataGridViewX dg1;
        private DorlaRex.Cyvivan_TexBoxs txtDc_Masraf;
        private System.Windows.Forms.MaskedTextBox txtDt_Masraf;
        private DorlaRex.Cyvivan_TexBoxs txtN_Masraf;
        private DorlaRex.Cyvivan_TexBoxs txtTedad_Asli;
        private DorlaRex.Cyvivan_TexBoxs txtTedad_Farei;
        private System.Windows.Forms.Label lblN_Masraf;
        private System.Windows.Forms.Label lblDt_Masraf;
        private System.Windows.Forms.Label lblDc_Masraf;
        private System.Windows.Forms.Label lblHesab_Masraf;
        private System.Windows.Forms.Label lblTedad_Asli;
        private System.Windows.Forms.Label lblTedad_Farei;
    }
}
