/*
 * Keeps the rows of tbl_Group_TF in a grid and lets the user add, rename or delete them through
 * one name box. Group_class runs every query and the insert, update and delete. Clicking a row
 * either deletes it, when the delete column was clicked, or loads its name and switches
 * Action_Save to "edit" so that btnSave_Click updates it instead of inserting. The fields dtGroup,
 * dtSearch and Action_Save are shared by all the handlers. Clear_TextBoxes returns the form to
 * "new" mode and reapplies the permission checks that enable or disable save, print and export.
 * The search box refills the grid with rows whose names contain its text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ClassLayer;
namespace EvlaLix.Etelaate_Paye
{
    public partial class frmGroup_TarafHesab : Form
    {
        /// <summary>
        /// Designer-generated controls must exist before any handler runs, so InitializeComponent
        /// stays first.
        /// </summary>
        public frmGroup_TarafHesab()
        {
            InitializeComponent();
        }
        //*********************
        //---كلاس ها و متغير ها
        //*********************
        ClassLayer.Amaliyat_Paye.tbl_Group_TF_Class Group_class = new ClassLayer.Amaliyat_Paye.tbl_Group_TF_Class();
        /// <summary>
        /// Every query returns a new table that replaces this field, so the grid only shows new
        /// rows after the field is assigned to dg.DataSource again.
        /// </summary>
        DataTable dtGroup = new DataTable();
        /// <summary>
        /// Scratch table reused by each lookup in the click and save handlers; its contents only
        /// matter right after the query that filled it.
        /// </summary>
        DataTable dtSearch = new DataTable();
        /// <summary>
        /// Holds "new" or "edit" and selects the branch in btnSave_Click. Any other value makes
        /// Save do nothing. Clear_TextBoxes resets it to "new".
        /// </summary>
        string Action_Save = "new";
        //*********************
        //---توابع
        //*********************
        private void Clear_TextBoxes()
        {
            // Reloads every group so the print and export buttons can follow the current row
            // count; the new table is not bound to the grid here.
            dtGroup = Group_class.select(@"select * from tbl_Group_TF");
            if (dtGroup.Rows.Count > 0)
            {
                btnPrint_List.Enabled = true;
                btnExport_Excel.Enabled = true;
            }
            else
            {
                btnPrint_List.Enabled = false;
                btnExport_Excel.Enabled = false;
            }
            txtName_Group.Text = "";

            // Re-enabling the search box and grid undoes the lock that dg_CellClick sets when a
            // row is opened for editing.
            TSearch_Name_Group.Enabled = true;
            dg.Enabled = true;
            Action_Save = "new";
            //---دسترسی ثبت و ویرایش
            DataRow drUserPermission = GlobalVars.userr_class.GetUserPermission("itmGroup_TarafHesab_Save_Edit");
            // This runs after the row-count check, so a user without the permission loses print
            // and export even when rows exist. Nothing in this form turns btnSave back on after a
            // check disables it.
            if (drUserPermission == null)
            {
                btnSave.Enabled = false;
                btnPrint_List.Enabled = false;
                btnExport_Excel.Enabled = false;
            }
        }
        //*********************
        //---رویدادها
        //*********************
        private void frmGroup_TarafHesab_Load(object sender, EventArgs e)
        {
            try
            {
                // Disables Save as early as possible for users without the save/edit permission;
                // Clear_TextBoxes repeats this check on every reset.
                DataRow drUserPermission = GlobalVars.userr_class.GetUserPermission("itmGroup_TarafHesab_Save_Edit");
                if (drUserPermission == null)
                    btnSave.Enabled = false;

                // Only the designer columns are shown. They bind to the table by DataPropertyName.
                dg.AutoGenerateColumns = false;
                Clear_TextBoxes();

                // Binding must follow Clear_TextBoxes, because that call replaces dtGroup with a
                // new table.
                dg.DataSource = dtGroup;
            }
            catch (Exception ex)
            {
                // Any exception during loading is only reported in a message, and the form stays
                // open.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        private void dg_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A click on a header reports RowIndex -1, and an empty grid has nothing to act
                // on, so both cases return at once.
                if (dg.Rows.Count <= 0 || e.RowIndex < 0)
                    return;
                //---
                if (int.Parse(dg["ID_tbl_Group_TF", dg.CurrentRow.Index].Value.ToString()) == 1)
                {
                    // The group with ID 1 can be neither edited nor deleted, and this check runs
                    // before any database query.
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".مجاز به ویرایش و حذف این گزینه نمی باشید", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                //---
                dtSearch = Group_class.select(@"select ID_tbl_Group_TF from tbl_Group_TF where ID_tbl_Group_TF=" + dg["ID_tbl_Group_TF", dg.CurrentRow.Index].Value.ToString());
                if (dtSearch.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".گروه توسط فرم دیگری حذف شده است", "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                //---
                if (dg["clmDel", dg.CurrentRow.Index].Selected)
                {
                    // Deleting needs its own permission, separate from the save/edit permission
                    // that controls btnSave.
                    DataRow drUserPermission = GlobalVars.userr_class.GetUserPermission("itmGroup_TarafHesab_Del");
                    if (drUserPermission == null)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی حذف گروه طرفحساب را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    // Button2 is the default, so pressing Enter does not pick the first button.
                    DialogResult dlg = FarsiMessageBox.MsgBox.ShowMessage(0, "اطلاعات مورد نظر حذف می شود آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                    // Deletion continues only when the box returns DialogResult.No. Any other
                    // result leaves the group in place.
                    if (dlg == DialogResult.No)
                    {
                        //---گروه در تعریف طرفحساب استفاده شده؟
                        dtSearch = Group_class.select(@"select ID_tbl_TarafHesab from tbl_TarafHesab where ID_tbl_Group_TF=" + int.Parse(dg["ID_tbl_Group_TF", dg.CurrentRow.Index].Value.ToString()).ToString());
                        // A group referenced by any tbl_TarafHesab row is refused, which keeps
                        // those rows from pointing at a missing group.
                        if (dtSearch.Rows.Count > 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "مجاز به حذف این گروه نمی باشید، از این گروه در تعریف طرفحساب استفاده شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        //---
                        Group_class._ID_tbl_Group_TF = int.Parse(dg["ID_tbl_Group_TF", dg.CurrentRow.Index].Value.ToString());
                        // Delete acts on the ID assigned just above, so the ID must be set before
                        // this call.
                        Group_class.Delete();
                        DataGridViewRow row;
                        row = dg.Rows[dg.CurrentRow.Index];
                        // The row is removed from the grid by hand, because Clear_TextBoxes
                        // reloads dtGroup but does not rebind the grid.
                        dg.Rows.Remove(row);
                        Clear_TextBoxes();
                    }
                }
                else
                {
                    // The name is read from the database rather than from the grid cell, so the
                    // box shows the stored value. Rows[0] is present because the existence check
                    // above found the row.
                    dtSearch = Group_class.select(@"select * from tbl_Group_TF
                                                         where ID_tbl_Group_TF=" + int.Parse(dg["ID_tbl_Group_TF", dg.CurrentRow.Index].Value.ToString()).ToString());
                    txtName_Group.Text = dtSearch.Rows[0]["Name_Group"].ToString();
                    //---
                    TSearch_Name_Group.Enabled = false;
                    // Locking the grid keeps dg.CurrentRow on the row being edited, because
                    // btnSave_Click reads its ID from there; Clear_TextBoxes unlocks it.
                    dg.Enabled = false;
                    Action_Save = "edit";
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Numbers follow display position, so after a search filters the grid they start from 1
        /// again.
        /// </summary>
        private void dg_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Writes a 1-based number into the first column for whichever row is being formatted.
            // For example, the third displayed row shows 3.
            dg.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;
        }

        /// <summary>
        /// Validates the name, then inserts or updates according to Action_Save.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // start validaton
                if (txtName_Group.Text.Trim() == "")
                {
                    // A name of only spaces counts as empty because it is trimmed before the
                    // comparison.
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".نام گروه را وارد نمایید", "هشدار ", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtName_Group.Focus();
                    txtName_Group.SelectAll();
                    return;
                }

                // end validaton
                if (Action_Save == "new")
                {
                    // Single quotes are doubled so that a name such as O'Neil stays inside the SQL
                    // string literal; the N prefix keeps it a Unicode literal.
                    dtSearch = Group_class.select(@"select * from tbl_Group_TF
                                                     where Name_Group=N'" + txtName_Group.Text.Trim().Replace("'", "''") + @"'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        // A duplicate name shows the same warning as an empty one and keeps the
                        // text selected so it can be retyped.
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".نام گروه را وارد نمایید", "هشدار ", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        txtName_Group.Focus();
                        txtName_Group.SelectAll();
                        return;
                    }


                    // Insert reads _Name_Group, so the property must be set before the call.
                    Group_class._Name_Group = txtName_Group.Text.Trim();
                    Group_class.Insert();
                    Clear_TextBoxes();

                    // Clear_TextBoxes replaced dtGroup, so the grid is bound here to show the new
                    // row.
                    dg.DataSource = dtGroup;
                    // After a reload, this assumes the new group is the last row returned.
                    dg.Rows[0].Selected = false;
                    dg.Rows[dg.Rows.Count - 1].Selected = true;
                    txtName_Group.Focus();

                    Action_Save = "new";
                    // Set after every successful insert or update in this form.
                    GlobalVars.Update_Action = "ok";
                }
                else if (Action_Save == "edit")
                {
                    // Checks again in case the group was deleted elsewhere while it was open for
                    // editing.
                    dtSearch = Group_class.select(@"select ID_tbl_Group_TF from tbl_Group_TF where ID_tbl_Group_TF=" + dg["ID_tbl_Group_TF", dg.CurrentRow.Index].Value.ToString());
                    // A missing row stops the update before any name check runs.
                    if (dtSearch.Rows.Count <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".گروه توسط فرم دیگری حذف شده است", "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // The trimmed and quoted name is compared with every stored name, including
                    // the one being edited.
                    dtSearch = Group_class.select(@"select * from tbl_Group_TF
                                                     where Name_Group=N'" + txtName_Group.Text.Trim().Replace("'", "''") + @"'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        // Two or more rows with this name are always refused.
                        if (dtSearch.Rows.Count > 1)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".نام گروه را وارد نمایید", "هشدار ", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            txtName_Group.Focus();
                            txtName_Group.SelectAll();
                            return;
                        }
                        else
                        {
                            // A single match is allowed only if it is the group being edited.
                            // Renaming group 5 to its own name passes, but a name already used by
                            // group 7 is refused.
                            if (int.Parse(dtSearch.Rows[0]["ID_tbl_Group_TF"].ToString()) != int.Parse(dg["ID_tbl_Group_TF", dg.CurrentRow.Index].Value.ToString()))
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".نام گروه را وارد نمایید", "هشدار ", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                txtName_Group.Focus();
                                txtName_Group.SelectAll();
                                return;
                            }
                        }
                    }

                    // The grid cell is updated directly, because the grid is not rebound after
                    // Clear_TextBoxes.
                    dg["Name_Group", dg.CurrentRow.Index].Value = txtName_Group.Text.Trim();
                    // Both properties must be set before Update. The ID comes from the current
                    // row, which stayed fixed because the grid was disabled while editing.
                    Group_class._Name_Group = txtName_Group.Text.Trim();
                    Group_class._ID_tbl_Group_TF = int.Parse(dg["ID_tbl_Group_TF", dg.CurrentRow.Index].Value.ToString());
                    Group_class.Update();

                    // Resetting re-enables the grid and returns to "new" mode. The grid still
                    // shows the old table, which is why the cell above was updated by hand.
                    Clear_TextBoxes();
                    txtName_Group.Focus();
                    Action_Save = "new";
                    GlobalVars.Update_Action = "ok";
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Discards any edit in progress: clears the box, unlocks the grid and search box, sets
        /// Action_Save back to "new" and reapplies the permission checks.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            Clear_TextBoxes();
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            Close();
        }


        private void btnPrint_List_Click(object sender, EventArgs e)
        {
        }

        private void btnExport_Excel_MouseHover(object sender, EventArgs e)
        {
            // The tooltip names the Ctrl+E shortcut that frmGroup_TarafHesab_KeyDown handles.
            toolTip1.Show("خروجی اکسل لیست گروه های طرفحساب Ctrl+E", btnExport_Excel);
        }

        private void btnPrint_List_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("چاپ لیست گروه های طرفحساب Ctrl+P", btnPrint_List);
        }

        private void TSearch_Name_Group_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // An empty search loads every row. Otherwise the text is wrapped in % on both
                // sides, so "ab" matches any name that contains "ab" anywhere.
                if (TSearch_Name_Group.Text.Trim() == "")
                    dtGroup = Group_class.select(@"select * from tbl_Group_TF");
                else
                    dtGroup = Group_class.select(@"select * from tbl_Group_TF where Name_Group like N'%" + TSearch_Name_Group.Text.Trim().Replace("'", "''") + @"%'");
                // Unlike Clear_TextBoxes, this path rebinds the grid at once, so the filtered rows
                // appear as the user types.
                dg.DataSource = dtGroup;
                //---
                if (dtGroup.Rows.Count > 0)
                {
                    btnPrint_List.Enabled = true;
                    btnExport_Excel.Enabled = true;
                }
                else
                {
                    btnPrint_List.Enabled = false;
                    btnExport_Excel.Enabled = false;
                }
                //---
                DataRow drUserPermission = GlobalVars.userr_class.GetUserPermission("itmGroup_TarafHesab_Save_Edit");
                if (drUserPermission == null)
                {
                    btnSave.Enabled = false;
                    btnPrint_List.Enabled = false;
                    btnExport_Excel.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void frmGroup_TarafHesab_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets the form see keys first. Equality with Keys.Control means Ctrl must
            // be the only modifier held. The handlers receive null sender and args, so they must
            // not rely on them.
            if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.S && btnSave.Enabled == true) btnSave_Click(null, null);
            // New has no enabled check, so Ctrl+N always resets the form.
            if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.N) btnNew_Click(null, null);
            // Print and export run only while their buttons are enabled, so the same row-count and
            // permission rules apply.
            if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.P && btnPrint_List.Enabled == true) btnPrint_List_Click(null, null);
            if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.E && btnExport_Excel.Enabled == true) btnExport_Excel_Click(null, null);
            // Escape closes the form even if the name box holds unsaved text.
            if (e.KeyCode == Keys.Escape) Close();
        }
        private void frmGroup_TarafHesab_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Both tables are disposed when the form closes, after which no handler may use them.
            dtGroup.Dispose();
            dtSearch.Dispose();
        }
    }
}
