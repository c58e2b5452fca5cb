/*
 * Lists active services from tbl_Khedmat in a grid, narrows them as the user types, and returns
 * the chosen row's ID through GlobalVars.Global_ID_tbl_Khedmat. Load fills dtKhedmat once, and
 * each later search only changes its DefaultView.RowFilter, so the database is not queried again.
 * Enter, double-click and the select button all end in btnSave_Click, while Ctrl+B and Escape
 * reach the Blank and Back handlers.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ClassLayer;
using ClassLayer.Amaliyat_Paye;

namespace EvlaLix.Search_Select
{
    /// <summary>
    /// Picks one active service. The choice goes back through GlobalVars.Global_ID_tbl_Khedmat;
    /// Blank writes 0 and Back and Escape leave it as it was.
    /// </summary>
    public partial class frmSearch_Select_Khedmat : Form
    {
        #region Variables
        tbl_Khedmat_Class khedmat_class = new tbl_Khedmat_Class();
        /// <summary>
        /// The grid is bound to this table, so filtering its DefaultView is what changes the
        /// visible rows.
        /// </summary>
        DataTable dtKhedmat = new DataTable();
        #endregion

        public frmSearch_Select_Khedmat()
        {
            InitializeComponent();
        }

        private void frmSearch_Select_Khedmat_Load(object sender, EventArgs e)
        {
            try
            {
                dtKhedmat = khedmat_class.select(@"select ID_tbl_Khedmat,Cde_Khedmat,Name_Khedmat from tbl_Khedmat
                                                         where State=N'True' order by Name_Khedmat");
                DG.DataSource = dtKhedmat;
                txtSearch.Focus();
                // A search string left in GlobalVars is put in the box, where setting Text raises
                // TextChanged to filter the list. The caret then goes to the end so typing
                // continues the text.
                if (GlobalVars.Global_Search_Str != "")
                {
                    txtSearch.Text = GlobalVars.Global_Search_Str;
                    txtSearch.Select(txtSearch.Text.Length, 0);
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            // Escapes the text for a DataView expression: quotes are doubled, and [, * and % are
            // bracketed so LIKE takes them literally, e.g. 50% becomes 50[%].
            string search = txtSearch.Text.Trim().Replace("'", "''").Replace("[", "[[]").Replace("*", "[*]").Replace("%", "[%]");
            // An empty search clears the filter and shows every row. The code is converted to
            // string so LIKE can match it as text.
            dtKhedmat.DefaultView.RowFilter = search == "" ? "" :
                "Name_Khedmat LIKE '%" + search + "%' OR CONVERT(Cde_Khedmat,'System.String') LIKE '%" + search + "%'";
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // With no rows or no current row, nothing is chosen and the dialog stays open.
                if (DG.Rows.Count <= 0 || DG.CurrentRow == null)
                    return;
                // Reads the ID by column name from the current row. A parse failure lands in the
                // catch, which shows the message and keeps the dialog open.
                GlobalVars.Global_ID_tbl_Khedmat = long.Parse(DG["ID_tbl_Khedmat", DG.CurrentRow.Index].Value.ToString());
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void btnBlank_Click(object sender, EventArgs e)
        {
            // A value of 0 with DialogResult OK tells the caller the field was cleared, unlike
            // Back, which sets no result.
            GlobalVars.Global_ID_tbl_Khedmat = 0;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void DG_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for a header click, which must not select a row.
            if (e.RowIndex >= 0)
                btnSave_Click(null, null);
        }

        private void DG_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                e.SuppressKeyPress = true;
                btnSave_Click(null, null);
            }
        }

        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            // Down moves into the grid only when it has rows to pick from.
            if (e.KeyCode == Keys.Down && DG.Rows.Count > 0)
                DG.Focus();
            else if (e.KeyData == Keys.Return)
            {
                e.SuppressKeyPress = true;
                btnSave_Click(null, null);
            }
        }

        private void frmSearch_Select_Khedmat_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.B)
                btnBlank_Click(null, null);
            else if (e.KeyCode == Keys.Escape)
                btnBack_Click(null, null);
        }
    }
}
