/*
 * Prepares a form for the Ekhtetamye and Eftetahye records of the current SalMaly and checks the
 * rules that must hold before the Ekhtetamye record is created. On load it fills both panels with
 * default user, time and date values and reads every tbl_SalMaly row in ID order. It then finds
 * the current year and checks whether an earlier year exists and already has an Ekhtetamye record.
 * Based on that, it loads any existing records into the panels and enables or disables the
 * buttons. Each private check method shows a message and returns false at the first rule that
 * fails, and returns true otherwise. They share the dtSearch scratch table and the tables and
 * fields filled during load.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ClassLayer;
using ClassLayer.Tolid;
using ClassLayer.Factor;
using FarsiMessageBox;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmBastan_SaleMaly : Form
    {
        /// <summary>
        /// Designer-created controls. Each _Ekhtetamye text box set and each _Eftetahye text box
        /// set holds the user, time, date, description, ID_tbl_S1 and Number_S1 of one record.
        /// LState shows why actions are blocked.
        /// </summary>
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private System.Windows.Forms.TextBox txtDesc_S1_Ekhtetamye;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox txtID_tbl_S1_Ekhtetamye;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtNumber_S1_Ekhtetamye;
        private System.Windows.Forms.Label label3;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        private System.Windows.Forms.TextBox txtID_tbl_S1_Eftetahye;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtNumber_S1_Eftetahye;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtDesc_S1_Eftetahye;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button btnBastan;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnDel_Sanad_Ekhtetamiye;
        private System.Windows.Forms.Label LState;
        private System.Windows.Forms.Button btnDel_Sanad_Eftetahye;
        private System.Windows.Forms.Button btnCreate_Sanad_Eftetahye;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtTime_Ekhtetamye;
        private System.Windows.Forms.TextBox txtUsername_Ekhtetamye;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtTime_Eftetahye;
        private System.Windows.Forms.TextBox txtUsername_Eftetahye;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.MaskedTextBox txtEndDate_SalMaly_Ekhtetamye;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.MaskedTextBox txtBeginDate_SalMaly_Ekhtetamye;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.MaskedTextBox txtDate_Ekhtetamye;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.MaskedTextBox txtDate_Eftetahye;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.ComponentModel.IContainer components = null;

        #region evar
        /// <summary>
        /// Data-access helpers created once per form. In the code shown, s1_class.select and
        /// s2_class.select run the literal SQL queries and return DataTables.
        /// </summary>
        ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class s1_class =
            new ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_S2_Class s2_class =
            new ClassLayer.Amaliyat_Maly_Class.tbl_S2_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_DA_Class da_class =
            new ClassLayer.Amaliyat_Maly_Class.tbl_DA_Class();
        ClassLayer.Amaliyat_Paye.tbl_Daryaft_Chek_Class daryaft_Chek_class =
           new ClassLayer.Amaliyat_Paye.tbl_Daryaft_Chek_Class();
        ClassLayer.Amaliyat_Paye.tbl_V_Ch_Class v_ch_class =
         new ClassLayer.Amaliyat_Paye.tbl_V_Ch_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_PA_Class PA_class =
            new ClassLayer.Amaliyat_Maly_Class.tbl_PA_Class();
        ClassLayer.Amaliyat_Paye.tbl_P_Ch_Class P_Ch_class =
          new ClassLayer.Amaliyat_Paye.tbl_P_Ch_Class();
        ClassLayer.Amaliyat_Paye.tbl_V_P_Ch_Class V_P_Ch_class =
         new ClassLayer.Amaliyat_Paye.tbl_V_P_Ch_Class();
        ClassLayer.Amaliyat_Paye.tbl_Sarfasl_Class sarfasl_class =
         new ClassLayer.Amaliyat_Paye.tbl_Sarfasl_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_Files_S1_Class files_S1_class =
         new ClassLayer.Amaliyat_Maly_Class.tbl_Files_S1_Class();
        ClassLayer.Amaliyat_Paye.tbl_Sandog_Class sandog_class =
         new ClassLayer.Amaliyat_Paye.tbl_Sandog_Class();
        ClassLayer.Amaliyat_Paye.tbl_Hesab_Class hesab_class =
         new ClassLayer.Amaliyat_Paye.tbl_Hesab_Class();
        ClassLayer.Amaliyat_Paye.tbl_TarafHesab_Class Tarafhesab_class=
         new ClassLayer.Amaliyat_Paye.tbl_TarafHesab_Class();
        ClassLayer.Factor.tbl_TF_Kala_Class Tedad_Fi_Kala_class=
         new ClassLayer.Factor.tbl_TF_Kala_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_Khrj_Ch_Class Khrj_Ch_class =
         new ClassLayer.Amaliyat_Maly_Class.tbl_Khrj_Ch_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_V_Khrj_Ch_Class V_Khrj_Ch_class =
         new ClassLayer.Amaliyat_Maly_Class.tbl_V_Khrj_Ch_Class();
        ClassLayer.Tolid.tbl_Send_Tld_Sofaresh_Class Send_sofaresh_class = new
      ClassLayer.Tolid.tbl_Send_Tld_Sofaresh_Class();
        ClassLayer.Tolid.tbl_Haz_STld_Sofaresh_Class Hazine_Class = new
            ClassLayer.Tolid.tbl_Haz_STld_Sofaresh_Class();
        ClassLayer.Factor.tbl_F_Aglm_Class Aglam_Factor_class = new
            ClassLayer.Factor.tbl_F_Aglm_Class();

        ClassLayer.Tolid.tbl_Aglm_Haz_STld_Class aglam_Hazine_Class = new ClassLayer.Tolid.tbl_Aglm_Haz_STld_Class();
        ClassLayer.Factor.tbl_Files_F_Class files_F_class = new
          ClassLayer.Factor.tbl_Files_F_Class();
        ClassLayer.Tolid.tbl_F_STld_Sofaresh_Class Factors_send_class = new ClassLayer.Tolid.tbl_F_STld_Sofaresh_Class();
        ClassLayer.Tolid.tbl_Send_Tld_Class Send_class = new ClassLayer.Tolid.tbl_Send_Tld_Class();
        ClassLayer.Amaliyat_Paye.tbl_Log_Class log_class =
         new ClassLayer.Amaliyat_Paye.tbl_Log_Class();
        /// <summary>
        /// Validates the typed dates. Check_Date gates the format check and Check_Date_With_SalMaly
        /// gates the range check, in that order.
        /// </summary>
        ClassLayer.ShamsiDate Tarikh_Shamsi = new ClassLayer.ShamsiDate();
        #endregion
        #region Class_For_DAtaTable
        /// <summary>
        /// Holds every tbl_SalMaly row ordered by ID, filled on load. Check_Sal_Maly reads it, so
        /// that check fails as if no later year exists when load threw before this query ran.
        /// </summary>
        System.Data.DataTable dtSal_Maly = new System.Data.DataTable();
        System.Data.DataTable dtMnd_All_Hesab = new System.Data.DataTable();
        /// <summary>
        /// Filled only when the current year has an earlier row in dtSal_Maly. Otherwise it stays
        /// an empty table, which Check_Sal_Maly treats as a missing record unless the current ID is
        /// 1.
        /// </summary>
        System.Data.DataTable dtSanad_Ekhtetamye_Sale_Gabl = new System.Data.DataTable();
        #endregion
        #region Class_For_dtSearch

        /// <summary>
        /// Scratch table overwritten by almost every query. Each caller reads its rows right after
        /// its own query, so no result survives from one method to the next.
        /// </summary>
        System.Data.DataTable dtSearch = new System.Data.DataTable();
        System.Data.DataTable dtSearch1 = new System.Data.DataTable();
        #endregion
        #region Evar
        /// <summary>
        /// Describe the year just before the current one in ID order. Load resets them to 0 and
        /// empty when the current year is the first or only row.
        /// </summary>
        int Old_ID_tbl_SalMaly = 0;
        string Old_Title_SalMaly = "";
        string Old_End_Date_SalMaly = "";
        /// <summary>
        /// ID of the row after the current year. It stays 0 when the current year is the last row.
        /// </summary>
        int Next_ID_tbl_SalMaly = 0;
        #endregion

        public frmBastan_SaleMaly()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets defaults first, so the panels still show usable values when no record exists. It
        /// then overwrites them with stored records and sets button states according to the current
        /// year's position in dtSal_Maly.
        /// </summary>
        private void frmBastan_SaleMaly_Load(object sender, EventArgs e)
        {
            try
            {
                // Uses the first row of the permission table as the current user. These defaults
                // remain unless a stored record replaces them.
                txtUsername_Ekhtetamye.Text = GlobalVars.dtPermissionUser.Rows[0]["Username"].ToString();
                // Time is captured once at load and is not refreshed before a record is created.
                txtTime_Ekhtetamye.Text = System.DateTime.Now.ToString("HH:mm:ss");
                txtDate_Ekhtetamye.Text = GlobalVars.Global_EndDate_SalMaly;

                txtUsername_Eftetahye.Text = GlobalVars.dtPermissionUser.Rows[0]["Username"].ToString();
                txtTime_Eftetahye.Text = System.DateTime.Now.ToString("HH:mm:ss");
                txtDate_Eftetahye.Text = GlobalVars.Global_BeginDate_SalMaly;

                txtBeginDate_SalMaly_Ekhtetamye.Text = GlobalVars.Global_BeginDate_SalMaly;
                txtEndDate_SalMaly_Ekhtetamye.Text = GlobalVars.Global_EndDate_SalMaly;
                #region SalMaly
                // Ordering by ID makes row i-1 the previous year and row i+1 the next one for the
                // matched row i. The added roww column is not read here.
                dtSal_Maly = s1_class.select(@"select *,ROW_NUMBER() over(order by ID_tbl_SalMaly) as roww
                                                   from tbl_SalMaly order by ID_tbl_SalMaly asc");
                for (int i = 0; i < dtSal_Maly.Rows.Count; i++)
                {
                    // Only the row whose ID equals the global current year ID triggers any work. A
                    // non-numeric ID makes int.Parse throw, which the catch below reports.
                    if (int.Parse(dtSal_Maly.Rows[i]["ID_tbl_SalMaly"].ToString())
                        == GlobalVars.Global_ID_tbl_SalMaly)
                    {
                        // With only one year there is no earlier Ekhtetamye record to require.
                        // Only the current year's record is looked up, and both Eftetahye buttons
                        // stay disabled.
                        if (dtSal_Maly.Rows.Count == 1)
                        {
                            #region 1
                            // The fifth argument is an SQL fragment that restricts Type_ES1. Only
                            // the first returned row is shown.
                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad",
                                 "Call_Sanad_By_Type", 0, GlobalVars.Global_ID_tbl_SalMaly,
                                  "AND(Type_ES1=N'Ekhtetamye')", "frmBastan_SaleMaly");
                            if (dtSearch.Rows.Count > 0)
                            {
                                txtUsername_Ekhtetamye.Text = dtSearch.Rows[0]["Username"].ToString();
                                txtTime_Ekhtetamye.Text = dtSearch.Rows[0]["Time_C_S1"].ToString();
                                txtDate_Ekhtetamye.Text = dtSearch.Rows[0]["Date_C_S1"].ToString();
                                txtDesc_S1_Ekhtetamye.Text = dtSearch.Rows[0]["Desc_S1"].ToString();
                                txtID_tbl_S1_Ekhtetamye.Text = dtSearch.Rows[0]["ID_tbl_S1"].ToString();
                                txtNumber_S1_Ekhtetamye.Text = dtSearch.Rows[0]["Number_S1"].ToString();
                                // Once a record exists, creation is disabled and its description
                                // is locked, so the same record cannot be issued again from this
                                // form.
                                btnBastan.Enabled = false;
                                txtDesc_S1_Ekhtetamye.ReadOnly = true;
                            }
                            Old_ID_tbl_SalMaly = 0;
                            Old_Title_SalMaly = "";
                            Old_End_Date_SalMaly = "";
                            btnCreate_Sanad_Eftetahye.Enabled = false;
                            btnDel_Sanad_Eftetahye.Enabled = false;
                            #endregion
                        }
                        if (dtSal_Maly.Rows.Count > 1)
                        {
                            // Guards the i+1 index. When the current year is the last row,
                            // Next_ID_tbl_SalMaly keeps its previous value.
                            if (dtSal_Maly.Rows.Count > (i + 1))
                            {
                                Next_ID_tbl_SalMaly = int.Parse(dtSal_Maly.Rows[i + 1]["ID_tbl_SalMaly"].ToString());
                            }
                            // The current year is the first of several rows, so it is handled
                            // exactly like the single-year case.
                            if (i <= 0)
                            {
                                #region 1
                                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad",
                                     "Call_Sanad_By_Type", 0, GlobalVars.Global_ID_tbl_SalMaly,
                                      "AND(Type_ES1=N'Ekhtetamye')", "frmBastan_SaleMaly");
                                if (dtSearch.Rows.Count > 0)
                                {
                                    txtUsername_Ekhtetamye.Text = dtSearch.Rows[0]["Username"].ToString();
                                    txtTime_Ekhtetamye.Text = dtSearch.Rows[0]["Time_C_S1"].ToString();
                                    txtDate_Ekhtetamye.Text = dtSearch.Rows[0]["Date_C_S1"].ToString();
                                    txtDesc_S1_Ekhtetamye.Text = dtSearch.Rows[0]["Desc_S1"].ToString();
                                    txtID_tbl_S1_Ekhtetamye.Text = dtSearch.Rows[0]["ID_tbl_S1"].ToString();
                                    txtNumber_S1_Ekhtetamye.Text = dtSearch.Rows[0]["Number_S1"].ToString();
                                    btnBastan.Enabled = false;
                                    txtDesc_S1_Ekhtetamye.ReadOnly = true;
                                }
                                Old_ID_tbl_SalMaly = 0;
                                Old_Title_SalMaly = "";
                                Old_End_Date_SalMaly = "";
                                btnCreate_Sanad_Eftetahye.Enabled = false;
                                btnDel_Sanad_Eftetahye.Enabled = false;
                                #endregion
                            }
                            else if (i > 0)
                            {
                                #region
                                // Example: with IDs 3, 5 and 8 in order and current ID 5, i is 1.
                                // Old_ID_tbl_SalMaly becomes 3 and Next_ID_tbl_SalMaly (set above)
                                // becomes 8.
                                Old_ID_tbl_SalMaly = int.Parse
                                    (dtSal_Maly.Rows[i - 1]["ID_tbl_SalMaly"].ToString());
                                Old_Title_SalMaly = dtSal_Maly.Rows[i - 1]["Title_SalMaly"].ToString();
                                Old_End_Date_SalMaly = dtSal_Maly.Rows[i - 1]["EndDate_SalMaly"].ToString();

                                dtSanad_Ekhtetamye_Sale_Gabl = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad",
                                     "Call_Sanad_By_Type", 0, Old_ID_tbl_SalMaly,
                                     "AND(Type_ES1=N'Ekhtetamye')", "frmBastan_SaleMaly");

                                // With no Ekhtetamye record for the previous year, creating and
                                // deleting are all disabled and LState shows the reason. Nothing
                                // for the current year is loaded.
                                if (dtSanad_Ekhtetamye_Sale_Gabl.Rows.Count <= 0)
                                {
                                    btnBastan.Enabled = false;
                                    btnDel_Sanad_Eftetahye.Enabled = false;
                                    btnCreate_Sanad_Eftetahye.Enabled = false;
                                    btnDel_Sanad_Eftetahye.Enabled = false;
                                    LState.Text = "سند اختتامیه سال مالی قبلی صادر نشده است. صدور سند افتتاحیه و اختتامیه امکان پذیر نمی باشد";
                                }
                                else if (dtSanad_Ekhtetamye_Sale_Gabl.Rows.Count > 0)
                                {
                                    #region 1
                                    // The previous year has its record, so the current year's
                                    // Ekhtetamye and then Eftetahye records are loaded. Each
                                    // lookup independently fills and locks its own panel.
                                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad",
                                      "Call_Sanad_By_Type", 0, GlobalVars.Global_ID_tbl_SalMaly,
                                      "AND(Type_ES1=N'Ekhtetamye')", "frmBastan_SaleMaly");
                                    if (dtSearch.Rows.Count > 0)
                                    {
                                        txtUsername_Ekhtetamye.Text = dtSearch.Rows[0]["Username"].ToString();
                                        txtTime_Ekhtetamye.Text = dtSearch.Rows[0]["Time_C_S1"].ToString();
                                        txtDate_Ekhtetamye.Text = dtSearch.Rows[0]["Date_C_S1"].ToString();
                                        txtDesc_S1_Ekhtetamye.Text = dtSearch.Rows[0]["Desc_S1"].ToString();
                                        txtID_tbl_S1_Ekhtetamye.Text = dtSearch.Rows[0]["ID_tbl_S1"].ToString();
                                        txtNumber_S1_Ekhtetamye.Text = dtSearch.Rows[0]["Number_S1"].ToString();
                                        btnBastan.Enabled = false;
                                        txtDesc_S1_Ekhtetamye.ReadOnly = true;
                                    }
                                    // Reusing dtSearch is fine here because the Ekhtetamye values
                                    // were already copied into the text boxes.
                                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad",
                                      "Call_Sanad_By_Type", 0, GlobalVars.Global_ID_tbl_SalMaly,
                                      "AND(Type_ES1=N'Eftetahye')", "frmBastan_SaleMaly");
                                    if (dtSearch.Rows.Count > 0)
                                    {
                                        txtUsername_Eftetahye.Text = dtSearch.Rows[0]["Username"].ToString();
                                        txtTime_Eftetahye.Text = dtSearch.Rows[0]["Time_C_S1"].ToString();
                                        txtDate_Eftetahye.Text = dtSearch.Rows[0]["Date_C_S1"].ToString();
                                        txtDesc_S1_Eftetahye.Text = dtSearch.Rows[0]["Desc_S1"].ToString();
                                        txtID_tbl_S1_Eftetahye.Text = dtSearch.Rows[0]["ID_tbl_S1"].ToString();
                                        txtNumber_S1_Eftetahye.Text = dtSearch.Rows[0]["Number_S1"].ToString();
                                        btnCreate_Sanad_Eftetahye.Enabled = false;
                                        txtDesc_S1_Eftetahye.ReadOnly = true;
                                    }
                                    #endregion
                                }
                                #endregion
                            }
                        }
                    }
                }
                #endregion
            }
            catch (Exception Ex)
            {
                // Any failure (parse, query, missing column) ends up here. Controls keep whatever
                // state they reached before the exception.
                FarsiMessageBox.MsgBox.ShowMessage(0, Ex.Message, "خطا", "تایید", "بله", "انصراف",
                                                         MessageBoxButtons.OK, MessageBoxIcon.Warning,
                                                         MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        #region Function
        /// <summary>
        /// Runs its rules in a fixed order and stops at the first failure, so the user sees one
        /// message at a time. Any exception is reported and counted as a failure.
        /// </summary>
        private bool Check_Valid_Values_Ekhtetamye()
        {
            try
            {
                #region
                // Only the exact value "Client" blocks. Any other value of Is_Client_Server passes
                // this rule.
                if (GlobalVars.Is_Client_Server == "Client")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".جهت بستن سال مالی از کامپیوتر سرور استفاده نمایید", "!خطا", "تایید", "بله", "انصراف",
                                                            MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // A description of only spaces counts as empty because of Trim.
                if (txtDesc_S1_Ekhtetamye.Text.Trim() == "")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".توضیحات سند اختتامیه را وارد نمایید", "!خطا", "تایید", "بله", "انصراف",
                                                            MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // Any tbl_S1 row of the current year with the Vazyat_S1 value in this query blocks
                // the operation.
                dtSearch = s1_class.select("select Vazyat_S1 from tbl_S1 where Vazyat_S1=N'موقت' AND tbl_S1.ID_tbl_SalMaly=" +
                    GlobalVars.Global_ID_tbl_SalMaly.ToString());
                if (dtSearch.Rows.Count > 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".همه اسناد باید در وضعیت دائم باشند", "!خطا", "تایید", "بله", "انصراف",
                                                           MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // This rule applies only when the procedure returns rows. If none come back, no
                // Bastan_HesabHaye_Sod_Zyany record is required.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad",
                  "Call_HesabHaye_Sod_Zyany_Jahat_Bastan", 0, GlobalVars.Global_ID_tbl_SalMaly,
                  "", "frmBastan_Hesab_Sod_Zyan");
                if (dtSearch.Rows.Count > 0)
                {
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad",
                     "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly,
                     "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmBastan_Hesab_Sod_Zyan");
                    if (dtSearch.Rows.Count <= 0)
                    {

                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب های سود و زیانی بسته نشده اند", "!خطا", "تایید", "بله", "انصراف",
                                                               MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                }
                // These boxes are filled on load only when an Ekhtetamye record already exists.
                // Either one being non-blank means the record was created before.
                if (txtID_tbl_S1_Ekhtetamye.Text.Trim() != "" || txtNumber_S1_Ekhtetamye.Text.Trim() != "")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".سند اختتامیه برای سال مالی جاری قبلا ایجاد شده است", "!خطا", "تایید", "بله", "انصراف",
                                                           MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // The format is checked before the range, so the range check only sees dates that
                // passed Check_Date.
                if (!Tarikh_Shamsi.Check_Date(txtDate_Ekhtetamye.Text.Trim()))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".تاریخ سند اختتامیه نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                 MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                if (!Tarikh_Shamsi.Check_Date_With_SalMaly(txtDate_Ekhtetamye.Text.Trim()))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".تاریخ سند اختتامیه در محدوده سال مالی نمی باشد", "خطا", "تایید", "بله", "انصراف",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // Any returned row blocks the operation, but only the first row's ID_tbl_S1
                // appears in the message.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_S1",
                              "Return_Sanad_Has_Diference", 0, GlobalVars.Global_ID_tbl_SalMaly,
                              "", "frmSanad_List");
                if (dtSearch.Rows.Count > 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, " سند به شماره عطف " + dtSearch.Rows[0]["ID_tbl_S1"].ToString() + " تراز نمی باشد ", "خطا", "تایید", "بله", "انصراف",
                                                     MessageBoxButtons.OK, MessageBoxIcon.Warning,
                                                     MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // Rows come newest first (ID descending), so row 0 below is the latest tbl_ReC_Bah
                // entry of the current year.
                dtSearch = s1_class.select("select Begin_Date,End_Date from tbl_ReC_Bah where ID_tbl_SalMaly=" +
                                      GlobalVars.Global_ID_tbl_SalMaly.ToString() + " order by ID_tbl_ReC_Bah desc");
                if (dtSearch.Rows.Count <= 0)
                {
                    // The setting is stored as text. Convert.ToBoolean accepts "True" or "False"
                    // in any case, and any other text throws into the catch. When the setting is
                    // false, an empty tbl_ReC_Bah passes with no further checks.
                    if (Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkGenerate_And_Sanad_Baha_Kala"].ToString()))
                    {

                        // Any tbl_F_Aglm row of the current year whose Type_tbl_F is neither
                        // tbl_PF nor tbl_P_Kh blocks the operation.
                        dtSearch = s1_class.select("select Type_tbl_F from tbl_F_Aglm where Type_tbl_F!=N'tbl_PF' and Type_tbl_F!=N'tbl_P_Kh' and ID_tbl_SalMaly=" +
                                                 GlobalVars.Global_ID_tbl_SalMaly.ToString());
                        if (dtSearch.Rows.Count > 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".محاسبه بهای تمام شده کالا صورت نگرفته است", "خطا", "تایید", "بله", "انصراف",
                                                               MessageBoxButtons.OK, MessageBoxIcon.Warning,
                                                               MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        // Any item with a negative Mnd_Megdar blocks the operation. Only the first
                        // item's Name_Kala is named in the message.
                        dtSearch = s2_class.select(@"select Name_Kala,Code_Kala from tbl_F_Aglm 
                                            inner join tbl_Kala on tbl_F_Aglm.ID_tbl_Kala=tbl_Kala.ID_tbl_Kala
                                            where Mnd_Megdar<0 and tbl_F_Aglm.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                        if (dtSearch.Rows.Count > 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, " ادامه عملیات امکان پذیر نمی باشد مانده(تعدادی) کالای " + dtSearch.Rows[0]["Name_Kala"].ToString() + " منفی می باشد "
                                                              , "خطا", "تایید", "بله", "انصراف",
                                                               MessageBoxButtons.OK, MessageBoxIcon.Warning,
                                                               MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                }
                else if (dtSearch.Rows.Count > 0)
                {
                    string[] Date_Genrated;
                    // Compares the latest End_Date with the global end date part by part after
                    // splitting on '/'. Parts compare as strings, so "01" and "1" differ. A value
                    // with fewer than three parts throws into the catch and returns false.
                    Date_Genrated = dtSearch.Rows[0]["End_Date"].ToString().Split('/');
                    bool Global_Date = false;
                    bool Global_Month = false;
                    bool Global_year = false;
                    string[] Global_EndDate = GlobalVars.Global_EndDate_SalMaly.Split('/');
                    if (Date_Genrated[0] != Global_EndDate[0]) { Global_Date = true; }
                    if (Date_Genrated[1] != Global_EndDate[1]) { Global_Month = true; }
                    if (Date_Genrated[2] != Global_EndDate[2]) { Global_year = true; }
                    // Any single differing part is enough to fail. All three parts must match for
                    // this branch to pass.
                    if (Global_Date == true || Global_Month == true || Global_year == true)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".آخرین تاریخ محاسبه بهای تمام شده باید برابر با تاریخ پایانی سال مالی باشد", "خطا", "تایید", "بله", "انصراف",
                                                                MessageBoxButtons.OK, MessageBoxIcon.Warning,
                                                                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                }
                #endregion
                return true;
            }
            catch (Exception Ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, Ex.Message, "خطا", "تایید", "بله", "انصراف",
                                                          MessageBoxButtons.OK, MessageBoxIcon.Warning,
                                                          MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }

        }
        /// <summary>
        /// Depends on load having filled dtSal_Maly and dtSanad_Ekhtetamye_Sale_Gabl. Called on a
        /// fresh table, it fails at the first rule.
        /// </summary>
        private bool Check_Sal_Maly()
        {
            try
            {
                #region
                // At least two SalMaly rows must exist for a following year to be possible.
                if (dtSal_Maly.Rows.Count <= 1)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".سال مالی بعد ایجاد نشده است", "خطا", "تایید", "بله", "انصراف",
                                                             MessageBoxButtons.OK, MessageBoxIcon.Warning,
                                                             MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                else if (dtSal_Maly.Rows[dtSal_Maly.Rows.Count - 1]["Title_SalMaly"].ToString() ==
                    GlobalVars.Global_Title_SalMaly)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".سال مالی بعد ایجاد نشده است", "خطا", "تایید", "بله", "انصراف",
                                                             MessageBoxButtons.OK, MessageBoxIcon.Warning,
                                                             MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // ID 1 is exempt from needing the previous year's Ekhtetamye record. Any other ID
                // needs the table load filled to have at least one row.
                if (GlobalVars.Global_ID_tbl_SalMaly != 1)
                {
                    if (dtSanad_Ekhtetamye_Sale_Gabl.Rows.Count <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".سند اختتامیه سال قبلی ایجاد نشده است", "خطا", "تایید", "بله", "انصراف",
                                                                 MessageBoxButtons.OK, MessageBoxIcon.Warning,
                                                                 MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                }
                #endregion
                return true;
            }
            catch (Exception Ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, Ex.Message, "خطا", "تایید", "بله", "انصراف",
                                                           MessageBoxButtons.OK, MessageBoxIcon.Warning,
                                                           MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }

        }
        /// <summary>
        /// Checks the Sandog list first and then the Hesab list, stopping at the first negative
        /// Mnd. For example, "0" passes and "-1" fails. An empty or non-numeric Mnd makes
        /// double.Parse throw, which is reported and returns false.
        /// </summary>
        private bool Check_Mnd_Bank_Sandog_Ekhtetamye()
        {
            try
            {
                #region
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Sandog",
                   "Select_All", 0, GlobalVars.Global_ID_tbl_SalMaly, "", "frmBastan_SaleMaly");
                if (dtSearch.Rows.Count > 0)
                {
                    for (int i = 0; i < dtSearch.Rows.Count; i++)
                    {
                        if (double.Parse(dtSearch.Rows[i]["Mnd"].ToString()) < 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0,
                                 " صندوق " + dtSearch.Rows[i]["Name_Sandog"].ToString() + " دارای مانده منفی می باشد "
                                                             , "!خطا", "تایید", "بله", "انصراف",
                                                                 MessageBoxButtons.OK, MessageBoxIcon.Warning,
                                                                 MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                }
                // Reached only when no Sandog balance is negative. The message names the account
                // by Number_Hesab rather than by name.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Hesab",
                                "Select_All_Hesab", 0, GlobalVars.Global_ID_tbl_SalMaly, "", "frmBastan_SaleMaly");
                if (dtSearch.Rows.Count > 0)
                {
                    for (int i = 0; i < dtSearch.Rows.Count; i++)
                    {
                        if (double.Parse(dtSearch.Rows[i]["Mnd"].ToString()) < 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0,
                                 " حساب بانکی " + dtSearch.Rows[i]["Number_Hesab"].ToString() + " دارای مانده منفی می باشد "
                                                             , "!خطا", "تایید", "بله", "انصراف",
                                                                 MessageBoxButtons.OK, MessageBoxIcon.Warning,
                                                                 MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                }
                #endregion
                return true;
            }
            catch (Exception Ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, Ex.Message, "خطا", "تایید", "بله", "انصراف",
                                                           MessageBoxButtons.OK, MessageBoxIcon.Warning,
                                                           MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }

        #endregion
    }
}
