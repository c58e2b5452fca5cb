/*
 * Sets up the payment voucher form before the user sees it. The constructor stores the voucher ID,
 * the calling record's ID, the calling mode and the payment type code. Load then picks the payment
 * type, fills today's Persian dates and the lookup lists, and, when an invoice or instalment
 * opened the form, reads that record through Select_Factor or Select_Gest and hands it to
 * Load_Called_Page. A non-zero voucher ID loads the stored voucher. Permission and fiscal-year
 * checks come last and lock inputs through Change_Enable_tools, while the totals and IDs declared
 * here are shared with the save code.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using ClassLayer.Amaliyat_Maly_Class;
using ClassLayer.Amaliyat_Paye;

namespace EvlaLix.Amaliyat_Maly
{
    /// <summary>
    /// The payment voucher (برگه پرداخت), the paying side of frmDaryaft: the record classes and
    /// tables its pieces share, the constructor its callers use and the Load handler that sets the
    /// form up for a new voucher, a stored one or one called from a purchase invoice or instalment.
    /// </summary>
    public partial class frmPardakht
    {
        #region Fields
        /// <summary>
        /// ID of the record that opened the form: an invoice row or a tbl_G2 instalment, depending
        /// on Call_This_Page_For1. Select_Factor and Select_Gest filter on it, and the save code
        /// writes the new voucher ID back to that same record.
        /// </summary>
        private long ID_tbl_Called_This_Page = 0;
        /// <summary>
        /// Payment type code passed in by the caller, for example "Typ_PA_Bank". Load turns it into
        /// a cmbType_Pardakht index, and the save code compares the same strings to decide which
        /// part totals are re-summed and which table a payee journal line points at.
        /// </summary>
        private string Typ_PA_Str = "";
        /// <summary>
        /// One instance each for the journal voucher and its lines, reused for every row this form
        /// writes. A value set for one row stays on the object until it is overwritten, so every
        /// insert must assign all the fields it depends on.
        /// </summary>
        private ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class s1_class = new ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class();
        private ClassLayer.Amaliyat_Maly_Class.tbl_S2_Class s2_class = new ClassLayer.Amaliyat_Maly_Class.tbl_S2_Class();
        private ClassLayer.Amaliyat_Maly_Class.tbl_Files_S1_Class files_S1_class = new ClassLayer.Amaliyat_Maly_Class.tbl_Files_S1_Class();
        private ClassLayer.Amaliyat_Paye.tbl_Sarfasl_Class sarfasl_class = new ClassLayer.Amaliyat_Paye.tbl_Sarfasl_Class();
        private ClassLayer.Amaliyat_Maly_Class.tbl_PA_Class PA_class = new ClassLayer.Amaliyat_Maly_Class.tbl_PA_Class();
        private ClassLayer.Amaliyat_Maly_Class.tbl_PA_H_Class PA_H_class = new ClassLayer.Amaliyat_Maly_Class.tbl_PA_H_Class();
        private ClassLayer.Amaliyat_Maly_Class.tbl_PA_Sayer_Class pa_Sayer_class = new ClassLayer.Amaliyat_Maly_Class.tbl_PA_Sayer_Class();
        private ClassLayer.Amaliyat_Paye.tbl_Hesab_Class hesab_class = new ClassLayer.Amaliyat_Paye.tbl_Hesab_Class();
        /// <summary>
        /// Besides updating purchase invoices, this object runs Select_Factor's query for whichever
        /// invoice table is named, including the two sales-return tables.
        /// </summary>
        private ClassLayer.Factor.tbl_F_Kh factor_Kharid_class = new ClassLayer.Factor.tbl_F_Kh();
        private ClassLayer.Factor.tbl_FBB_Class factor_Bargasht_AZ_Forosh_class = new ClassLayer.Factor.tbl_FBB_Class();
        private ClassLayer.Factor.tbl_FFBB_KHed_Class BargashtAz_Forosh_Khedmat_class = new ClassLayer.Factor.tbl_FFBB_KHed_Class();
        private ClassLayer.Amaliyat_Maly_Class.tbl_G1_Class gest1_class = new ClassLayer.Amaliyat_Maly_Class.tbl_G1_Class();
        private ClassLayer.Amaliyat_Maly_Class.tbl_G2_Class gest2_class = new ClassLayer.Amaliyat_Maly_Class.tbl_G2_Class();
        private ClassLayer.Amaliyat_Paye.tbl_TarafHesab_Class Tarafhesab_class = new ClassLayer.Amaliyat_Paye.tbl_TarafHesab_Class();
        private ClassLayer.Amaliyat_Paye.tbl_Log_Class log_class = new ClassLayer.Amaliyat_Paye.tbl_Log_Class();
        /// <summary>
        /// Converts DateTime.Now into the Persian-calendar text used for the voucher date, the
        /// cash-box date, the creation stamp and every last-update stamp.
        /// </summary>
        private ClassLayer.ShamsiDate tarikh_shamsi = new ClassLayer.ShamsiDate();
        private DataTable dtSearch1 = new DataTable();
        private DataTable dtSandog = new DataTable();
        private DataTable dt_Old_P_CH = new DataTable();
        private DataTable dt_Old_Khrj_Ch = new DataTable();
        private DataTable dt_Old_Bardasht_Az_Hesab = new DataTable();
        private DataTable dt_Old_Sayer = new DataTable();
        private DataTable dt_Old_Update = new DataTable();
        private DataTable dtOld_files_S1 = new DataTable();
        /// <summary>
        /// First row of the calling invoice as returned by Select_Factor. Load reads the invoice
        /// number and the outstanding amount from it.
        /// </summary>
        private DataTable dt_Factor = new DataTable();
        /// <summary>
        /// First row of the calling instalment as returned by Select_Gest, carrying the loan code
        /// N_G and the instalment amount.
        /// </summary>
        private DataTable dt_Gest = new DataTable();
        private DataTable[] dt_Old_V_P_ch;
        private DataTable[] dt_Old_V_Khrj_Ch;
        private BindingList<string> Lists_cmbHesab_DGHavale = new BindingList<string>();
        /// <summary>
        /// Internal ID of the journal voucher (tbl_S1) tied to this payment. The save code draws it
        /// from a per-year sequence for a new voucher and writes it onto cheque sub-rows and onto
        /// every journal line.
        /// </summary>
        private long ID_tbl_S1_Str = 0;
        /// <summary>
        /// Outstanding amount of the calling invoice, read once at load. On save, this minus the
        /// voucher total becomes the new balance, e.g. 5,000 − 1,200 = 3,800.
        /// </summary>
        private double BAG_Factor = 0;
        /// <summary>
        /// Instalment amount from tbl_G2, read when the form is opened to pay a loan instalment.
        /// </summary>
        private double M_GT_G2 = 0;
        /// <summary>
        /// The five part totals: own cheques, endorsed cheques, cash box, bank withdrawals and
        /// other accounts. The save code adds them into J_PA, e.g. 300 + 200 + 400 + 100 + 0 =
        /// 1,000, so each must match its grid or text box at save time.
        /// </summary>
        private double J_PA_Chek = 0;
        private double J_Khrj_Ch = 0;
        private double J_Mablag_From_S = 0;
        private double J_PA_H = 0;
        private double J_PA_Sayer = 0;
        private double Tempp = 0;
        private string Error_From_Mablagh;
        private string Error_From_Karmozd;
        private string tbl_PA_Descript_KeyDown = "";
        private IContainer components = null;
        #endregion

        /// <summary>
        /// ID_tbl_PA2 = 0 opens an empty voucher. Any other value makes Load fetch that stored
        /// voucher. The two status strings start as "Not_Saved" and "Close_With_Update", and
        /// InitializeComponent runs after every field has been assigned.
        /// </summary>
        public frmPardakht(long ID_tbl_PA2, long ID_tbl_Called_This_Page2, string Call_This_Page_For2, string Typ_PA_Str1)
        {
            ID_tbl_PA1 = ID_tbl_PA2;
            ID_tbl_Called_This_Page = ID_tbl_Called_This_Page2;
            Call_This_Page_For1 = Call_This_Page_For2;
            Typ_PA_Str = Typ_PA_Str1;
            P_Ch_class = new tbl_P_Ch_Class();
            V_P_Ch_class = new tbl_V_P_Ch_Class();
            Khrj_Ch_class = new tbl_Khrj_Ch_Class();
            V_Khrj_Ch_class = new tbl_V_Khrj_Ch_Class();
            chek_class = new tbl_D_Ch_Class();
            daryaft_Chek_class = new tbl_Daryaft_Chek_Class();
            dtSearch = new DataTable();
            dt_Old_S = new DataTable();
            dt_Old_PA = new DataTable();
            Save_PardaKht_And_Sanad = "Not_Saved";
            Close_This_Page_Without_Update = "Close_With_Update";
            InitializeComponent();
        }

        /// <summary>
        /// var = false disables every input and action button and sets the status strings to
        /// "Is_Saved" and "Close_Without_Update". var = true enables them again and restores
        /// "Not_Saved" and "Close_With_Update". Load calls it with false when the save permission
        /// is missing or the fiscal year no longer accepts changes.
        /// </summary>
        private void Change_Enable_tools(bool var)
        {
            if (!var)
            {
                Save_PardaKht_And_Sanad = "Is_Saved";
                Close_This_Page_Without_Update = "Close_Without_Update";
            }
            else
            {
                Save_PardaKht_And_Sanad = "Not_Saved";
                Close_This_Page_Without_Update = "Close_With_Update";
            }
            cmbType_Pardakht.Enabled = var;
            cmbTaraf_Hesab.Enabled = var;
            txtDate_PA.Enabled = var;
            txtDesc_PA.Enabled = var;
            btnAdd_Pardakht_Chek.Enabled = var;
            DGChek.Enabled = var;
            btnAdd_Kharj_Check.Enabled = var;
            DgKhrj_Ch.Enabled = var;
            cmbSandog.Enabled = var;
            btnAdd_Sandog.Enabled = var;
            T_Mablag_From_S.Enabled = var;
            TN_R_S.Enabled = var;
            TDate_Pardakht_Be_Sandog.Enabled = var;
            btnAdd_Bardasht_Az_Hesab.Enabled = var;
            DGBardasht_Az_Hesab.Enabled = var;
            btnSarfasl.Enabled = var;
            btnSarfasl1.Enabled = var;
            dgS.Enabled = var;
            btnNew.Enabled = var;
            btnSave.Enabled = var;
            btnDel.Enabled = var;
        }

        /// <summary>
        /// A voucher called from an invoice or an instalment: the counterparty, the remaining
        /// amount and the description come from that record, and the header is locked.
        /// </summary>
        private void Load_Called_Page(DataTable dt, string Description)
        {
            // Only the first row of dt is read. An empty table throws here, and Load's catch block
            // shows the message.
            cmbTaraf_Hesab.Text = dt.Rows[0]["Name_TarafHesab"].ToString();
            txtID_tbl_TarafHesab.Text = dt.Rows[0]["ID_tbl_TarafHesab"].ToString();
            txtCode_TarafHesab.Text = dt.Rows[0]["Code_TarafHesab"].ToString();
            TUserName.Text = dt.Rows[0]["Username"].ToString();
            txtDesc_PA.Text = Description;
            cmbType_Pardakht.Enabled = false;
            cmbTaraf_Hesab.Enabled = false;
            chkUse_AvalD.Enabled = false;
            cmbID_tbl_PA.Enabled = false;
            btnNew.Enabled = false;
        }

        /// <summary>
        /// Table also forms the key column name: Table = "tbl_F_Kh" filters on ID_tbl_F_Kh. Number
        /// and Amount name the invoice-number and balance columns returned next to the party and
        /// user, and only rows of the current fiscal year match.
        /// </summary>
        private DataTable Select_Factor(string Table, string Number, string Amount)
        {
            return factor_Kharid_class.select(@"select tbl_TarafHesab.ID_tbl_TarafHesab,tbl_TarafHesab.Name_TarafHesab,tbl_TarafHesab.Code_TarafHesab,
                                               " + Table + "." + Number + "," + Table + "." + Amount + @",Dt_Up,Tm_Up,ID_tbl_Users_Up,tbl_Users.Username
                                               from " + Table + @"
                                               INNER JOIN tbl_TarafHesab ON " + Table + @".ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                               INNER JOIN tbl_Users ON " + Table + @".ID_tbl_Users=tbl_Users.ID_tbl_Users
                                               where ID_" + Table + "=" + ID_tbl_Called_This_Page.ToString() + " AND " + Table + ".ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
        }

        /// <summary>
        /// Looks the instalment up by ID_tbl_G2 and returns it with its loan header's N_G code, its
        /// M_GT_G2 amount, the party and the creating user, limited to the current fiscal year
        /// through tbl_G1.
        /// </summary>
        private DataTable Select_Gest()
        {
            return gest1_class.select(@"select tbl_TarafHesab.ID_tbl_TarafHesab,tbl_TarafHesab.Name_TarafHesab,tbl_TarafHesab.Code_TarafHesab,
                                       N_G,tbl_G1.ID_tbl_G1,tbl_G2.M_GT_G2,Dt_Up,Tm_Up,ID_tbl_Users_Up,tbl_Users.Username
                                       from tbl_G1
                                       INNER JOIN tbl_G2 ON tbl_G1.ID_tbl_G1=tbl_G2.ID_tbl_G1
                                       INNER JOIN tbl_TarafHesab ON tbl_G1.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                       INNER JOIN tbl_Users ON tbl_G1.ID_tbl_Users=tbl_Users.ID_tbl_Users
                                       where ID_tbl_G2=" + ID_tbl_Called_This_Page.ToString() + " AND tbl_G1.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
        }

        /// <summary>
        /// The steps run in a fixed order: defaults, lookup lists, the called record, the stored
        /// voucher, permissions, then fiscal-year state. Any return after the permission checks
        /// therefore leaves the voucher data already on screen.
        /// </summary>
        private void frmPardakht_Load(object sender, EventArgs e)
        {
            try
            {
                // The opening-balance option stays available only in the fiscal year whose ID is
                // 1, and the later checks may still disable it there.
                if (ClassLayer.GlobalVars.Global_ID_tbl_SalMaly != 1)
                    chkUse_AvalD.Enabled = false;
                TUserName.Text = ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["Username"].ToString();

                // Type code to combo index: TAN_Riy gives 3, Bank 4, Sandog 5, Sarfasl 6, and any
                // other code gives 0. The invoice branches below overwrite this with 1 or 0.
                if (Typ_PA_Str == "Typ_PA_TAN_Riy") cmbType_Pardakht.SelectedIndex = 3;
                else if (Typ_PA_Str == "Typ_PA_Bank") cmbType_Pardakht.SelectedIndex = 4;
                else if (Typ_PA_Str == "Typ_PA_Sandog") cmbType_Pardakht.SelectedIndex = 5;
                else if (Typ_PA_Str == "Typ_PA_Sarfasl") cmbType_Pardakht.SelectedIndex = 6;
                else cmbType_Pardakht.SelectedIndex = 0;

                // Both date boxes start at today's Persian date.
                txtDate_PA.Text = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                TDate_Pardakht_Be_Sandog.Text = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                // TDate_Create holds the date and the time joined by "_", the format the save code
                // splits apart again.
                TDate_Create.Text = tarikh_shamsi.miladi_to_shamsi(DateTime.Now) + "_" + DateTime.Now.ToString("HH:mm:ss");
                // The cash-box and bank-account lists are filled before a called record or a
                // stored voucher is loaded into the form.
                Load_cmb_Sandog();
                Load_cmbHesab_DGBardasht_Az_Hesab();

                if (Call_This_Page_For1 == "Called_For_Pardakht_Factor_Kharid")
                {
                    cmbType_Pardakht.SelectedIndex = 1;
                    dt_Factor = Select_Factor("tbl_F_Kh", "N_F_Kh", "BAG_F_Kh");
                    // The balance text is parsed with double.Parse. A missing invoice row makes
                    // Rows[0] throw, and the catch block reports it.
                    BAG_Factor = double.Parse(dt_Factor.Rows[0]["BAG_F_Kh"].ToString());
                    Load_Called_Page(dt_Factor, " برگه پرداخت بابت فاکتور خرید به شماره " + dt_Factor.Rows[0]["N_F_Kh"].ToString());
                }
                else if (Call_This_Page_For1 == "Called_For_Pardakht_Factor_Bargasht_Az_Forosh")
                {
                    cmbType_Pardakht.SelectedIndex = 0;
                    dt_Factor = Select_Factor("tbl_FBB", "N_FBB", "BG_FBB");
                    BAG_Factor = double.Parse(dt_Factor.Rows[0]["BG_FBB"].ToString());
                    Load_Called_Page(dt_Factor, " برگه پرداخت بابت فاکتور برگشت از فروش به شماره " + dt_Factor.Rows[0]["N_FBB"].ToString());
                }
                else if (Call_This_Page_For1 == "Called_For_Pardakht_Factor_BargashtAz_Forosh_Khedmat")
                {
                    cmbType_Pardakht.SelectedIndex = 0;
                    dt_Factor = Select_Factor("tbl_FFB_KHed", "N_FFB_KHed", "BG_FFB_KHed");
                    BAG_Factor = double.Parse(dt_Factor.Rows[0]["BG_FFB_KHed"].ToString());
                    Load_Called_Page(dt_Factor, " برگه پرداخت بابت فاکتور برگشت از فروش خدمت به شماره " + dt_Factor.Rows[0]["N_FFB_KHed"].ToString());
                }
                else if (Call_This_Page_For1 == "Called_For_Pardakht_Vam_For_Factor_Kharid" || Call_This_Page_For1 == "Called_For_Pardakht_Vam_For_Factor_Bargasht_AZ_Forosh")
                {
                    // A loan for a purchase invoice selects index 1 and a loan for a sales return
                    // index 0, the same indices the direct invoice calls use.
                    cmbType_Pardakht.SelectedIndex = Call_This_Page_For1 == "Called_For_Pardakht_Vam_For_Factor_Kharid" ? 1 : 0;
                    dt_Gest = Select_Gest();
                    M_GT_G2 = double.Parse(dt_Gest.Rows[0]["M_GT_G2"].ToString());
                    Load_Called_Page(dt_Gest, (Call_This_Page_For1 == "Called_For_Pardakht_Vam_For_Factor_Kharid"
                        ? " برگه پرداخت بابت وام مربوط به فاکتور خرید با کد تقسیط "
                        : " برگه پرداخت بابت وام مربوط به فاکتور برگشت از فروش با کد تقسیط ") + dt_Gest.Rows[0]["N_G"].ToString());
                }

                // A stored voucher locks its number, type, party and opening-balance option,
                // enables delete and view, and only then is filled by Load_Information.
                if (ID_tbl_PA1 != 0)
                {
                    cmbID_tbl_PA.Text = ID_tbl_PA1.ToString();
                    cmbID_tbl_PA.Enabled = false;
                    chkUse_AvalD.Enabled = false;
                    cmbType_Pardakht.Enabled = false;
                    cmbTaraf_Hesab.Enabled = false;
                    btnDel.Enabled = true;
                    btnView.Enabled = true;
                    Load_Information();
                }

                // GetUserPermission returns null when the user lacks the named permission. Without
                // save and edit rights the whole form is locked. Missing delete or print rights
                // disable only their own control.
                DataRow dtr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmPardakht_Save_Edit");
                if (dtr == null)
                {
                    LState.Text = "کاربر مجوز دسترسی ثبت و ویرایش برگه پرداخت را ندارد.";
                    Change_Enable_tools(false);
                }
                dtr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmPardakht_Del");
                if (dtr == null) btnDel.Enabled = false;
                dtr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmPardakht_Print");
                if (dtr == null) mnuPrint.Enabled = false;

                // Once the year has an opening journal voucher, the opening-balance option can no
                // longer be toggled.
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Eftetahye')", "frmPardakht");
                if (dtSearch.Rows.Count > 0) chkUse_AvalD.Enabled = false;
                // When the loaded voucher itself uses opening-balance papers, everything except
                // the cheque grid and Save is locked, and the method returns before the closing
                // checks run.
                if (dtSearch.Rows.Count > 0 && chkUse_AvalD.Checked)
                {
                    Change_Enable_tools(false);
                    DGChek.Enabled = true;
                    btnSave.Enabled = true;
                    Save_PardaKht_And_Sanad = "Not_Saved";
                    // Close_This_Page_Without_Update is left empty here, which is neither of the
                    // two values Change_Enable_tools sets.
                    Close_This_Page_Without_Update = "";
                    LState.Text = "سند افتتاحیه صادر شده و برگه پرداخت جاری در سند افتتاحیه وجود دارد."; return;
                }
                // A closing journal voucher for the year locks the form, and so does a
                // profit-and-loss closing in the next check. Each check returns at its first
                // match.
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmPardakht");
                if (dtSearch.Rows.Count > 0)
                {
                    Change_Enable_tools(false);
                    LState.Text = "سال مالی بسته شده است."; return;
                }
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmPardakht");
                if (dtSearch.Rows.Count > 0)
                {
                    Change_Enable_tools(false);
                    LState.Text = "عملیات بستن حساب های سود و زیانی صورت گرفته است."; return;
                }
            }
            catch (Exception ex)
            {
                // Any failure during load, such as a missing called record, ends here with the
                // message shown. The form stays open with whatever had been filled so far.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
