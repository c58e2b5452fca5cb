/*
 * Shows every row of a caller-chosen table for the current fiscal year and opens a double-clicked
 * row in its edit form. The table name passed to the constructor drives both the SQL text and the
 * ID column name, so Load_List and dg_CellDoubleClick work only for tables with an ID_<table>
 * column. Load_List runs on load, on the refresh button and on F5.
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
    /// List of the payroll documents of the current fiscal year for the table the caller names:
    /// tbl_Ksr_Ezf_Tld (production shortfall/surplus, opened in frmKasar_Ezaf_Tolid) or
    /// tbl_Ghyr_Mzy_Kos_Rialy (non-recurring benefits and deductions, opened in
    /// frmMazaya_Kosorat_Gheyr_Mostamar).
    /// </summary>
    public partial class frmLists1 : Form
    {
        DataAccessLayer dal = new DataAccessLayer();
        DataTable dtList = new DataTable();
        /// <summary>
        /// Table name from the caller, placed directly into the FROM clause and prefixed with ID_
        /// for the key column; e.g. tbl_Ksr_Ezf_Tld gives ID_tbl_Ksr_Ezf_Tld.
        /// </summary>
        string ThisPage_CallFrom;

        public frmLists1(string ThisPage_CallFrom1)
        {
            ThisPage_CallFrom = ThisPage_CallFrom1;
            InitializeComponent();
        }

        private void frmLists1_Load(object sender, EventArgs e)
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
            dtList = dal.dataselect("select * from " + ThisPage_CallFrom + " where ID_tbl_SalMaly=@ID_tbl_SalMaly order by ID_" + ThisPage_CallFrom);
            // Clears the parameter so the next reload does not add ID_tbl_SalMaly a second time to
            // the same shared command.
            dal.cmd.Parameters.Clear();
            dal.disconnect();
            dg.DataSource = dtList;
            if (dg.Columns.Contains("ID_" + ThisPage_CallFrom)) dg.Columns["ID_" + ThisPage_CallFrom].ReadOnly = true;
        }

        /// <summary>
        /// Opens the row under the cursor in its own form.
        /// </summary>
        private void dg_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dg.Rows.Count <= 0 || e.RowIndex < 0) return;
            try
            {
                long ID = long.Parse(dg["ID_" + ThisPage_CallFrom, e.RowIndex].Value.ToString());
                // Any table name other than tbl_Ksr_Ezf_Tld opens
                // frmMazaya_Kosorat_Gheyr_Mostamar.
                Form frm = ThisPage_CallFrom == "tbl_Ksr_Ezf_Tld" ? (Form)new frmKasar_Ezaf_Tolid(ID) : new frmMazaya_Kosorat_Gheyr_Mostamar(ID);
                // The new form takes this list's owner, so it is not owned by the list itself.
                frm.Owner = this.Owner;
                frm.Show();
            }
            catch (Exception ex)
            {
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

        private void frmLists1_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set on the form, so Esc and F5 reach this handler whichever control
            // has focus.
            if (e.KeyCode == Keys.Escape)
                Close();
            else if (e.KeyCode == Keys.F5)
                btnRefresh_Click(null, null);
        }

        private void frmLists1_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Disposes the table last loaded by Load_List and bound to the grid.
            dtList.Dispose();
        }
    }
}
