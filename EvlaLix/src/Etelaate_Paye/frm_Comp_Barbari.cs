/*
 * Maintains a table of freight companies through one form: a grid lists every row, and text boxes
 * plus an active/inactive choice hold one record for entry or editing. The field Action switches
 * between adding and editing. Clicking a grid cell loads that row and sets Action to "edit", while
 * Clear_TextBoxes resets to "new". Save, delete and load all go through Barbari_Class: SQL text
 * goes to select, and its underscore fields are filled before Insert, Update or Delete. Before
 * each edit, save or delete, the row is re-queried by ID so that a row removed elsewhere is
 * reported instead of acted on.
 */
using DorlaRex;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace EvlaLix.Etelaate_Paye
{
    public partial class frm_Comp_Barbari : Form
    {
        /// <summary>
        /// Shared data-access object. Save and delete set its underscore fields right before
        /// calling Insert, Update or Delete, so values left from an earlier call stay in it until
        /// overwritten.
        /// </summary>
        ClassLayer.Amaliyat_Paye.tbl_Comp_Barbari_Class Barbari_Class =
            new ClassLayer.Amaliyat_Paye.tbl_Comp_Barbari_Class();

        /// <summary>
        /// Grid source. Clear_TextBoxes replaces this with a new table, so the grid shows fresh
        /// rows only once DataSource is assigned again.
        /// </summary>
        DataTable dtBarbari = new DataTable();
        /// <summary>
        /// Scratch table that every lookup overwrites. Nothing reads it beyond the method that
        /// filled it.
        /// </summary>
        DataTable dtSearch = new DataTable();

        /// <summary>
        /// Either "new" or "edit". It picks which branch btnSave_Click runs; any other value makes
        /// Save do nothing after the empty-name check.
        /// </summary>
        String Action = "new";
        public frm_Comp_Barbari()
        {
            InitializeComponent();
        }
        
        private void frm_Comp_Barbari_Load(object sender, EventArgs e)
        {
            try
            {
                // Turned off so that only the designer columns appear, each bound through its
                // DataPropertyName to a column of the same name.
                dgKhodro.AutoGenerateColumns = false;
                Clear_TextBoxes();
                // Bound after Clear_TextBoxes because that call replaces dtBarbari with the
                // freshly loaded table.
                dgKhodro.DataSource = dtBarbari;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Reloads every company newest first (ID descending), empties the inputs, sets Active,
        /// re-enables the grid that editing disabled, and returns to add mode.
        /// </summary>
        private void Clear_TextBoxes()
        {
            dtBarbari = Barbari_Class.select("select * from tbl_Comp_Barbari order by ID_tbl_Comp_Barbari desc");
            txtNam_Comp_Barbari.Focus();
            txtNam_Comp_Barbari.Text = "";
            txtTell1_Comp_Barbari.Text = "";
            txtTell2_Comp_Barbari.Text = "";
            txtAddress1_Comp_Barbari.Text = "";
            txtAddress2_Comp_Barbari.Text = "";
            rdoActive.Checked = true;
            rdoPassive.Checked = false;
            dgKhodro.Enabled = true;
            Action = "new";
        }

        #region Button Controll

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the name is required, matching the single red asterisk beside it. A name of
                // only spaces counts as empty.
                if (txtNam_Comp_Barbari.Text.Trim() == "")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".موارد ستاره دار را تکمیل نمایید", "هشدار ", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtNam_Comp_Barbari.Focus();
                    txtNam_Comp_Barbari.SelectAll();
                    return;
                }

                // Add mode: the trimmed name must not already exist. Quotes are doubled and the N
                // prefix keeps Persian text as Unicode in the comparison.
                if (Action == "new")
                {
                    dtSearch = Barbari_Class.select("select ID_tbl_Comp_Barbari from tbl_Comp_Barbari where Nam_Comp_Barbari=N'"
                        + txtNam_Comp_Barbari.Text.Trim().Replace("'", "''") + "'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".نام شرکت باربری قبلا به ثبت شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        txtNam_Comp_Barbari.Focus();
                        return;
                    }
                    Barbari_Class._Nam_Comp_Barbari = txtNam_Comp_Barbari.Text.Trim();
                    Barbari_Class._Tell1_Comp_Barbari = txtTell1_Comp_Barbari.Text.Trim();
                    Barbari_Class._Tell2_Comp_Barbari = txtTell2_Comp_Barbari.Text.Trim();
                    Barbari_Class._Address1_Comp_Barbari = txtAddress1_Comp_Barbari.Text.Trim();
                    Barbari_Class._Address2_Comp_Barbari = txtAddress2_Comp_Barbari.Text.Trim();
                    // Active unless Passive is checked; the two radio buttons share one panel, so
                    // exactly one is on.
                    Barbari_Class._State_Comp_Barbari = true;
                    if (rdoPassive.Checked) Barbari_Class._State_Comp_Barbari = false;
                    Barbari_Class.Insert();

                    // Reload and rebind so the new row appears at the top, since the list is
                    // ordered by ID descending.
                    Clear_TextBoxes();
                    dgKhodro.DataSource = dtBarbari;
                }
                else if (Action == "edit")
                {
                    // Edit mode: the ID comes from the hidden grid column of the current row. The
                    // grid is disabled while editing, so that row is still the one that was
                    // clicked.
                    dtSearch = Barbari_Class.select("select ID_tbl_Comp_Barbari from tbl_Comp_Barbari where ID_tbl_Comp_Barbari=" +
                        this.dgKhodro["ID_tbl_Comp_Barbari", this.dgKhodro.CurrentRow.Index].Value.ToString());
                    if (!(dtSearch.Rows.Count > 0))
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".شرکت باربری(حمل و نقل) توسط فرم دیگری حذف شده است", "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // Name uniqueness in edit mode. Two or more matches are refused outright. One
                    // match passes only if it is this row. For example, editing ID 7 while keeping
                    // its own name returns ID 7 and passes, but renaming it to a name held by ID 3
                    // returns ID 3 and is refused.
                    dtSearch = Barbari_Class.select("select ID_tbl_Comp_Barbari from tbl_Comp_Barbari where Nam_Comp_Barbari=N'"
                        + txtNam_Comp_Barbari.Text.Trim().Replace("'", "''") + "'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        if (dtSearch.Rows.Count > 1)
                        {
                            dtSearch.Dispose();
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".نام شرکت باربری قبلا به ثبت شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        if (!(int.Parse(dtSearch.Rows[0]["ID_tbl_Comp_Barbari"].ToString()) == int.Parse(dgKhodro["ID_tbl_Comp_Barbari",
                            dgKhodro.CurrentRow.Index].Value.ToString())))
                        {
                            dtSearch.Dispose();
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".نام شرکت باربری قبلا به ثبت شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                    }

                    // Only the three visible columns are copied into the grid. The Update call
                    // below writes every field to the table.
                    this.dgKhodro["Nam_Comp_Barbari", this.dgKhodro.CurrentRow.Index].Value = txtNam_Comp_Barbari.Text.Trim();
                    this.dgKhodro["Tell1_Comp_Barbari", this.dgKhodro.CurrentRow.Index].Value = txtTell1_Comp_Barbari.Text.Trim();
                    this.dgKhodro["Address1_Comp_Barbari", this.dgKhodro.CurrentRow.Index].Value = txtAddress1_Comp_Barbari.Text.Trim();

                    Barbari_Class._Nam_Comp_Barbari = txtNam_Comp_Barbari.Text.Trim();
                    Barbari_Class._Tell1_Comp_Barbari = txtTell1_Comp_Barbari.Text.Trim();
                    Barbari_Class._Tell2_Comp_Barbari = txtTell2_Comp_Barbari.Text.Trim();
                    Barbari_Class._Address1_Comp_Barbari = txtAddress1_Comp_Barbari.Text.Trim();
                    Barbari_Class._Address2_Comp_Barbari = txtAddress2_Comp_Barbari.Text.Trim();
                    Barbari_Class._State_Comp_Barbari = true;
                    if (rdoPassive.Checked) Barbari_Class._State_Comp_Barbari = false;
                    // Update needs the row ID. Add mode never sets it.
                    Barbari_Class._ID_tbl_Comp_Barbari = int.Parse(this.dgKhodro["ID_tbl_Comp_Barbari", this.dgKhodro.CurrentRow.Index].Value.ToString());
                    Barbari_Class.Update();

                    Clear_TextBoxes();
                    dgKhodro.DataSource = dtBarbari;
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Resets the inputs and leaves edit mode. The grid is not rebound here.
            Clear_TextBoxes();
        }
        private void btnBack_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region DataGridView Controll

        private void dgKhodro_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Clicks on the header row give RowIndex -1 and are ignored.
                if (dgKhodro.Rows.Count > 0 && e.RowIndex >= 0)
                {
                    // Checks that the row still exists before either deleting or loading it.
                    dtSearch = Barbari_Class.select("select ID_tbl_Comp_Barbari from tbl_Comp_Barbari where ID_tbl_Comp_Barbari=" +
                        this.dgKhodro["ID_tbl_Comp_Barbari", this.dgKhodro.CurrentRow.Index].Value.ToString());
                    if (!(dtSearch.Rows.Count > 0))
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".شرکت باربری(حمل و نقل) توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // A click in the image column means delete. With CellSelect and no
                    // multi-select, the clicked cell is the only selected one.
                    if (this.dgKhodro["clmDel", this.dgKhodro.CurrentRow.Index].Selected)
                    {
                        DialogResult x = FarsiMessageBox.MsgBox.ShowMessage(0, "اطلاعات مورد نظر حذف می شود آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                        // Deletion proceeds only when the dialog returns No. Any other result
                        // leaves the row untouched.
                        if (x == DialogResult.No)
                        {
                            // A company referenced by any row in tbl_Barname cannot be deleted.
                            // The message names the first matching N_Barname found.
                            dtSearch = Barbari_Class.select("select N_Barname from tbl_Barname where ID_tbl_Comp_Barbari=" +
                        this.dgKhodro["ID_tbl_Comp_Barbari", this.dgKhodro.CurrentRow.Index].Value.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                            FarsiMessageBox.MsgBox.ShowMessage(0, " مجاز به حذف این گزینه نمی باشید، از این گزینه در بارنامه "+ dtSearch.Rows[0]["N_Barname"].ToString() + " برای فاکتور استفاده شده است ", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }

                            Barbari_Class._ID_tbl_Comp_Barbari = int.Parse(this.dgKhodro["ID_tbl_Comp_Barbari", this.dgKhodro.CurrentRow.Index].Value.ToString());
                            Barbari_Class.Delete();
                            // The row is removed from the grid directly instead of reloading. The
                            // following Clear_TextBoxes reloads dtBarbari but does not rebind it.
                            DataGridViewRow row = dgKhodro.Rows[this.dgKhodro.CurrentRow.Index];
                            dgKhodro.Rows.Remove(row);
                            Clear_TextBoxes();
                        }
                    }
                    else
                    {
                        // Loads the full record, because the grid holds only name, first phone and
                        // first address.
                        dtSearch = Barbari_Class.select("select * from tbl_Comp_Barbari where ID_tbl_Comp_Barbari=" + this.dgKhodro["ID_tbl_Comp_Barbari", this.dgKhodro.CurrentRow.Index].Value.ToString());
                        txtNam_Comp_Barbari.Text = dtSearch.Rows[0]["Nam_Comp_Barbari"].ToString();
                        txtTell1_Comp_Barbari.Text = dtSearch.Rows[0]["Tell1_Comp_Barbari"].ToString();
                        txtTell2_Comp_Barbari.Text = dtSearch.Rows[0]["Tell2_Comp_Barbari"].ToString();
                        txtAddress1_Comp_Barbari.Text = dtSearch.Rows[0]["Address1_Comp_Barbari"].ToString();
                        txtAddress2_Comp_Barbari.Text = dtSearch.Rows[0]["Address2_Comp_Barbari"].ToString();
                        rdoActive.Checked = true;
                        // Active is checked first, then Passive replaces it when the stored flag
                        // parses as false. A value that is not "True" or "False" throws, and the
                        // catch below reports it.
                        if (!(Convert.ToBoolean(dtSearch.Rows[0]["State_Comp_Barbari"].ToString()))) rdoPassive.Checked = true;
                        // Locks the grid during an edit so the current row, which Save reads for
                        // the ID, cannot change. Clear_TextBoxes unlocks it.
                        dgKhodro.Enabled = false;

                        txtNam_Comp_Barbari.Focus();
                        Action = "edit";
                    }
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        private void dgKhodro_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Column 0 (clmRadif) shows a 1-based row number computed at display time, so grid row
            // 0 shows 1 and row 4 shows 5, whatever the stored ID.
            if (e.RowIndex >= 0 && e.ColumnIndex == 0) e.Value = e.RowIndex + 1;
        }
        #endregion

        #region Key Controll

        private void frm_Comp_Barbari_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Frees both tables when the form closes; they are not used afterwards.
            this.dtBarbari.Dispose();
            this.dtSearch.Dispose();
        }
        private void frm_Comp_Barbari_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so the form sees these keys even while a text box has focus. The
            // modifier test requires exactly Ctrl, so Ctrl+Shift+S does not save.
            if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.S && btnSave.Enabled)
                btnSave_Click(null, null);
            if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.N)
                btnCancel_Click(null, null);
            // Esc closes the form, like the back button.
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }
        /// <summary>
        /// Enter moves focus down the fields in order: name, phone 1, phone 2, address 1, address
        /// 2, then the Save button.
        /// </summary>
        private void txtNam_Comp_Barbari_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.txtTell1_Comp_Barbari.Focus();
            }
        }
        private void txtTell1_Comp_Barbari_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.txtTell2_Comp_Barbari.Focus();
            }
        }
        private void txtTell2_Comp_Barbari_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.txtAddress1_Comp_Barbari.Focus();
            }
        }
        private void txtAddress1_Comp_Barbari_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.txtAddress2_Comp_Barbari.Focus();
            }
        }
        private void txtAddress2_Comp_Barbari_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Ends the Enter chain on Save without saving, so a second key press (Enter or
                // Space on the button, or Ctrl+S) is still needed.
                this.btnSave.Focus();
            }
        }
        #endregion
    }
}
