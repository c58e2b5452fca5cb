/*
 * Handles key presses in a settings grid whose rows hold an account pair (Moen code and name), a
 * detail pair (Tafsl code and name), a table-name column and an ID column. When a Moen cell is
 * selected it opens a modal search form and writes the chosen account back to the row, checking it
 * against tbl_Sarfasl. When a Tafsl cell is selected it first checks that the row's Moen account
 * has Tafsir_Pazir set, then opens a detail search form or clears the detail columns. The search
 * forms and this handler exchange values through shared global variables, which are seeded from
 * the row before each dialog and read back after it closes. Any exception during this is reported
 * in a message box rather than passed on.
 */
using ClassLayer;
using ClassLayer.Settings;
using FarsiMessageBox;
using EvlaLix.Search_Select;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using static ClassLayer.GlobalVars;

namespace EvlaLix.Settings
{
    public partial class frmSettings : Form
    {
        #region Variables        
        #endregion

        #region Methods
        private void dgMal_F_V_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys for which Is_Grid_Move_Key returns true are left to the grid, so only other
            // keys start a lookup.
            if (Is_Grid_Move_Key(e.KeyCode))
                return;
            // A null CurrentRow or a null cell Value makes the index or ToString calls below
            // throw, which the catch turns into a message.
            try
            {
                if (dgMal_F_V[Nam_Moen_Mal_F_V.Name, dgMal_F_V.CurrentRow.Index].Selected || dgMal_F_V[Cd_Moen_Mal_F_V.Name, dgMal_F_V.CurrentRow.Index].Selected)
                {
                    // The globals are seeded with the row's current account so that, if the dialog
                    // leaves them unchanged, the write-back below puts the same values back.
                    Global_Code_Hesab_Sarfasl = dgMal_F_V[Cd_Moen_Mal_F_V.Name, dgMal_F_V.CurrentRow.Index].Value.ToString().Trim();
                    Global_Name_Hesab_Sarfasl = dgMal_F_V[Nam_Moen_Mal_F_V.Name, dgMal_F_V.CurrentRow.Index].Value.ToString().Trim();
                    // The code cell opens the search with "Focus_On_Code" and the name cell with
                    // "Focus_On_Name"; Global_Search_Str is emptied before either dialog opens.
                    if (dgMal_F_V[Cd_Moen_Mal_F_V.Name, dgMal_F_V.CurrentRow.Index].Selected)
                    {
                        Global_Search_Str = "";
                        frmSearch_Select_Moein frm = new frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Code");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                    }
                    else if (dgMal_F_V[Nam_Moen_Mal_F_V.Name, dgMal_F_V.CurrentRow.Index].Selected)
                    {
                        Global_Search_Str = "";
                        frmSearch_Select_Moein frm = new frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Name");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                    }
                    // A different account invalidates any detail account chosen under the old one,
                    // so both Tafsl cells are cleared; for example, a cell holding 1101 with the
                    // global now 1102 loses its detail values.
                    if (dgMal_F_V[Cd_Moen_Mal_F_V.Name, dgMal_F_V.CurrentRow.Index].Value.ToString() != Global_Code_Hesab_Sarfasl)
                    {
                        dgMal_F_V[Cd_Tafsl_Mal_F_V.Name, dgMal_F_V.CurrentRow.Index].Value = "";
                        dgMal_F_V[Nam_Tafsl_Mal_F_V.Name, dgMal_F_V.CurrentRow.Index].Value = "";
                    }
                    // An empty code after the dialog resets the whole row, with ID "0" as the
                    // no-account marker.
                    if (Global_Code_Hesab_Sarfasl == "")
                    {
                        dgMal_F_V[Cd_Tafsl_Mal_F_V.Name, dgMal_F_V.CurrentRow.Index].Value = "";
                        dgMal_F_V[Nam_Tafsl_Mal_F_V.Name, dgMal_F_V.CurrentRow.Index].Value = "";
                        dgMal_F_V[Cd_Moen_Mal_F_V.Name, dgMal_F_V.CurrentRow.Index].Value = "";
                        dgMal_F_V[Nam_Moen_Mal_F_V.Name, dgMal_F_V.CurrentRow.Index].Value = "";
                        dgMal_F_V[Name_tbl_Hesab_Mal_F_V.Name, dgMal_F_V.CurrentRow.Index].Value = "";
                        dgMal_F_V[ID_tbl_Hesab_Mal_F_V.Name, dgMal_F_V.CurrentRow.Index].Value = "0";
                    }
                    else
                    {
                        dgMal_F_V[Cd_Moen_Mal_F_V.Name, dgMal_F_V.CurrentRow.Index].Value = Global_Code_Hesab_Sarfasl;
                        dgMal_F_V[Nam_Moen_Mal_F_V.Name, dgMal_F_V.CurrentRow.Index].Value = Global_Name_Hesab_Sarfasl;
                        // Looks the chosen code up in tbl_Sarfasl, doubling single quotes so the
                        // code stays inside the N'' literal.
                        dtSearch = setting_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0)
                        {
                            // The row points at tbl_Sarfasl and its ID only while no detail
                            // account is set; with a detail code present, the table and ID columns
                            // are left unchanged.
                            if (dgMal_F_V[Cd_Tafsl_Mal_F_V.Name, dgMal_F_V.CurrentRow.Index].Value.ToString().Trim() == "")
                            {
                                dgMal_F_V[Name_tbl_Hesab_Mal_F_V.Name, dgMal_F_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgMal_F_V[ID_tbl_Hesab_Mal_F_V.Name, dgMal_F_V.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                            }
                        }
                        else
                            MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای مالیات فروش صادراتی از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    }
                }
                // This is checked separately from the block above, so if cells from both pairs are
                // selected, both lookups run one after the other.
                if (dgMal_F_V[Nam_Tafsl_Mal_F_V.Name, dgMal_F_V.CurrentRow.Index].Selected || dgMal_F_V[Cd_Tafsl_Mal_F_V.Name, dgMal_F_V.CurrentRow.Index].Selected)
                {
                    // Without a Moen code there is nothing to attach a detail account to, so the
                    // detail cells are cleared and the row falls back to tbl_Sarfasl with ID "0".
                    if (dgMal_F_V[Cd_Moen_Mal_F_V.Name, dgMal_F_V.CurrentRow.Index].Value.ToString().Trim() == "")
                    {
                        dgMal_F_V[Cd_Tafsl_Mal_F_V.Name, dgMal_F_V.CurrentRow.Index].Value = "";
                        dgMal_F_V[Nam_Tafsl_Mal_F_V.Name, dgMal_F_V.CurrentRow.Index].Value = "";
                        dgMal_F_V[Name_tbl_Hesab_Mal_F_V.Name, dgMal_F_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgMal_F_V[ID_tbl_Hesab_Mal_F_V.Name, dgMal_F_V.CurrentRow.Index].Value = "0";
                    }
                    else
                    {
                        // Reads Tafsir_Pazir for the row's Moen code, using the same quote
                        // doubling as the earlier query.
                        dtSearch = setting_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgMal_F_V[Cd_Moen_Mal_F_V.Name, dgMal_F_V.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0)
                        {
                            // Convert.ToBoolean parses "True" or "False" text; any other text
                            // throws FormatException, which ends in the catch message.
                            if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                            {
                                dgMal_F_V[Cd_Tafsl_Mal_F_V.Name, dgMal_F_V.CurrentRow.Index].Value = "";
                                dgMal_F_V[Nam_Tafsl_Mal_F_V.Name, dgMal_F_V.CurrentRow.Index].Value = "";
                                dgMal_F_V[Name_tbl_Hesab_Mal_F_V.Name, dgMal_F_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgMal_F_V[ID_tbl_Hesab_Mal_F_V.Name, dgMal_F_V.CurrentRow.Index].Value = "0";
                            }
                            else
                            {
                                // Both branches open the detail search with "Focus_On_Name" and
                                // pass the row's Moen code as the second argument.
                                if (dgMal_F_V[Cd_Tafsl_Mal_F_V.Name, dgMal_F_V.CurrentRow.Index].Selected)
                                {
                                    Global_Search_Str = "";
                                    // All four globals are seeded from the row so the write-back
                                    // after the dialog keeps the current detail account if the
                                    // dialog changes nothing.
                                    Global_Code_Hesab_Sarfasl = dgMal_F_V[Cd_Tafsl_Mal_F_V.Name, dgMal_F_V.CurrentRow.Index].Value.ToString().Trim();
                                    Global_Name_Hesab_Sarfasl = dgMal_F_V[Nam_Tafsl_Mal_F_V.Name, dgMal_F_V.CurrentRow.Index].Value.ToString().Trim();
                                    Global_Type_Hesab = dgMal_F_V[Name_tbl_Hesab_Mal_F_V.Name, dgMal_F_V.CurrentRow.Index].Value.ToString().Trim();
                                    Global_ID_tbl = dgMal_F_V[ID_tbl_Hesab_Mal_F_V.Name, dgMal_F_V.CurrentRow.Index].Value.ToString().Trim();
                                    frmSearch_Select_Tafsil2 frms = new frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dgMal_F_V[Cd_Moen_Mal_F_V.Name, dgMal_F_V.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                                    frms.StartPosition = FormStartPosition.CenterParent;
                                    frms.ShowDialog();
                                }
                                else if (dgMal_F_V[Nam_Tafsl_Mal_F_V.Name, dgMal_F_V.CurrentRow.Index].Selected)
                                {
                                    Global_Search_Str = "";
                                    Global_Code_Hesab_Sarfasl = dgMal_F_V[Cd_Tafsl_Mal_F_V.Name, dgMal_F_V.CurrentRow.Index].Value.ToString().Trim();
                                    Global_Name_Hesab_Sarfasl = dgMal_F_V[Nam_Tafsl_Mal_F_V.Name, dgMal_F_V.CurrentRow.Index].Value.ToString().Trim();
                                    Global_Type_Hesab = dgMal_F_V[Name_tbl_Hesab_Mal_F_V.Name, dgMal_F_V.CurrentRow.Index].Value.ToString().Trim();
                                    Global_ID_tbl = dgMal_F_V[ID_tbl_Hesab_Mal_F_V.Name, dgMal_F_V.CurrentRow.Index].Value.ToString().Trim();
                                    frmSearch_Select_Tafsil2 frms = new frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dgMal_F_V[Cd_Moen_Mal_F_V.Name, dgMal_F_V.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                                    frms.StartPosition = FormStartPosition.CenterParent;
                                    frms.ShowDialog();
                                }
                                // The condition on the enclosing block guarantees one of the two
                                // dialogs above has run, so these four globals hold the values
                                // read after it closed.
                                dgMal_F_V[Cd_Tafsl_Mal_F_V.Name, dgMal_F_V.CurrentRow.Index].Value = Global_Code_Hesab_Sarfasl;
                                dgMal_F_V[Nam_Tafsl_Mal_F_V.Name, dgMal_F_V.CurrentRow.Index].Value = Global_Name_Hesab_Sarfasl;
                                dgMal_F_V[Name_tbl_Hesab_Mal_F_V.Name, dgMal_F_V.CurrentRow.Index].Value = Global_Type_Hesab;
                                dgMal_F_V[ID_tbl_Hesab_Mal_F_V.Name, dgMal_F_V.CurrentRow.Index].Value = Global_ID_tbl;
                            }
                        }
                        else
                        {
                            // The Moen code is no longer in tbl_Sarfasl, so both pairs are
                            // cleared, the row falls back to tbl_Sarfasl with ID "0", and the user
                            // is told.
                            dgMal_F_V[Cd_Moen_Mal_F_V.Name, dgMal_F_V.CurrentRow.Index].Value = "";
                            dgMal_F_V[Nam_Moen_Mal_F_V.Name, dgMal_F_V.CurrentRow.Index].Value = "";
                            dgMal_F_V[Cd_Tafsl_Mal_F_V.Name, dgMal_F_V.CurrentRow.Index].Value = "";
                            dgMal_F_V[Nam_Tafsl_Mal_F_V.Name, dgMal_F_V.CurrentRow.Index].Value = "";
                            dgMal_F_V[Name_tbl_Hesab_Mal_F_V.Name, dgMal_F_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgMal_F_V[ID_tbl_Hesab_Mal_F_V.Name, dgMal_F_V.CurrentRow.Index].Value = "0";
                            MsgBox.ShowMessage(0, ".حساب معین برای مالیات فروش صادراتی از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }
                    }
                }
            }
            catch (Exception E3)
            {
                // Shows only the exception's message text; the row keeps whatever cells were
                // written before the failure.
                MsgBox.ShowMessage(0, E3.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        #endregion
    }
}
