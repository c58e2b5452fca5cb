/*
 * Handles key presses in the dgBargasht_Khedmat grid so the user can pick a Moen account and then
 * a Tafsl account for the current row through modal search dialogs. Values travel through
 * GlobalVars: the handler seeds Global_Code_Hesab_Sarfasl and related fields from the row, opens a
 * dialog, then reads the same fields back and writes them into the row's cells. The Moen block is
 * checked before the Tafsl block in the same key press, and the Tafsl block looks up the row's
 * Moen code in tbl_Sarfasl before it opens a dialog. Any exception is caught and its message shown
 * in a warning box.
 */
using System;
using System.Windows.Forms;
using System.Data;
using ClassLayer;
using ClassLayer.Settings;
using EvlaLix.Search_Select;

namespace EvlaLix.Settings
{
    public partial class frmSettings : Form
    {
        // Columns


        // Variables

        private void dgBargasht_Khedmat_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys that Is_Grid_Move_Key reports as movement keys leave the grid untouched; every
            // other key reaches the lookup logic below.
            if (Is_Grid_Move_Key(e.KeyCode))
                return;
            try
            {
                // Runs when either Moen cell of the current row is selected. If both are selected,
                // the code-cell branch below wins.
                if (dgBargasht_Khedmat["Nam_Moen_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Selected == true || dgBargasht_Khedmat["Cd_Moen_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Selected == true)
                {
                    // Seeding the globals with the row's current values means a dialog that leaves
                    // them unchanged writes the same code and name back. The comparison below then
                    // sees no change and keeps the Tafsl cells.
                    GlobalVars.Global_Code_Hesab_Sarfasl = dgBargasht_Khedmat["Cd_Moen_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                    GlobalVars.Global_Name_Hesab_Sarfasl = dgBargasht_Khedmat["Nam_Moen_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                    if (dgBargasht_Khedmat["Cd_Moen_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Selected == true)
                    {
                        GlobalVars.Global_Search_Str = "";
                        // After ShowDialog returns, the code reads Global_Code_Hesab_Sarfasl and
                        // Global_Name_Hesab_Sarfasl back. Whatever the dialog leaves in them is
                        // taken as the user's choice.
                        frmSearch_Select_Moein grd = new frmSearch_Select_Moein("frmSettings", "", "Focus_On_Code");
                        grd.StartPosition = FormStartPosition.CenterParent;
                        grd.ShowDialog();
                    }
                    else if (dgBargasht_Khedmat["Nam_Moen_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Selected == true)
                    {
                        GlobalVars.Global_Search_Str = "";
                        frmSearch_Select_Moein grd = new frmSearch_Select_Moein("frmSettings", "", "Focus_On_Name");
                        grd.StartPosition = FormStartPosition.CenterParent;
                        grd.ShowDialog();
                    }

                    // A different Moen code invalidates the Tafsl pair. For example, if the cell
                    // held 1101 and the global now holds 1102, both Tafsl cells are blanked before
                    // the new code is written.
                    if (dgBargasht_Khedmat["Cd_Moen_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
                    {
                        dgBargasht_Khedmat["Cd_Tafsl_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Value = "";
                        dgBargasht_Khedmat["Nam_Tafsl_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Value = "";
                    }
                    // An empty code clears the row's whole account. Both Moen and Tafsl cells and
                    // Name_tbl are blanked, and ID_tbl is set to "0" instead of blank.
                    if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
                    {
                        dgBargasht_Khedmat["Cd_Tafsl_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Value = "";
                        dgBargasht_Khedmat["Nam_Tafsl_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Value = "";
                        dgBargasht_Khedmat["Cd_Moen_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Value = "";
                        dgBargasht_Khedmat["Nam_Moen_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Value = "";
                        dgBargasht_Khedmat["Name_tbl_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Value = "";
                        dgBargasht_Khedmat["ID_tbl_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Value = "0";

                    }
                    else
                    {
                        dgBargasht_Khedmat["Cd_Moen_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                        dgBargasht_Khedmat["Nam_Moen_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                        // Doubling each apostrophe keeps the code inside the N'...' Unicode string
                        // literal. The query checks that the chosen code still exists in
                        // tbl_Sarfasl.
                        dtSearch = setting_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0)
                        {
                            // The row points at tbl_Sarfasl with that record's ID only when it has
                            // no Tafsl code. If a Tafsl code survived because the Moen code was
                            // unchanged, its own Name_tbl and ID_tbl are kept.
                            if (dgBargasht_Khedmat["Cd_Tafsl_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Value.ToString().Trim() == "")
                            {
                                dgBargasht_Khedmat["Name_tbl_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgBargasht_Khedmat["ID_tbl_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                            }

                        }
                        else
                        {
                            // Reached when tbl_Sarfasl has no row for the code. The new code and
                            // name stay in the cells, but Name_tbl and ID_tbl are left as they
                            // were.
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای حساب مالیات عملکردی از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                        }
                    }
                }
                // This is a separate check, not an else, so it runs after the Moen block in the
                // same key press. Its result depends on which cells are selected.
                if (dgBargasht_Khedmat["Nam_Tafsl_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Selected == true || dgBargasht_Khedmat["Cd_Tafsl_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Selected == true)
                {

                    // A Tafsl account cannot be chosen without a Moen code. The Tafsl cells are
                    // cleared, and the row falls back to tbl_Sarfasl with ID "0".
                    if (dgBargasht_Khedmat["Cd_Moen_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Value.ToString().Trim() == "")
                    {


                        dgBargasht_Khedmat["Cd_Tafsl_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Value = "";
                        dgBargasht_Khedmat["Nam_Tafsl_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Value = "";
                        dgBargasht_Khedmat["Name_tbl_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgBargasht_Khedmat["ID_tbl_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Value = "0";

                        return;
                    }
                    // This reads the Tafsir_Pazir flag of the row's Moen code to decide whether a
                    // Tafsl account may be attached.
                    dtSearch = setting_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgBargasht_Khedmat["Cd_Moen_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                    // The Moen code is no longer in tbl_Sarfasl, so the whole account is reset
                    // before the warning is shown. Returning here skips the dialog and the
                    // write-back below.
                    if (dtSearch.Rows.Count <= 0)
                    {

                        dgBargasht_Khedmat["Cd_Moen_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Value = "";
                        dgBargasht_Khedmat["Nam_Moen_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Value = "";
                        dgBargasht_Khedmat["Cd_Tafsl_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Value = "";
                        dgBargasht_Khedmat["Nam_Tafsl_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Value = "";
                        dgBargasht_Khedmat["Name_tbl_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgBargasht_Khedmat["ID_tbl_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Value = "0";
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین مالیات عملکردی از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // Convert.ToBoolean on a string accepts only "True" or "False"
                    // (case-insensitive). Any other text, including the empty string from a DBNull
                    // value, throws a FormatException that the catch below reports.
                    if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                    {
                        // When the flag is false, any Tafsl pair is removed, and the row points
                        // back at tbl_Sarfasl with ID "0".
                        dgBargasht_Khedmat["Cd_Tafsl_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Value = "";
                        dgBargasht_Khedmat["Nam_Tafsl_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Value = "";
                        dgBargasht_Khedmat["Name_tbl_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgBargasht_Khedmat["ID_tbl_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Value = "0";

                        return;
                    }

                    if (dgBargasht_Khedmat["Cd_Tafsl_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Selected == true)
                    {
                        GlobalVars.Global_Search_Str = "";
                        // All four globals are seeded from the row. If the dialog changes none of
                        // them, the write-back below restores the same values.
                        GlobalVars.Global_Code_Hesab_Sarfasl = dgBargasht_Khedmat["Cd_Tafsl_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dgBargasht_Khedmat["Nam_Tafsl_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Type_Hesab = dgBargasht_Khedmat["Name_tbl_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_ID_tbl = dgBargasht_Khedmat["ID_tbl_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Value.ToString().Trim();

                        // The row's Moen code is passed so the dialog can work within that
                        // account.
                        frmSearch_Select_Tafsil2 frm = new frmSearch_Select_Tafsil2("frmSettings", dgBargasht_Khedmat["Cd_Moen_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                        frm.StartPosition = FormStartPosition.CenterParent;

                        frm.ShowDialog();
                    }
                    else if (dgBargasht_Khedmat["Nam_Tafsl_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Selected == true)
                    {
                        GlobalVars.Global_Search_Str = "";

                        GlobalVars.Global_Code_Hesab_Sarfasl = dgBargasht_Khedmat["Cd_Tafsl_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dgBargasht_Khedmat["Nam_Tafsl_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Type_Hesab = dgBargasht_Khedmat["Name_tbl_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_ID_tbl = dgBargasht_Khedmat["ID_tbl_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Value.ToString().Trim();


                        frmSearch_Select_Tafsil2 frm = new frmSearch_Select_Tafsil2("frmSettings", dgBargasht_Khedmat["Cd_Moen_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                    }

                    // This write-back always runs after either dialog, because the check at the
                    // top of this block guarantees that one of the two Tafsl cells is selected.
                    // Name_tbl and ID_tbl come from Global_Type_Hesab and Global_ID_tbl.
                    dgBargasht_Khedmat["Cd_Tafsl_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                    dgBargasht_Khedmat["Nam_Tafsl_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                    dgBargasht_Khedmat["Name_tbl_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                    dgBargasht_Khedmat["ID_tbl_Hesab_Bargasht_Khed", dgBargasht_Khedmat.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;

                }
            }
            catch (Exception ex)
            {
                // Exceptions land here, such as a null CurrentRow or a null cell Value reaching
                // ToString. The message is shown and the handler ends, keeping any cell writes
                // made before the failure.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return;
            }
        }
    }
}
