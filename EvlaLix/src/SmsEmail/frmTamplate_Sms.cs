/*
 * Loads tbl_TmpSms into an editable grid and writes the user's edits back. Load_List binds a fresh
 * DataTable to the grid, and the user adds, edits and deletes rows through it. btnSave_Click walks
 * that table's pending changes and issues a delete, insert or update for each row. It then
 * reloads, so the table starts again with no pending changes and shows the IDs the database holds.
 * dtList is the state shared by loading, saving and closing.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FarsiMessageBox;
using ClassLayer;
using DataLayer;

namespace EvlaLix.SmsEmail
{
    /// <summary>
    /// The default SMS texts (tbl_TmpSms), edited in a grid.
    /// </summary>
    public partial class frmTamplate_Sms : Form
    {
        /// <summary>
        /// dal runs every query and command of this form, and its command parameters are reused
        /// from one row to the next.
        /// </summary>
        DataAccessLayer dal = new DataAccessLayer();
        DataTable dtList = new DataTable();

        public frmTamplate_Sms()
        {
            InitializeComponent();
        }

        private void frmTamplate_Sms_Load(object sender, EventArgs e)
        {
            try
            {
                Load_List();
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Reads the rows again from the database and shows them in the grid.
        /// </summary>
        private void Load_List()
        {
            DataAccessLayer.connect();
            dtList = dal.dataselect("select * from tbl_TmpSms order by ID_tbl_TmpSms");
            dal.cmd.Parameters.Clear();
            dal.disconnect();
            dg.DataSource = dtList;
            // The ID column is made read-only so the user cannot change the key that the update
            // statement matches on.
            if (dg.Columns.Contains("ID_tbl_TmpSms")) dg.Columns["ID_tbl_TmpSms"].ReadOnly = true;
        }

        /// <summary>
        /// Writes the grid's changes back to tbl_TmpSms: only the columns shown for editing are
        /// written, new rows are inserted and removed rows deleted.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // The grid's EndEdit commits the cell being typed into to the bound row. Each
                // DataRow's EndEdit then closes any pending row edit, so GetChanges sees the last
                // change too.
                dg.EndEdit();
                foreach (DataRow edited in dtList.Rows) edited.EndEdit();
                // GetChanges returns null when nothing changed; the method then returns before
                // connecting and shows no message.
                DataTable dtChanges = dtList.GetChanges();
                if (dtChanges == null) return;
                DataAccessLayer.connect();
                foreach (DataRow row in dtChanges.Rows)
                {
                    // Parameters are cleared for every row, because each command below adds its
                    // own set.
                    dal.cmd.Parameters.Clear();
                    // A deleted row's current values cannot be read, so its ID is taken from the
                    // Original version.
                    if (row.RowState == DataRowState.Deleted)
                    {
                        dal.cmd.Parameters.AddWithValue("ID_tbl_TmpSms", row["ID_tbl_TmpSms", DataRowVersion.Original]);
                        dal.docommand("delete from tbl_TmpSms where ID_tbl_TmpSms=@ID_tbl_TmpSms");
                        continue;
                    }
                    // Only Title and Body are written; ID_tbl_TmpSms is left out of the insert and
                    // used only to find the row to update.
                    dal.cmd.Parameters.AddWithValue("Title", row["Title"]);
                    dal.cmd.Parameters.AddWithValue("Body", row["Body"]);
                    if (row.RowState == DataRowState.Added)
                        dal.docommand("insert into tbl_TmpSms(Title,Body) values(@Title,@Body)");
                    else
                    {
                        // A modified row is updated by its ID, so an edited Title or Body
                        // overwrites the existing row instead of adding a new one.
                        dal.cmd.Parameters.AddWithValue("ID_tbl_TmpSms", row["ID_tbl_TmpSms"]);
                        dal.docommand("update tbl_TmpSms set Title=@Title,Body=@Body where ID_tbl_TmpSms=@ID_tbl_TmpSms");
                    }
                }
                dal.cmd.Parameters.Clear();
                dal.disconnect();
                // Reloading drops the table's change tracking, so a second save with no edits
                // returns at GetChanges.
                Load_List();
                MsgBox.ShowMessage(0, ".اطلاعات با موفقیت ذخیره شد", "پیام", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
            catch (Exception ex)
            {
                // Parameters are cleared after a failure too, so a half-built command does not
                // carry values into the next one.
                dal.cmd.Parameters.Clear();
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                Load_List();
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// KeyPreview is on, so Escape closes the form and F5 reloads from any control; a reload
        /// discards unsaved edits.
        /// </summary>
        private void frmTamplate_Sms_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
            else if (e.KeyCode == Keys.F5)
                btnRefresh_Click(null, null);
        }

        private void frmTamplate_Sms_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The table is disposed here because the form owns dtList for its whole life.
            dtList.Dispose();
        }
    }
}
