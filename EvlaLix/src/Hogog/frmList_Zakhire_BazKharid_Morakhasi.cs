/*
 * On load, and again on the Refresh button or F5, Load_List runs one union query for the fiscal
 * year held in GlobalVars and rebinds the grid to a new DataTable. Each row carries Type_Row,
 * naming the source table, and ID_Row, its key there. The double-click handler reads both to open
 * the matching editing form. Errors from loading or opening are shown in a message box instead of
 * escaping the handler.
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
    /// List of the leave reserves (tbl_Zkh_Morkhs) and leave buy-backs (tbl_Bazkh_Morkhs) of the
    /// current fiscal year; a double click opens the row in frmZakhire_Morakhasi or
    /// frmBazkh_Morakhasi.
    /// </summary>
    public partial class frmList_Zakhire_BazKharid_Morakhasi : Form
    {
        /// <summary>
        /// One access object for the form's lifetime; its cmd keeps parameters between calls, so
        /// each query must clear what it added.
        /// </summary>
        DataAccessLayer dal = new DataAccessLayer();
        /// <summary>
        /// Replaced on every load and disposed when the form closes.
        /// </summary>
        DataTable dtList = new DataTable();

        public frmList_Zakhire_BazKharid_Morakhasi()
        {
            InitializeComponent();
        }

        private void frmList_Zakhire_BazKharid_Morakhasi_Load(object sender, EventArgs e)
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
            // One parameter serves both halves of the union, since both where clauses name
            // @ID_tbl_SalMaly.
            dal.cmd.Parameters.AddWithValue("ID_tbl_SalMaly", GlobalVars.Global_ID_tbl_SalMaly);
            // Column names come from the first select, so the second only has to keep the same
            // column order. Keys from the two tables can be equal, so a row is told apart by
            // Type_Row together with ID_Row.
            dtList = dal.dataselect("select N'Zakhire' as Type_Row,ID_tbl_Zkh_Morkhs as ID_Row,N_Zkh_Morkhs as Number_Row,Mh,Dt_C,Tm_C from tbl_Zkh_Morkhs where ID_tbl_SalMaly=@ID_tbl_SalMaly union all select N'BazKharid',ID_tbl_Bazkh_Morkhs,N_Bazkh_Morkhs,Mh,Dt_C,Tm_C from tbl_Bazkh_Morkhs where ID_tbl_SalMaly=@ID_tbl_SalMaly");
            // Clearing here keeps the next call from adding @ID_tbl_SalMaly a second time to the
            // shared command.
            dal.cmd.Parameters.Clear();
            dal.disconnect();
            dg.DataSource = dtList;
            // The Contains check keeps an empty or reshaped result from throwing here.
            if (dg.Columns.Contains("ID_Row")) dg.Columns["ID_Row"].ReadOnly = true;
        }

        /// <summary>
        /// Opens the row under the cursor in its own form.
        /// </summary>
        private void dg_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 when the header row is double-clicked.
            if (dg.Rows.Count <= 0 || e.RowIndex < 0) return;
            try
            {
                // A null or non-numeric ID makes Parse throw; the catch below reports it.
                long ID = long.Parse(dg["ID_Row", e.RowIndex].Value.ToString());
                // Only the exact text "Zakhire" opens the reserve form; any other type opens the
                // buy-back form. The cast gives both branches the type Form.
                Form frm = dg["Type_Row", e.RowIndex].Value.ToString() == "Zakhire" ? (Form)new frmZakhire_Morakhasi(ID) : new frmBazkh_Morakhasi(ID);
                // The new form takes the list's owner, not the list, so it is a sibling of this
                // window.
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

        private void frmList_Zakhire_BazKharid_Morakhasi_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
            else if (e.KeyCode == Keys.F5)
                btnRefresh_Click(null, null);
        }

        private void frmList_Zakhire_BazKharid_Morakhasi_FormClosed(object sender, FormClosedEventArgs e)
        {
            dtList.Dispose();
        }
    }
}
