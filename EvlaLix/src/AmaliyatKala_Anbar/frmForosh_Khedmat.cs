/*
 * Runs the entry form for a service sales invoice, or for a return of such a sale, chosen by the
 * mode string given to the constructor together with an invoice id. On load the form fills and
 * binds the service search grid and sets the user name and dates. It then numbers the invoice and,
 * when the id is nonzero, loads it, with the numbering and loading routines picked by mode.
 * Check_After_Load runs last and locks or unlocks the editing controls through
 * Change_Enable_tools. It bases this on fiscal year closure, the state of the invoice's accounting
 * document, existing receipts or payments, tax system registration and the user's permissions. The
 * DataTable fields hold query results shared between these steps.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ClassLayer;
using DevComponents.DotNetBar.Controls;
using ClassLayer.Factor;
using static ClassLayer.GlobalVars;
using DevComponents.DotNetBar;
using ClassLayer.Amaliyat_Maly_Class;
using ClassLayer.Amaliyat_Paye;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmForosh_Khedmat : Form
    {
        double[] Tedad_Radif_Str;
        double[] Old_Porsant_Megdar;
        double[] Old_Porsant_Darsad;
        double[] Old_Mablagh_Kol;
        double[] Old_Takhfif_Radif_Megdar_Khedmat;
        double[] Old_Takhfif_Radif_Darsad_Khedmat;
        private DevComponents.DotNetBar.Controls.TextBoxX txtDev_Code_TarafHesab;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btnDetail_TarafHesab;
        private System.Windows.Forms.TextBox tID_tbl_TarafHesab;
        private System.Windows.Forms.Button btnView_Sanad;
        private System.Windows.Forms.Button btnPeyvast;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnDaryaft;
        private System.Windows.Forms.Button btnNagd;
        private System.Windows.Forms.Button btnEzafat;
        private System.Windows.Forms.Button btnSave_Nesye;
        private System.Windows.Forms.TextBox txtMablagh_Takhfif_RadifHaye_KalaHa;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.PictureBox pictureDel;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox txtDate_Create;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox chkSave_TarafHesab;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        private DevComponents.DotNetBar.Controls.TextBoxX txtDev_Group_TarafHesab;
        private DevComponents.DotNetBar.Controls.DataGridViewX DGSearch;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.TextBox T2;
        private System.Windows.Forms.Label L4;
        private System.Windows.Forms.TextBox T4;
        private System.Windows.Forms.Label L7;
        private System.Windows.Forms.TextBox T3;
        private System.Windows.Forms.Label L6;
        private System.Windows.Forms.TextBox T1;
        private System.Windows.Forms.Label L2;
        private System.Windows.Forms.Label label26;
        private DevComponents.DotNetBar.LabelX labelX2;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox txtCount_Kol_Mablagh3;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        private System.Windows.Forms.TextBox txtTakhfif_Nagdi_Megdar_Factor;
        private System.Windows.Forms.TextBox txtTakhfif_Nagdi_Darsad_Factor;
        private System.Windows.Forms.TextBox txtMablagh_Avarez;
        private System.Windows.Forms.TextBox txtMablagh_Maliyat;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtBagimande;
        private System.Windows.Forms.TextBox txtCount_Kol_Mablagh2;
        private System.Windows.Forms.TextBox txtAvarez;
        private System.Windows.Forms.TextBox txtMaliyat;
        private System.Windows.Forms.TextBox txtTakhfif_Radif_Darsad_Kala;
        private System.Windows.Forms.Label LState;
        private System.Windows.Forms.TextBox txtMablagh_Koll;
        private System.Windows.Forms.TextBox txtAtf_Sanad;
        private System.Windows.Forms.TextBox txtHazine_Factor_By_Company;
        private System.Windows.Forms.TextBox txtTakhfif_Radif_Megdar_Kala;
        private System.Windows.Forms.ComboBox cmbNumber_Factor;
        private System.Windows.Forms.TextBox txtUsername;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.CheckBox chkFactor_Controled;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.MaskedTextBox txtDate_Factor;
        private System.Windows.Forms.ComboBox cmbTarafHesab_Factor;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtDesc_Factor;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtMablagh_Khales_Radif;
        private System.Windows.Forms.Label label6;
        private DevComponents.DotNetBar.Controls.DataGridViewX DG_F;
        private System.Windows.Forms.Button BtnKart_Khan;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.TextBox txtJam_Takhfifat;
        private System.Windows.Forms.TextBox txtKol_Tedad;
        private System.Windows.Forms.TextBox txtID_tbl_TarafHesab_Moj;
        private System.Windows.Forms.ComboBox cmbTarafHesab_Moj;
        private System.Windows.Forms.Label label13;
        private DorlaRex.Cyvivan_TexBoxs txtPors_Mbg;
        private DorlaRex.Cyvivan_TexBoxs txtPors_Drsd;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.RadioButton rdo2;
        private System.Windows.Forms.RadioButton rdo1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_Khedmat_DGSearch;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cde_Khedmat_DGSearch;
        private System.Windows.Forms.DataGridViewTextBoxColumn Shenase_Khedmat;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Khedmat_DGSearch;
        private System.Windows.Forms.TextBox T5;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.ToolStripMenuItem mnuPrint;
        private System.Windows.Forms.ToolStripMenuItem p1;
        private System.Windows.Forms.ToolStripMenuItem p2;
        private System.Windows.Forms.ToolStripMenuItem p3;
        private System.Windows.Forms.ToolStripMenuItem p4;
        private System.Windows.Forms.ToolStripMenuItem p5;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBox2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem9;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmRadif;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_Khedmat;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cde_Khedmat;
        private System.Windows.Forms.DataGridViewTextBoxColumn Vahede_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tedad;
        private System.Windows.Forms.DataGridViewTextBoxColumn P_F_Khedmat;
        private System.Windows.Forms.DataGridViewTextBoxColumn Fi_Ba_Takh;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mablagh_Kol_Radif;
        private System.Windows.Forms.DataGridViewTextBoxColumn Takhfif_Radif_Megdar_Khedmat;
        private System.Windows.Forms.DataGridViewTextBoxColumn Takhfif_Radif_Darsad_Khedmat;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mablagh_PasAz_Takhfif_Radif;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mablagh_Khales_Radif;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_TarafHesab_Moj_Rdf;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code_TarafHesab_Moj_Rdf;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_TarafHesab_Moj_Rdf;
        private System.Windows.Forms.DataGridViewTextBoxColumn Pors_Dr_Rdf;
        private System.Windows.Forms.DataGridViewTextBoxColumn Pors_Mbg_Rdf;
        private System.Windows.Forms.DataGridViewImageColumn ClmDel;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Khedmat;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tblVahede_Kala;
        private System.Windows.Forms.DataGridViewTextBoxColumn MA_Radf_K;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mbg_MA_Radf_K;
        private System.Windows.Forms.DataGridViewTextBoxColumn AV_Radf_K;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mbg_AV_Radf_K;
        private System.Windows.Forms.DataGridViewTextBoxColumn IS_A_M_Khedmat;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_F_Aglm_Khed;
        private DorlaRex.Cyvivan_TexBoxs txtJam_Porsant;
        private DorlaRex.Cyvivan_TexBoxs txtPorsant_Bzy;
        private System.Windows.Forms.Label lblPorsant_Bzy;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txtID_tbl_TarafHesab_Bzy;
        private System.Windows.Forms.ComboBox cmbBazaryab;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.TextBox txtNumber_Garardad;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem SmsCustomer;
        private System.Windows.Forms.ToolStripMenuItem SmsBoss;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem EmailCustomer;
        private System.Windows.Forms.ToolStripMenuItem EmailCustomer1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem10;
        private System.Windows.Forms.ToolStripMenuItem EmailBoss;
        private System.Windows.Forms.ToolStripMenuItem EmailBoss1;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBox3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem8;
        private System.Windows.Forms.TextBox txtCoeBranch_TarafHesab;
        private System.Windows.Forms.Label label19;
        /// <summary>
        /// Id of the invoice this form opens. Zero means a new invoice, so Load skips loading any
        /// record. The tax system query in Check_After_Load also embeds this value in its SQL text.
        /// </summary>
        long ID_tbl_FF_KHed1 = 0;
        /// <summary>
        /// Mode string, compared against exactly two literal values in Load and Check_After_Load.
        /// Any other value skips both branches, so neither numbering nor loading nor the
        /// mode-specific checks run.
        /// </summary>
        string Type_Call_This_Page = "";
        tbl_FF_KHed_Class Forosh_Khedmat_class = new tbl_FF_KHed_Class();
        tbl_FFBB_KHed_Class BargashtAz_Forosh_Khedmat_class = new tbl_FFBB_KHed_Class();
        tbl_F_Aglm_Khed_Khed_Class Aglam_Factor_class = new tbl_F_Aglm_Khed_Khed_Class();
        ClassLayer.Amaliyat_Paye.tbl_TarafHesab_Class Tarafhesab_class = new ClassLayer.Amaliyat_Paye.tbl_TarafHesab_Class();
        ClassLayer.Amaliyat_Paye.tbl_Khedmat_Class khedmat_class = new ClassLayer.Amaliyat_Paye.tbl_Khedmat_Class();
        ClassLayer.Amaliyat_Paye.tbl_Log_Class log_class = new ClassLayer.Amaliyat_Paye.tbl_Log_Class();
        ClassLayer.ShamsiDate Tarikh_Shamsi = new ClassLayer.ShamsiDate();
        tbl_Files_F_Class files_F_class = new tbl_Files_F_Class();
        tbl_Sarfasl_Class sarfasl_class = new tbl_Sarfasl_Class();
        tbl_S1_Class s1_class = new tbl_S1_Class();
        tbl_S2_Class s2_class = new tbl_S2_Class();
        tbl_Haz_F_Class hazine_class = new tbl_Haz_F_Class();
        tbl_Files_S1_Class files_S1_class = new tbl_Files_S1_Class();
        tbl_DA_Class DA_class = new tbl_DA_Class();
        tbl_DA_H_Class DA_H_class = new tbl_DA_H_Class();
        tbl_PA_Class PA_class = new tbl_PA_Class();
        tbl_PA_H_Class PA_H_class = new tbl_PA_H_Class();
        tbl_Sandog_Class sandog_class = new tbl_Sandog_Class();
        tbl_Hesab_Class hesab_class = new tbl_Hesab_Class();
        Number_To_Harf_Class Number_To_Harf_class = new Number_To_Harf_Class();
        /// <summary>
        /// Bound to DGSearch in Load, then reused in Check_After_Load to hold lookup results.
        /// Assigning a new table to this field does not change the grid's DataSource, which keeps
        /// the table it was given in Load.
        /// </summary>
        DataTable dtSearch = new DataTable();
        DataTable dtSearch1 = new DataTable();
        DataTable dtTarafHesab = new DataTable();
        DataTable dthazine_By_Company = new DataTable();
        DataTable dtOld_hazine = new DataTable();
        /// <summary>
        /// Check_After_Load reads Vazyat_S1 from its first row to detect a permanent document.
        /// While the table is empty that check is skipped.
        /// </summary>
        DataTable dt_Old_S = new DataTable();
        /// <summary>
        /// Check_After_Load reads ID_tbl_DA (sales mode) or ID_tbl_PA (return mode) from its first
        /// row. Any value above zero marks the invoice as already received or paid. While the table
        /// is empty, both checks are skipped.
        /// </summary>
        DataTable dtOld_Factor_Khedmat = new DataTable();
        DataTable dt_Old_Update = new DataTable();
        DataTable dtSetting_Hesab = new DataTable();
        double Mablagh = 0;
        /// <summary>
        /// Set only by Change_Enable_tools: "Is_Saved" when editing is locked, "Not_Saved" when it
        /// is unlocked.
        /// </summary>
        string Save_Final_Factor = "Not_Saved";
        string C_B_frm = "";
        long ID_tbl_DA = 0;
        long ID_tbl_PA = 0;
        long Variable_ID_tbl_S1 = 0;
        double Old_PorsantMojry_Megdar = 0;
        double Old_PorsantMojry_Darsad = 0;
        string Mohasebe_TakhfifNagdi_Be_Sort_Darsad_Megdar = "";
        double Takhfif_Nagdi_Megdar = 0;
        double Old_Takhfif_Nagdi_Megdar = 0;
        double Old_Takhfif_Nagdi_Darsad = 0;
        double Old_Mablagh_Daryaft_Factor = 0;
        string Close_This_Page_Without_Update = "Close_With_Update";
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Only stores the id and mode before building the controls. Load reads them later, so they
        /// must be set here and not after the form is shown.
        /// </summary>
        public frmForosh_Khedmat(long ID_tbl_FF_KHed2,string Type_Call_This_Page1)
        {
            ID_tbl_FF_KHed1 = ID_tbl_FF_KHed2;
            Type_Call_This_Page = Type_Call_This_Page1;
            InitializeComponent();
        }
        /// <summary>
        /// The order of steps matters: the search grid is filled and bound first, header fields are
        /// set next, then the mode-specific numbering and loading run. Check_After_Load comes last
        /// so its locks override any enabled state set earlier and can see the tables the loading
        /// step fills.
        /// </summary>
        private void frmForosh_Khedmat_Load(object sender, EventArgs e)
        {
            try
            {
                // Turning off column generation keeps the grid to its designer columns (name,
                // code, identifier and id of the service), whatever columns the search table
                // carries.
                DGSearch.AutoGenerateColumns = false;
                // Runs with the current search text before the grid is bound, so the grid opens
                // already showing the result for that text.
                Show_Khedmat_List(txtSearch.Text.Trim());
                DGSearch.DataSource = dtSearch;
                cmbTarafHesab_Factor.Focus();
                // Takes the name from the first row of the global permission table. An empty table
                // makes this throw, and the catch below reports it.
                txtUsername.Text = ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["Username"].ToString();
                txtDate_Factor.Text = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                // Creation stamp made of the Shamsi date, an underscore and the 24-hour time, for
                // example "<date>_14:05:09".
                txtDate_Create.Text = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now) + "_" + DateTime.Now.ToString("HH:mm:ss");
                // Invokes the radio button handler directly with null arguments, so that the
                // initial radio state is applied once at load. The handler therefore has to
                // tolerate a null sender.
                rdo1_CheckedChanged(null,null);
                if (Type_Call_This_Page=="frmForosh_Khedmat")
                {
                    // The invoice number is created before any existing invoice is loaded, so
                    // loading an id can overwrite the generated number.
                    Create_Number_Factor();
                    if(ID_tbl_FF_KHed1!=0) Load_Forosh_Khedmat_Information(ID_tbl_FF_KHed1);
                    this.Text = "فاکتور فروش خدمت";
                    btnNagd.Text = "دریافت نقدی";
                    btnDaryaft.Text = "دریافت فاکتور";
                }
                else if (Type_Call_This_Page == "frmBargashtAz_Forosh_Khedmat")
                {
                    // In return mode the customer SMS and email menu items are disabled. The
                    // manager items stay as they are.
                    SmsCustomer.Enabled = false;
                    EmailCustomer.Enabled = false;
                    EmailCustomer1.Enabled = false;
                    Create_Number_BFactor();
                    if (ID_tbl_FF_KHed1 != 0) Load_BargashtAz_Forosh_Khedmat_Information(ID_tbl_FF_KHed1);
                    this.Text = "فاکتور برگشت از فروش خدمت";
                    btnNagd.Text = "پرداخت نقدی";
                    btnDaryaft.Text = "پرداخت فاکتور";
                }
                // Tax and duties inputs are disabled in both modes.
                txtMaliyat.Enabled = false;
                txtAvarez.Enabled = false;
                Check_After_Load();
            }
            catch (Exception ex)
            {
                // Any failure during load is only shown in a message box. The form stays open with
                // whatever state had been set before the exception.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Sets the save flag and the enabled state of the editable controls together, so the two
        /// always agree. btnDaryaft, btnView_Sanad and mnuPrint are not touched here. After
        /// locking, callers re-enable btnNew and other buttons themselves where needed.
        /// </summary>
        void Change_Enable_tools(bool var)
        {
            if (var==false)
                Save_Final_Factor = "Is_Saved";
            else if (var==true)
                Save_Final_Factor = "Not_Saved";

            cmbTarafHesab_Factor.Enabled = var;
            txtCoeBranch_TarafHesab.Enabled = var;
            txtDate_Factor.Enabled = var;
            txtDesc_Factor.Enabled = var;
            DG_F.Enabled = var;
            cmbTarafHesab_Moj.Enabled = var;
            txtPors_Drsd.Enabled = var;
            txtPors_Mbg.Enabled = var;
            DGSearch.Enabled = var;
            txtSearch.Enabled = var;
            txtTakhfif_Radif_Darsad_Kala.Enabled = var;
            txtTakhfif_Radif_Megdar_Kala.Enabled = var;
            txtTakhfif_Nagdi_Darsad_Factor.Enabled = var;
            txtTakhfif_Nagdi_Megdar_Factor.Enabled = var;
            chkFactor_Controled.Enabled = var;
            btnEzafat.Enabled = var;
            btnNew.Enabled = var;
            btnSave_Nesye.Enabled = var;
            btnNagd.Enabled = var;
            BtnKart_Khan.Enabled = var;
        }
        /// <summary>
        /// Applies locks in priority order. The fiscal year closing checks, the permanent document
        /// check and the tax system check return early, so every later check is skipped after them.
        /// The receipt or payment check and the missing save permission check lock the form but
        /// continue, so later permission checks can still disable more buttons.
        /// </summary>
        void Check_After_Load()
        {
            try
            {
                // Looks up documents of the year-closing type in the current fiscal year. Finding
                // any row locks the form completely, with no button re-enabled.
                dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'" + "Ekhtetamye" + "')", "frmForosh_Khedmat");
                if (dtSearch.Rows.Count > 0)
                {
                    Change_Enable_tools(false);
                    LState.Text = "سال مالی بسته شده است.";
                    return;
                }
                // Same lookup for the document that closes the profit and loss accounts. Finding
                // any row also locks everything and stops.
                dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'" + "Bastan_HesabHaye_Sod_Zyany" + "')", "frmForosh_Khedmat");
                if (dtSearch.Rows.Count > 0)
                {
                    Change_Enable_tools(false);
                    LState.Text = "عملیات بستن حساب های سود و زیانی صورت گرفته است.";
                    return;
                }
                // A permanent accounting document locks editing but re-enables btnNew, so the user
                // can still start another invoice.
                if(dt_Old_S.Rows.Count>0)
                {
                    if(dt_Old_S.Rows[0]["Vazyat_S1"].ToString()=="دائم")
                    {
                        Change_Enable_tools(false);
                        LState.Text = ".سند فاکتور قطعی شده است، امکان ویرایش وجود ندارد";
                        btnNew.Enabled = true;
                        return;
                    }
                }
                DataRow dr;
                if (Type_Call_This_Page == "frmForosh_Khedmat")
                {
                    // An id above zero means a receipt exists, so editing is locked while
                    // btnDaryaft stays usable to view it. Because there is no return, the
                    // permission check at 359 can still disable btnDaryaft again. A non-numeric or
                    // null value makes long.Parse throw, and the catch reports it.
                    if (dtOld_Factor_Khedmat.Rows.Count > 0 && long.Parse(dtOld_Factor_Khedmat.Rows[0]["ID_tbl_DA"].ToString()) > 0)
                    {
                        Change_Enable_tools(false);
                        btnDaryaft.Enabled = true;
                        btnNew.Enabled = true;
                        LState.Text = ".دریافتی برای فاکتور صورت گرفته، امکان ویرایش وجود ندارد";
                    }
                    // Looks for a tax system record of this invoice in the current fiscal year.
                    // When ID_tbl_FF_KHed1 is 0, the id part of the query matches only records
                    // stored with id 0.
                    dtSearch = s1_class.select("select ID_tbl_Samane_Moadayan from tbl_Samane_Moadayan where Type_tbl_F=N'tbl_FF_KHed' and ID_tbl_F=" + ID_tbl_FF_KHed1.ToString() + " and ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        Change_Enable_tools(false);
                        btnNew.Enabled = true;
                        LState.Text = ".فاکتور در سامانه مودیان به ثبت رسیده است، امکان ویرایش وجود ندارد";
                        // The early return here also skips the btnView_Sanad permission check at
                        // 395.
                        return;
                    }
                    // A missing save permission locks editing but does not return, so the print
                    // and receipt permissions are still applied.
                    dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmForosh_Khedmat_Save");
                    if (dr == null)
                    {
                        Change_Enable_tools(false);
                        btnNew.Enabled = true;
                        LState.Text = "کاربر مجوز ثبت و ویرایش فاکتور را ندارد.";
                    }
                    dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmForosh_Khedmat_Print");
                    if (dr == null)
                        mnuPrint.Enabled = false;
                    // Runs after any re-enabling at 337, so a user without receipt permission
                    // loses btnDaryaft even when a receipt exists.
                    dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmDaryaft_Save_Edit");
                    if (dr == null)
                    {
                        btnDaryaft.Enabled = false;
                        btnNagd.Enabled = false;
                        BtnKart_Khan.Enabled = false;
                    }
                        
                }
                else if (Type_Call_This_Page == "frmBargashtAz_Forosh_Khedmat")
                {
                    if (dtOld_Factor_Khedmat.Rows.Count > 0 && long.Parse(dtOld_Factor_Khedmat.Rows[0]["ID_tbl_PA"].ToString()) > 0)
                    {
                        Change_Enable_tools(false);
                        btnDaryaft.Enabled = true;
                        btnNew.Enabled = true;
                        LState.Text = ".پرداختی برای فاکتور صورت گرفته، امکان ویرایش وجود ندارد";
                    }
                    dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmBargashtAz_Forosh_Khedmat_Save");
                    if (dr == null)
                    {
                        Change_Enable_tools(false);
                        btnNew.Enabled = true;
                        LState.Text = "کاربر مجوز ثبت و ویرایش فاکتور را ندارد.";
                    }
                    dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmBargashtAz_Forosh_Khedmat_Print");
                    if (dr == null)
                        mnuPrint.Enabled = false;
                    dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmPardakht_Save_Edit");
                    if (dr == null)
                    {
                        btnDaryaft.Enabled = false;
                        btnNagd.Enabled = false;
                    }
                    // The card reader button is disabled in return mode whatever the user's
                    // permissions are.
                    BtnKart_Khan.Enabled = false;
                }
                // Reached only when no early return happened. It controls just the document view
                // button.
                dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmSanad_Save_Edit");
                if (dr == null)
                    btnView_Sanad.Enabled = false;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
            }
        }
    }
}
