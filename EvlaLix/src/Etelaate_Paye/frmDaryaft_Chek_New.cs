/*
 * Holds the state of a Windows Forms form, and its constructor takes nine values from the caller
 * and keeps them in fields. Controls are declared as plain fields and start out null. Data-layer
 * objects and empty DataTables are created for each form instance by field initializers, which run
 * before the constructor body. The constructor copies its arguments into matching fields and only
 * then calls InitializeComponent, so the caller's values are already in place while the form is
 * being built.
 */
using ClassLayer;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using ClassLayer.Amaliyat_Paye;
using System.Windows;
using ClassLayer.Amaliyat_Maly_Class;
using DorlaRex;

namespace EvlaLix.Etelaate_Paye
{
    public partial class frmDaryaft_Chek_New : Form
    {
        #region Controls
        /// <summary>
        /// None of these control fields has an initializer, so each holds null until something
        /// assigns it. The constructor body assigns none of them directly, so touching a control
        /// before InitializeComponent has run would throw a NullReferenceException.
        /// </summary>
        System.Windows.Forms.Button btnSave;
        System.Windows.Forms.MaskedTextBox TDate_Saresid_Chek;
        System.Windows.Forms.Label label10;
        System.Windows.Forms.Label label8;
        System.Windows.Forms.RadioButton rdoTazmini;
        System.Windows.Forms.RadioButton rdoBatel_Shode;
        System.Windows.Forms.RadioButton rdoEntegali;
        System.Windows.Forms.RadioButton rdoNagdi;
        System.Windows.Forms.RadioButton rdoBargashti;
        System.Windows.Forms.RadioButton rdoDar_Jarayan;
        System.Windows.Forms.RadioButton rdoPas_Nashode;
        System.Windows.Forms.RadioButton rdoPas_Shode;
        System.Windows.Forms.Button btnBack;
        DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        System.Windows.Forms.Label label4;
        System.Windows.Forms.TextBox TMablagh_Chek;
        System.Windows.Forms.Label label3;
        System.Windows.Forms.TextBox TShomare_Chek;
        System.Windows.Forms.Label label1;
        System.Windows.Forms.ComboBox cmbTaraf_Hesab;
        System.Windows.Forms.Label label28;
        System.Windows.Forms.Label label2;
        System.Windows.Forms.TextBox TDesc_Chek;
        System.Windows.Forms.Label label9;
        System.Windows.Forms.TextBox TPN;
        System.Windows.Forms.Label label14;
        System.Windows.Forms.Label label15;
        System.Windows.Forms.TextBox TNumber_Hesab_Chek;
        System.Windows.Forms.Label label17;
        System.Windows.Forms.Button btnAdd_Banch_Bank_Chek;
        System.Windows.Forms.ComboBox cmbBanch_Bank_Chek;
        System.Windows.Forms.Label label13;
        System.Windows.Forms.Button btnAdd_Bank_Chek;
        System.Windows.Forms.ComboBox cmbBank_Chek;
        System.Windows.Forms.Label label11;
        System.Windows.Forms.TextBox TSerial_Chek;
        System.Windows.Forms.Label label12;
        DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        System.Windows.Forms.TextBox Shomare_Vagozari;
        System.Windows.Forms.Label lblShomare_Vagozari;
        System.Windows.Forms.TextBox TCode_TarafHesab;
        System.Windows.Forms.Label label24;
        System.Windows.Forms.TextBox TCode_Hesab_Sarfasl_Tafsil_Daryaft_Chek;
        System.Windows.Forms.Label label7;
        System.Windows.Forms.TextBox TName_Hesab_Sarfasl_Tafsil_Daryaft_Chek;
        System.Windows.Forms.Label label25;
        System.Windows.Forms.TextBox T_ID_tbl_TarafHesab;
        DevComponents.DotNetBar.Controls.DataGridViewX DGSabege_Chek;
        System.Windows.Forms.PictureBox pictureDel;
        System.Windows.Forms.Button btnSabege_Shomare_Chek;
        System.Windows.Forms.ToolTip toolTip1;
        System.Windows.Forms.Label label5;
        System.Windows.Forms.Label label16;
        System.Windows.Forms.MaskedTextBox TDate_Daryaft_Chek;
        System.Windows.Forms.Label label26;
        System.Windows.Forms.TextBox T_ID_tbl_TarafHesab1;
        System.Windows.Forms.ComboBox cmbName_Hesab_Daryaft_Konande;
        System.Windows.Forms.Label label23;
        System.Windows.Forms.TextBox TCode_Hesab_Daryaft_Konande;
        System.Windows.Forms.Label label22;
        System.Windows.Forms.ComboBox cmbType_TarafHesab;
        System.Windows.Forms.Label lblType_TarafHesab;
        DevComponents.DotNetBar.LabelX labelX1;
        DevComponents.DotNetBar.LabelX labelX2;
        DevComponents.DotNetBar.LabelX labelX3;
        System.Windows.Forms.DataGridViewTextBoxColumn Name_Hesab_Sarfasl;
        System.Windows.Forms.DataGridViewTextBoxColumn Code_Hesab_Sarfasl;
        System.Windows.Forms.DataGridViewTextBoxColumn Date_V_Ch;
        System.Windows.Forms.DataGridViewTextBoxColumn Time_V_Ch;
        System.Windows.Forms.DataGridViewTextBoxColumn rdoPersian_V_Ch;
        System.Windows.Forms.DataGridViewTextBoxColumn Username;
        System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_S1;
        System.Windows.Forms.DataGridViewImageColumn clmDel;
        System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_V_Ch;
        System.Windows.Forms.DataGridViewTextBoxColumn Use_AvalD_V_Ch;
        System.Windows.Forms.DataGridViewTextBoxColumn Trans_Frm_Old;
        System.Windows.Forms.Label label18;
        System.Windows.Forms.MaskedTextBox txtDate_Sabt_Sanad;
        System.Windows.Forms.Label label19;
        System.ComponentModel.IContainer components = null;
        #endregion
        #region Variables
        /// <summary>
        /// Kept exactly as the caller passed it. Nothing shown parses or checks this date text, so
        /// a badly formed value is stored unchanged.
        /// </summary>
        string Date_DA_Str;
        /// <summary>
        /// The 0, "" and false defaults on the fields down to Frm_Call_This_Page never outlast
        /// construction, because the constructor overwrites all nine of them.
        /// </summary>
        long ID_tbl_Daryaft_Chek1 = 0;
        long ID_tbl_TarafHesab1 = 0;
        string Typ_DA1 = "";
        string Type_Tafsir_In_Sayer = "";
        int ID_tbl_Users1 = 0;
        long ID_tbl_DA1 = 0;
        bool chkUse_AvalD = false;
        string Frm_Call_This_Page = "";
        /// <summary>
        /// Each form instance builds its own set of these objects, so two open forms never share
        /// one. They exist before the constructor body and before InitializeComponent run.
        /// </summary>
        tbl_DA_Class da_class = new tbl_DA_Class();
        tbl_Daryaft_Chek_Class daryaft_Chek_class = new tbl_Daryaft_Chek_Class();
        tbl_S1_Class s1_class = new tbl_S1_Class();
        tbl_S2_Class s2_class = new tbl_S2_Class();
        tbl_Files_S1_Class files_S1_class = new tbl_Files_S1_Class();
        tbl_V_Ch_Class v_ch_class = new tbl_V_Ch_Class();
        tbl_Bank_Class bank_class = new tbl_Bank_Class();
        tbl_BanchBank_Class banchBank_class = new tbl_BanchBank_Class();
        tbl_Sarfasl_Class sarfasl_class = new tbl_Sarfasl_Class();
        tbl_Sandog_Class sandog_class = new tbl_Sandog_Class();
        tbl_Hesab_Class hesab_class = new tbl_Hesab_Class();
        tbl_Log_Class log_class = new tbl_Log_Class();
        ShamsiDate tarikh_shamsi = new ShamsiDate();
        /// <summary>
        /// Every table starts with no columns and no rows, so code that reads one before it is
        /// filled sees zero rows.
        /// </summary>
        DataTable dtDaryaft_Chek = new DataTable();
        DataTable dtOld_V_ch = new DataTable();
        DataTable dtBank = new DataTable();
        DataTable dtBanch_Bank = new DataTable();
        DataTable dt_Old_Update_Check = new DataTable();
        DataTable dt_Old_Update_DA = new DataTable();
        DataTable dtSearch = new DataTable();
        /// <summary>
        /// These start empty or at zero for every new instance and are not set by the constructor.
        /// </summary>
        string Code_HsMt_S2_For_TarafHesab = "";
        long Last_ID_tbl_V_Ch = 0;
        double Tempp = 0;
        string rdoEnglish_Chek_Text = "";
        string rdoPersian_Chek_Text = "";
        /// <summary>
        /// Starts true on each new form, marking that the bank combo box has not yet gone through
        /// its first load.
        /// </summary>
        bool First_Load_CmbBank = true;
        /// <summary>
        /// Holds text rather than a bool, and it starts as "Close_With_Update". Any test of it must
        /// compare the exact string, including case.
        /// </summary>
        string Close_This_Page_Without_Update = "Close_With_Update";
        #endregion
        /// <summary>
        /// The nine parameters map one-to-one onto fields, with only the suffix changed:
        /// ID_tbl_Daryaft_Chek2 goes to ID_tbl_Daryaft_Chek1, and Type_Tafsir_In_Sayer1 goes to
        /// Type_Tafsir_In_Sayer. No argument is checked. A null string such as Typ_DA2 replaces the
        /// "" default with null, and an ID of 0 is stored as 0.
        /// </summary>
        public frmDaryaft_Chek_New(long ID_tbl_Daryaft_Chek2, long ID_tbl_TarafHesab2, string Typ_DA2, string Type_Tafsir_In_Sayer1, string Date_DA_Str1, int ID_tbl_Users2, long ID_tbl_DA2, bool chkUse_AvalD1, string Frm_Call_This_Page1)
        {
            this.ID_tbl_Daryaft_Chek1 = ID_tbl_Daryaft_Chek2;
            this.ID_tbl_TarafHesab1 = ID_tbl_TarafHesab2;
            this.Typ_DA1 = Typ_DA2;
            this.Type_Tafsir_In_Sayer = Type_Tafsir_In_Sayer1;
            this.Date_DA_Str = Date_DA_Str1;
            this.ID_tbl_Users1 = ID_tbl_Users2;
            this.ID_tbl_DA1 = ID_tbl_DA2;
            this.chkUse_AvalD = chkUse_AvalD1;
            this.Frm_Call_This_Page = Frm_Call_This_Page1;
            // This runs only after the nine assignments above, so the fields already hold the
            // caller's values while the form is being set up.
            InitializeComponent();
        }
    }
}
