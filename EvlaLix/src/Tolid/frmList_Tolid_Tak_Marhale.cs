/*
 * Shows the tbl_TK_Tld rows of the current fiscal year (GlobalVars.Global_ID_tbl_SalMaly) and
 * opens them in frmTolid_Tak_Marhale. The grid is filled by Load_List on load, on refresh and on
 * F5. Each fill binds the year parameter on the shared command, selects in ID_tbl_TK_Tld order,
 * clears the parameters and rebinds dtList. A double click parses the row's ID_tbl_TK_Tld and
 * opens it, and the new button opens the form with 0. Both of these pass an empty string as the
 * second argument.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FarsiMessageBox;
using ClassLayer;
using DataLayer;

namespace EvlaLix.Tolid
{
    /// <summary>
    /// List of the one-step productions (tbl_TK_Tld) of the current fiscal year; a double click opens
    /// one in frmTolid_Tak_Marhale.
    /// </summary>
    public partial class frmList_Tolid_Tak_Marhale : Form
    {
        /// <summary>
        /// Shared by every reload; its command keeps parameters until they are cleared.
        /// </summary>
        DataAccessLayer dal = new DataAccessLayer();
        /// <summary>
        /// Rebound on each load; disposed in FormClosed.
        /// </summary>
        DataTable dtList = new DataTable();

        public frmList_Tolid_Tak_Marhale()
        {
            InitializeComponent();
        }

        private void frmList_Tolid_Tak_Marhale_Load(object sender, EventArgs e)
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
            dtList = dal.dataselect("select * from tbl_TK_Tld where ID_tbl_SalMaly=@ID_tbl_SalMaly order by ID_tbl_TK_Tld");
            // Clearing the parameters lets the next Load_List add @ID_tbl_SalMaly to an empty
            // collection instead of holding two of the same name.
            dal.cmd.Parameters.Clear();
            dal.disconnect();
            dg.DataSource = dtList;
            // The Contains check keeps this line from throwing when the bound table has no
            // ID_tbl_TK_Tld column.
            if (dg.Columns.Contains("ID_tbl_TK_Tld")) dg.Columns["ID_tbl_TK_Tld"].ReadOnly = true;
        }

        /// <summary>
        /// Opens the row under the cursor in its own form.
        /// </summary>
        private void dg_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A header click gives RowIndex -1, and an empty grid has no row to open.
            if (dg.Rows.Count <= 0 || e.RowIndex < 0) return;
            try
            {
                // An empty or non-numeric id cell throws here and is reported by the catch.
                long ID = long.Parse(dg["ID_tbl_TK_Tld", e.RowIndex].Value.ToString());
                Form frm = new frmTolid_Tak_Marhale(ID, "");
                // The opened form is owned by the list's owner, so it outlives the list.
                frm.Owner = this.Owner;
                frm.Show();
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            Form frm = new frmTolid_Tak_Marhale(0, "");
            frm.Owner = this.Owner;
            frm.Show();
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

        private void frmList_Tolid_Tak_Marhale_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
            else if (e.KeyCode == Keys.F5)
                btnRefresh_Click(null, null);
        }

        private void frmList_Tolid_Tak_Marhale_FormClosed(object sender, FormClosedEventArgs e)
        {
            dtList.Dispose();
        }
    }
}
