/*
 * A Windows Forms editor for one tbl_Send_Tld_Sofaresh record, keyed by the id passed to the
 * constructor. On load it fills the current user, Shamsi dates, a generated number and the line
 * and warehouse combos. When the id is nonzero, Load_Information then pulls the saved record back
 * in: header fields go to the text boxes, linked purchase invoices to dgFactor, material rows to
 * dgMavad, attachments to the shared GlobalVars.dtPeyvast_Factors table, and cost rows to dgHaz,
 * after which totals are recalculated. The dtOld_* tables and the Old_* amounts keep the loaded
 * values.
 */
using ClassLayer;
using FarsiMessageBox;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace EvlaLix.Tolid
{
	public partial class frmSend_Tld_Sofaresh : Form
	{
		/// <summary>
		/// Id of the record being edited; zero means a new entry, and any other value makes the
		/// Load handler call Load_Information, which uses it in every query.
		/// </summary>
		private long ID_tbl_Send_Tld_Sofaresh1;

		private ClassLayer.Tolid.tbl_Send_Tld_Sofaresh_Class Send_sofaresh_class = new ClassLayer.Tolid.tbl_Send_Tld_Sofaresh_Class();

		private ClassLayer.Tolid.tbl_Haz_STld_Sofaresh_Class Hazine_Class = new ClassLayer.Tolid.tbl_Haz_STld_Sofaresh_Class();

		private ClassLayer.Factor.tbl_F_Aglm_Class Aglam_Factor_class = new ClassLayer.Factor.tbl_F_Aglm_Class();

		private ClassLayer.Tolid.tbl_F_STld_Sofaresh_Class Factors_send_class = new ClassLayer.Tolid.tbl_F_STld_Sofaresh_Class();

		private ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class s1_class = new ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class();

		private ClassLayer.Amaliyat_Maly_Class.tbl_S2_Class s2_class = new ClassLayer.Amaliyat_Maly_Class.tbl_S2_Class();

		private ClassLayer.Amaliyat_Maly_Class.tbl_Files_S1_Class files_S1_class = new ClassLayer.Amaliyat_Maly_Class.tbl_Files_S1_Class();

		private ClassLayer.Factor.tbl_Files_F_Class files_F_class = new ClassLayer.Factor.tbl_Files_F_Class();

		private ClassLayer.Amaliyat_Paye.tbl_Log_Class log_class = new ClassLayer.Amaliyat_Paye.tbl_Log_Class();

		private ShamsiDate tarikh_shamsi = new ShamsiDate();

		/// <summary>
		/// Filled by the Select_Last_Up call of Proc_Public in Load_Information for this record and
		/// form.
		/// </summary>
		private DataTable dt_Old_Update = new DataTable();

		/// <summary>
		/// One row per material line of the loaded record; the header fields repeat in each row and
		/// are read from row 0.
		/// </summary>
		private DataTable dtOld_Send = new DataTable();

		/// <summary>
		/// Purchase invoices linked to the loaded record in the current fiscal year, copied row by
		/// row into dgFactor.
		/// </summary>
		private DataTable dtOld_Factors = new DataTable();

		/// <summary>
		/// Cost rows of the loaded record, copied row by row into dgHaz.
		/// </summary>
		private DataTable dtOld_Haz = new DataTable();

		/// <summary>
		/// Result of Proc_Asnad Select_S11 for Variable_ID_tbl_S1, the accounting document tied to
		/// the loaded record.
		/// </summary>
		private DataTable dt_Old_S = new DataTable();

		private DataTable dtKhat = new DataTable();

		private DataTable dtAnbar_Mavad = new DataTable();

		private DataTable dtSetting_Hesab = new DataTable();

		/// <summary>
		/// Reused by Load_Information to hold the attachment rows read for this record.
		/// </summary>
		private DataTable dtSearch = new DataTable();

		private DataTable dtSearch1 = new DataTable();

		private double Mablagh_Bahaye_Tamam_Shode = 0.0;

		/// <summary>
		/// Taken from Mbg_Old_Bah in row 0 when an existing record is loaded; stays 0.0 for a new
		/// one.
		/// </summary>
		private double Old_Mablagh_Bahaye_Tamam_Shode = 0.0;

		private double Old_Mablagh_Hazine = 0.0;

		/// <summary>
		/// Parsed from the record's ID_tbl_S1 column in Load_Information; stays 0 for a new record.
		/// </summary>
		private long Variable_ID_tbl_S1 = 0L;

		private string Save_Final_Factor = "Is_Saved";

		private string Close_This_Page_Without_Update = "Close_With_Update";

		private string tbl_Send_Tld_Sofaresh_Descript_KeyDown = "";

		private string[] arr_Vahed;

		/// <summary>
		/// Quantity of each loaded material line, indexed like the rows of dtOld_Send; allocated by
		/// Load_Information.
		/// </summary>
		private double[] Tedad_Radif_Str;

		private TabControl tabControl2;

		private TabPage tabPage4;

		private TabPage tabPage1;

		private DevComponents.DotNetBar.Controls.DataGridViewX dgHaz;

		private DevComponents.DotNetBar.Controls.DataGridViewX dgMavad;

		private Label label8;

		private TextBox txtDate_Create;

		private Label label7;

		private Label label1;

		private TextBox txtUsername;

		private DorlaRex.Cyvivan_TexBoxs txtNumber_Send_Tld_Sofaresh;

		private ComboBox cmbKhat_Tld;

		private Label label13;

		private Label label14;

		private DorlaRex.Cyvivan_TexBoxs txtTedad_Send_Tld_Sofaresh;

		private MaskedTextBox txtDt_Begin;

		private Label label12;

		private DorlaRex.Cyvivan_TexBoxs txtDc_Send_Tld_Sofaresh;

		private Label label11;

		private Label label2;

		private Label label6;

		private Label label3;

		private DevComponents.DotNetBar.LabelX labelX2;

		private Panel panel3;

		private TextBox txtMblg_Haz;

		private Label label5;

		private Button button8;

		private Button btnPeyvast;

		private Button btnSanad;

		private Button btnBack;

		private Button btnSave;

		private Label LState;

		private Button btnDel_Mavad;

		private Button btnAdd_Mavad;

		private Label label4;

		private Button btnAdd_Haz;

		private DorlaRex.Cyvivan_TexBoxs txtID_tbl_S1;

		private Label label15;

		private DorlaRex.Cyvivan_TexBoxs txtCode_Anbar;

		private Label label10;

		private ComboBox cmbAnbar_Mavad;

		private Label label9;

		private Label label16;

		private TextBox txtMablagh_Bahaye_Tamam_Shode;

		private DorlaRex.Cyvivan_TexBoxs txtID_tbl_Kala_Product;

		private ComboBox cmbName_Kala_Product;

		private Label label18;

		private DorlaRex.Cyvivan_TexBoxs txtCode_Kala_Product;

		private Label label19;

		private Label label29;

		private Label label17;

		private DorlaRex.Cyvivan_TexBoxs txtCode_Tld_Prj;

		private Label label21;

		private TextBox txtID_tbl_Tld_Prj;

		private ComboBox cmbName_Tld_Prj;

		private Label label22;

		private TabPage tabPage2;

		private Button btnAdd_Factor;

		private DevComponents.DotNetBar.Controls.DataGridViewX dgFactor;

		private Label label20;

		private TextBox txtFi;

		private DataGridViewTextBoxColumn clmRadif_dgFactor;

		private DataGridViewTextBoxColumn Title_SalMaly;

		private DataGridViewTextBoxColumn N_F_Kh;

		private DataGridViewTextBoxColumn Name_TarafHesab;

		private DataGridViewTextBoxColumn Date_F_Kh;

		private DataGridViewTextBoxColumn J_F_Kh;

		private DataGridViewTextBoxColumn ID_tbl_S1;

		private DataGridViewTextBoxColumn Desc_F_Kh;

		private DataGridViewTextBoxColumn J_Hz_F_Kh;

		private DataGridViewTextBoxColumn Tkh_A_F_Kh;

		private DataGridViewTextBoxColumn Type_Kharid;

		private DataGridViewTextBoxColumn Username;

		private DataGridViewTextBoxColumn ID_tbl_F_Kh;

		private DataGridViewTextBoxColumn ID_tbl_SalMaly_F;

		private DataGridViewTextBoxColumn ID_tbl_F_STld_Sofaresh;

		private Button btnAdd_Khat_Tld;

		private Button btnDell_Factor;

		private MaskedTextBox txtDt_End;

		private Label label23;

		private Label label24;

		private Label label25;

		private DataGridViewTextBoxColumn clmRadif;

		private DataGridViewTextBoxColumn Name_Kala;

		private DataGridViewTextBoxColumn Code_Kala;

		private DataGridViewTextBoxColumn Name_Anbar;

		private DataGridViewComboBoxColumn Vahede_Name;

		private DataGridViewTextBoxColumn V_Asl;

		private DataGridViewTextBoxColumn V_Fare;

		private DataGridViewTextBoxColumn Tedad;

		private DataGridViewTextBoxColumn Drsd_Afzayesh;

		private DataGridViewTextBoxColumn Drsd_Kahesh;

		private DataGridViewTextBoxColumn Mnd_Kala_Ta_Tarikh_Jary;

		private DataGridViewTextBoxColumn Fi;

		private DataGridViewTextBoxColumn Mablagh;

		private DataGridViewTextBoxColumn ID_tbl_Kala;

		private DataGridViewTextBoxColumn ID_tbl_Anbar;

		private DataGridViewTextBoxColumn ID_tblVahede_Kala;

		private DataGridViewTextBoxColumn ID_tbl_F_Aglm;

		private DataGridViewTextBoxColumn ID_tbl_F_Aglm_Ref_Sofa_Tld;

		private DataGridViewTextBoxColumn ID_tbl_Send_Tld_Sofaresh_dgMavad;

		private DataGridViewTextBoxColumn Spnd_tbl_F;

		private DataGridViewTextBoxColumn clmRadif_dgHaz;

		private DataGridViewTextBoxColumn Code_HsMt_S2_Bed;

		private DataGridViewTextBoxColumn Name_Hesab_Sarfasl_Moein;

		private DataGridViewTextBoxColumn Code_Hst_S2_Bed;

		private DataGridViewTextBoxColumn Name_Hesab_Sarfasl;

		private DataGridViewTextBoxColumn Dc_S2_Bed;

		private DataGridViewTextBoxColumn Mblg_Bed;

		private DataGridViewTextBoxColumn Name_tbl_Self_Hesab_S2_Bed;

		private DataGridViewTextBoxColumn ID_tbl_Self_Hesab_S2_Bed;

		private DataGridViewTextBoxColumn ID_tbl_Haz_STld_Sofaresh;

		private DataGridViewTextBoxColumn Trns_F_Old;

		private IContainer components = null;

		private ToolStripMenuItem mnuPrint;

		private ToolStripMenuItem p1;

		private ToolStripMenuItem p2;

		private ToolStripComboBox toolStripComboBox2;

		private ToolStripMenuItem toolStripMenuItem9;

		/// <summary>
		/// The id is stored before InitializeComponent, so it is already set when the Load handler
		/// checks it.
		/// </summary>
		public frmSend_Tld_Sofaresh(long ID_tbl_Send_Tld_Sofaresh2)
		{
			ID_tbl_Send_Tld_Sofaresh1 = ID_tbl_Send_Tld_Sofaresh2;
			InitializeComponent();
		}

		/// <summary>
		/// Runs the setup in order: defaults for a new record first, then, for an existing one,
		/// Load_Information overwrites the user, dates, number and combo selections. Any exception
		/// resets the cursor and is shown in a message box.
		/// </summary>
		private void frmSend_Tld_Sofaresh_Load(object sender, EventArgs e)
		{
			try
			{
				base.Cursor = Cursors.WaitCursor;
				// Row 0 of the permission table is the logged-in user; an empty table throws here
				// and the catch below reports it.
				txtUsername.Text = GlobalVars.dtPermissionUser.Rows[0]["Username"].ToString();
				txtDt_Begin.Text = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
				// Creation stamp is the Shamsi date, an underscore, then the 24-hour time, e.g.
				// the date followed by "_14:05:09".
				txtDate_Create.Text = tarikh_shamsi.miladi_to_shamsi(DateTime.Now) + "_" + DateTime.Now.ToString("HH:mm:ss");
				// Runs for both new and existing records; for an existing one Load_Information
				// later replaces txtNumber_Send_Tld_Sofaresh with the saved number.
				Create_Number();
				// Automatic column generation is turned off for both grids because rows are added
				// with positional values that must line up with the designer columns.
				dgMavad.AutoGenerateColumns = false;
				dgHaz.AutoGenerateColumns = false;
				// The combos are loaded before Load_Information, which sets SelectedValue on
				// cmbKhat_Tld and cmbAnbar_Mavad.
				Load_CmbKhat();
				Load_Cmb_Anbar_Mavad();
				if (ID_tbl_Send_Tld_Sofaresh1 != 0L)
				{
					Load_Information();
					// For an existing record the button next to the production line combo stays
					// disabled.
					btnAdd_Khat_Tld.Enabled = false;
				}
				Check_After_Load();
				base.Cursor = Cursors.Default;
			}
			catch (Exception ex)
			{
				// The cursor is reset on the error path too, so a failure does not leave the wait
				// cursor showing.
				base.Cursor = Cursors.Default;
				MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
			}
		}
		/// <summary>
		/// Reads the stored record through several procedure calls and one SQL query and fills the
		/// form and the three grids from them. Every read from Rows[0] assumes the record exists;
		/// an empty result throws, and the catch shows the message and stops loading, leaving
		/// earlier fields filled.
		/// </summary>
		private void Load_Information()
		{
			try
			{
				dt_Old_Update = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_Send_Tld_Sofaresh1, GlobalVars.Global_ID_tbl_SalMaly, "tbl_Send_Tld_Sofaresh", "frmSend_Tld_Sofaresh");
				// The extra filter clause is built by appending the record id to the condition
				// text.
				dtOld_Send = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Send_Tld_Sofaresh", "Load_Dt_Sofaresh", ID_tbl_Send_Tld_Sofaresh1, GlobalVars.Global_ID_tbl_SalMaly, " and tbl_Send_Tld_Sofaresh.ID_tbl_Send_Tld_Sofaresh=" + ID_tbl_Send_Tld_Sofaresh1, "frmSend_Tld_Sofaresh");
				// double.Parse throws on an empty value, which ends the load through the catch.
				Old_Mablagh_Bahaye_Tamam_Shode = double.Parse(dtOld_Send.Rows[0]["Mbg_Old_Bah"].ToString());
				// When Spnd_tbl_F is true, the product, project, line and warehouse combos and the
				// quantity box are locked. Convert.ToBoolean accepts only "True" or "False" text
				// here, ignoring case and surrounding spaces.
				if (Convert.ToBoolean(dtOld_Send.Rows[0]["Spnd_tbl_F"].ToString()))
				{
					cmbName_Kala_Product.Enabled = false;
					cmbName_Tld_Prj.Enabled = false;
					cmbKhat_Tld.Enabled = false;
					cmbAnbar_Mavad.Enabled = false;
					txtTedad_Send_Tld_Sofaresh.ReadOnly = true;
				}
				cmbName_Kala_Product.Text = dtOld_Send.Rows[0]["Name_Kala_Product"].ToString();
				txtID_tbl_Kala_Product.Text = dtOld_Send.Rows[0]["ID_tbl_Kala_Product"].ToString();
				txtCode_Kala_Product.Text = dtOld_Send.Rows[0]["Code_Kala_Product"].ToString();
				txtID_tbl_Tld_Prj.Text = dtOld_Send.Rows[0]["ID_tbl_Tld_Prj"].ToString();
				cmbName_Tld_Prj.Text = dtOld_Send.Rows[0]["Name_Tld_Prj"].ToString();
				txtCode_Tld_Prj.Text = dtOld_Send.Rows[0]["Code_Tld_Prj"].ToString();
				txtNumber_Send_Tld_Sofaresh.Text = dtOld_Send.Rows[0]["Number_Send_Tld_Sofaresh"].ToString();
				txtDt_Begin.Text = dtOld_Send.Rows[0]["Dt_Begin"].ToString();
				txtDt_End.Text = dtOld_Send.Rows[0]["Dt_End"].ToString();
				txtDc_Send_Tld_Sofaresh.Text = dtOld_Send.Rows[0]["Dc_Send_Tld_Sofaresh"].ToString();
				txtTedad_Send_Tld_Sofaresh.Text = dtOld_Send.Rows[0]["Tedad_Send_Tld_Sofaresh"].ToString();
				txtUsername.Text = dtOld_Send.Rows[0]["Username"].ToString();
				txtDate_Create.Text = dtOld_Send.Rows[0]["Dt_C_Send_Tld_Sofaresh"].ToString() + "_" + dtOld_Send.Rows[0]["Tm_C_Send_Tld_Sofaresh"].ToString();
				txtID_tbl_S1.Text = dtOld_Send.Rows[0]["ID_tbl_S1"].ToString();
				// int.Parse needs a numeric line id; an empty value throws.
				cmbKhat_Tld.SelectedValue = int.Parse(dtOld_Send.Rows[0]["ID_tbl_Khat_Tld"].ToString());
				// The warehouse selection is skipped when the stored id is empty or "0", so no
				// warehouse stays selected.
				if (dtOld_Send.Rows[0]["ID_tbl_Anbar"].ToString() != "" && dtOld_Send.Rows[0]["ID_tbl_Anbar"].ToString() != "0")
				{
					cmbAnbar_Mavad.SelectedValue = int.Parse(dtOld_Send.Rows[0]["ID_tbl_Anbar"].ToString());
				}
				Variable_ID_tbl_S1 = long.Parse(dtOld_Send.Rows[0]["ID_tbl_S1"].ToString());
				dt_Old_S = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Select_S11", Variable_ID_tbl_S1, GlobalVars.Global_ID_tbl_SalMaly, "", "frmSend_Tld");
				// Joins each link row to its purchase invoice, trading party, fiscal year and
				// user, limited to the current fiscal year and this record; iif turns the
				// Kharid_Dakheli code into the domestic label and every other value into the
				// import label.
				dtOld_Factors = s1_class.select("select N_F_Kh,Name_TarafHesab,Date_F_Kh,J_F_Kh,\r\n\t                                                    ID_tbl_S1,Desc_F_Kh,J_Hz_F_Kh,Tkh_A_F_Kh,tbl_F_Kh.ID_tbl_F_Kh, \r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\tiif(Type_Kharid=N'Kharid_Dakheli',N'خرید داخلی',N'خرید وارداتی')as Type_Kharid,\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\tID_tbl_F_STld_Sofaresh,tbl_F_STld_Sofaresh.ID_tbl_SalMaly,\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\tID_tbl_SalMaly_F,Title_SalMaly,Username\r\n                                                from tbl_F_STld_Sofaresh\r\n                                                inner join tbl_F_Kh on tbl_F_STld_Sofaresh.ID_tbl_F_Kh=tbl_F_Kh.ID_tbl_F_Kh\r\n                                                inner join tbl_TarafHesab on tbl_F_Kh.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab\r\n                                                inner join tbl_SalMaly on tbl_F_Kh.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly\r\n                                                inner join tbl_Users on tbl_F_Kh.ID_tbl_Users=tbl_Users.ID_tbl_Users\r\n                                                where tbl_F_STld_Sofaresh.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly + "  and tbl_F_STld_Sofaresh.ID_tbl_Send_Tld_Sofaresh=" + ID_tbl_Send_Tld_Sofaresh1);
				for (int i = 0; i < dtOld_Factors.Rows.Count; i++)
				{
					// Values are positional and follow dgFactor's columns; the leading empty
					// string fills the row-number column.
					dgFactor.Rows.Add("", dtOld_Factors.Rows[i]["Title_SalMaly"].ToString(), dtOld_Factors.Rows[i]["N_F_Kh"].ToString(), dtOld_Factors.Rows[i]["Name_TarafHesab"].ToString(), dtOld_Factors.Rows[i]["Date_F_Kh"].ToString(), dtOld_Factors.Rows[i]["J_F_Kh"].ToString(), dtOld_Factors.Rows[i]["ID_tbl_S1"].ToString(), dtOld_Factors.Rows[i]["Desc_F_Kh"].ToString(), dtOld_Factors.Rows[i]["J_Hz_F_Kh"].ToString(), dtOld_Factors.Rows[i]["Tkh_A_F_Kh"].ToString(), dtOld_Factors.Rows[i]["Type_Kharid"].ToString(), dtOld_Factors.Rows[i]["Username"].ToString(), dtOld_Factors.Rows[i]["ID_tbl_F_Kh"].ToString(), dtOld_Factors.Rows[i]["ID_tbl_SalMaly_F"].ToString(), dtOld_Factors.Rows[i]["ID_tbl_F_STld_Sofaresh"].ToString());
				}
				// Sized from the row count, so index j below matches row j of dtOld_Send.
				Tedad_Radif_Str = new double[dtOld_Send.Rows.Count];
				// Only row 0's ID_tbl_Kala is checked; when it is empty or "0", no material rows
				// are added and every entry of Tedad_Radif_Str stays 0.
				if (dtOld_Send.Rows[0]["ID_tbl_Kala"].ToString() != "" && dtOld_Send.Rows[0]["ID_tbl_Kala"].ToString() != "0")
				{
					for (int j = 0; j < dtOld_Send.Rows.Count; j++)
					{
						Tedad_Radif_Str[j] = double.Parse(dtOld_Send.Rows[j]["Tedad"].ToString());
						// Positional values in dgMavad column order: an empty row number first,
						// null for the unit combo cell that Load_cmbVahed_DG fills next, and "0"
						// in the place of Mnd_Kala_Ta_Tarikh_Jary.
						dgMavad.Rows.Add("", dtOld_Send.Rows[j]["Name_Kala"].ToString(), dtOld_Send.Rows[j]["Code_Kala"].ToString(), dtOld_Send.Rows[j]["Name_Anbar"].ToString(), null, dtOld_Send.Rows[j]["V_Asl"].ToString(), dtOld_Send.Rows[j]["V_Fare"].ToString(), dtOld_Send.Rows[j]["Tedad"].ToString(), dtOld_Send.Rows[j]["MA_Radf_K"].ToString(), dtOld_Send.Rows[j]["AV_Radf_K"].ToString(), "0", dtOld_Send.Rows[j]["Fi_Sadere"].ToString(), dtOld_Send.Rows[j]["Mablagh_Sadere"].ToString(), dtOld_Send.Rows[j]["ID_tbl_Kala"].ToString(), dtOld_Send.Rows[j]["ID_tbl_Anbar"].ToString(), dtOld_Send.Rows[j]["ID_tblVahede_Kala"].ToString(), dtOld_Send.Rows[j]["ID_tbl_F_Aglm"].ToString(), dtOld_Send.Rows[j]["ID_tbl_F_Aglm_Ref_Sofa_Tld"].ToString(), dtOld_Send.Rows[j]["ID_tbl_Send_Tld_Sofaresh"].ToString(), dtOld_Send.Rows[j]["Spnd_tbl_F"].ToString());
						// Uses j as the grid row index, which holds because dgMavad starts empty
						// and rows are appended in the same order.
						Load_cmbVahed_DG(dgMavad["ID_tbl_Kala", j].Value.ToString(), j, dtOld_Send.Rows[j]["ID_tblVahede_Kala"].ToString());
						// A line that points to another F_Aglm row (id above 0) or is flagged
						// Spnd_tbl_F gets its unit and both unit-value cells locked. long.Parse
						// throws on an empty reference.
						if (long.Parse(dtOld_Send.Rows[j]["ID_tbl_F_Aglm_Ref_Sofa_Tld"].ToString()) > 0 || Convert.ToBoolean(dtOld_Send.Rows[j]["Spnd_tbl_F"].ToString()))
						{
							dgMavad["Vahede_Name", dgMavad.Rows.Count - 1].ReadOnly = true;
							dgMavad["V_Fare", dgMavad.Rows.Count - 1].ReadOnly = true;
							dgMavad["V_Asl", dgMavad.Rows.Count - 1].ReadOnly = true;
						}
					}
				}
				// The shared attachment table is replaced with a new, empty one, so attachments
				// left from an earlier form are dropped before this record's files are added.
				GlobalVars.dtPeyvast_Factors = null;
				GlobalVars.dtPeyvast_Factors = new DataTable();
				GlobalVars.dtPeyvast_Factors.Columns.Add("Desc_Files_F", typeof(string));
				GlobalVars.dtPeyvast_Factors.Columns.Add("Extention_Files_F", typeof(string));
				GlobalVars.dtPeyvast_Factors.Columns.Add("Byte_Files_F", typeof(byte[]));
				GlobalVars.dtPeyvast_Factors.Columns.Add("ID_tbl_Files_F", typeof(string));
				GlobalVars.dtPeyvast_Factors.Columns.Add("ExistFile", typeof(string));
				GlobalVars.dtPeyvast_Factors.Columns.Add("Path_Files_F", typeof(string));
				dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Send_Tld_Sofaresh", "Load_Files_Send_Tld", ID_tbl_Send_Tld_Sofaresh1, GlobalVars.Global_ID_tbl_SalMaly, "", "frmSend_Tld_Sofaresh");
				for (int k = 0; k < dtSearch.Rows.Count; k++)
				{
					// The new row is added first and then filled through Rows[k]; this works only
					// because the table was just recreated empty, so row k is the row added in
					// this pass.
					DataRow dataRow = GlobalVars.dtPeyvast_Factors.NewRow();
					GlobalVars.dtPeyvast_Factors.Rows.Add(dataRow);
					GlobalVars.dtPeyvast_Factors.Rows[k][0] = dtSearch.Rows[k]["Desc_Files_F"].ToString();
					GlobalVars.dtPeyvast_Factors.Rows[k][1] = dtSearch.Rows[k]["Extention_Files_F"].ToString();
					// The direct cast to byte[] throws when the stored file content is DBNull.
					GlobalVars.dtPeyvast_Factors.Rows[k][2] = (byte[])dtSearch.Rows[k]["Byte_Files_F"];
					GlobalVars.dtPeyvast_Factors.Rows[k][3] = dtSearch.Rows[k]["ID_tbl_Files_F"].ToString();
					// "Yes" in ExistFile and an empty path mark a file that came from the database
					// rather than from disk.
					GlobalVars.dtPeyvast_Factors.Rows[k][4] = "Yes";
					GlobalVars.dtPeyvast_Factors.Rows[k][5] = "";
				}
				dtOld_Haz = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Haz_STld_Sofaresh", "Load_Aglam_Haz", ID_tbl_Send_Tld_Sofaresh1, GlobalVars.Global_ID_tbl_SalMaly, "", "frmSend_Tld_Sofaresh");
				for (int l = 0; l < dtOld_Haz.Rows.Count; l++)
				{
					dgHaz.Rows.Add("", dtOld_Haz.Rows[l]["Code_HsMt_S2_Bed"].ToString(), dtOld_Haz.Rows[l]["Name_Hesab_Sarfasl_Moein"].ToString(), dtOld_Haz.Rows[l]["Code_Hst_S2_Bed"].ToString(), dtOld_Haz.Rows[l]["Name_Hesab_Sarfasl"].ToString(), dtOld_Haz.Rows[l]["Dc_S2_Bed"].ToString(), dtOld_Haz.Rows[l]["Mblg_Bed"].ToString(), dtOld_Haz.Rows[l]["Name_tbl_Self_Hesab_S2_Bed"].ToString(), dtOld_Haz.Rows[l]["ID_tbl_Self_Hesab_S2_Bed"].ToString(), dtOld_Haz.Rows[l]["ID_tbl_Haz_STld_Sofaresh"].ToString(), dtOld_Haz.Rows[l]["Trns_F_Old"].ToString());
				}
				// Runs after dgHaz is filled, so the cost total covers every loaded row.
				Calc_Haz();
				// Calls the edit handler with null arguments to rerun its recalculation over the
				// loaded material rows; the handler has to cope with a null sender and event args.
				dgMavad_CellEndEdit(null, null);
			}
			catch (Exception ex)
			{
				// The error is reported here rather than passed on, so the Load handler still
				// continues with Check_After_Load.
				MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
			}
		}
	}
}
