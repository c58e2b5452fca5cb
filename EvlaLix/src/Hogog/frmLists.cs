/*
 * Shows six tabbed lists of records, each with its own grid, DataTable and filter string, plus one
 * search panel that all tabs share. The constructor stores a caller key. Load then sets up the
 * grids, fills the user combo, puts today's Shamsi date in txtDate1 and selects the tab that
 * matches the key. Changing tabs triggers that tab's refresh and rebuilds the search options. Load
 * finally runs two document queries for the current fiscal year, and if either finds rows it
 * disables btnNew_Sabt_Karkard and returns early. tabControl2.SelectedIndex is the shared state:
 * the tab handler, initialize_cmbSearch and btnSearch_Click all branch on it, and the tab-to-index
 * order below must stay in step across all three.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using EvlaLix.Properties;
using FarsiMessageBox;
using System.Data.OleDb;
using System.Management;
using System.IO.Compression;
using Microsoft.Win32.TaskScheduler;
using Dropbox.Api;
using RestSharp;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Microsoft.CSharp;
using Dropbox.Api.Files;
using MSG = FarsiMessageBox.MsgBox;
using System.Net.Http;
using EvlaLix;
namespace EvlaLix.Hogog
{
    public partial class frmLists : Form
    {
        /// <summary>
        /// Designer-created controls. There are six tab pages (tabPage7 and tabPage1 to tabPage5),
        /// each with its own DataGridViewX, total and amount labels, and a largely repeating set of
        /// New, Edit, Delete, Refresh, Print and Excel export buttons. The search controls
        /// (cmbSearch, the comparison radio buttons and text boxes, the date range, and the user
        /// filter) sit outside the tabs, so every tab uses the same ones.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label lblTotal_Search_Sabt_Karkard;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox lblMablagh_Sabt_Karkard;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label lblTotal_Sabt_Karkard;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button btnRefresh_Sabt_Karkard;
        private System.Windows.Forms.Button btnPrint_List_Sabt_Karkard;
        private System.Windows.Forms.Button btnEdit_Sabt_Karkard;
        private System.Windows.Forms.Button btnExport_Excel_Sabt_Karkard;
        private System.Windows.Forms.Button btnNew_Sabt_Karkard;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgSabt_Karkard;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.GroupBox groupBox3;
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
        private System.Windows.Forms.RadioButton rdoBozorgtar_Kochektar;
        private System.Windows.Forms.TextBox txtBozorgtar;
        private System.Windows.Forms.RadioButton rdoMosavi;
        private System.Windows.Forms.RadioButton rdoNaMosavi;
        private System.Windows.Forms.TextBox txtNaMosavi;
        private System.Windows.Forms.TextBox txtKochektar;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblTotal_Mablagh_Search_Sabt_Karkard;
        private System.Windows.Forms.TabPage tabPage1;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgPayankar;
        private System.Windows.Forms.Label lblTotal_Mablagh_Search_Payankar;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblTotal_Search_Payankar;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox lblMablagh_Payankar;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblTotal_Payankar;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Button btnRefresh_Payankar;
        private System.Windows.Forms.Button btnPrint_List_Payankar;
        private System.Windows.Forms.Button btnEdit_Payankar;
        private System.Windows.Forms.Button btnExport_Excel_Payankar;
        private System.Windows.Forms.Button btnNew_Payankar;
        private System.Windows.Forms.Button btnExport_Excel_Riz_Payankar;
        private System.Windows.Forms.Button btnShow_Sanad_Payankar;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Button btnShow_Sanad_Eydi;
        private System.Windows.Forms.Button btnExport_Excel_Riz_Eydi;
        private System.Windows.Forms.Label lblTotal_Mablagh_Search_Eydi;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblTotal_Search_Eydi;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox lblMablagh_Eydi;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label lblTotal_Eydi;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Button btnRefresh_Eydi;
        private System.Windows.Forms.Button btnPrint_List_Eydi;
        private System.Windows.Forms.Button btnEdit_Eydi;
        private System.Windows.Forms.Button btnExport_Excel_Eydi;
        private System.Windows.Forms.Button btnNew_Eydi;
        private System.Windows.Forms.PictureBox pictureBox3;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgEydi;
        private System.Windows.Forms.TabPage tabPage3;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgMoh;
        private System.Windows.Forms.Button btnExport_Excel_Riz_Moh;
        private System.Windows.Forms.Label lblTotal_Mablagh_Search_Moh;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblTotal_Search_Moh;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox lblMablagh_Moh;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label lblTotal_Moh;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Button btnRefresh_Moh;
        private System.Windows.Forms.Button btnPrint_List_Moh;
        private System.Windows.Forms.Button btnExport_Excel_Moh;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.Button btnShow_Sanad_Moh;
        private System.Windows.Forms.Button btnEdit_Moh;
        private System.Windows.Forms.Button btnNew_Moh;
        private System.Windows.Forms.Button btnDel_Moh;
        private System.Windows.Forms.Button btnDel_Sanad_Moh;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Label lblTotal_Mablagh_Search_Mos;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label lblTotal_Search_Mos;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox lblMablagh_Mos;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label lblTotal_Mos;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.Button btnRefresh_Mos;
        private System.Windows.Forms.Button btnPrint_List_Mos;
        private System.Windows.Forms.Button btnEdit_Mos;
        private System.Windows.Forms.Button btnExport_Excel_Mos;
        private System.Windows.Forms.Button btnNew_Mos;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgMos;
        private System.Windows.Forms.Button btnExport_Excel_Riz_Mos;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.Button btnDel_Pardakht_Hog;
        private System.Windows.Forms.Button btnEdit_Pardakht_Hog;
        private System.Windows.Forms.Button btnNew_Pardakht_Hog;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgPardakht_Hog;
        private System.Windows.Forms.Button btnExport_Excel_Riz_Pardakht_Hog;
        private System.Windows.Forms.Label lblTotal_Mablagh_Search_Pardakht_Hog;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label lblTotal_Search_Pardakht_Hog;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox lblMablagh_Pardakht_Hog;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label lblTotal_Pardakht_Hog;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Button btnRefresh_Pardakht_Hog;
        private System.Windows.Forms.Button btnPrint_List_Pardakht_Hog;
        private System.Windows.Forms.Button btnExport_Excel_Pardakht_Hog;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.Button btnDel_Sabt_Karkard;
        private System.Windows.Forms.Button btnDel_Payankar;
        private System.Windows.Forms.Button btnDel_Eydi;
        private System.Windows.Forms.Button btnDel_Mos;
        /// <summary>
        /// Designer-defined grid columns, grouped by the grid suffix in their names. Because Load
        /// turns off AutoGenerateColumns, these are the only columns the grids show. Binding fills
        /// them through each column's DataPropertyName, which is set in the designer.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn clmRadif_dgSabt_Karkard;
        private System.Windows.Forms.DataGridViewTextBoxColumn N_Sabt_Karkard;
        private System.Windows.Forms.DataGridViewTextBoxColumn Dt_dgSabt_Karkard;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mh_dgSabt_Karkard;
        private System.Windows.Forms.DataGridViewTextBoxColumn Username_dgSabt_Karkard;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Sabt_Karkard;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmRadif_dgMos;
        private System.Windows.Forms.DataGridViewTextBoxColumn N_Ms;
        private System.Windows.Forms.DataGridViewTextBoxColumn Dt_dgMos;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mh_dgMos;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mbg_dgMos;
        private System.Windows.Forms.DataGridViewTextBoxColumn N_PA1_dgMos;
        private System.Windows.Forms.DataGridViewTextBoxColumn Username_dgMos;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_PA1_dgMos;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Ms;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmRadif_dgPardakht_Hog;
        private System.Windows.Forms.DataGridViewTextBoxColumn N_Pardakht_Hog;
        private System.Windows.Forms.DataGridViewTextBoxColumn Dt_dgPardakht_Hog;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_VSzman;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Mhl_Khdmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mbg_dgPardakht_Hog;
        private System.Windows.Forms.DataGridViewTextBoxColumn N_PA1_dgPardakht_Hog;
        private System.Windows.Forms.DataGridViewTextBoxColumn DC;
        private System.Windows.Forms.DataGridViewTextBoxColumn Username_dgPardakht_Hog;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_PA1_dgPardakht_Hog;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Pardakht_Hog;
        private System.Windows.Forms.Button btnExport_Excel_Riz_Karkard;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmRadif_dgMoh;
        private System.Windows.Forms.DataGridViewTextBoxColumn N_Moh;
        private System.Windows.Forms.DataGridViewTextBoxColumn Dt_dgMoh;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mh_dgMoh;
        private System.Windows.Forms.DataGridViewTextBoxColumn Username_dgMoh;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_S1_dgMoh;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_PA1_dgMoh;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Moh_Hog;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmRadif_dgEydi;
        private System.Windows.Forms.DataGridViewTextBoxColumn N_Eyd;
        private System.Windows.Forms.DataGridViewTextBoxColumn Dt_dgEydi;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mh_dgEydi;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mbg_dgEydi;
        private System.Windows.Forms.DataGridViewTextBoxColumn N_PA1_dgEydi;
        private System.Windows.Forms.DataGridViewTextBoxColumn Username_dgEydi;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_S1_dgEydi;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_PA1_dgEydi;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Eyd;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmRadif_dgPayankar;
        private System.Windows.Forms.DataGridViewTextBoxColumn N_Pyk;
        private System.Windows.Forms.DataGridViewTextBoxColumn Dt_dgPayankar;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mh_dgPayankar;
        private System.Windows.Forms.DataGridViewTextBoxColumn Typ_PayanKar;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mbg_dgPayankar;
        private System.Windows.Forms.DataGridViewTextBoxColumn N_PA1_dgPayankar;
        private System.Windows.Forms.DataGridViewTextBoxColumn Username_dgPayankar;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_S1_dgPayankar;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_PA1_dgPayankar;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Pyk;
        /// <summary>
        /// Print menu items, two entries plus a combo per list.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem mnuPrint;
        private System.Windows.Forms.ToolStripMenuItem p1;
        private System.Windows.Forms.ToolStripMenuItem p2;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBox2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem9;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem p_payankar1;
        private System.Windows.Forms.ToolStripMenuItem p_payankar2;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBox1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem p_Eydi1;
        private System.Windows.Forms.ToolStripMenuItem p_Eydi2;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBox3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem p_Mosaede1;
        private System.Windows.Forms.ToolStripMenuItem p_Mosaede2;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBox4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem8;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem p_Mohasebe1;
        private System.Windows.Forms.ToolStripMenuItem p_Mohasebe2;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBox5;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem11;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem p_Pardakht1;
        private System.Windows.Forms.ToolStripMenuItem p_Pardakht2;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBox6;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem13;

        /// <summary>
        /// Caller key passed to the constructor. Load compares it with table-name strings to choose
        /// the opening tab. An unknown or empty key leaves tab 0 selected.
        /// </summary>
        string ThisPage_CallFrom = "";
        /// <summary>
        /// Objects created along with the form. In the code shown, only Sabt_Karkard_Class is
        /// called, through its select method, to run the user lookup query in Load_Cmb_User.
        /// </summary>
        ClassLayer.Hogog.tbl_Sabt_Karkard_Class Sabt_Karkard_Class = new ClassLayer.Hogog.tbl_Sabt_Karkard_Class();
        ClassLayer.Hogog.tbl_Aglm_Sabt_Karkard_Class aglam_Sabt_Karkard_Class = new ClassLayer.Hogog.tbl_Aglm_Sabt_Karkard_Class();
        ClassLayer.Hogog.tbl_Aglm_NobatKar_Sabt_Karkard_Class NobatKar_Sabt_Karkard_Class = new ClassLayer.Hogog.tbl_Aglm_NobatKar_Sabt_Karkard_Class();
        ClassLayer.Hogog.tbl_Aglm_Morakhasi_Sabt_Karkard_Class Morakhasi_Sabt_Karkard = new ClassLayer.Hogog.tbl_Aglm_Morakhasi_Sabt_Karkard_Class();

        ClassLayer.Hogog.tbl_Pyk_Class PayanKar_Class = new ClassLayer.Hogog.tbl_Pyk_Class();
        ClassLayer.Hogog.tbl_Aglm_Pyk_Class Aglm_PayanKar_Class = new ClassLayer.Hogog.tbl_Aglm_Pyk_Class();

        ClassLayer.Hogog.tbl_Eyd_Class Eydi_Class = new ClassLayer.Hogog.tbl_Eyd_Class();
        ClassLayer.Hogog.tbl_Aglm_Eyd_Class_Class Aglm_Eydi_Class = new ClassLayer.Hogog.tbl_Aglm_Eyd_Class_Class();

        ClassLayer.Hogog.tbl_Ms_Class Mosaede_Class = new ClassLayer.Hogog.tbl_Ms_Class();
        ClassLayer.Hogog.tbl_Aglm_Ms_Class Aglm_Mosaede_Class = new ClassLayer.Hogog.tbl_Aglm_Ms_Class();


        ClassLayer.Hogog.tbl_Moh_Hog_Class Mohsbe_Hog_Class = new ClassLayer.Hogog.tbl_Moh_Hog_Class();
        ClassLayer.Hogog.tbl_Aglm_Moh_Hog_Class Aglm_Moh_Hog_Class = new ClassLayer.Hogog.tbl_Aglm_Moh_Hog_Class();
        ClassLayer.Hogog.tbl_Mbg_Mzy_Kos_In_MohHog_Class Mbg_Mzy_Kos_In_MohHog_Class = new ClassLayer.Hogog.tbl_Mbg_Mzy_Kos_In_MohHog_Class();

        ClassLayer.Hogog.tbl_Pardakht_Hog_Class Pardakht_Hog_Class = new ClassLayer.Hogog.tbl_Pardakht_Hog_Class();
        ClassLayer.Hogog.tbl_Aglm_Pardakht_Hog_Class Aglm_Pardakht_Hog_Class = new ClassLayer.Hogog.tbl_Aglm_Pardakht_Hog_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class s1_class = new ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_S2_Class s2_class = new ClassLayer.Amaliyat_Maly_Class.tbl_S2_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_Files_S1_Class files_S1_class = new ClassLayer.Amaliyat_Maly_Class.tbl_Files_S1_Class();
        ClassLayer.Factor.tbl_Files_F_Class files_F_class = new ClassLayer.Factor.tbl_Files_F_Class();
        ClassLayer.Amaliyat_Paye.tbl_Daryaft_Chek_Class daryaft_Chek_class = new ClassLayer.Amaliyat_Paye.tbl_Daryaft_Chek_Class();
        ClassLayer.Amaliyat_Paye.tbl_D_Ch_Class chek_class = new ClassLayer.Amaliyat_Paye.tbl_D_Ch_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_PA1_Class Pa_class = new ClassLayer.Amaliyat_Maly_Class.tbl_PA1_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_PA_H1_Class Pa_h_class = new ClassLayer.Amaliyat_Maly_Class.tbl_PA_H1_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_Riz_PA1_Class Riz_PA_Class = new ClassLayer.Amaliyat_Maly_Class.tbl_Riz_PA1_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_P_Ch1_Class pardakht_Chek_class = new ClassLayer.Amaliyat_Maly_Class.tbl_P_Ch1_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_V_P_Ch1_Class v_p_ch_class = new ClassLayer.Amaliyat_Maly_Class.tbl_V_P_Ch1_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_PA_Sayer1_Class pa_Sayer_class = new ClassLayer.Amaliyat_Maly_Class.tbl_PA_Sayer1_Class();

        

        ClassLayer.Amaliyat_Paye.tbl_Sandog_Class sandog_class = new ClassLayer.Amaliyat_Paye.tbl_Sandog_Class();
        ClassLayer.Amaliyat_Paye.tbl_Hesab_Class hesab_class = new ClassLayer.Amaliyat_Paye.tbl_Hesab_Class();
        /// <summary>
        /// Date converter. Load uses it to turn today's Gregorian date into the Shamsi text it
        /// writes into txtDate1.
        /// </summary>
        ClassLayer.ShamsiDate Shamsi_Date = new ClassLayer.ShamsiDate();
        ClassLayer.Number_To_Harf_Class Number_To_Harf_class = new ClassLayer.Number_To_Harf_Class();
        ClassLayer.Amaliyat_Paye.tbl_Log_Class log_class = new ClassLayer.Amaliyat_Paye.tbl_Log_Class();

        /// <summary>
        /// One table per tab list. dtUsers is bound as the data source of cmbUser. dtSearch holds
        /// the result of each fiscal-year document check in Load, and the second query overwrites
        /// the first.
        /// </summary>
        DataTable dtSabt_Karkard = new DataTable();
        DataTable dtPayankar = new DataTable();
        DataTable dtEydi = new DataTable();
        DataTable dtMos = new DataTable();
        DataTable dtMoh = new DataTable();
        DataTable dtPardakht_Hog = new DataTable();
        DataTable dtUsers = new DataTable();
        DataTable dtSearch = new DataTable();
        DataTable dtSearch1 = new DataTable();
        DataTable dt_Old_Chek = new DataTable();
        DataTable dt_Old_P_CH = new DataTable();

        /// <summary>
        /// Filter strings, one for each list, plus a Persian description of the conditions. All of
        /// them start empty.
        /// </summary>
        string Report_Query_Persian_Conditions = "";
        string Where_Querey_In_Sabt_Karkard = "";
        string Where_Querey_In_Payankar = "";
        string Where_Querey_In_Eydi = "";
        string Where_Querey_In_Mos = "";
        string Where_Querey_In_Moh = "";
        string Where_Querey_In_Pardakht_Hog = "";
        int i = 0;
        string Error = "";
        /// <summary>
        /// Starts true. Every branch of the tab handler sets it to false before calling that tab's
        /// refresh, so the first tab shown already sees false.
        /// </summary>
        bool This_Page_Load_First = true;
        /// <summary>
        /// Designer component container. It stays null until InitializeComponent assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Creates the list form for one caller. The caller key is stored before
        /// InitializeComponent so that it is already set when the Load event reads it.
        /// </summary>
        public frmLists(string ThisPage_CallFrom1)
        {
            // Must be assigned here because frmLists_Load relies on this value to pick the opening
            // tab.
            ThisPage_CallFrom = ThisPage_CallFrom1;
            InitializeComponent();
        }

        /// <summary>
        /// Prepares all six grids and the search panel, then opens the tab the caller asked for.
        /// Any exception is shown in a right-aligned warning box and the form stays open.
        /// </summary>
        private void frmLists_Load(object sender, EventArgs e)
        {
            try
            {
                // With AutoGenerateColumns off, binding a DataTable does not add a column for
                // every field, so only the designer columns appear. This must happen before any
                // refresh binds data, which is why it comes before the tab selection below.
                dgSabt_Karkard.AutoGenerateColumns = false;
                dgPayankar.AutoGenerateColumns = false;

                dgEydi.AutoGenerateColumns = false;
                dgMos.AutoGenerateColumns = false;
                dgMoh.AutoGenerateColumns = false;
                dgPardakht_Hog.AutoGenerateColumns = false;


                // Fills cmbUser before any tab refresh runs, so the user filter already has a
                // selection when a list loads.
                Load_Cmb_User();
                // Defaults the start of the date range to today in Shamsi form. txtDate2 keeps
                // whatever the designer gave it.
                txtDate1.Text = Shamsi_Date.miladi_to_shamsi(DateTime.Now);

                // Setting SelectedIndex to the value it already holds does not raise
                // SelectedIndexChanged. Tab 0 is selected when the form opens, so for this key the
                // handler is called directly to load the list. The other keys change the index and
                // raise the event themselves, which runs that tab's refresh.
                if (ThisPage_CallFrom == "tbl_Sabt_Karkard")
                {
                    tabControl2.SelectedIndex = 0;
                    tabControl2_SelectedIndexChanged(null, null);
                }
                else if (ThisPage_CallFrom == "tbl_Pyk")
                    tabControl2.SelectedIndex = 1;
                else if (ThisPage_CallFrom == "tbl_Eyd")
                    tabControl2.SelectedIndex = 2;
                else if (ThisPage_CallFrom == "tbl_Ms")
                    tabControl2.SelectedIndex = 3;
                else if (ThisPage_CallFrom == "tbl_Moh_Hog")
                    tabControl2.SelectedIndex = 4;
                else if (ThisPage_CallFrom == "tbl_Pardakht_Hog")
                    tabControl2.SelectedIndex = 5;

                // Asks Proc_Asnad, in mode Call_Sanad_By_Type1, for documents of the global fiscal
                // year (Global_ID_tbl_SalMaly) that match the extra condition on Type_ES1. If any
                // row comes back, btnNew_Sabt_Karkard is disabled and Load ends at once.
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmLists");
                // The early return skips the second check and the call to initialize_cmbSearch at
                // the end. cmbSearch then keeps only the options the tab handler already built,
                // and it stays empty if no tab event ran.
                if (dtSearch.Rows.Count > 0)
                {
                    btnNew_Sabt_Karkard.Enabled = false;                    
                    return;
                }
                // Same query with a different Type_ES1 value. It runs only when the first check
                // found no rows, and a match has the same effect.
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmLists");
                if (dtSearch.Rows.Count > 0)
                {
                    btnNew_Sabt_Karkard.Enabled = false;                   
                    return;
                }
                // Reached only when neither check matched. It rebuilds the search options for
                // whichever tab is now selected.
                initialize_cmbSearch();
            }
            catch (Exception exc)
            {
                // Catches failures from the queries, the user combo and the triggered tab refresh
                // alike, then shows a warning box with Persian captions.
                MsgBox.ShowMessage(0, exc.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Refreshes the list on the newly selected tab and then rebuilds the search options to
        /// match it. Load calls it directly with null arguments. An index outside 0 to 5 does
        /// nothing.
        /// </summary>
        private void tabControl2_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Each branch does the same three steps, clear the first-load flag, refresh,
                // rebuild the search options, so that the refresh always sees the flag set to
                // false.
                if (tabControl2.SelectedIndex == 0)
                {
                    This_Page_Load_First = false;
                    // The refresh handlers are called as plain methods with null sender and event
                    // arguments, the same way Load calls this handler.
                    btnRefresh_Sabt_Karkard_Click(null, null);
                    // Rebuilding after the refresh means cmbSearch always lists the fields of the
                    // tab now showing, and its first option is selected.
                    initialize_cmbSearch();
                }
                else if (tabControl2.SelectedIndex == 1)
                {
                    This_Page_Load_First = false;
                    btnRefresh_Payankar_Click(null, null);
                    initialize_cmbSearch();
                }
                else if (tabControl2.SelectedIndex == 2)
                {
                    This_Page_Load_First = false;
                    btnRefresh_Eydi_Click(null, null);
                    initialize_cmbSearch();
                }
                else if (tabControl2.SelectedIndex == 3)
                {
                    This_Page_Load_First = false;
                    btnRefresh_Mos_Click(null, null);
                    initialize_cmbSearch();
                }
                else if (tabControl2.SelectedIndex == 4)
                {
                    This_Page_Load_First = false;
                    btnRefresh_Moh_Click(null, null);
                    initialize_cmbSearch();
                }
                else if (tabControl2.SelectedIndex == 5)
                {
                    This_Page_Load_First = false;
                    btnRefresh_Pardakht_Hog_Click(null, null);
                    initialize_cmbSearch();
                }
            }
            catch (Exception exc)
            {
                // Any exception from a refresh or from rebuilding the options is reported here and
                // does not reach the tab control.
                MsgBox.ShowMessage(0, exc.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Binds every row of tbl_Users to cmbUser, showing Username and using ID_tbl_Users as the
        /// value. If the table is empty, setting SelectedIndex to 0 throws, and the catch reports
        /// it as a message.
        /// </summary>
        private void Load_Cmb_User()
        {
            try
            {
                // Runs the raw SQL through Sabt_Karkard_Class.select and keeps the resulting
                // DataTable in dtUsers. That table stays alive as the combo's data source.
                dtUsers = Sabt_Karkard_Class.select("SELECT Username,ID_tbl_Users from tbl_Users");
                cmbUser.DataSource = dtUsers;
                cmbUser.DisplayMember = "Username";
                cmbUser.ValueMember = "ID_tbl_Users";
                // Selects the first user so that SelectedValue has a value before any search or
                // refresh reads it.
                cmbUser.SelectedIndex = 0;
            }
            catch (Exception exc)
            {
                MsgBox.ShowMessage(0, exc.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }


        /// <summary>
        /// Sends the search to the method for the tab that is showing. The checks are independent
        /// ifs, but SelectedIndex holds a single value, so at most one search runs. If no tab is
        /// selected (index -1), nothing runs.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (tabControl2.SelectedIndex == 0)
                Search_Sabt_Karkard();
            if (tabControl2.SelectedIndex == 1)
                Search_Payankar();
            if (tabControl2.SelectedIndex == 2)
                Search_Eydi();
            if (tabControl2.SelectedIndex == 3)
                Search_Mos();
            if (tabControl2.SelectedIndex == 4)
                Search_Moh();
            if (tabControl2.SelectedIndex == 5)
                Search_Pardakht_Hog();

        }

        /// <summary>
        /// Fills cmbSearch with the search captions for the current tab: two for tab 0, five for
        /// tab 1, four each for tabs 2 and 3, and two each for tabs 4 and 5. It then selects the
        /// first caption. The caption order decides which index each Search method receives, so
        /// adding or reordering captions changes which field is matched.
        /// </summary>
        private void initialize_cmbSearch()
        {
            // Clearing first stops captions from earlier tabs from piling up, since this method
            // runs on every tab change and again from Load.
            cmbSearch.Items.Clear();
            // Tab 0 has its own if, outside the else-if chain that follows. For index 0 none of
            // the later conditions are true, so only these two captions are added.
            if (tabControl2.SelectedIndex == 0)
            {
                cmbSearch.Items.Add("جستجو بر اساس شماره ثبت کارکرد");
                cmbSearch.Items.Add("جستجو بر اساس ماه ثبت کارکرد");
            }

            if (tabControl2.SelectedIndex == 1)
            {
                cmbSearch.Items.Add("جستجو بر اساس شماره پایانکار");
                cmbSearch.Items.Add("جستجو بر اساس ماه");
                cmbSearch.Items.Add("جستجو بر اساس نوع پایانکار");
                cmbSearch.Items.Add("جستجو بر اساس مبلغ");
                cmbSearch.Items.Add("جستجو بر اساس شماره پرداخت");
            }
            else if (tabControl2.SelectedIndex == 2)
            {
                cmbSearch.Items.Add("جستجو بر اساس شماره عیدی");
                cmbSearch.Items.Add("جستجو بر اساس ماه");
                cmbSearch.Items.Add("جستجو بر اساس مبلغ");
                cmbSearch.Items.Add("جستجو بر اساس شماره پرداخت");
            }
            else if (tabControl2.SelectedIndex == 3)
            {
                cmbSearch.Items.Add("جستجو بر اساس شماره مساعده");
                cmbSearch.Items.Add("جستجو بر اساس ماه");
                cmbSearch.Items.Add("جستجو بر اساس مبلغ");
                cmbSearch.Items.Add("جستجو بر اساس شماره پرداخت");
            }
            else if (tabControl2.SelectedIndex == 4)
            {
                cmbSearch.Items.Add("جستجو بر اساس شماره محاسبه");
                cmbSearch.Items.Add("جستجو بر اساس ماه");
            }
            else if (tabControl2.SelectedIndex == 5)
            {
                cmbSearch.Items.Add("جستجو بر اساس شماره");
                cmbSearch.Items.Add("جستجو بر اساس شماره پرداخت گروهی");
            }

            // Relies on the index being between 0 and 5 so that at least one caption exists. With
            // an empty list, setting SelectedIndex to 0 throws ArgumentOutOfRangeException.
            cmbSearch.SelectedIndex = 0;
        }
    }
}
