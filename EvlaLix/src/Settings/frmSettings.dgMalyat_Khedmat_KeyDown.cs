/*
 * Handles key presses in the dgMalyat_Khedmat grid so that a Moen account or a Tafsl sub-account
 * can be picked for the current row through a modal search dialog. The picked value is written
 * back into the row's code, name, table-name and ID cells. Data reaches each dialog and comes back
 * from it only through GlobalVars fields: the handler seeds them from the row, opens the dialog,
 * then reads them once it closes. The Moen block runs first and may clear the Tafsl cells. The
 * Tafsl block then looks up the Moen code and its Tafsir_Pazir flag in tbl_Sarfasl before it
 * allows a Tafsl pick. Both lookups overwrite the form's shared dtSearch field, and any exception
 * is shown as a message instead of propagating.
 */
using DevComponents.DotNetBar;
using System;
using System.Windows.Forms;
using ClassLayer;
using FarsiMessageBox;
using System.Net.Http.Headers;
using EvlaLix.Search_Select;

namespace EvlaLix.Settings
{
    public partial class frmSettings : Form
    {
        /// <summary>
        /// Only the selection state of the current row's cells decides what happens, so a press on
        /// an unrelated cell falls through both blocks and changes nothing.
        /// </summary>
        private void dgMalyat_Khedmat_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys accepted by Is_Grid_Move_Key return at once, so these presses move around the
            // grid without opening a dialog or touching the row.
            if (Is_Grid_Move_Key(e.KeyCode))
                return;
            // A missing current row or a null cell Value hit by ToString throws inside this block
            // and ends in the catch below, leaving any cells already written as they are.
            try
            {

                if (dgMalyat_Khedmat["Nam_Moen_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Selected == true ||
                    dgMalyat_Khedmat["Cd_Moen_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Selected == true)
                {

                    // The globals are seeded with the row's current values and read back after the
                    // dialog closes, so if they come back unchanged the row keeps its original
                    // Moen account.
                    GlobalVars.Global_Code_Hesab_Sarfasl = dgMalyat_Khedmat["Cd_Moen_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                    GlobalVars.Global_Name_Hesab_Sarfasl = dgMalyat_Khedmat["Nam_Moen_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Value.ToString().Trim();

                    if (dgMalyat_Khedmat["Cd_Moen_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Selected == true)
                    {
                        GlobalVars.Global_Search_Str = "";
                        // The two branches differ only in the third argument, Focus_On_Code or
                        // Focus_On_Name, which matches whichever Moen cell was selected; the
                        // search string is emptied first each time.
                        frmSearch_Select_Moein frm = new frmSearch_Select_Moein("frmSettings", "", "Focus_On_Code");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                    }
                    else if (dgMalyat_Khedmat["Nam_Moen_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Selected == true)
                    {
                        GlobalVars.Global_Search_Str = "";
                        frmSearch_Select_Moein frm = new frmSearch_Select_Moein("frmSettings", "", "Focus_On_Name");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                    }

                    // For example, if the cell still holds 1101 and the globals now hold 1102, a
                    // different Moen account was chosen, so the Tafsl code and name, which
                    // belonged to 1101, are cleared.
                    if (dgMalyat_Khedmat["Cd_Moen_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
                    {

                        dgMalyat_Khedmat["Cd_Tafsl_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Value = "";
                        dgMalyat_Khedmat["Nam_Tafsl_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Value = "";

                    }

                    // An empty code after the dialog means no account is set, so every linked cell
                    // is emptied and the ID falls back to "0".
                    if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
                    {

                        dgMalyat_Khedmat["Cd_Tafsl_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Value = "";
                        dgMalyat_Khedmat["Nam_Tafsl_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Value = "";
                        dgMalyat_Khedmat["Cd_Moen_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Value = "";
                        dgMalyat_Khedmat["Nam_Moen_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Value = "";
                        dgMalyat_Khedmat["Name_tbl_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Value = "";
                        dgMalyat_Khedmat["ID_tbl_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Value = "0";


                    }
                    else
                    {

                        dgMalyat_Khedmat["Cd_Moen_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                        dgMalyat_Khedmat["Nam_Moen_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                        // Doubling each single quote keeps the code inside a well-formed N'...'
                        // Unicode literal; the query also returns Mahiyat_Hesab_Sarfasl, which
                        // this method does not read.
                        dtSearch = setting_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0)
                        {
                            if (dgMalyat_Khedmat["Cd_Tafsl_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Value.ToString().Trim() == "")
                            {
                                dgMalyat_Khedmat["Name_tbl_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgMalyat_Khedmat["ID_tbl_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                            }
                        }
                        else
                        {
                            // The warning shows when the code has no tbl_Sarfasl row. The cells
                            // keep the new code and name, while the table name and ID keep their
                            // previous values.
                            MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای حساب مالیات فاکتور های خدمت  از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }

                    }

                }


                // This block is checked separately after the Moen block, so within one key press
                // it sees any Tafsl cells that block has just cleared.
                if (dgMalyat_Khedmat["Nam_Tafsl_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Selected == true ||
                    dgMalyat_Khedmat["Cd_Tafsl_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Selected == true)
                {

                    // Without a Moen code no Tafsl can be chosen, so the Tafsl cells are reset,
                    // the row's reference defaults to tbl_Sarfasl with ID "0", and the handler
                    // ends.
                    if (dgMalyat_Khedmat["Cd_Moen_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Value.ToString().Trim() == "")
                    {
                        dgMalyat_Khedmat["Cd_Tafsl_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Value = "";
                        dgMalyat_Khedmat["Nam_Tafsl_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Value = "";
                        dgMalyat_Khedmat["Name_tbl_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgMalyat_Khedmat["ID_tbl_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Value = "0";

                        return;
                    }
                    dtSearch = setting_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgMalyat_Khedmat["Cd_Moen_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                    // A Moen code missing from tbl_Sarfasl clears the whole row reference before
                    // the warning, so the row is not left with a stale account.
                    if (dtSearch.Rows.Count <= 0)
                    {
                        dgMalyat_Khedmat["Cd_Moen_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Value = "";
                        dgMalyat_Khedmat["Nam_Moen_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Value = "";
                        dgMalyat_Khedmat["Cd_Tafsl_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Value = "";
                        dgMalyat_Khedmat["Nam_Tafsl_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Value = "";
                        dgMalyat_Khedmat["Name_tbl_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgMalyat_Khedmat["ID_tbl_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Value = "0";

                        MsgBox.ShowMessage(0, ".حساب معین برای حساب مالیات فاکتور های خدمت  از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                        return;
                    }

                    // Convert.ToBoolean on a string accepts "True" or "False" in any letter case
                    // and throws FormatException on other text, which the catch below reports. A
                    // false flag means this Moen takes no Tafsl, so the Tafsl cells are reset and
                    // the handler ends.
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                    {
                        dgMalyat_Khedmat["Cd_Tafsl_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Value = "";
                        dgMalyat_Khedmat["Nam_Tafsl_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Value = "";
                        dgMalyat_Khedmat["Name_tbl_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgMalyat_Khedmat["ID_tbl_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Value = "0";

                        return;
                    }

                    if (dgMalyat_Khedmat["Cd_Tafsl_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Selected == true)
                    {

                        // All four globals are seeded from the row, and the dialog receives the
                        // row's Moen code as its second argument. Both branches pass
                        // Focus_On_Name, even when the code cell is selected.
                        GlobalVars.Global_Search_Str = "";
                        GlobalVars.Global_Code_Hesab_Sarfasl = dgMalyat_Khedmat["Cd_Tafsl_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dgMalyat_Khedmat["Nam_Tafsl_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Type_Hesab = dgMalyat_Khedmat["Name_tbl_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_ID_tbl = dgMalyat_Khedmat["ID_tbl_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Value.ToString().Trim();

                        frmSearch_Select_Tafsil2 frm = new frmSearch_Select_Tafsil2("frmSettings", dgMalyat_Khedmat["Cd_Moen_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();

                    }
                    else if (dgMalyat_Khedmat["Nam_Tafsl_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Selected == true)
                    {
                        GlobalVars.Global_Search_Str = "";
                        GlobalVars.Global_Code_Hesab_Sarfasl = dgMalyat_Khedmat["Cd_Tafsl_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dgMalyat_Khedmat["Nam_Tafsl_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Type_Hesab = dgMalyat_Khedmat["Name_tbl_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_ID_tbl = dgMalyat_Khedmat["ID_tbl_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Value.ToString().Trim();

                        frmSearch_Select_Tafsil2 frm = new frmSearch_Select_Tafsil2("frmSettings", dgMalyat_Khedmat["Cd_Moen_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();

                    }

                    // One of the two branches above always runs under this block's condition, so
                    // this write-back follows every Tafsl dialog. All four cells take whatever the
                    // globals hold when the dialog closes, which is the row's own values if the
                    // dialog left the globals unchanged.
                    dgMalyat_Khedmat["Cd_Tafsl_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                    dgMalyat_Khedmat["Nam_Tafsl_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                    dgMalyat_Khedmat["Name_tbl_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                    dgMalyat_Khedmat["ID_tbl_Hesab_Mal_Khed", dgMalyat_Khedmat.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;
                }

            }
            catch (Exception ex)
            {
                // The exception's message is shown in a right-aligned warning box with an OK
                // button, and the handler returns normally.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

            }

        }
    }
}
