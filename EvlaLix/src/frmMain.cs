/*
 * Holds frmMain's state and controls: one helper object per data table, scratch DataTables, flags
 * that steer the fiscal-year combo box and the shutdown path, a hardware-lock object, and
 * references to the menu, toolbar and status-bar controls, followed by the constructor.
 * Construction runs in a fixed order: field initializers first create the helpers, the tables and
 * the lock object, then the constructor's InitializeComponent fills the control fields. The
 * toolbar and menu handlers share this state. toolcmb_SalMaly_Click sets cmb_SalMaly_Change and
 * saves cmb_SalMaly_Index, toolcmb_SalMaly_SelectedIndexChanged reads both together with
 * First_Load_Page, and toolbtnLock_Click writes Exit_State before Close so that frmMain_FormClosed
 * can decide whether to start the automatic backup. For example, if the user clicks the combo at
 * index 2, picks index 3 and then takes the revert branch, the flag is cleared before
 * SelectedIndex goes back to 2, so the nested event asks nothing.
 */
using ClassLayer;
using ClassLayer.Settings;
using DataLayer;
using Encryptor_Decryptor_Text__CS_;
using DorlaRex;
using System.Data;
using System.IO.Compression;
using System.Management;
using System.Net.Mail;
using System.Windows.Forms;

namespace EvlaLix
{
    public partial class frmMain : Form
    {
        #region class
        /// <summary>
        /// Field initializers like these run before the constructor body. Every helper object and
        /// DataTable below is non-null by the time InitializeComponent runs.
        /// </summary>
        tbl_SalMaly_Class salMaly_class = new tbl_SalMaly_Class();
        /// <summary>
        /// Each helper here is a single object for each frmMain instance, and every handler that
        /// names the field works on that same object. salMaly_class shows why this matters:
        /// toolcmb_SalMaly_SelectedIndexChanged sets _ID_tbl_SalMaly_Set_To_Start_Software on it
        /// and then calls update_Set_To_Start_Software on the same object. A fresh helper created
        /// between those two steps would not carry the ID.
        /// </summary>
        tbl_Settings_Class setting_class = new tbl_Settings_Class();
        tbl_Reminder_Class reminder_class = new tbl_Reminder_Class();
        tbl_Comp_Class company_class = new tbl_Comp_Class();
        ShamsiDate Tarikh_Shamsi = new ShamsiDate();
        AZ_Encryptor_Decryptor Encrypt_Decrypt = new AZ_Encryptor_Decryptor();
        tbl_Tiny_Locker_Class tiny_class = new tbl_Tiny_Locker_Class();
        /// <summary>
        /// Each DataTable starts empty with no columns. Code that reads rows or columns before the
        /// table is filled gets no rows, not null.
        /// </summary>
        DataTable dtSearch = new DataTable();
        /// <summary>
        /// dtSearch is replaced by the table that each fiscal-year lookup returns, so its initial
        /// empty table matters only until the first lookup. Reading Rows[0] of any of these tables
        /// while it has no rows throws IndexOutOfRangeException instead of returning null. That is
        /// the failure the year handler's catch turns into a warning.
        /// </summary>
        DataTable dtOwgat_Setting = new DataTable();
        DataTable dtReminder = new DataTable();
        DataTable dtTiny = new DataTable();
        /// <summary>
        /// Starts at 0, the first entry of a combo box. It must stay within the item count of
        /// toolcmb_SalMaly whenever it is applied as a selected index.
        /// </summary>
        int cmb_SalMaly_Index = 0;
        /// <summary>
        /// This flag is public and starts as true, so other forms can read or set it. Its value is
        /// whatever was last written, from inside or outside this form.
        /// </summary>
        public bool cmb_SalMaly_Change = true;
        /// <summary>
        /// Starts as true for a new instance, so each newly constructed main window begins in its
        /// first-load state.
        /// </summary>
        bool First_Load_Page = true;
        /// <summary>
        /// A plain counter starting at zero. Its range is not limited by the shown code.
        /// </summary>
        int Second = 0;
        /// <summary>
        /// Starts as false, meaning no lock error has been recorded for this instance yet.
        /// </summary>
        bool Is_Tiny_Error = false;
        /// <summary>
        /// Starts empty rather than null, so string operations on it do not throw before it is
        /// assigned.
        /// </summary>
        string Current_Date = "";
        /// <summary>
        /// This default is the state in force until something else assigns the field. Code that
        /// checks it against this exact text must match it character for character.
        /// </summary>
        string Exit_State = "Exit_From_Application";
        /// <summary>
        /// Starts empty, like Current_Date, so Trim, Replace or a comparison on it does not throw
        /// before it is first assigned.
        /// </summary>
        string Week_Day = "";
        /// <summary>
        /// The lock object is created by a field initializer, so it exists before the constructor
        /// body and InitializeComponent run. Any failure while creating it stops frmMain from being
        /// constructed at all.
        /// </summary>
        TINYLib.Tiny TN_Lock = new TINYLib.TinyClass();
        /// <summary>
        /// Stays null until designer code assigns a container. Anything that disposes it has to
        /// allow for null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion Classes



        #region itms

        #region Controls
        /// <summary>
        /// On a MenuStrip, ItemClicked is raised only for the strip's own top-level items. Items
        /// inside their drop-downs raise their own Click events and do not reach this strip's
        /// ItemClicked.
        /// </summary>
        private System.Windows.Forms.MenuStrip mnu_Main;
        private System.Windows.Forms.ToolStripMenuItem mnuEtelaate_Paye;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem itmKala;
        private System.Windows.Forms.ToolStripMenuItem itmSandog;
        private System.Windows.Forms.ToolStripMenuItem itmtankhah;
        private System.Windows.Forms.ToolStripMenuItem itmBank;
        private System.Windows.Forms.ToolStripMenuItem itmSarfasl_Hesab;
        private System.Windows.Forms.ToolStripMenuItem itmTreeView_Sarfasl;
        private System.Windows.Forms.ToolStripMenuItem itmVahede_Kala;
        /// <summary>
        /// This is a different object from itmKala, even though the names differ only by the
        /// trailing 1. Enabling, hiding or attaching a handler to one has no effect on the other.
        /// The same holds for itmBank1, itmPardakht1, itmLists1, itmList_Tagsit1, itmImport_Factor1
        /// and itmSchedules_Backup1.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem itmKala1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem itmAnbar;
        private System.Windows.Forms.ToolStripMenuItem itmBank1;
        private System.Windows.Forms.ToolStripMenuItem itmBanch_Bank;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem itmHesab;
        /// <summary>
        /// Despite the frm prefix, this field is a ToolStripMenuItem, not a form. Code that treats
        /// it as a Form will not compile.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem frmEtelaat_Ezafi;
        private System.Windows.Forms.ToolStripMenuItem itmJob;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem itmOstan;
        private System.Windows.Forms.ToolStripMenuItem itmSharostan;
        private System.Windows.Forms.ToolStripMenuItem itmTarafHesab;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem mnuMaly;
        private System.Windows.Forms.ToolStripMenuItem itmType_Hesab;
        private System.Windows.Forms.ToolStripMenuItem itmGroup_Kala;
        private System.Windows.Forms.ToolStripMenuItem itmDaftar_Chek;
        private System.Windows.Forms.ToolStripMenuItem itmDaste_Chek;
        private System.Windows.Forms.ToolStripMenuItem itmDaryaft_Chek;
        private System.Windows.Forms.ToolStripMenuItem itmPardakht_Chek;
        private System.Windows.Forms.ToolStripMenuItem itmKhedmat;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem10;
        private System.Windows.Forms.ToolStripMenuItem mnuFactor;
        private System.Windows.Forms.ToolStripMenuItem mnuSeting;
        private System.Windows.Forms.ToolStripMenuItem mnu;
        private System.Windows.Forms.ToolStripMenuItem mnuReports;
        private System.Windows.Forms.ToolStripMenuItem itmPish_Factor_Kharid;
        private System.Windows.Forms.ToolStripMenuItem itmFactor_Kharid;
        private System.Windows.Forms.ToolStripMenuItem itmFactor_Forosh;
        private System.Windows.Forms.ToolStripMenuItem itmBargast_Az_Kharid;
        private System.Windows.Forms.ToolStripMenuItem itmBargast_Az_Forosh;
        private System.Windows.Forms.ToolStripMenuItem itmZayeat;
        private System.Windows.Forms.ToolStripMenuItem itmAm_D_Nz_Ma;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem9;
        private System.Windows.Forms.ToolStripMenuItem itmSaheban_Sarmaye;
        private System.Windows.Forms.ToolStripMenuItem itmDaryaft;
        private System.Windows.Forms.ToolStripMenuItem itmList_Daryaft;
        private System.Windows.Forms.ToolStripMenuItem itmPardakht;
        private System.Windows.Forms.ToolStripMenuItem itmList_Pardakht;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem12;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem13;
        private System.Windows.Forms.ToolStripMenuItem itm_State_Sefid_Chek;
        private System.Windows.Forms.ToolStripMenuItem itmFactors_Kharid_List;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem14;
        private System.Windows.Forms.ToolStripMenuItem itmRasChek;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem15;
        private System.Windows.Forms.ToolStripMenuItem itmFactor_Kharid_List;
        private System.Windows.Forms.ToolStripMenuItem itmFactor_BargashtAz_Kharid_List;
        private System.Windows.Forms.ToolStripMenuItem itmFactor_Talig_Kharid_List;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem16;
        private System.Windows.Forms.ToolStripMenuItem itmNew_Tagsit;
        private System.Windows.Forms.ToolStripMenuItem itmList_Tagsit;
        private System.Windows.Forms.ToolStripMenuItem itmView_All_Sarafasl;
        private System.Windows.Forms.ToolStripMenuItem itmPish_Factor_Forosh;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem17;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem18;
        private System.Windows.Forms.ToolStripMenuItem itmPish_Factor_Kharid_List;
        private System.Windows.Forms.ToolStripMenuItem itmDefault_Sandog;
        private System.Windows.Forms.ToolStripMenuItem itmFactors_Forosh_List;
        private System.Windows.Forms.ToolStripMenuItem itmPish_Factor_Forosh_List;
        private System.Windows.Forms.ToolStripMenuItem itmFactor_Forosh_List;
        private System.Windows.Forms.ToolStripMenuItem itmFactor_BargashtAz_Forosh_List;
        private System.Windows.Forms.ToolStripMenuItem itmFactor_Talig_Forosh_List;
        private System.Windows.Forms.ToolStripMenuItem itmZayeat_List;
        private System.Windows.Forms.ToolStripMenuItem itmAmani_List;
        private System.Windows.Forms.ToolStripMenuItem itmMantage;
        private System.Windows.Forms.ToolStripMenuItem itmMasir;
        private System.Windows.Forms.ToolStripMenuItem itmKhodro;
        private System.Windows.Forms.ToolStripMenuItem itmNew_User;
        private System.Windows.Forms.ToolStripMenuItem itmList_User;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem24;
        private System.Windows.Forms.ToolStripMenuItem itmCompany_Info;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem25;
        private System.Windows.Forms.ToolStripMenuItem itmGroup_TarafHesab;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem27;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem26;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem28;
        private System.Windows.Forms.ToolStripMenuItem itmBackup;
        private System.Windows.Forms.ToolStripMenuItem itmRestore;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem29;
        private System.Windows.Forms.ToolStripMenuItem itmCalender;
        private System.Windows.Forms.ToolStripMenuItem itmCalculator;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem30;
        private System.Windows.Forms.ToolStripMenuItem itmWebsite;
        private System.Windows.Forms.ToolStripMenuItem itmAbout;
        private System.Windows.Forms.ToolStripMenuItem itmUpdate;
        private System.Windows.Forms.ToolStripMenuItem itmSoftware_ID;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem31;
        private System.Windows.Forms.ToolStripMenuItem itmReminder;
        private System.Windows.Forms.ToolStripMenuItem itmEmail;
        private System.Windows.Forms.ToolStripMenuItem itmChange_Password;
        private System.Windows.Forms.ToolStripMenuItem itmList_Reminder;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem32;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem33;
        private System.Windows.Forms.ToolStripMenuItem itmList_SalMaly;
        private System.Windows.Forms.ToolStripMenuItem mnuAnbar;
        private System.Windows.Forms.ToolStripMenuItem itmRasid_Anbar;
        private System.Windows.Forms.ToolStripMenuItem itmListRasid_Anbar;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem34;
        private System.Windows.Forms.ToolStripMenuItem itmErsal_Factor;
        private System.Windows.Forms.ToolStripMenuItem itmListErsal_Factor;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem35;
        private System.Windows.Forms.ToolStripMenuItem itmHavale_Anbar;
        private System.Windows.Forms.ToolStripMenuItem itmListHavale_Anbar;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem36;
        private System.Windows.Forms.ToolStripMenuItem itmEntegal_Beyn_Anbar;
        private System.Windows.Forms.ToolStripMenuItem itmListEntegal_Beyn_Anbar;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem37;
        private System.Windows.Forms.ToolStripMenuItem itmAnbar_Gardany;
        private System.Windows.Forms.ToolStripMenuItem itmListAnbar_Gardany;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem20;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        /// <summary>
        /// toolbtnKala_Click builds Etelaate_Paye.fmKala with the literal argument "Kala". That
        /// exact text is what the form receives, so changing the literal changes what the form is
        /// given on every toolbar click.
        /// </summary>
        private System.Windows.Forms.ToolStripButton toolbtnKala;
        private System.Windows.Forms.ToolStripButton toolbtnHesab_Sarfasl;
        /// <summary>
        /// Of the toolbar button handlers, toolbtnSanad_Click is the only one wrapped in try/catch.
        /// An exception while opening the receipt, payment or invoice forms escapes their handlers,
        /// while one from frmSanad becomes a warning box.
        /// </summary>
        private System.Windows.Forms.ToolStripButton toolbtnSanad;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        /// <summary>
        /// Two forms open modally here: toolbtnSettings_Click uses ShowDialog for
        /// Settings.frmSettings, and itmNewSystemFeature_Click does the same for its form. Neither
        /// sets Owner, and ShowDialog blocks the main window until the dialog closes. Every other
        /// opener shown sets Owner and calls Show.
        /// </summary>
        private System.Windows.Forms.ToolStripButton toolbtnSettings;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton toolbtnF_Kharid;
        private System.Windows.Forms.ToolStripButton toolbtnPisF_Forosh;
        private System.Windows.Forms.ToolStripButton toolbtnRasid_D;
        private System.Windows.Forms.ToolStripButton toolbtnRasid_P;
        /// <summary>
        /// toolbtnF_Forosh_Click treats a null DataRow from GetSubSystems as "not enabled" for the
        /// given key. With "chkForoshPro" non-null, frmFactor_Forosh_Pro opens and "chkForoshSade"
        /// is never queried. With only "chkForoshSade" non-null, frmFactor_Forosh opens. With both
        /// null, the click does nothing.
        /// </summary>
        private System.Windows.Forms.ToolStripButton toolbtnF_Forosh;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripLabel toolStripLabel11;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripLabel toolLblDate;
        /// <summary>
        /// This field is declared as a ToolStripLabel, not a ToolStripSeparator, despite its name,
        /// and so are toolStripSeparator6, toolStripSeparator7 and toolStripSeparator8. Members or
        /// casts that exist only on ToolStripSeparator do not apply to them.
        /// </summary>
        private System.Windows.Forms.ToolStripLabel toolStripSeparator5;
        private System.Windows.Forms.ToolStripLabel toolStripLabel3;
        private System.Windows.Forms.ToolStripLabel toolLblTime;
        /// <summary>
        /// toolbtnLock_Click shows frmLogin without setting Owner. Owned forms close with their
        /// owner, so an owned login form would disappear when this.Close() runs right after.
        /// frmAuto_Backup in frmMain_FormClosed is likewise shown without an owner.
        /// </summary>
        private System.Windows.Forms.ToolStripButton toolbtnLock;
        private System.Windows.Forms.ToolStripLabel toolStripSeparator6;
        /// <summary>
        /// These status-bar labels are private, unlike toolLbl_Company. Only frmMain's own code can
        /// write their text, and other forms must go through frmMain to change them.
        /// </summary>
        private System.Windows.Forms.ToolStripLabel toolLblLogin;
        private System.Windows.Forms.ToolStripLabel toolStripLabel9;
        private System.Windows.Forms.ToolStripLabel toolStripLabel14;
        private System.Windows.Forms.ToolStripLabel toolLblMachine_Name;
        private System.Windows.Forms.ToolStripLabel toolStripLabel12;
        private System.Windows.Forms.ToolStripLabel toolStripSeparator8;
        private System.Windows.Forms.ToolStripLabel toolLblUser_Permision;
        private System.Windows.Forms.ToolStripLabel toolStripLabel7;
        private System.Windows.Forms.ToolStripLabel toolStripSeparator7;
        private System.Windows.Forms.ToolStripLabel toolLblUser_Name;
        private System.Windows.Forms.ToolStripLabel toolStripLabel5;
        /// <summary>
        /// Public, so other forms can reach this picture box directly. Renaming it or making it
        /// private breaks those callers at compile time.
        /// </summary>
        public System.Windows.Forms.PictureBox pic_Main;
        private System.Windows.Forms.ToolStripButton toolbtnTarafHesab;
        private System.Windows.Forms.ToolStripButton toolbtnGardesh;
        private System.Windows.Forms.ToolStripButton toolbtnReport;
        private System.Windows.Forms.ToolStripLabel toolStripLabel4;
        private System.Windows.Forms.ToolStripLabel toolStripLabel8;
        /// <summary>
        /// Public, so other forms can read or change the financial-year selection. Its items and
        /// selected index can change from outside this class.
        /// </summary>
        public System.Windows.Forms.ToolStripComboBox toolcmb_SalMaly;
        /// <summary>
        /// Public, so other forms can set the company name shown in the status bar.
        /// </summary>
        public System.Windows.Forms.ToolStripLabel toolLbl_Company;
        private System.Windows.Forms.ToolStripMenuItem itmListBackup;
        private System.Windows.Forms.ToolStripMenuItem itmForosh_Khedmat;
        private System.Windows.Forms.ToolStripMenuItem itmForosh_Khedmat_List;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem21;
        private System.Windows.Forms.ToolStripMenuItem itmBargashtAz_Forosh_Khedmat;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        /// <summary>
        /// Its handler, toolbtnTax_Click, opens frmSamane_Moadayan as a new owned, non-modal
        /// instance on every click. Pressing it twice leaves two copies open.
        /// </summary>
        private System.Windows.Forms.ToolStripButton toolbtnTax;
        /// <summary>
        /// A WinForms Timer raises Tick on the UI thread. Its handlers may touch controls directly,
        /// but long work there blocks the window.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        /// <summary>
        /// These text boxes and their labels are private fields that InitializeComponent creates.
        /// Before it runs they are null, and outside frmMain they can only be reached through the
        /// Controls collection.
        /// </summary>
        private System.Windows.Forms.TextBox txtAzanSobh;
        private System.Windows.Forms.TextBox txtNimeShab;
        private System.Windows.Forms.TextBox txtAzanMaghreb;
        private System.Windows.Forms.TextBox txtGhoroub;
        private System.Windows.Forms.TextBox txtTolue;
        private System.Windows.Forms.TextBox txtAzanZohr;
        private System.Windows.Forms.TextBox txtCity;
        /// <summary>
        /// This timer also ticks on the UI thread. A handler that runs longer than the interval
        /// delays the following ticks instead of overlapping them.
        /// </summary>
        private System.Windows.Forms.Timer Timer_Reminder;
        /// <summary>
        /// This item and itmSet_Malyat_Avarez_Kala1 are separate objects. Each needs its own Click
        /// wiring and its own Enabled or Visible setting.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem itmSet_Malyat_Avarez_Kala;
        private System.Windows.Forms.ToolStripMenuItem itmTrans_Info;
        private System.Windows.Forms.ToolStripButton toolbtnSoldalin;
        /// <summary>
        /// itmTraction_Users_Click opens Reports.frmReport_User1, so the item's name and the form's
        /// name do not match. Search by handler, not by name, when tracing what this item opens.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem itmTraction_Users;
        private System.Windows.Forms.ToolStripMenuItem itmTransaction_Maly_Bzy;
        private System.Windows.Forms.ToolStripButton toolbtnKeyboard;
        private System.Windows.Forms.ToolStripMenuItem itmMain_Report;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem8;
        private System.Windows.Forms.ToolStripMenuItem itmKardex_Kala;
        private System.Windows.Forms.ToolStripMenuItem itmDelete_Log_Users;
        private System.Windows.Forms.ToolStripMenuItem itmBahaye_Tamam_Shode;
        private System.Windows.Forms.ToolStripButton toolbtnBahaye_Tamam_Shode;
        private System.Windows.Forms.ToolStripMenuItem itmReCreate_Bah_Kala;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem38;
        private System.Windows.Forms.ToolStripMenuItem MnuHesabdary;
        private System.Windows.Forms.ToolStripMenuItem itmAvalDore;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem39;
        private System.Windows.Forms.ToolStripMenuItem itmSanad;
        private System.Windows.Forms.ToolStripMenuItem itmSanad_List;
        private System.Windows.Forms.ToolStripMenuItem itmImport_Excel_Riz_Asnad;
        private System.Windows.Forms.ToolStripMenuItem itmCombination_Sanad;
        private System.Windows.Forms.ToolStripMenuItem itmConvert_Sand_To_Dayem;
        private System.Windows.Forms.ToolStripMenuItem itmConvert_Sand_To_Movagat;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem40;
        private System.Windows.Forms.ToolStripMenuItem itmGardesh;
        private System.Windows.Forms.ToolStripMenuItem itmSoldalin;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem itmBastan_Hesab_Sod_Zyan;
        private System.Windows.Forms.ToolStripMenuItem itmBastan_SalMaly;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem11;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem23;
        private System.Windows.Forms.ToolStripMenuItem itmTakhfif_Dore;
        private System.Windows.Forms.ToolStripMenuItem itmList_Takhfif_Dore;
        private System.Windows.Forms.ToolStripMenuItem itmKardeks_Khedmat;
        private System.Windows.Forms.ToolStripMenuItem itmTbg_Sarfasl;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem43;
        private System.Windows.Forms.ToolStripMenuItem itmBAm_D_Nz_Ma;
        private System.Windows.Forms.ToolStripMenuItem mnuHogog;
        private System.Windows.Forms.ToolStripMenuItem mnuTld_Sofaresh;
        private System.Windows.Forms.ToolStripMenuItem itmPaye_Hogog;
        private System.Windows.Forms.ToolStripMenuItem itmPForosh_Khedmat;
        private System.Windows.Forms.ToolStripMenuItem itmMoghayerat;
        private System.Windows.Forms.ToolStripMenuItem mnuTld;
        private System.Windows.Forms.ToolStripMenuItem itmKhat_Tld;
        private System.Windows.Forms.ToolStripMenuItem itmFormol_Tolid;
        private System.Windows.Forms.ToolStripMenuItem itmSarbar_Tld;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem19;
        private System.Windows.Forms.ToolStripMenuItem itmSend_Tld;
        private System.Windows.Forms.ToolStripMenuItem itmList_Send_Tld;
        private System.Windows.Forms.ToolStripMenuItem itmDaryaft_Tld;
        private System.Windows.Forms.ToolStripMenuItem itmList_Daryaft_Tld;
        /// <summary>
        /// Despite the frm prefix, this field and frmList_Tolid_Tak_Marhale are menu items. They
        /// are ToolStripMenuItem references that InitializeComponent creates, not forms.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem frmTolid_Tak_Marhale;
        private System.Windows.Forms.ToolStripMenuItem frmList_Tolid_Tak_Marhale;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem41;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem42;
        private System.Windows.Forms.ToolStripMenuItem itmPardakht1;
        private System.Windows.Forms.ToolStripMenuItem itmList_Pardakht1;
        private System.Windows.Forms.ToolStripMenuItem itmPardakht_Chek1;
        private System.Windows.Forms.ToolStripMenuItem itmMosaede;
        private System.Windows.Forms.ToolStripMenuItem itmJadval_Sat_Kari;
        private System.Windows.Forms.ToolStripMenuItem itmPayanKar;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem63;
        private System.Windows.Forms.ToolStripMenuItem itmEydi;
        private System.Windows.Forms.ToolStripMenuItem itmArz;
        private System.Windows.Forms.ToolStripMenuItem itmLists;
        private System.Windows.Forms.ToolStripMenuItem itmList_Sabt_Karkard;
        private System.Windows.Forms.ToolStripMenuItem itmList_PayanKar;
        private System.Windows.Forms.ToolStripMenuItem itmList_Eydi;
        private System.Windows.Forms.ToolStripMenuItem itmList_Mohasebe;
        private System.Windows.Forms.ToolStripMenuItem itmList_Mosaede;
        private System.Windows.Forms.ToolStripMenuItem itmReport_Hog;
        private System.Windows.Forms.ToolStripMenuItem itmLists1;
        private System.Windows.Forms.ToolStripMenuItem itmList_Kasar_Ezaf_Tolid;
        /// <summary>
        /// This field is also a ToolStripMenuItem, despite its frm prefix. Its name reads like a
        /// form type, but only menu-item members apply to it.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem frmList_Mazaya_Kosorat_Gheyr_Mostamar;
        private System.Windows.Forms.ToolStripMenuItem itmList_Pardakht_Hog;
        private System.Windows.Forms.ToolStripMenuItem itmPardakht_Hog;
        private System.Windows.Forms.ToolStripMenuItem itmTabdil_Arz;
        private System.Windows.Forms.ToolStripButton toolbtn_Baha_Ba_Arzesh_Monsefane;
        private System.Windows.Forms.ToolStripMenuItem itmSanavat_Salyane;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem64;
        private System.Windows.Forms.ToolStripMenuItem itmTasir_Arz;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem66;
        private System.Windows.Forms.ToolStripMenuItem itmSend_BronSepari;
        private System.Windows.Forms.ToolStripMenuItem itmList_Send_BronSepari;
        private System.Windows.Forms.ToolStripMenuItem itmDaryaft_BronSepari;
        private System.Windows.Forms.ToolStripMenuItem itmDefine_Project;
        private System.Windows.Forms.ToolStripMenuItem itmSend_Tld_Sofaresh;
        private System.Windows.Forms.ToolStripMenuItem itmList_Send_Tld_Sofaresh;
        private System.Windows.Forms.ToolStripMenuItem itmHaz_Send_Tld_Sofaresh;
        private System.Windows.Forms.ToolStripMenuItem itmfrmList_Haz_Send;
        private System.Windows.Forms.ToolStripMenuItem itmDaryaft_Tld_Sofaresh;
        private System.Windows.Forms.ToolStripMenuItem itmList_Daryaft_Tld_Sofaresh;
        private System.Windows.Forms.ToolStripMenuItem itmDefine_Prices_Forosh;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem22;
        private System.Windows.Forms.ToolStripMenuItem itmSms;
        private System.Windows.Forms.ToolStripMenuItem itmDefine_WebService;
        private System.Windows.Forms.ToolStripMenuItem itmSend_Email;
        private System.Windows.Forms.ToolStripMenuItem itmList_Email;
        private System.Windows.Forms.ToolStripMenuItem itmTamplate_Sms;
        private System.Windows.Forms.ToolStripMenuItem itmSend_Sms;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem46;
        private System.Windows.Forms.ToolStripMenuItem itmList_Send_Sms;
        private System.Windows.Forms.ToolStripMenuItem itmDisk_Bime;
        private System.Windows.Forms.ToolStripMenuItem itmView_Disk_Bime;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem47;
        private System.Windows.Forms.ToolStripMenuItem itmDisk_Malyat;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem72;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem65;
        private System.Windows.Forms.ToolStripMenuItem itmBaha_Kala_In_Tolid;
        private System.Windows.Forms.ToolStripMenuItem itmImport_Kala;
        private System.Windows.Forms.ToolStripMenuItem itm_Update_Price_Kala_From_Excell;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem73;
        private System.Windows.Forms.ToolStripMenuItem itmSetting_Samane_Modyan_Tarafhesab;
        /// <summary>
        /// This field's name ends in _Click, so frmMain cannot also declare a method named
        /// itmSamane_Moadayan_Click. C# forbids a field and a method with the same name in one
        /// class. A Click handler for this item following the usual naming pattern would be
        /// itmSamane_Moadayan_Click_Click.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem itmSamane_Moadayan_Click;
        private System.Windows.Forms.ToolStripMenuItem itmShrink;
        private System.Windows.Forms.ToolStripMenuItem itmSeting;
        private System.Windows.Forms.ToolStripMenuItem itmSchedules_Backup;
        private System.Windows.Forms.ToolStripMenuItem itmSchedules_Backup1;
        private System.Windows.Forms.ToolStripMenuItem itm_ToVisit_Branch_Per_Partner_Daily;
        private System.Windows.Forms.ToolStripMenuItem itmImport_TarafHesab;
        private System.Windows.Forms.ToolStripMenuItem itmImport_Factor;
        private System.Windows.Forms.ToolStripMenuItem itmImport_Factor1;
        private System.Windows.Forms.ToolStripMenuItem itmZakhire_Morakhasi;
        private System.Windows.Forms.ToolStripMenuItem itmBazKharid_Morakhasi;
        private System.Windows.Forms.ToolStripMenuItem itmList_Zakhire_BazKharid_Morakhasi;
        private System.Windows.Forms.ToolStripMenuItem itmComp_Barbari;
        private System.Windows.Forms.ToolStripMenuItem itmFactor_Forosh_Pro;
        private System.Windows.Forms.ToolStripMenuItem itmMasraf;
        private System.Windows.Forms.ToolStripMenuItem itmList_Masraf;
        /// <summary>
        /// itmNewSystemFeature_Click opens its form with ShowDialog and no Owner, so the main
        /// window stays blocked until that form is closed.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem itmNewSystemFeature;
        /// <summary>
        /// itmUploadBackup_Click and toolbtnUploadBackup_Click have identical bodies, and each
        /// creates a new Settings.frmDropBox. One click on the menu and one on the toolbar leave
        /// two separate upload forms open. A change to one handler must be repeated in the other to
        /// keep them the same.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem itmUploadBackup;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem48;
        private System.Windows.Forms.ToolStripMenuItem itmBzy;
        private System.Windows.Forms.ToolStripMenuItem itmPorsant;
        private System.Windows.Forms.ToolStripMenuItem itmPorsantToBzy;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem74;
        private System.Windows.Forms.ToolStripMenuItem itmTransfer_Sarfasl_Sanad;
        private System.Windows.Forms.ToolStripMenuItem itmMoh_Porsant;
        private System.Windows.Forms.ToolStripMenuItem itmDefineTargetForosh;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem75;
        private System.Windows.Forms.ToolStripMenuItem itmList_Tagsit1;
        private System.Windows.Forms.ToolStripMenuItem itmSet_Malyat_Avarez_Kala1;
        /// <summary>
        /// itmFrmSorathesab_TarafHesab_Click opens Reports.frmReport_TarafHesab, a new owned,
        /// non-modal instance per click.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem itmFrmSorathesab_TarafHesab;
        private System.Windows.Forms.ToolStripMenuItem itmSayerTafsil;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem76;
        private System.Windows.Forms.ToolStripButton toolbtnUploadBackup;
        private System.Windows.Forms.ToolStripMenuItem itmSamane_Moadayan_Sam;
        private System.Windows.Forms.ToolStripMenuItem itmDafaterElektonic;
        #endregion Controls

        #region itmGardesh
        private System.Windows.Forms.ToolStripMenuItem itmSetting_Fasl;
        private System.Windows.Forms.ToolStripMenuItem itmReport_Fasl;
        #endregion itmGardesh

        #region itmTolidy
        private System.Windows.Forms.ToolStripMenuItem itmMohasebe;
        private System.Windows.Forms.ToolStripMenuItem itmtbl_GKosMostr;
        private System.Windows.Forms.ToolStripMenuItem itmtbl_KosMostr;
        private System.Windows.Forms.ToolStripMenuItem itmtbl_GMzyMostr;
        /// <summary>
        /// Like the other frm-prefixed fields in this class, this one is a ToolStripMenuItem, not a
        /// form type.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem frmMazaya_Kosorat_Gheyr_Mostamar;
        #endregion itmTolidy

        #region itmHogogy
        private System.Windows.Forms.ToolStripMenuItem itmtbl_MzyMostr;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem44;
        private System.Windows.Forms.ToolStripMenuItem itmtbl_VSzman;
        /// <summary>
        /// This field is a ToolStripMenuItem, even though it has a tbl_ prefix and no itm prefix.
        /// It is not a data-layer table or helper like the tbl_*_Class objects above.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem tbl_MshSzman;
        private System.Windows.Forms.ToolStripMenuItem itmtbl_Rsht;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem45;
        private System.Windows.Forms.ToolStripMenuItem itmtbl_VM;
        private System.Windows.Forms.ToolStripMenuItem itmtbl_Bim;
        private System.Windows.Forms.ToolStripMenuItem itmtbl_Morkhsi;
        private System.Windows.Forms.ToolStripMenuItem itmtbl_Hokm;
        private System.Windows.Forms.ToolStripMenuItem itmtbl_Nbt;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem58;
        private System.Windows.Forms.ToolStripMenuItem itmCalc_Malyat;
        private System.Windows.Forms.ToolStripMenuItem itmZarib_Jarime;
        private System.Windows.Forms.ToolStripMenuItem itmtbl_Mhl_Khdmt;
        private System.Windows.Forms.ToolStripMenuItem itmSdr_Hkm;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem59;
        private System.Windows.Forms.ToolStripMenuItem itmList_Sodor_Ahkam;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem60;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem61;
        private System.Windows.Forms.ToolStripMenuItem itmSabt_Karkard;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem62;
        private System.Windows.Forms.ToolStripMenuItem itmKasar_Ezaf_Tolid;
        #endregion itmHogogy

        #endregion
        #region Constructor
        /// <summary>
        /// Field initializers have already run when this body starts. InitializeComponent must come
        /// first in it, because the controls declared above are null until it creates them.
        /// </summary>
        public frmMain()
        {
            // toolcmb_SalMaly may raise SelectedIndexChanged while this runs. If it does, the
            // handler finds First_Load_Page still true from its initializer and skips the
            // fiscal-year prompt. cmb_SalMaly_Change starts true, so the First_Load_Page check is
            // the only thing keeping the prompt from appearing during construction.
            InitializeComponent();
        }
        #endregion Constructor



    }
}
