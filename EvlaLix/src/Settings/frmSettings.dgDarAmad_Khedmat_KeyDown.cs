/*
 * Keeps the Moen and Tafsl account cells of the current row of dgDarAmad_Khedmat in step by
 * opening a modal search dialog and copying its choice back into the row. The grid and the dialogs
 * exchange data only through GlobalVars fields: the handler loads the row's current code, name
 * and, for Tafsl, table name and ID into them, shows the dialog, then reads the same fields back.
 * Account codes are checked against tbl_Sarfasl through setting_class.select, whose result goes
 * into the shared dtSearch field. The Moen block runs before the Tafsl block, so when both are
 * selected, a Moen change that clears the Tafsl cells is in place before the Tafsl checks read
 * them.
 */
#region using...

using System;
using System.Data;
using System.Windows.Forms;

using ClassLayer.Settings;
using ClassLayer;

using FarsiMessageBox;

#endregion using...

namespace EvlaLix.Settings
{
    public partial class frmSettings : Form
    {
        #region Class


        #endregion Class

        #region DataTable


        #endregion DataTable

        /// <summary>
        /// Handles a key press in the service-invoice revenue grid. It opens the search dialog for
        /// the ledger account or its sub-account, depending on which cell of the current row is
        /// selected, and writes the result back into that row. Any key but an arrow key or Tab
        /// triggers it.
        /// </summary>
        private void dgDarAmad_Khedmat_KeyDown(object sender, KeyEventArgs e)
        {
            // This check sits outside the try, so an exception thrown by Is_Grid_Move_Key is not
            // caught by the message-box handler below.
            if (Is_Grid_Move_Key(e.KeyCode))
                return;
            try
            {
                #region Hesab

                // This block runs when either Moen cell of the current row is selected. Each
                // Value.ToString() call throws on a null cell value, and the catch block then
                // shows the exception message.
                if (dgDarAmad_Khedmat["Nam_Moen_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index].Selected ||
                    dgDarAmad_Khedmat["Cd_Moen_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index].Selected)
                {
                    // The globals are loaded with the row's current values before the dialog
                    // opens. Whatever the dialog leaves in them is what gets written back. The
                    // cell itself keeps the old code, which the change test after the dialog
                    // needs.
                    GlobalVars.Global_Code_Hesab_Sarfasl = dgDarAmad_Khedmat["Cd_Moen_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                    GlobalVars.Global_Name_Hesab_Sarfasl = dgDarAmad_Khedmat["Nam_Moen_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index].Value.ToString().Trim();

                    // The dialog is the same in both branches except for the third argument:
                    // Focus_On_Code for the code cell and Focus_On_Name for the name cell.
                    // Global_Search_Str is emptied before each call.
                    if (dgDarAmad_Khedmat["Cd_Moen_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        EvlaLix.Search_Select.frmSearch_Select_Moein frm_Moein = new EvlaLix.Search_Select.frmSearch_Select_Moein("frmSettings", "", "Focus_On_Code");
                        frm_Moein.StartPosition = FormStartPosition.CenterParent;
                        frm_Moein.ShowDialog();
                    }
                    else if (dgDarAmad_Khedmat["Nam_Moen_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        EvlaLix.Search_Select.frmSearch_Select_Moein frm_Moein = new EvlaLix.Search_Select.frmSearch_Select_Moein("frmSettings", "", "Focus_On_Name");
                        frm_Moein.StartPosition = FormStartPosition.CenterParent;
                        frm_Moein.ShowDialog();
                    }

                    // The untrimmed cell text is compared with the global. For example, a cell
                    // holding 1101 and a dialog result of 1102 do not match, so the Tafsl code and
                    // name are cleared. Table name and ID are not touched here; the lookup below
                    // resets them.
                    if (dgDarAmad_Khedmat["Cd_Moen_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
                    {
                        dgDarAmad_Khedmat["Cd_Tafsl_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index].Value = "";
                        dgDarAmad_Khedmat["Nam_Tafsl_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index].Value = "";
                    }

                    // An empty code after the dialog empties the whole row's account data and sets
                    // the ID to "0". Note that the table name becomes "" here, while the Tafsl
                    // block uses "tbl_Sarfasl" for the same empty state.
                    if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
                    {
                        dgDarAmad_Khedmat["Cd_Tafsl_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index].Value = "";
                        dgDarAmad_Khedmat["Nam_Tafsl_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index].Value = "";

                        dgDarAmad_Khedmat["Cd_Moen_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index].Value = "";
                        dgDarAmad_Khedmat["Nam_Moen_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index].Value = "";
                        dgDarAmad_Khedmat["Name_tbl_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index].Value = "";
                        dgDarAmad_Khedmat["ID_tbl_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index].Value = "0";
                    }
                    else
                    {
                        dgDarAmad_Khedmat["Cd_Moen_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                        dgDarAmad_Khedmat["Nam_Moen_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;

                        // Single quotes in the code are doubled so the value stays inside the
                        // N'...' literal; for example, 11'0 becomes 11''0. Only the first returned
                        // row is read.
                        dtSearch = setting_class.select("select " +
                                                           "ID_tbl_Sarfasl," +
                                                           "Mahiyat_Hesab_Sarfasl " +
                                                        "from tbl_Sarfasl " +
                                                        "where Code_Hesab_Sarfasl=N'" + GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");

                        // With no matching row, the new code and name stay in the cells and only
                        // the message is shown.
                        if (dtSearch.Rows.Count > 0)
                        {
                            // The ID is tied to tbl_Sarfasl only when no Tafsl code is present. If
                            // the Moen code did not change and the Tafsl cells are still filled,
                            // their table name and ID are kept.
                            if (dgDarAmad_Khedmat["Cd_Tafsl_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index].Value.ToString().Trim() == "")
                            {
                                dgDarAmad_Khedmat["Name_tbl_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgDarAmad_Khedmat["ID_tbl_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                            }
                        }
                        else
                            MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای حساب حساب درآمد فاکتور های خدمت از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    }
                }

                #endregion Hesab
                #region Tafsil

                // This block is separate from the Moen block. It acts only when a Tafsl cell of
                // the current row is selected, and it always reads the Moen code as the Moen block
                // may have just left it.
                if (dgDarAmad_Khedmat["Nam_Tafsl_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index].Selected ||
                    dgDarAmad_Khedmat["Cd_Tafsl_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index].Selected)
                {
                    // Without a Moen code there is no account to search under. The Tafsl cells are
                    // emptied, the row falls back to tbl_Sarfasl with ID "0", and no dialog opens.
                    if (dgDarAmad_Khedmat["Cd_Moen_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index].Value.ToString().Trim() == "")
                    {
                        dgDarAmad_Khedmat["Cd_Tafsl_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index].Value = "";
                        dgDarAmad_Khedmat["Nam_Tafsl_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index].Value = "";
                        dgDarAmad_Khedmat["Name_tbl_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgDarAmad_Khedmat["ID_tbl_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index].Value = "0";

                        return;
                    }

                    // This looks up the Tafsir_Pazir flag of the row's trimmed Moen code, again
                    // with single quotes doubled.
                    dtSearch = setting_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgDarAmad_Khedmat["Cd_Moen_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                    // A Moen code that is missing from tbl_Sarfasl clears both the Moen and the
                    // Tafsl data, then warns the user and stops.
                    if (!(dtSearch.Rows.Count > 0))
                    {
                        dgDarAmad_Khedmat["Cd_Moen_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index].Value = "";
                        dgDarAmad_Khedmat["Nam_Moen_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index].Value = "";
                        dgDarAmad_Khedmat["Cd_Tafsl_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index].Value = "";
                        dgDarAmad_Khedmat["Nam_Tafsl_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index].Value = "";
                        dgDarAmad_Khedmat["Name_tbl_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgDarAmad_Khedmat["ID_tbl_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index].Value = "0";

                        MsgBox.ShowMessage(0, ".حساب معین حساب درآمد فاکتور های خدمت از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                        return;
                    }

                    // Convert.ToBoolean accepts only "True" or "False" text, in any letter case.
                    // Text such as "1", or the empty string from a DBNull value, throws a
                    // FormatException that the catch block reports. When the flag is false, the
                    // Tafsl cells are reset the same way as for an empty Moen code.
                    if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                    {
                        dgDarAmad_Khedmat["Cd_Tafsl_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index].Value = "";
                        dgDarAmad_Khedmat["Nam_Tafsl_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index].Value = "";
                        dgDarAmad_Khedmat["Name_tbl_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgDarAmad_Khedmat["ID_tbl_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index].Value = "0";

                        return;
                    }

                    // The current Tafsl code, name, table name and ID are loaded into the globals.
                    // Note that Global_Code_Hesab_Sarfasl and Global_Name_Hesab_Sarfasl now hold
                    // Tafsl values, so after this block they no longer carry the Moen code.
                    if (dgDarAmad_Khedmat["Cd_Tafsl_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";

                        GlobalVars.Global_Code_Hesab_Sarfasl = dgDarAmad_Khedmat["Cd_Tafsl_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dgDarAmad_Khedmat["Nam_Tafsl_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Type_Hesab = dgDarAmad_Khedmat["Name_tbl_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_ID_tbl = dgDarAmad_Khedmat["ID_tbl_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index].Value.ToString().Trim();

                        // Both branches pass the row's untrimmed Moen code and Focus_On_Name, so
                        // the dialog opens the same way whichever Tafsl cell is selected.
                        Search_Select.frmSearch_Select_Tafsil2 frm_Tafsil = new EvlaLix.Search_Select.frmSearch_Select_Tafsil2("frmSettings", dgDarAmad_Khedmat["Cd_Moen_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                        frm_Tafsil.StartPosition = FormStartPosition.CenterParent;
                        frm_Tafsil.ShowDialog();
                    }
                    else if (dgDarAmad_Khedmat["Nam_Tafsl_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";

                        GlobalVars.Global_Code_Hesab_Sarfasl = dgDarAmad_Khedmat["Cd_Tafsl_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dgDarAmad_Khedmat["Nam_Tafsl_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Type_Hesab = dgDarAmad_Khedmat["Name_tbl_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_ID_tbl = dgDarAmad_Khedmat["ID_tbl_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index].Value.ToString().Trim();

                        Search_Select.frmSearch_Select_Tafsil2 frm_Tafsil = new EvlaLix.Search_Select.frmSearch_Select_Tafsil2("frmSettings", dgDarAmad_Khedmat["Cd_Moen_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                        frm_Tafsil.StartPosition = FormStartPosition.CenterParent;
                        frm_Tafsil.ShowDialog();
                    }

                    // The write-back is unconditional. The outer condition guarantees that one of
                    // the two branches ran, so all four cells take whatever values the dialog left
                    // in the globals, which are the row's own values if the dialog changed
                    // nothing.
                    dgDarAmad_Khedmat["Cd_Tafsl_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                    dgDarAmad_Khedmat["Nam_Tafsl_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                    dgDarAmad_Khedmat["Name_tbl_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                    dgDarAmad_Khedmat["ID_tbl_Hesab_DrAmad_Khed", dgDarAmad_Khedmat.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;
                }

                #endregion Tafsil
            }
            catch (Exception ex)
            {
                // Any exception raised inside the try ends the handler at that point. Cells
                // written before the failure keep their new values, and the exception text is
                // shown in an exclamation box.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
