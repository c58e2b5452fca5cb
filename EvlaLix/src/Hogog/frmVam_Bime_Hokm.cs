/*
 * Lets the user add and edit tbl_VM rows through text boxes and the dgVam grid on the first tab of
 * a four-tab form; the other tabs are filled by Load_dgBime, Load_dgMorakhasi and
 * Load_dgNobatKary. The constructor keeps the caller's key, Load turns that key into a tab choice,
 * and the tab handler reloads that tab's grid and focuses its name box. On the VM tab, save runs
 * Check_Valid_Values1, inserts or updates through VM_Class, writes a log entry, and then calls
 * Load_dgVam to refresh. ID_tbl_VM1 is the mode flag these methods share: zero means the next save
 * inserts, and any other value means it updates the grid's current row.
 */
using ClassLayer;
using ClassLayer.Amaliyat_Paye;
using FarsiMessageBox;
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;



namespace EvlaLix.Hogog
{
    public partial class frmVam_Bime_Hokm : Form
    {
        #region Controls
        /// <summary>
        /// Designer-held controls. The code below uses tabControl1 and the VM tab's text boxes,
        /// check box, search box and dgVam. It also uses the other tabs' combo boxes, grids and
        /// name boxes, but only while loading and switching tabs.
        /// </summary>
        private DorlaRex.Cyvivan_TexBoxs txtCod_Bime;
        private DorlaRex.Cyvivan_TexBoxs txtNam_Bime;
        private Label label11;
        private TabPage tabPage2;
        private Label label1;
        private DorlaRex.Cyvivan_TexBoxs txtCod_Morakhasi;
        private DorlaRex.Cyvivan_TexBoxs txtNam_Morakhasi;
        private Label label2;
        private Label label3;
        private Label label4;
        private DevComponents.DotNetBar.LabelX labelX2;
        private ComboBox cmbSearch_Morakhasi;
        private DorlaRex.Cyvivan_TexBoxs txtSearch_Morakhasi;
        private Button btnCancel_Morakhasi;
        private Button btnSave_Morakhasi;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgMorakhasi;
        private Label label10;
        private DataGridViewImageColumn dataGridViewImageColumn4;
        private Label label12;
        private TabControl tabControl1;
        private TabPage tabPage9;
        private Label label6;
        private DorlaRex.Cyvivan_TexBoxs txtCod_VM;
        private DorlaRex.Cyvivan_TexBoxs txtNam_VM;
        private Label label14;
        private Label label15;
        private Label label16;
        private DevComponents.DotNetBar.LabelX labelX1;
        private ComboBox cmbSearch_Vam;
        private DorlaRex.Cyvivan_TexBoxs txtSearch_Vam;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgVam;
        private Button btnCancel_Vam;
        private Button btnSave_Vam;
        private TabPage tabPage1;
        private DevComponents.DotNetBar.LabelX labelX3;
        private ComboBox cmbSearch_Bime;
        private DorlaRex.Cyvivan_TexBoxs txtSearch_Bime;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgBime;
        private Button btnCancel_Bime;
        private Button btnSave_Bime;
        private DataGridViewImageColumn dataGridViewImageColumn1;
        private DataGridViewImageColumn dataGridViewImageColumn2;
        private DataGridViewImageColumn dataGridViewImageColumn3;
        private CheckBox chkBime_VM;
        private DataGridViewTextBoxColumn clmRadif1;
        private DataGridViewTextBoxColumn Cod_VM;
        private DataGridViewTextBoxColumn Nam_VM;
        private DataGridViewImageColumn clmDel1;
        /// <summary>
        /// The indexers dgVam["ID_tbl_VM", ...] and dgVam["Nam_VM", ...] look columns up by their
        /// Name string. Columns with exactly those names must stay in dgVam, or the edit checks and
        /// the update path will throw.
        /// </summary>
        private DataGridViewTextBoxColumn ID_tbl_VM;
        private Label label20;
        private Label label8;
        private Label label13;
        private Label label7;
        private Label label5;
        private Label label18;
        private Label label21;
        private Label label23;
        private DorlaRex.Cyvivan_TexBoxs txtSagf_Bime;
        private Label label30;
        private Label label29;
        private DorlaRex.Cyvivan_TexBoxs txtDrsd_Sahm_Bimeshode;
        private DorlaRex.Cyvivan_TexBoxs txtNum_Bime_Shodegan;
        private Label label31;
        private Label label33;
        private Label label28;
        private DorlaRex.Cyvivan_TexBoxs txtDrsd_Mashagel;
        private Label label24;
        private DorlaRex.Cyvivan_TexBoxs txtDrsd_Bime_Bikary;
        private Label label27;
        private DorlaRex.Cyvivan_TexBoxs txtDrsd_Bime_Darman;
        private Label label34;
        private DorlaRex.Cyvivan_TexBoxs txtDrsd_Karfrma;
        private DataGridViewTextBoxColumn clmRadif2;
        private DataGridViewTextBoxColumn Cod_Bime;
        private DataGridViewTextBoxColumn Nam_Bime;
        private DataGridViewImageColumn clmDel2;
        private DataGridViewTextBoxColumn ID_tbl_Bime;
        private TabPage tabPage4;
        private Label label39;
        private Label label40;
        private DorlaRex.Cyvivan_TexBoxs txtCod_Nbt;
        private DorlaRex.Cyvivan_TexBoxs txtNam_Nbt;
        private Label label41;
        private Label label42;
        private Label label43;
        private DevComponents.DotNetBar.LabelX labelX5;
        private ComboBox cmbSearch_NobatKary;
        private DorlaRex.Cyvivan_TexBoxs txtSearch_NobatKary;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgNobatKary;
        private Button btnCancel_NobatKary;
        private Button btnSave_NobatKary;
        private Label label44;
        private DorlaRex.Cyvivan_TexBoxs txtDrsd_Nbt;
        private DataGridViewTextBoxColumn clmRadif5;
        private DataGridViewTextBoxColumn Cod_Nbt;
        private DataGridViewTextBoxColumn Nam_Nbt;
        private DataGridViewImageColumn clmDel5;
        private DataGridViewTextBoxColumn ID_tbl_Nbt;
        private DevComponents.DotNetBar.Controls.DataGridViewX dg1;
        private Label label26;
        private Label label17;
        private Label label19;
        private Label label22;
        private Label label25;
        private DevComponents.DotNetBar.Controls.DataGridViewX dg2;
        private DevComponents.DotNetBar.Controls.DataGridViewX dg3;
        private DevComponents.DotNetBar.Controls.DataGridViewX dg4;
        private DevComponents.DotNetBar.Controls.DataGridViewX dg5;
        private DataGridViewImageColumn dataGridViewImageColumn5;
        private DataGridViewTextBoxColumn Cd_Moen_Saz_Bime;
        private DataGridViewTextBoxColumn Nam_Moen_Saz_Bime;
        private DataGridViewTextBoxColumn Cd_Tafsl_Saz_Bime;
        private DataGridViewTextBoxColumn Nam_Tafsl_Saz_Bime;
        private DataGridViewTextBoxColumn Name_tbl_Hesab_Saz_Bime;
        private DataGridViewTextBoxColumn ID_tbl_Hesab_Saz_Bime;
        private DevComponents.DotNetBar.Controls.DataGridViewX dg6;
        private Label label9;
        private DataGridViewTextBoxColumn Cd_Moen_Mash_Bime;
        private DataGridViewTextBoxColumn Nam_Moen_Mash_Bime;
        private DataGridViewTextBoxColumn Cd_Tafsl_Mash_Bime;
        private DataGridViewTextBoxColumn Nam_Tafsl_Mash_Bime;
        private DataGridViewTextBoxColumn Name_tbl_Hesab_Mash_Bime;
        private DataGridViewTextBoxColumn ID_tbl_Hesab_Mash_Bime;
        private DataGridViewTextBoxColumn Cd_Moen_Dar_Bime;
        private DataGridViewTextBoxColumn Nam_Moen_Dar_Bime;
        private DataGridViewTextBoxColumn Cd_Tafsl_Dar_Bime;
        private DataGridViewTextBoxColumn Nam_Tafsl_Dar_Bime;
        private DataGridViewTextBoxColumn Name_tbl_Hesab_Dar_Bime;
        private DataGridViewTextBoxColumn ID_tbl_Hesab_Dar_Bime;
        private DataGridViewTextBoxColumn Cd_Moen_Mal_Bime;
        private DataGridViewTextBoxColumn Nam_Moen_Mal_Bime;
        private DataGridViewTextBoxColumn Cd_Tafsl_Mal_Bime;
        private DataGridViewTextBoxColumn Nam_Tafsl_Mal_Bime;
        private DataGridViewTextBoxColumn Name_tbl_Hesab_Mal_Bime;
        private DataGridViewTextBoxColumn ID_tbl_Hesab_Mal_Bime;
        private DataGridViewTextBoxColumn Cd_Moen_Bim_Bime;
        private DataGridViewTextBoxColumn Nam_Moen_Bim_Bime;
        private DataGridViewTextBoxColumn Cd_Tafsl_Bim_Bime;
        private DataGridViewTextBoxColumn Nam_Tafsl_Bim_Bime;
        private DataGridViewTextBoxColumn Name_tbl_Hesab_Bim_Bime;
        private DataGridViewTextBoxColumn ID_tbl_Hesab_Bim_Bime;
        private DataGridViewTextBoxColumn Cd_Moen_Saz_Bime_Karkon;
        private DataGridViewTextBoxColumn Nam_Moen_Saz_Bime_Karkon;
        private DataGridViewTextBoxColumn Cd_Tafsl_Saz_Bime_Karkon;
        private DataGridViewTextBoxColumn Nam_Tafsl_Saz_Bime_Karkon;
        private DataGridViewTextBoxColumn Name_tbl_Hesab_Saz_Bime_Karkon;
        private DataGridViewTextBoxColumn ID_tbl_Hesab_Saz_Bime_Karkon;
        private CheckBox chkLst_Malyat_Nbt;
        private CheckBox chkLst_Bime_Nbt;
        private CheckBox chkBime_Nbt;
        private CheckBox chkMalyat_Nbt;
        private RadioButton rdoMorkhs_Bed_Hog;
        private RadioButton rdoMorkhs_Ba_Hog;
        private Label label32;
        private ComboBox cmbType_Morkhs;
        private Label label35;
        private DataGridViewTextBoxColumn clmRadif3;
        private DataGridViewTextBoxColumn Cod_Morakhasi;
        private DataGridViewTextBoxColumn Nam_Morakhasi;
        private DataGridViewTextBoxColumn Morkhs_Ba_Hog1;
        private DataGridViewTextBoxColumn Type_Morakhasi1;
        private DataGridViewImageColumn clmDel3;
        private DataGridViewTextBoxColumn ID_tbl_Morakhasi;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Define
        /// <summary>
        /// Caller key that Load reads once to pick the opening tab. Only "Vam", "Bime", "Morakhasi"
        /// and "NobatKary" select a tab; any other value leaves the tab control on whatever tab it
        /// already shows.
        /// </summary>
        string ThisPage_CallFrom = "";
        ClassLayer.Hogog.tbl_VM_Class VM_Class = new ClassLayer.Hogog.tbl_VM_Class();
        ClassLayer.Hogog.tbl_Bime_Class Bime_Class = new ClassLayer.Hogog.tbl_Bime_Class();
        ClassLayer.Hogog.tbl_Morakhasi_Class Morakhasi_Class = new ClassLayer.Hogog.tbl_Morakhasi_Class();
        ClassLayer.Hogog.tbl_Nbt_Class Nbt_Class = new ClassLayer.Hogog.tbl_Nbt_Class();
        ClassLayer.Hogog.tbl_Aglm_NobatKar_Sabt_Karkard_Class NobatKar_Sabt_Karkard_Class = new ClassLayer.Hogog.tbl_Aglm_NobatKar_Sabt_Karkard_Class();
        ClassLayer.Hogog.tbl_Aglm_Morakhasi_Sabt_Karkard_Class Morakhasi_Sabt_Karkard = new ClassLayer.Hogog.tbl_Aglm_Morakhasi_Sabt_Karkard_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class s1_class = new ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class();
        ClassLayer.Amaliyat_Paye.tbl_Log_Class log_class = new ClassLayer.Amaliyat_Paye.tbl_Log_Class();
        ClassLayer.ShamsiDate Tarikh_Shamsi = new ClassLayer.ShamsiDate();
        /// <summary>
        /// Scratch table that is reassigned by almost every VM query: the next code, the existence
        /// check, the duplicate-name checks and the code-collision loop. Its contents only mean
        /// something right after the select that filled it.
        /// </summary>
        DataTable dtSearch = new DataTable();
        DataTable dtSearch1 = new DataTable();
        /// <summary>
        /// Bound to dgVam as its DataSource. Each Load_dgVam replaces it with a freshly selected
        /// table rather than refreshing it in place.
        /// </summary>
        DataTable dtVam = new DataTable();
        DataTable dtBime = new DataTable();
        DataTable dtMorakhasi = new DataTable();
        DataTable dtOld_Morakhasi = new DataTable();
        DataTable dtHokm = new DataTable();
        DataTable dtNobatKary = new DataTable();
        /// <summary>
        /// Zero puts the VM tab in insert mode. Load_dgVam resets it to zero after each reload, so
        /// a save made straight after a refresh inserts. A nonzero value sends save down the update
        /// path, which takes the record key from dgVam's current row rather than from this field.
        /// </summary>
        int ID_tbl_VM1 = 0;
        int ID_tbl_Bime1 = 0;
        int ID_tbl_Morakhasi1 = 0;
        int ID_tbl_Nbt1 = 0;

        #endregion

        #region Main

        /// <summary>
        /// The only argument is the key that decides which tab opens. It is stored here and acted
        /// on later, in Load.
        /// </summary>
        public frmVam_Bime_Hokm(string ThisPage_CallFrom1)
        {
            ThisPage_CallFrom = ThisPage_CallFrom1;
            InitializeComponent();
        }

        private void frmVam_Bime_Hokm_Load(object sender, EventArgs e)
        {
            try
            {
                // Each combo starts at its first entry. Setting SelectedIndex to 0 needs at least
                // one item in the list; otherwise it throws, the catch shows the message, and the
                // rest of Load is skipped, including the grid load.
                cmbSearch_Vam.SelectedIndex = 0;
                cmbSearch_Bime.SelectedIndex = 0;
                cmbSearch_Morakhasi.SelectedIndex = 0;
                cmbType_Morkhs.SelectedIndex = 0;
                cmbSearch_NobatKary.SelectedIndex = 0;

                // With auto-generation off, each grid shows only its designer columns, matched by
                // DataPropertyName. A "select *" result with extra columns therefore adds no
                // visible columns.
                dgVam.AutoGenerateColumns = false;
                dgBime.AutoGenerateColumns = false;
                dgMorakhasi.AutoGenerateColumns = false;
                dgNobatKary.AutoGenerateColumns = false;

                // Maps the caller key to a tab index. For example, "Bime" opens tab 1 and
                // "NobatKary" opens tab 3.
                if (ThisPage_CallFrom == "Vam")
                    tabControl1.SelectedIndex = 0;
                else if (ThisPage_CallFrom == "Bime")
                    tabControl1.SelectedIndex = 1;
                else if (ThisPage_CallFrom == "Morakhasi")
                    tabControl1.SelectedIndex = 2;
                else if (ThisPage_CallFrom == "NobatKary")
                    tabControl1.SelectedIndex = 3;

                // SelectedIndexChanged only fires when the index actually changes. If the chosen
                // tab is already selected, such as tab 0 for "Vam", nothing would load without
                // this explicit call. The handler never reads its arguments, so passing nulls is
                // harmless.
                this.tabControl1_SelectedIndexChanged(null, null);
            }
            catch (Exception ex)
            {
                // Any failure during load is reported in a right-aligned warning box, and the form
                // stays open.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        #endregion

        #region Vam
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Each of indexes 0 to 3 reloads its own grid before selecting and focusing that
                // tab's name box. Any other index does nothing.
                if (tabControl1.SelectedIndex == 0)
                {
                    Load_dgVam();

                    txtNam_VM.SelectAll();
                    txtNam_VM.Focus();
                }
                else if (tabControl1.SelectedIndex == 1)
                {
                    Load_dgBime();

                    txtNam_Bime.SelectAll();
                    txtNam_Bime.Focus();
                }
                else if (tabControl1.SelectedIndex == 2)
                {
                    Load_dgMorakhasi();

                    txtNam_Morakhasi.SelectAll();
                    txtNam_Morakhasi.Focus();
                }
                else if (tabControl1.SelectedIndex == 3)
                {
                    Load_dgNobatKary();

                    txtNam_Nbt.SelectAll();
                    txtNam_Nbt.Focus();
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void Load_dgVam()
        {
            #region Max Cod_VM
            // Proposes the next code as the current maximum plus one; for example, a maximum of
            // 104 gives 105. On an empty table, max returns NULL, which reads as an empty string,
            // so the code starts at "100".
            dtSearch = VM_Class.select("select max(Cod_VM) as Last_Cod from tbl_VM");
            if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Last_Cod"].ToString() != "")
                txtCod_VM.Text = (long.Parse(dtSearch.Rows[0]["Last_Cod"].ToString()) + 1).ToString();
            else
                txtCod_VM.Text = "100";
            #endregion

            #region Load dg
            // Newest rows come first because they are ordered by ID descending. Resetting
            // ID_tbl_VM1 afterwards returns the tab to insert mode, whatever row was being edited.
            dtVam = VM_Class.select("select * from tbl_VM order by ID_tbl_VM desc");
            dgVam.DataSource = dtVam;
            ID_tbl_VM1 = 0;
            #endregion

            // Clears the name and the search text and re-enables the grid and search box, so the
            // tab is ready for a new entry.
            txtNam_VM.Text = "";
            txtNam_VM.Focus();
            txtSearch_Vam.Text = "";
            dgVam.Enabled = true;
            txtSearch_Vam.Enabled = true;
        }

        private bool Check_Valid_Values1()
        {
            try
            {
                // Checks run in this order: empty code, empty name, and then, only in edit mode,
                // whether the row still exists and whether the new name clashes. For new records,
                // the duplicate-name check happens in btnSave_Vam_Click instead.
                if (txtCod_VM.Text.Trim() == "")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".کد وام وارد نشده است", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtCod_VM.Focus();
                    return false;
                }

                if (txtNam_VM.Text.Trim() == "")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".نام وام وارد نشده است", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtNam_VM.Focus();
                    return false;
                }

                if (ID_tbl_VM1 != 0)
                {
                    // Re-reads the record by the ID in the grid's current row. If another form has
                    // deleted it, the user gets an error and the update is refused.
                    dtSearch = VM_Class.select("select ID_tbl_VM from tbl_VM where ID_tbl_VM=" + dgVam["ID_tbl_VM", dgVam.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".وام توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    else
                    {
                        // The name-clash query only runs when the typed name differs from the
                        // grid's stored name, so saving an unchanged name skips it.
                        if (dgVam["Nam_VM", dgVam.CurrentRow.Index].Value.ToString() != txtNam_VM.Text.Trim())
                        {
                            dtSearch = VM_Class.select("select * from tbl_VM where Nam_VM=N'" + txtNam_VM.Text.Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count > 0)
                            {
                                // More than one row with this name counts as a duplicate,
                                // whichever rows they are.
                                if (dtSearch.Rows.Count > 1)
                                {
                                    dtSearch.Dispose();
                                    FarsiMessageBox.MsgBox.ShowMessage(0, ".نام وام تکراری می باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                else
                                {
                                    // Exactly one match is a clash only if it belongs to another
                                    // record. For example, while editing ID 7, a match on ID 9 is
                                    // rejected and a match on ID 7 is allowed.
                                    if (int.Parse(dtSearch.Rows[0]["ID_tbl_VM"].ToString()) != int.Parse(dgVam["ID_tbl_VM", dgVam.CurrentRow.Index].Value.ToString()))
                                    {
                                        dtSearch.Dispose();
                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".نام وام تکراری می باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        return false;
                                    }
                                }
                            }
                        }
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                // Returning false after an exception also stops the save, so a failed check never
                // leads to an insert or update.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }

        private void btnSave_Vam_Click(object sender, EventArgs e)
        {
            try
            {
                // Validation shows its own messages, so the handler just stops here.
                if (Check_Valid_Values1() == false) return;

                if (ID_tbl_VM1 == 0)
                {
                    #region Check Valid Nam_VM - Cod_VM
                    // Insert-only rule: any existing row with the same name blocks the insert.
                    dtSearch = VM_Class.select("select Cod_VM from tbl_VM where Nam_VM=N'" + txtNam_VM.Text.Trim().Replace("'", "''") + "'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".نام وام تکراری می باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        dtSearch.Dispose();
                        return;
                    }

                    // Loops until the proposed code is unused. For example, if "105" is already
                    // taken and the table has a maximum, the text becomes 106 and is checked
                    // again. The reset to "100" only happens when the max query returns no value.
                    int codeTaken = 1;
                    while (codeTaken == 1)
                    {
                        dtSearch = VM_Class.select("select Cod_VM from tbl_VM where Cod_VM=N'" + txtCod_VM.Text.Trim().Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0)
                        {
                            codeTaken = 1;
                            dtSearch = VM_Class.select("select max(Cod_VM) as Last_Cod from tbl_VM");
                            if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Last_Cod"].ToString() != "")
                                txtCod_VM.Text = (long.Parse(txtCod_VM.Text) + 1).ToString();
                            else
                                txtCod_VM.Text = "100";
                        }
                        else
                            codeTaken = 0;
                    }
                    #endregion

                    //tbl_VM
                    VM_Class._Nam_VM = txtNam_VM.Text.Trim();
                    // int.Parse throws for non-digits or for values outside the int range. The
                    // catch then shows the message, and nothing is inserted because Insert comes
                    // after this line.
                    VM_Class._Cod_VM = int.Parse(txtCod_VM.Text.Trim());
                    VM_Class._chkBime_VM = chkBime_VM.Checked;
                    VM_Class.Insert();

                    #region Log_Class *تعریف وام*
                    // log_class is a shared field and its description is built with +=, so it must
                    // be emptied first. Otherwise the previous entry's text would be carried into
                    // this one.
                    log_class._Log_Description = "";
                    log_class._Log_Description += "*تعریف وام*" + Environment.NewLine;
                    log_class._Log_Description += "نام وام : " + txtNam_VM.Text.Trim() + Environment.NewLine;
                    log_class._Log_Description += "کد : " + txtCod_VM.Text.Trim();
                    log_class._Form_Name = "فرم تعریف وام";
                    log_class.insert();
                    #endregion

                    // Reloading brings the new row into the grid, proposes the following code and
                    // clears the inputs for the next entry.
                    this.Load_dgVam();
                }
                else if (ID_tbl_VM1 != 0)
                {
                    // The key comes from dgVam's current row. If there is no current row, this
                    // line throws, the catch reports it, and the update does not run.
                    VM_Class._ID_tbl_VM = int.Parse(dgVam["ID_tbl_VM", dgVam.CurrentRow.Index].Value.ToString());
                    VM_Class._Nam_VM = txtNam_VM.Text.Trim();
                    VM_Class._Cod_VM = int.Parse(txtCod_VM.Text.Trim());
                    VM_Class._chkBime_VM = chkBime_VM.Checked;
                    VM_Class.Update();

                    #region Log_Class *ویرایش اطلاعات وام*
                    // The edit log records the name only, under its own header line, with the same
                    // form name as the insert log.
                    log_class._Log_Description = "";
                    log_class._Log_Description += "*ویرایش اطلاعات وام*" + Environment.NewLine;
                    log_class._Log_Description += "نام وام : " + txtNam_VM.Text.Trim() + Environment.NewLine;
                    log_class._Form_Name = "فرم تعریف وام";
                    log_class.insert();
                    #endregion

                    this.Load_dgVam();
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Discards any unsaved typing by reloading. This returns the tab to insert mode with a
        /// fresh proposed code.
        /// </summary>
        private void btnCancel_Vam_Click(object sender, EventArgs e)
        {
            Load_dgVam();
        }

        private void dgVam_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Shows the 1-based row number in the first column each time a cell is formatted,
            // so the numbering always follows display order. Row index 0 shows as 1.
            if (e.RowIndex >= 0 && e.ColumnIndex == 0)
                e.Value = e.RowIndex + 1;
        }


        #endregion

    }
}
