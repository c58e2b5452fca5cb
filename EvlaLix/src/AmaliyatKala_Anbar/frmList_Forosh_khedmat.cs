/*
 * Shows three lists of records, one per tab, each with its own grid, summary labels and buttons,
 * and one search panel shared by all three tabs. On load the form binds the user combo, fills the
 * date range from the fiscal year, opens tab 1 and disables all three New buttons when the current
 * fiscal year already holds a voucher of either checked Type_ES1 value. Each tab switch refreshes
 * that tab's grid through its refresh handler, applies permission gates to its buttons and
 * rebuilds cmbSearch. The search button dispatches by tab index, so the tab order, the order of
 * cmbSearch items and the branches in cmbSearch_SelectedIndexChanged must stay in step. Data
 * access goes through ClassLayer objects held in fields and through ClassLayer.GlobalVars.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Drawing.Printing;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmList_Forosh_Khedmat : Form
    {
        /// <summary>
        /// The handlers pair tab index 0 with the _PForosh controls and dgPForosh, index 1 with the
        /// _Forosh controls and dgForosh, and index 2 with the _BForosh controls and dgBForosh.
        /// </summary>
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Button btnView_Sanad_Forosh;
        private System.Windows.Forms.Button btnRefresh_Forosh;
        private System.Windows.Forms.Button btnPrint_List_Forosh;
        private System.Windows.Forms.Button btnEdit_Forosh;
        private System.Windows.Forms.Button btnExport_Excel_Forosh;
        private System.Windows.Forms.Button btnNew_Forosh;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgForosh;
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Button btnView_Sanad_BForosh;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.Button btnRefresh_BForosh;
        private System.Windows.Forms.Button btnPrint_List_BForosh;
        private System.Windows.Forms.Button btnEdit_BForosh;
        private System.Windows.Forms.Button btnExport_Excel_BForosh;
        private System.Windows.Forms.Button btnNew_BForosh;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgBForosh;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.GroupBox groupBox3;
        /// <summary>
        /// These two buttons serve both toggle searches, converted or not and controlled or not, so
        /// cmbSearch_SelectedIndexChanged rewrites their captions each time it shows them.
        /// </summary>
        private System.Windows.Forms.RadioButton rdo2;
        private System.Windows.Forms.RadioButton rdo1;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.TextBox txtKochektar;
        private System.Windows.Forms.RadioButton rdoNaMosavi;
        private System.Windows.Forms.TextBox txtNaMosavi;
        private System.Windows.Forms.RadioButton rdoBozorgtar_Kochektar;
        private System.Windows.Forms.TextBox txtBozorgtar;
        /// <summary>
        /// rdoShamel, rdoMosavi, rdoNaMosavi and rdoBozorgtar_Kochektar belong with txtShamel,
        /// txtMosavi, txtNaMosavi and the txtBozorgtar/txtKochektar pair. The search panel always
        /// shows or hides them as one group, and rdo1/rdo2 take the opposite state.
        /// </summary>
        private System.Windows.Forms.RadioButton rdoMosavi;
        private System.Windows.Forms.RadioButton rdoShamel;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Bound to tbl_Users in Load_Cmb_User, and enabled only while chkUser is checked.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbUser;
        private System.Windows.Forms.CheckBox chkUser;
        private System.Windows.Forms.TextBox txtMosavi;
        private System.Windows.Forms.ComboBox cmbSearch;
        private System.Windows.Forms.CheckBox chkDate;
        private System.Windows.Forms.Label label9;
        /// <summary>
        /// Load fills this with the fiscal year's end year plus today's month and day, and chkDate
        /// enables it together with txtDate1.
        /// </summary>
        private System.Windows.Forms.MaskedTextBox txtDate2;
        private System.Windows.Forms.MaskedTextBox txtDate1;
        private System.Windows.Forms.TextBox txtShamel;
        private System.Windows.Forms.TabPage tabPage2;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgPForosh;
        private System.Windows.Forms.Button btnRefresh_PForosh;
        private System.Windows.Forms.Button btnPrint_List_PForosh;
        private System.Windows.Forms.Button btnEdit_PForosh;
        private System.Windows.Forms.Button btnExport_Excel_PForosh;
        private System.Windows.Forms.Button btnNew_PForosh;
        private System.Windows.Forms.Label lblPorsant_PForosh;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label lblTotal_Mablagh_Search_PForosh;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label lblTotal_Search_PForosh;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox lblMablagh_PForosh;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label lblTotal_PForosh;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblPorsant_Search_Forosh;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblTotal_Mablagh_Search_Forosh;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label lblTotal_Search_Forosh;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox lblMablagh_Forosh;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label lblTotal_Forosh;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Button btnExport_Riz_Excel_PForosh;
        private System.Windows.Forms.Button btnExport_Riz_Excel_Forosh;
        private System.Windows.Forms.Button btnExport_Riz_Excel_BForosh;
        private System.Windows.Forms.Label lblPorsant_Forosh;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblPorsant_Search_PForosh;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblPorsant_BForosh;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblPorsant_Search_BForosh;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label lblTotal_Mablagh_Search_BForosh;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label lblTotal_Search_BForosh;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox lblMablagh_BForosh;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label lblTotal_BForosh;
        private System.Windows.Forms.Button btnDel_PForosh;
        private System.Windows.Forms.Button btnDel_Forosh;
        private System.Windows.Forms.Button btnDel_BForosh;
        /// <summary>
        /// Columns of dgForosh. Load turns off AutoGenerateColumns, so the grid shows only columns
        /// declared like these, whatever extra fields the bound table carries.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn clmRadif;
        private System.Windows.Forms.DataGridViewTextBoxColumn N_FF_KHed;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_TarafHesab;
        private System.Windows.Forms.DataGridViewTextBoxColumn Dt_FF_KHed;
        private System.Windows.Forms.DataGridViewTextBoxColumn J_FF_KHed;
        private System.Windows.Forms.DataGridViewTextBoxColumn BG_FF_KHed;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_TarafHesab_Moj;
        private System.Windows.Forms.DataGridViewTextBoxColumn Pors_Mbg;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_S1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_DA;
        private System.Windows.Forms.DataGridViewTextBoxColumn Dc_FF_KHed;
        private System.Windows.Forms.DataGridViewTextBoxColumn Username;
        private System.Windows.Forms.DataGridViewTextBoxColumn IS_PR;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_FF_KHed;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_TarafHesab;
        /// <summary>
        /// Columns of dgPForosh, limited in the same way to what is declared here.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn clmRadif_dgPForosh;
        private System.Windows.Forms.DataGridViewTextBoxColumn N_PFF_KHed;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_TarafHesab_dgPForosh;
        private System.Windows.Forms.DataGridViewTextBoxColumn Dt_PFF_KHed;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tkh_A_PFF_KHed;
        private System.Windows.Forms.DataGridViewTextBoxColumn J_PFF_KHed;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_TarafHesab_Moj_dgPForosh;
        private System.Windows.Forms.DataGridViewTextBoxColumn Pors_Mbg_P;
        private System.Windows.Forms.DataGridViewTextBoxColumn N_FF_KHed_dgPForosh;
        private System.Windows.Forms.DataGridViewTextBoxColumn Converted_To_F;
        private System.Windows.Forms.DataGridViewTextBoxColumn Dc_PFF_KHed;
        private System.Windows.Forms.DataGridViewTextBoxColumn Username_dgPForosh;
        private System.Windows.Forms.DataGridViewTextBoxColumn IS_PR_dgPForosh;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_PFF_KHed;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_TarafHesab_dgPForosh;
        /// <summary>
        /// Columns of dgBForosh, limited in the same way to what is declared here.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn clmRadif_dgBForosh;
        private System.Windows.Forms.DataGridViewTextBoxColumn N_FFB_KHed;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_TarafHesab_dgBForosh;
        private System.Windows.Forms.DataGridViewTextBoxColumn Dt_FFB_KHed;
        private System.Windows.Forms.DataGridViewTextBoxColumn J_FFB_KHed;
        private System.Windows.Forms.DataGridViewTextBoxColumn BG_FFB_KHed;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_TarafHesab_Moj_dgBForosh;
        private System.Windows.Forms.DataGridViewTextBoxColumn Pors_Mbg_B;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_S1_dgBForosh;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_PA;
        private System.Windows.Forms.DataGridViewTextBoxColumn Dc_FFB_KHed;
        private System.Windows.Forms.DataGridViewTextBoxColumn Username_dgBForosh;
        private System.Windows.Forms.DataGridViewTextBoxColumn IS_PR_dgBForosh;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_FFB_KHed;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_TarafHesab_dgBForosh;
        /// <summary>
        /// The tab handler disables the three top menus mnuPrint_PF, mnuPrint_F and mnuPrint_BF as
        /// a whole. A disabled menu item can't open its dropdown, so its child print items become
        /// unreachable as well.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem mnuPrint_PF;
        private System.Windows.Forms.ToolStripMenuItem p1;
        private System.Windows.Forms.ToolStripMenuItem p3;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBox2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem9;
        private System.Windows.Forms.ToolStripMenuItem p4;
        private System.Windows.Forms.ToolStripMenuItem p5;
        private System.Windows.Forms.ToolStripMenuItem mnuPrint_F;
        private System.Windows.Forms.ToolStripMenuItem p_FKhedmat1;
        private System.Windows.Forms.ToolStripMenuItem p_FKhedmat2;
        private System.Windows.Forms.ToolStripMenuItem p_FKhedmat3;
        private System.Windows.Forms.ToolStripMenuItem p_FKhedmat4;
        private System.Windows.Forms.ToolStripMenuItem p_FKhedmat5;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBox1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem mnuPrint_BF;
        private System.Windows.Forms.ToolStripMenuItem p_BFKhedmat1;
        private System.Windows.Forms.ToolStripMenuItem p_BFKhedmat2;
        private System.Windows.Forms.ToolStripMenuItem p_BFKhedmat3;
        private System.Windows.Forms.ToolStripMenuItem p_BFKhedmat4;
        private System.Windows.Forms.ToolStripMenuItem p_BFKhedmat5;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBox3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem10;
        private System.Windows.Forms.ToolStripMenuItem p2;
        private System.Windows.Forms.Label lblSearch;
        private System.Windows.Forms.MenuStrip menuStrip_PF;
        private System.Windows.Forms.MenuStrip menuStrip_F;
        private System.Windows.Forms.MenuStrip menuStrip_BF;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Data-access objects from ClassLayer are created per form instance by these field
        /// initializers. factor_Forosh_Khedmat_class also runs the plain user query in
        /// Load_Cmb_User.
        /// </summary>
        ClassLayer.Factor.tbl_PFF_KHed_Class PForosh_Khedmat = new ClassLayer.Factor.tbl_PFF_KHed_Class();
        ClassLayer.Factor.tbl_FF_KHed_Class factor_Forosh_Khedmat_class = new ClassLayer.Factor.tbl_FF_KHed_Class();
        ClassLayer.Factor.tbl_FFBB_KHed_Class BargashtAz_Forosh_Khedmat_class = new ClassLayer.Factor.tbl_FFBB_KHed_Class();
        ClassLayer.Factor.tbl_F_Aglm_Khed_Khed_Class Aglam_Factor_class = new ClassLayer.Factor.tbl_F_Aglm_Khed_Khed_Class();
        ClassLayer.Factor.tbl_Files_F_Class files_Factor_class = new ClassLayer.Factor.tbl_Files_F_Class();
        ClassLayer.Amaliyat_Paye.tbl_Khedmat_Class khedmat_class = new ClassLayer.Amaliyat_Paye.tbl_Khedmat_Class();
        ClassLayer.Amaliyat_Paye.tbl_Sarfasl_Class sarfasl_class = new ClassLayer.Amaliyat_Paye.tbl_Sarfasl_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class s1_class = new ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_S2_Class s2_class = new ClassLayer.Amaliyat_Maly_Class.tbl_S2_Class();
        ClassLayer.Factor.tbl_Haz_F_Class hazine_class = new ClassLayer.Factor.tbl_Haz_F_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_Files_S1_Class files_S1_class = new ClassLayer.Amaliyat_Maly_Class.tbl_Files_S1_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_PA_Class Pa_class = new ClassLayer.Amaliyat_Maly_Class.tbl_PA_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_PA_H_Class Pa_h_class = new ClassLayer.Amaliyat_Maly_Class.tbl_PA_H_Class();
        ClassLayer.Amaliyat_Paye.tbl_P_Ch_Class pardakht_Chek_class = new ClassLayer.Amaliyat_Paye.tbl_P_Ch_Class();
        ClassLayer.Amaliyat_Paye.tbl_Daryaft_Chek_Class daryaft_Chek_class = new ClassLayer.Amaliyat_Paye.tbl_Daryaft_Chek_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_DA_Class da_class = new ClassLayer.Amaliyat_Maly_Class.tbl_DA_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_DA_K_Class da_k_class = new ClassLayer.Amaliyat_Maly_Class.tbl_DA_K_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_DA_H_Class da_h_class = new ClassLayer.Amaliyat_Maly_Class.tbl_DA_H_Class();
        ClassLayer.Amaliyat_Paye.tbl_V_P_Ch_Class v_p_ch_class = new ClassLayer.Amaliyat_Paye.tbl_V_P_Ch_Class();
        ClassLayer.Amaliyat_Paye.tbl_V_Ch_Class v_ch_class = new ClassLayer.Amaliyat_Paye.tbl_V_Ch_Class();
        ClassLayer.Amaliyat_Paye.tbl_D_Ch_Class chek_class = new ClassLayer.Amaliyat_Paye.tbl_D_Ch_Class();
        ClassLayer.Amaliyat_Paye.tbl_Sandog_Class sandog_class = new ClassLayer.Amaliyat_Paye.tbl_Sandog_Class();
        ClassLayer.Amaliyat_Paye.tbl_Hesab_Class hesab_class = new ClassLayer.Amaliyat_Paye.tbl_Hesab_Class();
        ClassLayer.Amaliyat_Paye.tbl_TarafHesab_Class Tarafhesab_class = new ClassLayer.Amaliyat_Paye.tbl_TarafHesab_Class();
        /// <summary>
        /// Used in Load to turn today's date into Shamsi text for txtDate2.
        /// </summary>
        ClassLayer.ShamsiDate Shamsi_Date = new ClassLayer.ShamsiDate();
        ClassLayer.Number_To_Harf_Class Number_To_Harf_class = new ClassLayer.Number_To_Harf_Class();
        ClassLayer.Amaliyat_Paye.tbl_Log_Class log_class = new ClassLayer.Amaliyat_Paye.tbl_Log_Class();
        DataTable[] dt_Old_V_ch;
        DataTable[] dt_Old_V_P_ch;


        /// <summary>
        /// Each tab has its own table. dtSearch is reused by Load for the two voucher-type checks,
        /// so after Load it holds the result of the last check made.
        /// </summary>
        DataTable dtPForosh_Khedmat = new DataTable();
        DataTable dtForosh_Khedmat = new DataTable();
        DataTable dtBForosh_Khedmat = new DataTable();
        /// <summary>
        /// This is the cmbUser data source. Assigning a new table to this field alone doesn't
        /// change the combo; the new table must be set as DataSource again.
        /// </summary>
        DataTable dtUsers = new DataTable();
        DataTable dtSearch = new DataTable();
        DataTable dtSearch1 = new DataTable();
        DataTable dt_Old_Chek = new DataTable();
        DataTable dt_Old_P_CH = new DataTable();
        /// <summary>
        /// Holds the caller tag passed to the constructor and starts as an empty string.
        /// </summary>
        string ThisPage_CallFrom = "";
        /// <summary>
        /// These query fragments start empty rather than null, so string operations on them don't
        /// need a null check.
        /// </summary>
        string Report_Query_Persian_Conditions = "";
        string Where_Querey_IN_PFF_KHmat = "";
        string Where_Querey_IN_FF_KHmat = "";
        string Where_Querey_In_BForosh = "";
        /// <summary>
        /// Starts true. Each branch of tabControl2_SelectedIndexChanged sets it to false just
        /// before calling that tab's refresh handler, so every refresh triggered from a tab switch
        /// sees false.
        /// </summary>
        bool This_Page_Load_First = true;

        public frmList_Forosh_Khedmat(string ThisPage_CallFrom1)
        {
            // The caller tag is stored before InitializeComponent builds the controls.
            ThisPage_CallFrom = ThisPage_CallFrom1;
            InitializeComponent();
        }

        private void frmList_Forosh_Khedmat_Load(object sender, EventArgs e)
        {
            // Any exception skips every later step and only shows its message. For example, if a
            // date Substring throws, the tab selection, the cmbSearch build and the voucher-type
            // checks don't run.
            try
            {
                dgPForosh.AutoGenerateColumns = false;
                dgForosh.AutoGenerateColumns = false;
                dgBForosh.AutoGenerateColumns = false;
                // Load_Cmb_User catches its own errors, so a failing user query doesn't stop the
                // rest of Load.
                Load_Cmb_User();
                txtDate1.Text = ClassLayer.GlobalVars.Global_BeginDate_SalMaly;
                // Takes the first four characters of the fiscal-year end date as the year. It then
                // appends the five characters starting at index 5 of today's converted date; for a
                // value laid out as yyyy/mm/dd, those five characters are the mm/dd part. A result
                // shorter than ten characters makes Substring throw, and the catch below handles
                // it.
                txtDate2.Text = (ClassLayer.GlobalVars.Global_EndDate_SalMaly.Substring(0, 4) + (Shamsi_Date.miladi_to_shamsi(DateTime.Now)).ToString().Substring(5, 5));
                // Opens on tab 1 and then calls the handler directly with null arguments, which it
                // ignores. Tab 1's refresh and permission gates therefore run here whether or not
                // setting SelectedIndex raised the event. Tabs 0 and 2 get their gates only when
                // they are selected.
                tabControl2.SelectedIndex = 1;
                tabControl2_SelectedIndexChanged(null, null);
                // Builds the list for tab 1 again. This still matters when the handler's own try
                // block stopped before its rebuild.
                initialize_cmbSearch();

                //----------------------------------------- جهت فوت دوره مالی نباشد ایجاد سند کنیم
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmList_Forosh_Khedmat");
                if (dtSearch.Rows.Count > 0)
                {
                    // Permission gates never re-enable a button, so these stay off for the life of
                    // the form.
                    btnNew_PForosh.Enabled = false;
                    btnNew_Forosh.Enabled = false;
                    btnNew_BForosh.Enabled = false;
                }
                else
                {
                    // Runs only when the first query returned no rows. A row with Type_ES1
                    // 'Bastan_HesabHaye_Sod_Zyany' has the same effect. With neither present, the
                    // New buttons keep whatever state the permission gates left.
                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmList_Forosh_Khedmat");
                    if (dtSearch.Rows.Count > 0)
                    {
                        btnNew_PForosh.Enabled = false;
                        btnNew_Forosh.Enabled = false;
                        btnNew_BForosh.Enabled = false;
                    }
                }
                //-----------------------------------------
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// This refreshes the selected tab's grid, applies the user's permissions to that tab's
        /// buttons and rebuilds the search field list for it. Permissions are only ever used to
        /// disable buttons here, never to enable them. Once a button is turned off it stays off
        /// for the life of the form, even when the user switches tabs and back.
        /// </summary>
        private void tabControl2_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // One label from each tab's set is zeroed on every switch: lblPorsant_PForosh,
                // lblPorsant_Search_Forosh and lblTotal_BForosh. Every other summary label keeps
                // its text until something sets it.
                lblPorsant_PForosh.Text = "0";
                lblPorsant_Search_Forosh.Text = "0";
                lblTotal_BForosh.Text = "0";

                // Each of the indexes 0, 1 and 2 maps to one refresh handler and one set of
                // permission keys.
                if (tabControl2.SelectedIndex == 0)
                {
                    This_Page_Load_First = false;
                    // The refresh runs before the gates. If it throws, control jumps to the catch,
                    // and neither this tab's gates nor the cmbSearch rebuild happen on this
                    // switch.
                    btnRefresh_PForosh_Click(null, null);
                    //*****************جهت تنظیم دسترسی فرم و دکمه چاپ*****************
                    DataRow DrP;
                    // A null row means the permission isn't granted. A non-null row is only tested
                    // for presence, and none of its columns are read.
                    DrP = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmForosh_Khedmat_Save");
                    if (DrP == null) btnNew_PForosh.Enabled = false;
                    //-----------------
                    DrP = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmForosh_Khedmat_Edit");
                    if (DrP == null) btnEdit_PForosh.Enabled = false;
                    //-----------------
                    DrP = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmForosh_Khedmat_Print");
                    // The print key gates the whole print menu of this tab.
                    if (DrP == null) mnuPrint_PF.Enabled = false;
                    //-----------------
                    DrP = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmForosh_Khedmat_List_Print");
                    // The list-print permission covers both printing the list and exporting it to
                    // Excel. The Riz export and Del buttons are not changed by any gate here.
                    if (DrP == null)
                    {
                        btnPrint_List_PForosh.Enabled = false;
                        btnExport_Excel_PForosh.Enabled = false;
                    }
                    //*****************-----------------*****************

                }
                else if (tabControl2.SelectedIndex == 1)
                {
                    This_Page_Load_First = false;
                    btnRefresh_Forosh_Click(null, null);
                    //*****************جهت تنظیم دسترسی فرم و دکمه چاپ*****************
                    DataRow Dr;
                    // Tab 1 checks the same itmForosh_Khedmat keys as tab 0, so one grant or
                    // denial applies to both lists.
                    Dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmForosh_Khedmat_Save");
                    if (Dr == null) btnNew_Forosh.Enabled = false;
                    //-----------------
                     Dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmForosh_Khedmat_Edit");
                    if (Dr == null) btnEdit_Forosh.Enabled = false;
                    //-----------------
                    Dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmForosh_Khedmat_Print");
                    if (Dr == null) mnuPrint_F.Enabled = false;
                    //-----------------
                    Dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmForosh_Khedmat_List_Print");
                    if (Dr == null)
                    {
                        btnPrint_List_Forosh.Enabled = false;
                        btnExport_Excel_Forosh.Enabled = false;
                    }
                    //*****************-----------------*****************
                }
                else if (tabControl2.SelectedIndex == 2)
                {
                    This_Page_Load_First = false;
                    btnRefresh_BForosh_Click(null, null);
                    //*****************جهت تنظیم دسترسی فرم و دکمه چاپ*****************
                    DataRow Dr;
                    // Tab 2 reads the itmBargashtAz_Forosh_Khedmat keys. Its list gate uses the
                    // key ending in _List, not _List_Print.
                    Dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmBargashtAz_Forosh_Khedmat_Save");
                    if (Dr == null) btnNew_BForosh.Enabled = false;
                    //-----------------
                    Dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmBargashtAz_Forosh_Khedmat_Edit");
                    if (Dr == null) btnEdit_BForosh.Enabled = false;
                    //-----------------
                    Dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmBargashtAz_Forosh_Khedmat_Print");
                    if (Dr == null) mnuPrint_BF.Enabled = false;
                    //-----------------
                    Dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmBargashtAz_Forosh_Khedmat_List");
                    if (Dr == null)
                    {
                        btnPrint_List_BForosh.Enabled = false;
                        btnExport_Excel_BForosh.Enabled = false;
                    }
                    //*****************-----------------*****************
                }
                // The search field list follows the tab, as the searches read its index.
                initialize_cmbSearch();
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        ///***********************************************************************
        private void Load_Cmb_User()
        {
            try
            {
                // Reads every row of tbl_Users, taking only the Username and ID_tbl_Users columns.
                dtUsers = factor_Forosh_Khedmat_class.select("SELECT Username,ID_tbl_Users from tbl_Users");
                // DataSource is set before DisplayMember and ValueMember. SelectedIndex 0 then
                // picks the first row in query order. On an empty table that assignment throws,
                // control lands in the catch, and the combo stays bound with nothing selected.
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
        #region جستجو
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Routes to the search for the visible tab. Any other tab index does nothing.
            if (tabControl2.SelectedIndex == 0) Search_Factor_PKhedmat();
            else if (tabControl2.SelectedIndex == 1) Search_Factor_Khedmat();
            else if (tabControl2.SelectedIndex == 2) Search_Factor_BForosh();
        }
        private void initialize_cmbSearch()
        {
            // Clearing first stops entries from piling up across tab switches. Item positions
            // matter because cmbSearch_SelectedIndexChanged chooses the panel layout by index, not
            // by text.
            cmbSearch.Items.Clear();
            // Tab 0 gets seven entries: five plain fields at indexes 0–4, then the
            // converted/not-converted toggle at index 5 and the controlled/not-controlled toggle
            // at index 6.
            if (tabControl2.SelectedIndex == 0)
            {
                cmbSearch.Items.Add("جستجو بر اساس طرف حساب فاکتور");
                cmbSearch.Items.Add("جستجو بر اساس مجری کلی خدمت در فاکتور");
                cmbSearch.Items.Add("جستجو بر اساس شماره فاکتور");
                cmbSearch.Items.Add("جستجو بر اساس مبلغ");
                cmbSearch.Items.Add("جستجو بر اساس شرح");
                cmbSearch.Items.Add("به فاکتور فروش تبدیل شده/نشده");
                cmbSearch.Items.Add("فاکتور های کنترل شده/نشده");
            }
            // Tabs 1 and 2 get nine entries. The voucher-number and reference-number fields sit at
            // indexes 3 and 4, which moves amount and description to 5 and 6. Index 7 is a receipt
            // slip number on tab 1 and a payment slip number on tab 2, and index 8 is the
            // controlled toggle.
            if (tabControl2.SelectedIndex == 1)
            {
                cmbSearch.Items.Add("جستجو بر اساس طرف حساب فاکتور");
                cmbSearch.Items.Add("جستجو بر اساس مجری کلی خدمت در فاکتور");
                cmbSearch.Items.Add("جستجو بر اساس شماره فاکتور");
                cmbSearch.Items.Add("شماره سند");
                cmbSearch.Items.Add("شماره عطف سند");
                cmbSearch.Items.Add("جستجو بر اساس مبلغ");
                cmbSearch.Items.Add("جستجو بر اساس شرح");
                cmbSearch.Items.Add("شماره برگه دریافت فاکتور");
                cmbSearch.Items.Add("فاکتور های کنترل شده/نشده"); 
            }
            else if (tabControl2.SelectedIndex == 2)
            {
                cmbSearch.Items.Add("جستجو بر اساس طرف حساب فاکتور");
                cmbSearch.Items.Add("جستجو بر اساس مجری کلی خدمت در فاکتور");
                cmbSearch.Items.Add("جستجو بر اساس شماره فاکتور");
                cmbSearch.Items.Add("شماره سند");
                cmbSearch.Items.Add("شماره عطف سند");
                cmbSearch.Items.Add("جستجو بر اساس مبلغ");
                cmbSearch.Items.Add("جستجو بر اساس شرح");
                cmbSearch.Items.Add("شماره برگه پرداخت فاکتور");
                cmbSearch.Items.Add("فاکتور های کنترل شده/نشده"); 
            }
            // Reset to the first entry on every rebuild, so a field chosen on one tab is not
            // carried over to the next.
            cmbSearch.SelectedIndex = 0;
        }
        //*************
        private void cmbSearch_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The panel has two modes. Comparison mode shows the four comparison radios and five
            // text boxes; toggle mode shows only rdo1/rdo2. Every branch sets all eleven controls,
            // so the result never depends on the previous mode. An index of -1, as right after
            // Items.Clear, matches no branch and leaves the panel as it was.
            if (tabControl2.SelectedIndex == 0)
            {
                if (cmbSearch.SelectedIndex == 0 || cmbSearch.SelectedIndex == 1 || cmbSearch.SelectedIndex == 2 ||
                    cmbSearch.SelectedIndex == 3 || cmbSearch.SelectedIndex == 4)
                {
                    rdo1.Visible = false;
                    rdo2.Visible = false;
                    // Comparison mode always restarts on rdoShamel, dropping the comparison the
                    // user picked before.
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
                else if (cmbSearch.SelectedIndex == 5)
                {
                    //لیست تبدیل شده ها/تبدیل نشده ها
                    rdo1.Visible = true;
                    // Index 5 exists only on tab 0, where the toggle reads as converted or not
                    // converted.
                    rdo2.Visible = true;
                    // rdo1 is preselected, so the first option is used unless the user changes it.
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
                else if (cmbSearch.SelectedIndex == 6)
                {
                    //لیست کنترل شده ها/کنترل نشده ها
                    rdo1.Visible = true;
                    // Same two buttons as index 5, now captioned for the controlled/not-controlled
                    // choice.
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
            else if (tabControl2.SelectedIndex == 1 || tabControl2.SelectedIndex==2)
            {
                // Indexes 0–7 cover every field search on these tabs, including the voucher,
                // reference and slip-number entries that tab 0 doesn't have.
                if (cmbSearch.SelectedIndex == 0 || cmbSearch.SelectedIndex == 1 || cmbSearch.SelectedIndex == 2 ||
                    cmbSearch.SelectedIndex == 3 || cmbSearch.SelectedIndex == 4 || cmbSearch.SelectedIndex == 5 ||
                    cmbSearch.SelectedIndex == 6 || cmbSearch.SelectedIndex == 7)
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
                else if (cmbSearch.SelectedIndex == 8)
                {
                    //لیست کنترل شده ها/کنترل نشده ها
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
        //*************
        private void chkUser_CheckedChanged(object sender, EventArgs e)
        {
            // The user combo's enabled state mirrors the check box, so the user filter can be
            // changed only while chkUser is checked.
            if (chkUser.Checked) cmbUser.Enabled = true;
            else cmbUser.Enabled = false;
        }
        //*************
        private void chkDate_CheckedChanged(object sender, EventArgs e)
        {
            // Both date boxes are switched together, so the date range is always either fully
            // editable or fully locked.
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


        #endregion
    }
}
