/*
 * Opens a tbl_Pyk record (a PayanKar) for entry or editing, built around a grid with one row per
 * party and a linked accounting voucher. The constructor stores the record id, and
 * frmPayanKar_Load uses it: id 0 starts a blank record with the next free N_Pyk number, while a
 * positive id runs Load_Information to fill the header, grid and attachments from stored
 * procedures. Each step below can then lock the form, through Change_Enable_Tools and the button
 * flags. This happens when the voucher is finalized, the fiscal year is closed, the profit and
 * loss accounts are closed, or a payment already exists. Most queries are scoped by
 * ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, and several methods reuse dtSearch as a shared
 * scratch table.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;



using FarsiMessageBox;



namespace EvlaLix.Hogog
{
    public partial class frmPayanKar : Form
    {
        string[] arr;

        #region Controls

        private DorlaRex.Cyvivan_TexBoxs txtN_Pyk;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Button btnView_Sanad;
        private System.Windows.Forms.Button btnDel_Row;
        private System.Windows.Forms.CheckBox chkKsr_Mkhs_Bed_Hog;
        private System.Windows.Forms.CheckBox chkKsr_Sat;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.TextBox txtGhibt;
        private System.Windows.Forms.TextBox txtKasr_Kar;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtAuto_Karkard;
        private System.Windows.Forms.TextBox txtNoAuto_Karkard;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtSum_Mablagh;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.ToolStripMenuItem mnuPrint;
        private System.Windows.Forms.ToolStripMenuItem p1;
        private System.Windows.Forms.ToolStripMenuItem p2;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBox2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem9;
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Create Objects

        /// <summary>
        /// Id of the record being edited, and 0 for a new one. Set only by the constructor and
        /// reset to 0 when loading fails or finds no row.
        /// </summary>
        long ID_tbl_Pyk1 = 0;

        /// <summary>
        /// Data-access objects created with the form. Only S1_Class and Tarikh_Shamsi are called in
        /// the code here: S1_Class for the max-number query and Tarikh_Shamsi for today's date.
        /// </summary>
        ClassLayer.Hogog.tbl_Pyk_Class PayanKar_Class = new ClassLayer.Hogog.tbl_Pyk_Class();
        ClassLayer.Hogog.tbl_Aglm_Pyk_Class Aglm_PayanKar_Class = new ClassLayer.Hogog.tbl_Aglm_Pyk_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class S1_Class = new ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_S2_Class s2_class = new ClassLayer.Amaliyat_Maly_Class.tbl_S2_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_Files_S1_Class files_S1_Class = new ClassLayer.Amaliyat_Maly_Class.tbl_Files_S1_Class();
        ClassLayer.Factor.tbl_Files_F_Class files_F_class = new ClassLayer.Factor.tbl_Files_F_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_PA1_Class Pa_class = new ClassLayer.Amaliyat_Maly_Class.tbl_PA1_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_PA_H1_Class Pa_h_class = new ClassLayer.Amaliyat_Maly_Class.tbl_PA_H1_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_Riz_PA1_Class Riz_PA_Class = new ClassLayer.Amaliyat_Maly_Class.tbl_Riz_PA1_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_P_Ch1_Class pardakht_Chek_class = new ClassLayer.Amaliyat_Maly_Class.tbl_P_Ch1_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_V_P_Ch1_Class v_p_ch_class = new ClassLayer.Amaliyat_Maly_Class.tbl_V_P_Ch1_Class();
        ClassLayer.Amaliyat_Paye.tbl_D_Ch_Class chek_class = new ClassLayer.Amaliyat_Paye.tbl_D_Ch_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_PA_Sayer1_Class pa_Sayer_class = new ClassLayer.Amaliyat_Maly_Class.tbl_PA_Sayer1_Class();
        ClassLayer.Amaliyat_Paye.tbl_Log_Class log_class = new ClassLayer.Amaliyat_Paye.tbl_Log_Class();
        ClassLayer.ShamsiDate Tarikh_Shamsi = new ClassLayer.ShamsiDate();

        /// <summary>
        /// Scratch result shared by create_Number_PayanKar, Load_Information and the fiscal-year
        /// checks. Each call overwrites it, so a value read from it is valid only until the next
        /// query.
        /// </summary>
        DataTable dtSearch = new DataTable();
        DataTable dtSearch1 = new DataTable();
        /// <summary>
        /// Rows returned by Proc_tbl_Pyk "Load". Header fields are read from row 0, and every row
        /// becomes one grid row.
        /// </summary>
        DataTable dtOld = new DataTable();
        /// <summary>
        /// Snapshot from Proc_Public "Select_Last_Up" for this record, taken while loading an
        /// existing record.
        /// </summary>
        DataTable dt_Old_Update = new DataTable();
        /// <summary>
        /// The accounting voucher linked through ID_tbl_S1. Row 0's Vazyat_S1 decides whether the
        /// record is locked as finalized.
        /// </summary>
        DataTable dt_Old_S = new DataTable();
        DataTable dtSabt_Karkard = new DataTable();
        DataTable dtsodor_Hokm = new DataTable();
        DataTable dtHokm = new DataTable();
        DataTable dtJadval_Sat_Kari_Hokm = new DataTable();
        DataTable dtKarmand = new DataTable();

        #endregion
        /// <summary>
        /// The id is stored before InitializeComponent, and frmPayanKar_Load reads it later to
        /// choose between new-record mode and edit mode.
        /// </summary>
        public frmPayanKar(long ID_tbl_Pyk2)
        {
            ID_tbl_Pyk1 = ID_tbl_Pyk2;
            InitializeComponent();
        }

        /// <summary>
        /// Selected month, 1 to 12, matching radio buttons rdo1 to rdo12. Load sets it to 1, and
        /// Load_Information replaces it with the stored Mh column.
        /// </summary>
        int Current_Index_Mah = 0;
        string Current_Text_Mah = "";
        /// <summary>
        /// Shared as the loop counter of Load_Information's grid fill, so its value after loading
        /// equals dtOld.Rows.Count.
        /// </summary>
        int i = 0;
        /// <summary>
        /// Id of the voucher tied to the loaded record, taken from dtOld row 0.
        /// </summary>
        long Variable_ID_tbl_S1 = 0;
        /// <summary>
        /// Set back to true whenever Change_Enable_Tools(false) locks the form.
        /// </summary>
        bool is_Save_Final = true;
        /// <summary>
        /// String flag that takes either "Close_With_Update" or "Close_Without_Update". Locking or
        /// a failed load switches it to the latter.
        /// </summary>
        string Close_This_Page_Without_Update = "Close_With_Update";

        /// <summary>
        /// Order matters here. The new number is computed first, then an existing record may
        /// overwrite it in Load_Information, and the fiscal-year checks run last so they can
        /// disable buttons that Load_Information enabled.
        /// </summary>
        private void frmPayanKar_Load(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // The date box starts as today converted to the Shamsi calendar. Load_Information
                // replaces it with the stored Dt for an existing record.
                txtDt.Text = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);

                // Runs even in edit mode, where Load_Information overwrites txtN_Pyk with the
                // saved number.
                create_Number_PayanKar();

                dg.AutoGenerateColumns = false;

                // Defaults to month 1 before any record is loaded. Only Current_Text_Mah takes
                // rdo1's text here; Load_Information changes Current_Index_Mah alone.
                Current_Index_Mah = 1;
                Current_Text_Mah = rdo1.Text;

                // Delete and voucher view stay off for a new record and are turned on only when an
                // id is present.
                btnDel.Enabled = false;
                btnView_Sanad.Enabled = false;

                if (ID_tbl_Pyk1 > 0)
                {
                    btnDel.Enabled = true;
                    btnView_Sanad.Enabled = true;

                    Load_Information();
                }

                // The cursor resets before the closure checks, so the warning dialogs below appear
                // with the normal cursor.
                this.Cursor = Cursors.Default;

                ///////////////////////// بررسی وضعیت سال مالی
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmPayanKar");
                // Any voucher of type Ekhtetamye in the current fiscal year means the year is
                // closed. Row count above 0 disables the editing controls and ends the load.
                if (dtSearch.Rows.Count > 0)
                {
                    rdoZkh.Enabled = false;
                    rdoPA.Enabled = false;

                    btnDel_Row.Enabled = false;
                    dg.Enabled = false;
                    btnSave.Enabled = false;
                    btnDel.Enabled = false;
                    btnPardakht1.Enabled = false;
                    MsgBox.ShowMessage(0, ".سال مالی بسته شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }

                /////////////////// بررسی وضعیت بستن حساب های سود و زیان برای امکان تغییرات
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmPayanKar");
                // The same lock applies when a Bastan_HesabHaye_Sod_Zyany voucher exists for the
                // year. This check is reached only when the year-closing check found no rows.
                if (dtSearch.Rows.Count > 0)
                {
                    rdoZkh.Enabled = false;
                    rdoPA.Enabled = false;

                    btnDel_Row.Enabled = false;
                    dg.Enabled = false;
                    btnSave.Enabled = false;
                    btnDel.Enabled = false;
                    btnPardakht1.Enabled = false;
                    MsgBox.ShowMessage(0, ".عملیات بستن حساب های سود و زیانی صورت گرفته است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }


            }
            catch (Exception ex)
            {
                // Any exception in loading or the checks leaves the form open but shows the error
                // with the cursor restored.
                this.Cursor = Cursors.Default;
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Proposes the next record number as the largest N_Pyk in the current fiscal year plus
        /// one, for example a max of 41 gives 42. An empty year gives "1".
        /// </summary>
        private void create_Number_PayanKar()
        {
            try
            {
                // The fiscal-year id is joined into the SQL text. Numbering restarts in each
                // fiscal year because only that year's rows are counted.
                string SQLC_Select_Max_N_Sanad = "select max(N_Pyk) as Last_N_Pyk from tbl_Pyk where ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString();

                dtSearch = S1_Class.select(SQLC_Select_Max_N_Sanad);
                if (dtSearch.Rows.Count > 0)
                {
                    // MAX over no rows yields a single row holding DBNull, whose ToString is
                    // empty, so that case also falls back to "1".
                    if (dtSearch.Rows[0]["Last_N_Pyk"].ToString() != "")
                        txtN_Pyk.Text = (Convert.ToInt32(dtSearch.Rows[0]["Last_N_Pyk"].ToString()) + 1).ToString();
                    else txtN_Pyk.Text = "1";
                }
                else txtN_Pyk.Text = "1";
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Turns the month and type groups, the party, deduction and calculation controls, and
        /// Save, Delete and row-delete buttons on or off as one unit. Callers that lock the form
        /// re-enable selected buttons afterwards.
        /// </summary>
        private void Change_Enable_Tools(bool var)
        {
            Group_Mah.Enabled = var;
            Group_Type.Enabled = var;

            btnMohasebe.Enabled = var;

            chkTarafHesab.Enabled = var;
            cmbName_TarafHesab.Enabled = var;
            chkKsr_Ghyb.Enabled = var;

            chkKsr_Mkhs_Bed_Hog.Enabled = var;
            chkKsr_Sat.Enabled = var;

            btnSave.Enabled = var;
            btnDel.Enabled = var;
            btnDel_Row.Enabled = var;

            // The grid becomes read-only whatever the argument is, so calling this with true does
            // not make the grid editable again.
            dg.ReadOnly = true;
            // Any call to this method, including one with true, marks the form to close without
            // update.
            Close_This_Page_Without_Update = "Close_Without_Update";
            // Locking counts as a final state, so is_Save_Final is forced to true only when var is
            // false.
            if (var == false) is_Save_Final = true;
        }

        /// <summary>
        /// Loads the record ID_tbl_Pyk1 into the form and then applies the locks in a fixed order:
        /// finalized voucher, closed fiscal year, closed profit and loss accounts, existing
        /// payment. The first match returns.
        /// </summary>
        private void Load_Information()
        {
            try
            {
                // One row per party of the record. Header values repeat on every row, so only row
                // 0 is used for them.
                dtOld = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Pyk", "Load", ID_tbl_Pyk1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmPayanKar");

                // No rows means the id no longer exists, and the else branch resets the id and
                // closes the form.
                if (dtOld.Rows.Count > 0)
                {
                    btnSave.Enabled = true;
                    btnDel.Enabled = true;
                    btnView_Sanad.Enabled = true;

                    // Mh must parse as an integer. A value outside 1 to 12 matches no case, which
                    // leaves every radio button unchanged.
                    Current_Index_Mah = Convert.ToInt32(dtOld.Rows[0]["Mh"].ToString());
                    // Each case checks its radio button and then calls its CheckedChanged handler
                    // directly with null sender and args. Those handlers must accept nulls.
                    switch (Current_Index_Mah)
                    {
                        case 1:
                            rdo1.Checked = true;
                            rdo1_CheckedChanged(null, null);
                            break;
                        case 2:
                            rdo2.Checked = true;
                            rdo2_CheckedChanged(null, null);
                            break;
                        case 3:
                            rdo3.Checked = true;
                            rdo3_CheckedChanged(null, null);
                            break;
                        case 4:
                            rdo4.Checked = true;
                            rdo4_CheckedChanged(null, null);
                            break;
                        case 5:
                            rdo5.Checked = true;
                            rdo5_CheckedChanged(null, null);
                            break;
                        case 6:
                            rdo6.Checked = true;
                            rdo6_CheckedChanged(null, null);
                            break;
                        case 7:
                            rdo7.Checked = true;
                            rdo7_CheckedChanged(null, null);
                            break;
                        case 8:
                            rdo8.Checked = true;
                            rdo8_CheckedChanged(null, null);
                            break;
                        case 9:
                            rdo9.Checked = true;
                            rdo9_CheckedChanged(null, null);
                            break;
                        case 10:
                            rdo10.Checked = true;
                            rdo10_CheckedChanged(null, null);
                            break;
                        case 11:
                            rdo11.Checked = true;
                            rdo11_CheckedChanged(null, null);
                            break;
                        case 12:
                            rdo12.Checked = true;
                            rdo12_CheckedChanged(null, null);
                            break;
                    }

                    // The stored flags are text, and Convert.ToBoolean throws unless they read
                    // "True" or "False" in any case.
                    rdoZkh.Checked = Convert.ToBoolean(dtOld.Rows[0]["rdoZkh"].ToString());
                    rdoPA.Checked = Convert.ToBoolean(dtOld.Rows[0]["rdoPA"].ToString());

                    txtDt.Text = dtOld.Rows[0]["Dt"].ToString();
                    txtN_Pyk.Text = dtOld.Rows[0]["N_Pyk"].ToString();

                    chkTarafHesab.Checked = Convert.ToBoolean(dtOld.Rows[0]["chkTarafHesab"].ToString());
                    // The party box is filled only when the record was saved with a party.
                    // Otherwise the party checkbox is disabled so it cannot be turned on while
                    // editing.
                    if (chkTarafHesab.Checked == true)
                    {
                        cmbName_TarafHesab.Text = dtOld.Rows[0]["Name_TarafHesab"].ToString();
                        lblCode_TarafHesab.Text = dtOld.Rows[0]["Code_TarafHesab"].ToString();
                        txtID_tbl_TarafHesab.Text = dtOld.Rows[0]["ID_tbl_TarafHesab"].ToString();
                        chkTarafHesab.Enabled = true;
                    }
                    else chkTarafHesab.Enabled = false;

                    // Captures the last-update snapshot before any field can be changed.
                    dt_Old_Update = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_Pyk1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "tbl_Pyk", "frmPayanKar");

                    // The voucher id must be a valid number. A DBNull value gives an empty string,
                    // which makes Convert.ToInt64 throw, and the catch below closes the form.
                    Variable_ID_tbl_S1 = Convert.ToInt64(dtOld.Rows[0]["ID_tbl_S1"].ToString());
                    dt_Old_S = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Select_S11", Variable_ID_tbl_S1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmList_PayanKar");

                    // The first grid column gets an empty string, and the remaining fifteen values
                    // follow the grid's column order. That order must stay in step with the
                    // designer's columns.
                    for (i = 0; i < dtOld.Rows.Count; i++)
                    {
                        dg.Rows.Add("", dtOld.Rows[i]["Code_TarafHesab"].ToString(), dtOld.Rows[i]["Name_TarafHesab"].ToString(), dtOld.Rows[i]["Auto_Karkard"].ToString(), dtOld.Rows[i]["NoAuto_Karkard"].ToString(), dtOld.Rows[i]["Mbg"].ToString(), dtOld.Rows[i]["Ghibt"].ToString(), dtOld.Rows[i]["Ksr_Ghyb"].ToString(), dtOld.Rows[i]["Morkhs_Bed_Hog"].ToString(), dtOld.Rows[i]["Ksr_Mkhs_Bed_Hog"].ToString(),
                        dtOld.Rows[i]["Kasr_Kar"].ToString(), dtOld.Rows[i]["Ksr_Sat"].ToString(), dtOld.Rows[i]["ID_tbl_TarafHesab"].ToString(), dtOld.Rows[i]["ID_tbl_Sdr_Hkm"].ToString(), dtOld.Rows[i]["ID_tbl_VSzman"].ToString(), dtOld.Rows[i]["ID_tbl_Aglm_Pyk"].ToString());
                    }

                    // The shared attachment table is replaced rather than cleared, so an earlier
                    // form's attachments never carry over. Its six columns are filled by position
                    // below.
                    ClassLayer.GlobalVars.dtPeyvast_Factors = null;
                    ClassLayer.GlobalVars.dtPeyvast_Factors = new DataTable();
                    ClassLayer.GlobalVars.dtPeyvast_Factors.Columns.Add("Desc_Files_F", typeof(String));
                    ClassLayer.GlobalVars.dtPeyvast_Factors.Columns.Add("Extention_Files_F", typeof(String));
                    ClassLayer.GlobalVars.dtPeyvast_Factors.Columns.Add("Byte_Files_F", typeof(byte[]));
                    ClassLayer.GlobalVars.dtPeyvast_Factors.Columns.Add("ID_tbl_Files_F", typeof(String));
                    ClassLayer.GlobalVars.dtPeyvast_Factors.Columns.Add("ExistFile", typeof(String));
                    ClassLayer.GlobalVars.dtPeyvast_Factors.Columns.Add("Path_Files_F", typeof(String));

                    // The file bytes are cast directly to byte[], so a DBNull Byte_Files_F throws
                    // an InvalidCastException and ends up in the catch.
                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Pyk", "Load_F", ID_tbl_Pyk1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmPayanKar");
                    DataRow NewRow_Peyvast;
                    for (int i_File = 0; i_File < dtSearch.Rows.Count; i_File++)
                    {
                        NewRow_Peyvast = ClassLayer.GlobalVars.dtPeyvast_Factors.NewRow();
                        ClassLayer.GlobalVars.dtPeyvast_Factors.Rows.Add(NewRow_Peyvast);
                        ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[i_File][0] = dtSearch.Rows[i_File]["Desc_Files_F"].ToString();
                        ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[i_File][1] = dtSearch.Rows[i_File]["Extention_Files_F"].ToString();
                        ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[i_File][2] = (byte[])dtSearch.Rows[i_File]["Byte_Files_F"];
                        ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[i_File][3] = dtSearch.Rows[i_File]["ID_tbl_Files_F"].ToString();
                        // Loaded attachments get ExistFile "Yes" and an empty path, which marks
                        // them as already stored rather than newly picked from disk.
                        ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[i_File][4] = "Yes";
                        ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[i_File][5] = "";
                    }

                    ///////////////////////// تطابق سند حسابداری مرتبط با سند عملیاتی 
                    if (dt_Old_S.Rows[0]["Vazyat_S1"].ToString() == "دائم")
                    {
                        // dt_Old_S.Rows[0] is read without a count check. An empty voucher result
                        // throws, and the catch closes the form.
                        MsgBox.ShowMessage(0, ".سند پایانکار انتخاب شده قطعی شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        Change_Enable_Tools(false);
                        btnView_Sanad.Enabled = true;
                        // The grid end-edit handler is called directly with nulls after each lock,
                        // so it must tolerate null arguments.
                        dg_CellEndEdit(null, null);
                        this.Cursor = Cursors.Default;
                        return;
                    }

                    // Repeats the closure queries from frmPayanKar_Load so that the locks, and the
                    // voucher button re-enabled after them, hold for a loaded record.
                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmList_PayanKar");
                    if (dtSearch.Rows.Count > 0)
                    {
                        MsgBox.ShowMessage(0, ".سال مالی بسته شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        Change_Enable_Tools(false);
                        btnView_Sanad.Enabled = true;
                        dg_CellEndEdit(null, null);
                        return;
                    }
                    //////////////////////// بررسی وضعیت بستن حساب های سود و زیانی برای امکان تغییرات
                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmList_PayanKar");
                    // Reached only when the voucher is not finalized and the year is open.
                    if (dtSearch.Rows.Count > 0)
                    {
                        MsgBox.ShowMessage(0, "عملیات بستن حساب های سود و زیانی صورت گرفته است.", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        Change_Enable_Tools(false);
                        btnView_Sanad.Enabled = true;
                        dg_CellEndEdit(null, null);
                        return;
                    }

                    // The checks run in order: a literal "0" or blank ID_tbl_PA1 stops before
                    // Convert.ToInt64, so empty text never reaches the parse.
                    if (dtOld.Rows[0]["ID_tbl_PA1"].ToString() != "0" && dtOld.Rows[0]["ID_tbl_PA1"].ToString().Trim() != "" && Convert.ToInt64(dtOld.Rows[0]["ID_tbl_PA1"].ToString()) > 0)
                    {
                        MsgBox.ShowMessage(0, ".پرداختی برای پایانکار صورت گرفته است. امکان ویرایش مبلغ ندارد", "!هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        // A payment freezes editing, but Delete, the payment button and the
                        // voucher view are re-enabled after the general lock.
                        Change_Enable_Tools(false);
                        dg.ReadOnly = true;
                        btnView_Sanad.Enabled = true;
                        btnDel.Enabled = true;
                        btnPardakht1.Enabled = true;
                        dg_CellEndEdit(null, null);
                        this.Cursor = Cursors.Default;
                        return;
                    }

                    this.Cursor = Cursors.Default;

                }
                else
                {
                    // When the record is missing, the id resets to 0 and the form closes without
                    // update.
                    ID_tbl_Pyk1 = 0;
                    Close_This_Page_Without_Update = "Close_Without_Update";
                    Close();
                }
            }
            catch (Exception ex)
            {
                // A failed load disables editing, forgets the id and closes the form after showing
                // the error.
                this.Cursor = Cursors.Default;
                Change_Enable_Tools(false);
                ID_tbl_Pyk1 = 0;
                Close_This_Page_Without_Update = "Close_Without_Update";
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                Close();
            }
        }
    }
}
