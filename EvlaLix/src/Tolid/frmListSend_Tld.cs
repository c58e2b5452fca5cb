/*
 * Lists the current fiscal year's tbl_Send_Tld rows in a grid and opens frmSend_Tld either for a
 * double-clicked row or, from the new button, with 0. Load_List is the only read path: Load, the
 * refresh button and F5 all call it, and each call replaces dtList and rebinds the grid. Every
 * handler that can fail shows the exception text in a right-aligned message box.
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
    /// List of the sends to production (tbl_Send_Tld) of the current fiscal year; a double click
    /// opens one in frmSend_Tld.
    /// </summary>
    public partial class frmListSend_Tld : Form
    {
        /// <summary>
        /// Holds the command whose parameter collection must be empty before each query; Load_List
        /// empties it again after reading.
        /// </summary>
        DataAccessLayer dal = new DataAccessLayer();
        DataTable dtList = new DataTable();

        public frmListSend_Tld()
        {
            InitializeComponent();
        }

        private void frmListSend_Tld_Load(object sender, EventArgs e)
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
            // The global is read on every call, so a refresh uses whatever fiscal year is current
            // at that moment.
            dal.cmd.Parameters.AddWithValue("ID_tbl_SalMaly", GlobalVars.Global_ID_tbl_SalMaly);
            dtList = dal.dataselect("select * from tbl_Send_Tld where ID_tbl_SalMaly=@ID_tbl_SalMaly order by ID_tbl_Send_Tld");
            // Clearing here keeps the next Load_List from adding a second ID_tbl_SalMaly parameter
            // to the same command.
            dal.cmd.Parameters.Clear();
            dal.disconnect();
            dg.DataSource = dtList;
            if (dg.Columns.Contains("ID_tbl_Send_Tld")) dg.Columns["ID_tbl_Send_Tld"].ReadOnly = true;
        }

        /// <summary>
        /// Opens the row under the cursor in its own form.
        /// </summary>
        private void dg_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 when the header is double-clicked, and an empty grid has no row to
            // read.
            if (dg.Rows.Count <= 0 || e.RowIndex < 0) return;
            try
            {
                // A null or non-numeric ID cell throws here and ends in the message box below.
                long ID = long.Parse(dg["ID_tbl_Send_Tld", e.RowIndex].Value.ToString());
                Form frm = new frmSend_Tld(ID);
                // The opened form is owned by the list's owner, not by the list, so closing the
                // list leaves it open.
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
            // Opens the same form as a double click, with 0 in place of a row ID; the list is not
            // reloaded, so a new row appears only after a refresh.
            Form frm = new frmSend_Tld(0);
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

        private void frmListSend_Tld_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
            else if (e.KeyCode == Keys.F5)
                btnRefresh_Click(null, null);
        }

        private void frmListSend_Tld_FormClosed(object sender, FormClosedEventArgs e)
        {
            dtList.Dispose();
        }
    }
}
