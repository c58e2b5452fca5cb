/*
 * Reads every row of tbl_TK_Tld2 into a DataTable and binds it to the read-only grid dg. This
 * happens on load, on the refresh button and on F5, and load errors are shown in a message box
 * instead of being thrown. The table is held in dtList while the form is open and disposed when it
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
    /// Shows the subsystems the version lock holds (tbl_TK_Tld2). Adding one is licence data that
    /// only the maker issues, so nothing is written here.
    /// </summary>
    public partial class frmNewSystemFeature : Form
    {
        DataAccessLayer dal = new DataAccessLayer();
        DataTable dtList = new DataTable();

        public frmNewSystemFeature()
        {
            InitializeComponent();
        }

        private void frmNewSystemFeature_Load(object sender, EventArgs e)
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
            // Each load replaces dtList with a new table from the select.
            dtList = dal.dataselect("select * from tbl_TK_Tld2");
            // Empties dal.cmd's parameter list so the next use of the command starts with none.
            dal.cmd.Parameters.Clear();
            dal.disconnect();
            // The designer's columns pick up ID_tbl_TK_Tld2, ID_tbl_TK_Tld1 and Typp through
            // DataPropertyName; the two ID columns are hidden.
            dg.DataSource = dtList;
            if (dg.Columns.Contains("ID_tbl_TK_Tld2")) dg.Columns["ID_tbl_TK_Tld2"].ReadOnly = true;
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

        private void frmNewSystemFeature_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so these keys reach the form even while the grid has focus. F5
            // goes through btnRefresh_Click to get its error handling.
            if (e.KeyCode == Keys.Escape)
                Close();
            else if (e.KeyCode == Keys.F5)
                btnRefresh_Click(null, null);
        }

        private void frmNewSystemFeature_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The table is kept for the form's lifetime and released here.
            dtList.Dispose();
        }
    }
}
