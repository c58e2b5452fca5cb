/*
 * Maintains four lookup tables on one tabbed form, each tab with its own grid, search box, editor
 * fields and save and cancel buttons; the tbl_Mhl_Khdmt tab is the one handled here. The
 * constructor's string chooses the starting tab, and every tab switch reloads that tab's grid and
 * focuses its name box. For tbl_Mhl_Khdmt, Load_dgMahaleKhedmat proposes the next code, rebinds
 * the grid, clears the editor and sets ID_tbl_Mhl_Khdmt1 to 0. Saving validates with
 * Check_Valid_Values1, then inserts when ID_tbl_Mhl_Khdmt1 is 0 and updates otherwise, writes a
 * log entry and reloads. Caught exceptions are shown in a right-aligned Farsi message box rather
 * than rethrown.
 */
using System;
using System.Resources;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using System.Net.Http;

namespace EvlaLix.Hogog
{
    public partial class frmMahale_Sazeman : Form
    {
        private TabControl tabControl1;
        private TabPage tabPage9;
        private ComboBox cmbSearch_Vahedhaye_Sazemany;
        private DorlaRex.Cyvivan_TexBoxs txtSearch_Vahedhaye_Sazemany;
        private Button btnCancel_Vahedhaye_Sazemany;
        private Button btnSave_Vahedhaye_Sazemany;
        private DataGridViewX dgVahedhaye_Sazemany;
        private TabPage tabPage1;
        private DevComponents.DotNetBar.LabelX labelX3;
        private ComboBox cmbSearch_Mashagel_Sazemany;
        private DorlaRex.Cyvivan_TexBoxs txtSearch_Mashagel_Sazemany;
        private Button btnCancel_Mashagel_Sazemany;
        private Button btnSave_Mashagel_Sazemany;
        private DataGridViewX dgMashagel_Sazemany;
        private TabPage tabPage2;
        private DataGridViewX dgReshte_Tahsily;
        private DataGridViewImageColumn dataGridViewImageColumn4;
        private Label label7;
        private Label label6;
        private Label label13;
        private ComboBox cmbType_Rste_Drayi_VSzman;
        private DorlaRex.Cyvivan_TexBoxs txtCod_VSzman;
        private DorlaRex.Cyvivan_TexBoxs txtNam_VSzman;
        private Label label14;
        private Label label15;
        private Label label16;
        private Label label9;
        private DorlaRex.Cyvivan_TexBoxs txtCod_MshSzman;
        private DorlaRex.Cyvivan_TexBoxs txtNam_MshSzman;
        private Label label10;
        private Label label11;
        private Label label12;
        private Label label1;
        private DorlaRex.Cyvivan_TexBoxs txtCod_Rsht;
        private DorlaRex.Cyvivan_TexBoxs txtNam_Rsht;
        private Label label2;
        private Label label3;
        private Label label4;
        private DevComponents.DotNetBar.LabelX labelX2;
        private ComboBox cmbSearch_Reshte_Tahsily;
        private DorlaRex.Cyvivan_TexBoxs txtSearch_Reshte_Tahsily;
        private Button btnCancel_Reshte_Tahsily;
        private Button btnSave_Reshte_Tahsily;
        private DataGridViewImageColumn dataGridViewImageColumn1;
        private DataGridViewImageColumn dataGridViewImageColumn2;
        private DataGridViewImageColumn dataGridViewImageColumn3;
        private TabPage tab4;
        private Label label5;
        private DorlaRex.Cyvivan_TexBoxs txtCod_Mhl_Khdmt;
        private DorlaRex.Cyvivan_TexBoxs txtNam_Mhl_Khdmt;
        private Label label8;
        private Label label17;
        private Label label18;
        private DevComponents.DotNetBar.LabelX labelX4;
        private ComboBox cmbSearch_MahaleKhedmat;
        private DorlaRex.Cyvivan_TexBoxs txtSearch_MahaleKhedmat;
        private DataGridViewX dgMahaleKhedmat;
        private Button btnCancel_MahaleKhedmat;
        private Button btnSave_MahaleKhedmat;
        private Label label33;
        private DorlaRex.Cyvivan_TexBoxs txtTel_Mhl_Khdmt;
        private Label label30;
        private DorlaRex.Cyvivan_TexBoxs txtCodeP_Mhl_Khdmt;
        private DorlaRex.Cyvivan_TexBoxs txtNuP_Mhl_Khdmt;
        private Label label26;
        private Label label27;
        private DorlaRex.Cyvivan_TexBoxs txtAddres_Mhl_Khdmt;
        private DorlaRex.Cyvivan_TexBoxs txtNamK_Mhl_Khdmt;
        private Label label23;
        private Label label24;
        private DorlaRex.Cyvivan_TexBoxs txtRdifP_Mhl_Khdmt;
        private DorlaRex.Cyvivan_TexBoxs txtNu_Mhl_Khdm;
        private Label label20;
        private Label label21;
        private ComboBox cmbSt_Mhl_Khdmt;
        private DataGridViewTextBoxColumn clmRadif1;
        private DataGridViewTextBoxColumn Cod_Mhl_Khdmt;
        private DataGridViewTextBoxColumn Nam_Mhl_Khdmt;
        private DataGridViewImageColumn clmDel1;
        private DataGridViewTextBoxColumn ID_tbl_Mhl_Khdmt;
        private DataGridViewTextBoxColumn clmRadif3;
        private DataGridViewTextBoxColumn Cod_MshSzman;
        private DataGridViewTextBoxColumn Nam_MshSzman;
        private DataGridViewImageColumn clmDel3;
        private DataGridViewTextBoxColumn ID_tbl_MshSzman;
        private DataGridViewTextBoxColumn clmRadif4;
        private DataGridViewTextBoxColumn Cod_Rsht;
        private DataGridViewTextBoxColumn Nam_Rsht;
        private DataGridViewImageColumn clmDel4;
        private DataGridViewTextBoxColumn ID_tbl_Rsht;
        private DevComponents.DotNetBar.LabelX labelX1;
        private Button btnHesab;
        private DataGridViewTextBoxColumn clmRadif2;
        private DataGridViewTextBoxColumn Cod_VSzman;
        private DataGridViewTextBoxColumn Nam_VSzman;
        private DataGridViewTextBoxColumn Type_Rste_Drayi_VSzman1;
        private DataGridViewImageColumn clmDel2;
        private DataGridViewTextBoxColumn ID_tbl_VSzman;
        private ComboBox cmbTyp_K;
        private Label label19;
        private ComboBox cmbTyp_Hog_K;
        private Label label22;
        private DorlaRex.Cyvivan_TexBoxs txtNam_Sherkat_Mhl_Khdmt;
        private Label label25;
        private DorlaRex.Cyvivan_TexBoxs txtCode_Eg_Mel;
        private Label lblCode_Egtesadi_Melli;

        /// <summary>
        /// Key sent by the caller to pick the opening tab; Load maps "MahaleKhedmat",
        /// "Vahedhaye_Sazemany", "Mashagel_Sazemany" and "Reshte_Tahsily" to tabs 0 to 3, and any
        /// other value leaves the tab the designer selected.
        /// </summary>
        private string ThisPage_CallFrom = "";
        /// <summary>
        /// Data-layer objects live as long as the form; Mhl_Khdmt_Class acts as a parameter holder
        /// whose properties are filled before each Insert or Update and keep their values between
        /// saves.
        /// </summary>
        ClassLayer.Hogog.tbl_Mhl_Khdmt_Class Mhl_Khdmt_Class = new ClassLayer.Hogog.tbl_Mhl_Khdmt_Class();
        ClassLayer.Hogog.tbl_VSzman_Class VSzman_Class = new ClassLayer.Hogog.tbl_VSzman_Class();
        ClassLayer.Hogog.tbl_MshSzman_Class MshSzman_Class = new ClassLayer.Hogog.tbl_MshSzman_Class();
        ClassLayer.Hogog.tbl_Rsht_Class Rsht_Class = new ClassLayer.Hogog.tbl_Rsht_Class();
        ClassLayer.Amaliyat_Paye.tbl_Log_Class log_class = new ClassLayer.Amaliyat_Paye.tbl_Log_Class();
        ClassLayer.ShamsiDate Tarikh_Shamsi = new ClassLayer.ShamsiDate();
        /// <summary>
        /// Scratch table that each lookup query overwrites, so its contents are only meaningful
        /// right after the select that filled it.
        /// </summary>
        DataTable dtSearch = new DataTable();
        DataTable dtSearch1 = new DataTable();
        /// <summary>
        /// Holds the rows bound to dgMahaleKhedmat; it is replaced, not refilled, on each reload.
        /// </summary>
        DataTable dtMahaleKhedmat = new DataTable();
        DataTable dtVahedhaye_Sazemany = new DataTable();
        DataTable dt_Old_Update = new DataTable();
        DataTable dtMashagel_Sazemany = new DataTable();
        DataTable dtReshte_Tahsily = new DataTable();

        /// <summary>
        /// Editor mode for the tbl_Mhl_Khdmt tab: 0 means the next save inserts a new row, any
        /// other value makes the save update the row that is current in the grid.
        /// </summary>
        int ID_tbl_Mhl_Khdmt1 = 0;
        int ID_tbl_VSzman1 = 0;
        int ID_tbl_MshSzman1 = 0;
        int ID_tbl_Rsht1 = 0;
        private IContainer components = null;
        /// <summary>
        /// The call-from key is stored before InitializeComponent, and Load reads it later when the
        /// form is shown.
        /// </summary>
        public frmMahale_Sazeman(string ThisPage_CallFrom1)
        {
            ThisPage_CallFrom = ThisPage_CallFrom1;
            InitializeComponent();
        }

        /// <summary>
        /// Puts every search combo on its first entry, fixes the grid columns, sets up the
        /// tbl_Mhl_Khdmt type fields, then opens the requested tab and loads it.
        /// </summary>
        private void frmMahale_Sazeman_Load(object sender, EventArgs e)
        {
            try
            {
                cmbSearch_MahaleKhedmat.SelectedIndex = 0;

                cmbSearch_Vahedhaye_Sazemany.SelectedIndex = 0;

                cmbSearch_Mashagel_Sazemany.SelectedIndex = 0;

                cmbSearch_Reshte_Tahsily.SelectedIndex = 0;

                // With automatic columns turned off, binding a DataTable adds no extra column for
                // each table column; only the designer's columns are shown.
                dgMahaleKhedmat.AutoGenerateColumns = false;

                dgVahedhaye_Sazemany.AutoGenerateColumns = false;

                dgMashagel_Sazemany.AutoGenerateColumns = false;

                dgReshte_Tahsily.AutoGenerateColumns = false;

                // Both combos need at least one item, otherwise setting index 0 throws and the
                // catch below reports it.
                cmbTyp_K.SelectedIndex = 0;
                cmbTyp_Hog_K.SelectedIndex = 0;
                // Called directly so the enabled state of the name fields and the code label match
                // index 0, whether or not the index change above raised the event.
                cmbTyp_K_SelectedIndexChanged(null, null);

                if (ThisPage_CallFrom == "MahaleKhedmat")
                    tabControl1.SelectedIndex = 0;
                else if (ThisPage_CallFrom == "Vahedhaye_Sazemany")
                    tabControl1.SelectedIndex = 1;
                else if (ThisPage_CallFrom == "Mashagel_Sazemany")
                    tabControl1.SelectedIndex = 2;
                else if (ThisPage_CallFrom == "Reshte_Tahsily")
                    tabControl1.SelectedIndex = 3;

                // Called explicitly because choosing the tab that is already selected, such as tab
                // 0, raises no SelectedIndexChanged, and that tab's grid would stay empty.
                tabControl1_SelectedIndexChanged(null, null);
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Each switch reloads the chosen tab from the database, which also discards any unsaved
        /// edits in that tab; an index above 3 loads nothing.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (tabControl1.SelectedIndex == 0)
                {
                    Load_dgMahaleKhedmat();
                    txtNam_Mhl_Khdmt.SelectAll();
                    txtNam_Mhl_Khdmt.Focus();
                }
                else if (tabControl1.SelectedIndex == 1)
                {
                    Load_dgVahedhaye_Sazemany();
                    txtNam_VSzman.SelectAll();
                    txtNam_VSzman.Focus();
                }
                else if (tabControl1.SelectedIndex == 2)
                {
                    Load_dgMashagel_Sazemany();
                    txtNam_MshSzman.SelectAll();
                    txtNam_MshSzman.Focus();
                }
                else if (tabControl1.SelectedIndex == 3)
                {
                    Load_dgReshte_Tahsily();
                    txtNam_Rsht.SelectAll();
                    txtNam_Rsht.Focus();
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Index 0 enables the individual name box and disables the company name box and
        /// cmbTyp_Hog_K; any other index does the reverse. The single txtCode_Eg_Mel box holds the
        /// code in both cases, and only its label wording changes between a national code and an
        /// economic code.
        /// </summary>
        private void cmbTyp_K_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbTyp_K.SelectedIndex == 0)
            {
                txtNamK_Mhl_Khdmt.Enabled = true;
                txtNam_Sherkat_Mhl_Khdmt.Enabled = false;
                cmbTyp_Hog_K.Enabled = false;
                lblCode_Egtesadi_Melli.Text = " کد ملی :";
            }
            else
            {
                txtNamK_Mhl_Khdmt.Enabled = false;
                txtNam_Sherkat_Mhl_Khdmt.Enabled = true;
                cmbTyp_Hog_K.Enabled = true;
                lblCode_Egtesadi_Melli.Text = " کد اقتصادی :";
            }
        }
        /// <summary>
        /// Resets the tbl_Mhl_Khdmt tab to insert mode: proposes a code, rebinds the grid and
        /// clears every editor field.
        /// </summary>
        private void Load_dgMahaleKhedmat()
        {
            // The max is NULL on an empty table, and its ToString gives "", which is the case that
            // falls back to 100. For example, a max of 105 proposes 106, and no rows proposes 100.
            dtSearch = Mhl_Khdmt_Class.select("select max(Cod_Mhl_Khdmt) as Last_Cod from tbl_Mhl_Khdmt");
            if (dtSearch.Rows.Count > 0)
                if (dtSearch.Rows[0]["Last_Cod"].ToString() == "")
                    txtCod_Mhl_Khdmt.Text = "100";
                else txtCod_Mhl_Khdmt.Text = (long.Parse(dtSearch.Rows[0]["Last_Cod"].ToString()) + 1).ToString();
            else
                txtCod_Mhl_Khdmt.Text = "100";

            // Newest rows come first because they are ordered by descending ID, and the row-number
            // column follows this order.
            dtMahaleKhedmat = Mhl_Khdmt_Class.select("select * from tbl_Mhl_Khdmt order by ID_tbl_Mhl_Khdmt desc");
            dgMahaleKhedmat.DataSource = dtMahaleKhedmat;
            // Setting the ID back to 0 makes the next save an insert, even if a row was being
            // edited.
            ID_tbl_Mhl_Khdmt1 = 0;
            txtNam_Mhl_Khdmt.Text = "";
            txtNam_Mhl_Khdmt.Focus();
            txtNu_Mhl_Khdm.Text = "";
            txtRdifP_Mhl_Khdmt.Text = "";
            txtNamK_Mhl_Khdmt.Text = "";
            txtCode_Eg_Mel.Text = "";
            txtCodeP_Mhl_Khdmt.Text = "";
            txtNuP_Mhl_Khdmt.Text = "";
            txtTel_Mhl_Khdmt.Text = "";
            txtAddres_Mhl_Khdmt.Text = "";
            // Needs at least one item in cmbSt_Mhl_Khdmt, otherwise this throws
            // ArgumentOutOfRangeException to the caller's catch.
            cmbSt_Mhl_Khdmt.SelectedIndex = 0;
            txtSearch_MahaleKhedmat.Text = "";
            dgMahaleKhedmat.Enabled = true;
            txtSearch_MahaleKhedmat.Enabled = true;
        }
        /// <summary>
        /// Returns true only when the code and name are filled in and, in edit mode, the row still
        /// exists and its new name is not used by another row. Insert-mode name duplicates are
        /// checked by the save handler instead.
        /// </summary>
        private bool Check_Valid_Values1()
        {
            try
            {
                if (txtCod_Mhl_Khdmt.Text.Trim() == "")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".کد محل خدمت وارد نشده است", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtCod_Mhl_Khdmt.Focus();
                    return false;
                }
                if (txtNam_Mhl_Khdmt.Text.Trim() == "")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".نام محل خدمت وارد نشده است", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtNam_Mhl_Khdmt.Focus();
                    return false;
                }

                // Edit mode uses the grid's current row, so that row must still be the one being
                // edited when Save is pressed.
                if (ID_tbl_Mhl_Khdmt1 != 0)
                {
                    // Looks the row up again by ID to catch a deletion made elsewhere since the
                    // grid was loaded.
                    dtSearch = Mhl_Khdmt_Class.select("select ID_tbl_Mhl_Khdmt from tbl_Mhl_Khdmt where ID_tbl_Mhl_Khdmt=" + dgMahaleKhedmat["ID_tbl_Mhl_Khdmt", dgMahaleKhedmat.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        // When the name is unchanged the duplicate check is skipped, since the row
                        // can only clash with itself.
                        if (dgMahaleKhedmat["Nam_Mhl_Khdmt", dgMahaleKhedmat.CurrentRow.Index].Value.ToString() != txtNam_Mhl_Khdmt.Text.Trim())
                        {
                            dtSearch = Mhl_Khdmt_Class.select("select * from tbl_Mhl_Khdmt where Nam_Mhl_Khdmt=N'" + txtNam_Mhl_Khdmt.Text.Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count > 0)
                            {
                                // Two or more rows already carrying the new name mean a duplicate,
                                // whichever row is being edited.
                                if (dtSearch.Rows.Count > 1)
                                {
                                    dtSearch.Dispose();
                                    FarsiMessageBox.MsgBox.ShowMessage(0, ".نام محل خدمت تکراری می باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                // Exactly one match is allowed only when it is the edited row
                                // itself. For example, renaming row 7 to a name held by row 12 is
                                // rejected, but a match on row 7 passes.
                                if (int.Parse(dtSearch.Rows[0]["ID_tbl_Mhl_Khdmt"].ToString()) != int.Parse(dgMahaleKhedmat["ID_tbl_Mhl_Khdmt", dgMahaleKhedmat.CurrentRow.Index].Value.ToString()))
                                {
                                    dtSearch.Dispose();
                                    FarsiMessageBox.MsgBox.ShowMessage(0, ".نام محل خدمت تکراری می باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                            }
                        }
                    }
                    else
                    {
                        // No row with that ID remains, so the edit is refused and a message says
                        // another form deleted it.
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".محل خدمت توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }
        /// <summary>
        /// Saves the tbl_Mhl_Khdmt editor after validation, inserting or updating according to
        /// ID_tbl_Mhl_Khdmt1, then logs the change and reloads the tab.
        /// </summary>
        private void btnSave_MahaleKhedmat_Click(object sender, EventArgs e)
        {
            try
            {
                if (Check_Valid_Values1() == false)
                    return;

                if (ID_tbl_Mhl_Khdmt1 == 0)
                {
                    // A new row may not reuse an existing name; the edit path in
                    // Check_Valid_Values1 applies the same rule.
                    dtSearch = Mhl_Khdmt_Class.select("select Cod_Mhl_Khdmt from tbl_Mhl_Khdmt where Nam_Mhl_Khdmt=N'" + txtNam_Mhl_Khdmt.Text.Trim().Replace("'", "''") + "'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".نام محل خدمت تکراری می باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        dtSearch.Dispose();
                        return;
                    }
                    // Moves the proposed code up until no row uses it, which covers codes taken
                    // after the form proposed its number. For example, if 106 was proposed but
                    // already exists, the text becomes 107 and is checked again. A non-numeric
                    // code makes long.Parse throw, and the outer catch reports it.
                    int FLAG = 1;
                    while (FLAG == 1)
                    {
                        dtSearch = Mhl_Khdmt_Class.select("select Cod_Mhl_Khdmt from tbl_Mhl_Khdmt where Cod_Mhl_Khdmt=" + long.Parse(txtCod_Mhl_Khdmt.Text.Trim()).ToString());
                        if (dtSearch.Rows.Count > 0)
                        {
                            FLAG = 1;

                            dtSearch = Mhl_Khdmt_Class.select("select max(Cod_Mhl_Khdmt) as Last_Cod from tbl_Mhl_Khdmt");
                            // An empty max, meaning an empty table, resets the code to 100;
                            // otherwise the current text is increased by one and not recomputed
                            // from the max.
                            if (dtSearch.Rows.Count > 0)
                                if (dtSearch.Rows[0]["Last_Cod"].ToString() == "")
                                    txtCod_Mhl_Khdmt.Text = "100";
                                else txtCod_Mhl_Khdmt.Text = (long.Parse(txtCod_Mhl_Khdmt.Text) + 1).ToString();
                            else
                                txtCod_Mhl_Khdmt.Text = "100";
                        }
                        else
                            FLAG = 0;
                    }


                    // Every text value is trimmed, and the combo choices are stored as their
                    // indexes, so the meaning of a stored number depends on the combo's item
                    // order.
                    Mhl_Khdmt_Class._Nam_Mhl_Khdmt = txtNam_Mhl_Khdmt.Text.Trim();
                    // The code was checked as a long but is stored through int.Parse, so a value
                    // beyond the int range throws OverflowException and nothing is inserted.
                    Mhl_Khdmt_Class._Cod_Mhl_Khdmt = int.Parse(txtCod_Mhl_Khdmt.Text.Trim());
                    Mhl_Khdmt_Class._Nu_Mhl_Khdmt = txtNu_Mhl_Khdm.Text.Trim();
                    Mhl_Khdmt_Class._Typ_K = cmbTyp_K.SelectedIndex;
                    Mhl_Khdmt_Class._Typ_Hog_K = cmbTyp_Hog_K.SelectedIndex;
                    Mhl_Khdmt_Class._RdifP_Mhl_Khdmt = txtRdifP_Mhl_Khdmt.Text.Trim();
                    Mhl_Khdmt_Class._NamK_Mhl_Khdmt = txtNamK_Mhl_Khdmt.Text.Trim();
                    Mhl_Khdmt_Class._Nam_Sherkat_Mhl_Khdmt = txtNam_Sherkat_Mhl_Khdmt.Text.Trim();
                    Mhl_Khdmt_Class._Code_Eg_Mel = txtCode_Eg_Mel.Text.Trim();
                    Mhl_Khdmt_Class._CodeP_Mhl_Khdmt = txtCodeP_Mhl_Khdmt.Text.Trim();
                    Mhl_Khdmt_Class._NuP_Mhl_Khdmt = txtNuP_Mhl_Khdmt.Text.Trim();
                    Mhl_Khdmt_Class._Tel_Mhl_Khdmt = txtTel_Mhl_Khdmt.Text.Trim();
                    Mhl_Khdmt_Class._Addres_Mhl_Khdmt = txtAddres_Mhl_Khdmt.Text.Trim();                    
                  
                    Mhl_Khdmt_Class._St_Mhl_Khdmt = cmbSt_Mhl_Khdmt.SelectedIndex;
                    Mhl_Khdmt_Class.Insert();

                    // The description is rebuilt from empty so that no text from an earlier log
                    // entry carries over; it records the name and the final code, which may differ
                    // from the code first proposed.
                    log_class._Log_Description = "";
                    log_class._Log_Description += "*تعریف محل خدمت*" + Environment.NewLine;
                    log_class._Log_Description += "نام محل خدمت : " + txtNam_Mhl_Khdmt.Text.Trim() + Environment.NewLine;
                    log_class._Log_Description += "کد : " + txtCod_Mhl_Khdmt.Text.Trim();
                    log_class._Form_Name = "فرم تعریف محل خدمت";
                    log_class.insert();

                    // The reload returns the editor to insert mode and proposes the code after the
                    // one just used.
                    Load_dgMahaleKhedmat();
                }
                else if (ID_tbl_Mhl_Khdmt1 != 0)
                {
                    // The row to update is taken from the grid's current row, not from
                    // ID_tbl_Mhl_Khdmt1, so the grid selection decides which record changes.
                    Mhl_Khdmt_Class._ID_tbl_Mhl_Khdmt = int.Parse(dgMahaleKhedmat["ID_tbl_Mhl_Khdmt", dgMahaleKhedmat.CurrentRow.Index].Value.ToString());
                    Mhl_Khdmt_Class._Nam_Mhl_Khdmt = txtNam_Mhl_Khdmt.Text.Trim();
                    Mhl_Khdmt_Class._Cod_Mhl_Khdmt = int.Parse(txtCod_Mhl_Khdmt.Text.Trim());
                    Mhl_Khdmt_Class._Nu_Mhl_Khdmt = txtNu_Mhl_Khdm.Text.Trim();
                    Mhl_Khdmt_Class._Typ_K = cmbTyp_K.SelectedIndex;
                    Mhl_Khdmt_Class._Typ_Hog_K = cmbTyp_Hog_K.SelectedIndex;
                    Mhl_Khdmt_Class._RdifP_Mhl_Khdmt = txtRdifP_Mhl_Khdmt.Text.Trim();
                    Mhl_Khdmt_Class._NamK_Mhl_Khdmt = txtNamK_Mhl_Khdmt.Text.Trim();
                    Mhl_Khdmt_Class._Nam_Sherkat_Mhl_Khdmt = txtNam_Sherkat_Mhl_Khdmt.Text.Trim();
                    Mhl_Khdmt_Class._Code_Eg_Mel = txtCode_Eg_Mel.Text.Trim();
                    Mhl_Khdmt_Class._CodeP_Mhl_Khdmt = txtCodeP_Mhl_Khdmt.Text.Trim();
                    Mhl_Khdmt_Class._NuP_Mhl_Khdmt = txtNuP_Mhl_Khdmt.Text.Trim();
                    Mhl_Khdmt_Class._Tel_Mhl_Khdmt = txtTel_Mhl_Khdmt.Text.Trim();
                    Mhl_Khdmt_Class._Addres_Mhl_Khdmt = txtAddres_Mhl_Khdmt.Text.Trim();
                    Mhl_Khdmt_Class._St_Mhl_Khdmt = cmbSt_Mhl_Khdmt.SelectedIndex;
                    // All editor fields are written, including the code, which in edit mode is not
                    // checked for clashes with other rows.
                    Mhl_Khdmt_Class.Update();

                    // The edit log records the name but not the code.
                    log_class._Log_Description = "";
                    log_class._Log_Description += "*ویرایش اطلاعات محل خدمت*" + Environment.NewLine;
                    log_class._Log_Description += "نام محل خدمت : " + txtNam_Mhl_Khdmt.Text.Trim() + Environment.NewLine;
                    log_class._Form_Name = "فرم تعریف محل خدمت";
                    log_class.insert();

                    Load_dgMahaleKhedmat();
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Drops any unsaved input by reloading, which also leaves edit mode and proposes a fresh
        /// code.
        /// </summary>
        private void btnCancel_MahaleKhedmat_Click(object sender, EventArgs e)
        {
            Load_dgMahaleKhedmat();
        }

        /// <summary>
        /// Runs each time a cell is formatted, so the first column always shows the row's current
        /// position, 1-based. For example, RowIndex 4 shows 5, and numbers follow the grid's
        /// display order.
        /// </summary>
        private void dgMahaleKhedmat_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Add row number
            dgMahaleKhedmat.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;
        }
    }
}
