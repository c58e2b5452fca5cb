/*
 * Holds the state of one Windows Forms window in a partial class. The constructor copies nine
 * caller-supplied values (record identifiers, type strings, a date string, a user id, a flag and
 * the caller's name) into private fields, then calls InitializeComponent. Each instance also owns
 * its own set of data-layer helper objects, a Shamsi date helper, several empty DataTables and
 * counters, and the control fields the form displays. Other parts of the class share all of these
 * fields.
 */
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace EvlaLix.Etelaate_Paye
{
    public partial class frmPardakht_Chek : Form
    {
        /// <summary>
        /// Takes every input up front, so the rest of the class reads these values from fields
        /// rather than parameters. The trailing 2 and 1 on parameter names distinguish them from
        /// the fields they fill.
        /// </summary>
        public frmPardakht_Chek(long ID_tbl_P_Ch2,
            long ID_tbl_PA2,
            long ID_tbl_TarafHesab2,
            string Type_PA2,
            string Type_Tafsir_In_Sayer2,
            string Date_PA2,
            int ID_tbl_Users2,
            bool chkUse_AvalD2,
            string Frm_Call_This_Page1)
        {
            // Field initializers run before this body, so these assignments replace defaults such
            // as 0, "" and false. For example, ID_tbl_PA1 starts at 0 and then holds whatever
            // ID_tbl_PA2 the caller passed. All values are in place before InitializeComponent
            // runs.
            ID_tbl_P_Ch1 = ID_tbl_P_Ch2;
            ID_tbl_PA1 = ID_tbl_PA2;
            ID_tbl_TarafHesab1 = ID_tbl_TarafHesab2;
            Type_PA1 = Type_PA2;
            Type_Tafsir_In_Sayer1 = Type_Tafsir_In_Sayer2;
            Date_PA1 = Date_PA2;
            ID_tbl_Users1 = ID_tbl_Users2;
            chkUse_AvalD1 = chkUse_AvalD2;
            Frm_Call_This_Page = Frm_Call_This_Page1;
            InitializeComponent();
        }

        /// <summary>
        /// The defaults here last only until the constructor body overwrites them, because every
        /// one of these fields is assigned there.
        /// </summary>
        private long ID_tbl_P_Ch1 = 0;
        private long ID_tbl_PA1 = 0;
        private long ID_tbl_TarafHesab1 = 0;
        private string Type_PA1 = "";
        private string Type_Tafsir_In_Sayer1 = "";
        /// <summary>
        /// Has no initializer, so it is null until the constructor copies Date_PA2 into it. It
        /// stays null if the caller passed null.
        /// </summary>
        private string Date_PA1;
        private int ID_tbl_Users1 = 0;

        /// <summary>
        /// Receives chkUse_AvalD2 from the constructor. Its false default is never observable after
        /// construction.
        /// </summary>
        private bool chkUse_AvalD1 = false;

        string Frm_Call_This_Page = "";

        /// <summary>
        /// Each form instance creates its own helper objects once, when the form is constructed.
        /// Every method of this form that uses one of them shares the same instance.
        /// </summary>
        ClassLayer.Amaliyat_Maly_Class.tbl_PA_Class PA_class = new ClassLayer.Amaliyat_Maly_Class.tbl_PA_Class();
        ClassLayer.Amaliyat_Paye.tbl_P_Ch_Class P_Ch_class = new ClassLayer.Amaliyat_Paye.tbl_P_Ch_Class();
        ClassLayer.Amaliyat_Paye.tbl_V_P_Ch_Class V_P_Ch_class = new ClassLayer.Amaliyat_Paye.tbl_V_P_Ch_Class();

        ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class s1_class = new ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_S2_Class s2_class = new ClassLayer.Amaliyat_Maly_Class.tbl_S2_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_Files_S1_Class files_S1_class = new ClassLayer.Amaliyat_Maly_Class.tbl_Files_S1_Class();

        ClassLayer.Amaliyat_Paye.tbl_Sarfasl_Class sarfasl_class = new ClassLayer.Amaliyat_Paye.tbl_Sarfasl_Class();

        ClassLayer.Amaliyat_Paye.tbl_D_Ch_Class chek_class = new ClassLayer.Amaliyat_Paye.tbl_D_Ch_Class();
        ClassLayer.Amaliyat_Paye.tbl_Sandog_Class sandog_class = new ClassLayer.Amaliyat_Paye.tbl_Sandog_Class();

        ClassLayer.Amaliyat_Paye.tbl_Hesab_Class hesab_class = new ClassLayer.Amaliyat_Paye.tbl_Hesab_Class();

        ClassLayer.Amaliyat_Paye.tbl_Log_Class log_class = new ClassLayer.Amaliyat_Paye.tbl_Log_Class();
        /// <summary>
        /// Holds a ClassLayer.ShamsiDate instance, created once per form like the helpers above.
        /// </summary>
        ClassLayer.ShamsiDate tarikh_shamsi = new ClassLayer.ShamsiDate();

        /// <summary>
        /// These tables start with no columns and no rows. Code that reads them must fill or load
        /// them first, or it will find them empty.
        /// </summary>
        DataTable dtPardakht_Chek = new DataTable();
        DataTable dtOld_V_P_ch = new DataTable();

        DataTable dtBlank_Check = new DataTable();
        DataTable dtSearch = new DataTable();

        DataTable dt_Old_Update_Check = new DataTable();
        DataTable dt_Old_Update_PA = new DataTable();

        DataTable dtHesab = new DataTable();

        /// <summary>
        /// Starts at 0 for each new form instance.
        /// </summary>
        long Last_ID_tbl_V_P_Ch = 0;

        /// <summary>
        /// A double scratch value, starting at 0 and kept per form instance.
        /// </summary>
        double Tempp = 0;

        /// <summary>
        /// Both strings start empty, not null, so string operations on them do not throw before
        /// they are assigned.
        /// </summary>
        string rdoEnglish_Chek_Text = "";
        string rdoPersian_Chek_Text = "";

        /// <summary>
        /// Starts true for every new instance of the form.
        /// </summary>
        bool First_Page_Load = true;

        /// <summary>
        /// Holds a string value rather than a bool, so any comparison against it must use the exact
        /// text "Close_With_Update".
        /// </summary>
        string Close_This_Page_Without_Update = "Close_With_Update";

        /// <summary>
        /// Public, so code outside the form can read or set it directly, for example after the form
        /// closes. It is an int, while the identifiers stored above are long.
        /// </summary>
        public int ID_tbl_D_Ch = 0;

        /// <summary>
        /// Starts null. The standard Windows Forms designer pattern assigns it a container only
        /// when a component needs one.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The controls declared from here on are only fields. They remain null until
        /// InitializeComponent creates and assigns them, so no member should touch them before the
        /// constructor has called it.
        /// </summary>
        private System.Windows.Forms.TextBox TDesc_Chek;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.RadioButton rdoPas_Shode;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.RadioButton rdoBatel_Shode;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button btnBack;
        /// <summary>
        /// The group panels and the two DataGridViewX grids come from the DevComponents DotNetBar
        /// library, not from System.Windows.Forms.
        /// </summary>
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private System.Windows.Forms.RadioButton rdoTazmini;
        private System.Windows.Forms.RadioButton rdoNagdi;
        private System.Windows.Forms.RadioButton rdoBargashti;
        private System.Windows.Forms.RadioButton rdoPas_Nashode;
        private System.Windows.Forms.TextBox TMablagh_Chek;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbTaraf_Hesab;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox TN_Chek;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ComboBox cmbName_Hesab_Sarfasl_Tafsil_Pardakht_Chek;
        private System.Windows.Forms.TextBox TCode_Hesab_Sarfasl_Tafsil_Pardakht_Chek;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox TCode_TarafHesab;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox T_ID_tbl_TarafHesab;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        private DevComponents.DotNetBar.Controls.DataGridViewX DGBlank_Chek;
        private System.Windows.Forms.PictureBox pictureDel;
        private DevComponents.DotNetBar.Controls.DataGridViewX DGSabege_Chek;
        private System.Windows.Forms.Button btnAdd_Daste_Chek;
        private System.Windows.Forms.TextBox TN_Chek_Search;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// Both dates are entered through MaskedTextBox controls, so their Text follows whatever
        /// input mask the designer code sets.
        /// </summary>
        private System.Windows.Forms.MaskedTextBox TDate_Saresid_Chek;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.MaskedTextBox TDate_Pardakht_Chek;
        private System.Windows.Forms.Label label26;
        /// <summary>
        /// The column objects below belong to the two grids. Their field names are separate from
        /// the column names used to look up cells.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn clmRadif_DGBlank_Chek;
        private System.Windows.Forms.DataGridViewTextBoxColumn Number_Hesab_DGBlank_Chek;
        private System.Windows.Forms.DataGridViewTextBoxColumn N_Ch_DGBlank_Chek;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_D_Ch_DGBlank_Chek;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Hesab;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code_Hesab_Sarfasl_Tafsil_Hesab;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cmbHesab;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_Hesab_Sarfasl;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code_Hesab_Sarfasl;
        private System.Windows.Forms.DataGridViewTextBoxColumn Date_V_P_Ch;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tim_V_P_Ch;
        private System.Windows.Forms.DataGridViewTextBoxColumn rdoPersian_V_P_Ch;
        private System.Windows.Forms.DataGridViewTextBoxColumn Username;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_S1;
        /// <summary>
        /// The one image column among the grid columns, declared as DataGridViewImageColumn rather
        /// than a text column.
        /// </summary>
        private System.Windows.Forms.DataGridViewImageColumn clmDel;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_V_P_Ch;
        private System.Windows.Forms.DataGridViewTextBoxColumn Use_AvalD_V_P_Ch;
        private System.Windows.Forms.DataGridViewTextBoxColumn Trans_Frm_Old;
        private System.Windows.Forms.Label label12;
        /// <summary>
        /// A third MaskedTextBox date field, separate from the two cheque date boxes above.
        /// </summary>
        private System.Windows.Forms.MaskedTextBox txtDate_Sabt_Sanad;
        private System.Windows.Forms.Label label14;
    }
}
