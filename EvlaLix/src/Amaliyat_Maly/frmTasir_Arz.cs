/*
 * Shows the rows of tbl_TArz in a read-only grid and reloads them on load, on the refresh button
 * or on F5. Load_List is the only reader, and the other handlers just call it or close the form.
 * dtList holds the bound table until the form closes.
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
    /// The currency conversions (tbl_TArz) with their rates, the basis of the currency revaluation
    /// voucher.
    /// </summary>
    public partial class frmTasir_Arz : Form
    {
        /// <summary>
        /// One DataAccessLayer per form, whose command is reused by each Load_List call.
        /// </summary>
        DataAccessLayer dal = new DataAccessLayer();
        DataTable dtList = new DataTable();

        public frmTasir_Arz()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A failure in the first load is shown in a message box and does not stop the form from
        /// opening.
        /// </summary>
        private void frmTasir_Arz_Load(object sender, EventArgs e)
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
            // Connects, runs the select, then clears the command's parameters and disconnects, in
            // that order. Only then is the result bound, ordered by ID_tbl_TArz.
            DataAccessLayer.connect();
            dtList = dal.dataselect("select * from tbl_TArz order by ID_tbl_TArz");
            dal.cmd.Parameters.Clear();
            dal.disconnect();
            dg.DataSource = dtList;
            // Keeps the ID column read-only when a column by that name exists.
            if (dg.Columns.Contains("ID_tbl_TArz")) dg.Columns["ID_tbl_TArz"].ReadOnly = true;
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

        /// <summary>
        /// Esc closes the form. F5 calls the refresh handler directly with null arguments, which
        /// that handler does not use.
        /// </summary>
        private void frmTasir_Arz_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
            else if (e.KeyCode == Keys.F5)
                btnRefresh_Click(null, null);
        }

        private void frmTasir_Arz_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Releases the last loaded table once the form has closed.
            dtList.Dispose();
        }
    }
}
