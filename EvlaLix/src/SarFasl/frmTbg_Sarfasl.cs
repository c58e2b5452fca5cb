/*
 * Maintains the rows of tbl_Tbg_Sarfasl through one form: a read-only grid lists the table, and
 * two text boxes below it either add a new record or edit the one picked in the grid. The fields
 * Action and ID_tbl_Tbg_Sarfasl1 hold the current mode. A grid click switches to edit and locks
 * the grid. Clear_TextBoxes runs on load, after each save or delete and on Ctrl+N; it reloads the
 * table and returns to new mode. Saves check for empty fields and for a duplicate name or code
 * before calling Insert or Update on Tabage_class, then write a log entry. Deletes from the grid's
 * delete column need a user permission, a confirmation dialog and a check that no linked rows
 * exist.
 */
using DorlaRex;
using System;
using System.Data;
using System.Windows.Forms;

namespace EvlaLix.SarFasl
{
    public partial class frmTbg_Sarfasl : Form
    {
        public frmTbg_Sarfasl()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Tabage_class runs every lookup query, and its underscore fields carry the values that
        /// Insert, Update and Delete act on. log_class gets one entry per insert, edit or delete.
        /// </summary>
        ClassLayer.Amaliyat_Paye.tbl_Tbg_Sarfasl_Class Tabage_class = new ClassLayer.Amaliyat_Paye.tbl_Tbg_Sarfasl_Class();
        ClassLayer.Amaliyat_Paye.tbl_Log_Class log_class = new ClassLayer.Amaliyat_Paye.tbl_Log_Class();
        ClassLayer.ShamsiDate tarikh_shamsi = new ClassLayer.ShamsiDate();

        /// <summary>
        /// Bound to the grid; it is replaced by a fresh query result on every reload. dtSearch is
        /// scratch space that each existence or duplicate lookup overwrites.
        /// </summary>
        DataTable dtTabage = new DataTable();
        DataTable dtSearch = new DataTable();

        /// <summary>
        /// Stays 0 in new mode. A grid click sets it to the clicked row's ID, and it then serves as
        /// the key for Update and for the self-match test in the duplicate checks.
        /// </summary>
        int ID_tbl_Tbg_Sarfasl1 = 0;
        /// <summary>
        /// Either "new" or "edit"; btnSave_Click takes neither branch for any other value.
        /// </summary>
        string Action = "new";


        private void frmTbg_Sarfasl_Load(object sender, EventArgs e)
        {
            try
            {
                // With this off, the grid shows only the five designer columns, filled by their
                // DataPropertyName, instead of adding a column for every table field.
                dg.AutoGenerateColumns = false;
                Clear_TextBoxes();
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Returns the form to new mode: it reloads the whole table into the grid, empties both
        /// boxes, zeroes the selected ID, unlocks the grid and re-applies the save permission.
        /// </summary>
        private void Clear_TextBoxes()
        {
            dtTabage = Tabage_class.select("select * from tbl_Tbg_Sarfasl");
            dg.DataSource = dtTabage;
            txtName_Tbg_Sarfasl.Focus();
            txtName_Tbg_Sarfasl.Text = "";
            txtCode_Tbg_Sarfasl.Text = "";
            ID_tbl_Tbg_Sarfasl1 = 0;
            dg.Enabled = true;
            Action = "new";
            // A null permission row counts as no right to save. This form only ever sets
            // btnSave.Enabled to false, and the Ctrl+S handler checks that flag, so the shortcut
            // is blocked as well.
            DataRow dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmKhat_Tld_Save_Edit");
            if (dr == null) btnSave.Enabled = false;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Required fields are checked name first, so focus lands on the first empty box.
                if (txtName_Tbg_Sarfasl.Text == "")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".نام طبقه حساب را وارد نمایید", "هشدار ", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtName_Tbg_Sarfasl.Focus();
                    return;
                }

                if (txtCode_Tbg_Sarfasl.Text == "")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".کد طبقه حساب را وارد نمایید", "هشدار ", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtCode_Tbg_Sarfasl.Focus();
                    return;
                }

                if (Action == "new")
                {
                    // The typed value is trimmed and each single quote is doubled so that it stays
                    // inside the N'...' literal; for example a'b becomes 'a''b'. Any matching row
                    // blocks the insert.
                    dtSearch = Tabage_class.select("select ID_tbl_Tbg_Sarfasl from tbl_Tbg_Sarfasl where Name_Tbg_Sarfasl=N'" + txtName_Tbg_Sarfasl.Text.Trim().Replace("'", "''") + "'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        dtSearch.Dispose();
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".نام طبقه حساب تکراری می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        txtName_Tbg_Sarfasl.Focus();
                        return;
                    }

                    dtSearch = Tabage_class.select("select ID_tbl_Tbg_Sarfasl from tbl_Tbg_Sarfasl where Code_Tbg_Sarfasl=N'" + txtCode_Tbg_Sarfasl.Text.Trim().Replace("'", "''") + "'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        dtSearch.Dispose();
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".کد طبقه حساب تکراری می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        txtCode_Tbg_Sarfasl.Focus();
                        return;
                    }

                    Tabage_class._Code_Tbg_Sarfasl = txtCode_Tbg_Sarfasl.Text;
                    Tabage_class._Name_Tbg_Sarfasl = txtName_Tbg_Sarfasl.Text.Trim();

                    // Insert uses whatever was just assigned to Tabage_class's underscore fields,
                    // so those assignments must come first.
                    Tabage_class.Insert();

                    // The description is reset to empty before building, so text from an earlier
                    // entry is not carried into this one.
                    log_class._Log_Description = "";
                    log_class._Log_Description += "*تعریف خط طبقه حساب*" + Environment.NewLine;
                    log_class._Log_Description += "نام طبقه حساب : " + txtName_Tbg_Sarfasl.Text.Trim() + Environment.NewLine;
                    log_class._Form_Name = "فرم تعریف طبقه حساب";
                    log_class.insert();

                    // Reloads the grid so the new row appears, and returns the form to new mode.
                    Clear_TextBoxes();
                    // Set only after a successful save; a validation return or an exception leaves
                    // the shared flag untouched.
                    ClassLayer.GlobalVars.Update_Action = "ok";
                }
                else if (Action == "edit")
                {
                    // Re-reads the record by ID, because it may have been deleted after it was
                    // loaded into the boxes; zero rows stops the edit.
                    dtSearch = Tabage_class.select("select ID_tbl_Tbg_Sarfasl from tbl_Tbg_Sarfasl where ID_tbl_Tbg_Sarfasl=" + ID_tbl_Tbg_Sarfasl1);
                    if (dtSearch.Rows.Count == 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".طبقه حساب توسط فرم دیگری حذف شده است", "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // In edit mode a match is allowed only when it is the record itself. Example:
                    // while editing ID 5, one match with ID 5 passes, one match with ID 7 fails,
                    // and two matches fail whatever their IDs.
                    dtSearch = Tabage_class.select("select ID_tbl_Tbg_Sarfasl from tbl_Tbg_Sarfasl where Name_Tbg_Sarfasl=N'" + txtName_Tbg_Sarfasl.Text.Trim().Replace("'", "''") + "'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        if (dtSearch.Rows.Count > 1)
                        {
                            dtSearch.Dispose();
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".نام طبقه حساب تکراری می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            txtName_Tbg_Sarfasl.Focus();
                            return;
                        }
                        else if (int.Parse(dtSearch.Rows[0]["ID_tbl_Tbg_Sarfasl"].ToString()) != ID_tbl_Tbg_Sarfasl1)
                        {
                            dtSearch.Dispose();
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".نام طبقه حساب تکراری می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            txtName_Tbg_Sarfasl.Focus();
                            return;
                        }
                    }

                    dtSearch = Tabage_class.select("select ID_tbl_Tbg_Sarfasl from tbl_Tbg_Sarfasl where Code_Tbg_Sarfasl=N'" + txtCode_Tbg_Sarfasl.Text.Trim().Replace("'", "''") + "'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        if (dtSearch.Rows.Count > 1)
                        {
                            dtSearch.Dispose();
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".کد طبقه حساب تکراری می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            txtCode_Tbg_Sarfasl.Focus();
                            return;
                        }
                        else if (int.Parse(dtSearch.Rows[0]["ID_tbl_Tbg_Sarfasl"].ToString()) != ID_tbl_Tbg_Sarfasl1)
                        {
                            dtSearch.Dispose();
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".کد طبقه حساب تکراری می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            txtCode_Tbg_Sarfasl.Focus();
                            return;
                        }
                    }

                    Tabage_class._Code_Tbg_Sarfasl = txtCode_Tbg_Sarfasl.Text;
                    Tabage_class._Name_Tbg_Sarfasl = txtName_Tbg_Sarfasl.Text.Trim();
                    // Update is keyed by the ID captured at the grid click, not by anything typed
                    // in the boxes.
                    Tabage_class._ID_tbl_Tbg_Sarfasl = ID_tbl_Tbg_Sarfasl1;

                    Tabage_class.Update();

                    log_class._Log_Description = "";
                    log_class._Log_Description += "*ویرایش خط طبقه حساب*" + Environment.NewLine;
                    log_class._Log_Description += "نام طبقه حساب : " + txtName_Tbg_Sarfasl.Text.Trim() + Environment.NewLine;
                    log_class._Form_Name = "فرم تعریف طبقه حساب";
                    log_class.insert();

                    Clear_TextBoxes();
                    ClassLayer.GlobalVars.Update_Action = "ok";
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the queries, Insert/Update or logging are shown here, and the
                // form stays in its current mode with the boxes still filled.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Also drops an unsaved edit and unlocks the grid that the click handler disabled.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Clear_TextBoxes();
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The RowIndex test skips header clicks, which report -1. Every lookup below reads the row
        /// through dg.CurrentRow rather than e.RowIndex.
        /// </summary>
        private void dg_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (dg.Rows.Count > 0 && e.RowIndex >= 0)
                {
                    // Checks that the row still exists in the table before either editing or
                    // deleting it.
                    dtSearch = Tabage_class.select("select ID_tbl_Tbg_Sarfasl from tbl_Tbg_Sarfasl where ID_tbl_Tbg_Sarfasl=" + dg["ID_tbl_Tbg_Sarfasl", dg.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count == 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".طبقه حساب توسط فرم دیگری حذف شده است", "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    // A click outside the delete column loads the row for editing. Disabling the
                    // grid keeps another row from being picked until Clear_TextBoxes enables it
                    // again.
                    if (dg["clmDel", dg.CurrentRow.Index].Selected == false)
                    {
                        txtName_Tbg_Sarfasl.Focus();
                        txtCode_Tbg_Sarfasl.Text = dg["Code_Tbg_Sarfasl", dg.CurrentRow.Index].Value.ToString();
                        txtName_Tbg_Sarfasl.Text = dg["Name_Tbg_Sarfasl", dg.CurrentRow.Index].Value.ToString();
                        ID_tbl_Tbg_Sarfasl1 = int.Parse(dg["ID_tbl_Tbg_Sarfasl", dg.CurrentRow.Index].Value.ToString());
                        dg.Enabled = false;
                        Action = "edit";
                    }
                    if (dg["clmDel", dg.CurrentRow.Index].Selected == true)
                    {
                        // Permission is checked before the confirmation dialog, so a user without
                        // the right is never asked to confirm.
                        DataRow dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmKhat_Tld_Del");
                        if (dr == null)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی حذف طبقه حساب را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }

                        DialogResult Result = FarsiMessageBox.MsgBox.ShowMessage(0, "اطلاعات مورد نظر حذف می شود آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                        if (Result == DialogResult.No)
                        {
                            // Asks the stored procedure for linked rows that point at this ID,
                            // passing GlobalVars.Global_ID_tbl_SalMaly. Any row returned blocks
                            // the delete.
                            dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Serch_Select_Srfsl", "Select1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "where tbl_Lnk_Tbg_Sarfasl.ID_tbl_Tbg_Sarfasl=" + dg["ID_tbl_Tbg_Sarfasl", dg.CurrentRow.Index].Value.ToString(), "frmBase_Moein");
                            if (dtSearch.Rows.Count > 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب های دیگری برای این طبقه تعریف شده اند، امکان حذف وجود ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }

                            // The log is written before Delete, from the grid cells, so it still
                            // records the name and code of the row being removed.
                            log_class._Log_Description = "";
                            log_class._Log_Description += "*حذف طبقه حساب*" + Environment.NewLine;
                            log_class._Log_Description += "نام : " + dg["Name_Tbg_Sarfasl", dg.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                            log_class._Log_Description += "کد : " + dg["Code_Tbg_Sarfasl", dg.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                            log_class._Form_Name = "فرم تعریف طبقه حساب";
                            log_class.insert();

                            Tabage_class._ID_tbl_Tbg_Sarfasl = int.Parse(dg["ID_tbl_Tbg_Sarfasl", dg.CurrentRow.Index].Value.ToString());
                            Tabage_class.Delete();
                            // Drops the row from the grid at once; Clear_TextBoxes then reloads
                            // the full table anyway.
                            DataGridViewRow rows = dg.Rows[dg.CurrentRow.Index];
                            dg.Rows.Remove(rows);
                            Clear_TextBoxes();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Runs each time a cell is formatted and stamps column 0 with the 1-based display
        /// position. For example, row index 0 shows 1 and row index 4 shows 5, so the numbering
        /// follows the current display order, including after a sort.
        /// </summary>
        private void dg_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            dg.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;
        }

        private void frmTbg_Sarfasl_KeyDown(object sender, KeyEventArgs e)
        {
            // The designer's KeyPreview lets the form see keys before the focused control does.
            // ModifierKeys must equal Control alone, so Ctrl+Shift+S does not match. The
            // btnSave.Enabled test keeps the save permission in force for the shortcut.
            if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.S && btnSave.Enabled)
                btnSave_Click(null, null);

            // Because of the else, Esc closes the form only when the Ctrl+N test did not match.
            if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.N)
                btnCancel_Click(null, null);
            else if (e.KeyCode == Keys.Escape)
                this.Close();
        }
    }
}
