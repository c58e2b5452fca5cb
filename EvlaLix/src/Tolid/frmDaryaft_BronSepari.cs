/*
 * Windows form that shows a tbl_DS_Tld record and the tbl_BS_Tld dispatch record it points to:
 * goods rows in grid dg, one debit and one credit account row in two small grids, and attached
 * files. The constructor stores a record ID and a mode string, which Load reads. On load the form
 * proposes the next number and today's Shamsi date; when the ID is positive, Load_Information
 * replaces these with the stored record. Load_Information fetches each table through
 * ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors, fills the controls, and refills the
 * shared attachment table ClassLayer.GlobalVars.dtPeyvast_Factors. The stored rdo1/rdo2 flags
 * decide whether the grid rows come from the DS query or from the dispatch rows.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
namespace EvlaLix.Tolid
{
    public partial class frmDaryaft_BronSepari : Form
    {

        #region Constractors
        /// <summary>
        /// ID_tbl_DS_Tld2 decides the mode of the load handler: 0 or less starts a blank entry,
        /// while a positive value loads that record. Show_Edit_Readonly1 equal to "Readonly"
        /// disables editing after loading. Both are stored before InitializeComponent, so they are
        /// already set when the Load event runs.
        /// </summary>
        public frmDaryaft_BronSepari(long ID_tbl_DS_Tld2, string Show_Edit_Readonly1)
        {
            ID_tbl_DS_Tld1 = ID_tbl_DS_Tld2;
            Show_Edit_Readonly = Show_Edit_Readonly1;
            InitializeComponent();
        }



        #endregion

        #region Controls

        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private System.Windows.Forms.RadioButton rdo2;
        private System.Windows.Forms.RadioButton rdo1;
        private System.Windows.Forms.MaskedTextBox txtDt_DS_Tld;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label6;
        private DorlaRex.Cyvivan_TexBoxs txtNumber_DS_Tld;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnPeyvast;
        private System.Windows.Forms.Button btnSanad;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.ComboBox cmbAnbar_Product;
        private System.Windows.Forms.Label label16;
        private DorlaRex.Cyvivan_TexBoxs txtID_tbl_Kala_Product;
        private System.Windows.Forms.ComboBox cmbName_Kala_Product;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label5;
        private DorlaRex.Cyvivan_TexBoxs txtTedad_DS_Tld;
        private DorlaRex.Cyvivan_TexBoxs txtCode_Kala_Product;
        private System.Windows.Forms.Label label9;
        private DevComponents.DotNetBar.Controls.DataGridViewX dg;
        private System.Windows.Forms.Button btnDel;
        private DorlaRex.Cyvivan_TexBoxs txtDc_DS_Tld;
        private System.Windows.Forms.Label label13;
        private DorlaRex.Cyvivan_TexBoxs txtMbg_Dstm1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.CheckBox chkHaz_Shekan;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        private DorlaRex.Cyvivan_TexBoxs txtMbg_Dstm;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private DorlaRex.Cyvivan_TexBoxs txtMbg_Dstm2;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel3;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cmbName_TarafHesab;
        private System.Windows.Forms.TextBox txtID_tbl_TarafHesab;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private DorlaRex.Cyvivan_TexBoxs txtCode_TarafHesab;
        private System.Windows.Forms.TextBox txtID_tbl_BS_Tld;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox cmbtbl_BS_Tld;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgBes_Haz_Dstm;
        private System.Windows.Forms.Label label26;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgBed_Haz_Dstm;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Moen_Bed_Haz_Dstm;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Moen_Bed_Haz_Dstm;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Tafsl_Bed_Haz_Dstm;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Tafsl_Bed_Haz_Dstm;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_tbl_Hesab_Bed_Haz_Dstm;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Hesab_Bed_Haz_Dstm;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Moen_Bes_Haz_Dstm;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Moen_Bes_Haz_Dstm;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Tafsl_Bes_Haz_Dstm;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Tafsl_Bes_Haz_Dstm;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_tbl_Hesab_Bes_Haz_Dstm;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Hesab_Bes_Haz_Dstm;
        private System.Windows.Forms.ToolStripMenuItem mnuPrint;
        private System.Windows.Forms.ToolStripMenuItem p1;
        private System.Windows.Forms.ToolStripMenuItem p2;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBox2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem9;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmRadif;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code_Kala_Mavad;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_Kala_Mavad;
        private System.Windows.Forms.DataGridViewComboBoxColumn Name_Anbar_Mavad;
        private System.Windows.Forms.DataGridViewComboBoxColumn Vahede_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn V_Asl;
        private System.Windows.Forms.DataGridViewTextBoxColumn V_Fare;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tedad;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tedad1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Fi1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Fi;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mablagh_Koll;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Kala_Mavad;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Anbar_Mavad;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tblVahede_Kala;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_F_Aglm;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mogayese_Shode_Ast;

        #endregion

        #region Declares

        /// <summary>
        /// Record being shown. It stays 0 for a new entry, and Load_Information runs only when it
        /// is greater than 0. It is also the key used to fetch the record's attached files.
        /// </summary>
        long ID_tbl_DS_Tld1 = 0;
        /// <summary>
        /// Compared only with the exact text "Readonly". Any other value, including the empty
        /// default, leaves the controls editable.
        /// </summary>
        string Show_Edit_Readonly = "";

        ClassLayer.Factor.tbl_F_Aglm_Class Aglam_Factor_class = new ClassLayer.Factor.tbl_F_Aglm_Class();
        ClassLayer.Factor.tbl_Files_F_Class files_F_class = new ClassLayer.Factor.tbl_Files_F_Class();

        ClassLayer.Tolid.tbl_DS_Tld_Class BronSepari_class = new ClassLayer.Tolid.tbl_DS_Tld_Class();

        /// <summary>
        /// Data-access objects for the voucher (S1/S2) tables and its attachments.
        /// </summary>
        ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class s1_class = new ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_S2_Class s2_class = new ClassLayer.Amaliyat_Maly_Class.tbl_S2_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_Files_S1_Class files_S1_class = new ClassLayer.Amaliyat_Maly_Class.tbl_Files_S1_Class();

        ClassLayer.Amaliyat_Paye.tbl_Log_Class log_class = new ClassLayer.Amaliyat_Paye.tbl_Log_Class();

        ClassLayer.ShamsiDate tarikh_shamsi = new ClassLayer.ShamsiDate();
        /// <summary>
        /// Snapshots of the stored record taken by Load_Information. dtOld_DS_Tolid holds the DS
        /// rows, and dtOld_BS_Tolid holds the rows of the linked dispatch record.
        /// </summary>
        DataTable dtOld_BS_Tolid = new DataTable();
        DataTable dtOld_DS_Tolid = new DataTable();
        /// <summary>
        /// "Select_Last_Up" results for the DS and BS records, read before any edit is made.
        /// </summary>
        DataTable dt_Old_Update_DS = new DataTable();
        DataTable dt_Old_Update_BS = new DataTable();
        /// <summary>
        /// Voucher rows for Variable_ID_tbl_S1, loaded together with the record.
        /// </summary>
        DataTable dt_Old_S = new DataTable();
        DataTable dtAnbar_Product = new DataTable();
        DataTable dtKhat = new DataTable();
        DataTable dtSearch = new DataTable();
        DataTable dtSearch1 = new DataTable();
        DataTable dtSetting_Hesab = new DataTable();

        double Mablagh_Bahaye_Tamam_Shode = 0;
        /// <summary>
        /// ID of the voucher linked to the loaded record. It comes from the ID_tbl_S1 column of the
        /// first DS row and stays 0 for a new entry.
        /// </summary>
        long Variable_ID_tbl_S1 = 0;
        string Save_Final_Factor = "Is_Saved";
        string Close_This_Page_Without_Update = "Close_With_Update";
        string xxx = "";

        /// <summary>
        /// Form-level counter, not a local variable. The grid loops in Load_Information use it, so
        /// after they finish it holds the last loop bound instead of a row index.
        /// </summary>
        int i = 0;
        double Tempp = 0;
        /// <summary>
        /// Quantity of each grid row as loaded, indexed like dg rows. For example, three loaded
        /// rows with quantities 10, 4 and 2.5 give {10, 4, 2.5}. It stays null when neither rdo1
        /// nor rdo2 is set on the stored record.
        /// </summary>
        double[] Tedad_Radif_Nahayi;
        string[] arr_Vahed;

        #endregion

        #region Private Sub

        /// <summary>
        /// Order matters here. The date and number are proposed first and the blank account rows
        /// added, and only then does Load_Information overwrite them for an existing record.
        /// Read-only mode is applied last, so it also covers controls enabled by the edit branch.
        /// </summary>
        private void frmDaryaft_BronSepari_Load(object sender, EventArgs e)
        {
            try
            {
                txtDt_DS_Tld.Text = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                dg.AutoGenerateColumns = false;
                Create_Number();
                // Each account grid starts with one blank row. For an
                // existing record, Load_Information clears and refills it.
                dgBed_Haz_Dstm.Rows.Add("", "", "", "", "", "");
                dgBes_Haz_Dstm.Rows.Add("", "", "", "", "", "");

                // For an existing record the dispatch selector is locked, so the link to its
                // tbl_BS_Tld record cannot change, and delete and voucher actions become
                // available.
                if (ID_tbl_DS_Tld1 > 0)
                {
                    this.Cursor = Cursors.WaitCursor;
                    cmbtbl_BS_Tld.Enabled = false;
                    btnDel.Enabled = true;
                    btnSanad.Enabled = true;
                    Load_Information();
                    // Runs the grid's end-edit handler with no event data after loading, so totals
                    // are derived from the loaded rows. Load_Information already makes this call
                    // once, so it runs twice for an existing record.
                    dg_CellEndEdit(null, null);
                }

                if (Show_Edit_Readonly == "Readonly") Change_Enable_tools(false);
                this.Cursor = Cursors.Default;
            }
            catch (Exception vvvvvv)
            {
                // The cursor is restored here because the exception skips the reset at the end of
                // the try block.
                this.Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, vvvvvv.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Proposes the next number as the last stored number plus one, for the current fiscal
        /// year. For example, a last number of 41 gives 42. An empty result, or an empty
        /// LastNumber_DS_Tld value, gives "1". A non-integer value makes int.Parse throw, which is
        /// caught and shown as a message, and the text box keeps its old text.
        /// </summary>
        private void Create_Number()
        {
            try
            {
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_DS_Tld", "Last_N", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmDaryaft_BronSepari");
                if (dtSearch.Rows.Count <= 0 || dtSearch.Rows[0]["LastNumber_DS_Tld"].ToString() == "")
                    txtNumber_DS_Tld.Text = "1";
                else
                    txtNumber_DS_Tld.Text = (int.Parse(dtSearch.Rows[0]["LastNumber_DS_Tld"].ToString()) + 1).ToString();

                txtNumber_DS_Tld.Focus();
            }
            catch (Exception vvvvvv)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, vvvvvv.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Fills the whole form from the stored record. Each query below reads column values from
        /// Rows[0]. If any query returns no rows, the indexer throws and the catch shows the
        /// message. Controls filled before that point keep their values and the rest stay empty.
        /// </summary>
        private void Load_Information()
        {
            try
            {
                // Keeps the last-update snapshot of the DS record so it is at hand later, before
                // any edit is made.
                dt_Old_Update_DS = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_DS_Tld1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "tbl_DS_Tld", "frmDaryaft_BronSepari");

                // This first query is used to read the record's rdo1 flag, which picks the query
                // used below. The fifth argument is a condition appended with the record ID to
                // limit the rows to this record.
                dtOld_DS_Tolid = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_DS_Tld", "Load_Dt_rdo1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, " and tbl_DS_Tld.ID_tbl_DS_Tld=" + ID_tbl_DS_Tld1.ToString(), "frmDaryaft_BronSepari");
                if (Convert.ToBoolean(dtOld_DS_Tolid.Rows[0]["rdo1"].ToString()) == true)
                {
                    dtOld_DS_Tolid = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_DS_Tld", "Load_Dt_rdo1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, " and tbl_DS_Tld.ID_tbl_DS_Tld=" + ID_tbl_DS_Tld1.ToString(), "frmDaryaft_BronSepari");
                }
                else
                {
                    dtOld_DS_Tolid = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_DS_Tld", "Load_Dt_rdo2", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, " and tbl_DS_Tld.ID_tbl_DS_Tld=" + ID_tbl_DS_Tld1.ToString(), "frmDaryaft_BronSepari");
                }

                // The dispatch rows are found through ID_tbl_BS_Tld of the first DS row. That
                // value is also the key for the BS last-update snapshot on the next line.
                dtOld_BS_Tolid = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_BS_Tld", "Load_Dt", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, " and tbl_BS_Tld.ID_tbl_BS_Tld=" + dtOld_DS_Tolid.Rows[0]["ID_tbl_BS_Tld"].ToString(), "frmDaryaft_BronSepari");
                dt_Old_Update_BS = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", long.Parse(dtOld_DS_Tolid.Rows[0]["ID_tbl_BS_Tld"].ToString()), ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "tbl_BS_Tld", "frmSend_BronSepari");

                Variable_ID_tbl_S1 = long.Parse(dtOld_DS_Tolid.Rows[0]["ID_tbl_S1"].ToString());
                dt_Old_S = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Select_S11", Variable_ID_tbl_S1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmDaryaft_BronSepari");

                cmbtbl_BS_Tld.Text = dtOld_DS_Tolid.Rows[0]["Number_BS_Tld"].ToString();
                txtID_tbl_BS_Tld.Text = dtOld_DS_Tolid.Rows[0]["ID_tbl_BS_Tld"].ToString();
                cmbName_TarafHesab.Text = dtOld_DS_Tolid.Rows[0]["Name_TarafHesab"].ToString();
                txtID_tbl_TarafHesab.Text = dtOld_DS_Tolid.Rows[0]["ID_tbl_TarafHesab"].ToString();
                txtCode_TarafHesab.Text = dtOld_DS_Tolid.Rows[0]["Code_TarafHesab"].ToString();
                txtMbg_Dstm.Text = dtOld_DS_Tolid.Rows[0]["Mbg_Dstm"].ToString();

                // Only the amount box that matches the chosen option is filled. rdo1 takes
                // Mbg_Dstm, and rdo2 takes the separate Mbg_Dstm1 column.
                if (Convert.ToBoolean(dtOld_DS_Tolid.Rows[0]["rdo1"].ToString()) == true) txtMbg_Dstm1.Text = dtOld_DS_Tolid.Rows[0]["Mbg_Dstm"].ToString();
                if (Convert.ToBoolean(dtOld_DS_Tolid.Rows[0]["rdo2"].ToString()) == true) txtMbg_Dstm2.Text = dtOld_DS_Tolid.Rows[0]["Mbg_Dstm1"].ToString();

                txtNumber_DS_Tld.Text = dtOld_DS_Tolid.Rows[0]["Number_DS_Tld"].ToString();
                txtDt_DS_Tld.Text = dtOld_DS_Tolid.Rows[0]["Dt_DS_Tld"].ToString();
                txtDc_DS_Tld.Text = dtOld_DS_Tolid.Rows[0]["Dc_DS_Tld"].ToString();
                txtTedad_DS_Tld.Text = dtOld_DS_Tolid.Rows[0]["Tedad_DS_Tld"].ToString();

                cmbName_Kala_Product.Text = dtOld_DS_Tolid.Rows[0]["Name_Kala_Product"].ToString();
                txtCode_Kala_Product.Text = dtOld_DS_Tolid.Rows[0]["Code_Kala_Product"].ToString();
                txtID_tbl_Kala_Product.Text = dtOld_DS_Tolid.Rows[0]["ID_tbl_Kala_Product"].ToString();

                // The warehouse combo must be filled before SelectedValue is set, or the stored
                // warehouse ID would match no item.
                Load_Cmb_Anbar_Product();
                cmbAnbar_Product.SelectedValue = int.Parse(dtOld_DS_Tolid.Rows[0]["ID_tbl_Anbar_Product"].ToString());
                rdo1.Checked = Convert.ToBoolean(dtOld_DS_Tolid.Rows[0]["rdo1"].ToString());
                rdo2.Checked = Convert.ToBoolean(dtOld_DS_Tolid.Rows[0]["rdo2"].ToString());

                // The blank row added in Load is replaced with the stored account. Its six values
                // follow the Cd_Moen, Nam_Moen, Cd_Tafsl, Nam_Tafsl, Name_tbl_Hesab, ID_tbl_Hesab
                // column order.
                dgBed_Haz_Dstm.Rows.Clear();
                dgBed_Haz_Dstm.Rows.Add(dtOld_DS_Tolid.Rows[0]["Cd_Moen_Bed_Haz_Dstm"].ToString(), dtOld_DS_Tolid.Rows[0]["Nam_Moen_Bed_Haz_Dstm"].ToString(), dtOld_DS_Tolid.Rows[0]["Cd_Tafsl_Bed_Haz_Dstm"].ToString(), dtOld_DS_Tolid.Rows[0]["Nam_Tafsl_Bed_Haz_Dstm"].ToString(), dtOld_DS_Tolid.Rows[0]["Name_tbl_Hesab_Bed_Haz_Dstm"].ToString(), dtOld_DS_Tolid.Rows[0]["ID_tbl_Hesab_Bed_Haz_Dstm"].ToString());

                dgBes_Haz_Dstm.Rows.Clear();
                dgBes_Haz_Dstm.Rows.Add(dtOld_DS_Tolid.Rows[0]["Cd_Moen_Bes_Haz_Dstm"].ToString(), dtOld_DS_Tolid.Rows[0]["Nam_Moen_Bes_Haz_Dstm"].ToString(), dtOld_DS_Tolid.Rows[0]["Cd_Tafsl_Bes_Haz_Dstm"].ToString(), dtOld_DS_Tolid.Rows[0]["Nam_Tafsl_Bes_Haz_Dstm"].ToString(), dtOld_DS_Tolid.Rows[0]["Name_tbl_Hesab_Bes_Haz_Dstm"].ToString(), dtOld_DS_Tolid.Rows[0]["ID_tbl_Hesab_Bes_Haz_Dstm"].ToString());

                // With rdo1 the grid shows the DS rows themselves. With rdo2 it shows the dispatch
                // rows. If neither flag is true, the grid stays empty.
                if (Convert.ToBoolean(dtOld_DS_Tolid.Rows[0]["rdo1"].ToString()) == true)
                {
                    Tedad_Radif_Nahayi = new double[dtOld_DS_Tolid.Rows.Count];
                    for (i = 0; i < dtOld_DS_Tolid.Rows.Count; i++)
                    {
                        Tedad_Radif_Nahayi[i] = double.Parse(dtOld_DS_Tolid.Rows[i]["Tedad"].ToString());
                        // Values are positional, so their order must follow dg's column order. The
                        // warehouse and unit combo cells are left null and filled by the two calls
                        // below. The comparison marker starts as "False", and Fi_Ba_Haz is passed
                        // twice, once for each price column.
                        dg.Rows.Add("", dtOld_DS_Tolid.Rows[i]["Code_Kala"].ToString(), dtOld_DS_Tolid.Rows[i]["Name_Kala"].ToString(), null, null, dtOld_DS_Tolid.Rows[i]["V_Asl"].ToString(), dtOld_DS_Tolid.Rows[i]["V_Fare"].ToString(), dtOld_DS_Tolid.Rows[i]["Tedad"].ToString(), "0", dtOld_DS_Tolid.Rows[i]["Fi_Ba_Haz"].ToString(), dtOld_DS_Tolid.Rows[i]["Fi_Ba_Haz"].ToString(), dtOld_DS_Tolid.Rows[i]["M_KHLS"].ToString(), dtOld_DS_Tolid.Rows[i]["ID_tbl_Kala"].ToString(), dtOld_DS_Tolid.Rows[i]["ID_tbl_Anbar"].ToString(), dtOld_DS_Tolid.Rows[i]["ID_tblVahede_Kala"].ToString(), dtOld_DS_Tolid.Rows[i]["ID_tbl_F_Aglm"].ToString(), "False");
                        // Passing i as the row index addresses the row just added only because no
                        // rows precede the loaded ones, since dg is not cleared here. The stored
                        // unit and warehouse IDs are handed over so those cells can be
                        // preselected.
                        Load_cmbVahed_DG(dg["ID_tbl_Kala_Mavad", i].Value.ToString(), i, dtOld_DS_Tolid.Rows[i]["ID_tblVahede_Kala"].ToString());
                        Load_cmbAnbar_DG(dg["ID_tbl_Kala_Mavad", i].Value.ToString(), i, dtOld_DS_Tolid.Rows[i]["ID_tbl_Anbar"].ToString());
                        // The warehouse of a loaded row is locked. The price-copy loop below
                        // matches rows on that warehouse ID, so it must stay as loaded.
                        dg["Name_Anbar_Mavad", i].ReadOnly = true;
                    }
                }
                else if (Convert.ToBoolean(dtOld_DS_Tolid.Rows[0]["rdo2"].ToString()) == true)
                {
                    Tedad_Radif_Nahayi = new double[dtOld_BS_Tolid.Rows.Count];
                    for (i = 0; i < dtOld_BS_Tolid.Rows.Count; i++)
                    {
                        Tedad_Radif_Nahayi[i] = double.Parse(dtOld_BS_Tolid.Rows[i]["Tedad"].ToString());
                        dg.Rows.Add("", dtOld_BS_Tolid.Rows[i]["Code_Kala"].ToString(), dtOld_BS_Tolid.Rows[i]["Name_Kala"].ToString(), null, null, dtOld_BS_Tolid.Rows[i]["V_Asl"].ToString(), dtOld_BS_Tolid.Rows[i]["V_Fare"].ToString(), dtOld_BS_Tolid.Rows[i]["Tedad"].ToString(), "0", dtOld_BS_Tolid.Rows[i]["Fi_Ba_Haz"].ToString(), dtOld_BS_Tolid.Rows[i]["Fi_Ba_Haz"].ToString(), dtOld_BS_Tolid.Rows[i]["M_KHLS"].ToString(), dtOld_BS_Tolid.Rows[i]["ID_tbl_Kala"].ToString(), dtOld_BS_Tolid.Rows[i]["ID_tbl_Anbar"].ToString(), dtOld_BS_Tolid.Rows[i]["ID_tblVahede_Kala"].ToString(), dtOld_BS_Tolid.Rows[i]["ID_tbl_F_Aglm"].ToString(), "False");
                        Load_cmbVahed_DG(dg["ID_tbl_Kala_Mavad", i].Value.ToString(), i, dtOld_BS_Tolid.Rows[i]["ID_tblVahede_Kala"].ToString());
                        Load_cmbAnbar_DG(dg["ID_tbl_Kala_Mavad", i].Value.ToString(), i, dtOld_BS_Tolid.Rows[i]["ID_tbl_Anbar"].ToString());
                        dg["Name_Anbar_Mavad", i].ReadOnly = true;
                    }
                }
                // For each dispatch row j, scan all grid rows and copy that row's
                // issue price (Fi_Sadere) into Fi1 wherever both goods ID and warehouse ID match.
                // The scan starts at 0, so a match is found wherever the grid row sits,
                // whatever the order of the dispatch rows. When several grid rows match,
                // each one gets the price.
                for (int j = 0; j < dtOld_BS_Tolid.Rows.Count; j++)
                {
                    for (i = 0; i < dg.Rows.Count; i++)
                    {
                        // Both IDs are compared as their ToString text. A null cell value makes
                        // ToString throw, which ends the load through the catch.
                        if ((dtOld_BS_Tolid.Rows[j]["ID_tbl_Kala"].ToString() == dg["ID_tbl_Kala_Mavad", i].Value.ToString()) && (dtOld_BS_Tolid.Rows[j]["ID_tbl_Anbar"].ToString() == dg["ID_tbl_Anbar_Mavad", i].Value.ToString()))
                        {
                            dg["Fi1", i].Value = dtOld_BS_Tolid.Rows[j]["Fi_Sadere"].ToString();
                        }
                    }
                }


                // The attachment table is shared through GlobalVars, so a new empty table is built
                // here with the six columns in a fixed order. The loop below fills cells by
                // position 0 to 5, and that order must not change.
                ClassLayer.GlobalVars.dtPeyvast_Factors = null;
                ClassLayer.GlobalVars.dtPeyvast_Factors = new DataTable();
                ClassLayer.GlobalVars.dtPeyvast_Factors.Columns.Add("Desc_Files_F", typeof(string));
                ClassLayer.GlobalVars.dtPeyvast_Factors.Columns.Add("Extention_Files_F", typeof(string));
                ClassLayer.GlobalVars.dtPeyvast_Factors.Columns.Add("Byte_Files_F", typeof(byte[]));
                ClassLayer.GlobalVars.dtPeyvast_Factors.Columns.Add("ID_tbl_Files_F", typeof(string));
                ClassLayer.GlobalVars.dtPeyvast_Factors.Columns.Add("ExistFile", typeof(string));
                ClassLayer.GlobalVars.dtPeyvast_Factors.Columns.Add("Path_Files_F", typeof(string));

                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_DS_Tld", "Load_Files", ID_tbl_DS_Tld1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmDaryaft_BronSepari");
                for (int j = 0; j < dtSearch.Rows.Count; j++)
                {
                    DataRow newRow;
                    newRow = ClassLayer.GlobalVars.dtPeyvast_Factors.NewRow();
                    // The row is added first and then filled through Rows[j]. This works only
                    // because the table was just created empty, so the j-th added row is at index
                    // j.
                    ClassLayer.GlobalVars.dtPeyvast_Factors.Rows.Add(newRow);
                    ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[j][0] = dtSearch.Rows[j]["Desc_Files_F"].ToString();
                    ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[j][1] = dtSearch.Rows[j]["Extention_Files_F"].ToString();
                    // The cast assumes the file bytes are present. A DBNull value throws, and the
                    // load stops in the catch.
                    ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[j][2] = (byte[])dtSearch.Rows[j]["Byte_Files_F"];
                    ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[j][3] = dtSearch.Rows[j]["ID_tbl_Files_F"].ToString();
                    // Each attachment loaded from the database is marked "Yes" in ExistFile and
                    // given an empty path, unlike entries added with a file path.
                    ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[j][4] = "Yes";
                    ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[j][5] = "";
                }

                Check_After_Load();
                // Totals are recalculated once all rows and Fi1 prices are in place. The stored
                // Haz_Shekan flag is applied only after that recalculation.
                dg_CellEndEdit(null, null);
                chkHaz_Shekan.Checked = Convert.ToBoolean(dtOld_DS_Tolid.Rows[0]["Haz_Shekan"].ToString());
            }
            catch (Exception vvvvvv)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, vvvvvv.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        #endregion
    }
}
