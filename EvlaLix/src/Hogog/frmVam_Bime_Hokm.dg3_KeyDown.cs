/*
 * Handles key presses on the dg3 grid, letting the user pick a moein account and then a tafsil
 * account for the current row through modal search forms. Both picks pass values through shared
 * GlobalVars fields: the handler seeds them from the row, shows the dialog, then copies whatever
 * the fields hold back into the row's cells. After each pick, tbl_Sarfasl is queried to fill the
 * row's table-name and ID cells or to clear dependent cells. The moein block runs before the
 * tafsil block, so one key press can refresh both when cells of both kinds are selected.
 */
using System;
using System.Windows.Forms;
using ClassLayer;
using FarsiMessageBox;

namespace EvlaLix.Hogog
{
    public partial class frmVam_Bime_Hokm : Form
    {

        /// <summary>
        /// Reads and writes the current row only; any exception, including a null cell value
        /// reaching ToString, ends up in the catch and is shown as a warning.
        /// </summary>
        void dg3_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Moein step, entered when either moein cell of the current row is selected.
                if (dg3["Nam_Moen_Mal_Bime", dg3.CurrentRow.Index].Selected == true || dg3["Cd_Moen_Mal_Bime", dg3.CurrentRow.Index].Selected == true)
                {
                    // Seeding the globals with the row's own code and name means that if they hold
                    // these same values when the dialog closes, the row keeps its moein account.
                    GlobalVars.Global_Code_Hesab_Sarfasl = dg3["Cd_Moen_Mal_Bime", dg3.CurrentRow.Index].Value.ToString().Trim();
                    GlobalVars.Global_Name_Hesab_Sarfasl = dg3["Nam_Moen_Mal_Bime", dg3.CurrentRow.Index].Value.ToString().Trim();

                    // The code cell takes precedence; the last argument only sets which search
                    // field gets focus, and the search string is emptied first so it starts
                    // unfiltered.
                    if (dg3["Cd_Moen_Mal_Bime", dg3.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        Search_Select.frmSearch_Select_Moein frm = new Search_Select.frmSearch_Select_Moein("frmVam_Bime_Hokm", "", "Focus_On_Code");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                    }
                    else if (dg3["Nam_Moen_Mal_Bime", dg3.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        Search_Select.frmSearch_Select_Moein frm = new Search_Select.frmSearch_Select_Moein("frmVam_Bime_Hokm", "", "Focus_On_Name");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                    }

                    // A different moein code invalidates the chosen tafsil, so both tafsil cells
                    // are blanked before the new code is written.
                    if (dg3["Cd_Moen_Mal_Bime", dg3.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
                    {
                        dg3["Cd_Tafsl_Mal_Bime", dg3.CurrentRow.Index].Value = "";
                        dg3["Nam_Tafsl_Mal_Bime", dg3.CurrentRow.Index].Value = "";
                    }


                    // An empty code after the dialog clears the whole account set for the row,
                    // with the ID reset to "0" and the table name to an empty string.
                    if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
                    {
                        dg3["Cd_Tafsl_Mal_Bime", dg3.CurrentRow.Index].Value = "";
                        dg3["Nam_Tafsl_Mal_Bime", dg3.CurrentRow.Index].Value = "";

                        dg3["Cd_Moen_Mal_Bime", dg3.CurrentRow.Index].Value = "";
                        dg3["Nam_Moen_Mal_Bime", dg3.CurrentRow.Index].Value = "";

                        dg3["Name_tbl_Hesab_Mal_Bime", dg3.CurrentRow.Index].Value = "";
                        dg3["ID_tbl_Hesab_Mal_Bime", dg3.CurrentRow.Index].Value = "0";
                    }
                    else
                    {
                        dg3["Cd_Moen_Mal_Bime", dg3.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                        dg3["Nam_Moen_Mal_Bime", dg3.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;

                        // Single quotes are doubled so the code stays inside the N'...' literal,
                        // e.g. a code A'1 becomes A''1 in the query text.
                        dtSearch = s1_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'"
                            + GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");

                        {

                            // With no matching row the moein cells keep the new code but the table
                            // and ID cells are left unchanged, and a warning is shown.
                            if (dtSearch.Rows.Count > 0)
                            {
                                // The moein row's ID is stored only when no tafsil is set; an
                                // existing tafsil keeps its own table name and ID.
                                if (Convert.ToString(dg3["Cd_Tafsl_Mal_Bime", dg3.CurrentRow.Index].Value).Trim() == "")
                                {
                                    dg3["Name_tbl_Hesab_Mal_Bime", dg3.CurrentRow.Index].Value = "tbl_Sarfasl";
                                    dg3["ID_tbl_Hesab_Mal_Bime", dg3.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                                }
                            }
                            else
                                MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای مالیات از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }
                    }


                }






                // Tafsil step, entered when either tafsil cell is selected; it depends on the
                // moein code already in the row, which the block above may have just changed.
                if (dg3["Nam_Tafsl_Mal_Bime", dg3.CurrentRow.Index].Selected == true || dg3["Cd_Tafsl_Mal_Bime", dg3.CurrentRow.Index].Selected == true)
                {
                    // Without a moein account there is nothing to pick a tafsil under, so the
                    // tafsil cells are cleared and the row points at tbl_Sarfasl with ID "0".
                    if (dg3["Cd_Moen_Mal_Bime", dg3.CurrentRow.Index].Value.ToString().Trim() == "")
                    {
                        dg3["Cd_Tafsl_Mal_Bime", dg3.CurrentRow.Index].Value = "";
                        dg3["Nam_Tafsl_Mal_Bime", dg3.CurrentRow.Index].Value = "";
                        dg3["Name_tbl_Hesab_Mal_Bime", dg3.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dg3["ID_tbl_Hesab_Mal_Bime", dg3.CurrentRow.Index].Value = "0";
                        return;
                    }

                    // Only the Tafsir_Pazir flag of the current moein code is read, to decide
                    // whether a tafsil may be attached to it.
                    dtSearch = s1_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'"
                                                    + dg3["Cd_Moen_Mal_Bime", dg3.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");



                    // A moein code no longer found in tbl_Sarfasl clears both moein and tafsil
                    // cells before warning and returning.
                    if (dtSearch.Rows.Count <= 0)
                    {

                        dg3["Cd_Moen_Mal_Bime", dg3.CurrentRow.Index].Value = "";
                        dg3["Nam_Moen_Mal_Bime", dg3.CurrentRow.Index].Value = "";

                        dg3["Cd_Tafsl_Mal_Bime", dg3.CurrentRow.Index].Value = "";
                        dg3["Nam_Tafsl_Mal_Bime", dg3.CurrentRow.Index].Value = "";
                        dg3["Name_tbl_Hesab_Mal_Bime", dg3.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dg3["ID_tbl_Hesab_Mal_Bime", dg3.CurrentRow.Index].Value = "0";
                        MsgBox.ShowMessage(0, ".حساب معین مالیات از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;

                    }
                    else if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                    {
                        // Reached when Tafsir_Pazir converts to false; the string must read as a
                        // boolean ("True" or "False"), otherwise Convert.ToBoolean throws into the
                        // catch. The tafsil is dropped and the row falls back to tbl_Sarfasl with
                        // ID "0".
                        dg3["Cd_Tafsl_Mal_Bime", dg3.CurrentRow.Index].Value = "";
                        dg3["Nam_Tafsl_Mal_Bime", dg3.CurrentRow.Index].Value = "";
                        dg3["Name_tbl_Hesab_Mal_Bime", dg3.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dg3["ID_tbl_Hesab_Mal_Bime", dg3.CurrentRow.Index].Value = "0";
                        return;
                    }

                    else
                    {
                        // Both branches seed the four globals from the row and open the same
                        // search form filtered by the moein code, each with focus on the name
                        // field.
                        if (dg3["Cd_Tafsl_Mal_Bime", dg3.CurrentRow.Index].Selected)
                        {
                            GlobalVars.Global_Search_Str = "";
                            GlobalVars.Global_Code_Hesab_Sarfasl = dg3["Cd_Tafsl_Mal_Bime", dg3.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Name_Hesab_Sarfasl = dg3["Nam_Tafsl_Mal_Bime", dg3.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Type_Hesab = dg3["Name_tbl_Hesab_Mal_Bime", dg3.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_ID_tbl = dg3["ID_tbl_Hesab_Mal_Bime", dg3.CurrentRow.Index].Value.ToString().Trim();

                            Search_Select.frmSearch_Select_Tafsil2 frm = new Search_Select.frmSearch_Select_Tafsil2("frmVam_Bime_Hokm", dg3["Cd_Moen_Mal_Bime", dg3.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                            frm.StartPosition = FormStartPosition.CenterParent;
                            frm.ShowDialog();
                        }
                        else if (dg3["Nam_Tafsl_Mal_Bime", dg3.CurrentRow.Index].Selected)
                        {
                            GlobalVars.Global_Search_Str = "";
                            GlobalVars.Global_Code_Hesab_Sarfasl = dg3["Cd_Tafsl_Mal_Bime", dg3.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Name_Hesab_Sarfasl = dg3["Nam_Tafsl_Mal_Bime", dg3.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Type_Hesab = dg3["Name_tbl_Hesab_Mal_Bime", dg3.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_ID_tbl = dg3["ID_tbl_Hesab_Mal_Bime", dg3.CurrentRow.Index].Value.ToString().Trim();

                            Search_Select.frmSearch_Select_Tafsil2 frm2 = new Search_Select.frmSearch_Select_Tafsil2("frmVam_Bime_Hokm", dg3["Cd_Moen_Mal_Bime", dg3.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                            frm2.StartPosition = FormStartPosition.CenterParent;
                            frm2.ShowDialog();
                        }

                        // Written back whether or not a dialog opened, so if neither tafsil cell
                        // is still selected the row simply receives whatever the globals currently
                        // hold.
                        dg3["Cd_Tafsl_Mal_Bime", dg3.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                        dg3["Nam_Tafsl_Mal_Bime", dg3.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                        dg3["Name_tbl_Hesab_Mal_Bime", dg3.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                        dg3["ID_tbl_Hesab_Mal_Bime", dg3.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;

                    }
                }
            }
            catch (Exception ex)
            {
                // Every failure in the handler is reported as a right-aligned warning with the
                // exception message; no cell changes made before the failure are rolled back.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

    }
}
