/*
 * Drives a multi-tab form. On load it resets the shared group selection and proposes the next
 * product code from the newest tbl_Kala row. It also fills the warehouse grid and the joined unit
 * table, opens the tab named by the caller string given to the constructor, and disables buttons
 * the user has no permission for. If the fiscal year is not 1, or year 1 already has a closing or
 * profit-and-loss closing voucher, the opening-balance quantity and unit-price boxes become
 * read-only and cmbAnbar is disabled. tabControl1_SelectedIndexChanged repeats the matching part
 * of this work on each tab switch, reusing dtSearch for every query and binding dtVahede_Kala,
 * filled once on load, to both the units grid and the product tab's unit combo. Both handlers
 * catch any exception, show its message and stop, so the steps after a failure never run.
 */
using System;
using System.Data;
using System.Windows.Forms;
using static ClassLayer.GlobalVars;
using ClassLayer.Factor;
using FarsiMessageBox;

namespace EvlaLix.Etelaate_Paye
{
    public partial class fmKala : Form
    {

        /// <summary>
        /// The caller tag is kept only to pick the starting tab in fmKala_Load, which runs after
        /// the constructor has finished.
        /// </summary>
        public fmKala(string ThisPage_CallFrom1)
        {
            // The tag is stored before InitializeComponent, and the field initializer's "" has
            // already run by then, so the value passed in is the one load sees.
            ThisPage_CallFrom = ThisPage_CallFrom1;
            InitializeComponent();
        }

        /// <summary>
        /// Expected values are "Anbar", "Vahed_Kala", "Group_Kala", "Kala" and "Kardex_Kala". Any
        /// other value, including "", leaves the designer's starting tab.
        /// </summary>
        private string ThisPage_CallFrom = "";

        ClassLayer.Amaliyat_Paye.G_Tee_Class group_tree_class = new ClassLayer.Amaliyat_Paye.G_Tee_Class();

        /// <summary>
        /// Runs the next-code query, both on load and on each visit to the product tab.
        /// </summary>
        ClassLayer.Factor.tbl_Kala_Class kala_class = new ClassLayer.Factor.tbl_Kala_Class();

        ClassLayer.Anbar_Gardany.tbl_Zarayeb_Class Zarayeb_class = new ClassLayer.Anbar_Gardany.tbl_Zarayeb_Class();

        ClassLayer.Factor.tbl_J_K_Class Jayeze_kala_class = new ClassLayer.Factor.tbl_J_K_Class();

        ClassLayer.Anbar_Gardany.tblVahede_Kala_Class vahedeKala_class = new ClassLayer.Anbar_Gardany.tblVahede_Kala_Class();

        ClassLayer.Factor.tbl_Anbar_Class anbar_class = new ClassLayer.Factor.tbl_Anbar_Class();

        ClassLayer.Factor.tbl_TF_Kala_Class Tedad_Fi_Kala_class = new ClassLayer.Factor.tbl_TF_Kala_Class();

        ClassLayer.Amaliyat_Paye.tbl_Log_Class log_class = new ClassLayer.Amaliyat_Paye.tbl_Log_Class();

        ClassLayer.ShamsiDate Tarikh_Shamsi = new ClassLayer.ShamsiDate();

        /// <summary>
        /// Scratch result for every query in this file. Each call replaces the reference, so the
        /// table holds only the most recent result: the code query first, then the voucher checks.
        /// </summary>
        DataTable dtSearch = new DataTable();

        DataTable dtSearch1 = new DataTable();

        private string[] Lists_cmbAnbar_Array;

        private string[] arr_Vahed;

        DataTable dtGroup_Tree = new DataTable();


        DataTable dtGroup_Tree_Sub1 = new DataTable();

        DataTable dtKala = new DataTable();

        /// <summary>
        /// Replaced in fmKala_Load by the joined unit query. The product tab binds cmbVahed_Kala to
        /// whatever table this field holds at that moment.
        /// </summary>
        DataTable dtVahede_Kala = new DataTable();

        DataTable dtVahede_Kala_Moadyan = new DataTable();

        DataTable dtVahede_Farei_For_Kala = new DataTable();

        DataTable dtSearch_Vahede_Kala = new DataTable();

        DataTable dtKala_Anbar = new DataTable();

        DataTable dtAnbar = new DataTable();

        DataTable dtAnbar_Mortabet = new DataTable();

        DataTable dtOld_Kala = new DataTable();

        string Old_NameAnabar = "";
        string Old_Name_Masol_Anabar = "";
        string Old_NameVahede_Kala = "";

        string Action_Group = "New";

        string Action_Kala = "New";
        string Action_Anbar = "New";
        string Action_VehedKala = "New";

        string Query_Where_Kala = "";

        string Report_Query_Persian_Conditions_Kala = "";

        OpenFileDialog op1 = new OpenFileDialog();

        int Old_ID_tblVahede_Kala = 0;

        long Old_ID_tbl_Zarayeb = 0;

        byte[] pic_array = null, FirstLoad_pic_Kala = null;


        System.ComponentModel.BindingList<string> Lists_cmbAnbar_DGJayeze = new System.ComponentModel.BindingList<string>();

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Control fields used by the handlers below. The shown code reads them only after the
        /// constructor has called InitializeComponent.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btnGardesh_Kala;
        private System.Windows.Forms.Button btnSave_Kala;
        private System.Windows.Forms.Button btnDel_Kala;
        private System.Windows.Forms.Button btnExport_Kala_Excel;
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox TTedad_Hadaksar_Kala;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtBarCode_Kala1;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox TName_Kala;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.Button btnDel_arm2;
        private System.Windows.Forms.PictureBox pic_Kala;
        private System.Windows.Forms.Button btnAdd_arm2;
        private DevComponents.DotNetBar.Controls.DataGridViewX DGAnbar_Mortabet;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.TabPage tabPage5;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgAnbar;
        private System.Windows.Forms.Button btnPrint_List_Anbar;
        private System.Windows.Forms.Button btnAdd_Anbar;
        private System.Windows.Forms.Button btnCancel_Anbar;
        private System.Windows.Forms.TabPage tabPage9;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgVahede_Kala;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private System.Windows.Forms.Button btnCancel_VahedKala;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.TextBox TVahede_Name;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel4;
        private System.Windows.Forms.TextBox TVahede_Asli_Name_Search;
        private System.Windows.Forms.Button btnAdd_VahedKala;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel5;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label49;
        /// <summary>
        /// fmKala_Load sets SelectedIndex to 0 on this combo. With no items, that assignment throws
        /// ArgumentOutOfRangeException, and the catch ends the load.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbSearch_Kala;
        private System.Windows.Forms.TextBox TSearch_Kala_Name;
        private System.Windows.Forms.Button btnCancel_Kala;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.ComboBox cmbTaraf_Hesab;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmRadif1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn clmSelect_Anbar;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Selected_Anbar_Pishfarz;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_Anbar1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Anbar1;
        private DevComponents.DotNetBar.Controls.DataGridViewX DGKala;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.MaskedTextBox TD_S_Kala;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox TFanni_Kala;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox TSazande_Kala;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox TMakane_Kala;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox TModel_Kala;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.MaskedTextBox TD_E_Kala;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.TextBox TDescript_Kala;
        private System.Windows.Forms.Label label11;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel6;
        private System.Windows.Forms.RadioButton rdo_Passive_Kala;
        private System.Windows.Forms.RadioButton rdo_Active_Kala;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TabPage tabPage10;
        private DevComponents.DotNetBar.Controls.DataGridViewX DGJayeze;
        private System.Windows.Forms.Button btnDel_Jayeze_Row;
        private System.Windows.Forms.Button btnAdd_Jayeze_Row;
        private System.Windows.Forms.DataGridViewTextBoxColumn T_KH_K_DGJayeze;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code_Kala_DGJayeze;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_Kala_DGJayeze;
        private System.Windows.Forms.DataGridViewTextBoxColumn T_K_ToJ_DGJayeze;
        private System.Windows.Forms.DataGridViewComboBoxColumn cmbAnbar_DGJayeze;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_KH_K_DGJayeze;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_K_ToJ_DGJayeze;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Anbar_DGJayeze;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_J_K_DGJayeze;
        /// <summary>
        /// Needs at least one item for the same reason as cmbSearch_Kala, because load selects
        /// index 0 here as well.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbTp_G_F_Kala;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.TextBox TTedad_Hadagal_Kala;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.CheckBox chkMoaf_Malyat_Avarez_Forosh;
        private System.Windows.Forms.CheckBox chkMoaf_Malyat_Avarez_Kharid;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.TextBox TMahalle_Garargiry_Kala;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.TabPage tabPage11;
        private System.Windows.Forms.TreeView treeGroup;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox TName_Group;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Button btnSave_Group;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnEdit_Group;
        private System.Windows.Forms.Button btnDel_Group;
        private System.Windows.Forms.TextBox TGroupName_Selected;
        private System.Windows.Forms.Label label81;
        private System.Windows.Forms.ListBox listGroup;
        private System.Windows.Forms.TextBox TID_tbl_G_Tee_Selected;
        private System.Windows.Forms.ComboBox cmbKala_Selected_Group;
        private System.Windows.Forms.TextBox TSelected_ID_tbl_G_Tee_Selected;
        private System.Windows.Forms.CheckBox chkForosh_Payin_Kharid_Nabashad;
        private System.Windows.Forms.CheckBox chkTakhfif_Satry_Forosh_Nadarad;
        private System.Windows.Forms.TextBox txtid_tbl_TarafHesab;
        private System.Windows.Forms.CheckBox chkAlw_To_Mnus;
        private System.Windows.Forms.TextBox txtBarCode_Kala4;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtBarCode_Kala3;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox txtBarCode_Kala2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox txtID_tbl_Sarfasl;
        private System.Windows.Forms.ComboBox cmbName_Hesab_Sarfasl;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label28;
        private DorlaRex.Cyvivan_TexBoxs txtSerach_Anbar;
        private DorlaRex.Cyvivan_TexBoxs txtName_Anbar;
        private DorlaRex.Cyvivan_TexBoxs txtCode_Hesab_Sarfasl_Moein_Anbar;
        private DorlaRex.Cyvivan_TexBoxs txtCode_Anbar;
        private DorlaRex.Cyvivan_TexBoxs txtCode_TarafHesab;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmRadif;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code_Anbar;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_Anbar;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_Hesab_Sarfasl;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code_Hesab_Sarfasl_Moein_Anbar;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_TarafHesab;
        private System.Windows.Forms.DataGridViewImageColumn clmDel;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Anbar;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_TarafHesab;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Sarfasl;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel3;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel7;
        /// <summary>
        /// TTedad_Aval_Dore and this box, together with cmbAnbar, are the controls locked when
        /// opening balances can't be edited.
        /// </summary>
        private DorlaRex.Cyvivan_TexBoxs TGimat_Fi_Aval_Dore;
        private DorlaRex.Cyvivan_TexBoxs TGimat_Kol_Aval_Dore;
        private DorlaRex.Cyvivan_TexBoxs TTedad_Aval_Dore;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.Label label78;
        private System.Windows.Forms.Label label77;
        private DorlaRex.Cyvivan_TexBoxs TDarsad_Maliyat;
        private DorlaRex.Cyvivan_TexBoxs TPrice_Kharid_Kala;
        private DorlaRex.Cyvivan_TexBoxs TPrice_Forosh_Kala;
        private DorlaRex.Cyvivan_TexBoxs TMiyangin_Price_Forosh_Kala;
        private DorlaRex.Cyvivan_TexBoxs TMiyangin_Price_Kharid_Kala;
        private DorlaRex.Cyvivan_TexBoxs TDarsad_Avarez;
        private System.Windows.Forms.Label label67;
        /// <summary>
        /// Bound on every visit to the product tab, not on load, so until that tab is shown it has
        /// no data source from this code.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbVahed_Kala;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Button btnDel_Vahed;
        private System.Windows.Forms.Button btnAdd_Vahed;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgVahed;
        private DorlaRex.Cyvivan_TexBoxs TVazn_Kala;
        private System.Windows.Forms.DataGridViewComboBoxColumn Vahede_Name1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Zarib;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Is_Fixed;
        private System.Windows.Forms.DataGridViewTextBoxColumn Dc_Zarib;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tblVahede_Kala1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Zarayeb;
        private System.Windows.Forms.Label label19;
        /// <summary>
        /// Disabled together with the opening-balance boxes whenever opening-balance entry is
        /// locked.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbAnbar;
        private System.Windows.Forms.PictureBox pic_Alarm_AvalDore;
        /// <summary>
        /// Holds the proposed or typed product code. Its ReadOnly state is set again from
        /// chkTld_Cd_Kala on load and on each product-tab visit.
        /// </summary>
        private DorlaRex.Cyvivan_TexBoxs TCode_Kala;
        private DorlaRex.Cyvivan_TexBoxs TShenase_Kala;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.ComboBox cmbVahed_Modayan;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Vahede_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn Vahede_Name_Moadyan;
        private System.Windows.Forms.DataGridViewTextBoxColumn Vahede_Code_Moadyan;
        private System.Windows.Forms.DataGridViewImageColumn clmDel1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tblVahede_Kala;
        private System.Windows.Forms.Label lblVahede_Code_Moadyan;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_Kala;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code_Kala;
        private System.Windows.Forms.DataGridViewTextBoxColumn Shenase_Kala;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Kala;
        private System.Windows.Forms.Label label44;
        private DorlaRex.Cyvivan_TexBoxs TDesc_Shenase_Kala;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.ToolStripMenuItem mnuPrint;
        private System.Windows.Forms.ToolStripMenuItem p1;
        private System.Windows.Forms.ToolStripMenuItem p2;
        private System.Windows.Forms.ToolStripMenuItem p3;
        private System.Windows.Forms.ToolStripMenuItem p4;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBox2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem9;
        private System.Windows.Forms.ToolStripMenuItem p5;
        private System.Windows.Forms.ToolStripMenuItem p6;
        private System.Windows.Forms.ToolStripMenuItem p7;
        private System.Windows.Forms.ToolStripMenuItem p8;
        private System.Windows.Forms.ToolStripMenuItem p9;
        private System.Windows.Forms.ToolStripMenuItem p10;
        private System.Windows.Forms.Button btnBarCode_Kala4;
        private System.Windows.Forms.Button btnBarCode_Kala2;
        private System.Windows.Forms.Button btnBarCode_Kala3;
        private System.Windows.Forms.Button btnBarCode_Kala1;
        private System.Windows.Forms.ToolStripMenuItem p11;
        private System.Windows.Forms.ToolStripMenuItem p22;
        private System.Windows.Forms.ToolStripMenuItem p33;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem p77;
        private System.Windows.Forms.ToolStripMenuItem p777;
        private System.Windows.Forms.ToolStripMenuItem p111;
        private System.Windows.Forms.ToolStripMenuItem p1111;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;

        /// <summary>
        /// The steps run in a fixed order inside one try block, so an exception in an early step
        /// skips every later one, including the permission checks and the opening-balance lock.
        /// </summary>
        private void fmKala_Load(object sender, EventArgs e)
        {

            try
            {
                // Resets the shared group selection, so a group chosen on an earlier visit to this
                // form is not carried over.
                Global_ID_tbl_G_Tee = 0;
                // Paired with the zero ID above. Both are static globals that outlive this form,
                // so other forms reading them also see the reset.
                Global_Ful_Bach_Nam = "<--انتخاب نشده-->";

                // When the setting chkTld_Cd_Kala is off, the user types the code and the box
                // starts empty; when it is on, the box is read-only and the code is proposed here.
                // The setting must hold "True" or "False", or Convert.ToBoolean throws.
                if (!Convert.ToBoolean(dtSettings.Rows[0]["chkTld_Cd_Kala"].ToString()))
                {
                    TCode_Kala.ReadOnly = false;
                    TCode_Kala.Text = "";
                }
                else
                {
                    // The proposed code is the last inserted row's code plus one, taken by highest
                    // ID_tbl_Kala rather than by largest code, so a manually entered or edited
                    // code on the newest row sets the next value. Example: if the newest row has
                    // code 457, the box shows 458.
                    TCode_Kala.ReadOnly = true;

                    // The result replaces dtSearch, and only its Last_Code_Kala column is read.
                    // long.Parse accepts surrounding spaces and leading zeros: a newest code of
                    // "007" gives "8", and " 12 " gives "13".
                    dtSearch = kala_class.select("select top(1)Code_Kala as Last_Code_Kala from tbl_Kala order by ID_tbl_Kala desc");

                    // An empty table or an empty code on the newest row restarts numbering at 100.
                    // Any non-numeric code on the newest row makes long.Parse throw, and the
                    // message is shown by the catch below.
                    if (dtSearch.Rows.Count <= 0 || dtSearch.Rows[0]["Last_Code_Kala"].ToString() == "")
                        TCode_Kala.Text = "100";
                    else
                        TCode_Kala.Text = (long.Parse(dtSearch.Rows[0]["Last_Code_Kala"].ToString()) + 1).ToString();

                }

                // Runs only if the code proposal above did not throw. A non-numeric newest code
                // therefore leaves the group tree, grids and permissions unloaded.
                Load_Group_Tree();

                // Selects the first search option, so the search combo never starts blank.
                cmbSearch_Kala.SelectedIndex = 0;
                cmbTp_G_F_Kala.SelectedIndex = 0;

                // Columns are defined in the designer and bound by DataPropertyName, so
                // auto-generation is turned off before any data source is set.
                DGKala.AutoGenerateColumns = false;

                dgAnbar.AutoGenerateColumns = false;

                // The same loader runs again each time the first tab is selected, so this first
                // fill is also repeated when that tab is chosen later.
                Load_Dg_Anbar();


                dgVahede_Kala.AutoGenerateColumns = false;

                // The inner join keeps only units that are linked to a tax-system unit. The same
                // table later feeds cmbVahed_Kala on the product tab, so a unit without such a
                // link never appears there.
                dtVahede_Kala = vahedeKala_class.select("select tblVahede_Kala.*,Vahede_Name_Moadyan,Vahede_Code_Moadyan\r\n                                                         from tblVahede_Kala\r\n                                                         inner join tblVahede_Kala_Moadyan on tblVahede_Kala.ID_tblVahede_Kala_Moadyan=tblVahede_Kala_Moadyan.ID_tblVahede_Kala_Moadyan");

                // The grid and, later, cmbVahed_Kala share this instance, so rows added to it show
                // in both without another query.
                dgVahede_Kala.DataSource = dtVahede_Kala;

                // Runs after the units grid is bound. An exception in the unit query above skips
                // it.
                Load_Cmb_VahedKala_Moadyan();



                // The caller's name picks the starting tab, and any other value leaves the
                // designer's default tab. Changing the order of the tabs must be matched here and
                // in tabControl1_SelectedIndexChanged, which use the same indexes.
                if (ThisPage_CallFrom == "Anbar")
                    tabControl1.SelectedIndex = 0;
                else if (ThisPage_CallFrom == "Vahed_Kala")
                    tabControl1.SelectedIndex = 1;
                else if (ThisPage_CallFrom == "Group_Kala")
                    tabControl1.SelectedIndex = 2;
                else if (ThisPage_CallFrom == "Kala")
                    tabControl1.SelectedIndex = 3;
                else if (ThisPage_CallFrom == "Kardex_Kala")
                    tabControl1.SelectedIndex = 4;

                // A null permission row means the user lacks that permission. Permission checks
                // only ever disable buttons and never enable them, so a button disabled in the
                // designer stays disabled.
                DataRow dr = userr_class.GetUserPermission("itmAnbar_Save_Edit");

                // dr is reused for every lookup below. Only a null result matters, never the row's
                // contents.
                if (dr == null)
                    btnAdd_Anbar.Enabled = false;

                dr = userr_class.GetUserPermission("itmAnbar_Print");

                // The print permission is checked separately from save and edit, so a user may be
                // able to print the warehouse list without being able to add to it.
                if (dr == null)
                    btnPrint_List_Anbar.Enabled = false;

                dr = userr_class.GetUserPermission("itmVahede_Save_Edit");

                if (dr == null)
                    btnAdd_VahedKala.Enabled = false;

                dr = userr_class.GetUserPermission("itmGroup_Save_Edit");

                // One permission controls both group buttons, so a user can't be given edit rights
                // without save rights, or the reverse.
                if (dr == null)
                {
                    btnSave_Group.Enabled = false;
                    btnEdit_Group.Enabled = false;
                }



                dr = userr_class.GetUserPermission("itmKala_Save_Edit");

                if (dr == null)
                    btnSave_Kala.Enabled = false;

                dr = userr_class.GetUserPermission("itmKardex_Kala");

                // Disables only the button. The "Kardex_Kala" caller tag still opens tab 4
                // whatever this permission is.
                if (dr == null)
                    btnGardesh_Kala.Enabled = false;

                // The unit-conversion button depends on the chkVahedPro subsystem being present,
                // not on a user permission.
                dr = userr_class.GetSubSystems("chkVahedPro");
                // GetSubSystems is checked like a permission, where null means the subsystem row
                // is absent.
                if(dr == null)
                {
                    btnAdd_Vahed.Enabled = false;
                }

                //------------- Check Baste Dore Maly

                if (Global_ID_tbl_SalMaly != 1)
                {

                    // Every year ID other than 1 locks the opening-balance controls without any
                    // voucher query. For example, year 2 goes straight to this branch.
                    TTedad_Aval_Dore.ReadOnly = true;

                    TGimat_Fi_Aval_Dore.ReadOnly = true;

                    cmbAnbar.Enabled = false;

                }
                else
                {

                    // In year 1, an existing closing voucher (type Ekhtetamye) means the year has
                    // been closed, so opening-balance entry is locked.
                    dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1",
                                          0, Global_ID_tbl_SalMaly,
                                          "AND(Type_ES1=N'Ekhtetamye')", "fmKala");

                    // Any number of matching vouchers, even one, counts as closed.
                    if (dtSearch.Rows.Count > 0)
                    {
                        TTedad_Aval_Dore.ReadOnly = true;

                        TGimat_Fi_Aval_Dore.ReadOnly = true;

                        cmbAnbar.Enabled = false;

                        // This return skips only the second check below; everything else in the
                        // load has already run by this point.
                        return;

                    }

                    // A voucher closing the profit and loss accounts also locks opening-balance
                    // entry, even when no closing voucher exists yet.
                    dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1",
                                                   0, Global_ID_tbl_SalMaly,
                                                   "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "fmKala");

                    // This check runs only when no closing voucher was found above, so both
                    // queries run only in a year that is still open.
                    if (dtSearch.Rows.Count > 0)
                    {
                        TTedad_Aval_Dore.ReadOnly = true;

                        TGimat_Fi_Aval_Dore.ReadOnly = true;

                        cmbAnbar.Enabled = false;

                        // Ends the load at its last step, so it works the same as falling through
                        // to the end of the method.
                        return;
                    }




                }

            }
            catch (Exception exp1)
            {
                // Any failure during load is only shown to the user, and the form still opens with
                // whatever steps finished before the error.
                FarsiMessageBox.MsgBox.ShowMessage(0, exp1.Message,
                  "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                // The catch is the method's last statement, so this return only marks the end of
                // the error path.
                return;
            }


        }



        /// <summary>
        /// Each time a tab is shown, its data is reloaded and its permissions are applied again, so
        /// changes made on another tab, such as new warehouses or units, show up here.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every branch runs inside this one try block, so an exception in one tab's reload
            // skips the rest of that branch and is only shown to the user.
            try
            {
                // Indexes above 3, such as tab 4 chosen for "Kardex_Kala", match no branch, so the
                // handler does nothing for them.
                if (tabControl1.SelectedIndex == 0) // Anbar
                {

                    // Reloads the warehouse grid on every visit, so warehouses added elsewhere
                    // appear.
                    Load_Dg_Anbar();


                    DataRow dr = userr_class.GetUserPermission("itmAnbar_Save_Edit");

                    if (dr == null)
                        btnAdd_Anbar.Enabled = false;

                    // Like the other checks here, a granted permission does not re-enable a button
                    // already disabled, so a disable lasts for the life of the form.
                    dr = userr_class.GetUserPermission("itmAnbar_Print");

                    if (dr == null)
                        btnPrint_List_Anbar.Enabled = false;


                    // Focus is set after the reload, so the cursor lands in the name box of the
                    // tab now shown.
                    txtName_Anbar.Focus();

                }
                else if (tabControl1.SelectedIndex == 1) // Vahed_Kala
                {
                    // Only the text boxes are cleared here. dtVahede_Kala is not queried again, so
                    // the units grid keeps the table filled on load.
                    Clear_VahedeKala_TextBoxes();

                    DataRow dr = userr_class.GetUserPermission("itmVahede_Save_Edit");

                    // Repeats the check from load, so this branch changes nothing unless load
                    // stopped before its permission checks.
                    if (dr == null)
                        btnAdd_VahedKala.Enabled = false;

                    TVahede_Name.Focus();

                }
                else if (tabControl1.SelectedIndex == 2) // Group_Kala
                {

                    // Group tab visits only reapply permissions. The group tree keeps what
                    // Load_Group_Tree loaded in fmKala_Load.
                    DataRow dr = userr_class.GetUserPermission("itmGroup_Save_Edit");

                    if (dr == null)
                    {
                        btnSave_Group.Enabled = false;
                        btnEdit_Group.Enabled = false;
                    }


                }
                else if (tabControl1.SelectedIndex == 3) // Kala
                {

                    // This repeats the code proposal from load, so after a product is saved the
                    // next code reflects the newest row.
                    if (!Convert.ToBoolean(dtSettings.Rows[0]["chkTld_Cd_Kala"].ToString()))
                    {
                        TCode_Kala.ReadOnly = false;
                        TCode_Kala.Text = "";
                    }
                    else
                    {
                        TCode_Kala.ReadOnly = true;

                        // The same newest-row query as in load, run again on each visit so that a
                        // product saved since then advances the proposed code.
                        dtSearch = kala_class.select("select top(1)Code_Kala as Last_Code_Kala from tbl_Kala order by ID_tbl_Kala desc");

                        // As in load, an empty table or empty newest code gives "100", and a
                        // non-numeric code throws into the catch below before the product list is
                        // loaded.
                        if (dtSearch.Rows.Count <= 0 || dtSearch.Rows[0]["Last_Code_Kala"].ToString() == "")
                            TCode_Kala.Text = "100";
                        else
                            TCode_Kala.Text = (long.Parse(dtSearch.Rows[0]["Last_Code_Kala"].ToString()) + 1).ToString();

                    }

                    // Runs after the code proposal, so a parse failure above leaves the product
                    // list as it was.
                    Load_Kala_List();

                    // Both prices are reset to "0" on every visit, so values typed before leaving
                    // the tab are replaced.
                    TPrice_Kharid_Kala.Text = "0";
                    TPrice_Forosh_Kala.Text = "0";


                    // cmbVahed_Kala shares the same DataTable as dgVahede_Kala, so units added on
                    // the units tab appear here without another query.
                    cmbVahed_Kala.DataSource = dtVahede_Kala;
                    // These member names must match columns of dtVahede_Kala, which come from
                    // tblVahede_Kala.* in the load query.
                    cmbVahed_Kala.DisplayMember = "Vahede_Name";
                    cmbVahed_Kala.ValueMember = "ID_tblVahede_Kala";

                    // Loaded after the unit combo is bound, and only on visits to this tab.
                    Load_Anbar_Mortabet();

                    // Focus goes to the group combo, which is the first field to fill for a new
                    // product.
                    cmbKala_Selected_Group.Focus();

                    // The product save and history buttons are checked again on every visit,
                    // matching the checks in load.
                    DataRow dr = userr_class.GetUserPermission("itmKala_Save_Edit");

                    if (dr == null)
                        btnSave_Kala.Enabled = false;

                    dr = userr_class.GetUserPermission("itmKardex_Kala");

                    if (dr == null)
                        btnGardesh_Kala.Enabled = false;


                    //------------- Check Baste Dore Maly

                    if (Global_ID_tbl_SalMaly != 1)
                    {

                        // The year-1 test repeats here because the closing vouchers may have been
                        // issued while the form was open. A later year needs no query.
                        TTedad_Aval_Dore.ReadOnly = true;

                        TGimat_Fi_Aval_Dore.ReadOnly = true;

                        cmbAnbar.Enabled = false;

                    }
                    else
                    {

                        dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1",
                                              0, Global_ID_tbl_SalMaly,
                                              "AND(Type_ES1=N'Ekhtetamye')", "fmKala");

                        // A closing voucher alone is enough to lock the fields, and the return
                        // skips the profit-and-loss query.
                        if (dtSearch.Rows.Count > 0)
                        {
                            TTedad_Aval_Dore.ReadOnly = true;

                            TGimat_Fi_Aval_Dore.ReadOnly = true;

                            cmbAnbar.Enabled = false;

                            // Leaving here also skips nothing else, because the voucher checks are
                            // the branch's final step.
                            return;

                        }

                        // Runs only when no closing voucher exists, so each visit in an open year
                        // issues both voucher queries.
                        dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1",
                                                       0, Global_ID_tbl_SalMaly,
                                                       "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "fmKala");

                        if (dtSearch.Rows.Count > 0)
                        {
                            TTedad_Aval_Dore.ReadOnly = true;

                            TGimat_Fi_Aval_Dore.ReadOnly = true;

                            cmbAnbar.Enabled = false;

                            // As in load, this return is at the end of the branch and has no
                            // effect beyond ending the handler.
                            return;
                        }




                    }

                }

            }
            catch (Exception exp1)
            {
                // The same message box as in load. The tab stays selected, with whatever steps
                // finished before the error.
                FarsiMessageBox.MsgBox.ShowMessage(0, exp1.Message,
                  "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                // The catch ends the method anyway, so this return only marks the end of the error
                // path.
                return;
            }



        }

    }
}
