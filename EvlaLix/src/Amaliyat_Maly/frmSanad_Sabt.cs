/*
 * Shows the vouchers of tbl_S1 for the fiscal year in GlobalVars.Global_ID_tbl_SalMaly in a grid
 * and writes edits to Vazyat_S1 back to the database. Load, the refresh button and F5 all go
 * through Load_List, which replaces dtList and rebinds the grid. Save reads dtList's changed rows,
 * updates each one and then reloads. Both paths share the single dal command, so its parameters
 * must be cleared after every use.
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
    /// Lists the accounting vouchers (tbl_S1) of the current fiscal year with their state
    /// (Vazyat_S1), which is changed in the grid and saved.
    /// </summary>
    public partial class frmSanad_Sabt : Form
    {
        DataAccessLayer dal = new DataAccessLayer();
        DataTable dtList = new DataTable();

        public frmSanad_Sabt()
        {
            InitializeComponent();
        }

        private void frmSanad_Sabt_Load(object sender, EventArgs e)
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
            dal.cmd.Parameters.AddWithValue("ID_tbl_SalMaly", GlobalVars.Global_ID_tbl_SalMaly);
            dtList = dal.dataselect("select ID_tbl_S1,Number_S1,Date_S1,Desc_S1,Type_S1,Vazyat_S1,J_S1 from tbl_S1 where ID_tbl_SalMaly=@ID_tbl_SalMaly order by Number_S1");
            // Clearing matters because dal.cmd is reused, and a leftover @ID_tbl_SalMaly would
            // make the next AddWithValue a duplicate.
            dal.cmd.Parameters.Clear();
            dal.disconnect();
            // Binding a new table throws away any unsaved grid edits, so refreshing drops pending
            // changes.
            dg.DataSource = dtList;
            // The key is locked because the update's where clause finds each row by ID_tbl_S1.
            if (dg.Columns.Contains("ID_tbl_S1")) dg.Columns["ID_tbl_S1"].ReadOnly = true;
        }

        /// <summary>
        /// Writes the grid's changes back to tbl_S1: only the columns shown for editing are
        /// written.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                dg.EndEdit();
                // Ending each row's edit commits proposed values, so GetChanges sees a cell still
                // being edited.
                foreach (DataRow edited in dtList.Rows) edited.EndEdit();
                DataTable dtChanges = dtList.GetChanges();
                // GetChanges returns null when nothing changed, and the method then returns before
                // connecting.
                if (dtChanges == null) return;
                DataAccessLayer.connect();
                foreach (DataRow row in dtChanges.Rows)
                {
                    // Clearing at the top of each pass removes parameters left by a row skipped
                    // through continue.
                    dal.cmd.Parameters.Clear();
                    if (row.RowState == DataRowState.Deleted) continue;
                    dal.cmd.Parameters.AddWithValue("Vazyat_S1", row["Vazyat_S1"]);
                    if (row.RowState == DataRowState.Added) continue;
                    dal.cmd.Parameters.AddWithValue("ID_tbl_S1", row["ID_tbl_S1"]);
                    dal.cmd.Parameters.AddWithValue("ID_tbl_SalMaly", GlobalVars.Global_ID_tbl_SalMaly);
                    // Only Vazyat_S1 is written. Matching on the fiscal year as well keeps the
                    // update to rows of the current year.
                    dal.docommand("update tbl_S1 set Vazyat_S1=@Vazyat_S1 where ID_tbl_S1=@ID_tbl_S1 AND ID_tbl_SalMaly=@ID_tbl_SalMaly");
                }
                dal.cmd.Parameters.Clear();
                dal.disconnect();
                // Reloading replaces dtList with an unchanged table, so a second save right away
                // finds no changes.
                Load_List();
                MsgBox.ShowMessage(0, ".اطلاعات با موفقیت ذخیره شد", "پیام", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
            catch (Exception ex)
            {
                // Clearing here keeps a failed save from leaving parameters that would break the
                // next query.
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

        private void frmSanad_Sabt_KeyDown(object sender, KeyEventArgs e)
        {
            // These keys reach the form even while the grid has focus, because KeyPreview is set.
            if (e.KeyCode == Keys.Escape)
                Close();
            else if (e.KeyCode == Keys.F5)
                btnRefresh_Click(null, null);
        }

        private void frmSanad_Sabt_FormClosed(object sender, FormClosedEventArgs e)
        {
            dtList.Dispose();
        }
    }
}
