/*
 * Event handlers for one part of the settings form: picking a background image file, picking a
 * backup folder, keeping the warning-day boxes from staying blank, and editing the account cells
 * of the dgKsr_Anb grid. The grid double-click handler passes data through GlobalVars. It seeds
 * them from the current row, opens a modal search form, then writes whatever values they hold
 * after the dialog closes back into the row. Along the way it checks the chosen codes against
 * tbl_Sarfasl through setting_class.select, keeping the result in the shared dtSearch field.
 * Exceptions from every try block are shown in a right-aligned FarsiMessageBox with a single OK
 * button.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using EvlaLix.Search_Select;
using FarsiMessageBox;
using ClassLayer;
using ClassLayer.Settings;

namespace EvlaLix.Settings
{
    public partial class frmSettings : Form
    {

        #region Other

        /// <summary>
        /// The browse button is usable only while the checkbox is ticked, so a new image path can
        /// be picked only when changing the background is switched on.
        /// </summary>
        private void chkChange_Background_Image_CheckedChanged(object sender, EventArgs e)
        {
            if (chkChange_Background_Image.Checked)
                btnBackground_Path.Enabled = true;
            else
                btnBackground_Path.Enabled = false;
        }

        private void btnBackground_Path_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog dg = new OpenFileDialog();
                // There are three filter entries; the first combines .jpg, .jpeg and .png so all
                // supported images show at once.
                dg.Filter = "All Supported Format |*.jpg;*.jpeg;*.png| JPG Files|*.jpg;*.jpeg| PNG Files|*.png";
                dg.Multiselect = false;
                // The text box changes only on OK; cancelling the dialog keeps the previously
                // stored path.
                if (dg.ShowDialog() == DialogResult.OK)
                {
                    txtBackground_Image_Path.Text = dg.FileName;
                }
            }
            catch (Exception ex)
            {
                // A failure while choosing clears the path, so the settings never keep a
                // half-picked value.
                txtBackground_Image_Path.Text = "";
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void btnBackup_Path_Click(object sender, EventArgs e)
        {
            try
            {
                FolderBrowserDialog fb = new FolderBrowserDialog();
                fb.ShowNewFolderButton = true;
                fb.Description = "انتخاب مسیر پشتیبان گیری";
                if (fb.ShowDialog() == DialogResult.OK)
                {
                    // The path is normalised to end with a backslash. "D:\Backup" (length 9) has
                    // 'p' at index 8, so it becomes "D:\Backup\"; a drive root such as "D:\"
                    // already ends with one and is kept as is. An empty SelectedPath would give
                    // index -1, and Substring would throw; the catch below would then clear the
                    // box.
                    int indexx = fb.SelectedPath.Length - 1;
                    if (fb.SelectedPath.Substring(indexx, 1) == @"\")
                        txtDefault_Backup_Path.Text = fb.SelectedPath;
                    else
                        txtDefault_Backup_Path.Text = fb.SelectedPath + @"\";
                }
            }
            catch (Exception ex)
            {
                txtDefault_Backup_Path.Text = "";
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// A blank or whitespace-only box is replaced with "0". Assigning Text raises TextChanged
        /// again, but "0" is not blank, so the second call does nothing and the loop stops. No
        /// numeric check is made here; the handler only keeps the box from staying empty.
        /// </summary>
        private void txtBackup_Warning_Day_TextChanged(object sender, EventArgs e)
        {
            if (txtBackup_Warning_Day.Text.Trim() == string.Empty)
                txtBackup_Warning_Day.Text = "0";
        }

        /// <summary>
        /// Selecting all on click means typing replaces the whole value, including a "0" put in by
        /// the TextChanged handler.
        /// </summary>
        private void txtBackup_Warning_Day_Click(object sender, EventArgs e)
        {
            txtBackup_Warning_Day.SelectAll();
        }

        /// <summary>
        /// This pair, and each TextChanged/Click pair after it down to the grid handler, repeats
        /// the same blank-to-"0" and select-all rule for a different warning-day box.
        /// </summary>
        private void txtSarresid_DChek_Warning_Day_TextChanged(object sender, EventArgs e)
        {
            if (txtSarresid_DChek_Warning_Day.Text.Trim() == string.Empty)
                txtSarresid_DChek_Warning_Day.Text = "0";
        }

        private void txtSarresid_DChek_Warning_Day_Click(object sender, EventArgs e)
        {
            txtSarresid_DChek_Warning_Day.SelectAll();
        }

        private void txtSarresid_PChek_Warning_Day_TextChanged(object sender, EventArgs e)
        {
            if (txtSarresid_PChek_Warning_Day.Text.Trim() == string.Empty)
                txtSarresid_PChek_Warning_Day.Text = "0";
        }

        private void txtSarresid_PChek_Warning_Day_Click(object sender, EventArgs e)
        {
            txtSarresid_PChek_Warning_Day.SelectAll();
        }

        private void txtSarresid_GestD_Warning_Day_TextChanged(object sender, EventArgs e)
        {
            if (txtSarresid_GestD_Warning_Day.Text.Trim() == string.Empty)
                txtSarresid_GestD_Warning_Day.Text = "0";
        }

        private void txtSarresid_GestD_Warning_Day_Click(object sender, EventArgs e)
        {
            txtSarresid_GestD_Warning_Day.SelectAll();
        }

        private void txtSarresid_GestP_Warning_Day_TextChanged(object sender, EventArgs e)
        {
            if (txtSarresid_GestP_Warning_Day.Text.Trim() == string.Empty)
                txtSarresid_GestP_Warning_Day.Text = "0";
        }

        private void txtSarresid_GestP_Warning_Day_Click(object sender, EventArgs e)
        {
            txtSarresid_GestP_Warning_Day.SelectAll();
        }

        private void txtPayanSal_Warning_Day_TextChanged(object sender, EventArgs e)
        {
            if (txtPayanSal_Warning_Day.Text.Trim() == string.Empty)
                txtPayanSal_Warning_Day.Text = "0";
        }

        private void txtPayanSal_Warning_Day_Click(object sender, EventArgs e)
        {
            txtPayanSal_Warning_Day.SelectAll();
        }

        /// <summary>
        /// The two factor alarm-day boxes use the same blank-to-"0" rule as the warning-day boxes
        /// above.
        /// </summary>
        private void txtDay_Alarm_Factor_Forosh_PNashode_TextChanged(object sender, EventArgs e)
        {
            if (txtDay_Alarm_Factor_Forosh_PNashode.Text.Trim() == string.Empty)
                txtDay_Alarm_Factor_Forosh_PNashode.Text = "0";
        }

        private void txtDay_Alarm_Factor_Forosh_PNashode_Click(object sender, EventArgs e)
        {
            txtDay_Alarm_Factor_Forosh_PNashode.SelectAll();
        }

        private void txtDay_Alarm_Factor_Kharid_PNashode_TextChanged(object sender, EventArgs e)
        {
            if (txtDay_Alarm_Factor_Kharid_PNashode.Text.Trim() == string.Empty)
                txtDay_Alarm_Factor_Kharid_PNashode.Text = "0";
        }

        private void txtDay_Alarm_Factor_Kharid_PNashode_Click(object sender, EventArgs e)
        {
            txtDay_Alarm_Factor_Kharid_PNashode.SelectAll();
        }

        /// <summary>
        /// Handles a double-click in one of two column pairs: the moen code/name pair in the first
        /// block and the tafsil code/name pair in the second. The two blocks are separate ifs, so
        /// both are tested on every double-click, each keyed on which cell of the current row is
        /// selected.
        /// </summary>
        private void dgKsr_Anb_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (dgKsr_Anb.Rows.Count > 0)
                {
                    // First block: choosing the moen account for the current row.
                    if (dgKsr_Anb["Nam_Moen_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Selected || dgKsr_Anb["Cd_Moen_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Selected)
                    {
                        // The globals are seeded with the row's current values before the dialog
                        // opens, so if the dialog leaves them as they are, the row is rewritten
                        // with the same code and name.
                        GlobalVars.Global_Code_Hesab_Sarfasl = dgKsr_Anb["Cd_Moen_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dgKsr_Anb["Nam_Moen_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Value.ToString().Trim();
                        if (dgKsr_Anb["Cd_Moen_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Selected)
                        {
                            // The search string is cleared before each dialog opens, so no text
                            // from an earlier search is passed in. The third argument depends on
                            // which column was double-clicked: the code column passes
                            // "Focus_On_Code" and the name column passes "Focus_On_Name".
                            GlobalVars.Global_Search_Str = "";
                            frmSearch_Select_Moein f = new frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Code") { StartPosition = FormStartPosition.CenterParent };
                            f.ShowDialog();
                        }
                        else if (dgKsr_Anb["Nam_Moen_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Selected)
                        {
                            GlobalVars.Global_Search_Str = "";
                            frmSearch_Select_Moein f = new frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Name") { StartPosition = FormStartPosition.CenterParent };
                            f.ShowDialog();
                        }

                        // The untrimmed cell value is compared with the trimmed global, so a code
                        // with surrounding spaces also counts as changed. Any change drops the
                        // tafsil cells, because they were chosen under the old moen.
                        if (dgKsr_Anb["Cd_Moen_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
                        {
                            dgKsr_Anb["Cd_Tafsl_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Value = "";
                            dgKsr_Anb["Nam_Tafsl_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Value = "";
                        }
                        // An empty code after the dialog resets the whole row: all text cells are
                        // emptied and the ID is set to "0".
                        if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
                        {
                            dgKsr_Anb["Cd_Tafsl_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Value = "";
                            dgKsr_Anb["Nam_Tafsl_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Value = "";
                            dgKsr_Anb["Cd_Moen_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Value = "";
                            dgKsr_Anb["Nam_Moen_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Value = "";
                            dgKsr_Anb["Name_tbl_Hesab_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Value = "";
                            dgKsr_Anb["ID_tbl_Hesab_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Value = "0";
                        }
                        else
                        {
                            dgKsr_Anb["Cd_Moen_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                            dgKsr_Anb["Nam_Moen_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                            // Single quotes are doubled to keep the code inside the N'...'
                            // literal; for example O'1 becomes O''1. Only ID_tbl_Sarfasl is read
                            // from the result.
                            dtSearch = setting_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                            // If the code is found and no tafsil is set, the row points at
                            // tbl_Sarfasl with the moen's ID. If a tafsil is already set, its
                            // table name and ID are kept. If the code is not found, a warning is
                            // shown, but the code and name written above stay in the row.
                            if (dtSearch.Rows.Count > 0)
                            {
                                if (dgKsr_Anb["Cd_Tafsl_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Value.ToString().Trim() == "")
                                {
                                    dgKsr_Anb["Name_tbl_Hesab_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Value = "tbl_Sarfasl";
                                    dgKsr_Anb["ID_tbl_Hesab_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                                }
                            }
                            else
                                MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای کسری انبار از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }
                    }

                    // Second block: choosing the tafsil account, which depends on the moen already
                    // in the row.
                    if (dgKsr_Anb["Nam_Tafsl_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Selected || dgKsr_Anb["Cd_Tafsl_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Selected)
                    {
                        // Without a moen code no tafsil can be chosen, so the tafsil cells are
                        // emptied and the row falls back to tbl_Sarfasl with ID "0".
                        if (dgKsr_Anb["Cd_Moen_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Value.ToString().Trim() == "")
                        {
                            dgKsr_Anb["Cd_Tafsl_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Value = "";
                            dgKsr_Anb["Nam_Tafsl_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Value = "";
                            dgKsr_Anb["Name_tbl_Hesab_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgKsr_Anb["ID_tbl_Hesab_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Value = "0";
                        }
                        else
                        {
                            // Reads the Tafsir_Pazir flag of the row's moen to decide whether a
                            // tafsil may be attached.
                            dtSearch = setting_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgKsr_Anb["Cd_Moen_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                            // If the moen code is no longer in tbl_Sarfasl, the whole row is
                            // reset, a warning is shown, and the handler returns early.
                            if (dtSearch.Rows.Count == 0)
                            {
                                dgKsr_Anb["Cd_Moen_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Value = "";
                                dgKsr_Anb["Nam_Moen_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Value = "";
                                dgKsr_Anb["Cd_Tafsl_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Value = "";
                                dgKsr_Anb["Nam_Tafsl_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Value = "";
                                dgKsr_Anb["Name_tbl_Hesab_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgKsr_Anb["ID_tbl_Hesab_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Value = "0";

                                MsgBox.ShowMessage(0, ".حساب معین برای کسری انبار از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            else
                            {
                                // The flag goes through its string form; "True" and "False"
                                // convert. A DBNull becomes "", which makes Convert.ToBoolean
                                // throw a FormatException that the outer catch reports.
                                if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                                {
                                    // Both branches seed the same four globals from the row and
                                    // pass the row's moen code to the tafsil search dialog as its
                                    // second argument.
                                    if (dgKsr_Anb["Cd_Tafsl_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Selected)
                                    {
                                        GlobalVars.Global_Search_Str = "";
                                        // As in the moen block, seeding the globals first means an
                                        // unchanged dialog result writes the same tafsil values
                                        // back.
                                        GlobalVars.Global_Code_Hesab_Sarfasl = dgKsr_Anb["Cd_Tafsl_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Value.ToString().Trim();
                                        GlobalVars.Global_Name_Hesab_Sarfasl = dgKsr_Anb["Nam_Tafsl_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Value.ToString().Trim();
                                        GlobalVars.Global_Type_Hesab = dgKsr_Anb["Name_tbl_Hesab_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Value.ToString().Trim();
                                        GlobalVars.Global_ID_tbl = dgKsr_Anb["ID_tbl_Hesab_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Value.ToString().Trim();
                                        frmSearch_Select_Tafsil2 f = new frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dgKsr_Anb["Cd_Moen_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Value.ToString(), "Focus_On_Name") { StartPosition = FormStartPosition.CenterParent };
                                        f.ShowDialog();
                                    }
                                    else if (dgKsr_Anb["Nam_Tafsl_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Selected)
                                    {
                                        GlobalVars.Global_Search_Str = "";
                                        GlobalVars.Global_Code_Hesab_Sarfasl = dgKsr_Anb["Cd_Tafsl_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Value.ToString().Trim();
                                        GlobalVars.Global_Name_Hesab_Sarfasl = dgKsr_Anb["Nam_Tafsl_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Value.ToString().Trim();
                                        GlobalVars.Global_Type_Hesab = dgKsr_Anb["Name_tbl_Hesab_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Value.ToString().Trim();
                                        GlobalVars.Global_ID_tbl = dgKsr_Anb["ID_tbl_Hesab_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Value.ToString().Trim();
                                        frmSearch_Select_Tafsil2 f = new frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dgKsr_Anb["Cd_Moen_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Value.ToString(), "Focus_On_Name") { StartPosition = FormStartPosition.CenterParent };
                                        f.ShowDialog();
                                    }

                                    // Code, name, table name and ID are written back together, so
                                    // the row's table and ID always match the tafsil shown.
                                    dgKsr_Anb["Cd_Tafsl_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                                    dgKsr_Anb["Nam_Tafsl_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                                    dgKsr_Anb["Name_tbl_Hesab_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                                    dgKsr_Anb["ID_tbl_Hesab_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;
                                }
                                else
                                {
                                    // When the moen does not accept a tafsil, any tafsil is
                                    // removed and the row points at tbl_Sarfasl with ID "0", while
                                    // the moen code and name stay.
                                    dgKsr_Anb["Cd_Tafsl_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Value = "";
                                    dgKsr_Anb["Nam_Tafsl_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Value = "";
                                    dgKsr_Anb["Name_tbl_Hesab_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Value = "tbl_Sarfasl";
                                    dgKsr_Anb["ID_tbl_Hesab_Ksr_Anb", dgKsr_Anb.CurrentRow.Index].Value = "0";
                                    return;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from the grid handling, including a failed query or a null cell
                // value, is reported here and leaves the row as far as it had been updated.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        #endregion
    }
}
