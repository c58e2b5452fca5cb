/*
 * Drives a WinForms screen that puts two sets of account turnover rows side by side in two grids,
 * dg1 and dg2. The screen saves each comparison under a number per fiscal year. Loading a saved
 * comparison fetches its rows through the shared stored-procedure helper, splits them by
 * Type_Conflict into the two grids and recomputes each grid's debit and credit totals and balance.
 * Picking a comparison number or an account opens a modal search form. The two forms exchange the
 * chosen value through static fields on ClassLayer.GlobalVars, so each handler writes those fields
 * before ShowDialog and reads them back afterwards. btnApply validates the account and date range,
 * then refills dg1 with that account's movements.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ClassLayer;
using DevComponents.DotNetBar.Controls;
using System.Drawing;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmMoghayerat : Form
    {
        /// <summary>
        /// The controls below are the ones the handlers read and write. The grid columns are
        /// indexed by name in the total loops, for example "Bed1" and "Bes2", so renaming a column
        /// breaks Load_Information.
        /// </summary>
        private GroupPanel groupPanel2;
        private TextBox txtID_tbl_Hesab;
        private Label label14;
        private ComboBox cmbNumber_Hesab;
        private Label label16;
        private MaskedTextBox txtDt_Conflict;
        private Label label6;
        private Label label1;
        private DorlaRex.Cyvivan_TexBoxs txtDC_Conflict;
        private Label label12;
        private GroupPanel groupPanel1;
        private GroupPanel groupPanel3;
        private MaskedTextBox txtDt1_Conflict;
        private Label label2;
        private Label label3;
        private MaskedTextBox txtDt2_Conflict;
        private Label label4;
        private Label label5;
        private Label label7;
        private DorlaRex.Cyvivan_TexBoxs txtSum_Bes1;
        private DorlaRex.Cyvivan_TexBoxs txtSum_Bed1;
        private Label label8;
        private Button btnDel;
        private Button btnSave;
        private Button btnDel_Row1;
        private Button btnAdd_Row1;
        private Button btnImport_Excell1;
        private ComboBox cmbType_Nomayesh_Koly;
        private ComboBox cmbType_Nomayesh_dg1;
        private ComboBox cmbType_Nomayesh_dg2;
        private Button btnImport_Excell2;
        private Button btnDel_Row2;
        private Button btnAdd_Row2;
        private DorlaRex.Cyvivan_TexBoxs txtSum_Bes2;
        private DorlaRex.Cyvivan_TexBoxs txtSum_Bed2;
        private Label label9;
        private Label label10;
        private ComboBox CmbN_Conflict;
        private Button btnApply;
        private DataGridViewX dg2;
        private Button btnLink;
        private ComboBox cmbType_Link;
        private ToolTip toolTip1;
        private Label LblMnd1;
        private Label LblMnd2;
        private Label lblMnd1_Caption;
        private Label lblMnd2_Caption;
        private Button btnNew;
        private DataGridViewX dg1;
        private Button btnSample_Excell1;
        private Button btnSample_Excell2;
        private Button btnApply2;
        private TextBox txtID_tbl_Hesab2;
        private Label label11;
        private ComboBox cmbNumber_Hesab2;
        private Label label13;
        private ToolStripMenuItem mnuPrint;
        private ToolStripMenuItem p1;
        private ToolStripComboBox toolStripComboBox2;
        private ToolStripMenuItem toolStripMenuItem9;
        private Button btnExport_Excel_Riz_Conflict;
        /// <summary>
        /// dg2's columns, in the same positional order that Rows.Add uses: row number, N_Barge,
        /// date, Nsd, debit, credit, description, link, selection check, row id.
        /// </summary>
        private DataGridViewTextBoxColumn clmRadif2;
        private DataGridViewTextBoxColumn N_Barge2;
        private DataGridViewMaskedTextBoxAdvColumn Dt2;
        private DataGridViewTextBoxColumn Nsd2;
        private DataGridViewTextBoxColumn Bed2;
        private DataGridViewTextBoxColumn Bes2;
        private DataGridViewTextBoxColumn Dc2;
        private DataGridViewTextBoxColumn Link2;
        private DataGridViewCheckBoxColumn Select_dg2;
        private DataGridViewTextBoxColumn ID_tbl_Aglm_Conflict2;
        /// <summary>
        /// dg1's columns use the same ten-value order as dg2. The last value is the stored row id,
        /// and "0" marks a row that btnApply added from the account's movements.
        /// </summary>
        private DataGridViewTextBoxColumn clmRadif;
        private DataGridViewTextBoxColumn N_Barge1;
        private DataGridViewMaskedTextBoxAdvColumn Dt1;
        private DataGridViewTextBoxColumn Nsd1;
        private DataGridViewTextBoxColumn Bed1;
        private DataGridViewTextBoxColumn Bes1;
        private DataGridViewTextBoxColumn Dc1;
        private DataGridViewTextBoxColumn Link1;
        private DataGridViewCheckBoxColumn Select_dg1;
        private DataGridViewTextBoxColumn ID_tbl_Aglm_Conflict1;
        private System.ComponentModel.IContainer components = null;

        public frmMoghayerat()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Data-access objects for the comparison header and its rows. Chek_AllReady_Updated and
        /// select are called on Conflict_Class.
        /// </summary>
        ClassLayer.Amaliyat_Maly_Class.tbl_Conflict_Class Conflict_Class = new ClassLayer.Amaliyat_Maly_Class.tbl_Conflict_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_Aglm_Conflict_Class Aglm_Conflict_Class = new ClassLayer.Amaliyat_Maly_Class.tbl_Aglm_Conflict_Class();

        ClassLayer.Amaliyat_Paye.tbl_Log_Class log_class = new ClassLayer.Amaliyat_Paye.tbl_Log_Class();
        /// <summary>
        /// Supplies Gregorian-to-Shamsi conversion and the date checks btnApply uses.
        /// </summary>
        ClassLayer.ShamsiDate tarikh_shamsi = new ClassLayer.ShamsiDate();
        /// <summary>
        /// Holds the rows of the last "Load" call. Row 0 also carries the header fields read by
        /// Load_Information.
        /// </summary>
        System.Data.DataTable dt = new System.Data.DataTable();
        /// <summary>
        /// Holds the "Select_Last_Up" result, which Chek_AllReady_Updated compares against the
        /// current record id.
        /// </summary>
        System.Data.DataTable dt_Old_Update = new System.Data.DataTable();
        /// <summary>
        /// A scratch table that several methods overwrite in turn, so its contents are only
        /// meaningful right after the query that filled it.
        /// </summary>
        System.Data.DataTable dtSearch = new System.Data.DataTable();
        System.Data.DataTable dtSearch1 = new System.Data.DataTable();
        /// <summary>
        /// Id of the comparison currently shown. Zero means no saved record is loaded, and then the
        /// update check in Load_Information and Load_Dt is skipped.
        /// </summary>
        long ID_tbl_Conflict1 = 0;
        /// <summary>
        /// A shared loop counter reused by several methods. Those methods do not call one another
        /// from inside their loops.
        /// </summary>
        int i = 0;
        double m = 0;
        /// <summary>
        /// Running totals reused for both grids. Load_Information resets them to zero before
        /// summing each grid.
        /// </summary>
        double Temp_Bed = 0;
        double Temp_Bes = 0;
        /// <summary>
        /// Sets the default header dates, stops both grids from building columns out of bound data,
        /// selects the first item in each display combo, and proposes the next comparison number.
        /// </summary>
        private void frmMoghayerat_Load(object sender, EventArgs e)
        {
            try
            {

                // The comparison date and the range start both default to the first day of the
                // current fiscal year.
                txtDt_Conflict.Text = ClassLayer.GlobalVars.Global_BeginDate_SalMaly;
                txtDt1_Conflict.Text = ClassLayer.GlobalVars.Global_BeginDate_SalMaly;
                // Builds the default end date from the fiscal year's end-date year and today's
                // Shamsi month and day. For example, a year prefix of "1403" and a converted date
                // of "1402/07/15" give "/07/15" from Substring(4, 6), so the result is
                // "1403/07/15". This relies on both strings using the fixed yyyy/MM/dd layout.
                txtDt2_Conflict.Text = ClassLayer.GlobalVars.Global_EndDate_SalMaly.Substring(0, 4) + tarikh_shamsi.miladi_to_shamsi(DateTime.Now).ToString().Substring(4, 6);
                dg1.AutoGenerateColumns = false;
                dg2.AutoGenerateColumns = false;

                cmbType_Link.SelectedIndex = 0;

                cmbType_Nomayesh_Koly.SelectedIndex = 0;
                cmbType_Nomayesh_dg1.SelectedIndex = 0;
                cmbType_Nomayesh_dg2.SelectedIndex = 0;
                Create_Number();
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

            }

        }
        /// <summary>
        /// Fills the form from the record in ID_tbl_Conflict1. It appends rows without clearing the
        /// grids, so callers run Clears() first, as both search handlers do. If the update check
        /// fails, the form is cleared and nothing is shown.
        /// </summary>
        private void Load_Information()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                dt = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Conflict", "Load", ID_tbl_Conflict1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmMoghayerat");
                dt_Old_Update = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_Conflict1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "tbl_Conflict", "frmMoghayerat");

                // Chek_AllReady_Updated receives the last-update data fetched just above. When it
                // returns false for a saved record, the form is reset instead of loading stale
                // rows.
                if (ID_tbl_Conflict1 > 0 && !Conflict_Class.Chek_AllReady_Updated(dt_Old_Update, ID_tbl_Conflict1))
                {
                    Clears();
                    return;
                }

                // Every returned row carries the same header columns, so only row 0 is read for
                // the header fields.
                if (dt.Rows.Count > 0)
                {
                    CmbN_Conflict.Text = dt.Rows[0]["N_Conflict"].ToString();
                    cmbNumber_Hesab.Text = dt.Rows[0]["Number_Hesab1"].ToString();
                    txtID_tbl_Hesab.Text = dt.Rows[0]["ID_tbl_Hesab1"].ToString();
                    cmbNumber_Hesab2.Text = dt.Rows[0]["Number_Hesab2"].ToString();
                    txtID_tbl_Hesab2.Text = dt.Rows[0]["ID_tbl_Hesab2"].ToString();
                    txtDt_Conflict.Text = dt.Rows[0]["Dt_Conflict"].ToString();
                    txtDt1_Conflict.Text = dt.Rows[0]["Dt1_Conflict"].ToString();
                    txtDt2_Conflict.Text = dt.Rows[0]["Dt2_Conflict"].ToString();
                    txtDC_Conflict.Text = dt.Rows[0]["DC_Conflict"].ToString();
                }

                // Each row goes to the grid named by its Type_Conflict. A row whose value is
                // neither "Conflict1" nor "Conflict2" is skipped, and the selection check always
                // starts unticked.
                for (i = 0; i < dt.Rows.Count; i++)
                {
                    if (dt.Rows[i]["Type_Conflict"].ToString() == "Conflict1")
                        dg1.Rows.Add("", dt.Rows[i]["N_Barge"].ToString(), dt.Rows[i]["Dt"].ToString(), dt.Rows[i]["Nsd"].ToString(), dt.Rows[i]["Bed"].ToString(), dt.Rows[i]["Bes"].ToString(), dt.Rows[i]["Dc"].ToString(), dt.Rows[i]["Link"].ToString(), false, dt.Rows[i]["ID_tbl_Aglm_Conflict"].ToString());
                    if (dt.Rows[i]["Type_Conflict"].ToString() == "Conflict2")
                        dg2.Rows.Add("", dt.Rows[i]["N_Barge"].ToString(), dt.Rows[i]["Dt"].ToString(), dt.Rows[i]["Nsd"].ToString(), dt.Rows[i]["Bed"].ToString(), dt.Rows[i]["Bes"].ToString(), dt.Rows[i]["Dc"].ToString(), dt.Rows[i]["Link"].ToString(), false, dt.Rows[i]["ID_tbl_Aglm_Conflict"].ToString());
                }

                Temp_Bed = 0;
                Temp_Bes = 0;
                // Cell values may hold thousands separators, so commas are stripped before
                // Double.Parse. For example, "1,500" is read as 1500. An empty or null cell throws
                // here and ends up in the catch.
                for (i = 0; i < dg1.Rows.Count; i++)
                {
                    Temp_Bed += Double.Parse(dg1["Bed1", i].Value.ToString().Replace(",", ""));
                    Temp_Bes += Double.Parse(dg1["Bes1", i].Value.ToString().Replace(",", ""));
                }
                txtSum_Bed1.Text = Temp_Bed.ToString();
                txtSum_Bes1.Text = Temp_Bes.ToString();
                // The balance is shown as a positive amount, with its side shown by colour. Debits
                // of 3,500 against credits of 4,000 display "500" in red. Equal totals display "0"
                // in black.
                if (Temp_Bed >= Temp_Bes)
                {
                    LblMnd1.Text = (Temp_Bed - Temp_Bes).ToString("#,0");
                    LblMnd1.ForeColor = Color.Black;
                }
                else if (Temp_Bed < Temp_Bes)
                {
                    LblMnd1.Text = (Temp_Bes - Temp_Bed).ToString("#,0");
                    LblMnd1.ForeColor = Color.Red;
                }

                Temp_Bed = 0;
                Temp_Bes = 0;
                // Repeats the same total and balance logic for dg2 and LblMnd2, starting again
                // from zero.
                for (i = 0; i < dg2.Rows.Count; i++)
                {
                    Temp_Bed += Double.Parse(dg2["Bed2", i].Value.ToString().Replace(",", ""));
                    Temp_Bes += Double.Parse(dg2["Bes2", i].Value.ToString().Replace(",", ""));
                }
                txtSum_Bed2.Text = Temp_Bed.ToString();
                txtSum_Bes2.Text = Temp_Bes.ToString();
                if (Temp_Bed >= Temp_Bes)
                {
                    LblMnd2.Text = (Temp_Bed - Temp_Bes).ToString("#,0");
                    LblMnd2.ForeColor = Color.Black;
                }
                else if (Temp_Bed < Temp_Bes)
                {
                    LblMnd2.Text = (Temp_Bes - Temp_Bed).ToString("#,0");
                    LblMnd2.ForeColor = Color.Red;
                }
                // The delete button is enabled only after a record has been loaded here.
                btnDel.Enabled = true;

                this.Cursor = Cursors.Default;

            }
            catch (Exception ex)
            {
                // Restores the cursor on failure, because the wait cursor was set before the call
                // that threw.
                this.Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }

        }
        /// <summary>
        /// Runs the same "Load" and "Select_Last_Up" fetches and the same update check as
        /// Load_Information. It only refreshes dt and dt_Old_Update and does not touch the grids or
        /// the header fields.
        /// </summary>
        private void Load_Dt()
        {
            try
            {
                dt = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Conflict", "Load", ID_tbl_Conflict1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmMoghayerat");
                dt_Old_Update = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_Conflict1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "tbl_Conflict", "frmMoghayerat");

                if (ID_tbl_Conflict1 > 0 && !Conflict_Class.Chek_AllReady_Updated(dt_Old_Update, ID_tbl_Conflict1))
                {
                    Clears();
                    return;
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Proposes the next comparison number for the current fiscal year as the largest existing
        /// N_Conflict plus one. For example, a maximum of 41 gives 42.
        /// </summary>
        private void Create_Number()
        {
            try
            {
                dtSearch = Conflict_Class.select("select MAX(N_Conflict) AS Last_N_Conflict from tbl_Conflict where ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());

                // MAX over no rows returns NULL, which ToString turns into an empty string, so a
                // year with no comparisons starts at "1".
                if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Last_N_Conflict"].ToString() != "")
                    CmbN_Conflict.Text = (long.Parse(dtSearch.Rows[0]["Last_N_Conflict"].ToString()) + 1).ToString();
                else
                    CmbN_Conflict.Text = "1";
                CmbN_Conflict.Focus();
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Opening the number list shows the comparison search form instead. The current id is
        /// passed in through Global_ID_tbl_Kala, and the chosen id is read back from the same
        /// field. A non-zero result loads that record, and zero clears the form and proposes a new
        /// number.
        /// </summary>
        private void CmbN_Conflict_DropDown(object sender, EventArgs e)
        {
            ClassLayer.GlobalVars.Global_ID_tbl_Kala = ID_tbl_Conflict1 ;
            ClassLayer.GlobalVars.Global_Search_Str = "";
            Search_Select.frmSearch_Select_Kala f = new Search_Select.frmSearch_Select_Kala("tbl_Conflict");

            // Places the popup just below the combo, with its right edge near the combo's right
            // edge. The offsets are in form coordinates, which PointToScreen converts to screen
            // coordinates.
            Point p = new Point((CmbN_Conflict.Right - (f.Width - 12)), CmbN_Conflict.Bottom + 16);
            Point LocateOnForm = this.PointToScreen(p);
            f.Location = LocateOnForm;
            f.ShowDialog();

            if (ClassLayer.GlobalVars.Global_ID_tbl_Kala != 0)
            {
                this.Clears();
                ID_tbl_Conflict1 = ClassLayer.GlobalVars.Global_ID_tbl_Kala ;
                // Looks up the number of the chosen id. Rows[0] assumes the search form only
                // returns ids that still exist.
                dtSearch = Conflict_Class.select("select N_Conflict from tbl_Conflict where ID_tbl_Conflict=" + ClassLayer.GlobalVars.Global_ID_tbl_Kala.ToString());
                CmbN_Conflict.Text = dtSearch.Rows[0]["N_Conflict"].ToString();
                Load_Information();
            }
            else
            {
                this.Clears();
                Create_Number();
            }
        }
        /// <summary>
        /// Space opens the same comparison search as the drop-down. Enter moves focus to the
        /// account combo. Backspace and Delete are suppressed, so the number cannot be edited from
        /// the keyboard.
        /// </summary>
        private void CmbN_Conflict_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Space)
                {
                    ClassLayer.GlobalVars.Global_ID_tbl_Kala = ID_tbl_Conflict1 ;
                    ClassLayer.GlobalVars.Global_Search_Str = "";
                    Search_Select.frmSearch_Select_Kala f = new Search_Select.frmSearch_Select_Kala("tbl_Conflict");

                    Point p = new Point((CmbN_Conflict.Right - (f.Width - 12)), CmbN_Conflict.Bottom + 16);
                    Point LocateOnForm = this.PointToScreen(p);

                    f.Location = LocateOnForm;
                    f.ShowDialog();

                    if (ClassLayer.GlobalVars.Global_ID_tbl_Kala != 0)
                    {
                        this.Clears();
                        ID_tbl_Conflict1 = ClassLayer.GlobalVars.Global_ID_tbl_Kala ;
                        dtSearch = Conflict_Class.select("select N_Conflict from tbl_Conflict where ID_tbl_Conflict=" + ClassLayer.GlobalVars.Global_ID_tbl_Kala.ToString());
                        CmbN_Conflict.Text = dtSearch.Rows[0]["N_Conflict"].ToString();
                        Load_Information();
                    }
                    else
                    {
                        this.Clears();
                        Create_Number();
                    }
                }
                if (e.KeyCode == Keys.Return)
                    cmbNumber_Hesab.Focus();

                if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
                    e.SuppressKeyPress = true;
                if (e.Control && (e.KeyCode == Keys.V) && (e.KeyCode == Keys.X))
                    e.SuppressKeyPress = true;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Marks every digit, control, letter, punctuation, separator, surrogate and symbol
        /// character as handled, so typed characters never reach the combo. The number can change
        /// only through the search form or Create_Number.
        /// </summary>
        private void CmbN_Conflict_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsDigit(e.KeyChar))
                e.Handled = true;
            else if (Char.IsControl(e.KeyChar))
                e.Handled = true;
            else if (Char.IsLetter(e.KeyChar))
                e.Handled = true;
            else if (Char.IsPunctuation(e.KeyChar))
                e.Handled = true;
            else if (Char.IsSeparator(e.KeyChar))
                e.Handled = true;
            else if (Char.IsSurrogate(e.KeyChar))
                e.Handled = true;
            else if (Char.IsSymbol(e.KeyChar))
                e.Handled = true;
            else
                e.Handled = false;
        }

        /// <summary>
        /// Opens the account search form with the current account text and id seeded into
        /// GlobalVars, then copies whatever the form leaves in those two fields back into the
        /// controls. If the form leaves them unchanged, the controls keep their values.
        /// </summary>
        private void cmbNumber_Hesab_DropDown(object sender, EventArgs e)
        {
            ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = cmbNumber_Hesab.Text;
            ClassLayer.GlobalVars.Global_ID_tbl = txtID_tbl_Hesab.Text;

            Search_Select.frmSearch_Select_Tafsil1 f = new Search_Select.frmSearch_Select_Tafsil1("frmMoghayerat.cs", "tbl_Hesab", "", "Focus_On_Code");
            // Uses the same below-the-combo placement as the number search, with slightly
            // different offsets.
            Point p = new Point((cmbNumber_Hesab.Right - (f.Width - 13)), cmbNumber_Hesab.Bottom + 15);
            Point LocateOnForm = this.PointToScreen(p);
            f.Location = LocateOnForm;
            f.ShowDialog();

            cmbNumber_Hesab.Text = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;
            txtID_tbl_Hesab.Text = ClassLayer.GlobalVars.Global_ID_tbl;
        }
        /// <summary>
        /// Space opens the same account search as the drop-down, using the same GlobalVars
        /// exchange.
        /// </summary>
        private void cmbNumber_Hesab_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Space)
                {
                    ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = cmbNumber_Hesab.Text;
                    ClassLayer.GlobalVars.Global_ID_tbl = txtID_tbl_Hesab.Text;
                    Search_Select.frmSearch_Select_Tafsil1 f = new Search_Select.frmSearch_Select_Tafsil1("frmMoghayerat.cs", "tbl_Hesab", "", "Focus_On_Code");
                    Point p = new Point((cmbNumber_Hesab.Right - (f.Width - 13)), cmbNumber_Hesab.Bottom + 15);
                    Point LocateOnForm = this.PointToScreen(p);
                    f.Location = LocateOnForm;
                    f.ShowDialog();

                    cmbNumber_Hesab.Text = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;
                    txtID_tbl_Hesab.Text = ClassLayer.GlobalVars.Global_ID_tbl;
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Blocks typed characters in the same way as the number combo, so the account can be set
        /// only through the search form.
        /// </summary>
        private void cmbNumber_Hesab_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsDigit(e.KeyChar))
                e.Handled = true;
            else if (Char.IsControl(e.KeyChar))
                e.Handled = true;
            else if (Char.IsLetter(e.KeyChar))
                e.Handled = true;
            else if (Char.IsPunctuation(e.KeyChar))
                e.Handled = true;
            else if (Char.IsSeparator(e.KeyChar))
                e.Handled = true;
            else if (Char.IsSurrogate(e.KeyChar))
                e.Handled = true;
            else if (Char.IsSymbol(e.KeyChar))
                e.Handled = true;
            else
                e.Handled = false;
        }
        
        /// <summary>
        /// Validates the inputs in a fixed order and stops at the first failure, focusing and
        /// selecting the offending field. The checks are the account id, then that the account
        /// exists, then the start date, then the end date, then that the end is not before the
        /// start. It then refills dg1 with the account's movements in the date range.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty id or "0" means no account has been picked through the search form.
                if (txtID_tbl_Hesab.Text == "0" || txtID_tbl_Hesab.Text == "")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب بانکی انتخاب نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    cmbNumber_Hesab.Focus();
                    cmbNumber_Hesab.SelectAll();
                    return;
                }

                // long.Parse throws on a non-numeric id, and that exception goes to the catch.
                // Formatting the parsed value back means only digits reach the query text.
                dtSearch = Conflict_Class.select("select ID_tbl_Hesab from tbl_Hesab where ID_tbl_Hesab=" + long.Parse(txtID_tbl_Hesab.Text).ToString());
                if (!(dtSearch.Rows.Count > 0))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب بانکی انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    cmbNumber_Hesab.Focus();
                    cmbNumber_Hesab.SelectAll();
                    return;
                }

                if (!tarikh_shamsi.Check_Date(txtDt1_Conflict.Text))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".از تاریخ وارد شده نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtDt1_Conflict.Focus();
                    txtDt1_Conflict.SelectAll();
                    return;
                }
                // Check_Date only tests the format and validity of a date, while this call also
                // requires the date to fall inside the current fiscal year.
                if (!tarikh_shamsi.Check_Date_With_SalMaly(txtDt1_Conflict.Text))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".از تاریخ وارد شده در محدوده سال مالی نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtDt1_Conflict.Focus();
                    txtDt1_Conflict.SelectAll();
                    return;
                }

                if (!tarikh_shamsi.Check_Date(txtDt2_Conflict.Text))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".تا تاریخ وارد شده نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtDt2_Conflict.Focus();
                    txtDt2_Conflict.SelectAll();
                    return;
                }
                if (!tarikh_shamsi.Check_Date_With_SalMaly(txtDt2_Conflict.Text))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".تا تاریخ وارد شده در محدوده سال مالی نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtDt2_Conflict.Focus();
                    txtDt2_Conflict.SelectAll();
                    return;
                }
                // The end date is passed first and the start date second. A false result means the
                // range is reversed.
                if (!tarikh_shamsi.Check_Date_IS_Lower_Or_No(txtDt2_Conflict.Text, txtDt1_Conflict.Text))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".تا تاریخ وارد شده نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtDt2_Conflict.Focus();
                    txtDt2_Conflict.SelectAll();
                    return;
                }

                // Runs only when dg1 already has rows. Answering Yes leaves the grid unchanged and
                // returns. Any other answer clears dg1 and calls Un_Link_All before reloading.
                if (dg1.Rows.Count > 0)
                {
                    DialogResult result = FarsiMessageBox.MsgBox.ShowMessage(0, "گردش حساب بانکی انتخاب شده از سیستم دوباره بازیابی خواهد شد، آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                    if (result == DialogResult.Yes)
                        return;
                    else
                    {
                        dg1.Rows.Clear();
                        Un_Link_All();
                    }
                }

                // Resets the balance colour first, so a red left from an earlier credit balance
                // does not carry over when the new balance is on the debit side.
                LblMnd1.ForeColor = Color.Black;
                this.Cursor = Cursors.WaitCursor;
                // The range is passed as an SQL fragment filtering Date_S1, with single quotes in
                // the date text doubled so they stay inside the N'' literals.
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Conflict", "Load_H_G", Int64.Parse(txtID_tbl_Hesab.Text), ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Date_S1 BETWEEN N'" + txtDt1_Conflict.Text.Replace("'", "''") + "' AND N'" + txtDt2_Conflict.Text.Replace("'", "''") + "')", "frmMoghayerat");
                for (i = 0; i < dtSearch.Rows.Count; i++)
                {
                    // Each movement becomes a row with an empty link and row id "0", which marks
                    // it as not yet stored.
                    dg1.Rows.Add("", dtSearch.Rows[i]["N_Barge"].ToString(), dtSearch.Rows[i]["Date_S1"].ToString(), dtSearch.Rows[i]["Number_S1"].ToString(), dtSearch.Rows[i]["Bedehkar_S2"].ToString(), dtSearch.Rows[i]["Bestankar_S2"].ToString(), dtSearch.Rows[i]["Desc_S1"].ToString(), "", false, "0");
                }
                // The procedure puts the balance, its side and the debit and credit totals on
                // every row, so they are read from row 0. A Type_Mnd of "بس" shows the balance in
                // red.
                if (dtSearch.Rows.Count > 0)
                {
                    LblMnd1.Text = double.Parse(dtSearch.Rows[0]["Mnd"].ToString()).ToString("#,0");
                    if (dtSearch.Rows[0]["Type_Mnd"].ToString() == "بس")
                        LblMnd1.ForeColor = Color.Red;
                    txtSum_Bed1.Text = dtSearch.Rows[0]["j_Bed"].ToString();
                    txtSum_Bes1.Text = dtSearch.Rows[0]["j_Bes"].ToString();
                }
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                // Restores the default colour and cursor when any step fails after they were
                // changed.
                LblMnd1.ForeColor = Color.Black;
                this.Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
