/*
 * Fills a read-only grid with matching database names from the server, on open and again on the
 * refresh button or F5. Esc closes the form, and the last loaded table is disposed when the form
 * closes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FarsiMessageBox;
using ClassLayer;
using DataLayer;

namespace EvlaLix.Settings
{
    /// <summary>
    /// Lists the company databases on this server (CyvivanT_...) between which data is moved.
    /// </summary>
    public partial class frmTrans_Info : Form
    {
        DataAccessLayer dal = new DataAccessLayer();
        /// <summary>
        /// Replaced by every Load_List call and bound as the grid's DataSource. Only the last one
        /// is disposed at close.
        /// </summary>
        DataTable dtList = new DataTable();

        public frmTrans_Info()
        {
            InitializeComponent();
        }

        private void frmTrans_Info_Load(object sender, EventArgs e)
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
            dtList = dal.dataselect("select name from sys.databases where name like 'CyvivanT_%' order by name");
            // Clears the parameters of dal.cmd before disconnecting, so the next query run through
            // it starts with none.
            dal.cmd.Parameters.Clear();
            dal.disconnect();
            dg.DataSource = dtList;
            // The column is looked up by name and made read-only only when the result holds it.
            if (dg.Columns.Contains("name")) dg.Columns["name"].ReadOnly = true;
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

        private void frmTrans_Info_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
            else if (e.KeyCode == Keys.F5)
                btnRefresh_Click(null, null);
        }

        private void frmTrans_Info_FormClosed(object sender, FormClosedEventArgs e)
        {
            dtList.Dispose();
        }
    }
}
