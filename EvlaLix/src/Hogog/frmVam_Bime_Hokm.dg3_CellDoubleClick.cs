/*
 * Lets the user pick a ledger account (Moen) and then a detail account (Tafsl) for the current row
 * of grid dg3 by double-clicking the code or name cell of either pair. Each pick passes through
 * shared GlobalVars fields: the handler seeds them from the row, opens a modal search dialog, and
 * reads the result back from those same fields once the dialog closes. The Moen half checks that
 * the chosen code still exists in tbl_Sarfasl and records its ID. The Tafsl half first needs a
 * Moen code that exists and whose Tafsir_Pazir flag is true.
 */
using ClassLayer;
using FarsiMessageBox;
using System;
using System.Linq;
using System.Windows.Forms;

namespace EvlaLix.Hogog
{
    public partial class frmVam_Bime_Hokm : Form
    {
        /// <summary>
        /// The Moen half runs before the Tafsl half, so a Tafsl pick always sees the Moen values
        /// this same call may have just written.
        /// </summary>
        private void dg3_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (dg3.Rows.Count > 0)
                {
                    // Only a selected Moen code or name cell starts an account pick, so
                    // double-clicks on other columns fall through to the Tafsl check.
                    if (dg3["Nam_Moen_Mal_Bime", dg3.CurrentRow.Index].Selected || dg3["Cd_Moen_Mal_Bime", dg3.CurrentRow.Index].Selected)
                    {
                        // Seeding the globals with the row's current values means that if the
                        // dialog leaves them untouched, the same code and name are written back
                        // and the change check below sees no difference.
                        GlobalVars.Global_Code_Hesab_Sarfasl = dg3["Cd_Moen_Mal_Bime", dg3.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dg3["Nam_Moen_Mal_Bime", dg3.CurrentRow.Index].Value.ToString().Trim();

                        if (dg3["Cd_Moen_Mal_Bime", dg3.CurrentRow.Index].Selected)
                        {
                            // The two dialog branches differ only in the third constructor
                            // argument.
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

                        // A different Moen makes the row's detail account stale, so it is cleared.
                        // Example: the row holds Moen "1101" and the user picks "1102"; both Tafsl
                        // cells become empty, which lets the lookup below point the row at the new
                        // Moen's record.
                        if (dg3["Cd_Moen_Mal_Bime", dg3.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
                        {
                            dg3["Cd_Tafsl_Mal_Bime", dg3.CurrentRow.Index].Value = "";
                            dg3["Nam_Tafsl_Mal_Bime", dg3.CurrentRow.Index].Value = "";
                        }

                        // An empty code returned from the dialog wipes the whole account
                        // assignment and resets the ID to "0".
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

                            // Single quotes are doubled so the code can sit inside the N'...'
                            // Unicode literal. Only the first matching row is used.
                            dtSearch = s1_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                            // If the code is no longer in tbl_Sarfasl, the row keeps the picked
                            // code and name, its table and ID are left as they were, and a warning
                            // is shown.
                            if (dtSearch.Rows.Count > 0)
                            {
                                // The row points at the Moen's own tbl_Sarfasl record only when no
                                // detail account remains. A Tafsl kept because the Moen did not
                                // change keeps its own table and ID.
                                if (Convert.ToString(dg3["Cd_Tafsl_Mal_Bime", dg3.CurrentRow.Index].Value).Trim() == "")
                                {
                                    dg3["Name_tbl_Hesab_Mal_Bime", dg3.CurrentRow.Index].Value = "tbl_Sarfasl";
                                    dg3["ID_tbl_Hesab_Mal_Bime", dg3.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                                }
                            }
                            else
                                MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای مالیات از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }
                    }

                    // Entering this block always opens one of the two Tafsl dialogs below unless
                    // an early return fires.
                    if (dg3["Nam_Tafsl_Mal_Bime", dg3.CurrentRow.Index].Selected || dg3["Cd_Tafsl_Mal_Bime", dg3.CurrentRow.Index].Selected)
                    {
                        // Without a Moen code there is nothing to choose a detail account under,
                        // so the Tafsl cells are cleared and the row falls back to tbl_Sarfasl
                        // with ID "0".
                        if (dg3["Cd_Moen_Mal_Bime", dg3.CurrentRow.Index].Value.ToString().Trim() == "")
                        {
                            dg3["Cd_Tafsl_Mal_Bime", dg3.CurrentRow.Index].Value = "";
                            dg3["Nam_Tafsl_Mal_Bime", dg3.CurrentRow.Index].Value = "";

                            dg3["Name_tbl_Hesab_Mal_Bime", dg3.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dg3["ID_tbl_Hesab_Mal_Bime", dg3.CurrentRow.Index].Value = "0";

                            return;
                        }

                        // The lookup is repeated here because the Moen may have been typed or kept
                        // from earlier rather than checked just now.
                        dtSearch = s1_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dg3["Cd_Moen_Mal_Bime", dg3.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                        // A Moen code that has vanished from tbl_Sarfasl invalidates the whole
                        // row, so both pairs are cleared before the warning.
                        if (dtSearch.Rows.Count <= 0)
                        {
                            dg3["Cd_Moen_Mal_Bime", dg3.CurrentRow.Index].Value = "";
                            dg3["Nam_Moen_Mal_Bime", dg3.CurrentRow.Index].Value = "";

                            dg3["Cd_Tafsl_Mal_Bime", dg3.CurrentRow.Index].Value = "";
                            dg3["Nam_Tafsl_Mal_Bime", dg3.CurrentRow.Index].Value = "";

                            dg3["Name_tbl_Hesab_Mal_Bime", dg3.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dg3["ID_tbl_Hesab_Mal_Bime", dg3.CurrentRow.Index].Value = "0";

                            MsgBox.ShowMessage(0, ".حساب معین مالیات از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }

                        // The flag is parsed from its string form ("True"/"False"). A null
                        // database value becomes an empty string, which makes Convert.ToBoolean
                        // throw; the catch below then reports it.
                        if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                        {
                            dg3["Cd_Tafsl_Mal_Bime", dg3.CurrentRow.Index].Value = "";
                            dg3["Nam_Tafsl_Mal_Bime", dg3.CurrentRow.Index].Value = "";

                            dg3["Name_tbl_Hesab_Mal_Bime", dg3.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dg3["ID_tbl_Hesab_Mal_Bime", dg3.CurrentRow.Index].Value = "0";

                            return;
                        }

                        if (dg3["Cd_Tafsl_Mal_Bime", dg3.CurrentRow.Index].Selected)
                        {
                            GlobalVars.Global_Search_Str = "";
                            // All four globals are seeded from the row, including the source table
                            // name and ID, so a dialog that changes nothing writes the same four
                            // values back.
                            GlobalVars.Global_Code_Hesab_Sarfasl = dg3["Cd_Tafsl_Mal_Bime", dg3.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Name_Hesab_Sarfasl = dg3["Nam_Tafsl_Mal_Bime", dg3.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Type_Hesab = dg3["Name_tbl_Hesab_Mal_Bime", dg3.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_ID_tbl = dg3["ID_tbl_Hesab_Mal_Bime", dg3.CurrentRow.Index].Value.ToString().Trim();

                            // The row's Moen code is passed to the dialog as its second argument.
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

                            Search_Select.frmSearch_Select_Tafsil2 frm = new Search_Select.frmSearch_Select_Tafsil2("frmVam_Bime_Hokm", dg3["Cd_Moen_Mal_Bime", dg3.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                            frm.StartPosition = FormStartPosition.CenterParent;
                            frm.ShowDialog();
                        }

                        // These four cells are written unconditionally, because one dialog has
                        // always just run at this point.
                        dg3["Cd_Tafsl_Mal_Bime", dg3.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                        dg3["Nam_Tafsl_Mal_Bime", dg3.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                        dg3["Name_tbl_Hesab_Mal_Bime", dg3.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                        dg3["ID_tbl_Hesab_Mal_Bime", dg3.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as a null cell value on ToString, a query error or a parse
                // error, is only shown to the user. Cells already written before the failure keep
                // their new values.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

    }
}
