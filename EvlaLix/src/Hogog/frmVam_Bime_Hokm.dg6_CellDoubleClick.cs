/*
 * Handles a double-click on grid dg6 so the user can pick a ledger account, and then a detail
 * account, for the current row's insurance-organization employee-share columns. Values pass to and
 * from the modal search dialogs through static GlobalVars fields. Before each dialog opens, those
 * fields are loaded from the row's cells, and afterwards whatever they hold is written back. The
 * account block runs first and decides whether the detail cells survive. The detail block then
 * checks the chosen account in tbl_Sarfasl before it opens the detail picker. Any exception is
 * caught and shown in a message box.
 */
using ClassLayer;
using FarsiMessageBox;
using EvlaLix.Search_Select;
using System;
using System.Windows.Forms;

namespace EvlaLix.Hogog
{
    public partial class frmVam_Bime_Hokm : Form
    {
        /// <summary>
        /// Which block runs depends on which cells are selected, not on the clicked column index.
        /// If a selection covers both an account cell and a detail cell, both blocks run in order.
        /// </summary>
        private void dg6_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            checked
            {
                try
                {
                    // Without at least one row there is no current row to index into.
                    if (dg6.Rows.Count > 0)
                    {
                        if (dg6["Nam_Moen_Saz_Bime_Karkon", dg6.CurrentRow.Index].Selected || dg6["Cd_Moen_Saz_Bime_Karkon", dg6.CurrentRow.Index].Selected)
                        {
                            // The globals are seeded with the row's current account before the
                            // dialog opens, so the comparison after it can tell whether the
                            // account changed.
                            GlobalVars.Global_Code_Hesab_Sarfasl = dg6["Cd_Moen_Saz_Bime_Karkon", dg6.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Name_Hesab_Sarfasl = dg6["Nam_Moen_Saz_Bime_Karkon", dg6.CurrentRow.Index].Value.ToString().Trim();
                            if (dg6["Cd_Moen_Saz_Bime_Karkon", dg6.CurrentRow.Index].Selected)
                            {
                                GlobalVars.Global_Search_Str = "";
                                // The "Focus_On_Code" and "Focus_On_Name" arguments differ only in
                                // which field the dialog is told to focus. The dialog is expected
                                // to leave its choice in GlobalVars.
                                frmSearch_Select_Moein f = new frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Code");
                                f.StartPosition = FormStartPosition.CenterParent;
                                f.ShowDialog();
                            }
                            else if (dg6["Nam_Moen_Saz_Bime_Karkon", dg6.CurrentRow.Index].Selected)
                            {
                                GlobalVars.Global_Search_Str = "";
                                frmSearch_Select_Moein f = new frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Name");
                                f.StartPosition = FormStartPosition.CenterParent;
                                f.ShowDialog();
                            }
                            // The untrimmed cell value is compared with the trimmed global. For
                            // example, a cell holding "1101" and a global holding "1101" keep the
                            // detail cells, while any other code clears them, because a detail
                            // account belongs to one ledger account.
                            if (dg6["Cd_Moen_Saz_Bime_Karkon", dg6.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
                            {
                                dg6["Cd_Tafsl_Saz_Bime_Karkon", dg6.CurrentRow.Index].Value = "";
                                dg6["Nam_Tafsl_Saz_Bime_Karkon", dg6.CurrentRow.Index].Value = "";
                            }
                            // An empty code clears every account cell in the row and resets the
                            // stored record ID to "0".
                            if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
                            {
                                dg6["Cd_Tafsl_Saz_Bime_Karkon", dg6.CurrentRow.Index].Value = "";
                                dg6["Nam_Tafsl_Saz_Bime_Karkon", dg6.CurrentRow.Index].Value = "";
                                dg6["Cd_Moen_Saz_Bime_Karkon", dg6.CurrentRow.Index].Value = "";
                                dg6["Nam_Moen_Saz_Bime_Karkon", dg6.CurrentRow.Index].Value = "";
                                dg6["Name_tbl_Hesab_Saz_Bime_Karkon", dg6.CurrentRow.Index].Value = "";
                                dg6["ID_tbl_Hesab_Saz_Bime_Karkon", dg6.CurrentRow.Index].Value = "0";
                            }
                            else
                            {
                                dg6["Cd_Moen_Saz_Bime_Karkon", dg6.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                                dg6["Nam_Moen_Saz_Bime_Karkon", dg6.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                                // Single quotes are doubled so the code can sit inside the N'...'
                                // string literal. Only ID_tbl_Sarfasl from the result is used
                                // here.
                                dtSearch = s1_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                                if (dtSearch.Rows.Count > 0)
                                {
                                    // The row's table/ID pair points at the account record only
                                    // when no detail account is set. If a detail is still present,
                                    // its table name and ID are kept.
                                    if (Convert.ToString(dg6["Cd_Tafsl_Saz_Bime_Karkon", dg6.CurrentRow.Index].Value).Trim() == "")
                                    {
                                        dg6["Name_tbl_Hesab_Saz_Bime_Karkon", dg6.CurrentRow.Index].Value = "tbl_Sarfasl";
                                        dg6["ID_tbl_Hesab_Saz_Bime_Karkon", dg6.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                                    }
                                }
                                else
                                {
                                    // The account cells have already been overwritten at this
                                    // point. The warning does not undo them, and the table/ID
                                    // cells are left unchanged.
                                    MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای حساب سازمان بیمه(سهم کارکنان) از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                }
                            }
                        }
                        if (dg6["Nam_Tafsl_Saz_Bime_Karkon", dg6.CurrentRow.Index].Selected || dg6["Cd_Tafsl_Saz_Bime_Karkon", dg6.CurrentRow.Index].Selected)
                        {
                            // A detail account needs a ledger account. Without one, the detail
                            // cells are cleared, the table/ID pair is reset to tbl_Sarfasl / "0",
                            // and the handler exits.
                            if (dg6["Cd_Moen_Saz_Bime_Karkon", dg6.CurrentRow.Index].Value.ToString().Trim() == "")
                            {
                                dg6["Cd_Tafsl_Saz_Bime_Karkon", dg6.CurrentRow.Index].Value = "";
                                dg6["Nam_Tafsl_Saz_Bime_Karkon", dg6.CurrentRow.Index].Value = "";
                                dg6["Name_tbl_Hesab_Saz_Bime_Karkon", dg6.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dg6["ID_tbl_Hesab_Saz_Bime_Karkon", dg6.CurrentRow.Index].Value = "0";
                                return;
                            }
                            // The Tafsir_Pazir flag of the current account decides whether a
                            // detail account may be attached at all.
                            dtSearch = s1_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dg6["Cd_Moen_Saz_Bime_Karkon", dg6.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                            // No matching row means the account no longer exists. The whole
                            // account and detail set is cleared before the user is warned.
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                dg6["Cd_Moen_Saz_Bime_Karkon", dg6.CurrentRow.Index].Value = "";
                                dg6["Nam_Moen_Saz_Bime_Karkon", dg6.CurrentRow.Index].Value = "";
                                dg6["Cd_Tafsl_Saz_Bime_Karkon", dg6.CurrentRow.Index].Value = "";
                                dg6["Nam_Tafsl_Saz_Bime_Karkon", dg6.CurrentRow.Index].Value = "";
                                dg6["Name_tbl_Hesab_Saz_Bime_Karkon", dg6.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dg6["ID_tbl_Hesab_Saz_Bime_Karkon", dg6.CurrentRow.Index].Value = "0";
                                MsgBox.ShowMessage(0, ".حساب معین برای حساب سازمان بیمه(سهم کارکنان) از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            }
                            else if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                            {
                                // When the account does not accept details, any existing detail is
                                // dropped and the row falls back to the account-level table name
                                // with ID "0".
                                dg6["Cd_Tafsl_Saz_Bime_Karkon", dg6.CurrentRow.Index].Value = "";
                                dg6["Nam_Tafsl_Saz_Bime_Karkon", dg6.CurrentRow.Index].Value = "";
                                dg6["Name_tbl_Hesab_Saz_Bime_Karkon", dg6.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dg6["ID_tbl_Hesab_Saz_Bime_Karkon", dg6.CurrentRow.Index].Value = "0";
                            }
                            else
                            {
                                // The four globals are loaded from the row's current detail values
                                // before the dialog opens. The code and filter argument is the
                                // ledger account code, untrimmed.
                                if (dg6["Cd_Tafsl_Saz_Bime_Karkon", dg6.CurrentRow.Index].Selected)
                                {
                                    GlobalVars.Global_Search_Str = "";
                                    GlobalVars.Global_Code_Hesab_Sarfasl = dg6["Cd_Tafsl_Saz_Bime_Karkon", dg6.CurrentRow.Index].Value.ToString().Trim();
                                    GlobalVars.Global_Name_Hesab_Sarfasl = dg6["Nam_Tafsl_Saz_Bime_Karkon", dg6.CurrentRow.Index].Value.ToString().Trim();
                                    GlobalVars.Global_Type_Hesab = dg6["Name_tbl_Hesab_Saz_Bime_Karkon", dg6.CurrentRow.Index].Value.ToString().Trim();
                                    GlobalVars.Global_ID_tbl = dg6["ID_tbl_Hesab_Saz_Bime_Karkon", dg6.CurrentRow.Index].Value.ToString().Trim();
                                    frmSearch_Select_Tafsil2 cc = new frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dg6["Cd_Moen_Saz_Bime_Karkon", dg6.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                                    cc.StartPosition = FormStartPosition.CenterParent;
                                    cc.ShowDialog();
                                }
                                else if (dg6["Nam_Tafsl_Saz_Bime_Karkon", dg6.CurrentRow.Index].Selected)
                                {
                                    GlobalVars.Global_Search_Str = "";
                                    GlobalVars.Global_Code_Hesab_Sarfasl = dg6["Cd_Tafsl_Saz_Bime_Karkon", dg6.CurrentRow.Index].Value.ToString().Trim();
                                    GlobalVars.Global_Name_Hesab_Sarfasl = dg6["Nam_Tafsl_Saz_Bime_Karkon", dg6.CurrentRow.Index].Value.ToString().Trim();
                                    GlobalVars.Global_Type_Hesab = dg6["Name_tbl_Hesab_Saz_Bime_Karkon", dg6.CurrentRow.Index].Value.ToString().Trim();
                                    GlobalVars.Global_ID_tbl = dg6["ID_tbl_Hesab_Saz_Bime_Karkon", dg6.CurrentRow.Index].Value.ToString().Trim();
                                    frmSearch_Select_Tafsil2 ff = new frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dg6["Cd_Moen_Saz_Bime_Karkon", dg6.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                                    ff.StartPosition = FormStartPosition.CenterParent;
                                    ff.ShowDialog();
                                }
                                // The four globals are written back without checking. If neither
                                // detail cell was selected, they still hold whatever the earlier
                                // code or other forms left in them.
                                dg6["Cd_Tafsl_Saz_Bime_Karkon", dg6.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                                dg6["Nam_Tafsl_Saz_Bime_Karkon", dg6.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                                dg6["Name_tbl_Hesab_Saz_Bime_Karkon", dg6.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                                dg6["ID_tbl_Hesab_Saz_Bime_Karkon", dg6.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Every exception thrown in the handler, including a failed query or a
                    // conversion error, ends up here as a message box showing the exception text.
                    MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                }
            }
        }
    }
}
