/*
 * Handles a double-click on the dgMMa_Kh_V grid by letting the user pick a Moen or a Tafsl account
 * for the current row through a modal search dialog. The handler and the dialogs share state only
 * through ClassLayer.GlobalVars: the handler fills the globals with the row's current values,
 * opens the dialog, and then copies whatever the globals hold back into the row. A Moen pick is
 * then checked against tbl_Sarfasl, and when no Tafsl is set the row's Name_tbl/ID cells are
 * pointed at that tbl_Sarfasl row. A Tafsl pick is allowed only when the row's Moen code exists
 * and its Tafsir_Pazir flag is true.
 */
namespace EvlaLix.Settings
{
    public partial class frmSettings : System.Windows.Forms.Form
    {

        /// <summary>
        /// Works only on the current row, not on e.RowIndex, and branches on which named cells of
        /// that row are selected. The Moen block and the Tafsl block are separate ifs, so the
        /// selected cell decides which one runs.
        /// </summary>
        private void dgMMa_Kh_V_CellDoubleClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            try
            {
                // With no rows there is no current row to index, so nothing is done.
                if (dgMMa_Kh_V.Rows.Count > 0)
                {
                    // Moen part: either the code cell or the name cell starts the account dialog.
                    if (dgMMa_Kh_V["Nam_Moen_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Selected ||
                        dgMMa_Kh_V["Cd_Moen_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Selected)
                    {
                        // The globals are loaded with the row's current values first, so if the
                        // dialog closes without changing them the row is written back with its own
                        // trimmed values.
                        ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = dgMMa_Kh_V["Cd_Moen_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Value.ToString().Trim();
                        ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = dgMMa_Kh_V["Nam_Moen_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Value.ToString().Trim();
                        if (dgMMa_Kh_V["Cd_Moen_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Selected)
                        {
                            // The search string is cleared before every dialog so an earlier
                            // search does not carry over into this one.
                            ClassLayer.GlobalVars.Global_Search_Str = "";
                            // The last argument tells the dialog which field to focus: the code
                            // for the code cell and the name for the name cell.
                            EvlaLix.Search_Select.frmSearch_Select_Moein frm = new Search_Select.frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Code");
                            frm.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                            // ShowDialog blocks until the dialog closes, so the globals read below
                            // already hold its result.
                            frm.ShowDialog();
                        }

                        else if (dgMMa_Kh_V["Nam_Moen_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Selected)
                        {
                            ClassLayer.GlobalVars.Global_Search_Str = "";
                            Search_Select.frmSearch_Select_Moein frm = new Search_Select.frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Name");
                            frm.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                            frm.ShowDialog();
                        }
                        // A changed code makes the old Tafsl meaningless. For example, if the cell
                        // holds "1101" and the dialog leaves "1102" in the global, both Tafsl
                        // cells are cleared. The cell is compared untrimmed against the trimmed
                        // global.
                        if (dgMMa_Kh_V["Cd_Moen_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Value.ToString() !=
                            ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl)
                        {

                            dgMMa_Kh_V["Cd_Tafsl_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Value = "";
                            dgMMa_Kh_V["Nam_Tafsl_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Value = "";
                        }
                        // An empty code is treated as clearing the account: the whole row is
                        // blanked and ID is set to "0".
                        if (ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl == "")
                        {
                            dgMMa_Kh_V["Cd_Tafsl_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Value = "";
                            dgMMa_Kh_V["Nam_Tafsl_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Value = "";
                            dgMMa_Kh_V["Cd_Moen_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Value = "";
                            dgMMa_Kh_V["Nam_Moen_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Value = "";
                            dgMMa_Kh_V["Name_tbl_Hesab_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Value = "";
                            dgMMa_Kh_V["ID_tbl_Hesab_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Value = "0";
                        }
                        else
                        {
                            // The chosen code and name go into the row before the lookup, so they
                            // stay even if the lookup below finds nothing.
                            dgMMa_Kh_V["Cd_Moen_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl;
                            dgMMa_Kh_V["Nam_Moen_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;
                            // Apostrophes in the code are doubled so it fits inside the N'...'
                            // string literal. Only ID_tbl_Sarfasl is read from the result.
                            dtSearch = setting_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count > 0)
                            {
                                // The row is pointed at tbl_Sarfasl only when it has no Tafsl. An
                                // existing Tafsl keeps its own Name_tbl/ID values, which only
                                // happens when the code did not change above.
                                if (dgMMa_Kh_V["Cd_Tafsl_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Value.ToString().Trim() == "")
                                {
                                    dgMMa_Kh_V["Name_tbl_Hesab_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Value ="tbl_Sarfasl";
                                    dgMMa_Kh_V["ID_tbl_Hesab_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                                }
                            }
                            else
                            {
                                // When the code is not in tbl_Sarfasl the user is warned, but the
                                // new code and name stay in the row and Name_tbl/ID are left
                                // unchanged.
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای حساب مالیات عملکردی از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف",
                                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                            }
                        }
                    }
                    // Tafsl part: it needs a valid Moen code already in the row, because the Tafsl
                    // dialog receives that code.
                    if (dgMMa_Kh_V["Nam_Tafsl_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Selected ||
                    dgMMa_Kh_V["Cd_Tafsl_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Selected)
                    {
                        // Without a Moen code there is nothing to select against. The Tafsl cells
                        // are reset to the tbl_Sarfasl/"0" defaults and the handler returns.
                        if (dgMMa_Kh_V["Cd_Moen_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Value.ToString().Trim() == "")
                        {
                            dgMMa_Kh_V["Cd_Tafsl_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Value = "";
                            dgMMa_Kh_V["Nam_Tafsl_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Value = "";
                            dgMMa_Kh_V["Name_tbl_Hesab_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgMMa_Kh_V["ID_tbl_Hesab_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Value = "0";
                            return;
                        }
                        // Only the Tafsir_Pazir flag of the row's Moen account is needed, and it
                        // decides whether a Tafsl is allowed.
                        dtSearch = setting_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" +
                           dgMMa_Kh_V["Cd_Moen_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                       
                        // If the Moen code no longer exists, the whole row is cleared and a
                        // warning is shown before returning, so no Tafsl dialog opens for a
                        // missing account.
                        if (dtSearch.Rows.Count < 1)
                        {
                            dgMMa_Kh_V["Cd_Moen_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Value = "";
                            dgMMa_Kh_V["Nam_Moen_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Value = "";
                            dgMMa_Kh_V["Cd_Tafsl_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Value = "";
                            dgMMa_Kh_V["Nam_Tafsl_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Value = "";
                            dgMMa_Kh_V["Name_tbl_Hesab_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgMMa_Kh_V["ID_tbl_Hesab_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Value = "0";
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین برای حساب مالیات عملکردی از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف",
                            System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                            return;
                        }
                        // The flag is parsed from its string form, so a boolean column gives
                        // "True" or "False". Any other text makes Convert.ToBoolean throw, and the
                        // catch below reports it. A false flag removes any Tafsl and resets the
                        // row to tbl_Sarfasl/"0".
                        if (!System.Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                        {
                            dgMMa_Kh_V["Cd_Tafsl_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Value = "";
                            dgMMa_Kh_V["Nam_Tafsl_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Value = "";
                            dgMMa_Kh_V["Name_tbl_Hesab_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgMMa_Kh_V["ID_tbl_Hesab_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Value = "0";
                            return;
                        }
                        // All four globals, including Global_Type_Hesab and Global_ID_tbl, are
                        // seeded from the row, so a cancelled dialog writes the same values back.
                        if (dgMMa_Kh_V["Cd_Tafsl_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Selected)
                        {
                            ClassLayer.GlobalVars.Global_Search_Str = "";
                            ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = dgMMa_Kh_V["Cd_Tafsl_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Value.ToString().Trim();
                            ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = dgMMa_Kh_V["Nam_Tafsl_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Value.ToString().Trim();
                            ClassLayer.GlobalVars.Global_Type_Hesab = dgMMa_Kh_V["Name_tbl_Hesab_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Value.ToString().Trim();
                            ClassLayer.GlobalVars.Global_ID_tbl = dgMMa_Kh_V["ID_tbl_Hesab_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Value.ToString().Trim();
                            // The untrimmed Moen code from the row is passed to the dialog. Both
                            // the code-cell and name-cell branches pass "Focus_On_Name".
                            Search_Select.frmSearch_Select_Tafsil2 frm = new Search_Select.frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany",
                                 dgMMa_Kh_V["Cd_Moen_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                            frm.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                            frm.ShowDialog();
                        }

                        else if (dgMMa_Kh_V["Nam_Tafsl_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Selected)
                        {
                            ClassLayer.GlobalVars.Global_Search_Str = "";
                            ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = dgMMa_Kh_V["Cd_Tafsl_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Value.ToString().Trim();
                            ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = dgMMa_Kh_V["Nam_Tafsl_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Value.ToString().Trim();
                            ClassLayer.GlobalVars.Global_Type_Hesab = dgMMa_Kh_V["Name_tbl_Hesab_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Value.ToString().Trim();
                            ClassLayer.GlobalVars.Global_ID_tbl = dgMMa_Kh_V["ID_tbl_Hesab_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Value.ToString().Trim();
                            EvlaLix.Search_Select.frmSearch_Select_Tafsil2 frm = new EvlaLix.Search_Select.frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany",
                                 dgMMa_Kh_V["Cd_Moen_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                            frm.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                            frm.ShowDialog();
                        }
                        // One of the two branches above always ran, because the enclosing
                        // condition requires a selected Tafsl cell, so these four globals are
                        // fresh for this row.
                        dgMMa_Kh_V["Cd_Tafsl_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl;
                        dgMMa_Kh_V["Nam_Tafsl_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;
                        dgMMa_Kh_V["Name_tbl_Hesab_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Type_Hesab;
                        dgMMa_Kh_V["ID_tbl_Hesab_MMa_Kh_V", dgMMa_Kh_V.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_ID_tbl;
                    }

                }
            }
            catch (System.Exception Ex)
            {
                // Any exception, such as ToString on a null cell Value, a failing select or an
                // unparseable flag, is only shown as a message. Cells already written before the
                // exception keep their new values.
                FarsiMessageBox.MsgBox.ShowMessage(0, Ex.Message, "خطا", "تایید", "بله", "انصراف",
                 System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
            }
        }
    }
}
