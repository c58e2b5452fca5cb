/*
 * Handles the entry form for marketer records in tbl_Bzy and their commission settings. The
 * marketer's account is chosen in a search dialog, and the two exchange values only through
 * GlobalVars fields. The calculation-type combo and the checkboxes turn the ceiling, rate and
 * reward inputs on and off. Check_Txbox_Values runs the rules in order and stops at the first
 * failure. btnSave_Bazaryab_Click then inserts or updates through the shared bazaryab_class
 * object, chosen by Action_Bazaryab being "new" or "edit". Queries share the dtSearch field, and
 * each save is followed by a log_class entry.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ClassLayer;

namespace EvlaLix.Forosh_Bzy
{
    public partial class frmPorsantBzy : Form
    {
        #region Events
        /// <summary>
        /// Space opens the account search dialog, Return moves on to the date box, and editing keys
        /// are suppressed. Together with the KeyPress handler below, this means the marketer name
        /// can only be set through the dialog.
        /// </summary>
        private void cmbTaraf_Hesab_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                // Seeds the shared globals with the current name and id before the dialog opens.
                // The dialog returns its choice through the same fields, which are read back once
                // ShowDialog returns.
                GlobalVars.Global_Name_Hesab_Sarfasl = cmbTaraf_Hesab.Text.Trim();
                GlobalVars.Global_ID_tbl = txtID_tbl_TarafHesab.Text.Trim();

                GlobalVars.Global_Search_Str = cmbTaraf_Hesab.Text.Trim();

                Search_Select.frmSearch_Select_Tafsil1 frmSearch_Select_Tafsil1 = new Search_Select.frmSearch_Select_Tafsil1
                    ("frmPorsantBzy", "tbl_TarafHesab(Karmand)", "", "Focus_On_Name");
                // Places the dialog so its right edge sits 18 px past the combo's right edge and
                // 68 px below the combo's bottom, then converts this to screen coordinates,
                // because a dialog's Location is on screen. Example: combo Right 400 and dialog
                // width 300 give x = 400 - 300 + 18 = 118, so the dialog's right edge is at 418 in
                // client terms.
                Point p = new Point(cmbTaraf_Hesab.Right - frmSearch_Select_Tafsil1.Width + 18, cmbTaraf_Hesab.Bottom + 68);
                Point p2 = this.PointToScreen(p);
                frmSearch_Select_Tafsil1.Location = p2;
                // ShowDialog is modal, so the lines after it run only once the dialog has closed
                // and set its globals.
                frmSearch_Select_Tafsil1.ShowDialog();

                // Copies the dialog's result back into the visible name and the hidden id box that
                // validation and save read.
                cmbTaraf_Hesab.Text = GlobalVars.Global_Name_Hesab_Sarfasl;
                txtID_tbl_TarafHesab.Text = GlobalVars.Global_ID_tbl;
            }
            if (e.KeyCode == Keys.Return)
            {
                txtDate_Create_Bazaryab.Focus();
            }
            // غیر فعال کردن کلیدهای بک اسپیس، دلیت و کنترل وی و ایکس
            if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
                e.SuppressKeyPress = true;
            // Ctrl+V and Ctrl+X are blocked too, so text cannot be pasted into or cut from the
            // box.
            if (e.Control && (e.KeyCode == Keys.V || e.KeyCode == Keys.X))
                e.SuppressKeyPress = true;

        }
        /// <summary>
        /// Marks the key as handled for digits, control characters, letters, punctuation,
        /// separators, surrogates and symbols. Only characters in none of these categories, such as
        /// combining marks, still reach the box.
        /// </summary>
        private void cmbTaraf_Hesab_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsDigit(e.KeyChar)) e.Handled = true;
            else if (char.IsControl(e.KeyChar)) e.Handled = true;
            else if (char.IsLetter(e.KeyChar)) e.Handled = true;
            else if (char.IsPunctuation(e.KeyChar)) e.Handled = true;
            else if (char.IsSeparator(e.KeyChar)) e.Handled = true;
            else if (char.IsSurrogate(e.KeyChar)) e.Handled = true;
            else if (char.IsSymbol(e.KeyChar)) e.Handled = true;
            else e.Handled = false;
        }
        /// <summary>
        /// Every control is first reset to off, and then only calculation type index 0 turns them
        /// back on. For any other index the save writes zeros for all ceilings and the reward, and
        /// forces the active commission state.
        /// </summary>
        private void cmbType_Mohasebe_Porsant_Bzy_SelectedIndexChanged(object sender, EventArgs e)
        {
            chkDefine_Sagf_Forosh1.Enabled = false;
            // Unchecking ceiling 1 fires its CheckedChanged handler if the state changed. That
            // handler disables the ceiling-1 boxes and, when ceiling 2 is also off, unchecks the
            // reward. Ceiling 2 is only disabled here, not unchecked, so its Checked state
            // survives.
            chkDefine_Sagf_Forosh1.Checked = false;

            chkDefine_Sagf_Forosh2.Enabled = false;
            chkDefine_Padash_Forosh.Enabled = false;

            // The active radio is checked before both radios are disabled, so a type other than 0
            // always saves _State_Pors as true.
            rdoActive_Pors.Checked = true;
            rdoActive_Pors.Enabled = false;
            rdoPassive_Pors.Enabled = false;

            if (cmbType_Mohasebe_Porsant_Bzy.SelectedIndex == 0)
            {
                chkDefine_Sagf_Forosh1.Enabled = true;
                // For type 0, ceiling 1 starts checked, and its handler then enables its from, to
                // and rate boxes.
                chkDefine_Sagf_Forosh1.Checked = true;
                chkDefine_Sagf_Forosh2.Enabled = true;
                chkDefine_Padash_Forosh.Enabled = true;

                rdoActive_Pors.Enabled = true;
                rdoPassive_Pors.Enabled = true;
            }
        }
        /// <summary>
        /// Enables ceiling 1's three boxes while it is checked. The reward checkbox is offered
        /// while either ceiling is checked. When both are off, the reward is unchecked, which
        /// disables its percent box through its own handler. The ceiling-2 handler repeats this
        /// reward logic, so both must be changed together.
        /// </summary>
        private void chkDefine_Sagf_Forosh1_CheckedChanged(object sender, EventArgs e)
        {
            if (chkDefine_Sagf_Forosh1.Checked)
            {
                txtAZ_Sagf_Frosh1.Enabled = true;
                txtTA_Sagf_Frosh1.Enabled = true;
                txtDarsad_Forosh1.Enabled = true;
            }
            else if (!chkDefine_Sagf_Forosh1.Checked)
            {
                txtAZ_Sagf_Frosh1.Enabled = false;
                txtTA_Sagf_Frosh1.Enabled = false;
                txtDarsad_Forosh1.Enabled = false;
            }
            if (chkDefine_Sagf_Forosh1.Checked || chkDefine_Sagf_Forosh2.Checked)
            {
                chkDefine_Padash_Forosh.Enabled = true;
            }
            if (!chkDefine_Sagf_Forosh1.Checked && !chkDefine_Sagf_Forosh2.Checked)
            {
                chkDefine_Padash_Forosh.Enabled = false;
                chkDefine_Padash_Forosh.Checked = false;
            }

        }
        /// <summary>
        /// Mirrors the ceiling-1 handler for ceiling 2's three boxes, with the same shared rule for
        /// the reward checkbox.
        /// </summary>
        private void chkDefine_Sagf_Forosh2_CheckedChanged(object sender, EventArgs e)
        {
            if (chkDefine_Sagf_Forosh2.Checked)
            {
                txtAZ_Sagf_Frosh2.Enabled = true;
                txtTA_Sagf_Frosh2.Enabled = true;
                txtDarsad_Forosh2.Enabled = true;
            }
            else if (!chkDefine_Sagf_Forosh2.Checked)
            {
                txtAZ_Sagf_Frosh2.Enabled = false;
                txtTA_Sagf_Frosh2.Enabled = false;
                txtDarsad_Forosh2.Enabled = false;
            }
            if (chkDefine_Sagf_Forosh1.Checked || chkDefine_Sagf_Forosh2.Checked)
            {
                chkDefine_Padash_Forosh.Enabled = true;
            }
            if (!chkDefine_Sagf_Forosh1.Checked && !chkDefine_Sagf_Forosh2.Checked)
            {
                chkDefine_Padash_Forosh.Enabled = false;
                chkDefine_Padash_Forosh.Checked = false;
            }
        }
        /// <summary>
        /// The reward percent box is editable only while the reward is checked, and the save check
        /// tests that percent only in that case.
        /// </summary>
        private void chkDefine_Padash_Forosh_CheckedChanged(object sender, EventArgs e)
        {
            if (chkDefine_Padash_Forosh.Checked)
            {
                txtDarsad_Padash.Enabled = true;
            }
            else if (!chkDefine_Padash_Forosh.Checked)
            {
                txtDarsad_Padash.Enabled = false;
            }
        }
        /// <summary>
        /// Runs only when focus leaves the box. Example: "99.5" parses to more than 99, so the
        /// warning appears and the text becomes "0". "99" is kept as it is.
        /// </summary>
        private void txtDarsad_Forosh1_Leave(object sender, EventArgs e)
        {
            // Any rate above 99 is reset to 0, which the save check then refuses because rates
            // must be above zero. An empty or non-numeric box is left as it is here and is refused
            // by the save check.
            double darsad1;
            if (double.TryParse(txtDarsad_Forosh1.Text.Trim(), out darsad1) && darsad1 > 99)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ".درصد فروش نوع1 بیشتر از حد مجاز می باشد", "خطا", "تایید", "بله", "انصراف",
                MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                MessageBoxOptions.RightAlign);
                txtDarsad_Forosh1.Text = "0";
            }

        }
        /// <summary>
        /// Same rule for the ceiling-2 rate. A reset 0 here is refused only if ceiling 2 is
        /// checked, because these boxes are validated only then.
        /// </summary>
        private void txtDarsad_Forosh2_Leave(object sender, EventArgs e)
        {
            double darsad2;
            if (double.TryParse(txtDarsad_Forosh2.Text.Trim(), out darsad2) && darsad2 > 99)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ".درصد فروش نوع2 بیشتر از حد مجاز می باشد", "خطا", "تایید", "بله", "انصراف",
                  MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                  MessageBoxOptions.RightAlign);
                txtDarsad_Forosh2.Text = "0";
            }

        }
        #endregion

        #region Methods
        /// <summary>
        /// Returns false at the first rule that fails, after showing its message. The order is:
        /// marketer chosen, account still in tbl_TarafHesab, valid date, then the ceiling and
        /// reward rules for calculation type 0 only. Any parse failure, such as an empty enabled
        /// box, throws and is reported by the catch as false.
        /// </summary>
        private bool Check_Txbox_Values()
        {
            try
            {
                // An empty id or an id of "0" counts as no marketer selected.
                if (cmbTaraf_Hesab.Text.Trim() == "" || txtID_tbl_TarafHesab.Text.Trim() == "" || txtID_tbl_TarafHesab.Text.Trim() == "0")
                {
                    cmbTaraf_Hesab.Focus();
                    cmbTaraf_Hesab.SelectAll();
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".نام بازاریاب را وارد نمایید", "هشدار", "تایید", "بله", "انصراف",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                    MessageBoxOptions.RightAlign);
                    return false;
                }
                // long.Parse throws on a non-numeric id, and the catch below turns that into a
                // message and false. The query result goes into the shared dtSearch, which later
                // queries overwrite.
                dtSearch = bazaryab_class.select("select ID_tbl_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + long.Parse(txtID_tbl_TarafHesab.Text.Trim()).ToString());
                if (dtSearch.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".طرفحساب انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف",
                   MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                   MessageBoxOptions.RightAlign);
                    return false;
                }
                if (tarikh_shamsi.Check_Date(txtDate_Create_Bazaryab.Text) == false)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".تاریخ وارد شده نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", 
                  MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, 
                  MessageBoxOptions.RightAlign);
                    txtDate_Create_Bazaryab.Focus();
                    txtDate_Create_Bazaryab.SelectAll();
                    return false;
                }
                // The numeric rules apply only to type 0, matching the enable logic and the save,
                // which stores zeros for other types.
                if(cmbType_Mohasebe_Porsant_Bzy.SelectedIndex == 0)
                {
                    if(chkDefine_Sagf_Forosh1.Checked)
                    {
                        // When ceiling 1 is checked, its from amount, to amount and rate must each
                        // be above zero. Commas are stripped first, so "1,000" is read as 1000.
                        if(double.Parse(txtAZ_Sagf_Frosh1.Text.Trim().Replace(",", "")) <= 0 || double.Parse(txtTA_Sagf_Frosh1.Text.Trim().Replace(",", "")) <= 0  ||
                            double.Parse(txtDarsad_Forosh1.Text.Trim().Replace(",", "")) <= 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "در صورت انتخاب سقف فروش تعیین شده حالت اول برای بازاریاب باید مقادیر و درصد فروش بالای صفر وارد شده باشد", "خطا", "تایید", "بله", "انصراف",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                        MessageBoxOptions.RightAlign);
                            return false;
                        }
                        // The to amount must not be below the from amount, and equal amounts pass.
                        // Example: from 1,000,000 to 500,000 is refused.
                        if (double.Parse(txtTA_Sagf_Frosh1.Text.Trim().Replace(",", "")) < double.Parse(txtAZ_Sagf_Frosh1.Text.Trim().Replace(",", "")))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "مبلغ وارد شده برای سقف فروش حالت اول نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                        MessageBoxOptions.RightAlign);
                            return false;
                        }

                    }
                    if (chkDefine_Sagf_Forosh2.Checked)
                    {
                        // Checking ceiling 2 also requires ceiling 1's three values to be above
                        // zero, even when ceiling 1 itself is unchecked.
                        if (double.Parse(txtAZ_Sagf_Frosh1.Text.Trim().Replace(",", "")) <= 0 || double.Parse(txtTA_Sagf_Frosh1.Text.Trim().Replace(",", "")) <= 0 ||
                            double.Parse(txtDarsad_Forosh1.Text.Trim().Replace(",", "")) <= 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "در صورت انتخاب سقف فروش تعیین شده حالت دوم برای بازاریاب باید مقادیر و درصد فروش در قسمت های حالت اول و دوم بالای صفر وارد شده باشد", "خطا", "تایید", "بله", "انصراف",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                        MessageBoxOptions.RightAlign);
                            return false;
                        }
                        if (double.Parse(txtAZ_Sagf_Frosh2.Text.Trim().Replace(",", "")) <= 0 || double.Parse(txtTA_Sagf_Frosh2.Text.Trim().Replace(",", "")) <= 0 ||
                            double.Parse(txtDarsad_Forosh2.Text.Trim().Replace(",", "")) <= 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "در صورت انتخاب سقف فروش تعیین شده حالت دوم برای بازاریاب باید مقادیر و درصد فروش در قسمت های حالت اول و دوم بالای صفر وارد شده باشد", "خطا", "تایید", "بله", "انصراف",
                         MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                         MessageBoxOptions.RightAlign);
                            return false;
                        }
                        if (double.Parse(txtTA_Sagf_Frosh2.Text.Trim().Replace(",", "")) < double.Parse(txtAZ_Sagf_Frosh2.Text.Trim().Replace(",", "")))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "مبلغ وارد شده برای سقف فروش حالت دوم نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                        MessageBoxOptions.RightAlign);
                            return false;
                        }
                        // Ceiling 2 must start strictly above both ends of ceiling 1. Example:
                        // with ceiling 1 at 100–500, a ceiling-2 start of 500 is refused and 501
                        // passes.
                        if (double.Parse(txtAZ_Sagf_Frosh2.Text.Trim().Replace(",", "")) <= double.Parse(txtAZ_Sagf_Frosh1.Text.Trim().Replace(",", "")) ||
                            double.Parse(txtAZ_Sagf_Frosh2.Text.Trim().Replace(",", "")) <= double.Parse(txtTA_Sagf_Frosh1.Text.Trim().Replace(",", "")))
                        {
                           
                            FarsiMessageBox.MsgBox.ShowMessage(0, "مبلغ وارد شده برای سقف فروش حالت دوم بایستی بزرگتر از مبلغ حالت اول باشد", "خطا", "تایید", "بله", "انصراف",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                        MessageBoxOptions.RightAlign);
                            return false;
                        }
                        if (double.Parse(txtTA_Sagf_Frosh2.Text.Trim().Replace(",", "")) <= double.Parse(txtAZ_Sagf_Frosh1.Text.Trim().Replace(",", "")) ||
                            double.Parse(txtTA_Sagf_Frosh2.Text.Trim().Replace(",", "")) <= double.Parse(txtTA_Sagf_Frosh1.Text.Trim().Replace(",", "")))
                        {

                            FarsiMessageBox.MsgBox.ShowMessage(0, "مبلغ وارد شده برای سقف فروش حالت دوم بایستی بزرگتر از مبلغ حالت اول باشد", "خطا", "تایید", "بله", "انصراف",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                        MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                    // The reward percent must be above zero. No upper limit is checked here.
                    if (chkDefine_Padash_Forosh.Checked)
                    {
                        if (double.Parse(txtDarsad_Padash.Text.Trim().Replace(",", "")) <= 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "در صورت انتخاب تعیین پاداش برای بازاریاب باید درصد پاداش بالای صفر وارد شده باشد", "خطا", "تایید", "بله", "انصراف",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                        MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                }
                // Every rule that applies to the chosen type has passed.
                return true;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                    MessageBoxOptions.RightAlign);
                return false;
            }
        }
        #endregion

        #region Buttons

        // دکمه ذخیره
        private void btnSave_Bazaryab_Click(object sender, EventArgs e)
        {
            // Validates, then either inserts a new marketer or updates the selected grid row, and
            // logs the action. Any exception, including parse failures, is shown as a message, and
            // the steps after the failing one do not run.
            try
            {
                if (Check_Txbox_Values() == false)
                {
                    return;
                }
                // Only the exact values "new" and "edit" do anything, and any other value leaves
                // the click without effect.
                if (Action_Bazaryab == "new")
                {
                    // An account may have only one tbl_Bzy row, so any existing row blocks a new
                    // definition.
                    dtSearch = bazaryab_class.select("select * from tbl_Bzy where ID_tbl_TarafHesab=" + int.Parse(txtID_tbl_TarafHesab.Text.Trim()).ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".این بازاریاب برای مسیر انتخاب شده قبلا تعریف شده است", "هشدار", "تایید", "بله", "انصراف",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                            MessageBoxOptions.RightAlign);

                        return;
                    }
                    // Every field of the shared bazaryab_class object is reset first. This way
                    // types other than 0 store zeros, and nothing from an earlier save carries
                    // over.
                    bazaryab_class._ID_tbl_TarafHesab = long.Parse(txtID_tbl_TarafHesab.Text.Trim());
                    bazaryab_class._Dt_Crt_Bzy = txtDate_Create_Bazaryab.Text.Trim();
                    bazaryab_class._chk_SGF1 = false;
                    bazaryab_class._A1_MB_S_Bzy = 0;
                    bazaryab_class._T1_MB_S_Bzy = 0;
                    bazaryab_class._D_F1_Bzy = 0;
                    bazaryab_class._chk_SGF2 = false;
                    bazaryab_class._A2_MB_S_Bzy = 0;
                    bazaryab_class._T2_MB_S_Bzy = 0;
                    bazaryab_class._D_F2_Bzy = 0;
                    bazaryab_class._chk_PAD = false;
                    bazaryab_class._Mblgh_PAD_Bzy = 0;
                    if (cmbType_Mohasebe_Porsant_Bzy.SelectedIndex == 0)
                    {
                        bazaryab_class._chk_SGF1 = chkDefine_Sagf_Forosh1.Checked;
                        // double.Parse throws on an empty or non-numeric ceiling-1 box, so nothing
                        // is inserted. The TryParse calls below instead store 0 when a box cannot
                        // be parsed, for example an empty ceiling-2 box while that ceiling is
                        // unchecked.
                        bazaryab_class._A1_MB_S_Bzy = double.Parse(txtAZ_Sagf_Frosh1.Text.Trim().Trim().Replace(",", ""));
                        bazaryab_class._T1_MB_S_Bzy = double.Parse(txtTA_Sagf_Frosh1.Text.Trim());
                        bazaryab_class._D_F1_Bzy = double.Parse(txtDarsad_Forosh1.Text.Trim());

                        bazaryab_class._chk_SGF2 = chkDefine_Sagf_Forosh2.Checked;
                        double.TryParse(txtAZ_Sagf_Frosh2.Text.Trim().Replace(",", ""), out bazaryab_class._A2_MB_S_Bzy);
                        double.TryParse(txtTA_Sagf_Frosh2.Text.Trim().Replace(",", ""), out bazaryab_class._T2_MB_S_Bzy);
                        double.TryParse(txtDarsad_Forosh2.Text.Trim(), out bazaryab_class._D_F2_Bzy);

                        bazaryab_class._chk_PAD = chkDefine_Padash_Forosh.Checked;
                        double.TryParse(txtDarsad_Padash.Text.Trim().Replace(",", ""), out bazaryab_class._Mblgh_PAD_Bzy);
                    }
                    // The combo's index itself is stored as the calculation type, so the order of
                    // its items is the stored code.
                    bazaryab_class._Type_Mohasebe_Porsant_Bzy = cmbType_Mohasebe_Porsant_Bzy.SelectedIndex;
                    bazaryab_class._State = rdoActive.Checked;
                    bazaryab_class._State_Pors = rdoActive_Pors.Checked;
                    // The saving user's id is taken from the first row of the permission table.
                    bazaryab_class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                    // Insert runs before the account is flagged, so if Insert throws, the
                    // account's _Bzy_TarafHesab flag is left unchanged.
                    bazaryab_class.Insert();

                    Tarafhesab_class._ID_tbl_TarafHesab= long.Parse(txtID_tbl_TarafHesab.Text.Trim());
                    Tarafhesab_class._Bzy_TarafHesab = true;
                    Tarafhesab_class.Update_Bzy_TarafHesab();

                    // The grid is rebound to dtBazaryab and the last row is selected instead of
                    // the first. Rows[0] is read here, so the grid must have at least one row.
                    Check_Buttons_Enable_Bazaryab();
                    dgBazaryab.DataSource = dtBazaryab;
                    dgBazaryab.Rows[0].Selected = false;
                    dgBazaryab.Rows[dgBazaryab.Rows.Count - 1].Selected = true;

                    // Writes an audit entry with the marketer's name under the form's log name.
                    log_class._Log_Description = "*تعریف بازاریاب*" + Environment.NewLine;
                    log_class._Log_Description += "نام بازاریاب : " + cmbTaraf_Hesab.Text + " - ";
                    log_class._Form_Name = "فرم تعریف بازاریاب";
                    log_class.insert();
                }
                else if (Action_Bazaryab == "edit")
                {
                    // Confirms that the row behind the grid's current row still exists before
                    // editing it. This needs a current row in the grid.
                    dtSearch = bazaryab_class.select("select ID_tbl_Bzy from tbl_Bzy where ID_tbl_Bzy=" + long.Parse(dgBazaryab["ID_tbl_Bzy", dgBazaryab.CurrentRow.Index].Value.ToString()).ToString());
                    if (dtSearch.Rows.Count <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".بازاریاب توسط فرم دیگری حذف شده است", "خطا", 
                            "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, 
                            MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                        return;
                    }
                    // More than one row for the account, or a single row with a different id,
                    // blocks the edit. A single row whose id matches the edited row is the record
                    // itself. Example: editing id 7 for account 12 passes when the rows are {7}
                    // and is refused when they are {9}.
                    dtSearch = bazaryab_class.select("select * from tbl_Bzy where ID_tbl_TarafHesab=" + int.Parse(txtID_tbl_TarafHesab.Text.Trim()).ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        if (dtSearch.Rows.Count > 1)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".این بازاریاب برای مسیر انتخاب قبلا تعریف شده است", "هشدار", "تایید", "بله", "انصراف",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                            MessageBoxOptions.RightAlign);

                            return;
                        }
                        else
                        {
                            if (int.Parse(dtSearch.Rows[0]["ID_tbl_Bzy"].ToString()) != int.Parse(dgBazaryab["ID_tbl_Bzy", dgBazaryab.CurrentRow.Index].Value.ToString()))
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".این بازاریاب برای مسیر انتخاب قبلا تعریف شده است", "هشدار", "تایید", "بله", "انصراف",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                            MessageBoxOptions.RightAlign);

                                return;
                            }
                        }
                    }
                    // The grid's name cell is set in place here, whereas the insert path rebinds
                    // the grid.
                    dgBazaryab["Name_TarafHesab", this.dgBazaryab.CurrentRow.Index].Value = cmbTaraf_Hesab.Text.Trim();
                    // _ID_tbl_Bzy identifies the row for Update. The rest repeats the insert
                    // path's reset-then-fill of every field.
                    bazaryab_class._ID_tbl_Bzy = long.Parse(dgBazaryab["ID_tbl_Bzy", dgBazaryab.CurrentRow.Index].Value.ToString());
                    bazaryab_class._ID_tbl_TarafHesab = long.Parse(txtID_tbl_TarafHesab.Text.Trim());
                    bazaryab_class._Dt_Crt_Bzy = txtDate_Create_Bazaryab.Text.Trim();
                    bazaryab_class._chk_SGF1 = false;
                    bazaryab_class._A1_MB_S_Bzy = 0;
                    bazaryab_class._T1_MB_S_Bzy = 0;
                    bazaryab_class._D_F1_Bzy = 0;
                    bazaryab_class._chk_SGF2 = false;
                    bazaryab_class._A2_MB_S_Bzy = 0;
                    bazaryab_class._T2_MB_S_Bzy = 0;
                    bazaryab_class._D_F2_Bzy = 0;
                    bazaryab_class._chk_PAD = false;
                    bazaryab_class._Mblgh_PAD_Bzy = 0;
                    if (cmbType_Mohasebe_Porsant_Bzy.SelectedIndex == 0)
                    {
                        bazaryab_class._chk_SGF1 = chkDefine_Sagf_Forosh1.Checked;
                        bazaryab_class._A1_MB_S_Bzy = double.Parse(txtAZ_Sagf_Frosh1.Text.Trim().Trim().Replace(",", ""));
                        bazaryab_class._T1_MB_S_Bzy = double.Parse(txtTA_Sagf_Frosh1.Text.Trim());
                        bazaryab_class._D_F1_Bzy = double.Parse(txtDarsad_Forosh1.Text.Trim());

                        bazaryab_class._chk_SGF2 = chkDefine_Sagf_Forosh2.Checked;
                        double.TryParse(txtAZ_Sagf_Frosh2.Text.Trim().Replace(",", ""), out bazaryab_class._A2_MB_S_Bzy);
                        double.TryParse(txtTA_Sagf_Frosh2.Text.Trim().Replace(",", ""), out bazaryab_class._T2_MB_S_Bzy);
                        double.TryParse(txtDarsad_Forosh2.Text.Trim(), out bazaryab_class._D_F2_Bzy);

                        bazaryab_class._chk_PAD = chkDefine_Padash_Forosh.Checked;
                        double.TryParse(txtDarsad_Padash.Text.Trim().Replace(",", ""), out bazaryab_class._Mblgh_PAD_Bzy);
                    }
                    bazaryab_class._Type_Mohasebe_Porsant_Bzy = cmbType_Mohasebe_Porsant_Bzy.SelectedIndex;
                    bazaryab_class._State = rdoActive.Checked;
                    bazaryab_class._State_Pors = rdoActive_Pors.Checked;
                    bazaryab_class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                    bazaryab_class.Update();

                    log_class._Log_Description = "*ویرایش بازاریاب*" + Environment.NewLine;
                    log_class._Log_Description += "نام بازاریاب : " + cmbTaraf_Hesab.Text + " - ";
                    log_class._Form_Name = "فرم تعریف بازاریاب";
                    log_class.insert();

                    // In the edit path, Check_Buttons_Enable_Bazaryab runs last, after the log
                    // entry.
                    Check_Buttons_Enable_Bazaryab();
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                    MessageBoxOptions.RightAlign);
            }
        }

        // دکمه لغو
        private void btnCancel_Bazaryab_Click(object sender, EventArgs e)
        {
            // Cancel only calls Check_Buttons_Enable_Bazaryab, and no input box is cleared here.
            Check_Buttons_Enable_Bazaryab();
        }

        // دکمه صفحه قبل
        private void btnBack_Bazaryab_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion
    }
}
