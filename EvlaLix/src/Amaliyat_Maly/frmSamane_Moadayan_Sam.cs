/*
 * Drives a two-tab form with one grid per tab: tab 0 shows rows of tbl_FF in dgForosh, and tab 1
 * shows rows of tbl_FF_KHed in dgKhed, both limited to the fiscal year in Global_ID_tbl_SalMaly.
 * Almost every handler branches on tabControl1.SelectedTabIndex, so one set of search, select-all
 * and mode controls serves whichever grid is showing. The four mode radio buttons (rdoNot_Send,
 * rdoSend, rdoEdit, rdoDown) each clear the active grid, show the buttons for that mode and rerun
 * that tab's search. initialize_cmbSearch and cmbSearch_SelectedIndexChanged rebuild the criteria
 * list and switch between text-comparison filters and a two-choice filter. Load and the tab
 * handler share the scratch table dtSearch for their count and check queries.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ClassLayer;
using System.IO.Ports;
using static ClassLayer.GlobalVars;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmSamane_Moadayan_Sam : Form
    {
        /// <summary>
        /// Controls created by InitializeComponent; the handlers below reach them through these
        /// fields, so renaming one means renaming it in the designer code as well.
        /// </summary>
        private DevComponents.DotNetBar.TabControl tabControl1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private DevComponents.DotNetBar.TabItem tabItem1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel3;
        private DevComponents.DotNetBar.TabItem tabItem3;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label LJam_Kol_S1;
        private System.Windows.Forms.Label LLCount_S1;
        private System.Windows.Forms.Button btnBack_To_Ersl_Forosh;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton rdo2;
        private System.Windows.Forms.RadioButton rdo1;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.TextBox txtKochektar;
        private System.Windows.Forms.RadioButton rdoNaMosavi;
        private System.Windows.Forms.TextBox txtNaMosavi;
        private System.Windows.Forms.RadioButton rdoBozorgtar_Kochektar;
        private System.Windows.Forms.TextBox txtBozorgtar;
        private System.Windows.Forms.RadioButton rdoMosavi;
        private System.Windows.Forms.RadioButton rdoShamel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbUser;
        private System.Windows.Forms.CheckBox chkUser;
        private System.Windows.Forms.TextBox txtMosavi;
        private System.Windows.Forms.ComboBox cmbSearch;
        private System.Windows.Forms.CheckBox chkDate;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.MaskedTextBox txtDate2;
        private System.Windows.Forms.MaskedTextBox txtDate1;
        private System.Windows.Forms.TextBox txtShamel;
        private System.Windows.Forms.Label lblTotal_Mablagh_Search_Forosh;
        private System.Windows.Forms.Label lblTotal_Search_Forosh;
        private System.Windows.Forms.Label lblTotal_Forosh;
        private System.Windows.Forms.Button btnEstelam;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.Label lblMablagh_Forosh;
        private DevComponents.DotNetBar.LabelX labelX2;
        private System.Windows.Forms.CheckBox chkSend_Forosh;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private System.Windows.Forms.RadioButton rdoNot_Send;
        private System.Windows.Forms.RadioButton rdoSend;
        private System.Windows.Forms.RadioButton rdoDown;
        private System.Windows.Forms.RadioButton rdoEdit;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgForosh;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ComboBox cmbType_Sorathesab;
        private System.Windows.Forms.ComboBox cmbSubject_Sorathesab;
        private System.Windows.Forms.Button btnExport_Excel_Forosh;
        private System.Windows.Forms.ToolStripMenuItem mnuPrint;
        private System.Windows.Forms.ToolStripMenuItem p1;
        private System.Windows.Forms.ToolStripMenuItem p2;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBox2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem9;
        private System.Windows.Forms.ToolStripMenuItem mnuPrint_Khed;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBox1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.Button btnExport_Excel_Forosh_Khed;
        private System.Windows.Forms.ComboBox cmbSubject_Sorathesab_Khed;
        private System.Windows.Forms.ComboBox cmbType_Sorathesab_Khed;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgKhed;
        private System.Windows.Forms.Label lblTotal_Mablagh_Search_Forosh_Khed;
        private System.Windows.Forms.Button btnEstelam_Khed;
        private System.Windows.Forms.Label lblTotal_Search_Forosh_Khed;
        private System.Windows.Forms.Button btnSend_Khed;
        private System.Windows.Forms.Label lblMablagh_Forosh_Khed;
        private System.Windows.Forms.Label lblTotal_Forosh_Khed;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btnBack_To_Ersl_Forosh_Khed;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button btnSend_To_Ersl_Forosh;
        private System.Windows.Forms.Button btnSend_To_Ersl_Forosh_Khed;
        private System.Windows.Forms.ComboBox cmbDel_From_Samane_Forosh;
        private System.Windows.Forms.ComboBox cmbDel_From_Samane_Forosh_Khed;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnEdit1;
        private System.Windows.Forms.ComboBox cmbOlgo;
        private DevComponents.DotNetBar.LabelX labelX1;
        private System.Windows.Forms.ComboBox cmbOlgo_Khed;
        /// <summary>
        /// Columns of dgForosh; chkSend_Forosh_CheckedChanged reads and writes the check-box column
        /// by its name "Select_Forosh", so that name must stay the same.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn clmRadif;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Select_Forosh;
        private System.Windows.Forms.DataGridViewTextBoxColumn State_Sorathesab1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Type_Sorathesab1;
        private System.Windows.Forms.DataGridViewTextBoxColumn inno;
        private System.Windows.Forms.DataGridViewTextBoxColumn Olgo1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Subject_Sorathesab1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Sstid;
        private System.Windows.Forms.DataGridViewTextBoxColumn TypeSend_MySelf_Sam1;
        private System.Windows.Forms.DataGridViewComboBoxColumn Type_Tasviye1;
        private System.Windows.Forms.DataGridViewTextBoxColumn N_F;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_TarafHesab;
        private System.Windows.Forms.DataGridViewTextBoxColumn Dt_F;
        private System.Windows.Forms.DataGridViewTextBoxColumn J_F;
        private System.Windows.Forms.DataGridViewTextBoxColumn BG_F;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_S1_dgForosh;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_DA_dgForosh;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_G1_dgForosh;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Ers;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_Arz;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mbg_Arz;
        private System.Windows.Forms.DataGridViewTextBoxColumn Dc_F;
        private System.Windows.Forms.DataGridViewTextBoxColumn Username;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_FF;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_TarafHesab_dgForosh;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Samane_Moadayan;
        /// <summary>
        /// Columns of dgKhed, parallel to the dgForosh set and marked with a _Khed suffix;
        /// "Select_Forosh_Khed" is written by name by the select-all loop.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn clmRadif_Khed;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Select_Forosh_Khed;
        private System.Windows.Forms.DataGridViewTextBoxColumn State_Sorathesab1_Khed;
        private System.Windows.Forms.DataGridViewTextBoxColumn Type_Sorathesab1_Khed;
        private System.Windows.Forms.DataGridViewTextBoxColumn inno_Khed;
        private System.Windows.Forms.DataGridViewTextBoxColumn Olgo1_Khed;
        private System.Windows.Forms.DataGridViewTextBoxColumn Subject_Sorathesab1_Khed;
        private System.Windows.Forms.DataGridViewTextBoxColumn Sstid_Khed;
        private System.Windows.Forms.DataGridViewTextBoxColumn TypeSend_MySelf_Sam1_Khed;
        private System.Windows.Forms.DataGridViewComboBoxColumn Type_Tasviye1_Khed;
        private System.Windows.Forms.DataGridViewTextBoxColumn N_FF_KHed;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_TarafHesab_Khed;
        private System.Windows.Forms.DataGridViewTextBoxColumn Dt_FF_KHed;
        private System.Windows.Forms.DataGridViewTextBoxColumn J_FF_KHed;
        private System.Windows.Forms.DataGridViewTextBoxColumn BG_FF_KHed;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_S1_Khed;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_DA_Khed;
        private System.Windows.Forms.DataGridViewTextBoxColumn Dc_FF_KHed;
        private System.Windows.Forms.DataGridViewTextBoxColumn Username_Khed;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_FF_KHed;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_TarafHesab_Khed;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Samane_Moadayan_Khed;

        /// <summary>
        /// Forosh_class.select runs a SQL text and returns a DataTable; this form uses it for
        /// tbl_FF, tbl_FF_KHed and tbl_Users alike. Shamsi_Date supplies today's date for txtDate1.
        /// </summary>
        ClassLayer.Factor.tbl_FF_Class Forosh_class = new ClassLayer.Factor.tbl_FF_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class s1_class = new ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_Samane_Moadayan_Class Samane = new ClassLayer.Amaliyat_Maly_Class.tbl_Samane_Moadayan_Class();
        ClassLayer.ShamsiDate Shamsi_Date = new ClassLayer.ShamsiDate();
        ClassLayer.Amaliyat_Paye.tbl_Log_Class log_class = new ClassLayer.Amaliyat_Paye.tbl_Log_Class();

        /// <summary>
        /// dtSearch is a scratch table that Load and the tab handler overwrite on every query, so
        /// it holds no lasting state; dtUsers stays bound to cmbUser after Load_Cmb_User.
        /// </summary>
        DataTable dtompany = new DataTable();
        DataTable dtFactor_Forosh = new DataTable();
        DataTable dtFactor_Forosh_Khed = new DataTable();
        DataTable dtUsers = new DataTable();
        DataTable dtSearch = new DataTable();
        DataTable dtSearch1 = new DataTable();     

        string Report_Query_Persian_Conditions = "";
        string Where_Querey_In_Forosh = "";
        string Where_Querey_In_tbl_Samane = "";
        string Where_Querey_In_Forosh_Khed = "";
        string Where_Querey_In_tbl_Samane_Khed = "";

        /// <summary>
        /// Field-level loop counter used by the select-all loop in chkSend_Forosh_CheckedChanged.
        /// </summary>
        int i = 0;
        string str = "";

        private System.ComponentModel.IContainer components = null;

        public frmSamane_Moadayan_Sam()
        {
            InitializeComponent();
        }
        #region Events
        #region Load 

        /// <summary>
        /// Sets up the combos and grids, fills the user list, puts today's Shamsi date in txtDate1,
        /// runs two checks and, only if both checks find nothing, loads the unsent rows and fills
        /// the search criteria.
        /// </summary>
        private void frmSamane_Moadayan_Sam_Load(object sender, EventArgs e)
        {
            try
            {
                // With auto-generation off, the grid shows only the designer columns, and the code
                // can address them by name.
                dgForosh.AutoGenerateColumns = false;
                // Each SelectedIndex = 0 needs the combo to already hold items from the designer;
                // an empty combo throws ArgumentOutOfRangeException, which the catch below reports
                // as a warning.
                cmbSubject_Sorathesab.SelectedIndex = 0;
                cmbType_Sorathesab.SelectedIndex = 0;
                cmbOlgo.SelectedIndex = 0;
                cmbOlgo_Khed.SelectedIndex = 0;

                dgKhed.AutoGenerateColumns = false;
                cmbSubject_Sorathesab_Khed.SelectedIndex = 0;
                cmbType_Sorathesab_Khed.SelectedIndex = 0;

                cmbDel_From_Samane_Forosh.SelectedIndex = 0;
                cmbDel_From_Samane_Forosh_Khed.SelectedIndex = 0;

                Load_Cmb_User();


                // Only the start date is prefilled; txtDate2 is left as the designer set it.
                txtDate1.Text = Shamsi_Date.miladi_to_shamsi(DateTime.Now);

                // Asks Proc_Asnad's Call_Sanad_By_Type1 action for rows of the current fiscal year
                // whose Type_ES1 is 'Ekhtetamye'. If any row comes back, the delete combo is
                // hidden and Load returns, so the grid is not filled and cmbSearch gets no items.
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmSamane_Moadayan_Sam");
                if (dtSearch.Rows.Count > 0)
                {
                    cmbDel_From_Samane_Forosh.Visible = false;
                    return;
                }

                // Same check for Type_ES1 'Bastan_HesabHaye_Sod_Zyany', with the same early
                // return; both checks must come back empty before the rest of Load runs.
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, Global_ID_tbl_SalMaly,"AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmSamane_Moadayan_Sam");
                if (dtSearch.Rows.Count > 0)
                {
                    cmbDel_From_Samane_Forosh.Visible = false;
                    return;
                }

                // Called directly with null arguments so the unsent mode loads the active tab's
                // grid on open without waiting for a radio-button click.
                rdoNot_Send_CheckedChanged(null, null);

                initialize_cmbSearch();
            }
            catch (Exception ex)
            {
                // Any exception from the setup above, including a failed query, is reported as a
                // warning box, and the form stays open in whatever state it reached.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        #endregion
        #region تب کنترل
        /// <summary>
        /// On each tab switch, refreshes that tab's totals, checks the export permission, resets to
        /// the unsent mode and rebuilds the search criteria for the tab now shown.
        /// </summary>
        private void tabControl1_SelectedTabChanged(object sender, DevComponents.DotNetBar.TabStripTabChangedEventArgs e)
        {
            try
            {
                if (tabControl1.SelectedTabIndex == 0)
                {
                    // A COUNT/SUM query without GROUP BY always returns exactly one row, so
                    // Rows[0] exists even when nothing matches. In that case Count_Factor is 0 and
                    // jam is DBNull, whose ToString() is an empty string, so the labels show "0"
                    // and "".
                    dtSearch = Forosh_class.select("select count(ID_tbl_FF) as Count_Factor,sum(J_F) as jam from tbl_FF " +
                                                          "where Spnd_F='False'" +
                                                          "AND tbl_FF.ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                    lblTotal_Forosh.Text = dtSearch.Rows[0]["Count_Factor"].ToString();
                    lblTotal_Search_Forosh.Text = "0";
                    lblMablagh_Forosh.Text = dtSearch.Rows[0]["jam"].ToString();

                    cmbDel_From_Samane_Forosh.SelectedIndex = 0;

                   // GetUserPermission returns null when the user lacks the named item, and then
                   // the Excel export button for this tab is disabled.
                   DataRow row =userr_class.GetUserPermission("itmFactor_Forosh_List_Print");
                    if (row == null)
                        btnExport_Excel_Forosh.Enabled = false;
                    // Setting Checked to a value it already has raises no CheckedChanged event, so
                    // the direct call on the next line is what makes sure the grid reloads even
                    // when unsent mode was already selected.
                    rdoNot_Send.Checked = true;

                    rdoNot_Send_CheckedChanged(null, null);
                    initialize_cmbSearch();
                }

                if (tabControl1.SelectedTabIndex == 1)
                {
                    // Same summary for tbl_FF_KHed, with no Spnd_F condition, so every row of the
                    // fiscal year is counted; the SUM column is aliased J_FF_KHed, which the label
                    // below reads.
                    dtSearch = Forosh_class.select("select count(ID_tbl_FF_KHed) as Count_Factor,sum(J_FF_KHed) as J_FF_KHed from tbl_FF_KHed " +
                                                          "where tbl_FF_KHed.ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                    lblTotal_Forosh_Khed.Text = dtSearch.Rows[0]["Count_Factor"].ToString();
                    lblTotal_Search_Forosh_Khed.Text = "0";
                    lblMablagh_Forosh_Khed.Text = dtSearch.Rows[0]["J_FF_KHed"].ToString();

                    cmbDel_From_Samane_Forosh_Khed.SelectedIndex = 0;

                    DataRow row =userr_class.GetUserPermission("itmForosh_Khedmat_List_Print");
                    if (row == null)
                        btnExport_Excel_Forosh_Khed.Enabled = false;
                    rdoNot_Send.Checked = true;

                    rdoNot_Send_CheckedChanged(null, null);
                    initialize_cmbSearch();

                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        #endregion
        #region Load Combos
        /// <summary>
        /// Binds cmbUser to every row of tbl_Users, displaying Username and carrying ID_tbl_Users
        /// as the value. An empty table makes SelectedIndex = 0 throw, which is caught and shown as
        /// a warning.
        /// </summary>
        void Load_Cmb_User()
        {
            try
            {
                dtUsers = Forosh_class.select("SELECT Username,ID_tbl_Users from tbl_Users");
                cmbUser.DataSource = dtUsers;
                cmbUser.DisplayMember = "Username";
                cmbUser.ValueMember = "ID_tbl_Users";
                cmbUser.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        #endregion
        #region Search
        /// <summary>
        /// Sends the search to the routine for the active tab; the two ifs are exclusive because
        /// only one tab index can be selected.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (tabControl1.SelectedTabIndex == 0)
                Search_Forosh();

            if (tabControl1.SelectedTabIndex == 1)
                Search_Khed();

        }
        #endregion
        #region cmbSearch
        /// <summary>
        /// Refills cmbSearch with criteria for the active tab: 11 entries on tab 0 and 8 on tab 1.
        /// cmbSearch_SelectedIndexChanged relies on this order to decide which filter controls to
        /// show.
        /// </summary>
        void initialize_cmbSearch()
        {
            cmbSearch.Items.Clear();

            if (tabControl1.SelectedTabIndex == 0)
            {
               
                cmbSearch.Items.Add("جستجو بر اساس طرف حساب فاکتور");
                cmbSearch.Items.Add("جستجو بر اساس بازاریاب فاکتور");
                cmbSearch.Items.Add("جستجو بر اساس شماره فاکتور");
                cmbSearch.Items.Add("جستجو بر اساس تاریخ ارسال صورتحساب به سامانه");
                cmbSearch.Items.Add("جستجو بر اساس سریال صورتحساب در سامانه مودیان");
                cmbSearch.Items.Add("جستجو بر اساس شماره منحصر بفرد مالیاتی صورتحساب در سامانه مودیان");
                cmbSearch.Items.Add("شماره سند");
                cmbSearch.Items.Add("جستجو بر اساس مبلغ فاکتور");
                cmbSearch.Items.Add("جستجو بر اساس نام ارز");
                cmbSearch.Items.Add("جستجو بر اساس شرح فاکتور");
                cmbSearch.Items.Add("فاکتور های کنترل شده/نشده");
                

            }

            if (tabControl1.SelectedTabIndex == 1)
            {
                cmbSearch.Items.Add("جستجو بر اساس طرف حساب فاکتور");
                cmbSearch.Items.Add("جستجو بر اساس شماره فاکتور");
                cmbSearch.Items.Add("جستجو بر اساس تاریخ ارسال صورتحساب به سامانه");
                cmbSearch.Items.Add("جستجو بر اساس سریال صورتحساب در سامانه مودیان");
                cmbSearch.Items.Add("جستجو بر اساس شماره منحصر بفرد مالیاتی صورتحساب در سامانه مودیان");
                cmbSearch.Items.Add("شماره سند");
                cmbSearch.Items.Add("جستجو بر اساس مبلغ فاکتور");
                cmbSearch.Items.Add("جستجو بر اساس شرح فاکتور");
            }

            // Clear leaves SelectedIndex at -1, so setting it to 0 is a real change and raises
            // SelectedIndexChanged, which sets the filter controls for the first criterion.
            cmbSearch.SelectedIndex = 0;
        }

        /// <summary>
        /// Switches the filter area between the comparison text boxes (contains, equal, not equal,
        /// greater/less) and the rdo1/rdo2 pair, based on the selected criterion and tab.
        /// </summary>
        private void cmbSearch_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (tabControl1.SelectedTabIndex == 0)
            {
                // Indexes 0 to 9 on tab 0 are the criteria filled by free text; choosing one
                // resets the comparison to rdoShamel.
                if (cmbSearch.SelectedIndex == 0 ||
                  cmbSearch.SelectedIndex == 1 ||
                  cmbSearch.SelectedIndex == 2 ||
                  cmbSearch.SelectedIndex == 3 ||
                  cmbSearch.SelectedIndex == 4 ||
                  cmbSearch.SelectedIndex == 5 ||
                  cmbSearch.SelectedIndex == 6 ||
                  cmbSearch.SelectedIndex == 7 ||
                  cmbSearch.SelectedIndex == 8 ||
                  cmbSearch.SelectedIndex == 9)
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
                else if (cmbSearch.SelectedIndex == 10)
                {
                    rdo1.Visible = true;
                    rdo2.Visible = true;

                    rdo1.Checked = true;
                    rdo1.Text = "کنترل شده"; 
                    rdo2.Text = "کنترل نشده" ;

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

            if (tabControl1.SelectedTabIndex == 1)
            {
                // Indexes 0 to 7 cover all eight tab 1 criteria, so on this tab the
                // text-comparison controls are always the ones shown.
                if (cmbSearch.SelectedIndex == 0 ||
                    cmbSearch.SelectedIndex == 1 ||
                    cmbSearch.SelectedIndex == 2 ||
                    cmbSearch.SelectedIndex == 3 ||
                    cmbSearch.SelectedIndex == 4 ||
                    cmbSearch.SelectedIndex == 5 ||
                    cmbSearch.SelectedIndex == 6 ||
                    cmbSearch.SelectedIndex == 7)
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
            }

        }
        #endregion
        #region Events CheckedChanged/Changed

        /// <summary>
        /// Keeps the user combo enabled only while the user filter is ticked.
        /// </summary>
        private void chkUser_CheckedChanged(object sender, EventArgs e)
        {
            if (chkUser.Checked)
                cmbUser.Enabled = true;
            else
                cmbUser.Enabled = false;
        }
        /// <summary>
        /// Enables both date boxes together, so the date range is edited as a pair.
        /// </summary>
        private void chkDate_CheckedChanged(object sender, EventArgs e)
        {
            if (chkDate.Checked)
            {
                txtDate1.Enabled = true;
                txtDate2.Enabled = true;
            }
            else
            {
                txtDate1.Enabled = false;
                txtDate2.Enabled = false;
            }
        }
        /// <summary>
        /// Ticks or clears the select column on every row of the active grid so that it matches
        /// chkSend_Forosh. For example, ticking it on tab 1 with 5 rows sets Select_Forosh_Khed to
        /// true on rows 0 to 4.
        /// </summary>
        private void chkSend_Forosh_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (tabControl1.SelectedTabIndex == 0)
                {
                    for (i = 0; i < dgForosh.Rows.Count; i++)
                    {
                        if (chkSend_Forosh.Checked)
                            dgForosh["Select_Forosh", i].Value = true;
                        else
                            dgForosh["Select_Forosh", i].Value = false;
                    }
                }

                if (tabControl1.SelectedTabIndex == 1)
                {
                    for (i = 0; i < dgKhed.Rows.Count; i++)
                    {
                        if (chkSend_Forosh.Checked)
                            dgKhed["Select_Forosh_Khed", i].Value = true;
                        else
                            dgKhed["Select_Forosh_Khed", i].Value = false;
                    }
                }


            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }

        }
        /// <summary>
        /// Unsent mode: the send button is the only action shown, and the delete combo, back and
        /// edit buttons are hidden. Also called directly from Load and the tab handler.
        /// </summary>
        private void rdoNot_Send_CheckedChanged(object sender, EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            if (tabControl1.SelectedTabIndex == 0)
            {
                // DataSource is cleared before Rows.Clear because DataGridView throws
                // InvalidOperationException when rows are cleared on a data-bound grid.
                dgForosh.DataSource = null;
                dgForosh.Rows.Clear();
                cmbDel_From_Samane_Forosh.Visible = false;
                btnBack_To_Ersl_Forosh.Visible = false;
                btnSend_To_Ersl_Forosh.Visible = true;
                btnEdit.Visible = false;
                // The tab's search routine is rerun after the button visibility is set, so the
                // grid is refilled for the newly chosen mode.
                Search_Forosh();
            }

            if (tabControl1.SelectedTabIndex == 1)
            {
                dgKhed.DataSource = null;
                dgKhed.Rows.Clear();
                cmbDel_From_Samane_Forosh_Khed.Visible = false;
                btnBack_To_Ersl_Forosh_Khed.Visible = false;
                btnSend_To_Ersl_Forosh_Khed.Visible = true;
                btnEdit1.Visible = false;
                Search_Khed();
            }
            // The wait cursor covers the whole clear-and-search step for whichever tab is active.
            this.Cursor = System.Windows.Forms.Cursors.Default;

        }
        /// <summary>
        /// Sent mode: the delete combo and the edit button are shown, and both the send and back
        /// buttons are hidden.
        /// </summary>
        private void rdoSend_CheckedChanged(object sender, EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            if (tabControl1.SelectedTabIndex == 0)
            {
                dgForosh.DataSource = null;
                dgForosh.Rows.Clear();
                cmbDel_From_Samane_Forosh.Visible = true;
                btnBack_To_Ersl_Forosh.Visible = false;
                btnSend_To_Ersl_Forosh.Visible = false;
                btnEdit.Visible = true;
                Search_Forosh();
            }

            if (tabControl1.SelectedTabIndex == 1)
            {
                dgKhed.DataSource = null;
                dgKhed.Rows.Clear();
                cmbDel_From_Samane_Forosh_Khed.Visible = true;
                btnBack_To_Ersl_Forosh_Khed.Visible = false;
                btnSend_To_Ersl_Forosh_Khed.Visible = false;
                btnEdit1.Visible = true;
                Search_Khed();
            }
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
        /// <summary>
        /// Edit mode: only the delete combo is shown, and the send, back and edit buttons are all
        /// hidden.
        /// </summary>
        private void rdoEdit_CheckedChanged(object sender, EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            if (tabControl1.SelectedTabIndex == 0)
            {
                dgForosh.DataSource = null;
                dgForosh.Rows.Clear();
                cmbDel_From_Samane_Forosh.Visible = true;
                btnBack_To_Ersl_Forosh.Visible = false;
                btnSend_To_Ersl_Forosh.Visible = false;
                btnEdit.Visible = false;
                Search_Forosh();
            }
            if (tabControl1.SelectedTabIndex == 1)
            {
                dgKhed.DataSource = null;
                dgKhed.Rows.Clear();
                cmbDel_From_Samane_Forosh_Khed.Visible = true;
                btnBack_To_Ersl_Forosh_Khed.Visible = false;
                btnSend_To_Ersl_Forosh_Khed.Visible = false;
                btnEdit1.Visible = false;
                Search_Khed();
            }
            this.Cursor = System.Windows.Forms.Cursors.Default;

        }
        /// <summary>
        /// Down mode: the delete combo and the back button are shown, and the send and edit buttons
        /// are hidden.
        /// </summary>
        private void rdoDown_CheckedChanged(object sender, EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            if (tabControl1.SelectedTabIndex == 0)
            {
                dgForosh.DataSource = null;
                dgForosh.Rows.Clear();
                cmbDel_From_Samane_Forosh.Visible = true;
                btnBack_To_Ersl_Forosh.Visible = true;
                btnSend_To_Ersl_Forosh.Visible = false;
                btnEdit.Visible = false;
                Search_Forosh();
            }
            if (tabControl1.SelectedTabIndex == 1)
            {
                dgKhed.DataSource = null;
                dgKhed.Rows.Clear();
                cmbDel_From_Samane_Forosh_Khed.Visible = true;
                btnBack_To_Ersl_Forosh_Khed.Visible = true;
                btnSend_To_Ersl_Forosh_Khed.Visible = false;
                btnEdit1.Visible = false;
                Search_Khed();
            }

            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        #endregion

        #endregion
    }
}
