/*
 * Handles key presses on a grid row that holds a subsidiary account (code and name) and a detail
 * account (code, name, source table name and ID). When a subsidiary cell is selected, it puts the
 * row's values into shared global variables, opens a subsidiary search dialog, reads the globals
 * back after the dialog closes and looks the code up in tbl_Sarfasl to fill the table name and ID.
 * When a detail cell is selected, it first checks that the subsidiary account still exists and
 * accepts detail accounts, then runs the same global round trip through a detail search dialog.
 * Any exception is shown in a message box instead of being raised.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using static ClassLayer.GlobalVars;
using ClassLayer.Settings;

namespace EvlaLix.Settings
{
    public partial class frmSettings : Form
    {

        /// <summary>
        /// Works only on the current row. Both blocks are plain ifs, so with a single selected cell
        /// at most one of them does anything.
        /// </summary>
        private void dgPorsMojry_Khedmat_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys that Is_Grid_Move_Key accepts leave the handler before any cell is read, so
            // moving around the grid never opens a dialog.
            if (Is_Grid_Move_Key(e.KeyCode))
                return;
            try
            {
                if (dgPorsMojry_Khedmat["Nam_Moen_Hesab_PorsMoj_Khed", dgPorsMojry_Khedmat.CurrentRow.Index].Selected || dgPorsMojry_Khedmat["Cd_Moen_Hesab_PorsMoj_Khed", dgPorsMojry_Khedmat.CurrentRow.Index].Selected)
                {
                    // Seeding the globals with the row's current values means that if the dialog
                    // closes without a new choice, the same values are written back and the row
                    // keeps its account.
                    Global_Code_Hesab_Sarfasl = dgPorsMojry_Khedmat["Cd_Moen_Hesab_PorsMoj_Khed", dgPorsMojry_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                    Global_Name_Hesab_Sarfasl = dgPorsMojry_Khedmat["Nam_Moen_Hesab_PorsMoj_Khed", dgPorsMojry_Khedmat.CurrentRow.Index].Value.ToString().Trim();

                    if (dgPorsMojry_Khedmat["Cd_Moen_Hesab_PorsMoj_Khed", dgPorsMojry_Khedmat.CurrentRow.Index].Selected == true)
                    {
                        Global_Search_Str = "";
                        // The third argument sets where the dialog puts focus: the code cell opens
                        // it with "Focus_On_Code" and the name cell, below, with "Focus_On_Name".
                        Search_Select.frmSearch_Select_Moein FSSM = new Search_Select.frmSearch_Select_Moein("frmSettings", "", "Focus_On_Code");

                        FSSM.StartPosition = FormStartPosition.CenterParent;

                        FSSM.ShowDialog();
                    }

                    else if (dgPorsMojry_Khedmat["Nam_Moen_Hesab_PorsMoj_Khed", dgPorsMojry_Khedmat.CurrentRow.Index].Selected == true)
                    {
                        Global_Search_Str = "";
                        Search_Select.frmSearch_Select_Moein FSSM = new Search_Select.frmSearch_Select_Moein("frmSettings", "", "Focus_On_Name");

                        FSSM.StartPosition = FormStartPosition.CenterParent;

                        FSSM.ShowDialog();
                    }

                    // The cell still holds the old code here, because the globals have not been
                    // written back yet. If the user picked a different subsidiary, for example
                    // 1101 changed to 1102, the detail account belonged to the old one and is
                    // cleared.
                    if (dgPorsMojry_Khedmat["Cd_Moen_Hesab_PorsMoj_Khed", dgPorsMojry_Khedmat.CurrentRow.Index].Value.ToString() != Global_Code_Hesab_Sarfasl)
                    {
                        dgPorsMojry_Khedmat["Cd_Tafsl_Hesab_PorsMoj_Khed", dgPorsMojry_Khedmat.CurrentRow.Index].Value = "";
                        dgPorsMojry_Khedmat["Nam_Tafsl_Hesab_PorsMoj_Khed", dgPorsMojry_Khedmat.CurrentRow.Index].Value = "";
                    }

                    // An empty code after the dialog means no account, so every account cell in
                    // the row is blanked and the ID falls back to "0".
                    if (Global_Code_Hesab_Sarfasl == "")
                    {
                        dgPorsMojry_Khedmat["Cd_Tafsl_Hesab_PorsMoj_Khed", dgPorsMojry_Khedmat.CurrentRow.Index].Value = "";
                        dgPorsMojry_Khedmat["Nam_Tafsl_Hesab_PorsMoj_Khed", dgPorsMojry_Khedmat.CurrentRow.Index].Value = "";
                        dgPorsMojry_Khedmat["Cd_Moen_Hesab_PorsMoj_Khed", dgPorsMojry_Khedmat.CurrentRow.Index].Value = "";
                        dgPorsMojry_Khedmat["Nam_Moen_Hesab_PorsMoj_Khed", dgPorsMojry_Khedmat.CurrentRow.Index].Value = "";
                        dgPorsMojry_Khedmat["Name_tbl_Hesab_PorsMoj_Khed", dgPorsMojry_Khedmat.CurrentRow.Index].Value = "";
                        // The ID is kept as the string "0", not a number, matching the other
                        // writes to this column.
                        dgPorsMojry_Khedmat["ID_tbl_Hesab_PorsMoj_Khed", dgPorsMojry_Khedmat.CurrentRow.Index].Value = "0";
                    }

                    else
                    {
                        dgPorsMojry_Khedmat["Cd_Moen_Hesab_PorsMoj_Khed", dgPorsMojry_Khedmat.CurrentRow.Index].Value = Global_Code_Hesab_Sarfasl;
                        dgPorsMojry_Khedmat["Nam_Moen_Hesab_PorsMoj_Khed", dgPorsMojry_Khedmat.CurrentRow.Index].Value = Global_Name_Hesab_Sarfasl;

                        // Apostrophes are doubled so the code fits inside the N'...' literal of
                        // the query text.
                        dtSearch = setting_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");

                        if (dtSearch.Rows.Count > 0)
                        {
                            // The table name and ID point at tbl_Sarfasl only when the row has no
                            // detail account. If a detail account is present, they keep referring
                            // to that account's source.
                            if (Convert.ToString(dgPorsMojry_Khedmat["Cd_Tafsl_Hesab_PorsMoj_Khed", dgPorsMojry_Khedmat.CurrentRow.Index].Value).Trim() == "")
                            {
                                dgPorsMojry_Khedmat["Name_tbl_Hesab_PorsMoj_Khed", dgPorsMojry_Khedmat.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgPorsMojry_Khedmat["ID_tbl_Hesab_PorsMoj_Khed", dgPorsMojry_Khedmat.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                            }
                        }

                        else
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای حساب پورسانت مجری فاکتور های خدمت از سیستم حذف شده است", "خطا",
                                "تایید", "بله", "انصراف",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation,
                                MessageBoxDefaultButton.Button1,
                                MessageBoxOptions.RightAlign);
                    }
                }

                // The detail account can only be edited once a valid subsidiary account is in the
                // row, so the checks below run before any dialog opens.
                if (dgPorsMojry_Khedmat["Nam_Tafsl_Hesab_PorsMoj_Khed", dgPorsMojry_Khedmat.CurrentRow.Index].Selected || dgPorsMojry_Khedmat["Cd_Tafsl_Hesab_PorsMoj_Khed", dgPorsMojry_Khedmat.CurrentRow.Index].Selected)
                {
                    // With no subsidiary code there is nothing to attach a detail account to. The
                    // detail cells reset to tbl_Sarfasl with ID "0" and the handler stops.
                    if (dgPorsMojry_Khedmat["Cd_Moen_Hesab_PorsMoj_Khed", dgPorsMojry_Khedmat.CurrentRow.Index].Value.ToString().Trim() == "")
                    {
                        dgPorsMojry_Khedmat["Cd_Tafsl_Hesab_PorsMoj_Khed", dgPorsMojry_Khedmat.CurrentRow.Index].Value = "";
                        dgPorsMojry_Khedmat["Nam_Tafsl_Hesab_PorsMoj_Khed", dgPorsMojry_Khedmat.CurrentRow.Index].Value = "";
                        dgPorsMojry_Khedmat["Name_tbl_Hesab_PorsMoj_Khed", dgPorsMojry_Khedmat.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgPorsMojry_Khedmat["ID_tbl_Hesab_PorsMoj_Khed", dgPorsMojry_Khedmat.CurrentRow.Index].Value = "0";
                        return;
                    }

                    // The subsidiary is read again from the database, not from the grid, to
                    // confirm it still exists and whether it accepts detail accounts.
                    dtSearch = setting_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgPorsMojry_Khedmat["Cd_Moen_Hesab_PorsMoj_Khed", dgPorsMojry_Khedmat.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");

                    // The subsidiary was removed, so the whole row resets, including the
                    // subsidiary cells, and a warning is shown before returning.
                    if (dtSearch.Rows.Count <= 0)
                    {
                        dgPorsMojry_Khedmat["Cd_Moen_Hesab_PorsMoj_Khed", dgPorsMojry_Khedmat.CurrentRow.Index].Value = "";
                        dgPorsMojry_Khedmat["Nam_Moen_Hesab_PorsMoj_Khed", dgPorsMojry_Khedmat.CurrentRow.Index].Value = "";
                        dgPorsMojry_Khedmat["Cd_Tafsl_Hesab_PorsMoj_Khed", dgPorsMojry_Khedmat.CurrentRow.Index].Value = "";
                        dgPorsMojry_Khedmat["Nam_Tafsl_Hesab_PorsMoj_Khed", dgPorsMojry_Khedmat.CurrentRow.Index].Value = "";
                        dgPorsMojry_Khedmat["Name_tbl_Hesab_PorsMoj_Khed", dgPorsMojry_Khedmat.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgPorsMojry_Khedmat["ID_tbl_Hesab_PorsMoj_Khed", dgPorsMojry_Khedmat.CurrentRow.Index].Value = "0";
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین حساب پورسانت مجری فاکتور های خدمت از سیستم حذف شده است", "خطا",
                            "تایید", "بله", "انصراف",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Exclamation,
                            MessageBoxDefaultButton.Button1,
                            MessageBoxOptions.RightAlign);
                        return;
                    }

                    // Tafsir_Pazir goes through its string form into Convert.ToBoolean, so it must
                    // read as "True" or "False". False means this subsidiary takes no detail
                    // account, so any detail account is dropped.
                    if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                    {
                        dgPorsMojry_Khedmat["Cd_Tafsl_Hesab_PorsMoj_Khed", dgPorsMojry_Khedmat.CurrentRow.Index].Value = "";
                        dgPorsMojry_Khedmat["Nam_Tafsl_Hesab_PorsMoj_Khed", dgPorsMojry_Khedmat.CurrentRow.Index].Value = "";
                        dgPorsMojry_Khedmat["Name_tbl_Hesab_PorsMoj_Khed", dgPorsMojry_Khedmat.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgPorsMojry_Khedmat["ID_tbl_Hesab_PorsMoj_Khed", dgPorsMojry_Khedmat.CurrentRow.Index].Value = "0";
                        return;
                    }

                    if (dgPorsMojry_Khedmat["Cd_Tafsl_Hesab_PorsMoj_Khed", dgPorsMojry_Khedmat.CurrentRow.Index].Selected == true)
                    {
                        Global_Search_Str = "";
                        // All four detail values are put into the globals, including table name
                        // and ID, so that closing the dialog without a choice restores exactly
                        // what was there.
                        Global_Code_Hesab_Sarfasl = dgPorsMojry_Khedmat["Cd_Tafsl_Hesab_PorsMoj_Khed", dgPorsMojry_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                        Global_Name_Hesab_Sarfasl = dgPorsMojry_Khedmat["Nam_Tafsl_Hesab_PorsMoj_Khed", dgPorsMojry_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                        Global_Type_Hesab = dgPorsMojry_Khedmat["Name_tbl_Hesab_PorsMoj_Khed", dgPorsMojry_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                        Global_ID_tbl = dgPorsMojry_Khedmat["ID_tbl_Hesab_PorsMoj_Khed", dgPorsMojry_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                        // The subsidiary code is passed so the dialog can work within that
                        // account. The code cell and the name cell open this dialog with identical
                        // arguments.
                        Search_Select.frmSearch_Select_Tafsil2 FSST2 = new Search_Select.frmSearch_Select_Tafsil2("frmSettings", dgPorsMojry_Khedmat["Cd_Moen_Hesab_PorsMoj_Khed", dgPorsMojry_Khedmat.CurrentRow.Index].Value.ToString(), "Focus_On_Name");

                        FSST2.StartPosition = FormStartPosition.CenterParent;

                        FSST2.ShowDialog();
                    }

                    else if (dgPorsMojry_Khedmat["Nam_Tafsl_Hesab_PorsMoj_Khed", dgPorsMojry_Khedmat.CurrentRow.Index].Selected == true)
                    {
                        Global_Search_Str = "";
                        Global_Code_Hesab_Sarfasl = dgPorsMojry_Khedmat["Cd_Tafsl_Hesab_PorsMoj_Khed", dgPorsMojry_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                        Global_Name_Hesab_Sarfasl = dgPorsMojry_Khedmat["Nam_Tafsl_Hesab_PorsMoj_Khed", dgPorsMojry_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                        Global_Type_Hesab = dgPorsMojry_Khedmat["Name_tbl_Hesab_PorsMoj_Khed", dgPorsMojry_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                        Global_ID_tbl = dgPorsMojry_Khedmat["ID_tbl_Hesab_PorsMoj_Khed", dgPorsMojry_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                        Search_Select.frmSearch_Select_Tafsil2 FSST2 = new Search_Select.frmSearch_Select_Tafsil2("frmSettings", dgPorsMojry_Khedmat["Cd_Moen_Hesab_PorsMoj_Khed", dgPorsMojry_Khedmat.CurrentRow.Index].Value.ToString(), "Focus_On_Name");

                        FSST2.StartPosition = FormStartPosition.CenterParent;

                        FSST2.ShowDialog();
                    }

                    // Writes back whatever the dialog left in the globals. Because this block is
                    // only entered when one of the two detail cells is selected, one of the
                    // branches above has always run first.
                    dgPorsMojry_Khedmat["Cd_Tafsl_Hesab_PorsMoj_Khed", dgPorsMojry_Khedmat.CurrentRow.Index].Value = Global_Code_Hesab_Sarfasl;
                    dgPorsMojry_Khedmat["Nam_Tafsl_Hesab_PorsMoj_Khed", dgPorsMojry_Khedmat.CurrentRow.Index].Value = Global_Name_Hesab_Sarfasl;
                    dgPorsMojry_Khedmat["Name_tbl_Hesab_PorsMoj_Khed", dgPorsMojry_Khedmat.CurrentRow.Index].Value = Global_Type_Hesab;
                    dgPorsMojry_Khedmat["ID_tbl_Hesab_PorsMoj_Khed", dgPorsMojry_Khedmat.CurrentRow.Index].Value = Global_ID_tbl;
                }
            }
            catch (Exception ex)
            {
                // Catches errors such as a null CurrentRow or a null cell Value reaching ToString.
                // The row may be left partly updated, since earlier writes are not undone.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا",
                                "تایید", "بله", "انصراف",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation,
                                MessageBoxDefaultButton.Button1,
                                MessageBoxOptions.RightAlign);
            }
        }
    }
}
