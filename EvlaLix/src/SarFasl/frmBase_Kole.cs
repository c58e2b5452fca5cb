/*
 * Lists, adds, renames and deletes the accounts stored directly under one parent row of
 * tbl_Sarfasl, whose ID, name, code, nature and delete flag arrive through the constructor.
 * Check_Buttons_Enable is the common reset: it asks Determin_Last_Code_Hesab for the next free
 * two-digit code, reloads the children into dtSarfasl, returns the form to "new" mode and applies
 * the user's permissions. The Action and DGIndex fields carry the mode between grid clicks and
 * btnSave_Click: a plain cell click loads a row for editing, and a click on the delete column
 * removes that row after several checks. Every change is written to the log table and sets
 * GlobalVars.Update_Action to "ok". Double-click or Enter on a row opens frmBase_Moein for that
 * row's own children.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ClassLayer.Amaliyat_Paye;
using FarsiMessageBox;

namespace EvlaLix.SarFasl
{
    public partial class frmBase_Kole : Form
    {
        #region Fields

        /// <summary>
        /// ID of the parent row; children are matched by Code_Parent_Sarfasl against this value,
        /// and it is passed on as their parent when new rows are inserted.
        /// </summary>
        private int _ID_tbl_Sarfasl;
        private string _Name_Hesab_Sarfasl;
        /// <summary>
        /// Parent's full code; a child's full code is this string with the two-digit suffix in
        /// Self_Hesab_Sarfasl_Str appended.
        /// </summary>
        private string _Code_Hesab_Sarfasl;
        private string _Mahiyat_Hesab_Sarfasl;
        private string _User_Allow_ToDelete;

        private readonly tbl_Sarfasl_Class sarfasl_class = new tbl_Sarfasl_Class();
        private readonly tbl_Log_Class log_class = new tbl_Log_Class();
        /// <summary>
        /// Rows shown in the grid. It is replaced by a new table on every reload, so the grid must
        /// be rebound after a reload for the new rows to appear.
        /// </summary>
        private DataTable dtSarfasl = new DataTable();
        private DataTable dtSearch = new DataTable();
        /// <summary>
        /// Two-digit suffix for the next new child, set by Determin_Last_Code_Hesab and stored as
        /// Code_Self_Hesab_Sarfasl on insert.
        /// </summary>
        private string Self_Hesab_Sarfasl_Str = "";
        /// <summary>
        /// Values of the row as loaded for editing, kept so that the edit log can show the before
        /// and after values.
        /// </summary>
        private string Old_NameSarfasl = "";
        private string Old_CodeSarfasl = "";
        private string Old_Mihiyat_Sarfasl = "";
        /// <summary>
        /// Grid row being edited, or -1 when no row is loaded; btnSave_Click reads it only in
        /// "edit" mode.
        /// </summary>
        private int DGIndex = -1;
        /// <summary>
        /// Either "new" or "edit"; the empty starting value is replaced during Load by
        /// Check_Buttons_Enable, and btnSave_Click does nothing for any other value.
        /// </summary>
        private string Action = "";
        #endregion

        #region Constructor

        /// <summary>
        /// The values are stored before InitializeComponent because the Load handler reads them to
        /// fill the label and pick the nature.
        /// </summary>
        public frmBase_Kole(int ID_tbl_Sarfasl, string Name_Hesab_Sarfasl, string Code_Hesab_Sarfasl,
            string Mahiyat_Hesab_Sarfasl, string User_Allow_ToDelete)
        {
            _ID_tbl_Sarfasl = ID_tbl_Sarfasl;
            _Name_Hesab_Sarfasl = Name_Hesab_Sarfasl;
            _Code_Hesab_Sarfasl = Code_Hesab_Sarfasl;
            _Mahiyat_Hesab_Sarfasl = Mahiyat_Hesab_Sarfasl;
            _User_Allow_ToDelete = User_Allow_ToDelete;
            InitializeComponent();
        }

        #endregion

        #region Methode

        private void Check_Buttons_Enable()
        {
            // Runs first so that TCode_Hesab already shows the next code when the form is reset.
            Determin_Last_Code_Hesab();

            // Loads every direct child of the parent; the grid is bound to this table by the
            // caller, not here.
            dtSarfasl = sarfasl_class.select(@"select * from tbl_Sarfasl 
                                                   where Code_Parent_Sarfasl=N'" + _ID_tbl_Sarfasl + "'");
            // Print, account-turnover and Excel export need at least one row, so they are enabled
            // only when children exist.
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

            btnSave.Enabled = true;
            TName_Hesab.Text = "";
            TName_Hesab.Focus();
            dgSarfasl.Enabled = true;
            TSerach_Name_Hesab.Enabled = true;
            DGIndex = -1;
            // Any edit in progress is dropped: the next save inserts a new row with the code
            // computed above.
            Action = "new";


            //#دسترسی کاربر
            DataRow drUser_Permission = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmSarfasl_Hesab_Kol_Manage");
            // A null permission row means the user lacks the manage right, which turns off the
            // grid, saving, export and print even when rows exist.
            if (drUser_Permission == null)
            {
                dgSarfasl.Enabled = false;
                btnSave.Enabled = false;
                btnExport_Excel.Enabled = false;
                btnPrint_List.Enabled = false;
            }

            drUser_Permission = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmGardesh");
            // Turnover has its own right and is checked separately, after the row-count rule
            // above.
            if (drUser_Permission == null) btnGardesh_Hesab.Enabled = false;
            //#پایان غیر فعال کردن و فعال کردن گزینه منو
        }

        private void Determin_Last_Code_Hesab()
        {
            try
            {
                // Sorting on the code converted to int puts the largest numeric suffix first, so
                // that "10" ranks above "09"; a plain string sort could misorder codes of
                // different lengths.
                dtSearch =
                    sarfasl_class.select(@"select * from tbl_Sarfasl
                                                  where Code_Parent_Sarfasl=N'" + _ID_tbl_Sarfasl +
                                         "'order by CONVERT(int,Code_Self_Hesab_Sarfasl) desc");
                if (dtSearch.Rows.Count > 0)
                {
                    // Suffixes are padded to two digits. If the largest is 4, the next is "0" + 5
                    // = "05". If it is 9, the padding is skipped and the next is "10". If it is
                    // 12, the next is "13", so with a parent code "11" the box shows "1113".
                    if (int.Parse(dtSearch.Rows[0]["Code_Self_Hesab_Sarfasl"].ToString()) < 9)
                    {
                        Self_Hesab_Sarfasl_Str =
                            "0" +
                            (int.Parse(dtSearch.Rows[0]["Code_Self_Hesab_Sarfasl"].ToString()) + 1);
                        TCode_Hesab.Text = _Code_Hesab_Sarfasl + Self_Hesab_Sarfasl_Str;
                    }
                    else
                    {
                        Self_Hesab_Sarfasl_Str =
                            (int.Parse(dtSearch.Rows[0]["Code_Self_Hesab_Sarfasl"].ToString()) + 1).ToString();
                        TCode_Hesab.Text = _Code_Hesab_Sarfasl + Self_Hesab_Sarfasl_Str;
                    }
                }
                else
                {
                    // A parent with no children starts at "01", e.g. "1101" for parent code "11".
                    Self_Hesab_Sarfasl_Str = "01";
                    TCode_Hesab.Text = _Code_Hesab_Sarfasl + Self_Hesab_Sarfasl_Str;
                }
                // The result is now in Self_Hesab_Sarfasl_Str and TCode_Hesab, so the query table
                // is no longer needed.
                dtSearch.Dispose();
            }
            catch (Exception error)
            {
                dtSearch.Dispose();
                // On failure the suffix and code box keep their previous values.
                MsgBox.ShowMessage(0, error.Message, "خطا", "تایید", "بله", "انصراف");
            }
        }

        #endregion

        #region Event handler

        private void frmBase_Kole_Group_Load(object sender, EventArgs e)
        {
            try
            {
                // The nature is chosen first by the parent's code: the listed codes select the
                // first, second or third item of the combo's list. For any other code it is chosen
                // from the parent's own nature text. If neither matches, the drop-down list is
                // left with no selection, and its Text is empty at save time.
                if (_Code_Hesab_Sarfasl == "11" || _Code_Hesab_Sarfasl == "12" || _Code_Hesab_Sarfasl == "51" ||
                    _Code_Hesab_Sarfasl == "61")
                    cmbMahiyate_Hesab.SelectedIndex = 0;
                else if (_Code_Hesab_Sarfasl == "21" || _Code_Hesab_Sarfasl == "22" || _Code_Hesab_Sarfasl == "31" ||
                         _Code_Hesab_Sarfasl == "41")
                    cmbMahiyate_Hesab.SelectedIndex = 1;
                else if (_Code_Hesab_Sarfasl == "71")
                    cmbMahiyate_Hesab.SelectedIndex = 2;
                else
                {
                    if (_Mahiyat_Hesab_Sarfasl == "ترازنامه ای" || _Mahiyat_Hesab_Sarfasl == "سود و زیانی")
                        cmbMahiyate_Hesab.SelectedIndex = 0;
                    else if (_Mahiyat_Hesab_Sarfasl == "انتظامی")
                        cmbMahiyate_Hesab.SelectedIndex = 2;
                }

                lblSarfasl.Text = _Name_Hesab_Sarfasl;
                // Must be off before binding so that only the designer's columns appear, each
                // filled through its DataPropertyName.
                dgSarfasl.AutoGenerateColumns = false;

                // Must run before the binding below because it is what fills dtSarfasl.
                Check_Buttons_Enable();

                dgSarfasl.DataSource = dtSarfasl;
                TName_Hesab.Focus();
            }
            catch (Exception error)
            {
                MsgBox.ShowMessage(0, error.Message, "خطا", "تایید", "بله", "انصراف");
            }
        }

        /// <summary>
        /// "New" is just the shared reset: it recomputes the code, clears the name and leaves edit
        /// mode.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            Check_Buttons_Enable();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                //###کنترل خالی نبودن نام حساب
                if (TName_Hesab.Text.Trim() == "")
                {
                    // A blank or whitespace-only name is rejected in both modes before any
                    // database work.
                    MsgBox.ShowMessage(0, ".نام سرفصل را وارد نمایید", "خطا", "تایید", "بله", "انصراف");
                    TName_Hesab.Focus();
                    TName_Hesab.SelectAll();
                    return;
                }

                // In "new" mode the code comes from Self_Hesab_Sarfasl_Str, computed at the last
                // reset.
                if (Action == "new")
                {
                    //###کنترل تعیین کردن کد مجاز جدید
                    if (int.Parse(Self_Hesab_Sarfasl_Str) > 99)
                    {
                        MsgBox.ShowMessage(0,
                            ".تعداد کد کل تعریف شده برای سرفصل کل به حداکثر رسیده است ",
                            "هشدار جهت حداکثر کد تعریف شده", "تایید", "بله", "انصراف");
                        // The suffix has only two digits, so once the largest existing one is 99
                        // the computed "100" blocks further inserts.
                        return;
                    }
                    //###پایان کنترل تعیین کردن کد مجاز جدید

                    //###کنترل تکراری نبودن اطلاعات
                    dtSearch =
                        sarfasl_class.select("select * from tbl_Sarfasl" +
                            "\r\n                                                       where Name_Hesab_Sarfasl=N'" +
                            TName_Hesab.Text.Trim().Replace("'", "''") + "' and Code_Parent_Sarfasl=N'" + _ID_tbl_Sarfasl + "'");
                    // Names must be unique among children of the same parent only; quotes are
                    // doubled in the name so that it stays inside the SQL string literal.
                    if (dtSearch.Rows.Count > 0)
                    {
                        dtSearch.Dispose();
                        MsgBox.ShowMessage(0, ".نام سرفصل تکراری می باشد", "خطا", "تایید", "بله", "انصراف");
                        TName_Hesab.Focus();
                        TName_Hesab.SelectAll();
                        return;
                    }
                    //###پایان کنترل تکراری نبودن اطلاعات

                    //###ثبت اطلاعات
                    sarfasl_class._Name_Hesab_Sarfasl = TName_Hesab.Text.Trim();
                    sarfasl_class._Code_Hesab_Sarfasl = TCode_Hesab.Text.Trim();
                    sarfasl_class._Code_Self_Hesab_Sarfasl = Self_Hesab_Sarfasl_Str;
                    sarfasl_class._Mahiyat_Hesab_Sarfasl = cmbMahiyate_Hesab.Text.Trim();
                    sarfasl_class._Code_Parent_Sarfasl = _ID_tbl_Sarfasl;
                    // Rows created here are always level 2, deletable by the user, and marked
                    // tafsir-pazir.
                    sarfasl_class._Code_Level_Sarfasl = 2;
                    sarfasl_class._User_Allow_ToDelete = true;
                    sarfasl_class._Tafsir_Pazir = true;

                    // The log entry is built and written only after the insert returns, so a
                    // failed insert throws to the catch without writing a log.
                    sarfasl_class.Insert();

                    //###ثبت اطلاعات برای ثبت لاگ
                    log_class._Log_Description = "";
                    log_class._Log_Description += @"*تعریف سرفصل کل*" + Environment.NewLine;
                    log_class._Log_Description += @"نام : " + TName_Hesab.Text.Trim() + Environment.NewLine;
                    log_class._Log_Description += @"کد : " + TCode_Hesab.Text.Trim() + Environment.NewLine;
                    log_class._Log_Description += @"ماهیت : " + cmbMahiyate_Hesab.Text.Trim() + Environment.NewLine;
                    log_class._Log_Description += @"زیر مجموعه گروه : " + _Name_Hesab_Sarfasl;
                    log_class._Form_Name = "فرم تعریف سرفصل";
                    log_class.insert();
                    //###پایان ثبت اطلاعات برای ثبت لاگ
                    //###پایان ثبت اطلاعات

                    Check_Buttons_Enable();

                    // Check_Buttons_Enable replaced dtSarfasl, so the grid is rebound to show the
                    // new row.
                    dgSarfasl.DataSource = dtSarfasl;
                    // The insert guarantees at least one row, so Rows[0] exists; the highlight is
                    // moved to the last row of the reloaded list.
                    dgSarfasl.Rows[0].Selected = false;
                    dgSarfasl.Rows[dgSarfasl.Rows.Count - 1].Selected = true;
                    // Shared flag that other code can read to learn that the account list changed.
                    ClassLayer.GlobalVars.Update_Action = "ok";
                }
                else if (Action == "edit")
                {
                    // Confirms the row loaded for editing still exists, since another form may
                    // have deleted it after it was clicked.
                    dtSearch = sarfasl_class.select("select ID_tbl_Sarfasl from tbl_Sarfasl where ID_tbl_Sarfasl=" +
                                                    dgSarfasl["ID_tbl_Sarfasl", DGIndex].Value);
                    if (dtSearch.Rows.Count <= 0)
                    {
                        MsgBox.ShowMessage(0, ".حساب سرفصل توسط فرم دیگری حذف شده است", "خطا", "تاييد", "بله", "انصراف");
                        return;
                    }

                    // The duplicate check runs only when the name changed. A single match is
                    // allowed when it is the row being edited (same ID); two or more matches, or
                    // one match with a different ID, stop the save.
                    if (Old_NameSarfasl != TName_Hesab.Text.Trim())
                    {
                        dtSearch =
                            sarfasl_class.select("select * from tbl_Sarfasl" +
                                "\r\n                                                       where Name_Hesab_Sarfasl=N'" +
                                TName_Hesab.Text.Trim().Replace("'", "''") + "' and Code_Parent_Sarfasl=N'" + _ID_tbl_Sarfasl + "'");
                        if (dtSearch.Rows.Count > 0)
                            if (dtSearch.Rows.Count > 1)
                            {
                                dtSearch.Dispose();
                                MsgBox.ShowMessage(0, ".نام سرفصل تکراری می باشد", "خطا", "تایید", "بله",
                                    "انصراف");
                                return;
                            }
                            else
                            {
                                if (int.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString()) !=
                                    int.Parse(dgSarfasl["ID_tbl_Sarfasl", DGIndex].Value.ToString()))
                                {
                                    dtSearch.Dispose();
                                    MsgBox.ShowMessage(0, ".نام سرفصل تکراری می باشد", "خطا", "تایید", "بله",
                                        "انصراف");
                                    return;
                                }
                            }
                    }

                    // Only name and nature change in "edit" mode; the code box is read-only and
                    // the code is not sent to Update.
                    dgSarfasl["Name_Hesab_Sarfasl", DGIndex].Value = TName_Hesab.Text.Trim();
                    dgSarfasl["Mahiyat_Hesab_Sarfasl", DGIndex].Value = cmbMahiyate_Hesab.Text.Trim();

                    //###ثبت اطلاعات
                    sarfasl_class._ID_tbl_Sarfasl = int.Parse(dgSarfasl["ID_tbl_Sarfasl", DGIndex].Value.ToString());
                    sarfasl_class._Name_Hesab_Sarfasl = TName_Hesab.Text.Trim();
                    sarfasl_class._Mahiyat_Hesab_Sarfasl = cmbMahiyate_Hesab.Text.Trim();
                    sarfasl_class.Update();

                    //###ثبت اطلاعات برای ثبت لاگ
                    log_class._Log_Description = "";
                    // Old values come from the snapshot taken in dgSarfasl_CellClick. The code is
                    // logged as both old and new, and it cannot differ.
                    log_class._Log_Description += @"*ویرایش اطلاعات سرفصل کل - قبل از ویرایش*" + Environment.NewLine;
                    log_class._Log_Description += @"نام قبلی : " + Old_NameSarfasl + Environment.NewLine;
                    log_class._Log_Description += @"کد قبلی : " + Old_CodeSarfasl + Environment.NewLine;
                    log_class._Log_Description += @"ماهیت قبلی : " + Old_Mihiyat_Sarfasl + Environment.NewLine;
                    log_class._Log_Description += @"نام جدید : " + TName_Hesab.Text.Trim() + Environment.NewLine;
                    log_class._Log_Description += @"کد جدید : " + TCode_Hesab.Text.Trim() + Environment.NewLine;
                    log_class._Log_Description += @"ماهیت جدید : " + cmbMahiyate_Hesab.Text.Trim() + Environment.NewLine;
                    log_class._Log_Description += @"زیر مجموعه گروه : " + _Name_Hesab_Sarfasl;
                    log_class._Form_Name = "فرم تعریف سرفصل";
                    log_class.insert();
                    //###پایان ثبت اطلاعات برای ثبت لاگ
                    //###پایان ثبت اطلاعات

                    Check_Buttons_Enable();
                    ClassLayer.GlobalVars.Update_Action = "ok";
                }
            }
            catch (Exception error)
            {
                MsgBox.ShowMessage(0, error.Message, "خطا", "تایید", "بله", "انصراف");
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnPrint_List_Click(object sender, EventArgs e)
        {
            // Prints whatever dtSarfasl currently holds, which is the search result if a search is
            // active, with the parent's name as subtitle.
            Reports.frmReport_Factor obj = new Reports.frmReport_Factor(dtSarfasl, "لیست سرفصل های حسابداری / حساب های تفصیل کل",
                lblSarfasl.Text, "", "Koll_List");
            obj.ShowDialog();
        }

        private void frmBase_Kole_Group_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set on the form, so these shortcuts fire even while a child control
            // has focus. The ModifierKeys equality needs Control alone; Ctrl+Shift+S, for example,
            // does not match.
            if (ModifierKeys == Keys.Control && e.KeyCode == Keys.N)
                btnNew_Click(null, null);
            // Shortcuts respect the enabled state of their buttons, so permission and row-count
            // rules also apply to the keyboard.
            if (ModifierKeys == Keys.Control && e.KeyCode == Keys.S && btnSave.Enabled == true)
                btnSave_Click(null, null);
            if (e.KeyCode == Keys.Escape)
                btnCancel_Click(null, null);

            if (ModifierKeys == Keys.Control && e.KeyCode == Keys.P && btnPrint_List.Enabled == true)
                btnPrint_List_Click(null, null);
            if (ModifierKeys == Keys.Control && e.KeyCode == Keys.E && btnExport_Excel.Enabled == true)
                btnExport_Excel_Click(null, null);
            if (e.KeyCode == Keys.Escape) Close();
        }

        private void frmBase_Kole_Group_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Releases both working tables when the form closes.
            dtSarfasl.Dispose();
            dtSearch.Dispose();
        }

        private void btnPrint_List_MouseHover(object sender, EventArgs e)
        {
            // The tooltip text names the shortcut handled in the form's KeyDown handler.
            toolTip1.Show(@"چاپ لیست سرفصل مجموعه جاری Ctrl+P", btnPrint_List);
        }

        private void btnGardesh_Hesab_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show(@"گردش حساب", btnGardesh_Hesab);
        }

        private void btnExport_Excel_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show(@"خروجی اکسل سرفصل مجموعه جاری Ctrl+E", btnExport_Excel);
        }


        private void dgSarfasl_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Cleared first so that a click that fails a check below does not leave an earlier
                // row marked for editing.
                DGIndex = -1;
                // An empty grid has no current row, so the handler stops before reading one.
                if (dgSarfasl.Rows.Count <= 0) return;
                // Whichever column was clicked, the row is first checked against the database so
                // that rows deleted elsewhere are reported and not acted on.
                dtSearch = sarfasl_class.select("select ID_tbl_Sarfasl from tbl_Sarfasl where ID_tbl_Sarfasl=" +
                                                dgSarfasl["ID_tbl_Sarfasl", dgSarfasl.CurrentRow.Index].Value);
                if (dtSearch.Rows.Count <= 0)
                {
                    MsgBox.ShowMessage(0, ".حساب سرفصل توسط فرم دیگری حذف شده است", "خطا", "تاييد", "بله", "انصراف");
                    return;
                }
                // The column is looked up by name; the indexer's name match ignores case, so
                // "clmDel" finds the designer's ClmDel image column. Selection mode is per cell,
                // so this is true only when the click landed in that column.
                if (dgSarfasl["clmDel", dgSarfasl.CurrentRow.Index].Selected)
                {
                    // Rows carrying a false User_Allow_ToDelete cannot be deleted from here. Rows
                    // inserted by this form are created with true.
                    if (!(bool)dgSarfasl["User_Allow_ToDelete", dgSarfasl.CurrentRow.Index].Value)
                    {
                        MsgBox.ShowMessage(0, ".امکان حذف حساب کل از پیش تعریف شده وجود ندارد", "!خطا", "تایید", "بله", "انصراف");
                        return;
                    }
                    // Children point to their parent by its ID, so any row whose
                    // Code_Parent_Sarfasl equals this ID blocks the delete until those children
                    // are removed.
                    dtSearch =
                        sarfasl_class.select("select * from tbl_Sarfasl where Code_Parent_Sarfasl=N'" +
                                             dgSarfasl["ID_tbl_Sarfasl", dgSarfasl.CurrentRow.Index].Value + "'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        MsgBox.ShowMessage(0,
                            "حساب کل انتخاب شده، دارای حساب معین می باشد. ابتدا حساب های معین این کل را حذف نمایید", "!خطا", "تایید",
                            "بله", "انصراف");
                        return;
                    }
                    DialogResult msgResult = MsgBox.ShowMessage(0, "اطلاعات مورد نظر حذف می شود آیا مطمئن هستید؟",
                        "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    if (msgResult == DialogResult.Yes) return;
                    // The row object is captured before the delete so that it can be removed from
                    // the grid afterwards.
                    DataGridViewRow row = dgSarfasl.Rows[dgSarfasl.CurrentRow.Index];

                    //###ثبت اطلاعات برای ثبت لاگ
                    log_class._Log_Description = "";
                    log_class._Log_Description += @"*حذف سرفصل کل*" + Environment.NewLine;
                    log_class._Log_Description += @"نام : " +
                                                  dgSarfasl["Name_Hesab_Sarfasl", dgSarfasl.CurrentRow.Index].Value +
                                                  Environment.NewLine;
                    log_class._Log_Description += @"کد : " +
                                                  dgSarfasl["Code_Hesab_Sarfasl", dgSarfasl.CurrentRow.Index].Value +
                                                  Environment.NewLine;
                    // The nature logged is the combo's current text, not the deleted row's stored
                    // value.
                    log_class._Log_Description += @"ماهیت : " + cmbMahiyate_Hesab.Text.Trim();
                    log_class._Form_Name = "فرم تعریف سرفصل";
                    log_class.insert();
                    //###پایان ثبت اطلاعات برای ثبت لاگ

                    sarfasl_class._ID_tbl_Sarfasl = int.Parse(dgSarfasl["ID_tbl_Sarfasl", dgSarfasl.CurrentRow.Index].Value.ToString());
                    sarfasl_class.Delete();

                    // The grid row is removed directly; the following reset reloads dtSarfasl and
                    // recomputes the next code, which may reuse the freed suffix if it was the
                    // largest.
                    dgSarfasl.Rows.Remove(row);
                    Check_Buttons_Enable();
                    TName_Hesab.Focus();
                    ClassLayer.GlobalVars.Update_Action = "ok";
                }
                else
                {
                    // Any other column loads the row into the entry boxes and switches
                    // btnSave_Click to update it.
                    Action = "edit";
                    TName_Hesab.Text = dgSarfasl["Name_Hesab_Sarfasl", dgSarfasl.CurrentRow.Index].Value.ToString();
                    TCode_Hesab.Text = dgSarfasl["Code_Hesab_Sarfasl", dgSarfasl.CurrentRow.Index].Value.ToString();
                    cmbMahiyate_Hesab.Text = dgSarfasl["Mahiyat_Hesab_Sarfasl", dgSarfasl.CurrentRow.Index].Value.ToString();
                    // Snapshot of the loaded values for the duplicate test and the edit log in
                    // btnSave_Click.
                    Old_NameSarfasl = TName_Hesab.Text;
                    Old_CodeSarfasl = TCode_Hesab.Text;
                    Old_Mihiyat_Sarfasl = cmbMahiyate_Hesab.Text;
                    TName_Hesab.Focus();
                    DGIndex = dgSarfasl.CurrentRow.Index;
                    // Search is disabled while editing because it rebinds the grid, which could
                    // make DGIndex point at a different row.
                    TSerach_Name_Hesab.Enabled = false;
                }
            }
            catch (Exception error)
            {
                MsgBox.ShowMessage(0, error.Message, "خطا", "تایید", "بله", "انصراف");
            }
        }

        private void dgSarfasl_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Writes a 1-based row number into the first column whenever a cell of that row is
            // formatted, e.g. row index 0 shows 1. It is not stored in the data.
            dgSarfasl.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;
        }

        private void dgSarfasl_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Opens the child-account form for the double-clicked row after confirming the row
                // still exists. This form's parent name goes along as the last argument.
                if (dgSarfasl.Rows.Count > 0)
                {
                    dtSearch =
                        sarfasl_class.select("select ID_tbl_Sarfasl from tbl_Sarfasl where ID_tbl_Sarfasl=" +
                                             dgSarfasl["ID_tbl_Sarfasl", dgSarfasl.CurrentRow.Index].Value);
                    if (dtSearch.Rows.Count <= 0)
                    {
                        MsgBox.ShowMessage(0, ".حساب سرفصل توسط فرم دیگری حذف شده است", "خطا", "تاييد", "بله", "انصراف");
                        return;
                    }
                    frmBase_Moein obj =
                        new frmBase_Moein(
                            int.Parse(dgSarfasl["ID_tbl_Sarfasl", dgSarfasl.CurrentRow.Index].Value.ToString()),
                            dgSarfasl["Name_Hesab_Sarfasl", dgSarfasl.CurrentRow.Index].Value.ToString(),
                            dgSarfasl["Code_Hesab_Sarfasl", dgSarfasl.CurrentRow.Index].Value.ToString(),
                            dgSarfasl["Mahiyat_Hesab_Sarfasl", dgSarfasl.CurrentRow.Index].Value.ToString(),
                            lblSarfasl.Text);
                    obj.ShowDialog();
                }
            }
            catch (Exception error)
            {
                MsgBox.ShowMessage(0, error.Message, "!خطا", "تایید", "بله", "انصراف");
            }
        }

        private void dgSarfasl_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter on the grid opens the same child-account form as a double-click, without
                // the existence check.
                if (dgSarfasl.Rows.Count > 0)
                    if (e.KeyCode == Keys.Return)
                    {
                        frmBase_Moein obj =
                            new frmBase_Moein(
                                int.Parse(dgSarfasl["ID_tbl_Sarfasl", dgSarfasl.CurrentRow.Index].Value.ToString()),
                                dgSarfasl["Name_Hesab_Sarfasl", dgSarfasl.CurrentRow.Index].Value.ToString(),
                                dgSarfasl["Code_Hesab_Sarfasl", dgSarfasl.CurrentRow.Index].Value.ToString(),
                                dgSarfasl["Mahiyat_Hesab_Sarfasl", dgSarfasl.CurrentRow.Index].Value.ToString(),
                                lblSarfasl.Text);
                        obj.ShowDialog();
                    }
            }
            catch (Exception error)
            {
                MsgBox.ShowMessage(0, error.Message, "!خطا", "تایید", "بله", "انصراف");
            }
        }

        private void TSerach_Name_Hesab_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Whitespace-only input shows all children. Otherwise a substring match on the
                // name within the same parent is used, e.g. "بان" matches any name containing it,
                // with quotes doubled.
                if (TSerach_Name_Hesab.Text.Trim() != "")
                    dtSarfasl =
                        sarfasl_class.select("select * from tbl_Sarfasl where Code_Parent_Sarfasl=N'" + _ID_tbl_Sarfasl +
                                             "' and Name_Hesab_Sarfasl like N'%" + TSerach_Name_Hesab.Text.Trim().Replace("'", "''") + "%'");
                else
                    dtSarfasl =
                        sarfasl_class.select("select * from tbl_Sarfasl  where Code_Parent_Sarfasl=N'" +
                                             _ID_tbl_Sarfasl + "'");

                // The search replaces dtSarfasl, so the print and export actions work on the
                // filtered rows. The next-code suffix is not recomputed here.
                dgSarfasl.DataSource = dtSarfasl;

                // Repeats the row-count and permission rules of Check_Buttons_Enable for the
                // filtered result, without resetting the entry boxes or the mode.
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

                //#دسترسی کاربر
                DataRow drUser_Permission =
                    ClassLayer.GlobalVars.userr_class.GetUserPermission("itmSarfasl_Hesab_Kol_Manage");
                if (drUser_Permission == null)
                {
                    dgSarfasl.Enabled = false;
                    btnSave.Enabled = false;
                    btnExport_Excel.Enabled = false;
                    btnPrint_List.Enabled = false;
                }

                drUser_Permission = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmGardesh");
                if (drUser_Permission == null) btnGardesh_Hesab.Enabled = false;
                //#پایان غیر فعال کردن و فعال کردن گزینه منو
            }
            catch (Exception error)
            {
                MsgBox.ShowMessage(0, error.Message, "!خطا", "تایید", "بله", "انصراف");
            }
        }

        private void btnGardesh_Hesab_Click(object sender, EventArgs e)
        {
            // With no rows the turnover form opens with empty arguments; otherwise it receives the
            // current row's name and code under the "Sarfasl" kind.
            if (dgSarfasl.Rows.Count <= 0)
            {
                Amaliyat_Maly.frmGardesh obj = new Amaliyat_Maly.frmGardesh("", "", "", "");
                obj.ShowDialog();
            }
            else
            {
                Amaliyat_Maly.frmGardesh obj = new Amaliyat_Maly.frmGardesh("Sarfasl",
                    dgSarfasl["Name_Hesab_Sarfasl", dgSarfasl.CurrentRow.Index].Value.ToString(),
                    dgSarfasl["Code_Hesab_Sarfasl", dgSarfasl.CurrentRow.Index].Value.ToString(), "");
                obj.ShowDialog();
            }
        }
        #endregion

        /// <summary>
        /// Enter moves focus from the name to the nature, and from there to the save button, so
        /// data entry can be done from the keyboard.
        /// </summary>
        private void TName_Hesab_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                cmbMahiyate_Hesab.Focus();
        }

        private void cmbMahiyate_Hesab_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                btnSave.Focus();
        }


    }
}
