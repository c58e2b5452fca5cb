/*
 * Lists every party in tbl_TarafHesab in a grid bound to dtList, with no fiscal-year filter.
 * Edited Type_TarafHesab_Samane_Moadyan values are written back by ID_tbl_TarafHesab. Load,
 * Refresh and F5 all reload through Load_List, which replaces dtList. Save sends one UPDATE per
 * Modified row and then reloads so the grid matches the database. The shared dal command keeps its
 * parameters between calls, so each path clears them when it is done.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FarsiMessageBox;
using ClassLayer;
using DataLayer;

namespace EvlaLix.Amaliyat_Maly
{
    /// <summary>
    /// Sets, for every party, the party type sent to the tax office system
    /// (Type_TarafHesab_Samane_Moadyan of tbl_TarafHesab).
    /// </summary>
    public partial class frmSetting_Samane_Modyan_Tarafhesab : Form
    {
        /// <summary>
        /// One data-access object serves every command here, and its cmd.Parameters collection is
        /// reused, so each use must end with Parameters.Clear.
        /// </summary>
        DataAccessLayer dal = new DataAccessLayer();
        /// <summary>
        /// Replaced on every Load_List, so GetChanges in btnSave_Click only sees edits made since
        /// the last load or save.
        /// </summary>
        DataTable dtList = new DataTable();

        public frmSetting_Samane_Modyan_Tarafhesab()
        {
            InitializeComponent();
        }

        private void frmSetting_Samane_Modyan_Tarafhesab_Load(object sender, EventArgs e)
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
            // The query has no parameters; ordering by id keeps the row order the same after each
            // reload.
            dtList = dal.dataselect("select ID_tbl_TarafHesab,Code_TarafHesab,Name_TarafHesab,Type_TarafHesab,Type_TarafHesab_Samane_Moadyan from tbl_TarafHesab order by ID_tbl_TarafHesab");
            // Clearing here means Load_List always leaves the shared command with no parameters.
            dal.cmd.Parameters.Clear();
            dal.disconnect();
            dg.DataSource = dtList;
            // The hidden id column is the key of every UPDATE in btnSave_Click, so it is locked
            // against edits; the Contains check skips this when no column by that name exists.
            if (dg.Columns.Contains("ID_tbl_TarafHesab")) dg.Columns["ID_tbl_TarafHesab"].ReadOnly = true;
        }

        /// <summary>
        /// Writes the grid's changes back to tbl_TarafHesab: only the columns shown for editing are
        /// written.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                dg.EndEdit();
                // dg.EndEdit commits the open cell, and each DataRow.EndEdit ends pending row
                // edits, so a value typed just before Save is included in GetChanges.
                foreach (DataRow edited in dtList.Rows) edited.EndEdit();
                DataTable dtChanges = dtList.GetChanges();
                // Null means nothing changed, so the method returns without writing or showing a
                // message.
                if (dtChanges == null) return;
                DataAccessLayer.connect();
                foreach (DataRow row in dtChanges.Rows)
                {
                    dal.cmd.Parameters.Clear();
                    // Adds and deletes are turned off in the grid, so rows are normally Modified;
                    // an added row is skipped after one parameter, which the Clear at the next
                    // pass removes.
                    if (row.RowState == DataRowState.Deleted) continue;
                    dal.cmd.Parameters.AddWithValue("Type_TarafHesab_Samane_Moadyan", row["Type_TarafHesab_Samane_Moadyan"]);
                    if (row.RowState == DataRowState.Added) continue;
                    dal.cmd.Parameters.AddWithValue("ID_tbl_TarafHesab", row["ID_tbl_TarafHesab"]);
                    // The row is matched by id alone; for example, changing the type of three
                    // parties sends three UPDATE statements, one for each id.
                    dal.docommand("update tbl_TarafHesab set Type_TarafHesab_Samane_Moadyan=@Type_TarafHesab_Samane_Moadyan where ID_tbl_TarafHesab=@ID_tbl_TarafHesab");
                }
                dal.cmd.Parameters.Clear();
                dal.disconnect();
                // Reloading also discards edits to the code, name or type columns, because only
                // the tax-system type is written.
                Load_List();
                MsgBox.ShowMessage(0, ".اطلاعات با موفقیت ذخیره شد", "پیام", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
            catch (Exception ex)
            {
                // Clears parameters left by a failed row so the next save starts with an empty
                // collection.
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

        private void frmSetting_Samane_Modyan_Tarafhesab_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set on the form, so Escape and F5 work even while the grid has focus;
            // the refresh handler ignores its arguments, so nulls are passed.
            if (e.KeyCode == Keys.Escape)
                Close();
            else if (e.KeyCode == Keys.F5)
                btnRefresh_Click(null, null);
        }

        private void frmSetting_Samane_Modyan_Tarafhesab_FormClosed(object sender, FormClosedEventArgs e)
        {
            // dtList is the grid's data source, so it is disposed only once the form has closed.
            dtList.Dispose();
        }
    }
}
