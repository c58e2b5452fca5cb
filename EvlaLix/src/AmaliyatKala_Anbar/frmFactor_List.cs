/*
 * Shows four lists of factors (PKharid, Kharid, BKharid and TKharid), each on its own tab with its
 * own grid, DataTable and WHERE string, and keeps one instance of each ClassLayer class the form
 * may call. The constructor records the caller name before the controls are built. Load sets the
 * default date range, turns off column auto-generation on the grids, opens the tab matching the
 * caller and hides the Reconting buttons when the settings row says so. It then looks for
 * Ekhtetamye and Bastan_HesabHaye_Sod_Zyany documents in the current fiscal year and disables New
 * and Reconting buttons depending on which one exists.
 */
using FarsiMessageBox;
using DorlaRex;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmFactor_List : Form
    {
        /// <summary>
        /// Holds the caller name passed to the constructor; Load compares it with four exact
        /// strings to pick the opening tab, and any other value, including the empty default,
        /// leaves the tab selection unchanged.
        /// </summary>
        private string ThisPage_CallFrom = "";
        /// <summary>
        /// Each form instance creates its own set of these ClassLayer objects when it is
        /// constructed, so two open lists never share one of them.
        /// </summary>
        ClassLayer.Factor.tbl_F_Kh factor_Kharid_class = new ClassLayer.Factor.tbl_F_Kh();
        ClassLayer.Factor.tbl_P_Kh_Class Pish_Factor_Kharid = new ClassLayer.Factor.tbl_P_Kh_Class();
        ClassLayer.Factor.tbl_BB_Class factor_Bargasht_AZ_Kharid_class = new ClassLayer.Factor.tbl_BB_Class();
        ClassLayer.Factor.tbl_F_Aglm_Class Aglam_Factor_class = new ClassLayer.Factor.tbl_F_Aglm_Class();
        /// <summary>
        /// Same type as files_F_class below, but the two fields are separate instances.
        /// </summary>
        private ClassLayer.Factor.tbl_Files_F_Class files_Factor_class = new ClassLayer.Factor.tbl_Files_F_Class();
        ClassLayer.Factor.tbl_Kala_Class kala_class = new ClassLayer.Factor.tbl_Kala_Class();
        ClassLayer.Factor.tbl_TF_Kala_Class Tedad_Fi_Kala_class = new ClassLayer.Factor.tbl_TF_Kala_Class();
        ClassLayer.Amaliyat_Paye.tbl_Sarfasl_Class sarfasl_class = new ClassLayer.Amaliyat_Paye.tbl_Sarfasl_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class s1_class = new ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_S2_Class s2_class = new ClassLayer.Amaliyat_Maly_Class.tbl_S2_Class();
        ClassLayer.Factor.tbl_Haz_F_Class hazine_class = new ClassLayer.Factor.tbl_Haz_F_Class();
        ClassLayer.Factor.tbl_Haz_Fact_Class hazine_Fact_class = new ClassLayer.Factor.tbl_Haz_Fact_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_Files_S1_Class files_S1_class = new ClassLayer.Amaliyat_Maly_Class.tbl_Files_S1_Class();
        private ClassLayer.Factor.tbl_Files_F_Class files_F_class = new ClassLayer.Factor.tbl_Files_F_Class();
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
        /// <summary>
        /// Used in Load to turn today's Gregorian date into the Shamsi string whose month and day
        /// fill the end of the date range.
        /// </summary>
        ClassLayer.ShamsiDate Shamsi_Date = new ClassLayer.ShamsiDate();
        ClassLayer.Amaliyat_Maly_Class.tbl_G1_Class gest1_class = new ClassLayer.Amaliyat_Maly_Class.tbl_G1_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_G2_Class gest2_class = new ClassLayer.Amaliyat_Maly_Class.tbl_G2_Class();
        ClassLayer.Amaliyat_Paye.tbl_TarafHesab_Class Tarafhesab_class = new ClassLayer.Amaliyat_Paye.tbl_TarafHesab_Class();
        ClassLayer.Number_To_Harf_Class Number_To_Harf_class = new ClassLayer.Number_To_Harf_Class();
        private ClassLayer.Amaliyat_Paye.tbl_Log_Class log_class = new ClassLayer.Amaliyat_Paye.tbl_Log_Class();


        /// <summary>
        /// One table per tab, named with the same PKharid, Kharid, BKharid and TKharid suffixes as
        /// the grids and WHERE strings below.
        /// </summary>
        DataTable dtFactor_PKharid = new DataTable();
        DataTable dtFactor_Kharid = new DataTable();
        DataTable dtFactor_BKharid = new DataTable();
        DataTable dtFactor_TKharid = new DataTable();
        DataTable dtUsers = new DataTable();
        /// <summary>
        /// Scratch table; Load reuses it for both document lookups, so the second query's result
        /// replaces the first.
        /// </summary>
        DataTable dtSearch = new DataTable();
        DataTable dtSearch1 = new DataTable();
        private DataTable dt_Old_Chek = new DataTable();
        /// <summary>
        /// Not given an array here, so the field stays null until code assigns one; reading an
        /// element before then throws a NullReferenceException.
        /// </summary>
        private DataTable[] dt_Old_V_ch;
        private DataTable dt_Old_P_CH = new DataTable();
        /// <summary>
        /// These query strings all start empty, so a filter built from them has no extra condition
        /// until a search fills them.
        /// </summary>
        string Report_Query_Persian_Conditions = "";
        string Where_Querey_In_PKharid = "";
        string Where_Querey_In_Kharid = "";
        string Where_Querey_In_BKharid = "";
        string Where_Querey_In_TKharid = "";
        double Temp = 0;
        bool This_Page_Load_First = true;
        /// <summary>
        /// The control fields hold null until InitializeComponent runs in the constructor, so no
        /// code may touch them before that call.
        /// </summary>
        private TabControl tabControl2;
        private TabPage tabPage4;
        private TabPage tabPage7;
        private TabPage tabPage1;
        private TextBox lblMablagh_Kharid;
        private Label label2;
        private Label lblTotal_Kharid;
        private Label label4;
        private PictureBox pictureBox2;
        private Button btnRefresh_Kharid;
        private Button btnPrint_List_Kharid;
        private Button btnEdit_Kharid;
        private Button btnExport_Excel_Kharid;
        private Button btnNew_Kharid;
        /// <summary>
        /// Load sets AutoGenerateColumns to false on this grid and the three others, so only their
        /// declared columns show when a DataTable is bound.
        /// </summary>
        private DevComponents.DotNetBar.Controls.DataGridViewX dgKharid;
        private TabPage tabPage3;
        private ToolTip toolTip1;
        private Label lblTotal_Search_Kharid;
        private Label label13;
        private PictureBox pictureBox3;
        private Button btnRefresh_TKharid;
        private Button btnPrint_List_TKharid;
        private Button btnExport_Excel_TKharid;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgTKharid;
        private Label lblTotal_Search_TKharid;
        private Label label12;
        private TextBox lblMablagh_TKharid;
        private Label label14;
        private Label lblTotal_TKharid;
        private Label label16;
        private Button btnEdit_TKharid;
        private Label lblTotal_Search_PKharid;
        private Label label11;
        private TextBox lblMablagh_PKharid;
        private Label label15;
        private Label lblTotal_PKharid;
        private Label label18;
        private PictureBox pictureBox1;
        private Button btnRefresh_PKharid;
        private Button btnPrint_List_PKharid;
        private Button btnEdit_PKharid;
        private Button btnExport_Excel_PKharid;
        private Button btnNew_PKharid;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgPKharid;
        private Button btnView_Sanad_Kharid;
        private Button btnView_Sanad_BKharid;
        private Label lblTotal_Search_BKharid;
        private Label label10;
        private TextBox lblMablagh_BKharid;
        private Label label21;
        private Label lblTotal_BKharid;
        private Label label23;
        private PictureBox pictureBox4;
        private Button btnRefresh_BKharid;
        private Button btnPrint_List_BKharid;
        private Button btnEdit_BKharid;
        private Button btnExport_Excel_BKharid;
        private Button btnNew_BKharid;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgBKharid;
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
        private Label lblTotal_Mablagh_Search_PKharid;
        private Label lblTotal_Mablagh_Search_Kharid;
        private Label label6;
        private Label lblTotal_Mablagh_Search_BKharid;
        private Label label7;
        private Button btnReconting_Kharid;
        private Button btnReconting_PKharid;
        private Button btnReconting_BKharid;
        private Button btnDel_PKharid;
        private Button btnDel_Kharid;
        private Button btnDel_BKharid;
        private Button btnDel_TKharid;
        /// <summary>
        /// Columns are grouped by grid suffix; fields such as ID_tbl_F_Kh and
        /// ID_tbl_TarafHesab_dgKharid share the set with the visible text columns.
        /// </summary>
        private DataGridViewTextBoxColumn clmRadif_dgKharid;
        private DataGridViewTextBoxColumn N_F_Kh;
        private DataGridViewTextBoxColumn Name_TarafHesab_dgKharid;
        private DataGridViewTextBoxColumn Date_F_Kh;
        private DataGridViewTextBoxColumn J_F_Kh;
        private DataGridViewTextBoxColumn BAG_F_Kh;
        private DataGridViewTextBoxColumn ID_tbl_S1_dgKharid;
        private DataGridViewTextBoxColumn ID_tbl_PA_dgKharid;
        private DataGridViewTextBoxColumn ID_tbl_G1_dgKharid;
        private DataGridViewTextBoxColumn Name_Arz_dgKharid;
        private DataGridViewTextBoxColumn Mbg_Arz_dgKharid;
        private DataGridViewTextBoxColumn Desc_F_Kh;
        private DataGridViewTextBoxColumn Username_dgKharid;
        private DataGridViewTextBoxColumn IS_PR_dgKharid;
        private DataGridViewTextBoxColumn ID_tbl_F_Kh;
        private DataGridViewTextBoxColumn ID_tbl_TarafHesab_dgKharid;
        private DataGridViewTextBoxColumn clmRadif_dgBKharid;
        private DataGridViewTextBoxColumn N_BB;
        private DataGridViewTextBoxColumn Name_TarafHesab_dgBKharid;
        private DataGridViewTextBoxColumn Dte_BB;
        private DataGridViewTextBoxColumn J_F_BB;
        private DataGridViewTextBoxColumn BAG_BB;
        private DataGridViewTextBoxColumn ID_tbl_S1_dgBKharid;
        private DataGridViewTextBoxColumn ID_tbl_DA_dgBKharid;
        private DataGridViewTextBoxColumn ID_tbl_G1_dgBKharid;
        private DataGridViewTextBoxColumn ID_tbl_Ers;
        private DataGridViewTextBoxColumn Dsc_BB;
        private DataGridViewTextBoxColumn Username_dgBKharid;
        private DataGridViewTextBoxColumn IS_PR_dgBKharid;
        private DataGridViewTextBoxColumn ID_tbl_BB;
        private DataGridViewTextBoxColumn ID_tbl_TarafHesab_dgBKharid;
        private DataGridViewTextBoxColumn clmRadif_dgTKharid;
        private DataGridViewTextBoxColumn N_F_Kh_dgTKharid;
        private DataGridViewTextBoxColumn Name_TarafHesab_dgTKharid;
        private DataGridViewTextBoxColumn Date_F_Kh_dgTKharid;
        private DataGridViewTextBoxColumn Tkh_A_F_Kh_dgTKharid;
        private DataGridViewTextBoxColumn J_F_Kh_dgTKharid;
        private DataGridViewTextBoxColumn BAG_F_Kh_dgTKharid;
        private DataGridViewTextBoxColumn Desc_F_Kh_dgTKharid;
        private DataGridViewTextBoxColumn Username_dgTKharid;
        private DataGridViewTextBoxColumn IS_PR_dgTKharid;
        private DataGridViewTextBoxColumn ID_tbl_F_Kh_dgTKharid;
        private ToolStripMenuItem mnuPrint_Pkh;
        private ToolStripMenuItem p_mnuPrint_Pkh1;
        private ToolStripMenuItem p_mnuPrint_Pkh2;
        private ToolStripMenuItem p_mnuPrint_Pkh3;
        private ToolStripMenuItem p_mnuPrint_Pkh4;
        private ToolStripMenuItem p_mnuPrint_Pkh5;
        private ToolStripMenuItem p_mnuPrint_Pkh6;
        private ToolStripMenuItem p_mnuPrint_Pkh7;
        private ToolStripMenuItem p_mnuPrint_Pkh8;
        private ToolStripComboBox toolStripComboBox2;
        private ToolStripMenuItem toolStripMenuItem9;
        private ToolStripMenuItem mnuPrint_kh;
        private ToolStripMenuItem p_Print_kh1;
        private ToolStripMenuItem p_Print_kh2;
        private ToolStripMenuItem p_Print_kh3;
        private ToolStripMenuItem p_Print_kh4;
        private ToolStripMenuItem p_Print_kh5;
        private ToolStripMenuItem p_Print_kh6;
        private ToolStripMenuItem p_Print_kh7;
        private ToolStripMenuItem p_Print_kh8;
        private ToolStripComboBox toolStripComboBox1;
        private ToolStripMenuItem toolStripMenuItem11;
        private ToolStripMenuItem menuPrint_Bkh;
        private ToolStripMenuItem p_Print_Bkh1;
        private ToolStripMenuItem p_Print_Bkh2;
        private ToolStripMenuItem p_Print_Bkh3;
        private ToolStripMenuItem p_Print_Bkh4;
        private ToolStripComboBox toolStripComboBox3;
        private ToolStripMenuItem toolStripMenuItem12;
        private ToolStripMenuItem menuPrint_Tkh;
        private ToolStripMenuItem p_Print_Tkh1;
        private ToolStripMenuItem p_Print_Tkh2;
        private ToolStripComboBox toolStripComboBox4;
        private ToolStripMenuItem toolStripMenuItem6;
        private Button btnConvert_To_Kharid;
        private DataGridViewTextBoxColumn clmRadif_dgPKharid;
        /// <summary>
        /// The only check box column among the declared columns; it sits in the set with the
        /// dgPKharid suffix.
        /// </summary>
        private DataGridViewCheckBoxColumn Selectt;
        private DataGridViewTextBoxColumn N_P_Kh;
        private DataGridViewTextBoxColumn Name_TarafHesab_dgPKharid;
        private DataGridViewTextBoxColumn Dte_P_Kh;
        private DataGridViewTextBoxColumn Tkh_A_P_Kh;
        private DataGridViewTextBoxColumn J_P_Kh;
        private DataGridViewTextBoxColumn N_F_Kh_dgPKharid;
        private DataGridViewTextBoxColumn C_To_F_Kh_P;
        private DataGridViewTextBoxColumn Name_Arz_dgPKharid;
        private DataGridViewTextBoxColumn Mbg_Arz_dgPKharid;
        private DataGridViewTextBoxColumn Dsc_P_Kh;
        private DataGridViewTextBoxColumn Username_dgPKharid;
        private DataGridViewTextBoxColumn IS_PR_dgPKharid;
        private DataGridViewTextBoxColumn ID_tbl_P_Kh;
        private DataGridViewTextBoxColumn ID_tbl_TarafHesab_dgPKharid;
        private CheckBox chkSelect_PKharid;
        private ToolStripMenuItem p_Print_kh9;
        private ToolStripMenuItem p_Print_kh10;
        private Button btnExport_Excel_Riz_PKharid;
        private Button btnExport_Excel_Riz_Kharid;
        private Button btnExport_Excel_Riz_BKharid;
        private ToolStripMenuItem p_Print_kh11;
        private ToolStripMenuItem p_Print_kh12;
        private ToolStripMenuItem p_mnuPrint_Pkh9;
        private ToolStripMenuItem p_mnuPrint_Pkh10;
        private Label lblSearch;
        private MenuStrip menuStrip_PKh;
        private MenuStrip menuStrip_Kh;
        private MenuStrip menuStrip_BKh;
        private MenuStrip menuStrip_TKh;
        private System.ComponentModel.IContainer components = null;



        /// <summary>
        /// The caller name is stored before InitializeComponent, and Load runs only later, so the
        /// value is ready when Load branches on it.
        /// </summary>
        public frmFactor_List(string ThisPage_CallFrom1)
        {
            ThisPage_CallFrom = ThisPage_CallFrom1;
            InitializeComponent();
        }
        /// <summary>
        /// Order matters here: the dates and grid settings are set and the user combo is loaded
        /// before the tab is chosen, and the tab handler runs before the document checks that may
        /// disable buttons. Any exception stops the rest of the steps and goes to the catch at the
        /// end.
        /// </summary>
        private void frmFactor_List_Load(object sender, EventArgs e)
        {
            try
            {
                // The range starts on the first day of the current fiscal year.
                txtDate1.Text = ClassLayer.GlobalVars.Global_BeginDate_SalMaly;
                // The end date keeps the first four characters of the fiscal year end date and
                // takes characters 5 to 9 of today's Shamsi string. For example, with an end date
                // beginning 1403 and a converted string 1403/07/15, the parts are 1403 and 07/15.
                // A converted string shorter than ten characters makes Substring throw, which
                // lands in the catch.
                txtDate2.Text = (ClassLayer.GlobalVars.Global_EndDate_SalMaly.ToString()).Substring(0, 4) + Shamsi_Date.miladi_to_shamsi(System.DateTime.Now).ToString().Substring(5, 5);

                // Must happen before any DataTable is bound; with auto-generation on, the grid
                // would add a column for every DataTable column besides the declared ones.
                dgKharid.AutoGenerateColumns = false;
                dgTKharid.AutoGenerateColumns = false;

                dgPKharid.AutoGenerateColumns = false;
                dgBKharid.AutoGenerateColumns = false;
                // Called before the tab switch so that whatever it loads is ready when the handler
                // for the selected tab runs.
                Load_Cmb_User();

                // Setting SelectedIndex to the value it already has raises no SelectedIndexChanged
                // event. Because the first tab may already be selected, this branch calls the
                // handler directly. The other branches rely on the change of index to raise the
                // event.
                if (ThisPage_CallFrom == "Pish_Factor_Kharid")
                {
                    tabControl2.SelectedIndex = 0;
                    tabControl2_SelectedIndexChanged(null, null);
                }
                else if (ThisPage_CallFrom == "Factor_Kharid")
                    tabControl2.SelectedIndex = 1;
                else if (ThisPage_CallFrom == "Factor_BargashtAz_Kharid")
                    tabControl2.SelectedIndex = 2;
                else if (ThisPage_CallFrom == "Factor_Talig_Kharid")
                    tabControl2.SelectedIndex = 3;
                // The unboxing cast throws if the field holds DBNull or a non-boolean value, and
                // Rows[0] throws on an empty settings table; either way the catch runs and the
                // document checks below are skipped. A true value leaves the buttons' visibility
                // as it was.
                if ((bool)ClassLayer.GlobalVars.dtSettings.Rows[0]["chkSrt_Fact"] == false)
                {
                    btnReconting_PKharid.Visible = false;
                    btnReconting_Kharid.Visible = false;
                    btnReconting_BKharid.Visible = false;
                }


                // Asks Proc_Asnad for documents of type Ekhtetamye in the current fiscal year,
                // using the extra AND condition and the form name as the caller.
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors
               ("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly,
               "AND(Type_ES1=N'Ekhtetamye')","frmFactor_List");
               // If any Ekhtetamye document exists, the New buttons and the Reconting buttons of
               // the three tabs that have them are disabled. TKharid has neither button, so its
               // tab is not affected.
               if (dtSearch.Rows.Count > 0)
               {
                    btnNew_PKharid.Enabled = false;
                    btnNew_Kharid.Enabled = false;
                    btnNew_BKharid.Enabled = false;

                    btnReconting_PKharid.Enabled = false;
                    btnReconting_Kharid.Enabled = false;
                    btnReconting_BKharid.Enabled = false;
                }
               else
               {
                    // Runs only when no Ekhtetamye document was found; it repeats the query with
                    // the Bastan_HesabHaye_Sod_Zyany type and overwrites dtSearch.
                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors
                     ("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly,
                     "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')","frmFactor_List");
                    // This case disables only the New buttons; the Reconting buttons keep the
                    // state set above.
                    if (dtSearch.Rows.Count > 0)
                    {
                        btnNew_PKharid.Enabled = false;
                        btnNew_Kharid.Enabled = false;
                        btnNew_BKharid.Enabled = false;
                    }
                    else
                    {
                        // The search combo was already filled for the opening tab by
                        // tabControl2_SelectedIndexChanged above; it is filled again here only
                        // when neither closing entry exists.
                        initialize_cmbSearch();
                    }
               }

            }
            catch (Exception ex)
            {
                // Shows the exception text in a right-aligned message box with a single OK button;
                // the form stays open with every step done before the failure still in effect.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                       MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                       MessageBoxDefaultButton.Button1,
                       MessageBoxOptions.RightAlign);
            }

        }

    }
}
