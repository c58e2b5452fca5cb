/*
 * Drives two grids of frmChek: the Pardakht_Chek1 list and the Sefid_Chek list. For each, the
 * search combo, search boxes and sort combo are turned into SQL fragment strings, which go to
 * GlobalVars.Exec_Proc_Func_Sql_class.Factors together with GlobalVars.Global_ID_tbl_SalMaly, and
 * the returned DataTable is bound to the grid. The radio-button handlers only store a status
 * fragment in a form field, which takes effect on the next search. Opening a row first re-queries
 * the database to confirm the record still exists in the current fiscal year, then shows a modal
 * editor and refreshes the grid. The Sort field is shared by both searches and keeps its last
 * value between them.
 */
#region Using Directives

using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Resources;

using FarsiMessageBox;
using EvlaLix.Amaliyat_Maly;
using System.Linq;
using ClassLayer;
using EvlaLix.Reports;


#endregion

namespace EvlaLix.Etelaate_Paye
{
    public partial class frmChek : Form
    {
        #region Pardakht_Chek1

        /// <summary>
        /// Reacts only when RdoAll1 becomes checked, because unchecking a radio in a group also
        /// raises CheckedChanged. It empties the rdoEnglish_V_P_Ch field; the Pardakht_Chek1 search
        /// below builds its query from rdoEnglish_V_P_Ch1 instead.
        /// </summary>
        private void RdoAll1_CheckedChanged(object sender, EventArgs e)
        {
            if (RdoAll1.Checked == true)
            {
                rdoEnglish_V_P_Ch = "";
            }
        }
        /// <summary>
        /// Reloads the Pardakht_Chek1 grid with no filter and resets the search controls. The
        /// grid's contents decide whether the edit, Excel and print buttons are enabled, so this
        /// runs after every add or edit to keep the buttons in step with the data.
        /// </summary>
        private void Clear_TextBox_Pardakht_Chek1()
        {
            try
            {
                // An empty fragment string means no extra filter and no sort, so every row for the
                // current fiscal year comes back.
                dtPardakht_Chek1 = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_PA1","Search_Pardakht_Check1",0,GlobalVars.Global_ID_tbl_SalMaly,"","frmChek");
                DGPardakht_Chek1.DataSource = dtPardakht_Chek1;
                // The total shown is read from the J_F column of the first row, so it relies on
                // the procedure putting the total on that row. With no rows, the total is set to
                // "0" and the actions that need a selected row are disabled.
                if (DGPardakht_Chek1.Rows.Count > 0)
                {
                    txtJam_Mablagh_Chek_P1.Text = dtPardakht_Chek1.Rows[0]["J_F"].ToString();
                    btnEdit_Pardakht_Chek1.Enabled = true;
                    btnExport_Excel_Pardakht_Chek1.Enabled = true;
                    btnPrint_List_Pardakht_Chek1.Enabled = true;
                }
                else
                {
                    txtJam_Mablagh_Chek_P1.Text = "0";
                    btnEdit_Pardakht_Chek1.Enabled = false;
                    btnExport_Excel_Pardakht_Chek1.Enabled = false;
                    btnPrint_List_Pardakht_Chek1.Enabled = false;
                }
                TSearch1_Pardakht_Chek1.Text = "";
                TSearch2_Pardakht_Chek1.Text = "";
                // The second search box and its label are hidden because only the range searches
                // (combo items 3 to 5) use them.
                TSearch2_Pardakht_Chek1.Visible = false;
                LSearch_Pardakht_Chek1.Visible = false;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Opens the entry form in add mode with zero ids and an empty string. ShowDialog blocks
        /// until it closes, so the reload that follows sees whatever was saved.
        /// </summary>
        private void btnAdd_Pardakht_Chek1_Click(object sender, EventArgs e)
        {
            frmPardakht1 frm_Pardakht1 = new frmPardakht1(0, 0, "");
            frm_Pardakht1.ShowDialog();
            Clear_TextBox_Pardakht_Chek1();
        }
        private void btnEdit_Pardakht_Chek1_Click(object sender, EventArgs e)
        {
            // Before opening the editor, checks that the tbl_PA1 row behind the current grid row
            // still exists in this fiscal year, because another form may have deleted it since the
            // grid was loaded. The same query also supplies Use_AvalD, which the editor needs.
            if (DGPardakht_Chek1.Rows.Count > 0)
            {
                dtSearch = Daste_chek_class.select(@"select ID_tbl_PA1,Use_AvalD from tbl_PA1 where ID_tbl_PA1=" + DGPardakht_Chek1["ID_tbl_PA1", DGPardakht_Chek1.CurrentRow.Index].Value.ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                if (dtSearch.Rows.Count > 0)
                {
                    // The editor is passed the check id, the tbl_PA1 id, its date, the user id
                    // taken from the first row of GlobalVars.dtPermissionUser, and Use_AvalD
                    // parsed as a boolean. Convert.ToBoolean throws unless that text is "True" or
                    // "False".
                    frmPardakht_Chek1 frm_Pardakht_chek1 = new frmPardakht_Chek1(long.Parse(DGPardakht_Chek1["ID_tbl_P_Ch1", DGPardakht_Chek1.CurrentRow.Index].Value.ToString()), long.Parse(DGPardakht_Chek1["ID_tbl_PA1", DGPardakht_Chek1.CurrentRow.Index].Value.ToString()), DGPardakht_Chek1["Date_PA1", DGPardakht_Chek1.CurrentRow.Index].Value.ToString(), int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString()), Convert.ToBoolean(dtSearch.Rows[0]["Use_AvalD"].ToString()), "frmPardakht1");
                    frm_Pardakht_chek1.ShowDialog();
                    Clear_TextBox_Pardakht_Chek1();
                }
                else
                {
                    // The record is gone, so a fixed message is shown and the grid is reloaded,
                    // dropping the stale row.
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".چک پرداختی توسط فرم دیگری حذف شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    Clear_TextBox_Pardakht_Chek1();
                }
            }
        }
        /// <summary>
        /// Every choice clears both search boxes. Only items 3, 4 and 5 (the amount and date
        /// columns in the search switch) show the second box and its label, because only those
        /// build a BETWEEN range.
        /// </summary>
        private void cmbSearch_Pardakht_Chek1_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (cmbSearch_Pardakht_Chek1.SelectedIndex)
            {
                case 0:
                    TSearch1_Pardakht_Chek1.Text = "";
                    TSearch2_Pardakht_Chek1.Text = "";
                    TSearch2_Pardakht_Chek1.Visible = false;
                    LSearch_Pardakht_Chek1.Visible = false;
                    break;
                case 1:
                    TSearch1_Pardakht_Chek1.Text = "";
                    TSearch2_Pardakht_Chek1.Text = "";
                    TSearch2_Pardakht_Chek1.Visible = false;
                    LSearch_Pardakht_Chek1.Visible = false;
                    break;
                case 2:
                    TSearch1_Pardakht_Chek1.Text = "";
                    TSearch2_Pardakht_Chek1.Text = "";
                    TSearch2_Pardakht_Chek1.Visible = false;
                    LSearch_Pardakht_Chek1.Visible = false;
                    break;
                case 3:
                    TSearch1_Pardakht_Chek1.Text = "";
                    TSearch2_Pardakht_Chek1.Text = "";
                    TSearch2_Pardakht_Chek1.Visible = true;
                    LSearch_Pardakht_Chek1.Visible = true;
                    break;
                case 4:
                    TSearch1_Pardakht_Chek1.Text = "";
                    TSearch2_Pardakht_Chek1.Text = "";
                    TSearch2_Pardakht_Chek1.Visible = true;
                    LSearch_Pardakht_Chek1.Visible = true;
                    break;
                case 5:
                    TSearch1_Pardakht_Chek1.Text = "";
                    TSearch2_Pardakht_Chek1.Text = "";
                    TSearch2_Pardakht_Chek1.Visible = true;
                    LSearch_Pardakht_Chek1.Visible = true;
                    break;
                case 6:
                    TSearch1_Pardakht_Chek1.Text = "";
                    TSearch2_Pardakht_Chek1.Text = "";
                    TSearch2_Pardakht_Chek1.Visible = false;
                    LSearch_Pardakht_Chek1.Visible = false;
                    break;
                case 7:
                    TSearch1_Pardakht_Chek1.Text = "";
                    TSearch2_Pardakht_Chek1.Text = "";
                    TSearch2_Pardakht_Chek1.Visible = false;
                    LSearch_Pardakht_Chek1.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// Builds the WHERE extension for Search_Pardakht_Check1 as a search clause, then the
        /// status clause, then the ORDER BY, and reloads the grid. Each clause begins with "AND(",
        /// so the stored procedure has to supply its own WHERE before appending this string.
        /// </summary>
        private void btnSearch_Pardakht_Check1_Click(object sender, EventArgs e)
        {
            try
            {
                // Sort is a form field. If cmbSort_Pardakht_Chek1 has no selection or an index
                // above 4, it keeps whatever value the last search on either grid left in it.
                if (cmbSort_Pardakht_Chek1.SelectedIndex == 0) Sort = "order by N_Ch"; else if (cmbSort_Pardakht_Chek1.SelectedIndex == 1) Sort = "order by M_P_Ch"; else if (cmbSort_Pardakht_Chek1.SelectedIndex == 2) Sort = "order by Date_PA"; else if (cmbSort_Pardakht_Chek1.SelectedIndex == 3) Sort = "order by Dt_S_P_Ch"; else if (cmbSort_Pardakht_Chek1.SelectedIndex == 4) Sort = "order by ID_tbl_PA1";
                Pardakht_Chek_Query1 = "";
                // Single quotes are doubled so the text can sit inside an N'...' literal. For
                // example, O'Neil becomes O''Neil.
                string Search1 = TSearch1_Pardakht_Chek1.Text.Trim().Replace("'", "''");
                string Search2 = TSearch2_Pardakht_Chek1.Text.Trim().Replace("'", "''");
                switch (cmbSearch_Pardakht_Chek1.SelectedIndex)
                {
                    case 0:
                        // The emptiness check uses the raw, untrimmed text while the query uses
                        // the trimmed text. A box holding only spaces therefore passes the check
                        // and produces LIKE N'%%', which matches every non-null value.
                        if (TSearch1_Pardakht_Chek1.Text != "")
                        {
                            Pardakht_Chek_Query1 = "AND(L_rdoPersian_V_P_Ch LIKE N'%" + Search1 + "%')";
                        }
                        break;
                    case 1:
                        if (TSearch1_Pardakht_Chek1.Text != "")
                        {
                            Pardakht_Chek_Query1 = "AND(N_Ch LIKE N'%" + Search1 + "%')";
                        }
                        break;
                    case 2:
                        if (TSearch1_Pardakht_Chek1.Text != "")
                        {
                            Pardakht_Chek_Query1 = "AND(Desc_P_Ch LIKE N'%" + Search1 + "%')";
                        }
                        break;
                    // In the range cases, a lone first box gives a substring LIKE match. When both
                    // boxes are filled, the BETWEEN clause overwrites it. For example, 1000 and
                    // 5000 give AND(M_P_Ch BETWEEN N'1000' and N'5000').
                    case 3:
                        if (TSearch1_Pardakht_Chek1.Text != "")
                        {
                            Pardakht_Chek_Query1 = "AND(M_P_Ch LIKE N'%" + Search1 + "%')";
                        }
                        if (TSearch1_Pardakht_Chek1.Text != "" && TSearch2_Pardakht_Chek1.Text != "")
                        {
                            Pardakht_Chek_Query1 = "AND(M_P_Ch BETWEEN N'" + Search1 + "' and N'" + Search2 + "')";
                        }
                        break;
                    case 4:
                        if (TSearch1_Pardakht_Chek1.Text != "")
                        {
                            Pardakht_Chek_Query1 = "AND(Date_PA LIKE N'%" + Search1 + "%')";
                        }
                        if (TSearch1_Pardakht_Chek1.Text != "" && TSearch2_Pardakht_Chek1.Text != "")
                        {
                            Pardakht_Chek_Query1 = "AND(Date_PA BETWEEN N'" + Search1 + "' and N'" + Search2 + "')";
                        }
                        break;
                    case 5:
                        if (TSearch1_Pardakht_Chek1.Text != "")
                        {
                            Pardakht_Chek_Query1 = "AND(Dt_S_P_Ch LIKE N'%" + Search1 + "%')";
                        }
                        if (TSearch1_Pardakht_Chek1.Text != "" && TSearch2_Pardakht_Chek1.Text != "")
                        {
                            Pardakht_Chek_Query1 = "AND(Dt_S_P_Ch BETWEEN N'" + Search1 + "' and N'" + Search2 + "')";
                        }
                        break;
                    case 6:
                        if (TSearch1_Pardakht_Chek1.Text != "")
                        {
                            Pardakht_Chek_Query1 = "AND(N_PA1 LIKE N'%" + Search1 + "%')";
                        }
                        break;
                    case 7:
                        if (TSearch1_Pardakht_Chek1.Text != "")
                        {
                            Pardakht_Chek_Query1 = "AND(Username LIKE N'%" + Search1 + "%')";
                        }
                        break;
                }
                // The order of concatenation matters: the ORDER BY must come last, so it follows
                // both filter fragments. If no status radio has fired, rdoEnglish_V_P_Ch1 adds
                // whatever value the field already holds.
                Pardakht_Chek_Query1 = Pardakht_Chek_Query1 + rdoEnglish_V_P_Ch1 + Sort;
                dtPardakht_Chek1= GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_PA1", "Search_Pardakht_Check1", 0, GlobalVars.Global_ID_tbl_SalMaly, Pardakht_Chek_Query1, "frmChek");

                DGPardakht_Chek1.DataSource = dtPardakht_Chek1;
                // Same enable and total logic as Clear_TextBox_Pardakht_Chek1, applied to the
                // filtered result.
                if (DGPardakht_Chek1.Rows.Count > 0)
                {
                    txtJam_Mablagh_Chek_P1.Text = dtPardakht_Chek1.Rows[0]["J_F"].ToString();
                    btnEdit_Pardakht_Chek1.Enabled = true;
                    btnExport_Excel_Pardakht_Chek1.Enabled = true;
                    btnPrint_List_Pardakht_Chek1.Enabled = true;
                }
                else
                {
                    txtJam_Mablagh_Chek_P1.Text = "0";
                    btnEdit_Pardakht_Chek1.Enabled = false;
                    btnExport_Excel_Pardakht_Chek1.Enabled = false;
                    btnPrint_List_Pardakht_Chek1.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                // Resets the cursor in case it was left busy, before the error is shown.
                this.Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Runs for every cell painted. It writes the 1-based row number into column 0, so
        /// numbering follows the current display order even after sorting.
        /// </summary>
        private void DGPardakht_Chek1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DGPardakht_Chek1.Rows[e.RowIndex].Cells[0].Value = (e.RowIndex + 1);
            // Only the M_P_Ch1 column is reformatted, to whole numbers with thousands separators.
            // For example, 1234567.6 displays as 1,234,568. Text that double.Parse cannot read
            // throws here, and this handler has no catch.
            if (e.ColumnIndex == DGPardakht_Chek1["M_P_Ch1", e.RowIndex].ColumnIndex)
            {
                if (e.Value != null && e.Value.ToString() != string.Empty)
                    e.Value = double.Parse(e.Value.ToString()).ToString("#,##0");
            }
        }
        /// <summary>
        /// Does the same existence check and opens the same editor as the edit button. Afterwards
        /// it reruns the search handler instead of the unfiltered reload, so the user's current
        /// filter and sort stay in place.
        /// </summary>
        private void DGPardakht_Chek1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Guards against header clicks (RowIndex -1) and an empty grid. The row data itself is
            // read from CurrentRow.
            if (DGPardakht_Chek1.Rows.Count > 0 && e.RowIndex >= 0)
            {
                dtSearch = Daste_chek_class.select(@"select ID_tbl_PA1,Use_AvalD from tbl_PA1 where ID_tbl_PA1=" + DGPardakht_Chek1["ID_tbl_PA1", DGPardakht_Chek1.CurrentRow.Index].Value.ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                if (dtSearch.Rows.Count > 0)
                {
                    frmPardakht_Chek1 frm_Pardakht_chek1 = new frmPardakht_Chek1(long.Parse(DGPardakht_Chek1["ID_tbl_P_Ch1", DGPardakht_Chek1.CurrentRow.Index].Value.ToString()), long.Parse(DGPardakht_Chek1["ID_tbl_PA1", DGPardakht_Chek1.CurrentRow.Index].Value.ToString()), DGPardakht_Chek1["Date_PA1", DGPardakht_Chek1.CurrentRow.Index].Value.ToString(), int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString()), Convert.ToBoolean(dtSearch.Rows[0]["Use_AvalD"].ToString()), "frmPardakht1");
                    frm_Pardakht_chek1.ShowDialog();
                    btnSearch_Pardakht_Check1_Click(null, null);
                }
                else
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".چک پرداختی توسط فرم دیگری حذف شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    btnSearch_Pardakht_Check1_Click(null, null);
                }
            }
        }

        /// <summary>
        /// Prints the rows currently bound to the grid. dtPardakht_Chek1 must already have been
        /// loaded by a reload or a search, otherwise Rows throws and the catch shows the error.
        /// </summary>
        private void btnPrint_List_Pardakht_Chek1_Click(object sender, EventArgs e)
        {
            try
            {
                if (dtPardakht_Chek1.Rows.Count > 0)
                {
                    // When both search boxes are blank, no filter caption is passed. Otherwise the
                    // search combo's text goes to the report as the third argument.
                    if (TSearch1_Pardakht_Chek1.Text.Trim() == "" && TSearch2_Pardakht_Chek1.Text.Trim() == "")
                    {
                        frmReport_Factor frmReport = new frmReport_Factor(dtPardakht_Chek1, "لیست چک های پرداختنی", "", "", "PCh_List1");
                        frmReport.ShowDialog();
                    }
                    else
                    {
                        frmReport_Factor frmReport = new frmReport_Factor(dtPardakht_Chek1, "لیست چک های پرداختنی", cmbSearch_Pardakht_Chek1.Text, "", "PCh_List1");
                        frmReport.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Shows a tooltip on hover; the tooltip is attached to btnPrint_List_Pardakht_Chek, not to
        /// the sender.
        /// </summary>
        private void btnExport_Excel_Pardakht_Chek1_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("چاپ لیست چک های پرداختنی Ctrl+P", btnPrint_List_Pardakht_Chek);
        }
        /// <summary>
        /// Shows a tooltip on hover; the tooltip is attached to btnExport_Excel_Pardakht_Chek, not
        /// to the sender.
        /// </summary>
        private void btnPrint_List_Pardakht_Chek1_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("خروجی اکسل لیست چک های پرداختنی Ctrl+E+P", btnExport_Excel_Pardakht_Chek);
        }
        #region V_P_Ch1
        /// <summary>
        /// Each status radio in this region stores a ready-made AND clause on rdoEnglish_V_P_Ch in
        /// rdoEnglish_V_P_Ch1. Nothing is queried until the search button runs.
        /// </summary>
        private void rdoPas_Shode2_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoPas_Shode2.Checked == true)
            {
                rdoEnglish_V_P_Ch1 = @"AND(rdoEnglish_V_P_Ch=N'rdoPas_Shode')";
            }
        }

        private void rdoPas_Nashode2_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoPas_Nashode2.Checked == true)
            {
                rdoEnglish_V_P_Ch1 = @"AND(rdoEnglish_V_P_Ch=N'rdoPas_Nashode')";
            }
        }

        private void rdoNagdi2_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoNagdi2.Checked == true)
            {
                rdoEnglish_V_P_Ch1 = @"AND(rdoEnglish_V_P_Ch=N'rdoNagdi')";
            }
        }

        private void rdoTazmini2_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoTazmini2.Checked == true)
            {
                rdoEnglish_V_P_Ch1 = @"AND(rdoEnglish_V_P_Ch=N'rdoTazmini')";
            }
        }

        private void rdoBargashti2_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoBargashti2.Checked == true)
            {
                rdoEnglish_V_P_Ch1 = @"AND(rdoEnglish_V_P_Ch=N'rdoBargashti')";
            }
        }

        private void rdoBatel_Shode2_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoBatel_Shode2.Checked == true)
            {
                rdoEnglish_V_P_Ch1 = @"AND(rdoEnglish_V_P_Ch=N'rdoBatel_Shode')";
            }
        }

        /// <summary>
        /// Unlike RdoAll1, this stores an equality test against the literal value RdoAll rather
        /// than an empty filter.
        /// </summary>
        private void RdoAll2_CheckedChanged(object sender, EventArgs e)
        {
            if (RdoAll2.Checked == true)
            {
                rdoEnglish_V_P_Ch1 = @"AND(rdoEnglish_V_P_Ch=N'RdoAll')";
            }
        }
        #endregion
        #endregion

        #region Sefid_Chek

        /// <summary>
        /// Switching account empties the Sefid_Chek grid, so results from the previous account are
        /// not left on screen until the next search.
        /// </summary>
        private void cmbHesab1_SelectedIndexChanged(object sender, EventArgs e)
        {
            DGSefid_Chek.DataSource = null; DGSefid_Chek.Rows.Clear();
        }
        /// <summary>
        /// Resets only the search controls; the grid and its data are left as they are.
        /// </summary>
        private void Clear_TextBox_State_Sefid_Chek()
        {
            try
            {
                TSearch1_Sefid_Chek.Text = "";
                TSearch2_Sefid_Chek.Text = "";
                TSearch2_Sefid_Chek.Visible = false;
                LSearch_Sefid_Chek.Visible = false;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Every choice clears both boxes. Only items 2 and 3 (the two date columns in the search
        /// switch) show the second box and its label for a BETWEEN range. Index 6 is handled by the
        /// search but has no case here, so choosing it changes nothing.
        /// </summary>
        private void cmbSearch_Sefid_Chek_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (cmbSearch_Sefid_Chek.SelectedIndex)
            {
                case 0:
                    TSearch1_Sefid_Chek.Text = "";
                    TSearch2_Sefid_Chek.Text = "";
                    TSearch2_Sefid_Chek.Visible = false;
                    LSearch_Sefid_Chek.Visible = false;
                    break;
                case 1:
                    TSearch1_Sefid_Chek.Text = "";
                    TSearch2_Sefid_Chek.Text = "";
                    TSearch2_Sefid_Chek.Visible = false;
                    LSearch_Sefid_Chek.Visible = false;
                    break;
                case 2:
                    TSearch1_Sefid_Chek.Text = "";
                    TSearch2_Sefid_Chek.Text = "";
                    TSearch2_Sefid_Chek.Visible = true;
                    LSearch_Sefid_Chek.Visible = true;
                    break;
                case 3:
                    TSearch1_Sefid_Chek.Text = "";
                    TSearch2_Sefid_Chek.Text = "";
                    TSearch2_Sefid_Chek.Visible = true;
                    LSearch_Sefid_Chek.Visible = true;
                    break;
                case 4:
                    TSearch1_Sefid_Chek.Text = "";
                    TSearch2_Sefid_Chek.Text = "";
                    TSearch2_Sefid_Chek.Visible = false;
                    LSearch_Sefid_Chek.Visible = false;
                    break;
                case 5:
                    TSearch1_Sefid_Chek.Text = "";
                    TSearch2_Sefid_Chek.Text = "";
                    TSearch2_Sefid_Chek.Visible = false;
                    LSearch_Sefid_Chek.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// Builds two strings for Show_List_White_Check: one with the filters only and one with the
        /// filters plus ORDER BY. They are sent as one parameter joined by "@". Unlike the other
        /// search, the fragments start with "where(", because this query has no preceding WHERE.
        /// </summary>
        private void btnSearch_Sefid_Check_Click(object sender, EventArgs e)
        {
            try
            {
                // The leading space on each ORDER BY keeps it apart from the text it is appended
                // to.
                if (cmbSort_Sefid_Chek.SelectedIndex == 0)
                    Sort = " order by N_Ch_DGSefid_Chek";
                else if (cmbSort_Sefid_Chek.SelectedIndex == 1)
                    Sort = " order by M_P_Ch_DGSefid_Chek";
                else if (cmbSort_Sefid_Chek.SelectedIndex == 2)
                    Sort = " order by Date_PA_DGSefid_Chek";
                else if (cmbSort_Sefid_Chek.SelectedIndex == 3)
                    Sort = " order by Dt_S_P_Ch_DGSefid_Chek";
                else if (cmbSort_Sefid_Chek.SelectedIndex == 4)
                    Sort = " order by ID_tbl_PA_DGSefid_Chek";
                // State_Sefid_Chek_Query is a form field that the filter cases fill;
                // State_Sefid_Chek_Query_This is local and is filled only in the account branch
                // below.
                State_Sefid_Chek_Query = "";
                string State_Sefid_Chek_Query_This = "";
                string Search1 = TSearch1_Sefid_Chek.Text.Trim().Replace("'", "''");
                string Search2 = TSearch2_Sefid_Chek.Text.Trim().Replace("'", "''");
                switch (cmbSearch_Sefid_Chek.SelectedIndex)
                {
                    case 0:
                        if (TSearch1_Sefid_Chek.Text != "")
                            State_Sefid_Chek_Query = "where(N_Ch_DGSefid_Chek LIKE N'%" + Search1 + "%')";
                        break;
                    case 1:
                        if (TSearch1_Sefid_Chek.Text != "")
                            State_Sefid_Chek_Query = "where(Name_TarafHesab_DGSefid_Chek LIKE N'%" + Search1 + "%')";
                        break;
                    case 2:
                        if (TSearch1_Sefid_Chek.Text != "")
                            State_Sefid_Chek_Query = "where(Date_PA_DGSefid_Chek LIKE N'%" + Search1 + "%')";
                        // & evaluates both sides, but with bool operands the result matches &&.
                        // When both boxes are filled, the BETWEEN clause replaces the LIKE clause.
                        if (TSearch1_Sefid_Chek.Text != "" & TSearch2_Sefid_Chek.Text != "")
                            State_Sefid_Chek_Query = "where(Date_PA_DGSefid_Chek BETWEEN N'" + Search1 + "' and N'" + Search2 + "')";
                        break;
                    case 3:
                        if (TSearch1_Sefid_Chek.Text != "")
                            State_Sefid_Chek_Query = "where(Dt_S_P_Ch_DGSefid_Chek LIKE N'%" + Search1 + "%')";
                        if (TSearch1_Sefid_Chek.Text != "" & TSearch2_Sefid_Chek.Text != "")
                            State_Sefid_Chek_Query = "where(Dt_S_P_Ch_DGSefid_Chek BETWEEN N'" + Search1 + "' and N'" + Search2 + "')";
                        break;
                    case 4:
                        if (TSearch1_Sefid_Chek.Text != "")
                        {
                            State_Sefid_Chek_Query = "where(ID_tbl_PA_DGSefid_Chek LIKE N'%" + Search1 + "%')";
                        }
                        break;
                    case 5:
                        if (TSearch1_Sefid_Chek.Text != "")
                        {
                            State_Sefid_Chek_Query = "where(L_rdoPersian_V_P_Ch_DGSefid_Chek LIKE N'%" + Search1 + "%')";
                        }
                        break;
                    case 6:
                        if (TSearch1_Sefid_Chek.Text != "")
                        {
                            State_Sefid_Chek_Query = "where(Username_DGSefid_Chek LIKE N'%" + Search1 + "%')";
                        }
                        break;
                }
                // The account filter is added only when the combo has a ValueMember and visible
                // text. If the search switch already set a "where(" clause, the account test joins
                // with AND; otherwise it opens the WHERE itself.
                if (cmbHesab1.ValueMember != null && cmbHesab1.ValueMember != "" && cmbHesab1.Text.Trim() != "")
                {
                    if (State_Sefid_Chek_Query == "")
                    {
                        // Example: with no search text, account 7 and sort index 0, the unsorted
                        // string is " where ID_tbl_Hesab=7" and the sorted one is " where
                        // ID_tbl_Hesab=7 order by N_Ch_DGSefid_Chek".
                        State_Sefid_Chek_Query_This = State_Sefid_Chek_Query + " where ID_tbl_Hesab=" + int.Parse(cmbHesab1.SelectedValue.ToString());
                        State_Sefid_Chek_Query = State_Sefid_Chek_Query + " where ID_tbl_Hesab=" + int.Parse(cmbHesab1.SelectedValue.ToString()) + Sort;
                    }
                    else
                    {
                        State_Sefid_Chek_Query_This = State_Sefid_Chek_Query + " AND ID_tbl_Hesab=" + int.Parse(cmbHesab1.SelectedValue.ToString());
                        State_Sefid_Chek_Query = State_Sefid_Chek_Query + " AND ID_tbl_Hesab=" + int.Parse(cmbHesab1.SelectedValue.ToString()) + Sort;
                    }
                }
                // Without an account, the part before "@" stays empty and the part after it holds
                // only the search clause, with no ORDER BY appended. For example, a check-number
                // search for 12 sends "@where(N_Ch_DGSefid_Chek LIKE N'%12%')".
                dtState_Sefid_Chek = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_PA", "Show_List_White_Check", 0, GlobalVars.Global_ID_tbl_SalMaly, State_Sefid_Chek_Query_This + "@" + State_Sefid_Chek_Query, "frmChek");

                DGSefid_Chek.DataSource = dtState_Sefid_Chek;
            }
            catch (Exception ex)
            {
                // Resets the cursor before showing the error.
                this.Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Same row numbering and amount formatting as the other grid, applied to
        /// M_P_Ch_DGSefid_Chek. Here a parse failure is caught and shown as a message box.
        /// </summary>
        private void DGSefid_Chek_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                DGSefid_Chek.Rows[e.RowIndex].Cells[0].Value = (e.RowIndex + 1);
                if (e.ColumnIndex == DGSefid_Chek["M_P_Ch_DGSefid_Chek", e.RowIndex].ColumnIndex)
                {
                    if (e.Value != null && e.Value.ToString() != string.Empty)
                        e.Value = double.Parse(e.Value.ToString()).ToString("#,##0");
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Opens the payment form only when the row's ID_tbl_PA_DGSefid_Chek is non-blank and
        /// greater than zero, so rows without a linked payment do nothing. long.Parse throws if
        /// that cell holds text that is not a number.
        /// </summary>
        private void DGSefid_Chek_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (DGSefid_Chek.Rows.Count > 0 && e.RowIndex >= 0)
            {
                if (DGSefid_Chek["ID_tbl_PA_DGSefid_Chek", DGSefid_Chek.CurrentRow.Index].Value.ToString().Trim() != "" && long.Parse(DGSefid_Chek["ID_tbl_PA_DGSefid_Chek", DGSefid_Chek.CurrentRow.Index].Value.ToString().Trim()) > 0)
                {
                    // Confirms the tbl_PA row still exists in the current fiscal year, since
                    // another form may have deleted it.
                    dtSearch = Daste_chek_class.select(@"select ID_tbl_PA from tbl_PA where ID_tbl_PA=" + DGSefid_Chek["ID_tbl_PA_DGSefid_Chek", DGSefid_Chek.CurrentRow.Index].Value.ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        // frmPardakht receives the payment id, a zero and an empty string, plus
                        // the row's Typ_PA_DGSefid_Chek value.
                        frmPardakht fpardakht = new frmPardakht(long.Parse(DGSefid_Chek["ID_tbl_PA_DGSefid_Chek", DGSefid_Chek.CurrentRow.Index].Value.ToString()), 0, "", DGSefid_Chek["Typ_PA_DGSefid_Chek", DGSefid_Chek.CurrentRow.Index].Value.ToString());
                        fpardakht.ShowDialog();
                        // After the dialog closes, the search boxes are cleared and the cached
                        // dtState_Sefid_Chek is rebound without a new query. The row at the
                        // clicked index is then reselected so the user keeps their place.
                        Clear_TextBox_State_Sefid_Chek();
                        DGSefid_Chek.DataSource = dtState_Sefid_Chek;
                        if (DGSefid_Chek.Rows.Count > 0)
                            DGSefid_Chek.Rows[e.RowIndex].Selected = true;
                    }
                    else
                    {
                        // Shows a fixed message. The grid is not refreshed here, so the stale row
                        // stays until the next search.
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".چک توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    }
                }
            }
        }
        #endregion
    }
}
