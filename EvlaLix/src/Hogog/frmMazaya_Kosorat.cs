/*
 * Maintains four lists of coded, named records on a tabbed form, and each tab pairs a grid of
 * stored rows with an entry form. The constructor stores a caller key. The Load event uses that
 * key to pick the starting tab, then runs the tab-change handler, which calls that tab's loader.
 * The first tab's loader proposes the next code, rebinds its grid to a fresh query and resets the
 * inputs to a new record. ID_tbl_MzyMostr1 carries the insert-or-edit state into validation.
 * Validation also reads the grid's current row, so both must point at the same record.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DorlaRex;
using DevComponents.DotNetBar.Controls;
using ClassLayer.Amaliyat_Paye;
using ClassLayer;
using ClassLayer.Hogog;
using System.Data;
using DevComponents.DotNetBar;

namespace EvlaLix.Hogog
{
    public partial class frmMazaya_Kosorat : Form
    {
        #region Controls
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage5;
        /// <summary>
        /// The loader fills this box with the next free code. The validator only checks that it is
        /// not blank after trimming.
        /// </summary>
        private Cyvivan_TexBoxs txtCod_MzyMostr;
        private Cyvivan_TexBoxs txtNam_MzyMostr;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label36;
        private Cyvivan_TexBoxs txtSerach_MzyMostr;
        private System.Windows.Forms.Button btnCancel_MzyMostr;
        private System.Windows.Forms.Button btnSave_MzyMostr;
        /// <summary>
        /// Lists the stored rows of tbl_MzyMostr. The validator looks up its cells by the column
        /// names ID_tbl_MzyMostr and Nam_MzyMostr, so renaming those columns breaks the edit
        /// checks.
        /// </summary>
        private DataGridViewX dgMazayaye_Mostar;
        private System.Windows.Forms.TabPage tabPage9;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.ComboBox cmbSearch_MzyMostr;
        private System.Windows.Forms.Label lbl2;
        private System.Windows.Forms.Label lbl3;
        private System.Windows.Forms.CheckBox chkLst_Malyat_MzyMostr;
        private System.Windows.Forms.CheckBox chkEzefeK_MzyMostr;
        private System.Windows.Forms.CheckBox chkLst_Bime_MzyMostr;
        private System.Windows.Forms.CheckBox chkApply_Fish_MzyMostr;
        private System.Windows.Forms.CheckBox chkEydi_MzyMostr;
        private System.Windows.Forms.CheckBox chkPayankar_MzyMostr;
        private System.Windows.Forms.CheckBox chkBime_MzyMostr;
        private System.Windows.Forms.CheckBox chkMalyat_MzyMostr;
        private LabelX labelX2;
        private LabelX labelX1;
        private System.Windows.Forms.CheckBox chkLst_Bime_GMzyMostr;
        private System.Windows.Forms.CheckBox chkApply_Fish_GMzyMostr;
        private System.Windows.Forms.CheckBox chkBime_GMzyMostr;
        private System.Windows.Forms.CheckBox chkMalyat_GMzyMostr;
        private System.Windows.Forms.ComboBox cmbSearch_GMzyMostr;
        private Cyvivan_TexBoxs txtSerach_GMzyMostr;
        private Cyvivan_TexBoxs txtCod_GMzyMostr;
        private Cyvivan_TexBoxs txtNam_GMzyMostr;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Button btnCancel_GMzyMostr;
        private System.Windows.Forms.Button btnSave_GMzyMostr;
        private DataGridViewX dgMazayaye_GMostar;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private LabelX labelX3;
        private System.Windows.Forms.CheckBox chkHaz_KosMostr;
        private System.Windows.Forms.CheckBox chkNomayesh_Fish_KosMostr;
        private System.Windows.Forms.CheckBox chkBime_KosMostr;
        private System.Windows.Forms.CheckBox chkMalyat_KosMostr;
        private System.Windows.Forms.ComboBox cmbSearch_KosMostr;
        private Cyvivan_TexBoxs txtSerach_KosMostr;
        private Cyvivan_TexBoxs txtCod_KosMostr;
        private Cyvivan_TexBoxs txtNam_KosMostr;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Button btnCancel_KosMostr;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Button btnSave_KosMostr;
        private DataGridViewX dgKosorat_Mostr;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label34;
        private LabelX labelX4;
        private System.Windows.Forms.CheckBox chkBime_GKosMostr;
        private System.Windows.Forms.CheckBox chkMalyat_GKosMostr;
        private System.Windows.Forms.ComboBox cmbSearch_GKosMostr;
        private Cyvivan_TexBoxs txtSerach_GKosMostr;
        private Cyvivan_TexBoxs txtCod_GKosMostr;
        private Cyvivan_TexBoxs txtNam_GKosMostr;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Button btnCancel_GKosMostr;
        private System.Windows.Forms.Button btnSave_GKosMostr;
        private DataGridViewX dgKosorat_GMostr;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmRadif4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cod_GKosMostr;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_GKosMostr;
        private System.Windows.Forms.DataGridViewImageColumn clmDel4;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_GKosMostr;
        /// <summary>
        /// Enabled only while the first mode is checked. The validator parses this box and
        /// txtDay_MzyMostr as integers only in that mode, so their text is ignored in the other two
        /// modes.
        /// </summary>
        private Cyvivan_TexBoxs txtHouer_MzyMostr;
        private Cyvivan_TexBoxs txtDay_MzyMostr;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmRadif1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cod_MzyMostr;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_MzyMostr;
        private System.Windows.Forms.DataGridViewImageColumn clmDel1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_MzyMostr;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmRadif2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cod_GMzyMostr;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_GMzyMostr;
        private System.Windows.Forms.DataGridViewImageColumn clmDel2;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_GMzyMostr;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmRadif3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cod_KosMostr;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_KosMostr;
        private System.Windows.Forms.DataGridViewImageColumn clmDel3;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_KosMostr;
        /// <summary>
        /// Has six columns, which is why every blank row added to it passes six empty values. Load
        /// and each reload leave it holding exactly one row.
        /// </summary>
        private DataGridViewX dgHaz_MzyMostr;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Moen_Haz_MzyMostr;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Moen_Haz_MzyMostr;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Tafsl_Haz_MzyMostr;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Tafsl_Haz_MzyMostr;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_tbl_Hesab_Haz_MzyMostr;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Hesab_Haz_MzyMostr;
        private GroupPanel groupPanel2;
        private LabelX labelX5;
        private System.Windows.Forms.RadioButton rdoMzyMostr3;
        private System.Windows.Forms.RadioButton rdoMzyMostr1;
        private System.Windows.Forms.RadioButton rdoMzyMostr2;
        private LabelX labelX6;
        private DataGridViewX dgHaz_KosMostr;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Moen_Haz_KosMostr;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Moen_Haz_KosMostr;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Tafsl_Haz_KosMostr;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Tafsl_Haz_KosMostr;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_tbl_Hesab_Haz_KosMostr;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Hesab_Haz_KosMostr;
        private GroupPanel groupPanel1;
        private System.Windows.Forms.RadioButton rdoKosMostr1;
        private System.Windows.Forms.RadioButton rdoKosMostr2;
        private DataGridViewX dgHaz_GMzyMostr;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private DataGridViewX dgHaz_GKosMostr;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Moen_Haz_GKosMostr;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Moen_Haz_GKosMostr;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Tafsl_Haz_GKosMostr;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Tafsl_Haz_GKosMostr;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_tbl_Hesab_Haz_GKosMostr;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Hesab_Haz_GKosMostr;
        private System.Windows.Forms.RadioButton rdoKosMostr3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// Reset to its first entry by Load and by every reload of the first tab.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbTyp_MzyMostr;
        private System.Windows.Forms.ComboBox cmbTyp_GMzyMostr;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Moen_Haz_GMzyMostr;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Moen_Haz_GMzyMostr;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Tafsl_Haz_GMzyMostr;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Tafsl_Haz_GMzyMostr;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_tbl_Hesab_Haz_GMzyMostr;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Hesab_Haz_GMzyMostr;
        private System.Windows.Forms.CheckBox chkLst_Malyat_GMzyMostr;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Initial
        /// <summary>
        /// Compared in Load against four literal tab keys. An empty or unmatched value leaves
        /// whichever tab the designer selected.
        /// </summary>
        private string ThisPage_CallFrom = "";
        /// <summary>
        /// The select method of this data-access object runs the given SQL text and returns the
        /// rows as a DataTable. The first tab uses it both for the next-code lookup and for the
        /// grid query.
        /// </summary>
        ClassLayer.Hogog.tbl_MzyMostr_Class MzyMostr_Class = new ClassLayer.Hogog.tbl_MzyMostr_Class();
        ClassLayer.Hogog.tbl_GMzyMostr_Class GMzyMostr_Class = new ClassLayer.Hogog.tbl_GMzyMostr_Class();
        ClassLayer.Hogog.tbl_KosMostr_Class KosMostr_Class = new ClassLayer.Hogog.tbl_KosMostr_Class();
        ClassLayer.Hogog.tbl_GKosMostr_Class GKosMostr_Class = new ClassLayer.Hogog.tbl_GKosMostr_Class();
        ClassLayer.Hogog.tbl_Aglm_Riz_Ghyr_Mzy_Kos_Rialy_Class Riz_Ghyr_Mzy_Kos_Rialy_Class = new ClassLayer.Hogog.tbl_Aglm_Riz_Ghyr_Mzy_Kos_Rialy_Class();
        tbl_Log_Class log_class = new tbl_Log_Class();
        //--------------------------------------------------
        private ClassLayer.ShamsiDate Tarikh_Shamsi = new ClassLayer.ShamsiDate();
        /// <summary>
        /// dtSearch is shared scratch space for lookups. Each query replaces it, so it holds
        /// nothing between calls.
        /// </summary>
        private DataTable dtSearch = new DataTable();
        private DataTable dtSearch1 = new DataTable();
        /// <summary>
        /// Each reload assigns a new table here and rebinds the first tab's grid to it, so the grid
        /// shows only the latest query result.
        /// </summary>
        DataTable dtMazayaye_Mostar = new DataTable();
        DataTable dtMazayaye_GMostar = new DataTable();
        DataTable dtKosorat_Mostar = new DataTable();
        DataTable dtKosorat_GMostar = new DataTable();
        //--------------------------------------------
        int ID_tbl_MzyMostr1 = 0;
        int ID_tbl_GMzyMostr1 = 0;
        int ID_tbl_KosMostr1 = 0;
        int ID_tbl_GKosMostr1 = 0;
        //--------------------------------------------
        #endregion

        #region Events
        public frmMazaya_Kosorat(string ThisPage_CallFrom1)
        {
            // Read only in the Load event, which runs after the constructor has returned, so the
            // key is in place before any tab is chosen.
            this.ThisPage_CallFrom = ThisPage_CallFrom1;
            InitializeComponent();
        }

        /// <summary>
        /// Order matters here. Combo indexes are set before any load reads them.
        /// AutoGenerateColumns is turned off before a DataSource is bound, so only the designer
        /// columns appear.
        /// </summary>
        private void frmMazaya_Kosorat_Load(object sender, EventArgs e)
        {
            try
            {
                // Each search combo starts on its first entry. Setting SelectedIndex to 0 on a
                // combo with no items throws ArgumentOutOfRangeException. The catch below reports
                // it, and the rest of the setup is skipped.
                cmbSearch_MzyMostr.SelectedIndex = 0;
                cmbSearch_GMzyMostr.SelectedIndex = 0;
                cmbSearch_KosMostr.SelectedIndex = 0;
                cmbSearch_GKosMostr.SelectedIndex = 0;
                //------------------------------------
                dgMazayaye_Mostar.AutoGenerateColumns = false;
                dgMazayaye_GMostar.AutoGenerateColumns = false;
                dgKosorat_Mostr.AutoGenerateColumns = false;
                dgKosorat_GMostr.AutoGenerateColumns = false;
                //------------------------------------------------
                cmbTyp_MzyMostr.SelectedIndex = 0;
                cmbTyp_GMzyMostr.SelectedIndex = 0;
                //----------------------------------------------
                dgHaz_MzyMostr.Rows.Add("", "", "", "", "", "");
                dgHaz_GMzyMostr.Rows.Add("", "", "", "", "", "");
                dgHaz_KosMostr.Rows.Add("", "", "", "", "", "");
                dgHaz_GKosMostr.Rows.Add("", "", "", "", "", "");
                //--------------------------------------------------
                if (ThisPage_CallFrom == "Mazayaye_Mostar")
                    tabControl1.SelectedIndex = 0;
                else if (ThisPage_CallFrom == "Mazayaye_GMostar")
                    tabControl1.SelectedIndex = 1;
                else if (ThisPage_CallFrom == "Kosorat_Mostar")
                    tabControl1.SelectedIndex = 2;
                else if (ThisPage_CallFrom == "Kosorat_GMostar")
                    tabControl1.SelectedIndex = 3;
                //------------------------------------------------
                tabControl1_SelectedIndexChanged(null, null);
            }
            catch (Exception Err)
            {
                // Only failures in the setup steps reach this catch, because errors from loading a
                // tab are caught inside the tab-change handler. The form stays open with the steps
                // before the failure applied.
                FarsiMessageBox.MsgBox.ShowMessage(0, Err.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                
            }
        }

        /// <summary>
        /// Each tab reloads its grid and resets its form every time it is shown. Any unsaved entry
        /// on that tab is lost.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Load also calls this handler directly with null arguments, so it must not use
                // sender or e. That direct call is what loads the first tab, because setting
                // SelectedIndex to 0 when it is already 0 raises no SelectedIndexChanged. Index
                // values above 3 load nothing.
                if (tabControl1.SelectedIndex == 0)
                {
                    // Returning to this tab ends any edit in progress. The loader puts the id back
                    // to 0, so a save that follows is treated as new.
                    Load_dgMazayaye_Mostar();
                    txtNam_MzyMostr.SelectAll();
                    txtNam_MzyMostr.Focus();
                }
                else if (tabControl1.SelectedIndex == 1)
                {
                    Load_dgMazayaye_GMostar();
                    txtNam_GMzyMostr.SelectAll();
                    txtNam_GMzyMostr.Focus();
                }
                else if (tabControl1.SelectedIndex == 2)
                {
                    Load_dgKosorat_Mostr();
                    txtNam_KosMostr.SelectAll();
                    txtNam_KosMostr.Focus();
                }

                else if (tabControl1.SelectedIndex == 3)
                {
                    Load_dgKosorat_GMostr();
                    txtNam_GKosMostr.SelectAll();
                    txtNam_GKosMostr.Focus();
                }
            }
            catch (Exception Err)
            {
                // Errors from a tab's loader are reported here, such as a failed query or a stored
                // max code that long.Parse rejects. The tab is then left only partly reset.
                FarsiMessageBox.MsgBox.ShowMessage(0, Err.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                
            }
        }

        #endregion

        #region Mazayaye_Mostar
        /// <summary>
        /// Reloads the non-recurring earnings tab and resets the entry form to "new record".
        /// Setting ID_tbl_MzyMostr1 to 0 marks any later save as an insert. Rows are listed newest
        /// first.
        /// </summary>
        private void Load_dgMazayaye_Mostar()
        {
            // The next code is one past the highest code stored. For example, a stored max of 107
            // gives 108. An empty table returns a single row with a DBNull max, which ToString
            // turns into "", so the first code is 100.
            dtSearch = MzyMostr_Class.select("select max(Cod_MzyMostr) as Last_Cod_MzyMostr from tbl_MzyMostr");
            // long.Parse throws if the stored max is not a whole number. The exception reaches the
            // tab handler's catch before the grid is rebound, so the old rows stay on screen.
            if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Last_Cod_MzyMostr"].ToString() != "")
                txtCod_MzyMostr.Text = (long.Parse(dtSearch.Rows[0]["Last_Cod_MzyMostr"].ToString()) + 1).ToString();
            else
                txtCod_MzyMostr.Text = "100";
            //-------------------------------------
            dtMazayaye_Mostar = MzyMostr_Class.select("select * from tbl_MzyMostr order by ID_tbl_MzyMostr desc");
            // Binding shows the new table in place of whatever the grid displayed before, with
            // rows ordered by descending id as the query requests.
            dgMazayaye_Mostar.DataSource = dtMazayaye_Mostar;
            //-------------------------------------
            ID_tbl_MzyMostr1 = 0;
            // The code box keeps the next code proposed above. Only the name is blanked before
            // focus returns to it.
            txtNam_MzyMostr.Text = "";
            txtNam_MzyMostr.Focus();
            // Checking the first mode runs its CheckedChanged handler, which turns the day and
            // hour boxes back on.
            rdoMzyMostr1.Checked = true;
            // Day and hour go back to 0 after the mode change above has enabled them, so the first
            // mode starts with values that int.Parse accepts in the validator.
            txtDay_MzyMostr.Text = "0";
            txtHouer_MzyMostr.Text = "0";
            // These are set explicitly because the first mode's handler does not run when that
            // button was already checked. This keeps the other two modes off in that case as well.
            rdoMzyMostr2.Checked = false;
            rdoMzyMostr3.Checked = false;
            cmbTyp_MzyMostr.SelectedIndex = 0;
            // Clearing insurance runs its handler, which unlocks the insurance-list box. The
            // assignment below then clears that box too, so both end unchecked and the list box is
            // editable.
            chkMalyat_MzyMostr.Checked = false;
            chkBime_MzyMostr.Checked = false;
            chkEydi_MzyMostr.Checked = false;
            chkPayankar_MzyMostr.Checked = false;
            chkEzefeK_MzyMostr.Checked = false;
            chkLst_Malyat_MzyMostr.Checked = false;
            chkLst_Bime_MzyMostr.Checked = false;
            chkApply_Fish_MzyMostr.Checked = false;
            txtSerach_MzyMostr.Text = "";
            //--------------------------------------
            dgHaz_MzyMostr.Rows.Clear();
            dgHaz_MzyMostr.Rows.Add("", "", "", "", "", "");
            // Re-enabled on every load, so a reload always leaves the list and the search box
            // usable.
            dgMazayaye_Mostar.Enabled = true;
            txtSerach_MzyMostr.Enabled = true;
        }

        /// <summary>
        /// The three mode buttons are kept mutually exclusive by hand. Only the first mode (day and
        /// hour based) turns on the day and hour boxes, and leaving it turns them off.
        /// </summary>
        private void rdoMzyMostr1_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoMzyMostr1.Checked)
            {
                // Assigning true again changes nothing and raises no event. The two assignments
                // after it run another handler only for a button that was actually checked.
                rdoMzyMostr1.Checked = true;
                rdoMzyMostr2.Checked = false;
                rdoMzyMostr3.Checked = false;
                txtDay_MzyMostr.Enabled = true;
                txtHouer_MzyMostr.Enabled = true;
            }
            else if (rdoMzyMostr1.Checked == false)
            {
                // Reached when another mode takes over, including through the other handlers'
                // assignments. The day and hour texts are kept, but they are no longer validated.
                txtDay_MzyMostr.Enabled = false;
                txtHouer_MzyMostr.Enabled = false;
            }
        }

        /// <summary>
        /// Mirrors the first mode's handler but does not touch the day and hour boxes. Those are
        /// turned off by the first mode's own handler when this one unchecks it.
        /// </summary>
        private void rdoMzyMostr2_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoMzyMostr2.Checked)
            {
                // Setting a RadioButton's Checked to the value it already has raises no
                // CheckedChanged, so these cross-assignments stop after one level. For example,
                // checking this mode unchecks the first mode. The first mode's handler then
                // disables day and hour, and setting the third mode to false does nothing if it
                // was already off.
                rdoMzyMostr1.Checked = false;
                rdoMzyMostr2.Checked = true;
                rdoMzyMostr3.Checked = false;
            }
            else if (rdoMzyMostr2.Checked == false)
            {
                rdoMzyMostr2.Checked = false;
            }
        }

        /// <summary>
        /// Same pattern for the third mode. Unchecking the first mode here also disables the day
        /// and hour boxes through that button's handler.
        /// </summary>
        private void rdoMzyMostr3_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoMzyMostr3.Checked)
            {
                rdoMzyMostr1.Checked = false;
                rdoMzyMostr2.Checked = false;
                rdoMzyMostr3.Checked = true;
            }
            else if (rdoMzyMostr3.Checked == false)
                rdoMzyMostr3.Checked = false;
        }

        /// <summary>
        /// An earning that is subject to insurance is always put on the insurance list. That box is
        /// forced on and locked while insurance is checked. Unchecking insurance unlocks it but
        /// leaves its value as it was.
        /// </summary>
        private void chkBime_MzyMostr_CheckedChanged(object sender, EventArgs e)
        {
            if (chkBime_MzyMostr.Checked)
            {
                // Disabled before it is checked, so the user cannot clear it while insurance stays
                // on. Code can still set Checked on a disabled box, as the next line does.
                chkLst_Bime_MzyMostr.Enabled = false;
                chkLst_Bime_MzyMostr.Checked = true;
            }
            else
                chkLst_Bime_MzyMostr.Enabled = true;
        }

        /// <summary>
        /// Checks the non-recurring earning form before saving. On the first failure it shows a
        /// message, focuses the bad field and returns false. Any exception is shown and also
        /// returns false. For a new record (id 0) it runs no duplicate-name check.
        /// </summary>
        private bool Check_Valid_Values()
        {
            try
            {
                // Trim makes a code made only of spaces count as empty. Focus and SelectAll put
                // the cursor on the failing box so it can be corrected at once.
                if (txtCod_MzyMostr.Text.Trim() == "")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".کد مزایای مستمر وارد نشده است", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtCod_MzyMostr.Focus();
                    txtCod_MzyMostr.SelectAll();
                    return false;
                }
                //------------------------------------------------------
                if (txtNam_MzyMostr.Text.Trim() == "")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".نام مزایای مستمر وارد نشده است", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtNam_MzyMostr.Focus();
                    txtNam_MzyMostr.SelectAll();
                    return false;
                }
                //-------------------------------------------------
                if (rdoMzyMostr1.Checked)
                {
                    // Only the first earning mode uses the day and hour fields, since they are
                    // disabled otherwise. Day may be at most 31 and hour at most 255. int.Parse
                    // throws on empty or non-numeric text, and the catch below turns that into a
                    // false result.
                    if (int.Parse(txtDay_MzyMostr.Text) > 31)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, "تعداد روز برای تعلق مزایای مستمر ماهیانه نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        txtDay_MzyMostr.Focus();
                        txtDay_MzyMostr.SelectAll();
                        return false;
                    }
                    //--------------------------------------
                    if (int.Parse(txtHouer_MzyMostr.Text) > 255)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, "تعداد ساعت برای تعلق مزایای مستمر ماهیانه نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        txtHouer_MzyMostr.Focus();
                        txtHouer_MzyMostr.SelectAll();
                        return false;
                    }
                }
                //----------------------------------
                if (ID_tbl_MzyMostr1 != 0)
                {
                    // Editing only: a row picked from the grid sets ID_tbl_MzyMostr1 to a non-zero
                    // id. The id is re-read from the grid's current row, not from
                    // ID_tbl_MzyMostr1, so the selection must not move between loading the record
                    // and saving it.
                    dtSearch = MzyMostr_Class.select("select ID_tbl_MzyMostr from tbl_MzyMostr where ID_tbl_MzyMostr=" + dgMazayaye_Mostar["ID_tbl_MzyMostr", dgMazayaye_Mostar.CurrentRow.Index].Value.ToString());
                    // No row means the record was deleted after it was loaded here, so an update
                    // would hit nothing and the save is refused.
                    if (dtSearch.Rows.Count == 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".مزایای مستمر توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    // The name lookup runs only when the name was changed. Keeping the same name
                    // never counts as a duplicate of itself, even if an older duplicate exists.
                    if (dgMazayaye_Mostar["Nam_MzyMostr", dgMazayaye_Mostar.CurrentRow.Index].Value.ToString() != txtNam_MzyMostr.Text.Trim())
                    {
                        // Single quotes are doubled so a name such as O'Brien stays one string
                        // literal. The N prefix keeps Persian text as Unicode in the match.
                        dtSearch = MzyMostr_Class.select("select * from tbl_MzyMostr where Nam_MzyMostr=N'" + txtNam_MzyMostr.Text.Trim().Replace("'", "''") + "'");
                        // Zero rows means no stored record uses the new name, so the edit passes
                        // this check.
                        if (dtSearch.Rows.Count > 0)
                        {
                            // Two or more rows with this name means it already belongs to another
                            // record, whichever one matches the edited id.
                            if (dtSearch.Rows.Count > 1)
                            {
                                // The scratch table is released before the warning. The next
                                // lookup assigns a new table to dtSearch in any case.
                                dtSearch.Dispose();
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".نام مزایای مستمر تکراری می باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            // A single matching row is a duplicate only when its id differs from
                            // the record being edited.
                            if (int.Parse(dtSearch.Rows[0]["ID_tbl_MzyMostr"].ToString()) != int.Parse(dgMazayaye_Mostar["ID_tbl_MzyMostr", dgMazayaye_Mostar.CurrentRow.Index].Value.ToString()))
                            {
                                dtSearch.Dispose();
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".نام مزایای مستمر تکراری می باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                        }
                    }
                }
                // Reaching this line means every check for the current mode passed. A new record
                // is accepted once code and name are filled and, in the first mode, day and hour
                // parse within range.
                return true;
            }
            catch (Exception Err)
            {
                // Parse errors in day or hour, a failed query or a missing current row all end
                // here. The caller sees false just as for a failed check, but the message shows
                // the exception text and focus does not move.
                FarsiMessageBox.MsgBox.ShowMessage(0, Err.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }
        #endregion
    }
}
