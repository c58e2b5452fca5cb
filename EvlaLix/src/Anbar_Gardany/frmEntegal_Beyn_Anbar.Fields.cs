/*
 * Holds the state of one inter-warehouse transfer form and the data-access objects its handlers
 * share. The constructor stores the transfer id before the designer builds the controls. An id
 * above zero makes the load handler read that transfer, and zero makes it start a new one. The
 * DataTables are written by one handler and read by others. dtOld_EAnb keeps the loaded header, so
 * an unsaved exit can write it back, and dtSearch and dtSearch1 are scratch tables that each
 * lookup overwrites.
 */
namespace EvlaLix.Anbar_Gardany
{
    public partial class frmEntegal_Beyn_Anbar : System.Windows.Forms.Form
    {
        public frmEntegal_Beyn_Anbar(long ID_tbl_EAnb2)
        {
            // Set before InitializeComponent so the id is in place before any handler the designer
            // wires can run.
            ID_tbl_EAnb1 = ID_tbl_EAnb2;
            InitializeComponent();
        }
        ClassLayer.Factor.tbl_F_Aglm_Class Aglam_Factor_class = new ClassLayer.Factor.tbl_F_Aglm_Class();
        string Close_This_Page_Without_Update = "Close_With_Update";
        ClassLayer.Anbar_Gardany.tbl_EAnb_Class EntegalAnbar_class = new ClassLayer.Anbar_Gardany.tbl_EAnb_Class();
        string Error_From_Tedad = "";
        /// <summary>
        /// 0 means a new transfer; the load handler then asks for the next number instead of
        /// reading rows.
        /// </summary>
        long ID_tbl_EAnb1 = 0;
        string Save_Final_Factor = "Is_Saved";
        ClassLayer.ShamsiDate Tarikh_Shamsi = new ClassLayer.ShamsiDate();
        double[] Tedad_Radif_Str;
        /// <summary>
        /// Voucher id read from the loaded transfer, 0 when the column is empty; written back
        /// unchanged when the header is restored.
        /// </summary>
        long Variable_ID_tbl_S1 = 0;
        ClassLayer.Factor.tbl_Anbar_Class anbar_class = new ClassLayer.Factor.tbl_Anbar_Class();
        /// <summary>
        /// Kept as the loaded state: dtOld_EAnb holds one row per item with the header repeated on
        /// each row, and dt_Old_Update holds the change stamp read before it.
        /// </summary>
        System.Data.DataTable dtAglam_Search = new System.Data.DataTable();
        System.Data.DataTable dtAnbar = new System.Data.DataTable();
        System.Data.DataTable dtOld_EAnb = new System.Data.DataTable();
        System.Data.DataTable dtSearch = new System.Data.DataTable();
        /// <summary>
        /// Shared scratch tables: Load_cmbVahed_DG and Create_Number_Rasid overwrite them on every
        /// call, so nothing may rely on their contents across calls.
        /// </summary>
        System.Data.DataTable dtSearch1 = new System.Data.DataTable();
        System.Data.DataTable dt_Old_S = new System.Data.DataTable();
        System.Data.DataTable dt_Old_Update = new System.Data.DataTable();
        ClassLayer.Factor.tbl_Files_F_Class files_F_class = new ClassLayer.Factor.tbl_Files_F_Class();
        ClassLayer.Factor.tbl_Kala_Class kala_class = new ClassLayer.Factor.tbl_Kala_Class();
        ClassLayer.Amaliyat_Paye.tbl_Log_Class log_class = new ClassLayer.Amaliyat_Paye.tbl_Log_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class s1_class = new ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_S2_Class s2_class = new ClassLayer.Amaliyat_Maly_Class.tbl_S2_Class();

        private System.Windows.Forms.Label LState;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnPeyvast;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnView;
        private System.Windows.Forms.ComboBox cmbAnbar_Mabda;
        private System.Windows.Forms.ComboBox cmbAnbar_Magsad;
        private DevComponents.DotNetBar.Controls.DataGridViewX dg;
        private System.Windows.Forms.TextBox txtAtf_Sanad;
        private DorlaRex.Cyvivan_TexBoxs txtDc_EAnb;
        private System.Windows.Forms.MaskedTextBox txtDt_Cr_EAnb;
        private System.Windows.Forms.MaskedTextBox txtDt_EAnb;
        private DorlaRex.Cyvivan_TexBoxs txtN_EAnb;
        private DorlaRex.Cyvivan_TexBoxs txtTedad_Asli;
        private DorlaRex.Cyvivan_TexBoxs txtTedad_Farei;
        private System.Windows.Forms.Label lblN_EAnb;
        private System.Windows.Forms.Label lblDt_EAnb;
        private System.Windows.Forms.Label lblDt_Cr_EAnb;
        private System.Windows.Forms.Label lblAnbar_Mabda;
        private System.Windows.Forms.Label lblAnbar_Magsad;
        private System.Windows.Forms.Label lblAtf_Sanad;
        private System.Windows.Forms.Label lblDc_EAnb;
        private System.Windows.Forms.Label lblTedad_Asli;
        private System.Windows.Forms.Label lblTedad_Farei;
    }
}
