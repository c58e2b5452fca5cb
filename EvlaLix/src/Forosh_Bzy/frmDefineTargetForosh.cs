/*
 * Edits sales targets in the upper grid and, below it, the goods lines of the target in the
 * current row. Each target's lines are read only when that target is first shown, then kept in
 * dtAglam_Targets under its ID, so lines edited for several targets survive moving between rows.
 * btnSave_Click first writes every cached lines table through Save_Aglam in one transaction, then
 * writes the target rows, then Load_List reads everything again and empties the cache. Refresh, by
 * button or F5, drops unsaved edits in both grids.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using FarsiMessageBox;
using ClassLayer;
using DataLayer;

namespace EvlaLix.Forosh_Bzy
{
    /// <summary>
    /// The sales targets of the marketers (tbl_TargetForosh), edited in a grid, and the goods of
    /// the current target with their quantity and amount (tbl_Aglm_TargetForosh).
    /// </summary>
    public partial class frmDefineTargetForosh : Form
    {
        /// <summary>
        /// Used for the target list and the target writes. The goods lines go through Aglam_class
        /// and its transaction methods instead.
        /// </summary>
        DataAccessLayer dal = new DataAccessLayer();
        /// <summary>
        /// The target rows bound to the upper grid. Its row states decide which inserts, updates
        /// and deletes btnSave_Click runs.
        /// </summary>
        DataTable dtList = new DataTable();
        /// <summary>
        /// The lines table shown right now. It is always one of the tables held in dtAglam_Targets,
        /// so edits made through the lower grid land in the cached table.
        /// </summary>
        DataTable dtAglam = new DataTable();
        /// <summary>
        /// One lines table per target shown since the last Load_List, keyed by target ID. Key 0
        /// stands for a current row that has no saved ID, and Save_Aglam skips it.
        /// </summary>
        Dictionary<long, DataTable> dtAglam_Targets = new Dictionary<long, DataTable>();
        /// <summary>
        /// Besides the line writes, this object also runs the selects that fill both combo columns
        /// and load each target's lines.
        /// </summary>
        ClassLayer.Forosh_Bzy.tbl_Aglm_TargetForosh_Class Aglam_class = new ClassLayer.Forosh_Bzy.tbl_Aglm_TargetForosh_Class();
        /// <summary>
        /// The ID whose lines the lower grid shows now. Load_List sets it to -1 so the next call
        /// does not take the early return when the new current row gives 0.
        /// </summary>
        long ID_tbl_TargetForosh_Aglam = 0;

        public frmDefineTargetForosh()
        {
            InitializeComponent();
        }

        private void frmDefineTargetForosh_Load(object sender, EventArgs e)
        {
            try
            {
                // each target's marketer and each line's goods, chosen by name
                clmID_tbl_Bzy.DataSource = Aglam_class.select("select tbl_Bzy.ID_tbl_Bzy,Name_TarafHesab from tbl_Bzy left join tbl_TarafHesab on tbl_TarafHesab.ID_tbl_TarafHesab=tbl_Bzy.ID_tbl_TarafHesab");
                // The combo matches each line's ID_tbl_Kala_Khedmat against ID_tbl_Kala of this
                // list and shows Name_Kala. Goods missing from tbl_Kala show no name.
                clmID_tbl_Kala_Khedmat_dgAglam.DataSource = Aglam_class.select("select ID_tbl_Kala,Name_Kala from tbl_Kala");
                // The combo sources are set before the list is bound, so the first rows drawn can
                // already show names.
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
            dtList = dal.dataselect("select * from tbl_TargetForosh order by ID_tbl_TargetForosh");
            dal.cmd.Parameters.Clear();
            dal.disconnect();
            dg.DataSource = dtList;
            if (dg.Columns.Contains("ID_tbl_TargetForosh")) dg.Columns["ID_tbl_TargetForosh"].ReadOnly = true;
            // Dropping the cache here also drops line edits that were never saved, which is why
            // Refresh discards them.
            dtAglam_Targets.Clear();
            ID_tbl_TargetForosh_Aglam = -1;
            // With the marker at -1 the handler cannot return early, so it loads and binds the
            // lines of whatever row is current after the rebind.
            dg_CurrentCellChanged(null, null);
        }

        /// <summary>
        /// Shows the goods of the target in the current row; a target not yet saved has none. The lines
        /// typed for a target stay with it until the save writes them, when another target is chosen.
        /// </summary>
        private void dg_CurrentCellChanged(object sender, EventArgs e)
        {
            try
            {
                long id = 0;
                // A row added in the grid and not yet saved gives 0, as does no current row or an
                // ID that does not parse.
                if (dg.CurrentRow != null && dg.CurrentRow.DataBoundItem is DataRowView view && view.Row.RowState != DataRowState.Added)
                    long.TryParse(view["ID_tbl_TargetForosh"].ToString(), out id);
                // CurrentCellChanged fires on every cell move. Moving within the same row returns
                // here, so the lower grid is not rebound and loses nothing being edited.
                if (id == ID_tbl_TargetForosh_Aglam) return;
                ID_tbl_TargetForosh_Aglam = id;
                // A target already in the cache reuses its table, so lines typed earlier for it
                // come back when the user returns to that row.
                if (!dtAglam_Targets.TryGetValue(id, out dtAglam))
                {
                    // The ID is a long formatted into the text, so no quoting is involved. For 0
                    // the query normally returns no lines.
                    dtAglam = Aglam_class.select("select * from tbl_Aglm_TargetForosh where ID_tbl_TargetForosh=" + id.ToString());
                    // New lines typed in the grid take their target ID and the type "tbl_Kala"
                    // from these defaults, because both columns are hidden below.
                    dtAglam.Columns["ID_tbl_TargetForosh"].DefaultValue = id;
                    dtAglam.Columns["Type_Kala_Khedmat"].DefaultValue = "tbl_Kala";
                    // Even the empty table for 0 is cached, so returning to an unsaved row reuses
                    // it.
                    dtAglam_Targets.Add(id, dtAglam);
                }
                dgAglam.DataSource = dtAglam;
                // The row key, the target ID and the type are hidden. The user edits only the
                // goods, quantity and amount.
                foreach (string key in new[] { "ID_tbl_Aglm_TargetForosh", "ID_tbl_TargetForosh", "Type_Kala_Khedmat" })
                    if (dgAglam.Columns.Contains(key)) dgAglam.Columns[key].Visible = false;
                // The lower grid is hidden for a target without a saved ID, so lines cannot be
                // typed for it.
                dgAglam.Visible = id > 0;
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Writes the goods typed for each target shown since the list was read, through
        /// tbl_Aglm_TargetForosh_Class in one transaction.
        /// </summary>
        private void Save_Aglam()
        {
            // Ends the cell edit in the lower grid so the value being typed reaches the cached
            // table before its changes are read.
            dgAglam.EndEdit();
            try
            {
                foreach (var target in dtAglam_Targets)
                {
                    foreach (DataRow edited in target.Value.Rows) edited.EndEdit();
                    DataTable dtChanges = target.Value.GetChanges();
                    // Tables under key 0 or with no changes are skipped. Their rows still have
                    // EndEdit called above.
                    if (target.Key <= 0 || dtChanges == null) continue;
                    foreach (DataRow row in dtChanges.Rows)
                    {
                        if (row.RowState == DataRowState.Deleted)
                        {
                            // A deleted row's current values cannot be read, so its key comes from
                            // the Original version.
                            Aglam_class._ID_tbl_Aglm_TargetForosh = long.Parse(row["ID_tbl_Aglm_TargetForosh", DataRowVersion.Original].ToString());
                            // A false result becomes an exception with no message. The catch below
                            // rolls back and rethrows it, so btnSave_Click shows a blank error.
                            if (!Aglam_class.Delete_Taransaction()) throw new Exception();
                            continue;
                        }
                        Aglam_class._ID_tbl_TargetForosh = target.Key;
                        // A line with no goods chosen has a blank ID_tbl_Kala_Khedmat. long.Parse
                        // then throws, and the whole lines save rolls back.
                        Aglam_class._ID_tbl_Kala_Khedmat = long.Parse(row["ID_tbl_Kala_Khedmat"].ToString());
                        Aglam_class._Type_Kala_Khedmat = row["Type_Kala_Khedmat"].ToString();
                        // A blank cell reads as an empty string and counts as 0, while text that
                        // is not a number throws. For example, a blank quantity saves as 0 and
                        // "12.5" saves as 12.5.
                        Aglam_class._Vz_TargetForosh = double.Parse(row["Vz_TargetForosh"].ToString() == "" ? "0" : row["Vz_TargetForosh"].ToString());
                        Aglam_class._Mg_TargetForosh = double.Parse(row["Mg_TargetForosh"].ToString() == "" ? "0" : row["Mg_TargetForosh"].ToString());
                        if (row.RowState == DataRowState.Added)
                        {
                            if (!Aglam_class.Insert_Taransaction()) throw new Exception();
                        }
                        else
                        {
                            // Modified rows keep their key in the current version, which picks the
                            // row to update.
                            Aglam_class._ID_tbl_Aglm_TargetForosh = long.Parse(row["ID_tbl_Aglm_TargetForosh"].ToString());
                            if (!Aglam_class.Update_Taransaction()) throw new Exception();
                        }
                    }
                }
                // When DataAccessLayer.objTrans is null there is nothing to commit, and the method
                // returns.
                if (DataAccessLayer.objTrans == null) return;
                DataAccessLayer.objTrans.Commit();
                DataAccessLayer.objTrans.Dispose();
                // Clearing the static field after Dispose means the next save does not see a
                // finished transaction.
                DataAccessLayer.objTrans = null;
            }
            catch
            {
                if (DataAccessLayer.objTrans != null)
                {
                    DataAccessLayer.objTrans.Rollback();
                    DataAccessLayer.objTrans.Dispose();
                    // It is cleared here too, so a failed save leaves no transaction behind for
                    // the next attempt.
                    DataAccessLayer.objTrans = null;
                }
                // Rethrowing stops btnSave_Click before any target row is written.
                throw;
            }
        }

        /// <summary>
        /// Writes the grid's changes back to tbl_TargetForosh: only the columns shown for editing are
        /// written, new rows are inserted and removed rows deleted.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                dg.EndEdit();
                foreach (DataRow edited in dtList.Rows) edited.EndEdit();
                // With no target changes, an empty clone lets the loop run zero times while the
                // lines still get saved and the list is read again.
                DataTable dtChanges = dtList.GetChanges() ?? dtList.Clone();
                // The lines are committed before any target is written. If a target write then
                // fails, those lines stay saved. Lines of targets added in this same save are
                // under key 0 and are not written.
                Save_Aglam();
                DataAccessLayer.connect();
                foreach (DataRow row in dtChanges.Rows)
                {
                    dal.cmd.Parameters.Clear();
                    if (row.RowState == DataRowState.Deleted)
                    {
                        // The delete takes the key from the Original version because a deleted row
                        // has no current values.
                        dal.cmd.Parameters.AddWithValue("ID_tbl_TargetForosh", row["ID_tbl_TargetForosh", DataRowVersion.Original]);
                        dal.docommand("delete from tbl_TargetForosh where ID_tbl_TargetForosh=@ID_tbl_TargetForosh");
                        continue;
                    }
                    dal.cmd.Parameters.AddWithValue("NuTargetForosh", row["NuTargetForosh"]);
                    dal.cmd.Parameters.AddWithValue("ID_tbl_Bzy", row["ID_tbl_Bzy"]);
                    dal.cmd.Parameters.AddWithValue("Dt1TargetForosh", row["Dt1TargetForosh"]);
                    dal.cmd.Parameters.AddWithValue("Dt2TargetForosh", row["Dt2TargetForosh"]);
                    // Only these five columns are written. Dt_Up, Tm_Up and ID_tbl_Users_Up are
                    // never set by this form.
                    dal.cmd.Parameters.AddWithValue("ID_tbl_Users", row["ID_tbl_Users"]);
                    if (row.RowState == DataRowState.Added)
                        dal.docommand("insert into tbl_TargetForosh(NuTargetForosh,ID_tbl_Bzy,Dt1TargetForosh,Dt2TargetForosh,ID_tbl_Users) values(@NuTargetForosh,@ID_tbl_Bzy,@Dt1TargetForosh,@Dt2TargetForosh,@ID_tbl_Users)");
                    else
                    {
                        // The update matches on the row's key. The key column is read-only in the
                        // grid, so its current value is the loaded one.
                        dal.cmd.Parameters.AddWithValue("ID_tbl_TargetForosh", row["ID_tbl_TargetForosh"]);
                        dal.docommand("update tbl_TargetForosh set NuTargetForosh=@NuTargetForosh,ID_tbl_Bzy=@ID_tbl_Bzy,Dt1TargetForosh=@Dt1TargetForosh,Dt2TargetForosh=@Dt2TargetForosh,ID_tbl_Users=@ID_tbl_Users where ID_tbl_TargetForosh=@ID_tbl_TargetForosh");
                    }
                }
                dal.cmd.Parameters.Clear();
                dal.disconnect();
                // Reading the list again clears both the row states and the lines cache, so the
                // next save starts from a clean state.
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

        private void frmDefineTargetForosh_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
            else if (e.KeyCode == Keys.F5)
                btnRefresh_Click(null, null);
        }

        private void frmDefineTargetForosh_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The target table is disposed when the form closes. The cached line tables are left
            // as they are.
            dtList.Dispose();
        }
    }
}
