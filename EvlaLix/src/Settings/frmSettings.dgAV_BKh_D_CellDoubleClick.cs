/*
 * Handles a double-click on the dgAV_BKh_D grid, which pairs a Moen account with an optional Tafsl
 * account and stores on each row which table and ID the row links to. Double-clicking a Moen cell
 * opens a Moen search dialog. Double-clicking a Tafsl cell first checks in tbl_Sarfasl whether the
 * row's Moen code accepts a Tafsl, and only then opens the Tafsl dialog. The dialogs talk to this
 * handler only through shared globals from GlobalVars. The handler seeds those globals from the
 * current row, shows the dialog modally, then copies whatever the globals hold back into the row's
 * cells.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FarsiMessageBox;

using ClassLayer;
using ClassLayer.Settings;
using static ClassLayer.GlobalVars;

namespace EvlaLix.Settings
{
    public partial class frmSettings : Form
    {
        /// <summary>
        /// Works on the grid's CurrentRow rather than e.RowIndex. The Moen block and the Tafsl
        /// block are two separate ifs, so both run in order when cells from both pairs are
        /// selected.
        /// </summary>
        private void dgAV_BKh_D_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // An empty grid does nothing.
                if (dgAV_BKh_D.Rows.Count > 0)
                {
                    if (dgAV_BKh_D["Nam_Moen_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Selected
                        || dgAV_BKh_D["Cd_Moen_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Selected)
                    {
                        // Seeds the globals with the row's current pair. If the dialog leaves them
                        // unchanged, the later write-back keeps the row as it was.
                        Global_Code_Hesab_Sarfasl = dgAV_BKh_D["Cd_Moen_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Value.ToString().Trim();
                        Global_Name_Hesab_Sarfasl = dgAV_BKh_D["Nam_Moen_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Value.ToString().Trim();
                        if (dgAV_BKh_D["Cd_Moen_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Selected == true)
                        {
                            // Clears the shared search text before each dialog opens, so a
                            // previous search does not carry over.
                            Global_Search_Str = "";
                            Search_Select.frmSearch_Select_Moein frm =
                                new Search_Select.frmSearch_Select_Moein("frmSettings", "", "Focus_On_Code");
                            frm.StartPosition = FormStartPosition.CenterParent; frm.ShowDialog();
                        }
                        else if (dgAV_BKh_D["Nam_Moen_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Selected == true)
                        {
                            Global_Search_Str = "";
                            Search_Select.frmSearch_Select_Moein frm =
                                new Search_Select.frmSearch_Select_Moein("frmSettings", "", "Focus_On_Name");
                            frm.StartPosition = FormStartPosition.CenterParent; frm.ShowDialog();
                        }

                        // Compares the untrimmed cell text with the trimmed global. Any
                        // difference, whether a different choice or only surrounding spaces in the
                        // cell, clears the Tafsl pair, because a Tafsl belongs to the Moen it was
                        // picked under.
                        if (dgAV_BKh_D["Cd_Moen_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Value.ToString() !=
                            Global_Code_Hesab_Sarfasl)
                        {
                            dgAV_BKh_D["Cd_Tafsl_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Value = "";
                            dgAV_BKh_D["Nam_Tafsl_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Value = "";
                        }

                        // An empty code means no account is chosen. The whole link is reset, with
                        // ID_tbl "0" and an empty table name.
                        if (Global_Code_Hesab_Sarfasl == "")
                        {
                            dgAV_BKh_D["Cd_Tafsl_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Value = "";
                            dgAV_BKh_D["Nam_Tafsl_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Value = "";
                            dgAV_BKh_D["Cd_Moen_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Value = "";
                            dgAV_BKh_D["Nam_Moen_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Value = "";
                            dgAV_BKh_D["Name_tbl_Hesab_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Value = "";
                            dgAV_BKh_D["ID_tbl_Hesab_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Value = "0";

                        }
                        else
                        {
                            dgAV_BKh_D["Cd_Moen_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Value =
                                Global_Code_Hesab_Sarfasl;
                            dgAV_BKh_D["Nam_Moen_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Value =
                                Global_Name_Hesab_Sarfasl;

                            // Quotes in the code are doubled so the N'...' literal stays well
                            // formed. The query reads the tbl_Sarfasl row for the chosen code.
                            dtSearch = setting_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count > 0)
                            {
                                // The row's link points at the Moen's tbl_Sarfasl ID only when no
                                // Tafsl is set. A Tafsl kept from before (unchanged code) keeps
                                // its own table and ID.
                                if (dgAV_BKh_D["Cd_Tafsl_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Value.ToString().Trim() == "")
                                {
                                    dgAV_BKh_D["Name_tbl_Hesab_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Value =
                                        "tbl_Sarfasl";
                                    dgAV_BKh_D["ID_tbl_Hesab_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Value =
                                        dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                                }
                            }
                            else
                                MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای عوارض برگشت از خرید داخلی از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                        }
                    }
                    // Tafsl cells can be edited only after a Moen code is present. With no Moen,
                    // the Tafsl pair is cleared and the link falls back to tbl_Sarfasl with ID
                    // "0".
                    if (dgAV_BKh_D["Nam_Tafsl_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Selected
                        || dgAV_BKh_D["Cd_Tafsl_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Selected)
                    {
                        if (dgAV_BKh_D["Cd_Moen_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Value.ToString().Trim() == "")
                        {
                            dgAV_BKh_D["Cd_Tafsl_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Value = "";
                            dgAV_BKh_D["Nam_Tafsl_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Value = "";
                            dgAV_BKh_D["Name_tbl_Hesab_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgAV_BKh_D["ID_tbl_Hesab_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Value = "0";
                        }
                        else
                        {
                            // Looks up Tafsir_Pazir for the row's trimmed Moen code, using the
                            // same quote doubling as the earlier query.
                            dtSearch = setting_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgAV_BKh_D["Cd_Moen_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count > 0)
                            {
                                // The column's text goes through Convert.ToBoolean, so "True" or
                                // "False" in any case is accepted. Any other text throws
                                // FormatException, which the catch reports.
                                if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                                {
                                    dgAV_BKh_D["Cd_Tafsl_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Value = "";
                                    dgAV_BKh_D["Nam_Tafsl_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Value = "";
                                    dgAV_BKh_D["Name_tbl_Hesab_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Value = "tbl_Sarfasl";
                                    dgAV_BKh_D["ID_tbl_Hesab_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Value = "0";
                                    // When the Moen does not accept a Tafsl, the Tafsl pair is
                                    // cleared and the handler returns before any dialog opens.
                                    return;
                                }
                                if (dgAV_BKh_D["Cd_Tafsl_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Selected == true)
                                {
                                    Global_Search_Str = "";
                                    // All four globals are seeded from the row. If the dialog
                                    // changes nothing, the write-back below restores the same
                                    // values.
                                    Global_Code_Hesab_Sarfasl = dgAV_BKh_D["Cd_Tafsl_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Value.ToString().Trim();
                                    Global_Name_Hesab_Sarfasl = dgAV_BKh_D["Nam_Tafsl_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Value.ToString().Trim();
                                    Global_Type_Hesab = dgAV_BKh_D["Name_tbl_Hesab_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Value.ToString().Trim();
                                    Global_ID_tbl = dgAV_BKh_D["ID_tbl_Hesab_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Value.ToString().Trim();

                                    // The dialog receives the row's untrimmed Moen code as its
                                    // second argument.
                                    Search_Select.frmSearch_Select_Tafsil2 frm =
                                        new Search_Select.frmSearch_Select_Tafsil2("frmSettings",
                                            dgAV_BKh_D["Cd_Moen_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Value
                                                .ToString(), "Focus_On_Name");
                                    frm.StartPosition = FormStartPosition.CenterParent; frm.ShowDialog();
                                }
                                else if (dgAV_BKh_D["Nam_Tafsl_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Selected ==
                                         true)
                                {
                                    Global_Search_Str = "";
                                    Global_Code_Hesab_Sarfasl = dgAV_BKh_D["Cd_Tafsl_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Value.ToString().Trim();
                                    Global_Name_Hesab_Sarfasl = dgAV_BKh_D["Nam_Tafsl_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Value.ToString().Trim();
                                    Global_Type_Hesab = dgAV_BKh_D["Name_tbl_Hesab_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Value.ToString().Trim();
                                    Global_ID_tbl = dgAV_BKh_D["ID_tbl_Hesab_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Value.ToString().Trim();

                                    Search_Select.frmSearch_Select_Tafsil2 frm =
                                        new Search_Select.frmSearch_Select_Tafsil2("frmSettings",
                                            dgAV_BKh_D["Cd_Moen_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Value
                                                .ToString(), "Focus_On_Name");
                                    frm.StartPosition = FormStartPosition.CenterParent; frm.ShowDialog();
                                }


                                // The write-back runs after either branch. The outer condition
                                // guarantees that one of the two Tafsl cells is selected, so a
                                // dialog has always run before it.
                                dgAV_BKh_D["Cd_Tafsl_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Value =
                                    Global_Code_Hesab_Sarfasl;
                                dgAV_BKh_D["Nam_Tafsl_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Value =
                                    Global_Name_Hesab_Sarfasl;
                                dgAV_BKh_D["Name_tbl_Hesab_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Value =
                                    Global_Type_Hesab;
                                dgAV_BKh_D["ID_tbl_Hesab_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Value =
                                    Global_ID_tbl;
                            }
                            else
                            {
                                // No tbl_Sarfasl row exists for the row's Moen code. The whole row
                                // is reset, the link falls back to tbl_Sarfasl with ID "0", and a
                                // warning is shown.
                                dgAV_BKh_D["Cd_Moen_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Value = "";
                                dgAV_BKh_D["Nam_Moen_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Value = "";
                                dgAV_BKh_D["Cd_Tafsl_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Value = "";
                                dgAV_BKh_D["Nam_Tafsl_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Value = "";
                                dgAV_BKh_D["Name_tbl_Hesab_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Value =
                                    "tbl_Sarfasl";
                                dgAV_BKh_D["ID_tbl_Hesab_AV_BKh_D", dgAV_BKh_D.CurrentRow.Index].Value = "0";
                                MsgBox.ShowMessage(0, ".حساب معین برای عوارض برگشت از خرید داخلی از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Catches every exception from the handler and shows its message, for example a
                // NullReferenceException when a cell's Value is null and ToString is called on it.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        #region Object


        #endregion

    }
}
