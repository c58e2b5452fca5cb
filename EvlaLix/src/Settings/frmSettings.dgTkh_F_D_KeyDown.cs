/*
 * A key handler on the dgTkh_F_D grid lets the user pick a two-level account for the current row.
 * The upper level is a Moen account in the Cd_Moen and Nam_Moen columns, and below it sits a Tafsl
 * account in the Cd_Tafsl and Nam_Tafsl columns, with the Name_tbl_Hesab and ID_tbl_Hesab columns
 * recording which table and row the account refers to. Picking is done through modal search forms,
 * and values pass through static fields on GlobalVars: the handler fills those fields from the
 * row, shows the dialog, then copies the fields back into the row after it closes. Lookups go
 * through setting_class.select into the form's shared dtSearch table, and any exception ends the
 * handler with a message box.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ClassLayer.Settings;
using ClassLayer;
using FarsiMessageBox;
namespace EvlaLix.Settings
{
    public partial class frmSettings : Form
    {
        private void dgTkh_F_D_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys for which Is_Grid_Move_Key returns true leave the row untouched, so moving
            // between cells never opens a picker.
            if (Is_Grid_Move_Key(e.KeyCode))
                return;
            try
            {
                // The Moen branch is entered when either Moen cell of the current row is selected.
                if (dgTkh_F_D["Nam_Moen_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Selected || dgTkh_F_D["Cd_Moen_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Selected)
                {
                    // The globals are seeded with the row's current Moen, so if the dialog leaves
                    // them as they are, the comparison below sees no change and the Tafsl
                    // survives.
                    GlobalVars.Global_Code_Hesab_Sarfasl = dgTkh_F_D["Cd_Moen_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Value.ToString().Trim();
                    GlobalVars.Global_Name_Hesab_Sarfasl = dgTkh_F_D["Nam_Moen_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Value.ToString().Trim();
                    if(dgTkh_F_D["Cd_Moen_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        // The two branches differ only in the last argument: the code column
                        // passes Focus_On_Code and the name column passes Focus_On_Name.
                        // Global_Search_Str is cleared first in both.
                        Search_Select.frmSearch_Select_Moein frm = new Search_Select.frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Code");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                    }
                    else if (dgTkh_F_D["Nam_Moen_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        Search_Select.frmSearch_Select_Moein frm = new Search_Select.frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Name");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                    }
                    // A different Moen code invalidates the Tafsl under it, so the Tafsl code and
                    // name are blanked. For example, if the row held 1101 and the global now holds
                    // 1102, the Tafsl is cleared.
                    if (dgTkh_F_D["Cd_Moen_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
                    {
                        dgTkh_F_D["Cd_Tafsl_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Value = "";
                        dgTkh_F_D["Nam_Tafsl_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Value = "";
                    }
                    // An empty code means no account is chosen, so the whole row is reset and its
                    // ID is stored as the string "0".
                    if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
                    {
                        dgTkh_F_D["Cd_Tafsl_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Value = "";
                        dgTkh_F_D["Nam_Tafsl_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Value = "";
                        dgTkh_F_D["Cd_Moen_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Value = "";
                        dgTkh_F_D["Nam_Moen_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Value = "";
                        dgTkh_F_D["Name_tbl_Hesab_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Value = "";
                        dgTkh_F_D["ID_tbl_Hesab_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Value = "0";
                    }
                    else
                    {
                        dgTkh_F_D["Cd_Moen_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                        dgTkh_F_D["Nam_Moen_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                        // Single quotes are doubled so that a code such as O'1 becomes O''1 inside
                        // the N'...' literal.
                        dtSearch = setting_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0)
                        {
                            // The row points at the Moen row itself only when no Tafsl is set. If
                            // a Tafsl is present, it keeps its own table name and ID.
                            if (dgTkh_F_D["Cd_Tafsl_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Value.ToString().Trim() == "")
                            {
                                dgTkh_F_D["Name_tbl_Hesab_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgTkh_F_D["ID_tbl_Hesab_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                            }
                        }
                        else
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای تخفیفات فروش داخلی از سیستم حذف شده است", "خطا",
                                "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    }
                }
                // The Tafsl branch runs after the Moen branch within the same key press and reads
                // the Moen code from the row, not from the globals.
                if (dgTkh_F_D["Nam_Tafsl_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Selected || dgTkh_F_D["Cd_Tafsl_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Selected)
                {
                    // Without a Moen there can be no Tafsl, so the Tafsl is cleared and the
                    // reference falls back to tbl_Sarfasl with ID "0".
                    if (dgTkh_F_D["Cd_Moen_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Value.ToString().Trim() == "")
                    {
                        dgTkh_F_D["Cd_Tafsl_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Value = "";
                        dgTkh_F_D["Nam_Tafsl_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Value = "";
                        dgTkh_F_D["Name_tbl_Hesab_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgTkh_F_D["ID_tbl_Hesab_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Value = "0";
                    }
                    else
                    {
                        dtSearch = setting_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgTkh_F_D["Cd_Moen_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                        // When the Moen code is no longer in tbl_Sarfasl, the whole row is reset,
                        // a message is shown, and the handler returns before any dialog opens.
                        if (dtSearch.Rows.Count <= 0)
                        {
                            dgTkh_F_D["Cd_Moen_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Value = "";
                            dgTkh_F_D["Nam_Moen_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Value = "";
                            dgTkh_F_D["Cd_Tafsl_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Value = "";
                            dgTkh_F_D["Nam_Tafsl_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Value = "";
                            dgTkh_F_D["Name_tbl_Hesab_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgTkh_F_D["ID_tbl_Hesab_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Value = "0";
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین تخفیفات فروش داخلی از سیستم حذف شده است", "خطا",
                                "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        // The flag is parsed from its string form, so "True" and "False" are both
                        // accepted. A DBNull becomes "", which makes Convert.ToBoolean throw, and
                        // the catch below then shows that message. When the flag is false, the
                        // Tafsl is cleared and no dialog opens.
                        if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                        {
                            dgTkh_F_D["Cd_Tafsl_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Value = "";
                            dgTkh_F_D["Nam_Tafsl_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Value = "";
                            dgTkh_F_D["Name_tbl_Hesab_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgTkh_F_D["ID_tbl_Hesab_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Value = "0";
                            return;
                        }
                        if (dgTkh_F_D["Cd_Tafsl_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Selected)
                        {
                            GlobalVars.Global_Search_Str = "";
                            // The dialog is seeded with the row's current Tafsl code, name, table
                            // and ID, and it receives the Moen code as its second argument. Both
                            // branches pass Focus_On_Name.
                            GlobalVars.Global_Code_Hesab_Sarfasl = dgTkh_F_D["Cd_Tafsl_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Name_Hesab_Sarfasl = dgTkh_F_D["Nam_Tafsl_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Type_Hesab = dgTkh_F_D["Name_tbl_Hesab_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_ID_tbl = dgTkh_F_D["ID_tbl_Hesab_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Value.ToString().Trim();
                            Search_Select.frmSearch_Select_Tafsil2 frm = new Search_Select.frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dgTkh_F_D["Cd_Moen_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                            frm.StartPosition = FormStartPosition.CenterParent;
                            frm.ShowDialog();
                        }
                        else if (dgTkh_F_D["Nam_Tafsl_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Selected)
                        {
                            GlobalVars.Global_Search_Str = "";
                            GlobalVars.Global_Code_Hesab_Sarfasl = dgTkh_F_D["Cd_Tafsl_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Name_Hesab_Sarfasl = dgTkh_F_D["Nam_Tafsl_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Type_Hesab = dgTkh_F_D["Name_tbl_Hesab_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_ID_tbl = dgTkh_F_D["ID_tbl_Hesab_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Value.ToString().Trim();
                            Search_Select.frmSearch_Select_Tafsil2 frm = new Search_Select.frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dgTkh_F_D["Cd_Moen_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                            frm.StartPosition = FormStartPosition.CenterParent;
                            frm.ShowDialog();
                        }
                        // All four globals are written back to the row without any condition.
                        // Because they were seeded from the row, a dialog that changes nothing
                        // leaves the row as it was.
                        dgTkh_F_D["Cd_Tafsl_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                        dgTkh_F_D["Nam_Tafsl_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                        dgTkh_F_D["Name_tbl_Hesab_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                        dgTkh_F_D["ID_tbl_Hesab_Tkh_F_D", dgTkh_F_D.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions such as a null CurrentRow, or a null cell Value reached by ToString,
                // are shown here in a right-aligned box instead of escaping the event handler.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا",
                       "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
