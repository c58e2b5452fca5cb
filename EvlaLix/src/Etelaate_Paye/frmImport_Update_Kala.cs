/*
 * Backs a five-tab window that imports goods and account parties from Excel files and updates
 * purchase prices, sale prices and tax IDs from them. On load it fills the warehouse grid, the
 * unit combo and the party-group combo from the database through the class-layer select calls.
 * Each tab follows the same gate: its "select Excel file" handler stores the chosen path in a
 * read-only text box and enables that tab's import button. The goods group is chosen only through
 * a modal picker whose result comes back through GlobalVars. A form-level key handler routes
 * Ctrl+S to the import handler of the current tab and closes the form on Esc.
 */
using ClassLayer;
using ClassLayer.Anbar_Gardany;
using ClassLayer.Factor;
using FarsiMessageBox;
using DorlaRex;
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using _Excel = Microsoft.Office.Interop.Excel;

namespace EvlaLix.Etelaate_Paye
{
    public partial class frmImport_Update_Kala : Form
    {
        private tbl_Kala_Class Kala_class = new tbl_Kala_Class();
        private tbl_Zarayeb_Class Zarayeb_class = new tbl_Zarayeb_Class();

        private ClassLayer.Amaliyat_Paye.tbl_TarafHesab_Class Tarafhesab_class = new ClassLayer.Amaliyat_Paye.tbl_TarafHesab_Class();
        private ClassLayer.Amaliyat_Paye.tbl_Group_TF_Class Group_class = new ClassLayer.Amaliyat_Paye.tbl_Group_TF_Class();

        private tblVahede_Kala_Class vahed = new tblVahede_Kala_Class();
        private DataTable dtVahedKala = new DataTable();
        private DataTable dtGroupTarafHesab = new DataTable();
        private DataTable dtAnbar_Mortabet = new DataTable();
        private DataTable dtSearch = new DataTable();
        /// <summary>
        /// Set by the constructor before any control exists; the Load handler compares it with
        /// "TarafHesab" to decide where focus goes.
        /// </summary>
        private string Type_Call;

        /// <summary>
        /// Creating the field starts an Excel interop Application as soon as the form is
        /// constructed, before any file has been chosen.
        /// </summary>
        private _Excel.Application xlApp = new _Excel.Application();
        private _Excel.Workbook xlWorkBook;
        private _Excel.Worksheet xlWorkSheet;
        private _Excel.Range range;
        /// <summary>
        /// Workbook, sheet, range, row counter, success and failure counters, builder and cell text
        /// are form-wide state left unassigned here, so every import run on any tab reads and
        /// writes the same fields.
        /// </summary>
        private int rowCounter = 0;
        private ClassLayer.Amaliyat_Paye.tbl_Log_Class log_class = new ClassLayer.Amaliyat_Paye.tbl_Log_Class();
        private int Count_Success = 0;
        private int Count_Fail = 0;
        private StringBuilder sb;
        private string Row_Cell_Content;

        public frmImport_Update_Kala(string Type_Call1)
        {
            // Stored before InitializeComponent so the value is already there when the Load event
            // fires.
            Type_Call = Type_Call1;
            InitializeComponent();
        }
        private void frmImport_Update_Kala_Load(object sender, EventArgs e)
        {
            try
            {

                // Must be turned off before DataSource is set; otherwise the grid would add a
                // column for every field of tbl_Anbar beside the four designer columns, which bind
                // by DataPropertyName.
                DGAnbar_Mortabet.AutoGenerateColumns = false;
                dtAnbar_Mortabet = Kala_class.select("select * from tbl_Anbar");
                DGAnbar_Mortabet.DataSource = dtAnbar_Mortabet;

                // The unit and party-group combos are each filled independently; a failure in one
                // is reported inside that method and does not stop the other.
                Load_CmbdtVahedKala();
                Load_GroupTarafHesab();

                if (Type_Call == "TarafHesab")
                {
                    // Only the "TarafHesab" call path gets this step; any other value leaves focus
                    // on the default first tab.
                    tabControlPanel5.Select();
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        private void Load_CmbdtVahedKala()
        {
            try
            {
                // The query runs through Group_class although the data is the unit table; only the
                // two columns the combo needs are fetched.
                dtVahedKala = Group_class.select("select ID_tblVahede_Kala,Vahede_Name from tblVahede_Kala");
                cmbVahedKala.DataSource = dtVahedKala;
                cmbVahedKala.DisplayMember = "Vahede_Name";
                cmbVahedKala.ValueMember = "ID_tblVahede_Kala";
                // With an empty unit table no item is selected, so SelectedValue stays null for
                // later use.
                if (dtVahedKala.Rows.Count > 0) cmbVahedKala.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        private void btnAdd_VahedKala_Click(object sender, EventArgs e)
        {
            // The unit editor is modal, so the reload below runs only after it closes and picks up
            // any unit added there.
            fmKala frm = new fmKala("Vahed_Kala");
            frm.ShowDialog();
            Load_CmbdtVahedKala();
        }

        #region Methods

        private void cmbKala_Selected_Group_DropDown(object sender, EventArgs e)
        {
            // Anchors the picker 300 px to the right of the combo's left edge, just under it,
            // converted from form to screen coordinates because Location on a top-level form is in
            // screen space.
            Point P = new Point(cmbKala_Selected_Group.Left + 300, cmbKala_Selected_Group.Bottom);
            Point S = this.PointToScreen(P);
            frmSelect_Group_Kala frp = new frmSelect_Group_Kala("fmKala(Kala)");
            frp.Location = S;
            frp.ShowDialog();
            // The picker reports back only through GlobalVars; whatever name and ID are stored
            // there after it closes become the combo text and the hidden ID box, even if nothing
            // new was chosen.
            cmbKala_Selected_Group.Text = GlobalVars.Global_Ful_Bach_Nam;
            TSelected_ID_tbl_G_Tee_Selected.Text = GlobalVars.Global_ID_tbl_G_Tee.ToString();
        }
        private void cmbKala_Selected_Group_KeyDown(object sender, KeyEventArgs e)
        {
            // Space opens the same picker as the drop-down arrow, so the group can be chosen
            // without the mouse.
            if (e.KeyCode == Keys.Space)
            {
                Point P = new Point(cmbKala_Selected_Group.Left + 300, cmbKala_Selected_Group.Bottom);
                Point S = this.PointToScreen(P);
                frmSelect_Group_Kala frp = new frmSelect_Group_Kala("fmKala(Kala)");
                frp.Location = S;
                frp.ShowDialog();
                cmbKala_Selected_Group.Text = GlobalVars.Global_Ful_Bach_Nam;
                TSelected_ID_tbl_G_Tee_Selected.Text = GlobalVars.Global_ID_tbl_G_Tee.ToString();
            }
            // Backspace and Delete are swallowed so the picked group name cannot be edited or
            // cleared by hand.
            if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete) e.SuppressKeyPress = true;
            if (e.KeyCode == Keys.Control & (e.KeyCode == Keys.V || e.KeyCode == Keys.X)) e.SuppressKeyPress = true;
        }
        private void cmbKala_Selected_Group_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits, letters, punctuation, separators, symbols, control and surrogate characters
            // are all marked handled, so typing cannot change the combo text and the value comes
            // from the picker.
            if (char.IsDigit(e.KeyChar)) e.Handled = true;
            else if (char.IsControl(e.KeyChar)) e.Handled = true;
            else if (char.IsLetter(e.KeyChar)) e.Handled = true;
            else if (char.IsPunctuation(e.KeyChar)) e.Handled = true;
            else if (char.IsSeparator(e.KeyChar)) e.Handled = true;
            else if (char.IsSurrogate(e.KeyChar)) e.Handled = true;
            else if (char.IsSymbol(e.KeyChar)) e.Handled = true;
            else e.Handled = false;
        }
        private void btnSelect_Excell_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog file = new OpenFileDialog();
                file.Title = "انتخاب فایل اکسل";
                file.Multiselect = false;
                // Accepts both .xlsx and .xls; a single file only.
                file.Filter = "Excel File|*.xlsx;*.xls";

                if (file.ShowDialog() == DialogResult.OK)
                {
                    // The path goes into a read-only box, so this dialog is the only way to set
                    // it.
                    txtFileName.Text = file.FileName;
                    // The import button starts disabled in the designer; choosing a file is what
                    // unlocks both it and its Ctrl+S shortcut. Cancelling the dialog leaves the
                    // previous path and button state unchanged.
                    btnImport_Data.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        private void releaseObject(object obj)
        {
            try
            {
                // Drops the runtime callable wrapper's hold on an Excel COM object so the Excel
                // process can release it.
                Marshal.ReleaseComObject(obj);
                obj = null;
            }
            catch (Exception ex)
            {
                obj = null;
                MessageBox.Show("Unable to release the Object " + ex.ToString());
            }
            finally
            {
                // Runs whether or not the release succeeded, forcing a collection so remaining COM
                // wrappers are finalized.
                GC.Collect();
            }
        }
        private void btnBack_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void btnSelect_Excell_Kharid_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog file = new OpenFileDialog();
                file.Title = "انتخاب فایل اکسل";
                file.Multiselect = false;
                file.Filter = "Excel File|*.xlsx;*.xls";
                if (file.ShowDialog() == DialogResult.OK)
                {
                    // Same gate as the goods tab: the path and the purchase-price import button
                    // are set together.
                    txtFileName_Kharid.Text = file.FileName;
                    btnImport_Data_Kharid.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        private void btnBack_Kharid_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void btnSelect_Excell_Forosh_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog file = new OpenFileDialog();
                file.Title = "انتخاب فایل اکسل";
                file.Multiselect = false;
                file.Filter = "Excel File|*.xlsx;*.xls";
                if (file.ShowDialog() == DialogResult.OK)
                {
                    // Same gate for the sale-price tab.
                    txtFileName_Forosh.Text = file.FileName;
                    btnImport_Data_Forosh.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        private void btnBack_Forosh_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void btnSelect_Excell_Moadeyan_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog file = new OpenFileDialog();
                file.Title = "انتخاب فایل اکسل";
                file.Multiselect = false;
                file.Filter = "Excel File|*.xlsx;*.xls";
                if (file.ShowDialog() == DialogResult.OK)
                {
                    // Same gate for the tax-ID tab.
                    txtFileName_Moadeyan.Text = file.FileName;
                    btnImport_Data_Moadeyan.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        private void btnBack_Moadeyan_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        private void frmImport_Update_Kala_KeyDown(object sender, KeyEventArgs e)
        {
            // Tab indexes follow the order of Tabs.Add in the designer, not the tabItem numbers: 0
            // goods import, 1 purchase price, 2 sale price, 3 tax ID, 4 party import.
            if (tabControl1.SelectedTabIndex == 0)
            {
                // KeyPreview is on, so this runs before the focused control sees the key.
                // ModifierKeys is read live, and the enabled check keeps Ctrl+S from importing
                // before a file is chosen. The handler is called with null sender and args.
                if (ModifierKeys == Keys.Control && e.KeyCode == Keys.S && btnImport_Data.Enabled == true) btnImport_Data_Click(null, null);
            }
            else if (tabControl1.SelectedTabIndex == 1)
            {
                if (ModifierKeys == Keys.Control && e.KeyCode == Keys.S && btnImport_Data_Kharid.Enabled == true) btnImport_Data_Kharid_Click(null, null);
            }
            else if (tabControl1.SelectedTabIndex == 2)
            {
                if (ModifierKeys == Keys.Control && e.KeyCode == Keys.S && btnImport_Data_Forosh.Enabled == true) btnImport_Data_Forosh_Click(null, null);
            }
            else if (tabControl1.SelectedTabIndex == 3)
            {
                if (ModifierKeys == Keys.Control && e.KeyCode == Keys.S && btnImport_Data_Moadeyan.Enabled == true) btnImport_Data_Moadeyan_Click(null, null);
            }
            else if (tabControl1.SelectedTabIndex == 4)
            {
                if (ModifierKeys == Keys.Control && e.KeyCode == Keys.S && btnImport_Data_TarafHesab.Enabled == true) btnImport_Data_TarafHesab_Click(null, null);
            }

            // Checked after the tab branches and for every tab, so Esc closes the form from
            // anywhere.
            if (e.KeyCode == Keys.Escape) this.Close();

        }
        private void frmImport_Update_Kala_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Frees the tables built during the form's life; the combo and grid bound to them are
            // being torn down with the form.
            dtVahedKala.Dispose();
            dtAnbar_Mortabet.Dispose();
            dtSearch.Dispose();
        }
        #region کاردکس تفصیلی

        private void Load_GroupTarafHesab()
        {
            try
            {
                // Loads id and name pairs of party groups; the combo shows Name_Group and yields
                // ID_tbl_Group_TF as its value.
                dtGroupTarafHesab = Group_class.select("select ID_tbl_Group_TF,Name_Group from tbl_Group_TF");
                cmbGroup_TarafHesab.DataSource = dtGroupTarafHesab;
                cmbGroup_TarafHesab.DisplayMember = "Name_Group";
                cmbGroup_TarafHesab.ValueMember = "ID_tbl_Group_TF";
                // Preselects the first group when any exist; with no groups the combo stays empty.
                if (dtGroupTarafHesab.Rows.Count > 0) cmbGroup_TarafHesab.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        private void btnAdd_Group_TarafHesab_Click(object sender, EventArgs e)
        {
            // The group editor is modal, so the reload after it reflects any group added there;
            // the reload also resets the selection to the first row.
            new frmGroup_TarafHesab().ShowDialog();
            Load_GroupTarafHesab();
        }
        private void btnSelect_Excell_TarafHesab_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog file = new OpenFileDialog();
                file.Title = "انتخاب فایل اکسل";
                file.Multiselect = false;
                file.Filter = "Excel File|*.xlsx;*.xls";
                if (file.ShowDialog() == DialogResult.OK)
                {
                    // Same gate for the party tab: the path is stored and its import button is
                    // enabled.
                    txtFileName_TarafHesab.Text = file.FileName;
                    btnImport_Data_TarafHesab.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void btnBack_TarafHesab_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion

    }
}
