/*
 * Loads every decree row, joined with its employee name, into a DataTable bound to the grid, and
 * writes the seniority reserve columns of edited rows back to tbl_Sdr_Hkm. Load, the refresh
 * button and F5 all run Load_List, which replaces dtList. Save reads dtList's pending changes,
 * runs one update per modified row through the shared dal command, then reloads. Every database
 * call clears dal.cmd.Parameters afterwards, because the same command object keeps its parameters
 * from one call to the next.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FarsiMessageBox;
using ClassLayer;
using DataLayer;

namespace EvlaLix.Hogog
{
    /// <summary>
    /// The yearly seniority reserve of each employee: the two reserve amounts of the employee's
    /// decrees (Zakh_Mablag1, Zakh_Mablag2 of tbl_Sdr_Hkm), edited in a grid.
    /// </summary>
    public partial class frmSanavat_Salyane : Form
    {
        DataAccessLayer dal = new DataAccessLayer();
        /// <summary>
        /// Replaced by every Load_List, read for changes by btnSave_Click and disposed when the
        /// form closes.
        /// </summary>
        DataTable dtList = new DataTable();

        public frmSanavat_Salyane()
        {
            InitializeComponent();
        }

        private void frmSanavat_Salyane_Load(object sender, EventArgs e)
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
            // The left join keeps decrees that have no matching party row; they show with an empty
            // name.
            dtList = dal.dataselect("select ID_tbl_Sdr_Hkm,N_Sdr_Hkm,tbl_Sdr_Hkm.ID_tbl_TarafHesab,Name_TarafHesab,Dt_Sdr,Type_Zakh_Mablag,Zakh_Mablag1,Zakh_Mablag2 from tbl_Sdr_Hkm left join tbl_TarafHesab on tbl_Sdr_Hkm.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab order by ID_tbl_Sdr_Hkm");
            dal.cmd.Parameters.Clear();
            dal.disconnect();
            dg.DataSource = dtList;
            // The designer names this grid column ID_tbl_Sdr_Hkm. The save uses it in the update's
            // where clause, so it must not be edited.
            if (dg.Columns.Contains("ID_tbl_Sdr_Hkm")) dg.Columns["ID_tbl_Sdr_Hkm"].ReadOnly = true;
        }

        /// <summary>
        /// Writes the grid's changes back to tbl_Sdr_Hkm: only the columns shown for editing are
        /// written.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                dg.EndEdit();
                // Commits any proposed row values still pending, so GetChanges reports them as
                // Modified.
                foreach (DataRow edited in dtList.Rows) edited.EndEdit();
                DataTable dtChanges = dtList.GetChanges();
                // Null means nothing changed, so no connection is opened and no message is shown.
                if (dtChanges == null) return;
                DataAccessLayer.connect();
                foreach (DataRow row in dtChanges.Rows)
                {
                    // Cleared at the top of each pass, so a row skipped by continue leaves no
                    // parameters behind for the next row.
                    dal.cmd.Parameters.Clear();
                    if (row.RowState == DataRowState.Deleted) continue;
                    dal.cmd.Parameters.AddWithValue("Type_Zakh_Mablag", row["Type_Zakh_Mablag"]);
                    dal.cmd.Parameters.AddWithValue("Zakh_Mablag1", row["Zakh_Mablag1"]);
                    dal.cmd.Parameters.AddWithValue("Zakh_Mablag2", row["Zakh_Mablag2"]);
                    // Added rows are not written; only Modified rows reach the update. For
                    // example, editing Zakh_Mablag1 on two rows gives two updates, each keyed by
                    // its own ID_tbl_Sdr_Hkm.
                    if (row.RowState == DataRowState.Added) continue;
                    dal.cmd.Parameters.AddWithValue("ID_tbl_Sdr_Hkm", row["ID_tbl_Sdr_Hkm"]);
                    dal.docommand("update tbl_Sdr_Hkm set Type_Zakh_Mablag=@Type_Zakh_Mablag,Zakh_Mablag1=@Zakh_Mablag1,Zakh_Mablag2=@Zakh_Mablag2 where ID_tbl_Sdr_Hkm=@ID_tbl_Sdr_Hkm");
                }
                dal.cmd.Parameters.Clear();
                dal.disconnect();
                // Reloading resets every row state to Unchanged, so a second save without edits
                // returns at the null check.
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

        private void frmSanavat_Salyane_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys reach this handler before the focused control because the designer sets
            // KeyPreview. F5 passes null arguments, which the refresh handler never reads.
            if (e.KeyCode == Keys.Escape)
                Close();
            else if (e.KeyCode == Keys.F5)
                btnRefresh_Click(null, null);
        }

        private void frmSanavat_Salyane_FormClosed(object sender, FormClosedEventArgs e)
        {
            dtList.Dispose();
        }
    }
}
