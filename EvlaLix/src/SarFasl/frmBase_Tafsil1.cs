/*
 * Shows the child accounts of one tbl_Sarfasl parent and lets the user add, rename and delete
 * them; children are the rows whose Code_Parent_Sarfasl equals the id passed to the constructor.
 * Load and every finished action call Check_Buttons_Enable, which reloads dtSarfasl and resets the
 * form to "new" mode, then Determin_Last_Code_Hesab, which proposes the next child code. A grid
 * click puts the form in "edit" mode or runs the delete checks. Save reads Action and DGIndex to
 * decide between insert and update. The edit path commits DataLayer.DataAccessLayer.objTrans, and
 * every Save ends by closing DataLayer.DataAccessLayer.con1.
 */
using DevComponents.DotNetBar;
using FarsiMessageBox;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace EvlaLix.SarFasl
{
    public partial class frmBase_Tafsil1 : Form
    {
        /// <summary>
        /// Main data-access object for tbl_Sarfasl. Insert, Update_Taransaction and Delete read the
        /// underscored fields set just before each call. Those fields stay set between calls, so
        /// every path assigns the ones it needs first.
        /// </summary>
        ClassLayer.Amaliyat_Paye.tbl_Sarfasl_Class sarfasl_class = new ClassLayer.Amaliyat_Paye.tbl_Sarfasl_Class();
        ClassLayer.Amaliyat_Paye.tbl_TarafHesab_Class Tarafhesab_class = new ClassLayer.Amaliyat_Paye.tbl_TarafHesab_Class();
        ClassLayer.Amaliyat_Paye.tbl_Sandog_Class sandog_class = new ClassLayer.Amaliyat_Paye.tbl_Sandog_Class();
        ClassLayer.Amaliyat_Paye.tbl_Hesab_Class hesab_class = new ClassLayer.Amaliyat_Paye.tbl_Hesab_Class();
        ClassLayer.Amaliyat_Paye.tbl_Tankhah_Class tankhah_class = new ClassLayer.Amaliyat_Paye.tbl_Tankhah_Class();
        /// <summary>
        /// Used only by the edit path, and only when the edited code is one of three fixed values.
        /// It carries the new name and the code into
        /// Update_Name_Hesab_Sarfasl_KH_By_Code_Hesab_Sarfasl_Taransaction.
        /// </summary>
        ClassLayer.Amaliyat_Paye.tbl_V_Ch_Class v_ch_class = new ClassLayer.Amaliyat_Paye.tbl_V_Ch_Class();
        /// <summary>
        /// Every edit sets _N_Hst_Haz_F and _C_Hst_Haz_F on this object from the textboxes, then
        /// calls Update_Name_Hesab_Sarfasl_Taransaction.
        /// </summary>
        ClassLayer.Factor.tbl_Haz_F_Class hazine_class = new ClassLayer.Factor.tbl_Haz_F_Class();
        /// <summary>
        /// Has two roles. Its select method runs the lookups for the new id and the link row after
        /// an insert. In the edit path it also renames matching tbl_S2 rows through
        /// Update_Name_Hst_S2_Taransaction.
        /// </summary>
        ClassLayer.Amaliyat_Maly_Class.tbl_S2_Class s2_class = new ClassLayer.Amaliyat_Maly_Class.tbl_S2_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_DA_Sayer_Class da_Sayer_class = new ClassLayer.Amaliyat_Maly_Class.tbl_DA_Sayer_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_PA_Sayer_Class pa_Sayer_class = new ClassLayer.Amaliyat_Maly_Class.tbl_PA_Sayer_Class();
        /// <summary>
        /// Shared log writer for insert, edit and delete. _Log_Description is reset to an empty
        /// string before each use, so text never carries over from an earlier action.
        /// </summary>
        ClassLayer.Amaliyat_Paye.tbl_Log_Class log_class = new ClassLayer.Amaliyat_Paye.tbl_Log_Class();
        /// <summary>
        /// Table the grid is bound to. Check_Buttons_Enable and the search handler replace it with
        /// a new table rather than refilling it. The grid keeps the previous table until DataSource
        /// is set again, so callers rebind after replacing it.
        /// </summary>
        DataTable dtSarfasl = new DataTable();
        /// <summary>
        /// Scratch table for one-off lookups. Each select call replaces it, and a branch reads it
        /// only immediately after the query that filled it.
        /// </summary>
        DataTable dtSearch = new DataTable();
        /// <summary>
        /// Three-character child suffix produced by Determin_Last_Code_Hesab. Save appends it to
        /// the parent code and stores it as Code_Self_Hesab_Sarfasl. Examples: a last suffix of 7
        /// gives "008", 42 gives "043", and 999 gives "1000", which Save refuses because it is
        /// above 999.
        /// </summary>
        string Self_Hesab_Sarfasl_Str = "";
        /// <summary>
        /// Name, code and Mahiyat of the row as they were when clicked for editing. Save uses the
        /// old name to skip the duplicate check when the name is unchanged, and writes all three to
        /// the edit log.
        /// </summary>
        string Old_NameSarfasl = "";
        string Old_CodeSarfasl = "";
        string Old_Mihiyat_Sarfasl = "";
        /// <summary>
        /// Grid row index being edited. It is -1 whenever no row is selected for editing.
        /// Check_Buttons_Enable and the start of every grid click reset it; only the edit branch of
        /// the grid click sets it.
        /// </summary>
        int DGIndex = -1;
        /// <summary>
        /// Either "new" or "edit" once Load has run, and empty before that. Save acts only on these
        /// two values, so any other value makes Save do nothing.
        /// </summary>
        string Action = "";
        /// <summary>
        /// Id of the parent row. Queries compare it with Code_Parent_Sarfasl, sometimes as the
        /// quoted string N'..' and sometimes as a bare number.
        /// </summary>
        int _ID_tbl_Sarfasl;
        string _Name_Hesab_Sarfasl;
        /// <summary>
        /// Parent account code. A child's code is this string followed by the three-character
        /// suffix. Load and btnAdd_Tafsil1_Click both test its value against the same fixed list.
        /// </summary>
        string _Code_Hesab_Sarfasl;
        /// <summary>
        /// Mahiyat of the parent. Load shows it as the default choice in the combo box for new
        /// children.
        /// </summary>
        string _Mahiyat_Hesab_Sarfasl;
        /// <summary>
        /// Text shown before " &gt; " in the header label, ahead of the parent name.
        /// </summary>
        string _Name_Hesab_Sarfasl1;
        /// <summary>
        /// Only stores the parent values and builds the controls; no database work happens until
        /// Load. The assignments come before InitializeComponent, but nothing in
        /// InitializeComponent reads them.
        /// </summary>
        public frmBase_Tafsil1(int ID_tbl_Sarfasl, string Name_Hesab_Sarfasl, string Code_Hesab_Sarfasl, string Mahiyat_Hesab_Sarfasl, string Name_Hesab_Sarfasl1)
        {
            this._ID_tbl_Sarfasl = ID_tbl_Sarfasl;
            this._Name_Hesab_Sarfasl = Name_Hesab_Sarfasl;
            this._Mahiyat_Hesab_Sarfasl = Mahiyat_Hesab_Sarfasl;
            this._Name_Hesab_Sarfasl1 = Name_Hesab_Sarfasl1;
            this._Code_Hesab_Sarfasl = Code_Hesab_Sarfasl;
            InitializeComponent();
        }
        /// <summary>
        /// Resets the form to "new" mode. It reloads the children, sets the list buttons from the
        /// row count, clears the name, unlocks the grid and the search box, and sets DGIndex to -1
        /// and Action to "new". Permission checks run last so they can only switch controls off,
        /// never on. It leaves TCode_Hesab alone, so callers follow it with
        /// Determin_Last_Code_Hesab when a fresh code is needed.
        /// </summary>
        void Check_Buttons_Enable()
        {
            // Loads every child of the parent, unfiltered. This clears any search result, but the
            // search box text is not cleared.
            dtSarfasl = sarfasl_class.select(@"select * from tbl_Sarfasl
                                                where Code_Parent_Sarfasl=N'" + _ID_tbl_Sarfasl + "'");
            // Print, account turnover and Excel export all work on the current list, so they are
            // enabled only when at least one child exists.
            if (dtSarfasl.Rows.Count > 0)
            {
                btnPrint_List.Enabled = true;
                btnGardesh_Hesab.Enabled = true;
                btnExport_Excel.Enabled = true;
            }
            else
            {
                btnPrint_List.Enabled = false;
                btnGardesh_Hesab.Enabled = false;
                btnExport_Excel.Enabled = false;
            }
            // Clears only the name. The combo box keeps its last value, so the next new child gets
            // the previous Mahiyat unless the user changes it.
            TName_Hesab.Text = "";
            TName_Hesab.Focus();
            // Re-enables the grid and the search box. The edit branch of the grid click disables
            // the search box so the rows cannot change while DGIndex points at one of them.
            dgSarfasl.Enabled = true;
            TSerach_Name_Hesab.Enabled = true;
            DGIndex = -1;
            Action = "new";

            #region کنترل دسترسی ها
            // GetUserPermission returns null when the user lacks the named permission. Without
            // this management permission the grid, Save, export and print are disabled, which
            // blocks both editing and deleting.
            DataRow Dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmSarfasl_Hesab_Tafsil_Manage");
            if (Dr == null)
            {
                dgSarfasl.Enabled = false;
                btnSave.Enabled = false;
                btnExport_Excel.Enabled = false;
                btnPrint_List.Enabled = false;
            }
            // A separate permission controls only the account turnover button. It can override the
            // row-count rule above to disable that button, but never to enable it.
            Dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmGardesh");
            if (Dr == null)
                btnGardesh_Hesab.Enabled = false;
            #endregion
        }
        /// <summary>
        /// Finds the highest existing child suffix, adds one, left-pads the result to three digits
        /// and writes parent code plus suffix into the read-only TCode_Hesab. Sorting with
        /// CONVERT(int, ...) descending compares suffixes as numbers, so "010" ranks above "009". A
        /// parent with no children starts at "001". Any exception, such as a suffix that is not
        /// numeric, is shown in a message box, and Self_Hesab_Sarfasl_Str keeps its earlier value.
        /// </summary>
        void Determin_Last_Code_Hesab()
        {
            try
            {
                dtSearch = sarfasl_class.select(@"select * from tbl_Sarfasl
                                                  where Code_Parent_Sarfasl=N'" + this._ID_tbl_Sarfasl + "'order by CONVERT(int,Code_Self_Hesab_Sarfasl) desc");
                if (dtSearch.Rows.Count > 0)
                {
                    // The test uses the old value, so the boundaries fall one below the change in
                    // digit count. 8 becomes "009". 9 fails this test and goes to the next branch,
                    // giving "010". 98 becomes "099". 99 goes to the last branch, giving "100".
                    if (int.Parse(dtSearch.Rows[0]["Code_Self_Hesab_Sarfasl"].ToString()) < 9)
                    {
                        // The suffix is always read from row 0, the largest after the descending
                        // sort. Gaps left by deleted children are never reused.
                        Self_Hesab_Sarfasl_Str = "00" +
                            (int.Parse(dtSearch.Rows[0]["Code_Self_Hesab_Sarfasl"].ToString()) + 1);
                        TCode_Hesab.Text = this._Code_Hesab_Sarfasl + Self_Hesab_Sarfasl_Str;
                    }
                    else if (int.Parse(dtSearch.Rows[0]["Code_Self_Hesab_Sarfasl"].ToString()) < 99)
                    {
                        Self_Hesab_Sarfasl_Str = "0" +
                            (int.Parse(dtSearch.Rows[0]["Code_Self_Hesab_Sarfasl"].ToString()) + 1);
                        TCode_Hesab.Text = this._Code_Hesab_Sarfasl + Self_Hesab_Sarfasl_Str;
                    }
                    else
                    {
                        // No padding here; 999 produces "1000". Save checks for values over 999,
                        // so a fourth digit is never stored.
                        Self_Hesab_Sarfasl_Str =
                            (int.Parse(dtSearch.Rows[0]["Code_Self_Hesab_Sarfasl"].ToString()) + 1).ToString();
                        TCode_Hesab.Text = this._Code_Hesab_Sarfasl + Self_Hesab_Sarfasl_Str;
                    }
                }
                else
                {
                    // No child exists yet, so numbering starts at "001" and the full code is the
                    // parent code followed by "001".
                    Self_Hesab_Sarfasl_Str = "001";
                    TCode_Hesab.Text = this._Code_Hesab_Sarfasl + Self_Hesab_Sarfasl_Str;
                }
                // Both paths dispose the scratch table. It is replaced by the next lookup anyway.
                dtSearch.Dispose();
            }
            catch (Exception ex)
            {
                dtSearch.Dispose();
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Also runs again with null arguments after btnAdd_Tafsil1_Click returns from another
        /// definition form, so every step here must be safe to repeat. It sets the header and
        /// default Mahiyat, resets and binds the grid, then picks one of two layouts: a read-only
        /// list for the fixed parent codes, or the normal entry form with a proposed code.
        /// </summary>
        private void frmBase_Tafsil1_Load(object sender, EventArgs e)
        {
            try
            {
                lblSarfasl.Text = this._Name_Hesab_Sarfasl1 + " > " + this._Name_Hesab_Sarfasl;
                cmbMahiyate_Hesab.Text = this._Mahiyat_Hesab_Sarfasl;
                // Must be false before DataSource is set. Otherwise the grid would add a column
                // for every field of tbl_Sarfasl next to the designer columns matched by
                // DataPropertyName.
                dgSarfasl.AutoGenerateColumns = false;
                Check_Buttons_Enable();
                // Binds after Check_Buttons_Enable, because that call replaced dtSarfasl; binding
                // earlier would show the table it replaced.
                dgSarfasl.DataSource = dtSarfasl;

                #region تنظیمات نمایش فرم بندی
                // The parent codes in this chain get a list-only layout. The entry fields are
                // hidden, New, Save and Cancel are disabled, and btnAdd_Tafsil1 opens another form
                // instead. btnAdd_Tafsil1_Click tests the same codes in the same groups, so the
                // two lists must change together. These branches skip Determin_Last_Code_Hesab,
                // which leaves TCode_Hesab and the suffix unset.
                if (_Code_Hesab_Sarfasl == "110101")
                {
                    LblDesc.Text = "جهت تعریف حساب های بانکی ریالی نمی توانید از این قسمت اقدام کنید." + "\n\n" +
                                   "از منوی تعاریف پایه به صفحه تعریف حساب بانکی مراجعه نمایید، و یا از کلید میانبر زیر استفاده نمایید. ";
                    LblDesc.Visible = true;
                    btnAdd_Tafsil1.Visible = true;
                    btnAdd_Tafsil1.Text = "افزودن بانک";
                    LblCode.Visible = false;
                    LblName.Visible = false;
                    LblMahiyat.Visible = false;
                    TCode_Hesab.Visible = false;
                    TName_Hesab.Visible = false;
                    cmbMahiyate_Hesab.Visible = false;
                    btnNew.Enabled = false;
                    // Disabling Save also blocks Ctrl+S, because the key handler checks
                    // btnSave.Enabled. Ctrl+N is not gated the same way.
                    btnSave.Enabled = false;
                    btnCancel.Enabled = false;
                }
                else if (_Code_Hesab_Sarfasl == "110105")
                {
                    LblDesc.Text = "جهت تعریف تنخواه گردانهای ریالی نمی توانید از این قسمت اقدام کنید." + "\n\n" +
                                   "از منوی تعاریف پایه به صفحه تعریف تنخواه گردانهای مراجعه نمایید، و یا از کلید میانبر زیر استفاده نمایید. ";
                    LblDesc.Visible = true;
                    btnAdd_Tafsil1.Visible = true;
                    btnAdd_Tafsil1.Text = "افزودن تنخواه گردان ریالی";
                    LblCode.Visible = false;
                    LblName.Visible = false;
                    LblMahiyat.Visible = false;
                    TCode_Hesab.Visible = false;
                    TName_Hesab.Visible = false;
                    cmbMahiyate_Hesab.Visible = false;
                    btnNew.Enabled = false;
                    btnSave.Enabled = false;
                    btnCancel.Enabled = false;
                }
                else if (_Code_Hesab_Sarfasl == "110103")
                {
                    LblDesc.Text = "جهت تعریف صندوق ریالی نمی توانید از این قسمت اقدام کنید." + "\n\n" +
                                   "از منوی تعاریف پایه به صفحه تعریف صندوق مراجعه نمایید، و یا از کلید میانبر زیر استفاده نمایید. ";
                    LblDesc.Visible = true;
                    btnAdd_Tafsil1.Visible = true;
                    btnAdd_Tafsil1.Text = "افزودن صندوق ریالی";
                    LblCode.Visible = false;
                    LblName.Visible = false;
                    LblMahiyat.Visible = false;
                    TCode_Hesab.Visible = false;
                    TName_Hesab.Visible = false;
                    cmbMahiyate_Hesab.Visible = false;
                    btnNew.Enabled = false;
                    btnSave.Enabled = false;
                    btnCancel.Enabled = false;
                }
                else if (_Code_Hesab_Sarfasl == "110301" || _Code_Hesab_Sarfasl == "210101" || _Code_Hesab_Sarfasl == "210209")
                {
                    LblDesc.Text = "جهت تعریف بدهکاران تجاری - بستانکاران تجاری نمی توانید از این قسمت اقدام کنید." + "\n\n" +
                                   "از منوی تعاریف پایه به صفحه تعریف طرف حساب مراجعه نمایید، و یا از کلید میانبر زیر استفاده نمایید. ";
                    LblDesc.Visible = true;
                    btnAdd_Tafsil1.Visible = true;
                    btnAdd_Tafsil1.Text = "افزودن طرف حساب";
                    LblCode.Visible = false;
                    LblName.Visible = false;
                    LblMahiyat.Visible = false;
                    TCode_Hesab.Visible = false;
                    TName_Hesab.Visible = false;
                    cmbMahiyate_Hesab.Visible = false;
                    btnNew.Enabled = false;
                    btnSave.Enabled = false;
                    btnCancel.Enabled = false;
                }
                else if (_Code_Hesab_Sarfasl == "310101")
                {
                    LblDesc.Text = "جهت تعریف صاحبان سهام نمی توانید از این قسمت اقدام کنید." + "\n\n" +
                                   "از منوی تعاریف پایه به صفحه تعریف صاحبان سهام مراجعه نمایید، و یا از کلید میانبر زیر استفاده نمایید. ";
                    LblDesc.Visible = true;
                    btnAdd_Tafsil1.Visible = true;
                    btnAdd_Tafsil1.Text = "تعریف صاحبان سهام";
                    LblCode.Visible = false;
                    LblName.Visible = false;
                    LblMahiyat.Visible = false;
                    TCode_Hesab.Visible = false;
                    TName_Hesab.Visible = false;
                    cmbMahiyate_Hesab.Visible = false;
                    btnNew.Enabled = false;
                    btnSave.Enabled = false;
                    btnCancel.Enabled = false;
                }
                else if (_Code_Hesab_Sarfasl == "110501" || _Code_Hesab_Sarfasl == "110502" || _Code_Hesab_Sarfasl == "110504" || _Code_Hesab_Sarfasl == "110506")
                {
                    LblDesc.Text = "جهت تعریف انبار نمی توانید از این قسمت اقدام کنید." + "\n\n" +
                                   "از منوی تعاریف پایه به صفحه تعریف انبار مراجعه نمایید، و یا از کلید میانبر زیر استفاده نمایید. ";
                    LblDesc.Visible = true;
                    btnAdd_Tafsil1.Visible = true;
                    btnAdd_Tafsil1.Text = "تعریف انبار";
                    LblCode.Visible = false;
                    LblName.Visible = false;
                    LblMahiyat.Visible = false;
                    TCode_Hesab.Visible = false;
                    TName_Hesab.Visible = false;
                    cmbMahiyate_Hesab.Visible = false;
                    btnNew.Enabled = false;
                    btnSave.Enabled = false;
                    btnCancel.Enabled = false;
                }
                else
                {
                    // Normal layout: the hint label and the redirect button are hidden, and a new
                    // child code is proposed. btnNew keeps its disabled designer state and is
                    // reached only through Ctrl+N.
                    LblDesc.Visible = false;
                    btnAdd_Tafsil1.Visible = false;
                    Determin_Last_Code_Hesab();

                }
                #endregion

                // In the list-only layout TName_Hesab is hidden, so this focus request has no
                // effect there.
                TName_Hesab.Focus();
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }

        }
        /// <summary>
        /// Abandons any edit in progress. Action goes back to "new", the name is cleared and the
        /// next free code is proposed. It runs only through Ctrl+N, because the button stays
        /// disabled.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            Check_Buttons_Enable();
            Determin_Last_Code_Hesab();
        }
        /// <summary>
        /// Saves according to Action. "new" inserts a child with the proposed code, copies the
        /// parent's link row and logs it. "edit" renames the selected child and the dependent
        /// records, logs it and commits the shared transaction. Early returns inside the try still
        /// reach the finally, so con1 is closed on every path. Any exception is shown, then
        /// objTrans is rolled back if it is set.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // A name of spaces only counts as empty, because the check uses the trimmed text.
                // The user is sent back to the field with its text selected.
                if (TName_Hesab.Text.Trim() == "")
                {
                    MsgBox.ShowMessage(0, ".نام سرفصل را وارد نمایید", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    TName_Hesab.Focus();
                    TName_Hesab.SelectAll();
                    return;
                }
                if (Action == "new")
                {
                    // int.Parse on the proposed suffix, for example "1000" after 999. Because this
                    // check comes before any database write, a full parent is refused without side
                    // effects.
                    if (int.Parse(Self_Hesab_Sarfasl_Str) > 999)
                    {
                        MsgBox.ShowMessage(0,
                            ".تعداد کد تفصیل تعریف شده برای سرفصل تفصیل 1 معین انتخاب شده به حداکثر رسیده است ",
                            "هشدار جهت حداکثر کد تعریف شده",
                            "تایید",
                            "بله",
                            "انصراف",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Exclamation,
                            MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // Duplicate names are checked only among children of the same parent, by exact
                    // match on the trimmed name. Single quotes are doubled so that a name
                    // containing an apostrophe still forms valid SQL.
                    dtSearch =
                        sarfasl_class.select(@"select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl
                                                      where Name_Hesab_Sarfasl=N'" + TName_Hesab.Text.Trim().Replace("'", "''") +
                                                    "' and Code_Parent_Sarfasl=N'" + this._ID_tbl_Sarfasl + "'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        dtSearch.Dispose();
                        MsgBox.ShowMessage(0, ".نام سرفصل تکراری می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    // The full code comes from the read-only textbox filled by
                    // Determin_Last_Code_Hesab. The separate suffix field gets the same three
                    // characters that were appended to the parent code.
                    sarfasl_class._Name_Hesab_Sarfasl = TName_Hesab.Text.Trim();
                    sarfasl_class._Code_Hesab_Sarfasl = TCode_Hesab.Text.Trim();
                    sarfasl_class._Code_Self_Hesab_Sarfasl = Self_Hesab_Sarfasl_Str;
                    sarfasl_class._Mahiyat_Hesab_Sarfasl = cmbMahiyate_Hesab.Text.Trim();
                    sarfasl_class._Code_Parent_Sarfasl = this._ID_tbl_Sarfasl;
                    // New children from this form always get level 4, may be deleted later (the
                    // delete path checks User_Allow_ToDelete) and have _Tafsir_Pazir set to true.
                    sarfasl_class._Code_Level_Sarfasl = 4;
                    sarfasl_class._User_Allow_ToDelete = true;
                    sarfasl_class._Tafsir_Pazir = true;
                    sarfasl_class.Insert();

                    #region ثبت ارتباط جدید با سال های مالی
                    // Reads back the id of the row just inserted by searching on name and parent.
                    // MAX picks the highest id if more than one row matches. The value is parsed
                    // as int and widened to long.
                    dtSearch = s2_class.select("select max(ID_tbl_Sarfasl) as ID_tbl_Sarfasl from tbl_Sarfasl where Name_Hesab_Sarfasl=N'" + TName_Hesab.Text.Trim().Replace("'", "''") +
                                               "' and Code_Parent_Sarfasl=" + this._ID_tbl_Sarfasl);
                    long ID_tbl_Sarfasl_New = int.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    ClassLayer.ShamsiDate ShamsiDate = new ClassLayer.ShamsiDate();
                    ClassLayer.Amaliyat_Paye.tbl_Lnk_Tbg_Sarfasl_Class Lnk_Tbg_Sarfasl_class = new ClassLayer.Amaliyat_Paye.tbl_Lnk_Tbg_Sarfasl_Class();
                    // Looks for a tbl_Lnk_Tbg_Sarfasl row attached to the parent. If one exists,
                    // the new child gets a link row with the same ID_tbl_Tbg_Sarfasl; if none
                    // exists, the child gets no link. Only the first matching row is used.
                    dtSearch = s2_class.select("select * from tbl_Lnk_Tbg_Sarfasl where Type_tbl=N'tbl_Sarfasl'" +
                                            " AND ID_tbl=" + this._ID_tbl_Sarfasl);
                    if (dtSearch.Rows.Count > 0)
                    {
                        Lnk_Tbg_Sarfasl_class._ID_tbl_Tbg_Sarfasl = long.Parse(dtSearch.Rows[0]["ID_tbl_Tbg_Sarfasl"].ToString());
                        Lnk_Tbg_Sarfasl_class._ID_tbl = ID_tbl_Sarfasl_New;
                        Lnk_Tbg_Sarfasl_class._Type_tbl = "tbl_Sarfasl";
                        // The current user id comes from row 0 of GlobalVars.dtPermissionUser and
                        // is written as both the creator and the updater of the link.
                        Lnk_Tbg_Sarfasl_class._ID_tbl_Users =
                            int.Parse(ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                        // The date is converted by ShamsiDate.miladi_to_shamsi. The time uses the
                        // 24-hour "HH:mm:ss" pattern, so 2:05 pm is stored as "14:05:03".
                        Lnk_Tbg_Sarfasl_class._Dt_Up = ShamsiDate.miladi_to_shamsi(DateTime.Now);
                        Lnk_Tbg_Sarfasl_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                        Lnk_Tbg_Sarfasl_class._ID_tbl_Users_Up =
                            int.Parse(ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                        Lnk_Tbg_Sarfasl_class.Insert();
                    }
                    #endregion

                    // Refresh order matters. Check_Buttons_Enable replaces dtSarfasl and resets
                    // Action and the name, then the grid is rebound to that new table, and only
                    // then is the next code proposed for the following entry.
                    Check_Buttons_Enable();
                    dgSarfasl.DataSource = dtSarfasl;
                    Determin_Last_Code_Hesab();
                    // Clears the selection on row 0 and selects the last grid row instead. The
                    // insert guarantees at least one row when permissions allow the grid to load.
                    dgSarfasl.Rows[0].Selected = false;
                    dgSarfasl.Rows[dgSarfasl.Rows.Count - 1].Selected = true;
                    //**********Log*************
                    log_class._Log_Description = "";
                    // The log text is built line by line with Environment.NewLine and stored
                    // through log_class.insert. The edit path uses insert1 and checks its result;
                    // this call does not.
                    log_class._Log_Description += "*تعریف سرفصل تفصیل 1*" + Environment.NewLine;
                    log_class._Log_Description += "نام تفصیل : " + TName_Hesab.Text.Trim() + Environment.NewLine;
                    log_class._Log_Description += "کد : " + TCode_Hesab.Text.Trim() + Environment.NewLine;
                    log_class._Log_Description += "ماهیت : " + cmbMahiyate_Hesab.Text.Trim() + Environment.NewLine;
                    log_class._Log_Description += "زیر مجموعه معین : " + this._Name_Hesab_Sarfasl;
                    log_class._Form_Name = "فرم تعریف سرفصل";
                    log_class.insert();
                    //*************************
                    ClassLayer.GlobalVars.Update_Action = "ok";
                }
                else if (Action == "edit")
                {
                    //چک کردن وجود سرفصل تفصیل
                    dtSearch = sarfasl_class.select("select ID_tbl_Sarfasl from tbl_Sarfasl where ID_tbl_Sarfasl=" + dgSarfasl["ID_tbl_Sarfasl", DGIndex].Value);
                    // Checks first that the row at DGIndex still exists in tbl_Sarfasl, because
                    // another form may have deleted it since the click. If it is gone, the method
                    // returns and nothing is written.
                    if (dtSearch.Rows.Count <= 0)
                    {
                        MsgBox.ShowMessage(0, ".حساب سرفصل توسط فرم دیگری حذف شده است", "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    // The duplicate check runs only when the trimmed name differs from the name
                    // loaded at click time. Saving only a new Mahiyat never queries for
                    // duplicates.
                    if (Old_NameSarfasl != TName_Hesab.Text.Trim())
                    {
                        dtSearch =
                            sarfasl_class.select(@"select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl
                                                      where Name_Hesab_Sarfasl=N'" + TName_Hesab.Text.Trim().Replace("'", "''") +
                                                        "' and Code_Parent_Sarfasl=N'" + this._ID_tbl_Sarfasl + "'");
                        if (dtSearch.Rows.Count > 0)
                        {

                            // More than one sibling with the new name always counts as a
                            // duplicate. Exactly one match is allowed only when it is the row
                            // being edited, which the id comparison below decides.
                            if (dtSearch.Rows.Count > 1)
                            {
                                dtSearch.Dispose();
                                MsgBox.ShowMessage(0, ".نام سرفصل تکراری می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            if (int.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString()) !=
                                int.Parse(dgSarfasl["ID_tbl_Sarfasl", DGIndex].Value.ToString()))
                            {
                                dtSearch.Dispose();
                                MsgBox.ShowMessage(0, ".نام سرفصل تکراری می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                        }
                    }
                    // The grid cells are written directly, so the list shows the new values
                    // without reloading from the database.
                    dgSarfasl["Name_Hesab_Sarfasl", DGIndex].Value = TName_Hesab.Text.Trim();
                    dgSarfasl["Mahiyat_Hesab_Sarfasl", DGIndex].Value = cmbMahiyate_Hesab.Text.Trim();

                    // Each *_Taransaction call returns false on failure, and a plain Exception is
                    // thrown to jump to the catch. The catch rolls back DataAccessLayer.objTrans,
                    // and the commit below is reached only when every step has succeeded.
                    sarfasl_class._ID_tbl_Sarfasl = long.Parse(dgSarfasl["ID_tbl_Sarfasl", DGIndex].Value.ToString());
                    sarfasl_class._Name_Hesab_Sarfasl = TName_Hesab.Text.Trim();
                    sarfasl_class._Mahiyat_Hesab_Sarfasl = cmbMahiyate_Hesab.Text.Trim();
                    if (!sarfasl_class.Update_Taransaction())
                        throw new Exception();

                    // These three codes also have their name copied into the v_ch_class records.
                    // The match is on the full code, so any other code skips this step.
                    if (TCode_Hesab.Text.Trim() == "110701001" || TCode_Hesab.Text.Trim() == "110302001" || TCode_Hesab.Text.Trim() == "710101001")
                    {
                        v_ch_class._Name_Hesab_Sarfasl_Tafsil_Kh_Chek = TName_Hesab.Text.Trim();
                        v_ch_class._Code_Hesab_Sarfasl_Tafsil_Kh_Chek = TCode_Hesab.Text.Trim();
                        if (!v_ch_class.Update_Name_Hesab_Sarfasl_KH_By_Code_Hesab_Sarfasl_Taransaction())
                            throw new Exception();
                    }
                    // Runs for every edit. Records matched by this code in the hazine_class data
                    // get the new name.
                    hazine_class._N_Hst_Haz_F = TName_Hesab.Text.Trim();
                    hazine_class._C_Hst_Haz_F = TCode_Hesab.Text.Trim();
                    if (!hazine_class.Update_Name_Hesab_Sarfasl_Taransaction())
                        throw new Exception();

                    #region خروجی سال مالی بسته نشده
                    // Code_HsMt_S2 is the first six characters of the child code, for example
                    // "123456007" becomes "123456". Substring throws if the code is shorter than
                    // six characters, and the catch then rolls back. The code itself never changes
                    // during an edit, since TCode_Hesab is read-only.
                    s2_class._Name_Hst_S2 = TName_Hesab.Text.Trim();
                    s2_class._Code_Hst_S2 = TCode_Hesab.Text.Trim();
                    s2_class._Code_HsMt_S2 = TCode_Hesab.Text.Trim().Substring(0, 6);
                    if (!s2_class.Update_Name_Hst_S2_Taransaction())
                        throw new Exception();
                    #endregion

                    #region ثبت گزارش فعالیت
                    // The edit log records old and new name, code and Mahiyat together with the
                    // parent name. insert1 returns a bool, and false aborts the transaction like
                    // the other steps.
                    log_class._Log_Description = "";
                    log_class._Log_Description += "*ویرایش اطلاعات سرفصل تفصیل1*" + Environment.NewLine;
                    log_class._Log_Description += "نام قبلی : " + Old_NameSarfasl + Environment.NewLine;
                    log_class._Log_Description += "کد قبلی : " + Old_CodeSarfasl + Environment.NewLine;
                    log_class._Log_Description += "ماهیت قبلی : " + Old_Mihiyat_Sarfasl + Environment.NewLine;
                    log_class._Log_Description += "نام جدید : " + TName_Hesab.Text.Trim() + Environment.NewLine;
                    log_class._Log_Description += "کد جدید : " + TCode_Hesab.Text.Trim() + Environment.NewLine;
                    log_class._Log_Description += "ماهیت جدید : " + cmbMahiyate_Hesab.Text.Trim() + Environment.NewLine;
                    log_class._Log_Description += "زیر مجموعه معین  : " + _Name_Hesab_Sarfasl;
                    log_class._Form_Name = "فرم تعریف سرفصل";
                    if (!log_class.insert1())
                        throw new Exception();
                    #endregion

                    // Commits, disposes and nulls the shared transaction. Nulling it keeps the
                    // catch of any later Save from rolling back a transaction that has already
                    // finished.
                    DataLayer.DataAccessLayer.objTrans.Commit();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;
                    // Leaves edit mode: the form returns to "new" with a freshly proposed code.
                    // The grid is not rebound here and keeps the table it had.
                    Check_Buttons_Enable();
                    Determin_Last_Code_Hesab();
                    ClassLayer.GlobalVars.Update_Action = "ok";
                }
            }
            catch (Exception ex)
            {
                // The message comes first, then the rollback runs only if a transaction is still
                // pending. On the "new" path objTrans is not set by the code shown here.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                if (DataLayer.DataAccessLayer.objTrans != null)
                {
                    DataLayer.DataAccessLayer.objTrans.Rollback();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;
                }
            }
            finally
            {
                // Always runs, including after the early returns in the try block, so every save
                // leaves con1 closed.
                DataLayer.DataAccessLayer.con1.Close();
            }
        }
        /// <summary>
        /// Same effect as the Escape key: the form closes without saving.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Passes dtSarfasl as the report data. After a search this is the filtered table, so the
        /// printout matches what the grid shows. The header label text becomes the report subtitle.
        /// </summary>
        private void btnPrint_List_Click(object sender, EventArgs e)
        {
            #region
            new Reports.frmReport_Factor(dtSarfasl, "لیست سرفصل های حسابداری / حساب های تفصیل سطح 1", "" + lblSarfasl.Text + "", "", "Tafsil_List").ShowDialog();
            #endregion
        }
        /// <summary>
        /// For the fixed parent codes, opens the form that defines those records, then reruns Load
        /// so the list and layout are refreshed. Every branch except the first requires a
        /// permission and shows a message when GetUserPermission returns null. The code groups must
        /// match the list in Load.
        /// </summary>
        private void btnAdd_Tafsil1_Click(object sender, EventArgs e)
        {
            if (this._Code_Hesab_Sarfasl == "110101")
            {
                // This branch opens frmBank_Shobe_Hesab without any permission check.
                new Etelaate_Paye.frmBank_Shobe_Hesab("Hesab", 0).ShowDialog();
                frmBase_Tafsil1_Load(null, null);
            }
            else if (this._Code_Hesab_Sarfasl == "110105")
            {
                DataRow Dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmtankhah");
                if (Dr == null)
                {
                    MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی تعریف تنخواه گردان را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                }
                else
                {
                    new Etelaate_Paye.frmTankhah(0).ShowDialog();
                    frmBase_Tafsil1_Load(null, null);
                }
            }
            else if (this._Code_Hesab_Sarfasl == "110103")
            {
                DataRow Dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmSandog");
                if (Dr == null)
                {
                    MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی تعریف صندوق را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                }
                else
                {
                    new Etelaate_Paye.frmSandog(0).ShowDialog();
                    frmBase_Tafsil1_Load(null, null);
                }
            }
            else if (this._Code_Hesab_Sarfasl == "110301" || this._Code_Hesab_Sarfasl == "210101" || this._Code_Hesab_Sarfasl == "210209")
            {
                DataRow Dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmTarafHesab");
                if (Dr == null)
                {
                    MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی تعریف طرف حساب را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                }
                else
                {
                    new Etelaate_Paye.frmNew_TarafHesab(0).ShowDialog();
                    frmBase_Tafsil1_Load(null, null);
                }
            }
            else if (this._Code_Hesab_Sarfasl == "310101")
            {
                DataRow Dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmSaheban_Sarmaye");
                if (Dr == null)
                {
                    MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی تعریف حقوق صاحبان سهام را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                }
                else
                {
                    new Etelaate_Paye.frmSarmaye_Avalye(0).ShowDialog();
                    frmBase_Tafsil1_Load(null, null);
                }
            }
            else if (this._Code_Hesab_Sarfasl == "110501" || this._Code_Hesab_Sarfasl == "110502" || this._Code_Hesab_Sarfasl == "110504" || this._Code_Hesab_Sarfasl == "110506")
            {
                DataRow Dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmAnbar_Save_Edit");
                if (Dr == null)
                {
                    MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی تعریف انبار را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                }
                else
                {
                    // Show returns immediately, unlike ShowDialog in the other branches. The
                    // reload below therefore runs as soon as fmKala opens, not after it closes.
                    new Etelaate_Paye.fmKala("Anbar").Show();
                    frmBase_Tafsil1_Load(null, null);
                }
            }
        }
        /// <summary>
        /// Opens the account turnover form. With an empty grid every argument is blank; otherwise
        /// it passes "Sarfasl" with the name and code of the grid's current row.
        /// </summary>
        private void btnGardesh_Hesab_Click(object sender, EventArgs e)
        {
            #region
            if (dgSarfasl.Rows.Count <= 0)
                new Amaliyat_Maly.frmGardesh("", "", "", "").ShowDialog();
            else
                new Amaliyat_Maly.frmGardesh("Sarfasl", dgSarfasl["Name_Hesab_Sarfasl", dgSarfasl.CurrentRow.Index].Value.ToString(), dgSarfasl["Code_Hesab_Sarfasl", dgSarfasl.CurrentRow.Index].Value.ToString(), "").ShowDialog();
            #endregion
        }
        /// <summary>
        /// Filters the list by a substring of the account name within the same parent, or reloads
        /// the full list when the box is empty. Because the text goes into a LIKE pattern, % and _
        /// typed by the user act as SQL wildcards. Button and permission rules repeat those of
        /// Check_Buttons_Enable, but Action, DGIndex and the entry fields stay as they were.
        /// </summary>
        private void TSerach_Name_Hesab_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (TSerach_Name_Hesab.Text.Trim() != "")
                    dtSarfasl = sarfasl_class.select(@"select * from tbl_Sarfasl
                                                        where Code_Parent_Sarfasl=N'" + this._ID_tbl_Sarfasl + "'" +
                                                  " AND Name_Hesab_Sarfasl like N'%" + TSerach_Name_Hesab.Text.Trim().Replace("'", "''") + "%' AND Code_Parent_Sarfasl=N'" + this._ID_tbl_Sarfasl + "'");
                else
                    dtSarfasl = sarfasl_class.select(@"select * from tbl_Sarfasl
                                                        where Code_Parent_Sarfasl=N'" + this._ID_tbl_Sarfasl + "'");

                // Rebinds because dtSarfasl was just replaced. Row numbers in the first column are
                // recomputed as the grid formats the new rows.
                dgSarfasl.DataSource = dtSarfasl;

                if (dtSarfasl.Rows.Count > 0)
                {
                    btnPrint_List.Enabled = true;
                    btnGardesh_Hesab.Enabled = true;
                    btnExport_Excel.Enabled = true;
                }
                else
                {
                    btnPrint_List.Enabled = false;
                    btnGardesh_Hesab.Enabled = false;
                    btnExport_Excel.Enabled = false;
                }

                // Permission checks run last, so they can disable buttons that the row count just
                // enabled. These are the same two permissions used in Check_Buttons_Enable.
                DataRow Dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmSarfasl_Hesab_Tafsil_Manage");
                if (Dr == null)
                {
                    dgSarfasl.Enabled = false;
                    btnSave.Enabled = false;
                    btnExport_Excel.Enabled = false;
                    btnPrint_List.Enabled = false;
                }
                Dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmGardesh");
                if (Dr == null)
                    btnGardesh_Hesab.Enabled = false;
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }

        }
        /// <summary>
        /// Handles any click in the grid, using CurrentRow rather than the clicked row index. After
        /// checking that the row still exists, it either deletes (when the delete column's cell is
        /// selected) or loads the row into the entry fields for editing. DGIndex is reset to -1
        /// first, so a click that returns early leaves no row selected for editing.
        /// </summary>
        private void dgSarfasl_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                DGIndex = -1;
                if (dgSarfasl.Rows.Count <= 0)
                    return;

                //چک کردن وجود سرفصل تفصیل
                dtSearch = sarfasl_class.select("select ID_tbl_Sarfasl from tbl_Sarfasl where ID_tbl_Sarfasl=" + dgSarfasl["ID_tbl_Sarfasl", dgSarfasl.CurrentRow.Index].Value);
                if (dtSearch.Rows.Count <= 0)
                {
                    MsgBox.ShowMessage(0, ".حساب سرفصل توسط فرم دیگری حذف شده است", "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }

                // The grid allows single cell selection only, so this is true when the selected
                // cell in the current row belongs to the delete image column.
                if (dgSarfasl["clmDel", dgSarfasl.CurrentRow.Index].Selected)
                {
                    // A Yes result returns without deleting. Any other result continues to the
                    // permission and usage checks below.
                    DialogResult result = MsgBox.ShowMessage(0, "اطلاعات مورد نظر حذف می شود آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    if (result == DialogResult.Yes)
                        return;

                    // User_Allow_ToDelete is a hidden grid column. Rows with false are protected,
                    // while rows inserted by this form always have true.
                    if (!Convert.ToBoolean(dgSarfasl["User_Allow_ToDelete", dgSarfasl.CurrentRow.Index].Value))
                    {
                        MsgBox.ShowMessage(0, ".امکان حذف حساب های از پیش تعریف شده وجود ندارد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    //چک کردن ارتباط حساب تفصیل با اسناد حسابداری
                    string Hesab = "مجاز به حذف حساب تفصیل نمی باشید" + Environment.NewLine;
                    //چک کردن ارتباط با سند حسابداری
                    dtSearch =
                        sarfasl_class.select(@"select top(1)Number_S1,Title_SalMaly from tbl_S2 
                                                        inner join tbl_S1 on tbl_S2.ID_tbl_S1=tbl_S1.ID_tbl_S1
                                                        inner join tbl_SalMaly on tbl_S2.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
                                                        where Name_tbl_Self_Hesab_S2=N'tbl_Sarfasl'
                                                        AND Code_Hst_S2=N'" + dgSarfasl["Code_Hesab_Sarfasl", dgSarfasl.CurrentRow.Index].Value.ToString() + "'");
                    // A single posted tbl_S2 line using this code blocks the delete. top(1) means
                    // the message reports only the first match, with its Number_S1 and fiscal year
                    // title.
                    if (dtSearch.Rows.Count > 0)
                    {
                        Hesab += " از این حساب در سند حسابداری به شماره" + dtSearch.Rows[0]["Number_S1"] + Environment.NewLine;
                        Hesab += " در سال مالی" + dtSearch.Rows[0]["Title_SalMaly"] + Environment.NewLine;
                        Hesab += ".استفاده شده است" + Environment.NewLine;
                        MsgBox.ShowMessage(0, Hesab, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // From here on each tbl_Settings query matches a Name_tbl_* column equal to
                    // 'tbl_Sarfasl' together with the paired id or code column. Only the row count
                    // matters, not the column selected. The first match shows its message and
                    // stops, so the order of checks decides only which message appears.
                    Hesab = "مجاز به حذف صندوق نمی باشید" + Environment.NewLine;
                    #region چک کردن ارتباط با جدول تنظیمات
                    //چک کردن جدول تنظیمات
                    dtSearch = sarfasl_class.select("select Cd_Tafsl_Hesab_DrAmad_Khed from tbl_Settings where Name_tbl_Hesab_Ksr_Anb=N'tbl_Sarfasl' AND ID_tbl_Hesab_Ksr_Anb=" + dgSarfasl["ID_tbl_Sarfasl", dgSarfasl.CurrentRow.Index].Value.ToString());
                    // This group of three checks matches on ID_tbl_Sarfasl, comparing a Name_tbl_*
                    // column with the paired ID_tbl_* column.
                    if (dtSearch.Rows.Count > 0)
                    {
                        Hesab += "از این در جدول تنظیمات به عنوان  حساب کسری انبار" + Environment.NewLine;
                        Hesab += ".استفاده شده است" + Environment.NewLine;
                        MsgBox.ShowMessage(0, Hesab, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    //چک کردن جدول تنظیمات
                    dtSearch = sarfasl_class.select("select Cd_Tafsl_Hesab_Mal_Khed from tbl_Settings where Name_tbl_Hesab_Ez_Anb=N'tbl_Sarfasl' AND ID_tbl_Hesab_Ez_Anb=" + dgSarfasl["ID_tbl_Sarfasl", dgSarfasl.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        Hesab += "از این در جدول تنظیمات به عنوان  حساب اضافی انبار" + Environment.NewLine;
                        Hesab += ".استفاده شده است" + Environment.NewLine;
                        MsgBox.ShowMessage(0, Hesab, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    //چک کردن جدول تنظیمات
                    dtSearch = sarfasl_class.select("select Cd_Tafsl_Hesab_Av_Khed from tbl_Settings where Name_tbl_Hesab_E_Anb=N'tbl_Sarfasl' AND ID_tbl_Hesab_E_Anb=" + dgSarfasl["ID_tbl_Sarfasl", dgSarfasl.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        Hesab += "از این در جدول تنظیمات به عنوان  حساب انتقال بین انبار" + Environment.NewLine;
                        Hesab += ".استفاده شده است" + Environment.NewLine;
                        MsgBox.ShowMessage(0, Hesab, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    //چک کردن جدول تنظیمات
                    Hesab = "مجاز به حذف حساب تفصیل نمی باشید" + Environment.NewLine;
                    // These five checks differ from the others: each filters on
                    // Name_tbl_Hesab_DrAmad_Khed and compares the row's Code_Hesab_Sarfasl string,
                    // not its id, with a Cd_Tafsl_* column.
                    dtSearch = sarfasl_class.select("select Cd_Tafsl_Hesab_DrAmad_Khed from tbl_Settings where Name_tbl_Hesab_DrAmad_Khed=N'tbl_Sarfasl' AND Cd_Tafsl_Hesab_DrAmad_Khed=N'" + dgSarfasl["Code_Hesab_Sarfasl", dgSarfasl.CurrentRow.Index].Value.ToString() + "'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        Hesab += "از این حساب در جدول تنظیمات به عنوان  حساب درآمد فاکتور های خدمت" + Environment.NewLine;
                        Hesab += ".استفاده شده است" + Environment.NewLine;
                        MsgBox.ShowMessage(0, Hesab, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    //چک کردن جدول تنظیمات
                    dtSearch = sarfasl_class.select("select Cd_Tafsl_Hesab_Mal_Khed from tbl_Settings where Name_tbl_Hesab_DrAmad_Khed=N'tbl_Sarfasl' AND Cd_Tafsl_Hesab_Mal_Khed=N'" + dgSarfasl["Code_Hesab_Sarfasl", dgSarfasl.CurrentRow.Index].Value.ToString() + "'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        Hesab += "از این حساب در جدول تنظیمات به عنوان  حساب مالیات فاکتور های خدمت" + Environment.NewLine;
                        Hesab += ".استفاده شده است" + Environment.NewLine;
                        MsgBox.ShowMessage(0, Hesab, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    //چک کردن جدول تنظیمات
                    dtSearch = sarfasl_class.select("select Cd_Tafsl_Hesab_Av_Khed from tbl_Settings where Name_tbl_Hesab_DrAmad_Khed=N'tbl_Sarfasl' AND Cd_Tafsl_Hesab_Av_Khed=N'" + dgSarfasl["Code_Hesab_Sarfasl", dgSarfasl.CurrentRow.Index].Value.ToString() + "'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        Hesab += "از این حساب در جدول تنظیمات به عنوان  حساب عوارض فاکتور های خدمت" + Environment.NewLine;
                        Hesab += ".استفاده شده است" + Environment.NewLine;
                        MsgBox.ShowMessage(0, Hesab, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    //چک کردن جدول تنظیمات
                    dtSearch = sarfasl_class.select("select Cd_Tafsl_Hesab_Tkhf_Khed from tbl_Settings where Name_tbl_Hesab_DrAmad_Khed=N'tbl_Sarfasl' AND Cd_Tafsl_Hesab_Tkhf_Khed=N'" + dgSarfasl["Code_Hesab_Sarfasl", dgSarfasl.CurrentRow.Index].Value.ToString() + "'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        Hesab += "از این حساب در جدول تنظیمات به عنوان  حساب تخفیفات فاکتور های خدمت" + Environment.NewLine;
                        Hesab += ".استفاده شده است" + Environment.NewLine;
                        MsgBox.ShowMessage(0, Hesab, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    //چک کردن جدول تنظیمات
                    dtSearch = sarfasl_class.select("select Cd_Tafsl_Hesab_PorsMoj_Khed from tbl_Settings where Name_tbl_Hesab_DrAmad_Khed=N'tbl_Sarfasl' AND Cd_Tafsl_Hesab_PorsMoj_Khed=N'" + dgSarfasl["Code_Hesab_Sarfasl", dgSarfasl.CurrentRow.Index].Value.ToString() + "'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        Hesab += "از این حساب در جدول تنظیمات به عنوان  حساب پورسانت مجری فاکتور های خدمت" + Environment.NewLine;
                        Hesab += ".استفاده شده است" + Environment.NewLine;
                        MsgBox.ShowMessage(0, Hesab, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    //چک کردن جدول تنظیمات
                    dtSearch = sarfasl_class.select("select Cd_Tafsl_Hesab_Bargasht_Khed from tbl_Settings where Name_tbl_Hesab_DrAmad_Khed=N'tbl_Sarfasl' AND Cd_Tafsl_Hesab_Bargasht_Khed=N'" + dgSarfasl["Code_Hesab_Sarfasl", dgSarfasl.CurrentRow.Index].Value.ToString() + "'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        Hesab += "از این حساب در جدول تنظیمات به عنوان  حساب برگشت از فروش خدمت" + Environment.NewLine;
                        Hesab += ".استفاده شده است" + Environment.NewLine;
                        MsgBox.ShowMessage(0, Hesab, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // Hesab is reset before each group so that one group's text does not pile onto
                    // the next. This group checks the purchase and purchase-return columns by id.
                    Hesab = "مجاز به حذف صندوق نمی باشید" + Environment.NewLine;
                    //چک کردن جدول تنظیمات
                    dtSearch = sarfasl_class.select("select Tem from tbl_Settings where Name_tbl_Hesab_Mal_Kh_D=N'tbl_Sarfasl' AND ID_tbl_Hesab_Mal_Kh_D=" + dgSarfasl["ID_tbl_Sarfasl", dgSarfasl.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        Hesab += "از این در جدول تنظیمات به عنوان مالیات فاکتور خرید داخلی" + Environment.NewLine;
                        Hesab += ".استفاده شده است" + Environment.NewLine;
                        MsgBox.ShowMessage(0, Hesab, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    //چک کردن جدول تنظیمات
                    dtSearch = sarfasl_class.select("select Tem from tbl_Settings where Name_tbl_Hesab_AV_Kh_D=N'tbl_Sarfasl' AND ID_tbl_Hesab_AV_Kh_D=" + dgSarfasl["ID_tbl_Sarfasl", dgSarfasl.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        Hesab += "از این در جدول تنظیمات به عنوان عوارض فاکتور خرید داخلی" + Environment.NewLine;
                        Hesab += ".استفاده شده است" + Environment.NewLine;
                        MsgBox.ShowMessage(0, Hesab, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    //چک کردن جدول تنظیمات
                    dtSearch = sarfasl_class.select("select Tem from tbl_Settings where Name_tbl_Hesab_Tkh_Kh_D=N'tbl_Sarfasl' AND ID_tbl_Hesab_Tkh_Kh_D=" + dgSarfasl["ID_tbl_Sarfasl", dgSarfasl.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        Hesab += "از این در جدول تنظیمات به عنوان تخفیفات فاکتور خرید داخلی" + Environment.NewLine;
                        Hesab += ".استفاده شده است" + Environment.NewLine;
                        MsgBox.ShowMessage(0, Hesab, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    //چک کردن جدول تنظیمات
                    dtSearch = sarfasl_class.select("select Tem from tbl_Settings where Name_tbl_Hesab_Mal_Kh_V=N'tbl_Sarfasl' AND ID_tbl_Hesab_Mal_Kh_V=" + dgSarfasl["ID_tbl_Sarfasl", dgSarfasl.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        Hesab += "از این در جدول تنظیمات به عنوان مالیات فاکتور خرید وارداتی" + Environment.NewLine;
                        Hesab += ".استفاده شده است" + Environment.NewLine;
                        MsgBox.ShowMessage(0, Hesab, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    //چک کردن جدول تنظیمات
                    dtSearch = sarfasl_class.select("select Tem from tbl_Settings where Name_tbl_Hesab_AV_Kh_V=N'tbl_Sarfasl' AND ID_tbl_Hesab_AV_Kh_V=" + dgSarfasl["ID_tbl_Sarfasl", dgSarfasl.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        Hesab += "از این در جدول تنظیمات به عنوان عوارض فاکتور خرید وارداتی" + Environment.NewLine;
                        Hesab += ".استفاده شده است" + Environment.NewLine;
                        MsgBox.ShowMessage(0, Hesab, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    //چک کردن جدول تنظیمات
                    dtSearch = sarfasl_class.select("select Tem from tbl_Settings where Name_tbl_Hesab_Tkh_Kh_V=N'tbl_Sarfasl' AND ID_tbl_Hesab_Tkh_Kh_V=" + dgSarfasl["ID_tbl_Sarfasl", dgSarfasl.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        Hesab += "از این در جدول تنظیمات به عنوان تخفیفات فاکتور خرید وارداتی" + Environment.NewLine;
                        Hesab += ".استفاده شده است" + Environment.NewLine;
                        MsgBox.ShowMessage(0, Hesab, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    //چک کردن جدول تنظیمات
                    dtSearch = sarfasl_class.select("select Tem from tbl_Settings where Name_tbl_Hesab_Mal_BKh_D=N'tbl_Sarfasl' AND ID_tbl_Hesab_Mal_BKh_D=" + dgSarfasl["ID_tbl_Sarfasl", dgSarfasl.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        Hesab += "از این در جدول تنظیمات به عنوان مالیات فاکتور برگشت از خرید داخلی" + Environment.NewLine;
                        Hesab += ".استفاده شده است" + Environment.NewLine;
                        MsgBox.ShowMessage(0, Hesab, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    //چک کردن جدول تنظیمات
                    dtSearch = sarfasl_class.select("select Tem from tbl_Settings where Name_tbl_Hesab_AV_BKh_D=N'tbl_Sarfasl' AND ID_tbl_Hesab_AV_BKh_D=" + dgSarfasl["ID_tbl_Sarfasl", dgSarfasl.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        Hesab += "از این در جدول تنظیمات به عنوان عوارض فاکتور برگشت از خرید داخلی" + Environment.NewLine;
                        Hesab += ".استفاده شده است" + Environment.NewLine;
                        MsgBox.ShowMessage(0, Hesab, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    //چک کردن جدول تنظیمات
                    dtSearch = sarfasl_class.select("select Tem from tbl_Settings where Name_tbl_Hesab_Tkh_BKh_D=N'tbl_Sarfasl' AND ID_tbl_Hesab_Tkh_BKh_D=" + dgSarfasl["ID_tbl_Sarfasl", dgSarfasl.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        Hesab += "از این در جدول تنظیمات به عنوان تخفیفات فاکتور برگشت از خرید داخلی" + Environment.NewLine;
                        Hesab += ".استفاده شده است" + Environment.NewLine;
                        MsgBox.ShowMessage(0, Hesab, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    //چک کردن جدول تنظیمات
                    dtSearch = sarfasl_class.select("select Tem from tbl_Settings where Name_tbl_Hesab_Mal_BKh_V=N'tbl_Sarfasl' AND ID_tbl_Hesab_Mal_BKh_V=" + dgSarfasl["ID_tbl_Sarfasl", dgSarfasl.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        Hesab += "از این در جدول تنظیمات به عنوان مالیات فاکتور برگشت از خرید وارداتی" + Environment.NewLine;
                        Hesab += ".استفاده شده است" + Environment.NewLine;
                        MsgBox.ShowMessage(0, Hesab, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    //چک کردن جدول تنظیمات
                    dtSearch = sarfasl_class.select("select Tem from tbl_Settings where Name_tbl_Hesab_AV_BKh_V=N'tbl_Sarfasl' AND ID_tbl_Hesab_AV_BKh_V=" + dgSarfasl["ID_tbl_Sarfasl", dgSarfasl.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        Hesab += "از این در جدول تنظیمات به عنوان عوارض فاکتور برگشت از خرید وارداتی" + Environment.NewLine;
                        Hesab += ".استفاده شده است" + Environment.NewLine;
                        MsgBox.ShowMessage(0, Hesab, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    //چک کردن جدول تنظیمات
                    dtSearch = sarfasl_class.select("select Tem from tbl_Settings where Name_tbl_Hesab_Tkh_BKh_V=N'tbl_Sarfasl' AND ID_tbl_Hesab_Tkh_BKh_V=" + dgSarfasl["ID_tbl_Sarfasl", dgSarfasl.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        Hesab += "از این در جدول تنظیمات به عنوان تخفیفات فاکتور برگشت از خرید وارداتی" + Environment.NewLine;
                        Hesab += ".استفاده شده است" + Environment.NewLine;
                        MsgBox.ShowMessage(0, Hesab, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    Hesab = "مجاز به حذف صندوق نمی باشید" + Environment.NewLine;
                    //چک کردن جدول تنظیمات
                    dtSearch = sarfasl_class.select("select Tem from tbl_Settings where Name_tbl_Hesab_F_D=N'tbl_Sarfasl' AND ID_tbl_Hesab_F_D=" + dgSarfasl["ID_tbl_Sarfasl", dgSarfasl.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        Hesab += "از این در جدول تنظیمات به عنوان حساب فاکتور فروش داخلی" + Environment.NewLine;
                        Hesab += ".استفاده شده است" + Environment.NewLine;
                        MsgBox.ShowMessage(0, Hesab, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    //چک کردن جدول تنظیمات
                    dtSearch = sarfasl_class.select("select Tem from tbl_Settings where Name_tbl_Hesab_BF_D=N'tbl_Sarfasl' AND ID_tbl_Hesab_BF_D=" + dgSarfasl["ID_tbl_Sarfasl", dgSarfasl.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        Hesab += "از این در جدول تنظیمات به عنوان حساب فاکتور برگشت از فروش داخلی" + Environment.NewLine;
                        Hesab += ".استفاده شده است" + Environment.NewLine;
                        MsgBox.ShowMessage(0, Hesab, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    //چک کردن جدول تنظیمات
                    dtSearch = sarfasl_class.select("select Tem from tbl_Settings where Name_tbl_Hesab_Mal_F_D=N'tbl_Sarfasl' AND ID_tbl_Hesab_Mal_F_D=" + dgSarfasl["ID_tbl_Sarfasl", dgSarfasl.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        Hesab += "از این در جدول تنظیمات به عنوان حساب مالیات فاکتور فروش داخلی" + Environment.NewLine;
                        Hesab += ".استفاده شده است" + Environment.NewLine;
                        MsgBox.ShowMessage(0, Hesab, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    //چک کردن جدول تنظیمات
                    dtSearch = sarfasl_class.select("select Tem from tbl_Settings where Name_tbl_Hesab_AV_F_D=N'tbl_Sarfasl' AND ID_tbl_Hesab_AV_F_D=" + dgSarfasl["ID_tbl_Sarfasl", dgSarfasl.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        Hesab += "از این در جدول تنظیمات به عنوان حساب عوارض فاکتور فروش داخلی" + Environment.NewLine;
                        Hesab += ".استفاده شده است" + Environment.NewLine;
                        MsgBox.ShowMessage(0, Hesab, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    //چک کردن جدول تنظیمات
                    dtSearch = sarfasl_class.select("select Tem from tbl_Settings where Name_tbl_Hesab_Tkh_F_D=N'tbl_Sarfasl' AND ID_tbl_Hesab_Tkh_F_D=" + dgSarfasl["ID_tbl_Sarfasl", dgSarfasl.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        Hesab += "از این در جدول تنظیمات به عنوان حساب تخفیفات فاکتور فروش داخلی" + Environment.NewLine;
                        Hesab += ".استفاده شده است" + Environment.NewLine;
                        MsgBox.ShowMessage(0, Hesab, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    //چک کردن جدول تنظیمات
                    dtSearch = sarfasl_class.select("select Tem from tbl_Settings where Name_tbl_Hesab_Bah_F_D=N'tbl_Sarfasl' AND ID_tbl_Hesab_Bah_F_D=" + dgSarfasl["ID_tbl_Sarfasl", dgSarfasl.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        Hesab += "از این در جدول تنظیمات به عنوان حساب بهای تمام شده کالای فروش رفته فروش داخلی" + Environment.NewLine;
                        Hesab += ".استفاده شده است" + Environment.NewLine;
                        MsgBox.ShowMessage(0, Hesab, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    //چک کردن جدول تنظیمات
                    dtSearch = sarfasl_class.select("select Tem from tbl_Settings where Name_tbl_Hesab_Pors_F_D=N'tbl_Sarfasl' AND ID_tbl_Hesab_Pors_F_D=" + dgSarfasl["ID_tbl_Sarfasl", dgSarfasl.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        Hesab += "از این در جدول تنظیمات به عنوان حساب پورسانت بازاریاب فاکتور فروش داخلی" + Environment.NewLine;
                        Hesab += ".استفاده شده است" + Environment.NewLine;
                        MsgBox.ShowMessage(0, Hesab, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    //چک کردن جدول تنظیمات
                    dtSearch = sarfasl_class.select("select Tem from tbl_Settings where Name_tbl_Hesab_Jayeze_F_D=N'tbl_Sarfasl' AND ID_tbl_Hesab_Jayeze_F_D=" + dgSarfasl["ID_tbl_Sarfasl", dgSarfasl.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        Hesab += "از این در جدول تنظیمات به عنوان حساب جوایز جنسی فاکتور فروش داخلی" + Environment.NewLine;
                        Hesab += ".استفاده شده است" + Environment.NewLine;
                        MsgBox.ShowMessage(0, Hesab, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    //چک کردن جدول تنظیمات
                    dtSearch = sarfasl_class.select("select Tem from tbl_Settings where Name_tbl_Hesab_F_V=N'tbl_Sarfasl' AND ID_tbl_Hesab_F_V=" + dgSarfasl["ID_tbl_Sarfasl", dgSarfasl.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        Hesab += "از این در جدول تنظیمات به عنوان حساب فاکتور فروش صادراتی" + Environment.NewLine;
                        Hesab += ".استفاده شده است" + Environment.NewLine;
                        MsgBox.ShowMessage(0, Hesab, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    //چک کردن جدول تنظیمات
                    dtSearch = sarfasl_class.select("select Tem from tbl_Settings where Name_tbl_Hesab_BF_V=N'tbl_Sarfasl' AND ID_tbl_Hesab_BF_V=" + dgSarfasl["ID_tbl_Sarfasl", dgSarfasl.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        Hesab += "از این در جدول تنظیمات به عنوان حساب فاکتور برگشت از فروش صادراتی" + Environment.NewLine;
                        Hesab += ".استفاده شده است" + Environment.NewLine;
                        MsgBox.ShowMessage(0, Hesab, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    //چک کردن جدول تنظیمات
                    dtSearch = sarfasl_class.select("select Tem from tbl_Settings where Name_tbl_Hesab_Mal_F_V=N'tbl_Sarfasl' AND ID_tbl_Hesab_Mal_F_V=" + dgSarfasl["ID_tbl_Sarfasl", dgSarfasl.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        Hesab += "از این در جدول تنظیمات به عنوان حساب مالیات فاکتور فروش صادراتی" + Environment.NewLine;
                        Hesab += ".استفاده شده است" + Environment.NewLine;
                        MsgBox.ShowMessage(0, Hesab, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    //چک کردن جدول تنظیمات
                    dtSearch = sarfasl_class.select("select Tem from tbl_Settings where Name_tbl_Hesab_AV_F_V=N'tbl_Sarfasl' AND ID_tbl_Hesab_AV_F_V=" + dgSarfasl["ID_tbl_Sarfasl", dgSarfasl.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        Hesab += "از این در جدول تنظیمات به عنوان حساب عوارض فاکتور فروش صادراتی" + Environment.NewLine;
                        Hesab += ".استفاده شده است" + Environment.NewLine;
                        MsgBox.ShowMessage(0, Hesab, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    //چک کردن جدول تنظیمات
                    dtSearch = sarfasl_class.select("select Tem from tbl_Settings where Name_tbl_Hesab_Tkh_F_V=N'tbl_Sarfasl' AND ID_tbl_Hesab_Tkh_F_V=" + dgSarfasl["ID_tbl_Sarfasl", dgSarfasl.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        Hesab += "از این در جدول تنظیمات به عنوان حساب تخفیفات فاکتور فروش صادراتی" + Environment.NewLine;
                        Hesab += ".استفاده شده است" + Environment.NewLine;
                        MsgBox.ShowMessage(0, Hesab, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    //چک کردن جدول تنظیمات
                    dtSearch = sarfasl_class.select("select Tem from tbl_Settings where Name_tbl_Hesab_Bah_F_V=N'tbl_Sarfasl' AND ID_tbl_Hesab_Bah_F_V=" + dgSarfasl["ID_tbl_Sarfasl", dgSarfasl.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        Hesab += "از این در جدول تنظیمات به عنوان حساب بهای تمام شده کالای فروش رفته فروش صادراتی" + Environment.NewLine;
                        Hesab += ".استفاده شده است" + Environment.NewLine;
                        MsgBox.ShowMessage(0, Hesab, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    //چک کردن جدول تنظیمات
                    dtSearch = sarfasl_class.select("select Tem from tbl_Settings where Name_tbl_Hesab_Pors_F_V=N'tbl_Sarfasl' AND ID_tbl_Hesab_Pors_F_V=" + dgSarfasl["ID_tbl_Sarfasl", dgSarfasl.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        Hesab += "از این در جدول تنظیمات به عنوان حساب پورسانت بازاریاب فاکتور فروش صادراتی" + Environment.NewLine;
                        Hesab += ".استفاده شده است" + Environment.NewLine;
                        MsgBox.ShowMessage(0, Hesab, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    //چک کردن جدول تنظیمات
                    dtSearch = sarfasl_class.select("select Tem from tbl_Settings where Name_tbl_Hesab_Jayeze_F_V=N'tbl_Sarfasl' AND ID_tbl_Hesab_Jayeze_F_V=" + dgSarfasl["ID_tbl_Sarfasl", dgSarfasl.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        Hesab += "از این در جدول تنظیمات به عنوان حساب جوایز جنسی فاکتور فروش صادراتی" + Environment.NewLine;
                        Hesab += ".استفاده شده است" + Environment.NewLine;
                        MsgBox.ShowMessage(0, Hesab, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // Two more pairs, F_Am1 and F_Am2, again matched by id.
                    Hesab = "مجاز به حذف صندوق نمی باشید" + Environment.NewLine;
                    //چک کردن جدول تنظیمات
                    dtSearch = sarfasl_class.select("select Cd_Tafsl_Hesab_DrAmad_Khed from tbl_Settings where Name_tbl_Hesab_F_Am1=N'tbl_Sarfasl' AND ID_tbl_Hesab_F_Am1=" + dgSarfasl["ID_tbl_Sarfasl", dgSarfasl.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        Hesab += "از این در جدول تنظیمات به عنوان  حساب امانی دیگران نزد ما" + Environment.NewLine;
                        Hesab += ".استفاده شده است" + Environment.NewLine;
                        MsgBox.ShowMessage(0, Hesab, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    //چک کردن جدول تنظیمات
                    dtSearch = sarfasl_class.select("select Cd_Tafsl_Hesab_Mal_Khed from tbl_Settings where Name_tbl_Hesab_F_Am2=N'tbl_Sarfasl' AND ID_tbl_Hesab_F_Am2=" + dgSarfasl["ID_tbl_Sarfasl", dgSarfasl.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        Hesab += "از این در جدول تنظیمات به عنوان  حساب امانی ما نزد دیگران" + Environment.NewLine;
                        Hesab += ".استفاده شده است" + Environment.NewLine;
                        MsgBox.ShowMessage(0, Hesab, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // The production pairs Jaryan_Tld and Hog_Tld. The second query adds to the
                    // Hesab text started here, which is harmless because a match on the first
                    // query has already returned.
                    Hesab = "مجاز به حذف صندوق نمی باشید" + Environment.NewLine;
                    //چک کردن جدول تنظیمات
                    dtSearch = sarfasl_class.select("select Cd_Tafsl_Hesab_DrAmad_Khed from tbl_Settings where Name_tbl_Hesab_Jaryan_Tld=N'tbl_Sarfasl' AND ID_tbl_Hesab_Jaryan_Tld=" + dgSarfasl["ID_tbl_Sarfasl", dgSarfasl.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        Hesab += "از این در جدول تنظیمات به عنوان حساب کالای در جریان ساخت" + Environment.NewLine;
                        Hesab += ".استفاده شده است" + Environment.NewLine;
                        MsgBox.ShowMessage(0, Hesab, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    dtSearch = sarfasl_class.select("select Cd_Tafsl_Hesab_Mal_Khed from tbl_Settings where Name_tbl_Hesab_Hog_Tld=N'tbl_Sarfasl' AND ID_tbl_Hesab_Hog_Tld=" + dgSarfasl["ID_tbl_Sarfasl", dgSarfasl.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        Hesab += "از این در جدول تنظیمات به عنوان حساب هزینه حقوق و دستمزد تولید" + Environment.NewLine;
                        Hesab += ".استفاده شده است" + Environment.NewLine;
                        MsgBox.ShowMessage(0, Hesab, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    //چک کردن جدول سربار تولید
                    dtSearch = sarfasl_class.select(@"select Number_Formol_Tld from tbl_Sarbar_Tld 
                                                      inner join tbl_Formol_Tld on tbl_Sarbar_Tld.ID_tbl_Formol_Tld=tbl_Formol_Tld.ID_tbl_Formol_Tld
                                                      where Name_tbl_Hesab_Sarbar=N'tbl_Sarfasl' AND ID_tbl_Hesab_Sarbar=" + dgSarfasl["ID_tbl_Sarfasl", dgSarfasl.CurrentRow.Index].Value.ToString());
                    // Checks production overhead rows. The join supplies Number_Formol_Tld, which
                    // the message shows for the first match.
                    if (dtSearch.Rows.Count > 0)
                    {
                        MsgBox.ShowMessage(0, " حساب سرفصل تفصیل انتخاب شده در سربار تولید " + dtSearch.Rows[0]["Number_Formol_Tld"] + " استفاده شده است، امکان حذف وجود ندارد ", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    //چک کردن جدول برگه هزینه ارسال به تولید سفارشی
                    dtSearch = sarfasl_class.select(@"select ID_tbl_Sarfasl_MA from tbl_Haz_STld_Sofaresh where ID_tbl_Sarfasl_MA=" + dgSarfasl["ID_tbl_Sarfasl", dgSarfasl.CurrentRow.Index].Value.ToString());
                    // Blocks the delete if any tbl_Haz_STld_Sofaresh row refers to this id in
                    // ID_tbl_Sarfasl_MA.
                    if (dtSearch.Rows.Count > 0)
                    {
                        MsgBox.ShowMessage(0, " حساب انتخاب شده برای حساب مالیات/عوارض برگه هزینه ارسال به تولید سفارشی استفاده شده است امکان حذف وجود ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    #endregion

                    //**********Log*************
                    log_class._Log_Description = "";
                    // The log is written before the delete. Its Mahiyat line comes from the combo
                    // box, not from the grid row.
                    log_class._Log_Description += "*حذف سرفصل تفصیل 1*" + Environment.NewLine;
                    log_class._Log_Description += "نام : " + dgSarfasl["Name_Hesab_Sarfasl", dgSarfasl.CurrentRow.Index].Value + Environment.NewLine;
                    log_class._Log_Description += "کد : " + dgSarfasl["Code_Hesab_Sarfasl", dgSarfasl.CurrentRow.Index].Value + Environment.NewLine;
                    log_class._Log_Description += "ماهیت : " + cmbMahiyate_Hesab.Text.Trim() + Environment.NewLine;
                    log_class._Log_Description += "زیر مجموعه معین : " + _Name_Hesab_Sarfasl;
                    log_class._Form_Name = "فرم تعریف سرفصل";
                    log_class.insert();
                    //*************************

                    sarfasl_class._ID_tbl_Sarfasl = long.Parse(dgSarfasl["ID_tbl_Sarfasl", dgSarfasl.CurrentRow.Index].Value.ToString());
                    // Delete uses the _ID_tbl_Sarfasl assigned just above from the current row.
                    sarfasl_class.Delete();

                    // Removes the deleted row from the grid directly instead of reloading the
                    // list.
                    DataGridViewRow dr = dgSarfasl.Rows[dgSarfasl.CurrentRow.Index];
                    dgSarfasl.Rows.Remove(dr);

                    // Returns to "new" mode and proposes a new code. Check_Buttons_Enable replaces
                    // dtSarfasl, but the grid is not rebound here.
                    Check_Buttons_Enable();
                    Determin_Last_Code_Hesab();
                    ClassLayer.GlobalVars.Update_Action = "ok";
                }
                else
                {
                    // Edit mode: the row's values are copied into the entry fields and kept as the
                    // "old" values for the duplicate check and the log. The search box is disabled
                    // so the rows cannot be reordered or filtered while DGIndex points at this
                    // one.
                    Action = "edit";
                    TName_Hesab.Text = dgSarfasl["Name_Hesab_Sarfasl", dgSarfasl.CurrentRow.Index].Value.ToString();
                    TCode_Hesab.Text = dgSarfasl["Code_Hesab_Sarfasl", dgSarfasl.CurrentRow.Index].Value.ToString();
                    cmbMahiyate_Hesab.Text = dgSarfasl["Mahiyat_Hesab_Sarfasl", dgSarfasl.CurrentRow.Index].Value.ToString();
                    Old_NameSarfasl = TName_Hesab.Text;
                    Old_CodeSarfasl = TCode_Hesab.Text;
                    Old_Mihiyat_Sarfasl = cmbMahiyate_Hesab.Text;
                    TName_Hesab.Focus();
                    DGIndex = dgSarfasl.CurrentRow.Index;
                    TSerach_Name_Hesab.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Writes a 1-based row number into column 0 each time a cell of that row is formatted, so
        /// the third displayed row shows 3 whatever its data. The numbers follow display order and
        /// are recomputed after every rebind.
        /// </summary>
        private void dgSarfasl_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            dgSarfasl.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;
        }
        /// <summary>
        /// Empty handler attached in the designer; the grid uses default painting.
        /// </summary>
        private void dgSarfasl_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
        }
        /// <summary>
        /// toolTip1 is a balloon tooltip with short delays set in the designer. The text names the
        /// keyboard shortcut handled in the form's KeyDown.
        /// </summary>
        private void btnPrint_List_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("چاپ لیست سرفصل مجموعه جاری Ctrl+P", btnPrint_List);
        }
        /// <summary>
        /// Shown for the account turnover button, which has no keyboard shortcut in the KeyDown
        /// handler.
        /// </summary>
        private void btnGardesh_Hesab_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("گردش حساب", btnGardesh_Hesab);
        }
        /// <summary>
        /// Same tooltip object as the print button, with the Ctrl+E hint for Excel export.
        /// </summary>
        private void btnExport_Excel_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("خروجی اکسل سرفصل مجموعه جاری Ctrl+E", btnExport_Excel);
        }
        /// <summary>
        /// KeyPreview is set in the designer, so this handler sees keys before the focused control
        /// does. ModifierKeys must equal Control exactly, so Ctrl+Shift+S does nothing. Ctrl+S,
        /// Ctrl+P and Ctrl+E run only when their buttons are enabled, but Ctrl+N always runs.
        /// </summary>
        private void frmBase_Tafsil1_KeyDown(object sender, KeyEventArgs e)
        {
            #region کلید های میانبر
            if (Control.ModifierKeys == Keys.Control && (e.KeyCode == Keys.N))
                btnNew_Click(null, null);
            else if (Control.ModifierKeys == Keys.Control && (e.KeyCode == Keys.S) && btnSave.Enabled == true)
                btnSave_Click(null, null);
            else if (e.KeyCode == Keys.Escape)
                btnCancel_Click(null, null);
            else if (Control.ModifierKeys == Keys.Control && (e.KeyCode == Keys.P) && btnPrint_List.Enabled == true)
                btnPrint_List_Click(null, null);
            else if (Control.ModifierKeys == Keys.Control && (e.KeyCode == Keys.E) && btnExport_Excel.Enabled == true)
                btnExport_Excel_Click(null, null);
            if (e.KeyCode == Keys.Escape)
                Close();
            #endregion
        }
        /// <summary>
        /// Disposes the two tables the form owns. The ClassLayer objects are not disposed here.
        /// </summary>
        private void frmBase_Tafsil1_FormClosed(object sender, FormClosedEventArgs e)
        {
            dtSarfasl.Dispose();
            dtSearch.Dispose();
        }
        /// <summary>
        /// Enter in the name box moves focus to the Save button instead of saving straight away.
        /// </summary>
        private void TName_Hesab_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btnSave.Focus();
            }
        }
    }
}
