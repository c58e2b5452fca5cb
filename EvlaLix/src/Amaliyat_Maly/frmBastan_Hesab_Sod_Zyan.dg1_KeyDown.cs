/*
 * Lets the user pick, from the keyboard, the accounts held in the current row of grid dg1. There
 * are two of them: a Moen account (code and name columns) and, when tbl_Sarfasl marks that account
 * Tafsir_Pazir, a Tafsl account. Each pick first loads static fields on GlobalVars from the row's
 * cells and opens a modal search form. After the form closes, the same fields are read back into
 * the row, so the form and this handler share data only through GlobalVars. The Moen pick also
 * looks up the account's ID in tbl_Sarfasl through s1_class. It stores the table name and ID in
 * the row's Name_tbl and ID_tbl columns.
 */
#region

using ClassLayer;
using ClassLayer.Amaliyat_Maly_Class;
using FarsiMessageBox;
using EvlaLix.Search_Select;
using System;
using System.Windows.Forms;

#endregion

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmBastan_Hesab_Sod_Zyan : Form
    {
        #region DataGridView Key Events

        /// <summary>
        /// Runs on every key press, because e is never inspected. The Moen block and the Tafsl
        /// block are separate if statements, so both run in one press if cells of both are
        /// selected.
        /// </summary>
        private void dg1_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (dg1["Nam_Moen_maliyat_Amalkardi", dg1.CurrentRow.Index].Selected ||
                    dg1["Cd_Moen_maliyat_Amalkardi", dg1.CurrentRow.Index].Selected)
                {
                    // Prefilling the globals with the cell's current values means the row keeps
                    // its account if the search form closes without changing them.
                    GlobalVars.Global_Code_Hesab_Sarfasl =
                        dg1["Cd_Moen_maliyat_Amalkardi", dg1.CurrentRow.Index].Value.ToString().Trim();
                    GlobalVars.Global_Name_Hesab_Sarfasl =
                        dg1["Nam_Moen_maliyat_Amalkardi", dg1.CurrentRow.Index].Value.ToString().Trim();

                    // A selected code cell opens the form with Focus_On_Code and a selected name
                    // cell with Focus_On_Name; the shared search string is emptied first so an
                    // earlier search does not carry over.
                    if (dg1["Cd_Moen_maliyat_Amalkardi", dg1.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        var frm = new frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Code")
                        {
                            StartPosition = FormStartPosition.CenterParent
                        };
                        frm.ShowDialog();
                    }
                    else if (dg1["Nam_Moen_maliyat_Amalkardi", dg1.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        var frm = new frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Name")
                        {
                            StartPosition = FormStartPosition.CenterParent
                        };
                        frm.ShowDialog();
                    }

                    // A new Moen code makes the old Tafsl account stale, so it is cleared. For
                    // example, a cell holding 1101 and a returned 1102 empties both Tafsl columns.
                    if (dg1["Cd_Moen_maliyat_Amalkardi", dg1.CurrentRow.Index].Value.ToString() !=
                        GlobalVars.Global_Code_Hesab_Sarfasl)
                    {
                        dg1["Cd_Tafsl_maliyat_Amalkardi", dg1.CurrentRow.Index].Value = "";
                        dg1["Nam_Tafsl_maliyat_Amalkardi", dg1.CurrentRow.Index].Value = "";
                    }

                    // An empty code returned from the form clears the whole row's account data and
                    // sets the ID to "0", with an empty table name.
                    if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
                    {
                        dg1["Cd_Tafsl_maliyat_Amalkardi", dg1.CurrentRow.Index].Value = "";
                        dg1["Nam_Tafsl_maliyat_Amalkardi", dg1.CurrentRow.Index].Value = "";
                        dg1["Cd_Moen_maliyat_Amalkardi", dg1.CurrentRow.Index].Value = "";
                        dg1["Nam_Moen_maliyat_Amalkardi", dg1.CurrentRow.Index].Value = "";
                        dg1["Name_tbl_Hesab_maliyat_Amalkardi", dg1.CurrentRow.Index].Value = "";
                        dg1["ID_tbl_Hesab_maliyat_Amalkardi", dg1.CurrentRow.Index].Value = "0";
                    }
                    else
                    {
                        dg1["Cd_Moen_maliyat_Amalkardi", dg1.CurrentRow.Index].Value =
                            GlobalVars.Global_Code_Hesab_Sarfasl;
                        dg1["Nam_Moen_maliyat_Amalkardi", dg1.CurrentRow.Index].Value =
                            GlobalVars.Global_Name_Hesab_Sarfasl;

                        // The code is inserted into the SQL text with single quotes doubled, so a
                        // quote inside a code stays part of the N'...' literal. Only the first
                        // matching row's ID_tbl_Sarfasl is used.
                        dtSearch = s1_class.select(
                            @"select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" +
                            GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                        // When no account matches, the message is shown and the new code and name
                        // stay in the row, but the table name and ID cells are not updated.
                        if (dtSearch.Rows.Count > 0)
                        {
                            dg1["Name_tbl_Hesab_maliyat_Amalkardi", dg1.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dg1["ID_tbl_Hesab_maliyat_Amalkardi", dg1.CurrentRow.Index].Value =
                                dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                        }
                        else
                            MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای حساب بستانکاری مالیات عملکرد از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف",
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    }
                }

                // Tafsl selection depends on the row's Moen code, which is checked before any form
                // opens; each early return below leaves the row with table name "tbl_Sarfasl" and
                // ID "0".
                if (dg1["Nam_Tafsl_maliyat_Amalkardi", dg1.CurrentRow.Index].Selected ||
                    dg1["Cd_Tafsl_maliyat_Amalkardi", dg1.CurrentRow.Index].Selected)
                {
                    if (dg1["Cd_Moen_maliyat_Amalkardi", dg1.CurrentRow.Index].Value.ToString().Trim() == "")
                    {
                        dg1["Cd_Tafsl_maliyat_Amalkardi", dg1.CurrentRow.Index].Value = "";
                        dg1["Nam_Tafsl_maliyat_Amalkardi", dg1.CurrentRow.Index].Value = "";
                        dg1["Name_tbl_Hesab_maliyat_Amalkardi", dg1.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dg1["ID_tbl_Hesab_maliyat_Amalkardi", dg1.CurrentRow.Index].Value = "0";
                        return;
                    }

                    // Reads Tafsir_Pazir for the Moen code, trimmed and with its quotes doubled
                    // the same way as above.
                    dtSearch = s1_class.select(@"select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" +
                                               dg1["Cd_Moen_maliyat_Amalkardi", dg1.CurrentRow.Index].Value.ToString()
                                                   .Trim().Replace("'", "''") + "'");
                    // A Moen code that is no longer in tbl_Sarfasl resets both accounts in the
                    // row, not just the Tafsl columns.
                    if (dtSearch.Rows.Count <= 0)
                    {
                        dg1["Cd_Moen_maliyat_Amalkardi", dg1.CurrentRow.Index].Value = "";
                        dg1["Nam_Moen_maliyat_Amalkardi", dg1.CurrentRow.Index].Value = "";
                        dg1["Cd_Tafsl_maliyat_Amalkardi", dg1.CurrentRow.Index].Value = "";
                        dg1["Nam_Tafsl_maliyat_Amalkardi", dg1.CurrentRow.Index].Value = "";
                        dg1["Name_tbl_Hesab_maliyat_Amalkardi", dg1.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dg1["ID_tbl_Hesab_maliyat_Amalkardi", dg1.CurrentRow.Index].Value = "0";
                        MsgBox.ShowMessage(0, ".حساب معین بستانکاری مالیات عملکرد از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف",
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    // The flag is converted from its string form. "True" and "False" parse in any
                    // letter case, while other text, including the empty string from a DBNull,
                    // throws FormatException and reaches the catch below.
                    if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                    {
                        dg1["Cd_Tafsl_maliyat_Amalkardi", dg1.CurrentRow.Index].Value = "";
                        dg1["Nam_Tafsl_maliyat_Amalkardi", dg1.CurrentRow.Index].Value = "";
                        dg1["Name_tbl_Hesab_maliyat_Amalkardi", dg1.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dg1["ID_tbl_Hesab_maliyat_Amalkardi", dg1.CurrentRow.Index].Value = "0";
                        return;
                    }

                    if (dg1["Cd_Tafsl_maliyat_Amalkardi", dg1.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        // Loads the row's current Tafsl code, name, table name and ID into the
                        // globals, so closing the form without a choice writes the same values
                        // back. The Moen code is passed to the form as its second argument.
                        GlobalVars.Global_Code_Hesab_Sarfasl =
                            dg1["Cd_Tafsl_maliyat_Amalkardi", dg1.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl =
                            dg1["Nam_Tafsl_maliyat_Amalkardi", dg1.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Type_Hesab =
                            dg1["Name_tbl_Hesab_maliyat_Amalkardi", dg1.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_ID_tbl =
                            dg1["ID_tbl_Hesab_maliyat_Amalkardi", dg1.CurrentRow.Index].Value.ToString().Trim();
                        var frm = new frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany",
                            dg1["Cd_Moen_maliyat_Amalkardi", dg1.CurrentRow.Index].Value.ToString(), "Focus_On_Name")
                        {
                            StartPosition = FormStartPosition.CenterParent
                        };
                        frm.ShowDialog();
                    }
                    else if (dg1["Nam_Tafsl_maliyat_Amalkardi", dg1.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        // Same setup as the code-cell branch, with the same Focus_On_Name
                        // argument.
                        GlobalVars.Global_Code_Hesab_Sarfasl =
                            dg1["Cd_Tafsl_maliyat_Amalkardi", dg1.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl =
                            dg1["Nam_Tafsl_maliyat_Amalkardi", dg1.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Type_Hesab =
                            dg1["Name_tbl_Hesab_maliyat_Amalkardi", dg1.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_ID_tbl =
                            dg1["ID_tbl_Hesab_maliyat_Amalkardi", dg1.CurrentRow.Index].Value.ToString().Trim();
                        var frm = new frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany",
                            dg1["Cd_Moen_maliyat_Amalkardi", dg1.CurrentRow.Index].Value.ToString(), "Focus_On_Name")
                        {
                            StartPosition = FormStartPosition.CenterParent
                        };
                        frm.ShowDialog();
                    }

                    // The outer condition guarantees that one of the two branches above opened the
                    // form, so these four globals hold either the form's choice or the row's
                    // previous values.
                    dg1["Cd_Tafsl_maliyat_Amalkardi", dg1.CurrentRow.Index].Value =
                        GlobalVars.Global_Code_Hesab_Sarfasl;
                    dg1["Nam_Tafsl_maliyat_Amalkardi", dg1.CurrentRow.Index].Value =
                        GlobalVars.Global_Name_Hesab_Sarfasl;
                    dg1["Name_tbl_Hesab_maliyat_Amalkardi", dg1.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                    dg1["ID_tbl_Hesab_maliyat_Amalkardi", dg1.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;
                }
            }
            catch (Exception ex)
            {
                // Any failure ends up here and is only shown to the user. That includes a
                // NullReferenceException when dg1 has no current row or a cell Value is null. Any
                // cells already changed keep their new values.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        #endregion
    }
}
