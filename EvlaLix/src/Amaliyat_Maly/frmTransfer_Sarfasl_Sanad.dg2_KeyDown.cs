/*
 * Handles Enter in the transfer grid dg2, where each row holds a general (moen) account and a
 * detail (tafsil) account. Both halves of the row are picked through modal search dialogs, and the
 * GlobalVars fields carry values in both directions: they are loaded from the row before a dialog
 * opens and copied back into the row after it closes. When a general account is chosen,
 * tbl_Sarfasl is queried for its ID. Before a detail account can be picked, tbl_Sarfasl is queried
 * again to check that the general account exists and allows details. SQL text is built by string
 * concatenation through s1_class.select, and dtSearch holds the latest result.
 */
using System;
using System.Windows.Forms;

using ClassLayer;
using DataLayer;
using DevComponents.DotNetBar;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmTransfer_Sarfasl_Sanad : Form
    {
        /// <summary>
        /// Enter in dg2 on a selected account cell opens the matching search dialog. The
        /// general-account block runs first, so its result is already in the row when the detail
        /// block below reads it.
        /// </summary>
        void dg2_KeyDown(object sender, KeyEventArgs e)
        {
            // Every other key is ignored, so arrow and typing keys keep the grid's default
            // behaviour.
            if (e.KeyCode != Keys.Enter)
                return;
            // The handler reads CurrentRow.Index and calls Value.ToString() throughout, so a
            // missing current row or a null cell throws and ends in the catch below.
            try
            {
                if (dg2["Nam_Moen_To_Tafsil", dg2.CurrentRow.Index].Selected || dg2["Cd_Moen_To_Tafsil", dg2.CurrentRow.Index].Selected)
                {
                    // The globals are preloaded with the row's own code and name, so if the dialog
                    // leaves them untouched the row is rewritten with the values it already had.
                    GlobalVars.Global_Code_Hesab_Sarfasl = dg2["Cd_Moen_To_Tafsil", dg2.CurrentRow.Index].Value.ToString().Trim();
                    GlobalVars.Global_Name_Hesab_Sarfasl = dg2["Nam_Moen_To_Tafsil", dg2.CurrentRow.Index].Value.ToString().Trim();
                    if (dg2["Cd_Moen_To_Tafsil", dg2.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        // The code cell and the name cell open the same dialog; only the third
                        // argument differs, naming which field gets focus.
                        Search_Select.frmSearch_Select_Moein frmS = new Search_Select.frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Code");
                        frmS.StartPosition = FormStartPosition.CenterParent;
                        frmS.ShowDialog();
                    }
                    else if (dg2["Nam_Moen_To_Tafsil", dg2.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        Search_Select.frmSearch_Select_Moein frmS = new Search_Select.frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Name");
                        frmS.StartPosition = FormStartPosition.CenterParent;
                        frmS.ShowDialog();
                    }

                    // If the general code differs from the one now in the globals, the detail
                    // account chosen under the old general account is cleared. For example, a row
                    // at code 1101 with a detail set that switches to 1102 loses its detail code
                    // and name.
                    if (dg2["Cd_Moen_To_Tafsil", dg2.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
                    {
                        dg2["Cd_Tafsl_To_Tafsil", dg2.CurrentRow.Index].Value = ""; dg2["Nam_Tafsl_To_Tafsil", dg2.CurrentRow.Index].Value = "";
                    }
                    // An empty code after the dialog resets the whole row, and ID "0" marks that
                    // no table record is linked.
                    if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
                    {
                        dg2["Cd_Tafsl_To_Tafsil", dg2.CurrentRow.Index].Value = "";
                        dg2["Nam_Tafsl_To_Tafsil", dg2.CurrentRow.Index].Value = "";
                        dg2["Cd_Moen_To_Tafsil", dg2.CurrentRow.Index].Value = "";
                        dg2["Nam_Moen_To_Tafsil", dg2.CurrentRow.Index].Value = "";
                        dg2["Name_tbl_Hesab_To_Tafsil", dg2.CurrentRow.Index].Value = "";
                        dg2["ID_tbl_Hesab_To_Tafsil", dg2.CurrentRow.Index].Value = "0";
                    }
                    else
                    {
                        dg2["Cd_Moen_To_Tafsil", dg2.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                        dg2["Nam_Moen_To_Tafsil", dg2.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;

                        // Single quotes in the code are doubled so the value stays inside the
                        // N'...' literal. Only ID_tbl_Sarfasl is read from the result.
                        dtSearch = s1_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl " +
                        " from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                        // On a match the row is linked to tbl_Sarfasl, using the ID from the first
                        // returned row. With no match the code and name stay in the row, but the
                        // link is reset to "" and "0" and a warning is shown.
                        if (dtSearch.Rows.Count > 0)
                        {
                            dg2["Name_tbl_Hesab_To_Tafsil", dg2.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dg2["ID_tbl_Hesab_To_Tafsil", dg2.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                        }
                        else
                        {
                            dg2["Name_tbl_Hesab_To_Tafsil", dg2.CurrentRow.Index].Value = "";
                            dg2["ID_tbl_Hesab_To_Tafsil", dg2.CurrentRow.Index].Value = "0";
                            FarsiMessageBox.MsgBox.ShowMessage(0, "حساب معین به، 'در قسمت انتقال حساب تفصیل' در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }
                    }

                }
                if (dg2["Nam_Tafsl_To_Tafsil", dg2.CurrentRow.Index].Selected || dg2["Cd_Tafsl_To_Tafsil", dg2.CurrentRow.Index].Selected)
                {
                    // A detail account cannot be picked without a general account, so the detail
                    // cells are cleared and the handler stops. Unlike the empty-code reset above,
                    // the table name is kept as "tbl_Sarfasl" here.
                    if (dg2["Cd_Moen_To_Tafsil", dg2.CurrentRow.Index].Value.ToString().Trim() == "")
                    {
                        dg2["Cd_Tafsl_To_Tafsil", dg2.CurrentRow.Index].Value = "";
                        dg2["Nam_Tafsl_To_Tafsil", dg2.CurrentRow.Index].Value = "";
                        dg2["Name_tbl_Hesab_To_Tafsil", dg2.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dg2["ID_tbl_Hesab_To_Tafsil", dg2.CurrentRow.Index].Value = "0";
                        return;
                    }

                    // The general code is read back from the grid, not from the globals, because
                    // the detail block can run on its own when only a detail cell is selected.
                    dtSearch = s1_class.select("select Tafsir_Pazir" +
                                                " from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dg2["Cd_Moen_To_Tafsil", dg2.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                    // A general code that is not in tbl_Sarfasl clears the entire row and shows
                    // the same warning used in the general block.
                    if (!(dtSearch.Rows.Count > 0))
                    {
                        dg2["Cd_Moen_To_Tafsil", dg2.CurrentRow.Index].Value = "";
                        dg2["Nam_Moen_To_Tafsil", dg2.CurrentRow.Index].Value = "";
                        dg2["Cd_Tafsl_To_Tafsil", dg2.CurrentRow.Index].Value = "";
                        dg2["Nam_Tafsl_To_Tafsil", dg2.CurrentRow.Index].Value = "";
                        dg2["Name_tbl_Hesab_To_Tafsil", dg2.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dg2["ID_tbl_Hesab_To_Tafsil", dg2.CurrentRow.Index].Value = "0";
                        FarsiMessageBox.MsgBox.ShowMessage(0, "حساب معین به، 'در قسمت انتقال حساب تفصیل' در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    else
                    {
                        // Convert.ToBoolean accepts "True" or "False" in any case. Any other text,
                        // such as the empty string from a DBNull value, throws FormatException,
                        // which the catch reports. A false flag clears the detail cells without
                        // opening a dialog.
                        if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                        {
                            dg2["Cd_Tafsl_To_Tafsil", dg2.CurrentRow.Index].Value = "";
                            dg2["Nam_Tafsl_To_Tafsil", dg2.CurrentRow.Index].Value = "";
                            dg2["Name_tbl_Hesab_To_Tafsil", dg2.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dg2["ID_tbl_Hesab_To_Tafsil", dg2.CurrentRow.Index].Value = "0";
                            return;
                        }
                    }
                    if (dg2["Cd_Tafsl_To_Tafsil", dg2.CurrentRow.Index].Selected)
                    {

                        GlobalVars.Global_Search_Str = "";
                        // The current detail code, name, table type and ID are placed in the
                        // globals before the dialog opens. The general code is passed to the
                        // dialog's constructor instead.
                        GlobalVars.Global_Code_Hesab_Sarfasl = dg2["Cd_Tafsl_To_Tafsil", dg2.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dg2["Nam_Tafsl_To_Tafsil", dg2.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Type_Hesab = dg2["Name_tbl_Hesab_To_Tafsil", dg2.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_ID_tbl = dg2["ID_tbl_Hesab_To_Tafsil", dg2.CurrentRow.Index].Value.ToString().Trim();

                        Search_Select.frmSearch_Select_Tafsil2 frmS = new Search_Select.frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dg2["Cd_Moen_To_Tafsil", dg2.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                        frmS.StartPosition = FormStartPosition.CenterParent;
                        frmS.ShowDialog();

                    }
                    else if (dg2["Nam_Tafsl_To_Tafsil", dg2.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        GlobalVars.Global_Code_Hesab_Sarfasl = dg2["Cd_Tafsl_To_Tafsil", dg2.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dg2["Nam_Tafsl_To_Tafsil", dg2.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Type_Hesab = dg2["Name_tbl_Hesab_To_Tafsil", dg2.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_ID_tbl = dg2["ID_tbl_Hesab_To_Tafsil", dg2.CurrentRow.Index].Value.ToString().Trim();

                        // This branch matches the one above, including the "Focus_On_Name"
                        // argument.
                        Search_Select.frmSearch_Select_Tafsil2 frmS = new Search_Select.frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dg2["Cd_Moen_To_Tafsil", dg2.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                        frmS.StartPosition = FormStartPosition.CenterParent;
                        frmS.ShowDialog();
                    }

                    // These four assignments run whichever branch opened the dialog, so a closed
                    // dialog that changed nothing writes back the values loaded just before it.
                    dg2["Cd_Tafsl_To_Tafsil", dg2.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                    dg2["Nam_Tafsl_To_Tafsil", dg2.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                    dg2["Name_tbl_Hesab_To_Tafsil", dg2.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                    dg2["ID_tbl_Hesab_To_Tafsil", dg2.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;
                }
            }
            catch (Exception ff)
            {
                // Any exception in either block, including a null cell or a failed query, is shown
                // as a warning, and the row is left as far as the handler got.
                FarsiMessageBox.MsgBox.ShowMessage(0, ff.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
