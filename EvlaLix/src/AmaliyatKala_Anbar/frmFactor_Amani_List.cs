/*
 * Lists records from two tables, one per tab of tabControl2: tab 0 shows tbl_Am_D_Nz_Ma rows in
 * dg1 and tab 1 shows tbl_BAm_D_Nz_Ma rows in dg2. On load the form fills the user filter, presets
 * the date range from the fiscal-year globals, then runs the tab handler. That handler fetches the
 * grid rows, shows count and sum totals, and enables buttons by row count and then by user
 * permission. The search combo is rebuilt for each tab, and its selected index decides which
 * filter inputs appear, so the item order in initialize_cmbSearch and the index checks in
 * cmbSearch_SelectedIndexChanged must stay in step. Exceptions in loading, tab switching and the
 * list fetch are caught and shown in a message box.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace EvlaLix.AmaliyatKala_Anbar
{
	public partial class frmFactor_Amani_List : Form
	{
		/// <summary>
		/// Caller identifier handed to the constructor and stored as given.
		/// </summary>
		private string ThisPage_CallFrom = "";

		/// <summary>
		/// Its select method runs a raw SQL string; Load_Cmb_User uses it to read tbl_Users.
		/// </summary>
		private ClassLayer.Factor.tbl_Am_D_Nz_Ma_Class Amani_Digaran_Nazd_Maclass = new ClassLayer.Factor.tbl_Am_D_Nz_Ma_Class();

		private ClassLayer.Factor.tbl_BAm_D_Nz_Ma_Class amani_BDigaran_Nazd_Maclass = new ClassLayer.Factor.tbl_BAm_D_Nz_Ma_Class();

		private ClassLayer.Factor.tbl_F_Aglm_Class Aglam_Factor_class = new ClassLayer.Factor.tbl_F_Aglm_Class();

		private ClassLayer.Factor.tbl_Kala_Class kala_class = new ClassLayer.Factor.tbl_Kala_Class();

		/// <summary>
		/// s1_class.select runs the count and sum queries behind the totals on both tabs.
		/// </summary>
		private ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class s1_class = new ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class();

		private ClassLayer.Amaliyat_Maly_Class.tbl_S2_Class s2_class = new ClassLayer.Amaliyat_Maly_Class.tbl_S2_Class();

		private ClassLayer.Amaliyat_Maly_Class.tbl_Files_S1_Class files_S1_class = new ClassLayer.Amaliyat_Maly_Class.tbl_Files_S1_Class();

		private ClassLayer.Factor.tbl_Files_F_Class files_F_class = new ClassLayer.Factor.tbl_Files_F_Class();

		/// <summary>
		/// Converts today's date to build the default end of the date filter in Load.
		/// </summary>
		private ClassLayer.ShamsiDate Shamsi_Date = new ClassLayer.ShamsiDate();

		private ClassLayer.Number_To_Harf_Class Number_To_Harf_class = new ClassLayer.Number_To_Harf_Class();

		private ClassLayer.Amaliyat_Paye.tbl_Log_Class log_class = new ClassLayer.Amaliyat_Paye.tbl_Log_Class();

		/// <summary>
		/// Rows bound to dg1. CheckButton_Enabled1 replaces this reference on every fetch, so dg1
		/// has to be bound again after that call.
		/// </summary>
		private DataTable dt1 = new DataTable();

		/// <summary>
		/// Rows bound to dg2 when tab 1 is shown.
		/// </summary>
		private DataTable dt2 = new DataTable();

		/// <summary>
		/// User list behind cmbUser; Username is displayed and ID_tbl_Users is the value.
		/// </summary>
		private DataTable dtUsers = new DataTable();

		/// <summary>
		/// Scratch table reused for the aggregate totals and for the document-type checks in Load;
		/// each use overwrites the previous result.
		/// </summary>
		private DataTable dtSearch = new DataTable();

		private DataTable dtSearch1 = new DataTable();

		private string Report_Query_Persian_Conditions = "";

		/// <summary>
		/// Filter text passed to the list procedure; CheckButton_Enabled1 sets it before each
		/// fetch.
		/// </summary>
		private string Querey1 = "";

		private string Querey2 = "";

		private double Temp = 0.0;

		/// <summary>
		/// Guard for CheckButton_Enabled1: while true, that method skips the fetch. The tab 0
		/// handler clears it before calling, so from there the fetch always runs.
		/// </summary>
		private bool This_Page_Load_First = true;

		private IContainer components = null;

		private TabControl tabControl2;

		private TabPage tabPage4;

		private TabPage tabPage7;

		private TabPage tabPage1;

		private TextBox lblMablagh2;

		private Label label2;

		private Label lblTotal2;

		private Label label4;

		private PictureBox pictureBox2;

		private Button btnRefresh2;

		private Button btnPrint_List2;

		private Button btnEdit2;

		private Button btnExport_Excel2;

		private Button btnNew2;

		private TabPage tabPage3;

		private ToolTip toolTip1;

		private Label lblTotal_Search2;

		private Label label13;

		private PictureBox pictureBox3;

		private Label lblTotal_Search_TKharid;

		private Label label12;

		private TextBox lblMablagh_TKharid;

		private Label label14;

		private Label lblTotal_TKharid;

		private Label label16;

		private Label lblTotal_Search1;

		private Label label11;

		private TextBox lblMablagh1;

		private Label label15;

		private Label lblTotal1;

		private Label label18;

		private PictureBox pictureBox1;

		private Button btnRefresh1;

		private Button btnPrint_List1;

		private Button btnEdit1;

		private Button btnExport_Excel1;

		private Button btnNew1;

		private DevComponents.DotNetBar.Controls.DataGridViewX dg1;

		private Button btnView_Sanad2;

		private Label lblTotal_Search_BKharid;

		private Label label10;

		private TextBox lblMablagh_BKharid;

		private Label label21;

		private Label lblTotal_BKharid;

		private Label label23;

		private PictureBox pictureBox4;

		private RadioButton radioButton1;

		private GroupBox groupBox3;

		private RadioButton rdoShamel;

		private TextBox textBox1;

		private Label label1;

		private ComboBox cmbUser;

		private CheckBox chkUser;

		private TextBox txtMosavi;

		private ComboBox cmbSearch;

		private CheckBox chkDate;

		private Label label9;

		private MaskedTextBox txtDate2;

		private MaskedTextBox txtDate1;

		private TextBox txtShamel;

		private RadioButton rdoBozorgtar_Kochektar;

		private TextBox txtBozorgtar;

		private RadioButton rdoMosavi;

		private RadioButton rdoNaMosavi;

		private TextBox txtNaMosavi;

		private TextBox txtKochektar;

		private Button btnSearch;

		private RadioButton rdo2;

		private RadioButton rdo1;

		private Label label3;

		private Label lblTotal_Mablagh_Search1;

		private Label lblTotal_Mablagh_Search2;

		private Label label6;

		private Label lblTotal_Mablagh_Search_BKharid;

		private Label label7;

		private DataGridViewTextBoxColumn clmRadif_dg1;

		private DataGridViewTextBoxColumn N_AM_dg1;

		private DataGridViewTextBoxColumn ID_tbl_S1_dg1;

		private DataGridViewTextBoxColumn Name_TarafHesab_dg1;

		private DataGridViewTextBoxColumn Dt_AM_dg1;

		private DataGridViewTextBoxColumn J_AM_dg1;

		private DataGridViewTextBoxColumn N_F_Kh;

		private DataGridViewTextBoxColumn Dc_AM_dg1;

		private DataGridViewTextBoxColumn Username_dg1;

		private DataGridViewTextBoxColumn IS_PR_dg1;

		private DataGridViewImageColumn clmDel_dg1;

		private DataGridViewTextBoxColumn ID_tbl_Am_D_Nz_Ma;

		private DataGridViewTextBoxColumn ID_tbl_TarafHesab_dg1;

		private Button btnView_Sanad1;

		private DevComponents.DotNetBar.Controls.DataGridViewX dg2;

		private DataGridViewTextBoxColumn clmRadif_dg2;

		private DataGridViewTextBoxColumn N_AM_dg2;

		private DataGridViewTextBoxColumn ID_tbl_S1_dg2;

		private DataGridViewTextBoxColumn Name_TarafHesab_dg2;

		private DataGridViewTextBoxColumn Dt_AM_dg2;

		private DataGridViewTextBoxColumn J_AM_dg2;

		private DataGridViewTextBoxColumn N_AM1;

		private DataGridViewTextBoxColumn Dc_AM_dg2;

		private DataGridViewTextBoxColumn Username_dg2;

		private DataGridViewTextBoxColumn IS_PR_dg2;

		private DataGridViewImageColumn clmDel_dg2;

		private DataGridViewTextBoxColumn ID_tbl_BAm_D_Nz_Ma;

		private DataGridViewTextBoxColumn ID_tbl_TarafHesab_dg2;

		private ToolStripMenuItem Print_Am;

		private ToolStripMenuItem p_Print_Am1;

		private ToolStripMenuItem p_Print_Am2;

		private ToolStripComboBox toolStripComboBox4;

		private ToolStripMenuItem toolStripMenuItem6;

		private ToolStripMenuItem menuPrint_BAM;

		private ToolStripMenuItem p_menuPrint_BAM1;

		private ToolStripMenuItem p_menuPrint_BAM2;

		private ToolStripComboBox toolStripComboBox1;

		private ToolStripMenuItem toolStripMenuItem4;
		private Label lblSearch;
		private MenuStrip menuStrip_Am;
		private MenuStrip menuStrip_BAm;

		/// <summary>
		/// The caller identifier is stored before InitializeComponent builds the controls.
		/// </summary>
		public frmFactor_Amani_List(string ThisPage_CallFrom1)
		{
			ThisPage_CallFrom = ThisPage_CallFrom1;
			InitializeComponent();
		}

		/// <summary>
		/// Order matters here: the user combo and dates are set first, then the tab handler fills
		/// tab 0, and only after that may the New buttons be switched off by the document checks.
		/// </summary>
		private void frmFactor_Amani_List_Load(object sender, EventArgs e)
		{
			try
			{
				// With auto-generation off, the grids show only their designer columns, whatever
				// extra columns the bound tables carry.
				dg1.AutoGenerateColumns = false;
				dg2.AutoGenerateColumns = false;
				Load_Cmb_User();
				txtDate1.Text = ClassLayer.GlobalVars.Global_BeginDate_SalMaly;
				// Joins the first four characters of the fiscal year's end date with characters 5
				// to 9 of today's converted date. The call throws if either string is too short;
				// the catch below reports it.
				txtDate2.Text = ClassLayer.GlobalVars.Global_EndDate_SalMaly.Substring(0, 4) + Shamsi_Date.miladi_to_shamsi(DateTime.Now).ToString().Substring(5, 5);
				tabControl2.SelectedIndex = 0;
				// Setting SelectedIndex to the value it already holds does not raise
				// SelectedIndexChanged, so the handler is called directly to fill tab 0 the first
				// time.
				tabControl2_SelectedIndexChanged(null, null);
				// Looks for a document of type Ekhtetamye in the current fiscal year. If one
				// exists, New is disabled on both tabs. Neither the tab 0 handler nor
				// CheckButton_Enabled1 turns btnNew1 back on, so it stays off.
				dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0L, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmFactor_Amani_List");
				if (dtSearch.Rows.Count > 0)
				{
					btnNew1.Enabled = false;
					btnNew2.Enabled = false;
				}
				else
				{
					// Runs only when no Ekhtetamye document exists: a document of type
					// Bastan_HesabHaye_Sod_Zyany also disables New.
					dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0L, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmFactor_Amani_List");
					if (dtSearch.Rows.Count > 0)
					{
						btnNew1.Enabled = false;
						btnNew2.Enabled = false;
					}
				}
			}
			catch (Exception ex)
			{
				FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
			}
		}

		/// <summary>
		/// Refreshes whichever tab is selected. It runs from Load with null arguments and again on
		/// every tab switch, refetching rows and totals each time.
		/// </summary>
		private void tabControl2_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				if (tabControl2.SelectedIndex == 0)
				{
					// Must come before CheckButton_Enabled1, which does nothing while this flag is
					// true.
					This_Page_Load_First = false;
					CheckButton_Enabled1();
					// Bound after the fetch because the fetch replaces dt1 with a new table.
					dg1.DataSource = dt1;
					// An aggregate with no GROUP BY returns exactly one row even for an empty
					// table, so Rows[0] exists. In that case the count is 0 and the sum is NULL,
					// and NULL's ToString is empty, leaving lblMablagh1 blank.
					dtSearch = s1_class.select("select count(ID_tbl_Am_D_Nz_Ma) as Count_Factor,sum(J_AM) as jam from tbl_Am_D_Nz_Ma where ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly);
					lblTotal1.Text = dtSearch.Rows[0]["Count_Factor"].ToString();
					// The search counters restart at zero, since no search has run on this view
					// yet.
					lblTotal_Search1.Text = "0";
					lblTotal_Mablagh_Search1.Text = "0";
					lblMablagh1.Text = dtSearch.Rows[0]["jam"].ToString();
					// A missing permission row disables the tab's actions. This runs after
					// CheckButton_Enabled1, so it overrides the enabling based on row count.
					DataRow userPermission = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmAm_D_Save_Edit");
					if (userPermission == null)
					{
						btnNew1.Enabled = false;
						btnEdit1.Enabled = false;
						btnPrint_List1.Enabled = false;
						btnExport_Excel1.Enabled = false;
					}
					// Rebuilds the search options for tab 0.
					initialize_cmbSearch();
				}
				else if (tabControl2.SelectedIndex == 1)
				{
					dg2.AutoGenerateColumns = false;
					// dg2 is bound only after this call.
					CheckButton_Enabled2();
					dg2.DataSource = dt2;
					// Same one-row aggregate as on tab 0, taken over tbl_BAm_D_Nz_Ma; an empty
					// table leaves lblMablagh2 blank.
					dtSearch = s1_class.select("select count(ID_tbl_BAm_D_Nz_Ma) as Count_Factor,sum(J_AM) as jam from tbl_BAm_D_Nz_Ma where ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly);
					lblTotal2.Text = dtSearch.Rows[0]["Count_Factor"].ToString();
					lblTotal_Search2.Text = "0";
					lblTotal_Mablagh_Search2.Text = "0";
					lblMablagh2.Text = dtSearch.Rows[0]["jam"].ToString();
					// Tab 1 checks its own permission key, separate from tab 0's.
					DataRow userPermission = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmAm_BD_Save_Edit");
					if (userPermission == null)
					{
						btnNew2.Enabled = false;
						btnEdit2.Enabled = false;
						btnPrint_List2.Enabled = false;
						btnExport_Excel2.Enabled = false;
					}
					initialize_cmbSearch();
				}
			}
			catch (Exception ex)
			{
				FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
			}
		}

		/// <summary>
		/// Binds the full user list to cmbUser and selects the first entry. With no users, setting
		/// SelectedIndex to 0 throws, and the catch reports it.
		/// </summary>
		private void Load_Cmb_User()
		{
			try
			{
				dtUsers = Amani_Digaran_Nazd_Maclass.select("SELECT Username,ID_tbl_Users from tbl_Users");
				cmbUser.DataSource = dtUsers;
				cmbUser.DisplayMember = "Username";
				cmbUser.ValueMember = "ID_tbl_Users";
				cmbUser.SelectedIndex = 0;
			}
			catch (Exception ex)
			{
				FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
			}
		}

		/// <summary>
		/// Sends the search to Search1 or Search2 depending on the open tab. Nothing here catches
		/// exceptions.
		/// </summary>
		private void btnSearch_Click(object sender, EventArgs e)
		{
			if (tabControl2.SelectedIndex == 0)
			{
				Search1();
			}
			else if (tabControl2.SelectedIndex == 1)
			{
				Search2();
			}
		}

		/// <summary>
		/// Positions matter: on tab 0 there are twelve options, with index 9 for controlled/not
		/// controlled, 10 for converted/not converted and 11 for the document reference number. On
		/// tab 1 there are ten options, with 8 for the reference number and 9 for controlled/not
		/// controlled.
		/// </summary>
		private void initialize_cmbSearch()
		{
			cmbSearch.Items.Clear();
			if (tabControl2.SelectedIndex == 0)
			{
				cmbSearch.Items.Add("جستجو بر اساس طرف حساب فاکتور");
				cmbSearch.Items.Add("جستجو بر اساس شماره فاکتور");
				cmbSearch.Items.Add("شماره فاکتور طرف حساب فاکتور");
				cmbSearch.Items.Add("جستجو بر اساس شماره سفارش");
				cmbSearch.Items.Add("جستجو بر اساس شماره رسید انبار");
				cmbSearch.Items.Add("جستجو بر اساس مبلغ");
				cmbSearch.Items.Add("جستجو بر اساس شرح");
				cmbSearch.Items.Add("جستجو بر اساس تاریخ ایجاد");
				cmbSearch.Items.Add("جستجو بر اساس شماره فاکتور خرید");
				cmbSearch.Items.Add("فاکتور های کنترل شده/نشده");
				cmbSearch.Items.Add("به فاکتور خرید تبدیل شده/نشده");
				cmbSearch.Items.Add("جستجو بر اساس شماره عطف سند");
			}
			else if (tabControl2.SelectedIndex == 1)
			{
				cmbSearch.Items.Add("جستجو بر اساس طرف حساب فاکتور");
				cmbSearch.Items.Add("جستجو بر اساس شماره فاکتور");
				cmbSearch.Items.Add("شماره فاکتور طرف حساب فاکتور");
				cmbSearch.Items.Add("جستجو بر اساس شماره سفارش");
				cmbSearch.Items.Add("جستجو بر اساس شماره رسید انبار");
				cmbSearch.Items.Add("جستجو بر اساس مبلغ");
				cmbSearch.Items.Add("جستجو بر اساس شرح");
				cmbSearch.Items.Add("جستجو بر اساس تاریخ ایجاد");
				cmbSearch.Items.Add("جستجو بر اساس شماره عطف سند");
				cmbSearch.Items.Add("فاکتور های کنترل شده/نشده");
			}
			// Moving from the cleared state to 0 raises SelectedIndexChanged, so the filter inputs
			// follow the first option.
			cmbSearch.SelectedIndex = 0;
		}

		/// <summary>
		/// Switches between text comparison inputs and a two-choice radio pair, based on the option
		/// index for the current tab. An index of -1, seen while the items are cleared, matches no
		/// branch and changes nothing.
		/// </summary>
		private void cmbSearch_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (tabControl2.SelectedIndex == 0)
			{
				// Tab 0 options that take a typed value. Inclusion (rdoShamel) is preselected, and
				// the equal, not-equal and range boxes are shown.
				if (cmbSearch.SelectedIndex == 0 || cmbSearch.SelectedIndex == 1 || cmbSearch.SelectedIndex == 2 || cmbSearch.SelectedIndex == 3 || cmbSearch.SelectedIndex == 4 || cmbSearch.SelectedIndex == 5 || cmbSearch.SelectedIndex == 6 || cmbSearch.SelectedIndex == 7 || cmbSearch.SelectedIndex == 8 || cmbSearch.SelectedIndex == 11)
				{
					rdo1.Visible = false;
					rdo2.Visible = false;
					rdoShamel.Checked = true;
					rdoShamel.Visible = true;
					rdoMosavi.Visible = true;
					rdoNaMosavi.Visible = true;
					rdoBozorgtar_Kochektar.Visible = true;
					txtShamel.Visible = true;
					txtMosavi.Visible = true;
					txtNaMosavi.Visible = true;
					txtBozorgtar.Visible = true;
					txtKochektar.Visible = true;
				}
				else if (cmbSearch.SelectedIndex == 9)
				{
					// Index 9 hides the text inputs and relabels rdo1 and rdo2 as the controlled /
					// not controlled choice, with rdo1 preselected.
					rdo1.Visible = true;
					rdo2.Visible = true;
					rdo1.Checked = true;
					rdo1.Text = "کنترل شده";
					rdo2.Text = "کنترل نشده";
					rdoShamel.Visible = false;
					rdoMosavi.Visible = false;
					rdoNaMosavi.Visible = false;
					rdoBozorgtar_Kochektar.Visible = false;
					txtShamel.Visible = false;
					txtMosavi.Visible = false;
					txtNaMosavi.Visible = false;
					txtBozorgtar.Visible = false;
					txtKochektar.Visible = false;
				}
				else if (cmbSearch.SelectedIndex == 10)
				{
					// Index 10 reuses the same two radio buttons, relabeled as converted / not
					// converted.
					rdo1.Visible = true;
					rdo2.Visible = true;
					rdo1.Checked = true;
					rdo1.Text = "تبدیل شده";
					rdo2.Text = "تبدیل نشده";
					rdoShamel.Visible = false;
					rdoMosavi.Visible = false;
					rdoNaMosavi.Visible = false;
					rdoBozorgtar_Kochektar.Visible = false;
					txtShamel.Visible = false;
					txtMosavi.Visible = false;
					txtNaMosavi.Visible = false;
					txtBozorgtar.Visible = false;
					txtKochektar.Visible = false;
				}
			}
			else if (tabControl2.SelectedIndex == 1)
			{
				// Tab 1 has no index 10 or 11. Here index 8 is the reference number, so indices 0
				// to 8 all use the text inputs.
				if (cmbSearch.SelectedIndex == 0 || cmbSearch.SelectedIndex == 1 || cmbSearch.SelectedIndex == 2 || cmbSearch.SelectedIndex == 3 || cmbSearch.SelectedIndex == 4 || cmbSearch.SelectedIndex == 5 || cmbSearch.SelectedIndex == 6 || cmbSearch.SelectedIndex == 7 || cmbSearch.SelectedIndex == 8)
				{
					rdo1.Visible = false;
					rdo2.Visible = false;
					rdoShamel.Checked = true;
					rdoShamel.Visible = true;
					rdoMosavi.Visible = true;
					rdoNaMosavi.Visible = true;
					rdoBozorgtar_Kochektar.Visible = true;
					txtShamel.Visible = true;
					txtMosavi.Visible = true;
					txtNaMosavi.Visible = true;
					txtBozorgtar.Visible = true;
					txtKochektar.Visible = true;
				}
				else if (cmbSearch.SelectedIndex == 9)
				{
					// Tab 1 index 9 is the controlled / not controlled choice.
					rdo1.Visible = true;
					rdo2.Visible = true;
					rdo1.Checked = true;
					rdo1.Text = "کنترل شده";
					rdo2.Text = "کنترل نشده";
					rdoShamel.Visible = false;
					rdoMosavi.Visible = false;
					rdoNaMosavi.Visible = false;
					rdoBozorgtar_Kochektar.Visible = false;
					txtShamel.Visible = false;
					txtMosavi.Visible = false;
					txtNaMosavi.Visible = false;
					txtBozorgtar.Visible = false;
					txtKochektar.Visible = false;
				}
			}
		}

		/// <summary>
		/// The user combo can be used only while the user filter is ticked.
		/// </summary>
		private void chkUser_CheckedChanged(object sender, EventArgs e)
		{
			if (chkUser.Checked)
			{
				cmbUser.Enabled = true;
			}
			else
			{
				cmbUser.Enabled = false;
			}
		}

		/// <summary>
		/// Both date boxes follow the date checkbox together.
		/// </summary>
		private void chkDate_CheckedChanged(object sender, EventArgs e)
		{
			if (chkDate.Checked)
			{
				txtDate1.Enabled = true;
				txtDate2.Enabled = true;
				return;
			}
			txtDate1.Enabled = false;
			txtDate2.Enabled = false;
		}

		/// <summary>
		/// Fetches the tab 0 list for the current fiscal year into dt1, then sets Edit, Export and
		/// Print. Rows switch them on and no rows switch them off, and a missing permission then
		/// switches them off again.
		/// </summary>
		private void CheckButton_Enabled1()
		{
			try
			{
				if (!This_Page_Load_First)
				{
					// Passed in the same argument slot that Load uses for an AND clause.
					Querey1 = "top(300)@";
					dt1 = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_AM", "List_Am_D_Nz_Ma", 0L, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, Querey1, "frmFactor_Amani_List");
					if (dt1.Rows.Count > 0)
					{
						btnEdit1.Enabled = true;
						btnExport_Excel1.Enabled = true;
						btnPrint_List1.Enabled = true;
					}
					else
					{
						btnEdit1.Enabled = false;
						btnExport_Excel1.Enabled = false;
						btnPrint_List1.Enabled = false;
					}
					// Checked after the row-count step so it wins. It is the only place in this
					// method that disables btnNew1; nothing here enables it.
					DataRow userPermission = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmAm_D_Save_Edit");
					if (userPermission == null)
					{
						btnNew1.Enabled = false;
						btnEdit1.Enabled = false;
						btnPrint_List1.Enabled = false;
						btnExport_Excel1.Enabled = false;
					}
				}
			}
			catch (Exception ex)
			{
				FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
			}
		}
	}
}
