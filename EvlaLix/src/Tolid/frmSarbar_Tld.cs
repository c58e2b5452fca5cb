/*
 * Manages production overhead records. On load, Clear_TextBoxes fetches the list through the
 * stored procedure Proc_tbl_Sarbar_Tld, binds it to the grid, resets every input to its default
 * and disables buttons the user lacks permission for. Load_Information and Load_DT read the single
 * record whose key is in ID_tbl_Sarbar_Tld1, so that field must be set before calling them. Both
 * rebuild the shared attachment table GlobalVars.dtPeyvast_Factors from stored files. Choosing a
 * formula, by Space or by opening the combo, goes through a search dialog that exchanges the
 * chosen id via GlobalVars.Global_ID_tbl_Kala, then fills the product fields from the database.
 */
using ClassLayer;
using FarsiMessageBox;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


namespace EvlaLix.Tolid
{
    public partial class frmSarbar_Tld : Form
    {
        #region کنترل ها
        private Button btnPeyvast;
        private Button btnCopy;
        private Label label14;
        /// <summary>
        /// Shows the formula number from the selected formula row; it is cleared whenever the
        /// search returns id 0.
        /// </summary>
        private DorlaRex.Cyvivan_TexBoxs txtNumber_Formol_Tld;
        private PictureBox pictureDel;
        /// <summary>
        /// Holds the product id of the chosen formula as text; Clear_TextBoxes sets it to "0"
        /// rather than empty.
        /// </summary>
        private DorlaRex.Cyvivan_TexBoxs txtID_tbl_Kala_Product;
        private ComboBox cmbName_Kala;
        private Label label13;
        private Label label11;
        private Label label10;
        private Label label9;
        private Label label8;
        private Button btnBack;
        private DevComponents.DotNetBar.Controls.DataGridViewX dg;
        private ComboBox cmbSearch;
        private DorlaRex.Cyvivan_TexBoxs txtSearch;
        private Label label5;
        private Label label29;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private RadioButton rdoPassive;
        private RadioButton rdoActive;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel11;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DorlaRex.Cyvivan_TexBoxs txtTedad_Formol_Tld;
        private Label label6;
        private Label label7;
        private Label label1;
        private DorlaRex.Cyvivan_TexBoxs txtCode_Kala;
        private ToolTip toolTip1;
        private MaskedTextBox txtDt_Sarbar_Tld;
        private Label label28;
        private Button btnExport_Excel;
        private Button btnSave;
        private Button btnCancel;
        private DataGridViewImageColumn dataGridViewImageColumn1;
        private DataGridViewImageColumn dataGridViewImageColumn2;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        private Label label3;
        private Label label4;
        private DorlaRex.Cyvivan_TexBoxs txtRate1;
        private Label label12;
        private DorlaRex.Cyvivan_TexBoxs txtRate4;
        private Label label19;
        private DorlaRex.Cyvivan_TexBoxs txtRate3;
        private Label label16;
        private DorlaRex.Cyvivan_TexBoxs txtRate2;
        private Label label15;
        private DorlaRex.Cyvivan_TexBoxs txtMblg_Dastmozd_Tld;
        private Label label23;
        private DataGridViewTextBoxColumn clmRadif;
        private DataGridViewTextBoxColumn ID_tbl_Sarbar_Tld;
        private DataGridViewTextBoxColumn Dt_Formol_Tld;
        private DataGridViewTextBoxColumn Number_Formol_Tld;
        private DataGridViewTextBoxColumn Name_Formol_Tld;
        private DataGridViewTextBoxColumn Code_Kala;
        private DataGridViewTextBoxColumn Name_Kala;
        private DataGridViewTextBoxColumn Name_Anbar;
        private DataGridViewImageColumn clmDel;
        private DataGridViewTextBoxColumn ID_tbl_Formol_Tld;
        private ComboBox cmbFormol_Tld;
        /// <summary>
        /// Holds the selected formula id as text. Both lookup handlers run long.Parse on it before
        /// opening the search dialog, so it must always contain a number; Clear_TextBoxes resets it
        /// to "0".
        /// </summary>
        private DorlaRex.Cyvivan_TexBoxs txtID_tbl_Formol_Tld;
        /// <summary>
        /// Single-row grid for the overhead account; its six columns receive values by position in
        /// Load_Information, and Clear_TextBoxes leaves one empty row in it.
        /// </summary>
        private DevComponents.DotNetBar.Controls.DataGridViewX dgHesab_Sarbar;
        private DataGridViewTextBoxColumn Cd_Moen_Sarbar;
        private DataGridViewTextBoxColumn Nam_Moen_Sarbar;
        private DataGridViewTextBoxColumn Cd_Tafsl_Sarbar;
        private DataGridViewTextBoxColumn Nam_Tafsl_Sarbar;
        private DataGridViewTextBoxColumn Name_tbl_Hesab_Sarbar;
        private DataGridViewTextBoxColumn ID_tbl_Hesab_Sarbar;
        #endregion

        #region متغیر های سراسری
        /// <summary>
        /// Gives the formula lookups raw SQL access through its select method.
        /// </summary>
        ClassLayer.Tolid.tbl_Sarbar_Tld_Class Sarbar_Tolid_class = new ClassLayer.Tolid.tbl_Sarbar_Tld_Class();
        ClassLayer.Factor.tbl_Files_F_Class files_F_class = new ClassLayer.Factor.tbl_Files_F_Class();
        ClassLayer.Amaliyat_Paye.tbl_Log_Class log_class = new ClassLayer.Amaliyat_Paye.tbl_Log_Class();
        ClassLayer.ShamsiDate tarikh_shamsi = new ClassLayer.ShamsiDate();
        /// <summary>
        /// List of overhead records bound to dg; its row count decides whether Excel export starts
        /// enabled.
        /// </summary>
        DataTable dtList_Sarbar_Tolid = new DataTable();
        /// <summary>
        /// The one record being viewed, read by key in Load_Information and Load_DT; zero rows
        /// means the key was not found.
        /// </summary>
        DataTable dtOld_Sarbar_Tolid = new DataTable();
        /// <summary>
        /// Result of the Select_Last_Up query for the current record, refreshed with every record
        /// load.
        /// </summary>
        DataTable dt_Old_Update = new DataTable();
        /// <summary>
        /// Scratch table reused for the formula lookup and for the attachment query, so its
        /// contents last only until the next of those calls.
        /// </summary>
        DataTable dtSearch = new DataTable();

        /// <summary>
        /// Key of the current overhead record; 0 means none is selected. Clear_TextBoxes uses the
        /// current value in its list query and only afterwards sets it back to 0.
        /// </summary>
        int ID_tbl_Sarbar_Tld1 = 0;
        /// <summary>
        /// Clear_TextBoxes sets this back to "Not_Saved" on every reset.
        /// </summary>
        string Save_Final_Factor = "Not_Saved";
        string Close_This_Page_Without_Update = "Close_With_Update";
        private IContainer components = null;
        #endregion
        public frmSarbar_Tld()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs once when the form opens, leaving it in its empty new-record state; any exception
        /// is shown in a right-aligned message box instead of being thrown.
        /// </summary>
        private void frmSarbar_Tld_Load(object sender, EventArgs e)
        {
            try
            {
                // Needs at least one item in cmbSearch; an empty list throws here and the catch
                // below reports it.
                cmbSearch.SelectedIndex = 0;
                // Turned off so the bound DataTable adds no columns of its own and only the grid's
                // declared columns show.
                dg.AutoGenerateColumns = false;

                Clear_TextBoxes();
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        
        #region توابع لود اطلاعات 
        /// <summary>
        /// Copies every stored field of record ID_tbl_Sarbar_Tld1 into the form, then reloads that
        /// record's attachments into the shared table. If the record is missing, a message is shown
        /// and the form and attachment table are left untouched.
        /// </summary>
        private void Load_Information()
        {
            try
            {
                // The key is passed both as a procedure argument and inside the where text, so the
                // result holds at most the rows for that one record; only row 0 is read below.
                dtOld_Sarbar_Tolid = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Sarbar_Tld", "Select", ID_tbl_Sarbar_Tld1, GlobalVars.Global_ID_tbl_SalMaly,
                    " where tbl_Sarbar_Tld.ID_tbl_Sarbar_Tld=" + ID_tbl_Sarbar_Tld1.ToString(), "frmSarbar");
                dt_Old_Update = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_Sarbar_Tld1,
                    GlobalVars.Global_ID_tbl_SalMaly,
                    "tbl_Sarbar_Tld", "frmSarbar_Tolid");

                //اگر در دیتا بیس رکوردی وجود نداشته باشد
                if (dtOld_Sarbar_Tolid.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".سربار تولید انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }

                cmbFormol_Tld.Text = dtOld_Sarbar_Tolid.Rows[0]["Name_Formol_Tld"].ToString();
                txtNumber_Formol_Tld.Text = dtOld_Sarbar_Tolid.Rows[0]["Number_Formol_Tld"].ToString();
                txtID_tbl_Formol_Tld.Text = dtOld_Sarbar_Tolid.Rows[0]["ID_tbl_Formol_Tld"].ToString();
                cmbName_Kala.Text = dtOld_Sarbar_Tolid.Rows[0]["Name_Kala"].ToString();
                txtCode_Kala.Text = dtOld_Sarbar_Tolid.Rows[0]["Code_Kala"].ToString();
                txtID_tbl_Kala_Product.Text = dtOld_Sarbar_Tolid.Rows[0]["ID_tbl_Kala_Product"].ToString();
                txtTedad_Formol_Tld.Text = dtOld_Sarbar_Tolid.Rows[0]["Tedad_Formol_Tld"].ToString();
                txtDt_Sarbar_Tld.Text = dtOld_Sarbar_Tolid.Rows[0]["Dt_Sarbar_Tld"].ToString();
                txtMblg_Dastmozd_Tld.Text = dtOld_Sarbar_Tolid.Rows[0]["Mblg_Dastmozd_Tld"].ToString();
                txtRate1.Text = dtOld_Sarbar_Tolid.Rows[0]["Rate1"].ToString();
                txtRate2.Text = dtOld_Sarbar_Tolid.Rows[0]["Rate2"].ToString();
                txtRate3.Text = dtOld_Sarbar_Tolid.Rows[0]["Rate3"].ToString();
                txtRate4.Text = dtOld_Sarbar_Tolid.Rows[0]["Rate4"].ToString();

                // St_Sarbar_Tld comes back as text and is turned into a bool, e.g. "True" selects
                // rdoActive. An empty or other string makes Convert.ToBoolean throw, and the catch
                // shows that message.
                if (Convert.ToBoolean(dtOld_Sarbar_Tolid.Rows[0]["St_Sarbar_Tld"].ToString()) == true)
                {
                    rdoActive.Checked = true;
                    rdoPassive.Checked = false;
                }
                else
                {
                    rdoActive.Checked = false;
                    rdoPassive.Checked = true;
                }

                #region پر کردن دیتا گرید حساب سربار
                dgHesab_Sarbar.Rows.Clear();
                // Values are added by column position, so they must follow the grid's column
                // order: moen code and name, tafsl code and name, account name, then account id.
                dgHesab_Sarbar.Rows.Add(dtOld_Sarbar_Tolid.Rows[0]["Cd_Moen_Sarbar"].ToString(), dtOld_Sarbar_Tolid.Rows[0]["Nam_Moen_Sarbar"].ToString(),
                    dtOld_Sarbar_Tolid.Rows[0]["Cd_Tafsl_Sarbar"].ToString(), dtOld_Sarbar_Tolid.Rows[0]["Nam_Tafsl_Sarbar"].ToString(),
                    dtOld_Sarbar_Tolid.Rows[0]["Name_tbl_Hesab_Sarbar"].ToString(), dtOld_Sarbar_Tolid.Rows[0]["ID_tbl_Hesab_Sarbar"].ToString());
                #endregion

                #region لایدگیری پیوست های فاکتور
                // The shared table is replaced, not emptied, so any attachment rows left by an
                // earlier record are dropped before this record's files are added.
                GlobalVars.dtPeyvast_Factors = null;
                GlobalVars.dtPeyvast_Factors = new DataTable();
                // The six columns are later written by index 0 to 5 in the loop, so this
                // declaration order must not change.
                GlobalVars.dtPeyvast_Factors.Columns.Add("Desc_Files_F", typeof(string));
                GlobalVars.dtPeyvast_Factors.Columns.Add("Extention_Files_F", typeof(string));
                GlobalVars.dtPeyvast_Factors.Columns.Add("Byte_Files_F", typeof(byte[]));
                GlobalVars.dtPeyvast_Factors.Columns.Add("ID_tbl_Files_F", typeof(string));
                GlobalVars.dtPeyvast_Factors.Columns.Add("ExistFile", typeof(string));
                GlobalVars.dtPeyvast_Factors.Columns.Add("Path_Files_F", typeof(string));
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Sarbar_Tld", "Load_Files_Sarbar_Tld", ID_tbl_Sarbar_Tld1,
                    GlobalVars.Global_ID_tbl_SalMaly, "", "frmSarbar_Tolid");

                DataRow dr;
                // The table is new, so the row just added at step i is Rows[i]; two stored files
                // give rows 0 and 1 with ExistFile "Yes" and an empty path because their bytes are
                // already in memory.
                for (int i = 0; i < dtSearch.Rows.Count; i++)
                {
                    dr = GlobalVars.dtPeyvast_Factors.NewRow();
                    GlobalVars.dtPeyvast_Factors.Rows.Add(dr);
                    GlobalVars.dtPeyvast_Factors.Rows[i][0] = dtSearch.Rows[i]["Desc_Files_F"].ToString();
                    GlobalVars.dtPeyvast_Factors.Rows[i][1] = dtSearch.Rows[i]["Extention_Files_F"].ToString();
                    // A null Byte_Files_F would make this cast throw, and the catch would stop the
                    // loop partway with the earlier rows already added.
                    GlobalVars.dtPeyvast_Factors.Rows[i][2] = (byte[])(dtSearch.Rows[i]["Byte_Files_F"]);
                    GlobalVars.dtPeyvast_Factors.Rows[i][3] = dtSearch.Rows[i]["ID_tbl_Files_F"].ToString();
                    GlobalVars.dtPeyvast_Factors.Rows[i][4] = "Yes";
                    GlobalVars.dtPeyvast_Factors.Rows[i][5] = "";

                }
                #endregion
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Refreshes the record tables and rebuilds the shared attachment table for
        /// ID_tbl_Sarbar_Tld1, like Load_Information but without touching any form control, so
        /// values typed on screen stay as they are.
        /// </summary>
        private void Load_DT()
        {
            try
            {
                dtOld_Sarbar_Tolid = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Sarbar_Tld", "Select", ID_tbl_Sarbar_Tld1, GlobalVars.Global_ID_tbl_SalMaly,
                    " where tbl_Sarbar_Tld.ID_tbl_Sarbar_Tld=" + ID_tbl_Sarbar_Tld1.ToString(), "frmSarbar");
                dt_Old_Update = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_Sarbar_Tld1,
                    GlobalVars.Global_ID_tbl_SalMaly,
                    "tbl_Sarbar_Tld", "frmSarbar_Tolid");
                //اگر در دیتا بیس رکوردی وجود نداشته باشد
                if (dtOld_Sarbar_Tolid.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".سربار تولید انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                #region لایدگیری پیوست های فاکتور
                // The same rebuild as in Load_Information: a fresh six-column table whose column
                // order the indexed writes below rely on.
                GlobalVars.dtPeyvast_Factors = null;
                GlobalVars.dtPeyvast_Factors = new DataTable();
                GlobalVars.dtPeyvast_Factors.Columns.Add("Desc_Files_F", typeof(string));
                GlobalVars.dtPeyvast_Factors.Columns.Add("Extention_Files_F", typeof(string));
                GlobalVars.dtPeyvast_Factors.Columns.Add("Byte_Files_F", typeof(byte[]));
                GlobalVars.dtPeyvast_Factors.Columns.Add("ID_tbl_Files_F", typeof(string));
                GlobalVars.dtPeyvast_Factors.Columns.Add("ExistFile", typeof(string));
                GlobalVars.dtPeyvast_Factors.Columns.Add("Path_Files_F", typeof(string));
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Sarbar_Tld", "Load_Files_Sarbar_Tld", ID_tbl_Sarbar_Tld1,
                    GlobalVars.Global_ID_tbl_SalMaly, "", "frmSarbar_Tolid");

                DataRow dr;
                // Each stored file becomes one row marked "Yes" in ExistFile with an empty path,
                // filled by position because row i of the new table is the row added in pass i.
                for (int i = 0; i < dtSearch.Rows.Count; i++)
                {
                    dr = GlobalVars.dtPeyvast_Factors.NewRow();
                    GlobalVars.dtPeyvast_Factors.Rows.Add(dr);
                    GlobalVars.dtPeyvast_Factors.Rows[i][0] = dtSearch.Rows[i]["Desc_Files_F"].ToString();
                    GlobalVars.dtPeyvast_Factors.Rows[i][1] = dtSearch.Rows[i]["Extention_Files_F"].ToString();
                    GlobalVars.dtPeyvast_Factors.Rows[i][2] = (byte[])(dtSearch.Rows[i]["Byte_Files_F"]);
                    GlobalVars.dtPeyvast_Factors.Rows[i][3] = dtSearch.Rows[i]["ID_tbl_Files_F"].ToString();
                    GlobalVars.dtPeyvast_Factors.Rows[i][4] = "Yes";
                    GlobalVars.dtPeyvast_Factors.Rows[i][5] = "";

                }
                #endregion
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        #endregion لود اطلاعات
        #region textbox ها
        /// <summary>
        /// Only Space opens the formula search; the KeyPress handler below blocks typed characters,
        /// so the dialog is the normal way to change the formula from the keyboard.
        /// </summary>
        private void cmbFormol_Tld_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Space)
                {
                    GlobalVars.Global_Search_Str = "";
                    // Seeds the shared id with the current formula, then reads it back after the
                    // modal dialog closes; a value of 0 afterwards is treated as no selection.
                    GlobalVars.Global_ID_tbl_Kala = long.Parse(txtID_tbl_Formol_Tld.Text);


                    // Places the dialog 390 pixels left of the combo's left edge and just below
                    // it, converted from form client coordinates to screen coordinates.
                    Point point = new Point(this.cmbFormol_Tld.Left - 390, this.cmbFormol_Tld.Bottom);
                    Point location = this.PointToScreen(point);
                    Search_Select.frmSearch_Select_Kala frm = new Search_Select.frmSearch_Select_Kala("tbl_Formol_Tld");
                    frm.Location = location;
                    frm.ShowDialog();


                    this.txtID_tbl_Formol_Tld.Text = GlobalVars.Global_ID_tbl_Kala.ToString();
                    if (GlobalVars.Global_ID_tbl_Kala == 0)
                    {
                        txtNumber_Formol_Tld.Text = "";
                        cmbName_Kala.Text = "";
                        txtCode_Kala.Text = "";
                        txtID_tbl_Kala_Product.Text = "";
                        txtTedad_Formol_Tld.Text = "";
                    }
                    else
                    {
                        // Joins the formula to its product row to get both names and codes at
                        // once; if no row matches, Rows[0] throws and the catch shows the error.
                        dtSearch = Sarbar_Tolid_class.select(@"select Name_Formol_Tld,Number_Formol_Tld,Tedad_Formol_Tld,ID_tbl_Kala_Product,Name_Kala,Code_Kala 
                                                       from tbl_Formol_Tld 
                                                       inner join tbl_Kala on tbl_Formol_Tld.ID_tbl_Kala_Product=tbl_Kala.ID_tbl_Kala
                                                       where ID_tbl_Formol_Tld=" + GlobalVars.Global_ID_tbl_Kala.ToString());

                        cmbFormol_Tld.Text = dtSearch.Rows[0]["Name_Formol_Tld"].ToString();
                        txtNumber_Formol_Tld.Text = dtSearch.Rows[0]["Number_Formol_Tld"].ToString();
                        cmbName_Kala.Text = dtSearch.Rows[0]["Name_Kala"].ToString();
                        txtCode_Kala.Text = dtSearch.Rows[0]["Code_Kala"].ToString();
                        txtID_tbl_Kala_Product.Text = dtSearch.Rows[0]["ID_tbl_Kala_Product"].ToString();
                        txtTedad_Formol_Tld.Text = dtSearch.Rows[0]["Tedad_Formol_Tld"].ToString();

                    }
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Same search-and-fill path as the Space key, run whenever the combo's list opens. It has
        /// no try block, so a non-numeric id text or an empty query result throws out of the
        /// handler.
        /// </summary>
        private void cmbFormol_Tld_DropDown(object sender, EventArgs e)
        {
            #region شماره فرم
            GlobalVars.Global_Search_Str = "";
            GlobalVars.Global_ID_tbl_Kala = long.Parse(txtID_tbl_Formol_Tld.Text);


            Point point = new Point(this.cmbFormol_Tld.Left - 390, this.cmbFormol_Tld.Bottom);
            Point location = this.PointToScreen(point);
            Search_Select.frmSearch_Select_Kala frm = new Search_Select.frmSearch_Select_Kala("tbl_Formol_Tld");
            frm.Location = location;
            frm.ShowDialog();


            this.txtID_tbl_Formol_Tld.Text = GlobalVars.Global_ID_tbl_Kala.ToString();
            // A result of 0 clears the dependent product and quantity fields but leaves the
            // combo's own text as it was.
            if (GlobalVars.Global_ID_tbl_Kala == 0)
            {
                txtNumber_Formol_Tld.Text = "";
                cmbName_Kala.Text = "";
                txtCode_Kala.Text = "";
                txtID_tbl_Kala_Product.Text = "";
                txtTedad_Formol_Tld.Text = "";
            }
            else
            {
                dtSearch = Sarbar_Tolid_class.select(@"select Name_Formol_Tld,Number_Formol_Tld,Tedad_Formol_Tld,ID_tbl_Kala_Product,Name_Kala,Code_Kala 
                                                       from tbl_Formol_Tld 
                                                       inner join tbl_Kala on tbl_Formol_Tld.ID_tbl_Kala_Product=tbl_Kala.ID_tbl_Kala
                                                       where ID_tbl_Formol_Tld=" + GlobalVars.Global_ID_tbl_Kala.ToString());

                cmbFormol_Tld.Text = dtSearch.Rows[0]["Name_Formol_Tld"].ToString();
                txtNumber_Formol_Tld.Text = dtSearch.Rows[0]["Number_Formol_Tld"].ToString();
                cmbName_Kala.Text = dtSearch.Rows[0]["Name_Kala"].ToString();
                txtCode_Kala.Text = dtSearch.Rows[0]["Code_Kala"].ToString();
                txtID_tbl_Kala_Product.Text = dtSearch.Rows[0]["ID_tbl_Kala_Product"].ToString();
                txtTedad_Formol_Tld.Text = dtSearch.Rows[0]["Tedad_Formol_Tld"].ToString();

            }
            #endregion
        }
        /// <summary>
        /// Sets Handled for digits, letters, control keys such as Backspace and Enter, punctuation,
        /// separators, surrogates and symbols. Practically every typed key is swallowed, so the
        /// combo text comes only from the search dialog or from loaded data.
        /// </summary>
        private void cmbFormol_Tld_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsDigit(e.KeyChar))
                e.Handled = true;
            else if (char.IsControl(e.KeyChar))
                e.Handled = true;
            else if (char.IsLetter(e.KeyChar))
                e.Handled = true;
            else if (char.IsPunctuation(e.KeyChar))
                e.Handled = true;
            else if (char.IsSeparator(e.KeyChar))
                e.Handled = true;
            else if (char.IsSurrogate(e.KeyChar))
                e.Handled = true;
            else if (char.IsSymbol(e.KeyChar))
                e.Handled = true;
            else
                e.Handled = false;
        }
        /// <summary>
        /// Normalises the quantity to at most three decimals, e.g. "2.50000" becomes "2.5" and
        /// "1.23456" becomes "1.235". Parsing follows the current culture; text that is not a
        /// number makes double.Parse throw, and nothing here catches it.
        /// </summary>
        private void txtTedad_Formol_Tld_TextChanged(object sender, EventArgs e)
        {
            if (txtTedad_Formol_Tld.Text.Trim() != String.Empty)
            txtTedad_Formol_Tld.Text = double.Parse(txtTedad_Formol_Tld.Text).ToString("0.###");
        }

        #endregion textbox ها
        #region بازگردانی مقادیر اولیه 

        /// <summary>
        /// Resets the form to a new, empty record: it reloads and rebinds the list, sets today's
        /// Shamsi date, zeroes the ids, quantities, fee and rates, and re-enables inputs. It then
        /// applies user permissions, and the order matters because the permission check can only
        /// turn off buttons enabled earlier in this method.
        /// </summary>
        private void Clear_TextBoxes()
        {
            // Runs before ID_tbl_Sarbar_Tld1 is reset below, so the procedure receives whatever
            // key was current when the method was called.
            dtList_Sarbar_Tolid = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Sarbar_Tld", "Select", ID_tbl_Sarbar_Tld1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmSarbar");
            dg.DataSource = dtList_Sarbar_Tolid;

            // Export starts enabled only when the list has rows; the permission check further down
            // can still disable it.
            if (dtList_Sarbar_Tolid.Rows.Count > 0)
                btnExport_Excel.Enabled = true;
            else
                btnExport_Excel.Enabled = false;

            Save_Final_Factor = "Not_Saved";
            ID_tbl_Sarbar_Tld1 = 0;
            // The date box is filled from the system clock converted to Shamsi and then made
            // read-only a few lines below.
            txtDt_Sarbar_Tld.Text = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
            txtID_tbl_Formol_Tld.Text = "0";
            cmbFormol_Tld.Text = "";
            txtNumber_Formol_Tld.Text = "";
            dgHesab_Sarbar.Rows.Clear();
            // Leaves one blank row with six empty cells so the account grid always has a row to
            // edit.
            dgHesab_Sarbar.Rows.Add("", "", "", "", "", "");
            txtTedad_Formol_Tld.Text = "0";
            txtMblg_Dastmozd_Tld.Text = "0";
            txtRate1.Text = "0";
            txtRate2.Text = "0";
            txtRate3.Text = "0";
            txtRate4.Text = "0";

            cmbName_Kala.Text = "";
            txtCode_Kala.Text = "";
            txtID_tbl_Kala_Product.Text = "0";
            rdoActive.Checked = true;
            rdoPassive.Checked = false;
            dgHesab_Sarbar.Enabled = true;
            cmbFormol_Tld.Enabled = true;

            txtDt_Sarbar_Tld.ReadOnly = true;
            txtMblg_Dastmozd_Tld.ReadOnly = false;
            txtRate1.ReadOnly = false;
            txtRate2.ReadOnly = false;
            txtRate3.ReadOnly = false;
            txtRate4.ReadOnly = false;
            txtSearch.ReadOnly = false;

            rdoActive.Enabled = true;
            rdoPassive.Enabled = true;
            dg.Enabled = true;

            // Empties the shared attachment table only if one exists; when none was ever created
            // this step is skipped.
            if (GlobalVars.dtPeyvast_Factors != null)
            {
                GlobalVars.dtPeyvast_Factors.Dispose();
                GlobalVars.dtPeyvast_Factors.Clear();
            }

            // A null permission row for itmSarbar_Tld_Save_Edit is treated as no access, and Save
            // is turned off.
            DataRow dtrw = GlobalVars.userr_class.GetUserPermission("itmSarbar_Tld_Save_Edit");
            #region Userpermission

            if (dtrw == null)
            {
                btnSave.Enabled = false;

            }
            // The same permission key is looked up again and also controls the Excel export
            // button.
            dtrw = GlobalVars.userr_class.GetUserPermission("itmSarbar_Tld_Save_Edit");
            if (dtrw == null)
            {
                btnExport_Excel.Enabled = false;

            }


            #endregion

        }


        #endregion پاک کردن و قفل نمودن
    }



}
