/*
 * Runs the warehouse tab of the goods form. It lists warehouses with their responsible party and
 * ledger account, and adds or edits one warehouse at a time. Load_Dg_Anbar refills the grid,
 * proposes the next warehouse code and resets the entry controls to "New" mode. The two account
 * combos can be filled only through picker dialogs, which exchange values through GlobalVars
 * fields. btnAdd_Anbar_Click runs Check_Valid_Values first, then writes the warehouse and a log
 * row through the shared DataAccessLayer.objTrans, committing at the end or rolling back on any
 * exception, and Action_Anbar chooses between the insert and update paths.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FarsiMessageBox;
using ClassLayer;
using DataLayer;
using System.Drawing;
using EvlaLix.Search_Select;

namespace EvlaLix.Etelaate_Paye
{
    public partial class fmKala : Form
    {

        #region Load_Dg_Anbar

        /// <summary>
        /// Rebuilds the tab after startup, a save or a cancel. It proposes the next code, reloads
        /// the grid and combo, clears the account fields and returns the tab to "New" mode. It runs
        /// after every successful save, so the form always comes back ready for a fresh entry.
        /// </summary>
        void Load_Dg_Anbar()
        {
            #region Code_Anbar

            // MAX returns one row even on an empty table, with a NULL value that ToString turns
            // into "", so both tests below treat an empty table as "start at 100".
            dtSearch = kala_class.select("select max(Code_Anbar) as Last_Code_Anbar from tbl_Anbar");
            // Worked example: with a highest code of 153 the box shows 154. The value must parse
            // as a long, or this method throws.
            if (dtSearch.Rows.Count <= 0 || dtSearch.Rows[0]["Last_Code_Anbar"].ToString() == "")
                txtCode_Anbar.Text = "100";
            else
                txtCode_Anbar.Text = (long.Parse(dtSearch.Rows[0]["Last_Code_Anbar"].ToString()) + 1).ToString();
            #endregion Code_Anbar

            #region dgAnbar

            // Both joins are INNER, so a warehouse whose responsible party or ledger code has no
            // matching row in tbl_TarafHesab or tbl_Sarfasl is left out of the grid and the combo.
            dtAnbar = anbar_class.select("select tbl_Anbar.*,Name_Hesab_Sarfasl,tbl_Sarfasl.ID_tbl_Sarfasl,\r\n                                                         tbl_TarafHesab.ID_tbl_TarafHesab,\r\n                                                         tbl_TarafHesab.Name_TarafHesab,Code_TarafHesab \r\n                                                         from tbl_Anbar \r\n                                                         INNER JOIN tbl_TarafHesab ON tbl_Anbar.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab \r\n                                                         INNER JOIN tbl_Sarfasl ON tbl_Anbar.Code_Hesab_Sarfasl_Moein_Anbar=tbl_Sarfasl.Code_Hesab_Sarfasl");

            // The warehouse combo is rebound only while it is enabled; a disabled combo keeps
            // whatever binding it already had.
            if (cmbAnbar.Enabled)
            {
                // DataTable is a reference type, so the combo and the grid below share one table
                // object, not two copies.
                dtKala_Anbar = dtAnbar;
                cmbAnbar.DataSource = dtKala_Anbar;
                cmbAnbar.DisplayMember = "Name_Anbar";
                cmbAnbar.ValueMember = "ID_tbl_Anbar";
            }

            // Rebinding the grid also resets its current row, which the Edit checks later read
            // through dgAnbar.CurrentRow.
            dgAnbar.DataSource = dtAnbar;

            txtName_Anbar.Text = "";
            txtName_Anbar.Focus();
            cmbName_Hesab_Sarfasl.Text = "";
            txtCode_Hesab_Sarfasl_Moein_Anbar.Text = "";
            txtID_tbl_Sarfasl.Text = "0";
            cmbTaraf_Hesab.Text = "";
            txtCode_TarafHesab.Text = "";
            txtid_tbl_TarafHesab.Text = "0";
            // Resets the mode that btnAdd_Anbar_Click and Check_Valid_Values branch on, so the
            // next save inserts unless the mode is switched to "Edit" again.
            Action_Anbar = "New";
            this.dgAnbar.Enabled = true;
            this.txtSerach_Anbar.Enabled = true;
                
            #endregion dgAnbar

            #region Dastresi Buttons

            // A null permission row disables the button. Nothing here re-enables it, so the button
            // stays disabled for the rest of the form's life.
            DataRow prm = GlobalVars.userr_class.GetUserPermission("itmAnbar_Save_Edit");
            if (prm == null) this.btnAdd_Anbar.Enabled = false;
            prm = GlobalVars.userr_class.GetUserPermission("itmAnbar_Print");
            if (prm == null) this.btnPrint_List_Anbar.Enabled = false;


            #endregion Dastresi Buttons
        }

        #endregion Load_Dg_Anbar

        #region cmbName_Hesab_Sarfasl

        /// <summary>
        /// Space opens the ledger-account picker and Return moves to the responsible-party combo.
        /// Deleting, cutting and pasting are blocked, so the text can change only through the
        /// picker.
        /// </summary>
        private void cmbName_Hesab_Sarfasl_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                #region space
                if (e.KeyCode == Keys.Space)
                {
                    // Seeds the shared GlobalVars fields with the current selection so the picker
                    // can start from it. The same fields are read back once the dialog closes.
                    GlobalVars.Global_Name_Hesab_Sarfasl = cmbName_Hesab_Sarfasl.Text;
                    GlobalVars.Global_Code_Hesab_Sarfasl = txtCode_Hesab_Sarfasl_Moein_Anbar.Text;
                    GlobalVars.Global_ID_tbl = txtID_tbl_Sarfasl.Text;
                    GlobalVars.Global_Search_Str = "";

                    // Passes the caller tag "fmKala(Anbar)", which differs from the "fmKala" tag
                    // that the DropDown handler passes for the same picker.
                    Search_Select.frmSearch_Select_Moein search_select_moein = new Search_Select.frmSearch_Select_Moein("fmKala(Anbar)", "", "Focus_On_Code");
                    // Right-aligns the popup with the combo and places it 2 pixels below it, then
                    // converts the form-relative point to screen coordinates, because Location on
                    // a top-level dialog is in screen terms.
                    Point point1 = new Point(cmbName_Hesab_Sarfasl.Right - search_select_moein.Width, cmbName_Hesab_Sarfasl.Bottom + 2);
                    Point point2 = this.PointToScreen(point1);
                    search_select_moein.Location = point2;
                    search_select_moein.ShowDialog();

                    // Runs after the modal dialog returns. Whatever the picker left in the
                    // GlobalVars fields becomes the name, code and ID, and if the fields were left
                    // unchanged the previous selection stays.
                    cmbName_Hesab_Sarfasl.Text = GlobalVars.Global_Name_Hesab_Sarfasl;
                    txtCode_Hesab_Sarfasl_Moein_Anbar.Text = GlobalVars.Global_Code_Hesab_Sarfasl;
                    txtID_tbl_Sarfasl.Text = GlobalVars.Global_ID_tbl;

                }
                if (e.KeyCode == Keys.Return) cmbTaraf_Hesab.Focus();
                // Suppressing Back and Delete keeps the user from clearing the name while leaving
                // the hidden code and ID fields filled.
                if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete) e.SuppressKeyPress = true;
                // Blocks Ctrl+V and Ctrl+X for the same reason, so the displayed text and the
                // stored ID stay in step.
                if (e.Control && (e.KeyCode == Keys.V || e.KeyCode == Keys.X)) e.SuppressKeyPress = true;
                #endregion space
            }
            catch (Exception ex)
            {
                // Any exception from the picker is shown in a message box and the combo keeps its
                // old values.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Opening the drop-down shows the same picker as the Space key, with the same GlobalVars
        /// exchange before and after the dialog.
        /// </summary>
        private void cmbName_Hesab_Sarfasl_DropDown(object sender, EventArgs e)
        {
            try
            {
                GlobalVars.Global_Name_Hesab_Sarfasl = cmbName_Hesab_Sarfasl.Text;
                GlobalVars.Global_Code_Hesab_Sarfasl = txtCode_Hesab_Sarfasl_Moein_Anbar.Text;
                GlobalVars.Global_ID_tbl = txtID_tbl_Sarfasl.Text;
                GlobalVars.Global_Search_Str = "";

                // Uses the caller tag "fmKala" instead of "fmKala(Anbar)"; everything else matches
                // the KeyDown path.
                Search_Select.frmSearch_Select_Moein search_select_moein = new Search_Select.frmSearch_Select_Moein("fmKala", "", "Focus_On_Code");
                Point point1 = new Point(cmbName_Hesab_Sarfasl.Right - search_select_moein.Width, cmbName_Hesab_Sarfasl.Bottom + 2);
                Point point2 = this.PointToScreen(point1);
                search_select_moein.Location = point2;
                search_select_moein.ShowDialog();

                cmbName_Hesab_Sarfasl.Text = GlobalVars.Global_Name_Hesab_Sarfasl;
                txtCode_Hesab_Sarfasl_Moein_Anbar.Text = GlobalVars.Global_Code_Hesab_Sarfasl;
                txtID_tbl_Sarfasl.Text = GlobalVars.Global_ID_tbl;
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }

        }

        /// <summary>
        /// Every character that is a digit, control, letter, punctuation, separator, surrogate or
        /// symbol is marked handled and never reaches the combo, so typing adds almost nothing.
        /// </summary>
        private void cmbName_Hesab_Sarfasl_KeyPress(object sender, KeyPressEventArgs e)
        {
            #region Kontorl_Keys

            if (Char.IsDigit(e.KeyChar)) e.Handled = true;
            else if (Char.IsControl(e.KeyChar)) e.Handled = true;
            else if (Char.IsLetter(e.KeyChar)) e.Handled = true;
            else if (Char.IsPunctuation(e.KeyChar)) e.Handled = true;
            else if (Char.IsSeparator(e.KeyChar)) e.Handled = true;
            else if (Char.IsSurrogate(e.KeyChar)) e.Handled = true;
            else if (Char.IsSymbol(e.KeyChar)) e.Handled = true;
            else e.Handled = false;

            #endregion Kontorl_Keys

        }

        #endregion cmbName_Hesab_Sarfasl

        #region cmbTaraf_Hesab

        /// <summary>
        /// Opens the responsible-party picker. It reuses the GlobalVars ledger fields
        /// (Global_Name_Hesab_Sarfasl and the rest) to carry the party's name, code and ID.
        /// </summary>
        private void cmbTaraf_Hesab_DropDown(object sender, EventArgs e)
        {
            // The values are trimmed before being handed to the picker, unlike the ledger-account
            // handlers.
            GlobalVars.Global_Name_Hesab_Sarfasl = cmbTaraf_Hesab.Text.Trim();
            GlobalVars.Global_Code_Hesab_Sarfasl = txtCode_TarafHesab.Text.Trim();
            GlobalVars.Global_ID_tbl = txtid_tbl_TarafHesab.Text.Trim();
            GlobalVars.Global_Search_Str = "";

            // The second argument selects tbl_TarafHesab with the "(Karmand)" qualifier, and
            // "Focus_On_Name" is passed where the ledger picker passes "Focus_On_Code".
            Search_Select.frmSearch_Select_Tafsil1 search_select_tafsil1 = new Search_Select.frmSearch_Select_Tafsil1("fmKala", "tbl_TarafHesab(Karmand)", "", "Focus_On_Name");
            // Left-aligns the popup with the combo and opens it 80 pixels below the combo's bottom
            // edge.
            Point point1 = new Point(cmbTaraf_Hesab.Left, cmbTaraf_Hesab.Bottom + 80);
            Point point2 = this.PointToScreen(point1);
            search_select_tafsil1.Location = point2;
            search_select_tafsil1.ShowDialog();

            // Copies back whatever the picker left in the shared fields. txtid_tbl_TarafHesab is
            // the value that validation and saving parse as a long.
            cmbTaraf_Hesab.Text = GlobalVars.Global_Name_Hesab_Sarfasl;
            txtCode_TarafHesab.Text = GlobalVars.Global_Code_Hesab_Sarfasl;
            txtid_tbl_TarafHesab.Text = GlobalVars.Global_ID_tbl;
        }

        /// <summary>
        /// Same key rules as the ledger combo: Space opens the picker, Return moves focus to the
        /// save button, and deleting, cutting and pasting are blocked.
        /// </summary>
        private void cmbTaraf_Hesab_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                GlobalVars.Global_Name_Hesab_Sarfasl = cmbTaraf_Hesab.Text.Trim();
                GlobalVars.Global_Code_Hesab_Sarfasl = txtCode_TarafHesab.Text.Trim();
                GlobalVars.Global_ID_tbl = txtid_tbl_TarafHesab.Text.Trim();
                GlobalVars.Global_Search_Str = "";

                Search_Select.frmSearch_Select_Tafsil1 search_select_tafsil1 = new Search_Select.frmSearch_Select_Tafsil1("fmKala", "tbl_TarafHesab(Karmand)", "", "Focus_On_Name");
                Point point1 = new Point(cmbTaraf_Hesab.Left, cmbTaraf_Hesab.Bottom + 80);
                Point point2 = this.PointToScreen(point1);
                search_select_tafsil1.Location = point2;
                search_select_tafsil1.ShowDialog();

                cmbTaraf_Hesab.Text = GlobalVars.Global_Name_Hesab_Sarfasl;
                txtCode_TarafHesab.Text = GlobalVars.Global_Code_Hesab_Sarfasl;
                txtid_tbl_TarafHesab.Text = GlobalVars.Global_ID_tbl;
            }
            if (e.KeyCode == Keys.Return)
            {
                this.btnAdd_Anbar.Focus();
            }
            // Blocking Back and Delete keeps the visible name and the hidden ID in step, since the
            // text can change only through the picker.
            if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete) e.SuppressKeyPress = true;
            if (e.Control && (e.KeyCode == Keys.V || e.KeyCode == Keys.X)) e.SuppressKeyPress = true;
        }
        /// <summary>
        /// Blocks the same character classes as the ledger combo's KeyPress handler, so the party
        /// name cannot be typed in by hand.
        /// </summary>
        private void cmbTaraf_Hesab_KeyPress(object sender, KeyPressEventArgs e)
        {
            #region Kontorl_Keys

            if (Char.IsDigit(e.KeyChar)) e.Handled = true;
            else if (Char.IsControl(e.KeyChar)) e.Handled = true;
            else if (Char.IsLetter(e.KeyChar)) e.Handled = true;
            else if (Char.IsPunctuation(e.KeyChar)) e.Handled = true;
            else if (Char.IsSeparator(e.KeyChar)) e.Handled = true;
            else if (Char.IsSurrogate(e.KeyChar)) e.Handled = true;
            else if (Char.IsSymbol(e.KeyChar)) e.Handled = true;
            else e.Handled = false;

            #endregion Kontorl_Keys
        }

        #endregion cmbTaraf_Hesab

        #region Check_Valid_Values

        /// <summary>
        /// Checks run in a fixed order and stop at the first failure, after showing a message and
        /// usually moving focus to the offending control. The order is name, responsible party,
        /// ledger account, and then the checks that apply only in Edit mode. Any exception, such as
        /// a failed query, is shown and counts as invalid.
        /// </summary>
        private bool Check_Valid_Values()
        {
            try
            {
                if (txtName_Anbar.Text.Trim() == "")
                {
                    MsgBox.ShowMessage(0, ".نام انبار وارد نشده است", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtName_Anbar.Focus();
                    return false;
                }

                // A party counts as chosen only when the name is non-empty and the ID is neither
                // "0" nor empty. "0" is the reset value that Load_Dg_Anbar writes.
                if (cmbTaraf_Hesab.Text.Trim() == "" || txtid_tbl_TarafHesab.Text == "0" || txtid_tbl_TarafHesab.Text == "")
                {
                    MsgBox.ShowMessage(0, ".مسئول انبار وارد نشده است", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    cmbTaraf_Hesab.Focus();
                    return false;
                }
                // Confirms the chosen party still exists in the database, since it may have been
                // removed after the picker returned it.
                dtSearch = anbar_class.select("select ID_tbl_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + txtid_tbl_TarafHesab.Text.Trim());
                if (dtSearch.Rows.Count <= 0)
                {
                    MsgBox.ShowMessage(0, ".مسئول انبار انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                // Same rule for the ledger account: non-empty name and an ID other than "0" or
                // empty.
                if (cmbName_Hesab_Sarfasl.Text.Trim() == "" || txtID_tbl_Sarfasl.Text == "0" || txtID_tbl_Sarfasl.Text == "")
                {
                    MsgBox.ShowMessage(0, ".معین انبار وارد نشده است", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    cmbName_Hesab_Sarfasl.Focus();
                    return false;
                }
                dtSearch = anbar_class.select("select ID_tbl_Sarfasl from tbl_Sarfasl where ID_tbl_Sarfasl=" + txtID_tbl_Sarfasl.Text.Trim());
                if (dtSearch.Rows.Count <= 0)
                {
                    MsgBox.ShowMessage(0, ".معین انبار انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                #region Edit

                // These checks compare against the grid's current row, so they assume that row is
                // the warehouse being edited.
                if (Action_Anbar == "Edit")
                {
                    // Stops the edit if the warehouse row has been deleted since the grid was
                    // loaded.
                    dtSearch = anbar_class.select("select ID_tbl_Anbar from tbl_Anbar where ID_tbl_Anbar=" + dgAnbar["ID_tbl_Anbar", dgAnbar.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count <= 0)
                    {
                        MsgBox.ShowMessage(0, ".انبار توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }

                    // The name is rechecked for duplicates only when it differs from
                    // Old_NameAnabar, so saving with the original name skips this query.
                    if (Old_NameAnabar != txtName_Anbar.Text.Trim())
                    {
                        dtSearch = anbar_class.select("select * from tbl_Anbar where Name_Anbar=N'" + txtName_Anbar.Text.Trim().Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0)
                        {
                            // Two or more rows with the new name means a duplicate, whichever ID
                            // they carry.
                            if (dtSearch.Rows.Count > 1)
                            {
                                dtSearch.Dispose();
                                MsgBox.ShowMessage(0, ".نام انبار تکراری می باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }

                            // With exactly one match, the name is a duplicate only if that row
                            // belongs to another warehouse. Worked example: renaming warehouse 5
                            // to a name held by warehouse 7 fails, while a match on ID 5 passes.
                            if (int.Parse(dtSearch.Rows[0]["ID_tbl_Anbar"].ToString()) != int.Parse(dgAnbar["ID_tbl_Anbar", dgAnbar.CurrentRow.Index].Value.ToString()))
                            {
                                dtSearch.Dispose();

                                MsgBox.ShowMessage(0, ".نام انبار تکراری می باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                        }
                    }


                    // The ledger account can change only while no voucher line uses the old one.
                    // The old code is taken from the grid row, not from the text box.
                    if (dgAnbar["Code_Hesab_Sarfasl_Moein_Anbar", dgAnbar.CurrentRow.Index].Value.ToString() != txtCode_Hesab_Sarfasl_Moein_Anbar.Text.Trim())
                    {
                        // Looks for tbl_S2 voucher lines that carry the old ledger code and point
                        // back to this warehouse through Name_tbl_Self_Hesab_S2 and
                        // ID_tbl_Self_Hesab_S2, joined to their voucher and fiscal year.
                        dtSearch = anbar_class.select("select Number_S1,Title_SalMaly from tbl_S2 \r\n                                                        inner join tbl_S1 on tbl_S1.ID_tbl_S1=tbl_S2.ID_tbl_S1\r\n                                                        inner join tbl_SalMaly on tbl_S1.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly\r\n                                                                                    where Code_HsMt_S2=N'" + dgAnbar["Code_Hesab_Sarfasl_Moein_Anbar", dgAnbar.CurrentRow.Index].Value.ToString() + "'AND Name_tbl_Self_Hesab_S2=N'tbl_Anbar'AND ID_tbl_Self_Hesab_S2=" + dgAnbar["ID_tbl_Anbar", dgAnbar.CurrentRow.Index].Value.ToString());
                        if (dtSearch.Rows.Count > 0)
                        {
                            // The message names the first matching voucher number and its fiscal
                            // year, so the user can locate the entry that blocks the change.
                            string msg = " برای انبار با کد " + txtCode_Anbar.Text + Environment.NewLine;
                            msg = msg + " با کد معین " + txtCode_Hesab_Sarfasl_Moein_Anbar.Text + " سند حسابداری به شماره " + dtSearch.Rows[0]["Number_S1"].ToString() + Environment.NewLine;
                            msg = msg + " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                            msg = msg + " به ثبت رسیده است، امکان تغییر معین انبار وجود ندارد" + Environment.NewLine;
                            MsgBox.ShowMessage(0, msg, "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }

                }

                #endregion Edit

                return true;
            }

            catch (Exception ex)
            {
                // Any exception is reported and treated as a failed check, so the caller never
                // saves after an error here.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }

        #endregion Check_Valid_Values

        #region btnAdd_Anbar

        /// <summary>
        /// Validates, then either inserts a new warehouse or updates the selected one according to
        /// Action_Anbar. Each path writes a log row and commits the shared transaction. Any false
        /// result from a write throws, which sends control to the catch block to roll back, and the
        /// connection is closed in every case.
        /// </summary>
        private void btnAdd_Anbar_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing is written and no transaction is touched when validation fails.
                if (!Check_Valid_Values()) return;

                #region Add_new

                if (Action_Anbar == "New")
                {
                    // Check_Valid_Values checks duplicate names only in Edit mode, so the New path
                    // repeats the check here against every existing warehouse.
                    dtSearch = anbar_class.select("select * from tbl_Anbar where Name_Anbar=N'" + txtName_Anbar.Text.Trim().Replace("'", "''") + "'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        MsgBox.ShowMessage(0, ".نام انبار تکراری می باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        dtSearch.Dispose();
                        return;
                    }
                    // The subsystem check runs only when more than one warehouse already exists.
                    // With zero or one existing row the insert goes ahead without it.
                    dtSearch = anbar_class.select("select * from tbl_Anbar");
                    if (dtSearch.Rows.Count > 1)
                    {
                        // A null row from GetSubSystems for "chkAnbarTedad" blocks the insert with
                        // a message.
                        DataRow zec = GlobalVars.userr_class.GetSubSystems("chkAnbarTedad");
                        if (zec == null)
                        {
                            MsgBox.ShowMessage(0, ".امکان تعریف چند انبار برای سیستم شما خریداری نشده است", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                    }
                    // The code comes from txtCode_Anbar, which Load_Dg_Anbar filled with the
                    // highest code plus one, or 100 on an empty table.
                    anbar_class._Name_Anbar = txtName_Anbar.Text.Trim();
                    anbar_class._Code_Anbar = txtCode_Anbar.Text.Trim();
                    // The ID was already checked as non-empty, non-"0" and present in the
                    // database; it must still parse as a long.
                    anbar_class._ID_tbl_TarafHesab = long.Parse(txtid_tbl_TarafHesab.Text);
                    anbar_class._Code_Hesab_Sarfasl_Moein_Anbar = txtCode_Hesab_Sarfasl_Moein_Anbar.Text.Trim();

                    #region Insert_tbl_Anbar

                    // A throwing Exception with no message reaches the catch block, which shows an
                    // empty message and rolls back.
                    if (!anbar_class.Insert_Taransaction()) throw new Exception();

                    #endregion Insert_tbl_Anbar

                    #region Log
                    // The log text records the name, responsible party and code, and is written as
                    // part of the same commit as the insert.
                    log_class._Log_Description = "*تعریف انبار*" + Environment.NewLine;
                    log_class._Log_Description += "نام انبار : " + txtName_Anbar.Text.Trim() + Environment.NewLine;
                    log_class._Log_Description += "نام مسئول : " + cmbTaraf_Hesab.Text.Trim() + Environment.NewLine;
                    log_class._Log_Description += "کد : " + txtCode_Anbar.Text.Trim();
                    log_class._Form_Name = "فرم تعریف انبار";
                    if (!log_class.insert1()) throw new Exception();
                    #endregion Log

                    // The shared transaction is committed, disposed and cleared to null. The null
                    // tells the catch block and later saves that no transaction is pending.
                    DataAccessLayer.objTrans.Commit();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;

                    // Reloads the tab, which proposes the next code and switches the mode back to
                    // "New".
                    Load_Dg_Anbar();
                }

                #endregion Add_new

                #region Edit

                else if (Action_Anbar == "Edit")
                {
                    // Used below to carry the new warehouse name into existing voucher lines.
                    ClassLayer.Amaliyat_Maly_Class.tbl_S2_Class tbl_s2_class = new ClassLayer.Amaliyat_Maly_Class.tbl_S2_Class();

                    // The ID comes from the grid's current row, the same row Check_Valid_Values
                    // checked. It is parsed as an int here but as a long for tbl_S2 below.
                    anbar_class._ID_tbl_Anbar = int.Parse(dgAnbar["ID_tbl_Anbar", dgAnbar.CurrentRow.Index].Value.ToString());
                    anbar_class._Name_Anbar = txtName_Anbar.Text.Trim();
                    anbar_class._ID_tbl_TarafHesab = long.Parse(txtid_tbl_TarafHesab.Text);
                    anbar_class._Code_Hesab_Sarfasl_Moein_Anbar = txtCode_Hesab_Sarfasl_Moein_Anbar.Text.Trim();

                    #region Update_tbl_Anbar

                    if (!anbar_class.Update_Taransaction()) throw new Exception();

                    #endregion Update_tbl_Anbar

                    #region Update_Name_Hst_S2
                    // Voucher lines that point back to this warehouse through "tbl_Anbar" and its
                    // ID get the new name. This update is part of the same transaction as the
                    // warehouse update.
                    tbl_s2_class._Name_Hst_S2 = txtName_Anbar.Text.Trim();
                    tbl_s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Anbar";
                    tbl_s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dgAnbar["ID_tbl_Anbar", dgAnbar.CurrentRow.Index].Value.ToString());

                    if (!tbl_s2_class.Update_Name_Hst_S2222_Taransaction()) throw new Exception();


                    #endregion Update_Name_Hst_S2

                    #region Log
                    // Logs the new name, the previous and new responsible party and the code.
                    // Old_Name_Masol_Anabar holds the previous party name.
                    log_class._Log_Description = "*ویرایش اطلاعات انبار - قبل از ویرایش*" + Environment.NewLine;
                    log_class._Log_Description += "نام انبار : " + txtName_Anbar.Text.Trim() + Environment.NewLine;
                    log_class._Log_Description += "مسئول قبلی : " + Old_Name_Masol_Anabar + Environment.NewLine;
                    log_class._Log_Description += "مسئول جدید : " + cmbTaraf_Hesab.Text.Trim() + Environment.NewLine;
                    log_class._Log_Description += "کد : " + txtCode_Anbar.Text.Trim();
                    log_class._Form_Name = "فرم تعریف انبار";
                    if (!log_class.insert1()) throw new Exception();
                    #endregion Log

                    // Commits the warehouse update, the voucher-name update and the log row
                    // together, then clears the shared transaction.
                    DataAccessLayer.objTrans.Commit();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;

                    Load_Dg_Anbar();



                }


                #endregion Edit
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // Rollback runs only if a transaction is still pending. A failure before any
                // transaction exists shows the message and nothing more.
                if (DataAccessLayer.objTrans != null)
                {
                    DataAccessLayer.objTrans.Rollback();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;
                }
            }
            finally
            {
                // Closes the shared connection whether the save succeeded, failed or returned
                // early.
                DataAccessLayer.con1.Close();
            }
        }

        #endregion btnAdd_Anbar

        #region btnCancel_Anbar

        /// <summary>
        /// Discards the current entry by reloading the tab, which also returns the mode to "New".
        /// </summary>
        private void btnCancel_Anbar_Click(object sender, EventArgs e)
        {
            Load_Dg_Anbar();
            // Load_Dg_Anbar has already bound the grid to dtAnbar, so this line sets the same
            // binding a second time.
            dgAnbar.DataSource = dtAnbar;

        }
        #endregion btnCancel_Anbar
    }
}
