/*
 * Lists level-3 ledger accounts from tbl_Sarfasl, filters them by an optional code prefix and by
 * the typed text, and writes the chosen account into several GlobalVars fields. Load fills
 * dtSarfasl once and binds the grid, and txtSearch_TextChanged rebuilds the DefaultView.RowFilter
 * from both conditions on every change. All ways to pick a row end in btnSave_Click. Ctrl+B and
 * Escape reach Blank and Back through the form's KeyDown, which KeyPreview lets see keys meant for
 * child controls.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ClassLayer;
using ClassLayer.Amaliyat_Paye;

namespace EvlaLix.Search_Select
{
    /// <summary>
    /// Picks one subsidiary (Moein, level 3) ledger account. The choice goes back through
    /// GlobalVars: Global_Code_Hesab_Sarfasl, Global_Name_Hesab_Sarfasl, Global_ID_tbl (the
    /// ID_tbl_Sarfasl), Global_Type_Hesab ("tbl_Sarfasl") and Global_Mahiyat_Hesab. Blank writes
    /// empty values and ID "0"; Back and Escape leave the globals as they were.
    /// </summary>
    public partial class frmSearch_Select_Moein : Form
    {
        #region Variables
        /// <summary>
        /// The page that opened the dialog; every caller gets the same list.
        /// </summary>
        string Call_From_Page = "";
        /// <summary>
        /// A code prefix; when not empty only accounts whose code starts with it are listed.
        /// </summary>
        string Show_Moein_By_Code = "";
        /// <summary>
        /// "Focus_On_Code" filters the typed text on the code, "Focus_On_Name" on the name.
        /// </summary>
        string Focus_On_Name_Code = "";
        tbl_Sarfasl_Class sarfasl_class = new tbl_Sarfasl_Class();
        DataTable dtSarfasl = new DataTable();
        #endregion

        public frmSearch_Select_Moein(string Call_From_Page1, string Show_Moein_By_Code1, string Focus_On_Name_Code1)
        {
            Call_From_Page = Call_From_Page1;
            // A null prefix becomes empty, so the filter's comparison with "" treats it as no
            // prefix. Focus_On_Name_Code is kept as given, and any value other than
            // "Focus_On_Code", null included, searches by name.
            Show_Moein_By_Code = Show_Moein_By_Code1 ?? "";
            Focus_On_Name_Code = Focus_On_Name_Code1;
            InitializeComponent();
        }

        private void frmSearch_Select_Moein_Load(object sender, EventArgs e)
        {
            try
            {
                // Only rows with Code_Level_Sarfasl 3 are loaded, sorted by code, and the prefix
                // and search filters work on this set without further queries.
                dtSarfasl = sarfasl_class.select(@"select ID_tbl_Sarfasl,Code_Hesab_Sarfasl,Name_Hesab_Sarfasl,Mahiyat_Hesab_Sarfasl
                                                   from tbl_Sarfasl where Code_Level_Sarfasl=3 order by Code_Hesab_Sarfasl");
                DG.DataSource = dtSarfasl;
                txtSearch.Focus();
                // A search string left by the caller is put in the box, which filters the list.
                if (GlobalVars.Global_Search_Str != "")
                {
                    // Setting Text raises TextChanged. When no search string is left, the handler
                    // is called directly instead, so the code-prefix filter still applies while
                    // the box is empty.
                    txtSearch.Text = GlobalVars.Global_Search_Str;
                    txtSearch.Select(txtSearch.Text.Length, 0);
                }
                else
                    txtSearch_TextChanged(null, null);
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            // Quotes are doubled, and [, * and % are bracketed so LIKE treats them literally.
            string search = txtSearch.Text.Trim().Replace("'", "''").Replace("[", "[[]").Replace("*", "[*]").Replace("%", "[%]");
            // The prefix becomes a starts-with match through a trailing *, e.g. prefix 11 gives
            // Code_Hesab_Sarfasl LIKE '11*'.
            string filter = Show_Moein_By_Code != "" ? "Code_Hesab_Sarfasl LIKE '" + Show_Moein_By_Code.Replace("'", "''") + "*'" : "";
            if (search != "")
            {
                string column = Focus_On_Name_Code == "Focus_On_Code" ? "Code_Hesab_Sarfasl" : "Name_Hesab_Sarfasl";
                // The search is ANDed onto the prefix, e.g. prefix 11 and text cash on the name
                // give Code_Hesab_Sarfasl LIKE '11*' AND Name_Hesab_Sarfasl LIKE '%cash%'. With
                // neither, the filter is empty and all rows show.
                filter += (filter != "" ? " AND " : "") + column + " LIKE '%" + search + "%'";
            }
            dtSarfasl.DefaultView.RowFilter = filter;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty grid or no current row leaves the globals untouched and the dialog
                // open.
                if (DG.Rows.Count <= 0 || DG.CurrentRow == null)
                    return;
                // Cells are read by column name, the hidden ID column included, so the designer's
                // column names must match these strings. Any exception goes to the catch, which
                // keeps the dialog open.
                GlobalVars.Global_Code_Hesab_Sarfasl = DG["Code_Hesab_Sarfasl", DG.CurrentRow.Index].Value.ToString();
                GlobalVars.Global_Name_Hesab_Sarfasl = DG["Name_Hesab_Sarfasl", DG.CurrentRow.Index].Value.ToString();
                GlobalVars.Global_Mahiyat_Hesab = DG["Mahiyat_Hesab_Sarfasl", DG.CurrentRow.Index].Value.ToString();
                GlobalVars.Global_ID_tbl = DG["ID_tbl_Sarfasl", DG.CurrentRow.Index].Value.ToString();
                // Marks Global_ID_tbl for the caller as an ID from tbl_Sarfasl.
                GlobalVars.Global_Type_Hesab = "tbl_Sarfasl";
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
            GlobalVars.Global_Code_Hesab_Sarfasl = "";
            GlobalVars.Global_Name_Hesab_Sarfasl = "";
            GlobalVars.Global_Mahiyat_Hesab = "";
            // The ID becomes "0" rather than empty. DialogResult OK tells the caller the account
            // was cleared, unlike Back, which sets no result.
            GlobalVars.Global_ID_tbl = "0";
            GlobalVars.Global_Type_Hesab = "";
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void DG_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex -1 is the header row, which must not select.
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
            // Down hands focus to the grid only when it has rows. Enter selects the current row,
            // with SuppressKeyPress keeping the text box from handling the key further.
            if (e.KeyCode == Keys.Down && DG.Rows.Count > 0)
                DG.Focus();
            else if (e.KeyData == Keys.Return)
            {
                e.SuppressKeyPress = true;
                btnSave_Click(null, null);
            }
        }

        private void frmSearch_Select_Moein_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.B)
                btnBlank_Click(null, null);
            else if (e.KeyCode == Keys.Escape)
                btnBack_Click(null, null);
        }
    }
}
