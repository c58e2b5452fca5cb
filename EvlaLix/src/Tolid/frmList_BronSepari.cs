/*
 * Lists the current fiscal year's rows of whichever table the constructor names, and opens a row
 * in frmDaryaft_BronSepari when that name is tbl_DS_Tld, otherwise in frmSend_BronSepari. The key
 * column is always "ID_" plus the table name, and the sort, the ReadOnly step and the double-click
 * lookup all depend on that naming. Load, the refresh button and F5 all reread the rows through
 * Load_List.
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
    /// List of the outsourcing documents of the current fiscal year: the caller names the table,
    /// tbl_BS_Tld (sends, opened in frmSend_BronSepari) or tbl_DS_Tld (receipts, opened in
    /// frmDaryaft_BronSepari).
    /// </summary>
    public partial class frmList_BronSepari : Form
    {
        DataAccessLayer dal = new DataAccessLayer();
        DataTable dtList = new DataTable();
        /// <summary>
        /// Set once in the constructor and used by every query and lookup; it is joined into the
        /// SQL text rather than passed as a parameter.
        /// </summary>
        string Table_Name;

        public frmList_BronSepari(string Table_Name1)
        {
            Table_Name = Table_Name1;
            InitializeComponent();
        }

        private void frmList_BronSepari_Load(object sender, EventArgs e)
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
            // For "tbl_BS_Tld" the text becomes "select * from tbl_BS_Tld where
            // ID_tbl_SalMaly=@ID_tbl_SalMaly order by ID_tbl_BS_Tld".
            dtList = dal.dataselect("select * from " + Table_Name + " where ID_tbl_SalMaly=@ID_tbl_SalMaly order by ID_" + Table_Name);
            // Emptying the collection lets the next refresh add the parameter again without a
            // duplicate.
            dal.cmd.Parameters.Clear();
            dal.disconnect();
            dg.DataSource = dtList;
            // The Contains check avoids an indexer exception when the grid has no key column under
            // that name.
            if (dg.Columns.Contains("ID_" + Table_Name)) dg.Columns["ID_" + Table_Name].ReadOnly = true;
        }

        /// <summary>
        /// Opens the row under the cursor in its own form.
        /// </summary>
        private void dg_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Skips header double clicks (RowIndex -1) and an empty grid.
            if (dg.Rows.Count <= 0 || e.RowIndex < 0) return;
            try
            {
                // A null or non-numeric key cell throws, and the catch below reports it.
                long ID = long.Parse(dg["ID_" + Table_Name, e.RowIndex].Value.ToString());
                // The cast gives the conditional a common type; any name other than exactly
                // tbl_DS_Tld opens the send form.
                Form frm = Table_Name == "tbl_DS_Tld" ? (Form)new frmDaryaft_BronSepari(ID, "") : new frmSend_BronSepari(ID, "");
                // Owned by the list's owner, so the opened form stays open after the list closes.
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

        private void frmList_BronSepari_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
            else if (e.KeyCode == Keys.F5)
                btnRefresh_Click(null, null);
        }

        private void frmList_BronSepari_FormClosed(object sender, FormClosedEventArgs e)
        {
            dtList.Dispose();
        }
    }
}
