/*
 * Handles the attendance sheet's buttons, grid and keys. Rows are added by btnAdd_Row_Click, get
 * their staff member through dg_CellDoubleClick, are filled by hand or by btnCopy_Click, and are
 * removed one at a time by btnDel_Row_Click or all together by btnDel_Click. Each database delete
 * goes through the shared DataAccessLayer.objTrans: any step that returns false throws, and the
 * catch rolls back and clears objTrans if it is still set. ID_tbl_Sabt_Karkard1 is above zero once
 * the sheet is stored, and is_Save_Final turns false after grid edits here. The closing handler
 * reads both to decide whether to ask before leaving.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ClassLayer;
using DataLayer;
using DevComponents.DotNetBar.Controls;

namespace EvlaLix.Hogog
{
    /// <summary>
    /// Button, grid and key handlers of the attendance sheet that its designer part hooks up.
    /// </summary>
    public partial class frmSabt_Karkard : Form
    {
        /// <summary>
        /// Adds an empty staff row: day columns start at "0", hour columns (masked) at "000:00",
        /// ids at "0"; the staff member is chosen by double-clicking its code or name cell.
        /// </summary>
        private void btnAdd_Row_Click(object sender, EventArgs e)
        {
            try
            {
                // Rows.Add returns the new row's index, and every cell below is addressed by it.
                int N = dg.Rows.Add();
                foreach (DataGridViewColumn c in dg.Columns)
                {
                    // These four text columns start empty. The ID columns fall through to "0", and
                    // that value matters: ID_tbl_Aglm_Sabt_Karkard = 0 marks the line as not
                    // stored, and ID_tbl_TarafHesab = "0" stops dg_KeyDown from adding another row
                    // until a staff member is picked.
                    if (c.Name == clmRadif.Name || c.Name == Code_TarafHesab.Name || c.Name == Name_TarafHesab.Name || c.Name == "Nam_VSzman")
                        dg[c.Index, N].Value = "";
                    else if (c is DataGridViewMaskedTextBoxAdvColumn)
                        dg[c.Index, N].Value = "000:00";
                    else
                        dg[c.Index, N].Value = "0";
                }
                // The cursor goes to the code cell, where a double-click opens the staff picker.
                dg.CurrentCell = dg[Code_TarafHesab.Name, N];
                // The sheet is now unsaved, so frmSabt_Karkard_FormClosing will ask before
                // closing.
                is_Save_Final = false;
            }
            catch (Exception ex)
            {
                // Any exception here, such as a column name missing from dg, is only reported; the
                // grid keeps whatever was written before the failure.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Removes the current row; a stored line (ID_tbl_Aglm_Sabt_Karkard above zero) is deleted
        /// with its leave and shift rows at once.
        /// </summary>
        private void btnDel_Row_Click(object sender, EventArgs e)
        {
            try
            {
                // Without a current row there is nothing to remove.
                if (!(dg.Rows.Count > 0) || dg.CurrentRow == null) return;
                DialogResult r = FarsiMessageBox.MsgBox.ShowMessage(0, "ردیف مورد نظر حذف می شود آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                // Only a DialogResult.No answer goes on to delete; any other result leaves the row
                // untouched.
                if (r != DialogResult.No) return;
                // long.Parse throws on a null or non-numeric cell, which sends control to the
                // catch. A row made by btnAdd_Row_Click holds "0" here.
                long ID_Aglm = long.Parse(dg["ID_tbl_Aglm_Sabt_Karkard", dg.CurrentRow.Index].Value.ToString());
                // Only a stored line touches the database. A new line (ID 0) skips straight to the
                // grid removal below.
                if (ID_Aglm > 0)
                {
                    // The payroll check uses this row's staff ID, so a computed month blocks
                    // deletion for this person only. When it fails, the message has already been
                    // shown, and the plain return shows nothing more.
                    if (!Check_No_Mohasebe(dg["ID_tbl_TarafHesab", dg.CurrentRow.Index].Value.ToString())) return;
                    Morakhasi_Sabt_Karkard._ID_tbl_Aglm_Sabt_Karkard = ID_Aglm;
                    // Each step must return true. A false result throws before Commit, so the
                    // catch rolls back objTrans instead of committing a partial delete.
                    if (!Morakhasi_Sabt_Karkard.Delete_BY_ID_tbl_Aglm_Sabt_Karkard_Taransaction()) throw new Exception();
                    NobatKar_Sabt_Karkard_Class._ID_tbl_Aglm_Sabt_Karkard = ID_Aglm;
                    if (!NobatKar_Sabt_Karkard_Class.Delete_BY_ID_tbl_Aglm_Sabt_Karkard_Taransaction()) throw new Exception();
                    aglam_Sabt_Karkard_Class._ID_tbl_Aglm_Sabt_Karkard = ID_Aglm;
                    if (!aglam_Sabt_Karkard_Class.Delete_Taransaction()) throw new Exception();
                    // The delete is committed right away, independent of the sheet's save button.
                    // Nulling objTrans tells the catch block that no rollback is due.
                    DataAccessLayer.objTrans.Commit();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;
                }
                // The grid row is removed only after the database steps succeed; on failure the
                // row stays visible.
                dg.Rows.RemoveAt(dg.CurrentRow.Index);
                // A sheet that is not stored is already treated as unsaved by the closing check,
                // so the flag only needs clearing for a stored one.
                if (ID_tbl_Sabt_Karkard1 > 0) is_Save_Final = false;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                if (DataAccessLayer.objTrans != null)
                {
                    DataAccessLayer.objTrans.Rollback();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;
                }
            }
        }

        /// <summary>
        /// False (after a message) when the payroll of the sheet's month is already computed for
        /// the staff member (or for anyone, when ID_tbl_TarafHesab is empty).
        /// </summary>
        private bool Check_No_Mohasebe(string ID_tbl_TarafHesab)
        {
            // The parameters are cleared first because S1_Class.cmd is shared with other queries,
            // such as the one in dg_CellDoubleClick.
            S1_Class.cmd.Parameters.Clear();
            S1_Class.cmd.Parameters.AddWithValue("@Mh", Current_Index_Mah);
            S1_Class.cmd.Parameters.AddWithValue("@ID_tbl_SalMaly", GlobalVars.Global_ID_tbl_SalMaly);
            // An empty ID maps to 0, which makes the where clause match any staff member. For
            // example, "" checks the whole month, while "15" checks only staff 15. A non-numeric
            // string throws FormatException to the caller's catch.
            S1_Class.cmd.Parameters.AddWithValue("@ID_tbl_TarafHesab", ID_tbl_TarafHesab == "" ? 0 : long.Parse(ID_tbl_TarafHesab));
            dtSearch1 = S1_Class.select(@"select top(1) N_Moh from tbl_Moh_Hog
                                        inner join tbl_Aglm_Moh_Hog on tbl_Moh_Hog.ID_tbl_Moh_Hog=tbl_Aglm_Moh_Hog.ID_tbl_Moh_Hog
                                        where Mh=@Mh and tbl_Moh_Hog.ID_tbl_SalMaly=@ID_tbl_SalMaly and (@ID_tbl_TarafHesab=0 or ID_tbl_TarafHesab=@ID_tbl_TarafHesab)");
            // No computed payroll for the month means deletion may go ahead.
            if (dtSearch1.Rows.Count <= 0) return true;
            // The message names the first payroll number found and the month text. It is built in
            // the shared Error field.
            Error = " محاسبه حقوق به شماره " + dtSearch1.Rows[0]["N_Moh"].ToString() + " برای ماه " + Current_Text_Mah + " انجام شده است " + Environment.NewLine;
            Error = Error + ".امکان حذف کارکرد وجود ندارد";
            FarsiMessageBox.MsgBox.ShowMessage(0, Error, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            return false;
        }

        /// <summary>
        /// Deletes the whole sheet (its leave, shift and staff rows, then the header) unless it was
        /// changed elsewhere since it was loaded or the month's payroll is already computed.
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            try
            {
                // Only a stored sheet (ID above zero) can be deleted.
                if (!(ID_tbl_Sabt_Karkard1 > 0)) return;
                if (!Sabt_Karkard_Class.Chek_AllReady_Updated(dt_Old_Update, ID_tbl_Sabt_Karkard1)) return;
                // The empty ID checks the month's payroll for every staff member, since the whole
                // sheet goes.
                if (!Check_No_Mohasebe("")) return;
                DialogResult r = FarsiMessageBox.MsgBox.ShowMessage(0, "کارکرد مورد نظر حذف می شود آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                // As with row deletion, only DialogResult.No proceeds.
                if (r != DialogResult.No) return;

                // Each table is deleted by sheet ID, in this order, ending with the header row. A
                // false result at any step throws, and the catch rolls back objTrans.
                Morakhasi_Sabt_Karkard._ID_tbl_Sabt_Karkard = ID_tbl_Sabt_Karkard1;
                if (!Morakhasi_Sabt_Karkard.Delete_BY_ID_tbl_Sabt_Karkard_Taransaction()) throw new Exception();
                NobatKar_Sabt_Karkard_Class._ID_tbl_Sabt_Karkard = ID_tbl_Sabt_Karkard1;
                if (!NobatKar_Sabt_Karkard_Class.Delete_BY_ID_tbl_Sabt_Karkard_Taransaction()) throw new Exception();
                aglam_Sabt_Karkard_Class._ID_tbl_Sabt_Karkard = ID_tbl_Sabt_Karkard1;
                if (!aglam_Sabt_Karkard_Class.Delete_BY_ID_tbl_Sabt_Karkard_Taransaction()) throw new Exception();
                Sabt_Karkard_Class._ID_tbl_Sabt_Karkard = ID_tbl_Sabt_Karkard1;
                if (!Sabt_Karkard_Class.Delete_Taransaction()) throw new Exception();

                // The log row is written before Commit, inside the same try, so a failed log
                // insert also rolls back the deletes.
                log_class._Log_Description = "حذف کارکرد پرسنل به شماره " + txtN_Sabt_Karkard.Text + " ماه " + Current_Text_Mah;
                log_class._Form_Name = "فرم ثبت کارکرد پرسنل";
                if (!log_class.insert1()) throw new Exception();

                DataAccessLayer.objTrans.Commit();
                DataAccessLayer.objTrans.Dispose();
                DataAccessLayer.objTrans = null;

                // After the commit the form returns to a new-sheet state. The ID is reset to 0,
                // the grid is emptied, the tools are re-enabled and is_Save_Final is set so
                // closing does not prompt.
                ID_tbl_Sabt_Karkard1 = 0;
                dg.DataSource = null;
                dg.Rows.Clear();
                create_Number_Mohasebe();
                Change_Enable_Tools(true);
                dg.ReadOnly = false;
                btnDel.Enabled = false;
                is_Save_Final = true;
                FarsiMessageBox.MsgBox.ShowMessage(0, ".کارکرد پرسنل با موفقیت حذف گردید", "حذف کارکرد", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                if (DataAccessLayer.objTrans != null)
                {
                    DataAccessLayer.objTrans.Rollback();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;
                }
            }
        }

        /// <summary>
        /// Copies the attendance of the sheet numbered in txtN_Sabt_Karkard1 (this fiscal year) onto
        /// the grid rows of the same staff members; leave and shift columns are left as they are.
        /// </summary>
        private void btnCopy_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing happens without a source number or without grid rows to fill.
                if (txtN_Sabt_Karkard1.Text.Trim() == "" || !(dg.Rows.Count > 0)) return;
                // int.Parse throws on non-digit text, which shows the error in the catch. Because
                // the value is parsed, only a number is appended to the filter text below.
                int N_Copy = int.Parse(txtN_Sabt_Karkard1.Text.Trim());
                DataTable dtCopy = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Sabt_Karkard", "Load", 0, GlobalVars.Global_ID_tbl_SalMaly, "and  tbl_Sabt_Karkard.N_Sabt_Karkard=" + N_Copy.ToString(), "frmSabt_Karkard");
                if (dtCopy.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".کارکردی با این شماره وجود ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                // Day columns are copied as they are. Hour columns are stored as two source
                // fields, c and c + "1", joined with a colon. For example, Karkard_Sat = 8 and
                // Karkard_Sat1 = 30 give "8:30".
                string[] Day_Columns = { "Karkard_Roz", "Karkard", "Karkard_K_Rz", "Karkard_Roz_Bim", "Mamor_Roz", "Morkhs_Roz", "M_R_S", "M_R_S1", "Zkh_Morkhs", "Ghibt_Roz", "Bimary_Roz", "Baz_Kh_Morkhs_Roz" };
                string[] Hour_Columns = { "Karkard_Sat", "EzefKar_Sat_Sat", "EzefKar_Tatil_Sat", "Kar_Tatil_Sat", "Ezef_Tld_Sat", "Mamor_Sat", "Morkhs_Sat", "Takhir_Sat", "Kasr_Kar_Sat", "Kasr_Kar_Sat_Bedon_Tamas", "Sat_Baz_Kh_Morkhs" };
                // The loop uses the form's field i as its counter, so it overwrites any value i
                // held before.
                for (i = 0; i < dg.Rows.Count; i++)
                {
                    // Rows are matched by staff ID, and only the first match is used. A grid row
                    // with no staff picked yet (ID "0") normally finds nothing and is skipped.
                    DataRow[] Source = dtCopy.Select("ID_tbl_TarafHesab=" + long.Parse(dg["ID_tbl_TarafHesab", i].Value.ToString()));
                    if (Source.Length == 0) continue;
                    foreach (string c in Day_Columns)
                        dg[c, i].Value = Source[0][c].ToString();
                    foreach (string c in Hour_Columns)
                        dg[c, i].Value = Source[0][c].ToString() + ":" + Source[0][c + "1"].ToString();
                }
                // Copied values count as an unsaved edit.
                is_Save_Final = false;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnExport_Excel_Click(object sender, EventArgs e)
        {
            // Exports the grid as it is on screen, with the month in the title.
            AmaliyatKala_Anbar.Export_Excel_Grid.Export(this, dg, "کارکرد پرسنل ماه " + Current_Text_Mah, "Sabt_Karkard");
        }

        private void btnPrint_List_Click(object sender, EventArgs e)
        {
            try
            {
                // Only a stored sheet is printed. The report is built from a fresh load by the
                // sheet's ID, not from the grid, so unsaved edits do not show.
                if (!(ID_tbl_Sabt_Karkard1 > 0)) return;
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Sabt_Karkard", "Load", 0, GlobalVars.Global_ID_tbl_SalMaly, "and  tbl_Sabt_Karkard.ID_tbl_Sabt_Karkard=" + ID_tbl_Sabt_Karkard1.ToString(), "frmSabt_Karkard");
                // The report window is opened modally, and only when the load returned rows.
                if (dtSearch.Rows.Count > 0)
                    new Reports.frmReport_Factor(dtSearch, "چاپ کارکرد پرسنل", "", "", "tbl_Sabt_Karkard").ShowDialog();
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Each hover handler shows the button's label in toolTip1. The Ctrl shortcuts named there
        /// are handled in frmSabt_Karkard_KeyDown.
        /// </summary>
        private void btnAdd_Row_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("اضافه کردن ردیف", btnAdd_Row);
        }

        private void btnDel_Row_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("حذف ردیف", btnDel_Row);
        }

        private void btnDel_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("حذف کارکرد Ctrl+D", btnDel);
        }

        private void btnSave_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("ذخیره کارکرد Ctrl+S", btnSave);
        }

        private void btnExport_Excel_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("خروجی اکسل کارکرد پرسنل Ctrl+E", btnExport_Excel);
        }

        private void btnPrint_List_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("چاپ کارکرد پرسنل Ctrl+P", btnPrint_List);
        }

        /// <summary>
        /// Double-clicking the code or name of a row not yet stored picks its staff member.
        /// </summary>
        private void dg_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header clicks (row -1) and a read-only grid are ignored.
                if (e.RowIndex < 0 || dg.ReadOnly) return;
                if (e.ColumnIndex != Code_TarafHesab.Index && e.ColumnIndex != Name_TarafHesab.Index) return;
                // A stored line keeps its staff member; only new lines (ID 0) can be reassigned.
                if (long.Parse(dg["ID_tbl_Aglm_Sabt_Karkard", e.RowIndex].Value.ToString()) > 0) return;
                GlobalVars.Global_Search_Str = "";
                // The row's current staff ID is handed to the search dialog through Global_ID_tbl.
                // The same global is read back after the dialog closes.
                GlobalVars.Global_ID_tbl = dg["ID_tbl_TarafHesab", e.RowIndex].Value.ToString().Trim();
                Search_Select.frmSearch_Select_Tafsil1 frm = new Search_Select.frmSearch_Select_Tafsil1(this.Name, "tbl_TarafHesab(Karmand)", "", "Focus_On_Name");
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog();
                // "0" or an empty string after the dialog means nothing was picked, so the row
                // stays as it was.
                if (GlobalVars.Global_ID_tbl == "0" || GlobalVars.Global_ID_tbl == "") return;
                // The staff IDs of the other rows are compared as strings to stop one person being
                // listed twice.
                for (int r = 0; r < dg.Rows.Count; r++)
                {
                    if (r != e.RowIndex && dg["ID_tbl_TarafHesab", r].Value.ToString() == GlobalVars.Global_ID_tbl)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".این پرسنل در لیست وجود دارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                }
                // The shared command's parameters are cleared before the code and name lookup.
                S1_Class.cmd.Parameters.Clear();
                S1_Class.cmd.Parameters.AddWithValue("@ID_tbl_TarafHesab", long.Parse(GlobalVars.Global_ID_tbl));
                dtSearch = S1_Class.select("select Code_TarafHesab,Name_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=@ID_tbl_TarafHesab");
                // An ID with no matching row leaves the grid unchanged.
                if (dtSearch.Rows.Count <= 0) return;
                dg["Code_TarafHesab", e.RowIndex].Value = dtSearch.Rows[0]["Code_TarafHesab"].ToString();
                dg["Name_TarafHesab", e.RowIndex].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                // The ID is written last, after the code and name have been found.
                dg["ID_tbl_TarafHesab", e.RowIndex].Value = GlobalVars.Global_ID_tbl;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void dg_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Column 0 shows the 1-based row number.
            if (e.RowIndex >= 0 && e.ColumnIndex == 0)
                e.Value = e.RowIndex + 1;
        }

        private void dg_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e) { }

        /// <summary>
        /// Enter moves to the next visible cell of the row; Down on the last row adds a row.
        /// </summary>
        private void dg_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (!(dg.Rows.Count > 0) || dg.CurrentCell == null) return;
                // Pressing Down on the last row adds a row only while adding is allowed and the
                // grid is editable.
                if (e.KeyData == Keys.Down && dg.CurrentCell.RowIndex == dg.Rows.Count - 1 && btnAdd_Row.Enabled && !dg.ReadOnly)
                {
                    // A last row with no staff picked (ID "0") blocks the new row, so empty rows
                    // cannot pile up.
                    if (dg["ID_tbl_TarafHesab", dg.CurrentCell.RowIndex].Value.ToString().Trim() == "0") return;
                    btnAdd_Row_Click(null, null);
                }
                else if (e.KeyData == Keys.Return)
                {
                    // Handled = true suppresses the grid's own Enter behaviour of moving down, so
                    // the code below decides the next cell.
                    e.Handled = true;
                    int icl = dg.CurrentCell.ColumnIndex;
                    int irw = dg.CurrentCell.RowIndex;
                    // Moves to the next visible column to the right. If there is none, it moves to
                    // column 1 of the next row; on the last row the cursor stays put.
                    for (int c = icl + 1; c < dg.Columns.Count; c++)
                    {
                        if (dg.Columns[c].Visible)
                        {
                            dg.CurrentCell = dg[c, irw];
                            return;
                        }
                    }
                    if (irw + 1 < dg.Rows.Count)
                        dg.CurrentCell = dg[1, irw + 1];
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void frmSabt_Karkard_KeyDown(object sender, KeyEventArgs e)
        {
            // Shortcuts act only while the matching button is enabled.
            if (ModifierKeys == Keys.Control && e.KeyCode == Keys.S && btnSave.Enabled)
                btnSave_Click(null, null);
            if (ModifierKeys == Keys.Control && e.KeyCode == Keys.D && btnDel.Enabled)
                btnDel_Click(null, null);
            if (ModifierKeys == Keys.Control && e.KeyCode == Keys.E && btnExport_Excel.Enabled)
                btnExport_Excel_Click(null, null);
            if (ModifierKeys == Keys.Control && e.KeyCode == Keys.P && btnPrint_List.Enabled)
                btnPrint_List_Click(null, null);
            // Escape goes through Close, so the unsaved-sheet prompt in FormClosing still applies.
            if (e.KeyCode == Keys.Escape)
                Close();
        }

        /// <summary>
        /// A sheet with rows that is not saved asks before closing; every answer but Cancel keeps
        /// it open, as on the other payroll screens.
        /// </summary>
        private void frmSabt_Karkard_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The prompt appears only when the grid has rows and the sheet is either not stored or
            // not saved. For example, a stored sheet with is_Save_Final true closes without
            // asking.
            if (dg.Rows.Count > 0 && (!(ID_tbl_Sabt_Karkard1 > 0) || !is_Save_Final))
            {
                // Button3 is the default button, so pressing Enter picks the third button.
                DialogResult r = FarsiMessageBox.MsgBox.ShowMessage(0, "برای خروج از صفحه مطمئن هستید؟", "پرســـش؟", "انصراف", "خیر", "بله", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3, MessageBoxOptions.RightAlign);
                if (r == DialogResult.Yes || r == DialogResult.No)
                    e.Cancel = true;
            }
        }
    }
}
