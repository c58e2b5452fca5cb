/*
 * Declares the fields of a Windows Forms form with no methods and no initializers, so every array,
 * control and column reference here is null until something assigns it. First come parallel double
 * and string arrays that hold earlier per-row values, then the form's controls, then the column
 * objects of its grids. Eight grids form four DarAmad and Bah pairs (Keraye, Bim, Bascol and
 * Sayer), and each of those eight grids has two column sets declared: one whose suffix carries the
 * dg prefix and one without it. Only System.Windows.Forms is imported, so the DevComponents and
 * DorlaRex types are written with their full namespaces. Links between fields rest only on shared
 * name stems, so a rename on one side has to be matched by hand on the other.
 */
using System.Windows.Forms;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmFactor_Forosh_Pro : Form
    {
        #region Ref
        /// <summary>
        /// These arrays have no initializer, so each one is null until it is assigned. Index into
        /// them only after they have been sized to the current row count.
        /// </summary>
        double[] Tedad_Radif_Str;   // آرایه ای برای ذحیره ی تعداد کالا موجود در هر ردیف
        /// <summary>
        /// Being string[], an entry that was never set reads back as null, so code that compares or
        /// parses an entry has to test for null before using it.
        /// </summary>
        string[] arr_Vahed;
        /// <summary>
        /// The Old_ prefix marks values kept from before an edit, stored alongside the live grid
        /// cells. Each Old_ array should be resized together with the grid it mirrors, or an index
        /// can fall out of range.
        /// </summary>
        double[] Old_Takhfif_Radif_Megdar_Kala;
        /// <summary>
        /// After allocation every element of a double[] starts at 0.0, so a zero read here cannot
        /// tell a row whose earlier percent was zero from a row that was never recorded.
        /// </summary>
        double[] Old_Takhfif_Radif_Darsad_Kala;
        /// <summary>
        /// The four Old_Takhfif arrays are parallel: index i in each refers to the same row, so
        /// inserting or deleting a row has to shift all four the same way or their values drift
        /// onto the wrong rows.
        /// </summary>
        double[] Old_Takhfif_Radif_Megdar_Kala2;
        double[] Old_Takhfif_Radif_Darsad_Kala2;
        /// <summary>
        /// These three arrays line up with the Mbg, Mbg_Maliyat and Darsad_Maliyat column groups of
        /// the income grids. One index in each array covers the same row.
        /// </summary>
        double[] Old_Mbg_DarAmad;
        /// <summary>
        /// Declared before Old_Mbg_Maliyat_DarAmad, although Darsad_Maliyat_DarAmad1 comes after
        /// Mbg_Maliyat_DarAmad1 among DGDarAmad's columns. Pair each array with its column by name,
        /// not by its position in this list.
        /// </summary>
        double[] Old_Darsad_Maliyat_DarAmad;
        double[] Old_Mbg_Maliyat_DarAmad;
        /// <summary>
        /// These three arrays line up with M_Haz_Fact, D_Maliyat_Radif and M_Maliyat_Radif in
        /// DGHazine.
        /// </summary>
        double[] Old_M_Haz_F;
        /// <summary>
        /// The same ordering applies as in the DarAmad arrays: this array is declared before
        /// Old_M_Maliyat_Radif, while D_Maliyat_Radif follows M_Maliyat_Radif among DGHazine's
        /// columns.
        /// </summary>
        double[] Old_D_Maliyat_Radif;
        double[] Old_M_Maliyat_Radif;
        #endregion

        /// <summary>
        /// MaskedTextBox.Text may include the mask's literal and prompt characters, depending on
        /// TextMaskFormat, so check a date read from it with MaskCompleted before parsing it.
        /// txtDt_Barname is the same control type and needs the same care.
        /// </summary>
        private MaskedTextBox txtDate_Factor;
        /// <summary>
        /// This combo box, txtID_tbl_TarafHesab and txtDev_Code_TarafHesab are three independent
        /// controls. Nothing in their types keeps a chosen name, id and code in step, so code that
        /// changes one has to update the others itself.
        /// </summary>
        private ComboBox cmbTarafHesab_Factor;
        private Label label15;
        private PictureBox pictureDel;
        private Label label3;
        private Label label6;
        /// <summary>
        /// DataGridViewX derives from the WinForms DataGridView, so the usual DataGridView rules
        /// apply: a cell's Value is an object that may be null or DBNull, and it has to be
        /// converted before any arithmetic.
        /// </summary>
        private DevComponents.DotNetBar.Controls.DataGridViewX DgFactor;
        private CheckBox chkSave_TarafHesab;
        /// <summary>
        /// The id is kept as TextBox text, so numeric use needs parsing. Empty or non-numeric text
        /// makes int.Parse throw, while TryParse returns false instead. txtID_tbl_TarafHesab_Bzy
        /// and txtID_tbl_Arz hold ids the same way.
        /// </summary>
        private TextBox txtID_tbl_TarafHesab;
        /// <summary>
        /// One ToolTip component serves any number of controls. Each control's tip text is set
        /// through SetToolTip on this single instance.
        /// </summary>
        private ToolTip toolTip1;
        private Label label4;
        private Panel panel3;
        private Button button8;
        private Button btnSave_Nesye;
        private Button btnBack;
        private Label label10;
        private Label label23;
        private Button btnPeyvast;
        private Button btnNew;
        private Label LState;
        private Label label28;
        private Label label29;
        private ComboBox cmbNumber_Factor;
        /// <summary>
        /// GroupPanel is a DotNetBar container. Controls placed in it take it as their Parent,
        /// which matters for any code that walks a container's Controls collection to find them.
        /// </summary>
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private Button btnAdd;
        private Label LblMain_Group;
        private DevComponents.DotNetBar.LabelX labelX1;
        private CheckBox chkFactor_Controled;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        /// <summary>
        /// TCount_Kol_Mablagh3 is a plain TextBox while TCount_Kol_Mablagh2 is a Cyvivan_TexBoxs.
        /// Members or formatting used on one are not guaranteed to exist on the other, despite the
        /// matching names.
        /// </summary>
        private Label LblCount_Kol_Mablagh3;
        private TextBox TCount_Kol_Mablagh3;
        private Label label32;
        /// <summary>
        /// The Lbl-prefixed labels share their suffix with Cyvivan_TexBoxs fields: LblAvarez with
        /// txtAvarez, LblPf_F with txtPf_F, LblMablagh_Khales_Radif with txtMablagh_Khales_Radif,
        /// and so on. Keep both names in step on a rename.
        /// </summary>
        private Label LblTakhfif_Nagdi_Darsad_Factor;
        private Label LblTakhfif_Radif_Darsad_Kala;
        private Button btnGest;
        private Button btnView_Sanad;
        private Button btnNagd;
        private TextBox txtKala_Selected_Group;
        private Button btnSelect_GroupKala;
        private TextBox txtSelected_ID_tbl_G_Tee_Selected;
        /// <summary>
        /// Its own three columns carry the _DGSearch suffix. Name_Kala, Code_Kala and ID_tbl_Kala,
        /// declared further down, are separate column objects with the same base names.
        /// </summary>
        private DevComponents.DotNetBar.Controls.DataGridViewX DGSearch;
        private Label lblDesc_Factor;
        private Label lblSearch;
        private Button btnClean_Refresh_Search_Kala;
        private DevComponents.DotNetBar.Controls.TextBoxX txtDev_Code_TarafHesab;
        /// <summary>
        /// RadioButtons with AutoCheck set clear each other only when they share a parent control.
        /// rdoForosh_Khareji and rdoForosh_Dakheli stay mutually exclusive only while both sit in
        /// one container.
        /// </summary>
        private RadioButton rdoForosh_Khareji;
        private RadioButton rdoForosh_Dakheli;
        private Label LblAvarez;
        private Label LblMaliyat;
        private Label LblTakhfif_Radif_Megdar_Kala;
        private Label LblTakhfif_Nagdi_Megdar_Factor;
        private Label label8;
        private Label label21;
        private Label label38;
        private Label label22;
        private Label label35;
        private Label label37;
        private TextBox txtTedad_Sofaresh;
        private Label label39;
        private Label label13;
        /// <summary>
        /// T1 through T7 are plain TextBox fields and L2 through L7 are Labels, so T1 is the only
        /// numbered text box without a label of the same number.
        /// </summary>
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
        /// Cyvivan_TexBoxs is a custom control type. Its parsing and formatting of input is not
        /// defined in this file.
        /// </summary>
        private DorlaRex.Cyvivan_TexBoxs txtTakhfif_Nagdi_Darsad_Factor;
        private DorlaRex.Cyvivan_TexBoxs txtTakhfif_Radif_Megdar_Kala;
        private DorlaRex.Cyvivan_TexBoxs txtTakhfif_Radif_Darsad_Kala;
        private DorlaRex.Cyvivan_TexBoxs txtAvarez;
        private DorlaRex.Cyvivan_TexBoxs txtMaliyat;
        /// <summary>
        /// txtKol_Tedad_Asli and txtKol_Tedad_Farei share the Asl and Fare stems of the V_Asl and
        /// V_Fare grid columns. They are separate controls, and nothing here derives one value from
        /// the other.
        /// </summary>
        private DorlaRex.Cyvivan_TexBoxs txtKol_Tedad_Asli;
        private DorlaRex.Cyvivan_TexBoxs txtSearch;
        private DorlaRex.Cyvivan_TexBoxs txtShomare_Rasid_Anbar;
        private DorlaRex.Cyvivan_TexBoxs txtShomare_Sofaresh;
        private DorlaRex.Cyvivan_TexBoxs txtTakhfif_Nagdi_Megdar_Factor;
        private DorlaRex.Cyvivan_TexBoxs txtMablagh_Khales_Radif;
        private DorlaRex.Cyvivan_TexBoxs txtKol_Tedad_Farei;
        private Button btnErsal;
        private Button BtnKart_Khan;
        private Button btnDaryaft;
        private Label label27;
        /// <summary>
        /// Like txtID_tbl_TarafHesab, this holds an id as text beside the cmbBazaryab list. The two
        /// are independent controls, so setting one leaves the other unchanged.
        /// </summary>
        private TextBox txtID_tbl_TarafHesab_Bzy;
        private ComboBox cmbBazaryab;
        private Label label40;
        private CheckBox chkHaz_Shekan;
        private Label LblPf_F;
        private Label lblPorsant_Bzy;
        private DorlaRex.Cyvivan_TexBoxs txtNumber_PishFactor;
        private Button btnSuspend;
        private DorlaRex.Cyvivan_TexBoxs txtAtf_Sanad;
        private Label LblMablagh_Khales_Radif;
        private ComboBox cmbTyp_Haz;
        /// <summary>
        /// A DataGridViewColumn instance can belong to only one DataGridView at a time. Adding it
        /// to a second grid throws InvalidOperationException, so each grid below declares its own
        /// full set of column fields, even where the names match.
        /// </summary>
        private DataGridViewTextBoxColumn Name_Kala_DGSearch;
        private DataGridViewTextBoxColumn Code_Kala_DGSearch;
        private DataGridViewTextBoxColumn ID_tbl_Kala_DGSearch;
        /// <summary>
        /// Another id kept as TextBox text, next to cmbName_Arz, lblCode_Arz, txtMbg_Arz and
        /// chkArz. The parsing caution given for txtID_tbl_TarafHesab applies here too.
        /// </summary>
        private TextBox txtID_tbl_Arz;
        private ComboBox cmbName_Arz;
        private Label label48;
        private DorlaRex.Cyvivan_TexBoxs txtMbg_Arz;
        private Label label1;
        private Label lblCode_Arz;
        private CheckBox chkArz;
        private DataGridViewImageColumn dataGridViewImageColumn1;
        /// <summary>
        /// The p-numbered menu items p1 to p14 are spread through these declarations: p5, p7, p11,
        /// p12, p13 and p14 sit apart from this block. A search by name finds all of them more
        /// reliably than reading here.
        /// </summary>
        private ToolStripMenuItem mnuPrint;
        private ToolStripMenuItem p1;
        private ToolStripMenuItem p2;
        private ToolStripMenuItem p3;
        private ToolStripMenuItem p4;
        private ToolStripMenuItem p6;
        private ToolStripMenuItem p8;
        private ToolStripMenuItem p9;
        private ToolStripMenuItem p10;
        /// <summary>
        /// toolStripComboBox2 and toolStripComboBox3 are ToolStripComboBox items. Their
        /// SelectedItem is null until the user picks an entry or code sets one.
        /// </summary>
        private ToolStripComboBox toolStripComboBox2;
        private ToolStripMenuItem toolStripMenuItem9;
        private ToolStripMenuItem p7;
        private Label label16;
        private TextBox txtUsername;
        private CheckBox chkIsHavale;
        /// <summary>
        /// This add/delete button pair is separate from btnAdd_Row and btnDel_Row. Each pair is its
        /// own pair of controls with its own handlers.
        /// </summary>
        private Button btnDel_Row_DarAmad;
        private Button btnAdd_Row_DarAmad;
        private DorlaRex.Cyvivan_TexBoxs TBagimande;
        private DorlaRex.Cyvivan_TexBoxs TCount_Kol_Mablagh2;
        private DorlaRex.Cyvivan_TexBoxs txtHazine_Factor;
        private DorlaRex.Cyvivan_TexBoxs TMablagh_Maliyat;
        private DorlaRex.Cyvivan_TexBoxs TMablagh_Avarez;
        private DorlaRex.Cyvivan_TexBoxs txtMablagh_Koll;
        private DorlaRex.Cyvivan_TexBoxs txtJam_Takhfifat;
        private DorlaRex.Cyvivan_TexBoxs txtPf_F;
        private DorlaRex.Cyvivan_TexBoxs txtPorsant_Bzy;
        private Label label34;
        private Label label43;
        private Label label42;
        private Label label41;
        private Label label44;
        private Label label53;
        private Label label45;
        private Label label46;
        private Label label47;
        private Label label49;
        /// <summary>
        /// cmbtbl_Comp_Barbari and cmbtbl_Khod match by name the grid columns Nam_Comp_Barbari,
        /// Nm_Khod, ID_tbl_Comp_Barbari and ID_tbl_Khod declared further down, so both a name
        /// column and an id column exist for each.
        /// </summary>
        private ComboBox cmbtbl_Comp_Barbari;
        private ComboBox cmbtbl_Khod;
        private Label label56;
        private MaskedTextBox txtDt_Barname;
        private DorlaRex.Cyvivan_TexBoxs txtAddress_Taraf_Barname;
        private DorlaRex.Cyvivan_TexBoxs txtTell_Taraf_Barname;
        private DorlaRex.Cyvivan_TexBoxs txtNationalid_Taraf_Barname;
        private DorlaRex.Cyvivan_TexBoxs txtNam_Taraf_Barname;
        private DorlaRex.Cyvivan_TexBoxs txtN_Barname;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgHaml_Barname;
        private Button btnDel_Haml_Barname;
        private Button btnAdd_Haml_Barname;
        /// <summary>
        /// A DateTimePicker's Value is always a DateTime and never null. Having no time at all can
        /// only be shown through ShowCheckBox and Checked, so a value read here is always some
        /// time, even one the user never touched. timPicker_Tm_Barname1 behaves the same way.
        /// </summary>
        private DateTimePicker timPicker_Tm_Barname;
        private DorlaRex.Cyvivan_TexBoxs txtVz_Khales;
        private Label label57;
        private Label label61;
        private Label label60;
        private Label label59;
        private Label label58;
        private Label label64;
        private Button btnNew_Haml_Barname;
        private Button btnPrint_Haml_Barname;
        private ToolStripMenuItem p11;
        /// <summary>
        /// The tab panels and tab items are numbered 1, 3, 4 and 5, each panel beside the item of
        /// the same number. Don't assume those numbers match the order the tabs appear in.
        /// </summary>
        private DevComponents.DotNetBar.TabControl tabControl2;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private DevComponents.DotNetBar.TabItem tabItem1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel3;
        private DevComponents.DotNetBar.TabItem tabItem3;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel4;
        private DevComponents.DotNetBar.TabItem tabItem4;
        /// <summary>
        /// These fields are typed Label despite the txt prefix. They display values and accept no
        /// user input.
        /// </summary>
        private Label txtMbg_Maliyat_DarAmad;
        private Label txtMbg_DarAmad;
        /// <summary>
        /// This is a Label despite the T prefix, which marks text boxes elsewhere, as in T1 and
        /// TCount_Kol_Mablagh2. Its Text is display text, so a number shown in it has to be parsed
        /// back before it can be reused.
        /// </summary>
        private Label TMablagh_Takhfif_RadifHaye_KalaHa;
        private ToolStripMenuItem p12;
        private ComboBox cmbtbl_Partner_Branch;
        private Label label5;
        private DorlaRex.Cyvivan_TexBoxs txtVz_Por;
        private Label label30;
        private DorlaRex.Cyvivan_TexBoxs txtVz_Khali;
        private Label label18;
        private DorlaRex.Cyvivan_TexBoxs txtVz_MgK;
        private Label label65;
        private DorlaRex.Cyvivan_TexBoxs txtVz_DsK;
        private Label label63;
        private DorlaRex.Cyvivan_TexBoxs txtVz_Tozin;
        private Label label62;
        /// <summary>
        /// button1, button2 and dataGridViewX1 have generic names that say nothing of their role.
        /// Check where they are used before renaming or removing them.
        /// </summary>
        private Button button2;
        private Button button1;
        private DevComponents.DotNetBar.Controls.DataGridViewX dataGridViewX1;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgDarAmadKeraye;
        /// <summary>
        /// A RichTextBox keeps plain Text and formatted Rtf apart. Reading Text gives the
        /// characters without formatting codes, so which property is stored decides whether the
        /// formatting survives.
        /// </summary>
        private RichTextBox txtDc_Barname;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgBahKeraye;
        private Label label50;
        /// <summary>
        /// The Bah grids repeat the Cd_Moen, Nam_Moen, Cd_Tafsl, Nam_Tafsl, Name_tbl_Hesab,
        /// ID_tbl_Hesab, Mbg, Mbg_Maliyat and Darsad_Maliyat column set of the matching DarAmad
        /// grid. After those they add Name_TarafHesab, ID_tbl_TarafHesab and the P_User and P_Sh
        /// check boxes. Keep these sets in step when a column is added to one of them.
        /// </summary>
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
        /// <summary>
        /// A DataGridViewCheckBoxCell's Value can be null until it is set, so a direct (bool) cast
        /// throws. Comparing with true, or Convert.ToBoolean, which turns null into false, avoids
        /// that for the P_User and P_Sh columns.
        /// </summary>
        private DataGridViewCheckBoxColumn P_User_dgBahKeraye;
        private DataGridViewCheckBoxColumn P_Sh_dgBahKeraye;
        /// <summary>
        /// This column set matches the first nine columns of dgBahKeraye in the same order. It has
        /// no TarafHesab or check-box columns.
        /// </summary>
        private DataGridViewTextBoxColumn Cd_Moen_dgDarAmadKeraye;
        private DataGridViewTextBoxColumn Nam_Moen_dgDarAmadKeraye;
        private DataGridViewTextBoxColumn Cd_Tafsl_dgDarAmadKeraye;
        private DataGridViewTextBoxColumn Nam_Tafsl_dgDarAmadKeraye;
        private DataGridViewTextBoxColumn Name_tbl_Hesab_dgDarAmadKeraye;
        private DataGridViewTextBoxColumn ID_tbl_Hesab_dgDarAmadKeraye;
        private DataGridViewTextBoxColumn Mbg_dgDarAmadKeraye;
        private DataGridViewTextBoxColumn Mbg_Maliyat_dgDarAmadKeraye;
        private DataGridViewTextBoxColumn Darsad_Maliyat_dgDarAmadKeraye;
        /// <summary>
        /// These generically named columns follow the same thirteen-column shape as the Bah grids:
        /// eleven text columns, then two check-box columns.
        /// </summary>
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn15;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn16;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn17;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn18;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn19;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn20;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn21;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn22;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn2;
        /// <summary>
        /// These four Labels carry the Mbg and Mbg_Maliyat stems for DarAmad and Bahaye with a
        /// Barname suffix. As Labels they only display text, and nothing in their declarations
        /// links them to a grid.
        /// </summary>
        private Label txtMbg_Bahaye_DarAmad_Barname;
        private Label txtMbg_Maliyat_Bahaye_DarAmad_Barname;
        private Label txtMbg_Maliyat_DarAmad_Barname;
        private Label txtMbg_DarAmad_Barname;
        private Label label55;
        private Label label66;
        private Label label67;
        private Label label68;
        private Label label2;
        /// <summary>
        /// txtSayer_DarAmad and btnSayer_Vojoh share the Sayer stem with the dgDarAmadSayer and
        /// dgBahSayer grids below. The link exists by name only.
        /// </summary>
        private DorlaRex.Cyvivan_TexBoxs txtSayer_DarAmad;
        private Label label36;
        /// <summary>
        /// dgDarAmadBim and dgBahBim are the second of the four DarAmad and Bah grid pairs. Like
        /// Keraye, the DarAmad grid of this pair is declared before its Bah grid.
        /// </summary>
        private DevComponents.DotNetBar.Controls.DataGridViewX dgDarAmadBim;
        private Label label51;
        private DataGridViewTextBoxColumn Cd_Moen_dgDarAmadBim;
        private DataGridViewTextBoxColumn Nam_Moen_dgDarAmadBim;
        private DataGridViewTextBoxColumn Cd_Tafsl_dgDarAmadBim;
        private DataGridViewTextBoxColumn Nam_Tafsl_dgDarAmadBim;
        private DataGridViewTextBoxColumn Name_tbl_Hesab_dgDarAmadBim;
        private DataGridViewTextBoxColumn ID_tbl_Hesab_dgDarAmadBim;
        private DataGridViewTextBoxColumn Mbg_dgDarAmadBim;
        private DataGridViewTextBoxColumn Mbg_Maliyat_dgDarAmadBim;
        private DataGridViewTextBoxColumn Darsad_Maliyat_dgDarAmadBim;
        private Label label52;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgBahBim;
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
        private Label label54;
        /// <summary>
        /// For Bascol and Sayer the Bah grid field is declared before the DarAmad one, the reverse
        /// of Keraye and Bim. Declaration order carries no meaning for how the grids relate.
        /// </summary>
        private DevComponents.DotNetBar.Controls.DataGridViewX dgBahBascol;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgDarAmadBascol;
        private Label label69;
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
        private DataGridViewTextBoxColumn Cd_Moen_dgDarAmadBascol;
        private DataGridViewTextBoxColumn Nam_Moen_dgDarAmadBascol;
        private DataGridViewTextBoxColumn Cd_Tafsl_dgDarAmadBascol;
        private DataGridViewTextBoxColumn Nam_Tafsl_dgDarAmadBascol;
        private DataGridViewTextBoxColumn Name_tbl_Hesab_dgDarAmadBascol;
        private DataGridViewTextBoxColumn ID_tbl_Hesab_dgDarAmadBascol;
        private DataGridViewTextBoxColumn Mbg_dgDarAmadBascol;
        private DataGridViewTextBoxColumn Mbg_Maliyat_dgDarAmadBascol;
        private DataGridViewTextBoxColumn Darsad_Maliyat_dgDarAmadBascol;
        private Label label70;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgBahSayer;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgDarAmadSayer;
        private Label label71;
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
        private DataGridViewTextBoxColumn Cd_Moen_dgDarAmadSayer;
        private DataGridViewTextBoxColumn Nam_Moen_dgDarAmadSayer;
        private DataGridViewTextBoxColumn Cd_Tafsl_dgDarAmadSayer;
        private DataGridViewTextBoxColumn Nam_Tafsl_dgDarAmadSayer;
        private DataGridViewTextBoxColumn Name_tbl_Hesab_dgDarAmadSayer;
        private DataGridViewTextBoxColumn ID_tbl_Hesab_dgDarAmadSayer;
        private DataGridViewTextBoxColumn Mbg_dgDarAmadSayer;
        private DataGridViewTextBoxColumn Mbg_Maliyat_dgDarAmadSayer;
        private DataGridViewTextBoxColumn Darsad_Maliyat_dgDarAmadSayer;
        private Button btnSayer_Vojoh;
        private ToolStripMenuItem p13;
        private ToolStripMenuItem p14;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripMenuItem SmsCustomer;
        private ToolStripMenuItem SmsBoss;
        private ToolStripSeparator toolStripSeparator1;
        /// <summary>
        /// EmailCustomer and EmailBoss have 1-suffixed twins, EmailCustomer1 and EmailBoss1. These
        /// are separate items, so a handler attached to one pair does not reach the other.
        /// </summary>
        private ToolStripMenuItem EmailCustomer;
        private ToolStripMenuItem EmailBoss;
        private ToolStripComboBox toolStripComboBox3;
        private ToolStripMenuItem toolStripMenuItem8;
        private ToolStripMenuItem EmailCustomer1;
        /// <summary>
        /// This is typed ToolStripSeparator despite its menu-item name, so casting it to
        /// ToolStripMenuItem fails and it raises no menu Click of its own.
        /// </summary>
        private ToolStripSeparator toolStripMenuItem10;
        private ToolStripMenuItem EmailBoss1;
        private Label label72;
        private DateTimePicker timPicker_Tm_Barname1;
        /// <summary>
        /// These twenty columns match the Barname entry controls by name once the control prefix is
        /// dropped, such as N_Barname with txtN_Barname, Dc_Barname with txtDc_Barname and
        /// Tm_Barname1 with timPicker_Tm_Barname1. The set ends with three id columns.
        /// </summary>
        private DataGridViewTextBoxColumn Nam_Comp_Barbari;
        private DataGridViewTextBoxColumn Nm_Khod;
        private DataGridViewTextBoxColumn N_Barname;
        private DataGridViewTextBoxColumn Dt_Barname;
        private DataGridViewTextBoxColumn Tm_Barname;
        private DataGridViewTextBoxColumn Tm_Barname1;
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
        /// These column fields have the same suffixes as the dg-prefixed sets above but are
        /// distinct objects. By the rule above they cannot share a grid with the dg-prefixed
        /// columns.
        /// </summary>
        private DataGridViewTextBoxColumn Cd_Moen_DarAmadKeraye;
        private DataGridViewTextBoxColumn Nam_Moen_DarAmadKeraye;
        private DataGridViewTextBoxColumn Cd_Tafsl_DarAmadKeraye;
        private DataGridViewTextBoxColumn Nam_Tafsl_DarAmadKeraye;
        private DataGridViewTextBoxColumn Name_tbl_Hesab_DarAmadKeraye;
        private DataGridViewTextBoxColumn ID_tbl_Hesab_DarAmadKeraye;
        private DataGridViewTextBoxColumn Mbg_DarAmadKeraye;
        private DataGridViewTextBoxColumn Mbg_Maliyat_DarAmadKeraye;
        private DataGridViewTextBoxColumn Darsad_Maliyat_DarAmadKeraye;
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
        private DataGridViewTextBoxColumn Cd_Moen_DarAmadBim;
        private DataGridViewTextBoxColumn Nam_Moen_DarAmadBim;
        private DataGridViewTextBoxColumn Cd_Tafsl_DarAmadBim;
        private DataGridViewTextBoxColumn Nam_Tafsl_DarAmadBim;
        private DataGridViewTextBoxColumn Name_tbl_Hesab_DarAmadBim;
        private DataGridViewTextBoxColumn ID_tbl_Hesab_DarAmadBim;
        private DataGridViewTextBoxColumn Mbg_DarAmadBim;
        private DataGridViewTextBoxColumn Mbg_Maliyat_DarAmadBim;
        private DataGridViewTextBoxColumn Darsad_Maliyat_DarAmadBim;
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
        private DataGridViewTextBoxColumn Cd_Moen_DarAmadBascol;
        private DataGridViewTextBoxColumn Nam_Moen_DarAmadBascol;
        private DataGridViewTextBoxColumn Cd_Tafsl_DarAmadBascol;
        private DataGridViewTextBoxColumn Nam_Tafsl_DarAmadBascol;
        private DataGridViewTextBoxColumn Name_tbl_Hesab_DarAmadBascol;
        private DataGridViewTextBoxColumn ID_tbl_Hesab_DarAmadBascol;
        private DataGridViewTextBoxColumn Mbg_DarAmadBascol;
        private DataGridViewTextBoxColumn Mbg_Maliyat_DarAmadBascol;
        private DataGridViewTextBoxColumn Darsad_Maliyat_DarAmadBascol;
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
        private DataGridViewTextBoxColumn Cd_Moen_DarAmadSayer;
        private DataGridViewTextBoxColumn Nam_Moen_DarAmadSayer;
        private DataGridViewTextBoxColumn Cd_Tafsl_DarAmadSayer;
        private DataGridViewTextBoxColumn Nam_Tafsl_DarAmadSayer;
        private DataGridViewTextBoxColumn Name_tbl_Hesab_DarAmadSayer;
        private DataGridViewTextBoxColumn ID_tbl_Hesab_DarAmadSayer;
        private DataGridViewTextBoxColumn Mbg_DarAmadSayer;
        private DataGridViewTextBoxColumn Mbg_Maliyat_DarAmadSayer;
        private DataGridViewTextBoxColumn Darsad_Maliyat_DarAmadSayer;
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
        private Button BtnTakhfifat;
        private Label label14;
        private Label LblTakhfif_Radif_Darsad_Kala2;
        private Label LblTakhfif_Radif_Megdar_Kala2;
        private DorlaRex.Cyvivan_TexBoxs txtTakhfif_Radif_Megdar_Kala2;
        private DorlaRex.Cyvivan_TexBoxs txtTakhfif_Radif_Darsad_Kala2;
        private Label label20;
        /// <summary>
        /// clmRadif is a text column, so its cell Value is whatever object was set, not an int.
        /// clmRadif_DgDarAmad and clmRadif_DGHazine are separate text columns in the other two row
        /// sets.
        /// </summary>
        private DataGridViewTextBoxColumn clmRadif;
        private DataGridViewTextBoxColumn Name_Kala;
        private DataGridViewTextBoxColumn Code_Kala;
        /// <summary>
        /// Name_Anbar and ID_tbl_Anbar are both combo-box columns. A row's warehouse therefore has
        /// a display column and an id column, and both have to be kept pointing at the same entry.
        /// </summary>
        private DataGridViewComboBoxColumn Name_Anbar;
        /// <summary>
        /// The unit name and ID_tblVahede_Kala sit in separate columns. V_Asl and V_Fare hold the
        /// base and sub-unit values that go with the unit.
        /// </summary>
        private DataGridViewComboBoxColumn Vahede_Name;
        private DataGridViewTextBoxColumn V_Asl;
        private DataGridViewTextBoxColumn V_Fare;
        /// <summary>
        /// Tedad and Tedad1 are two separate quantity columns. The per-row counts in
        /// Tedad_Radif_Str sit beside them.
        /// </summary>
        private DataGridViewTextBoxColumn Tedad;
        private DataGridViewTextBoxColumn Tedad1;
        private DataGridViewTextBoxColumn Fi_Bed_Haz;
        private DataGridViewTextBoxColumn Fi_Ba_Takh;
        private DataGridViewTextBoxColumn Fi_Ba_Haz;
        private DataGridViewTextBoxColumn Mablagh_Kol_Radif;
        /// <summary>
        /// There are two pairs of row discount columns, each with an amount and a percent.
        /// Old_Takhfif_Radif_Megdar_Kala, Old_Takhfif_Radif_Darsad_Kala and their 2-suffixed
        /// versions hold the earlier values of these four columns.
        /// </summary>
        private DataGridViewTextBoxColumn Takhfif_Radif_Megdar_Kala;
        private DataGridViewTextBoxColumn Takhfif_Radif_Darsad_Kala;
        private DataGridViewTextBoxColumn Takhfif_Radif_Megdar_Kala2;
        private DataGridViewTextBoxColumn Takhfif_Radif_Darsad_Kala2;
        /// <summary>
        /// Every amount column in this run, M_P_AZ_TK_Haz and Mablagh_PasAz_Takhfif_Radif included,
        /// is a DataGridViewTextBoxColumn. The column type does no arithmetic, so each value has to
        /// be parsed from the cell object and written back.
        /// </summary>
        private DataGridViewTextBoxColumn M_P_AZ_TK_Haz;
        private DataGridViewTextBoxColumn Mablagh_PasAz_Takhfif_Radif;
        private DataGridViewTextBoxColumn M_AV_Radf_K;
        /// <summary>
        /// Shares its suffix with txtMablagh_Khales_Radif and LblMablagh_Khales_Radif, so the same
        /// name appears as a column, a text box and a label.
        /// </summary>
        private DataGridViewTextBoxColumn Mablagh_Khales_Radif;
        /// <summary>
        /// jj is a check-box column, so its cell Value needs the same null test before a bool cast
        /// as the P_User and P_Sh columns.
        /// </summary>
        private DataGridViewCheckBoxColumn jj;
        /// <summary>
        /// A DataGridViewImageColumn shows its default placeholder image in cells with a null value
        /// unless DefaultCellStyle.NullValue is set, which affects new and empty rows.
        /// dataGridViewImageColumn1 is a separate image column object.
        /// </summary>
        private DataGridViewImageColumn ClmDel;
        /// <summary>
        /// A DataGridViewComboBoxCell whose Value is not in its column's items raises the grid's
        /// DataError event. ID_tbl_Anbar and Name_Anbar therefore need their item lists filled
        /// before row values are assigned to them.
        /// </summary>
        private DataGridViewComboBoxColumn ID_tbl_Anbar;
        /// <summary>
        /// ID_tbl_Kala is a different object from ID_tbl_Kala_DGSearch, even though both share the
        /// ID_tbl_Kala base name.
        /// </summary>
        private DataGridViewTextBoxColumn ID_tbl_Kala;
        /// <summary>
        /// ID_tblVahede_Kala is a plain text column while Vahede_Name is a combo-box column, so
        /// only the name side can raise DataError for a value outside its list.
        /// </summary>
        private DataGridViewTextBoxColumn ID_tblVahede_Kala;
        private DataGridViewTextBoxColumn MA_Radf_K;
        private DataGridViewTextBoxColumn AV_Radf_K;
        private DataGridViewTextBoxColumn MO_Az_FO_Kala;
        private DataGridViewTextBoxColumn ID_tbl_F_Aglm;
        private DataGridViewTextBoxColumn Mablagh_Bah_Radif;
        /// <summary>
        /// Mogayese_Shode_Ast is a text column, not a check box, so any state it holds is stored
        /// and compared as a string or object rather than as a bool.
        /// </summary>
        private DataGridViewTextBoxColumn Mogayese_Shode_Ast;
        private ToolStripMenuItem p5;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel5;
        private DevComponents.DotNetBar.TabItem tabItem5;
        private DorlaRex.Cyvivan_TexBoxs txtDesc_Factor;
        private DevComponents.DotNetBar.Controls.DataGridViewX DGDarAmad;
        private Label label25;
        private Label label17;
        private PictureBox pictureBox1;
        private Label label26;
        private DevComponents.DotNetBar.Controls.DataGridViewX DGHazine;
        private Button btnDel_Row;
        private Button btnAdd_Row;
        private Label label33;
        /// <summary>
        /// Customer and company each get an amount label and a tax label: txtHazine_ByCustomer and
        /// txtMaliyat_Hazine_ByCustomer here, txtHazine_ByCompany and txtMaliyat_Hazine_ByCompany
        /// further down. All four only display text.
        /// </summary>
        private Label txtMaliyat_Hazine_ByCustomer;
        private Label txtHazine_ByCustomer;
        private Label label24;
        /// <summary>
        /// DGDarAmad keeps a debit account group and a credit account group for each row, with the
        /// amount and tax columns between them. Old_Mbg_DarAmad, Old_Mbg_Maliyat_DarAmad and
        /// Old_Darsad_Maliyat_DarAmad mirror Mbg_DarAmad1, Mbg_Maliyat_DarAmad1 and
        /// Darsad_Maliyat_DarAmad1.
        /// </summary>
        private DataGridViewTextBoxColumn clmRadif_DgDarAmad;
        /// <summary>
        /// chkPrint is the only check-box column in DGDarAmad's set, while DGHazine's set has two.
        /// </summary>
        private DataGridViewCheckBoxColumn chkPrint;
        private DataGridViewTextBoxColumn Cd_Moen_DarAmad_Bed;
        private DataGridViewTextBoxColumn Nam_Moen_DarAmad_Bed;
        private DataGridViewTextBoxColumn Cd_Tafsl_DarAmad_Bed;
        private DataGridViewTextBoxColumn Nam_Tafsl_DarAmad_Bed;
        private DataGridViewTextBoxColumn Name_tbl_Hesab_DarAmad_Bed;
        private DataGridViewTextBoxColumn ID_tbl_Hesab_DarAmad_Bed;
        /// <summary>
        /// The 1 suffix sets Mbg_DarAmad1 apart from the Label field txtMbg_DarAmad and from the
        /// Mbg columns of the Keraye, Bim, Bascol and Sayer grids.
        /// </summary>
        private DataGridViewTextBoxColumn Mbg_DarAmad1;
        private DataGridViewTextBoxColumn Mbg_Maliyat_DarAmad1;
        private DataGridViewTextBoxColumn Darsad_Maliyat_DarAmad1;
        private DataGridViewTextBoxColumn Cd_Moen_DarAmad_Bes;
        private DataGridViewTextBoxColumn Nam_Moen_DarAmad_Bes;
        private DataGridViewTextBoxColumn Cd_Tafsl_DarAmad_Bes;
        private DataGridViewTextBoxColumn Nam_Tafsl_DarAmad_Bes;
        private DataGridViewTextBoxColumn Name_tbl_Hesab_DarAmad_Bes;
        private DataGridViewTextBoxColumn ID_tbl_Hesab_DarAmad_Bes;
        /// <summary>
        /// Desc_DarAmad and ID_tbl_DarAmad_Factor follow the Bes group, so they are the last two
        /// columns of DGDarAmad's set.
        /// </summary>
        private DataGridViewTextBoxColumn Desc_DarAmad;
        private DataGridViewTextBoxColumn ID_tbl_DarAmad_Factor;
        /// <summary>
        /// DGHazine has the same debit-then-credit layout and adds the P_User and P_Sh check boxes
        /// at the start of the row.
        /// </summary>
        private DataGridViewTextBoxColumn clmRadif_DGHazine;
        /// <summary>
        /// P_User_Haz_Fact and P_Sh_Haz_Fact follow the row-number column. Like the other check-box
        /// columns, their cell Value may be null before it is set.
        /// </summary>
        private DataGridViewCheckBoxColumn P_User_Haz_Fact;
        private DataGridViewCheckBoxColumn P_Sh_Haz_Fact;
        private DataGridViewTextBoxColumn Cd_Moen_Bed_Haz_Fact;
        private DataGridViewTextBoxColumn Nam_Moen_Bed_Haz_Fact;
        private DataGridViewTextBoxColumn Cd_Tafsl_Bed_Haz_Fact;
        private DataGridViewTextBoxColumn Nam_Tafsl_Bed_Haz_Fact;
        private DataGridViewTextBoxColumn Name_tbl_Hesab_Bed_Haz_Fact;
        private DataGridViewTextBoxColumn ID_tbl_Hesab_Bed_Haz_Fact;
        /// <summary>
        /// Old_M_Haz_F holds this column's earlier values. Its shortened name does not match the
        /// column's, so search for both when changing either.
        /// </summary>
        private DataGridViewTextBoxColumn M_Haz_Fact;
        private DataGridViewTextBoxColumn M_Maliyat_Radif;
        private DataGridViewTextBoxColumn D_Maliyat_Radif;
        private DataGridViewTextBoxColumn Cd_Moen_Bes_Haz_Fact;
        private DataGridViewTextBoxColumn Nam_Moen_Bes_Haz_Fact;
        private DataGridViewTextBoxColumn Cd_Tafsl_Bes_Haz_Fact;
        private DataGridViewTextBoxColumn Nam_Tafsl_Bes_Haz_Fact;
        private DataGridViewTextBoxColumn Name_tbl_Hesab_Bes_Haz_Fact;
        private DataGridViewTextBoxColumn ID_tbl_Hesab_Bes_Haz_Fact;
        private DataGridViewTextBoxColumn Desc_Haz_Fact;
        /// <summary>
        /// ID_tbl_Haz_Fact is the last column field of DGHazine's set, placed after Desc_Haz_Fact.
        /// </summary>
        private DataGridViewTextBoxColumn ID_tbl_Haz_Fact;
        private Label txtHazine_ByCompany;
        private Label label9;
        private Label txtMaliyat_Hazine_ByCompany;
        private Label label12;
    }
}
