/*
 * Lets the user choose which cash boxes in tbl_Sandog are defaults by ticking D_F_Sndg in a grid
 * bound to dtList. Load_List reads the table and binds it. Saving commits pending grid edits and
 * writes back only the flag of modified rows, matched by ID. It then reloads, so change tracking
 * starts fresh.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FarsiMessageBox;
using ClassLayer;
using DataLayer;

namespace EvlaLix.Etelaate_Paye
{
    /// <summary>
    /// Chooses the default cash boxes: the D_F_Sndg flag of each cash box (tbl_Sandog).
    /// </summary>
    public partial class Default_Sandog_Bank : Form
    {
        /// <summary>
        /// One data-access object serves every statement here, and its cmd parameter list persists
        /// between statements. That is why each use clears it.
        /// </summary>
        DataAccessLayer dal = new DataAccessLayer();
        DataTable dtList = new DataTable();

        public Default_Sandog_Bank()
        {
            InitializeComponent();
        }

        private void Default_Sandog_Bank_Load(object sender, EventArgs e)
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
            // Each call replaces dtList with a fresh table, so unsaved grid edits are dropped and
            // every row starts as Unchanged.
            dtList = dal.dataselect("select ID_tbl_Sandog,Name_Sandog,D_F_Sndg from tbl_Sandog order by ID_tbl_Sandog");
            dal.cmd.Parameters.Clear();
            dal.disconnect();
            dg.DataSource = dtList;
            // The hidden ID column is made read-only because saves locate each row by this value.
            if (dg.Columns.Contains("ID_tbl_Sandog")) dg.Columns["ID_tbl_Sandog"].ReadOnly = true;
        }

        /// <summary>
        /// Writes the grid's changes back to tbl_Sandog: only the columns shown for editing are
        /// written.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Commits the cell being edited and then each row's pending edit. Without this,
                // the last ticked checkbox would not yet show in GetChanges.
                dg.EndEdit();
                foreach (DataRow edited in dtList.Rows) edited.EndEdit();
                DataTable dtChanges = dtList.GetChanges();
                // GetChanges returns null when nothing was edited, so the method returns with no
                // message and no database call.
                if (dtChanges == null) return;
                DataAccessLayer.connect();
                foreach (DataRow row in dtChanges.Rows)
                {
                    // Parameters are cleared at the top of each pass, so a skipped deleted or
                    // added row leaves nothing behind. Only Modified rows reach the update.
                    dal.cmd.Parameters.Clear();
                    if (row.RowState == DataRowState.Deleted) continue;
                    dal.cmd.Parameters.AddWithValue("D_F_Sndg", row["D_F_Sndg"]);
                    if (row.RowState == DataRowState.Added) continue;
                    dal.cmd.Parameters.AddWithValue("ID_tbl_Sandog", row["ID_tbl_Sandog"]);
                    dal.docommand("update tbl_Sandog set D_F_Sndg=@D_F_Sndg where ID_tbl_Sandog=@ID_tbl_Sandog");
                }
                dal.cmd.Parameters.Clear();
                dal.disconnect();
                // Reloading resets row states, so the next save does not send the same rows again.
                Load_List();
                MsgBox.ShowMessage(0, ".اطلاعات با موفقیت ذخیره شد", "پیام", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
            catch (Exception ex)
            {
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

        private void Default_Sandog_Bank_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set on the form, so these keys arrive even while the grid has focus.
            // F5 reuses the refresh handler with null arguments.
            if (e.KeyCode == Keys.Escape)
                Close();
            else if (e.KeyCode == Keys.F5)
                btnRefresh_Click(null, null);
        }

        private void Default_Sandog_Bank_FormClosed(object sender, FormClosedEventArgs e)
        {
            dtList.Dispose();
        }
    }
}
