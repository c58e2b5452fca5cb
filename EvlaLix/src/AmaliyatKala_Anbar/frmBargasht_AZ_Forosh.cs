/*
 * Declares the fields behind the frmBargasht_AZ_Forosh form: the controls it shows and ten double
 * or string arrays. The controls come from WinForms, DevComponents DotNetBar and DorlaRex's
 * Cyvivan_TexBoxs, and each grid's columns are also kept as their own fields, so code can reach a
 * column without looking it up by name. The grids include DgFactor, DGSearch, DGDarAmad, DGHazine,
 * dgHaml_Barname, dataGridViewX1 and the four dgBah grids. No field has an initializer, so every
 * control, column and array reference is null until other code of the class assigns it.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DorlaRex;
using System.Windows.Forms;
using TabControl = DevComponents.DotNetBar.TabControl;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmBargasht_AZ_Forosh : Form
    {
        /// <summary>
        /// Fields with no access modifier are private, as for the explicitly private ones. This is
        /// a double[] despite the Str in its name. Like the other arrays, it stays null until
        /// allocated, and indexing it before that throws NullReferenceException.
        /// </summary>
        double[] Tedad_Radif_Str;
        /// <summary>
        /// A string array, null until allocated. Its length is not tied to any other array or grid
        /// here, so code that indexes it beside another array must size both to match.
        /// </summary>
        string[] arr_Vahed;
        /// <summary>
        /// The eight Old_ arrays are all double[] and start null. Their names echo grid column
        /// fields: the two Takhfif_Radif ones match DgFactor columns, the three DarAmad ones match
        /// DGDarAmad columns, and the last three match DGHazine columns. Nothing in the
        /// declarations enforces any length or order between them and those grids.
        /// </summary>
        private double[] Old_Takhfif_Radif_Megdar_Kala;
        private double[] Old_Takhfif_Radif_Darsad_Kala;
        private double[] Old_Mbg_DarAmad;
        private double[] Old_Darsad_Maliyat_DarAmad;
        private double[] Old_Mbg_Maliyat_DarAmad;
        private double[] Old_M_Haz_F;
        private double[] Old_D_Maliyat_Radif;
        private double[] Old_M_Maliyat_Radif;
        /// <summary>
        /// With the default TextMaskFormat, MaskedTextBox.Text includes the mask's literal
        /// characters. Code that parses the date therefore has to expect those literals, or switch
        /// the format before reading.
        /// </summary>
        private MaskedTextBox txtDate_Factor;
        /// <summary>
        /// For a ComboBox, SelectedValue is meaningful only when DataSource and ValueMember are
        /// set. Otherwise reading it yields null.
        /// </summary>
        private ComboBox cmbTarafHesab_Factor;
        private Label label15;
        private PictureBox pictureDel;
        private Label label3;
        private Label label2;
        private Label label6;
        /// <summary>
        /// DataGridViewX derives from the WinForms DataGridView, so the standard Rows, Columns and
        /// cell events apply. Its column fields are declared further down, from clmRadif through
        /// Mogayese_Shode_Ast.
        /// </summary>
        private DataGridViewX DgFactor;
        private Label label5;
        private CheckBox chkSave_TarafHesab;
        /// <summary>
        /// The ID is held as TextBox text, so any numeric use has to parse the string. Parsing an
        /// empty box fails, so code should check for emptiness first.
        /// </summary>
        private TextBox txtID_tbl_TarafHesab;
        /// <summary>
        /// A single ToolTip component can serve many controls through SetToolTip. This one field is
        /// enough for the whole form.
        /// </summary>
        private ToolTip toolTip1;
        private Label label4;
        private Panel panel3;
        private Button button8;
        private Button btnSave_Nesye;
        private Button btnDetail_TarafHesab;
        private Button btnBack;
        private Label label10;
        private Label label23;
        private Button btnPeyvast;
        private Button btnKardeks;
        private Button btnNew;
        private Label LState;
        private Label label24;
        private TextBox txtDate_Create;
        private Label label28;
        private Label label29;
        private Label label30;
        private TextBox txtUsername;
        private Label label16;
        private ComboBox cmbNumber_Factor;
        private GroupPanel groupPanel1;
        private Button btnAdd;
        private Label LblMain_Group;
        private LabelX labelX1;
        private CheckBox chkFactor_Controled;
        /// <summary>
        /// GroupPanel is a DotNetBar container. Controls placed in it move and hide with it.
        /// </summary>
        private GroupPanel groupPanel2;
        private TextBox TCount_Kol_Mablagh2;
        private TextBox TBagimande;
        private Label label20;
        private TextBox TCount_Kol_Mablagh3;
        private Label label32;
        private TextBox txtHazine_Factor;
        private Label label11;
        private Label label26;
        private Button btnGest;
        private Button btnView_Sanad;
        private Button btnPardakht;
        private Button btnNagd;
        private TextBox TMablagh_Avarez;
        private TextBox TMablagh_Maliyat;
        private TextBox txtKala_Selected_Group;
        private Button btnSelect_GroupKala;
        private TextBox txtSelected_ID_tbl_G_Tee_Selected;
        private DataGridViewX DGSearch;
        private Button btnClean_Refresh_Search_Kala;
        private Label label18;
        private TextBoxX txtDev_Code_TarafHesab;
        private TextBoxX txtDev_Group_TarafHesab;
        /// <summary>
        /// RadioButtons that share a parent container are kept mutually exclusive by WinForms, so
        /// at most one of this pair is checked. If they sit in different containers, both can be
        /// checked.
        /// </summary>
        private RadioButton rdoBargasht_Forosh_Khareji;
        private RadioButton rdoBargasht_Forosh_Dakheli;
        private Label label31;
        private Label label33;
        private Label label12;
        private Label label25;
        private TextBox txtMablagh_Koll;
        private Label label8;
        private Label label21;
        private Label label38;
        private Label label36;
        private Label label22;
        private Label label35;
        private Label label37;
        private TextBox txtJam_Takhfifat;
        /// <summary>
        /// A plain TextBox, unlike the Cyvivan_TexBoxs fields. Its Text is an unvalidated string.
        /// </summary>
        private TextBox txtTedad_Sofaresh;
        private Label label39;
        private Label label13;
        private TextBox T1;
        private TextBox T4;
        private Label L4;
        private TextBox T3;
        private Label L3;
        private TextBox T2;
        private Label L2;
        private TextBox T7;
        private Label L7;
        private TextBox T6;
        private Label L6;
        private TextBox T5;
        private Label L5;
        /// <summary>
        /// Cyvivan_TexBoxs is a custom text box from DorlaRex. Its members may differ from
        /// TextBox, so check that type before swapping one for the other.
        /// </summary>
        private Cyvivan_TexBoxs txtTakhfif_Nagdi_Darsad_Factor;
        private Cyvivan_TexBoxs txtTakhfif_Radif_Megdar_Kala;
        private Cyvivan_TexBoxs txtTakhfif_Radif_Darsad_Kala;
        private Cyvivan_TexBoxs txtAvarez;
        private Cyvivan_TexBoxs txtMaliyat;
        private Cyvivan_TexBoxs txtKol_Tedad_Asli;
        private Cyvivan_TexBoxs txtSearch;
        private Cyvivan_TexBoxs txtDesc_Factor;
        private Cyvivan_TexBoxs txtAtf_Sanad;
        private Cyvivan_TexBoxs txtShomare_Rasid_Anbar;
        private Cyvivan_TexBoxs txtShomare_Sofaresh;
        private Cyvivan_TexBoxs txtTakhfif_Nagdi_Megdar_Factor;
        private Cyvivan_TexBoxs txtMablagh_Khales_Radif;
        private Cyvivan_TexBoxs txtKol_Tedad_Farei;
        private Label label14;
        private DataGridViewTextBoxColumn Name_Kala_DGSearch;
        private DataGridViewTextBoxColumn Code_Kala_DGSearch;
        private DataGridViewTextBoxColumn ID_tbl_Kala_DGSearch;
        private ToolStripMenuItem mnuPrint;
        private ToolStripMenuItem p1;
        private ToolStripMenuItem p2;
        private ToolStripMenuItem p3;
        private ToolStripMenuItem p4;
        private ToolStripMenuItem p5;
        private ToolStripMenuItem p6;
        private ToolStripMenuItem p7;
        private ToolStripComboBox toolStripComboBox2;
        private ToolStripMenuItem toolStripMenuItem9;
        private ToolStripMenuItem p8;
        /// <summary>
        /// Through the alias above, this is the DotNetBar TabControl. Each TabItem field is matched
        /// by a TabControlPanel field with the same number: 1, 3 and 4.
        /// </summary>
        private TabControl tabControl2;
        private TabControlPanel tabControlPanel1;
        private TabItem tabItem1;
        /// <summary>
        /// This and the similar txt-prefixed fields declared as Label cannot take user input. Their
        /// Text changes only when code sets it, so they work as read-only displays of values
        /// computed elsewhere.
        /// </summary>
        private Label txtMbg_Bahaye_DarAmad_Barname;
        private Label txtMbg_Maliyat_Bahaye_DarAmad_Barname;
        private Label label66;
        private Label label68;
        /// <summary>
        /// A RichTextBox exposes both Text and Rtf. Reading Text gives the plain characters without
        /// formatting.
        /// </summary>
        private RichTextBox txtDc_Barname;
        /// <summary>
        /// Its columns, dataGridViewTextBoxColumn23 to 33 plus two check box columns, give the same
        /// eleven-text-plus-two-check shape as each dgBah grid's column set.
        /// </summary>
        private DataGridViewX dataGridViewX1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn23;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn24;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn25;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn26;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn27;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn28;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn29;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn30;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn31;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn32;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn33;
        /// <summary>
        /// A check box cell's value is committed only when the cell leaves edit mode, unless
        /// CommitEdit is called. Code reading the value right after a click can still see the old
        /// state.
        /// </summary>
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn2;
        private Button button2;
        private Button button1;
        /// <summary>
        /// The txtVz_ boxes have names matching the Vz_ columns of dgHaml_Barname, as the other
        /// Barname inputs match its columns. The declarations alone do not copy values between
        /// them.
        /// </summary>
        private Cyvivan_TexBoxs txtVz_MgK;
        private Label label65;
        private Cyvivan_TexBoxs txtVz_DsK;
        private Label label63;
        private Cyvivan_TexBoxs txtVz_Tozin;
        private Label label62;
        private Cyvivan_TexBoxs txtVz_Por;
        private Label label44;
        private Cyvivan_TexBoxs txtVz_Khali;
        private Label label45;
        /// <summary>
        /// The columns of this grid run from Nam_Comp_Barbari to ID_tbl_Barname, nineteen in all.
        /// Three of them are ID columns that sit beside the visible name columns.
        /// </summary>
        private DataGridViewX dgHaml_Barname;
        private Button btnPrint_Haml_Barname;
        private ComboBox cmbtbl_Comp_Barbari;
        private Button btnNew_Haml_Barname;
        private Label label46;
        private Label label47;
        private Label label64;
        private Label label49;
        private Label label53;
        private Label label56;
        private Label label61;
        private Label label57;
        private Label label60;
        private Label label58;
        private Label label59;
        private Label label72;
        private Label label73;
        private Label label74;
        private Cyvivan_TexBoxs txtVz_Khales;
        private Label label76;
        /// <summary>
        /// DateTimePicker.Value is a DateTime that always has a value. Unlike the masked text
        /// boxes, it cannot be empty.
        /// </summary>
        private DateTimePicker timPicker_Tm_Barname;
        private Button btnDel_Haml_Barname;
        private Button btnAdd_Haml_Barname;
        private Label label77;
        private ComboBox cmbtbl_Khod;
        /// <summary>
        /// This is a second MaskedTextBox date field, so the same literal-character rule for Text
        /// applies here as for txtDate_Factor.
        /// </summary>
        private MaskedTextBox txtDt_Barname;
        private Cyvivan_TexBoxs txtN_Barname;
        private Cyvivan_TexBoxs txtNam_Taraf_Barname;
        private Cyvivan_TexBoxs txtNationalid_Taraf_Barname;
        private Cyvivan_TexBoxs txtAddress_Taraf_Barname;
        private Cyvivan_TexBoxs txtTell_Taraf_Barname;
        private TabControlPanel tabControlPanel3;
        private TabItem tabItem3;
        /// <summary>
        /// Declared as a Label despite the T prefix, so its Text is set only by code.
        /// </summary>
        private Label TMablagh_Takhfif_RadifHaye_KalaHa;
        private Label label70;
        private DataGridViewX dgBahSayer;
        /// <summary>
        /// Each of the four dgBah grids gets the same thirteen column fields, told apart only by
        /// their suffix: eleven text columns and two check box columns.
        /// </summary>
        private DataGridViewTextBoxColumn Cd_Moen_dgBahSayer;
        private DataGridViewTextBoxColumn Nam_Moen_dgBahSayer;
        private DataGridViewTextBoxColumn Cd_Tafsl_dgBahSayer;
        private DataGridViewTextBoxColumn Nam_Tafsl_dgBahSayer;
        private DataGridViewTextBoxColumn Name_tbl_Hesab_dgBahSayer;
        private DataGridViewTextBoxColumn ID_tbl_Hesab_dgBahSayer;
        private DataGridViewTextBoxColumn Mbg_dgBahSayer;
        private DataGridViewTextBoxColumn Mbg_Maliyat_dgBahSayer;
        private DataGridViewTextBoxColumn Darsad_Maliyat_dgBahSayer;
        private DataGridViewTextBoxColumn Name_TarafHesab_dgBahSayer;
        private DataGridViewTextBoxColumn ID_tbl_TarafHesab_dgBahSayer;
        private DataGridViewCheckBoxColumn P_User_dgBahSayer;
        private DataGridViewCheckBoxColumn P_Sh_dgBahSayer;
        private Label label54;
        private DataGridViewX dgBahBascol;
        private DataGridViewTextBoxColumn Cd_Moen_dgBahBascol;
        private DataGridViewTextBoxColumn Nam_Moen_dgBahBascol;
        private DataGridViewTextBoxColumn Cd_Tafsl_dgBahBascol;
        private DataGridViewTextBoxColumn Nam_Tafsl_dgBahBascol;
        private DataGridViewTextBoxColumn Name_tbl_Hesab_dgBahBascol;
        private DataGridViewTextBoxColumn ID_tbl_Hesab_dgBahBascol;
        private DataGridViewTextBoxColumn Mbg_dgBahBascol;
        private DataGridViewTextBoxColumn Mbg_Maliyat_dgBahBascol;
        private DataGridViewTextBoxColumn Darsad_Maliyat_dgBahBascol;
        private DataGridViewTextBoxColumn Name_TarafHesab_dgBahBascol;
        private DataGridViewTextBoxColumn ID_tbl_TarafHesab_dgBahBascol;
        private DataGridViewCheckBoxColumn P_User_dgBahBascol;
        private DataGridViewCheckBoxColumn P_Sh_dgBahBascol;
        private Label label52;
        private DataGridViewX dgBahBim;
        private DataGridViewTextBoxColumn Cd_Moen_dgBahBim;
        private DataGridViewTextBoxColumn Nam_Moen_dgBahBim;
        private DataGridViewTextBoxColumn Cd_Tafsl_dgBahBim;
        private DataGridViewTextBoxColumn Nam_Tafsl_dgBahBim;
        private DataGridViewTextBoxColumn Name_tbl_Hesab_dgBahBim;
        private DataGridViewTextBoxColumn ID_tbl_Hesab_dgBahBim;
        private DataGridViewTextBoxColumn Mbg_dgBahBim;
        private DataGridViewTextBoxColumn Mbg_Maliyat_dgBahBim;
        private DataGridViewTextBoxColumn Darsad_Maliyat_dgBahBim;
        private DataGridViewTextBoxColumn Name_TarafHesab_dgBahBim;
        private DataGridViewTextBoxColumn ID_tbl_TarafHesab_dgBahBim;
        private DataGridViewCheckBoxColumn P_User_dgBahBim;
        private DataGridViewCheckBoxColumn P_Sh_dgBahBim;
        private Label label50;
        private DataGridViewX dgBahKeraye;
        private DataGridViewTextBoxColumn Cd_Moen_dgBahKeraye;
        private DataGridViewTextBoxColumn Nam_Moen_dgBahKeraye;
        private DataGridViewTextBoxColumn Cd_Tafsl_dgBahKeraye;
        private DataGridViewTextBoxColumn Nam_Tafsl_dgBahKeraye;
        private DataGridViewTextBoxColumn Name_tbl_Hesab_dgBahKeraye;
        private DataGridViewTextBoxColumn ID_tbl_Hesab_dgBahKeraye;
        private DataGridViewTextBoxColumn Mbg_dgBahKeraye;
        private DataGridViewTextBoxColumn Mbg_Maliyat_dgBahKeraye;
        private DataGridViewTextBoxColumn Darsad_Maliyat_dgBahKeraye;
        private DataGridViewTextBoxColumn Name_TarafHesab_dgBahKeraye;
        private DataGridViewTextBoxColumn ID_tbl_TarafHesab_dgBahKeraye;
        private DataGridViewCheckBoxColumn P_User_dgBahKeraye;
        private DataGridViewCheckBoxColumn P_Sh_dgBahKeraye;
        private ToolStripMenuItem p9;
        private ToolStripMenuItem p10;
        private DataGridViewTextBoxColumn Nam_Comp_Barbari;
        private DataGridViewTextBoxColumn Nm_Khod;
        private DataGridViewTextBoxColumn N_Barname;
        private DataGridViewTextBoxColumn Dt_Barname;
        private DataGridViewTextBoxColumn Tm_Barname;
        private DataGridViewTextBoxColumn Dc_Barname;
        private DataGridViewTextBoxColumn Nam_Taraf_Barname;
        private DataGridViewTextBoxColumn Nationalid_Taraf_Barname;
        private DataGridViewTextBoxColumn Tell_Taraf_Barname;
        private DataGridViewTextBoxColumn Address_Taraf_Barname;
        private DataGridViewTextBoxColumn Vz_Khali;
        private DataGridViewTextBoxColumn Vz_Por;
        private DataGridViewTextBoxColumn Vz_Tozin;
        private DataGridViewTextBoxColumn Vz_DsK;
        private DataGridViewTextBoxColumn Vz_MgK;
        private DataGridViewTextBoxColumn Vz_Khales;
        private DataGridViewTextBoxColumn ID_tbl_Comp_Barbari;
        private DataGridViewTextBoxColumn ID_tbl_Khod;
        private DataGridViewTextBoxColumn ID_tbl_Barname;
        /// <summary>
        /// A second set of thirteen-column fields for Keraye, Bim, Bascol and Sayer repeats the
        /// dgBah names without the dg infix. The names alone do not show which grid each set
        /// belongs to.
        /// </summary>
        private DataGridViewTextBoxColumn Cd_Moen_BahKeraye;
        private DataGridViewTextBoxColumn Nam_Moen_BahKeraye;
        private DataGridViewTextBoxColumn Cd_Tafsl_BahKeraye;
        private DataGridViewTextBoxColumn Nam_Tafsl_BahKeraye;
        private DataGridViewTextBoxColumn Name_tbl_Hesab_BahKeraye;
        private DataGridViewTextBoxColumn ID_tbl_Hesab_BahKeraye;
        private DataGridViewTextBoxColumn Mbg_BahKeraye;
        private DataGridViewTextBoxColumn Mbg_Maliyat_BahKeraye;
        private DataGridViewTextBoxColumn Darsad_Maliyat_BahKeraye;
        private DataGridViewTextBoxColumn Name_TarafHesab_BahKeraye;
        private DataGridViewTextBoxColumn ID_tbl_TarafHesab_BahKeraye;
        private DataGridViewCheckBoxColumn P_User_BahKeraye;
        private DataGridViewCheckBoxColumn P_Sh_BahKeraye;
        private DataGridViewTextBoxColumn Cd_Moen_BahBim;
        private DataGridViewTextBoxColumn Nam_Moen_BahBim;
        private DataGridViewTextBoxColumn Cd_Tafsl_BahBim;
        private DataGridViewTextBoxColumn Nam_Tafsl_BahBim;
        private DataGridViewTextBoxColumn Name_tbl_Hesab_BahBim;
        private DataGridViewTextBoxColumn ID_tbl_Hesab_BahBim;
        private DataGridViewTextBoxColumn Mbg_BahBim;
        private DataGridViewTextBoxColumn Mbg_Maliyat_BahBim;
        private DataGridViewTextBoxColumn Darsad_Maliyat_BahBim;
        private DataGridViewTextBoxColumn Name_TarafHesab_BahBim;
        private DataGridViewTextBoxColumn ID_tbl_TarafHesab_BahBim;
        private DataGridViewCheckBoxColumn P_User_BahBim;
        private DataGridViewCheckBoxColumn P_Sh_BahBim;
        private DataGridViewTextBoxColumn Cd_Moen_BahBascol;
        private DataGridViewTextBoxColumn Nam_Moen_BahBascol;
        private DataGridViewTextBoxColumn Cd_Tafsl_BahBascol;
        private DataGridViewTextBoxColumn Nam_Tafsl_BahBascol;
        private DataGridViewTextBoxColumn Name_tbl_Hesab_BahBascol;
        private DataGridViewTextBoxColumn ID_tbl_Hesab_BahBascol;
        private DataGridViewTextBoxColumn Mbg_BahBascol;
        private DataGridViewTextBoxColumn Mbg_Maliyat_BahBascol;
        private DataGridViewTextBoxColumn Darsad_Maliyat_BahBascol;
        private DataGridViewTextBoxColumn Name_TarafHesab_BahBascol;
        private DataGridViewTextBoxColumn ID_tbl_TarafHesab_BahBascol;
        private DataGridViewCheckBoxColumn P_User_BahBascol;
        private DataGridViewCheckBoxColumn P_Sh_BahBascol;
        private DataGridViewTextBoxColumn Cd_Moen_BahSayer;
        private DataGridViewTextBoxColumn Nam_Moen_BahSayer;
        private DataGridViewTextBoxColumn Cd_Tafsl_BahSayer;
        private DataGridViewTextBoxColumn Nam_Tafsl_BahSayer;
        private DataGridViewTextBoxColumn Name_tbl_Hesab_BahSayer;
        private DataGridViewTextBoxColumn ID_tbl_Hesab_BahSayer;
        private DataGridViewTextBoxColumn Mbg_BahSayer;
        private DataGridViewTextBoxColumn Mbg_Maliyat_BahSayer;
        private DataGridViewTextBoxColumn Darsad_Maliyat_BahSayer;
        private DataGridViewTextBoxColumn Name_TarafHesab_BahSayer;
        private DataGridViewTextBoxColumn ID_tbl_TarafHesab_BahSayer;
        private DataGridViewCheckBoxColumn P_User_BahSayer;
        private DataGridViewCheckBoxColumn P_Sh_BahSayer;
        /// <summary>
        /// Another ID held as text, under the same parsing rule as txtID_tbl_TarafHesab.
        /// </summary>
        private TextBox txtID_tbl_FF;
        private Label label27;
        private ComboBox cmbNumber_Factor_Forosh;
        private Label lblPorsant_Bzy;
        private TextBox txtPorsant_Bzy;
        private TextBox txtID_tbl_TarafHesab_Bzy;
        /// <summary>
        /// A ComboBox whose selection sits beside txtID_tbl_TarafHesab_Bzy and txtPorsant_Bzy. The
        /// declarations themselves do not keep the three in sync.
        /// </summary>
        private ComboBox cmbBazaryab;
        private Label label1;
        /// <summary>
        /// Declaration order here does not set the on-screen order. That comes from each column's
        /// DisplayIndex or the order in which the columns are added to the grid.
        /// </summary>
        private DataGridViewTextBoxColumn clmRadif;
        private DataGridViewTextBoxColumn Name_Kala;
        private DataGridViewTextBoxColumn Code_Kala;
        /// <summary>
        /// For a DataGridViewComboBoxColumn, a cell value that is not among the column's items or
        /// data source raises the grid's DataError event. Values loaded into this column and into
        /// Vahede_Name must therefore exist in their lists.
        /// </summary>
        private DataGridViewComboBoxColumn Name_Anbar;
        private DataGridViewComboBoxColumn Vahede_Name;
        /// <summary>
        /// These V_, Tedad, Fi_ and Mablagh_ columns are text box columns. Their cell values are
        /// objects that may hold strings or numbers depending on how rows are filled, so arithmetic
        /// on them needs conversion.
        /// </summary>
        private DataGridViewTextBoxColumn V_Asl;
        private DataGridViewTextBoxColumn V_Fare;
        private DataGridViewTextBoxColumn Tedad;
        private DataGridViewTextBoxColumn Tedad1;
        private DataGridViewTextBoxColumn Fi_Bed_Haz;
        private DataGridViewTextBoxColumn Fi_Ba_Takh;
        private DataGridViewTextBoxColumn Fi_Ba_Haz;
        private DataGridViewTextBoxColumn Mablagh_Kol_Radif;
        private DataGridViewTextBoxColumn Takhfif_Radif_Megdar_Kala;
        private DataGridViewTextBoxColumn Takhfif_Radif_Darsad_Kala;
        private DataGridViewTextBoxColumn M_P_AZ_TK_Haz;
        private DataGridViewTextBoxColumn Mablagh_PasAz_Takhfif_Radif;
        private DataGridViewTextBoxColumn M_AV_Radf_K;
        private DataGridViewTextBoxColumn Mablagh_Khales_Radif;
        /// <summary>
        /// An image column cell raises the grid's CellClick and CellContentClick events like any
        /// other cell. Code can recognise a click on it by comparing the column index with this
        /// column.
        /// </summary>
        private DataGridViewImageColumn ClmDel;
        /// <summary>
        /// The ID_ columns keep keys beside the display columns Name_Anbar, Name_Kala and
        /// Vahede_Name. A row's key and its name can drift apart if only one of them is updated.
        /// </summary>
        private DataGridViewTextBoxColumn ID_tbl_Anbar;
        private DataGridViewTextBoxColumn ID_tbl_Kala;
        private DataGridViewTextBoxColumn ID_tblVahede_Kala;
        private DataGridViewTextBoxColumn MA_Radf_K;
        private DataGridViewTextBoxColumn AV_Radf_K;
        private DataGridViewTextBoxColumn MO_Az_FO_Kala;
        private DataGridViewTextBoxColumn ID_tbl_F_Aglm;
        private DataGridViewTextBoxColumn Mablagh_Bah_Radif;
        private DataGridViewTextBoxColumn Mogayese_Shode_Ast;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripMenuItem SmsCustomer;
        private ToolStripMenuItem SmsBoss;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem EmailCustomer;
        private ToolStripMenuItem EmailCustomer1;
        /// <summary>
        /// Despite its menu-item style name, this field is a ToolStripSeparator. It draws a divider
        /// and raises no click action.
        /// </summary>
        private ToolStripSeparator toolStripMenuItem10;
        private ToolStripMenuItem EmailBoss;
        private ToolStripMenuItem EmailBoss1;
        /// <summary>
        /// A ToolStripComboBox wraps a ComboBox inside a menu or tool strip. Its items are reached
        /// through the Items property, as on a normal ComboBox.
        /// </summary>
        private ToolStripComboBox toolStripComboBox3;
        private ToolStripMenuItem toolStripMenuItem8;
        private TabControlPanel tabControlPanel4;
        private TabItem tabItem4;
        private PictureBox pictureBox1;
        private Label label7;
        private Label label9;
        private Label label17;
        /// <summary>
        /// The nineteen DGDarAmad columns hold a row number, a check box, and two six-column
        /// account groups with Bed and Bes suffixes. Between the groups sit the Mbg_, Mbg_Maliyat_
        /// and Darsad_Maliyat_ columns, followed by a description and an ID.
        /// </summary>
        private DataGridViewX DGDarAmad;
        private DataGridViewTextBoxColumn clmRadif_DgDarAmad;
        private DataGridViewCheckBoxColumn chkPrint;
        /// <summary>
        /// The Bed and Bes groups share the same six-field layout of Cd_Moen, Nam_Moen, Cd_Tafsl,
        /// Nam_Tafsl, Name_tbl_Hesab and ID_tbl_Hesab. The grid does not check that a row's names
        /// agree with its codes.
        /// </summary>
        private DataGridViewTextBoxColumn Cd_Moen_DarAmad_Bed;
        private DataGridViewTextBoxColumn Nam_Moen_DarAmad_Bed;
        private DataGridViewTextBoxColumn Cd_Tafsl_DarAmad_Bed;
        private DataGridViewTextBoxColumn Nam_Tafsl_DarAmad_Bed;
        private DataGridViewTextBoxColumn Name_tbl_Hesab_DarAmad_Bed;
        private DataGridViewTextBoxColumn ID_tbl_Hesab_DarAmad_Bed;
        private DataGridViewTextBoxColumn Mbg_DarAmad1;
        private DataGridViewTextBoxColumn Mbg_Maliyat_DarAmad1;
        private DataGridViewTextBoxColumn Darsad_Maliyat_DarAmad1;
        private DataGridViewTextBoxColumn Cd_Moen_DarAmad_Bes;
        private DataGridViewTextBoxColumn Nam_Moen_DarAmad_Bes;
        private DataGridViewTextBoxColumn Cd_Tafsl_DarAmad_Bes;
        private DataGridViewTextBoxColumn Nam_Tafsl_DarAmad_Bes;
        private DataGridViewTextBoxColumn Name_tbl_Hesab_DarAmad_Bes;
        private DataGridViewTextBoxColumn ID_tbl_Hesab_DarAmad_Bes;
        private DataGridViewTextBoxColumn Desc_DarAmad;
        private DataGridViewTextBoxColumn ID_tbl_DarAmad_Factor;
        /// <summary>
        /// txtMbg_Maliyat_DarAmad and txtMbg_DarAmad are Labels, so their totals appear only when
        /// code writes them. They do not update on their own when DGDarAmad changes.
        /// </summary>
        private Label txtMbg_Maliyat_DarAmad;
        private Label txtMbg_DarAmad;
        private Button btnDel_Row_DarAmad;
        private Button btnAdd_Row_DarAmad;
        /// <summary>
        /// The four Hazine_ByCompany and Hazine_ByCustomer displays are Labels that code fills.
        /// Editing DGHazine does not refresh them by itself.
        /// </summary>
        private Label txtHazine_ByCompany;
        private Label label19;
        private Label txtMaliyat_Hazine_ByCompany;
        private Label label34;
        private Label txtHazine_ByCustomer;
        private Label label40;
        private Label txtMaliyat_Hazine_ByCustomer;
        private Button btnDel_Row;
        private Button btnAdd_Row;
        private Label label41;
        /// <summary>
        /// DGHazine has twenty columns: DGDarAmad's layout with two check box columns,
        /// P_User_Haz_Fact and P_Sh_Haz_Fact, in place of chkPrint. Its amount and tax columns use
        /// M_ and D_ names instead of Mbg_ and Darsad_.
        /// </summary>
        private DataGridViewX DGHazine;
        private DataGridViewTextBoxColumn clmRadif_DGHazine;
        /// <summary>
        /// Like the other check box columns, these two commit their value only on end of edit.
        /// </summary>
        private DataGridViewCheckBoxColumn P_User_Haz_Fact;
        private DataGridViewCheckBoxColumn P_Sh_Haz_Fact;
        private DataGridViewTextBoxColumn Cd_Moen_Bed_Haz_Fact;
        private DataGridViewTextBoxColumn Nam_Moen_Bed_Haz_Fact;
        private DataGridViewTextBoxColumn Cd_Tafsl_Bed_Haz_Fact;
        private DataGridViewTextBoxColumn Nam_Tafsl_Bed_Haz_Fact;
        private DataGridViewTextBoxColumn Name_tbl_Hesab_Bed_Haz_Fact;
        private DataGridViewTextBoxColumn ID_tbl_Hesab_Bed_Haz_Fact;
        private DataGridViewTextBoxColumn M_Haz_Fact;
        /// <summary>
        /// M_Maliyat_Radif and D_Maliyat_Radif share their names with Old_M_Maliyat_Radif and
        /// Old_D_Maliyat_Radif. The declarations do not enforce any link between the cells and
        /// those arrays.
        /// </summary>
        private DataGridViewTextBoxColumn M_Maliyat_Radif;
        private DataGridViewTextBoxColumn D_Maliyat_Radif;
        private DataGridViewTextBoxColumn Cd_Moen_Bes_Haz_Fact;
        private DataGridViewTextBoxColumn Nam_Moen_Bes_Haz_Fact;
        private DataGridViewTextBoxColumn Cd_Tafsl_Bes_Haz_Fact;
        private DataGridViewTextBoxColumn Nam_Tafsl_Bes_Haz_Fact;
        private DataGridViewTextBoxColumn Name_tbl_Hesab_Bes_Haz_Fact;
        private DataGridViewTextBoxColumn ID_tbl_Hesab_Bes_Haz_Fact;
        private DataGridViewTextBoxColumn Desc_Haz_Fact;
        private DataGridViewTextBoxColumn ID_tbl_Haz_Fact;
        /// <summary>
        /// These two Labels close the control fields and, like all the others, stay null until
        /// assigned.
        /// </summary>
        private Label lblSearch;
        private Label lblMaliyat_Hazine_ByCustomer;
    }
}
