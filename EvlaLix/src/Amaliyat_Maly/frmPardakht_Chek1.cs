/*
 * Windows Forms dialog that creates or edits one tbl_P_Ch1 record, picking its number from
 * tbl_D_Ch rows of the account chosen in cmbHesab. The constructor stores the caller's ids, and
 * the Load handler branches on ID_tbl_P_Ch11. When it is zero, the form lists unused tbl_D_Ch rows
 * and fills default dates. Otherwise it loads the record, its tbl_V_P_Ch1 history and the Riz_PA1
 * rows, locks most inputs and sets which status radio buttons are enabled from the latest history
 * row. The First_Page_Load flag tells cmbHesab_SelectedIndexChanged to ignore selection events
 * raised during setup. A last-update check on the linked tbl_PA1 row can close the dialog before
 * it is shown.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using EvlaLix.Etelaate_Paye;
using FarsiMessageBox;
using ClassLayer;
using ClassLayer.Amaliyat_Maly_Class;
using ClassLayer.Amaliyat_Paye;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmPardakht_Chek1 : Form
    {
        /// <summary>
        /// A zero ID_tbl_P_Ch11 puts the form in new-record mode, and a nonzero one loads that
        /// tbl_P_Ch1 row for editing. ID_tbl_PA11 above zero ties the form to a tbl_PA1 row whose
        /// last-update stamp is checked on load.
        /// </summary>
        long ID_tbl_P_Ch11 = 0, ID_tbl_PA11 = 0;
        /// <summary>
        /// Date_PA1 becomes the default TDate_Pardakht_Chek text, but only for a new record.
        /// </summary>
        string Date_PA1;
        Int32 ID_tbl_Users1 = 0;

        /// <summary>
        /// In edit mode, chkUse_AvalD1 and whether an 'Eftetahye' voucher exists together decide
        /// which inputs lock.
        /// </summary>
        bool chkUse_AvalD1 = false;
        string Frm_Call_This_Page = "";
        tbl_PA1_Class PA_class = new tbl_PA1_Class();
        tbl_P_Ch1_Class P_Ch_class = new tbl_P_Ch1_Class();
        tbl_V_P_Ch1_Class V_P_Ch_class = new tbl_V_P_Ch1_Class();
        tbl_S1_Class s1_class = new tbl_S1_Class();
        tbl_S2_Class s2_class = new tbl_S2_Class();
        tbl_Files_S1_Class files_S1_class = new tbl_Files_S1_Class();
        tbl_Sarfasl_Class sarfasl_class = new tbl_Sarfasl_Class();
        tbl_D_Ch_Class chek_class = new tbl_D_Ch_Class();
        tbl_Sandog_Class sandog_class = new tbl_Sandog_Class();
        tbl_Hesab_Class hesab_class = new tbl_Hesab_Class();
        tbl_Log_Class log_class = new tbl_Log_Class();
        ShamsiDate tarikh_shamsi = new ShamsiDate();

        /// <summary>
        /// These tables carry query results between Load and the handlers. dtRiz_PA1 is filled only
        /// in edit mode, so for a new record it stays empty.
        /// </summary>
        DataTable dtPardakht_Chek = new DataTable();
        DataTable dtOld_V_P_ch = new DataTable();
        DataTable dtBlank_Check = new DataTable();
        DataTable dtSearch = new DataTable();
        DataTable dt_Old_Update_Check = new DataTable();
        DataTable dt_Old_Update_PA = new DataTable();
        DataTable dtHesab = new DataTable();
        DataTable dtRiz_PA1 = new DataTable();

        Int64 Last_ID_tbl_V_P_Ch1 = 0;
        double Tempp = 0;
        String rdoEnglish_Chek_Text = "";
        String rdoPersian_Chek_Text = "";
        /// <summary>
        /// This flag starts true so cmbHesab_SelectedIndexChanged returns early while Load binds
        /// and sets cmbHesab. Otherwise those events would replace dtBlank_Check and clear TN_Chek.
        /// </summary>
        bool First_Page_Load = true;
        public int ID_tbl_D_Ch;
        /// <summary>
        /// Every early-close path in Load sets this to "Close_Without_Update" before calling Close.
        /// </summary>
        string Close_This_Page_Without_Update = "Close_With_Update";
        private System.ComponentModel.IContainer components = null;
        private TextBox TDesc_Chek;
        private Label label9;
        private RadioButton rdoPas_Shode;
        private Button btnSave;
        private RadioButton rdoBatel_Shode;
        private Label label10;
        private Button btnBack;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private RadioButton rdoTazmini;
        private RadioButton rdoNagdi;
        private RadioButton rdoBargashti;
        private RadioButton rdoPas_Nashode;
        private TextBox TMablagh_Chek;
        private Label label3;
        private TextBox TN_Chek;
        private Label label1;
        private Label label16;
        private ComboBox cmbName_Hesab_Sarfasl_Tafsil_Pardakht_Chek;
        private TextBox TCode_Hesab_Sarfasl_Tafsil_Pardakht_Chek;
        private Label label11;
        private Label label13;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        private DevComponents.DotNetBar.Controls.DataGridViewX DGBlank_Chek;
        private PictureBox pictureDel;
        private DevComponents.DotNetBar.Controls.DataGridViewX DGSabege_Chek;
        private Button btnAdd_Daste_Chek;
        private TextBox TN_Chek_Search;
        private Label label5;
        private Label label7;
        private MaskedTextBox TDate_Saresid_Chek;
        private Label label4;
        private Label label6;
        private MaskedTextBox TDate_Pardakht_Chek;
        private Label label26;
        private DataGridViewTextBoxColumn clmRadif_DGBlank_Chek;
        private DataGridViewTextBoxColumn Number_Hesab_DGBlank_Chek;
        private DataGridViewTextBoxColumn N_Ch_DGBlank_Chek;
        private DataGridViewTextBoxColumn ID_tbl_D_Ch_DGBlank_Chek;
        private DataGridViewTextBoxColumn ID_tbl_Hesab;
        private DataGridViewTextBoxColumn Code_Hesab_Sarfasl_Tafsil_Hesab;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX1;
        private Label label8;
        private ComboBox cmbHesab;
        private Label label12;
        private MaskedTextBox txtDate_Sabt_Sanad;
        private Label label14;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgDaryaft_Konandegan;
        private DataGridViewTextBoxColumn clmRadif_DGS2;
        private DataGridViewTextBoxColumn Code_HsMt_S2;
        private DataGridViewTextBoxColumn Name_HsMt_S2;
        private DataGridViewTextBoxColumn Code_Hst_S2;
        private DataGridViewTextBoxColumn Name_Hst_S2;
        private DataGridViewTextBoxColumn Bedehkar_S2;
        private DataGridViewTextBoxColumn Name_tbl_Self_Hesab_S2;
        private DataGridViewTextBoxColumn ID_tbl_Self_Hesab_S2;
        private DataGridViewTextBoxColumn ID_tbl_S2;
        private DataGridViewTextBoxColumn Name_Hesab_Sarfasl;
        private DataGridViewTextBoxColumn Code_Hesab_Sarfasl;
        private DataGridViewTextBoxColumn Date_V_P_Ch;
        private DataGridViewTextBoxColumn Tim_V_P_Ch;
        private DataGridViewTextBoxColumn rdoPersian_V_P_Ch;
        private DataGridViewTextBoxColumn Username;
        private DataGridViewTextBoxColumn ID_tbl_S1;
        private DataGridViewImageColumn clmDel;
        private DataGridViewTextBoxColumn ID_tbl_V_P_Ch1;
        private DataGridViewTextBoxColumn Use_AvalD_V_P_Ch;
        private DataGridViewTextBoxColumn Trans_Frm_Old;


        /// <summary>
        /// The arguments are copied into fields before InitializeComponent, so they are in place by
        /// the time the Load event reads them.
        /// </summary>
        public frmPardakht_Chek1(long ID_tbl_P_Ch12, long ID_tbl_PA12, String Date_PA2,
                                 Int32 ID_tbl_Users2, bool chkUse_AvalD2, String Frm_Call_This_Page1)
        {
            this.ID_tbl_P_Ch11 = ID_tbl_P_Ch12;
            this.ID_tbl_PA11 = ID_tbl_PA12;
            this.Date_PA1 = Date_PA2;
            this.ID_tbl_Users1 = ID_tbl_Users2;
            this.chkUse_AvalD1 = chkUse_AvalD2;
            this.Frm_Call_This_Page = Frm_Call_This_Page1;
            InitializeComponent();
        }

        private void frmPardakht_Chek1_Load(object sender, EventArgs e)
        {
            try
            {
                // Designer columns are kept instead of generated ones. The queries that fill
                // DGBlank_Chek alias their columns with the _DGBlank_Chek names to line up with
                // them.
                DGBlank_Chek.AutoGenerateColumns = false;

                // The combo is bound while First_Page_Load is still true, so the selection events
                // this raises do not query tbl_D_Ch yet.
                Load_cmbHesab();

                txtDate_Sabt_Sanad.Text = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                // A fixed default code is put in the text box, and its name is then looked up in
                // tbl_Sarfasl. If no row matches, Rows[0] throws, and the catch below shows the
                // message.
                TCode_Hesab_Sarfasl_Tafsil_Pardakht_Chek.Text = "210102001";
                dtSearch = sarfasl_class.select("select Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + TCode_Hesab_Sarfasl_Tafsil_Pardakht_Chek.Text.Trim() + "'");
                cmbName_Hesab_Sarfasl_Tafsil_Pardakht_Chek.Text = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();

                // The stamp is read for the tbl_PA1 row scoped to
                // GlobalVars.Global_ID_tbl_SalMaly. Both branches below fetch it again through
                // Select_Last_Up before comparing.
                if (ID_tbl_PA11 > 0)
                    dt_Old_Update_PA = s1_class.select("select Dt_Up,Tm_Up,ID_tbl_Users_Up from tbl_PA1 where ID_tbl_PA1=" + ID_tbl_PA11 + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);

                // New-record mode.
                if (ID_tbl_P_Ch11 == 0)
                {
                    // The flag is cleared before the direct handler call. Without this, the
                    // handler would return at once and DGBlank_Chek would stay empty.
                    First_Page_Load = false;
                    cmbHesab_SelectedIndexChanged(null, null);

                    TN_Chek_Search.Focus();
                    TN_Chek_Search.SelectAll();
                    TDate_Saresid_Chek.Text = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                    TDate_Pardakht_Chek.Text = Date_PA1;

                    // Setting Checked to a value it already holds raises no CheckedChanged, so the
                    // handler is also called directly to make sure its effect applies.
                    rdoPas_Nashode.Checked = true;
                    rdoPas_Nashode_CheckedChanged(null, null);

                    if (ID_tbl_PA11 > 0)
                    {
                        // Chek_AllReady_Updated compares the fresh stamp with the one in
                        // dt_Old_Update_PA. If it returns false, the dialog closes, and the return
                        // skips the rest of Load.
                        dt_Old_Update_PA = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_PA11, GlobalVars.Global_ID_tbl_SalMaly, "tbl_PA1", "frmPardakht_Chek");
                        if (PA_class.Chek_AllReady_Updated(dt_Old_Update_PA, ID_tbl_PA11) == false)
                        {
                            Close_This_Page_Without_Update = "Close_Without_Update";
                            Close();
                            return;
                        }
                    }
                }
                else if (ID_tbl_P_Ch11 != 0)
                {
                    //Edit
                    DGBlank_Chek.Enabled = false;
                    TN_Chek_Search.Enabled = false;
                    DGBlank_Chek.Enabled = false;
                    cmbHesab.Enabled = false;
                    btnAdd_Daste_Chek.Enabled = false;
                    TMablagh_Chek.Enabled = false;
                    TDate_Pardakht_Chek.Enabled = false;
                    TDate_Saresid_Chek.Enabled = false;

                    // The record is joined to its tbl_D_Ch row, its tbl_Hesab row and every
                    // tbl_V_P_Ch1 row. Only Rows[0] is read later, for the fields every joined row
                    // shares.
                    dtPardakht_Chek = sarfasl_class.select(@"select tbl_P_Ch1.*,tbl_V_P_Ch1.*,
                                                            tbl_D_Ch.N_Ch,tbl_D_Ch.ID_tbl_Hesab,
                                                            tbl_Hesab.Code_Hesab_Sarfasl_Tafsil_Hesab
                                                            FROM  tbl_P_Ch1 
                                                            INNER JOIN tbl_D_Ch ON tbl_P_Ch1.ID_tbl_D_Ch=tbl_D_Ch.ID_tbl_D_Ch
                                                            INNER JOIN tbl_V_P_Ch1 ON tbl_P_Ch1.ID_tbl_P_Ch1 = tbl_V_P_Ch1.ID_tbl_P_Ch1 
                                                            INNER JOIN tbl_Hesab ON tbl_D_Ch.ID_tbl_Hesab=tbl_Hesab.ID_tbl_Hesab
                                                            where tbl_P_Ch1.ID_tbl_P_Ch1=" + ID_tbl_P_Ch11);

                    // The history is ordered by ascending ID_tbl_V_P_Ch1, so the last row is the
                    // most recent status. The inner join to tbl_Sarfasl and tbl_Users drops
                    // history rows without a matching code or user.
                    dtOld_V_P_ch = sarfasl_class.select(@"select tbl_V_P_Ch1.*,tbl_Sarfasl.Name_Hesab_Sarfasl,tbl_Users.Username
                                                        FROM  tbl_P_Ch1 
                                                        INNER JOIN tbl_V_P_Ch1 ON tbl_P_Ch1.ID_tbl_P_Ch1 = tbl_V_P_Ch1.ID_tbl_P_Ch1 
                                                        INNER JOIN tbl_Sarfasl ON tbl_V_P_Ch1.Code_Hesab_Sarfasl_Tafsil_V_P_Ch = tbl_Sarfasl.Code_Hesab_Sarfasl 
                                                        INNER JOIN tbl_Users ON tbl_V_P_Ch1.ID_tbl_Users = tbl_Users.ID_tbl_Users  
                                                        where tbl_V_P_Ch1.ID_tbl_P_Ch1=" + ID_tbl_P_Ch11 + " order by ID_tbl_V_P_Ch1 asc");

                    dt_Old_Update_Check = s1_class.select("select Dt_Up,Tm_Up,ID_tbl_Users_Up from tbl_P_Ch1 where ID_tbl_P_Ch1=" + ID_tbl_P_Ch11);

                    // No row means the tbl_P_Ch1 record no longer exists. The id is reset to zero
                    // and the form closes before any field is filled from the empty tables.
                    if (dt_Old_Update_Check.Rows.Count <= 0)
                    {
                        MsgBox.ShowMessage(0, ".چک پرداختی توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        ID_tbl_P_Ch11 = 0;
                        Close_This_Page_Without_Update = "Close_Without_Update";
                        Close();
                        return;
                    }

                    if (ID_tbl_PA11 > 0)
                    {
                        dt_Old_Update_PA = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_PA11, GlobalVars.Global_ID_tbl_SalMaly, "tbl_PA1", "frmPardakht_Chek");
                        if (PA_class.Chek_AllReady_Updated(dt_Old_Update_PA, ID_tbl_PA11) == false)
                        {
                            Close_This_Page_Without_Update = "Close_Without_Update";
                            Close();
                            return;
                        }
                    }

                    // Each history row becomes one DGSabege_Chek row. Rows.Add first fills eleven
                    // placeholder cells, with "0" in the seventh and the delete image in the
                    // eighth, and the named columns are then overwritten. With three history rows,
                    // grid rows 0 to 2 are filled. This assumes the grid starts empty so that D_Rw
                    // matches the new row index.
                    for (int D_Rw = 0; D_Rw < dtOld_V_P_ch.Rows.Count; D_Rw++)
                    {
                        DGSabege_Chek.Rows.Add("", "", "", "", "", "", "0", pictureDel.Image, "", "", "");

                        DGSabege_Chek["Name_Hesab_Sarfasl", D_Rw].Value = "";
                        DGSabege_Chek["Code_Hesab_Sarfasl", D_Rw].Value = "";
                        DGSabege_Chek["Date_V_P_Ch", D_Rw].Value = dtOld_V_P_ch.Rows[D_Rw]["Dat_V_P_Ch"].ToString();
                        DGSabege_Chek["Tim_V_P_Ch", D_Rw].Value = dtOld_V_P_ch.Rows[D_Rw]["Tim_V_P_Ch"].ToString();
                        DGSabege_Chek["rdoPersian_V_P_Ch", D_Rw].Value = dtOld_V_P_ch.Rows[D_Rw]["rdoPersian_V_P_Ch"].ToString();
                        DGSabege_Chek["Username", D_Rw].Value = dtOld_V_P_ch.Rows[D_Rw]["Username"].ToString();
                        DGSabege_Chek["ID_tbl_V_P_Ch1", D_Rw].Value = dtOld_V_P_ch.Rows[D_Rw]["ID_tbl_V_P_Ch1"].ToString();
                        DGSabege_Chek["Use_AvalD_V_P_Ch", D_Rw].Value = dtOld_V_P_ch.Rows[D_Rw]["Use_AvalD_V_P_Ch"].ToString();
                        DGSabege_Chek["Trans_Frm_Old", D_Rw].Value = dtOld_V_P_ch.Rows[D_Rw]["Trans_Frm_Old"].ToString();
                        DGSabege_Chek["ID_tbl_S1", D_Rw].Value = dtOld_V_P_ch.Rows[D_Rw]["ID_tbl_S1"].ToString();
                    }

                    // The Riz_PA1 rows of the linked tbl_PA1 record are fetched through
                    // Proc_tbl_PA1 and copied one per row into dgDaryaft_Konandegan, in its column
                    // order.
                    dtRiz_PA1 = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_PA1", "Riz_PA1", ID_tbl_PA11, GlobalVars.Global_ID_tbl_SalMaly, "", "frmPardakht1");
                    for (int i = 0; i < dtRiz_PA1.Rows.Count; i++)
                    {
                        dgDaryaft_Konandegan.Rows.Add("", dtRiz_PA1.Rows[i]["Code_HsMt_Riz_PA1"].ToString(), dtRiz_PA1.Rows[i]["Name_HsMt_Riz_PA1"].ToString(), dtRiz_PA1.Rows[i]["Code_Hst_Riz_PA1"].ToString(), dtRiz_PA1.Rows[i]["Name_Hst_Riz_PA1"].ToString(), dtRiz_PA1.Rows[i]["Mbg"].ToString(), dtRiz_PA1.Rows[i]["Name_tbl_Self_Hesab_Riz_PA1"].ToString(), dtRiz_PA1.Rows[i]["ID_tbl_Self_Hesab_Riz_PA1"].ToString(), dtRiz_PA1.Rows[i]["ID_tbl_Riz_PA1"].ToString());
                    }

                    // When the grid holds more than one row, the rdoBargashti and rdoBatel_Shode
                    // options are hidden.
                    if (dgDaryaft_Konandegan.Rows.Count > 1)
                    {
                        rdoBargashti.Visible = false;
                        rdoBatel_Shode.Visible = false;

                    }

                    // Once any status after the first has been recorded, the number and amount can
                    // no longer be typed into.
                    if (dtOld_V_P_ch.Rows.Count > 1)
                    {
                        TN_Chek_Search.ReadOnly = true;
                        TMablagh_Chek.ReadOnly = true;
                    }

                    // The account and both status texts come from the last, most recent history
                    // row. An empty dtOld_V_P_ch would make the index -1 and throw into the catch.
                    cmbName_Hesab_Sarfasl_Tafsil_Pardakht_Chek.Text = dtOld_V_P_ch.Rows[dtOld_V_P_ch.Rows.Count - 1]["Name_Hesab_Sarfasl"].ToString();
                    TCode_Hesab_Sarfasl_Tafsil_Pardakht_Chek.Text = dtOld_V_P_ch.Rows[dtOld_V_P_ch.Rows.Count - 1]["Code_Hesab_Sarfasl_Tafsil_V_P_Ch"].ToString();
                    rdoEnglish_Chek_Text = dtOld_V_P_ch.Rows[dtOld_V_P_ch.Rows.Count - 1]["rdoEnglish_V_P_Ch"].ToString();
                    rdoPersian_Chek_Text = dtOld_V_P_ch.Rows[dtOld_V_P_ch.Rows.Count - 1]["rdoPersian_V_P_Ch"].ToString();

                    TN_Chek.Text = dtPardakht_Chek.Rows[0]["N_Ch"].ToString();
                    // The saved account is selected while First_Page_Load is still true, so the
                    // handler does not swap in the unused-only list.
                    cmbHesab.SelectedValue = int.Parse(dtPardakht_Chek.Rows[0]["ID_tbl_Hesab"].ToString());
                    TN_Chek_Search.Text = dtPardakht_Chek.Rows[0]["N_Ch"].ToString();
                    TDate_Pardakht_Chek.Text = dtPardakht_Chek.Rows[0]["Dt_P_P_Ch"].ToString();
                    TDate_Saresid_Chek.Text = dtPardakht_Chek.Rows[0]["Dt_S_P_Ch"].ToString();
                    TMablagh_Chek.Text = dtPardakht_Chek.Rows[0]["M_P_Ch"].ToString();
                    TDesc_Chek.Text = dtPardakht_Chek.Rows[0]["Desc_P_Ch"].ToString();

                    // The query drops the Used_N_Ch filter and matches the saved number directly,
                    // because the record's own number is already marked used and would not appear
                    // otherwise.
                    dtBlank_Check = chek_class.select(@"select Number_Hesab AS Number_Hesab_DGBlank_Chek,Used_N_Ch,
                                                    N_Ch AS N_Ch_DGBlank_Chek,tbl_D_Ch.ID_tbl_Hesab,
                                                    tbl_D_Ch.ID_tbl_D_Ch AS ID_tbl_D_Ch_DGBlank_Chek,
                                                    tbl_Hesab.Code_Hesab_Sarfasl_Tafsil_Hesab
                                                    from tbl_D_Ch
                                                    INNER JOIN tbl_Hesab ON tbl_D_Ch.ID_tbl_Hesab=tbl_Hesab.ID_tbl_Hesab
			                                        where tbl_Hesab.ID_tbl_Hesab=" + int.Parse(cmbHesab.SelectedValue.ToString()) + " and N_Ch=N'" + TN_Chek_Search.Text.Trim().Replace("'", "''") + "'");
                    DGBlank_Chek.DataSource = dtBlank_Check;

                    // The latest status checks its radio button and decides which others stay
                    // enabled. For "rdoBargashti", only rdoPas_Nashode and rdoBargashti stay
                    // usable. Any text not listed leaves the radios as the designer set them.
                    switch (rdoEnglish_Chek_Text)
                    {
                        case "rdoPas_Shode":

                            rdoPas_Shode.Checked = true;
                            rdoPas_Shode.Enabled = true;
                            rdoPas_Nashode.Enabled = false;
                            rdoBargashti.Enabled = false;
                            rdoNagdi.Enabled = false;
                            rdoBatel_Shode.Enabled = false;
                            rdoTazmini.Enabled = false;
                            break;
                        case "rdoPas_Nashode":
                            rdoPas_Nashode.Checked = true;
                            rdoPas_Shode.Enabled = true;
                            rdoPas_Nashode.Enabled = true;
                            rdoBargashti.Enabled = true;
                            rdoNagdi.Enabled = true;
                            rdoBatel_Shode.Enabled = true;
                            rdoTazmini.Enabled = true;
                            break;
                        case "rdoBargashti":
                            rdoBargashti.Checked = true;
                            rdoPas_Shode.Enabled = false;
                            rdoPas_Nashode.Enabled = true;
                            rdoBargashti.Enabled = true;
                            rdoNagdi.Enabled = false;
                            rdoBatel_Shode.Enabled = false;
                            rdoTazmini.Enabled = false;
                            break;
                        case "rdoNagdi":
                            rdoNagdi.Checked = true;
                            rdoPas_Shode.Enabled = false;
                            rdoPas_Nashode.Enabled = false;
                            rdoBargashti.Enabled = false;
                            rdoNagdi.Enabled = true;
                            rdoBatel_Shode.Enabled = false;
                            rdoTazmini.Enabled = false;
                            break;
                        case "rdoBatel_Shode":
                            rdoBatel_Shode.Checked = true;
                            rdoPas_Shode.Enabled = false;
                            rdoPas_Nashode.Enabled = false;
                            rdoBargashti.Enabled = false;
                            rdoNagdi.Enabled = false;
                            rdoBatel_Shode.Enabled = true;
                            rdoTazmini.Enabled = false;
                            break;
                        case "rdoTazmini":
                            rdoTazmini.Checked = true;
                            rdoPas_Shode.Enabled = false;
                            rdoPas_Nashode.Enabled = false;
                            rdoBargashti.Enabled = true;
                            rdoNagdi.Enabled = false;
                            rdoBatel_Shode.Enabled = true;
                            rdoTazmini.Enabled = true;
                            break;
                    }

                    //Disable and Enable Controls 
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Eftetahye')", "frmPardakht_Chek");
                    if (dtSearch.Rows.Count > 0 && chkUse_AvalD1 == true)
                    {
                        TN_Chek.ReadOnly = true;
                        TMablagh_Chek.ReadOnly = true;
                        TDate_Pardakht_Chek.ReadOnly = true;
                        TDate_Saresid_Chek.ReadOnly = true;
                        TDesc_Chek.ReadOnly = true;
                        groupPanel1.Enabled = true;
                        btnSave.Enabled = true;
                        btnBack.Enabled = true;
                    }

                    // No 'Eftetahye' voucher exists yet, so a record flagged with chkUse_AvalD1 is
                    // shown with a warning. Everything is then locked except btnBack.
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Eftetahye')", "frmPardakht_Chek");
                    if (dtSearch.Rows.Count <= 0 && chkUse_AvalD1 == true)
                    {
                        MsgBox.ShowMessage(0, " چک به عنوان عملیات اول دوره ثبت شده است " + Environment.NewLine + "بنابراین تا صدور سند افتتاحیه امکان ویرایش چک وجود ندارد" + Environment.NewLine, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        TN_Chek.ReadOnly = true;
                        TMablagh_Chek.ReadOnly = true;
                        TDate_Pardakht_Chek.ReadOnly = true;
                        TDate_Saresid_Chek.ReadOnly = true;
                        TDesc_Chek.ReadOnly = true;
                        DGSabege_Chek.Enabled = false;
                        groupPanel1.Enabled = false;
                        btnSave.Enabled = false;
                        btnBack.Enabled = true;
                    }
                }

                // This runs in both modes, but only edit mode fills dtRiz_PA1. With more than one
                // Riz_PA1 row, it forces rdoPas_Shode and disables the other statuses, overriding
                // the switch above.
                if (dtRiz_PA1.Rows.Count > 1)
                {
                    rdoPas_Shode.Checked = true;
                    rdoPas_Shode.Enabled = true;
                    rdoPas_Nashode.Enabled = false;
                    rdoBargashti.Enabled = false;
                    rdoNagdi.Enabled = false;
                    rdoBatel_Shode.Enabled = false;
                    rdoTazmini.Enabled = false;
                }

                // From here on, changing cmbHesab reloads the list of unused tbl_D_Ch rows. If an
                // exception skips this line, the flag stays true and combo changes stay ignored.
                First_Page_Load = false;
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Every tbl_Hesab row is bound, with Number_Hesab shown and ID_tbl_Hesab as the value.
        /// DataSource is set before ValueMember, which is why the selection handler checks that
        /// ValueMember is non-empty.
        /// </summary>
        private void Load_cmbHesab()
        {
            try
            {
                // Any failure here is shown in a message box and is not rethrown, so Load goes on
                // with an unbound combo.
                dtHesab = hesab_class.select("select * from tbl_Hesab");

                cmbHesab.DataSource = dtHesab;
                cmbHesab.DisplayMember = "Number_Hesab";
                cmbHesab.ValueMember = "ID_tbl_Hesab";
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

            }
        }

        /// <summary>
        /// This refills DGBlank_Chek with the unused tbl_D_Ch rows of the selected account. Load
        /// also calls it directly with null arguments.
        /// </summary>
        private void cmbHesab_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (First_Page_Load == true)
                return;

            // The guard skips events raised mid-binding, when ValueMember or the displayed text is
            // still empty and SelectedValue may not yet be an id.
            if (cmbHesab.ValueMember != null && cmbHesab.ValueMember != "" && cmbHesab.Text.Trim() != "")
            {
                // Only rows with Used_N_Ch 'False' for the selected account are listed. TN_Chek is
                // cleared because a previously picked number may belong to another account.
                dtBlank_Check = chek_class.select(@"select Number_Hesab AS Number_Hesab_DGBlank_Chek,Used_N_Ch,
                                                    N_Ch AS N_Ch_DGBlank_Chek,tbl_D_Ch.ID_tbl_Hesab,
                                                    tbl_D_Ch.ID_tbl_D_Ch AS ID_tbl_D_Ch_DGBlank_Chek,
                                                    tbl_Hesab.Code_Hesab_Sarfasl_Tafsil_Hesab
                                                    from tbl_D_Ch
                                                    INNER JOIN tbl_Hesab ON tbl_D_Ch.ID_tbl_Hesab=tbl_Hesab.ID_tbl_Hesab
			                                        where Used_N_Ch='False' AND tbl_Hesab.ID_tbl_Hesab=" + int.Parse(cmbHesab.SelectedValue.ToString()));
                DGBlank_Chek.DataSource = dtBlank_Check;
                TN_Chek.Text = "";
            }
        }

        /// <summary>
        /// frmChek is opened modally with "Daste_Chek". Afterwards cmbHesab is rebound so that
        /// changes made to tbl_Hesab in that form show up in the combo.
        /// </summary>
        private void btnAdd_Daste_Chek_Click(object sender, EventArgs e)
        {
            try
            {
                frmChek frm = new frmChek("Daste_Chek");
                frm.ShowDialog();
                Load_cmbHesab();
            }
            catch (Exception ex)
            {
                // Errors from frmChek or from rebinding are shown to the user and not rethrown.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
