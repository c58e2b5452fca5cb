/*
 * Declares the state the form's cost calculation shares: the materials grid dg and the cost-line
 * grid dgHaz with their columns, plus the text boxes, combo boxes and radio buttons that the
 * calculation methods read and write. The methods look up cells by name strings such as "Fi" and
 * "Tedad", so these column names must stay in step with them. The scratch table dtSearch and the
 * query object s1_class are created with the form and reused by every lookup, so each query result
 * replaces the one before.
 */
namespace EvlaLix.Anbar_Gardany
{
    public partial class frmBaha_Ba_Arzesh_Monsefane : System.Windows.Forms.Form
    {
        /// <summary>
        /// Builds the controls only; the grids stay empty until Load_Formol fills them.
        /// </summary>
        public frmBaha_Ba_Arzesh_Monsefane()
        {
            InitializeComponent();
        }
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Scratch result table that almost every query replaces, so read it straight after the
        /// query that filled it and never after another lookup.
        /// </summary>
        System.Data.DataTable dtSearch = new System.Data.DataTable();
        /// <summary>
        /// Runs the SQL select strings the methods build and hands back the rows as a DataTable.
        /// </summary>
        ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class s1_class = new ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class();

        private System.Windows.Forms.DataGridViewTextBoxColumn Code_HsMt_S2_Bed;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code_HsMt_S2_Bes;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code_Hst_S2_Bed;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code_Hst_S2_Bes;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code_Kala_Mavad;
        private System.Windows.Forms.DataGridViewTextBoxColumn Datee;
        private System.Windows.Forms.DataGridViewTextBoxColumn Dc_S2_Bed;
        private System.Windows.Forms.DataGridViewTextBoxColumn Eftetahye;
        /// <summary>
        /// Unit price per main unit, written as text by Set_Fi and read back through Num.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Fi;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tblVahede_Kala;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Aglm_Haz_TK_Tld;
        /// <summary>
        /// Hidden warehouse key, parsed with int.Parse during recalculation, so an empty value
        /// makes that pass stop with an error.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Anbar_Mavad;
        /// <summary>
        /// Hidden material key; rows where it is empty or not above zero are skipped by the
        /// recalculation.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Kala_Mavad;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Self_Hesab_S2_Bed;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Self_Hesab_S2_Bes;
        /// <summary>
        /// Row amount, Tedad times Fi rounded to a whole number, summed into txtMablagh_Mavad.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Mablagh_Koll;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mblg_Bed;
        /// <summary>
        /// Stock of the material in its warehouse from the fiscal year start up to the date in
        /// txtDt_TK_Tld.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Mnd_Kala_Ta_Tarikh_Jary;
        /// <summary>
        /// With Eftetahye and Datee, shows the invoice or opening voucher the Kharid price came
        /// from; left empty in Miyangin mode.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn N_F;
        /// <summary>
        /// Each cell gets its own list of warehouse names, and the chosen name is mapped back to
        /// ID_tbl_Anbar_Mavad on recalculation.
        /// </summary>
        private System.Windows.Forms.DataGridViewComboBoxColumn Name_Anbar_Mavad;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_Hesab_Sarfasl_Bed;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_Hesab_Sarfasl_Bes;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_Hesab_Sarfasl_Moein_Bed;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_Hesab_Sarfasl_Moein_Bes;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_Kala_Mavad;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_tbl_Self_Hesab_S2_Bed;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_tbl_Self_Hesab_S2_Bes;
        /// <summary>
        /// Quantity in main units: V_Asl plus V_Fare converted through the unit factor.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Tedad;
        private System.Windows.Forms.DataGridViewTextBoxColumn V_Asl;
        private System.Windows.Forms.DataGridViewTextBoxColumn V_Fare;
        /// <summary>
        /// Per-cell unit list with the main unit last; the chosen name is mapped back to
        /// ID_tblVahede_Kala.
        /// </summary>
        private System.Windows.Forms.DataGridViewComboBoxColumn Vahede_Name;
        private System.Windows.Forms.Button btnAdd_Haz;
        private System.Windows.Forms.Button btnAdd_Row;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnDel_Haz;
        private System.Windows.Forms.Button btnDel_Row;
        private System.Windows.Forms.Button btnExport_Excel;
        private System.Windows.Forms.Button btnShow_Fi_Kharid_AvalDore;
        private System.Windows.Forms.Button btnShow_Last_Bahaye_TamaShode;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmRadif;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmRadif_dgHaz;
        private System.Windows.Forms.ComboBox cmbFormol_Tld;
        private System.Windows.Forms.ComboBox cmbName_Kala_Product;
        /// <summary>
        /// Selected index 0 to 3 picks rate column Rate1 to Rate4; any other index gives zero
        /// overhead.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbSarbar_Tld;
        private DevComponents.DotNetBar.Controls.DataGridViewX dg;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgHaz;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ToolStripMenuItem mnuPrint;
        private System.Windows.Forms.ToolStripMenuItem p1;
        private System.Windows.Forms.ToolStripMenuItem p2;
        private System.Windows.Forms.Panel panel3;
        /// <summary>
        /// When checked, overhead and wage come from the formula and the dgHaz total is ignored for
        /// the cost per unit.
        /// </summary>
        private System.Windows.Forms.RadioButton rdoHaz1;
        private System.Windows.Forms.RadioButton rdoHaz2;
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBox2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem9;
        private System.Windows.Forms.ToolTip toolTip1;
        private DorlaRex.Cyvivan_TexBoxs txtCode_Kala_Product;
        /// <summary>
        /// Upper date bound for the stock and purchase lookups; its text goes into SQL with single
        /// quotes doubled.
        /// </summary>
        private System.Windows.Forms.MaskedTextBox txtDt_TK_Tld;
        private System.Windows.Forms.TextBox txtFi;
        /// <summary>
        /// Id of the loaded formula as text; 0 means none, which also leaves the overhead rate at
        /// zero.
        /// </summary>
        private DorlaRex.Cyvivan_TexBoxs txtID_tbl_Formol_Tld;
        private DorlaRex.Cyvivan_TexBoxs txtID_tbl_Kala_Product;
        /// <summary>
        /// Materials total with thousands separators; Calc_Fi reads it back through Num.
        /// </summary>
        private System.Windows.Forms.TextBox txtMablagh_Mavad;
        private DorlaRex.Cyvivan_TexBoxs txtMblg_Dastmozd_Tld;
        private System.Windows.Forms.TextBox txtMblg_Haz;
        private DorlaRex.Cyvivan_TexBoxs txtNumber_Formol_Tld;
        /// <summary>
        /// Quantity the formula is written for, used as the divisor when material quantities are
        /// scaled.
        /// </summary>
        private DorlaRex.Cyvivan_TexBoxs txtTedad_Formol_Tld;
        /// <summary>
        /// Product quantity and the divisor of the cost per unit, which shows 0 when this is 0 or
        /// not a number.
        /// </summary>
        private DorlaRex.Cyvivan_TexBoxs txtTedad_TK_Tld;
    }
}
