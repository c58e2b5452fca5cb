/*
 * Lets the user pick accounts for a row of the dgAV_Kh_D grid by key press, in two linked steps: a
 * Moen code/name pair and then a Tafsl code/name pair that depends on it. Each step opens a modal
 * search form and passes values both ways through static GlobalVars fields: the handler seeds
 * them, the form runs, and the handler reads them back into the row. Lookups against tbl_Sarfasl
 * go through setting_class.select into the shared dtSearch field. The Moen step runs first, so a
 * changed Moen has already cleared the Tafsl cells before the Tafsl step checks them.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ClassLayer;

namespace EvlaLix.Settings
{
    public partial class frmSettings : System.Windows.Forms.Form
    {
        #region عوارض خرید داخلی
        #endregion

        private void dgAV_Kh_D_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys for which Is_Grid_Move_Key returns true only move around the grid and never
            // open a search form.
            if (Is_Grid_Move_Key(e.KeyCode))
                return;
            try
            {
                // The Moen step runs only when the current row's Moen code or name cell is
                // selected.
                if (dgAV_Kh_D["Nam_Moen_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Selected ||
                    dgAV_Kh_D["Cd_Moen_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Selected)
                {
                    // GlobalVars is seeded with the row's current Moen values, so if the search
                    // form leaves them unchanged, the row keeps what it had.
                    GlobalVars.Global_Code_Hesab_Sarfasl = dgAV_Kh_D["Cd_Moen_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Value.ToString().Trim();
                    GlobalVars.Global_Name_Hesab_Sarfasl = dgAV_Kh_D["Nam_Moen_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Value.ToString().Trim();

                    if (dgAV_Kh_D["Cd_Moen_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Selected)
                    {
                        // The search string is cleared so the form does not start with text left
                        // over from an earlier search.
                        GlobalVars.Global_Search_Str = "";
                        Search_Select.frmSearch_Select_Moein frmsearch = new Search_Select.frmSearch_Select_Moein("frmSettings","", "Focus_On_Code");
                        frmsearch.StartPosition = FormStartPosition.CenterParent;
                        // ShowDialog blocks until the form closes, so the GlobalVars fields read
                        // below already hold the user's choice.
                        frmsearch.ShowDialog();
                    }
                    else if (dgAV_Kh_D["Nam_Moen_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        Search_Select.frmSearch_Select_Moein frmsearch = new Search_Select.frmSearch_Select_Moein("frmSettings","", "Focus_On_Name");
                        frmsearch.StartPosition = FormStartPosition.CenterParent;
                        frmsearch.ShowDialog();
                    }
                    // The untrimmed cell is compared with the trimmed returned code, so any
                    // difference clears the Tafsl pair. For example, cell "101 " and returned
                    // "101" count as different.
                    if (dgAV_Kh_D["Cd_Moen_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
                    {
                        dgAV_Kh_D["Cd_Tafsl_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Value = "";
                        dgAV_Kh_D["Nam_Tafsl_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Value = "";
                    }
                    // An empty returned code resets the whole row: the text cells become empty and
                    // the ID becomes "0".
                    if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
                    {
                        dgAV_Kh_D["Cd_Tafsl_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Value = "";
                        dgAV_Kh_D["Nam_Tafsl_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Value = "";
                        dgAV_Kh_D["Cd_Moen_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Value = "";
                        dgAV_Kh_D["Nam_Moen_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Value = "";
                        dgAV_Kh_D["Name_tbl_Hesab_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Value = "";
                        dgAV_Kh_D["ID_tbl_Hesab_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Value = "0";
                    }
                    else
                    {
                        // The returned Moen is written into the row before the database check, so
                        // it stays in the row even if the lookup finds nothing.
                        dgAV_Kh_D["Cd_Moen_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                        dgAV_Kh_D["Nam_Moen_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;

                        // Quotes are doubled so a code containing ' stays inside the SQL literal,
                        // and the N prefix makes it a Unicode literal.
                        dtSearch = setting_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where " +
                                                          "Code_Hesab_Sarfasl=N'" + GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");

                        if (dtSearch.Rows.Count > 0)
                        {
                            // The row points at the Moen record itself only while no Tafsl is set;
                            // an existing Tafsl keeps its own table name and ID.
                            if (dgAV_Kh_D["Cd_Tafsl_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Value.ToString().Trim() == "")
                            {
                                dgAV_Kh_D["Name_tbl_Hesab_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgAV_Kh_D["ID_tbl_Hesab_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                            }
                        }
                        else
                        {
                            // A code that tbl_Sarfasl no longer holds shows an error, but the row
                            // is not reset here.
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای عوارض خرید داخلی از سیستم حذف شده است",
                                                                 "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                                 MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }
                    }
                }

                // The Tafsl step runs when the Tafsl code or name cell is selected, after any Moen
                // change above.
                if (dgAV_Kh_D["Nam_Tafsl_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Selected ||
                    dgAV_Kh_D["Cd_Tafsl_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Selected)
                {
                    // With no Moen there is nothing to filter by, so the Tafsl pair is cleared and
                    // the row falls back to tbl_Sarfasl with ID "0".
                    if (dgAV_Kh_D["Cd_Moen_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Value.ToString().Trim() == "")
                    {
                        dgAV_Kh_D["Cd_Tafsl_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Value = "";
                        dgAV_Kh_D["Nam_Tafsl_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Value = "";
                        dgAV_Kh_D["Name_tbl_Hesab_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgAV_Kh_D["ID_tbl_Hesab_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Value = "0";
                    }
                    else
                    {
                        // Tafsir_Pazir of the row's Moen decides whether a Tafsl may be attached
                        // at all.
                        dtSearch = setting_class.select("select Tafsir_Pazir from tbl_Sarfasl where " +
                                                          "Code_Hesab_Sarfasl=N'" + dgAV_Kh_D["Cd_Moen_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                        // A Moen missing from tbl_Sarfasl resets the whole row, shows an error and
                        // ends the handler without opening a search.
                        if (dtSearch.Rows.Count <= 0)
                        {
                            dgAV_Kh_D["Cd_Moen_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Value = "";
                            dgAV_Kh_D["Nam_Moen_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Value = "";
                            dgAV_Kh_D["Cd_Tafsl_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Value = "";
                            dgAV_Kh_D["Nam_Tafsl_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Value = "";
                            dgAV_Kh_D["Name_tbl_Hesab_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgAV_Kh_D["ID_tbl_Hesab_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Value = "0";

                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین برای عوارض خرید داخلی از سیستم حذف شده است",
                                                                    "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                            return;
                        }
                        else if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                        {
                            // Convert.ToBoolean accepts only "True" or "False" in any case; any
                            // other text throws FormatException, which the catch below reports.
                            // When the value is false, the Tafsl pair is cleared and the handler
                            // returns.
                            dgAV_Kh_D["Cd_Tafsl_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Value = "";
                            dgAV_Kh_D["Nam_Tafsl_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Value = "";
                            dgAV_Kh_D["Name_tbl_Hesab_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgAV_Kh_D["ID_tbl_Hesab_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Value = "0";
                            return;
                        }

                        if (dgAV_Kh_D["Cd_Tafsl_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Selected)
                        {
                            GlobalVars.Global_Search_Str = "";
                            // The current Tafsl values, table name and ID are placed in GlobalVars
                            // as the starting point for the form, and the row's Moen code is
                            // passed to it as its second argument.
                            GlobalVars.Global_Code_Hesab_Sarfasl = dgAV_Kh_D["Cd_Tafsl_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Name_Hesab_Sarfasl = dgAV_Kh_D["Nam_Tafsl_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Type_Hesab = dgAV_Kh_D["Name_tbl_Hesab_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_ID_tbl = dgAV_Kh_D["ID_tbl_Hesab_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Value.ToString().Trim();
                            Search_Select.frmSearch_Select_Tafsil2 frmsearch = new Search_Select.frmSearch_Select_Tafsil2
                                ("frmSettings",dgAV_Kh_D["Cd_Moen_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                            frmsearch.StartPosition = FormStartPosition.CenterParent;
                            frmsearch.ShowDialog();
                        }
                        else if (dgAV_Kh_D["Nam_Tafsl_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Selected)
                        {
                            GlobalVars.Global_Search_Str = "";
                            GlobalVars.Global_Code_Hesab_Sarfasl = dgAV_Kh_D["Cd_Tafsl_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Name_Hesab_Sarfasl = dgAV_Kh_D["Nam_Tafsl_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Type_Hesab = dgAV_Kh_D["Name_tbl_Hesab_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_ID_tbl = dgAV_Kh_D["ID_tbl_Hesab_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Value.ToString().Trim();
                            Search_Select.frmSearch_Select_Tafsil2 frmsearch = new Search_Select.frmSearch_Select_Tafsil2
                                ("frmSettings",dgAV_Kh_D["Cd_Moen_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                            frmsearch.StartPosition = FormStartPosition.CenterParent;
                            frmsearch.ShowDialog();
                        }
                        // The outer condition guarantees that one of the two branches above opened
                        // the form, so these four cells always take whatever the form left in
                        // GlobalVars.
                        dgAV_Kh_D["Cd_Tafsl_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                        dgAV_Kh_D["Nam_Tafsl_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                        dgAV_Kh_D["Name_tbl_Hesab_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                        dgAV_Kh_D["ID_tbl_Hesab_AV_Kh_D", dgAV_Kh_D.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception in the handler is shown as a message box rather than escaping. For
                // example, a null CurrentRow or a null cell Value makes a ToString call throw.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message,
                                                      "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                      MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
