/*
 * Sets up the form for creating or editing one tbl_Sdr_Hkm record, chosen by the ID passed to the
 * constructor, where zero means a new record. On load it proposes the next number from
 * max(N_Sdr_Hkm), then either fills lookup lists and zero-amount grids for a new record, or loads
 * them for edit with the record's stored amounts merged in and checks whether other data already
 * uses it. Those checks lock the delete, save and cmbHokm controls and write the reason to LState.
 * dtSearch is a scratch table that each step overwrites, and First_Load_Page stays true until
 * loading has finished.
 */
using ClassLayer.Hogog;
using FarsiMessageBox;
using DorlaRex;
using System;
using System.Data;
using System.Windows.Forms;

namespace EvlaLix.Hogog
{
    public partial class frmSodor_Ahkam : Form
    {
        /// <summary>
        /// Record key from the constructor; 0 selects new-record mode in frmSodor_Ahkam_Load, and
        /// any other value is spliced into the edit-mode queries.
        /// </summary>
        long ID_tbl_Sdr_Hkm1;
        string ThisPage_CallFrom = "";
        string[] arr;
        tbl_Sdr_Hkm_Class sodor_Hokm_class = new tbl_Sdr_Hkm_Class();
        tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm_Class mablagh_MzyMostr_Sdr_Hkm_Class = new tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm_Class();
        ClassLayer.Hogog.tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm_Class Mbg_KosMostr_MzyMostr_Sdr_Hkm_Class = new ClassLayer.Hogog.tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm_Class();

        ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class s1_class = new ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class();
        ClassLayer.Amaliyat_Paye.tbl_Log_Class log_class = new ClassLayer.Amaliyat_Paye.tbl_Log_Class();
        ClassLayer.ShamsiDate Tarikh_Shamsi = new ClassLayer.ShamsiDate();

        /// <summary>
        /// Shared scratch result reused by Load_Number_Hokm and by both usage checks in
        /// frmSodor_Ahkam_Load, so its contents are only valid right after the query that filled
        /// it.
        /// </summary>
        DataTable dtSearch = new DataTable();
        DataTable dtSearch1 = new DataTable();
        DataTable dtsodor_Hokm = new DataTable();

        DataTable dt_Old_Update = new DataTable();

        DataTable dtTarafhesab = new DataTable();
        /// <summary>
        /// Backing tables for the two amount grids; they are replaced, not merged, whenever either
        /// lookup loader runs.
        /// </summary>
        DataTable dtMazayaye_Mostar = new DataTable();
        DataTable dtKosorat_Mostar = new DataTable();
        DataTable dtHokm = new DataTable();
        DataTable dtMahaleKhedmat = new DataTable();
        DataTable dtVahedhaye_Sazemany = new DataTable();
        DataTable dtMashagel_Sazemany = new DataTable();
        DataTable dtBime = new DataTable();
        bool is_Save_Final = false;
        string Close_This_Page_Without_Update = "Close_With_Update";
        /// <summary>
        /// Cleared only at the end of frmSodor_Ahkam_Load's try block, so it stays true for the
        /// whole first load and also if that block throws.
        /// </summary>
        bool First_Load_Page = true;

        System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The control fields below are created by InitializeComponent, so none of them may be used
        /// before the constructor has called it.
        /// </summary>
        DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        Cyvivan_TexBoxs txtSearch_TarafHesab;
        DevComponents.DotNetBar.Controls.DataGridViewX dgTarafHesab;
        ComboBox cmbSearch_TarafHesab;
        CheckBox chkSerach_Tarafhesab;
        Cyvivan_TexBoxs txtCode_TarafHesab;
        Label label1;
        Label label3;
        ComboBox cmbHokm;
        ComboBox cmbN_Sdr_Hkm;
        Label label29;
        Label label4;
        Label label28;
        MaskedTextBox txtDt_Sdr;
        Label label15;
        Label label2;
        MaskedTextBox txtDt_RSdr;
        Label label5;
        MaskedTextBox txtDt_ESdr;
        Label label7;
        MaskedTextBox txtDt_TSdr;
        Label label9;
        Label label10;
        Label label11;
        Label label12;
        Cyvivan_TexBoxs txtGrp;
        Cyvivan_TexBoxs txtPye;
        Label label13;
        ComboBox cmbMahaleKhedmat;
        Label label14;
        ComboBox cmbVahedhaye_Sazemany;
        Label label17;
        MaskedTextBox txtDt_BSdr;
        Label label19;
        Label label20;
        ComboBox cmbMashagel_Sazemany;
        Label label21;
        Label label22;
        ComboBox cmbType_Gard;
        Label label23;
        Label label24;
        ComboBox cmbType_Estekhdam;
        Label label25;
        Label label30;
        ComboBox cmbType_Malyat;
        Label label31;
        Cyvivan_TexBoxs txtD_Moaf;
        Cyvivan_TexBoxs txtD_Mlyat;
        Label label32;
        Label label33;
        Label label34;
        Label label35;
        ComboBox cmbType_Zakh_Mablag;
        Label label26;
        Cyvivan_TexBoxs txtZakh_Mablag1;
        Label lblType_Zakhire_Mablag;
        Cyvivan_TexBoxs txtZakh_Mablag2;
        DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        Label label27;
        ComboBox cmbBime;
        Label label37;
        Cyvivan_TexBoxs txtHog_PRoz_Bime;
        Label label38;
        CheckBox chkBime_Mzy;
        ComboBox cmbType_Bime_Darayi;
        Label label39;
        ComboBox cmbType_Vorod_Khoroj;
        Label label40;
        DevComponents.DotNetBar.Controls.GroupPanel groupPanel4;
        CheckBox chkEzaf_M_B;
        CheckBox chkEzaf_T_B;
        CheckBox chkEzaf_K_B;
        DevComponents.DotNetBar.Controls.GroupPanel groupPanel5;
        CheckBox chkM_M;
        CheckBox chkEzaf_T_M;
        CheckBox chkEzaf_K_M;
        DevComponents.DotNetBar.LabelX labelX2;
        Cyvivan_TexBoxs txtMblgHog_P_Roz;
        Label label41;
        Cyvivan_TexBoxs txtMblg_PMorkhsi_Roz;
        Label label42;
        Cyvivan_TexBoxs txtMblg_PGhybt_Roz;
        Label label43;
        Cyvivan_TexBoxs txtMblg_PEzaf_Tld_Sat;
        Label label44;
        Cyvivan_TexBoxs txtMblg_PEzaf_Kar_Tatil_Sat;
        Label label45;
        Cyvivan_TexBoxs txtMblg_PEzaf_Sat;
        Label label46;
        Cyvivan_TexBoxs txtHog_P_Sat;
        Label label49;
        Cyvivan_TexBoxs txtMblg_PMamor_Sat;
        Label label50;
        Cyvivan_TexBoxs txtMblg_PKasr_Sat;
        Label label51;
        Cyvivan_TexBoxs txtMblg_PTakh_Sat;
        Label label52;
        Cyvivan_TexBoxs txtMblg_PMamor_Roz;
        Label label53;
        DevComponents.DotNetBar.LabelX labelX1;
        DevComponents.DotNetBar.Controls.GroupPanel groupPanel3;
        DevComponents.DotNetBar.Controls.GroupPanel groupPanel6;
        DevComponents.DotNetBar.Controls.DataGridViewX dgMazayaye_Mostar;
        DevComponents.DotNetBar.Controls.DataGridViewX dgKosorat_Mostr;
        Button btnDel;
        Button btnBack;
        Button btnNew;
        Button btnSave;
        Label LState;
        DataGridViewCheckBoxColumn Select_TarafHesab;
        DataGridViewTextBoxColumn Name_TarafHesab;
        DataGridViewTextBoxColumn Code_TarafHesab;
        DataGridViewTextBoxColumn ID_tbl_TarafHesab;
        Label label16;
        DataGridViewTextBoxColumn clmRadif1;
        DataGridViewTextBoxColumn Nam_MzyMostr;
        DataGridViewTextBoxColumn Mbg_MzyMostr;
        DataGridViewTextBoxColumn ID_tbl_MzyMostr;
        DataGridViewTextBoxColumn ID_tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm;
        DataGridViewTextBoxColumn clmRadif2;
        DataGridViewTextBoxColumn Nam_KosMostr;
        DataGridViewTextBoxColumn Mbg_KosMostr;
        DataGridViewTextBoxColumn ID_tbl_KosMostr;
        DataGridViewTextBoxColumn ID_tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm1;
        DevComponents.DotNetBar.LabelX labelX4;
        Cyvivan_TexBoxs txtMbg_M_M;
        Label label6;
        DevComponents.DotNetBar.LabelX labelX5;
        DevComponents.DotNetBar.Controls.GroupPanel groupPanel7;
        RadioButton rdoMala_Ba_Karkard_Bim;
        RadioButton rdoMala_Ba_Karkard;
        Cyvivan_TexBoxs txtMblg_PKar_Tatil_Sat;
        Label label8;
        Cyvivan_TexBoxs txtMoaf_DMal_Mzy_GMzy;
        Cyvivan_TexBoxs txtMoaf_MMal_Mzy_GMzy;
        Label label36;
        Label label18;
        Label label47;
        ToolStripMenuItem mnuPrint;
        ToolStripMenuItem p1;
        ToolStripMenuItem p2;
        ToolStripComboBox toolStripComboBox2;
        ToolStripMenuItem toolStripMenuItem9;

        /// <summary>
        /// Both arguments are stored before InitializeComponent, so they are already set when the
        /// Load event runs.
        /// </summary>
        public frmSodor_Ahkam(long ID_tbl_Sdr_Hkm2, string ThisPage_CallFrom1)
        {
            ID_tbl_Sdr_Hkm1 = ID_tbl_Sdr_Hkm2;
            ThisPage_CallFrom = ThisPage_CallFrom1;
            InitializeComponent();
        }

        /// <summary>
        /// Edit mode is chosen by a nonzero ID_tbl_Sdr_Hkm1, and each usage check further restricts
        /// which buttons stay enabled.
        /// </summary>
        private void frmSodor_Ahkam_Load(object sender, EventArgs e)
        {
            try
            {

                // SelectedIndex 0 needs at least one item in each combo; an empty one throws, and
                // the catch below then skips all the remaining loading.
                cmbSearch_TarafHesab.SelectedIndex = 0;
                cmbType_Estekhdam.SelectedIndex = 0; cmbType_Gard.SelectedIndex = 0; cmbType_Vorod_Khoroj.SelectedIndex = 0;
                cmbType_Bime_Darayi.SelectedIndex = 0; cmbType_Malyat.SelectedIndex = 0; cmbType_Zakh_Mablag.SelectedIndex = 0;

                // With auto-generation off, the grids show only their designer columns, so extra
                // columns in the bound tables stay hidden.
                dgTarafHesab.AutoGenerateColumns = false;
                dgMazayaye_Mostar.AutoGenerateColumns = false;
                dgKosorat_Mostr.AutoGenerateColumns = false;
                // Runs in both modes, so cmbN_Sdr_Hkm first holds the next free number even when
                // an existing record is opened.
                Load_Number_Hokm();

                // حکمی را باز کرده میخواهد ویرایش نماید 
                if (ID_tbl_Sdr_Hkm1 != 0)
                {
                    // Opening an existing record fixes its number and its party, so the number
                    // combo and the whole party search area are disabled.
                    btnDel.Enabled = true;
                    cmbN_Sdr_Hkm.Enabled = false; cmbSearch_TarafHesab.Enabled = false; txtSearch_TarafHesab.Enabled = false; dgTarafHesab.Enabled = false;
                    chkSerach_Tarafhesab.Enabled = false;

                    // The lookup lists are bound before Load_Info_Hokm is called, so the record's
                    // values have lists to select from.
                    Load_Etelaate_Paye_When_Edit();
                    Load_Info_Hokm();

                    // Takes only the newest tbl_Sabt_Karkard row linked to this record (highest ID
                    // first), so the message names a single N_Sabt_Karkard even if several rows
                    // use the record.
                    dtSearch = s1_class.select(@"select top(1) N_Sabt_Karkard,Title_SalMaly
		                                        from tbl_Sabt_Karkard
		                                        inner join tbl_Aglm_Sabt_Karkard on tbl_Sabt_Karkard.ID_tbl_Sabt_Karkard=tbl_Aglm_Sabt_Karkard.ID_tbl_Sabt_Karkard
		                                        inner join tbl_SalMaly on tbl_Sabt_Karkard.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
		                                        where tbl_Aglm_Sabt_Karkard.ID_tbl_Sdr_Hkm=" + ID_tbl_Sdr_Hkm1 + @" order by tbl_Sabt_Karkard.ID_tbl_Sabt_Karkard desc");

                    if (dtSearch.Rows.Count > 0)
                    {
                        // Once the record is used here, it can no longer be deleted and its
                        // cmbHokm choice is frozen, but saving other fields is still allowed.
                        btnDel.Enabled = false;

                        cmbHokm.Enabled = false;
                        LState.Text = " از این حکم در ثبت کارکرد به شماره " + dtSearch.Rows[0]["N_Sabt_Karkard"] + " در سال مالی " +
                           dtSearch.Rows[0]["Title_SalMaly"] + " استفاده شده است. ";
                    }


                    // Second usage check, scoped to the current GlobalVars fiscal year; any
                    // returned row means the record is also used in a way that blocks saving.
                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Sdr_Hkm", "Search_moh_Hog", ID_tbl_Sdr_Hkm1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmSodor_Ahkam");

                    if (dtSearch.Rows.Count > 0)
                    {
                        // This check runs after the first one, so when both match, save is
                        // disabled as well and LState ends up with this message, replacing the
                        // earlier text.
                        btnSave.Enabled = false;
                        btnDel.Enabled = false;

                        cmbHokm.Enabled = false;
                        LState.Text = " از این حکم در محاسبه حقوق ماه " + dtSearch.Rows[0]["Mh"] + " به شماره " + dtSearch.Rows[0]["N_Moh"] + " در سال مالی " +
                          dtSearch.Rows[0]["Title_SalMaly"] + " استفاده شده است. ";
                    }


                }
                // حکمی را باز نکرده است و دکمه جدید را زده است
                else
                {
                    // New-record mode is the only path that loads the party list, since in edit
                    // mode the party grid stays disabled.
                    Load_Etelaate_Paye();
                }

                // Not reached if the try block throws, but the helper methods catch their own
                // errors, so a failed lookup query still lets execution get here.
                First_Load_Page = false;
            }
            catch (Exception ex)
            {

                // Errors are shown with ex.Message and swallowed, so the form stays open in
                // whatever partly loaded state it reached.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Proposes max(N_Sdr_Hkm) + 1; for example, a stored maximum of 41 gives "42".
        /// </summary>
        private void Load_Number_Hokm()
        {
            try
            {
                dtSearch = s1_class.select("select max(N_Sdr_Hkm) as Last_Cod from tbl_Sdr_Hkm");

                // An empty table has no rows, so max() returns a NULL that ToString turns into "",
                // and numbering then starts at "1".
                if (dtSearch.Rows.Count <= 0 || dtSearch.Rows[0]["Last_Cod"].ToString() == "")
                    cmbN_Sdr_Hkm.Text = "1";
                else
                    cmbN_Sdr_Hkm.Text = (long.Parse(dtSearch.Rows[0]["Last_Cod"].ToString()) + 1).ToString();
            }
            catch (Exception ex)
            {
                // A parse failure is only reported, leaving cmbN_Sdr_Hkm with whatever text it
                // already held.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Fills every lookup for a new record; it differs from the edit loader in loading the
        /// party list and in leaving every grid amount at zero.
        /// </summary>
        private void Load_Etelaate_Paye()
        {
            try
            {
                Load_List_TarafHesab();

                // The constant columns give every row an amount of 0 and a link ID of 0, which are
                // the same column names the edit loader uses for rows not stored yet.
                dtMazayaye_Mostar = s1_class.select(@"select *,0 as Mbg_MzyMostr,0 as ID_tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm from tbl_MzyMostr");
                dgMazayaye_Mostar.DataSource = dtMazayaye_Mostar;

                dtKosorat_Mostar = s1_class.select(@"select *,0 as Mbg_KosMostr,0 as ID_tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm1 from tbl_KosMostr");
                dgKosorat_Mostr.DataSource = dtKosorat_Mostar;

                dtHokm = s1_class.select(@"select Nam_Hkm,ID_tbl_Hkm from tbl_Hkm");
                // Each combo is bound to its table first and then told to show the name column and
                // return the ID column as SelectedValue.
                cmbHokm.DataSource = dtHokm; cmbHokm.DisplayMember = "Nam_Hkm"; cmbHokm.ValueMember = "ID_tbl_Hkm";

                dtMahaleKhedmat = s1_class.select(@"select Nam_Mhl_Khdmt,ID_tbl_Mhl_Khdmt from tbl_Mhl_Khdmt");
                cmbMahaleKhedmat.DataSource = dtMahaleKhedmat; cmbMahaleKhedmat.DisplayMember = "Nam_Mhl_Khdmt"; cmbMahaleKhedmat.ValueMember = "ID_tbl_Mhl_Khdmt";

                dtVahedhaye_Sazemany = s1_class.select(@"select Nam_VSzman,ID_tbl_VSzman from tbl_VSzman");
                cmbVahedhaye_Sazemany.DataSource = dtVahedhaye_Sazemany; cmbVahedhaye_Sazemany.DisplayMember = "Nam_VSzman"; cmbVahedhaye_Sazemany.ValueMember = "ID_tbl_VSzman";

                dtMashagel_Sazemany = s1_class.select(@"select Nam_MshSzman,ID_tbl_MshSzman from tbl_MshSzman");
                cmbMashagel_Sazemany.DataSource = dtMashagel_Sazemany; cmbMashagel_Sazemany.DisplayMember = "Nam_MshSzman"; cmbMashagel_Sazemany.ValueMember = "ID_tbl_MshSzman";

                dtBime = s1_class.select(@"select Nam_Bime,ID_tbl_Bime from tbl_Bime");
                cmbBime.DataSource = dtBime; cmbBime.DisplayMember = "Nam_Bime"; cmbBime.ValueMember = "ID_tbl_Bime";
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Builds each amount grid from two UNION ALL branches: items with no stored row for this
        /// record, with amount and link ID 0, followed by stored rows carrying their saved Mbg and
        /// link-row ID.
        /// </summary>
        private void Load_Etelaate_Paye_When_Edit()
        {
            try
            {
                // UNION ALL takes column names from the first branch, so the stored branch's
                // ID_tbl lands under ID_tbl_MzyMostr; an item with several stored rows appears
                // once per row.
                dtMazayaye_Mostar = s1_class.select(@"
select ID_tbl_MzyMostr,Nam_MzyMostr,0 as Mbg_MzyMostr,0 as ID_tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm 
from tbl_MzyMostr 
where ID_tbl_MzyMostr not in (select ID_tbl from tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm where Type_tbl=N'tbl_MzyMostr' AND ID_tbl_Sdr_Hkm=" + ID_tbl_Sdr_Hkm1 + @")union all
select tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm.ID_tbl,Nam_MzyMostr,Mbg as Mbg_MzyMostr,ID_tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm
from tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm 
inner join tbl_MzyMostr on tbl_MzyMostr.ID_tbl_MzyMostr=tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm.ID_tbl AND tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm.Type_tbl=N'tbl_MzyMostr'
where tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm.ID_tbl_Sdr_Hkm=" + ID_tbl_Sdr_Hkm1);
                dgMazayaye_Mostar.DataSource = dtMazayaye_Mostar;

                // In this branch the link ID is aliased to ID_tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm1,
                // matching the name used by the new-record loader and by the grid's designer
                // column.
                dtKosorat_Mostar = s1_class.select(@"
select ID_tbl_KosMostr,Nam_KosMostr ,0 as Mbg_KosMostr,0 as ID_tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm1 
from tbl_KosMostr 
where ID_tbl_KosMostr not in (select ID_tbl from tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm where Type_tbl=N'tbl_KosMostr' AND ID_tbl_Sdr_Hkm=" + ID_tbl_Sdr_Hkm1 + @")union all
select tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm.ID_tbl,Nam_KosMostr,Mbg as Mbg_KosMostr,ID_tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm as ID_tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm1
from tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm 
inner join tbl_KosMostr on tbl_KosMostr.ID_tbl_KosMostr=tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm.ID_tbl AND tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm.Type_tbl=N'tbl_KosMostr'
where tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm.ID_tbl_Sdr_Hkm=" + ID_tbl_Sdr_Hkm1);
                dgKosorat_Mostr.DataSource = dtKosorat_Mostar;

                // The remaining lookups are identical to Load_Etelaate_Paye, so a change to one of
                // these queries has to be made in both loaders.
                dtHokm = s1_class.select(@"select Nam_Hkm,ID_tbl_Hkm from tbl_Hkm");
                cmbHokm.DataSource = dtHokm; cmbHokm.DisplayMember = "Nam_Hkm"; cmbHokm.ValueMember = "ID_tbl_Hkm";

                dtMahaleKhedmat = s1_class.select(@"select Nam_Mhl_Khdmt,ID_tbl_Mhl_Khdmt from tbl_Mhl_Khdmt");
                cmbMahaleKhedmat.DataSource = dtMahaleKhedmat; cmbMahaleKhedmat.DisplayMember = "Nam_Mhl_Khdmt"; cmbMahaleKhedmat.ValueMember = "ID_tbl_Mhl_Khdmt";

                dtVahedhaye_Sazemany = s1_class.select(@"select Nam_VSzman,ID_tbl_VSzman from tbl_VSzman");
                cmbVahedhaye_Sazemany.DataSource = dtVahedhaye_Sazemany; cmbVahedhaye_Sazemany.DisplayMember = "Nam_VSzman"; cmbVahedhaye_Sazemany.ValueMember = "ID_tbl_VSzman";

                dtMashagel_Sazemany = s1_class.select(@"select Nam_MshSzman,ID_tbl_MshSzman from tbl_MshSzman");
                cmbMashagel_Sazemany.DataSource = dtMashagel_Sazemany; cmbMashagel_Sazemany.DisplayMember = "Nam_MshSzman"; cmbMashagel_Sazemany.ValueMember = "ID_tbl_MshSzman";

                dtBime = s1_class.select(@"select Nam_Bime,ID_tbl_Bime from tbl_Bime");
                cmbBime.DataSource = dtBime; cmbBime.DisplayMember = "Nam_Bime"; cmbBime.ValueMember = "ID_tbl_Bime";
            }
            catch (Exception ex)
            {
                // As in the other loaders, a failure here is reported and swallowed, leaving any
                // grids or combos bound before the error in place.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }

        }

    }
}
