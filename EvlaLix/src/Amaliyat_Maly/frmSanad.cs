/*
 * Windows Forms screen that either prepares a new tbl_S1 record or loads an existing one, with its
 * tbl_S2 lines, into the DGS2 grid for editing. The constructor stores the record ID, caller name
 * and an optional row locator, and frmSanad_Load then branches on that ID: zero fills in today's
 * date and the next numbers, while non-zero runs Load_Dt_Information to fill header fields, grid
 * rows and totals. Every query is scoped by GlobalVars.Global_ID_tbl_SalMaly. The form also shares
 * state through GlobalVars: Update_Action is reset to "cancel" and set to "ok" in specific cases,
 * and dtPeyvast is rebuilt as the attachment table for the loaded record.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO.Compression;
using Microsoft.Win32;
using Encryptor_Decryptor_Text__CS_;
using Telerik.WinControls.UI;
using System.Data.SqlClient;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmSanad : Form
    {
        /// <summary>
        /// Data-access helpers used by this form; s1_class.select runs the ad hoc SQL built below
        /// and returns a DataTable.
        /// </summary>
        ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class s1_class = new ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_S2_Class s2_class = new ClassLayer.Amaliyat_Maly_Class.tbl_S2_Class();
        ClassLayer.Amaliyat_Paye.tbl_Sarfasl_Class
            sarfasl_class = new ClassLayer.Amaliyat_Paye.tbl_Sarfasl_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_Files_S1_Class
            files_S1_class = new ClassLayer.Amaliyat_Maly_Class.tbl_Files_S1_Class();
        ClassLayer.Amaliyat_Paye.tbl_Sandog_Class
            sandog_class = new ClassLayer.Amaliyat_Paye.tbl_Sandog_Class();
        ClassLayer.Amaliyat_Paye.tbl_Hesab_Class
            hesab_class = new ClassLayer.Amaliyat_Paye.tbl_Hesab_Class();
        ClassLayer.Amaliyat_Paye.tbl_TarafHesab_Class Tarafhesab_class = new ClassLayer.Amaliyat_Paye.tbl_TarafHesab_Class();
        ClassLayer.Factor.tbl_TF_Kala_Class
            Tedad_Fi_Kala_class = new ClassLayer.Factor.tbl_TF_Kala_Class();
        ClassLayer.Amaliyat_Paye.tbl_Log_Class
                 log_class = new ClassLayer.Amaliyat_Paye.tbl_Log_Class();
        /// <summary>
        /// Converts DateTime.Now to the Shamsi text stored in Date_S1 and shown in TDate_S1 and
        /// TDate_Create.
        /// </summary>
        ClassLayer.ShamsiDate Tarikh_Shamsi = new ClassLayer.ShamsiDate();
        AZ_Encryptor_Decryptor Encrypt_Decrypt = new AZ_Encryptor_Decryptor();

        private System.Windows.Forms.Label LType_S1;
        private System.Windows.Forms.Label LCount_S1;
        private System.Windows.Forms.Label LVazyat_S1;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnPeyvast;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox TNumber_AtS1;
        private System.Windows.Forms.ComboBox cmbNumber_S1;
        private System.Windows.Forms.Label LName_Hesab_Group;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label LName_Hesab_Kol;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label LName_Hesab_Tafsil;
        private System.Windows.Forms.Label LName_Hesab_Moein;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.PictureBox pictureDel;
        private System.Windows.Forms.Button btnMortabet_Sanad;
        private System.Windows.Forms.MaskedTextBox TDate_S1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.TextBox TJ_Bestankar_S1;
        private System.Windows.Forms.TextBox TJ_Bedehkar_S1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label LDiffrence;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label LState;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnAdd_Row;
        private System.Windows.Forms.Label label6;
        private DevComponents.DotNetBar.ButtonX btnForward_s;
        private DevComponents.DotNetBar.ButtonX btnBackward;
        private DevComponents.DotNetBar.ButtonX btnLast_S;
        private DevComponents.DotNetBar.ButtonX btnFirstS;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox TDate_Create;
        private System.Windows.Forms.TextBox TUserName;
        private System.Windows.Forms.Button btnPast;
        private System.Windows.Forms.Button btnCopy;
        private System.Windows.Forms.Button btnImport_Excel;
        private System.Windows.Forms.Button btnInsert;
        private bool Insert_Between_Row1;
        private System.Windows.Forms.Button btnDel_Row;
        private System.Windows.Forms.Button btnShow_Arz;
        private System.Windows.Forms.Button btnCopy_Selected_Rows;
        private System.Windows.Forms.CheckBox chkCopy_Selected_Rows;

        /// <summary>
        /// Buffers shared with the rest of the partial class; Arr_Copy_Rows and the three Flag_
        /// strings below start with fixed defaults.
        /// </summary>
        string[] Arr_Tafsil_Rows, Arr_Moein_Rows;
        DataTable dtOld_S1 = new DataTable();
        DataTable dtOld_files_S1 = new DataTable();
        System.Data.DataTable dtSearch = new System.Data.DataTable();
        System.Data.DataTable dtSearch_S2 = new DataTable();
        System.Data.DataTable dt_Old_Update = new DataTable();
        /// <summary>
        /// Running sums of the grid's Bedehkar_S2 and Bestankar_S2 columns, recomputed from zero in
        /// Load_Dt_Information before being written to the total text boxes.
        /// </summary>
        double J_Bedehkar = 0, J_Bestankar = 0;
        double Bedehkar_S2_Str = 0, Bestankar_S2_Str = 0;
        /// <summary>
        /// Holds 21 string slots, and frmSanad_Load sets each slot to "" before anything else reads
        /// it.
        /// </summary>
        string[] Arr_Copy_Rows = new string[21];
        string Flag_To_Copy_Cell_Or_Rows = "Copy_Row";
        string Flag_To_Past_Cell_Or_Rows = "Past_Row";
        string Flag_To_Insert_Bed_Bes = "bed";
        long ROW_NUMBER_tbl_S1 = 0;

        /// <summary>
        /// Zero means the form opened for a new record; any other value is the tbl_S1 ID that
        /// Load_Dt and Load_Dt_Information look up.
        /// </summary>
        long _ID_tbl_S1 = 0;
        /// <summary>
        /// Switched to "Close_Without_Update" when the requested record no longer exists, just
        /// before the form closes itself.
        /// </summary>
        string Close_This_Page_Without_Update = "Close_With_Update";
        /// <summary>
        /// Name of the opening screen; Load_Dt_Information compares it with "frmAmaliyat_AvalDore"
        /// to decide whether to set Update_Action to "ok".
        /// </summary>
        string Call_From_Page = "";
        string tbl_S1_Descript_KeyDown = "", tbl_S2_Descript_KeyDown = "";
        double Tempp = 0;
        string[,,] arr1;
        string[,,] arr2;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DorlaRex.Cyvivan_TexBoxs txtDesc_S1;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX1;
        public RadGridView DGS2;
        private Button btnSoldalin;
        private ToolStripMenuItem mnuPrint;
        private ToolStripMenuItem p1;
        private ToolStripMenuItem p2;
        private ToolStripMenuItem p3;
        private ToolStripMenuItem p4;
        /// <summary>
        /// Optional '@'-separated locator passed to the constructor; an empty string skips row
        /// selection in frmSanad_Load.
        /// </summary>
        string info = "";
        string flagg = "0";
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Update_Action is set to "cancel" here, so a caller that reads it after the form closes
        /// sees "cancel" unless a load path later sets it to "ok".
        /// </summary>
        public frmSanad(long _ID_tbl_S11, string _Call_From_Page, string info1)
        {
            _ID_tbl_S1 = _ID_tbl_S11; Call_From_Page = _Call_From_Page;
            ClassLayer.GlobalVars.Update_Action = "cancel";
            InitializeComponent();
            info = info1;
        }

        bool Desc_S2_Selected = false;
        private ToolStripComboBox toolStripComboBox2;
        private ToolStripMenuItem toolStripMenuItem9;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripMenuItem SmsBoss;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem EmailBoss;
        private ToolStripComboBox toolStripComboBox3;
        private ToolStripMenuItem toolStripMenuItem8;

        /// <summary>
        /// Runs once the form is shown; the new-versus-existing branch depends on _ID_tbl_S1 as set
        /// by the constructor, and any exception is reported in a message box with the cursor
        /// restored.
        /// </summary>
        private void frmSanad_Load(object sender, EventArgs e)
        {
            try
            {
                this.DGS2.UseWaitCursor = false;

                // Drops any attachment table left by an earlier form, so a new record starts with
                // none; the existing-record path rebuilds it in Load_Dt_Information.
                ClassLayer.GlobalVars.dtPeyvast = null;
                DGS2.AutoGenerateColumns = false;
                // The user name shown comes from the first row of the current user's permission
                // table; for an existing record Load_Dt_Information replaces it with the record's
                // stored UserName.
                TUserName.Text = ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["Username"].ToString();

                for (int i = 0; i < 21; i++) Arr_Copy_Rows[i] = "";

                if (_ID_tbl_S1 == 0)//----حالت سند جدید
                {
                    // TDate_S1 holds only the Shamsi date, while TDate_Create appends the time
                    // after an underscore, e.g. a date followed by "_14:05:09".
                    TDate_S1.Text = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                    TDate_Create.Text = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now) + "_" + DateTime.Now.ToString("HH:mm:ss");
                    Create_Number_S1();
                    Add_Datagrid_Row();
                    TDate_S1.Focus();
                    TDate_S1.SelectAll();
                    this.Cursor = Cursors.Default;
                }
                else if (_ID_tbl_S1 != 0)//----حالت بازیابی سند
                {
                    // Fills header fields and grid rows first; the row search below depends on
                    // DGS2 already holding the loaded lines.
                    Load_Dt_Information();
                    btnImport_Excel.Enabled = false;
                    txtDesc_S1.Focus();
                    txtDesc_S1.SelectAll();
                    this.Cursor = Cursors.Default;

                    if (info != "")
                    {
                        // Expects four parts in this order: Name_tbl_Self_Hesab_S2,
                        // ID_tbl_Self_Hesab_S2, Bedehkar_S2 and Bestankar_S2, each compared as
                        // exact text against the grid cell values.
                        string[] arr1 = info.Split('@');

                        int index = 0;

                        // Returns the first row whose four cell strings all match; the comparison
                        // is ordinal text, so an amount given as "1000" does not match a cell
                        // holding "1,000".
                        GridViewRowInfo row = DGS2.Rows
                            .Cast<GridViewRowInfo>()
                            .Where(r =>
                                r.Cells["Name_tbl_Self_Hesab_S2"].Value.ToString().Equals(arr1[0]) &&
                                r.Cells["ID_tbl_Self_Hesab_S2"].Value.ToString().Equals(arr1[1]) &&
                                r.Cells["Bedehkar_S2"].Value.ToString().Equals(arr1[2]) &&
                                r.Cells["Bestankar_S2"].Value.ToString().Equals(arr1[3])

                                )
                            .FirstOrDefault(); ;


                        if (row != null) index = row.Index;


                        // A match on row 0 leaves index at 0, the same value as no match, so only
                        // matches from the second row onward move the grid's current cell (column
                        // 2 of that row).
                        if (index > 0)
                            DGS2.GridNavigator.Select(DGS2.Rows[index],
                                DGS2.Columns[2]);
                    }
                }
                //----جهت محاسبه تعداد سند در یک تاریخ مشخص به صورت اتومات
                dtSearch = s1_class.select("select count(Number_S1) AS S1_Count_Today from tbl_S1 " +
                " where  Date_S1='" + Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now) + "' AND tbl_S1.ID_tbl_SalMaly="
                + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                LCount_S1.Text = dtSearch.Rows[0]["S1_Count_Today"].ToString();
                Check_After_Load();

                DataRow dr;
                // A null row from GetSubSystems for "chkAccounting" disables the New button; any
                // non-null row leaves the button as it was.
                dr = ClassLayer.GlobalVars.userr_class.GetSubSystems("chkAccounting");
                if (dr == null)
                {
                    btnNew.Enabled = false;
                }

                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Suggests the next values for a new record from what is stored in the current fiscal
        /// year: each field is the column maximum plus one.
        /// </summary>
        void Create_Number_S1()
        {
            try
            {
                dtSearch = s1_class.select("select MAX(ID_tbl_S1) AS Last_ID_tbl_S1 from tbl_S1 where ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                // MAX returns one row with an empty value when no records exist, hence the
                // empty-string test; e.g. a stored maximum ID of 57 shows 58, and no records shows
                // "1".
                if (dtSearch.Rows.Count <= 0 || dtSearch.Rows[0]["Last_ID_tbl_S1"].ToString() == "") TNumber_AtS1.Text = "1"; else TNumber_AtS1.Text = (long.Parse(dtSearch.Rows[0]["Last_ID_tbl_S1"].ToString()) + 1).ToString();

                dtSearch = s1_class.select("select MAX(Number_S1) AS Last_Number_S1 from tbl_S1 where ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                // Same pattern for Number_S1, but an empty year starts at "2" rather than "1"; a
                // maximum of 120 shows 121.
                if (dtSearch.Rows.Count <= 0 || dtSearch.Rows[0]["Last_Number_S1"].ToString() == "") cmbNumber_S1.Text = "2"; else cmbNumber_S1.Text = (long.Parse(dtSearch.Rows[0]["Last_Number_S1"].ToString()) + 1).ToString();
                cmbNumber_S1.Focus();
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Reloads the record through the stored procedure and rebuilds the attachment table,
        /// without touching grid rows or header fields, then runs Check_After_Load.
        /// </summary>
        void Load_Dt()
        {
            try
            {
                if (_ID_tbl_S1 == 0) return;

                // Select_S1 returns one row per line of the record, so an empty result means the
                // record is gone.
                dtOld_S1 = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Select_S1", _ID_tbl_S1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmSanad");
                if (!(dtOld_S1.Rows.Count > 0))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".سند توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    Close_This_Page_Without_Update = "Close_Without_Update";
                    // After Close the method returns at once so nothing further is read from the
                    // empty table.
                    this.Close();
                    return;
                }

                // Keeps the record's last-update row from Select_Last_Up on "tbl_S1" in
                // dt_Old_Update for the rest of the form.
                dt_Old_Update = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", _ID_tbl_S1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "tbl_S1", "frmSanad");

                ClassLayer.GlobalVars.dtPeyvast = null;
                // Recreated with six columns in a fixed order; the copy loop below writes by index
                // 0 to 5, so reordering these Add calls would put values in the wrong columns.
                ClassLayer.GlobalVars.dtPeyvast = new System.Data.DataTable();
                ClassLayer.GlobalVars.dtPeyvast.Columns.Add("Desc_Files_S1", typeof(String));
                ClassLayer.GlobalVars.dtPeyvast.Columns.Add("Extention_Files_S1", typeof(String));
                ClassLayer.GlobalVars.dtPeyvast.Columns.Add("Byte_Files_S1", typeof(byte[]));
                ClassLayer.GlobalVars.dtPeyvast.Columns.Add("ID_tbl_Files_S1", typeof(String));
                ClassLayer.GlobalVars.dtPeyvast.Columns.Add("ExistFile", typeof(String));
                ClassLayer.GlobalVars.dtPeyvast.Columns.Add("Path_Files_S1", typeof(String));

                dtOld_files_S1 = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Files", _ID_tbl_S1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmSanad");
                for (int k = 0; k < dtOld_files_S1.Rows.Count; k++)
                {
                    var dr = ClassLayer.GlobalVars.dtPeyvast.NewRow();

                    ClassLayer.GlobalVars.dtPeyvast.Rows.Add(dr);
                    ClassLayer.GlobalVars.dtPeyvast.Rows[k][0] = dtOld_files_S1.Rows[k]["Desc_Files_S1"].ToString();
                    ClassLayer.GlobalVars.dtPeyvast.Rows[k][1] = dtOld_files_S1.Rows[k]["Extention_Files_S1"].ToString();
                    // The cast needs Byte_Files_S1 to hold a byte array; a DBNull value there
                    // throws and lands in the catch below.
                    ClassLayer.GlobalVars.dtPeyvast.Rows[k][2] = (byte[])dtOld_files_S1.Rows[k]["Byte_Files_S1"];
                    ClassLayer.GlobalVars.dtPeyvast.Rows[k][3] = dtOld_files_S1.Rows[k]["ID_tbl_Files_S1"].ToString();
                    // Rows taken from the database are marked "Yes" with an empty path.
                    ClassLayer.GlobalVars.dtPeyvast.Rows[k][4] = "Yes";
                    ClassLayer.GlobalVars.dtPeyvast.Rows[k][5] = "";
                }

                Check_After_Load();
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Main path for opening a stored record: it checks the record exists, fills the header and
        /// the grid, locks cells of lines that came from elsewhere, rebuilds the attachment table,
        /// and computes the totals and their difference.
        /// </summary>
        void Load_Dt_Information()
        {
            try
            {
                if (_ID_tbl_S1 == 0) return;

                // Existence is checked with a direct query on ID and fiscal year before the
                // procedure calls below.
                dtSearch = s1_class.select("select ID_tbl_S1 from tbl_S1 where ID_tbl_S1=" + _ID_tbl_S1.ToString() + " and ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                if (!(dtSearch.Rows.Count > 0))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".سند توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    Close_This_Page_Without_Update = "Close_Without_Update";
                    this.Close();
                    return;
                }

                // Reset again here so that only the "ok" branches later in this method decide the
                // final value.
                ClassLayer.GlobalVars.Update_Action = "cancel";
                // The number of a stored record cannot be edited; delete and the related-records
                // button only make sense once a record exists.
                cmbNumber_S1.Enabled = false;
                btnDel.Enabled = true;
                btnMortabet_Sanad.Enabled = true;
                // Cleared so a reload does not append a second copy of the lines.
                DGS2.Rows.Clear();

                dt_Old_Update = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", _ID_tbl_S1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "tbl_S1", "frmSanad");
                dtOld_S1 = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Select_S1", _ID_tbl_S1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmSanad");
                // Header values come from the first result row, since every row returned by
                // Select_S1 repeats the same tbl_S1 fields.
                cmbNumber_S1.Text = dtOld_S1.Rows[0]["Number_S1"].ToString();
                TNumber_AtS1.Text = dtOld_S1.Rows[0]["ID_tbl_S1"].ToString();
                TDate_S1.Text = dtOld_S1.Rows[0]["Date_S1"].ToString();
                TDate_Create.Text = dtOld_S1.Rows[0]["Date_C_S1"].ToString() + "_" + dtOld_S1.Rows[0]["Time_C_S1"].ToString();
                txtDesc_S1.Text = dtOld_S1.Rows[0]["Desc_S1"].ToString();
                LType_S1.Text = dtOld_S1.Rows[0]["Type_S1"].ToString();
                LVazyat_S1.Text = dtOld_S1.Rows[0]["Vazyat_S1"].ToString();
                TUserName.Text = dtOld_S1.Rows[0]["UserName"].ToString();

                for (int i = 0; i < dtOld_S1.Rows.Count; i++)
                {
                    // Values are positional, so this array must follow the grid's column order
                    // exactly: a false flag and an empty string lead, and the row ends with an
                    // empty string, the tbl_S1 and tbl_S2 IDs, and two "0" values.
                    DGS2.Rows.Add(new object[] { false, "", dtOld_S1.Rows[i]["Code_HsMt_S2"].ToString(),
                     dtOld_S1.Rows[i]["Name_HsMt_S2"].ToString(),dtOld_S1.Rows[i]["Code_Hst_S2"].ToString(),
                     dtOld_S1.Rows[i]["Name_Hst_S2"].ToString(),dtOld_S1.Rows[i]["Desc_S2"].ToString(),
                     dtOld_S1.Rows[i]["Bedehkar_S2"].ToString(),dtOld_S1.Rows[i]["Bestankar_S2"].ToString(),
                     dtOld_S1.Rows[i]["Name_Arz1"].ToString(),dtOld_S1.Rows[i]["Mbg_Arz1"].ToString(),
                     dtOld_S1.Rows[i]["Name_Arz_Mabna"].ToString(),dtOld_S1.Rows[i]["Tmbg"].ToString(),
                     dtOld_S1.Rows[i]["Mbg_Arz_Mabna"].ToString(),dtOld_S1.Rows[i]["Mbg_Arz_Riyal"].ToString(),
                     dtOld_S1.Rows[i]["ID_tbl_Arz1"].ToString(),dtOld_S1.Rows[i]["ID_tbl_Arz_Mabna"].ToString(),
                     dtOld_S1.Rows[i]["Create_By_Frm_P_s2"].ToString(),dtOld_S1.Rows[i]["Name_tbl_Self_Hesab_S2"].ToString(),
                     dtOld_S1.Rows[i]["ID_tbl_Self_Hesab_S2"].ToString(),dtOld_S1.Rows[i]["Created_By_Tb_N_S2"].ToString(),dtOld_S1.Rows[i]["Created_By_Tb_I_S2"].ToString(),
                     "",dtOld_S1.Rows[i]["ID_tbl_S1"].ToString(),dtOld_S1.Rows[i]["ID_tbl_S2"].ToString()
                     ,"0","0"});

                    //اگر ردیف در سند فرم های کنترلی مربوط به ان تولید شده باشد نمیتوان حساب ان را تغییر داد
                    //و بایستی از طریق همان فرم نسبت به اصلاح ان اقدام شود
                    if (((object)DGS2.Rows[i].Cells["Create_By_Frm_P_s2"].Value).ToString() != "فرم سند")
                    {
                        // Locking applies only when Created_By_Tb_N_S2 names a source table other
                        // than tbl_S1; an empty value or "tbl_S1" leaves the line editable even
                        // when it came from another form.
                        if (((object)DGS2.Rows[i].Cells["Created_By_Tb_N_S2"].Value).ToString() != "" && ((object)DGS2.Rows[i].Cells["Created_By_Tb_N_S2"].Value).ToString() != "tbl_S1")
                        {
                            DGS2.Rows[i].Cells["Code_HsMt_S2"].ReadOnly = true; DGS2.Rows[i].Cells["Name_HsMt_S2"].ReadOnly = true; DGS2.Rows[i].Cells["Code_Hst_S2"].ReadOnly = true;
                            DGS2.Rows[i].Cells["Name_Hst_S2"].ReadOnly = true; DGS2.Rows[i].Cells["Bedehkar_S2"].ReadOnly = true; DGS2.Rows[i].Cells["Bestankar_S2"].ReadOnly = true;
                            DGS2.Rows[i].Cells["Name_Arz1"].ReadOnly = true; DGS2.Rows[i].Cells["Mbg_Arz1"].ReadOnly = true; DGS2.Rows[i].Cells["Name_Arz_Mabna"].ReadOnly = true;
                            DGS2.Rows[i].Cells["Tmbg"].ReadOnly = true; DGS2.Rows[i].Cells["Mbg_Arz_Mabna"].ReadOnly = true; DGS2.Rows[i].Cells["Mbg_Arz_Riyal"].ReadOnly = true;
                            // A single locked line is enough to disable the date for the whole
                            // record.
                            TDate_S1.Enabled = false;
                        }
                    }
                    // Read per row, but Type_S1 is a header value repeated on every row, so any
                    // row yields the same result.
                    if (dtOld_S1.Rows[i]["Type_S1"].ToString().Trim() == "سایر سیستم ها")
                    {
                        TDate_S1.Enabled = false;
                    }
                    // Type_ES1 is always read from row 0, so this test depends only on the record
                    // type and on whether the current line came from this form.
                    if ((dtOld_S1.Rows[0]["Type_ES1"].ToString() == "Bastan_HesabHaye_Sod_Zyany"
                    || dtOld_S1.Rows[0]["Type_ES1"].ToString() == "Eftetahye"
                    || dtOld_S1.Rows[0]["Type_ES1"].ToString() == "Ekhtetamye")
                         && ((object)DGS2.Rows[i].Cells["Create_By_Frm_P_s2"].Value).ToString() != "فرم سند")
                    {
                        DGS2.Rows[i].Cells["Desc_S2"].ReadOnly = true;// شرح فقط در سند اختتامیه و افتتاحیه بایستی فقط خواندنی باشد
                    }
                    //-----مشاهده ای سند در سال های بعد
                    if (ClassLayer.GlobalVars.Global_ID_tbl_SalMaly > 1 && dtOld_S1.Rows[0]["Type_ES1"].ToString() == "Eftetahye")
                    {
                        DGS2.Rows[i].Cells["Desc_S2"].ReadOnly = true;// شرح فقط در سند اختتامیه و افتتاحیه بایستی فقط خواندنی باشد
                        ClassLayer.GlobalVars.Update_Action = "ok";
                    }
                }

                // Same six-column rebuild as in Load_Dt, so other code sees an identical dtPeyvast
                // layout whichever method loaded the record.
                ClassLayer.GlobalVars.dtPeyvast = null;
                ClassLayer.GlobalVars.dtPeyvast = new System.Data.DataTable();
                ClassLayer.GlobalVars.dtPeyvast.Columns.Add("Desc_Files_S1", typeof(String));
                ClassLayer.GlobalVars.dtPeyvast.Columns.Add("Extention_Files_S1", typeof(String));
                ClassLayer.GlobalVars.dtPeyvast.Columns.Add("Byte_Files_S1", typeof(byte[]));
                ClassLayer.GlobalVars.dtPeyvast.Columns.Add("ID_tbl_Files_S1", typeof(String));
                ClassLayer.GlobalVars.dtPeyvast.Columns.Add("ExistFile", typeof(String));
                ClassLayer.GlobalVars.dtPeyvast.Columns.Add("Path_Files_S1", typeof(String));

                dtOld_files_S1 = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Files", _ID_tbl_S1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmSanad");
                for (int i = 0; i < dtOld_files_S1.Rows.Count; i++)
                {
                    var dr = ClassLayer.GlobalVars.dtPeyvast.NewRow();

                    ClassLayer.GlobalVars.dtPeyvast.Rows.Add(dr);
                    ClassLayer.GlobalVars.dtPeyvast.Rows[i][0] = dtOld_files_S1.Rows[i]["Desc_Files_S1"].ToString();
                    ClassLayer.GlobalVars.dtPeyvast.Rows[i][1] = dtOld_files_S1.Rows[i]["Extention_Files_S1"].ToString();
                    ClassLayer.GlobalVars.dtPeyvast.Rows[i][2] = (byte[])dtOld_files_S1.Rows[i]["Byte_Files_S1"];
                    ClassLayer.GlobalVars.dtPeyvast.Rows[i][3] = dtOld_files_S1.Rows[i]["ID_tbl_Files_S1"].ToString();
                    ClassLayer.GlobalVars.dtPeyvast.Rows[i][4] = "Yes";
                    ClassLayer.GlobalVars.dtPeyvast.Rows[i][5] = "";
                }

                J_Bedehkar = 0; J_Bestankar = 0;
                // Each cell has its thousands separators removed and is rounded before summing, so
                // the totals and their difference are whole numbers; e.g. "1,250,000" plus
                // "750,000" gives 2000000.
                for (int i = 0; i < DGS2.Rows.Count; i++)
                {
                    J_Bedehkar += Math.Round(double.Parse(DGS2.Rows[i].Cells["Bedehkar_S2"].Value.ToString().Replace(",", "").Trim()));
                    J_Bestankar += Math.Round(double.Parse(DGS2.Rows[i].Cells["Bestankar_S2"].Value.ToString().Replace(",", "").Trim()));
                }
                TJ_Bedehkar_S1.Text = this.J_Bedehkar.ToString();
                TJ_Bestankar_S1.Text = this.J_Bestankar.ToString();

                // The difference is always non-negative: the smaller total is subtracted from the
                // larger.
                if (J_Bedehkar >= J_Bestankar) LDiffrence.Text = (J_Bedehkar - J_Bestankar).ToString(); else LDiffrence.Text = (J_Bestankar - J_Bedehkar).ToString();
                // This test runs on the unformatted number, which after rounding prints as exactly
                // "0" when the totals balance; the "#,0" formatting comes afterwards, e.g. 100000
                // becomes "100,000" in red.
                if (LDiffrence.Text == "0") LDiffrence.ForeColor = Color.Green; else LDiffrence.ForeColor = Color.Red;
                LDiffrence.Text = double.Parse(LDiffrence.Text.Replace(",", "").Trim()).ToString("#,0");

                // The separators just added by the formatting are stripped again before parsing,
                // and only a balanced record opened from frmAmaliyat_AvalDore sets Update_Action
                // to "ok".
                if (Call_From_Page == "frmAmaliyat_AvalDore"
                    && double.Parse(LDiffrence.Text.Trim().Replace(",", "")) == 0)
                {
                    ClassLayer.GlobalVars.Update_Action = "ok";
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
