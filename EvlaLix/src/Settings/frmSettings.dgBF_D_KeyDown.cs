/*
 * Fills the Moen and Tafsl account cells of the current dgBF_D row through modal search dialogs,
 * and checks them against tbl_Sarfasl. Data goes to and from the dialogs through
 * ClassLayer.GlobalVars fields: the handler copies the row's values into those fields, shows the
 * dialog, then copies the fields back into the row's cells. Lookups run through
 * setting_class.select, and each result is stored in the dtSearch field, which every new lookup
 * overwrites. A Tafsl search opens only when the row's Moen code exists in tbl_Sarfasl and its
 * Tafsir_Pazir flag is true; otherwise the Tafsl cells are cleared.
 */
using ClassLayer.Settings;
using System;
using System.Data;
using System.Windows.Forms;

namespace EvlaLix.Settings
{
    public partial class frmSettings : Form
    {

        /// <summary>
        /// Any key press but an arrow key or Tab over a Moen or Tafsl cell opens the matching search dialog. Results come
        /// back through the ClassLayer.GlobalVars fields, not through a return value, so every read
        /// of those fields must come after ShowDialog returns.
        /// </summary>
        private void dgBF_D_KeyDown(object sender, KeyEventArgs e)
        {
            // When Is_Grid_Move_Key returns true, the handler does nothing, so that key does not
            // open a dialog.
            if (Is_Grid_Move_Key(e.KeyCode))
                return;
            // A null CurrentRow or a null cell Value throws on the first access below. The catch
            // at the end turns that into a message, but cells already written by then keep their
            // new values.
            try
            {
                #region کد و نام حساب معین

                // The Moen block and the Tafsl block further down are separate if statements, not
                // if/else. So if cells from both pairs are selected at once, both blocks run in
                // turn.
                if (dgBF_D["Nam_Moen_BF_D", dgBF_D.CurrentRow.Index].Selected ||
                    dgBF_D["Cd_Moen_BF_D", dgBF_D.CurrentRow.Index].Selected)
                {

                    // The fields start with the row's current code and name. If the dialog does
                    // not overwrite them, the comparison and write-back below see the row's own
                    // values.
                    ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl =
                        dgBF_D["Cd_Moen_BF_D", dgBF_D.CurrentRow.Index].Value.ToString().Trim();
                    ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl =
                        dgBF_D["Nam_Moen_BF_D", dgBF_D.CurrentRow.Index].Value.ToString().Trim();


                    if (dgBF_D["Cd_Moen_BF_D", dgBF_D.CurrentRow.Index].Selected)
                    {
                        // The search text is cleared before each dialog opens.
                        ClassLayer.GlobalVars.Global_Search_Str = "";
                        // This call differs from the Nam branch only in its last argument,
                        // Focus_On_Code instead of Focus_On_Name.
                        Search_Select.frmSearch_Select_Moein frm =
                            new Search_Select.frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "",
                                "Focus_On_Code");

                        frm.StartPosition = FormStartPosition.CenterParent;
                        // The global fields below are read only after ShowDialog returns, which is
                        // when the dialog's result is in them.
                        frm.ShowDialog();
                    }
                    else if (dgBF_D["Nam_Moen_BF_D", dgBF_D.CurrentRow.Index].Selected)
                    {
                        ClassLayer.GlobalVars.Global_Search_Str = "";
                        Search_Select.frmSearch_Select_Moein frm =
                            new Search_Select.frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "",
                                "Focus_On_Name");

                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                    }

                    // The cell's untrimmed value is compared with the trimmed global field. For
                    // example, a cell " 101" with the field "101" counts as a change and clears
                    // the Tafsl cells.
                    if (dgBF_D["Cd_Moen_BF_D", dgBF_D.CurrentRow.Index].Value.ToString() !=
                        ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl)
                    {
                        // Clearing the Tafsl pair here means a Moen change never leaves a Tafsl
                        // beside a different Moen code. It also routes a changed, found Moen into
                        // the tbl_Sarfasl assignment below.
                        dgBF_D["Cd_Tafsl_BF_D", dgBF_D.CurrentRow.Index].Value = "";
                        dgBF_D["Nam_Tafsl_BF_D", dgBF_D.CurrentRow.Index].Value = "";
                    }

                    // An empty result clears every account cell of the row, and the ID cell gets
                    // "0" rather than an empty string.
                    if (ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl == "")
                    {
                        dgBF_D["Cd_Tafsl_BF_D", dgBF_D.CurrentRow.Index].Value = "";
                        dgBF_D["Nam_Tafsl_BF_D", dgBF_D.CurrentRow.Index].Value = "";

                        dgBF_D["Cd_Moen_BF_D", dgBF_D.CurrentRow.Index].Value = "";
                        dgBF_D["Nam_Moen_BF_D", dgBF_D.CurrentRow.Index].Value = "";

                        dgBF_D["Name_tbl_Hesab_BF_D", dgBF_D.CurrentRow.Index].Value = "";
                        dgBF_D["ID_tbl_Hesab_BF_D", dgBF_D.CurrentRow.Index].Value = "0";
                    }
                    else
                    {
                        // The chosen Moen is written back before the lookup, so the row keeps it
                        // even when the lookup finds no row.
                        dgBF_D["Cd_Moen_BF_D", dgBF_D.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl;
                        dgBF_D["Nam_Moen_BF_D", dgBF_D.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;

                        // Single quotes are doubled so that the code stays inside the N'...'
                        // Unicode literal.
                        dtSearch =
                            setting_class.select(
                                    "select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" +
                                    ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") +
                                    "'");
                        if (dtSearch.Rows.Count > 0)
                        {
                            // Name_tbl_Hesab_BF_D and ID_tbl_Hesab_BF_D point to the tbl_Sarfasl
                            // row only when no Tafsl is set. When a Tafsl is kept, they still
                            // refer to it.
                            if (dgBF_D["Cd_Tafsl_BF_D", dgBF_D.CurrentRow.Index].Value.ToString().Trim() == "")
                            {
                                dgBF_D["Name_tbl_Hesab_BF_D", dgBF_D.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgBF_D["ID_tbl_Hesab_BF_D", dgBF_D.CurrentRow.Index].Value =
                                    dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                            }
                        }
                        else
                        {
                            // When no row is found, only this message is shown; the Moen cells
                            // keep the values just written.
                            FarsiMessageBox.MsgBox.ShowMessage(0,
                                ".حساب معین انتخاب شده برای برگشت از فروش داخلی از سیستم حذف شده است",
                                "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                        }
                    }
                }
                #endregion

                #region حساب تفصیلی

                if (dgBF_D["Nam_Tafsl_BF_D", dgBF_D.CurrentRow.Index].Selected ||
                    dgBF_D["Cd_Tafsl_BF_D", dgBF_D.CurrentRow.Index].Selected)
                {

                    // With no Moen code there is nothing to search under. The Tafsl cells are
                    // cleared, the reference is reset to tbl_Sarfasl with ID "0", and no dialog
                    // opens.
                    if (dgBF_D["Cd_Moen_BF_D", dgBF_D.CurrentRow.Index].Value.ToString().Trim() == "")
                    {
                        dgBF_D["Cd_Tafsl_BF_D", dgBF_D.CurrentRow.Index].Value = "";
                        dgBF_D["Nam_Tafsl_BF_D", dgBF_D.CurrentRow.Index].Value = "";

                        dgBF_D["Name_tbl_Hesab_BF_D", dgBF_D.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgBF_D["ID_tbl_Hesab_BF_D", dgBF_D.CurrentRow.Index].Value = "0";
                        return;
                    }
                    else
                    {
                        // The Moen code from the cell is trimmed and quote-escaped in the same way
                        // as in the Moen lookup.
                        dtSearch =
                            setting_class.select(
                                    "select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" +
                                    dgBF_D["Cd_Moen_BF_D", dgBF_D.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") +
                                    "'");
                        // When the Moen code is not found, the row's whole account reference is
                        // cleared before the message, so no stale Moen or Tafsl stays in the row.
                        if (dtSearch.Rows.Count == 0)
                        {
                            dgBF_D["Cd_Moen_BF_D", dgBF_D.CurrentRow.Index].Value = "";
                            dgBF_D["Nam_Moen_BF_D", dgBF_D.CurrentRow.Index].Value = "";

                            dgBF_D["Cd_Tafsl_BF_D", dgBF_D.CurrentRow.Index].Value = "";
                            dgBF_D["Nam_Tafsl_BF_D", dgBF_D.CurrentRow.Index].Value = "";

                            dgBF_D["Name_tbl_Hesab_BF_D", dgBF_D.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgBF_D["ID_tbl_Hesab_BF_D", dgBF_D.CurrentRow.Index].Value = "0";
                            FarsiMessageBox.MsgBox.ShowMessage(0,
                                ".حساب معین برای برگشت از فروش داخلی از سیستم حذف شده است", "خطا",
                                "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                            return;
                        }

                        // The column text must read True or False, ignoring case. Any other text
                        // throws FormatException, which ends in the catch below.
                        if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                        {
                            // When the Moen does not take a Tafsl, the Tafsl cells are cleared and
                            // the reference goes back to tbl_Sarfasl with ID "0".
                            dgBF_D["Cd_Tafsl_BF_D", dgBF_D.CurrentRow.Index].Value = "";
                            dgBF_D["Nam_Tafsl_BF_D", dgBF_D.CurrentRow.Index].Value = "";

                            dgBF_D["Name_tbl_Hesab_BF_D", dgBF_D.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgBF_D["ID_tbl_Hesab_BF_D", dgBF_D.CurrentRow.Index].Value = "0";
                            return;
                        }


                        if (dgBF_D["Cd_Tafsl_BF_D", dgBF_D.CurrentRow.Index].Selected)
                        {
                            // Global_Code_Hesab_Sarfasl and Global_Name_Hesab_Sarfasl carry the
                            // Tafsl code and name here, not the Moen's.
                            ClassLayer.GlobalVars.Global_Search_Str = "";
                            ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl =
                                dgBF_D["Cd_Tafsl_BF_D", dgBF_D.CurrentRow.Index].Value.ToString().Trim();
                            ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl =
                                dgBF_D["Nam_Tafsl_BF_D", dgBF_D.CurrentRow.Index].Value.ToString().Trim();

                            // The table name and ID are passed in as well, so the copy-back after
                            // the dialog fills them even when the dialog does not change them.
                            ClassLayer.GlobalVars.Global_Type_Hesab =
                                dgBF_D["Name_tbl_Hesab_BF_D", dgBF_D.CurrentRow.Index].Value.ToString().Trim();
                            ClassLayer.GlobalVars.Global_ID_tbl =
                                dgBF_D["ID_tbl_Hesab_BF_D", dgBF_D.CurrentRow.Index].Value.ToString().Trim();

                            // The dialog receives the row's Moen code, untrimmed, as its second
                            // argument.
                            Search_Select.frmSearch_Select_Tafsil2 frm =
                                new Search_Select.frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany",
                                    dgBF_D["Cd_Moen_BF_D", dgBF_D.CurrentRow.Index].Value.ToString(),
                                    "Focus_On_Name");
                            frm.StartPosition = FormStartPosition.CenterParent;
                            // The field copy-back after the if/else runs once this modal dialog
                            // has closed.
                            frm.ShowDialog();
                        }
                        else if (dgBF_D["Nam_Tafsl_BF_D", dgBF_D.CurrentRow.Index].Selected)
                        {
                            // This branch does the same steps as the Cd branch, including the
                            // Focus_On_Name argument.
                            ClassLayer.GlobalVars.Global_Search_Str = "";
                            ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl =
                                dgBF_D["Cd_Tafsl_BF_D", dgBF_D.CurrentRow.Index].Value.ToString().Trim();
                            ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl =
                                dgBF_D["Nam_Tafsl_BF_D", dgBF_D.CurrentRow.Index].Value.ToString().Trim();

                            ClassLayer.GlobalVars.Global_Type_Hesab =
                                dgBF_D["Name_tbl_Hesab_BF_D", dgBF_D.CurrentRow.Index].Value.ToString().Trim();
                            ClassLayer.GlobalVars.Global_ID_tbl =
                                dgBF_D["ID_tbl_Hesab_BF_D", dgBF_D.CurrentRow.Index].Value.ToString().Trim();

                            Search_Select.frmSearch_Select_Tafsil2 frm =
                                new Search_Select.frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany",
                                    dgBF_D["Cd_Moen_BF_D", dgBF_D.CurrentRow.Index].Value.ToString(),
                                    "Focus_On_Name");
                            frm.StartPosition = FormStartPosition.CenterParent;
                            frm.ShowDialog();
                        }


                        // This copy-back runs without any check, so the four cells take whatever
                        // the global fields hold after the dialog. A dialog that leaves them
                        // unchanged writes back the values seeded above.
                        dgBF_D["Cd_Tafsl_BF_D", dgBF_D.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl;
                        dgBF_D["Nam_Tafsl_BF_D", dgBF_D.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;

                        dgBF_D["Name_tbl_Hesab_BF_D", dgBF_D.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Type_Hesab;
                        dgBF_D["ID_tbl_Hesab_BF_D", dgBF_D.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_ID_tbl;
                    }
                }
                #endregion
            }
            catch (Exception exception)
            {
                // Every exception from the grid, the lookups or the dialogs ends here as a single
                // message with exception.Message.
                FarsiMessageBox.MsgBox.ShowMessage(0, exception.Message, "خطا", "تایید", "بله", "انصراف",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
                    MessageBoxOptions.RightAlign);
            }
        }
    }
}
