using System.Windows.Forms;
using ClassLayer.Amaliyat_Maly_Class;
using DevComponents.DotNetBar.Controls;
using DorlaRex;

namespace EvlaLix.Amaliyat_Maly
{
    partial class frmSoldalin
    {
        private GroupPanel groupPanel1;
        private GroupPanel groupPanel2;
        private RadioButton rdoSefr;
        private RadioButton rdoBes;
        private RadioButton rdoBed;
        private RadioButton rdoBed_Bes;
        private RadioButton rdoAll;
        private Label label3;
        private ComboBox cmbUser;
        private Label label9;
        private MaskedTextBox txtDate2;
        private MaskedTextBox txtDate1;
        private Button btnExport_Excel;
        private Button btnRefresh;
        private Label label6;
        private Label label5;
        private Label label4;
        private CheckBox chkDate;
        private CheckBox chkSanad;
        private CheckBox chkUser;
        private ToolTip toolTip1;
        private TabControl tabControl2;
        private TabPage tabPage1;
        private DataGridViewX dgGroup;
        private TabPage tabPage2;
        private TabPage tabPage4;
        private TabPage tabPage3;
        private DataGridViewX dgKoll;
        private DataGridViewX dgMoein;
        private DataGridViewX dgTafsil;
        private TextBox txtBes_Mnd_Group;
        private TextBox txtBed_Mnd_Group;
        private TextBox txtBed_Ta_Konon_Group;
        private TextBox txtBes_Ta_Konon_Group;
        private TextBox txtBed_Aval_Group;
        private TextBox txtBes_Aval_Group;
        private TextBox txtBes_Tey_Dore_Group;
        private TextBox txtBed_Tey_Dore_Group;
        private TextBox txtBes_Mnd_Koll;
        private TextBox txtBed_Mnd_Koll;
        private TextBox txtBed_Ta_Konon_Koll;
        private TextBox txtBes_Ta_Konon_Koll;
        private TextBox txtBed_Aval_Koll;
        private TextBox txtBes_Aval_Koll;
        private TextBox txtBes_Tey_Dore_Koll;
        private TextBox txtBed_Tey_Dore_Koll;
        private TextBox txtBes_Mnd_Moein;
        private TextBox txtBed_Mnd_Moein;
        private TextBox txtBed_Ta_Konon_Moein;
        private TextBox txtBes_Ta_Konon_Moein;
        private TextBox txtBed_Aval_Moein;
        private TextBox txtBes_Aval_Moein;
        private TextBox txtBes_Tey_Dore_Moein;
        private TextBox txtBed_Tey_Dore_Moein;
        private TextBox txtBes_Mnd_Tafsil;
        private TextBox txtBed_Mnd_Tafsil;
        private TextBox txtBed_Ta_Konon_Tafsil;
        private TextBox txtBes_Ta_Konon_Tafsil;
        private TextBox txtBed_Aval_Tafsil;
        private TextBox txtBes_Aval_Tafsil;
        private TextBox txtBes_Tey_Dore_Tafsil;
        private TextBox txtBed_Tey_Dore_Tafsil;
        private Button btnClean;
        private TabPage tabPage5;
        private DataGridViewX dgSanad;
        private CheckBox chkMoshtary;
        private Cyvivan_TexBoxs txtTo_Number_Sanad;
        private Cyvivan_TexBoxs txtFrom_Number_Sanad;
        private Cyvivan_TexBoxs txtSearchCode_Moein;
        private Cyvivan_TexBoxs txtSearchName_Moein;
        private Cyvivan_TexBoxs txtSearchCode_Tafsil;
        private Cyvivan_TexBoxs txtSearchName_Tafsil;
        private Cyvivan_TexBoxs txtCode_Koll;
        private Cyvivan_TexBoxs txtName_Koll;
        private CheckBox chkEkhtetamye;
        private CheckBox chkSod_Zyani;
        private CheckBox chkEftetahye;
        private ToolStripMenuItem mnuPrint;
        private ToolStripMenuItem p1;
        private ToolStripMenuItem p2;
        private ToolStripMenuItem p3;
        private ToolStripMenuItem p4;
        private ToolStripComboBox toolStripComboBox2;
        private ToolStripMenuItem toolStripMenuItem9;
        private ToolStripMenuItem p5;
        private Label label1;
        private Label lblFilter;
        private DataGridViewTextBoxColumn clmRadif_dgGroup;
        private DataGridViewTextBoxColumn Name_Hesab_Sarfasl_dgGroup;
        private DataGridViewTextBoxColumn Code_Hesab_Sarfasl_dgGroup;
        private DataGridViewTextBoxColumn Bed_Aval_dgGroup;
        private DataGridViewTextBoxColumn Bes_Aval_dgGroup;
        private DataGridViewTextBoxColumn Bed_Tey_Dore_dgGroup;
        private DataGridViewTextBoxColumn Bes_Tey_Dore_dgGroup;
        private DataGridViewTextBoxColumn Bed_Ta_Konon_dgGroup;
        private DataGridViewTextBoxColumn Bes_Ta_Konon_dgGroup;
        private DataGridViewTextBoxColumn Bed_Mnd_dgGroup;
        private DataGridViewTextBoxColumn Bes_Mnd_dgGroup;
        private DataGridViewTextBoxColumn clmRadif_dgKoll;
        private DataGridViewTextBoxColumn Name_Hesab_Sarfasl_dgKoll;
        private DataGridViewTextBoxColumn Code_Hesab_Sarfasl_dgKoll;
        private DataGridViewTextBoxColumn Bed_Aval_dgKoll;
        private DataGridViewTextBoxColumn Bes_Aval_dgKoll;
        private DataGridViewTextBoxColumn Bed_Tey_Dore_dgKoll;
        private DataGridViewTextBoxColumn Bes_Tey_Dore_dgKoll;
        private DataGridViewTextBoxColumn Bed_Ta_Konon_dgKoll;
        private DataGridViewTextBoxColumn Bes_Ta_Konon_dgKoll;
        private DataGridViewTextBoxColumn Bed_Mnd_dgKoll;
        private DataGridViewTextBoxColumn Bes_Mnd_dgKoll;
        private DataGridViewTextBoxColumn clmRadif_dgMoein;
        private DataGridViewTextBoxColumn Name_Hesab_Sarfasl_dgMoein;
        private DataGridViewTextBoxColumn Code_Hesab_Sarfasl_dgMoein;
        private DataGridViewTextBoxColumn Bed_Aval_dgMoein;
        private DataGridViewTextBoxColumn Bes_Aval_dgMoein;
        private DataGridViewTextBoxColumn Bed_Tey_Dore_dgMoein;
        private DataGridViewTextBoxColumn Bes_Tey_Dore_dgMoein;
        private DataGridViewTextBoxColumn Bed_Ta_Konon_dgMoein;
        private DataGridViewTextBoxColumn Bes_Ta_Konon_dgMoein;
        private DataGridViewTextBoxColumn Bed_Mnd_dgMoein;
        private DataGridViewTextBoxColumn Bes_Mnd_dgMoein;
        private DataGridViewTextBoxColumn clmRadif_dgTafsil;
        private DataGridViewTextBoxColumn Name_Hesab_Sarfasl_dgTafsil;
        private DataGridViewTextBoxColumn Code_Hesab_Sarfasl_dgTafsil;
        private DataGridViewTextBoxColumn Code_HsMt_S2;
        private DataGridViewTextBoxColumn Bed_Aval_dgTafsil;
        private DataGridViewTextBoxColumn Bes_Aval_dgTafsil;
        private DataGridViewTextBoxColumn Bed_Tey_Dore_dgTafsil;
        private DataGridViewTextBoxColumn Bes_Tey_Dore_dgTafsil;
        private DataGridViewTextBoxColumn Bed_Ta_Konon_dgTafsil;
        private DataGridViewTextBoxColumn Bes_Ta_Konon_dgTafsil;
        private DataGridViewTextBoxColumn Bed_Mnd_dgTafsil;
        private DataGridViewTextBoxColumn Bes_Mnd_dgTafsil;
        private Cyvivan_TexBoxs txtSearchBes_Mnd_dgTafsil;
        private Cyvivan_TexBoxs txtSearchBed_Mnd_dgTafsil;
        private Cyvivan_TexBoxs txtSearchBes_Ta_Konon_dgTafsil;
        private Cyvivan_TexBoxs txtSearchBed_Ta_Konon_dgTafsil;
        private Cyvivan_TexBoxs txtSearchBes_Tey_Dore_dgTafsil;
        private Cyvivan_TexBoxs txtSearchBed_Tey_Dore_dgTafsil;
        private Cyvivan_TexBoxs txtSearchBes_Aval_dgTafsil;
        private Cyvivan_TexBoxs txtSearchBed_Aval_dgTafsil;
        private Cyvivan_TexBoxs txtSearchDesc_S2;
        private Cyvivan_TexBoxs txtSearchDesc_S1;
        private Cyvivan_TexBoxs txtSearchBestankar_S2;
        private Cyvivan_TexBoxs txtSearchBedehkar_S2;
        private Cyvivan_TexBoxs txtSearchDate_S1;
        private Cyvivan_TexBoxs txtSearchID_tbl_S1;
        private Cyvivan_TexBoxs txtSearchNumber_S1;
        private Cyvivan_TexBoxs txtSearchBes_Mnd_dgMoein;
        private Cyvivan_TexBoxs txtSearchBed_Mnd_dgMoein;
        private Cyvivan_TexBoxs txtSearchBes_Ta_Konon_dgMoein;
        private Cyvivan_TexBoxs txtSearchBed_Ta_Konon_dgMoein;
        private Cyvivan_TexBoxs txtSearchBes_Tey_Dore_dgMoein;
        private Cyvivan_TexBoxs txtSearchBed_Tey_Dore_dgMoein;
        private Cyvivan_TexBoxs txtSearchBes_Aval_dgMoein;
        private Cyvivan_TexBoxs txtSearchBed_Aval_dgMoein;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem itmSanad;
        private ToolStripMenuItem itmTransaction;
        private DataGridViewTextBoxColumn clmRadif;
        private DataGridViewTextBoxColumn Number_S1;
        private DataGridViewTextBoxColumn ID_tbl_S1;
        private DataGridViewTextBoxColumn Date_S1;
        private DataGridViewTextBoxColumn Type_S1;
        private DataGridViewTextBoxColumn Vazyat_S1;
        private DataGridViewTextBoxColumn Bedehkar_S2;
        private DataGridViewTextBoxColumn Bestankar_S2;
        private DataGridViewTextBoxColumn Desc_S1;
        private DataGridViewTextBoxColumn Desc_S2;
        private DataGridViewTextBoxColumn Username;
        private DataGridViewTextBoxColumn Code_Hesab_Sarfasl_Moein;
        private DataGridViewTextBoxColumn Name_Hesab_Sarfasl_Moein;
        private DataGridViewTextBoxColumn Code_Hesab_Sarfasl;
        private DataGridViewTextBoxColumn Name_Hesab_Sarfasl;
        private DataGridViewTextBoxColumn Created_By_Tb_N_S2;
        private DataGridViewTextBoxColumn Created_By_Tb_I_S2;
        private DataGridViewTextBoxColumn Name_tbl_Self_Hesab_S2;
        private DataGridViewTextBoxColumn ID_tbl_Self_Hesab_S2;

        tbl_S1_Class s1_class = new tbl_S1_Class();
        System.Data.DataTable dtGroup = new(),
              dtKoll = new(),
              dtMoein = new(),
              dtTafsil = new(),
              dtSanad = new(),
              dtUsers = new(),
              dtSearch = new();

        ClassLayer.ShamsiDate Tarikh_Shamsi = new();

        string Str_Sod_Zyani = "",
              Str_Eftetahye = "",
              Str_Search_Where = "",
              Str_Search_Where_Selected_Code = "",
              Persian_Str_Search_Where = "";

        double Jam_Bed_Aval = 0,
               Jam_Bes_Aval = 0,
               Jam_Bed_Tey_Dore = 0,
               Jam_Bes_Tey_Dore = 0,
               Jam_Bed_Ta_Konon = 0,
               Jam_Bes_Ta_Konon = 0,
               Jam_Bed_Mnd = 0,
               Jam_Bes_Mnd = 0;

        string Selected_Code_Hesab_Group = "",
               Selected_Code_Hesab_Koll = "",
               Selected_Code_Hesab_Moein = "",
               Selected_Code_Hesab_Tafsil = "",
               Selected_Code_Hesab_Moein11111111 ="";
               
               

        int dgGroup_Index = -1,
              dgKoll_Index = -1,
              dgMoein_Index = -1,
              dgTafsil_Index = -1;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
    }
}
