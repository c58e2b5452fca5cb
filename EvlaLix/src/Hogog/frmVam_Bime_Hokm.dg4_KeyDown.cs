/*
 * Handles key presses in the dg4 grid by letting the user pick a Moen account for the current row
 * through a modal search dialog, and then a Tafsil account under it. Values travel through static
 * GlobalVars fields: the handler seeds them from the row's cells, shows a dialog, then copies them
 * back into the cells once ShowDialog returns. The Moen pick is checked against tbl_Sarfasl to
 * fill the row's table-name and ID columns. A Tafsil pick is allowed only when the row's Moen
 * account still exists and its Tafsir_Pazir flag is true. Any exception, such as a null cell value
 * or no current row, is shown in a message box.
 */
using ClassLayer;
using FarsiMessageBox;
using EvlaLix.Search_Select;
using System;
using System.Linq;
using System.Windows.Forms;

namespace EvlaLix.Hogog
{
    public partial class frmVam_Bime_Hokm : Form
    {
        #region

        /// <summary>
        /// Runs on any key while a Moen or Tafsil cell of the current row is selected, because
        /// e.KeyCode is never checked. The two blocks are separate ifs, so when cells from both
        /// pairs are selected, both blocks run in order.
        /// </summary>
        private void dg4_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (dg4["Nam_Moen_Dar_Bime", dg4.CurrentRow.Index].Selected || dg4["Cd_Moen_Dar_Bime", dg4.CurrentRow.Index].Selected)
                {
                    // Seeding the globals with the row's current values means that if the dialog
                    // leaves them untouched, the row keeps what it had.
                    GlobalVars.Global_Code_Hesab_Sarfasl = dg4["Cd_Moen_Dar_Bime", dg4.CurrentRow.Index].Value.ToString().Trim();
                    GlobalVars.Global_Name_Hesab_Sarfasl = dg4["Nam_Moen_Dar_Bime", dg4.CurrentRow.Index].Value.ToString().Trim();

                    if (dg4["Cd_Moen_Dar_Bime", dg4.CurrentRow.Index].Selected)
                    {
                        // The search text is reset before each dialog. Only the third argument
                        // differs between the two branches, choosing whether the dialog focuses on
                        // code or name.
                        GlobalVars.Global_Search_Str = "";
                        frmSearch_Select_Moein frmSearch_Select_Moein = new frmSearch_Select_Moein("frmVam_Bime_Hokm", "", "Focus_On_Code");
                        frmSearch_Select_Moein.StartPosition = FormStartPosition.CenterParent;
                        frmSearch_Select_Moein.ShowDialog();
                    }
                    else if (dg4["Nam_Moen_Dar_Bime", dg4.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        frmSearch_Select_Moein frmSearch_Select_Moein = new frmSearch_Select_Moein("frmVam_Bime_Hokm", "", "Focus_On_Name");
                        frmSearch_Select_Moein.StartPosition = FormStartPosition.CenterParent;
                        frmSearch_Select_Moein.ShowDialog();
                    }


                    // This check runs after the dialog. A different Moen code invalidates any
                    // Tafsil chosen under the old one, so the Tafsil cells are cleared. The cell
                    // value is not trimmed here while the global was, so a code with surrounding
                    // spaces also counts as changed.
                    if (dg4["Cd_Moen_Dar_Bime", dg4.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
                    {
                        dg4["Cd_Tafsl_Dar_Bime", dg4.CurrentRow.Index].Value = "";
                        dg4["Nam_Tafsl_Dar_Bime", dg4.CurrentRow.Index].Value = "";
                    }


                    // An empty result clears the whole account, setting the table name to an empty
                    // string and the ID to "0". The Tafsil path below writes "tbl_Sarfasl" as the
                    // table name instead.
                    if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
                    {
                        dg4["Cd_Tafsl_Dar_Bime", dg4.CurrentRow.Index].Value = "";
                        dg4["Nam_Tafsl_Dar_Bime", dg4.CurrentRow.Index].Value = "";
                        dg4["Cd_Moen_Dar_Bime", dg4.CurrentRow.Index].Value = "";
                        dg4["Nam_Moen_Dar_Bime", dg4.CurrentRow.Index].Value = "";

                        dg4["Name_tbl_Hesab_Dar_Bime", dg4.CurrentRow.Index].Value = "";
                        dg4["ID_tbl_Hesab_Dar_Bime", dg4.CurrentRow.Index].Value = "0";
                    }
                    else
                    {
                        dg4["Cd_Moen_Dar_Bime", dg4.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                        dg4["Nam_Moen_Dar_Bime", dg4.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                        // Single quotes are doubled to fit inside the N'...' literal, so 10'2
                        // becomes N'10''2'. Only the first returned row's ID is used.
                        dtSearch = s1_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0)
                        {
                            // The row points at the Moen account in tbl_Sarfasl only when no
                            // Tafsil is set. If a Tafsil is still present, which happens only when
                            // the Moen code did not change, its table name and ID are kept.
                            if (Convert.ToString(dg4["Cd_Tafsl_Dar_Bime", dg4.CurrentRow.Index].Value).Trim() == "")
                            {
                                dg4["Name_tbl_Hesab_Dar_Bime", dg4.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dg4["ID_tbl_Hesab_Dar_Bime", dg4.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                            }
                        }
                        else
                            MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای مالیات از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                            MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    }
                }

                if (dg4["Nam_Tafsl_Dar_Bime", dg4.CurrentRow.Index].Selected || dg4["Cd_Tafsl_Dar_Bime", dg4.CurrentRow.Index].Selected)
                {

                    // A Tafsil needs a Moen account. Without one, the Tafsil side is reset to
                    // tbl_Sarfasl with ID "0" and the handler stops.
                    if (dg4["Cd_Moen_Dar_Bime", dg4.CurrentRow.Index].Value.ToString().Trim() == "")
                    {
                        dg4["Cd_Tafsl_Dar_Bime", dg4.CurrentRow.Index].Value = "";
                        dg4["Nam_Tafsl_Dar_Bime", dg4.CurrentRow.Index].Value = "";
                        dg4["Name_tbl_Hesab_Dar_Bime", dg4.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dg4["ID_tbl_Hesab_Dar_Bime", dg4.CurrentRow.Index].Value = "0";
                        return;
                    }

                    // Reads whether the row's Moen account accepts Tafsil accounts. The code is
                    // trimmed and quote-escaped the same way as the Moen lookup above.
                    dtSearch = s1_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dg4["Cd_Moen_Dar_Bime", dg4.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                    // The Moen code is no longer in tbl_Sarfasl, so both levels are cleared and a
                    // warning is shown before returning.
                    if (dtSearch.Rows.Count <= 0)
                    {
                        dg4["Cd_Moen_Dar_Bime", dg4.CurrentRow.Index].Value = "";
                        dg4["Nam_Moen_Dar_Bime", dg4.CurrentRow.Index].Value = "";

                        dg4["Cd_Tafsl_Dar_Bime", dg4.CurrentRow.Index].Value = "";
                        dg4["Nam_Tafsl_Dar_Bime", dg4.CurrentRow.Index].Value = "";
                        dg4["Name_tbl_Hesab_Dar_Bime", dg4.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dg4["ID_tbl_Hesab_Dar_Bime", dg4.CurrentRow.Index].Value = "0";
                        MsgBox.ShowMessage(0, ".حساب معین مالیات از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                            MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // Convert.ToBoolean parses "True" or "False" text regardless of case. Any
                    // other text throws FormatException, which is reported by the catch below.
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                    {
                        dg4["Cd_Tafsl_Dar_Bime", dg4.CurrentRow.Index].Value = "";
                        dg4["Nam_Tafsl_Dar_Bime", dg4.CurrentRow.Index].Value = "";
                        dg4["Name_tbl_Hesab_Dar_Bime", dg4.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dg4["ID_tbl_Hesab_Dar_Bime", dg4.CurrentRow.Index].Value = "0";
                        return;
                    }


                    // Both Tafsil branches pass the row's Moen code to the dialog and seed code,
                    // name, table name and ID from the row. If the dialog changes nothing, the
                    // write-back below restores the same values.
                    if (dg4["Cd_Tafsl_Dar_Bime", dg4.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        GlobalVars.Global_Code_Hesab_Sarfasl = dg4["Cd_Tafsl_Dar_Bime", dg4.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dg4["Nam_Tafsl_Dar_Bime", dg4.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Type_Hesab = dg4["Name_tbl_Hesab_Dar_Bime", dg4.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_ID_tbl = dg4["ID_tbl_Hesab_Dar_Bime", dg4.CurrentRow.Index].Value.ToString().Trim();
                        frmSearch_Select_Tafsil2 frmSearch_Select_Tafsil2 = new frmSearch_Select_Tafsil2("frmVam_Bime_Hokm", dg4["Cd_Moen_Dar_Bime", dg4.CurrentRow.Index].Value.ToString(),
                            "Focus_On_Name");
                        frmSearch_Select_Tafsil2.StartPosition = FormStartPosition.CenterParent;
                        frmSearch_Select_Tafsil2.ShowDialog();
                    }
                    else if (dg4["Nam_Tafsl_Dar_Bime", dg4.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        GlobalVars.Global_Code_Hesab_Sarfasl = dg4["Cd_Tafsl_Dar_Bime", dg4.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dg4["Nam_Tafsl_Dar_Bime", dg4.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Type_Hesab = dg4["Name_tbl_Hesab_Dar_Bime", dg4.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_ID_tbl = dg4["ID_tbl_Hesab_Dar_Bime", dg4.CurrentRow.Index].Value.ToString().Trim();
                        frmSearch_Select_Tafsil2 frmSearch_Select_Tafsil2 = new frmSearch_Select_Tafsil2("frmVam_Bime_Hokm", dg4["Cd_Moen_Dar_Bime", dg4.CurrentRow.Index].Value.ToString(),
                            "Focus_On_Name");
                        frmSearch_Select_Tafsil2.StartPosition = FormStartPosition.CenterParent;
                        frmSearch_Select_Tafsil2.ShowDialog();
                    }

                    // Table name and ID are copied back from the globals as well. They therefore
                    // hold whatever the dialog left there rather than the tbl_Sarfasl default.
                    dg4["Cd_Tafsl_Dar_Bime", dg4.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                    dg4["Nam_Tafsl_Dar_Bime", dg4.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                    dg4["Name_tbl_Hesab_Dar_Bime", dg4.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                    dg4["ID_tbl_Hesab_Dar_Bime", dg4.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;
                }
            }
            catch (Exception ex)
            {

                // Shows only the exception message. Cells written before the failure keep their
                // new values, so a row can be left partly updated.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                            MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        #endregion
    }
}
