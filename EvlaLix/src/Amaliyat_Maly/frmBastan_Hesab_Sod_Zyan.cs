/*
 * Runs a Windows Forms dialog that prepares the entry closing the temporary profit-and-loss
 * accounts for the current fiscal year. On load, it fills two single-row account grids, `dg1` and
 * `dg2`, from `tbl_Sarfasl` using fixed account codes. It fills the header fields with defaults.
 * It then checks for an existing closing voucher or a year-end voucher: either one is shown
 * read-only, and when neither exists the accounts to close are listed in `dg`. Double-clicking
 * `dg2` lets the user pick a moein account and a tafsil account through search dialogs. The form
 * and those dialogs exchange values through `GlobalVars` fields, which the form must set before
 * `ShowDialog` and read back after it returns.
 */
namespace EvlaLix.Amaliyat_Maly
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Windows.Forms;
    using ClassLayer;
    using ClassLayer.Amaliyat_Maly_Class;
    using static ClassLayer.GlobalVars;
    using DevComponents.DotNetBar.Controls;
    using EvlaLix.Search_Select;
    using DorlaRex;

    public partial class frmBastan_Hesab_Sod_Zyan : Form
    {
        private Label label13;
        private TextBox txtDt_Cr;
        private TextBox txtUsername;
        private Label label16;
        private TextBox txtID_tbl_S1;
        private Label label2;
        private TextBox txtNumber_S1;
        private Label label3;
        private TextBox txtDesc_S1;
        private Label label32;
        private MaskedTextBox txtDt;
        private Label label48;
        private Button btnSave;
        private Button btnBack;
        private DataGridViewX dg;
        private Label LState;
        private Label label19;
        private Label label1;
        private Button btnDel;
        private DevComponents.DotNetBar.TabControl tabControl1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private DevComponents.DotNetBar.TabItem tabItem1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel3;
        private DevComponents.DotNetBar.TabItem tabItem3;
        private Label label49;
        private DataGridViewX dg1;
        /// <summary>
        /// The six `dg1` columns must stay in this order: `Rows.Add` in the load handler passes
        /// moein code, moein name, tafsil code, tafsil name, source table name and row ID by
        /// position.
        /// </summary>
        private DataGridViewTextBoxColumn Cd_Moen_maliyat_Amalkardi;
        private DataGridViewTextBoxColumn Nam_Moen_maliyat_Amalkardi;
        private DataGridViewTextBoxColumn Cd_Tafsl_maliyat_Amalkardi;
        private DataGridViewTextBoxColumn Nam_Tafsl_maliyat_Amalkardi;
        private DataGridViewTextBoxColumn Name_tbl_Hesab_maliyat_Amalkardi;
        private DataGridViewTextBoxColumn ID_tbl_Hesab_maliyat_Amalkardi;
        private Cyvivan_TexBoxs txtMbg_Sod_Zyan;
        private Label label4;
        private Cyvivan_TexBoxs txtDarsad_Malyat_Amlakardi;
        private Label label26;
        private CheckBox chkSabat_Sanad_Malyat_Amalkardi;
        private Label label6;
        private DataGridViewX dg2;
        private Label label10;
        private Cyvivan_TexBoxs txtMablagh_Malyat_Amlakardi;
        private Label label5;
        /// <summary>
        /// The `dg2` columns follow the same positional order as the `dg1` columns above, and both
        /// the load handler and the double-click handler depend on it. The last two columns hold
        /// the table name and the ID of whichever account the row finally points at.
        /// </summary>
        private DataGridViewTextBoxColumn Code_Moein_Hesab_Sod;
        private DataGridViewTextBoxColumn Name_Moein_Hesab_Sod;
        private DataGridViewTextBoxColumn Code_Tafsil_Hesab_Sod;
        private DataGridViewTextBoxColumn Name_Tafsil_Hesab_Sod;
        private DataGridViewTextBoxColumn Name_tbl_Self_Hesab_Sod;
        private DataGridViewTextBoxColumn ID_tbl_Self_Hesab_Sod;
        /// <summary>
        /// The `dg` columns match, in order, the ten-value array built in the load handler: a blank
        /// row number, account code and name, moein code and name, balance, balance type, an
        /// include checkbox, the source row ID and the English tafsil type.
        /// </summary>
        private DataGridViewTextBoxColumn clmRadif;
        private DataGridViewTextBoxColumn Code_Hesab_Sarfasl;
        private DataGridViewTextBoxColumn Name_Hesab_Sarfasl;
        private DataGridViewTextBoxColumn Code_Hesab_Sarfasl_Moein;
        private DataGridViewTextBoxColumn Name_Hesab_Sarfasl_Moein;
        private DataGridViewTextBoxColumn Mande_Hesab;
        private DataGridViewTextBoxColumn Type_Mande_Hesab;
        private DataGridViewCheckBoxColumn E_B_S_Bd;
        private DataGridViewTextBoxColumn ID_tbl;
        private DataGridViewTextBoxColumn Type_Tafsil_English;
        /// <summary>
        /// `s1_class.select` is the only helper here that runs SQL in this form. It returns a
        /// `DataTable` for a raw query string.
        /// </summary>
        private tbl_S1_Class s1_class = new tbl_S1_Class();
        private tbl_S2_Class s2_class = new tbl_S2_Class();
        private ClassLayer.Amaliyat_Paye.tbl_Sarfasl_Class sarfasl_class = new ClassLayer.Amaliyat_Paye.tbl_Sarfasl_Class();
        private tbl_Files_S1_Class files_S1_class = new tbl_Files_S1_Class();
        private ClassLayer.Amaliyat_Paye.tbl_TarafHesab_Class Tarafhesab_class = new ClassLayer.Amaliyat_Paye.tbl_TarafHesab_Class();
        private ClassLayer.Amaliyat_Paye.tbl_Log_Class log_class = new ClassLayer.Amaliyat_Paye.tbl_Log_Class();
        /// <summary>
        /// Converts `DateTime.Now` to a Shamsi date string for the creation stamp.
        /// </summary>
        private ShamsiDate Tarikh_Shamsi = new ShamsiDate();
        /// <summary>
        /// A scratch table reused by every lookup in this form. Each query overwrites it, so a
        /// value must be read from it before the next query runs.
        /// </summary>
        private DataTable dtSearch = new DataTable();
        /// <summary>
        /// Holds the stored-procedure result for the fixed tafsil code during load. It has its own
        /// table because `dtSearch` is overwritten by the fallback lookup while this result is
        /// still needed.
        /// </summary>
        private DataTable dtSearch1 = new DataTable();
        private long Variable_ID_tbl_S1 = 0L;
        private IContainer components = null;

        public frmBastan_Hesab_Sod_Zyan()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Edits the single `dg2` row by opening a search dialog for whichever cell is selected.
        /// The moein part runs first, and the tafsil part then checks the row's possibly updated
        /// moein code. The last two columns always end up naming the table and ID of the account
        /// the row uses: the tafsil account when one is set, otherwise the moein account.
        /// </summary>
        private void dg2_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Without this guard, `CurrentRow` would be null on an empty grid, and every
                // indexer below would throw.
                if (this.dg2.Rows.Count <= 0)
                {
                    return;
                }
                if (this.dg2["Name_Moein_Hesab_Sod", this.dg2.CurrentRow.Index].Selected || this.dg2["Code_Moein_Hesab_Sod", this.dg2.CurrentRow.Index].Selected)
                {
                    // Seeds the globals with the row's current moein. After the dialog closes, the
                    // code reads them back, so whatever the dialog leaves there becomes the row's
                    // moein, and an untouched pair keeps the row unchanged.
                    GlobalVars.Global_Code_Hesab_Sarfasl = this.dg2["Code_Moein_Hesab_Sod", this.dg2.CurrentRow.Index].Value.ToString().Trim();
                    GlobalVars.Global_Name_Hesab_Sarfasl = this.dg2["Name_Moein_Hesab_Sod", this.dg2.CurrentRow.Index].Value.ToString().Trim();
                    if (this.dg2["Code_Moein_Hesab_Sod", this.dg2.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        frmSearch_Select_Moein moein = new frmSearch_Select_Moein("frmHaz_Send_Tld_Sofaresh", "", "Focus_On_Code");
                        moein.StartPosition = FormStartPosition.CenterParent;
                        moein.ShowDialog();
                    }
                    else
                    {
                        if (this.dg2["Name_Moein_Hesab_Sod", this.dg2.CurrentRow.Index].Selected)
                        {
                            GlobalVars.Global_Search_Str = "";
                            frmSearch_Select_Moein moein2 = new frmSearch_Select_Moein("frmHaz_Send_Tld_Sofaresh", "", "Focus_On_Name");
                            moein2.StartPosition = FormStartPosition.CenterParent;
                            moein2.ShowDialog();
                        }
                    }
                    // The global now holds the new choice. If it differs from the cell, the tafsil
                    // cells are cleared because they were chosen under the old moein. For example,
                    // a row on 310302 with tafsil 310302001 loses its tafsil when another code is
                    // picked.
                    if (this.dg2["Code_Moein_Hesab_Sod", this.dg2.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
                    {
                        this.dg2["Code_Tafsil_Hesab_Sod", this.dg2.CurrentRow.Index].Value = "";
                        this.dg2["Name_Tafsil_Hesab_Sod", this.dg2.CurrentRow.Index].Value = "";
                    }
                    // An empty choice clears the whole row. The ID is reset to "0" rather than to
                    // an empty string, matching the placeholder rows added on load.
                    if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
                    {
                        this.dg2["Code_Tafsil_Hesab_Sod", this.dg2.CurrentRow.Index].Value = "";
                        this.dg2["Name_Tafsil_Hesab_Sod", this.dg2.CurrentRow.Index].Value = "";
                        this.dg2["Code_Moein_Hesab_Sod", this.dg2.CurrentRow.Index].Value = "";
                        this.dg2["Name_Moein_Hesab_Sod", this.dg2.CurrentRow.Index].Value = "";
                        this.dg2["Name_tbl_Self_Hesab_Sod", this.dg2.CurrentRow.Index].Value = "";
                        this.dg2["ID_tbl_Self_Hesab_Sod", this.dg2.CurrentRow.Index].Value = "0";
                    }
                    else
                    {
                        this.dg2["Code_Moein_Hesab_Sod", this.dg2.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                        this.dg2["Name_Moein_Hesab_Sod", this.dg2.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                        // Looks the chosen code up in `tbl_Sarfasl`. Single quotes are doubled so
                        // a quote inside the code stays within the SQL string literal.
                        this.dtSearch = this.s1_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                        if (this.dtSearch.Rows.Count > 0)
                        {
                            // The row points at the moein account only when no tafsil is set. If a
                            // tafsil remains, because the same code was re-picked, the table and
                            // ID of that tafsil are kept.
                            if (this.dg2["Code_Tafsil_Hesab_Sod", this.dg2.CurrentRow.Index].Value.ToString().Trim() == "")
                            {
                                this.dg2["Name_tbl_Self_Hesab_Sod", this.dg2.CurrentRow.Index].Value = "tbl_Sarfasl";
                                this.dg2["ID_tbl_Self_Hesab_Sod", this.dg2.CurrentRow.Index].Value = this.dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                            }
                        }
                        else
                        {
                            // The code was chosen in the dialog but has no row in `tbl_Sarfasl`.
                            // The cells keep the chosen code and name, and the table and ID are
                            // left as they were.
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای بستن سود و زیانی از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }
                    }
                }
                if (this.dg2["Name_Tafsil_Hesab_Sod", this.dg2.CurrentRow.Index].Selected || this.dg2["Code_Tafsil_Hesab_Sod", this.dg2.CurrentRow.Index].Selected)
                {
                    // A tafsil needs a moein, so with no moein the tafsil cells are cleared and
                    // the ID falls back to "0".
                    if (this.dg2["Code_Moein_Hesab_Sod", this.dg2.CurrentRow.Index].Value.ToString().Trim() == "")
                    {
                        this.dg2["Code_Tafsil_Hesab_Sod", this.dg2.CurrentRow.Index].Value = "";
                        this.dg2["Name_Tafsil_Hesab_Sod", this.dg2.CurrentRow.Index].Value = "";
                        this.dg2["Name_tbl_Self_Hesab_Sod", this.dg2.CurrentRow.Index].Value = "tbl_Sarfasl";
                        this.dg2["ID_tbl_Self_Hesab_Sod", this.dg2.CurrentRow.Index].Value = "0";
                        return;
                    }
                    // Re-reads the moein from the table, rather than trusting the grid, to learn
                    // whether it accepts a tafsil (`Tafsir_Pazir`) and to get its ID.
                    this.dtSearch = this.s1_class.select("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + this.dg2["Code_Moein_Hesab_Sod", this.dg2.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                    // The moein no longer exists, so the row is reset to the blank placeholder
                    // state before the warning is shown.
                    if (this.dtSearch.Rows.Count <= 0)
                    {
                        this.dg2["Code_Moein_Hesab_Sod", this.dg2.CurrentRow.Index].Value = "";
                        this.dg2["Name_Moein_Hesab_Sod", this.dg2.CurrentRow.Index].Value = "";
                        this.dg2["Code_Tafsil_Hesab_Sod", this.dg2.CurrentRow.Index].Value = "";
                        this.dg2["Name_Tafsil_Hesab_Sod", this.dg2.CurrentRow.Index].Value = "";
                        this.dg2["Name_tbl_Self_Hesab_Sod", this.dg2.CurrentRow.Index].Value = "tbl_Sarfasl";
                        this.dg2["ID_tbl_Self_Hesab_Sod", this.dg2.CurrentRow.Index].Value = "0";
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین بستن سود و زیانی از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    }
                    else
                    {
                        // `Convert.ToBoolean` on the column text accepts only "True" or "False" in
                        // any case. Any other text throws, and the outer catch reports the error.
                        // When the moein takes no tafsil, the tafsil is cleared and the row points
                        // at the moein itself.
                        if (!Convert.ToBoolean(this.dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                        {
                            this.dg2["Code_Tafsil_Hesab_Sod", this.dg2.CurrentRow.Index].Value = "";
                            this.dg2["Name_Tafsil_Hesab_Sod", this.dg2.CurrentRow.Index].Value = "";
                            this.dg2["Name_tbl_Self_Hesab_Sod", this.dg2.CurrentRow.Index].Value = "tbl_Sarfasl";
                            this.dg2["ID_tbl_Self_Hesab_Sod", this.dg2.CurrentRow.Index].Value = this.dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                        }
                        else
                        {
                            if (this.dg2["Code_Tafsil_Hesab_Sod", this.dg2.CurrentRow.Index].Selected)
                            {
                                GlobalVars.Global_Search_Str = "";
                                // Seeds all four globals from the row, including table name and
                                // ID. After the dialog, the globals are copied back
                                // unconditionally, so an unchanged set leaves the row as it was.
                                GlobalVars.Global_Code_Hesab_Sarfasl = this.dg2["Code_Tafsil_Hesab_Sod", this.dg2.CurrentRow.Index].Value.ToString().Trim();
                                GlobalVars.Global_Name_Hesab_Sarfasl = this.dg2["Name_Tafsil_Hesab_Sod", this.dg2.CurrentRow.Index].Value.ToString().Trim();
                                GlobalVars.Global_Type_Hesab = this.dg2["Name_tbl_Self_Hesab_Sod", this.dg2.CurrentRow.Index].Value.ToString().Trim();
                                GlobalVars.Global_ID_tbl = this.dg2["ID_tbl_Self_Hesab_Sod", this.dg2.CurrentRow.Index].Value.ToString().Trim();
                                // The selected moein code is passed so the dialog can work with
                                // that moein's tafsil accounts.
                                frmSearch_Select_Tafsil2 tafsil = new frmSearch_Select_Tafsil2("frmHaz_Send_Tld_Sofaresh", this.dg2["Code_Moein_Hesab_Sod", this.dg2.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                                tafsil.StartPosition = FormStartPosition.CenterParent;
                                tafsil.ShowDialog();
                            }
                            else
                            {
                                if (this.dg2["Name_Tafsil_Hesab_Sod", this.dg2.CurrentRow.Index].Selected)
                                {
                                    GlobalVars.Global_Search_Str = "";
                                    GlobalVars.Global_Code_Hesab_Sarfasl = this.dg2["Code_Tafsil_Hesab_Sod", this.dg2.CurrentRow.Index].Value.ToString().Trim();
                                    GlobalVars.Global_Name_Hesab_Sarfasl = this.dg2["Name_Tafsil_Hesab_Sod", this.dg2.CurrentRow.Index].Value.ToString().Trim();
                                    GlobalVars.Global_Type_Hesab = this.dg2["Name_tbl_Self_Hesab_Sod", this.dg2.CurrentRow.Index].Value.ToString().Trim();
                                    GlobalVars.Global_ID_tbl = this.dg2["ID_tbl_Self_Hesab_Sod", this.dg2.CurrentRow.Index].Value.ToString().Trim();
                                    frmSearch_Select_Tafsil2 tafsil2 = new frmSearch_Select_Tafsil2("frmHaz_Send_Tld_Sofaresh", this.dg2["Code_Moein_Hesab_Sod", this.dg2.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                                    tafsil2.StartPosition = FormStartPosition.CenterParent;
                                    tafsil2.ShowDialog();
                                }
                            }
                            // Runs after either tafsil dialog branch. The four globals become the
                            // row's tafsil code, name, source table and ID, so the row then points
                            // at the tafsil account.
                            this.dg2["Code_Tafsil_Hesab_Sod", this.dg2.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                            this.dg2["Name_Tafsil_Hesab_Sod", this.dg2.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                            this.dg2["Name_tbl_Self_Hesab_Sod", this.dg2.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                            this.dg2["ID_tbl_Self_Hesab_Sod", this.dg2.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Any failure above ends up here, including a null cell `Value` hitting
                // `ToString()` or a database error. The message is shown and the row keeps
                // whatever cells were already written.
                FarsiMessageBox.MsgBox.ShowMessage(0, exception.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Fills the account grids and header defaults, then picks one of three states. An existing
        /// closing voucher makes the form read-only, with delete allowed by permission. An existing
        /// year-end voucher makes it fully locked. Otherwise `dg` is filled with the accounts to
        /// close.
        /// </summary>
        private void frmBastan_Hesab_Sod_Zyan_Load(object sender, EventArgs e)
        {
            try
            {
                // `dg1` always ends with exactly one row: the account with this fixed code from
                // `tbl_Sarfasl`, or a blank row whose ID is "0".
                this.dtSearch = this.s1_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl,Code_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'210224'");
                if (this.dtSearch.Rows.Count > 0)
                {
                    // Column order here must match `dg1`: moein code, moein name, empty tafsil
                    // code and name, the table name and the moein ID.
                    this.dg1.Rows.Add(new object[] {
                        this.dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString(),
                        this.dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString(),
                        "",
                        "",
                        "tbl_Sarfasl",
                        this.dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString()
                    });
                }
                else
                {
                    this.dg1.Rows.Add(new object[] { "", "", "", "", "", "0" });
                }
                // Asks the stored procedure for the fixed tafsil code within the current fiscal
                // year. The next line separately looks up the fixed moein code, to use as a
                // fallback.
                this.dtSearch1 = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl", 0L, GlobalVars.Global_ID_tbl_SalMaly, "310302001", "frmBastan_Hesab_Sod_Zyan");
                this.dtSearch = this.s1_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl,Code_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'310302'");
                // `dg2` also always ends with exactly one row. The tafsil result wins when
                // present, then the bare moein, and otherwise the blank row added further down.
                if (this.dtSearch1.Rows.Count > 0)
                {
                    // When the tafsil is found, the row points at it: the moein code and name come
                    // from the procedure, and the ID is that of the tafsil account.
                    this.dg2.Rows.Add(new object[] {
                        this.dtSearch1.Rows[0]["Code_Hesab_Sarfasl_Moein"].ToString(),
                        this.dtSearch1.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString(),
                        "310302001",
                        this.dtSearch1.Rows[0]["Name_Hesab_Sarfasl"].ToString(),
                        "tbl_Sarfasl",
                        this.dtSearch1.Rows[0]["ID_tbl_Sarfasl"].ToString()
                    });
                }
                else
                {
                    if (this.dtSearch.Rows.Count > 0)
                    {
                        this.dg2.Rows.Add(new object[] {
                            this.dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString(),
                            this.dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString(),
                            "",
                            "",
                            "tbl_Sarfasl",
                            this.dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString()
                        });
                    }
                }
                // Both lookups came back empty, so a placeholder row is added to keep `CurrentRow`
                // and the cell indexers usable in the double-click handler.
                if ((this.dtSearch1.Rows.Count <= 0) && !(this.dtSearch.Rows.Count > 0))
                {
                    this.dg2.Rows.Add(new object[] { "", "", "", "", "", "0" });
                }
                // Assumes `dtPermissionUser` holds at least one row; with none, this throws and
                // the catch below reports it.
                this.txtUsername.Text = GlobalVars.dtPermissionUser.Rows[0]["Username"].ToString();
                // The creation stamp is the Shamsi date, an underscore, then the 24-hour time, for
                // example "<date>_14:05:09".
                this.txtDt_Cr.Text = this.Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now) + "_" + DateTime.Now.ToString("HH:mm:ss");
                // New closing entries default to the fiscal year's end date. The value is
                // overwritten below if a voucher already exists.
                this.txtDt.Text = GlobalVars.Global_EndDate_SalMaly;
                this.txtDesc_S1.Text = "ثبت از بابت بستن حساب های موقت سود و زیانی";
                // Searches the current fiscal year for a voucher whose type marks it as the
                // profit-and-loss closing. The condition is passed as an SQL fragment string.
                this.dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0L, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmBastan_Hesab_Sod_Zyan");
                if (this.dtSearch.Rows.Count > 0)
                {
                    this.txtNumber_S1.Text = this.dtSearch.Rows[0]["Number_S1"].ToString();
                    this.txtID_tbl_S1.Text = this.dtSearch.Rows[0]["ID_tbl_S1"].ToString();
                    this.txtDesc_S1.Text = this.dtSearch.Rows[0]["Desc_S1"].ToString();
                    this.txtDt.Text = this.dtSearch.Rows[0]["Date_C_S1"].ToString();
                    this.txtDt_Cr.Text = this.dtSearch.Rows[0]["Date_C_S1"].ToString() + "_" + this.dtSearch.Rows[0]["Time_C_S1"].ToString();
                    this.txtUsername.Text = this.dtSearch.Rows[0]["Username"].ToString();
                    // An existing closing voucher is shown as saved. Editing and saving are
                    // disabled, so only deletion is left as an action.
                    this.txtDesc_S1.Enabled = false;
                    this.txtDt.Enabled = false;
                    this.btnSave.Enabled = false;
                    this.LState.Text = "عملیات بستن حساب های سود و زیانی صورت گرفته است.";
                    // Deletion depends on the user holding the `itmBastan_SalMaly` permission. A
                    // null row means it is absent, so the button stays disabled.
                    DataRow row = GlobalVars.userr_class.GetUserPermission("itmBastan_SalMaly");
                    if (row == null)
                    {
                        this.btnDel.Enabled = false;
                    }
                    else
                    {
                        this.btnDel.Enabled = true;
                    }
                }
                else
                {
                    // No closing voucher exists, so the code checks for a year-end voucher of type
                    // `Ekhtetamye`. If one is found, the form is locked entirely, and delete is
                    // disabled regardless of permission.
                    this.dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0L, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmBastan_Hesab_Sod_Zyan");
                    if (this.dtSearch.Rows.Count > 0)
                    {
                        this.txtNumber_S1.Text = this.dtSearch.Rows[0]["Number_S1"].ToString();
                        this.txtID_tbl_S1.Text = this.dtSearch.Rows[0]["ID_tbl_S1"].ToString();
                        this.txtDesc_S1.Text = this.dtSearch.Rows[0]["Desc_S1"].ToString();
                        this.txtDt.Text = this.dtSearch.Rows[0]["Date_C_S1"].ToString();
                        this.txtDt_Cr.Text = this.dtSearch.Rows[0]["Date_C_S1"].ToString() + "_" + this.dtSearch.Rows[0]["Time_C_S1"].ToString();
                        this.txtUsername.Text = this.dtSearch.Rows[0]["Username"].ToString();
                        this.txtDesc_S1.Enabled = false;
                        this.txtDt.Enabled = false;
                        this.btnSave.Enabled = false;
                        this.btnDel.Enabled = false;
                        this.LState.Text = "سال مالی بسته شده است.";
                    }
                    else
                    {
                        // Neither voucher exists, so the accounts eligible for closing are fetched
                        // with an empty extra condition. Only in this state does `dg` get rows.
                        this.dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_HesabHaye_Sod_Zyany_Jahat_Bastan", 0L, GlobalVars.Global_ID_tbl_SalMaly, "", "frmBastan_Hesab_Sod_Zyan");
                        for (int i = 0; i < this.dtSearch.Rows.Count; i++)
                        {
                            // Each account is added with its include checkbox set to true and a
                            // blank row number. An empty result simply leaves `dg` empty.
                            this.dg.Rows.Add(new object[] {
                                "",
                                this.dtSearch.Rows[i]["Code_Hesab_Sarfasl"].ToString(),
                                this.dtSearch.Rows[i]["Name_Hesab_Sarfasl"].ToString(),
                                this.dtSearch.Rows[i]["Code_Hesab_Sarfasl_Moein"].ToString(),
                                this.dtSearch.Rows[i]["Name_Hesab_Sarfasl_Moein"].ToString(),
                                this.dtSearch.Rows[i]["Mande_Hesab"].ToString(),
                                this.dtSearch.Rows[i]["Type_Mande_Hesab"].ToString(),
                                true,
                                this.dtSearch.Rows[i]["ID_tbl"].ToString(),
                                this.dtSearch.Rows[i]["Type_Tafsil_English"].ToString()
                            });
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Errors from any lookup end the load early. Grids and fields filled before the
                // failure keep their values.
                FarsiMessageBox.MsgBox.ShowMessage(0, exception.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
