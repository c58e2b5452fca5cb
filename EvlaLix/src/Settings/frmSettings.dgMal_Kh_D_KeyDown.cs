/*
 * Handles key presses on a grid row that holds a "Moen" account pair (code and name), a "Tafsl"
 * pair, and a table name and ID for that row. When a cell of one pair is selected, it opens a
 * modal search dialog and fills the row from what the dialog leaves behind. ClassLayer.GlobalVars
 * is the channel between the two: fields are seeded before ShowDialog and read back after it
 * returns. tbl_Sarfasl lookups check the chosen account and supply its ID or its Tafsir_Pazir
 * flag. Any exception is reported in a message box and does not leave the handler.
 */
using System;
using System.Windows.Forms;

namespace EvlaLix.Settings
{
    public partial class frmSettings : Form
    {

        /// <summary>
        /// Works only on cells of dgMal_Kh_D.CurrentRow, chosen by whether each cell is Selected,
        /// not by which cell is current.
        /// </summary>
        private void dgMal_Kh_D_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys for which Is_Grid_Move_Key returns true leave the row unchanged and open no
            // dialog.
            if (Is_Grid_Move_Key(e.KeyCode))
                return;
            // A failure anywhere below, such as a Value that cannot be read, jumps to the catch
            // block. Row edits made before the failure are kept.
            try
            {
                if (dgMal_Kh_D["Nam_Moen_Mal_Kh_D", dgMal_Kh_D.CurrentRow.Index].Selected || dgMal_Kh_D["Cd_Moen_Mal_Kh_D", dgMal_Kh_D.CurrentRow.Index].Selected)
                {
                    //برای خرید داخلی
                    ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = dgMal_Kh_D["Cd_Moen_Mal_Kh_D", dgMal_Kh_D.CurrentRow.Index].Value.ToString().Trim();
                    // Seeding the globals with the row's current values means that if the dialog
                    // leaves them as they are, the write-back below puts the same account back.
                    ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = dgMal_Kh_D["Nam_Moen_Mal_Kh_D", dgMal_Kh_D.CurrentRow.Index].Value.ToString().Trim();
                    // If both Moen cells are selected, the code branch runs, so the dialog opens
                    // with "Focus_On_Code".
                    if (dgMal_Kh_D["Cd_Moen_Mal_Kh_D", dgMal_Kh_D.CurrentRow.Index].Selected)
                    {
                        // Global_Search_Str is reset so no search text from an earlier dialog is
                        // carried into this one.
                        ClassLayer.GlobalVars.Global_Search_Str = "";
                        Search_Select.frmSearch_Select_Moein frm = new Search_Select.frmSearch_Select_Moein("frmSettings", "", "Focus_On_Code");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                    }
                    else if (dgMal_Kh_D["Nam_Moen_Mal_Kh_D", dgMal_Kh_D.CurrentRow.Index].Selected)
                    {
                        ClassLayer.GlobalVars.Global_Search_Str = "";
                        Search_Select.frmSearch_Select_Moein frm = new Search_Select.frmSearch_Select_Moein("frmSettings", "", "Focus_On_Name");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                    }
                    // This compares the untrimmed cell text with the trimmed global. For example,
                    // a cell holding " 1101" against a pick of "1101" counts as a change, and the
                    // Tafsl cells are cleared.
                    if (dgMal_Kh_D["Cd_Moen_Mal_Kh_D", dgMal_Kh_D.CurrentRow.Index].Value.ToString() != ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl)
                    {
                        dgMal_Kh_D["Cd_Tafsl_Mal_Kh_D", dgMal_Kh_D.CurrentRow.Index].Value = "";
                        dgMal_Kh_D["Nam_Tafsl_Mal_Kh_D", dgMal_Kh_D.CurrentRow.Index].Value = "";
                    }
                    // An empty code resets the whole row: both pairs and the table name are
                    // blanked, and the ID goes to "0".
                    if (ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl == "")
                    {
                        dgMal_Kh_D["Cd_Tafsl_Mal_Kh_D", dgMal_Kh_D.CurrentRow.Index].Value = "";
                        dgMal_Kh_D["Nam_Tafsl_Mal_Kh_D", dgMal_Kh_D.CurrentRow.Index].Value = "";
                        dgMal_Kh_D["Cd_Moen_Mal_Kh_D", dgMal_Kh_D.CurrentRow.Index].Value = "";
                        dgMal_Kh_D["Nam_Moen_Mal_Kh_D", dgMal_Kh_D.CurrentRow.Index].Value = "";
                        dgMal_Kh_D["Name_tbl_Hesab_Mal_Kh_D", dgMal_Kh_D.CurrentRow.Index].Value = "";
                        dgMal_Kh_D["ID_tbl_Hesab_Mal_Kh_D", dgMal_Kh_D.CurrentRow.Index].Value = "0";
                    }
                    else
                    {
                        // The picked code and name are written back before the lookup, so they
                        // stay in the row even if the lookup finds no account.
                        dgMal_Kh_D["Cd_Moen_Mal_Kh_D", dgMal_Kh_D.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl;
                        dgMal_Kh_D["Nam_Moen_Mal_Kh_D", dgMal_Kh_D.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;
                        // Single quotes are doubled so that a code containing an apostrophe stays
                        // inside the N'...' literal. dtSearch is a form-level table that the Tafsl
                        // branch below reuses.
                        dtSearch = setting_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0)
                        {
                            // The table name and ID point at the tbl_Sarfasl row only while no
                            // Tafsl code is set. Otherwise they stay with the values that came
                            // from the Tafsl pick.
                            if (dgMal_Kh_D["Cd_Tafsl_Mal_Kh_D", dgMal_Kh_D.CurrentRow.Index].Value.ToString().Trim() == "")
                            {
                                dgMal_Kh_D["Name_tbl_Hesab_Mal_Kh_D", dgMal_Kh_D.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgMal_Kh_D["ID_tbl_Hesab_Mal_Kh_D", dgMal_Kh_D.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                            }

                        }
                        else
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای حساب مالیات خرید داخلی از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    }
                }
                // This is a separate if, not an else. It runs when a Tafsl cell is selected,
                // whether or not the Moen block above ran on the same key press.
                if (dgMal_Kh_D["Nam_Tafsl_Mal_Kh_D", dgMal_Kh_D.CurrentRow.Index].Selected || dgMal_Kh_D["Cd_Tafsl_Mal_Kh_D", dgMal_Kh_D.CurrentRow.Index].Selected)
                {
                    // A Tafsl pick needs a Moen code first. Without one, the Tafsl pair is
                    // cleared, the row points back to tbl_Sarfasl with ID "0", and the handler
                    // ends.
                    if (dgMal_Kh_D["Cd_Moen_Mal_Kh_D", dgMal_Kh_D.CurrentRow.Index].Value.ToString().Trim() == "")
                    {
                        dgMal_Kh_D["Cd_Tafsl_Mal_Kh_D", dgMal_Kh_D.CurrentRow.Index].Value = "";
                        dgMal_Kh_D["Nam_Tafsl_Mal_Kh_D", dgMal_Kh_D.CurrentRow.Index].Value = "";
                        dgMal_Kh_D["Name_tbl_Hesab_Mal_Kh_D", dgMal_Kh_D.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgMal_Kh_D["ID_tbl_Hesab_Mal_Kh_D", dgMal_Kh_D.CurrentRow.Index].Value = "0";
                        return; ;
                    }
                    // Reads the Tafsir_Pazir flag for the Moen code. This decides whether a Tafsl
                    // value is allowed for that account.
                    dtSearch = setting_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgMal_Kh_D["Cd_Moen_Mal_Kh_D", dgMal_Kh_D.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                    // No matching row means the stored Moen code no longer resolves. The whole row
                    // is reset before the message is shown.
                    if (dtSearch.Rows.Count <= 0)
                    {
                        dgMal_Kh_D["Cd_Moen_Mal_Kh_D", dgMal_Kh_D.CurrentRow.Index].Value = "";
                        dgMal_Kh_D["Nam_Moen_Mal_Kh_D", dgMal_Kh_D.CurrentRow.Index].Value = "";
                        dgMal_Kh_D["Cd_Tafsl_Mal_Kh_D", dgMal_Kh_D.CurrentRow.Index].Value = "";
                        dgMal_Kh_D["Nam_Tafsl_Mal_Kh_D", dgMal_Kh_D.CurrentRow.Index].Value = "";
                        dgMal_Kh_D["Name_tbl_Hesab_Mal_Kh_D", dgMal_Kh_D.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgMal_Kh_D["ID_tbl_Hesab_Mal_Kh_D", dgMal_Kh_D.CurrentRow.Index].Value = "0";
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین مالیات خرید داخلی از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    else
                    {
                        // Convert.ToBoolean parses the text "True" or "False". Any other text
                        // throws FormatException, which the catch block reports.
                        if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                        {
                            // If the account does not allow a Tafsl value, the pair is cleared and
                            // the row falls back to tbl_Sarfasl with ID "0", without opening a
                            // dialog.
                            dgMal_Kh_D["Cd_Tafsl_Mal_Kh_D", dgMal_Kh_D.CurrentRow.Index].Value = "";
                            dgMal_Kh_D["Nam_Tafsl_Mal_Kh_D", dgMal_Kh_D.CurrentRow.Index].Value = "";
                            dgMal_Kh_D["Name_tbl_Hesab_Mal_Kh_D", dgMal_Kh_D.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgMal_Kh_D["ID_tbl_Hesab_Mal_Kh_D", dgMal_Kh_D.CurrentRow.Index].Value = "0";
                            return;
                        }
                        if (dgMal_Kh_D["Cd_Tafsl_Mal_Kh_D", dgMal_Kh_D.CurrentRow.Index].Selected)
                        {
                            ClassLayer.GlobalVars.Global_Search_Str = "";
                            // The four globals are seeded from the current Tafsl values. If the
                            // dialog leaves them unchanged, the write-back below reproduces the
                            // row as it was.
                            ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = dgMal_Kh_D["Cd_Tafsl_Mal_Kh_D", dgMal_Kh_D.CurrentRow.Index].Value.ToString().Trim();
                            ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = dgMal_Kh_D["Nam_Tafsl_Mal_Kh_D", dgMal_Kh_D.CurrentRow.Index].Value.ToString().Trim();
                            ClassLayer.GlobalVars.Global_Type_Hesab = dgMal_Kh_D["Name_tbl_Hesab_Mal_Kh_D", dgMal_Kh_D.CurrentRow.Index].Value.ToString().Trim();
                            ClassLayer.GlobalVars.Global_ID_tbl = dgMal_Kh_D["ID_tbl_Hesab_Mal_Kh_D", dgMal_Kh_D.CurrentRow.Index].Value.ToString().Trim();
                            // The dialog receives the untrimmed Moen code as its second argument.
                            Search_Select.frmSearch_Select_Tafsil2 frm = new Search_Select.frmSearch_Select_Tafsil2("frmSettings", dgMal_Kh_D["Cd_Moen_Mal_Kh_D", dgMal_Kh_D.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                            frm.StartPosition = FormStartPosition.CenterParent;
                            frm.ShowDialog();
                        }
                        else if (dgMal_Kh_D["Nam_Tafsl_Mal_Kh_D", dgMal_Kh_D.CurrentRow.Index].Selected)
                        {
                            // Same seeding as the code branch. This branch runs only when the
                            // Tafsl name cell is selected and the code cell is not.
                            ClassLayer.GlobalVars.Global_Search_Str = "";
                            ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = dgMal_Kh_D["Cd_Tafsl_Mal_Kh_D", dgMal_Kh_D.CurrentRow.Index].Value.ToString().Trim();
                            ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = dgMal_Kh_D["Nam_Tafsl_Mal_Kh_D", dgMal_Kh_D.CurrentRow.Index].Value.ToString().Trim();
                            ClassLayer.GlobalVars.Global_Type_Hesab = dgMal_Kh_D["Name_tbl_Hesab_Mal_Kh_D", dgMal_Kh_D.CurrentRow.Index].Value.ToString().Trim();
                            ClassLayer.GlobalVars.Global_ID_tbl = dgMal_Kh_D["ID_tbl_Hesab_Mal_Kh_D", dgMal_Kh_D.CurrentRow.Index].Value.ToString().Trim();
                            Search_Select.frmSearch_Select_Tafsil2 frm = new Search_Select.frmSearch_Select_Tafsil2("frmSettings", dgMal_Kh_D["Cd_Moen_Mal_Kh_D", dgMal_Kh_D.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                            frm.StartPosition = FormStartPosition.CenterParent;
                            frm.ShowDialog();
                        }
                        // All four Tafsl-related cells are always written from the globals here.
                        // They reflect whatever the dialog last left in them, or the seeded values
                        // if it changed nothing.
                        dgMal_Kh_D["Cd_Tafsl_Mal_Kh_D", dgMal_Kh_D.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl;
                        dgMal_Kh_D["Nam_Tafsl_Mal_Kh_D", dgMal_Kh_D.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;
                        dgMal_Kh_D["Name_tbl_Hesab_Mal_Kh_D", dgMal_Kh_D.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Type_Hesab;
                        dgMal_Kh_D["ID_tbl_Hesab_Mal_Kh_D", dgMal_Kh_D.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_ID_tbl;
                    }
                }
            }
            catch (Exception ex)
            {
                // Only ex.Message is shown. The exception is not rethrown, so the key press ends
                // normally.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
