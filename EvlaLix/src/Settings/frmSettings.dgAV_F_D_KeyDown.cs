/*
 * Handles key presses on the dgAV_F_D grid by opening a search dialog for whichever cell of the
 * current row is selected, and writing the chosen account back into that row. There are two
 * independent blocks: one for the Moen code and name cells and one for the Tafsl code and name
 * cells. Before each dialog the handler loads the row's values into the shared Global_* fields,
 * and afterwards it reads those fields back. Lookups against tbl_Sarfasl go through
 * setting_class.select into the form's dtSearch table and decide whether to clear, keep or reset
 * the row's Name_tbl_Hesab_AV_F_D and ID_tbl_Hesab_AV_F_D reference.
 */
using ClassLayer;
using ClassLayer.Settings;
using DataLayer;
using System;
using System.Data;
using System.Windows.Forms;
using static ClassLayer.GlobalVars;
namespace EvlaLix.Settings
{
    public partial class frmSettings : Form
    {


        /// <summary>
        /// Any key but an arrow key or Tab pressed on a ledger or detail cell opens the matching search dialog; the dialogs
        /// hand their result back through the shared Global_* fields, not through a return value.
        /// </summary>
        private void dgAV_F_D_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys that Is_Grid_Move_Key reports as movement leave at once, so moving between
            // cells never opens a dialog or changes the row.
            if (Is_Grid_Move_Key(e.KeyCode))
                return;
            // Any exception is shown in the message box instead of propagating out of the event,
            // for example a null CurrentRow on an empty grid, or a null cell Value reaching
            // ToString().
            try
            {
                // select..//
                if (dgAV_F_D["Nam_Moen_AV_F_D", dgAV_F_D.CurrentRow.Index].Selected == true ||
                     dgAV_F_D["Cd_Moen_AV_F_D", dgAV_F_D.CurrentRow.Index].Selected == true)
                {
                    // The globals start with the row's current pair, so the comparison after the
                    // dialog sees no change if the dialog leaves them as they were.
                    Global_Code_Hesab_Sarfasl = dgAV_F_D["Cd_Moen_AV_F_D", dgAV_F_D.CurrentRow.Index].Value.ToString().Trim();
                    Global_Name_Hesab_Sarfasl = dgAV_F_D["Nam_Moen_AV_F_D", dgAV_F_D.CurrentRow.Index].Value.ToString().Trim();

                    if (dgAV_F_D["Cd_Moen_AV_F_D", dgAV_F_D.CurrentRow.Index].Selected == true)
                    {
                        // The search string is cleared before each dialog, so an earlier search
                        // doesn't carry over into this one.
                        Global_Search_Str = "";
                        // The only difference from the name-cell branch is the third argument,
                        // Focus_On_Code instead of Focus_On_Name.
                        Search_Select.frmSearch_Select_Moein frm = new Search_Select.frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Code");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                    }
                    else if (dgAV_F_D["Nam_Moen_AV_F_D", dgAV_F_D.CurrentRow.Index].Selected == true)
                    {
                        Global_Search_Str = "";
                        Search_Select.frmSearch_Select_Moein frm = new Search_Select.frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Name");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                    }

                    // The untrimmed cell value is compared with the trimmed global. A cell holding
                    // "1101 " against a returned "1101" counts as a change, so the Tafsl pair is
                    // cleared.
                    if (dgAV_F_D["Cd_Moen_AV_F_D", dgAV_F_D.CurrentRow.Index].Value.ToString() != Global_Code_Hesab_Sarfasl)
                    {
                        dgAV_F_D["Cd_Tafsl_AV_F_D", dgAV_F_D.CurrentRow.Index].Value = "";
                        dgAV_F_D["Nam_Tafsl_AV_F_D", dgAV_F_D.CurrentRow.Index].Value = "";
                    }

                    // An empty code after the dialog wipes the whole row. Unlike the Tafsl block's
                    // resets, Name_tbl_Hesab_AV_F_D becomes "" here, not tbl_Sarfasl.
                    if (Global_Code_Hesab_Sarfasl == "")
                    {
                        dgAV_F_D["Cd_Tafsl_AV_F_D", dgAV_F_D.CurrentRow.Index].Value = "";
                        dgAV_F_D["Nam_Tafsl_AV_F_D", dgAV_F_D.CurrentRow.Index].Value = "";

                        dgAV_F_D["Cd_Moen_AV_F_D", dgAV_F_D.CurrentRow.Index].Value = "";
                        dgAV_F_D["Nam_Moen_AV_F_D", dgAV_F_D.CurrentRow.Index].Value = "";

                        dgAV_F_D["Name_tbl_Hesab_AV_F_D", dgAV_F_D.CurrentRow.Index].Value = "";
                        dgAV_F_D["ID_tbl_Hesab_AV_F_D", dgAV_F_D.CurrentRow.Index].Value = "0";
                    }
                    else
                    {
                        // The dialog's choice, held in the globals, is written into the Moen cells
                        // before the lookup, so the row shows it even when the warning below
                        // fires.
                        dgAV_F_D["Cd_Moen_AV_F_D", dgAV_F_D.CurrentRow.Index].Value = Global_Code_Hesab_Sarfasl;
                        dgAV_F_D["Nam_Moen_AV_F_D", dgAV_F_D.CurrentRow.Index].Value = Global_Name_Hesab_Sarfasl;

                        // The code goes inside an N'' Unicode literal, with each single quote
                        // doubled so that a code containing a quote stays inside the literal.
                        dtSearch = setting_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0)
                        {
                            // The reference moves to the tbl_Sarfasl row only when there is no
                            // Tafsl yet. For example, ID_tbl_Sarfasl 42 gives
                            // Name_tbl_Hesab_AV_F_D "tbl_Sarfasl" and ID_tbl_Hesab_AV_F_D "42",
                            // while an existing Tafsl keeps its own reference.
                            if (dgAV_F_D["Cd_Tafsl_AV_F_D", dgAV_F_D.CurrentRow.Index].Value.ToString().Trim() == "")
                            {
                                dgAV_F_D["Name_tbl_Hesab_AV_F_D", dgAV_F_D.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgAV_F_D["ID_tbl_Hesab_AV_F_D", dgAV_F_D.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                            }
                        }
                        else
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای باز عوارض فروش داخلی از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    }
                }

                // select تفصیلی..//
                if (dgAV_F_D["Nam_Tafsl_AV_F_D", dgAV_F_D.CurrentRow.Index].Selected == true ||
                    dgAV_F_D["Cd_Tafsl_AV_F_D", dgAV_F_D.CurrentRow.Index].Selected == true)
                {
                    // Without a Moen code a Tafsl can't be picked, so the Tafsl cells are cleared,
                    // the reference points at tbl_Sarfasl with ID "0", and the handler stops.
                    if (dgAV_F_D["Cd_Moen_AV_F_D", dgAV_F_D.CurrentRow.Index].Value.ToString().Trim() == "")
                    {
                        dgAV_F_D["Cd_Tafsl_AV_F_D", dgAV_F_D.CurrentRow.Index].Value = "";
                        dgAV_F_D["Nam_Tafsl_AV_F_D", dgAV_F_D.CurrentRow.Index].Value = "";
                        dgAV_F_D["Name_tbl_Hesab_AV_F_D", dgAV_F_D.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgAV_F_D["ID_tbl_Hesab_AV_F_D", dgAV_F_D.CurrentRow.Index].Value = "0";
                        return;
                    }
                    else
                    {
                        // This looks up the row's Moen code, not the globals, so it also covers
                        // the case where the Moen block didn't run on this key press.
                        dtSearch = setting_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgAV_F_D["Cd_Moen_AV_F_D", dgAV_F_D.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                        // No matching tbl_Sarfasl row resets every account cell in the row, then
                        // warns and returns before any Tafsl dialog opens.
                        if (dtSearch.Rows.Count <= 0)
                        {
                            dgAV_F_D["Cd_Moen_AV_F_D", dgAV_F_D.CurrentRow.Index].Value = "";
                            dgAV_F_D["Nam_Moen_AV_F_D", dgAV_F_D.CurrentRow.Index].Value = "";
                            dgAV_F_D["Cd_Tafsl_AV_F_D", dgAV_F_D.CurrentRow.Index].Value = "";
                            dgAV_F_D["Nam_Tafsl_AV_F_D", dgAV_F_D.CurrentRow.Index].Value = "";
                            dgAV_F_D["Name_tbl_Hesab_AV_F_D", dgAV_F_D.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgAV_F_D["ID_tbl_Hesab_AV_F_D", dgAV_F_D.CurrentRow.Index].Value = "0";
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین باز عوارض فروش داخلی از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        else
                        {
                            // Convert.ToBoolean parses the text "True" or "False". A database null
                            // turns into "" and throws a FormatException, which the catch block
                            // reports.
                            if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                            {
                                // A Moen row whose Tafsir_Pazir is false takes no Tafsl, so any
                                // Tafsl already entered is cleared and the reference falls back to
                                // tbl_Sarfasl with ID "0".
                                dgAV_F_D["Cd_Tafsl_AV_F_D", dgAV_F_D.CurrentRow.Index].Value = "";
                                dgAV_F_D["Nam_Tafsl_AV_F_D", dgAV_F_D.CurrentRow.Index].Value = "";
                                dgAV_F_D["Name_tbl_Hesab_AV_F_D", dgAV_F_D.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgAV_F_D["ID_tbl_Hesab_AV_F_D", dgAV_F_D.CurrentRow.Index].Value = "0";
                                return;
                            }
                            else
                            {
                                // Both branches set the same four globals and open
                                // frmSearch_Select_Tafsil2 with the same arguments, including
                                // Focus_On_Name and the row's untrimmed Moen code.
                                if (dgAV_F_D["Cd_Tafsl_AV_F_D", dgAV_F_D.CurrentRow.Index].Selected == true)
                                {
                                    Global_Search_Str = "";
                                    // Loading the current Tafsl code, name, table name and ID
                                    // first means the unconditional write-back below restores them
                                    // if the dialog leaves the globals untouched.
                                    Global_Code_Hesab_Sarfasl = dgAV_F_D["Cd_Tafsl_AV_F_D", dgAV_F_D.CurrentRow.Index].Value.ToString().Trim();
                                    Global_Name_Hesab_Sarfasl = dgAV_F_D["Nam_Tafsl_AV_F_D", dgAV_F_D.CurrentRow.Index].Value.ToString().Trim();
                                    Global_Type_Hesab = dgAV_F_D["Name_tbl_Hesab_AV_F_D", dgAV_F_D.CurrentRow.Index].Value.ToString().Trim();
                                    Global_ID_tbl = dgAV_F_D["ID_tbl_Hesab_AV_F_D", dgAV_F_D.CurrentRow.Index].Value.ToString().Trim();
                                    Search_Select.frmSearch_Select_Tafsil2 frm = new
                                        Search_Select.frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dgAV_F_D["Cd_Moen_AV_F_D",
                                        dgAV_F_D.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                                    frm.StartPosition = FormStartPosition.CenterParent;
                                    frm.ShowDialog();
                                }
                                else if (dgAV_F_D["Nam_Tafsl_AV_F_D", dgAV_F_D.CurrentRow.Index].Selected == true)
                                {
                                    Global_Search_Str = "";
                                    Global_Code_Hesab_Sarfasl = dgAV_F_D["Cd_Tafsl_AV_F_D", dgAV_F_D.CurrentRow.Index].Value.ToString().Trim();
                                    Global_Name_Hesab_Sarfasl = dgAV_F_D["Nam_Tafsl_AV_F_D", dgAV_F_D.CurrentRow.Index].Value.ToString().Trim();
                                    Global_Type_Hesab = dgAV_F_D["Name_tbl_Hesab_AV_F_D", dgAV_F_D.CurrentRow.Index].Value.ToString().Trim();
                                    Global_ID_tbl = dgAV_F_D["ID_tbl_Hesab_AV_F_D", dgAV_F_D.CurrentRow.Index].Value.ToString().Trim();
                                    Search_Select.frmSearch_Select_Tafsil2 frm = new
                                        Search_Select.frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dgAV_F_D["Cd_Moen_AV_F_D",
                                        dgAV_F_D.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                                    frm.StartPosition = FormStartPosition.CenterParent;
                                    frm.ShowDialog();
                                }

                                // All four globals are copied back without any check, so whatever
                                // the dialog left in them, including empty values, becomes the
                                // row's Tafsl pair and account reference.
                                dgAV_F_D["Cd_Tafsl_AV_F_D", dgAV_F_D.CurrentRow.Index].Value = Global_Code_Hesab_Sarfasl;
                                dgAV_F_D["Nam_Tafsl_AV_F_D", dgAV_F_D.CurrentRow.Index].Value = Global_Name_Hesab_Sarfasl;
                                dgAV_F_D["Name_tbl_Hesab_AV_F_D", dgAV_F_D.CurrentRow.Index].Value = Global_Type_Hesab;
                                dgAV_F_D["ID_tbl_Hesab_AV_F_D", dgAV_F_D.CurrentRow.Index].Value = Global_ID_tbl;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception's own text is shown with the same warning layout as the other
                // messages, and the row keeps whatever cells were written before the failure.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
