/*
 * Shows the sent SMS records read-only in a grid. Load_List reloads the table on form load, on the
 * refresh button and on F5. A double-click opens the send form for the clicked record's ID. dtList
 * holds the last loaded table and is disposed when the form closes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FarsiMessageBox;
using ClassLayer;
using DataLayer;

namespace EvlaLix.SmsEmail
{
    /// <summary>
    /// List of the SMS messages sent (tbl_SendSms).
    /// </summary>
    public partial class frmList_Send_Sms : Form
    {
        /// <summary>
        /// dal runs this form's queries; its command parameters are cleared after each query.
        /// </summary>
        DataAccessLayer dal = new DataAccessLayer();
        DataTable dtList = new DataTable();

        public frmList_Send_Sms()
        {
            InitializeComponent();
        }

        private void frmList_Send_Sms_Load(object sender, EventArgs e)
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
            // The connection is opened before the select and closed right after it. The grid then
            // works only on the in-memory table.
            DataAccessLayer.connect();
            dtList = dal.dataselect("select * from tbl_SendSms order by ID_tbl_SendSms");
            // Clearing dal.cmd's parameters keeps any left over from reaching the next command it
            // runs.
            dal.cmd.Parameters.Clear();
            dal.disconnect();
            // Each load replaces dtList with a new table, and the designer columns bind to it
            // through their DataPropertyName.
            dg.DataSource = dtList;
            if (dg.Columns.Contains("ID_tbl_SendSms")) dg.Columns["ID_tbl_SendSms"].ReadOnly = true;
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

        private void dg_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on a header has RowIndex -1 and is ignored, as is an empty grid.
            if (dg.Rows.Count <= 0 || e.RowIndex < 0) return;
            // The ID comes from the hidden ID_tbl_SendSms column of the current row and is parsed
            // as a long before the send form is opened with it.
            frmSend_Sms fr = new frmSend_Sms(long.Parse(dg["ID_tbl_SendSms", dg.CurrentRow.Index].Value.ToString()));
            // The send form is owned by the main form and shown modeless, so this list stays
            // usable.
            fr.Owner = Open_Forms.main_frm;
            fr.Show();
        }

        private void frmList_Send_Sms_KeyDown(object sender, KeyEventArgs e)
        {
            // The form's KeyPreview is on, so these keys work whichever control has focus: Escape
            // closes the form and F5 reloads the list.
            if (e.KeyCode == Keys.Escape)
                Close();
            else if (e.KeyCode == Keys.F5)
                btnRefresh_Click(null, null);
        }

        private void frmList_Send_Sms_FormClosed(object sender, FormClosedEventArgs e)
        {
            dtList.Dispose();
        }
    }
}
