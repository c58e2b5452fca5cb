/*
 * Shows the cheques recorded under one account number in a read-only grid. On load, matching rows
 * are read from tbl_Daryaft_Chek, and for each one tbl_V_Ch supplies the recipient name and status
 * from its entry with the highest ID_tbl_V_Ch; if that name is empty, it is looked up in
 * tbl_Sarfasl by account code. Cell formatting fills the row-number column and adds thousands
 * separators to amounts.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FarsiMessageBox;
using DorlaRex;
using ClassLayer.Amaliyat_Paye;

namespace EvlaLix.Etelaate_Paye
{
    public partial class frmShow_Sabege_Chek : Form
    {
        tbl_Daryaft_Chek_Class ctor_Daryaft_Chek_Class = new tbl_Daryaft_Chek_Class();
        DataTable dtSearch = new DataTable();
        DataTable dt = new DataTable();
        string Number_Hesab_Chek1;
        /// <summary>
        /// The account number is stored here and only read when the form loads.
        /// </summary>
        public frmShow_Sabege_Chek(string Number_Hesab_Chek2)
        {
            this.Number_Hesab_Chek1 = Number_Hesab_Chek2;
            InitializeComponent();
        }

        private void frmShow_Sabege_Chek_Load(object sender, EventArgs e)
        {
            try
            {
                // An empty account number leaves the grid empty; a null one still runs the query,
                // matching the empty string.
                if (Number_Hesab_Chek1 == "")
                    return;
                // Single quotes are doubled so the number stays inside the N'' string literal.
                dtSearch = ctor_Daryaft_Chek_Class.select("select ID_tbl_Daryaft_Chek,Date_Daryaft_Chek,Date_Saresid_Chek,Mablagh_Chek,Shomare_Chek from tbl_Daryaft_Chek where Number_Hesab_Chek=N'" + (Number_Hesab_Chek1 ?? "").Replace("'", "''") + "'");
                for (int i = 0; i <= dtSearch.Rows.Count - 1; i++)
                {
                    // The grid starts empty and has no new-row placeholder (AllowUserToAddRows is
                    // false), so the row added here has index i.
                    DGSabege_Chek.Rows.Add("", "", "", "", "", "", "");

                    DGSabege_Chek["Date_Daryaft_Chek", i].Value = dtSearch.Rows[i]["Date_Daryaft_Chek"].ToString();
                    DGSabege_Chek["Date_Saresid_Chek", i].Value = dtSearch.Rows[i]["Date_Saresid_Chek"].ToString();
                    DGSabege_Chek["Mablagh_Chek", i].Value = dtSearch.Rows[i]["Mablagh_Chek"].ToString();
                    DGSabege_Chek["Shomare_Chek", i].Value = dtSearch.Rows[i]["Shomare_Chek"].ToString();

                    // Rows are ordered by ID_tbl_V_Ch ascending, so Rows[Count - 1] below is the
                    // entry with the highest ID; if there are none, indexing throws and the catch
                    // stops filling later cheques.
                    dt = ctor_Daryaft_Chek_Class.select("select Name_Hesab_Sarfasl_Tafsil_Kh_Chek,Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek,rdoPersian_V_Ch from tbl_V_Ch where ID_tbl_Daryaft_Chek=" + Int64.Parse(dtSearch.Rows[i]["ID_tbl_Daryaft_Chek"].ToString()).ToString() + " order by ID_tbl_V_Ch asc");
                    if (dt.Rows[dt.Rows.Count - 1]["Name_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString() == "")
                    {
                        // Takes the first tbl_Sarfasl row whose code matches the last entry's
                        // code.
                        DataTable dtSarfasl = ctor_Daryaft_Chek_Class.select("select Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dt.Rows[dt.Rows.Count - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString().Replace("'", "''") + "'");

                        DGSabege_Chek["Name_Hesab_Sarfasl_Tafsil_Kh_Chek", i].Value = dtSarfasl.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                    }
                    else
                        DGSabege_Chek["Name_Hesab_Sarfasl_Tafsil_Kh_Chek", i].Value = dt.Rows[dt.Rows.Count - 1]["Name_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString();
                    DGSabege_Chek["rdoPersian_V_Ch", i].Value = dt.Rows[dt.Rows.Count - 1]["rdoPersian_V_Ch"].ToString();
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void DGSabege_Chek_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // Rewritten on every formatting pass, so row index 0 shows 1 and row index 4 shows
                // 5.
                DGSabege_Chek.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;
                if (e.ColumnIndex == DGSabege_Chek["Mablagh_Chek", DGSabege_Chek.CurrentRow.Index].ColumnIndex)
                    if (e.RowIndex != DGSabege_Chek.NewRowIndex)
                        if (e.Value != null && e.Value.ToString() != string.Empty)
                        {
                            // Parsed with the current culture; "#,##0" turns 1500000 into
                            // "1,500,000" and rounds 12.6 to "13".
                            double formatedValue = double.Parse(e.Value.ToString());
                            e.Value = formatedValue.ToString("#,##0");
                        }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// KeyPreview is set, so the form sees Escape even while the grid has focus.
        /// </summary>
        private void frmShow_Sabege_Chek_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }
    }
}
