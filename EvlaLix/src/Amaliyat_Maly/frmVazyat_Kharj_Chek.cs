/*
 * Records a new status for a paid-out cheque, either spent to a counterparty or returned, and
 * posts a two-line accounting voucher when the status changes. The constructor only stores the
 * caller's IDs, dates and account codes. Load looks up the receiver and the cheque, and when an
 * existing record is being edited it fills the history grid and selects the radio button for the
 * latest status. Save checks the inputs, then inserts or updates a status row and calls Sabt_Sanad
 * through the *_Taransaction calls, finishing with a commit or rollback on the shared
 * DataAccessLayer.objTrans. The Close_This_Page_Without_Update flag lets the error and delete
 * paths skip the closing check.
 */
using System;
using System.Windows.Forms;
using System.Data;
using ClassLayer;
using DataLayer;
using FarsiMessageBox;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmVazyat_Kharj_Chek : Form
    {
        #region DECLARE VARIABLE
        /// <summary>
        /// Selects the form's mode. When it is 0, Load picks the "spent" status and disables the
        /// posting date. Any other value loads the status history and turns on the posting-date
        /// check in Chek_Values_To_Save.
        /// </summary>
        private long ID_tbl_Khrj_Ch1 = 0;
        /// <summary>
        /// Key into tbl_Daryaft_Chek, used by Load to read the cheque's maturity date, number and
        /// amount.
        /// </summary>
        private long ID_tbl_Daryaft_Chek = 0;
        /// <summary>
        /// Payment slip ID. When it is greater than 0, Load snapshots the slip's update stamp,
        /// Chek_Values_To_Save compares against that snapshot, and btnSave_Click writes a new
        /// stamp.
        /// </summary>
        private long ID_tbl_PA = 0;
        /// <summary>
        /// ID of the receiver inside whichever table Type_PA1 and Type_Tafsir_In_Sayer1 select.
        /// Sabt_Sanad also uses it as the self-account ID on the credit line.
        /// </summary>
        private long ID_tbl_TarafHesab1 = 0;
        /// <summary>
        /// Chooses the receiver's table family. "Typ_PA_Sarfasl" uses the subtype switch,
        /// "Typ_PA_TAN_Riy" reads tbl_Tankhah, and any other value reads tbl_TarafHesab.
        /// </summary>
        private string Type_PA1 = "";
        /// <summary>
        /// Subtype used only when Type_PA1 is "Typ_PA_Sarfasl". It names the table to query in
        /// Load, and Sabt_Sanad stores it as the credit line's table name when a tafsil code is
        /// present.
        /// </summary>
        private string Type_Tafsir_In_Sayer1 = "";
        /// <summary>
        /// User written on each status row. It is also used to find the newly inserted row, because
        /// that lookup filters by user.
        /// </summary>
        private int ID_tbl_Users = 0;
        public int ID_tbl_D_Ch;
        #endregion

        #region CLASS OBJECT
        /// <summary>
        /// Data-access helpers reused across methods. Their underscore-prefixed properties keep
        /// whatever was last assigned, so a value set for one call is still there for the next call
        /// on the same object.
        /// </summary>
        private ClassLayer.Amaliyat_Maly_Class.tbl_Khrj_Ch_Class Khrj_Ch_class = new ClassLayer.Amaliyat_Maly_Class.tbl_Khrj_Ch_Class();
        private ClassLayer.Amaliyat_Maly_Class.tbl_V_Khrj_Ch_Class V_Khrj_Ch_class = new ClassLayer.Amaliyat_Maly_Class.tbl_V_Khrj_Ch_Class();
        private ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class s1_class = new ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class();
        private ClassLayer.Amaliyat_Maly_Class.tbl_S2_Class s2_class = new ClassLayer.Amaliyat_Maly_Class.tbl_S2_Class();
        private ClassLayer.Amaliyat_Paye.tbl_Log_Class log_class = new ClassLayer.Amaliyat_Paye.tbl_Log_Class();
        /// <summary>
        /// Shamsi date helper used for date conversion, validation, fiscal-year range checks and
        /// comparing update stamps.
        /// </summary>
        private ClassLayer.ShamsiDate tarikh_shamsi = new ClassLayer.ShamsiDate();
        #endregion

        #region TABLES
        /// <summary>
        /// Holds the tbl_Khrj_Ch row found in Load. Its first row's ID_tbl_Khrj_Ch links every
        /// status insert and history query in btnSave_Click.
        /// </summary>
        private DataTable dtPardakht_Chek = new DataTable();
        /// <summary>
        /// Status history ordered by ascending ID_tbl_V_Khrj_Ch, so the last row is the current
        /// status. FormClosing refuses to close while this table has no rows and the record is
        /// being edited.
        /// </summary>
        private DataTable dtOld_V_Khrj_Ch = new DataTable();
        private DataTable dtBlank_Check = new DataTable();
        /// <summary>
        /// Scratch table shared by every method. Each query overwrites it, so a value read from it
        /// must be used before the next query runs.
        /// </summary>
        private DataTable dtSearch = new DataTable();
        /// <summary>
        /// Snapshot of the payment slip's Dt_Up, Tm_Up and ID_tbl_Users_Up, taken at load.
        /// Chek_AllReady_Updated compares the live row against it.
        /// </summary>
        private DataTable dt_Old_PA_Updated = new DataTable();
        #endregion

        /// <summary>
        /// Set in btnSave_Click to the ID_tbl_V_Khrj_Ch of the status row just inserted. Sabt_Sanad
        /// uses it as the voucher lines' source ID and as the row to receive the voucher link.
        /// </summary>
        private long Last_ID_tbl_Khrj_Ch = 0;

        /// <summary>
        /// Internal key of the chosen status, either "rdoKhrj_Shode" or "rdoBargashti". Save
        /// compares it with the latest history row to decide between insert and update, and an
        /// empty value blocks saving.
        /// </summary>
        private string rdoEnglish_Chek_Text = "";
        /// <summary>
        /// Display text of the chosen status, stored on the status row next to the key.
        /// </summary>
        private string rdoPersian_Chek_Text = "";

        /// <summary>
        /// Any value other than "Close_Without_Update" makes FormClosing run its history check.
        /// Error and delete paths set "Close_Without_Update" so the form can close without that
        /// check.
        /// </summary>
        private string Close_This_Page_Without_Update = "Close_With_Update";

        /// <summary>
        /// Together with an existing opening voucher, this turns on the status panel and buttons in
        /// Load.
        /// </summary>
        private bool chkUse_AvalD = false;
        /// <summary>
        /// Payment date passed in by the caller. It is shown read-only, and the maturity date is
        /// validated against it.
        /// </summary>
        private string Date_PA_Str = "";
        /// <summary>
        /// Code_Moein, ID_Moein, Code_Tafsil and Name_Tafsil describe the counterparty account that
        /// receives the credit line of the voucher.
        /// </summary>
        private string Code_Moein = "";
        private long ID_Moein = 0;
        private string Code_Tafsil = "";
        private string Name_Tafsil = "";


        #region NEW FORM

        /// <summary>
        /// Stores every argument before InitializeComponent and does no database work. The lookups
        /// run later in the Load handler.
        /// </summary>
        public frmVazyat_Kharj_Chek(long ID_tbl_Khrj_Ch2, long ID_tbl_Daryaft_Chek1, long ID_tbl_PA1, long ID_tbl_TarafHesab2, string Type_PA2, string Type_Tafsir_In_Sayer2,
                                    string Date_PA_Str1, int ID_tbl_Users1, bool chkUse_AvalD1, string Code_Moein1, long ID_Moein1, string Code_Tafsil1, string Name_Tafsil1)
        {
            ID_tbl_Khrj_Ch1 = ID_tbl_Khrj_Ch2;
            ID_tbl_Daryaft_Chek = ID_tbl_Daryaft_Chek1;
            ID_tbl_PA = ID_tbl_PA1;
            ID_tbl_TarafHesab1 = ID_tbl_TarafHesab2;
            Type_PA1 = Type_PA2;
            Type_Tafsir_In_Sayer1 = Type_Tafsir_In_Sayer2;
            Date_PA_Str = Date_PA_Str1;
            ID_tbl_Users = ID_tbl_Users1;
            chkUse_AvalD = chkUse_AvalD1;
            Code_Moein = Code_Moein1;
            ID_Moein = ID_Moein1;
            Code_Tafsil = Code_Tafsil1;
            Name_Tafsil = Name_Tafsil1;
            InitializeComponent();
        }

        #endregion

        #region frmVazyat_Kharj_Chek_Load

        /// <summary>
        /// Fills the header fields from the database and prepares the form for either a new status
        /// or an edit. Every failure is caught, shown in a message box and sets the bypass flag,
        /// but the catch does not close the form.
        /// </summary>
        private void frmVazyat_Kharj_Chek_Load(object sender, EventArgs e)
        {
            try
            {
                // Each branch of the switch aliases its own columns to Name_TarafHesab,
                // Code_TarafHesab and ID_tbl_TarafHesab. This lets the shared code after the
                // if/else read any receiver type the same way.
                if (Type_PA1 == "Typ_PA_Sarfasl")
                {
                    switch (Type_Tafsir_In_Sayer1)
                    {
                        case "tbl_Sarfasl":
                            // The case for a chart-of-accounts receiver. The following cases
                            // repeat the same pattern for other tables.
                            dtSearch = Khrj_Ch_class.select("select Code_Hesab_Sarfasl as Code_TarafHesab,ID_tbl_Sarfasl as ID_tbl_TarafHesab,Name_Hesab_Sarfasl as Name_TarafHesab\r\n" +
                                                      "from tbl_Sarfasl \r\n" +
                                                      "where ID_tbl_Sarfasl=" + ID_tbl_TarafHesab1);
                            // An unknown receiver ID stops the form. Setting the flag before Close
                            // matters, because otherwise FormClosing could cancel the close.
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".دریافت کننده(حساب سرفصل) انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                this.Close_This_Page_Without_Update = "Close_Without_Update";
                                this.Close();
                                return;
                            }
                            break;
                        case "tbl_Sandog":
                            dtSearch = Khrj_Ch_class.select("select Code_Hesab_Sarfasl_Tafsil_Sandog as Code_TarafHesab,ID_tbl_Sandog as ID_tbl_TarafHesab,Name_Sandog as Name_TarafHesab\r\n" +
                                                      "from tbl_Sandog \r\n" +
                                                      "where ID_tbl_Sandog=" + ID_tbl_TarafHesab1);
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".دریافت کننده(صندوق) انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                this.Close_This_Page_Without_Update = "Close_Without_Update";
                                this.Close();
                                return;
                            }
                            break;
                        case "tbl_Hesab":
                            dtSearch = Khrj_Ch_class.select("select Code_Hesab_Sarfasl_Tafsil_Hesab as Code_TarafHesab,ID_tbl_Hesab as ID_tbl_TarafHesab,Number_Hesab as Name_TarafHesab\r\n" +
                                                      "from tbl_Hesab \r\n" +
                                                      "where ID_tbl_Hesab=" + ID_tbl_TarafHesab1);
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".دریافت کننده(حساب بانکی) انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                this.Close_This_Page_Without_Update = "Close_Without_Update";
                                this.Close();
                                return;
                            }
                            break;
                        case "tbl_SA":
                            dtSearch = Khrj_Ch_class.select("select N_Taraf_SA as Name_TarafHesab,Code_Hesab_Sarfasl_Tafsil_SA as Code_TarafHesab,ID_tbl_SA as ID_tbl_TarafHesab from tbl_SA where ID_tbl_SA=" + ID_tbl_TarafHesab1);
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".دریافت کننده(حساب صاحبان سرمایه) انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                this.Close_This_Page_Without_Update = "Close_Without_Update";
                                this.Close();
                                return;
                            }
                            break;
                        case "tbl_Tankhah":
                            // Petty-cash holders have no name column of their own, so the name
                            // comes from tbl_TarafHesab through the join on ID_tbl_TarafHesab.
                            dtSearch = Khrj_Ch_class.select("select tbl_Tankhah.Code_Hesab_Sarfasl_Tafsil_Tankhah as Code_TarafHesab,\r\n" +
                                                      "tbl_Tankhah.ID_tbl_Tankhah as ID_tbl_TarafHesab,\r\n" +
                                                      "tbl_TarafHesab.Name_TarafHesab\r\n" +
                                                      "from tbl_Tankhah \r\n" +
                                                      "INNER JOIN tbl_TarafHesab ON tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab \r\n" +
                                                      "where ID_tbl_Tankhah=" + ID_tbl_TarafHesab1);
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".دریافت کننده(تنخواه گردان ریالی) انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                this.Close_This_Page_Without_Update = "Close_Without_Update";
                                this.Close();
                                return;
                            }
                            break;
                        case "tbl_TarafHesab":
                            dtSearch = Khrj_Ch_class.select("select Name_TarafHesab,Code_TarafHesab,ID_tbl_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + ID_tbl_TarafHesab1);
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".دریافت کننده(طرفحساب) انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                this.Close_This_Page_Without_Update = "Close_Without_Update";
                                this.Close();
                                return;
                            }
                            break;
                        case "tbl_Anbar":
                            dtSearch = Khrj_Ch_class.select("select Name_Anbar as Name_TarafHesab,Code_Anbar as Code_TarafHesab,ID_tbl_Anbar as ID_tbl_TarafHesab from tbl_Anbar where ID_tbl_Anbar=" + ID_tbl_TarafHesab1);
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".دریافت کننده(انبار) انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                this.Close_This_Page_Without_Update = "Close_Without_Update";
                                this.Close();
                                return;
                            }
                            break;
                        case "tbl_Tld_Prj":
                            dtSearch = Khrj_Ch_class.select("select Name_Tld_Prj as Name_TarafHesab,Code_Tld_Prj as Code_TarafHesab,ID_tbl_Tld_Prj as ID_tbl_TarafHesab from tbl_Tld_Prj where ID_tbl_Tld_Prj=" + ID_tbl_TarafHesab1);
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".دریافت کننده(پروژه ارسال به تولید) انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                this.Close_This_Page_Without_Update = "Close_Without_Update";
                                this.Close();
                                return;
                            }
                            break;
                    }
                }
                else if (Type_PA1 == "Typ_PA_TAN_Riy")
                {
                    // Same join as the tbl_Tankhah case above, but this branch has no empty-result
                    // check. An empty result throws at the next Rows[0] read and lands in the
                    // catch.
                    dtSearch = Khrj_Ch_class.select("select tbl_Tankhah.Code_Hesab_Sarfasl_Tafsil_Tankhah as Code_TarafHesab,\r\n" +
                                              "tbl_Tankhah.ID_tbl_Tankhah as ID_tbl_TarafHesab,tbl_TarafHesab.Name_TarafHesab\r\n" +
                                              "from tbl_Tankhah \r\n" +
                                              "INNER JOIN tbl_TarafHesab ON tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab \r\n" +
                                              "where ID_tbl_Tankhah=" + ID_tbl_TarafHesab1);
                }
                else
                {
                    dtSearch = Khrj_Ch_class.select("select Name_TarafHesab,Code_TarafHesab,ID_tbl_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + ID_tbl_TarafHesab1);
                }
                // Reads the first row of whichever query ran. The ID goes into the hidden
                // T_ID_tbl_TarafHesab box.
                cmbTaraf_Hesab.Text = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                TCode_TarafHesab.Text = dtSearch.Rows[0]["Code_TarafHesab"].ToString();
                T_ID_tbl_TarafHesab.Text = dtSearch.Rows[0]["ID_tbl_TarafHesab"].ToString();

                // Takes the slip's update stamp only when a slip exists. Chek_AllReady_Updated is
                // only reached under the same condition, so the snapshot is always present when it
                // is compared.
                if (ID_tbl_PA > 0)
                    dt_Old_PA_Updated = Khrj_Ch_class.select("select Dt_Up,Tm_Up,ID_tbl_Users_Up from tbl_PA where ID_tbl_PA=" + ID_tbl_PA + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);

                // Maturity date, number and amount are looked up with ID_tbl_Daryaft_Chek as the
                // tbl_Daryaft_Chek key. The tbl_Khrj_Ch lookup below filters on ID_tbl_Khrj_Ch1.
                dtSearch = Khrj_Ch_class.select("select Dt_S_Chek,Shomare_Chek,Mablagh_Chek from tbl_Daryaft_Chek where ID_tbl_Daryaft_Chek=" + ID_tbl_Daryaft_Chek);
                // Row 0 must exist here. If the cheque ID matches nothing, the index throws and
                // the catch reports it.
                TDate_Saresid_Chek.Text = dtSearch.Rows[0]["Dt_S_Chek"].ToString();
                TDate_Pardakht_Chek.Text = Date_PA_Str;
                TN_Chek.Text = dtSearch.Rows[0]["Shomare_Chek"].ToString();
                // Assigning the amount fires TMablagh_Chek_TextChanged, which reformats it with
                // thousands separators.
                TMablagh_Chek.Text = dtSearch.Rows[0]["Mablagh_Chek"].ToString();

                #region IF(ID_tbl_Khrj_Ch1 == 0)

                if (ID_tbl_Khrj_Ch1 == 0)
                {
                    // Checking the button fires its handler, and the direct call after it sets the
                    // status pair even if no event is raised. The posting date is disabled because
                    // Chek_Values_To_Save only checks it when editing.
                    rdoKhrj_Shode.Checked = true;
                    rdoKhrj_Shode_CheckedChanged(null, null);
                    txtDate_Sabt_Sanad.Enabled = false;
                }

                #endregion
                #region IF(ID_tbl_Khrj_Ch1 != 0)

                else if (ID_tbl_Khrj_Ch1 != 0)
                {
                    // Editing mode, so the user must supply the date on which the voucher will be
                    // posted.
                    txtDate_Sabt_Sanad.Enabled = true;

                    #region SELECT DATA

                    // The value of ID_tbl_Khrj_Ch1 is compared with the ID_tbl_Daryaft_Chek
                    // column, limited to the current fiscal year. Row 0's ID_tbl_Khrj_Ch then
                    // drives the history query below.
                    dtPardakht_Chek = Khrj_Ch_class.select("select ID_tbl_Khrj_Ch FROM tbl_Khrj_Ch where ID_tbl_Daryaft_Chek=" + ID_tbl_Khrj_Ch1 + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);

                    // Inner joins to tbl_Sarfasl and tbl_Users drop any status row whose account
                    // code or user is missing. Ascending order makes the last row the current
                    // status.
                    dtOld_V_Khrj_Ch = Khrj_Ch_class.select("select tbl_V_Khrj_Ch.*,\r\n" +
                                                        "tbl_Sarfasl.Name_Hesab_Sarfasl,tbl_Users.Username\r\n" +
                                                        "FROM  tbl_Khrj_Ch \r\n" +
                                                        "INNER JOIN tbl_V_Khrj_Ch ON tbl_Khrj_Ch.ID_tbl_Khrj_Ch = tbl_V_Khrj_Ch.ID_tbl_Khrj_Ch \r\n" +
                                                        "INNER JOIN tbl_Sarfasl ON tbl_V_Khrj_Ch.Code_Hesab_Sarfasl_Tafsil_V_Khrj_Ch = tbl_Sarfasl.Code_Hesab_Sarfasl \r\n" +
                                                        "INNER JOIN tbl_Users ON tbl_V_Khrj_Ch.ID_tbl_Users = tbl_Users.ID_tbl_Users  \r\n" +
                                                        "where tbl_V_Khrj_Ch.ID_tbl_Khrj_Ch=" + dtPardakht_Chek.Rows[0]["ID_tbl_Khrj_Ch"].ToString() + " order by ID_tbl_V_Khrj_Ch asc");

                    #endregion

                    for (int i = 0; i < dtOld_V_Khrj_Ch.Rows.Count; i++)
                    {
                        // Adds a placeholder row with the delete icon in the image column, then
                        // fills the cells by column name. The name and code columns are left
                        // blank.
                        this.DGSabege_Chek.Rows.Add("", "", "", "", "", "", "", pictureDel.Image, "");
                        DGSabege_Chek["Name_Hesab_Sarfasl", i].Value = "";
                        DGSabege_Chek["Code_Hesab_Sarfasl", i].Value = "";
                        DGSabege_Chek["Dat_V_Khrj_Ch", i].Value = dtOld_V_Khrj_Ch.Rows[i]["Dat_V_Khrj_Ch"].ToString();
                        DGSabege_Chek["Tim_V_Khrj_Ch", i].Value = dtOld_V_Khrj_Ch.Rows[i]["Tim_V_Khrj_Ch"].ToString();
                        DGSabege_Chek["rdoPersian_V_Khrj_Ch", i].Value = dtOld_V_Khrj_Ch.Rows[i]["rdoPersian_V_Khrj_Ch"].ToString();
                        DGSabege_Chek["Username", i].Value = dtOld_V_Khrj_Ch.Rows[i]["Username"].ToString();
                        DGSabege_Chek["ID_tbl_V_Khrj_Ch", i].Value = dtOld_V_Khrj_Ch.Rows[i]["ID_tbl_V_Khrj_Ch"].ToString();
                        // Trans_Frm_Old is kept as text. The delete handler turns it back into a
                        // bool to block removing rows carried over from last year.
                        DGSabege_Chek["Trans_Frm_Old", i].Value = dtOld_V_Khrj_Ch.Rows[i]["Trans_Frm_Old"].ToString();
                        // Holds the linked voucher ID. Deletion reads this cell to remove the
                        // voucher's lines, files and header.
                        DGSabege_Chek["ID_tbl_S1", i].Value = dtOld_V_Khrj_Ch.Rows[i]["ID_tbl_S1"].ToString();
                    }

                    // Copies the latest status into the pair that Save compares with. Setting the
                    // matching radio button below also fires its handler.
                    rdoEnglish_Chek_Text = dtOld_V_Khrj_Ch.Rows[dtOld_V_Khrj_Ch.Rows.Count - 1]["rdoEnglish_V_Khrj_Ch"].ToString();
                    rdoPersian_Chek_Text = dtOld_V_Khrj_Ch.Rows[dtOld_V_Khrj_Ch.Rows.Count - 1]["rdoPersian_V_Khrj_Ch"].ToString();
                    switch (rdoEnglish_Chek_Text)
                    {
                        case "rdoKhrj_Shode":
                            rdoKhrj_Shode.Checked = true;
                            break;
                        case "rdoBargashti":
                            rdoBargashti.Checked = true;
                            break;
                    }

                    // Checks whether an opening voucher (Type_ES1 'Eftetahye') exists for the
                    // current fiscal year. The status panel and both buttons are enabled only when
                    // one exists and chkUse_AvalD is true.
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Eftetahye')", "frmPardakht_Chek");
                    if (dtSearch.Rows.Count > 0 && chkUse_AvalD)
                    {
                        groupPanel1.Enabled = true;
                        btnSave.Enabled = true;
                        btnBack.Enabled = true;
                    }
                }

                #endregion
            }
            catch (Exception Error_)
            {
                this.Close_This_Page_Without_Update = "Close_Without_Update";
                FarsiMessageBox.MsgBox.ShowMessage(0, Error_.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        #endregion

        #region Chek_AllReady_Updated

        /// <summary>
        /// Optimistic concurrency check on the payment slip. Returns true when the slip has no
        /// recorded editor, or when its editor, date and time all match the snapshot taken at load.
        /// Any difference shows the same warning and returns false.
        /// </summary>
        private bool Chek_AllReady_Updated()
        {
            try
            {
                // Re-reads the live stamp. Row 0 must exist, otherwise the index throws and the
                // catch returns false.
                dtSearch = Khrj_Ch_class.select("select Dt_Up,Tm_Up,ID_tbl_Users_Up from tbl_PA where ID_tbl_PA=" + ID_tbl_PA + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                // An editor of "" or "0" means the slip has never been stamped, so the date and
                // time checks are skipped.
                if (dtSearch.Rows[0]["ID_tbl_Users_Up"].ToString() == "" || dtSearch.Rows[0]["ID_tbl_Users_Up"].ToString() == "0") return true;
                if (dtSearch.Rows[0]["ID_tbl_Users_Up"].ToString() != dt_Old_PA_Updated.Rows[0]["ID_tbl_Users_Up"].ToString())
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".برگه پرداخت توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                if (!tarikh_shamsi.Check_Date_IS_Equal_Or_No(dtSearch.Rows[0]["Dt_Up"].ToString(), dt_Old_PA_Updated.Rows[0]["Dt_Up"].ToString()))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".برگه پرداخت توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                if (!tarikh_shamsi.Check_Time(dtSearch.Rows[0]["Tm_Up"].ToString(), dt_Old_PA_Updated.Rows[0]["Tm_Up"].ToString()))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".برگه پرداخت توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                return true;
            }
            catch (Exception Error_)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, Error_.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }

        #endregion

        #region Chek_Values_To_Save
        /// <summary>
        /// Runs the save checks in order and stops at the first failure. The order is maturity date
        /// against payment date, a chosen status, the concurrency check, and then, for edits, a
        /// valid posting date within the fiscal year. A concurrency failure also closes the form.
        /// </summary>
        private bool Chek_Values_To_Save()
        {
            try
            {
                // Passes when the maturity date is not lower than Date_PA_Str. For example, a
                // maturity of 1402/05/10 against a payment date of 1402/05/01 passes.
                if (!tarikh_shamsi.Check_Date_IS_Lower_Or_No(TDate_Saresid_Chek.Text, Date_PA_Str))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".تاریخ سررسید چک نباید از تاریخ پرداخت مربوط به رسید پرداخت کوچکتر باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    TDate_Pardakht_Chek.Focus();
                    TDate_Pardakht_Chek.SelectAll();
                    return false;
                }
                if (rdoEnglish_Chek_Text == "")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".وضعیتی باید برای چک انتخاب شود", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // The short-circuit runs the concurrency check only when a slip exists. A conflict
                // closes the form with the bypass flag so the user starts again from fresh data.
                if (ID_tbl_PA > 0 && !Chek_AllReady_Updated())
                {
                    Close_This_Page_Without_Update = "Close_Without_Update";
                    this.Close();
                    return false;
                }
                if (ID_tbl_Khrj_Ch1 != 0)
                {
                    // Validates the posting date first for format and then for the fiscal-year
                    // range. It is only checked when editing, because new records have it
                    // disabled.
                    if (!tarikh_shamsi.Check_Date(txtDate_Sabt_Sanad.Text))
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".تاریخ تغییر وضعت جهت ثبت سند، وارد شده نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        txtDate_Sabt_Sanad.Focus();
                        txtDate_Sabt_Sanad.SelectAll();
                        return false;
                    }
                    if (!tarikh_shamsi.Check_Date_With_SalMaly(txtDate_Sabt_Sanad.Text))
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, "!تاریخ تغییر وضعت جهت ثبت سند، در محدوده تاریخ سال مالی سیستم نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        txtDate_Sabt_Sanad.Focus();
                        txtDate_Sabt_Sanad.SelectAll();
                        return false;
                    }
                }
                return true;
            }
            catch (Exception Error_)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, Error_.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }
        #endregion
        #region btnSave_Click
        /// <summary>
        /// Saves the chosen status and, when it differs from the latest history row, posts a
        /// voucher for the change. All writes go through the *_Taransaction calls and are committed
        /// once at the end. Any thrown exception rolls them back, and the connection is closed in
        /// every case.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                #region Chek_Values_To_Save
                if (!this.Chek_Values_To_Save()) return;
                #endregion
                #region PA ID > 0

                // Stamps the slip with the current Shamsi date and time inside the transaction.
                // The next concurrency check from another form will then see this edit.
                if (ID_tbl_PA > 0)
                {
                    ClassLayer.Amaliyat_Maly_Class.tbl_PA_Class PA_class = new ClassLayer.Amaliyat_Maly_Class.tbl_PA_Class();
                    PA_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                    PA_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                    PA_class._ID_tbl_PA = ID_tbl_PA;
                    if (!PA_class.Update_LastUp_Taransaction()) throw new Exception();
                }

                #endregion
                #region dtOld_V_Khrj_Ch === rdoEnglish_Chek_Text

                // Reads the last history row. If its status key differs from the chosen one, a new
                // status row and a voucher are added. If it is the same, only that row's timestamp
                // and user are refreshed.
                if (dtOld_V_Khrj_Ch.Rows[dtOld_V_Khrj_Ch.Rows.Count - 1]["rdoEnglish_V_Khrj_Ch"].ToString() != rdoEnglish_Chek_Text)
                {
                    #region V_Khrj_Ch

                    V_Khrj_Ch_class._ID_tbl_Khrj_Ch = long.Parse(dtPardakht_Chek.Rows[0]["ID_tbl_Khrj_Ch"].ToString());
                    // The status row is written with fixed account codes, and the moein code is
                    // the first six digits of the tafsil code.
                    V_Khrj_Ch_class._Code_Hesab_Sarfasl_Tafsil_V_Khrj_Ch = "110302001";
                    V_Khrj_Ch_class._Code_Hesab_Sarfasl_Moein_V_Khrj_Ch = "110302";
                    V_Khrj_Ch_class._Dat_V_Khrj_Ch = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                    V_Khrj_Ch_class._Tim_V_Khrj_Ch = DateTime.Now.ToString("HH:mm:ss");
                    V_Khrj_Ch_class._rdoEnglish_V_Khrj_Ch = rdoEnglish_Chek_Text;
                    V_Khrj_Ch_class._rdoPersian_V_Khrj_Ch = rdoPersian_Chek_Text;
                    V_Khrj_Ch_class._ID_tbl_Users = this.ID_tbl_Users;
                    V_Khrj_Ch_class._Trans_Frm_Old = false;
                    V_Khrj_Ch_class._ID_tbl_S1 = 0;
                    if (!V_Khrj_Ch_class.Insert_Taransaction()) throw new Exception();
                    // Finds the row just inserted by taking the newest ID for this user and this
                    // cheque, sorted in descending order.
                    dtSearch = V_Khrj_Ch_class.select_Taransaction("select ID_tbl_V_Khrj_Ch from tbl_V_Khrj_Ch where ID_tbl_Users=" + ID_tbl_Users + " and ID_tbl_Khrj_Ch=" + dtPardakht_Chek.Rows[0]["ID_tbl_Khrj_Ch"].ToString() + " order by ID_tbl_V_Khrj_Ch desc");
                    Last_ID_tbl_Khrj_Ch = long.Parse(dtSearch.Rows[0]["ID_tbl_V_Khrj_Ch"].ToString());

                    #endregion
                    #region Sabt_Sanad
                    // Sabt_Sanad writes the voucher and links it to the new status row. A false
                    // return is turned into an exception so the whole save rolls back.
                    if (!Sabt_Sanad()) throw new Exception();

                    #endregion

                }

                #endregion
                #region dtOld_V_Khrj_Ch === rdoEnglish_Chek_Text

                else if (dtOld_V_Khrj_Ch.Rows[dtOld_V_Khrj_Ch.Rows.Count - 1]["rdoEnglish_V_Khrj_Ch"].ToString() == rdoEnglish_Chek_Text)
                {
                    #region V_Khrj_Ch
                    // Reuses V_Khrj_Ch_class and points it at the last history row by ID, then
                    // updates only the date, time, status and user.
                    V_Khrj_Ch_class._Dat_V_Khrj_Ch = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                    V_Khrj_Ch_class._Tim_V_Khrj_Ch = DateTime.Now.ToString("HH:mm:ss");
                    V_Khrj_Ch_class._rdoEnglish_V_Khrj_Ch = rdoEnglish_Chek_Text;
                    V_Khrj_Ch_class._rdoPersian_V_Khrj_Ch = rdoPersian_Chek_Text;
                    V_Khrj_Ch_class._ID_tbl_Users = this.ID_tbl_Users;
                    V_Khrj_Ch_class._ID_tbl_V_Khrj_Ch = long.Parse(dtOld_V_Khrj_Ch.Rows[dtOld_V_Khrj_Ch.Rows.Count - 1]["ID_tbl_V_Khrj_Ch"].ToString());
                    if (!V_Khrj_Ch_class.Update_Taransaction()) throw new Exception();
                    #endregion
                }

                #endregion
                #region ALL

                // Reloads the history inside the transaction so that dtOld_V_Khrj_Ch is not empty
                // when Close triggers the FormClosing check.
                dtOld_V_Khrj_Ch = Khrj_Ch_class.select_Taransaction("select tbl_V_Khrj_Ch.*,\r\n" +
                                                        "tbl_Sarfasl.Name_Hesab_Sarfasl,tbl_Users.Username\r\n" +
                                                        "FROM  tbl_Khrj_Ch \r\n" +
                                                        "INNER JOIN tbl_V_Khrj_Ch ON tbl_Khrj_Ch.ID_tbl_Khrj_Ch = tbl_V_Khrj_Ch.ID_tbl_Khrj_Ch \r\n" +
                                                        "INNER JOIN tbl_Sarfasl ON tbl_V_Khrj_Ch.Code_Hesab_Sarfasl_Tafsil_V_Khrj_Ch = tbl_Sarfasl.Code_Hesab_Sarfasl \r\n" +
                                                        "INNER JOIN tbl_Users ON tbl_V_Khrj_Ch.ID_tbl_Users = tbl_Users.ID_tbl_Users  \r\n" +
                                                        "where tbl_V_Khrj_Ch.ID_tbl_Khrj_Ch=" + dtPardakht_Chek.Rows[0]["ID_tbl_Khrj_Ch"].ToString() + " order by ID_tbl_V_Khrj_Ch asc");
                #endregion

                // Commits every write above as a single unit, then clears the shared transaction
                // so later calls start a new one.
                DataAccessLayer.objTrans.Commit();
                DataAccessLayer.objTrans.Dispose();
                DataAccessLayer.objTrans = null;
                this.Close();
            }
            catch (Exception Err)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, Err.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // Rolls back only when a transaction is still open. An exception thrown before any
                // *_Taransaction call leaves it null.
                if (DataAccessLayer.objTrans != null)
                {
                    DataAccessLayer.objTrans.Rollback();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;
                }
            }
            finally
            {
                // Closes the shared connection on success and on failure alike.
                DataAccessLayer.con1.Close();
            }
        }
        #endregion

        #region Sabt_Sanad
        /// <summary>
        /// Builds a voucher header in tbl_S1 and two lines in tbl_S2 for equal debit and credit
        /// amounts, then writes the voucher ID back onto the new status row. It returns false after
        /// showing the error. The caller turns that into an exception so the surrounding
        /// transaction rolls back.
        /// </summary>
        private bool Sabt_Sanad()
        {
            try
            {
                #region VARIABLE
                long ID_tbl_S1 = 0;
                long Number_S1 = 0;
                int exec1 = 1;
                #endregion

                #region last_number_s1
                DataTable last_number_s1_datatable = new DataTable();
                // Picks the next voucher number for the fiscal year. For example, a MAX of 57
                // gives 58, and no existing vouchers gives 2. If that number already exists, the
                // loop runs the query again.
                while (exec1 == 1)
                {
                    dtSearch = s1_class.select_Taransaction("select MAX(Number_S1) AS Last_Number_S1 from tbl_S1 where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                    if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Last_Number_S1"].ToString() != "")
                        Number_S1 = long.Parse(dtSearch.Rows[0]["Last_Number_S1"].ToString()) + 1;
                    else Number_S1 = 2;
                    last_number_s1_datatable = null;
                    last_number_s1_datatable = s1_class.select_Taransaction("select Number_S1 from tbl_S1 where Number_S1=" + Number_S1 + " AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                    if (last_number_s1_datatable.Rows.Count > 0)
                        exec1 = 1;
                    else
                        exec1 = 0;
                }
                #endregion
                #region last_id_tbl_s1
                DataTable last_ID_tbl_S1_datatable = new DataTable();
                exec1 = 1;
                // Draws IDs from the per-year sequence, for example Seq_ID_tbl_S1_3 for fiscal
                // year 3, until one is not already used in tbl_S1. An empty result from the
                // sequence ends the method with false.
                while (exec1 == 1)
                {
                    //***********اول از همه نام سکوئنس ست می شود
                    string seqname = "Seq_ID_tbl_S1_" + GlobalVars.Global_ID_tbl_SalMaly.ToString();

                    //***********اخرین شماره تب از نام سکوئنس گرفته می شود
                    last_ID_tbl_S1_datatable = s1_class.select_Taransaction("SELECT NEXT VALUE FOR " + seqname + " AS Last_ID_tbl_S1");

                    //***********چک می شود که آیا آخرین شمار از قبل ثبت شده است یا نه
                    if (last_ID_tbl_S1_datatable.Rows.Count > 0)
                    {
                        ID_tbl_S1 = long.Parse(last_ID_tbl_S1_datatable.Rows[0]["Last_ID_tbl_S1"].ToString());
                        last_ID_tbl_S1_datatable = null;
                        last_ID_tbl_S1_datatable = s1_class.select_Taransaction("select ID_tbl_S1 from tbl_S1 where ID_tbl_S1=" + ID_tbl_S1 + " AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                        if (last_ID_tbl_S1_datatable.Rows.Count > 0)
                        {
                            exec1 = 1;
                            // The ID is reset before drawing the next value, so only an unused ID
                            // survives the loop.
                            ID_tbl_S1 = 0;
                        }
                        else
                            exec1 = 0;
                    }
                    else
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".خطا در تولید شماره عطف سند", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                }
                #endregion
                #region Insert_S1
                s1_class._Number_S1 = Number_S1;
                s1_class._ID_tbl_S1 = ID_tbl_S1;
                // The voucher date is the user's posting date. The creation date and time are
                // taken from the clock.
                s1_class._Date_S1 = txtDate_Sabt_Sanad.Text;
                s1_class._Time_S1 = DateTime.Now.ToString("HH:mm:ss");
                s1_class._Desc_S1 = " ثبت سند برای وضعیت خرج چک به شماره " + TN_Chek.Text;
                s1_class._Type_ES1 = "Sayer";
                s1_class._Type_S1 = "سایر سیستم ها";
                s1_class._Vazyat_S1 = "موقت";
                // The header total is the cheque amount with its thousands separators removed. For
                // example, "1,250,000" becomes 1250000.
                s1_class._J_S1 = double.Parse(TMablagh_Chek.Text.Replace(",", ""));
                s1_class._Date_C_S1 = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                s1_class._Time_C_S1 = DateTime.Now.ToString("HH:mm:ss");
                s1_class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                if (!s1_class.Insert_Taransaction()) throw new Exception();
                #endregion
                #region S2
                // Only the "rdoBargashti" case assigns the debit account here. Because s2_class
                // keeps its properties, any field not set here still holds its earlier value.
                switch (rdoEnglish_Chek_Text)
                {
                    case "rdoBargashti":
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl", 0, GlobalVars.Global_ID_tbl_SalMaly, "110302001", "frmPardakht");

                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                        s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                        // The parent levels are prefixes of the account code. For example,
                        // "110302001" gives moein "110302", kol "1103" and group "11".
                        s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 6);
                        s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                        break;
                }

                s2_class._Desc_S2 = " بابت برگشت چک خرج شده به شماره " + TN_Chek.Text;
                // The debit line carries the full cheque amount. The credit line below carries the
                // same amount, so the voucher balances.
                s2_class._Bedehkar_S2 = Convert.ToDouble(TMablagh_Chek.Text.Replace(",", "").Trim());
                s2_class._Bestankar_S2 = 0;
                s2_class._ID_tbl_S1 = ID_tbl_S1;
                s2_class._Create_By_Frm_P_s2 = "فرم خرج چک";
                s2_class._Created_By_Tb_N_S2 = "tbl_Khrj_Ch";
                s2_class._Created_By_Tb_I_S2 = Last_ID_tbl_Khrj_Ch;
                if (!s2_class.Insert_Taransaction()) throw new Exception();
                //**********2
                switch (rdoEnglish_Chek_Text)
                {
                    case "rdoBargashti":
                        // Looks up the moein name by Code_Moein, with single quotes doubled inside
                        // the literal. The Substring calls below need Code_Moein to be at least 4
                        // characters long.
                        dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + (Code_Moein ?? "").Replace("'", "''") + "'");

                        s2_class._Name_Hst_S2 = Name_Tafsil;
                        s2_class._Code_Hst_S2 = Code_Tafsil;
                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        s2_class._Code_HsMt_S2 = Code_Moein;
                        s2_class._Code_HsKt_S2 = Code_Moein.Substring(0, 4);
                        s2_class._Code_HsGt_S2 = Code_Moein.Substring(0, 2);
                        s2_class._ID_tbl_Self_Hesab_S2 = ID_tbl_TarafHesab1;

                        // For a Sarfasl-type receiver, a non-empty moein code first makes the
                        // moein account the self account and clears the tafsil fields. A non-empty
                        // tafsil code then overrides that with the receiver's own table and ID.
                        // Other receiver types only set the table name.
                        if (Type_PA1 == "Typ_PA_Sarfasl")
                        {
                            if (Code_Moein != "")
                            {
                                s2_class._Name_Hst_S2 = "";
                                s2_class._Code_Hst_S2 = "";
                                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                s2_class._ID_tbl_Self_Hesab_S2 = ID_Moein;
                            }
                            if (Code_Tafsil != "")
                            {
                                s2_class._Name_Hst_S2 = Name_Tafsil;
                                s2_class._Code_Hst_S2 = Code_Tafsil;
                                s2_class._Name_tbl_Self_Hesab_S2 = Type_Tafsir_In_Sayer1;
                                s2_class._ID_tbl_Self_Hesab_S2 = ID_tbl_TarafHesab1;
                            }
                        }
                        else if (Type_PA1 == "Typ_PA_TAN_Riy")
                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Tankhah";
                        else
                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                        break;
                }
                s2_class._Desc_S2 = " بابت برگشت چک خرج شده به شماره " + TN_Chek.Text;
                s2_class._Bedehkar_S2 = 0;
                // Credit side with the same amount as the debit line above.
                s2_class._Bestankar_S2 = Convert.ToDouble(TMablagh_Chek.Text.Replace(",", "").Trim());
                s2_class._ID_tbl_S1 = ID_tbl_S1;
                s2_class._Create_By_Frm_P_s2 = "فرم خرج چک";
                s2_class._Created_By_Tb_N_S2 = "tbl_Khrj_Ch";
                s2_class._Created_By_Tb_I_S2 = Last_ID_tbl_Khrj_Ch;
                if (!s2_class.Insert_Taransaction()) throw new Exception();
                //********** END 2
                #endregion
                #region Update_FOR_KHRJ_CHEK
                V_Khrj_Ch_class._ID_tbl_V_Khrj_Ch = Last_ID_tbl_Khrj_Ch;
                // Links the new status row to the voucher. The delete handler reads this link back
                // from the ID_tbl_S1 grid column.
                V_Khrj_Ch_class._ID_tbl_S1 = ID_tbl_S1;
                if (!V_Khrj_Ch_class.Update_ID_tbl_S1_Taransaction()) throw new Exception();
                #endregion
                return true;
            }
            catch (Exception Error_)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, Error_.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }
        #endregion

        #region btnBack_Click

        /// <summary>
        /// Closes without saving. FormClosing still runs its history check unless the bypass flag
        /// was set earlier.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion

        #region rdoKhrj_Shode_CheckedChanged

        /// <summary>
        /// Sets the status pair to the "spent to counterparty" values. The handler does not read
        /// Checked, so it runs whenever the button's checked state changes.
        /// </summary>
        private void rdoKhrj_Shode_CheckedChanged(object sender, EventArgs e)
        {
            rdoEnglish_Chek_Text = "rdoKhrj_Shode";
            rdoPersian_Chek_Text = "خرج به طرفحساب";
        }

        #endregion

        #region rdoBargashti_CheckedChanged

        /// <summary>
        /// Sets the status pair to the "returned" values, which is the only status for which
        /// Sabt_Sanad assigns voucher accounts. Like its sibling, it does not read Checked.
        /// </summary>
        private void rdoBargashti_CheckedChanged(object sender, EventArgs e)
        {
            rdoEnglish_Chek_Text = "rdoBargashti";
            rdoPersian_Chek_Text = "برگشتی";
        }

        #endregion

        #region TMablagh_Chek_TextChanged

        /// <summary>
        /// Reformats the amount with thousands separators and moves the caret to the end. For
        /// example, "1234567" becomes "1,234,567". An empty box becomes "0", and text that does not
        /// parse shows the exception message.
        /// </summary>
        private void TMablagh_Chek_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (TMablagh_Chek.Text != string.Empty)
                {
                    // Assigning Text here raises this event again. The second pass parses the
                    // already-formatted value and produces the same string.
                    TMablagh_Chek.Text = double.Parse(TMablagh_Chek.Text.Trim().Replace(",", "")).ToString("#,0");
                    TMablagh_Chek.Select(TMablagh_Chek.TextLength, 0);
                }
                else TMablagh_Chek.Text = "0";
            }
            catch (Exception Err)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, Err.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        #endregion

        #region DGSabege_Chek_CellClick

        /// <summary>
        /// Deletes a history row when its delete-icon cell is clicked and the confirmation dialog
        /// returns No. The checks run in order: the row must be the last one, not carried from last
        /// year, in a year with no closing voucher and no profit/loss closing, and not the first
        /// row. It then removes the voucher and the status row in one transaction and closes the
        /// form.
        /// </summary>
        private void DGSabege_Chek_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                #region KhorojChek

                // Ignores clicks on the header row and on an empty grid.
                if (DGSabege_Chek.Rows.Count <= 0 || e.RowIndex < 0) return;
                // Continues only when the selected cell is the delete column of the current row.
                // Clicks on any other column do nothing.
                if (DGSabege_Chek["clmDel", DGSabege_Chek.CurrentRow.Index].Selected)
                {
                    #region Sure_ To_Del
                    DialogResult dlg = FarsiMessageBox.MsgBox.ShowMessage(0, "ردیف مورد نظر حذف می شود، آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                    if (dlg == DialogResult.No)
                    {
                        #region CHECK_LAST_RECORD
                        // With two or more rows, only the last row may be removed, which keeps the
                        // latest history row as the current status.
                        if (DGSabege_Chek.Rows.Count >= 2)
                        {
                            if (DGSabege_Chek.CurrentRow.Index != DGSabege_Chek.Rows.Count - 1)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".مجاز به حذف آخرین ردیف از سوابق چک می باشید", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                        }
                        #endregion
                        #region CHEK_COME_FROM_OLD
                        // The hidden cell holds the text of a bool, for example "True". Rows
                        // carried over from the previous fiscal year cannot be deleted.
                        if (Convert.ToBoolean(DGSabege_Chek["Trans_Frm_Old", DGSabege_Chek.CurrentRow.Index].Value.ToString()))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "امکان حذف سابقه(وضعیت) انتخاب شده وجود ندارد، این سابقه از سال مالی گذشته انتقال یافته است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        #endregion
                        #region CHK_EKHTETAMYE
                        // A closing voucher (Type_ES1 'Ekhtetamye') in the current fiscal year
                        // means the year is closed, so nothing is deleted.
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmPardakht_Chek");
                        if (dtSearch.Rows.Count > 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".سال مالی بسته شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        #endregion
                        #region CHK_BASTAN_HSD_ZYAN
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmPardakht_Chek");
                        if (dtSearch.Rows.Count > 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".عملیات بستن حساب های سود و زیانی صورت گرفته است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }

                        #endregion
                        #region IF DGSabege_Chek.CurrentRow.Index == 0
                        // Row 0 is never deleted, so a grid with a single row returns here without
                        // any message.
                        if (DGSabege_Chek.CurrentRow.Index <= 0) return;
                        #endregion
                        #region DELETE_VALUES
                        ClassLayer.Amaliyat_Maly_Class.tbl_Files_S1_Class fs1_class = new ClassLayer.Amaliyat_Maly_Class.tbl_Files_S1_Class();
                        // Deletes children before parents: the voucher lines, then files attached
                        // to the voucher, then the header, and finally the status row.
                        s2_class._ID_tbl_S1 = long.Parse(DGSabege_Chek["ID_tbl_S1", DGSabege_Chek.CurrentRow.Index].Value.ToString());
                        if (!s2_class.Delete_By_ID_tbl_S1_Taransaction()) throw new Exception();
                        fs1_class._ID_tbl = long.Parse(DGSabege_Chek["ID_tbl_S1", DGSabege_Chek.CurrentRow.Index].Value.ToString());
                        fs1_class._Typ_Tbl = "tbl_S1";
                        if (!fs1_class.delete_By_ID_Typ_tbl_Taransaction()) throw new Exception();

                        s1_class._ID_tbl_S1 = long.Parse(DGSabege_Chek["ID_tbl_S1", DGSabege_Chek.CurrentRow.Index].Value.ToString());
                        if (!s1_class.Delete_Taransaction()) throw new Exception();

                        V_Khrj_Ch_class._ID_tbl_V_Khrj_Ch = long.Parse(DGSabege_Chek["ID_tbl_V_Khrj_Ch", DGSabege_Chek.CurrentRow.Index].Value.ToString());
                        if (!V_Khrj_Ch_class.Delete_Taransaction()) throw new Exception();
                        #endregion
                        // Commits the deletions together. The bypass flag is then set so that
                        // closing skips the history check.
                        DataAccessLayer.objTrans.Commit();
                        DataAccessLayer.objTrans.Dispose();
                        DataAccessLayer.objTrans = null;
                        this.Close_This_Page_Without_Update = "Close_Without_Update";
                        this.Close();
                    }
                }
                #endregion
            }
                #endregion
            catch (Exception Err)
            {
                // Rolls back any deletions already made in the transaction, and the finally block
                // closes the connection.
                FarsiMessageBox.MsgBox.ShowMessage(0, Err.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                if (DataAccessLayer.objTrans != null)
                {
                    DataAccessLayer.objTrans.Rollback();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;
                }
            }
            finally
            {
                DataAccessLayer.con1.Close();
            }
        }

        #endregion

        #region frmVazyat_Kharj_Chek_FormClosing

        /// <summary>
        /// Skips the check when the bypass flag is set. When editing, it cancels the close while
        /// the status history is empty, so an edited cheque keeps at least one status row.
        /// </summary>
        private void frmVazyat_Kharj_Chek_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (Close_This_Page_Without_Update == "Close_Without_Update") return;
            if (ID_tbl_Khrj_Ch1 != 0)
            {
                if (dtOld_V_Khrj_Ch.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".وضعیتی باید برای چک انتخاب شود", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    e.Cancel = true;
                    return;
                }
            }
        }

        #endregion

        #region frmVazyat_Kharj_Chek_KeyDown

        /// <summary>
        /// KeyPreview is on, so the form receives these keys before the focused control. Ctrl+S
        /// runs the same path as the save button, and Esc closes the form like the back button.
        /// </summary>
        private void frmVazyat_Kharj_Chek_KeyDown(object sender, KeyEventArgs e)
        {
            if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.S)
                btnSave_Click(null, null);
            else if (e.KeyCode == Keys.Escape)
                this.Close();
        }

        #endregion

        #region frmVazyat_Kharj_Chek_FormClosed

        /// <summary>
        /// Disposes the form's data tables once the form has closed. Nothing reads them after this
        /// point.
        /// </summary>
        private void frmVazyat_Kharj_Chek_FormClosed(object sender, FormClosedEventArgs e)
        {
            dtPardakht_Chek.Dispose();
            dtOld_V_Khrj_Ch.Dispose();
            dtBlank_Check.Dispose();
            dtSearch.Dispose();
        }

        #endregion

    }


}
