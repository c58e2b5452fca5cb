/*
 * Windows form with five tabs in tabControl2 (Daste Chek, Daryaft Chek, Pardakht Chek, Pardakht
 * Chek1 and State Sefid_Chek). Each tab is reloaded through tabControl2_SelectedIndexChanged,
 * which then disables buttons the current user has no permission for. The caller's string, passed
 * to the constructor, is read by frmChek_Load to choose the starting tab. On the Daste Chek tab,
 * Load_cmbHesab_DasteChek fills the account combo boxes from tbl_Hesab, and
 * Clear_TextBoxes_DasteChek loads tbl_D_Ch rows joined with tbl_Hesab into dtChek, which dgChek
 * shows. The key handlers keep the two serial text boxes digit-only and move focus along the tab's
 * fields when Enter is pressed.
 */
using FarsiMessageBox;
using ClassLayer;
using DorlaRex;
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace EvlaLix.Etelaate_Paye
{
    public partial class frmChek : Form
    {
        /// <summary>
        /// ThisPage_CallFrom1 names the tab the form opens on. frmChek_Load matches it against
        /// "Daste_Chek", "Daryaft_Chek", "Pardakht_Chek", "Pardakht_Chek1" and "State_Sefid_Chek".
        /// Any other value, including an empty string, leaves the tab that was selected in the
        /// designer.
        /// </summary>
        public frmChek(string ThisPage_CallFrom1)
        {
            // Only a plain field is set before InitializeComponent. Every control field in the
            // Controls region stays null until InitializeComponent runs, so no control may be
            // touched before this point.
            this.ThisPage_CallFrom = ThisPage_CallFrom1;
            InitializeComponent();
        }
        #region Variables
        /// <summary>
        /// Read once in frmChek_Load to pick the starting tab. Nothing in the shown code changes it
        /// after the constructor.
        /// </summary>
        string ThisPage_CallFrom = "";
        /// <summary>
        /// Data-access objects, one per table. Each exposes a select that takes raw SQL text and
        /// returns a DataTable. All of them live as long as the form.
        /// </summary>
        ClassLayer.Amaliyat_Paye.tbl_D_Ch_Class Daste_chek_class = new ClassLayer.Amaliyat_Paye.tbl_D_Ch_Class();
        ClassLayer.Amaliyat_Paye.tbl_Log_Class log_class = new ClassLayer.Amaliyat_Paye.tbl_Log_Class();
        ClassLayer.Amaliyat_Paye.tbl_Hesab_Class hesab_class = new ClassLayer.Amaliyat_Paye.tbl_Hesab_Class();
        ClassLayer.Amaliyat_Paye.tbl_Daryaft_Chek_Class daryaft_Chek_class = new ClassLayer.Amaliyat_Paye.tbl_Daryaft_Chek_Class();
        ClassLayer.Amaliyat_Paye.tbl_P_Ch_Class Pardakht_Chek_class = new ClassLayer.Amaliyat_Paye.tbl_P_Ch_Class();
        /// <summary>
        /// Holds the last Daste Chek result. Clear_TextBoxes_DasteChek replaces it only when a
        /// query runs. If no query runs, the grid is bound again to the previous rows.
        /// </summary>
        DataTable dtChek = new DataTable();
        /// <summary>
        /// A single table that both cmbHesab and cmbHesab1 use as their data source.
        /// Load_cmbHesab_DasteChek replaces it on each call.
        /// </summary>
        DataTable dtHesab = new DataTable();
        DataTable dtSearch = new DataTable();
        DataTable dtDaryaft_Chek = new DataTable();
        DataTable dtPardakht_Chek = new DataTable();
        DataTable dtPardakht_Chek1 = new DataTable();
        DataTable dtState_Sefid_Chek = new DataTable();
        /// <summary>
        /// Edit mode of the Daste Chek tab. Clear_TextBoxes_DasteChek resets it to "New" each time
        /// the tab's fields are cleared.
        /// </summary>
        string Action = "New";
        string Sort = "";
        string Daryaft_Chek_Query = "";
        string rdoEnglish_V_Ch = "";
        string Pardakht_Chek_Query = "";
        string rdoEnglish_V_P_Ch = "";
        string Pardakht_Chek_Query1 = "";
        string rdoEnglish_V_P_Ch1 = "";
        string State_Sefid_Chek_Query = "";
        #endregion

        /// <summary>
        /// Sets up every grid and combo box once, loads the current tab, then switches to the tab
        /// the caller asked for. Any exception is shown in a message box and the form stays open.
        /// </summary>
        private void frmChek_Load(object sender, EventArgs e)
        {
            try
            {
                // With auto-generation off, each grid shows only the columns defined for it in the
                // designer. Any extra columns that the select * queries return stay hidden unless
                // a designed column is bound to them.
                dgChek.AutoGenerateColumns = false;
                DGDaryaft_Chek.AutoGenerateColumns = false;
                DGPardakht_Chek.AutoGenerateColumns = false;
                DGPardakht_Chek1.AutoGenerateColumns = false;
                DGSefid_Chek.AutoGenerateColumns = false;
                // Each of these combo boxes starts on its first item, so none of them begins with
                // no selection.
                cmbPrint_Format.SelectedIndex = 0;
                cmbSearch_Daryaft_Chek.SelectedIndex = 0;
                cmbSearch_Pardakht_Chek.SelectedIndex = 0;
                cmbSearch_Pardakht_Chek1.SelectedIndex = 0;
                cmbSearch_Sefid_Chek.SelectedIndex = 0;
                cmbSort_Daryaft_Chek.SelectedIndex = 0;
                cmbSort_Pardakht_Chek.SelectedIndex = 0;
                cmbSort_Pardakht_Chek1.SelectedIndex = 0;
                cmbSort_Sefid_Chek.SelectedIndex = 0;

                // The current tab is loaded directly because setting SelectedIndex below to the
                // value it already has raises no SelectedIndexChanged event. For example, with tab
                // 0 already selected and ThisPage_CallFrom "Daste_Chek", this call is the only
                // thing that loads the Daste Chek grid.
                tabControl2_SelectedIndexChanged(null, null);

                // Moving to a different index raises tabControl2_SelectedIndexChanged again, which
                // loads the chosen tab. For "Daryaft_Chek" the form ends on index 1, after tab 0
                // has already been loaded by the call above.
                if (ThisPage_CallFrom == "Daste_Chek")
                    tabControl2.SelectedIndex = 0;
                else if (ThisPage_CallFrom == "Daryaft_Chek")
                    tabControl2.SelectedIndex = 1;
                else if (ThisPage_CallFrom == "Pardakht_Chek")
                    tabControl2.SelectedIndex = 2;
                else if (ThisPage_CallFrom == "Pardakht_Chek1")
                    tabControl2.SelectedIndex = 3;
                else if (ThisPage_CallFrom == "State_Sefid_Chek")
                    tabControl2.SelectedIndex = 4;
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return;
            }
        }

        #region On Load TabControl

        /// <summary>
        /// Runs on every tab switch and once from frmChek_Load. It reloads the selected tab and
        /// then applies permissions. GetUserPermission returning null means the user does not have
        /// that right, so the matching buttons are disabled. This handler never enables a button.
        /// On tab 0, Clear_TextBoxes_DasteChek is the only place the print and export buttons are
        /// switched back on.
        /// </summary>
        private void tabControl2_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                DataRow dr;
                // Tab indexes are hard-coded: 0 Daste Chek, 1 Daryaft Chek, 2 Pardakht Chek, 3
                // Pardakht Chek1, 4 State Sefid_Chek. Moving a tab page in the designer would
                // point these branches at the wrong page.
                if (tabControl2.SelectedIndex == 0)//Tab Daste Chek
                {
                    // The accounts are loaded before the grid because Clear_TextBoxes_DasteChek
                    // filters by cmbHesab's selected value.
                    Load_cmbHesab_DasteChek();
                    // Must run before the permission checks below. Clear_TextBoxes_DasteChek turns
                    // print and export back on whenever the grid has rows and the user may print, and the checks that
                    // follow then switch them off for users without the print permission.
                    Clear_TextBoxes_DasteChek();
                    // Save depends on its own permission, separate from the print permission
                    // checked next.
                    dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmDaste_Chek_Save_Edit");
                    if (dr == null)
                        btnSave_DasteChek.Enabled = false;
                    dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmDaste_Chek_Print");
                    if (dr == null)
                    {
                        btnExport_Excel_DasteChek.Enabled = false;
                        btnPrint_List.Enabled = false;
                    }
                }
                else if (tabControl2.SelectedIndex == 1)//Tab Daryaft Chek
                {
                    Clear_TextBox_Daryaft_Chek();
                    // Only Excel export is gated on this tab, by the "itmDaryaft" permission.
                    dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmDaryaft");
                    if (dr == null)
                    {
                        btnExport_Excel_Daryaft_Chek.Enabled = false;
                    }
                }
                else if (tabControl2.SelectedIndex == 2)//Tab Pardakht Chek
                {
                    Clear_TextBox_Pardakht_Chek();
                    dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmPardakht");
                    if (dr == null)
                    {
                        btnExport_Excel_Pardakht_Chek.Enabled = false;
                        btnPrint_List_Pardakht_Chek.Enabled = false;
                    }
                }
                else if (tabControl2.SelectedIndex == 3)//Tab Pardakht Chek1
                {
                    Clear_TextBox_Pardakht_Chek1();
                    // Pardakht Chek1 uses the same "itmPardakht" permission as Pardakht Chek.
                    // Granting or removing it affects the print and export buttons on both tabs.
                    dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmPardakht");
                    if (dr == null)
                    {
                        btnExport_Excel_Pardakht_Chek1.Enabled = false;
                        btnPrint_List_Pardakht_Chek1.Enabled = false;
                    }
                }
                else if (tabControl2.SelectedIndex == 4)//Tab State Sefid_Chek
                {
                    // The State Sefid_Chek tab has no permission check in this handler.
                    Clear_TextBox_State_Sefid_Chek();
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return;
            }
        }
        #endregion

        #region Tab Daste Chek...........................................

        /// <summary>
        /// Reads every tbl_Hesab row and binds it to both account combo boxes, showing Number_Hesab
        /// and returning ID_tbl_Hesab as the selected value. It is called when the Daste Chek tab
        /// loads and after a new account may have been added. Errors are shown in a message box,
        /// and the combo boxes keep their earlier binding.
        /// </summary>
        private void Load_cmbHesab_DasteChek()
        {
            try
            {
                dtHesab = hesab_class.select("select * from tbl_Hesab");
                // DataSource is set before ValueMember. While binding, cmbHesab can raise
                // SelectedIndexChanged, and Clear_TextBoxes_DasteChek runs before ValueMember is
                // set. The guard in that method handles this case.
                cmbHesab.DataSource = dtHesab;
                cmbHesab.DisplayMember = "Number_Hesab";
                cmbHesab.ValueMember = "ID_tbl_Hesab";

                cmbHesab1.DataSource = dtHesab;
                cmbHesab1.DisplayMember = "Number_Hesab";
                cmbHesab1.ValueMember = "ID_tbl_Hesab";
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return;
            }
        }
        /// <summary>
        /// Reloads dgChek and resets the entry fields. With chkShow_All_DCheck ticked, it loads up
        /// to 500 tbl_D_Ch rows from all accounts; otherwise it loads only the rows of the account
        /// selected in cmbHesab. There is no try/catch here. A failing query or parse goes to the
        /// caller: tabControl2_SelectedIndexChanged catches it, while the checkbox, combo and New
        /// button handlers do not.
        /// </summary>
        private void Clear_TextBoxes_DasteChek()
        {
            if (chkShow_All_DCheck.Checked)
            {
                // The inner join keeps only rows whose ID_tbl_Hesab matches an account, and
                // top(500) caps the grid at 500 rows with no ORDER BY.
                dtChek = Daste_chek_class.select(@"select top(500) * from tbl_D_Ch
                                              INNER JOIN tbl_Hesab ON 
                                              tbl_Hesab.ID_tbl_Hesab=tbl_D_Ch.ID_tbl_Hesab");
            }
            else
            {
                // The query is skipped while ValueMember is still empty or no account text is
                // shown, because SelectedValue is then not an account id. In that case dtChek
                // keeps its previous rows.
                if (cmbHesab.ValueMember != null && cmbHesab.ValueMember != "" && cmbHesab.Text.Trim() != "")
                {
                    // The id is parsed to int before being placed in the SQL. A SelectedValue such
                    // as 7 gives "where tbl_Hesab.ID_tbl_Hesab=7", and a value that is not an
                    // integer throws a FormatException before any query runs.
                    dtChek = Daste_chek_class.select(@"select top(500) * from tbl_D_Ch
                                              INNER JOIN tbl_Hesab ON 
                                              tbl_Hesab.ID_tbl_Hesab=tbl_D_Ch.ID_tbl_Hesab
                                              where tbl_Hesab.ID_tbl_Hesab=" + int.Parse(cmbHesab.SelectedValue.ToString()));
                }
            }
            dgChek.DataSource = dtChek;

            // Print and export are turned on only when the grid has at least one row and the user
            // holds "itmDaste_Chek_Print". An empty result disables both buttons, even for users
            // who have the permission.
            if (dgChek.Rows.Count > 0 && ClassLayer.GlobalVars.userr_class.GetUserPermission("itmDaste_Chek_Print") != null)
            {
                btnPrint_List.Enabled = true;
                btnExport_Excel_DasteChek.Enabled = true;
            }
            else
            {
                btnPrint_List.Enabled = false;
                btnExport_Excel_DasteChek.Enabled = false;
            }

            // The serial range fields are cleared and focused so the next entry starts fresh, and
            // Action returns to "New".
            TSerial_Shoro.Text = "";
            TSerial_Payan.Text = "";
            TSerial_Shoro.Focus();
            Action = "New";

        }

        /// <summary>
        /// Toggling between all accounts and the selected account reloads the grid at once.
        /// </summary>
        private void chkShow_All_DCheck_CheckedChanged(object sender, EventArgs e)
        {
            Clear_TextBoxes_DasteChek();
        }

        /// <summary>
        /// Changing the account reloads dgChek for that account, unless chkShow_All_DCheck is
        /// ticked.
        /// </summary>
        private void cmbHesab_SelectedIndexChanged(object sender, EventArgs e)
        {
            Clear_TextBoxes_DasteChek();
        }

        /// <summary>
        /// Opens the account form modally with caller "Hesab" and 0. ShowDialog blocks until it
        /// closes, and the combo boxes are then reloaded so an account added there can be picked.
        /// </summary>
        private void btnAdd_Hesab_Click(object sender, EventArgs e)
        {
            frmBank_Shobe_Hesab frm = new frmBank_Shobe_Hesab("Hesab"/*Call From*/, 0);
            frm.ShowDialog();

            Load_cmbHesab_DasteChek();
        }

        private void btnNew_DasteChek_Click(object sender, EventArgs e)
        {
            Clear_TextBoxes_DasteChek();
        }

        /// <summary>
        /// Pressing Enter moves focus along a fixed chain: cmbHesab, cmbPrint_Format,
        /// TSerial_Shoro, TSerial_Payan, then btnSave_DasteChek.
        /// </summary>
        private void cmbHesab_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                cmbPrint_Format.Focus();
            }
        }

        private void cmbPrint_Format_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                TSerial_Shoro.Focus();
            }
        }

        /// <summary>
        /// Ctrl+X and Ctrl+V are suppressed. Pasting would put text in the box without raising
        /// KeyPress, so the digit filter in TSerial_Shoro_KeyPress would not see it.
        /// </summary>
        private void TSerial_Shoro_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && (e.KeyCode == Keys.X || e.KeyCode == Keys.V))
                e.SuppressKeyPress = true;
            if (e.KeyCode == Keys.Enter)
            {
                TSerial_Payan.Focus();
            }
        }

        /// <summary>
        /// Only character codes 48 to 57 ('0' to '9') and 8 (Backspace) get through. For example,
        /// '5' (53) is accepted, while 'a' (97), '-' (45) and Persian digits, whose codes are far
        /// above 57, are dropped.
        /// </summary>
        private void TSerial_Shoro_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar >= 48 && e.KeyChar <= 57) || e.KeyChar == 8)
                e.Handled = false;
            else
                e.Handled = true;
        }

        /// <summary>
        /// Uses the same Ctrl+X/Ctrl+V suppression as TSerial_Shoro. Enter here moves focus to the
        /// save button, which ends the focus chain.
        /// </summary>
        private void TSerial_Payan_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && (e.KeyCode == Keys.X || e.KeyCode == Keys.V))
                e.SuppressKeyPress = true;
            if (e.KeyCode == Keys.Enter)
            {
                btnSave_DasteChek.Focus();
            }
        }

        /// <summary>
        /// Uses the same digit-and-Backspace filter as TSerial_Shoro_KeyPress, so both ends of the
        /// serial range accept only the digits 0 to 9.
        /// </summary>
        private void TSerial_Payan_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar >= 48 && e.KeyChar <= 57) || e.KeyChar == 8)
                e.Handled = false;
            else
                e.Handled = true;
        }
        #endregion

        #region Controls
        /// <summary>
        /// Fields for the designer-created components. All of them are null until the constructor
        /// calls InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.TabPage tabPage7;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgChek;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cmbPrint_Format;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnNew_DasteChek;
        private System.Windows.Forms.Button btnSave_DasteChek;
        private System.Windows.Forms.Button btnAdd_Hesab;
        private System.Windows.Forms.ComboBox cmbHesab;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox TSerial_Payan;
        private System.Windows.Forms.Button btnExport_Excel_DasteChek;
        private System.Windows.Forms.Button btnPrint_List;
        private System.Windows.Forms.TextBox TSerial_Shoro;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private DevComponents.DotNetBar.Controls.DataGridViewX DGDaryaft_Chek;
        private System.Windows.Forms.Button btnAdd_Daryaft_Chek;
        private System.Windows.Forms.Button btnEdit_Daryaft_Chek;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private System.Windows.Forms.TextBox TSearch2_Daryaft_Chek;
        private System.Windows.Forms.Label LSearch_Daryaft_Chek;
        private System.Windows.Forms.TextBox TSearch1_Daryaft_Chek;
        private System.Windows.Forms.ComboBox cmbSearch_Daryaft_Chek;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        private System.Windows.Forms.TextBox TSearch2_Pardakht_Chek;
        private System.Windows.Forms.Label LSearch_Pardakht_Chek;
        private System.Windows.Forms.TextBox TSearch1_Pardakht_Chek;
        private System.Windows.Forms.ComboBox cmbSearch_Pardakht_Chek;
        private System.Windows.Forms.Button btnEdit_Pardakht_Chek;
        private DevComponents.DotNetBar.Controls.DataGridViewX DGPardakht_Chek;
        private System.Windows.Forms.Button btnExport_Excel_Daryaft_Chek;
        private System.Windows.Forms.Button btnExport_Excel_Pardakht_Chek;
        private System.Windows.Forms.Button btnPrint_List_Pardakht_Chek;
        private System.Windows.Forms.Button btnAdd_Pardakht_Chek;
        private System.Windows.Forms.TabPage tabPage1;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel3;
        private System.Windows.Forms.TextBox TSearch2_Sefid_Chek;
        private System.Windows.Forms.Label LSearch_Sefid_Chek;
        private System.Windows.Forms.TextBox TSearch1_Sefid_Chek;
        private System.Windows.Forms.ComboBox cmbSearch_Sefid_Chek;
        private DevComponents.DotNetBar.Controls.DataGridViewX DGSefid_Chek;
        /// <summary>
        /// Designed grid columns. Since frmChek_Load turns off AutoGenerateColumns, these and the
        /// other column declarations below are the only columns their grids can show.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn clmRadif;
        private System.Windows.Forms.DataGridViewTextBoxColumn Number_Hesab;
        private System.Windows.Forms.DataGridViewTextBoxColumn N_Ch;
        private System.Windows.Forms.DataGridViewTextBoxColumn S_Shoro;
        private System.Windows.Forms.DataGridViewTextBoxColumn S_Payan;
        private System.Windows.Forms.DataGridViewImageColumn clmDel;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Hesab;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_D_Ch;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmRadif_Daryaft_Chek;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_TarafHesab;
        private System.Windows.Forms.DataGridViewTextBoxColumn PN;
        private System.Windows.Forms.DataGridViewTextBoxColumn Shomare_Chek;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mablagh_Chek;
        private System.Windows.Forms.DataGridViewTextBoxColumn Dt_D_Chek;
        private System.Windows.Forms.DataGridViewTextBoxColumn Dt_S_Chek;
        private System.Windows.Forms.DataGridViewTextBoxColumn L_rdoPersian_V_Ch;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_Bank_Banch;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_DA;
        private System.Windows.Forms.DataGridViewTextBoxColumn Typ_DA;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Daryaft_Chek;
        /// <summary>
        /// Decides which query Clear_TextBoxes_DasteChek runs: all accounts, capped at 500 rows,
        /// when ticked, or only cmbHesab's account when not.
        /// </summary>
        private System.Windows.Forms.CheckBox chkShow_All_DCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmRadif_DGSefid_Chek;
        private System.Windows.Forms.DataGridViewTextBoxColumn Number_Hesab_DGSefid_Chek;
        private System.Windows.Forms.DataGridViewTextBoxColumn N_Ch_DGSefid_Chek;
        private System.Windows.Forms.DataGridViewTextBoxColumn M_P_Ch_DGSefid_Chek;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_TarafHesab_DGSefid_Chek;
        private System.Windows.Forms.DataGridViewTextBoxColumn Date_PA_DGSefid_Chek;
        private System.Windows.Forms.DataGridViewTextBoxColumn Dt_S_P_Ch_DGSefid_Chek;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_PA_DGSefid_Chek;
        private System.Windows.Forms.DataGridViewTextBoxColumn Typ_PA_DGSefid_Chek;
        private System.Windows.Forms.DataGridViewTextBoxColumn L_rdoPersian_V_P_Ch_DGSefid_Chek;
        private System.Windows.Forms.DataGridViewTextBoxColumn Username_DGSefid_Chek;
        private System.Windows.Forms.Button btnG_Daryaft_Chek;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmRadif_Pardakht_Chek;
        private System.Windows.Forms.DataGridViewTextBoxColumn Number_Hesab_DGPardakht_Chek;
        private System.Windows.Forms.DataGridViewTextBoxColumn N_Ch_DGPardakht_Chek;
        private System.Windows.Forms.DataGridViewTextBoxColumn M_P_Ch_DGPardakht_Chek;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_TarafHesab_DGPardakht_Chek;
        private System.Windows.Forms.DataGridViewTextBoxColumn Date_PA_DGPardakht_Chek;
        private System.Windows.Forms.DataGridViewTextBoxColumn Dt_S_P_Ch_DGPardakht_Chek;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_PA_DGPardakht_Chek;
        private System.Windows.Forms.DataGridViewTextBoxColumn L_rdoPersian_V_P_Ch_DGPardakht_Chek;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_D_Ch_DGPardakht_Chek;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_P_Ch_DGPardakht_Chek;
        private System.Windows.Forms.DataGridViewTextBoxColumn Typ_PA;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Button btnAdd_Pardakht_Chek1;
        private System.Windows.Forms.Button btnExport_Excel_Pardakht_Chek1;
        private System.Windows.Forms.Button btnPrint_List_Pardakht_Chek1;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel4;
        private System.Windows.Forms.TextBox TSearch2_Pardakht_Chek1;
        private System.Windows.Forms.Label LSearch_Pardakht_Chek1;
        private System.Windows.Forms.TextBox TSearch1_Pardakht_Chek1;
        private System.Windows.Forms.ComboBox cmbSearch_Pardakht_Chek1;
        private System.Windows.Forms.Button btnEdit_Pardakht_Chek1;
        private DevComponents.DotNetBar.Controls.DataGridViewX DGPardakht_Chek1;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmRadif_Pardakht_Chek1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Number_Hesab1;
        private System.Windows.Forms.DataGridViewTextBoxColumn N_Ch1;
        private System.Windows.Forms.DataGridViewTextBoxColumn M_P_Ch1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Date_PA1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Dt_S_P_Ch1;
        private System.Windows.Forms.DataGridViewTextBoxColumn N_PA1;
        private System.Windows.Forms.DataGridViewTextBoxColumn L_rdoPersian_V_P_Ch1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_D_Ch1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_P_Ch1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_PA1;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel5;
        private System.Windows.Forms.RadioButton RdoAll;
        private System.Windows.Forms.RadioButton rdoBatel_Shode;
        private System.Windows.Forms.RadioButton rdoTazmini;
        private System.Windows.Forms.RadioButton rdoPas_Shode;
        private System.Windows.Forms.RadioButton rdoPas_Nashode;
        private System.Windows.Forms.RadioButton rdoEntegali;
        private System.Windows.Forms.RadioButton rdoBargashti;
        private System.Windows.Forms.RadioButton rdoDar_Jarayan;
        private System.Windows.Forms.RadioButton rdoNagdi;
        private System.Windows.Forms.Button btnSearch_Daryaft_Check;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel6;
        private System.Windows.Forms.RadioButton RdoAll1;
        private System.Windows.Forms.RadioButton rdoBatel_Shode1;
        private System.Windows.Forms.RadioButton rdoTazmini1;
        private System.Windows.Forms.RadioButton rdoPas_Shode1;
        private System.Windows.Forms.RadioButton rdoPas_Nashode1;
        private System.Windows.Forms.RadioButton rdoBargashti1;
        private System.Windows.Forms.RadioButton rdoNagdi1;
        private System.Windows.Forms.Button btnSearch_Pardakht_Check;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel7;
        private System.Windows.Forms.RadioButton RdoAll2;
        private System.Windows.Forms.RadioButton rdoBatel_Shode2;
        private System.Windows.Forms.RadioButton rdoTazmini2;
        private System.Windows.Forms.RadioButton rdoPas_Shode2;
        private System.Windows.Forms.RadioButton rdoPas_Nashode2;
        private System.Windows.Forms.RadioButton rdoBargashti2;
        private System.Windows.Forms.RadioButton rdoNagdi2;
        private System.Windows.Forms.Button btnSearch_Pardakht_Check1;
        private System.Windows.Forms.Label label10;
        private DorlaRex.Cyvivan_TexBoxs txtJam_Mablagh_Chek_D;
        private DorlaRex.Cyvivan_TexBoxs txtJam_Mablagh_Chek_P;
        private System.Windows.Forms.Label label11;
        private DorlaRex.Cyvivan_TexBoxs txtJam_Mablagh_Chek_P1;
        private System.Windows.Forms.Label label12;
        /// <summary>
        /// Bound to the same dtHesab table as cmbHesab by Load_cmbHesab_DasteChek, and given the
        /// same display and value members.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbHesab1;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox cmbSort_Sefid_Chek;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Button btnSearch_Sefid_Check;
        private System.Windows.Forms.ComboBox cmbSort_Pardakht_Chek1;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox cmbSort_Pardakht_Chek;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ComboBox cmbSort_Daryaft_Chek;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.RadioButton rdoKharj_Check;
        private System.Windows.Forms.ToolStripMenuItem mnuPrint;
        private System.Windows.Forms.ToolStripMenuItem DaryaftCheck_p1;
        private System.Windows.Forms.ToolStripMenuItem DaryaftCheck_p2;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBox2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem9;
        private System.Windows.Forms.RadioButton rdoDaryaftCheck_AvalDore;
        #endregion

    }
}
