/*
 * A Windows Forms editor for one Anb_G record, chosen by the ID passed to the constructor. When
 * the ID is zero, Show_Kala builds a filter from the text boxes and lists items of the selected
 * storeroom through the Proc_tbl_Anb_G procedure. Otherwise the saved rows are loaded through the
 * same procedure, copied into the grid cell by cell, and tbl_Files_F attachments are copied into
 * the shared table GlobalVars.dtPeyvast_Factors. Permission lookups and two document-type queries
 * for Global_ID_tbl_SalMaly then turn controls off. The group picker dialog passes its choice back
 * through GlobalVars fields.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace EvlaLix.Anbar_Gardany
{
    public partial class frmAnbar_Gardany : Form
    {
        #region Controls

        private Button btnKardeks;
        private Button btnPeyvast;
        private Button btnBack;
        private Button btnNew;
        private PictureBox pictureDel;
        private Label LState;
        private DevComponents.DotNetBar.Controls.DataGridViewX dg;
        private Label label17;
        private MaskedTextBox txtDt;
        private Label label9;
        private TextBox txtDc;
        private Label label7;
        private Label label13;
        private TextBox txtDt_C;
        private TextBox txtUsername;
        private Label label16;
        private Button btnSabtSanad_Kasr;
        private Button btnSave;
        private TextBox txtMin_Mojodi;
        private Label lbl2_Search_PKharid;
        private ComboBox cmboGroup_Kala;
        private Label label1;
        private ComboBox cmbSort;
        private Label label3;
        private TextBox txtID_tbl_TarafHesab;
        private TextBox txtCode_TarafHesab;
        private ComboBox cmbTaraf_Hesab;
        private Label label28;
        private Label label2;
        private TextBox txtID_tbl_G_Tee;
        private Button btnSabtSanad_Ezafi;
        private Button btnDelSanad_Kasr;
        private Button btnDelSanad_Ezafi;
        private TextBox txtID_tbl_Kala;
        private ComboBox cmbKala;
        private Label label11;
        private Label label14;
        private ComboBox cmbAnbar;
        private Label label10;
        private DevComponents.DotNetBar.Controls.GroupPanel groupBox3;
        private Button btnTag;
        private ComboBox cmbCheck_Sh_Kala;
        private Label label19;
        private Button btnDel;
        /// <summary>
        /// The Load handler fills the grid by position with fifteen values, in the same order as
        /// these column fields, from clmRadif through ID_tbl_F_Aglm_Anb_G. Reordering the grid's
        /// columns means reordering those values too.
        /// </summary>
        private DataGridViewTextBoxColumn clmRadif;
        private DataGridViewTextBoxColumn Tag;
        private DataGridViewTextBoxColumn Name_Kala;
        private DataGridViewTextBoxColumn Code_Kala;
        private DataGridViewTextBoxColumn Vahede_Name;
        private DataGridViewTextBoxColumn Mnd_Kala;
        private DataGridViewTextBoxColumn Sh1;
        private DataGridViewTextBoxColumn Sh2;
        private DataGridViewTextBoxColumn Sh3;
        private DataGridViewTextBoxColumn Diff_Mnd_Kala;
        private DataGridViewCheckBoxColumn Check_Sh_Kala;
        private DataGridViewImageColumn ClmDel;
        private DataGridViewTextBoxColumn ID_tbl_Kala;
        private DataGridViewTextBoxColumn ID_tblVahede_Kala;
        private DataGridViewTextBoxColumn ID_tbl_F_Aglm_Anb_G;
        private DataGridViewImageColumn dataGridViewImageColumn1;
        private ToolStripMenuItem mnuPrint;
        private ToolStripMenuItem p1;
        private ToolStripMenuItem p2;
        private ToolStripComboBox toolStripComboBox2;
        private ToolStripMenuItem toolStripMenuItem9;
        private IContainer components = null;

        #endregion

        #region Variables

        #region ClassLayer


        /// <summary>
        /// Runs the raw select statements for the storeroom list and the attachment rows.
        /// </summary>
        ClassLayer.Anbar_Gardany.tbl_Anb_G_Class anbar_gardany_class = new ClassLayer.Anbar_Gardany.tbl_Anb_G_Class();
        ClassLayer.Anbar_Gardany.tbl_F_Aglm_Anb_G_Class Aglam_AnbarGardany_class = new ClassLayer.Anbar_Gardany.tbl_F_Aglm_Anb_G_Class();
        ClassLayer.Factor.tbl_F_Aglm_Class Aglam_Factor_class = new ClassLayer.Factor.tbl_F_Aglm_Class();
        ClassLayer.Factor.tbl_Files_F_Class files_F_class = new ClassLayer.Factor.tbl_Files_F_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_Files_S1_Class files_S1_class = new ClassLayer.Amaliyat_Maly_Class.tbl_Files_S1_Class();
        ClassLayer.Amaliyat_Paye.tbl_Sarfasl_Class sarfasl_class = new ClassLayer.Amaliyat_Paye.tbl_Sarfasl_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class s1_class = new ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_S2_Class s2_class = new ClassLayer.Amaliyat_Maly_Class.tbl_S2_Class();
        ClassLayer.Factor.tbl_Kala_Class kala_class = new ClassLayer.Factor.tbl_Kala_Class();
        ClassLayer.Factor.tbl_TF_Kala_Class Tedad_Fi_Kala_class = new ClassLayer.Factor.tbl_TF_Kala_Class();
        ClassLayer.Amaliyat_Paye.tbl_Log_Class log_class = new ClassLayer.Amaliyat_Paye.tbl_Log_Class();
        ClassLayer.Amaliyat_Paye.tbl_TarafHesab_Class Tarafhesab_class = new ClassLayer.Amaliyat_Paye.tbl_TarafHesab_Class();
        /// <summary>
        /// Its miladi_to_shamsi call turns DateTime.Now into the date text shown in txtDt and
        /// txtDt_C.
        /// </summary>
        ClassLayer.ShamsiDate Tarikh_Shamsi = new ClassLayer.ShamsiDate();

        #endregion

        #region DataType

        /// <summary>
        /// Zero means a new record and makes Load call Show_Kala. Any other value makes Load read
        /// that record's saved rows.
        /// </summary>
        int ID_tbl_Anb_G = 0;
        /// <summary>
        /// Holds the saved rows of the current record. Header fields and the lock test read row 0,
        /// so an empty result throws inside the try block.
        /// </summary>
        DataTable dtOldAnbar_Gardany = new DataTable();
        /// <summary>
        /// Bound to cmbAnbar. Show_Kala runs its query only when this table has rows.
        /// </summary>
        DataTable dtAnbar = new DataTable();
        DataTable dtKala = new DataTable();
        /// <summary>
        /// A scratch table that is overwritten by each use: first the attachment rows, then the two
        /// document-type checks.
        /// </summary>
        DataTable dtSearch = new DataTable();
        DataTable dtSearch1 = new DataTable();
        /// <summary>
        /// Holds the Select_Last_Up result for this record from tbl_Anb_G.
        /// </summary>
        DataTable dt_Old_Update = new DataTable();
        DataTable dtSetting_Hesab = new DataTable();

        #endregion

        #region String

        /// <summary>
        /// Stays true while Load fills the controls. Show_Kala returns at once while it is true,
        /// and Load clears it before the calls that should query.
        /// </summary>
        bool Load_Page_First_Time = true;
        /// <summary>
        /// Rebuilt from empty on every Show_Kala call, so filters from an earlier call never carry
        /// over.
        /// </summary>
        string Query_Where_Str = "";
        /// <summary>
        /// Appended after "order by" on every Show_Kala call, so it must be a valid column list for
        /// the procedure's query.
        /// </summary>
        string Sort_By = "Name_Anbar";
        double Jam_Bahaye_Tama_Shode_Kalaha = 0;
        double Ekhtelaf_Shomaresh_Radif = 0;
        bool Shomaresh_Radif_Vared_Shode_Ast = false;
        string str1 = "0";
        string str2 = "0";
        string str3 = "0";
        /// <summary>
        /// Load_Dt_Anbar_Gardany changes this to "Close_Without_Update" just before it closes the
        /// form, when the record can no longer be found.
        /// </summary>
        string Close_This_Page_Without_Update = "Close_With_Update";

        #endregion

        #endregion

        /// <summary>
        /// Stores the record ID before InitializeComponent, so the value is ready when the Load
        /// event reads it.
        /// </summary>
        public frmAnbar_Gardany(int ID_tbl_Anb_G1)
        {
            ID_tbl_Anb_G = ID_tbl_Anb_G1;
            InitializeComponent();
        }

        private void frmAnbar_Gardany_Load(object sender, EventArgs e)
        {
            try
            {
                // Clears the group and item selections left in the globals. Show_Kala applies a
                // filter only when the matching global is above zero, so stale picks from another
                // form would otherwise narrow the list.
                ClassLayer.GlobalVars.Global_Ful_Bach_Nam = "";
                ClassLayer.GlobalVars.Global_ID_tbl_G_Tee = 0;
                ClassLayer.GlobalVars.Global_ID_tbl_Kala = 0;

                cmbCheck_Sh_Kala.SelectedIndex = 0;
                cmbSort.SelectedIndex = 0;
                // Takes the user name from row 0 of dtPermissionUser. An empty table throws here,
                // and the catch shows the message.
                txtUsername.Text = ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["Username"].ToString();
                ((DataGridView)(dg)).AutoGenerateColumns = false;

                // Joins the converted date, an underscore and the 24-hour clock. At 14:05:09, for
                // example, the text ends with "_14:05:09". Saved records are rebuilt in the same
                // shape from Dt_C and Tm_C.
                txtDt_C.Text = Tarikh_Shamsi.miladi_to_shamsi(System.DateTime.Now) + "_" + System.DateTime.Now.ToString("HH:mm:ss");
                txtDt.Text = Tarikh_Shamsi.miladi_to_shamsi(System.DateTime.Now);
                // Lists every storeroom. The first one is selected only if rows exist. With no
                // rows SelectedValue stays null, and the existing-record branch then throws when
                // it parses it.
                dtAnbar = anbar_gardany_class.select("select Name_Anbar,ID_tbl_Anbar from tbl_Anbar");
                cmbAnbar.DataSource = dtAnbar;
                cmbAnbar.DisplayMember = "Name_Anbar";
                cmbAnbar.ValueMember = "ID_tbl_Anbar";
                if (dtAnbar.Rows.Count > 0)
                    cmbAnbar.SelectedIndex = 0;


                // New record: the flag is cleared first, so this Show_Kala call really runs the
                // query, with the globals just reset to zero.
                if (ID_tbl_Anb_G == 0)
                {
                    Load_Page_First_Time = false;
                    Show_Kala();
                }
                else
                {
                    groupBox3.Enabled = false;
                    // This query uses whichever storeroom is selected at this moment, which is the
                    // first one. The record's saved storeroom is applied afterwards from the
                    // result.
                    dtOldAnbar_Gardany = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Proc_tbl_Anb_G("Proc_tbl_Anb_G", "Load_AnabarGardany", "", ID_tbl_Anb_G, int.Parse(cmbAnbar.SelectedValue.ToString()), ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "frmAnbar_Gardany");

                    dt_Old_Update = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_Anb_G, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "tbl_Anb_G", "frmAnbar_Gardany");

                    cmbAnbar.SelectedValue = int.Parse(dtOldAnbar_Gardany.Rows[0]["ID_tbl_Anbar"].ToString());
                    cmboGroup_Kala.Text = dtOldAnbar_Gardany.Rows[0]["Ful_Bach_Nam"].ToString();
                    txtID_tbl_G_Tee.Text = dtOldAnbar_Gardany.Rows[0]["ID_tbl_G_Tee"].ToString();
                    // An empty database value becomes "0". Show_Kala treats "0" as no filter, and
                    // the group drop-down handler's long.Parse needs numeric text.
                    if (txtID_tbl_G_Tee.Text == "") txtID_tbl_G_Tee.Text = "0";
                    txtID_tbl_Kala.Text = dtOldAnbar_Gardany.Rows[0]["ID_tbl_Kala_Search_Ba_Kala"].ToString();
                    if (txtID_tbl_Kala.Text == "") txtID_tbl_Kala.Text = "0";
                    cmbKala.Text = dtOldAnbar_Gardany.Rows[0]["Search_Ba_Name_Kala"].ToString();
                    txtMin_Mojodi.Text = dtOldAnbar_Gardany.Rows[0]["Min_Mnd_Kala"].ToString();
                    txtDc.Text = dtOldAnbar_Gardany.Rows[0]["Dc"].ToString();
                    txtDt.Text = dtOldAnbar_Gardany.Rows[0]["Dt"].ToString();
                    // Rebuilds the creation stamp in the same "date_time" shape that new records
                    // get.
                    txtDt_C.Text = dtOldAnbar_Gardany.Rows[0]["Dt_C"].ToString() + "_" + dtOldAnbar_Gardany.Rows[0]["Tm_C"].ToString();
                    cmbTaraf_Hesab.Text = dtOldAnbar_Gardany.Rows[0]["Name_TarafHesab"].ToString();
                    txtID_tbl_TarafHesab.Text = dtOldAnbar_Gardany.Rows[0]["ID_tbl_TarafHesab"].ToString();
                    txtCode_TarafHesab.Text = dtOldAnbar_Gardany.Rows[0]["Code_TarafHesab"].ToString();
                    // Maps the stored text to combo index 0, 1 or 2. Any other value keeps index
                    // 0, which was set at the start of Load.
                    if (dtOldAnbar_Gardany.Rows[0]["cmbCheck_Sh_Kala"].ToString() == "All_Kala")
                        cmbCheck_Sh_Kala.SelectedIndex = 0;
                    else if (dtOldAnbar_Gardany.Rows[0]["cmbCheck_Sh_Kala"].ToString() == "Barrasy_Shode_Kala")
                        cmbCheck_Sh_Kala.SelectedIndex = 1;
                    else if (dtOldAnbar_Gardany.Rows[0]["cmbCheck_Sh_Kala"].ToString() == "Barrasy_NaShode_Kala")
                        cmbCheck_Sh_Kala.SelectedIndex = 2;
                    // A positive ID in either ID_tbl_S1_Kasr or ID_tbl_S1_Ezafi locks the record:
                    // the grid becomes read-only and the edit controls and save buttons are turned
                    // off. Both values go through long.Parse, so an empty value throws.
                    if (long.Parse(dtOldAnbar_Gardany.Rows[0]["ID_tbl_S1_Kasr"].ToString()) > 0 || long.Parse(dtOldAnbar_Gardany.Rows[0]["ID_tbl_S1_Ezafi"].ToString()) > 0)
                    {
                        dg.ReadOnly = true;
                        groupBox3.Enabled = false;
                        txtDt.Enabled = false;
                        txtDc.Enabled = false;
                        cmbAnbar.Enabled = false;
                        cmbTaraf_Hesab.Enabled = false;
                        cmbCheck_Sh_Kala.Enabled = false;
                        btnSave.Enabled = false;
                        btnTag.Enabled = false;

                    }

                    ((DataGridView)dg).DataSource = null;
                    // The grid is unbound first, because a bound DataGridView refuses Rows.Add.
                    // Each saved row then becomes one grid row: an empty first cell, the stored
                    // values, and pictureDel.Image for the delete column.
                    for (int i = 0; i < dtOldAnbar_Gardany.Rows.Count; i++)
                    {
                        ((DataGridView)(dg)).Rows.Add("", dtOldAnbar_Gardany.Rows[i]["Tag"].ToString(),
                        dtOldAnbar_Gardany.Rows[i]["Name_Kala"].ToString(), dtOldAnbar_Gardany.Rows[i]["Code_Kala"].ToString(),
                        dtOldAnbar_Gardany.Rows[i]["Vahede_Name"].ToString(), dtOldAnbar_Gardany.Rows[i]["Mnd_Kala_In_Sys"].ToString(),
                        dtOldAnbar_Gardany.Rows[i]["Sh1"].ToString(), dtOldAnbar_Gardany.Rows[i]["Sh2"].ToString(), dtOldAnbar_Gardany.Rows[i]["Sh3"].ToString(),
                        dtOldAnbar_Gardany.Rows[i]["Diff_Mnd_Kala"].ToString(), dtOldAnbar_Gardany.Rows[i]["Check_Sh_Kala"].ToString(), pictureDel.Image,
                        dtOldAnbar_Gardany.Rows[i]["ID_tbl_Kala"].ToString(), dtOldAnbar_Gardany.Rows[i]["ID_tblVahede_Kala"].ToString(),
                        dtOldAnbar_Gardany.Rows[i]["ID_tbl_F_Aglm_Anb_G"].ToString());

                    }

                    // Replaces the shared attachment table with a new six-column one. Rows are
                    // later written by column index 0 to 5, so the column order here matters.
                    ClassLayer.GlobalVars.dtPeyvast_Factors = null;
                    ClassLayer.GlobalVars.dtPeyvast_Factors = new DataTable();
                    ClassLayer.GlobalVars.dtPeyvast_Factors.Columns.Add("Desc_Files_F", typeof(string));
                    ClassLayer.GlobalVars.dtPeyvast_Factors.Columns.Add("Extention_Files_F", typeof(string));
                    ClassLayer.GlobalVars.dtPeyvast_Factors.Columns.Add("Byte_Files_F", typeof(byte[]));
                    ClassLayer.GlobalVars.dtPeyvast_Factors.Columns.Add("ID_tbl_Files_F", typeof(string));
                    ClassLayer.GlobalVars.dtPeyvast_Factors.Columns.Add("ExistFile", typeof(string));
                    ClassLayer.GlobalVars.dtPeyvast_Factors.Columns.Add("Path_Files_F", typeof(string));

                    // Fetches the files stored for this record, matched on ID_tbl_F and the type
                    // text tbl_Anb_G.
                    dtSearch = anbar_gardany_class.select("select * from tbl_Files_F where ID_tbl_F=" + ID_tbl_Anb_G + " and Type_tbl_F=N'tbl_Anb_G'");
                    for (int c = 0; c < dtSearch.Rows.Count; c++)
                    {
                        // Each new row is added before it is filled. Because the table was just
                        // created empty, Rows[c] is the row added in this pass. ExistFile "Yes"
                        // marks a stored file, and Path_Files_F is left empty.
                        DataRow dr1 = ClassLayer.GlobalVars.dtPeyvast_Factors.NewRow();
                        ClassLayer.GlobalVars.dtPeyvast_Factors.Rows.Add(dr1);
                        ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[c][0] = dtSearch.Rows[c]["Desc_Files_F"].ToString();
                        ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[c][1] = dtSearch.Rows[c]["Extention_Files_F"].ToString();
                        ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[c][2] = (byte[])dtSearch.Rows[c]["Byte_Files_F"];
                        ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[c][3] = dtSearch.Rows[c]["ID_tbl_Files_F"].ToString();
                        ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[c][4] = "Yes";
                        ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[c][5] = "";
                    }
                    // This is the exact opposite of the lock test above, so it applies only to
                    // records with no positive S1 ID.
                    if (long.Parse(dtOldAnbar_Gardany.Rows[0]["ID_tbl_S1_Kasr"].ToString()) <= 0 && !(long.Parse(dtOldAnbar_Gardany.Rows[0]["ID_tbl_S1_Ezafi"].ToString()) > 0))
                    {
                        Show_Kala();
                    }

                    // From here on, Show_Kala runs its query whenever it is called.
                    Load_Page_First_Time = false;
                }

                // GetUserPermission returns null when the user lacks the named item. Without
                // save/edit rights every editing button is disabled, and the grid is disabled by
                // either missing right.
                DataRow dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmAnbar_Gardany_Save_Edit");
                if (dr == null)
                {
                    btnNew.Enabled = false;
                    btnTag.Enabled = false;
                    btnSave.Enabled = false;
                    btnSabtSanad_Kasr.Enabled = false;
                    btnDelSanad_Kasr.Enabled = false;
                    btnSabtSanad_Ezafi.Enabled = false;
                    btnDelSanad_Ezafi.Enabled = false;
                    dg.Enabled = false;

                }
                dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmAnbar_Gardany_Del");
                if (dr == null)
                {
                    btnDel.Enabled = false;
                    dg.Enabled = false;
                }

                dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmKardex_Kala");
                if (dr == null)
                    btnKardeks.Enabled = false;

                // Looks for documents of type Ekhtetamye in the current Global_ID_tbl_SalMaly. If
                // any exist, every top-level control is disabled, only Kardex, Back and Print are
                // turned back on, and the return skips the second check.
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmAnbar_Gardany");
                if (dtSearch.Rows.Count > 0)
                {

                    foreach (Control control in this.Controls)
                        control.Enabled = false;
                    btnKardeks.Enabled = true;
                    btnBack.Enabled = true;
                    mnuPrint.Enabled = true;
                    LState.Text = "سال مالی بسته شده است.";
                    return;

                }
                // Same pattern for the Bastan_HesabHaye_Sod_Zyany document type, with its own
                // status text. It is the last step, so it needs no return.
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmAnbar_Gardany");
                if (dtSearch.Rows.Count > 0)
                {

                    foreach (Control control in this.Controls)
                        control.Enabled = false;
                    btnKardeks.Enabled = true;
                    btnBack.Enabled = true;
                    mnuPrint.Enabled = true;
                    LState.Text = "عملیات بستن حساب های سود و زیانی صورت گرفته است.";
                }

            }
            catch (Exception ex)
            {
                // Any failure in the steps above ends here. The exception text is shown, the form
                // stays open, and later steps are skipped.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                            MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }

        }

        /// <summary>
        /// Reloads the saved record, its last-update row and its attachments, then repeats Load's
        /// permission and document-type checks. It does not refill the grid or the header fields.
        /// </summary>
        private void Load_Dt_Anbar_Gardany()
        {
            try
            {


                // Uses the storeroom currently selected in cmbAnbar, not a stored one.
                dtOldAnbar_Gardany = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Proc_tbl_Anb_G("Proc_tbl_Anb_G", "Load_AnabarGardany", "", ID_tbl_Anb_G, int.Parse(cmbAnbar.SelectedValue.ToString()), ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "frmAnbar_Gardany");
                // No rows means the record no longer exists. The user is warned, the close flag is
                // changed and the form closes. The return stops the remaining steps from running
                // on a closing form.
                if (dtOldAnbar_Gardany.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".انبار گردانی توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف",
                         MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    Close_This_Page_Without_Update = "Close_Without_Update";
                    this.Close();
                    return;
                }
                dt_Old_Update = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_Anb_G, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "tbl_Anb_G", "frmAnbar_Gardany");
                // Same six-column layout and index-based filling as in Load, so code that reads
                // dtPeyvast_Factors sees one shape from either path.
                ClassLayer.GlobalVars.dtPeyvast_Factors = null;
                ClassLayer.GlobalVars.dtPeyvast_Factors = new DataTable();
                ClassLayer.GlobalVars.dtPeyvast_Factors.Columns.Add("Desc_Files_F", typeof(string));
                ClassLayer.GlobalVars.dtPeyvast_Factors.Columns.Add("Extention_Files_F", typeof(string));
                ClassLayer.GlobalVars.dtPeyvast_Factors.Columns.Add("Byte_Files_F", typeof(byte[]));
                ClassLayer.GlobalVars.dtPeyvast_Factors.Columns.Add("ID_tbl_Files_F", typeof(string));
                ClassLayer.GlobalVars.dtPeyvast_Factors.Columns.Add("ExistFile", typeof(string));
                ClassLayer.GlobalVars.dtPeyvast_Factors.Columns.Add("Path_Files_F", typeof(string));

                dtSearch = anbar_gardany_class.select("select * from tbl_Files_F where ID_tbl_F=" + ID_tbl_Anb_G + " and Type_tbl_F=N'tbl_Anb_G'");
                for (int c = 0; c < dtSearch.Rows.Count; c++)
                {
                    DataRow dr1 = ClassLayer.GlobalVars.dtPeyvast_Factors.NewRow();
                    ClassLayer.GlobalVars.dtPeyvast_Factors.Rows.Add(dr1);
                    ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[c][0] = dtSearch.Rows[c]["Desc_Files_F"].ToString();
                    ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[c][1] = dtSearch.Rows[c]["Extention_Files_F"].ToString();
                    ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[c][2] = (byte[])dtSearch.Rows[c]["Byte_Files_F"];
                    ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[c][3] = dtSearch.Rows[c]["ID_tbl_Files_F"].ToString();
                    ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[c][4] = "Yes";
                    ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[c][5] = "";
                }



                // The permission checks repeat Load's, so rights are checked again after a reload.
                DataRow dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmAnbar_Gardany_Save_Edit");
                if (dr == null)
                {
                    btnNew.Enabled = false;
                    btnTag.Enabled = false;
                    btnSave.Enabled = false;
                    btnSabtSanad_Kasr.Enabled = false;
                    btnDelSanad_Kasr.Enabled = false;
                    btnSabtSanad_Ezafi.Enabled = false;
                    btnDelSanad_Ezafi.Enabled = false;
                    dg.Enabled = false;

                }
                dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmAnbar_Gardany_Del");
                if (dr == null)
                {
                    btnDel.Enabled = false;
                    dg.Enabled = false;
                }

                dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmKardex_Kala");
                if (dr == null)
                    btnKardeks.Enabled = false;

                // The document-type checks repeat Load's, including the early return after the
                // first match.
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmAnbar_Gardany");
                if (dtSearch.Rows.Count > 0)
                {

                    foreach (Control control in this.Controls)
                        control.Enabled = false;
                    btnKardeks.Enabled = true;
                    btnBack.Enabled = true;
                    mnuPrint.Enabled = true;
                    LState.Text = "سال مالی بسته شده است.";
                    return;

                }
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmAnbar_Gardany");
                if (dtSearch.Rows.Count > 0)
                {

                    foreach (Control control in this.Controls)
                        control.Enabled = false;
                    btnKardeks.Enabled = true;
                    btnBack.Enabled = true;
                    mnuPrint.Enabled = true;
                    LState.Text = "عملیات بستن حساب های سود و زیانی صورت گرفته است.";
                }

            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                         MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Builds a WHERE fragment from the group, item and minimum-stock filters, always adds
        /// "order by" Sort_By, then binds the procedure's result to the grid.
        /// </summary>
        private void Show_Kala()
        {
            try
            {
                if (Load_Page_First_Time == true)
                    return;

                Query_Where_Str = "";

                // The group filter needs both a text box value other than "0" and a positive
                // global, which the picker sets. The ID written into the query comes from the text
                // box. For group 12 this yields " where (ID_tbl_G_Tee=12) ".
                if (txtID_tbl_G_Tee.Text.Trim() != "0" && ClassLayer.GlobalVars.Global_ID_tbl_G_Tee > 0)
                {
                    // The first active filter opens with "where" and later ones append "AND".
                    // Group 12 with a minimum of 5 gives " where (ID_tbl_G_Tee=12)
                    // AND(Mnd_Kala>=5) order by Name_Anbar".
                    if (Query_Where_Str == "")
                        Query_Where_Str = " where (ID_tbl_G_Tee=" + int.Parse(txtID_tbl_G_Tee.Text.Trim()) + ") ";
                    else
                        Query_Where_Str += " AND(ID_tbl_G_Tee=" + int.Parse(txtID_tbl_G_Tee.Text.Trim()) + ")";

                }
                // The item filter follows the same two-part rule, using Global_ID_tbl_Kala, which
                // Load resets to zero.
                if (txtID_tbl_Kala.Text.Trim() != "0" && ClassLayer.GlobalVars.Global_ID_tbl_Kala > 0)
                {
                    if (Query_Where_Str == "")
                        Query_Where_Str = " where (ID_tbl_Kala=" + int.Parse(txtID_tbl_Kala.Text.Trim()) + ") ";
                    else
                        Query_Where_Str += " AND(ID_tbl_Kala=" + int.Parse(txtID_tbl_Kala.Text.Trim()) + ")";

                }
                // Any text other than "0" is parsed as a long. Empty or non-numeric text throws a
                // FormatException, which the catch below reports.
                if (txtMin_Mojodi.Text.Trim() != "0")
                {
                    if (Query_Where_Str == "")
                        Query_Where_Str = " where (Mnd_Kala>=" + long.Parse(txtMin_Mojodi.Text.Trim()) + ") ";
                    else
                        Query_Where_Str += " AND(Mnd_Kala>=" + long.Parse(txtMin_Mojodi.Text.Trim()) + ")";
                }

                // Added even when no filter applies, so the fragment can be just " order by
                // Name_Anbar".
                Query_Where_Str += " order by " + Sort_By;
                // Skipped when no storerooms exist, because cmbAnbar.SelectedValue would have
                // nothing to parse.
                if (dtAnbar.Rows.Count > 0)
                {
                    dtKala = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Proc_tbl_Anb_G("Proc_tbl_Anb_G", "Show_Kala",
                            Query_Where_Str, ID_tbl_Anb_G, int.Parse(cmbAnbar.SelectedValue.ToString()), ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "frmAnbar_Gardany");
                    ((DataGridView)dg).DataSource = dtKala;
                    // Every freshly bound row starts with an empty difference cell and
                    // Check_Sh_Kala set to "False". Mnd_Kala is written back as its own text, so a
                    // null cell value throws here.
                    for (int c = 0; c < ((DataGridView)dg).Rows.Count; c++)
                    {
                        ((DataGridView)dg).Rows[c].Cells["Diff_Mnd_Kala"].Value = "";
                        ((DataGridView)dg).Rows[c].Cells["Check_Sh_Kala"].Value = "False";
                        ((DataGridView)dg).Rows[c].Cells["Mnd_Kala"].Value = ((DataGridView)dg).Rows[c].Cells["Mnd_Kala"].Value.ToString();

                    }

                }

            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                       MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }

        }

        /// <summary>
        /// Copies the current group ID and name into the globals so the picker starts from them.
        /// long.Parse needs numeric text, which Load guarantees by storing "0" for empty values.
        /// </summary>
        private void cmboGroup_Kala_DropDown(object sender, EventArgs e)
        {
            ClassLayer.GlobalVars.Global_ID_tbl_G_Tee = long.Parse(txtID_tbl_G_Tee.Text);
            ClassLayer.GlobalVars.Global_Ful_Bach_Nam = cmboGroup_Kala.Text;
            // Places the picker below the combo, 300 pixels to the right of its left edge. The
            // point is converted from form coordinates to screen coordinates.
            Point StartPoint = new Point(cmboGroup_Kala.Left + 300, cmboGroup_Kala.Bottom);
            Point p = this.PointToScreen(StartPoint);
            EvlaLix.Etelaate_Paye.frmSelect_Group_Kala frm = new Etelaate_Paye.frmSelect_Group_Kala("fmKala(Kala)");
            frm.Location = p;
            // ShowDialog blocks, so the two lines below read the globals only after the picker
            // closes.
            frm.ShowDialog();
            // Whatever the picker left in the globals becomes the group filter. A positive
            // Global_ID_tbl_G_Tee lets Show_Kala apply it.
            cmboGroup_Kala.Text = ClassLayer.GlobalVars.Global_Ful_Bach_Nam;
            txtID_tbl_G_Tee.Text = ClassLayer.GlobalVars.Global_ID_tbl_G_Tee.ToString();

        }

    }
}
