/*
 * Shows the active counterparties flagged Bzy_TarafHesab in a grid, narrows them as the user
 * types, and hands the chosen row back through GlobalVars before closing with OK. Load fills
 * dtTarafHesab and binds it to DG, and every later step works on that one table's DefaultView. The
 * filter, the current grid row and the values read on save therefore all refer to the same
 * filtered rows. Enter, double-click and the Select button all end in btnSave_Click.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ClassLayer;
using ClassLayer.Amaliyat_Paye;

namespace EvlaLix.Search_Select
{
    /// <summary>
    /// Picks one marketer: an active counterparty flagged Bzy_TarafHesab. The choice goes back
    /// through GlobalVars: Global_Name_Hesab_Sarfasl (the name), Global_Code_Hesab_Sarfasl (the
    /// code), Global_ID_tbl (the ID_tbl_TarafHesab) and Global_Type_Hesab ("tbl_TarafHesab").
    /// Blank writes an empty name and ID "0"; Back and Escape leave the globals as they were.
    /// </summary>
    public partial class frmSearch_Select_TarafHesab : Form
    {
        #region Variables
        /// <summary>
        /// The page that opened the dialog, e.g. "frmFactor_Forosh(Bazaryab)"; every caller gets
        /// the same list.
        /// </summary>
        string Call_From_Page = "";
        tbl_TarafHesab_Class tarafhesab_class = new tbl_TarafHesab_Class();
        DataTable dtTarafHesab = new DataTable();
        #endregion

        public frmSearch_Select_TarafHesab(string Call_From_Page1)
        {
            Call_From_Page = Call_From_Page1;
            InitializeComponent();
        }

        private void frmSearch_Select_TarafHesab_Load(object sender, EventArgs e)
        {
            try
            {
                dtTarafHesab = tarafhesab_class.select(@"select ID_tbl_TarafHesab,Code_TarafHesab,Name_TarafHesab from tbl_TarafHesab
                                                         where State=N'True' AND Bzy_TarafHesab=N'True' order by Name_TarafHesab");
                // Binding comes before the saved search text is put back below, because setting
                // txtSearch.Text fires txtSearch_TextChanged, which filters this table's
                // DefaultView.
                DG.DataSource = dtTarafHesab;
                txtSearch.Focus();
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
            // Escapes the text for a DataView LIKE: a quote is doubled, and [, * and % are wrapped
            // in brackets so they match literally. [ is handled first so the brackets added for *
            // and % are not escaped again; typing 50% gives 50[%].
            string search = txtSearch.Text.Trim().Replace("'", "''").Replace("[", "[[]").Replace("*", "[*]").Replace("%", "[%]");
            // An empty search clears the filter. Otherwise a row stays when the text appears
            // anywhere in its name or in its code converted to a string, so typing 12 keeps code
            // 3120 as well as any name containing 12.
            dtTarafHesab.DefaultView.RowFilter = search == "" ? "" :
                "Name_TarafHesab LIKE '%" + search + "%' OR CONVERT(Code_TarafHesab,'System.String') LIKE '%" + search + "%'";
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (DG.Rows.Count <= 0 || DG.CurrentRow == null)
                    return;
                // Values are read by column name from the current grid row, which follows the
                // filtered view rather than the row order of dtTarafHesab.
                GlobalVars.Global_Name_Hesab_Sarfasl = DG["Name_TarafHesab", DG.CurrentRow.Index].Value.ToString();
                GlobalVars.Global_Code_Hesab_Sarfasl = DG["Code_TarafHesab", DG.CurrentRow.Index].Value.ToString();
                GlobalVars.Global_ID_tbl = DG["ID_tbl_TarafHesab", DG.CurrentRow.Index].Value.ToString();
                GlobalVars.Global_Type_Hesab = "tbl_TarafHesab";
                // Setting DialogResult lets the caller tell a choice from Back, which closes
                // without it and so makes ShowDialog return Cancel.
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
            GlobalVars.Global_Name_Hesab_Sarfasl = "";
            GlobalVars.Global_Code_Hesab_Sarfasl = "";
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
            // A RowIndex of -1 is the column header, so double-clicking the header selects
            // nothing.
            if (e.RowIndex >= 0)
                btnSave_Click(null, null);
        }

        private void DG_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                // Marks the key handled so it goes no further before the current row is read.
                e.SuppressKeyPress = true;
                btnSave_Click(null, null);
            }
        }

        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            // Down hands focus to the grid only when it has rows. Enter in the search box picks
            // whatever row is current in the grid without moving into it.
            if (e.KeyCode == Keys.Down && DG.Rows.Count > 0)
                DG.Focus();
            else if (e.KeyData == Keys.Return)
            {
                e.SuppressKeyPress = true;
                btnSave_Click(null, null);
            }
        }

        private void frmSearch_Select_TarafHesab_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+B is tested before Escape, and both reuse the button handlers, so keyboard and
            // mouse leave the same globals.
            if (e.Control && e.KeyCode == Keys.B)
                btnBlank_Click(null, null);
            else if (e.KeyCode == Keys.Escape)
                btnBack_Click(null, null);
        }
    }
}
