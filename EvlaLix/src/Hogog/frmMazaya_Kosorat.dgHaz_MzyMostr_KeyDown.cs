/*
 * Handles every key press in the dgHaz_MzyMostr grid, with no check on which key it was. Depending
 * on which cell of the current row is selected, it opens a picker for either the Moen account or
 * the Tafsl account and writes the choice back into that row. Values pass to and from each picker
 * only through ClassLayer.GlobalVars: the handler first loads the row's current values into those
 * fields, calls ShowDialog, and then copies the fields back into the row. Before the Tafsl picker
 * opens, the row's Moen code is checked against tbl_Sarfasl and its Tafsir_Pazir flag.
 */
using System;
using System.Windows.Forms;

namespace EvlaLix.Hogog
{
    public partial class frmMazaya_Kosorat : Form
    {
        private void dgHaz_MzyMostr_KeyDown(object sender, KeyEventArgs e) {
            try {
                // The Moen part runs when either the Moen code cell or the Moen name cell is
                // selected. A null CurrentRow throws here, and the catch at the end reports it.
                if (dgHaz_MzyMostr["Nam_Moen_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Selected ||
                    dgHaz_MzyMostr["Cd_Moen_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Selected) {
                    // Seeding the globals with the row's own values means that closing the picker
                    // without a choice leaves them equal to the row. The comparison further down
                    // then sees no change and keeps the Tafsl cells.
                    ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = dgHaz_MzyMostr["Cd_Moen_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Value.ToString().Trim();
                    ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = dgHaz_MzyMostr["Nam_Moen_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Value.ToString().Trim();
                    if (dgHaz_MzyMostr["Cd_Moen_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Selected) {
                        // The search text is cleared before each picker opens. The only difference
                        // between this call and the next one is the third argument,
                        // "Focus_On_Code" or "Focus_On_Name".
                        ClassLayer.GlobalVars.Global_Search_Str = "";
                        Search_Select.frmSearch_Select_Moein frm = new Search_Select.frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Code") {
                            StartPosition = FormStartPosition.CenterParent
                        };
                        frm.ShowDialog();
                    }
                    else if (dgHaz_MzyMostr["Nam_Moen_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Selected) {
                        ClassLayer.GlobalVars.Global_Search_Str = "";
                        Search_Select.frmSearch_Select_Moein frm = new Search_Select.frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Name") {
                            StartPosition = FormStartPosition.CenterParent
                        };
                        frm.ShowDialog();
                    }
                    // A Tafsl account belongs to the Moen account it was chosen under, so a
                    // different Moen code empties both Tafsl cells. The cell value is compared
                    // untrimmed against the trimmed global. For example, a cell holding "101 " and
                    // a global holding "101" count as different.
                    if (dgHaz_MzyMostr["Cd_Moen_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Value.ToString() != ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl) {
                        dgHaz_MzyMostr["Cd_Tafsl_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Value = "";
                        dgHaz_MzyMostr["Nam_Tafsl_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Value = "";
                    }
                    // An empty code returned from the picker clears the whole row. The table name
                    // is set to "" and the ID to "0", unlike the Tafsl resets below, which write
                    // "tbl_Sarfasl".
                    if (ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl == "") {
                        dgHaz_MzyMostr["Cd_Tafsl_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Value = "";
                        dgHaz_MzyMostr["Nam_Tafsl_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Value = "";
                        dgHaz_MzyMostr["Cd_Moen_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Value = "";
                        dgHaz_MzyMostr["Nam_Moen_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Value = "";
                        dgHaz_MzyMostr["Name_tbl_Hesab_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Value = "";
                        dgHaz_MzyMostr["ID_tbl_Hesab_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Value = "0";
                    }
                    else {
                        // The name is written straight from the global, so it may differ from the
                        // name stored in tbl_Sarfasl for that code.
                        dgHaz_MzyMostr["Cd_Moen_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl;
                        dgHaz_MzyMostr["Nam_Moen_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;
                        // Single quotes in the code are doubled so they stay inside the N'...'
                        // literal.
                        dtSearch = MzyMostr_Class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                        // If no row matches, the chosen code and name stay in the grid, and the
                        // message box only warns that the account has been removed from the
                        // system.
                        if (dtSearch.Rows.Count > 0) {
                            // The table and ID are pointed at tbl_Sarfasl only when no Tafsl is
                            // set; otherwise they keep referring to the current Tafsl account.
                            // After a Moen change, the clearing above guarantees the Tafsl is
                            // empty at this point.
                            if (Convert.ToString(dgHaz_MzyMostr["Cd_Tafsl_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Value).Trim() == "")
                            {
                                dgHaz_MzyMostr["Name_tbl_Hesab_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgHaz_MzyMostr["ID_tbl_Hesab_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                            }
                        }
                        else
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای حساب هزینه مزایای مستمر از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    }
                }
                // This second check is independent of the first. It runs when a Tafsl cell is
                // selected, and it also runs when Moen and Tafsl cells are selected together.
                if (dgHaz_MzyMostr["Nam_Tafsl_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Selected ||
                    dgHaz_MzyMostr["Cd_Tafsl_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Selected) {
                    // A Tafsl account cannot be chosen without a Moen account. The row falls back
                    // to tbl_Sarfasl with ID "0", and the handler stops.
                    if (dgHaz_MzyMostr["Cd_Moen_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Value.ToString().Trim() == "") {
                        dgHaz_MzyMostr["Cd_Tafsl_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Value = "";
                        dgHaz_MzyMostr["Nam_Tafsl_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Value = "";
                        dgHaz_MzyMostr["Name_tbl_Hesab_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgHaz_MzyMostr["ID_tbl_Hesab_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Value = "0";
                        return;
                    }
                    // The Moen code is looked up again here, because the first block may not have
                    // run on this key press.
                    dtSearch = MzyMostr_Class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgHaz_MzyMostr["Cd_Moen_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                    // A Moen code with no match in tbl_Sarfasl empties every account cell in the
                    // row and shows a warning, without opening any picker.
                    if (dtSearch.Rows.Count <= 0) {
                        dgHaz_MzyMostr["Cd_Moen_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Value = "";
                        dgHaz_MzyMostr["Nam_Moen_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Value = "";
                        dgHaz_MzyMostr["Cd_Tafsl_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Value = "";
                        dgHaz_MzyMostr["Nam_Tafsl_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Value = "";
                        dgHaz_MzyMostr["Name_tbl_Hesab_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgHaz_MzyMostr["ID_tbl_Hesab_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Value = "0";
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین هزینه مزایای مستمر از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // Tafsir_Pazir is read as a string and parsed with Convert.ToBoolean. A false
                    // value means this Moen account takes no Tafsl, so the Tafsl cells are cleared
                    // and the handler returns.
                    if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString())) {
                        dgHaz_MzyMostr["Cd_Tafsl_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Value = "";
                        dgHaz_MzyMostr["Nam_Tafsl_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Value = "";
                        dgHaz_MzyMostr["Name_tbl_Hesab_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgHaz_MzyMostr["ID_tbl_Hesab_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Value = "0";
                        return;
                    }
                    if (dgHaz_MzyMostr["Cd_Tafsl_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Selected) {
                        ClassLayer.GlobalVars.Global_Search_Str = "";
                        // Global_Code_Hesab_Sarfasl and Global_Name_Hesab_Sarfasl are reused here
                        // for the Tafsl code and name, so after this point they no longer hold the
                        // Moen account. Global_Type_Hesab and Global_ID_tbl carry the row's table
                        // name and ID into the picker.
                        ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = dgHaz_MzyMostr["Cd_Tafsl_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Value.ToString().Trim();
                        ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = dgHaz_MzyMostr["Nam_Tafsl_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Value.ToString().Trim();
                        ClassLayer.GlobalVars.Global_Type_Hesab = dgHaz_MzyMostr["Name_tbl_Hesab_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Value.ToString().Trim();
                        ClassLayer.GlobalVars.Global_ID_tbl = dgHaz_MzyMostr["ID_tbl_Hesab_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Value.ToString().Trim();
                        // The row's Moen code, untrimmed, is passed as the second argument to the
                        // Tafsl picker.
                        Search_Select.frmSearch_Select_Tafsil2 frm = new Search_Select.frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dgHaz_MzyMostr["Cd_Moen_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Value.ToString(), "Focus_On_Name") {
                            StartPosition = FormStartPosition.CenterParent
                        };
                        frm.ShowDialog();
                    }
                    else if (dgHaz_MzyMostr["Nam_Tafsl_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Selected) {
                        ClassLayer.GlobalVars.Global_Search_Str = "";
                        ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = dgHaz_MzyMostr["Cd_Tafsl_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Value.ToString().Trim();
                        ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = dgHaz_MzyMostr["Nam_Tafsl_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Value.ToString().Trim();
                        ClassLayer.GlobalVars.Global_Type_Hesab = dgHaz_MzyMostr["Name_tbl_Hesab_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Value.ToString().Trim();
                        ClassLayer.GlobalVars.Global_ID_tbl = dgHaz_MzyMostr["ID_tbl_Hesab_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Value.ToString().Trim();
                        // This branch builds the same Tafsil2 call as the branch above, and the
                        // two differ only in which cell triggered them.
                        Search_Select.frmSearch_Select_Tafsil2 frm = new Search_Select.frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dgHaz_MzyMostr["Cd_Moen_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Value.ToString(), "Focus_On_Name") {
                            StartPosition = FormStartPosition.CenterParent
                        };
                        frm.ShowDialog();
                    }
                    // The four cells are always refreshed from the globals. When the picker
                    // changed nothing, the row's own seeded values are written back unchanged.
                    dgHaz_MzyMostr["Cd_Tafsl_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl;
                    dgHaz_MzyMostr["Nam_Tafsl_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;
                    dgHaz_MzyMostr["Name_tbl_Hesab_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Type_Hesab;
                    dgHaz_MzyMostr["ID_tbl_Hesab_Haz_MzyMostr", dgHaz_MzyMostr.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_ID_tbl;
                }
            } catch (System.Exception ex) {
                // Every exception is caught and only its message is shown, so the key press never
                // propagates an error. That includes a missing current row, a null cell value, or
                // a database failure.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
