/*
 * Holds the state that the production-formula form's handlers share. This includes the data
 * classes that read and write a formula and its material rows, the tables kept from the last load,
 * the id of the formula being edited, and string flags for save and close status. The constructor
 * fills the replace-mode combo. Its items and Codes_IS_Less_Mavad are index-paired.
 */
namespace EvlaLix.Tolid
{
    public partial class frmFormol_Tolid : System.Windows.Forms.Form
    {
        public frmFormol_Tolid()
        {
            InitializeComponent();
            // These three labels must stay in the same order as Codes_IS_Less_Mavad. Saving turns
            // the selected index into a code, and loading turns the stored code back into an
            // index.
            cmbUseReplace_Alarm_Prevent_IS_Less_Mavad.Items.AddRange(new object[] { "استفاده از کالای جایگزین", "هشدار", "جلوگیری" });
        }
        // The codes the sends (frmSend_Tld) read for the replace-mode combo's items, in order.
        static readonly string[] Codes_IS_Less_Mavad = { "Replace_IS_Less_Mavad", "Alarm_IS_Less_Mavad", "Prevent_IS_Less_Mavad" };
        ClassLayer.Tolid.tbl_F_Aglm_Formol_Tld_Class Aglam_Tolid_class = new ClassLayer.Tolid.tbl_F_Aglm_Formol_Tld_Class();
        /// <summary>
        /// Set to Close_Without_Update by btnSave_Click just before it closes the form, when the
        /// loaded formula fails the update check.
        /// </summary>
        string Close_This_Page_Without_Update = "Close_With_Update";
        ClassLayer.Tolid.tbl_Formol_Tld_Class Formol_Tolid_class = new ClassLayer.Tolid.tbl_Formol_Tld_Class();
        /// <summary>
        /// The formula being edited, where 0 means new. It decides insert versus update in
        /// btnSave_Click. Clear_TextBoxes resets it to 0, and a successful insert sets it to the
        /// new id.
        /// </summary>
        long ID_tbl_Formol_Tld1 = 0;
        /// <summary>
        /// Clear_TextBoxes, edits and failed saves set this to Not_Saved; only a committed save
        /// sets Is_Saved.
        /// </summary>
        string Save_Final_Factor = "Is_Saved";
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Filled by Load_Information. An update reads the number and creation date and time from
        /// row 0.
        /// </summary>
        System.Data.DataTable dtOld_Formol_Tolid = new System.Data.DataTable();
        System.Data.DataTable dtSearch = new System.Data.DataTable();
        /// <summary>
        /// Last-update snapshot taken by Load_Information and handed to Chek_AllReady_Updated
        /// before an update is written.
        /// </summary>
        System.Data.DataTable dt_Old_Update = new System.Data.DataTable();
        ClassLayer.Factor.tbl_Files_F_Class files_F_class = new ClassLayer.Factor.tbl_Files_F_Class();
        ClassLayer.Amaliyat_Paye.tbl_Log_Class log_class = new ClassLayer.Amaliyat_Paye.tbl_Log_Class();
        ClassLayer.ShamsiDate tarikh_shamsi = new ClassLayer.ShamsiDate();

        private System.Windows.Forms.Button btnAdd_Row;
        private System.Windows.Forms.ComboBox cmbAnbar_Product;
        private System.Windows.Forms.ComboBox cmbName_Kala;
        private System.Windows.Forms.ComboBox cmbUseReplace_Alarm_Prevent_IS_Less_Mavad;
        private DevComponents.DotNetBar.Controls.DataGridViewX dg;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgFormol_Tld;
        private System.Windows.Forms.RadioButton rdoActive;
        private System.Windows.Forms.RadioButton rdoPassive;
        private DorlaRex.Cyvivan_TexBoxs txtCode_Kala;
        private System.Windows.Forms.TextBox txtDc_Formol_Tld;
        private System.Windows.Forms.MaskedTextBox txtDt_Formol_Tld;
        private DorlaRex.Cyvivan_TexBoxs txtID_tbl_Kala_Product;
        private DorlaRex.Cyvivan_TexBoxs txtName_Formol_Tld;
        private System.Windows.Forms.TextBox txtSearch;
        private DorlaRex.Cyvivan_TexBoxs txtTedad_Formol_Tld;
    }
}
