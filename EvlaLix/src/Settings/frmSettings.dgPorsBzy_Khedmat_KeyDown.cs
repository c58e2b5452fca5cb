/*
 * Lets the user pick a ledger account and a detail account for each row of the dgPorsBzy_Khedmat
 * grid from the keyboard, then writes the choice back into the row's cells. A key press on a Moein
 * cell opens a Moein picker, and one on a Tafsil cell opens a Tafsil picker scoped to the row's
 * Moein code. Each picker is handed its input, and its result is read back, through the shared
 * Global_* fields from GlobalVars, so those fields must be set before ShowDialog and read after
 * it. The row's Name_tbl and ID_tbl cells are kept in line with whichever account the row now
 * points at.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using ClassLayer.Settings;
using static ClassLayer.GlobalVars;

namespace EvlaLix.Settings
{
    public partial class frmSettings : Form
    {
        #region Fild+
        #endregion

        #region List
        /// <summary>
        /// Works on the grid's current row and the cell selected in it. Each branch picks its
        /// section by testing which of the code or name cells is selected, so the same key press
        /// can trigger different pickers depending on focus.
        /// </summary>
        private void dgPorsBzy_Khedmat_KeyDown(object sender, KeyEventArgs e)
        {
            // Navigation keys are left to the grid, so moving around the rows never opens a
            // picker.
            if (Is_Grid_Move_Key(e.KeyCode))
                return;
            #region Goto 
            // Reading Value.ToString() on an empty cell (null Value), a missing CurrentRow, or a
            // failed boolean parse throws, and that lands in the catch below instead of crashing
            // the form.
            try
            {
                #region Moein
                // The Moein section runs when either the Moein code or the Moein name cell is
                // selected.
                if (dgPorsBzy_Khedmat["Nam_Moen_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Selected ||
                    dgPorsBzy_Khedmat["Cd_Moen_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Selected)
                {
                    // The globals are loaded with the row's current values before the dialog. If
                    // the picker is cancelled and leaves them unchanged, the row keeps what it
                    // had.
                    Global_Code_Hesab_Sarfasl = dgPorsBzy_Khedmat["Cd_Moen_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                    Global_Name_Hesab_Sarfasl = dgPorsBzy_Khedmat["Nam_Moen_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Value.ToString().Trim();

                    // Only the focus hint differs between the two branches: the code cell opens
                    // the picker focused on its code field, and the name cell on its name field.
                    if (dgPorsBzy_Khedmat["Cd_Moen_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Selected)
                    {
                        Global_Search_Str = "";

                        // ShowDialog blocks until the picker closes, so every line after it sees
                        // the globals as the picker left them.
                        Search_Select.frmSearch_Select_Moein frm = new Search_Select.frmSearch_Select_Moein("frmSettings", "", "Focus_On_Code");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                    }
                    else if (dgPorsBzy_Khedmat["Nam_Moen_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Selected)
                    {
                        Global_Search_Str = "";

                        Search_Select.frmSearch_Select_Moein frm = new Search_Select.frmSearch_Select_Moein("frmSettings", "", "Focus_On_Name");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                    }

                    // A different Moein code invalidates any detail account picked under the old
                    // one, so both Tafsil cells are blanked. For example, a cell holding 1101 with
                    // the global now 1102 clears the Tafsil code and name.
                    if (dgPorsBzy_Khedmat["Cd_Moen_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Value.ToString() != Global_Code_Hesab_Sarfasl)
                    {
                        dgPorsBzy_Khedmat["Cd_Tafsl_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Value = "";
                        dgPorsBzy_Khedmat["Nam_Tafsl_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Value = "";
                    }

                    // An empty code after the dialog clears the whole account. ID_tbl is reset to
                    // "0" rather than blank, so the row still holds a numeric-looking id.
                    if (Global_Code_Hesab_Sarfasl == "")
                    {
                        dgPorsBzy_Khedmat["Cd_Tafsl_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Value = "";
                        dgPorsBzy_Khedmat["Nam_Tafsl_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Value = "";

                        dgPorsBzy_Khedmat["Cd_Moen_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Value = "";
                        dgPorsBzy_Khedmat["Nam_Moen_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Value = "";
                        dgPorsBzy_Khedmat["Name_tbl_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Value = "";
                        dgPorsBzy_Khedmat["ID_tbl_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Value = "0";
                    }
                    else
                    {
                        // The chosen code is written into the cell only now. That is why the
                        // comparison above could still see the old cell value.
                        dgPorsBzy_Khedmat["Cd_Moen_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Value = Global_Code_Hesab_Sarfasl;
                        dgPorsBzy_Khedmat["Nam_Moen_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Value = Global_Name_Hesab_Sarfasl;

                        // Single quotes in the code are doubled so the value fits inside the
                        // quoted N'' literal of the SQL string.
                        dtSearch = setting_class.select(@"select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0)
                        {
                            // The row points at the ledger row itself only while no detail account
                            // is set. Because the change check above already blanked Tafsil when
                            // the Moein code changed, a new Moein code always reaches this branch
                            // when the lookup finds a row. An unchanged code with an existing
                            // Tafsil keeps the old Name_tbl and ID_tbl.
                            if (dgPorsBzy_Khedmat["Cd_Tafsl_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Value.ToString().Trim() == "")
                            {
                                dgPorsBzy_Khedmat["Name_tbl_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgPorsBzy_Khedmat["ID_tbl_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                            }
                        }
                        else
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای حساب پورسانت بازاریاب فاکتور های خدمت از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    }
                }
                #endregion

                #region Tafsil
                // The Tafsil section runs when either Tafsil cell is selected, and it needs a
                // Moein code on the row first.
                if (dgPorsBzy_Khedmat["Nam_Tafsl_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Selected ||
                    dgPorsBzy_Khedmat["Cd_Tafsl_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Selected)
                {
                    // With no Moein code there is nothing to scope the detail picker by. The
                    // Tafsil cells are reset, the table name is set back to tbl_Sarfasl with id
                    // "0", and the handler stops.
                    if (dgPorsBzy_Khedmat["Cd_Moen_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Value.ToString().Trim() == "")
                    {
                        dgPorsBzy_Khedmat["Cd_Tafsl_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Value = "";
                        dgPorsBzy_Khedmat["Nam_Tafsl_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Value = "";
                        dgPorsBzy_Khedmat["Name_tbl_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgPorsBzy_Khedmat["ID_tbl_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Value = "0";
                        return;
                    }

                    // Looks up whether the row's Moein account allows detail accounts, using the
                    // same quote doubling as the earlier query.
                    dtSearch = setting_class.select(@"select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgPorsBzy_Khedmat["Cd_Moen_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                    // No matching row means the Moein code no longer exists in tbl_Sarfasl. The
                    // whole account is wiped from the row, the user is warned, and no picker
                    // opens.
                    if (!(dtSearch.Rows.Count > 0))
                    {
                        dgPorsBzy_Khedmat["Cd_Moen_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Value = "";
                        dgPorsBzy_Khedmat["Nam_Moen_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Value = "";
                        dgPorsBzy_Khedmat["Cd_Tafsl_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Value = "";
                        dgPorsBzy_Khedmat["Nam_Tafsl_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Value = "";
                        dgPorsBzy_Khedmat["Name_tbl_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgPorsBzy_Khedmat["ID_tbl_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Value = "0";
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین حساب پورسانت بازاریاب فاکتور های خدمت از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    // Tafsir_Pazir is parsed from its string form. A Moein account that does not
                    // take detail accounts gets its Tafsil cells cleared and no picker.
                    if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                    {
                        dgPorsBzy_Khedmat["Cd_Tafsl_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Value = "";
                        dgPorsBzy_Khedmat["Nam_Tafsl_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Value = "";
                        dgPorsBzy_Khedmat["Name_tbl_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgPorsBzy_Khedmat["ID_tbl_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Value = "0";
                        return;
                    }

                    // Both branches load the globals identically and open the picker with
                    // "Focus_On_Name", so the code and name cells behave the same here.
                    if (dgPorsBzy_Khedmat["Cd_Tafsl_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Selected)
                    {
                        Global_Search_Str = "";
                        // The current Tafsil code, name, table name and id are seeded into the
                        // globals so that a cancelled picker writes the same values back below.
                        Global_Code_Hesab_Sarfasl = dgPorsBzy_Khedmat["Cd_Tafsl_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                        Global_Name_Hesab_Sarfasl = dgPorsBzy_Khedmat["Nam_Tafsl_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                        Global_Type_Hesab = dgPorsBzy_Khedmat["Name_tbl_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                        Global_ID_tbl = dgPorsBzy_Khedmat["ID_tbl_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Value.ToString().Trim();

                        // The row's untrimmed Moein code is passed so the picker can limit its
                        // list to detail accounts under that Moein account.
                        Search_Select.frmSearch_Select_Tafsil2 frm = new Search_Select.frmSearch_Select_Tafsil2("frmSettings", dgPorsBzy_Khedmat["Cd_Moen_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                    }
                    else if (dgPorsBzy_Khedmat["Nam_Tafsl_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Selected)
                    {
                        Global_Search_Str = "";
                        Global_Code_Hesab_Sarfasl = dgPorsBzy_Khedmat["Cd_Tafsl_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                        Global_Name_Hesab_Sarfasl = dgPorsBzy_Khedmat["Nam_Tafsl_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                        Global_Type_Hesab = dgPorsBzy_Khedmat["Name_tbl_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                        Global_ID_tbl = dgPorsBzy_Khedmat["ID_tbl_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Value.ToString().Trim();

                        Search_Select.frmSearch_Select_Tafsil2 frm = new Search_Select.frmSearch_Select_Tafsil2("frmSettings", dgPorsBzy_Khedmat["Cd_Moen_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                    }

                    // All four cells are overwritten from the globals after the picker closes. The
                    // picker's result therefore decides the detail code and name, and also which
                    // table and id the row now refers to.
                    dgPorsBzy_Khedmat["Cd_Tafsl_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Value = Global_Code_Hesab_Sarfasl;
                    dgPorsBzy_Khedmat["Nam_Tafsl_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Value = Global_Name_Hesab_Sarfasl;
                    dgPorsBzy_Khedmat["Name_tbl_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Value = Global_Type_Hesab;
                    dgPorsBzy_Khedmat["ID_tbl_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Value = Global_ID_tbl;
                }
                #endregion
            }
            catch (Exception Err)
            {
                // Any exception from the lookups, the parse or a null cell is shown to the user in
                // the same right-aligned message box, and the row is left as far as it got.
                FarsiMessageBox.MsgBox.ShowMessage(0, Err.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
            #endregion
        }
        #endregion
    }
}
