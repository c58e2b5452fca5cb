/*
 * Shows the stored descriptions of one kind, filters them as the user types, and returns the
 * chosen text through a shared static global. Load_Dt reloads the whole table and reapplies the
 * filter, and both insert and delete call it afterwards so the grid stays current. The filter
 * always combines the kind with the typed text, so rows of other kinds never show. Selecting and
 * blanking close with OK, and Back only closes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ClassLayer;

namespace EvlaLix.Search_Select
{
    /// <summary>
    /// Picks one of the stored descriptions of one kind (tbl_Descript.Type_Descript, e.g. "tbl_PA"
    /// or "tbl_S1"). The chosen text goes back through GlobalVars.Global_Name_Hesab_Sarfasl; Blank
    /// writes "" and Back and Escape leave it as it was. The typed text can be stored as a new
    /// description of this kind, and the current one deleted.
    /// </summary>
    public partial class frmSearch_Select_Descript : Form
    {
        #region Variables
        /// <summary>
        /// Compared against Type_Descript in every filter and written with every new description.
        /// </summary>
        string Type_Descript = "";
        tbl_Descript_Class descript_class = new tbl_Descript_Class();
        /// <summary>
        /// Replaced on each reload, so the grid must be rebound to the new table each time.
        /// </summary>
        DataTable dtDescript = new DataTable();
        #endregion

        public frmSearch_Select_Descript(string Type_Descript1)
        {
            Type_Descript = Type_Descript1;
            InitializeComponent();
        }

        private void frmSearch_Select_Descript_Load(object sender, EventArgs e)
        {
            try
            {
                Load_Dt();
                txtSearch.Focus();
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Reads every description and keeps the rows of this kind, then reapplies the typed filter.
        /// </summary>
        private void Load_Dt()
        {
            // Returns a new table, so the previous table's RowFilter is lost.
            dtDescript = descript_class.select("select ID_tbl_Descript,Descript,Type_Descript from tbl_Descript order by Descript");
            DG.DataSource = dtDescript;
            // Called directly because TextChanged does not fire when the text is unchanged.
            // Without this call the new view would show every kind.
            txtSearch_TextChanged(null, null);
        }

        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            // The same escaping as the document picker. '[' is bracketed first so the brackets
            // added afterwards stay as they are.
            string search = txtSearch.Text.Trim().Replace("'", "''").Replace("[", "[[]").Replace("*", "[*]").Replace("%", "[%]");
            // For example, kind "tbl_PA" with search "ab" gives Type_Descript='tbl_PA' AND
            // Descript LIKE '%ab%'.
            string filter = "Type_Descript='" + Type_Descript.Replace("'", "''") + "'";
            if (search != "")
                filter += " AND Descript LIKE '%" + search + "%'";
            dtDescript.DefaultView.RowFilter = filter;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // CurrentRow is null when the filter hides every row.
            if (DG.Rows.Count <= 0 || DG.CurrentRow == null)
                return;
            GlobalVars.Global_Name_Hesab_Sarfasl = DG["Descript", DG.CurrentRow.Index].Value.ToString();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnBlank_Click(object sender, EventArgs e)
        {
            GlobalVars.Global_Name_Hesab_Sarfasl = "";
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            try
            {
                // Trim means text made only of spaces counts as empty.
                if (txtSearch.Text.Trim() == "")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".متن شرح وارد نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtSearch.Focus();
                    return;
                }
                // The trimmed text is stored as typed. The code here does not check whether the
                // same text already exists.
                descript_class._Descript = txtSearch.Text.Trim();
                descript_class._Type_Descript = Type_Descript;
                descript_class.Insert();
                // The search box keeps its text, so after reloading the list narrows to rows
                // containing it, including the one just added.
                Load_Dt();
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            try
            {
                if (DG.Rows.Count <= 0 || DG.CurrentRow == null)
                    return;
                DialogResult dlgRslt = FarsiMessageBox.MsgBox.ShowMessage(0, "اطلاعات مورد نظر حذف می شود آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // As on the neighbouring screens, the button captioned "بله" answers DialogResult.No.
                if (dlgRslt != DialogResult.No)
                    return;
                // The ID comes from the hidden ID_tbl_Descript column, so the row removed is the
                // current one even when only its text is visible.
                descript_class._ID_tbl_Descript = long.Parse(DG["ID_tbl_Descript", DG.CurrentRow.Index].Value.ToString());
                descript_class.Delete();
                Load_Dt();
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void DG_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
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
            else if (e.KeyCode == Keys.Delete)
                btnDel_Click(null, null);
        }

        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down && DG.Rows.Count > 0)
                DG.Focus();
            else if (e.KeyData == Keys.Return)
            {
                e.SuppressKeyPress = true;
                btnSave_Click(null, null);
            }
        }

        private void frmSearch_Select_Descript_KeyDown(object sender, KeyEventArgs e)
        {
            // F5 is tested first, then Ctrl+B, then Escape. It stores the search text as a new
            // description without closing the form.
            if (e.KeyCode == Keys.F5)
                btnNew_Click(null, null);
            else if (e.Control && e.KeyCode == Keys.B)
                btnBlank_Click(null, null);
            else if (e.KeyCode == Keys.Escape)
                btnBack_Click(null, null);
        }
    }
}
