/*
 * Handles keys on the voucher line grid DGS2. Down and Enter move the cursor and append lines at
 * the end, and Up removes a blank line it leaves. Delete removes a line unless an Ekhtetamye
 * voucher exists or the voucher is Eftetahye, while Space or typing opens pickers for currency,
 * base currency, account and sub-account. The pickers are modal forms that exchange values with
 * this method only through GlobalVars fields, which are seeded from the line before a dialog opens
 * and read back after it closes. Each picker path first passes the same lock checks and
 * Check_After_Load, then looks the chosen code up in tbl_Sarfasl, tbl_Arz or tbl_TArz through
 * s1_class. After a handled key, DGS2_CellEndEdit recomputes totals unless the path returned
 * early.
 */
using System;
using System.Diagnostics.Eventing.Reader;
using System.Linq;
using System.Windows.Forms;
using ClassLayer;
using DataLayer;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmSanad : Form
    {
        /// <summary>
        /// Handles navigation and editing keys on the voucher line grid DGS2. Nothing happens on an
        /// empty grid, and a key that returns early skips the DGS2_CellEndEdit refresh at the end.
        /// </summary>
        private void DGS2_KeyDown(object sender, KeyEventArgs e)
        {
            // One catch covers every branch. An exception from a parse, a query or a picker stops
            // key handling at that point and also skips the refresh after the switch.
            try
            {
                // With no rows, no key is handled and DGS2_CellEndEdit is not called.
                if (DGS2.Rows.Count > 0)
                {
                    // KeyData includes modifier keys, so Shift+Down or Ctrl+Enter match none of
                    // the named cases and fall into default, where they can open a picker.
                    switch (e.KeyData)
                    {
                        case Keys.Down:
                            // Pressing Down on the last row adds a new line first, so Down always
                            // has a row to move to.
                            if (DGS2.CurrentRow.Index == DGS2.Rows.Count - 1)
                                Add_Datagrid_Row();

                            // Returns without the refresh when the grid is empty or the current
                            // index lies past the last row.
                            if (DGS2.Rows.Count <= 0 ||
                                DGS2.Rows.Count < DGS2.CurrentRow.Index + 1)
                                return;

                            // Moves only when a next row exists. If Add_Datagrid_Row did not add a
                            // row, the cursor stays where it is.
                            if (!(DGS2.CurrentRow.Index + 1 > DGS2.Rows.Count - 1))
                                Show_Detail_Datagrid_Row(DGS2.CurrentRow.Index + 1);
                            // The refresh after the switch runs on this path even when the cursor
                            // did not move.
                            break;
                        // Up can remove the line being left, so the blank-line check runs before
                        // the cursor moves.
                        case Keys.Up:
                            if (DGS2.Rows.Count <= 0) return;
                            // Pressing Up on the first row does nothing. The empty-row cleanup
                            // below never removes row 0 this way.
                            if (DGS2.CurrentRow.Index <= 0) return;

                            // The count is taken before any removal. It is compared afterwards to
                            // tell whether the current line was deleted.
                            var Row_Count = DGS2.Rows.Count;
                            // A line counts as blank when all four account code and name cells are
                            // empty and both the debit and the credit are zero or less. The amounts are
                            // read with thousands commas removed, so "1,500" is read as 1500. A
                            // non-numeric amount makes double.Parse throw, and the catch block
                            // below reports it.
                            if (DGS2.Rows[DGS2.CurrentRow.Index].Cells["Code_HsMt_S2"].Value.ToString()
                                    .Trim() == "" &&
                                DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_HsMt_S2"].Value.ToString()
                                    .Trim() == "" &&
                                DGS2.Rows[DGS2.CurrentRow.Index].Cells["Code_Hst_S2"].Value.ToString().Trim() ==
                                "" &&
                                DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_Hst_S2"].Value.ToString()
                                    .Trim() == "" &&
                                (double
                                    .Parse(DGS2.Rows[DGS2.CurrentRow.Index].Cells["Bedehkar_S2"].Value.ToString()
                                        .Replace(",", "").Trim()) <= 0 &&
                                 double.Parse(DGS2.Rows[DGS2.CurrentRow.Index].Cells["Bestankar_S2"].Value
                                     .ToString().Replace(",", "").Trim()) <= 0))
                            {
                                // RemoveAt changes which row is current, so every later
                                // CurrentRow.Index in this case refers to the row the grid moved
                                // to. On this path DGS2_CellEndEdit runs twice: here and again
                                // after the switch.
                                DGS2.Rows.RemoveAt(DGS2.CurrentRow.Index);
                                // Totals and state are recomputed after the blank line is removed.
                                // The handler is called with null arguments.
                                DGS2_CellEndEdit(null, null);
                            }

                            if (DGS2.Rows.Count <= 0) return;

                            // If no row was removed, the cursor moves one row up. If a row was
                            // removed, the current index already points at a neighbouring row, so
                            // that row is shown instead.
                            if (Row_Count == DGS2.Rows.Count)
                            {
                                // When only one row is left, the current row is shown, because
                                // there is no row above it.
                                if (DGS2.Rows.Count == 1)
                                {
                                    Show_Detail_Datagrid_Row(
                                        DGS2.CurrentRow.Index);
                                }
                                else if (DGS2.Rows.Count > 1)
                                {
                                    // Example: with five rows and the cursor on index 3 of a line
                                    // that is not blank, row 2 is shown.
                                    Show_Detail_Datagrid_Row(
                                        DGS2.CurrentRow.Index - 1);
                                }
                            }
                            else if (!(Row_Count == DGS2.Rows.Count))
                            {
                                // Example: removing the blank line at index 3 of five rows leaves
                                // four rows, and the row that the grid now marks as current is
                                // shown.
                                Show_Detail_Datagrid_Row(DGS2.CurrentRow.Index);
                            }

                            break;
                        // Keys.Return has the same value as Keys.Enter, so this case handles the
                        // Enter key.
                        case Keys.Return:
                            // Column and row are read before any row is added, so Row still names
                            // the line where Enter was pressed.
                            var Col = DGS2.CurrentCell.ColumnIndex;
                            var Row = DGS2.CurrentCell.RowIndex;
                            // Enter on the last column wraps to column 2 of the last row. A new
                            // line is added first when the cursor is on the last row.
                            if (Col == DGS2.Columns.Count - 1)
                            {
                                if (DGS2.CurrentRow.Index == DGS2.Rows.Count - 1)
                                    btnAdd_Row_Click(null, null);

                                // Column 2 is treated as the first input column. Changing the
                                // column order changes where Enter lands.
                                DGS2.GridNavigator.Select(DGS2.Rows[DGS2.Rows.Count - 1], DGS2.Columns[2]);
                            }
                            else
                            {
                                // Find1 records whether a visible column was found to the right of
                                // the current one.
                                var Find1 = false;
                                // Finds the next visible column to the right and skips hidden
                                // ones. For example, from column 3 with column 4 hidden and column
                                // 5 visible, the cursor goes to column 5.
                                for (int i = Col; i < DGS2.Columns.Count - 1; i++)
                                    if (DGS2.Columns[i + 1].IsVisible == true)
                                    {
                                        Find1 = true;
                                        Col = i + 1;
                                        // The cursor stays on the same row Row and only the column
                                        // changes.
                                        DGS2.GridNavigator.Select(DGS2.Rows[Row], DGS2.Columns[Col]);
                                        break;
                                    }

                                // When no visible column is to the right, Enter moves to column 2
                                // of the next row. On the last row it adds a row first and stays
                                // in the same row if none was added.
                                if (!Find1)
                                {
                                    // CurrentRow still matches Row here, because no row has been
                                    // added yet on this branch.
                                    if (DGS2.CurrentRow.Index == DGS2.Rows.Count - 1)
                                        btnAdd_Row_Click(null, null);

                                    // Example: with five rows, Enter past the last visible column
                                    // of row index 2 goes to row index 3, column 2. On row index
                                    // 4, a row is added first and then row index 5, column 2 is
                                    // selected.
                                    if (Row + 1 > DGS2.Rows.Count - 1)
                                        DGS2.GridNavigator.Select(DGS2.Rows[Row], DGS2.Columns[2]);
                                    else
                                        DGS2.GridNavigator.Select(DGS2.Rows[Row + 1], DGS2.Columns[2]);
                                }
                            }

                            // The refresh after the switch runs after every Enter, even when the
                            // cursor only moved sideways.
                            break;

                        #region Space

                        // The Space blocks below run one after another. Each block acts only when
                        // its own cell is selected, so at most one picker normally opens.
                        case Keys.Space:
                            // A return inside this block ends the whole handler, so the later
                            // Space blocks and the refresh after the switch do not run.
                            if (DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_Arz1"].IsSelected)
                            {
                                // Only lines whose creating-form marker equals this form's value
                                // can be edited. Lines created by other forms stay locked.
                                if (DGS2.Rows[DGS2.CurrentRow.Index].Cells["Create_By_Frm_P_s2"].Value.ToString() !=
                                    "فرم سند")
                                    return;

                                // A line is also locked when it came from another table with a
                                // positive ID. ID_tbl_S2 must be numeric, because long.Parse
                                // throws otherwise.
                                if (DGS2.Rows[DGS2.CurrentRow.Index].Cells["Created_By_Tb_N_S2"].Value.ToString() != "" &&
                                    (DGS2.Rows[DGS2.CurrentRow.Index].Cells["Created_By_Tb_N_S2"].Value.ToString() !=
                                     "tbl_S1" &&
                                     long.Parse(DGS2.Rows[DGS2.CurrentRow.Index].Cells["ID_tbl_S2"].Value.ToString()) >
                                     0 && DGS2.Rows[DGS2.CurrentRow.Index].Cells["Create_By_Frm_P_s2"].Value
                                         .ToString() != "فرم سند"))
                                {
                                    // A locked line ignores Space silently, with no message and no
                                    // refresh.
                                    return;
                                }

                                // Check_After_Load must pass before any value on the line changes.
                                if (!Check_After_Load()) return;

                                // The account code is quoted with doubled single quotes inside an
                                // N'' literal, so a code containing an apostrophe still matches.
                                // The code is not trimmed for this lookup.
                                dtSearch = s1_class.select(
                                    "select chkArz from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" +
                                    DGS2.Rows[DGS2.CurrentRow.Index].Cells["Code_HsMt_S2"].Value.ToString()
                                        .Replace("'", "''") + "'");
                                // A currency is allowed only when the line's account has chkArz
                                // set. If the account is empty, unknown or not flagged, every
                                // currency field is reset to empty or "0".
                                if (DGS2.Rows[DGS2.CurrentRow.Index].Cells["Code_HsMt_S2"].Value.ToString().Trim() ==
                                    "" ||
                                    dtSearch.Rows.Count <= 0 || !Convert.ToBoolean(dtSearch.Rows[0]["chkArz"].ToString()))
                                {
                                    // chkArz goes through Convert.ToBoolean as text, so only
                                    // "True" or "False" is accepted. A NULL value reads as empty
                                    // text and throws, and the catch reports it.
                                    DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_Arz1"].Value = "";
                                    DGS2.Rows[DGS2.CurrentRow.Index].Cells["Mbg_Arz1"].Value = "0";
                                    DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_Arz_Mabna"].Value = "";
                                    DGS2.Rows[DGS2.CurrentRow.Index].Cells["Tmbg"].Value = "0";
                                    DGS2.Rows[DGS2.CurrentRow.Index].Cells["Mbg_Arz_Mabna"].Value = "0";
                                    DGS2.Rows[DGS2.CurrentRow.Index].Cells["Mbg_Arz_Riyal"].Value = "0";
                                    DGS2.Rows[DGS2.CurrentRow.Index].Cells["ID_tbl_Arz1"].Value = "0";
                                    DGS2.Rows[DGS2.CurrentRow.Index].Cells["ID_tbl_Arz_Mabna"].Value = "0";
                                    // This return skips the refresh, so totals are not recomputed
                                    // after the currency amounts are zeroed.
                                    return;
                                }

                                // LState is cleared only after the account passes the currency
                                // check.
                                LState.Text = "";

                                // The picker reads and writes GlobalVars. It is seeded with the
                                // current currency ID, and a value of 0 after the dialog closes
                                // means no currency was chosen.
                                GlobalVars.Global_Search_Str = "";
                                // ID_tbl_Arz1 must hold numeric text; "0" seeds the picker with no
                                // currency chosen.
                                GlobalVars.Global_ID_tbl_Kala =
                                    long.Parse(DGS2.Rows[DGS2.CurrentRow.Index].Cells["ID_tbl_Arz1"].Value.ToString());
                                var _Frm = new Search_Select.frmSearch_Select_Kala("tbl_Arz");
                                _Frm.StartPosition = FormStartPosition.CenterParent;
                                // ShowDialog blocks until the picker closes, so the code below
                                // reads the picker's final choice from the global.
                                _Frm.ShowDialog();
                                // When no currency was chosen, only the first currency's fields
                                // are cleared. The base currency is kept.
                                if (GlobalVars.Global_ID_tbl_Kala == 0)
                                {
                                    DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_Arz1"].Value = "";
                                    DGS2.Rows[DGS2.CurrentRow.Index].Cells["Mbg_Arz1"].Value = "0";
                                    DGS2.Rows[DGS2.CurrentRow.Index].Cells["Tmbg"].Value = "0";
                                    DGS2.Rows[DGS2.CurrentRow.Index].Cells["ID_tbl_Arz1"].Value = "0";
                                    // This return also skips the refresh after the first currency
                                    // fields are cleared.
                                    return;
                                }

                                // The chosen ID is expected to exist, because row 0 is read
                                // without checking the count.
                                dtSearch = s1_class.select("select * from tbl_Arz where ID_tbl_Arz=" +
                                                           GlobalVars.Global_ID_tbl_Kala.ToString());
                                DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_Arz1"].Value = dtSearch.Rows[0]["Name_Arz"]
                                    .ToString();
                                // The ID cell gets the tbl_Arz value as text, which the rate
                                // queries below place directly into their SQL.
                                DGS2.Rows[DGS2.CurrentRow.Index].Cells["ID_tbl_Arz1"].Value = dtSearch.Rows[0]
                                    ["ID_tbl_Arz"].ToString();
                                // The conversion rate is looked up only when a base currency is
                                // set. "0" means none is set.
                                if (DGS2.Rows[DGS2.CurrentRow.Index].Cells["ID_tbl_Arz_Mabna"].Value
                                        .ToString() != "0")
                                {
                                    // The rate is read from the tbl_TArz row keyed by the pair in
                                    // this order: first currency, then base. A row stored only as
                                    // (base, first) is not found, and the fallback below applies.
                                    dtSearch = s1_class.select("select Tmbg from tbl_TArz where ID_tbl_Arz1=" +
                                                               DGS2.Rows[DGS2.CurrentRow.Index].Cells["ID_tbl_Arz1"]
                                                                   .Value.ToString() + " and ID_tbl_Arz2=" +
                                                               DGS2.Rows[DGS2.CurrentRow.Index].Cells[
                                                                       "ID_tbl_Arz_Mabna"]
                                                                   .Value.ToString());
                                    // Example: first currency 3 and base 7 with a tbl_TArz row (3,
                                    // 7) whose Tmbg is 42.5 give a Tmbg cell of "42.5".
                                    if (dtSearch.Rows.Count > 0)
                                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Tmbg"].Value =
                                            dtSearch.Rows[0]["Tmbg"].ToString();
                                    else
                                    {
                                        // When no rate row exists and both currencies are the
                                        // same, the rate is 1. Otherwise it is 0. For example,
                                        // currency 5 against base 5 gives Tmbg "1".
                                        if (DGS2.Rows[DGS2.CurrentRow.Index].Cells["ID_tbl_Arz1"].Value.ToString() ==
                                            DGS2.Rows[DGS2.CurrentRow.Index].Cells["ID_tbl_Arz_Mabna"].Value
                                                .ToString()) DGS2.Rows[DGS2.CurrentRow.Index].Cells["Tmbg"].Value = "1";
                                        else DGS2.Rows[DGS2.CurrentRow.Index].Cells["Tmbg"].Value = "0";
                                    }

                                    // The rial rate comes from the base currency's row paired with
                                    // currency ID 1. It is "0" when that row is missing.
                                    dtSearch = s1_class.select(
                                        "select Tmbg from tbl_TArz where ID_tbl_Arz1=" +
                                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["ID_tbl_Arz_Mabna"].Value
                                            .ToString() + " and ID_tbl_Arz2=1");
                                    // Mbg_Arz_Riyal depends only on the base currency, so choosing
                                    // a different first currency writes back the same rial rate.
                                    if (dtSearch.Rows.Count > 0)
                                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Mbg_Arz_Riyal"].Value =
                                            dtSearch.Rows[0]["Tmbg"].ToString();
                                    else DGS2.Rows[DGS2.CurrentRow.Index].Cells["Mbg_Arz_Riyal"].Value = "0";
                                }
                                else
                                {
                                    // Without a base currency both rates become "0", while
                                    // Mbg_Arz1 and Mbg_Arz_Mabna keep their amounts.
                                    DGS2.Rows[DGS2.CurrentRow.Index].Cells["Tmbg"].Value = "0";
                                    DGS2.Rows[DGS2.CurrentRow.Index].Cells["Mbg_Arz_Riyal"].Value = "0";
                                }
                            }

                            // This block mirrors the currency block but sets the base currency.
                            // Here the rate is looked up only when a first currency is already
                            // set.
                            if (DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_Arz_Mabna"].IsSelected)
                            {
                                // Here too, a locked line or a failed Check_After_Load ends the
                                // handler without the refresh.
                                if (DGS2.Rows[DGS2.CurrentRow.Index].Cells["Create_By_Frm_P_s2"].Value.ToString() !=
                                    "فرم سند")
                                    return;

                                if (DGS2.Rows[DGS2.CurrentRow.Index].Cells["Created_By_Tb_N_S2"].Value.ToString() != "" &&
                                    (DGS2.Rows[DGS2.CurrentRow.Index].Cells["Created_By_Tb_N_S2"].Value.ToString() !=
                                     "tbl_S1" &&
                                     long.Parse(DGS2.Rows[DGS2.CurrentRow.Index].Cells["ID_tbl_S2"].Value.ToString()) >
                                     0 && DGS2.Rows[DGS2.CurrentRow.Index].Cells["Create_By_Frm_P_s2"].Value
                                         .ToString() != "فرم سند"))
                                {
                                    return;
                                }

                                if (!Check_After_Load()) return;

                                dtSearch = s1_class.select(
                                    "select chkArz from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" +
                                    DGS2.Rows[DGS2.CurrentRow.Index].Cells["Code_HsMt_S2"].Value.ToString()
                                        .Replace("'", "''") + "'");
                                // The base currency is allowed only under the same chkArz rule as
                                // the first currency. Failing it clears both currencies, not only
                                // the base.
                                if (DGS2.Rows[DGS2.CurrentRow.Index].Cells["Code_HsMt_S2"].Value.ToString().Trim() ==
                                    "" ||
                                    dtSearch.Rows.Count <= 0 || !Convert.ToBoolean(dtSearch.Rows[0]["chkArz"].ToString()))
                                {
                                    DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_Arz1"].Value = "";
                                    DGS2.Rows[DGS2.CurrentRow.Index].Cells["Mbg_Arz1"].Value = "0";
                                    DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_Arz_Mabna"].Value = "";
                                    DGS2.Rows[DGS2.CurrentRow.Index].Cells["Tmbg"].Value = "0";
                                    DGS2.Rows[DGS2.CurrentRow.Index].Cells["Mbg_Arz_Mabna"].Value = "0";
                                    DGS2.Rows[DGS2.CurrentRow.Index].Cells["Mbg_Arz_Riyal"].Value = "0";
                                    DGS2.Rows[DGS2.CurrentRow.Index].Cells["ID_tbl_Arz1"].Value = "0";
                                    DGS2.Rows[DGS2.CurrentRow.Index].Cells["ID_tbl_Arz_Mabna"].Value = "0";
                                    return;
                                }

                                LState.Text = "";

                                // The search string is cleared so that the picker starts without a
                                // filter text.
                                GlobalVars.Global_Search_Str = "";
                                // Seeds the picker with the current base currency ID. A result of
                                // 0 clears only the base currency fields.
                                GlobalVars.Global_ID_tbl_Kala =
                                    long.Parse(DGS2.Rows[DGS2.CurrentRow.Index].Cells["ID_tbl_Arz_Mabna"].Value
                                        .ToString());
                                var _Frm = new Search_Select.frmSearch_Select_Kala("tbl_Arz");
                                _Frm.StartPosition = FormStartPosition.CenterParent;
                                _Frm.ShowDialog();
                                // Unlike the first currency block, having no choice here clears
                                // Mbg_Arz_Mabna, and Mbg_Arz_Riyal keeps its old value.
                                if (GlobalVars.Global_ID_tbl_Kala == 0)
                                {
                                    DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_Arz_Mabna"].Value = "";
                                    DGS2.Rows[DGS2.CurrentRow.Index].Cells["Tmbg"].Value = "0";
                                    DGS2.Rows[DGS2.CurrentRow.Index].Cells["Mbg_Arz_Mabna"].Value = "0";
                                    DGS2.Rows[DGS2.CurrentRow.Index].Cells["ID_tbl_Arz_Mabna"].Value = "0";
                                    return;
                                }

                                // Only the name and ID columns are read, whereas the first
                                // currency block selects every column of tbl_Arz. Rows[0] again
                                // requires that the chosen ID exists.
                                dtSearch = s1_class.select("select Name_Arz,ID_tbl_Arz from tbl_Arz where ID_tbl_Arz=" +
                                                           GlobalVars.Global_ID_tbl_Kala.ToString());
                                DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_Arz_Mabna"].Value =
                                    dtSearch.Rows[0]["Name_Arz"].ToString();
                                DGS2.Rows[DGS2.CurrentRow.Index].Cells["ID_tbl_Arz_Mabna"].Value =
                                    dtSearch.Rows[0]["ID_tbl_Arz"].ToString();
                                // The rate is still looked up as first currency against base, the
                                // same direction as in the block above, so both blocks give the
                                // same Tmbg for the same pair.
                                if (DGS2.Rows[DGS2.CurrentRow.Index].Cells["ID_tbl_Arz1"].Value
                                        .ToString() != "0")
                                {
                                    dtSearch = s1_class.select("select Tmbg from tbl_TArz where ID_tbl_Arz1=" +
                                                               DGS2.Rows[DGS2.CurrentRow.Index].Cells["ID_tbl_Arz1"]
                                                                   .Value.ToString() + " and ID_tbl_Arz2=" +
                                                               DGS2.Rows[DGS2.CurrentRow.Index].Cells["ID_tbl_Arz_Mabna"]
                                                                   .Value.ToString());
                                    if (dtSearch.Rows.Count > 0)
                                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Tmbg"].Value =
                                            dtSearch.Rows[0]["Tmbg"].ToString();
                                    else
                                    {
                                        if (DGS2.Rows[DGS2.CurrentRow.Index].Cells["ID_tbl_Arz1"].Value.ToString() ==
                                            DGS2.Rows[DGS2.CurrentRow.Index].Cells["ID_tbl_Arz_Mabna"].Value
                                                .ToString()) DGS2.Rows[DGS2.CurrentRow.Index].Cells["Tmbg"].Value = "1";
                                        else DGS2.Rows[DGS2.CurrentRow.Index].Cells["Tmbg"].Value = "0";
                                    }

                                    // The rial rate is read for the newly chosen base currency
                                    // against currency ID 1.
                                    dtSearch = s1_class.select(
                                        "select Tmbg from tbl_TArz where ID_tbl_Arz1=" +
                                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["ID_tbl_Arz_Mabna"].Value
                                            .ToString() + " and ID_tbl_Arz2=1");
                                    if (dtSearch.Rows.Count > 0)
                                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Mbg_Arz_Riyal"].Value =
                                            dtSearch.Rows[0]["Tmbg"].ToString();
                                    else DGS2.Rows[DGS2.CurrentRow.Index].Cells["Mbg_Arz_Riyal"].Value = "0";
                                }
                                else
                                {
                                    // Clearing the rates here leaves the base currency just chosen
                                    // on the line.
                                    DGS2.Rows[DGS2.CurrentRow.Index].Cells["Tmbg"].Value = "0";
                                    DGS2.Rows[DGS2.CurrentRow.Index].Cells["Mbg_Arz_Riyal"].Value = "0";
                                }
                            }

                            // This is the account picker. It uses the same two lock checks as the
                            // currency blocks, in the other order, with the same effect.
                            if (DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_HsMt_S2"].IsSelected ||
                                DGS2.Rows[DGS2.CurrentRow.Index].Cells["Code_HsMt_S2"].IsSelected)
                            {
                                // A locked line makes Space on an account cell do nothing, and the
                                // totals are not refreshed.
                                if (DGS2.Rows[DGS2.CurrentRow.Index].Cells["Created_By_Tb_N_S2"].Value.ToString() !=
                                    "" &&
                                    (DGS2.Rows[DGS2.CurrentRow.Index].Cells["Created_By_Tb_N_S2"].Value.ToString() !=
                                     "tbl_S1" &&
                                     long.Parse(DGS2.Rows[DGS2.CurrentRow.Index].Cells["ID_tbl_S2"].Value.ToString()) >
                                     0 && DGS2.Rows[DGS2.CurrentRow.Index].Cells["Create_By_Frm_P_s2"].Value
                                         .ToString() != "فرم سند"))
                                {
                                    return;
                                }

                                if (DGS2.Rows[DGS2.CurrentRow.Index].Cells["Create_By_Frm_P_s2"].Value.ToString() !=
                                    "فرم سند")
                                    return;

                                // Check_After_Load is the last gate before the line's account is
                                // changed.
                                if (!Check_After_Load()) return;

                                // The current code and name are stored before the dialog opens so
                                // that the picker's result can be compared with them afterwards.
                                GlobalVars.Global_Code_Hesab_Sarfasl = DGS2.Rows[DGS2.CurrentRow.Index]
                                    .Cells["Code_HsMt_S2"].Value.ToString().Trim();
                                // The globals hold trimmed copies while the cell keeps its raw
                                // text, and the comparison after the dialog is made against that
                                // untrimmed cell.
                                GlobalVars.Global_Name_Hesab_Sarfasl = DGS2.Rows[DGS2.CurrentRow.Index]
                                    .Cells["Name_HsMt_S2"].Value.ToString().Trim();
                                // Only one dialog opens. When both cells are selected, the code
                                // cell wins.
                                if (DGS2.Rows[DGS2.CurrentRow.Index].Cells["Code_HsMt_S2"].IsSelected)
                                {
                                    GlobalVars.Global_Search_Str = "";
                                    // The picker receives "frmSanad", an empty second argument,
                                    // and "Focus_On_Code" here or "Focus_On_Name" in the name
                                    // branch.
                                    var _Frm = new Search_Select.frmSearch_Select_Moein("frmSanad", "", "Focus_On_Code");
                                    _Frm.StartPosition = FormStartPosition.CenterParent;
                                    _Frm.ShowDialog();
                                }
                                else if (DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_HsMt_S2"].IsSelected)
                                {
                                    GlobalVars.Global_Search_Str = "";
                                    var _Frm = new Search_Select.frmSearch_Select_Moein("frmSanad", "", "Focus_On_Name");
                                    _Frm.StartPosition = FormStartPosition.CenterParent;
                                    _Frm.ShowDialog();
                                }

                                // When the account code changes, the sub-account is cleared,
                                // because a sub-account belongs to the previous account.
                                if (DGS2.Rows[DGS2.CurrentRow.Index].Cells["Code_HsMt_S2"].Value.ToString() !=
                                    GlobalVars.Global_Code_Hesab_Sarfasl)
                                {
                                    // Example: a cell holding "1101 " with a trailing space and a
                                    // picker result of "1101" count as different, because only the
                                    // global was trimmed, so the sub-account is cleared.
                                    DGS2.Rows[DGS2.CurrentRow.Index].Cells["Code_Hst_S2"].Value = "";
                                    DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_Hst_S2"].Value = "";
                                }

                                // An empty result clears every account link on the line.
                                // Created_By_Tb_I_S2 still points at _ID_tbl_S1.
                                if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
                                {
                                    // Clearing sets Name_tbl_Self_Hesab_S2 to empty text, whereas
                                    // the sub-account paths reset it to "tbl_Sarfasl".
                                    DGS2.Rows[DGS2.CurrentRow.Index].Cells["Code_Hst_S2"].Value = "";
                                    DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_Hst_S2"].Value = "";
                                    DGS2.Rows[DGS2.CurrentRow.Index].Cells["Code_HsMt_S2"].Value = "";
                                    DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_HsMt_S2"].Value = "";
                                    DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_tbl_Self_Hesab_S2"].Value = "";
                                    DGS2.Rows[DGS2.CurrentRow.Index].Cells["ID_tbl_Self_Hesab_S2"].Value = "0";
                                    DGS2.Rows[DGS2.CurrentRow.Index].Cells["Created_By_Tb_N_S2"].Value = "";
                                    // Even a cleared line keeps this voucher's _ID_tbl_S1 in
                                    // Created_By_Tb_I_S2, while Created_By_Tb_N_S2 is emptied.
                                    DGS2.Rows[DGS2.CurrentRow.Index].Cells["Created_By_Tb_I_S2"].Value =
                                        _ID_tbl_S1;
                                    DGS2.Rows[DGS2.CurrentRow.Index].Cells["Mahiyat_Hesab_Sarfasl_S2"].Value = "";
                                }
                                else
                                {
                                    // The picker's trimmed code and name are written first, so
                                    // they stay on the line even when the lookup below finds
                                    // nothing.
                                    DGS2.Rows[DGS2.CurrentRow.Index].Cells["Code_HsMt_S2"].Value =
                                        GlobalVars.Global_Code_Hesab_Sarfasl;
                                    DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_HsMt_S2"].Value =
                                        GlobalVars.Global_Name_Hesab_Sarfasl;
                                    // The account is looked up again by its code. Setting
                                    // Created_By_Tb_N_S2 to "tbl_S1" marks the line as this
                                    // voucher's own, so the lock checks above let it be edited.
                                    dtSearch = s1_class.select(
                                        "select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" +
                                        (GlobalVars.Global_Code_Hesab_Sarfasl ?? "").Replace("'", "''") + "'");
                                    // If the chosen account no longer exists, its code and name
                                    // stay on the line and only a warning is shown.
                                    if (dtSearch.Rows.Count > 0)
                                    {
                                        // ID_tbl_Self_Hesab_S2 then holds the account's
                                        // tbl_Sarfasl ID, and Mahiyat_Hesab_Sarfasl_S2 copies that
                                        // row's Mahiyat_Hesab_Sarfasl value.
                                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_tbl_Self_Hesab_S2"].Value =
                                            "tbl_Sarfasl";
                                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["ID_tbl_Self_Hesab_S2"].Value =
                                            dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Created_By_Tb_N_S2"].Value =
                                            "tbl_S1";
                                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Created_By_Tb_I_S2"].Value =
                                            _ID_tbl_S1;
                                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Mahiyat_Hesab_Sarfasl_S2"].Value =
                                            dtSearch.Rows[0]["Mahiyat_Hesab_Sarfasl"].ToString();
                                    }
                                    else
                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین انتخاب شده از سیستم حذف شده است",
                                            "خطا", "تایید", "بله",
                                            "انصراف",
                                            MessageBoxButtons.OK, MessageBoxIcon.Warning,
                                            MessageBoxDefaultButton.Button1,
                                            MessageBoxOptions.RightAlign);
                                }

                                // LState is cleared whether or not the account was found.
                                LState.Text = "";
                            }

                            // This is the sub-account picker. It needs a valid account on the line
                            // that accepts sub-accounts.
                            if (DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_Hst_S2"].IsSelected ||
                                DGS2.Rows[DGS2.CurrentRow.Index].Cells["Code_Hst_S2"].IsSelected)
                            {
                                // The sub-account path checks the form marker first, then the
                                // table lock, then Check_After_Load. All three must pass before
                                // anything on the line changes.
                                if (DGS2.Rows[DGS2.CurrentRow.Index].Cells["Create_By_Frm_P_s2"].Value.ToString() !=
                                    "فرم سند")
                                    return;

                                if (DGS2.Rows[DGS2.CurrentRow.Index].Cells["Created_By_Tb_N_S2"].Value.ToString() != "" &&
                                    (DGS2.Rows[DGS2.CurrentRow.Index].Cells["Created_By_Tb_N_S2"].Value.ToString() !=
                                     "tbl_S1" &&
                                     long.Parse(DGS2.Rows[DGS2.CurrentRow.Index].Cells["ID_tbl_S2"].Value.ToString()) >
                                     0 && DGS2.Rows[DGS2.CurrentRow.Index].Cells["Create_By_Frm_P_s2"].Value
                                         .ToString() != "فرم سند"))
                                {
                                    return;
                                }

                                if (!Check_After_Load()) return;

                                // Without an account code, the sub-account is reset and its link
                                // falls back to the account table with ID 0.
                                if (DGS2.Rows[DGS2.CurrentRow.Index].Cells["Code_HsMt_S2"].Value.ToString().Trim() ==
                                    "")
                                {
                                    DGS2.Rows[DGS2.CurrentRow.Index].Cells["Code_Hst_S2"].Value = "";
                                    DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_Hst_S2"].Value = "";
                                    DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_tbl_Self_Hesab_S2"].Value =
                                        "tbl_Sarfasl";
                                    DGS2.Rows[DGS2.CurrentRow.Index].Cells["ID_tbl_Self_Hesab_S2"].Value = "0";
                                    // This return skips the refresh after the sub-account is
                                    // cleared.
                                    return;
                                }

                                dtSearch = s1_class.select(
                                    "select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" +
                                    DGS2.Rows[DGS2.CurrentRow.Index].Cells["Code_HsMt_S2"].Value.ToString()
                                        .Trim().Replace("'", "''") + "'");
                                // If the account code is no longer in tbl_Sarfasl, the whole
                                // account and sub-account part of the line is cleared and the user
                                // is warned.
                                if (dtSearch.Rows.Count <= 0)
                                {
                                    // The code is trimmed for this lookup, unlike the chkArz
                                    // lookup in the currency blocks, so "1101 " still finds
                                    // account 1101.
                                    DGS2.Rows[DGS2.CurrentRow.Index].Cells["Code_HsMt_S2"].Value = "";
                                    DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_HsMt_S2"].Value = "";
                                    DGS2.Rows[DGS2.CurrentRow.Index].Cells["Code_Hst_S2"].Value = "";
                                    DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_Hst_S2"].Value = "";
                                    DGS2.Rows[DGS2.CurrentRow.Index].Cells["Mahiyat_Hesab_Sarfasl_S2"].Value = "";
                                    DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_tbl_Self_Hesab_S2"].Value =
                                        "tbl_Sarfasl";
                                    DGS2.Rows[DGS2.CurrentRow.Index].Cells["ID_tbl_Self_Hesab_S2"].Value = "0";
                                    FarsiMessageBox.MsgBox.ShowMessage(0,
                                        ".حساب معین در ردیف جاری از سیستم حذف شده است", "خطا",
                                        "تایید", "بله", "انصراف",
                                        MessageBoxButtons.OK, MessageBoxIcon.Warning,
                                        MessageBoxDefaultButton.Button1,
                                        MessageBoxOptions.RightAlign);
                                    // The return after the warning skips the refresh, although the
                                    // account part of the line has already been cleared.
                                    return;
                                }

                                // When Tafsir_Pazir is false, the account takes no sub-account, so
                                // any existing one is removed.
                                if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                                {
                                    // Tafsir_Pazir goes through Convert.ToBoolean as text, so a
                                    // NULL value reads as empty text and throws, and the catch
                                    // reports it.
                                    DGS2.Rows[DGS2.CurrentRow.Index].Cells["Code_Hst_S2"].Value = "";
                                    DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_Hst_S2"].Value = "";
                                    DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_tbl_Self_Hesab_S2"].Value =
                                        "tbl_Sarfasl";
                                    DGS2.Rows[DGS2.CurrentRow.Index].Cells["ID_tbl_Self_Hesab_S2"].Value = "0";
                                    // This return also skips the refresh.
                                    return;
                                }

                                // The code cell is checked first, so it decides the focus argument
                                // when both cells are selected.
                                if (DGS2.Rows[DGS2.CurrentRow.Index].Cells["Code_Hst_S2"].IsSelected)
                                {
                                    GlobalVars.Global_Search_Str = "";
                                    // The current sub-account values are passed in through
                                    // GlobalVars. The picker's results are read back from the same
                                    // globals.
                                    GlobalVars.Global_Code_Hesab_Sarfasl =
                                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Code_Hst_S2"].Value.ToString()
                                            .Trim();
                                    GlobalVars.Global_Name_Hesab_Sarfasl =
                                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_Hst_S2"].Value.ToString()
                                            .Trim();
                                    GlobalVars.Global_Mahiyat_Hesab =
                                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Mahiyat_Hesab_Sarfasl_S2"]
                                            .Value.ToString().Trim();
                                    GlobalVars.Global_Type_Hesab = DGS2.Rows[DGS2.CurrentRow.Index]
                                        .Cells["Name_tbl_Self_Hesab_S2"].Value.ToString().Trim();
                                    // ID_tbl_Self_Hesab_S2 is passed as trimmed text, and
                                    // Global_Type_Hesab carries the table name, for example
                                    // "tbl_Sarfasl" when no sub-account is set yet.
                                    GlobalVars.Global_ID_tbl = DGS2.Rows[DGS2.CurrentRow.Index].Cells["ID_tbl_Self_Hesab_S2"]
                                        .Value.ToString().Trim();
                                    // The line's account code is passed untrimmed as the second
                                    // argument, next to "frmSanad" and the focus text.
                                    var _Frm = new Search_Select.frmSearch_Select_Tafsil2("frmSanad",
                                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Code_HsMt_S2"].Value.ToString(),
                                        "Focus_On_Code");
                                    _Frm.StartPosition = FormStartPosition.CenterParent;
                                    _Frm.ShowDialog();
                                }
                                else if (DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_Hst_S2"].IsSelected)
                                {
                                    GlobalVars.Global_Search_Str = "";
                                    GlobalVars.Global_Code_Hesab_Sarfasl =
                                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Code_Hst_S2"].Value.ToString()
                                            .Trim();
                                    GlobalVars.Global_Name_Hesab_Sarfasl =
                                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_Hst_S2"].Value.ToString()
                                            .Trim();
                                    GlobalVars.Global_Mahiyat_Hesab =
                                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Mahiyat_Hesab_Sarfasl_S2"]
                                            .Value.ToString().Trim();
                                    GlobalVars.Global_Type_Hesab = DGS2.Rows[DGS2.CurrentRow.Index]
                                        .Cells["Name_tbl_Self_Hesab_S2"].Value.ToString().Trim();
                                    GlobalVars.Global_ID_tbl = DGS2.Rows[DGS2.CurrentRow.Index].Cells["ID_tbl_Self_Hesab_S2"]
                                        .Value.ToString().Trim();

                                    var _Frm = new Search_Select.frmSearch_Select_Tafsil2("frmSanad",
                                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Code_HsMt_S2"].Value.ToString(),
                                        "Focus_On_Name");
                                    _Frm.StartPosition = FormStartPosition.CenterParent;
                                    _Frm.ShowDialog();
                                }

                                // The values are written back from the globals whether or not the
                                // picker changed them.
                                DGS2.Rows[DGS2.CurrentRow.Index].Cells["Code_Hst_S2"].Value =
                                    GlobalVars.Global_Code_Hesab_Sarfasl;
                                // Because the globals were seeded from this line, a picker that
                                // leaves them unchanged writes the same values back.
                                DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_Hst_S2"].Value =
                                    GlobalVars.Global_Name_Hesab_Sarfasl;
                                DGS2.Rows[DGS2.CurrentRow.Index].Cells["Mahiyat_Hesab_Sarfasl_S2"].Value =
                                    GlobalVars.Global_Mahiyat_Hesab;
                                DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_tbl_Self_Hesab_S2"].Value =
                                    GlobalVars.Global_Type_Hesab;
                                // ID_tbl_Self_Hesab_S2 receives the text in Global_ID_tbl, not a
                                // parsed number.
                                DGS2.Rows[DGS2.CurrentRow.Index].Cells["ID_tbl_Self_Hesab_S2"].Value =
                                    GlobalVars.Global_ID_tbl;

                                LState.Text = "";
                            }

                            // After any Space block that did not return, the refresh after the
                            // switch runs once.
                            break;

                        #endregion Space

                        // Delete removes the current line, except where the checks below block it.
                        case Keys.Delete:
                            // The outer count check already ensures rows exist, so this test
                            // always passes here.
                            if (DGS2.Rows.Count > 0)
                            {
                                // The current line's details are shown first, before the row is
                                // deleted.
                                Show_Detail_Datagrid_Row(DGS2.CurrentRow.Index);

                                // Deletion is blocked when a voucher of type "Ekhtetamye" exists
                                // for the current fiscal year.
                                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0,
                                    GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'" + "Ekhtetamye" + "')", "frmSanad");
                                // Call_Sanad_By_Type1 is called with ID 0 and a filter on
                                // Type_ES1. Any returned row ends the handler with no message and
                                // no refresh.
                                if (dtSearch.Rows.Count > 0)
                                    return;

                                // An "Eftetahye" voucher cannot lose lines in any fiscal year
                                // whose ID is greater than 1.
                                if (dtOld_S1.Rows.Count > 0)
                                    if (GlobalVars.Global_ID_tbl_SalMaly > 1 && dtOld_S1.Rows[0]["Type_ES1"].ToString() ==
                                        "Eftetahye")
                                        return;

                                // btnDel_Row_Click runs with null sender and arguments only after
                                // both checks pass.
                                btnDel_Row_Click(null, null);
                            }

                            break;

                        #region Default

                        // Any other key typed in an account or sub-account cell opens the same
                        // picker as Space, with the same lock checks.
                        default:
                            #region User_TafsilMoein

                            // The column name and the selection are both checked, so the picker
                            // opens only on the focused account cell.
                            if (DGS2.CurrentCell.ColumnInfo.Name == "Name_HsMt_S2" ||
                                DGS2.CurrentCell.ColumnInfo.Name == "Code_HsMt_S2")
                            {
                                // Default covers every other key, including Left, Right, Tab,
                                // letters and digits, so pressing any of them while an account
                                // cell is current opens the picker.
                                if (DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_HsMt_S2"].IsSelected ||
                                    DGS2.Rows[DGS2.CurrentRow.Index].Cells["Code_HsMt_S2"].IsSelected)
                                {
                                    if (DGS2.Rows[DGS2.CurrentRow.Index].Cells["Created_By_Tb_N_S2"].Value.ToString() !=
                                        "" &&
                                        (DGS2.Rows[DGS2.CurrentRow.Index].Cells["Created_By_Tb_N_S2"].Value.ToString() !=
                                         "tbl_S1" &&
                                         long.Parse(DGS2.Rows[DGS2.CurrentRow.Index].Cells["ID_tbl_S2"].Value.ToString()) >
                                         0 && DGS2.Rows[DGS2.CurrentRow.Index].Cells["Create_By_Frm_P_s2"].Value
                                             .ToString() != "فرم سند"))
                                    {
                                        // A locked line drops the typed key with no message and no
                                        // refresh.
                                        return;
                                    }

                                    if (DGS2.Rows[DGS2.CurrentRow.Index].Cells["Create_By_Frm_P_s2"].Value
                                            .ToString() != "فرم سند")
                                        return;

                                    // The Check_After_Load gate and the seeding below work as in
                                    // the Space account picker.
                                    if (!Check_After_Load()) return;

                                    GlobalVars.Global_Code_Hesab_Sarfasl = DGS2.Rows[DGS2.CurrentRow.Index]
                                        .Cells["Code_HsMt_S2"].Value.ToString().Trim();
                                    GlobalVars.Global_Name_Hesab_Sarfasl = DGS2.Rows[DGS2.CurrentRow.Index]
                                        .Cells["Name_HsMt_S2"].Value.ToString().Trim();
                                    if (DGS2.Rows[DGS2.CurrentRow.Index].Cells["Code_HsMt_S2"].IsSelected)
                                    {
                                        // The search string is cleared, so the typed key is not
                                        // handed to the picker through Global_Search_Str.
                                        GlobalVars.Global_Search_Str = "";
                                        var _Frm = new Search_Select.frmSearch_Select_Moein("frmSanad", "",
                                            "Focus_On_Code");
                                        _Frm.StartPosition = FormStartPosition.CenterParent;
                                        _Frm.ShowDialog();
                                    }
                                    else if (DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_HsMt_S2"].IsSelected)
                                    {
                                        GlobalVars.Global_Search_Str = "";
                                        var _Frm = new Search_Select.frmSearch_Select_Moein("frmSanad", "",
                                            "Focus_On_Name");
                                        _Frm.StartPosition = FormStartPosition.CenterParent;
                                        _Frm.ShowDialog();
                                    }

                                    // Same comparison of the untrimmed cell with the trimmed
                                    // global as on the Space path, with the same effect on the
                                    // sub-account.
                                    if (DGS2.Rows[DGS2.CurrentRow.Index].Cells["Code_HsMt_S2"].Value.ToString() !=
                                        GlobalVars.Global_Code_Hesab_Sarfasl)
                                    {
                                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Code_Hst_S2"].Value = "";
                                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_Hst_S2"].Value = "";
                                    }

                                    // An empty code from the picker clears the whole account link,
                                    // exactly as on the Space path.
                                    if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
                                    {
                                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Code_Hst_S2"].Value = "";
                                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_Hst_S2"].Value = "";
                                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Code_HsMt_S2"].Value = "";
                                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_HsMt_S2"].Value = "";
                                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_tbl_Self_Hesab_S2"].Value = "";
                                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["ID_tbl_Self_Hesab_S2"].Value = "0";
                                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Created_By_Tb_N_S2"].Value = "";
                                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Created_By_Tb_I_S2"].Value =
                                            _ID_tbl_S1;
                                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Mahiyat_Hesab_Sarfasl_S2"].Value = "";
                                    }
                                    else
                                    {
                                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Code_HsMt_S2"].Value =
                                            GlobalVars.Global_Code_Hesab_Sarfasl;
                                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_HsMt_S2"].Value =
                                            GlobalVars.Global_Name_Hesab_Sarfasl;
                                        // The lookup uses the trimmed code from the picker, with
                                        // apostrophes doubled.
                                        dtSearch = s1_class.select(
                                            "select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" +
                                            (GlobalVars.Global_Code_Hesab_Sarfasl ?? "").Replace("'", "''") + "'");
                                        // When the account is not found, the code and name written
                                        // above stay on the line without a table link, and only
                                        // the warning is shown.
                                        if (dtSearch.Rows.Count > 0)
                                        {
                                            DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_tbl_Self_Hesab_S2"].Value =
                                                "tbl_Sarfasl";
                                            DGS2.Rows[DGS2.CurrentRow.Index].Cells["ID_tbl_Self_Hesab_S2"].Value =
                                                dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                                            DGS2.Rows[DGS2.CurrentRow.Index].Cells["Created_By_Tb_N_S2"].Value =
                                                "tbl_S1";
                                            DGS2.Rows[DGS2.CurrentRow.Index].Cells["Created_By_Tb_I_S2"].Value =
                                                _ID_tbl_S1;
                                            DGS2.Rows[DGS2.CurrentRow.Index].Cells["Mahiyat_Hesab_Sarfasl_S2"].Value =
                                                dtSearch.Rows[0]["Mahiyat_Hesab_Sarfasl"].ToString();
                                        }
                                        else
                                            FarsiMessageBox.MsgBox.ShowMessage(0,
                                                ".حساب معین انتخاب شده از سیستم حذف شده است", "خطا",
                                                "تایید",
                                                "بله", "انصراف",
                                                MessageBoxButtons.OK, MessageBoxIcon.Warning,
                                                MessageBoxDefaultButton.Button1,
                                                MessageBoxOptions.RightAlign);
                                    }

                                    // LState is cleared whether or not the account was found.
                                    LState.Text = "";
                                }
                            }

                            #endregion User_TafsilMoein

                            #region User_TafsilMoein

                            // This is the same flow as the Space sub-account picker, started by
                            // typing in a sub-account cell.
                            if (DGS2.CurrentCell.ColumnInfo.Name == "Name_Hst_S2" ||
                                DGS2.CurrentCell.ColumnInfo.Name == "Code_Hst_S2")
                            {
                                // Typing in a sub-account cell follows the Space rules. When the
                                // line's account takes no sub-account, the line is cleared instead
                                // of the picker opening.
                                if (DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_Hst_S2"].IsSelected ||
                                    DGS2.Rows[DGS2.CurrentRow.Index].Cells["Code_Hst_S2"].IsSelected)
                                {
                                    if (DGS2.Rows[DGS2.CurrentRow.Index].Cells["Create_By_Frm_P_s2"].Value.ToString() !=
                                        "فرم سند")
                                        return;

                                    if (DGS2.Rows[DGS2.CurrentRow.Index].Cells["Created_By_Tb_N_S2"].Value.ToString() !=
                                        "" &&
                                        (DGS2.Rows[DGS2.CurrentRow.Index].Cells["Created_By_Tb_N_S2"].Value.ToString() !=
                                         "tbl_S1" &&
                                         long.Parse(DGS2.Rows[DGS2.CurrentRow.Index].Cells["ID_tbl_S2"].Value.ToString()) >
                                         0 && DGS2.Rows[DGS2.CurrentRow.Index].Cells["Create_By_Frm_P_s2"].Value
                                             .ToString() != "فرم سند"))
                                    {
                                        return;
                                    }

                                    // Check_After_Load runs after the marker and table lock
                                    // checks, before any cell changes.
                                    if (!Check_After_Load()) return;

                                    // An empty account code resets the sub-account and ends the
                                    // handler without the refresh.
                                    if (DGS2.Rows[DGS2.CurrentRow.Index].Cells["Code_HsMt_S2"].Value.ToString().Trim() ==
                                        "")
                                    {
                                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Code_Hst_S2"].Value = "";
                                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_Hst_S2"].Value = "";
                                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_tbl_Self_Hesab_S2"].Value =
                                            "tbl_Sarfasl";
                                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["ID_tbl_Self_Hesab_S2"].Value = "0";
                                        return;
                                    }

                                    dtSearch = s1_class.select(
                                        "select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" +
                                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Code_HsMt_S2"].Value.ToString()
                                            .Trim().Replace("'", "''") + "'");
                                    // A code that tbl_Sarfasl no longer holds clears the whole
                                    // account part and warns, as on the Space path.
                                    if (dtSearch.Rows.Count <= 0)
                                    {
                                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Code_HsMt_S2"].Value = "";
                                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_HsMt_S2"].Value = "";
                                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Code_Hst_S2"].Value = "";
                                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_Hst_S2"].Value = "";
                                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Mahiyat_Hesab_Sarfasl_S2"].Value =
                                            "";
                                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_tbl_Self_Hesab_S2"].Value =
                                            "tbl_Sarfasl";
                                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["ID_tbl_Self_Hesab_S2"].Value = "0";
                                        FarsiMessageBox.MsgBox.ShowMessage(0,
                                            ".حساب معین در ردیف جاری از سیستم حذف شده است", "خطا",
                                            "تایید", "بله", "انصراف",
                                            MessageBoxButtons.OK, MessageBoxIcon.Warning,
                                            MessageBoxDefaultButton.Button1,
                                            MessageBoxOptions.RightAlign);
                                        return;
                                    }

                                    // When Tafsir_Pazir is false, any existing sub-account is
                                    // removed and no picker opens.
                                    if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                                    {
                                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Code_Hst_S2"].Value = "";
                                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_Hst_S2"].Value = "";
                                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_tbl_Self_Hesab_S2"].Value =
                                            "tbl_Sarfasl";
                                        DGS2.Rows[DGS2.CurrentRow.Index].Cells["ID_tbl_Self_Hesab_S2"].Value = "0";
                                        return;
                                    }

                                    if (DGS2.Rows[DGS2.CurrentRow.Index].Cells["Code_Hst_S2"].IsSelected)
                                    {
                                        // The typed key is not passed on, because the search
                                        // string is cleared before the picker opens.
                                        GlobalVars.Global_Search_Str = "";
                                        GlobalVars.Global_Code_Hesab_Sarfasl =
                                            DGS2.Rows[DGS2.CurrentRow.Index].Cells["Code_Hst_S2"].Value.ToString()
                                                .Trim();
                                        GlobalVars.Global_Name_Hesab_Sarfasl =
                                            DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_Hst_S2"].Value.ToString()
                                                .Trim();
                                        GlobalVars.Global_Mahiyat_Hesab =
                                            DGS2.Rows[DGS2.CurrentRow.Index].Cells["Mahiyat_Hesab_Sarfasl_S2"]
                                                .Value.ToString().Trim();
                                        GlobalVars.Global_Type_Hesab = DGS2.Rows[DGS2.CurrentRow.Index]
                                            .Cells["Name_tbl_Self_Hesab_S2"].Value.ToString().Trim();
                                        GlobalVars.Global_ID_tbl = DGS2
                                            .Rows[DGS2.CurrentRow.Index].Cells["ID_tbl_Self_Hesab_S2"].Value.ToString()
                                            .Trim();
                                        var _Frm = new Search_Select.frmSearch_Select_Tafsil2("frmSanad",
                                            DGS2.Rows[DGS2.CurrentRow.Index].Cells["Code_HsMt_S2"].Value.ToString(),
                                            "Focus_On_Code");
                                        _Frm.StartPosition = FormStartPosition.CenterParent;
                                        _Frm.ShowDialog();
                                    }
                                    else if (DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_Hst_S2"].IsSelected)
                                    {
                                        GlobalVars.Global_Search_Str = "";
                                        GlobalVars.Global_Code_Hesab_Sarfasl =
                                            DGS2.Rows[DGS2.CurrentRow.Index].Cells["Code_Hst_S2"].Value.ToString()
                                                .Trim();
                                        GlobalVars.Global_Name_Hesab_Sarfasl =
                                            DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_Hst_S2"].Value.ToString()
                                                .Trim();
                                        GlobalVars.Global_Mahiyat_Hesab =
                                            DGS2.Rows[DGS2.CurrentRow.Index].Cells["Mahiyat_Hesab_Sarfasl_S2"]
                                                .Value.ToString().Trim();
                                        GlobalVars.Global_Type_Hesab = DGS2.Rows[DGS2.CurrentRow.Index]
                                            .Cells["Name_tbl_Self_Hesab_S2"].Value.ToString().Trim();
                                        GlobalVars.Global_ID_tbl = DGS2
                                            .Rows[DGS2.CurrentRow.Index].Cells["ID_tbl_Self_Hesab_S2"].Value.ToString()
                                            .Trim();

                                        var _Frm = new Search_Select.frmSearch_Select_Tafsil2("frmSanad",
                                            DGS2.Rows[DGS2.CurrentRow.Index].Cells["Code_HsMt_S2"].Value.ToString(),
                                            "Focus_On_Name");
                                        _Frm.StartPosition = FormStartPosition.CenterParent;
                                        _Frm.ShowDialog();
                                    }

                                    // The globals are written back whether or not the picker
                                    // changed them, so a picker that leaves them alone restores
                                    // the line's own values.
                                    DGS2.Rows[DGS2.CurrentRow.Index].Cells["Code_Hst_S2"].Value =
                                        GlobalVars.Global_Code_Hesab_Sarfasl;
                                    DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_Hst_S2"].Value =
                                        GlobalVars.Global_Name_Hesab_Sarfasl;
                                    DGS2.Rows[DGS2.CurrentRow.Index].Cells["Mahiyat_Hesab_Sarfasl_S2"].Value =
                                        GlobalVars.Global_Mahiyat_Hesab;
                                    DGS2.Rows[DGS2.CurrentRow.Index].Cells["Name_tbl_Self_Hesab_S2"].Value =
                                        GlobalVars.Global_Type_Hesab;
                                    DGS2.Rows[DGS2.CurrentRow.Index].Cells["ID_tbl_Self_Hesab_S2"].Value =
                                        GlobalVars.Global_ID_tbl;

                                    // LState is cleared once the sub-account values are written
                                    // back.
                                    LState.Text = "";
                                }
                            }

                            #endregion User_TafsilMoein

                            // When neither column name matched, nothing in default changes the
                            // line and only the refresh after the switch runs.
                            break;

                            #endregion Default
                    }

                    // Totals and state are refreshed after every handled key, except on the paths
                    // that return early.
                    DGS2_CellEndEdit(null, null);
                }
            }
            catch (Exception ex)
            {
                // Any exception, including parse errors from malformed cell values, is shown as a
                // warning and is not rethrown.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله",
                    "انصراف",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                    MessageBoxOptions.RightAlign);
            }
        }
    }
}
