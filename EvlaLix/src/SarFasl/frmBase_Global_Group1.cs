/*
 * Lists, adds, edits and deletes the top-level account groups of the chart of accounts, which are
 * the tbl_Sarfasl rows whose Code_Parent_Sarfasl is 0, and opens the child-account, turnover and
 * report forms from them. Check_Buttons_Enable is the common reset: it reloads the group table,
 * clears the editors, returns the form to "new" mode and re-applies the user's permissions, and it
 * runs after load, after "new", after every save and after every delete. A click on a grid row
 * either starts a delete or copies the row into the editors and switches btnSave into "edit" mode.
 * Action and DGIndex carry that mode from the click to the save. Each save or delete writes a log
 * entry and sets ClassLayer.GlobalVars.Update_Action to "ok".
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace EvlaLix.SarFasl
{
    public partial class frmBase_Global_Group1 : Form
    {        
        #region -Public Variables-
        /// <summary>
        /// Data-access object for tbl_Sarfasl. Its underscore-prefixed properties are filled field
        /// by field just before Insert, Update or Delete, so they hold the last values written by
        /// this form.
        /// </summary>
        ClassLayer.Amaliyat_Paye.tbl_Sarfasl_Class sarfasl_class = new ClassLayer.Amaliyat_Paye.tbl_Sarfasl_Class();
        /// <summary>
        /// Writes audit entries. _Log_Description is rebuilt from an empty string before each
        /// insert, so entries never carry text over from the previous one.
        /// </summary>
        ClassLayer.Amaliyat_Paye.tbl_Log_Class log_class = new ClassLayer.Amaliyat_Paye.tbl_Log_Class();

        /// <summary>
        /// Always the grid's DataSource. Check_Buttons_Enable and the search box replace this
        /// reference, and the grid shows the new table only once a caller assigns it to DataSource
        /// again.
        /// </summary>
        DataTable dtSarfasl = new DataTable();//برای نمایش نتایج جستجو
        /// <summary>
        /// Short-lived result of the duplicate and existence queries. It is reassigned on every
        /// check, so no value in it outlives the handler that filled it.
        /// </summary>
        DataTable dtSearch = new DataTable();//برای گرفتن نتایج از جداول

        /// <summary>
        /// Name, code and nature as they were when the row was clicked for editing, kept so the
        /// edit log can show before and after values.
        /// </summary>
        string Old_NameSarfasl = "";
        string Old_CodeSarfasl = "";
        string Old_Mihiyat_Sarfasl = "";
        /// <summary>
        /// Grid index of the row being edited, or -1 when no row is selected for editing. The edit
        /// branch of btnSave_Click reads and writes the grid cells at this index.
        /// </summary>
        int DGIndex = -1;
        /// <summary>
        /// Either "new" or "edit". It selects which branch btnSave_Click runs; any other value
        /// makes a save do nothing.
        /// </summary>
        string Action = "";
        #endregion
        public frmBase_Global_Group1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reloads only the top-level groups (Code_Parent_Sarfasl=0), clears both editors and
        /// resets the form to "new" mode with DGIndex -1. The two permission checks come after the
        /// row-count check, so a missing permission overrides the enabling done for a non-empty
        /// list.
        /// </summary>
        private void Check_Buttons_Enable()
        {
            dtSarfasl = sarfasl_class.select("select * from tbl_Sarfasl where Code_Parent_Sarfasl=0");
            TCode_Hesab.Text = "";
            TName_Hesab.Text = "";
            TCode_Hesab.Focus();
            btnSave.Enabled = true;
            dgSarfasl.Enabled = true;
            TSerach_Name_Hesab.Enabled = true;
            DGIndex = -1;
            Action = "new";

            // The print, turnover and export buttons need at least one group row. For example,
            // with zero rows all three are disabled even for a user who has every permission.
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

            DataRow drPermission;
            //برای مجوز ویرایش درختواره سرفصل
            drPermission = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmSarfasl_Hesab_Group_Manage");
            // A null permission row means the user may not manage groups, so the grid and save are
            // locked and printing and exporting are switched off as well.
            if (drPermission == null)
            {
                dgSarfasl.Enabled = false;
                btnSave.Enabled = false;
                btnExport_Excel.Enabled = false;
                btnPrint_List.Enabled = false;
            }
            //برای دسترسی به کارت حساب ها
            drPermission = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmGardesh");
            // Turnover access needs its own permission, checked separately from group management.
            if (drPermission == null) btnGardesh_Hesab.Enabled = false;
        }
        private void frmBase_Global_Group_Load(object sender, EventArgs e)
        {
            try
            {
                // Selecting the first nature item here ensures the combo has a value, so the
                // nature check in btnSave_Click passes unless the selection is cleared later.
                cmbMahiyate_Hesab.SelectedIndex = 0;
                // Turning off auto-generation keeps only the designer columns, and each one binds
                // by its DataPropertyName to a tbl_Sarfasl column of the same name.
                dgSarfasl.AutoGenerateColumns = false;
                // The table must be loaded before it is bound on the next line, because
                // Check_Buttons_Enable replaces the dtSarfasl reference.
                Check_Buttons_Enable();
                dgSarfasl.DataSource = dtSarfasl;
                TCode_Hesab.Focus();
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            Check_Buttons_Enable();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Validation runs in a fixed order: name, then code, then nature. The first
                // failing field gets focus and stops the save.
                if (TName_Hesab.Text.Trim() == "")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".نام حساب را وارد نمایید", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    TName_Hesab.Focus();
                    TName_Hesab.SelectAll();
                    return;
                }
                if (TCode_Hesab.Text.Trim() == "")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".کد حساب را وارد نمایید", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    TCode_Hesab.Focus();
                    TCode_Hesab.SelectAll();
                    return;
                }

                if (cmbMahiyate_Hesab.SelectedItem == null)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".ماهیت حساب گروه را مشخص نمایید", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    cmbMahiyate_Hesab.Focus();
                    cmbMahiyate_Hesab.SelectAll();
                    return;
                }
                
                if (Action == "new")
                {
                    // Name uniqueness is checked only among top-level groups. Single quotes in the
                    // name are doubled so that the text stays inside the N'...' literal.
                    dtSearch = sarfasl_class.select(@"select * from tbl_Sarfasl
                                                       where Name_Hesab_Sarfasl=N'" + TName_Hesab.Text.Trim().Replace("'", "''") + "' and Code_Parent_Sarfasl=0");
                    if (dtSearch.Rows.Count > 0)
                    {
                        dtSearch.Dispose();
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".نام سرفصل تکراری می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    // Code uniqueness uses the same top-level scope. A code may therefore match
                    // the code of a lower-level account without being rejected.
                    dtSearch = sarfasl_class.select(@"select * from tbl_Sarfasl
                                                       where Code_Hesab_Sarfasl=N'" + TCode_Hesab.Text.Trim().Replace("'", "''") + "' and Code_Parent_Sarfasl=0");
                    if (dtSearch.Rows.Count > 0)
                    {
                        dtSearch.Dispose();
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".کد سرفصل تکراری می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    sarfasl_class._Name_Hesab_Sarfasl = TName_Hesab.Text.Trim();
                    sarfasl_class._Code_Hesab_Sarfasl = TCode_Hesab.Text.Trim();
                    // The self code is set to the same typed code because a group has no parent
                    // prefix. A new group is always level 1, deletable and tafsir-enabled.
                    sarfasl_class._Code_Self_Hesab_Sarfasl = TCode_Hesab.Text.Trim();
                    sarfasl_class._Mahiyat_Hesab_Sarfasl = cmbMahiyate_Hesab.Text.Trim();
                    sarfasl_class._Code_Level_Sarfasl = 1;
                    sarfasl_class._User_Allow_ToDelete = true;

                    sarfasl_class._Tafsir_Pazir = true;
                    sarfasl_class.Insert();

                    // The reload is followed by a rebind, so the grid shows the table that now
                    // includes the new row.
                    Check_Buttons_Enable();
                    dgSarfasl.DataSource = dtSarfasl;
                    // Clears the default selection of the first row and highlights the last row,
                    // where the newly inserted group is expected to appear.
                    dgSarfasl.Rows[0].Selected = false;
                    dgSarfasl.Rows[dgSarfasl.Rows.Count - 1].Selected = true;

                    //ثبت Log         
                    log_class._Log_Description = "";
                    // The log is written only after Insert returns. If Insert throws, the catch
                    // block shows the message and no log entry is written.
                    log_class._Log_Description += "*تعریف سرفصل گروه*" + Environment.NewLine;
                    log_class._Log_Description += "نام : " + TName_Hesab.Text.Trim() + Environment.NewLine;
                    log_class._Log_Description += "کد : " + TCode_Hesab.Text.Trim() + Environment.NewLine;
                    log_class._Log_Description += "ماهیت : " + cmbMahiyate_Hesab.Text.Trim();
                    log_class._Form_Name = "فرم تعریف سرفصل";
                    log_class.insert();

                    ClassLayer.GlobalVars.Update_Action = "ok";
                }
                else if (Action == "edit")
                {
                    // Confirms that the row being edited still exists in the database, because
                    // another form may have deleted it after this grid was loaded.
                    dtSearch = sarfasl_class.select(@"select ID_tbl_Sarfasl from tbl_Sarfasl where ID_tbl_Sarfasl=" + dgSarfasl["ID_tbl_Sarfasl", DGIndex].Value.ToString());
                    if (!(dtSearch.Rows.Count > 0))
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب سرفصل توسط فرم دیگری حذف شده است", "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    dtSearch = sarfasl_class.select(@"select * from tbl_Sarfasl
                                                       where Name_Hesab_Sarfasl=N'" + TName_Hesab.Text.Trim().Replace("'", "''") + "' and Code_Parent_Sarfasl=0");
                    // During an edit, a name match is allowed only when it is the edited row
                    // itself. Two or more matches are always rejected. With one match, the IDs are
                    // compared: editing ID 5 and finding ID 5 passes, but finding ID 7 is
                    // rejected.
                    if (dtSearch.Rows.Count > 0)
                    {
                        if (dtSearch.Rows.Count > 1)
                        {
                            dtSearch.Dispose();
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".نام سرفصل تکراری می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        if (!(int.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString()) == int.Parse(dgSarfasl["ID_tbl_Sarfasl", DGIndex].Value.ToString())))
                        {
                            dtSearch.Dispose();
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".نام سرفصل تکراری می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                    }

                    dtSearch = sarfasl_class.select(@"select * from tbl_Sarfasl
                                                       where Code_Hesab_Sarfasl=N'" + TCode_Hesab.Text.Trim().Replace("'", "''") + "' and Code_Parent_Sarfasl=0");
                    // The code check follows the same rule as the name check: one match is allowed
                    // only when it is the row being edited.
                    if (dtSearch.Rows.Count > 0)
                    {
                        if (dtSearch.Rows.Count > 1)
                        {
                            dtSearch.Dispose();
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".کد سرفصل تکراری می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        if (!(int.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString()) == int.Parse(dgSarfasl["ID_tbl_Sarfasl", DGIndex].Value.ToString())))
                        {
                            dtSearch.Dispose();
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".کد سرفصل تکراری می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                    }

                    // The grid cells are updated before the database Update, so the visible row
                    // already shows the new values when Update is called.
                    dgSarfasl["Name_Hesab_Sarfasl", DGIndex].Value = TName_Hesab.Text.Trim();
                    dgSarfasl["Code_Hesab_Sarfasl", DGIndex].Value = TCode_Hesab.Text.Trim();
                    dgSarfasl["Mahiyat_Hesab_Sarfasl", DGIndex].Value = cmbMahiyate_Hesab.Text.Trim();

                    // Only the ID, code, name and nature are set for the update. The level,
                    // deletable and tafsir values are not touched in this branch.
                    sarfasl_class._ID_tbl_Sarfasl = int.Parse(dgSarfasl["ID_tbl_Sarfasl", DGIndex].Value.ToString());
                    sarfasl_class._Code_Hesab_Sarfasl = TCode_Hesab.Text.Trim();
                    sarfasl_class._Name_Hesab_Sarfasl = TName_Hesab.Text.Trim();
                    sarfasl_class._Mahiyat_Hesab_Sarfasl = cmbMahiyate_Hesab.Text.Trim();
                    sarfasl_class.Update();

                    //ثبت Log
                    log_class._Log_Description = "";
                    // The log records both the old values captured on the row click and the new
                    // values from the editors.
                    log_class._Log_Description += "*ویرایش اطلاعات سرفصل گروه*" + Environment.NewLine;
                    log_class._Log_Description += "نام قبلی  : " + Old_NameSarfasl + Environment.NewLine;
                    log_class._Log_Description += "کد قبلی  : " + Old_CodeSarfasl + Environment.NewLine;
                    log_class._Log_Description += "ماهیت قبلی  : " + Old_Mihiyat_Sarfasl + Environment.NewLine;
                    log_class._Log_Description += "نام جدید  : " + TName_Hesab.Text.Trim() + Environment.NewLine;
                    log_class._Log_Description += "کد جدید  : " + TCode_Hesab.Text.Trim() + Environment.NewLine;
                    log_class._Log_Description += "ماهیت جدید  : " + cmbMahiyate_Hesab.Text.Trim();
                    log_class._Form_Name = "فرم تعریف سرفصل";
                    log_class.insert();

                    // Resets the form to "new" mode after the edit, which also sets DGIndex back
                    // to -1.
                    Check_Buttons_Enable();
                    ClassLayer.GlobalVars.Update_Action = "ok";
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnPrint_List_Click(object sender, EventArgs e)
        {
            // Passes dtSarfasl, which is the currently filtered list, so a report printed after a
            // search holds only the matching groups.
            Reports.frmReport_Factor frm = new Reports.frmReport_Factor(dtSarfasl, "لیست سرفصل های حسابداری / حساب های تفصیل گروه", "گروه", "", "Group_List");
            frm.ShowDialog();
        }

        private void btnGardesh_Hesab_Click(object sender, EventArgs e)
        {
            // With an empty grid the turnover form opens with all-empty arguments. Otherwise it
            // receives "Sarfasl" plus the current row's name and code.
            if (!(dgSarfasl.Rows.Count > 0))
            {
                Amaliyat_Maly.frmGardesh frm=new Amaliyat_Maly.frmGardesh("", "", "", "");
                frm.ShowDialog();
            }
            else
            {
                Amaliyat_Maly.frmGardesh frm1 = new Amaliyat_Maly.frmGardesh("Sarfasl"
                                                                         , dgSarfasl["Name_Hesab_Sarfasl", dgSarfasl.CurrentRow.Index].Value.ToString()
                                                                         , dgSarfasl["Code_Hesab_Sarfasl", dgSarfasl.CurrentRow.Index].Value.ToString()
                                                                         , "");

                frm1.ShowDialog();
            }
        }

        private void dgSarfasl_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Resets DGIndex first, so a click that leads to a delete leaves no row marked for
                // editing.
                DGIndex = -1;
                if(dgSarfasl.Rows.Count > 0)
                {
                    // A selected cell in the ClmDel image column means the user clicked delete on
                    // that row. A click on any other cell loads the row for editing.
                    if (dgSarfasl["ClmDel", dgSarfasl.CurrentRow.Index].Selected)
                    {
                        // Rows with User_Allow_ToDelete false are predefined groups and cannot be
                        // deleted. The cast expects the cell to hold a bool.
                        if (!(bool)dgSarfasl["User_Allow_ToDelete", dgSarfasl.CurrentRow.Index].Value)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".امکان حذف حساب گروه از پیش تعریف شده وجود ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        // Checks that the row still exists before asking for confirmation, because
                        // another form may already have deleted it.
                        dtSearch = sarfasl_class.select(@"select ID_tbl_Sarfasl from tbl_Sarfasl where ID_tbl_Sarfasl=" + dgSarfasl["ID_tbl_Sarfasl", dgSarfasl.CurrentRow.Index].Value.ToString());
                        if (!(dtSearch.Rows.Count > 0))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب سرفصل توسط فرم دیگری حذف شده است", "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        DialogResult d = FarsiMessageBox.MsgBox.ShowMessage(0, "اطلاعات مورد نظر حذف می شود آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        if (d == DialogResult.No)
                        {
                            // Any row whose parent code equals this group's ID is a child account,
                            // and a group that has children is refused for deletion.
                            dtSearch = sarfasl_class.select(@"select * from tbl_Sarfasl where Code_Parent_Sarfasl=N'" + dgSarfasl["ID_tbl_Sarfasl", dgSarfasl.CurrentRow.Index].Value.ToString() + "'");
                            if (dtSearch.Rows.Count > 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, "حساب گروه انتخاب شده، دارای حساب کل می باشد. ابتدا حساب های کل این گروه را حذف نمایید", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }

                            // The row object is taken before Delete so it can be removed from the
                            // grid afterwards without reloading.
                            DataGridViewRow row = dgSarfasl.Rows[dgSarfasl.CurrentRow.Index];
                            //ثبت Log         
                            log_class._Log_Description = "";
                            log_class._Log_Description += "*حذف سرفصل گروه *" + Environment.NewLine;
                            log_class._Log_Description += "نام : " + dgSarfasl["Name_Hesab_Sarfasl", dgSarfasl.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                            log_class._Log_Description += "کد : " + dgSarfasl["Code_Hesab_Sarfasl", dgSarfasl.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                            log_class._Log_Description += "ماهیت : " + cmbMahiyate_Hesab.Text.Trim();
                            log_class._Form_Name = "فرم تعریف سرفصل";
                            // The log is inserted before the database delete, while the grid row
                            // still holds the name and code that the log needs.
                            log_class.insert();
                            sarfasl_class._ID_tbl_Sarfasl = long.Parse(dgSarfasl["ID_tbl_Sarfasl", dgSarfasl.CurrentRow.Index].Value.ToString());
                            sarfasl_class.Delete();
                            dgSarfasl.Rows.Remove(row);
                            Check_Buttons_Enable();
                            TName_Hesab.Focus();
                            Action = "new";
                            ClassLayer.GlobalVars.Update_Action = "ok";                           
                       }
                    }
                    else
                    {
                        // Loads the clicked row into the editors and snapshots it into the Old_
                        // fields for the edit log.
                        Action = "edit";
                        TName_Hesab.Text = dgSarfasl["Name_Hesab_Sarfasl", dgSarfasl.CurrentRow.Index].Value.ToString();
                        TCode_Hesab.Text = dgSarfasl["Code_Hesab_Sarfasl", dgSarfasl.CurrentRow.Index].Value.ToString();
                        cmbMahiyate_Hesab.Text = dgSarfasl["Mahiyat_Hesab_Sarfasl", dgSarfasl.CurrentRow.Index].Value.ToString();
                        Old_NameSarfasl = TName_Hesab.Text;
                        Old_CodeSarfasl = TCode_Hesab.Text;
                        Old_Mihiyat_Sarfasl = cmbMahiyate_Hesab.Text;

                        TName_Hesab.Focus();
                        DGIndex = dgSarfasl.CurrentRow.Index;
                        // The search box is disabled while a row is being edited. A search would
                        // rebind the grid, and DGIndex would then point at a different row.
                        TSerach_Name_Hesab.Enabled = false;                        
                    }
                }                
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void dgSarfasl_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Writes a 1-based running number into the first column (clmRadif) each time a cell is
            // formatted. For example, the row at index 0 shows 1, whatever the data says.
            dgSarfasl.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;
        }

        private void dgSarfasl_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if(dgSarfasl.Rows.Count > 0)
                {
                    // Double-click first confirms that the group still exists. It then opens the
                    // child-account form with the group's ID, name, code, nature and the deletable
                    // flag as a string.
                    dtSearch = sarfasl_class.select(@"select ID_tbl_Sarfasl from tbl_Sarfasl where ID_tbl_Sarfasl=" + dgSarfasl["ID_tbl_Sarfasl", dgSarfasl.CurrentRow.Index].Value.ToString());
                    if (!(dtSearch.Rows.Count > 0))
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب سرفصل توسط فرم دیگری حذف شده است", "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    frmBase_Kole frm = new frmBase_Kole(
                                                         int.Parse(dgSarfasl["ID_tbl_Sarfasl", dgSarfasl.CurrentRow.Index].Value.ToString()),
                                                         dgSarfasl["Name_Hesab_Sarfasl", dgSarfasl.CurrentRow.Index].Value.ToString(),
                                                         dgSarfasl["Code_Hesab_Sarfasl", dgSarfasl.CurrentRow.Index].Value.ToString(),
                                                         dgSarfasl["Mahiyat_Hesab_Sarfasl", dgSarfasl.CurrentRow.Index].Value.ToString(),
                                                         dgSarfasl["User_Allow_ToDelete", dgSarfasl.CurrentRow.Index].Value.ToString());
                    frm.ShowDialog();
                }                
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void dgSarfasl_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if(dgSarfasl.Rows.Count > 0)
                {
                    // Enter on the grid opens the same child-account form as double-click, using
                    // the current row.
                    if (e.KeyCode == Keys.Enter)
                    {                        
                       frmBase_Kole frm = new frmBase_Kole(
                                                         int.Parse(dgSarfasl["ID_tbl_Sarfasl", dgSarfasl.CurrentRow.Index].Value.ToString()),
                                                         dgSarfasl["Name_Hesab_Sarfasl", dgSarfasl.CurrentRow.Index].Value.ToString(),
                                                         dgSarfasl["Code_Hesab_Sarfasl", dgSarfasl.CurrentRow.Index].Value.ToString(),
                                                         dgSarfasl["Mahiyat_Hesab_Sarfasl", dgSarfasl.CurrentRow.Index].Value.ToString(),
                                                         dgSarfasl["User_Allow_ToDelete", dgSarfasl.CurrentRow.Index].Value.ToString());
                        frm.ShowDialog();
                    }                    
                }                 
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        #region - Validating -
        private void TCode_Hesab_KeyDown(object sender, KeyEventArgs e)
        {
            // Blocking Ctrl+V and Ctrl+X keeps pasted text from getting past the digit filter in
            // KeyPress, which only sees typed characters.
            if (e.Control && (e.KeyCode == Keys.V || e.KeyCode == Keys.X))
            {
                e.SuppressKeyPress = true;
            }
            if (e.KeyCode == Keys.Enter)
                TName_Hesab.Focus();
        }

        private void TCode_Hesab_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Accepts the digits '0' to '9' and any character whose code is at or below Backspace
            // (8). With the designer's MaxLength of 2, a code can be at most two digits, such as
            // "12".
            if ((e.KeyChar >= (char)Keys.D0 && e.KeyChar <= (char)Keys.D9) || (e.KeyChar <= (char)Keys.Back))
                e.Handled = false;
            else
                e.Handled = true;
        }

        /// <summary>
        /// Filters the top-level groups by a substring of the name, for example "ban" matches any
        /// name that contains "ban". An empty box shows all groups again.
        /// </summary>
        private void TSerach_Name_Hesab_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (TSerach_Name_Hesab.Text.Trim() != "")
                    dtSarfasl = sarfasl_class.select(@"select * from tbl_Sarfasl where Name_Hesab_Sarfasl like N'%" + TSerach_Name_Hesab.Text.Trim().Replace("'", "''") + @"%'  and Code_Parent_Sarfasl=0");
                else
                    dtSarfasl = sarfasl_class.select("select * from tbl_Sarfasl where Code_Parent_Sarfasl=0");
                // Rebinds the grid and repeats the enable and permission rules of
                // Check_Buttons_Enable. It does not clear the editors or change Action.
                dgSarfasl.DataSource = dtSarfasl;
                if(dtSarfasl.Rows.Count > 0)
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
                DataRow drPermission;
                //برای مجوز ویرایش درختواره سرفصل
                drPermission = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmSarfasl_Hesab_Group_Manage");
                if (drPermission == null)
                {
                    dgSarfasl.Enabled = false;
                    btnSave.Enabled = false;
                    btnExport_Excel.Enabled = false;
                    btnPrint_List.Enabled = false;
                }
                //برای دسترسی به کارت حساب ها
                drPermission = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmGardesh");
                if (drPermission == null) btnGardesh_Hesab.Enabled = false;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void btnPrint_List_MouseHover(object sender, EventArgs e)
        {
            // The tooltip text names the same Ctrl+P and Ctrl+E shortcuts that the form's KeyDown
            // handler maps.
            toolTip1.Show("چاپ لیست سرفصل مجموعه جاری Ctrl+P", btnPrint_List);
        }

        private void btnGardesh_Hesab_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("گردش حساب", btnGardesh_Hesab);
        }

        private void btnExport_Excel_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("خروجی اکسل سرفصل مجموعه جاری Ctrl+E", btnExport_Excel);
        }
        #endregion

        /// <summary>
        /// KeyPreview is on, so these shortcuts work whichever control has focus. ModifierKeys must
        /// be exactly Control, so Ctrl+Shift+S does not save.
        /// </summary>
        private void frmBase_Global_Group_KeyDown(object sender, KeyEventArgs e)
        {
            if (ModifierKeys == Keys.Control && e.KeyCode == Keys.N) btnNew_Click(null, null);
            // Shortcuts respect the button state: Ctrl+S, Ctrl+P and Ctrl+E do nothing while the
            // matching button is disabled.
            if (ModifierKeys == Keys.Control && e.KeyCode == Keys.S && btnSave.Enabled) btnSave_Click(null, null);
            if (e.KeyCode == Keys.Escape) btnCancel_Click(null, null);
            if (ModifierKeys == Keys.Control && e.KeyCode == Keys.P && btnPrint_List.Enabled) btnPrint_List_Click(null, null);
            if (ModifierKeys == Keys.Control && e.KeyCode == Keys.E && btnExport_Excel.Enabled) btnExport_Excel_Click(null,null);
            if (e.KeyCode == Keys.Escape) Close();
        }

        private void frmBase_Global_Group_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Both tables are released only when the form closes, because the grid is bound to
            // dtSarfasl until then.
            dtSarfasl.Dispose();
            dtSearch.Dispose();
        }

        private void TName_Hesab_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves through the editors in order: code, then name, then nature, then the
            // save button.
            if (e.KeyCode == Keys.Enter) cmbMahiyate_Hesab.Focus();
        }

        private void cmbMahiyate_Hesab_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) btnSave.Focus();
        }
    }
}
