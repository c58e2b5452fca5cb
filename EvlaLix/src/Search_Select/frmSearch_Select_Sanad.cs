/*
 * Shows a read-only grid of tbl_S1 rows limited to GlobalVars.Global_ID_tbl_SalMaly, lets the user
 * narrow it with four filter boxes, and hands back the chosen row's ID_tbl_S1. Load fills the
 * grid, pre-filtered on Number_S1 when GlobalVars.Global_Search_Str is set. Each box's TextChanged
 * runs a new query on that box's column alone and rebinds DGS1, so filters never combine and the
 * last-edited box wins. Double-click, Enter, F2 or the select button first re-check that the ID
 * still exists in the same SalMaly, then write it to GlobalVars.Global_ID_tbl_S1 and close. Escape
 * and Back close without setting it.
 */
using ClassLayer;
using ClassLayer.Amaliyat_Maly_Class;
using System;
using System.Data;
using System.Windows.Forms;

namespace EvlaLix.Search_Select
{
    public partial class frmSearch_Select_Sanad : Form
    {
        /// <summary>
        /// Runs every query on this form; the table its select returns is what gets bound or
        /// checked.
        /// </summary>
        tbl_S1_Class s1_class = new tbl_S1_Class();
        /// <summary>
        /// Table bound to DGS1. Every load or filter change replaces this reference with a fresh
        /// query result.
        /// </summary>
        DataTable dtS_Search_Select_Sanad = new DataTable();
        DataTable dtSearch_Search_Select_Sanad = new DataTable();
        /// <summary>
        /// Receives the ID-existence check made before a selection is accepted.
        /// </summary>
        DataTable dtSearch = new DataTable();

        public frmSearch_Select_Sanad()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside an N'...' literal, e.g. O'Neil becomes
        /// O''Neil. Null becomes an empty string, which turns the pattern into LIKE N'%%'.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        private void frmSearch_Select_Sanad_Load(object sender, EventArgs e)
        {
            try
            { 
                // Without this, the grid would add its own columns. With it, only the five
                // designer columns show, matched to the query's column names through
                // DataPropertyName, and ID_tbl_S1 stays hidden.
                DGS1.AutoGenerateColumns = false;
                // An empty Global_Search_Str lists every row of the current SalMaly. Otherwise
                // only rows whose Number_S1 contains it are listed.
                if (GlobalVars.Global_Search_Str == "")
                {
                    dtS_Search_Select_Sanad = s1_class.select(@"select ID_tbl_S1,Number_S1,
                                                   Date_S1,Desc_S1,J_S1
                                                   from tbl_S1 where tbl_S1.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);

                }
                else
                {
                    dtS_Search_Select_Sanad = s1_class.select(@"select ID_tbl_S1,Number_S1,
                                                   Date_S1,Desc_S1,J_S1
                                                   from tbl_S1
                                                   where Number_S1 LIKE N'%" + EscapeSql(GlobalVars.Global_Search_Str) + "%' AND tbl_S1.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                     
                }
                DGS1.DataSource = dtS_Search_Select_Sanad;
            }
            catch (Exception ex)
            {
                // On failure the message is shown and the grid keeps whatever it was bound to
                // before.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void DGS1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for the column header, so double-clicking a header selects nothing.
            if (DGS1.Rows.Count <= 0 || e.RowIndex < 0)
                return;
            try
            {
                // Re-queries by ID and SalMaly, because another form may have deleted the row
                // after the grid was filled.
                dtSearch = s1_class.select("select ID_tbl_S1 from tbl_S1 where ID_tbl_S1=" + DGS1["ID_tbl_S1", DGS1.CurrentRow.Index].Value.ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);

                if (dtSearch.Rows.Count <= 0)
                {
                    // The message gives the 1-based row position; CurrentRow.Index 2 is reported
                    // as row 3.
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".سند انتخاب شده در دریف شماره " + (DGS1.CurrentRow.Index + 1).ToString() + " توسط فرم دیگری حذف شده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }

                // Written only after the existence check passes, and the form closes right after.
                GlobalVars.Global_ID_tbl_S1 = long.Parse(DGS1["ID_tbl_S1", DGS1.CurrentRow.Index].Value.ToString());
                this.Close();
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

            }
        }

        private void DGS1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // Finds the J_S1 column's index through the current row's cell, so only that
                // column is reformatted.
                if (e.ColumnIndex == DGS1["J_S1", e.RowIndex].ColumnIndex)
                {
                    // Null or empty values pass through unchanged. Others are shown as whole
                    // numbers with the culture's group separator, e.g. 1234567.4 shows as
                    // 1,234,567 in a comma-grouping culture.
                    if (e.Value != null && e.Value.ToString() != string.Empty)
                        e.Value = double.Parse(e.Value.ToString()).ToString("#,##0");
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // With an empty grid nothing happens and the form stays open. F2, Enter and the
                // grid's Enter key all end up here.
                if (DGS1.Rows.Count > 0)
                {
                    dtSearch = s1_class.select("select ID_tbl_S1 from tbl_S1 where ID_tbl_S1=" + DGS1["ID_tbl_S1", DGS1.CurrentRow.Index].Value.ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);

                    if (dtSearch.Rows.Count <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".سند انتخاب شده در دریف شماره " + (DGS1.CurrentRow.Index + 1).ToString() + " توسط فرم دیگری حذف شده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    // Same hand-off as the double-click path: set the global ID, then close.
                    GlobalVars.Global_ID_tbl_S1 = long.Parse(DGS1["ID_tbl_S1", DGS1.CurrentRow.Index].Value.ToString());
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

            }
        }

        /// <summary>
        /// Closes without touching Global_ID_tbl_S1.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Each keystroke runs a new query filtered on Number_S1 only; text in the other boxes is
        /// ignored. Blank or whitespace-only text brings back the unfiltered list.
        /// </summary>
        private void TNumber_S1_TextChanged(object sender, EventArgs e)
        {
            if (TNumber_S1.Text.Trim() != "")
            {
                dtS_Search_Select_Sanad = s1_class.select(@"select ID_tbl_S1,Number_S1,
                                                   Date_S1,Desc_S1,J_S1
                                                   from tbl_S1
                                                   where Number_S1 LIKE N'%" + EscapeSql(TNumber_S1.Text.Trim()) + "%' AND tbl_S1.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
            }
            else if (TNumber_S1.Text.Trim() == "")
            {
                dtS_Search_Select_Sanad = s1_class.select(@"select ID_tbl_S1,Number_S1,
                                                   Date_S1,Desc_S1,J_S1 
                                                   from tbl_S1 where tbl_S1.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
            }
            DGS1.DataSource = dtS_Search_Select_Sanad;

        }

        /// <summary>
        /// Same pattern as the number box, matching the trimmed text anywhere inside Desc_S1.
        /// </summary>
        private void TDesc_S1_TextChanged(object sender, EventArgs e)
        {
            if (TDesc_S1.Text.Trim() != "")
            {
                dtS_Search_Select_Sanad = s1_class.select(@"select ID_tbl_S1,Number_S1,
                                                   Date_S1,Desc_S1,J_S1 
                                                   from tbl_S1
                                                   where Desc_S1 LIKE N'%" + EscapeSql(TDesc_S1.Text.Trim()) + "%' AND tbl_S1.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
            }
            else if (TDesc_S1.Text.Trim() == "")
            {
                dtS_Search_Select_Sanad = s1_class.select(@"select ID_tbl_S1,Number_S1,
                                                   Date_S1,Desc_S1,J_S1 
                                                   from tbl_S1 where tbl_S1.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
            }
            DGS1.DataSource = dtS_Search_Select_Sanad;
        }

        /// <summary>
        /// Same pattern again, using the typed amount as a substring pattern on J_S1.
        /// </summary>
        private void TMablgh_S1_TextChanged(object sender, EventArgs e)
        {
            if (TMablgh_S1.Text.Trim() != "")
            {
                dtS_Search_Select_Sanad = s1_class.select(@"select ID_tbl_S1,Number_S1,
                                                   Date_S1,Desc_S1,J_S1 
                                                   from tbl_S1
                                                   where J_S1 LIKE N'%" + EscapeSql(TMablgh_S1.Text.Trim()) + "%' AND tbl_S1.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
            }
            else if (TMablgh_S1.Text.Trim() == "")
            {
                dtS_Search_Select_Sanad = s1_class.select(@"select ID_tbl_S1,Number_S1,
                                                   Date_S1,Desc_S1,J_S1 
                                                   from tbl_S1 where tbl_S1.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
            }
            DGS1.DataSource = dtS_Search_Select_Sanad;
        }

        private void TDate_S1_TextChanged(object sender, EventArgs e)
        {
            // Splits on the mask's slashes into year, month and day parts. The list is unfiltered
            // only when all three parts are blank.
            string[] s = TDate_S1.Text.Trim().Split('/');
            if (s[0].Trim() == "" && s[1].Trim() == "" && s[2].Trim() == "")
            {
                dtS_Search_Select_Sanad = s1_class.select(@"select ID_tbl_S1,Number_S1,
                                                   Date_S1,Desc_S1,J_S1 
                                                   from tbl_S1 where tbl_S1.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);

            }
            else
            {
                // Uses the untrimmed Text, literal slashes included, as the LIKE pattern. A partly
                // typed date matches with its unfilled positions as they appear in Text.
                dtS_Search_Select_Sanad = s1_class.select(@"select ID_tbl_S1,Number_S1,
                                                   Date_S1,Desc_S1,J_S1 
                                                   from tbl_S1
                                                   where Date_S1 LIKE N'%" + EscapeSql(TDate_S1.Text) + "%' AND tbl_S1.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
            }
            DGS1.DataSource = dtS_Search_Select_Sanad;
        }

        /// <summary>
        /// KeyPreview is on, so this runs before the focused control's own handler. Enter therefore
        /// tries a selection even in a filter box, and that box's handler then moves focus.
        /// </summary>
        private void frmSearch_Select_Sanad_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F2)//انتخاب
                btnSave_Click(null, null);


            else if (e.KeyCode == Keys.Return)
                btnSave_Click(null, null);


            else if (e.KeyCode == Keys.Escape)
                this.Close();
        }

       

        /// <summary>
        /// Disposes the tables these two fields hold when the form closes.
        /// </summary>
        private void frmSearch_Select_Sanad_FormClosed(object sender, FormClosedEventArgs e)
        {
            dtS_Search_Select_Sanad.Dispose();
            dtSearch_Search_Select_Sanad.Dispose();
        }

        private void btnSave_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("انتخاب سند (F2)", btnSave);
        }

        private void btnBack_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("بازگشت از صفحه جاری (Esc)", btnBack);
        }

        /// <summary>
        /// Enter steps through the filter boxes in tab order. Down moves into the grid only when it
        /// has rows, so focus never lands on an empty grid.
        /// </summary>
        private void TNumber_S1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                TDesc_S1.Focus();
            if (e.KeyCode == Keys.Down)
            {
                if (DGS1.Rows.Count > 0)
                    DGS1.Focus();
            }
        }

        private void TDesc_S1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                TMablgh_S1.Focus();
        }

        private void TMablgh_S1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                TDate_S1.Focus();
        }

        private void TDate_S1_KeyDown(object sender, KeyEventArgs e)
        {
            // The last filter box hands focus to the grid, but only when there are rows.
            if (e.KeyCode == Keys.Return)
            {
                if (DGS1.Rows.Count > 0)
                    DGS1.Focus();
            }
        }

        /// <summary>
        /// KeyData compares the whole key combination, so this reacts to plain Enter only, not
        /// Shift+Enter.
        /// </summary>
        private void DGS1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                btnSave_Click(null, null);
        }
    }
}
