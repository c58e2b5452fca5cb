/*
 * Handles keyboard lookup of the accounts in one row of the dgHaz_GKosMostr grid, and validates
 * the header fields of a GKosMostr record before it is saved. The key handler works in two stages
 * on the current row. The first stage fills the Moen code and name from frmSearch_Select_Moein.
 * The second stage fills the Tafsil code, name, table name and ID from frmSearch_Select_Tafsil2.
 * Both stages pass values to and from the dialogs through GlobalVars fields, so each field is set
 * before ShowDialog and read back after it. Check_Valid_Values3 returns false after showing a
 * message on the first rule that fails.
 */
using FarsiMessageBox;
using ClassLayer;
using EvlaLix.Search_Select;
using System;
using System.Linq;
using System.Windows.Forms;
using ClassLayer.Hogog;

namespace EvlaLix.Hogog
{
    public partial class frmMazaya_Kosorat : Form
    {
        /// <summary>
        /// Runs on every key press in the grid, because e is never read. Which stage runs depends
        /// on which cells of the current row are selected. The two stages are separate ifs, so a
        /// selection that spans both a Moen cell and a Tafsil cell runs both, in order. Any
        /// exception, such as a null cell Value or a failed query, is caught and shown as a
        /// message.
        /// </summary>
        private void dgHaz_GKosMostr_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Moen stage: runs when the Moen code or Moen name cell of the current row is
                // selected.
                if (dgHaz_GKosMostr["Nam_Moen_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Selected || dgHaz_GKosMostr["Cd_Moen_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Selected)
                {
                    // Seeds the globals with the row's current Moen values. The dialog reads
                    // these, and if it leaves them as they are, the row keeps its values.
                    GlobalVars.Global_Code_Hesab_Sarfasl = dgHaz_GKosMostr["Cd_Moen_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Value.ToString().Trim();
                    GlobalVars.Global_Name_Hesab_Sarfasl = dgHaz_GKosMostr["Nam_Moen_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Value.ToString().Trim();
                    // The code cell opens the dialog focused on code and the name cell opens it
                    // focused on name. If both cells are selected, the code branch wins.
                    if (dgHaz_GKosMostr["Cd_Moen_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        // The dialog returns its choice through
                        // GlobalVars.Global_Code_Hesab_Sarfasl and Global_Name_Hesab_Sarfasl,
                        // which the steps below read.
                        frmSearch_Select_Moein frm = new frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Code");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                    }
                    else if (dgHaz_GKosMostr["Nam_Moen_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        frmSearch_Select_Moein frm = new frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Name");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                    }

                    // A different Moen code makes the row's old Tafsil entry stale, so it is
                    // blanked. Otherwise the lookup below would skip the table and ID update. The
                    // cell value is compared untrimmed against the trimmed global.
                    if (dgHaz_GKosMostr["Cd_Moen_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
                    {
                        dgHaz_GKosMostr["Cd_Tafsl_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Value = "";
                        dgHaz_GKosMostr["Nam_Tafsl_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Value = "";
                    }

                    // An empty code after the dialog resets the whole account part of the row. The
                    // ID is reset to "0" rather than left blank.
                    if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
                    {
                        dgHaz_GKosMostr["Cd_Tafsl_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Value = "";
                        dgHaz_GKosMostr["Nam_Tafsl_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Value = "";
                        dgHaz_GKosMostr["Cd_Moen_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Value = "";
                        dgHaz_GKosMostr["Nam_Moen_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Value = "";
                        dgHaz_GKosMostr["Name_tbl_Hesab_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Value = "";
                        dgHaz_GKosMostr["ID_tbl_Hesab_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Value = "0";
                    }
                    else
                    {
                        // Writes the chosen Moen code and name into the row before the database
                        // check, so the row shows them even if the check fails.
                        dgHaz_GKosMostr["Cd_Moen_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                        dgHaz_GKosMostr["Nam_Moen_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;

                        // Single quotes in the code are doubled so that the value stays inside the
                        // N'' literal. The query confirms the account still exists in tbl_Sarfasl.
                        dtSearch = GKosMostr_Class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");

                        if (dtSearch.Rows.Count > 0)
                        {
                            // The row is pointed at tbl_Sarfasl and its ID only when no Tafsil
                            // code is present. An existing Tafsil reference keeps its own table
                            // name and ID.
                            if (Convert.ToString(dgHaz_GKosMostr["Cd_Tafsl_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Value).Trim() == "")
                            {
                                dgHaz_GKosMostr["Name_tbl_Hesab_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgHaz_GKosMostr["ID_tbl_Hesab_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                            }
                        }
                        else
                            MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای حساب هزینه کسورات غیر مستمر از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    }
                }

                // Tafsil stage: runs when the Tafsil code or Tafsil name cell is selected. It
                // needs a valid Moen code first.
                if (dgHaz_GKosMostr["Nam_Tafsl_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Selected || dgHaz_GKosMostr["Cd_Tafsl_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Selected)
                {
                    // Without a Moen code there is nothing to look a Tafsil up under. The row
                    // falls back to tbl_Sarfasl with ID "0", and the method returns before any
                    // dialog opens.
                    if (dgHaz_GKosMostr["Cd_Moen_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Value.ToString().Trim() == "")
                    {
                        dgHaz_GKosMostr["Cd_Tafsl_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Value = "";
                        dgHaz_GKosMostr["Nam_Tafsl_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Value = "";
                        dgHaz_GKosMostr["Name_tbl_Hesab_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgHaz_GKosMostr["ID_tbl_Hesab_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Value = "0";
                        return;
                    }
                    // Reads the Tafsir_Pazir flag of the row's Moen account, which decides whether
                    // a Tafsil may be attached at all.
                    dtSearch = GKosMostr_Class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgHaz_GKosMostr["Cd_Moen_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                    // No matching account means the Moen code is no longer in tbl_Sarfasl. The
                    // whole account part of the row is reset and the user is warned.
                    if (dtSearch.Rows.Count <= 0)
                    {
                        dgHaz_GKosMostr["Cd_Moen_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Value = "";
                        dgHaz_GKosMostr["Nam_Moen_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Value = "";
                        dgHaz_GKosMostr["Cd_Tafsl_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Value = "";
                        dgHaz_GKosMostr["Nam_Tafsl_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Value = "";
                        dgHaz_GKosMostr["Name_tbl_Hesab_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgHaz_GKosMostr["ID_tbl_Hesab_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Value = "0";
                        MsgBox.ShowMessage(0, ".حساب معین هزینه کسورات غیر مستمر از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // The flag goes through its string form, so text other than a boolean literal
                    // throws. The catch below reports that. A false flag clears the Tafsil fields
                    // and returns without opening the dialog.
                    if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                    {
                        dgHaz_GKosMostr["Cd_Tafsl_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Value = "";
                        dgHaz_GKosMostr["Nam_Tafsl_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Value = "";
                        dgHaz_GKosMostr["Name_tbl_Hesab_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgHaz_GKosMostr["ID_tbl_Hesab_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Value = "0";
                        return;
                    }

                    // Both branches copy the row's current Tafsil code, name, table name and ID
                    // into the globals. They then open the same dialog, scoped to the Moen code
                    // and focused on name.
                    if (dgHaz_GKosMostr["Cd_Tafsl_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        GlobalVars.Global_Code_Hesab_Sarfasl = dgHaz_GKosMostr["Cd_Tafsl_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dgHaz_GKosMostr["Nam_Tafsl_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Type_Hesab = dgHaz_GKosMostr["Name_tbl_Hesab_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_ID_tbl = dgHaz_GKosMostr["ID_tbl_Hesab_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Value.ToString().Trim();
                        // The Moen code is passed untrimmed as the dialog's second argument.
                        frmSearch_Select_Tafsil2 frm = new frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dgHaz_GKosMostr["Cd_Moen_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                    }
                    else if (dgHaz_GKosMostr["Nam_Tafsl_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        GlobalVars.Global_Code_Hesab_Sarfasl = dgHaz_GKosMostr["Cd_Tafsl_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dgHaz_GKosMostr["Nam_Tafsl_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Type_Hesab = dgHaz_GKosMostr["Name_tbl_Hesab_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_ID_tbl = dgHaz_GKosMostr["ID_tbl_Hesab_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Value.ToString().Trim();
                        frmSearch_Select_Tafsil2 frm = new frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dgHaz_GKosMostr["Cd_Moen_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                    }
                    // Copies whatever the four globals hold after the dialog back into the row.
                    // Because they were seeded from the row, an unchanged global leaves the row as
                    // it was.
                    dgHaz_GKosMostr["Cd_Tafsl_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                    dgHaz_GKosMostr["Nam_Tafsl_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                    dgHaz_GKosMostr["Name_tbl_Hesab_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                    dgHaz_GKosMostr["ID_tbl_Hesab_Haz_GKosMostr", dgHaz_GKosMostr.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;
                }
            }
            catch (Exception ex)
            {
                // Any failure in either stage ends here. Cells already written before the failure
                // keep their new values.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Validates the code and name text boxes, and for an existing record also checks that it
        /// still exists and that its name is unique. Returns true only when every check passes. An
        /// exception shows its message and returns false.
        /// </summary>
        private bool Check_Valid_Values3()
        {
            try
            {
                // Empty or whitespace-only input fails, and focus moves to the field so the user
                // can correct it.
                if (txtCod_GKosMostr.Text.Trim() == "")
                {
                    MsgBox.ShowMessage(0, ".کد کسورات غیر مستمر وارد نشده است", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtCod_GKosMostr.Focus();
                    return false;
                }
                if (txtNam_GKosMostr.Text.Trim() == "")
                {
                    MsgBox.ShowMessage(0, ".نام کسورات غیر مستمر وارد نشده است", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtNam_GKosMostr.Focus();
                    return false;
                }

                // A nonzero ID_tbl_GKosMostr1 marks an edit of an existing record. With zero, that
                // is a new record, only the two empty-field checks apply.
                if (ID_tbl_GKosMostr1 != 0)
                {
                    // The ID comes from the current row of dgKosorat_GMostr, not from
                    // ID_tbl_GKosMostr1. It is parsed as an int and formatted with the invariant
                    // culture before being concatenated into the SQL.
                    dtSearch = KosMostr_Class.select("select ID_tbl_GKosMostr from tbl_GKosMostr where ID_tbl_GKosMostr=" + int.Parse(dgKosorat_GMostr["ID_tbl_GKosMostr", dgKosorat_GMostr.CurrentRow.Index].Value.ToString().Trim()).ToString(System.Globalization.CultureInfo.InvariantCulture));

                    // No row means the record was deleted after it was loaded into the grid, so
                    // the save is refused.
                    if (dtSearch.Rows.Count <= 0)
                    {
                        MsgBox.ShowMessage(0, ".کسورات غیر مستمر توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }

                    // The duplicate check runs only when the trimmed text differs from the grid's
                    // stored name. An unchanged name skips the query.
                    if (dgKosorat_GMostr["Nam_GKosMostr", dgKosorat_GMostr.CurrentRow.Index].Value.ToString() != txtNam_GKosMostr.Text.Trim())
                    {
                        // Finds every record that already uses the new name. Quotes are doubled
                        // for the N'' literal.
                        dtSearch = KosMostr_Class.select("select * from tbl_GKosMostr where Nam_GKosMostr=N'" + txtNam_GKosMostr.Text.Trim().Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0)
                        {
                            // More than one match is a duplicate whatever the IDs are.
                            if (dtSearch.Rows.Count > 1)
                            {
                                dtSearch.Dispose();
                                MsgBox.ShowMessage(0, ".نام کسورات غیر مستمر تکراری می باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            // Exactly one match is a duplicate only if it is another record.
                            // Example: editing ID 5 and renaming it to a name held by ID 7 fails.
                            // A match whose ID is 5 passes, and zero matches skip this block.
                            if (int.Parse(dtSearch.Rows[0]["ID_tbl_GKosMostr"].ToString()) != int.Parse(dgKosorat_GMostr["ID_tbl_GKosMostr", dgKosorat_GMostr.CurrentRow.Index].Value.ToString()))
                            {
                                dtSearch.Dispose();
                                MsgBox.ShowMessage(0, ".نام کسورات غیر مستمر تکراری می باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                        }
                    }
                }
                // Reached when every check passed, or when the record is new and both fields are
                // filled.
                return true;
            }
            catch (Exception ex)
            {
                // Parse errors, such as a non-numeric grid ID, or query failures are reported and
                // treated as invalid input.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }
    }
}
