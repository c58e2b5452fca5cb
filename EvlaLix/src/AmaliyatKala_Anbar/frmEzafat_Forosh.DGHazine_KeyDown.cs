/*
 * Handles key presses in the DGHazine grid: Space opens a search dialog for whichever account cell
 * of the current row is selected, and Enter moves the current cell to the next visible column. The
 * Space branch has five sections, for the Moen_DarAmad, Tafsl_DarAmad, Moen_Bahaye_DarAmad,
 * Tafsl_Bahaye_DarAmad and TarafHesab_Bahaye_DarAmad cells, checked in that order. Each section
 * passes values to and from the modal dialogs through static GlobalVars fields: it loads them from
 * the row, shows the dialog, then copies them back into the row, checking codes against
 * tbl_Sarfasl through hazine_class.select. A return inside a section ends the whole handler, and
 * any exception is caught and shown in a warning box.
 */
using ClassLayer;
using FarsiMessageBox;
using System;
using System.Windows.Forms;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmEzafat_Forosh : Form
    {
        /// <summary>
        /// Uses e.KeyCode for Space but e.KeyData for Return, so Space acts even with modifier keys
        /// held, while Enter acts only when pressed with no modifiers. Every cell access goes
        /// through CurrentRow.Index, so the handler assumes a current row exists.
        /// </summary>
        private void DGHazine_KeyDown(object sender, KeyEventArgs e)
        {
            // Covers the whole handler, so a failed cell read, query, boolean parse or number
            // parse stops the remaining steps and ends in the single warning box below; any cell
            // values written before the failure stay in the row.
            try
            {
                // The sections below are separate if blocks rather than an else-if chain, so when
                // several of these cells are selected at once, more than one section can run on a
                // single key press, in the order written.
                if (e.KeyCode == Keys.Space)
                {
                    // حساب مقابل هزینه
                    if (DGHazine["Nam_Moen_DarAmad", DGHazine.CurrentRow.Index].Selected || DGHazine["Cd_Moen_DarAmad", DGHazine.CurrentRow.Index].Selected)
                    {
                        // Loads the row's current code and name into the shared globals before the
                        // dialog opens. The value written back later comes from these globals, so
                        // if the dialog leaves them untouched, the row keeps its old account.
                        GlobalVars.Global_Code_Hesab_Sarfasl = DGHazine["Cd_Moen_DarAmad", DGHazine.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = DGHazine["Nam_Moen_DarAmad", DGHazine.CurrentRow.Index].Value.ToString().Trim();

                        if (DGHazine["Cd_Moen_DarAmad", DGHazine.CurrentRow.Index].Selected)
                        {
                            GlobalVars.Global_Search_Str = "";
                            // Both branches open the same Moein search dialog under the caller key
                            // "frmEzafat_Forosh_DarAmad"; they differ only in the focus argument,
                            // which depends on whether the code or the name cell is selected. The
                            // selector string is cleared first so the dialog gets no leftover text
                            // from an earlier search.
                            Search_Select.frmSearch_Select_Moein frmMoeinCode = new Search_Select.frmSearch_Select_Moein("frmEzafat_Forosh_DarAmad", "", "Focus_On_Code");
                            frmMoeinCode.StartPosition = FormStartPosition.CenterParent;
                            frmMoeinCode.ShowDialog();
                        }
                        else if (DGHazine["Nam_Moen_DarAmad", DGHazine.CurrentRow.Index].Selected)
                        {
                            GlobalVars.Global_Search_Str = "";
                            Search_Select.frmSearch_Select_Moein frmMoeinName = new Search_Select.frmSearch_Select_Moein("frmEzafat_Forosh_DarAmad", "", "Focus_On_Name");
                            frmMoeinName.StartPosition = FormStartPosition.CenterParent;
                            frmMoeinName.ShowDialog();
                        }

                        if (DGHazine["Cd_Moen_DarAmad", DGHazine.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
                        {
                            DGHazine["Cd_Tafsl_DarAmad", DGHazine.CurrentRow.Index].Value = "";
                            DGHazine["Nam_Tafsl_DarAmad", DGHazine.CurrentRow.Index].Value = "";
                        }

                        // An empty code from the dialog clears the whole group, setting
                        // Name_tbl_Hesab_DarAmad to an empty string and ID_tbl_Hesab_DarAmad to
                        // "0".
                        if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
                        {
                            DGHazine["Cd_Tafsl_DarAmad", DGHazine.CurrentRow.Index].Value = "";
                            DGHazine["Nam_Tafsl_DarAmad", DGHazine.CurrentRow.Index].Value = "";

                            DGHazine["Cd_Moen_DarAmad", DGHazine.CurrentRow.Index].Value = "";
                            DGHazine["Nam_Moen_DarAmad", DGHazine.CurrentRow.Index].Value = "";
                            DGHazine["Name_tbl_Hesab_DarAmad", DGHazine.CurrentRow.Index].Value = "";
                            DGHazine["ID_tbl_Hesab_DarAmad", DGHazine.CurrentRow.Index].Value = "0";
                        }
                        else
                        {
                            DGHazine["Cd_Moen_DarAmad", DGHazine.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                            DGHazine["Nam_Moen_DarAmad", DGHazine.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;

                            // Looks up the chosen code in tbl_Sarfasl to get its row ID; single
                            // quotes are doubled because the code is placed inside a quoted
                            // literal in the SQL text. Only ID_tbl_Sarfasl from the first row is
                            // used here.
                            dtSearch = hazine_class.select(@"select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count > 0)
                            {
                                DGHazine["Name_tbl_Hesab_DarAmad", DGHazine.CurrentRow.Index].Value = "tbl_Sarfasl";
                                DGHazine["ID_tbl_Hesab_DarAmad", DGHazine.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                            }
                            else MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای حساب اضافات و درآمد از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }
                    }

                    // حساب مقابل تفصیل
                    if (DGHazine["Nam_Tafsl_DarAmad", DGHazine.CurrentRow.Index].Selected || DGHazine["Cd_Tafsl_DarAmad", DGHazine.CurrentRow.Index].Selected)
                    {
                        // A detail account can only be chosen under a ledger account, so with no
                        // Moen code the detail cells are reset (table name "tbl_Sarfasl", ID "0")
                        // and the handler stops, skipping every later section.
                        if (DGHazine["Cd_Moen_DarAmad", DGHazine.CurrentRow.Index].Value.ToString().Trim() == "")
                        {
                            DGHazine["Cd_Tafsl_DarAmad", DGHazine.CurrentRow.Index].Value = "";
                            DGHazine["Nam_Tafsl_DarAmad", DGHazine.CurrentRow.Index].Value = "";
                            DGHazine["Name_tbl_Hesab_DarAmad", DGHazine.CurrentRow.Index].Value = "tbl_Sarfasl";
                            DGHazine["ID_tbl_Hesab_DarAmad", DGHazine.CurrentRow.Index].Value = "0";
                            return;
                        }

                        // Reads whether the current ledger account accepts detail accounts, keyed
                        // on the trimmed Moen code from the grid rather than on any global value.
                        dtSearch = hazine_class.select(@"select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" +
                            DGHazine["Cd_Moen_DarAmad", DGHazine.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                        // No match means the ledger account is no longer in tbl_Sarfasl: both the
                        // ledger and detail cells of this group are cleared before the warning,
                        // and the handler ends.
                        if (dtSearch.Rows.Count <= 0)
                        {
                            DGHazine["Cd_Moen_DarAmad", DGHazine.CurrentRow.Index].Value = "";
                            DGHazine["Nam_Moen_DarAmad", DGHazine.CurrentRow.Index].Value = "";
                            DGHazine["Cd_Tafsl_DarAmad", DGHazine.CurrentRow.Index].Value = "";
                            DGHazine["Nam_Tafsl_DarAmad", DGHazine.CurrentRow.Index].Value = "";
                            DGHazine["Name_tbl_Hesab_DarAmad", DGHazine.CurrentRow.Index].Value = "tbl_Sarfasl";
                            DGHazine["ID_tbl_Hesab_DarAmad", DGHazine.CurrentRow.Index].Value = "0";

                            MsgBox.ShowMessage(0, ".حساب معین اضافات و درآمد از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }

                        // Tafsir_Pazir is parsed from its string form, so "True"/"False" parse,
                        // while an empty string from a null database value throws and lands in the
                        // catch block. When the flag is false, any detail account is removed and
                        // the handler ends without opening a dialog.
                        if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                        {
                            DGHazine["Cd_Tafsl_DarAmad", DGHazine.CurrentRow.Index].Value = "";
                            DGHazine["Nam_Tafsl_DarAmad", DGHazine.CurrentRow.Index].Value = "";
                            DGHazine["Name_tbl_Hesab_DarAmad", DGHazine.CurrentRow.Index].Value = "tbl_Sarfasl";
                            DGHazine["ID_tbl_Hesab_DarAmad", DGHazine.CurrentRow.Index].Value = "0";
                            return;
                        }

                        // کد تفصیل انتخاب می شود
                        if (DGHazine["Cd_Tafsl_DarAmad", DGHazine.CurrentRow.Index].Selected)
                        {
                            GlobalVars.Global_Search_Str = "";
                            GlobalVars.Global_Code_Hesab_Sarfasl = DGHazine["Cd_Tafsl_DarAmad", DGHazine.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Name_Hesab_Sarfasl = DGHazine["Nam_Tafsl_DarAmad", DGHazine.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Type_Hesab = DGHazine["Name_tbl_Hesab_DarAmad", DGHazine.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_ID_tbl = DGHazine["ID_tbl_Hesab_DarAmad", DGHazine.CurrentRow.Index].Value.ToString().Trim();
                            // The dialog is given the current Moen code as its second argument.
                            // Both the code and the name branch pass "Focus_On_Name", so they
                            // build the same dialog.
                            Search_Select.frmSearch_Select_Tafsil2 frmTafsil = new Search_Select.frmSearch_Select_Tafsil2("frmEzafat_Forosh_DarAmad", DGHazine["Cd_Moen_DarAmad", DGHazine.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                            frmTafsil.StartPosition = FormStartPosition.CenterParent;
                            frmTafsil.ShowDialog();
                        }
                        else if (DGHazine["Nam_Tafsl_DarAmad", DGHazine.CurrentRow.Index].Selected)
                        {
                            GlobalVars.Global_Search_Str = "";
                            GlobalVars.Global_Code_Hesab_Sarfasl = DGHazine["Cd_Tafsl_DarAmad", DGHazine.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Name_Hesab_Sarfasl = DGHazine["Nam_Tafsl_DarAmad", DGHazine.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Type_Hesab = DGHazine["Name_tbl_Hesab_DarAmad", DGHazine.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_ID_tbl = DGHazine["ID_tbl_Hesab_DarAmad", DGHazine.CurrentRow.Index].Value.ToString().Trim();
                            Search_Select.frmSearch_Select_Tafsil2 frmTafsil = new Search_Select.frmSearch_Select_Tafsil2("frmEzafat_Forosh_DarAmad", DGHazine["Cd_Moen_DarAmad", DGHazine.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                            frmTafsil.StartPosition = FormStartPosition.CenterParent;
                            frmTafsil.ShowDialog();
                        }
                        // Runs after either branch; the outer condition guarantees one of the two
                        // cells is selected, so a dialog has always been shown by this point.
                        DGHazine["Cd_Tafsl_DarAmad", DGHazine.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                        DGHazine["Nam_Tafsl_DarAmad", DGHazine.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                        DGHazine["Name_tbl_Hesab_DarAmad", DGHazine.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                        DGHazine["ID_tbl_Hesab_DarAmad", DGHazine.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;
                    }

                    // حساب مقابل بهای تمام شده
                    if (DGHazine["Nam_Moen_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Selected || DGHazine["Cd_Moen_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Selected)
                    {
                        // The Bahaye_DarAmad sections only act when the row's P_Sh flag is true;
                        // otherwise the handler returns at once and the TarafHesab section below
                        // is skipped too. A P_Sh value that is not "True" or "False" throws and is
                        // reported by the catch block.
                        if (!Convert.ToBoolean(DGHazine["P_Sh", DGHazine.CurrentRow.Index].Value.ToString())) return;
                        // Same preload, dialog and write-back pattern as the Moen_DarAmad section,
                        // but on the Bahaye_DarAmad columns and with the caller key
                        // "frmEzafat_Forosh_Bahaye_DarAmad".
                        GlobalVars.Global_Code_Hesab_Sarfasl = DGHazine["Cd_Moen_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = DGHazine["Nam_Moen_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Value.ToString().Trim();

                        if (DGHazine["Cd_Moen_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Selected)
                        {
                            GlobalVars.Global_Search_Str = "";
                            Search_Select.frmSearch_Select_Moein frmMoeinBahayeCode = new Search_Select.frmSearch_Select_Moein("frmEzafat_Forosh_Bahaye_DarAmad", "", "Focus_On_Code");
                            frmMoeinBahayeCode.StartPosition = FormStartPosition.CenterParent;
                            frmMoeinBahayeCode.ShowDialog();
                        }
                        else if (DGHazine["Nam_Moen_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Selected)
                        {
                            GlobalVars.Global_Search_Str = "";
                            Search_Select.frmSearch_Select_Moein frmMoeinBahayeName = new Search_Select.frmSearch_Select_Moein("frmEzafat_Forosh_Bahaye_DarAmad", "", "Focus_On_Name");
                            frmMoeinBahayeName.StartPosition = FormStartPosition.CenterParent;
                            frmMoeinBahayeName.ShowDialog();
                        }

                        if (DGHazine["Cd_Moen_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
                        {
                            DGHazine["Cd_Tafsl_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Value = "";
                            DGHazine["Nam_Tafsl_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Value = "";
                        }

                        // An empty result clears the group and leaves
                        // Name_tbl_Hesab_Bahaye_DarAmad empty with ID "0".
                        if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
                        {
                            DGHazine["Cd_Tafsl_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Value = "";
                            DGHazine["Nam_Tafsl_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Value = "";

                            DGHazine["Cd_Moen_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Value = "";
                            DGHazine["Nam_Moen_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Value = "";
                            DGHazine["Name_tbl_Hesab_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Value = "";
                            DGHazine["ID_tbl_Hesab_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Value = "0";
                        }
                        else
                        {
                            DGHazine["Cd_Moen_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                            DGHazine["Nam_Moen_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;

                            // Quote-doubled lookup of the chosen code; a match stores
                            // "tbl_Sarfasl" and the first row's ID, and no match leaves the code
                            // and name written but the table and ID cells as they were.
                            dtSearch = hazine_class.select(@"select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count > 0)
                            {
                                DGHazine["Name_tbl_Hesab_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Value = "tbl_Sarfasl";
                                DGHazine["ID_tbl_Hesab_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                            }
                            else MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای حساب بهای تمام شده اضافات و درآمد از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }
                    }

                    // حساب مقابل تفصیل بهای تمام شده
                    if (DGHazine["Nam_Tafsl_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Selected || DGHazine["Cd_Tafsl_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Selected)
                    {
                        if (!Convert.ToBoolean(DGHazine["P_Sh", DGHazine.CurrentRow.Index].Value.ToString())) return;
                        if (DGHazine["Cd_Moen_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Value.ToString().Trim() == "")
                        {
                            DGHazine["Cd_Tafsl_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Value = "";
                            DGHazine["Nam_Tafsl_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Value = "";
                            DGHazine["Name_tbl_Hesab_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Value = "tbl_Sarfasl";
                            DGHazine["ID_tbl_Hesab_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Value = "0";
                            return;
                        }

                        dtSearch = hazine_class.select(@"select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" +
                            DGHazine["Cd_Moen_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                        // The missing-account case clears both the ledger and detail cells of this
                        // group, resets the table name to "tbl_Sarfasl" and the ID to "0", warns,
                        // and returns.
                        if (dtSearch.Rows.Count <= 0)
                        {
                            DGHazine["Cd_Moen_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Value = "";
                            DGHazine["Nam_Moen_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Value = "";
                            DGHazine["Cd_Tafsl_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Value = "";
                            DGHazine["Nam_Tafsl_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Value = "";
                            DGHazine["Name_tbl_Hesab_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Value = "tbl_Sarfasl";
                            DGHazine["ID_tbl_Hesab_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Value = "0";

                            MsgBox.ShowMessage(0, ".حساب معین بهای تمام شده اضافات و درآمد از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }

                        // A ledger account that takes no detail account gets its detail cells
                        // reset and the handler ends, so the TarafHesab section is not reached.
                        if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                        {
                            DGHazine["Cd_Tafsl_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Value = "";
                            DGHazine["Nam_Tafsl_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Value = "";
                            DGHazine["Name_tbl_Hesab_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Value = "tbl_Sarfasl";
                            DGHazine["ID_tbl_Hesab_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Value = "0";
                            return;
                        }

                        // کد تفصیل انتخاب می شود
                        if (DGHazine["Cd_Tafsl_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Selected)
                        {
                            GlobalVars.Global_Search_Str = "";
                            GlobalVars.Global_Code_Hesab_Sarfasl = DGHazine["Cd_Tafsl_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Name_Hesab_Sarfasl = DGHazine["Nam_Tafsl_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Type_Hesab = DGHazine["Name_tbl_Hesab_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_ID_tbl = DGHazine["ID_tbl_Hesab_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Value.ToString().Trim();
                            // The Bahaye_DarAmad detail dialog gets the row's Moen_Bahaye_DarAmad
                            // code and the "Focus_On_Name" argument in both branches.
                            Search_Select.frmSearch_Select_Tafsil2 frmTafsilBahaye = new Search_Select.frmSearch_Select_Tafsil2("frmEzafat_Forosh_Bahaye_DarAmad", DGHazine["Cd_Moen_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                            frmTafsilBahaye.StartPosition = FormStartPosition.CenterParent;
                            frmTafsilBahaye.ShowDialog();
                        }
                        else if (DGHazine["Nam_Tafsl_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Selected)
                        {
                            GlobalVars.Global_Search_Str = "";
                            GlobalVars.Global_Code_Hesab_Sarfasl = DGHazine["Cd_Tafsl_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Name_Hesab_Sarfasl = DGHazine["Nam_Tafsl_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Type_Hesab = DGHazine["Name_tbl_Hesab_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_ID_tbl = DGHazine["ID_tbl_Hesab_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Value.ToString().Trim();
                            Search_Select.frmSearch_Select_Tafsil2 frmTafsilBahaye = new Search_Select.frmSearch_Select_Tafsil2("frmEzafat_Forosh_Bahaye_DarAmad", DGHazine["Cd_Moen_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                            frmTafsilBahaye.StartPosition = FormStartPosition.CenterParent;
                            frmTafsilBahaye.ShowDialog();
                        }
                        DGHazine["Cd_Tafsl_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                        DGHazine["Nam_Tafsl_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                        DGHazine["Name_tbl_Hesab_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                        DGHazine["ID_tbl_Hesab_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;
                    }
                    // Counterparty selection, also gated on P_Sh, but here a false flag just skips
                    // the block instead of returning.
                    if (DGHazine["Name_TarafHesab_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Selected)
                    {
                        if (Convert.ToBoolean(DGHazine["P_Sh", DGHazine.CurrentRow.Index].Value.ToString()))
                        {
                            // The row's current counterparty ID is loaded into Global_ID_tbl
                            // first; the dialog, opened under the caller key "frmEzafat_Faktor"
                            // with the table argument "tbl_TarafHesab(TaminKonande)", is read back
                            // through the same global.
                            GlobalVars.Global_ID_tbl = DGHazine["ID_tbl_TarafHesab_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Value.ToString();
                            GlobalVars.Global_Search_Str = "";
                            Search_Select.frmSearch_Select_Tafsil1 frmTarafHesab = new Search_Select.frmSearch_Select_Tafsil1("frmEzafat_Faktor", @"tbl_TarafHesab(TaminKonande)", "", "Focus_On_Code");
                            frmTarafHesab.StartPosition = FormStartPosition.CenterParent;
                            // After the dialog, Global_ID_tbl is parsed as a long; a non-numeric
                            // or empty value throws and is reported by the catch block. An ID
                            // above zero is looked up, while zero or a negative value clears the
                            // cell, so an ID of "0" empties the name and resets the ID to "0".
                            frmTarafHesab.ShowDialog(); if (long.Parse(GlobalVars.Global_ID_tbl) > 0)
                            {
                                // The ID is inserted into the SQL text as a parsed long, so no
                                // quoting is needed. If no counterparty row matches, both cells
                                // keep their previous values.
                                dtSearch = hazine_class.select(@"select Code_TarafHesab,Name_TarafHesab from tbl_TarafHesab
                                                             where ID_tbl_TarafHesab=" + long.Parse(GlobalVars.Global_ID_tbl));
                                if (dtSearch.Rows.Count > 0)
                                {
                                    DGHazine["Name_TarafHesab_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                                    DGHazine["ID_tbl_TarafHesab_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl.ToString();
                                }
                            }
                            else
                            {
                                DGHazine["Name_TarafHesab_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Value = "";
                                DGHazine["ID_tbl_TarafHesab_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Value = "0";
                            }
                        }
                    }
                }
                else if (e.KeyData == Keys.Return)
                {
                    // Enter handling: ck and cr are the current column and row indexes, and cr is
                    // changed below before the new cell is chosen.
                    int ck = DGHazine.CurrentCell.ColumnIndex;
                    int cr = DGHazine.CurrentCell.RowIndex;
                    // On the last column, focus moves to column 0 of the row below. If there is no
                    // row below, the indexer throws and the catch block shows the message.
                    if (ck == DGHazine.Columns.Count - 1)
                    {
                        DGHazine.CurrentCell = DGHazine[0, cr + 1];
                    }
                    else
                    {
                        bool bf = false;
                        // Scans rightward for the first visible column. Example: ck = 2, column 3
                        // hidden, column 4 visible, so the loop stops at i = 3 and focus moves to
                        // column 4.
                        for (int i = ck; i < DGHazine.Columns.Count - 1; i++)
                        {
                            if (DGHazine.Columns[i + 1].Visible == true)
                            {
                                bf = true;
                                // Before moving sideways, the row index steps back by one unless
                                // it is already row 0; on row 5 the new cell is in row 4 of the
                                // next visible column.
                                if (cr - 1 >= 0) cr--;
                                DGHazine.CurrentCell = DGHazine[i + 1, cr];
                                break;
                            }
                        }
                        // No visible column to the right of ck, so focus wraps to column 0 of the
                        // same row; cr was not changed in that case.
                        if (bf == false)
                        {
                            DGHazine.CurrentCell = DGHazine[0, DGHazine.CurrentRow.Index];
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Shows the exception text in the same right-aligned warning box used for the
                // account messages, with OK as the only button.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
