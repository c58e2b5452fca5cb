/*
 * Loads the spendable received cheques of the current fiscal year into a grid and lets the user
 * narrow them with a text filter. The filter is set on dtChek.DefaultView, so the grid shows only
 * matching rows, and DG.CurrentRow always refers to a visible row. Enter on the grid, a
 * double-click and the select button all end in btnSave_Click. That method is the only path that
 * stores an id and sets DialogResult to OK.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ClassLayer;

namespace EvlaLix.Search_Select
{
    /// <summary>
    /// Picks one received cheque of the current fiscal year that can still be spent (Proc_Darayft_Ch,
    /// Load_List_DCh_To_Khrj) for frmPardakht's spent-cheque grid. The choice is returned as
    /// ID_tbl_Daryaft_Chek in GlobalVars.Global_ID_tbl; Back and Escape leave it as it was.
    /// </summary>
    public partial class frmSearch_Select_DChek_To_Kharj : Form
    {
        /// <summary>
        /// Holds the procedure's result; the grid shows its DefaultView, which the search box
        /// filters.
        /// </summary>
        DataTable dtChek = new DataTable();

        public frmSearch_Select_DChek_To_Kharj()
        {
            InitializeComponent();
        }

        private void frmSearch_Select_DChek_To_Kharj_Load(object sender, EventArgs e)
        {
            try
            {
                Text = "انتخاب چک دریافتی جهت خرج";
                // A failure here shows the message and leaves the form open with an empty grid.
                dtChek = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Darayft_Ch", "Load_List_DCh_To_Khrj", 0, GlobalVars.Global_ID_tbl_SalMaly, "", "frmSearch_Select_DChek_To_Kharj");
                DG.DataSource = dtChek;
                txtSearch.Focus();
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            // Escapes the text for a RowFilter LIKE: a quote is doubled, and [, * and % are
            // wrapped in brackets so they match literally; for example, a'b becomes a''b and 10%
            // becomes 10[%].
            string search = txtSearch.Text.Trim().Replace("'", "''").Replace("[", "[[]").Replace("*", "[*]").Replace("%", "[%]");
            // Each column is converted to a string so that cheque numbers and amounts can match on
            // part of their digits; for example, 500 matches an amount of 1500000. An empty box
            // clears the filter and shows every row.
            dtChek.DefaultView.RowFilter = search == "" ? "" :
                "CONVERT(Shomare_Chek,'System.String') LIKE '%" + search + "%' OR CONVERT(Name_TarafHesab,'System.String') LIKE '%" + search + "%' OR CONVERT(Mablagh_Chek,'System.String') LIKE '%" + search + "%'";
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // With no rows or no current row there is nothing to return, and the form stays open.
            if (DG.Rows.Count <= 0 || DG.CurrentRow == null)
                return;
            // The id comes from the hidden column of the current row, which follows the filtered
            // view, so it is the id of the row the user sees.
            GlobalVars.Global_ID_tbl = DG["ID_tbl_Daryaft_Chek", DG.CurrentRow.Index].Value.ToString();
            // Setting DialogResult before Close lets the caller tell a choice apart from Back or
            // Escape, which close without setting OK.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void DG_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Row index -1 is the header, so a double-click on a column header selects nothing.
            if (e.RowIndex >= 0) btnSave_Click(null, null);
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmSearch_Select_DChek_To_Kharj_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter selects only while the grid has focus, so Enter in the search box does nothing
            // here.
            if (e.KeyCode == Keys.Escape) Close();
            else if (e.KeyCode == Keys.Enter && DG.Focused) btnSave_Click(null, null);
        }

        #region Controls
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.DataGridViewTextBoxColumn Shomare_Chek;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mablagh_Chek;
        private System.Windows.Forms.DataGridViewTextBoxColumn Dt_S_Chek;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_TarafHesab;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code_TarafHesab;
        private System.Windows.Forms.DataGridViewTextBoxColumn rdoPersian_V_Ch;
        private System.Windows.Forms.DataGridViewTextBoxColumn Desc_Chek;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Daryaft_Chek;
        private System.Windows.Forms.Label lblSearch;
        private DevComponents.DotNetBar.Controls.DataGridViewX DG;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnBack;
        #endregion
    }
}
