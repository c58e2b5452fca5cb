/*
 * Builds the opening-balance voucher screen for the first fiscal year. Loading fills nine grids
 * from the database with non-zero opening balances: cash boxes, bank accounts, goods, buyers and
 * others, with debit and credit totals shown in the total text boxes. It then looks up an existing
 * opening voucher for the current fiscal year and switches between showing that record and
 * preparing a new one. User permissions and any recorded closing vouchers can then lock the save
 * and delete buttons and the grids. Loop counters and running totals live in shared fields, so the
 * loader methods must run one after another, not interleaved.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ClassLayer;
using Encryptor_Decryptor_Text__CS_;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmAmaliyat_AvalDore : Form
    {
        #region Controls
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.MaskedTextBox txtDate;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.TabControl Tabb;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnView;
        private System.Windows.Forms.Button btnDel;
        /// <summary>
        /// Each grid shows one tab's opening balances, with a debit column, a credit column and
        /// hidden id columns. Cash and bank grids are data-bound by column name, while the goods
        /// and buyer grids are filled row by row.
        /// </summary>
        private DevComponents.DotNetBar.Controls.DataGridViewX DGSandog;
        private DevComponents.DotNetBar.Controls.DataGridViewX DGPardakht_Chek;
        private DevComponents.DotNetBar.Controls.DataGridViewX DGDaryaft_Chek;
        private DevComponents.DotNetBar.Controls.DataGridViewX DGBank;
        private DevComponents.DotNetBar.Controls.DataGridViewX DGKharidar;
        private System.Windows.Forms.ToolTip toolTip1;
        private DevComponents.DotNetBar.Controls.DataGridViewX DGSarmayeh;
        private System.Windows.Forms.TabPage tabPage4;
        private DevComponents.DotNetBar.Controls.DataGridViewX DGKala;
        private System.Windows.Forms.TabPage tabPage9;
        private System.Windows.Forms.TabPage tabPage10;
        private DevComponents.DotNetBar.Controls.DataGridViewX DGTaminKonande;
        private DevComponents.DotNetBar.Controls.DataGridViewX DGKarmand;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtDate_Create;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmRadif_DGSandog;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code_Hesab_Sarfasl_Tafsil_Sandog;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code_Hesab_Sarfasl_Moein_Sandog;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_Sandog;
        private System.Windows.Forms.DataGridViewTextBoxColumn DGSandog_Bedehkar;
        private System.Windows.Forms.DataGridViewTextBoxColumn DGSandog_Bestankar;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Sandog;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmRadif_DGKharidar;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code_Hesab_Sarfasl_DGKharidar;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_TarafHesab_DGKharidar;
        private System.Windows.Forms.DataGridViewTextBoxColumn DGKharidar_Bedehkar;
        private System.Windows.Forms.DataGridViewTextBoxColumn DGKharidar_Bestankar;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_TarafHesab_DGKharidar;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code_TarafHesab_DGKharidar;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmRadif_DGTaminKonande;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code_Hesab_Sarfasl_DGTaminKonande;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_TarafHesab_DGTaminKonande;
        private System.Windows.Forms.DataGridViewTextBoxColumn DGTaminKonande_Bedehkar;
        private System.Windows.Forms.DataGridViewTextBoxColumn DGTaminKonande_Bestankar;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_TarafHesab_DGTaminKonande;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code_TarafHesab_DGTaminKonande;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmRadif_DGKarmand;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code_Hesab_Sarfasl_DGKarmand;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_TarafHesab_DGKarmand;
        private System.Windows.Forms.DataGridViewTextBoxColumn DGKarmand_Bedehkar;
        private System.Windows.Forms.DataGridViewTextBoxColumn DGKarmand_Bestankar;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_TarafHesab_DGKarmand;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code_TarafHesab_DGKarmand;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmRadif_DGSarmayeh;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code_Hesab_Sarfasl_Tafsil_SA;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code_Hesab_Sarfasl_Moein_SA;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_TarafHesab_SA;
        private System.Windows.Forms.DataGridViewTextBoxColumn DGSarmayeh_Bedehkar;
        private System.Windows.Forms.DataGridViewTextBoxColumn DGSarmayeh_Bestankar;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_SA;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmRadif_DGPardakht_Chek;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code_Hesab_Sarfasl_DGPardakht_Chek;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code_Hesab_Sarfasl_Moein_Pardakht_Chek;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_Hesab_Sarfasl_DGPardakht_Chek;
        private System.Windows.Forms.DataGridViewTextBoxColumn DGPardakht_Chek_Bedehkar;
        private System.Windows.Forms.DataGridViewTextBoxColumn DGPardakht_Chek_Bestankar;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_PA;
        private System.Windows.Forms.DataGridViewTextBoxColumn Typ_PA;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmRadif_DGDaryaft_Chek;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code_Hesab_Sarfasl_DGDaryaft_Chek;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code_Hesab_Sarfasl_Moein_Daryaft_Chek;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_Hesab_Sarfasl_DGDaryaft_Chek;
        private System.Windows.Forms.DataGridViewTextBoxColumn DGDaryaft_Chek_Bedehkar;
        private System.Windows.Forms.DataGridViewTextBoxColumn DGDaryaft_Chek_Bestankar;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_DA;
        private System.Windows.Forms.DataGridViewTextBoxColumn Typ_DA;
        /// <summary>
        /// These boxes hold per-tab totals, with the txtJBed_ boxes for debits and the txtJBes_
        /// boxes for credits. Only the buyer tab writes a credit total in the methods here.
        /// </summary>
        private DorlaRex.Cyvivan_TexBoxs txtJBes_Pchek;
        private DorlaRex.Cyvivan_TexBoxs txtJBed_Pchek;
        private DorlaRex.Cyvivan_TexBoxs txtJBes_Sandog;
        private DorlaRex.Cyvivan_TexBoxs txtJBed_Sandog;
        private DorlaRex.Cyvivan_TexBoxs txtJBes_Dchek;
        private DorlaRex.Cyvivan_TexBoxs txtJBed_Dchek;
        private DorlaRex.Cyvivan_TexBoxs txtJBes_Hesab;
        private DorlaRex.Cyvivan_TexBoxs txtJBed_Hesab;
        private DorlaRex.Cyvivan_TexBoxs txtJBes_Kala;
        private DorlaRex.Cyvivan_TexBoxs txtJBed_Kala;
        private DorlaRex.Cyvivan_TexBoxs txtJBes_Moshtary;
        private DorlaRex.Cyvivan_TexBoxs txtJBed_Moshtary;
        private DorlaRex.Cyvivan_TexBoxs txtJBes_TaminKonande;
        private DorlaRex.Cyvivan_TexBoxs txtJBed_TaminKonande;
        private DorlaRex.Cyvivan_TexBoxs txtJBes_Karmand;
        private DorlaRex.Cyvivan_TexBoxs txtJBed_Karmand;
        private DorlaRex.Cyvivan_TexBoxs txtJBes_Sarmaye;
        private DorlaRex.Cyvivan_TexBoxs txtJBed_Sarmaye;
        private DorlaRex.Cyvivan_TexBoxs txtDesc;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmRadif_DGBank;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code_Hesab_Sarfasl_Tafsil_Hesab;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code_Hesab_Sarfasl_Moein_Hesab;
        private System.Windows.Forms.DataGridViewTextBoxColumn Number_Hesab;
        private System.Windows.Forms.DataGridViewTextBoxColumn DGBank_Bedehkar;
        private System.Windows.Forms.DataGridViewTextBoxColumn DGBank_Bestankar;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Hesab;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmRadif_DGKala_Kala;
        private System.Windows.Forms.DataGridViewTextBoxColumn DGKala_Code_Kala;
        private System.Windows.Forms.DataGridViewTextBoxColumn DGKala_Name_Kala;
        private System.Windows.Forms.DataGridViewTextBoxColumn DGKala_Code_Anbar;
        private System.Windows.Forms.DataGridViewTextBoxColumn DGKala_Name_Anbar;
        private System.Windows.Forms.DataGridViewTextBoxColumn DGKala_Kala_Bedehkar;
        private System.Windows.Forms.DataGridViewTextBoxColumn DGKala_Kala_Bestankar;
        private System.Windows.Forms.DataGridViewTextBoxColumn DGKala_ID_tbl_Kala;
        private System.Windows.Forms.DataGridViewTextBoxColumn DGKala_Avl_ID_tbl_Anbar;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mogayese_Shode_Ast;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Designer container that owns the components created by InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion Controls

        #region sandogClass
        /// <summary>
        /// Data-access helpers, one per table. The select calls below pass a raw SQL string and get
        /// a DataTable back.
        /// </summary>
        ClassLayer.Amaliyat_Paye.tbl_Sandog_Class sandog_class = new ClassLayer.Amaliyat_Paye.tbl_Sandog_Class();
        ClassLayer.Amaliyat_Paye.tbl_Hesab_Class hesab_class = new ClassLayer.Amaliyat_Paye.tbl_Hesab_Class();
        ClassLayer.Amaliyat_Paye.tbl_TarafHesab_Class Tarafhesab_class = new ClassLayer.Amaliyat_Paye.tbl_TarafHesab_Class();
        ClassLayer.Factor.tbl_Kala_Class kala_class = new ClassLayer.Factor.tbl_Kala_Class();
        ClassLayer.Amaliyat_Paye.tbl_Daryaft_Chek_Class daryaft_Chek_class = new ClassLayer.Amaliyat_Paye.tbl_Daryaft_Chek_Class();
        ClassLayer.Amaliyat_Paye.tbl_P_Ch_Class Pardakht_Chek_class = new ClassLayer.Amaliyat_Paye.tbl_P_Ch_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class s1_class = new ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_S2_Class s2_class = new ClassLayer.Amaliyat_Maly_Class.tbl_S2_Class();
        ClassLayer.Amaliyat_Paye.tbl_Sarfasl_Class sarfasl_class = new ClassLayer.Amaliyat_Paye.tbl_Sarfasl_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_Files_S1_Class files_S1_class = new ClassLayer.Amaliyat_Maly_Class.tbl_Files_S1_Class();
        ClassLayer.Amaliyat_Paye.tbl_SA_Class sa_class = new ClassLayer.Amaliyat_Paye.tbl_SA_Class();
        ClassLayer.Factor.tbl_TF_Kala_Class Tedad_Fi_Kala_class = new ClassLayer.Factor.tbl_TF_Kala_Class();
        AZ_Encryptor_Decryptor Encript_Decript = new Encryptor_Decryptor_Text__CS_.AZ_Encryptor_Decryptor();

        #endregion sandogClass

        /// <summary>
        /// Backing tables for the grids and lookups. The loaders below replace several of them with
        /// the tables their queries return.
        /// </summary>
        DataTable dtSandog = new DataTable();
        DataTable dtHesab = new DataTable();
        DataTable dtKharidar = new DataTable();
        DataTable dtTaminKonande = new DataTable();
        DataTable dtKarmand = new DataTable();
        DataTable dtKala = new DataTable();
        DataTable dtSearch_Sarfasl = new DataTable();
        DataTable dtDaryaft_Chek = new DataTable();
        DataTable dtPardakht_Chek = new DataTable();
        DataTable dtDarayi = new DataTable();
        DataTable dtSA = new DataTable();
        DataTable dtOld_S1 = new DataTable();
        DataTable dtSearch = new DataTable();
        DataTable dtSearch1 = new DataTable();
        private ClassLayer.Amaliyat_Paye.tbl_Log_Class log_class =
            new ClassLayer.Amaliyat_Paye.tbl_Log_Class();
        /// <summary>
        /// Key of the opening voucher found for this fiscal year. It stays 0 when none exists yet.
        /// </summary>
        long ID_tbl_S1 = 0;
        /// <summary>
        /// Running debit total that Load_DGMoshtary resets and fills. Temp1 is its credit
        /// counterpart.
        /// </summary>
        double Temp = 0;
        double Temp1 = 0;
        /// <summary>
        /// Shared loop index that Load_DGKala and Load_DGMoshtary both reset to 0 before use.
        /// Because of this, one loop must not call the other.
        /// </summary>
        int i = 0;

        /// <summary>
        /// Converts DateTime.Now to the Shamsi calendar when the creation stamp is built for a new
        /// voucher.
        /// </summary>
        ShamsiDate tarikh_shamsi = new ShamsiDate();
        public frmAmaliyat_AvalDore()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Load handler that decides the whole form state, in this order: fiscal-year gate, grid
        /// filling, existing voucher or new defaults, permissions, then closing-voucher locks.
        /// Because the lock checks come last, they override the button states set by the permission
        /// checks. Any exception is shown in a message box instead of closing the form.
        /// </summary>
        private void frmAmaliyat_AvalDore_Load(object sender, EventArgs e)
        {
            try
            {
                // Any fiscal year with an id above 1 gets a read-only form. Only the description
                // box stays enabled, to show the message that opening entries can only be made for
                // the first fiscal year, and the method returns before any grid is filled.
                if(GlobalVars.Global_ID_tbl_SalMaly>1)
                {
                    // Only direct children of the form are walked here. The buttons and grids are
                    // therefore also switched off one by one below.
                    foreach (Control control in this.Controls)
                    {
                        control.Enabled = false;
                    }
                    txtDesc.Text =
                        "فقط عملیات اول دوره برای اولین سال مالی از این صفحه قابل انجام می باشد";
                    txtDesc.Enabled = true;
                    btnSave.Enabled = false;
                    btnDel.Enabled = false;
                    DGSandog.Enabled =
                        DGBank.Enabled =
                        DGDaryaft_Chek.Enabled =
                        DGPardakht_Chek.Enabled =
                        DGKala.Enabled =
                        DGSarmayeh.Enabled =
                        DGKharidar.Enabled =
                        DGTaminKonande.Enabled =
                        DGKarmand.Enabled = false;

                    return;
                }

                // Turning off automatic columns keeps each bound grid to its designer columns.
                // Query columns whose names match no column, such as J_Bed, stay hidden in the
                // DataTable.
                DGSandog.AutoGenerateColumns = false;
                DGBank.AutoGenerateColumns = false;
                DGKala.AutoGenerateColumns = false;
                DGKharidar.AutoGenerateColumns = false;
                DGDaryaft_Chek.AutoGenerateColumns = false;
                DGTaminKonande.AutoGenerateColumns = false;
                DGPardakht_Chek.AutoGenerateColumns = false;
                DGKarmand.AutoGenerateColumns = false;
                DGSarmayeh.AutoGenerateColumns = false;
                // Each loader fills one tab and writes its total box. The order matters only
                // through the shared fields i, Temp and Temp1.
                Load_DGSandog();
                Load_DGBank();
                Load_DGKala();
                Load_DGMoshtary();
                Load_DGDaryaft_Chek();
                Load_DGTaminKonande();
                Load_DGKarmand();
                Load_DGPardakht_Chek();
                Load_DGSarmayeh();
                // Looks for an opening voucher (Type_ES1 'Eftetahye') in the current fiscal year,
                // joined to the user who created it. Only the first row is used if several exist.
                dtSearch = s1_class.select(@"select Date_C_S1,Time_C_S1,Date_S1,Desc_S1,ID_tbl_S1,Username
                                            from tbl_S1 
                                            inner join tbl_Users on tbl_S1.ID_tbl_Users=tbl_Users.ID_tbl_Users
                                            where Type_ES1=N'Eftetahye' AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                // An existing voucher is shown read-only. Save is disabled, while delete and view
                // stay available, subject to the permission checks below.
                if (dtSearch.Rows.Count > 0)
                {

                    txtUserName.Text = dtSearch.Rows[0]["Username"].ToString();
                    txtDate.Text = dtSearch.Rows[0]["Date_S1"].ToString();
                    // The creation stamp is stored as separate date and time columns and shown
                    // joined by an underscore.
                    txtDate_Create.Text = dtSearch.Rows[0]["Date_C_S1"].ToString() + "_" + dtSearch.Rows[0]["Time_C_S1"].ToString();
                    txtDesc.Text = dtSearch.Rows[0]["Desc_S1"].ToString();
                    // The key is kept so later actions can target this voucher. long.Parse throws
                    // on an empty value, which lands in the catch block.
                    ID_tbl_S1 = long.Parse(dtSearch.Rows[0]["ID_tbl_S1"].ToString());
                    txtDesc.Enabled = false;
                    txtDate.Enabled = false;
                    btnSave.Enabled = false;
                    btnDel.Enabled = true;
                    btnView.Enabled =true;

                }
                else if (dtSearch.Rows.Count <= 0)
                {


                    // The current user name is taken from the first row of the permission table,
                    // so that table must hold at least one row.
                    txtUserName.Text = GlobalVars.dtPermissionUser.Rows[0]["Username"].ToString();
                    // The creation stamp is the Shamsi date of now, an underscore, then the
                    // 24-hour time in HH:mm:ss form.
                    txtDate_Create.Text = tarikh_shamsi.miladi_to_shamsi(DateTime.Now) + "_" + DateTime.Now.ToString("HH:mm:ss");
                    // The voucher date defaults to the fiscal year's start date and stays
                    // editable.
                    txtDate.Text = GlobalVars.Global_BeginDate_SalMaly;
                    txtDesc.Text = "ثبت از بابت سند افتتاحیه";
                    txtDesc.Enabled = true;
                    txtDate.Enabled = true;
                    btnSave.Enabled = true;
                    btnDel.Enabled = false;
                    btnView.Enabled = false;
                }


                DataRow dt;
                // A null row from GetUserPermission is treated as "not allowed". Missing save/edit
                // rights disable both save and view.
                dt = GlobalVars.userr_class.GetUserPermission("itmAvalDore_Save_Edit");
                if (dt == null)
                {
                    btnSave.Enabled = false;
                    btnView.Enabled = false;
                }

                // Missing delete rights disable only the delete button.
                dt = GlobalVars.userr_class.GetUserPermission("itmAvalDore_Del");
                if (dt == null)
                    btnDel.Enabled = false;

                // Asks the stored procedure for any closing voucher (Type_ES1 'Ekhtetamye') in
                // this fiscal year.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0,
                    GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmAmaliyat_AvalDore");
                // Once a closing voucher exists, the opening entries are frozen: save, delete and
                // every grid are disabled and loading stops. View keeps whatever state was set
                // above.
                if (dtSearch.Rows.Count > 0)
                {
                    btnSave.Enabled = false;
                    btnDel.Enabled = false;
                    DGSandog.Enabled =
                        DGBank.Enabled =
                        DGDaryaft_Chek.Enabled =
                        DGPardakht_Chek.Enabled =
                        DGKala.Enabled =
                        DGSarmayeh.Enabled =
                        DGKharidar.Enabled =
                        DGTaminKonande.Enabled =
                        DGKarmand.Enabled = false;

                    return;
                }
                // Checks separately whether the profit-and-loss accounts have already been closed
                // for this fiscal year.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0,
                   GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmAmaliyat_AvalDore");
                if (dtSearch.Rows.Count > 0)
                {
                    btnSave.Enabled = false;
                    btnDel.Enabled = false;
                    DGSandog.Enabled =
                        DGBank.Enabled =
                        DGDaryaft_Chek.Enabled =
                        DGPardakht_Chek.Enabled =
                        DGKala.Enabled =
                        DGSarmayeh.Enabled =
                        DGKharidar.Enabled =
                        DGTaminKonande.Enabled =
                        DGKarmand.Enabled = false;
                    // Unlike the closing-voucher case, this lock also tells the user why the form
                    // is read-only. No return follows because it is the last step.
                    FarsiMessageBox.MsgBox.ShowMessage(0, "عملیات بستن حساب های سود و زیانی صورت گرفته است.",
                        "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                        MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                }
            }
            catch (Exception ex)
            {
                // Errors from any query or parse are shown with their raw message. The form stays
                // open in whatever state it had reached.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message,
                    "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        #region GetSandog
        /// <summary>
        /// Loads active cash boxes with a non-zero opening balance into the bound cash grid. The
        /// balance becomes the debit column and the credit column is fixed at 0.
        /// </summary>
        void Load_DGSandog()
        {
            dtSandog.Rows.Clear();
            // sum(Aval_Mnd) over() repeats the grand total on every row. With balances 500 and
            // 300, both rows carry J_Bed 800, so reading row 0 gives the tab total without a
            // separate query.
            dtSandog = sandog_class.select(@"select Code_Hesab_Sarfasl_Tafsil_Sandog,Name_Sandog,
                                              Code_Hesab_Sarfasl_Moein_Sandog,
                                              Aval_Mnd AS DGSandog_Bedehkar,
                                              sum(Aval_Mnd)over() as J_Bed,
                                              0 AS DGSandog_Bestankar,
                                              ID_tbl_Sandog
                                              from tbl_Sandog
                                              where tbl_Sandog.State=N'True' AND Aval_Mnd!=0");
            // The returned table replaces dtSandog, and the grid binds to it by the aliased column
            // names.
            DGSandog.DataSource = dtSandog;
            // With no rows the total box is left untouched, so it keeps its earlier text rather
            // than showing 0.
            if (dtSandog.Rows.Count > 0)
                txtJBed_Sandog.Text = dtSandog.Rows[0]["J_Bed"].ToString();

        }
        #endregion
        #region GetBank
        /// <summary>
        /// Loads active bank accounts with non-zero opening balances, built the same way as the
        /// cash tab. The inner join to tbl_Sarfasl on the parent id drops any account without a
        /// matching chart row.
        /// </summary>
        void Load_DGBank()
        {
            dtHesab.Rows.Clear();
            // The balance is aliased to DGBank_Bedehkar and the credit column is fixed at 0, so
            // every bank row is a debit. The window sum gives the total on each row.
            dtHesab = hesab_class.select(@"select ID_tbl_Hesab,Number_Hesab,
                                               Code_Hesab_Sarfasl_Tafsil_Hesab,
                                               Aval_Mnd AS DGBank_Bedehkar,
                                               sum(Aval_Mnd)over() as J_Bed,
                                               0 AS DGBank_Bestankar,
						                       tbl_Sarfasl.Name_Hesab_Sarfasl,tbl_Sarfasl.Code_Hesab_Sarfasl
                                               from tbl_Hesab
									           inner join tbl_Sarfasl on tbl_Hesab.Parent_ID_tbl_Sarfasl=tbl_Sarfasl.ID_tbl_Sarfasl
                                               where tbl_Hesab.State=N'True' AND Aval_Mnd!=0");
            DGBank.DataSource = dtHesab;
            if (dtHesab.Rows.Count > 0)
                txtJBed_Hesab.Text = dtHesab.Rows[0]["J_Bed"].ToString();
        }
        #endregion
        #region GetKala
        /// <summary>
        /// Fills the goods grid without a data source. Rows are added by position, so the argument
        /// order must match the grid's column order.
        /// </summary>
        void Load_DGKala()
        {
            // Clearing rows directly works here only because this grid never gets a DataSource.
            DGKala.Rows.Clear();

            // The stored procedure, called with the current fiscal year, returns each goods item
            // and warehouse pair with its non-zero opening amount, along with a precomputed total.
            dtKala = GlobalVars.Exec_Proc_Func_Sql_class.Kala("Proc_Kala", "Select_Kala_Aval_Mnd_Not_Zeroo", GlobalVars.Global_ID_tbl_SalMaly, 0, 0, "", "frmAmaliyat_AvalDore");
            i = 0;
            while (i < dtKala.Rows.Count)
            {

                // Column order: blank row number, goods code and name, warehouse code and name,
                // debit amount Bed, fixed credit 0, goods id, the ID_tbl_A_P value placed in the
                // warehouse-id column, and the Mogayese_Shode_Ast value.
                DGKala.Rows.Add("",
                    dtKala.Rows[i]["Code_Kala"].ToString(),
                    dtKala.Rows[i]["Name_Kala"].ToString(),
                    dtKala.Rows[i]["Code_Anbar"].ToString(),
                    dtKala.Rows[i]["Name_Anbar"].ToString(),
                    dtKala.Rows[i]["Bed"].ToString(),
                    "0",
                    dtKala.Rows[i]["ID_tbl_Kala"].ToString(),
                    dtKala.Rows[i]["ID_tbl_A_P"].ToString(),
                      dtKala.Rows[i]["Mogayese_Shode_Ast"].ToString());
                i++;
            }
            // The total comes from J_Bedehkar on the first row, as with the window sums above.
            // With no rows the box keeps its previous text.
            if (dtKala.Rows.Count > 0)
                txtJBed_Kala.Text = dtKala.Rows[0]["J_Bedehkar"].ToString();
        }
        #endregion
        #region Getخریداران
        /// <summary>
        /// Fills the buyer grid with active buyer accounts that have non-zero opening balances.
        /// Each amount goes into the debit or credit column depending on its stored side, and both
        /// sides are totaled.
        /// </summary>
        void Load_DGMoshtary()
        {

            // Only parties flagged as buyers are selected. Aval_Type_Kharidar holds the side of
            // the balance as a Persian word.
            dtKharidar = Tarafhesab_class.select(@"select 
                                                   Name_TarafHesab,ID_tbl_TarafHesab,Code_TarafHesab,
                                                   Aval_Mnd_Kharidar,Aval_Type_Kharidar
                                                   from tbl_TarafHesab
                                                   where Aval_Mnd_Kharidar!=0 
                                                   AND Kharidar_TarafHesab='true' 
                                                   AND tbl_TarafHesab.State=N'True'");
            // Totals and the shared index are reset before the loop, so repeated calls do not add
            // onto earlier sums.
            DGKharidar.Rows.Clear();
            Temp = 0;
            Temp1 = 0;
            i = 0;
            while (i < dtKharidar.Rows.Count)
            {
                // A debtor row puts its amount in the debit column and 0 in credit, and adds the
                // amount to Temp. The same fixed account code 110301 is written to the code column
                // of every buyer row.
                if (dtKharidar.Rows[i]["Aval_Type_Kharidar"].ToString() == "بدهکار")
                {
                    DGKharidar.Rows.Add("", "110301", dtKharidar.Rows[i]["Name_TarafHesab"].ToString(), dtKharidar.Rows[i]["Aval_Mnd_Kharidar"].ToString(), "0", dtKharidar.Rows[i]["ID_tbl_TarafHesab"].ToString(), dtKharidar.Rows[i]["Code_TarafHesab"].ToString());
                    Temp = Temp + double.Parse(dtKharidar.Rows[i]["Aval_Mnd_Kharidar"].ToString());
                }
                // A creditor row mirrors this into the credit column and Temp1. A row whose side
                // is neither word is skipped and left out of both totals. With a debtor of 1000
                // and a creditor of 400, Temp ends at 1000 and Temp1 at 400.
                if (dtKharidar.Rows[i]["Aval_Type_Kharidar"].ToString() == "بستانکار")
                {
                    DGKharidar.Rows.Add("", "110301", dtKharidar.Rows[i]["Name_TarafHesab"].ToString(), "0", dtKharidar.Rows[i]["Aval_Mnd_Kharidar"].ToString(), dtKharidar.Rows[i]["ID_tbl_TarafHesab"].ToString(), dtKharidar.Rows[i]["Code_TarafHesab"].ToString());
                    Temp1 = Temp1 + double.Parse(dtKharidar.Rows[i]["Aval_Mnd_Kharidar"].ToString());
                }
                i++;
            }
            // Unlike the other tabs, both totals are always written, so an empty result shows 0
            // and 0. double.Parse follows the current culture when reading the amounts.
            txtJBed_Moshtary.Text = Temp.ToString();
            txtJBes_Moshtary.Text = Temp1.ToString();
        }
        #endregion

    }
}
