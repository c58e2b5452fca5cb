/*
 * Shows every row of tbl_Kala in one grid and saves back only three columns: the tax and levy
 * percentages and the negative-stock flag. Load_List reads the table and binds it to the grid.
 * btnSave_Click takes the rows the user changed, runs one update per changed row on the shared
 * connection, and then calls Load_List again. Refresh, by button or F5, reads the table again and
 * drops any edits not yet saved. Escape closes the form.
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
    /// Sets, for every good at once, its tax and levy percentages (D_Ma_Kala, D_Av_Kala) and whether
    /// its stock may go negative (Alw_To_Mnus).
    /// </summary>
    public partial class frmSet_Malyat_Avarez_Kala : Form
    {
        /// <summary>
        /// One data-access object does both the read and the save. Its command's parameter list is
        /// cleared after each use so the next statement does not inherit stale parameters.
        /// </summary>
        DataAccessLayer dal = new DataAccessLayer();
        /// <summary>
        /// The table bound to the grid. Each Load_List replaces it, and btnSave_Click reads its row
        /// states to find what the user changed.
        /// </summary>
        DataTable dtList = new DataTable();

        public frmSet_Malyat_Avarez_Kala()
        {
            InitializeComponent();
        }

        private void frmSet_Malyat_Avarez_Kala_Load(object sender, EventArgs e)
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
            // Code_Kala and Name_Kala are read only so the user can tell the rows apart. The save
            // never writes them, even if they are edited in the grid.
            dtList = dal.dataselect("select ID_tbl_Kala,Code_Kala,Name_Kala,D_Ma_Kala,D_Av_Kala,Alw_To_Mnus from tbl_Kala order by ID_tbl_Kala");
            dal.cmd.Parameters.Clear();
            dal.disconnect();
            dg.DataSource = dtList;
            // The key column is locked because the update's WHERE clause matches on it.
            if (dg.Columns.Contains("ID_tbl_Kala")) dg.Columns["ID_tbl_Kala"].ReadOnly = true;
        }

        /// <summary>
        /// Writes the grid's changes back to tbl_Kala: only the columns shown for editing are
        /// written.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                dg.EndEdit();
                // Ending each row's edit commits values still pending, so GetChanges below sees
                // them.
                foreach (DataRow edited in dtList.Rows) edited.EndEdit();
                DataTable dtChanges = dtList.GetChanges();
                // Null means nothing changed. The method then returns before connecting and shows
                // no message.
                if (dtChanges == null) return;
                DataAccessLayer.connect();
                foreach (DataRow row in dtChanges.Rows)
                {
                    dal.cmd.Parameters.Clear();
                    // Deleted rows are skipped, so removing a row in the grid does not delete it
                    // from tbl_Kala.
                    if (row.RowState == DataRowState.Deleted) continue;
                    dal.cmd.Parameters.AddWithValue("D_Ma_Kala", row["D_Ma_Kala"]);
                    dal.cmd.Parameters.AddWithValue("D_Av_Kala", row["D_Av_Kala"]);
                    dal.cmd.Parameters.AddWithValue("Alw_To_Mnus", row["Alw_To_Mnus"]);
                    // Added rows stop here after their three parameters are set. They are not
                    // inserted, and the Clear at the top of the next pass throws those parameters
                    // away.
                    if (row.RowState == DataRowState.Added) continue;
                    dal.cmd.Parameters.AddWithValue("ID_tbl_Kala", row["ID_tbl_Kala"]);
                    dal.docommand("update tbl_Kala set D_Ma_Kala=@D_Ma_Kala,D_Av_Kala=@D_Av_Kala,Alw_To_Mnus=@Alw_To_Mnus where ID_tbl_Kala=@ID_tbl_Kala");
                }
                dal.cmd.Parameters.Clear();
                dal.disconnect();
                // Reading the list again resets every row state, so the next save sees only edits
                // made after this one.
                Load_List();
                MsgBox.ShowMessage(0, ".اطلاعات با موفقیت ذخیره شد", "پیام", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
            catch (Exception ex)
            {
                // Clearing the parameters here means a failed save does not leave values behind
                // for the next command.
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

        private void frmSet_Malyat_Avarez_Kala_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
            else if (e.KeyCode == Keys.F5)
                btnRefresh_Click(null, null);
        }

        private void frmSet_Malyat_Avarez_Kala_FormClosed(object sender, FormClosedEventArgs e)
        {
            dtList.Dispose();
        }
    }
}
