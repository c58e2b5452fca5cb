/*
 * Runs the account tab of the bank, branch and account form. Typing in the search box builds a
 * joined query of accounts with their bank, branch, account type and user, and binds the result to
 * DGHesab. After binding, the print, export and turnover buttons are switched on or off by row
 * count and then by the user's permissions. The grid's formatting handler numbers the rows and
 * adds thousands separators to amounts. Enter moves focus field by field through the entry
 * controls, a form-level key handler maps Ctrl shortcuts to the selected tab's buttons, and
 * closing the form disposes the shared DataTables.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using DorlaRex;
using ClassLayer.Amaliyat_Paye;
using FarsiMessageBox;
using ClassLayer;
using EvlaLix.Reports;

namespace EvlaLix.Etelaate_Paye
{
    public partial class frmBank_Shobe_Hesab : Form
    {
        /// <summary>
        /// Fires for every cell being painted. It writes the 1-based row number into column 0 and
        /// formats the amount columns. For example, row index 4 shows 5, and a stored 1234567.8
        /// displays as 1,234,568.
        /// </summary>
        private void DGHesab_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // This writes the grid's own data on each formatting pass, so column 0 always shows
            // the current display order after sorting or filtering.
            DGHesab.Rows[e.RowIndex].Cells[0].Value = (e.RowIndex + 1);

            if (e.ColumnIndex == DGHesab["Aval_Mnd", e.RowIndex].ColumnIndex
                || e.ColumnIndex == DGHesab["J_D_To_Hesab", e.RowIndex].ColumnIndex
                || e.ColumnIndex == DGHesab["J_P_Frm_Hesab", e.RowIndex].ColumnIndex)
            {
                // Null or empty cells are left as they are. Other values go through double.Parse,
                // which throws if the cell text is not numeric.
                if (e.Value != null && e.Value.ToString() != string.Empty)
                    e.Value = double.Parse(e.Value.ToString()).ToString("#,##0");
            }
            else if (e.ColumnIndex == DGHesab["Mnd", e.RowIndex].ColumnIndex)
            {
                // The Mnd column gets the same grouping format as the other three amount columns.
                if (e.Value != null && e.Value.ToString() != string.Empty)
                    e.Value = double.Parse(e.Value.ToString()).ToString("#,##0");
            }
        }
       
        private void btnExport_Excel_Hesab_MouseHover(object sender, EventArgs e)
        {
            // The tooltip text names Ctrl+E, which the form-level key handler maps to export while
            // the account tab is selected.
            toolTip1.Show("خروجی اکسل لیست حساب ها Ctrl+E", btnExport_Excel_Hesab);
        }      
        private void btnPrint_List_Hesab_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("چاپ لیست حساب ها Ctrl+P", btnPrint_List_Hesab);
        }
        private void btnGardesh_Hesab_Hesab_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("گردش حساب", btnGardesh_Hesab_Hesab);
        }
        //============== Tab Hesab ============
        private void TSearch_Hesab_TextChanged(object sender, EventArgs e)
        {
            // Reruns the full query on every keystroke, so the grid always shows the result for
            // the box's current text.
            try
            {
                 // The query has no WHERE clause. Any filter appended below starts with AND, so it
                 // extends the ON condition of the final inner join with tbl_Users. Rows that fail
                 // the filter therefore drop out of the result.
                 string sqlSearch = @"select tbl_Hesab.*,tbl_Bank.*,tbl_Users.Username,
                                    tbl_BanchBank.ID_tbl_BanchBank,tbl_BanchBank.Name_BanchBank,
                                    tbl_TypeHesab.*
                                    from tbl_Hesab
                                    INNER JOIN tbl_Bank ON
                                    tbl_Hesab.ID_tbl_Bank=tbl_Bank.ID_tbl_Bank
                                    INNER JOIN tbl_BanchBank ON
                                    tbl_Hesab.ID_tbl_BanchBank=tbl_BanchBank.ID_tbl_BanchBank
                                    INNER JOIN tbl_TypeHesab ON
                                    tbl_Hesab.ID_tbl_TypeHesab=tbl_TypeHesab.ID_tbl_TypeHesab
                                    inner join tbl_Users on
                                    tbl_Hesab.ID_tbl_Users=tbl_Users.ID_tbl_Users";
                // With an empty or blank box, no filter is added and every joined account row is
                // listed.
                if (TSearch_Hesab.Text.Trim() != "")
                {
                    // Single quotes are doubled so the text stays inside the N'...' literal, for
                    // example ab'c becomes ab''c. The N prefix keeps Persian text as Unicode.
                    string searchText = TSearch_Hesab.Text.Trim().Replace("'", "''");
                    // The combo box index picks the column to match with a contains-style LIKE.
                    // Index 0 searches bank name, 1 branch, 2 account type, 3 account number, 4
                    // holder name and 5 the heading and detail code. Any other index adds no
                    // filter.
                    if (cmbType_Search_Hesab.SelectedIndex == 0)//بانک
                    {
                        sqlSearch += " AND tbl_Bank.Name_Bank LIKE N'%" + searchText + "%'";
                    }
                    else if (cmbType_Search_Hesab.SelectedIndex == 1)//نام شعبه
                    {
                        sqlSearch += " AND tbl_BanchBank.Name_BanchBank LIKE N'%" + searchText + "%'";
                    }
                    else if (cmbType_Search_Hesab.SelectedIndex == 2)//نام نوع حساب
                    {
                        sqlSearch += " AND tbl_TypeHesab.TypeHesab LIKE N'%" + searchText + "%'";
                    }
                    else if (cmbType_Search_Hesab.SelectedIndex == 3)//شماره حساب
                    {
                        sqlSearch += " AND tbl_Hesab.Number_Hesab LIKE N'%" + searchText + "%'";
                    }
                    else if (cmbType_Search_Hesab.SelectedIndex == 4)//نام صاحب حساب
                    {
                        sqlSearch += " AND tbl_Hesab.NameSaheb_Hesab LIKE N'%" + searchText + "%'";
                    }
                    else if (cmbType_Search_Hesab.SelectedIndex == 5)//کد حساب سرفصل تفصیل و حساب
                    {
                        sqlSearch += " AND tbl_Hesab.Code_Hesab_Sarfasl_Tafsil_Hesab LIKE N'%" + searchText + "%'";
                    }
                }
                // dtHesab is shared with the print handler, which reports whatever this search
                // last loaded.
                dtHesab = hesab_class.select(sqlSearch);
                DGHesab.DataSource = dtHesab;

                // The buttons are first enabled or disabled by whether any rows came back. The
                // permission checks below run afterwards, so a missing permission overrides this.
                if (dtHesab.Rows.Count > 0)
                {
                    btnPrint_List_Hesab.Enabled = true;
                    btnGardesh_Hesab_Hesab.Enabled = true;
                    btnExport_Excel_Hesab.Enabled = true;
                }
                else
                {
                    btnPrint_List_Hesab.Enabled = false;
                    btnGardesh_Hesab_Hesab.Enabled = false;
                    btnExport_Excel_Hesab.Enabled = false;
                }

                //این قسمت برای امنیت کاربران
                //سطح دسترسی کاربر به فرم ویرایش
                DataRow drPermission = GlobalVars.userr_class.GetUserPermission("itmHesab_Save_Edit");
                // A null permission row means the user lacks that right. Save is only ever
                // disabled here, never re-enabled.
                if (drPermission == null)
                    btnSave_Hesab.Enabled = false;
                //سطح دسترسی کاربر به فرم چاپ
                drPermission = GlobalVars.userr_class.GetUserPermission("itmHesab_Print");
                if (drPermission == null)
                {
                    btnExport_Excel_Hesab.Enabled = false;
                    btnPrint_List_Hesab.Enabled = false;
                }
                //سطح دسترسی کاربر به فرم گردش
                drPermission = GlobalVars.userr_class.GetUserPermission("itmGardesh");
                if (drPermission == null)
                    btnGardesh_Hesab_Hesab.Enabled = false;
            }
            catch (Exception ex)
            {
                // Any failure during the query or binding is shown to the user in a right-aligned
                // message box instead of propagating.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        private void btnPrint_List_Hesab_Click(object sender, EventArgs e)
        {
            // Hands the currently loaded dtHesab to the report form, so the printout matches the
            // grid's last search.
            frmReport_Factor frm = new frmReport_Factor(dtHesab, "لیست حساب های بانکی", "", "", "frmBank_Shobe_Hesab(Hesab)");
            frm.ShowDialog();
        }
        private void btnGardesh_Hesab_Hesab_Click(object sender, EventArgs e)
        {
            // With rows present, the turnover form opens for the selected row's account number and
            // code under the "Sarfasl" mode. With an empty grid, it opens with all arguments
            // empty.
            if (DGHesab.Rows.Count > 0)
            {
                Amaliyat_Maly.frmGardesh frm = new Amaliyat_Maly.frmGardesh("Sarfasl", DGHesab["Number_Hesab",
                    DGHesab.CurrentRow.Index].Value.ToString(), DGHesab["Code_Hesab_Sarfasl_Tafsil_Hesab",
                    DGHesab.CurrentRow.Index].Value.ToString(), "");

                frm.ShowDialog();
            }
            else
            {
                Amaliyat_Maly.frmGardesh frm = new Amaliyat_Maly.frmGardesh("", "", "", "");
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// The KeyDown handlers below chain Enter from field to field: bank, branch, account type,
        /// date, number, TSH_K, Shb, holder name and opening balance.
        /// </summary>
        private void cmbBank_in_TabHesab_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                cmbBanch_Bank_in_TabHesab.Focus();
            }
        }
        private void cmbBanch_Bank_in_TabHesab_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                cmbType_Hesab_in_TabHesab.Focus();
            }
        }
        private void cmbType_Hesab_in_TabHesab_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                TDate_Hesab.Focus();
            }
        }
        private void TDate_Hesab_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                TNumber_Hesab.Focus();
            }
        }
        private void TNumber_Hesab_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                TSH_K_Hesab.Focus();
            }
        }
        private void TSH_K_Hesab_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txtShb_Hesab.Focus();
            }
        }
        private void txtShb_Hesab_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                TNameSaheb_Hesab.Focus();
            }
        }
        private void TNameSaheb_Hesab_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txtMojodi_AvalDore_Hesab.Focus();
            }
        }
        /// <summary>
        /// When chkKartkhan_Hesab is checked, Enter continues to the serial and port fields before
        /// save. Otherwise it goes straight to the save button.
        /// </summary>
        private void TDesc_Hesab_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (chkKartkhan_Hesab.Checked)
                    TSerial_Kartkhan_Hesab.Focus();
                else
                    btnSave_Hesab.Focus();
            }
        }
        private void TSerial_Kartkhan_Hesab_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                TPort_Kartkhan_Hesab.Focus();
            }
        }
        private void TPort_Kartkhan_Hesab_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                btnSave_Hesab.Focus();
            }
        }

        /// <summary>
        /// Shortcuts depend on the selected tab. Escape closes the form, and Ctrl+S, Ctrl+N, Ctrl+E
        /// and Ctrl+P call the matching click handlers with null arguments.
        /// </summary>
        private void frmBank_Shobe_Hesab_KeyDown(object sender, KeyEventArgs e)
        {
            if (tabControl2.SelectedIndex == 0)//برای جدول بانک
            {
                // ModifierKeys must equal exactly Control, so Ctrl+Shift+S does not trigger save.
                // Save and export fire only while their button is enabled, which lets the
                // permission checks block the shortcuts too.
                if (e.KeyCode == Keys.Escape) Close();
                else if (ModifierKeys == Keys.Control && e.KeyCode == Keys.S && btnSave_Bank.Enabled)
                    btnSave_Bank_Click(null, null);
                else if (ModifierKeys == Keys.Control && e.KeyCode == Keys.N)
                    btnCancel_Bank_Click(null, null);
                else if (ModifierKeys == Keys.Control && e.KeyCode == Keys.E && btnExport_Excel_Bank.Enabled)
                    btnExport_Excel_Bank_Click(null, null);
            }
            else if (tabControl2.SelectedIndex == 1)//برای جدول شعبه بانک
            {
                if (e.KeyCode == Keys.Escape) Close();
                else if (ModifierKeys == Keys.Control && e.KeyCode == Keys.S && btnSave_Banch.Enabled)
                    btnSave_Banch_Click(null, null);
                else if (ModifierKeys == Keys.Control && e.KeyCode == Keys.N)
                    btnCancel_Banch_Click(null, null);
                else if (ModifierKeys == Keys.Control && e.KeyCode == Keys.E && btnExport_Excel_Banch.Enabled)
                    btnExport_Excel_Banch_Click(null, null);
            }
            else if (tabControl2.SelectedIndex == 2)//برای جدول نوع حساب
            {
                // The account-type tab maps only Escape, save and new, so Ctrl+E does nothing
                // there.
                if (e.KeyCode == Keys.Escape) Close();
                else if (ModifierKeys == Keys.Control && e.KeyCode == Keys.S && btnSave_Type_Hesab.Enabled)
                    btnSave_Type_Hesab_Click(null, null);
                else if (ModifierKeys == Keys.Control && e.KeyCode == Keys.N)
                    btnCancel_Type_Hesab_Click(null, null);
            }
            else if (tabControl2.SelectedIndex == 3)//برای جدول حساب
            {
                // On the account tab, Ctrl+P is also mapped. It is gated by
                // btnPrint_List_Hesab.Enabled, so it obeys both the row-count check and the print
                // permission.
                if (e.KeyCode == Keys.Escape) Close();
                else if (ModifierKeys == Keys.Control && e.KeyCode == Keys.S && btnSave_Hesab.Enabled)
                    btnSave_Hesab_Click(null, null);
                else if (ModifierKeys == Keys.Control && e.KeyCode == Keys.N)
                    btnCancel_Hesab_Click(null, null);
                else if (ModifierKeys == Keys.Control && e.KeyCode == Keys.E && btnExport_Excel_Hesab.Enabled)
                    btnExport_Excel_Hesab_Click(null, null);
                else if (ModifierKeys == Keys.Control && e.KeyCode == Keys.P && btnPrint_List_Hesab.Enabled)
                    btnPrint_List_Hesab_Click(null, null);
            }
        }

        private void frmBank_Shobe_Hesab_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Resets the flag so the next time the form opens, its account-tab combo boxes go
            // through first-load handling again.
            First_Load_CmbIn_TabHesab = true;

            // Each shared table is disposed here. Every one of these fields must hold an object by
            // the time the form closes, because a null one would throw.
            dtBank.Dispose();
            dtBanch_Bank.Dispose();
            dtType_Hesab.Dispose();
            dtHesab.Dispose();
            dtOld_Hesab.Dispose();
            dtBanch_Bank_inTab_Hesab.Dispose();
            dtSearch.Dispose();
        }

        /// <summary>
        /// Releases the designer's component container when disposing is true, then lets the base
        /// Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
