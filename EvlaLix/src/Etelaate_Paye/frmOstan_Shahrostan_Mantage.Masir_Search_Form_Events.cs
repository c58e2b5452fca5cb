/*
 * Handles the route tab of a province, county and region form: saving new or edited routes,
 * deleting a route or loading it for editing from a grid click, filtering the grid by name,
 * keyboard shortcuts for all four tabs, and releasing tables on close. The field Action_Masir
 * decides whether a save inserts or updates, and a grid click sets it to "edit". The field
 * dtSearch holds the results of each lookup query. Masir_class receives values through its
 * underscore fields before Insert, Update or Delete is called. The grid switches between the full
 * list dtMasir and the search results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using DataLayer;

namespace EvlaLix.Etelaate_Paye
{
    public partial class frmOstan_Shahrostan_Mantage : Form
    {
        #region Event

        #region Event tab Masir

        /// <summary>
        /// Validates the inputs and then branches on Action_Masir. Any other value of that field
        /// passes validation and saves nothing. Every early return leaves the form as it was, so
        /// the user can correct the input and save again.
        /// </summary>
        private void btnSave_Masir_Click(object sender, EventArgs e)
        {
            try
            {
                // Each of the three combos needs both a selected value and non-blank displayed
                // text, and the route name must be non-blank after trimming. On failure, focus
                // returns to the name box with its text selected.
                if (txtName_Masir.Text.Trim() == "" || cmbShahrostan_Masir.SelectedValue == null || cmbShahrostan_Masir.Text.Trim() == ""
                    || cmbostan_Masir.SelectedValue == null || cmbostan_Masir.Text.Trim() == "" || cmbMantage_Masir.SelectedValue == null
                    || cmbMantage_Masir.Text.Trim() == "")
                {
                    txtName_Masir.Focus(); txtName_Masir.SelectAll();
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".نام استان،شهرستان،منطقه و مسیر را وارد نمایید", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                else
                {
                    if (Action_Masir == "new")
                    {
                        // In new mode, a province ID equal to 1 is refused first, then a county ID
                        // equal to 1, before any database query runs. For example, province 1 with
                        // county 5 stops at the first check.
                        if (System.Int32.Parse(cmbostan_Masir.SelectedValue.ToString()) == 1)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "!امکان تعریف مسیر برای استان انتخاب شده وجود ندارد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        else if (System.Int32.Parse(cmbShahrostan_Masir.SelectedValue.ToString()) == 1)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "!امکان تعریف مسیر برای شهرستان انتخاب شده وجود ندارد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        
                        //Select Name_Masir
                        dtSearch = Masir_class.select("select * from tbl_MSR where Nam_MSR=N'" + txtName_Masir.Text.Trim().Replace("'", "''") + "' and ID_tbl_Mant=" + int.Parse(cmbMantage_Masir.SelectedValue.ToString()) + "");
                        // The query above matches the trimmed name within the selected region
                        // only, so the same name may exist in another region. Single quotes are
                        // doubled to keep the name inside the N'' literal, so O'Hara is sent as
                        // O''Hara. Any returned row blocks the insert.
                        if (dtSearch.Rows.Count > 0)
                        { FarsiMessageBox.MsgBox.ShowMessage(0, "!نام مسیر قبلا برای این منطقه تعریف شده است", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return; }

                        //Select cmbostan_Masir
                        dtSearch = ostan_class.select("select ID_tbl_Ostan from tbl_Ostan where ID_tbl_Ostan=" + long.Parse(cmbostan_Masir.SelectedValue.ToString()) + "");
                        // Each of these three lookups confirms that the selected ID still exists
                        // in its table. An empty result shows an error and moves focus to that
                        // combo. They parse the ID as long, while the values stored below are
                        // parsed as int. An ID above Int32.MaxValue therefore passes the lookup
                        // but throws when stored, which the catch block reports.
                        if (dtSearch.Rows.Count > 0) { }
                        else
                        { FarsiMessageBox.MsgBox.ShowMessage(0, ".استان انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); cmbostan_Masir.Focus(); return; }

                        //Select Shahrostan_Masir
                        dtSearch = ostan_class.select("select ID_tbl_SharOstan from tbl_SharOstan where ID_tbl_SharOstan=" + long.Parse(cmbShahrostan_Masir.SelectedValue.ToString()) + "");
                        if (dtSearch.Rows.Count > 0) { }
                        else
                        { FarsiMessageBox.MsgBox.ShowMessage(0, ".شهرستان انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); cmbShahrostan_Masir.Focus(); return; }

                        //Select Mantage_Masir
                        dtSearch = ostan_class.select("select ID_tbl_Mant from tbl_Mant where ID_tbl_Mant=" + long.Parse(cmbMantage_Masir.SelectedValue.ToString()) + "");
                        if (dtSearch.Rows.Count > 0) { }
                        else
                        { FarsiMessageBox.MsgBox.ShowMessage(0, ".منطقه انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); cmbMantage_Masir.Focus(); return; }


                        //----------
                        Masir_class._Nam_MSR = txtName_Masir.Text.Trim();
                        // All four fields must be set before Insert. Province, county and region
                        // come from the combos' selected values, not from their displayed text.
                        Masir_class._ID_tbl_Ostan = int.Parse(cmbostan_Masir.SelectedValue.ToString());
                        Masir_class._ID_tbl_SharOstan = int.Parse(cmbShahrostan_Masir.SelectedValue.ToString());
                        Masir_class._ID_tbl_Mant = int.Parse(cmbMantage_Masir.SelectedValue.ToString());

                        Masir_class.Insert();

                        #region Set Setting For New Search

                        // After inserting, the grid is rebound to dtMasir, and the selection moves
                        // from the first row to the last row.
                        Check_Buttons_Enable_Masir();
                        dgMasir.DataSource = dtMasir;
                        dgMasir.Rows[0].Selected = false;
                        dgMasir.Rows[dgMasir.Rows.Count - 1].Selected = true;

                        #endregion
                    }
                    else if (Action_Masir == "edit")
                    {
                        //Check Delete By Other Form
                        dtSearch = Masir_class.select("select ID_tbl_MSR from tbl_MSR where ID_tbl_MSR=" + dgMasir["ID_tbl_MSR", dgMasir.CurrentRow.Index].Value.ToString() + "");
                        // Edit mode reads the ID from the grid's current row and stops if that row
                        // is no longer in tbl_MSR, because another form removed it.
                        if (dtSearch.Rows.Count > 0) { }
                        else { FarsiMessageBox.MsgBox.ShowMessage(0, ".مسیر توسط فرم دیگری حذف شده است", "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return; }

                        //Select Name_Masir
                        dtSearch = Masir_class.select("select * from tbl_MSR where Nam_MSR=N'" + txtName_Masir.Text.Trim().Replace("'", "''") + "' and ID_tbl_Mant=" + int.Parse(cmbMantage_Masir.SelectedValue.ToString()) + "");
                        // A name match is allowed only when it is the row being edited, so saving
                        // an unchanged name works. For example, when editing ID 7: a single match
                        // with ID 7 continues, a single match with ID 9 is rejected, and two or
                        // more matches are always rejected.
                        if (dtSearch.Rows.Count > 0)
                        {
                            //تنها یک مسیر با این نام در منطقه موجود باشد
                            if (dtSearch.Rows.Count == 1)
                            {
                                //اگه نام مسیر فعلی با مسیری که توی دیتا وجود دارنام مساوی داشت آی دی برابر نداشت اخطار بده که همچین مسیری قبلا وارد شده
                                if (int.Parse(dtSearch.Rows[0]["ID_tbl_MSR"].ToString()) != int.Parse(dgMasir["ID_tbl_MSR", dgMasir.CurrentRow.Index].Value.ToString()))
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0, "!نام مسیر قبلا برای این منطقه تعریف شده است", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return;
                                }
                            }
                            else
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, "!نام مسیر قبلا برای این منطقه تعریف شده است", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                        }

                        // Only the ID and the name are assigned before Update. The location combos
                        // are disabled while editing, so province, county and region are not
                        // passed again.
                        Masir_class._ID_tbl_MSR = int.Parse(dgMasir["ID_tbl_MSR", dgMasir.CurrentRow.Index].Value.ToString());
                        Masir_class._Nam_MSR = txtName_Masir.Text.Trim();

                        Masir_class.Update();

                        #region Set Setting For Edit Search

                        // Unlike the insert path, the grid is not rebound after an update.
                        Check_Buttons_Enable_Masir();

                        #endregion
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches parse failures, such as a non-numeric selected value, and database
                // errors, and shows the exception text instead of letting the handler throw.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Also reached through Ctrl+N when the route tab is active.
        /// </summary>
        private void btnCancel_Masir_Click(object sender, EventArgs e)
        {
            Check_Buttons_Enable_Masir();
        }

        /// <summary>
        /// Closing the form raises FormClosed, which disposes the tables below.
        /// </summary>
        private void btnBack_Masir_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Ignores header clicks (RowIndex of -1) and an empty grid. After that it reads the ID
        /// from CurrentRow, not from e.RowIndex.
        /// </summary>
        private void dgMasir_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (dgMasir.Rows.Count > 0 && e.RowIndex >= 0)
                {
                    //Check Delete By Other Form
                    dtSearch = Masir_class.select("select ID_tbl_MSR from tbl_MSR where ID_tbl_MSR=" + dgMasir["ID_tbl_MSR", dgMasir.CurrentRow.Index].Value.ToString() + "");
                    // This existence check runs before both the delete path and the edit path, so
                    // neither acts on a route that was already removed.
                    if (dtSearch.Rows.Count > 0) { }
                    else { FarsiMessageBox.MsgBox.ShowMessage(0, ".مسیر توسط فرم دیگری حذف شده است", "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return; }

                    // A click counts as a delete request when the current row's cell in column
                    // clmDel_dgMasir is selected. Any other cell loads the row for editing.
                    if (dgMasir["clmDel_dgMasir", dgMasir.CurrentRow.Index].Selected)
                    {
                        // The second button is the default. Deletion proceeds only when the dialog
                        // returns DialogResult.No; any other result leaves the row untouched.
                        DialogResult ds = FarsiMessageBox.MsgBox.ShowMessage(0, "اطلاعات مورد نظر حذف می شود آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                        if (ds == DialogResult.No)
                        {
                            // The row reference is kept so the grid row can be removed after
                            // Delete. If Delete throws, the catch runs and the row stays visible.
                            DataGridViewRow drow = dgMasir.Rows[dgMasir.CurrentRow.Index];

                            Masir_class._ID_tbl_MSR = int.Parse(dgMasir["ID_tbl_MSR", dgMasir.CurrentRow.Index].Value.ToString());

                            Masir_class.Delete();

                            #region Set Setting For Delete

                            dgMasir.Rows.Remove(drow);

                            Check_Buttons_Enable_Masir();

                            #endregion
                        }
                    }
                    else        // For Edit If Click On dgMasir
                    {
                        // Switches the save handler to update mode and fills the inputs from the
                        // row's hidden columns. It disables the location combos, the grid and the
                        // search box, so only the name can change until the next save or cancel.
                        Action_Masir = "edit";
                        txtName_Masir.Text = dgMasir["Nam_MSR_dgMasir", dgMasir.CurrentRow.Index].Value.ToString();
                        cmbostan_Masir.SelectedValue = long.Parse(dgMasir["ID_tbl_Ostan_dgMasir", dgMasir.CurrentRow.Index].Value.ToString());
                        cmbShahrostan_Masir.SelectedValue = long.Parse(dgMasir["ID_tbl_SharOstan_dgMasir", dgMasir.CurrentRow.Index].Value.ToString());
                        cmbMantage_Masir.SelectedValue = long.Parse(dgMasir["ID_tbl_Mant_dgMasir", dgMasir.CurrentRow.Index].Value.ToString());
                        txtName_Masir.Focus(); txtName_Masir.SelectAll();
                        cmbostan_Masir.Enabled = false; cmbShahrostan_Masir.Enabled = false; cmbMantage_Masir.Enabled = false;
                        dgMasir.Enabled = false; txtName_Search_Masir.Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Writes a 1-based row number into the first cell each time a cell is formatted. For
        /// example, row index 0 shows 1 and row index 4 shows 5. The number therefore follows the
        /// display order, not the route's ID.
        /// </summary>
        private void dgMasir_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            dgMasir.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;
        }
        #endregion

        #region Event tab Search

        /// <summary>
        /// Runs on every keystroke. Non-blank text runs a LIKE '%text%' search, with quotes
        /// doubled. The inner joins drop any route whose province, county or region row is missing,
        /// so such a route never appears in results. Blank text rebinds the grid to the full
        /// dtMasir list.
        /// </summary>
        private void txtName_Search_Masir_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtName_Search_Masir.Text.Trim() != "")
                {
                    dtSearch = Masir_class.select("select *\r\n" +
                                                          "                                                          from tbl_MSR \r\n" +
                                                          "                                                          INNER JOIN tbl_SharOstan ON\r\n" +
                                                          "                                                          tbl_MSR.ID_tbl_SharOstan=tbl_SharOstan.ID_tbl_SharOstan\r\n" +
                                                          "                                                          INNER JOIN tbl_Ostan ON\r\n" +
                                                          "                                                          tbl_MSR.ID_tbl_Ostan=tbl_Ostan.ID_tbl_Ostan\r\n" +
                                                          "                                                          INNER JOIN tbl_Mant ON\r\n" +
                                                          "                                                          tbl_MSR.ID_tbl_Mant=tbl_Mant.ID_tbl_Mant\r\n" +
                                                          "                                                          where Nam_MSR like N'%" + txtName_Search_Masir.Text.Trim().Replace("'", "''") + "%'");
                    dgMasir.DataSource = dtSearch;
                }
                else if (txtName_Search_Masir.Text.Trim() == "")
                {
                    // When this branch is reached, its condition is always true, because the first
                    // branch already took all non-blank text.
                    Check_Buttons_Enable_Masir();

                    dgMasir.DataSource = dtMasir;
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        #endregion

        /// <summary>
        /// Escape closes the form from any tab. Ctrl+S and Ctrl+N are routed by tab index 0 to 3 to
        /// that tab's save and cancel handlers, called with null arguments. Ctrl+S fires only while
        /// that tab's save button is enabled, while Ctrl+N is never gated. ModifierKeys must equal
        /// Control exactly, so Ctrl+Shift+S does nothing.
        /// </summary>
        private void frmOstan_Shahrostan_Mantage_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();

            //----
            if (tabControl1.SelectedIndex == 0)            // Ostan
            {
                if (ModifierKeys == Keys.Control && e.KeyCode == Keys.S && btnSave.Enabled == true)
                    btnSave_Click(null, null);
                else if (ModifierKeys == Keys.Control && e.KeyCode == Keys.N)
                    btnCancel_Click(null, null);
            }
            else if (tabControl1.SelectedIndex == 1)       //Shahrestan
            {
                if (ModifierKeys == Keys.Control && e.KeyCode == Keys.S && btnSave_Shahrostan.Enabled == true)
                    btnSave_Shahrostan_Click(null, null);
                else if (ModifierKeys == Keys.Control && e.KeyCode == Keys.N)
                    btnCancel_Shahrostan_Click(null, null);
            }
            else if (tabControl1.SelectedIndex == 2)       //Mantage
            {
                if (ModifierKeys == Keys.Control && e.KeyCode == Keys.S && btnSave_Mantage.Enabled == true)
                    btnSave_Mantage_Click(null, null);
                else if (ModifierKeys == Keys.Control && e.KeyCode == Keys.N)
                    btnCancel_Mantage_Click(null, null);
            }
            else if (tabControl1.SelectedIndex == 3)       //Masir
            {
                if (ModifierKeys == Keys.Control && e.KeyCode == Keys.S && btnSave_Masir.Enabled == true)
                    btnSave_Masir_Click(null, null);
                else if (ModifierKeys == Keys.Control && e.KeyCode == Keys.N)
                    btnCancel_Masir_Click(null, null);
            }
        }

        /// <summary>
        /// Disposes the seven DataTable fields once the form has closed, whichever path closed it.
        /// </summary>
        private void frmOstan_Shahrostan_Mantage_FormClosed(object sender, FormClosedEventArgs e)
        {
            dtOstan.Dispose();
            dtSahrostan.Dispose();
            dtMantage.Dispose();
            dtMasir.Dispose();
            dtcmb_Shahrostan_Mantage.Dispose();
            dtcmb_Shahrostan_Masir.Dispose();
            dtSearch.Dispose();
        }


        #endregion

        /// <summary>
        /// Disposes the designer's component container only on the explicit-dispose path. The base
        /// Dispose runs in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
