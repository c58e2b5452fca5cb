/*
 * Handles the account tree form's events: it opens the turnover dialog for the selected account
 * and closes on Escape.
 */
using System;
using System.Windows.Forms;

namespace EvlaLix.SarFasl
{
    public partial class frmTreeView_Sarfasl
    {
        /// <summary>
        /// Opens the turnover (گردش حساب) of the account selected in the tree.
        /// </summary>
        private void itmGardesh_Click(object sender, EventArgs e)
        {
            // The dialog reads the name and code columns of the first row, so a tree selection and
            // a loaded row are both required.
            if (treeSarfasl.SelectedNode == null || dtSelected_Sarfasl == null || dtSelected_Sarfasl.Rows.Count == 0) return;
            new Amaliyat_Maly.frmGardesh("Sarfasl", dtSelected_Sarfasl.Rows[0]["Name_Hesab_Sarfasl"].ToString(),
                dtSelected_Sarfasl.Rows[0]["Code_Hesab_Sarfasl"].ToString(), "").ShowDialog();
        }

        private void frmTreeView_Sarfasl_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) Close();
        }
    }
}
