/*
 * Handles a double-click on the DGHazine grid by letting the user pick accounts for the current
 * row through modal search dialogs, then writing the choice back into that row's cells. Three cell
 * groups are handled in order: the Moen/Tafsl DarAmad pair, the Moen/Tafsl Bahaye_DarAmad pair,
 * and the TarafHesab cell. The last two groups act only when the row's P_Sh flag is true. Data
 * passes between this handler and the dialogs through static GlobalVars fields: the handler seeds
 * them, shows the dialog, then reads them back as the selection. A Moen pick resolves its
 * ID_tbl_Sarfasl through hazine_class.select, and a Tafsl pick is first checked against the chosen
 * Moen's Tafsir_Pazir flag.
 */
using System;
using System.Windows.Forms;
using ClassLayer;
using DataLayer;
using DorlaRex;
using EvlaLix.Search_Select;
using System.Security.Cryptography;
using Microsoft.Win32.TaskScheduler;


namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmEzafat_Forosh : Form
    {
        /// <summary>
        /// Picks its branch from whichever cells are currently selected; the clicked cell in e is
        /// never read. The groups are separate if statements rather than else-if, so a selection
        /// that spans cells of several groups runs each group's block in turn, unless an earlier
        /// block returns. Every read and write targets DGHazine.CurrentRow.Index.
        /// </summary>
        void DGHazine_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Any failure below ends in the catch at the bottom. Examples are Convert.ToBoolean on
            // text other than "True" or "False", long.Parse on non-numeric text, or a null cell
            // Value. Cells already written before the failure keep their new values.
            try
            {
                #region
                // An empty grid has no CurrentRow, so this guard keeps the CurrentRow.Index
                // lookups below from running on it.
                if (DGHazine.Rows.Count > 0)
                {
                    #region حساب اضافات فروش
                    // Moen DarAmad branch: either cell of the pair opens the Moen search dialog.
                    // The two cells differ only in which field the dialog is asked to focus.
                    if (DGHazine["Nam_Moen_DarAmad", DGHazine.CurrentRow.Index].Selected || DGHazine["Cd_Moen_DarAmad", DGHazine.CurrentRow.Index].Selected)
                    {
                        // The current code and name are copied into the globals before the dialog
                        // opens. If the dialog closes without changing them, the write-back below
                        // puts the same values back into the row.
                        GlobalVars.Global_Code_Hesab_Sarfasl = DGHazine["Cd_Moen_DarAmad", DGHazine.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = DGHazine["Nam_Moen_DarAmad", DGHazine.CurrentRow.Index].Value.ToString().Trim();

                        if (DGHazine["Cd_Moen_DarAmad", DGHazine.CurrentRow.Index].Selected)
                        {
                            GlobalVars.Global_Search_Str = "";
                            // Global_Search_Str is emptied before every dialog in this handler;
                            // the first argument identifies the caller to the dialog.
                            frmSearch_Select_Moein F = new frmSearch_Select_Moein("frmEzafat_Forosh_DarAmad", "", "Focus_On_Code");
                            F.StartPosition = FormStartPosition.CenterParent;
                            // ShowDialog blocks until the dialog closes, so the lines after it
                            // read the globals only once the user has finished choosing.
                            F.ShowDialog();
                        }

                        else if (DGHazine["Nam_Moen_DarAmad", DGHazine.CurrentRow.Index].Selected)
                        {
                            GlobalVars.Global_Search_Str = "";
                            frmSearch_Select_Moein M = new frmSearch_Select_Moein("frmEzafat_Forosh_DarAmad", "", "Focus_On_Name");
                            M.StartPosition = FormStartPosition.CenterParent;
                            M.ShowDialog();
                        }

                        // The cell still holds the old code, and it is compared with the code now
                        // in the global. A different Moen invalidates any Tafsl chosen under the
                        // old one, so the Tafsl pair is blanked. Example: old 'A' and new 'B'
                        // clears the Tafsl pair, while 'A' to 'A' keeps it.
                        if (DGHazine["Cd_Moen_DarAmad", DGHazine.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
                        {
                            DGHazine["Cd_Tafsl_DarAmad", DGHazine.CurrentRow.Index].Value = "";
                            DGHazine["Nam_Tafsl_DarAmad", DGHazine.CurrentRow.Index].Value = "";
                        }

                        // An empty code in the global means no Moen is set, so the whole DarAmad
                        // group is reset. Codes, names and the table name become empty, and the ID
                        // becomes "0".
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
                            // The chosen code and name are written before the lookup, so they stay
                            // in the row even if the lookup finds nothing.
                            DGHazine["Cd_Moen_DarAmad", DGHazine.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                            DGHazine["Nam_Moen_DarAmad", DGHazine.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;

                            // Looks up the tbl_Sarfasl row by code. Single quotes are doubled, so
                            // a code written O'1 becomes O''1 inside the N'...' literal.
                            dtSearch = hazine_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");

                            // When no tbl_Sarfasl row matches, the table-name and ID cells are
                            // left as they were and only a warning is shown.
                            if (dtSearch.Rows.Count > 0)
                            {
                                DGHazine["Name_tbl_Hesab_DarAmad", DGHazine.CurrentRow.Index].Value = "tbl_Sarfasl";
                                DGHazine["ID_tbl_Hesab_DarAmad", DGHazine.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                            }
                            else
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای حساب اضافات و درآمد از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }
                    }


                    // Tafsl DarAmad branch: a Tafsl is chosen under a Moen, so the row's Moen code
                    // gates everything that follows.
                    if (DGHazine["Nam_Tafsl_DarAmad", DGHazine.CurrentRow.Index].Selected || DGHazine["Cd_Tafsl_DarAmad", DGHazine.CurrentRow.Index].Selected)
                    {
                        // With no Moen code, the Tafsl pair is blanked and the reference falls
                        // back to tbl_Sarfasl with ID "0". The return also skips the
                        // Bahaye_DarAmad and TarafHesab blocks.
                        if (DGHazine["Cd_Moen_DarAmad", DGHazine.CurrentRow.Index].Value.ToString().Trim() == "")
                        {
                            DGHazine["Cd_Tafsl_DarAmad", DGHazine.CurrentRow.Index].Value = "";
                            DGHazine["Nam_Tafsl_DarAmad", DGHazine.CurrentRow.Index].Value = "";

                            DGHazine["Name_tbl_Hesab_DarAmad", DGHazine.CurrentRow.Index].Value = "tbl_Sarfasl";
                            DGHazine["ID_tbl_Hesab_DarAmad", DGHazine.CurrentRow.Index].Value = "0";
                            return;
                        }


                        // Reads the Tafsir_Pazir flag of the row's Moen; that flag decides whether
                        // a Tafsl may be attached at all.
                        dtSearch = hazine_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + DGHazine["Cd_Moen_DarAmad", DGHazine.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0)
                        {
                            // The flag's text goes through Convert.ToBoolean: "True" or "False" in
                            // any case parse, while anything else, including the empty text of a
                            // DBNull, throws into the catch. False resets the Tafsl pair as in the
                            // empty-Moen case and stops the handler.
                            if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                            {
                                DGHazine["Cd_Tafsl_DarAmad", DGHazine.CurrentRow.Index].Value = "";
                                DGHazine["Nam_Tafsl_DarAmad", DGHazine.CurrentRow.Index].Value = "";

                                DGHazine["Name_tbl_Hesab_DarAmad", DGHazine.CurrentRow.Index].Value = "tbl_Sarfasl";
                                DGHazine["ID_tbl_Hesab_DarAmad", DGHazine.CurrentRow.Index].Value = "0";
                                return;
                            }

                            else
                            {
                                // Both branches seed the same four globals from the row and open
                                // the Tafsl dialog filtered by the row's Moen code. They differ
                                // only in which cell was selected, and both pass Focus_On_Name.
                                if (DGHazine["Cd_Tafsl_DarAmad", DGHazine.CurrentRow.Index].Selected)
                                {
                                    GlobalVars.Global_Search_Str = "";
                                    // Seeding the code, name, table name and ID means the row
                                    // keeps its existing Tafsl if the dialog leaves the globals
                                    // untouched.
                                    GlobalVars.Global_Code_Hesab_Sarfasl = DGHazine["Cd_Tafsl_DarAmad", DGHazine.CurrentRow.Index].Value.ToString().Trim();
                                    GlobalVars.Global_Name_Hesab_Sarfasl = DGHazine["Nam_Tafsl_DarAmad", DGHazine.CurrentRow.Index].Value.ToString().Trim();
                                    GlobalVars.Global_Type_Hesab = DGHazine["Name_tbl_Hesab_DarAmad", DGHazine.CurrentRow.Index].Value.ToString().Trim();
                                    GlobalVars.Global_ID_tbl = DGHazine["ID_tbl_Hesab_DarAmad", DGHazine.CurrentRow.Index].Value.ToString().Trim();

                                    frmSearch_Select_Tafsil2 dg = new frmSearch_Select_Tafsil2("frmEzafat_Forosh_DarAmad", DGHazine["Cd_Moen_DarAmad", DGHazine.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                                    dg.StartPosition = FormStartPosition.CenterParent;
                                    dg.ShowDialog();
                                }

                                else if (DGHazine["Nam_Tafsl_DarAmad", DGHazine.CurrentRow.Index].Selected)
                                {
                                    GlobalVars.Global_Search_Str = "";
                                    GlobalVars.Global_Code_Hesab_Sarfasl = DGHazine["Cd_Tafsl_DarAmad", DGHazine.CurrentRow.Index].Value.ToString().Trim();
                                    GlobalVars.Global_Name_Hesab_Sarfasl = DGHazine["Nam_Tafsl_DarAmad", DGHazine.CurrentRow.Index].Value.ToString().Trim();
                                    GlobalVars.Global_Type_Hesab = DGHazine["Name_tbl_Hesab_DarAmad", DGHazine.CurrentRow.Index].Value.ToString().Trim();
                                    GlobalVars.Global_ID_tbl = DGHazine["ID_tbl_Hesab_DarAmad", DGHazine.CurrentRow.Index].Value.ToString().Trim();

                                    frmSearch_Select_Tafsil2 dt = new frmSearch_Select_Tafsil2("frmEzafat_Forosh_DarAmad", DGHazine["Cd_Moen_DarAmad", DGHazine.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                                    dt.StartPosition = FormStartPosition.CenterParent;
                                    dt.ShowDialog();
                                }

                                // Writes back all four globals after whichever dialog ran. The
                                // table-name and ID cells take whatever Global_Type_Hesab and
                                // Global_ID_tbl hold, not a fixed tbl_Sarfasl.
                                DGHazine["Cd_Tafsl_DarAmad", DGHazine.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                                DGHazine["Nam_Tafsl_DarAmad", DGHazine.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;

                                DGHazine["Name_tbl_Hesab_DarAmad", DGHazine.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                                DGHazine["ID_tbl_Hesab_DarAmad", DGHazine.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;
                            }
                        }

                        else
                        {
                            // The row's Moen code has no tbl_Sarfasl row, so the whole DarAmad
                            // group is cleared. The reference is reset to tbl_Sarfasl with ID "0",
                            // and a warning is shown before returning.
                            DGHazine["Cd_Moen_DarAmad", DGHazine.CurrentRow.Index].Value = "";
                            DGHazine["Nam_Moen_DarAmad", DGHazine.CurrentRow.Index].Value = "";

                            DGHazine["Cd_Tafsl_DarAmad", DGHazine.CurrentRow.Index].Value = "";
                            DGHazine["Nam_Tafsl_DarAmad", DGHazine.CurrentRow.Index].Value = "";

                            DGHazine["Name_tbl_Hesab_DarAmad", DGHazine.CurrentRow.Index].Value = "tbl_Sarfasl";
                            DGHazine["ID_tbl_Hesab_DarAmad", DGHazine.CurrentRow.Index].Value = "0";

                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین برای حساب اضافات و درآمد از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                    }
                    #endregion

                    #region حساب بهای تمام شده اضافات فروش
                    // Bahaye_DarAmad Moen branch: same steps as the DarAmad Moen branch, using its
                    // own columns and passing the Bahaye_DarAmad caller key to the dialog.
                    if (DGHazine["Nam_Moen_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Selected || DGHazine["Cd_Moen_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Selected)
                    {
                        // This group applies only when the row's P_Sh cell reads true; otherwise
                        // the handler returns. The TarafHesab block also requires P_Sh, so nothing
                        // further would run anyway.
                        if (!Convert.ToBoolean(DGHazine["P_Sh", DGHazine.CurrentRow.Index].Value.ToString()))
                            return;

                        // Seeds the globals with the current Bahaye_DarAmad Moen, so an untouched
                        // dialog result writes the same values back.
                        GlobalVars.Global_Code_Hesab_Sarfasl = DGHazine["Cd_Moen_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = DGHazine["Nam_Moen_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Value.ToString().Trim();

                        if (DGHazine["Cd_Moen_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Selected)
                        {
                            GlobalVars.Global_Search_Str = "";
                            frmSearch_Select_Moein F = new frmSearch_Select_Moein("frmEzafat_Forosh_Bahaye_DarAmad", "", "Focus_On_Code");
                            F.StartPosition = FormStartPosition.CenterParent;
                            F.ShowDialog();
                        }

                        else if (DGHazine["Nam_Moen_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Selected)
                        {
                            GlobalVars.Global_Search_Str = "";
                            frmSearch_Select_Moein M = new frmSearch_Select_Moein("frmEzafat_Forosh_Bahaye_DarAmad", "", "Focus_On_Name");
                            M.StartPosition = FormStartPosition.CenterParent;
                            M.ShowDialog();
                        }

                        // A changed Moen code blanks the Tafsl pair chosen under the previous one,
                        // exactly as in the DarAmad branch.
                        if (DGHazine["Cd_Moen_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
                        {
                            DGHazine["Cd_Tafsl_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Value = "";
                            DGHazine["Nam_Tafsl_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Value = "";
                        }

                        // Empty code resets the group to empty values with ID "0" and an empty
                        // table name. The Tafsl resets further down set the table name to
                        // tbl_Sarfasl instead.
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

                            // Resolves ID_tbl_Sarfasl for the chosen code, doubling single quotes
                            // inside the literal as in the DarAmad branch.
                            dtSearch = hazine_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");

                            // A match stores tbl_Sarfasl and its ID. No match leaves the new code
                            // and name with the old table name and ID, and shows a warning.
                            if (dtSearch.Rows.Count > 0)
                            {
                                DGHazine["Name_tbl_Hesab_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Value = "tbl_Sarfasl";
                                DGHazine["ID_tbl_Hesab_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                            }
                            else
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای حساب بهای تمام شده اضافات و درآمد از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }
                    }


                    // Bahaye_DarAmad Tafsl branch: mirrors the DarAmad Tafsl branch, with the
                    // added P_Sh gate.
                    if (DGHazine["Nam_Tafsl_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Selected || DGHazine["Cd_Tafsl_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Selected)
                    {
                        if (!Convert.ToBoolean(DGHazine["P_Sh", DGHazine.CurrentRow.Index].Value.ToString()))
                            return;

                        // No Moen code means no Tafsl can be chosen. The pair is cleared, the
                        // reference is reset to tbl_Sarfasl with ID "0", and the handler stops
                        // before the TarafHesab block.
                        if (DGHazine["Cd_Moen_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Value.ToString().Trim() == "")
                        {
                            DGHazine["Cd_Tafsl_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Value = "";
                            DGHazine["Nam_Tafsl_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Value = "";

                            DGHazine["Name_tbl_Hesab_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Value = "tbl_Sarfasl";
                            DGHazine["ID_tbl_Hesab_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Value = "0";
                            return;
                        }

                        dtSearch = hazine_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + DGHazine["Cd_Moen_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0)
                        {
                            // False clears the Tafsl pair and resets the reference. Text that
                            // Convert.ToBoolean cannot parse throws into the catch with this
                            // group's cells unchanged.
                            if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                            {
                                DGHazine["Cd_Tafsl_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Value = "";
                                DGHazine["Nam_Tafsl_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Value = "";

                                DGHazine["Name_tbl_Hesab_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Value = "tbl_Sarfasl";
                                DGHazine["ID_tbl_Hesab_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Value = "0";
                                return;
                            }

                            else
                            {
                                // The dialog is filtered by the row's Bahaye_DarAmad Moen code.
                                // Both branches seed the four globals from the row first, so an
                                // untouched result writes the current Tafsl back.
                                if (DGHazine["Cd_Tafsl_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Selected)
                                {
                                    GlobalVars.Global_Search_Str = "";
                                    GlobalVars.Global_Code_Hesab_Sarfasl = DGHazine["Cd_Tafsl_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Value.ToString().Trim();
                                    GlobalVars.Global_Name_Hesab_Sarfasl = DGHazine["Nam_Tafsl_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Value.ToString().Trim();
                                    GlobalVars.Global_Type_Hesab = DGHazine["Name_tbl_Hesab_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Value.ToString().Trim();
                                    GlobalVars.Global_ID_tbl = DGHazine["ID_tbl_Hesab_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Value.ToString().Trim();

                                    frmSearch_Select_Tafsil2 dg = new frmSearch_Select_Tafsil2("frmEzafat_Forosh_Bahaye_DarAmad", DGHazine["Cd_Moen_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                                    dg.StartPosition = FormStartPosition.CenterParent;
                                    dg.ShowDialog();
                                }

                                else if (DGHazine["Nam_Tafsl_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Selected)
                                {
                                    GlobalVars.Global_Search_Str = "";
                                    GlobalVars.Global_Code_Hesab_Sarfasl = DGHazine["Cd_Tafsl_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Value.ToString().Trim();
                                    GlobalVars.Global_Name_Hesab_Sarfasl = DGHazine["Nam_Tafsl_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Value.ToString().Trim();
                                    GlobalVars.Global_Type_Hesab = DGHazine["Name_tbl_Hesab_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Value.ToString().Trim();
                                    GlobalVars.Global_ID_tbl = DGHazine["ID_tbl_Hesab_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Value.ToString().Trim();

                                    frmSearch_Select_Tafsil2 dt = new frmSearch_Select_Tafsil2("frmEzafat_Forosh_Bahaye_DarAmad", DGHazine["Cd_Moen_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                                    dt.StartPosition = FormStartPosition.CenterParent;
                                    dt.ShowDialog();
                                }

                                // Copies the dialog's result from the globals into the row, table
                                // name and ID included.
                                DGHazine["Cd_Tafsl_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                                DGHazine["Nam_Tafsl_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;

                                DGHazine["Name_tbl_Hesab_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                                DGHazine["ID_tbl_Hesab_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;
                            }
                        }

                        else
                        {
                            // The Moen code is not found in tbl_Sarfasl, so every Bahaye_DarAmad
                            // account cell is cleared and the reference reset before the warning.
                            DGHazine["Cd_Moen_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Value = "";
                            DGHazine["Nam_Moen_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Value = "";

                            DGHazine["Cd_Tafsl_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Value = "";
                            DGHazine["Nam_Tafsl_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Value = "";

                            DGHazine["Name_tbl_Hesab_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Value = "tbl_Sarfasl";
                            DGHazine["ID_tbl_Hesab_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Value = "0";
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین برای حساب بهای تمام شده اضافات و درآمد از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                    }
                    #endregion

                    #region طرف حساب
                    // TarafHesab branch: only the name cell triggers it, and only when P_Sh is
                    // true. The row's ID, not its name, is the value passed to and read back from
                    // the dialog.
                    if (DGHazine["Name_TarafHesab_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Selected)
                    {
                        if (Convert.ToBoolean(DGHazine["P_Sh", DGHazine.CurrentRow.Index].Value.ToString()))
                        {
                            // Seeds Global_ID_tbl with the current ID, so if the dialog leaves it
                            // unchanged the lookup below reloads the same name.
                            GlobalVars.Global_ID_tbl = DGHazine["ID_tbl_TarafHesab_Bahaye_DarAmad", DGHazine.CurrentRow.Index].Value.ToString();
                            GlobalVars.Global_Search_Str = "";
                            frmSearch_Select_Tafsil1 F = new frmSearch_Select_Tafsil1("frmEzafat_Faktor", "tbl_TarafHesab(TaminKonande)", "", "Focus_On_Code");
                            F.StartPosition = FormStartPosition.CenterParent;
                            F.ShowDialog();

                            // long.Parse throws on non-numeric text, sending control to the catch.
                            // A positive ID is looked up, and zero or a negative ID clears the
                            // cells. Example: "0" empties the name and sets the ID to "0", while
                            // "15" loads the name stored for ID 15.
                            if (long.Parse(GlobalVars.Global_ID_tbl) > 0)
                            {
                                // The ID is appended as a bare number; by this point it has parsed
                                // as a positive long.
                                dtSearch = hazine_class.select(@"select Code_TarafHesab,Name_TarafHesab from tbl_TarafHesab
                                                             where ID_tbl_TarafHesab=" + GlobalVars.Global_ID_tbl);

                                // If no tbl_TarafHesab row has that ID, the name and ID cells keep
                                // their previous values.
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
                    #endregion
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Any exception from the branches above is shown as its message in a warning box
                // and not rethrown; the handler then simply ends.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message,
                "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
