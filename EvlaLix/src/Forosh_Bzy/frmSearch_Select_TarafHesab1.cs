/*
 * Runs the whole selection locally: Load reads every active buyer's main address and active
 * branches into dtStops once and binds it to the grid. Typing only changes the table's RowFilter,
 * and OK reads the tick boxes from dtStops itself rather than from the grid. So a row ticked and
 * then hidden by a later search is still returned.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ClassLayer.Amaliyat_Paye;

namespace EvlaLix.Search_Select
{
    /// <summary>
    /// Picks several visit stops: each active buyer's main address and each of its active branches
    /// (tbl_Partner_Branch) is one row with a tick box. OK leaves the ticked rows in arr, an n-by-2
    /// array of (ID_tbl_TarafHesab, ID_tbl_Partner_Branch), the branch being "0" for the main
    /// address; Back and Escape leave arr null.
    /// </summary>
    public partial class frmSearch_Select_TarafHesab1 : Form
    {
        public string[,] arr;
        string Call_From_Page = "";
        tbl_TarafHesab_Class tarafhesab_class = new tbl_TarafHesab_Class();
        DataTable dtStops = new DataTable();

        public frmSearch_Select_TarafHesab1(string Call_From_Page1)
        {
            Call_From_Page = Call_From_Page1;
            InitializeComponent();
        }

        private void frmSearch_Select_TarafHesab1_Load(object sender, EventArgs e)
        {
            try
            {
                dtStops = tarafhesab_class.select(@"select ID_tbl_TarafHesab,0 as ID_tbl_Partner_Branch,Code_TarafHesab,Name_TarafHesab,N'شعبه اصلی' as Name_Branch
                                                    from tbl_TarafHesab where [State]=1 and Kharidar_TarafHesab=1
                                                    union all
                                                    select tbl_TarafHesab.ID_tbl_TarafHesab,ID_tbl_Partner_Branch,Code_TarafHesab,Name_TarafHesab,Name_Branch
                                                    from tbl_Partner_Branch
                                                    inner join tbl_TarafHesab on tbl_Partner_Branch.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                    where [State_Branch]=1 and [State]=1 and Kharidar_TarafHesab=1
                                                    order by Name_TarafHesab,ID_tbl_Partner_Branch");
                // The query has no tick column, so one is added here for the grid's Select_Row
                // check box column to bind to. Each row is set to false because a newly added
                // column holds DBNull, and the box should start unticked.
                dtStops.Columns.Add("Select_Row", typeof(bool));
                foreach (DataRow row in dtStops.Rows) row["Select_Row"] = false;
                DG.DataSource = dtStops;
                txtSearch.Focus();
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            // Escapes the text for a RowFilter LIKE literal. The quote is doubled, and [, * and %
            // are wrapped in brackets so they match themselves. For example, "50%" becomes
            // "50[%]".
            string search = txtSearch.Text.Trim().Replace("'", "''").Replace("[", "[[]").Replace("*", "[*]").Replace("%", "[%]");
            // CONVERT turns the code into a string so LIKE can match digits anywhere in it. An
            // empty or all-space search clears the filter and shows every row.
            dtStops.DefaultView.RowFilter = search == "" ? "" :
                "Name_TarafHesab LIKE '%" + search + "%' OR Name_Branch LIKE '%" + search + "%' OR CONVERT(Code_TarafHesab,'System.String') LIKE '%" + search + "%'";
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Commits a check box that is still being edited. Otherwise the last click would not
            // yet be in dtStops when it is read below.
            DG.EndEdit();
            DataRow[] Selected = dtStops.Select("Select_Row=true");
            // With nothing ticked, arr becomes a 0-by-2 array, not null, and the result is still
            // OK.
            arr = new string[Selected.Length, 2];
            for (int i = 0; i < Selected.Length; i++)
            {
                arr[i, 0] = Selected[i]["ID_tbl_TarafHesab"].ToString();
                arr[i, 1] = Selected[i]["ID_tbl_Partner_Branch"].ToString();
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            arr = null;
            Close();
        }

        private void frmSearch_Select_TarafHesab1_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets the form see these keys before the grid does. ModifierKeys must be
            // exactly Control, so Ctrl+Shift+S does not confirm.
            if (e.KeyCode == Keys.Escape)
                btnBack_Click(null, null);
            else if (ModifierKeys == Keys.Control && e.KeyCode == Keys.S)
                btnSave_Click(null, null);
        }
    }
}
