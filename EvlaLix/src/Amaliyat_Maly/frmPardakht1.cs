/*
 * Declares the state of a Windows Forms window in a partial class: the control fields, one
 * instance of each class-layer type it uses, empty DataTables, running totals and a few string
 * flags. The constructor takes two long ids and a string, stores them in private fields, and only
 * then calls InitializeComponent. Every field with an initializer gets its value before the
 * constructor body runs. So the class-layer objects and the DataTables already exist when the ids
 * are copied and when InitializeComponent is called. The form's other members read and change
 * these fields as one shared state.
 */
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmPardakht1 : Form
    {
        /// <summary>
        /// Set from the constructor's first argument. The explicit 0 equals the default for long,
        /// so a caller that passes 0 leaves the field the same as its starting state.
        /// </summary>
        private long ID_tbl_PA11 = 0;
        /// <summary>
        /// Set from the constructor's second argument. Like the field above, it starts at 0, so a
        /// passed 0 cannot be told apart from the initial value.
        /// </summary>
        private long ID_tbl_Called_This_Page = 0;
        /// <summary>
        /// Has no initializer, so it is null until the constructor copies in the third argument,
        /// and a null argument is stored as is.
        /// </summary>
        private string Call_This_Page_For1;

        /// <summary>
        /// The control fields from here through the toolstrip items are only declared in this part,
        /// with no initializer. Each one is null until something assigns it.
        /// </summary>
        private PictureBox pictureDel;
        private Label label3;
        private Button btnNew;
        private Button btnSave;
        private CheckBox chkUse_AvalD;
        private PictureBox pictureEdit;
        private Label LState;
        private Button btnBack;
        private Button btnView;
        private Label label17;
        private Button btnAdd_Pardakht_Chek;
        /// <summary>
        /// Grid type from the DevComponents DotNetBar library. Three more fields of this type are
        /// declared below: DGBardasht_Az_Hesab, dgS and dgDaryaft_Konandegan.
        /// </summary>
        private DevComponents.DotNetBar.Controls.DataGridViewX DGChek;
        private TabPage tabPage4;
        private TabControl tabControl2;
        private TabPage tabPage6;
        private Button btnAdd_Sandog;
        private ComboBox cmbSandog;
        private Label label11;
        private Label label42;
        private TextBox T_Mablag_From_S;
        private Label label21;
        private TabPage tabPage7;
        private Button btnAdd_Bardasht_Az_Hesab;
        private DevComponents.DotNetBar.Controls.DataGridViewX DGBardasht_Az_Hesab;
        private Label label16;
        private Label label9;
        private MaskedTextBox txtDate_PA;
        private Label label5;
        private TextBox T_J_PA;
        private MaskedTextBox txtDate_Ras;
        private Label label48;
        private TextBox TN_R_S;
        private Label label4;
        private Button btnDel;
        private MaskedTextBox TDate_Pardakht_Be_Sandog;
        private Label label7;
        private Label label19;
        private Button btnAddHesab1;
        private TextBox txtDC_Frm_Sandog;
        private Label label22;
        private TextBox txtMablagh_Horof;
        private ComboBox cmbN_PA1;
        private TabPage tabPage1;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgS;
        private Button btnSarfasl1;
        private Button btnSarfasl;
        private DorlaRex.Cyvivan_TexBoxs txtID_tbl_S1;
        private Label label25;
        private DorlaRex.Cyvivan_TexBoxs txtDesc_PA;
        private Button btnPeyvast;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgDaryaft_Konandegan;
        private Label label1;
        private TextBox txtSum_mablagh;
        private DataGridViewTextBoxColumn Trans_Frm_Old_Khrj_Ch;
        private DataGridViewTextBoxColumn ID_tbl_Khrj_Ch;
        private DataGridViewTextBoxColumn ID_tbl_Daryaft_Chek;
        private DataGridViewTextBoxColumn ID_tbl_DA;
        private DataGridViewImageColumn clmDel_DgKhrj_Ch;
        private DataGridViewTextBoxColumn rdoPersian_V_Khrj_Ch;
        private DataGridViewTextBoxColumn Dt_S_Chek;
        private DataGridViewTextBoxColumn Dt_D_Chek;
        private DataGridViewTextBoxColumn Mablagh_Chek;
        private DataGridViewTextBoxColumn Code_TarafHesab_DgKhrj_Ch;
        private DataGridViewTextBoxColumn Name_TarafHesab_DgKhrj_Ch;
        private DataGridViewTextBoxColumn Shomare_Chek;
        private DataGridViewTextBoxColumn clmRadif_DgKhrj_Ch;
        private Button button8;
        private Label label13;
        private Label label12;
        private Label label15;
        private TextBox T_J_PA_Chek;
        private TextBox T_J_PA_H;
        private TextBox T_J_PA_S;
        private Label label6;
        private Label label20;
        private TextBox T_J_PA_Sayer;
        private Panel panel3;
        private Label label18;
        private Button btnAdd_Daryaft_Konandegan;
        private DataGridViewTextBoxColumn clmRadif_dgDaryaft_Konandegan;
        private DataGridViewTextBoxColumn Code_HsMt_Riz_PA1;
        private DataGridViewTextBoxColumn Name_HsMt_Riz_PA1;
        private DataGridViewTextBoxColumn Code_Hst_Riz_PA1;
        private DataGridViewTextBoxColumn Name_Hst_Riz_PA1;
        private DataGridViewTextBoxColumn Mbg;
        private DataGridViewImageColumn clmDel_dgDaryaft_Konandegan;
        private DataGridViewTextBoxColumn Name_tbl_Self_Hesab_Riz_PA1;
        private DataGridViewTextBoxColumn ID_tbl_Self_Hesab_Riz_PA1;
        private DataGridViewTextBoxColumn ID_tbl_Riz_PA1;
        private DataGridViewTextBoxColumn clmRadif_DGChek;
        private DataGridViewTextBoxColumn N_Ch;
        private DataGridViewTextBoxColumn Number_Hesab;
        private DataGridViewTextBoxColumn M_P_Ch;
        private DataGridViewTextBoxColumn Dt_S_P_Ch;
        private DataGridViewTextBoxColumn rdoPersian_V_P_Ch;
        private DataGridViewImageColumn clmDel_DGChek;
        private DataGridViewTextBoxColumn ID_tbl_P_Ch1;
        private DataGridViewTextBoxColumn ID_tbl_D_Ch;
        private DataGridViewTextBoxColumn ID_tbl_PA1;
        private DataGridViewTextBoxColumn Code_Hesab_Sarfasl_Tafsil_Hesab;
        private DataGridViewTextBoxColumn Trans_Frm_Old_PCh;
        private DataGridViewTextBoxColumn clmRadif_DGBardasht_Az_Hesab;
        private DataGridViewTextBoxColumn Mablag_PA_H_DGBardasht_Az_Hesab;
        private DataGridViewComboBoxColumn cmbHesab_DGBardasht_Az_Hesab;
        private DataGridViewTextBoxColumn CodeHesab_DGBardasht_Az_Hesab;
        private DataGridViewTextBoxColumn DC_PA_H_DGBardasht_Az_Hesab;
        private DataGridViewTextBoxColumn Karmozd_PA_H_DGBardasht_Az_Hesab;
        private DataGridViewTextBoxColumn DBank_PA_H_DGBardasht_Az_Hesab;
        private DataGridViewTextBoxColumn PA_NH_DGBardasht_Az_Hesab;
        private DataGridViewImageColumn clmDel_DGBardasht_Az_Hesab;
        private DataGridViewTextBoxColumn ID_tbl_Hesab_DGBardasht_Az_Hesab;
        private DataGridViewTextBoxColumn ID_tbl_PA_H1;
        private DataGridViewTextBoxColumn clmRadif_dgS;
        private DataGridViewTextBoxColumn Code_HsMt_S2_PA_Sayer;
        private DataGridViewTextBoxColumn Name_Hesab_Sarfasl_Moein;
        private DataGridViewTextBoxColumn Code_Hst_S2_PA_Sayer;
        private DataGridViewTextBoxColumn Name_Hesab_Sarfasl;
        private DataGridViewTextBoxColumn Desc_S2_PA_Sayer;
        private DataGridViewTextBoxColumn Mblg_S2_PA_Sayer;
        private DataGridViewImageColumn clmDel_dgS;
        private DataGridViewTextBoxColumn Name_tbl_Self_Hesab_S2_PA_Sayer;
        private DataGridViewTextBoxColumn ID_tbl_Self_Hesab_S2_PA_Sayer;
        private DataGridViewTextBoxColumn ID_tbl_PA_Sayer1;
        private ToolStripMenuItem mnuPrint;
        private ToolStripMenuItem p1;
        private ToolStripMenuItem p2;
        private ToolStripMenuItem p3;
        private ToolStripMenuItem p4;
        private ToolStripComboBox toolStripComboBox2;
        private ToolStripMenuItem toolStripMenuItem9;
      
        /// <summary>
        /// Each of these class-layer objects is created by its field initializer. Initializers run
        /// before the constructor body, so all of them exist before the three arguments are stored
        /// and before InitializeComponent runs.
        /// </summary>
        ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class s1_class = new ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_S2_Class s2_class = new ClassLayer.Amaliyat_Maly_Class.tbl_S2_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_Files_S1_Class files_S1_class = new ClassLayer.Amaliyat_Maly_Class.tbl_Files_S1_Class();
        ClassLayer.Amaliyat_Paye.tbl_Sarfasl_Class sarfasl_class = new ClassLayer.Amaliyat_Paye.tbl_Sarfasl_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_PA1_Class PA_class = new ClassLayer.Amaliyat_Maly_Class.tbl_PA1_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_P_Ch1_Class P_Ch_class = new ClassLayer.Amaliyat_Maly_Class.tbl_P_Ch1_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_V_P_Ch1_Class V_P_Ch_class = new ClassLayer.Amaliyat_Maly_Class.tbl_V_P_Ch1_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_PA_H1_Class PA_H_class = new ClassLayer.Amaliyat_Maly_Class.tbl_PA_H1_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_PA_Sayer1_Class pa_Sayer_class = new ClassLayer.Amaliyat_Maly_Class.tbl_PA_Sayer1_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_Riz_PA1_Class Riz_PA_Class = new ClassLayer.Amaliyat_Maly_Class.tbl_Riz_PA1_Class();
        ClassLayer.Amaliyat_Paye.tbl_Sandog_Class sandog_class = new ClassLayer.Amaliyat_Paye.tbl_Sandog_Class();
        ClassLayer.Amaliyat_Paye.tbl_D_Ch_Class chek_class = new ClassLayer.Amaliyat_Paye.tbl_D_Ch_Class();
        ClassLayer.Amaliyat_Paye.tbl_Hesab_Class hesab_class = new ClassLayer.Amaliyat_Paye.tbl_Hesab_Class();
        ClassLayer.Amaliyat_Paye.tbl_Log_Class log_class = new ClassLayer.Amaliyat_Paye.tbl_Log_Class();
        ClassLayer.ShamsiDate tarikh_shamsi = new ClassLayer.ShamsiDate();
        ClassLayer.Hogog.tbl_Ms_Class Mosaede_Class = new ClassLayer.Hogog.tbl_Ms_Class();
        ClassLayer.Hogog.tbl_Pyk_Class PayanKar_Class = new ClassLayer.Hogog.tbl_Pyk_Class();
        ClassLayer.Hogog.tbl_Eyd_Class Eydi_Class = new ClassLayer.Hogog.tbl_Eyd_Class();
        ClassLayer.Hogog.tbl_Pardakht_Hog_Class Pardakht_Hog_Class = new ClassLayer.Hogog.tbl_Pardakht_Hog_Class();
        ClassLayer.Hogog.tbl_Bazkh_Morkhs_Class BazKh_Morkhs_Class = new ClassLayer.Hogog.tbl_Bazkh_Morkhs_Class();
        ClassLayer.Forosh_Bzy.tbl_Moh_Porsant_Class Moh_Porsant_Class = new ClassLayer.Forosh_Bzy.tbl_Moh_Porsant_Class();
        /// <summary>
        /// Each table starts with no columns and no rows, so its schema comes from whatever first
        /// fills it.
        /// </summary>
        DataTable dtSearch = new DataTable();
        DataTable dtSearch1 = new DataTable();
        DataTable dtSandog = new DataTable();
        DataTable dt_Old_S = new DataTable();
        DataTable dtRiz_PA = new DataTable();
        DataTable dt_Old_PA = new DataTable();
        DataTable dt_Old_P_CH = new DataTable();
        DataTable dt_Old_Bardasht_Az_Hesab = new DataTable();
        DataTable dtOld_Hesab = new DataTable();
        DataTable dt_Old_Sayer = new DataTable();
        DataTable dt_Old_Update = new DataTable();
        /// <summary>
        /// Unlike the tables around it, this array has no initializer and stays null until it is
        /// assigned. Indexing it earlier throws NullReferenceException.
        /// </summary>
        DataTable[] dt_Old_V_P_ch;
        DataTable dtOld_files_S1 = new DataTable();
        DataTable dtOld_Mos_Pyk_Pardakht = new DataTable();
        DataTable dt_Old_Update_Mos_Pyk_Pardakht = new DataTable();
        /// <summary>
        /// BindingList raises ListChanged when items are added, removed or replaced, so a control
        /// bound to it sees those changes without being rebound.
        /// </summary>
        BindingList<string> Lists_cmbHesab_DGHavale = new BindingList<string>();
        /// <summary>
        /// Starts as "Not_Saved". The flag is the string itself, so any check with == must match
        /// the exact spelling and case.
        /// </summary>
        private string Save_PardaKht_And_Sanad = "Not_Saved";
        /// <summary>
        /// Starts at 0, matching the long default, until some other member assigns it.
        /// </summary>
        long ID_tbl_S1_Str = 0;
        /// <summary>
        /// This field and the next one have no initializer and start as null, so reading a member
        /// on either one before assignment throws NullReferenceException.
        /// </summary>
        string Error_From_Mablagh;
        string Error_From_Karmozd;
        /// <summary>
        /// J_PA_Chek through J_PA and Tempp are doubles starting at 0. Sums of amounts in them
        /// therefore carry binary floating-point rounding; for example, 0.1 + 0.2 gives
        /// 0.30000000000000004, not 0.3.
        /// </summary>
        double J_PA_Chek = 0;
        double J_Mablag_From_S = 0;
        double J_PA_H = 0;
        double J_PA_Sayer = 0;
        double J_PA = 0;
        double Tempp = 0;
        /// <summary>
        /// Holds "Close_With_Update" at the start. As with the save flag above, only the exact
        /// string value matters to any comparison.
        /// </summary>
        string Close_This_Page_Without_Update = "Close_With_Update";
        /// <summary>
        /// Starts as an empty string rather than null, so string methods can be called on it
        /// without a null check.
        /// </summary>
        string tbl_PA_Descript_KeyDown = "";
        /// <summary>
        /// Starts null, following the usual WinForms designer pattern for a form's component
        /// container.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// The arguments map in order to ID_tbl_PA11, ID_tbl_Called_This_Page and
        /// Call_This_Page_For1, and none of them is checked. For example, new frmPardakht1(5, 0,
        /// null) sets ID_tbl_PA11 to 5 and leaves the other two at their starting values of 0 and
        /// null.
        /// </summary>
        public frmPardakht1(long ID_tbl_PA12, long ID_tbl_Called_This_Page1, string Call_This_Page_For2)
        {
            // All three assignments come before InitializeComponent, so the values are in place
            // for any code that runs during that call.
            ID_tbl_PA11 = ID_tbl_PA12;
            ID_tbl_Called_This_Page = ID_tbl_Called_This_Page1;
            Call_This_Page_For1 = Call_This_Page_For2;
            // Runs last on purpose. Moving it above the assignments would let code inside it see
            // the starting values 0, 0 and null instead of the caller's arguments.
            InitializeComponent();
        }
    }
}
