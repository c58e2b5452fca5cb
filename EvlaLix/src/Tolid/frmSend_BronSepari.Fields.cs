/*
 * Holds the constructor, working state and controls of a form that works on one tbl_BS_Tld record.
 * Its fields include helper instances for the record, factor rows, S1/S2 rows, files, logging and
 * Shamsi dates, plus empty DataTables for loaded and searched data.
 */
namespace EvlaLix.Tolid
{
    public partial class frmSend_BronSepari : System.Windows.Forms.Form
    {
        public frmSend_BronSepari(long ID_tbl_BS_Tld2, string Show_Edit_Readonly1)
        {
            // Field initializers run before this constructor body, so the helper objects and
            // tables already exist when the id is stored. The id is set before InitializeComponent
            // runs.
            ID_tbl_BS_Tld1 = ID_tbl_BS_Tld2;
            InitializeComponent();
        }
        ClassLayer.Factor.tbl_F_Aglm_Class Aglam_Factor_class = new ClassLayer.Factor.tbl_F_Aglm_Class();
        ClassLayer.Tolid.tbl_BS_Tld_Class BronSepari_class = new ClassLayer.Tolid.tbl_BS_Tld_Class();
        /// <summary>
        /// String flags such as this one and Save_Final_Factor carry state as fixed text values
        /// instead of booleans.
        /// </summary>
        string Close_This_Page_Without_Update = "Close_With_Update";
        long ID_tbl_BS_Tld1 = 0;
        double Mablagh_Bahaye_Tamam_Shode = 0;
        string Save_Final_Factor = "Is_Saved";
        /// <summary>
        /// Stays null until it is assigned; it is not created with the other fields.
        /// </summary>
        double[] Tedad_Radif_Nahayi;
        long Variable_ID_tbl_S1 = 0;
        /// <summary>
        /// These tables start empty rather than null, so reading them before they are filled finds
        /// zero rows.
        /// </summary>
        System.Data.DataTable dtOld_BS_Tolid = new System.Data.DataTable();
        System.Data.DataTable dtSearch = new System.Data.DataTable();
        System.Data.DataTable dtSearch1 = new System.Data.DataTable();
        System.Data.DataTable dtSetting_Hesab = new System.Data.DataTable();
        System.Data.DataTable dt_Old_S = new System.Data.DataTable();
        System.Data.DataTable dt_Old_Update = new System.Data.DataTable();
        ClassLayer.Factor.tbl_Files_F_Class files_F_class = new ClassLayer.Factor.tbl_Files_F_Class();
        ClassLayer.Amaliyat_Paye.tbl_Log_Class log_class = new ClassLayer.Amaliyat_Paye.tbl_Log_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class s1_class = new ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_S2_Class s2_class = new ClassLayer.Amaliyat_Maly_Class.tbl_S2_Class();
        ClassLayer.ShamsiDate tarikh_shamsi = new ClassLayer.ShamsiDate();
        string xxx = "";

        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Button btnSanad;
        private System.Windows.Forms.ComboBox cmbName_TarafHesab;
        private DevComponents.DotNetBar.Controls.DataGridViewX dg;
        private System.Windows.Forms.TextBox txtDc_BS_Tld;
        private System.Windows.Forms.MaskedTextBox txtDt_BS_Tld;
        private System.Windows.Forms.TextBox txtID_tbl_TarafHesab;
        private System.Windows.Forms.TextBox txtNumber_BS_Tld;
        private System.Windows.Forms.Label lblNumber_BS_Tld;
        private System.Windows.Forms.Label lblDt_BS_Tld;
        private System.Windows.Forms.Label lblName_TarafHesab;
        private System.Windows.Forms.Label lblDc_BS_Tld;
    }
}
