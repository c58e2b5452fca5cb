/*
 * Handles a double-click on the service-invoice marketer commission grid by letting the user pick
 * an account for the current row, in two levels: a ledger (Moen) account and, under it, a detail
 * (Tafsil) account. Each level is handed to a modal search dialog through the shared GlobalVars
 * fields, which are seeded from the row before the dialog opens and read back into the row after
 * it closes. Lookups against tbl_Sarfasl then fill in or reset the row's source table name and ID.
 * Any exception is shown to the user as a message, not rethrown.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ClassLayer.Settings;
using FarsiMessageBox;
using EvlaLix.Search_Select;
using ClassLayer;

namespace EvlaLix.Settings
{
    public partial class frmSettings : System.Windows.Forms.Form
    {
        /// <summary>
        /// Two independent checks run in order: the ledger columns first, then the detail columns,
        /// so a ledger change can clear the detail cells before the detail check reads them.
        /// </summary>
        private void dgPorsBzy_Khedmat_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // An empty grid does nothing. A null CurrentRow or a null cell Value still throws
                // inside the try and ends up in the catch's message box.
                if (dgPorsBzy_Khedmat.Rows.Count > 0)
                {
                    // Only a double-click on the ledger code or ledger name cell of the current
                    // row opens the ledger dialog.
                    if (dgPorsBzy_Khedmat["Nam_Moen_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Selected || dgPorsBzy_Khedmat["Cd_Moen_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Selected)
                    {
                        // GlobalVars carries the row's current ledger code and name into the
                        // dialog. After the dialog closes it is compared with the row to detect a
                        // change.
                        GlobalVars.Global_Code_Hesab_Sarfasl = dgPorsBzy_Khedmat["Cd_Moen_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dgPorsBzy_Khedmat["Nam_Moen_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                        // Both branches clear the shared search string first. They differ only in
                        // the focus hint passed to the dialog, which follows whichever cell was
                        // double-clicked.
                        if (dgPorsBzy_Khedmat["Cd_Moen_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Selected)
                        {
                            GlobalVars.Global_Search_Str = "";
                            frmSearch_Select_Moein frm = new frmSearch_Select_Moein("frmSettings", "", "Focus_On_Code");
                            frm.StartPosition = FormStartPosition.CenterParent;
                            frm.ShowDialog();
                        }
                        else if (dgPorsBzy_Khedmat["Nam_Moen_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Selected)
                        {
                            GlobalVars.Global_Search_Str = "";
                            frmSearch_Select_Moein frm = new frmSearch_Select_Moein("frmSettings", "", "Focus_On_Name");
                            frm.StartPosition = FormStartPosition.CenterParent;
                            frm.ShowDialog();
                        }
                        // If the global code no longer equals the cell's code, the old detail
                        // account belongs to a different ledger, so its code and name are blanked.
                        // For example, a cell holding "1101" with the global now "1102" loses its
                        // detail cells.
                        if (dgPorsBzy_Khedmat["Cd_Moen_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
                        {
                            dgPorsBzy_Khedmat["Cd_Tafsl_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Value = "";
                            dgPorsBzy_Khedmat["Nam_Tafsl_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Value = "";
                        }
                        // An empty global code resets every account cell in the row, with ID "0"
                        // as the empty marker. The ledger cells are not written back.
                        if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
                        {
                            dgPorsBzy_Khedmat["Cd_Tafsl_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Value = "";
                            dgPorsBzy_Khedmat["Nam_Tafsl_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Value = "";
                            dgPorsBzy_Khedmat["Cd_Moen_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Value = "";
                            dgPorsBzy_Khedmat["Nam_Moen_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Value = "";
                            dgPorsBzy_Khedmat["Name_tbl_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Value = "";
                            dgPorsBzy_Khedmat["ID_tbl_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Value = "0";
                        }
                        else
                        {
                            // Otherwise the row takes the global ledger code and name, and
                            // tbl_Sarfasl is queried for that code. Quotes are doubled and an
                            // N-prefixed literal is used, so codes containing an apostrophe still
                            // form valid SQL.
                            dgPorsBzy_Khedmat["Cd_Moen_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                            dgPorsBzy_Khedmat["Nam_Moen_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                            dtSearch = setting_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count > 0)
                            {
                                // Table name and ID are set to the ledger's tbl_Sarfasl row only
                                // when no detail account is present. When the code did not change
                                // and a detail code remains, the row keeps the detail account's
                                // table and ID. A missing ledger row leaves the written cells as
                                // they are and only shows the warning.
                                if (dgPorsBzy_Khedmat["Cd_Tafsl_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Value.ToString().Trim() == "")
                                {
                                    dgPorsBzy_Khedmat["Name_tbl_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Value = "tbl_Sarfasl";
                                    dgPorsBzy_Khedmat["ID_tbl_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                                }
                            }
                            else
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای حساب پورسانت بازاریاب فاکتور های خدمت از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation
                                    , MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }
                    }
                    // Evaluated even after the ledger branch above, using the row as it now
                    // stands.
                    if (dgPorsBzy_Khedmat["Nam_Tafsl_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Selected || dgPorsBzy_Khedmat["Cd_Tafsl_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Selected)
                    {
                        // Without a ledger code no detail account can be chosen, so the detail
                        // cells are blanked and the row falls back to table "tbl_Sarfasl" with ID
                        // "0".
                        if (dgPorsBzy_Khedmat["Cd_Moen_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Value.ToString().Trim() == "")
                        {
                            dgPorsBzy_Khedmat["Cd_Tafsl_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Value = "";
                            dgPorsBzy_Khedmat["Nam_Tafsl_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Value = "";
                            dgPorsBzy_Khedmat["Name_tbl_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgPorsBzy_Khedmat["ID_tbl_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Value = "0";
                        }
                        else
                        {
                            // Tafsir_Pazir of the row's ledger account decides whether a detail
                            // account may be attached. Its text goes through Convert.ToBoolean,
                            // which accepts "True" or "False" and throws on anything else,
                            // including an empty string from a null column. That case lands in the
                            // catch.
                            dtSearch = setting_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgPorsBzy_Khedmat["Cd_Moen_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count > 0)
                            {
                                if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                                {
                                    // Both branches seed all four globals from the row's current
                                    // detail code, detail name, table name and ID. They open the
                                    // detail dialog with the ledger code and the same
                                    // "Focus_On_Name" hint.
                                    if (dgPorsBzy_Khedmat["Cd_Tafsl_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Selected)
                                    {
                                        GlobalVars.Global_Search_Str = "";
                                        GlobalVars.Global_Code_Hesab_Sarfasl = dgPorsBzy_Khedmat["Cd_Tafsl_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                                        GlobalVars.Global_Name_Hesab_Sarfasl = dgPorsBzy_Khedmat["Nam_Tafsl_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                                        GlobalVars.Global_Type_Hesab = dgPorsBzy_Khedmat["Name_tbl_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                                        GlobalVars.Global_ID_tbl = dgPorsBzy_Khedmat["ID_tbl_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                                        frmSearch_Select_Tafsil2 frm = new frmSearch_Select_Tafsil2("frmSettings", dgPorsBzy_Khedmat["Cd_Moen_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                                        frm.StartPosition = FormStartPosition.CenterParent;
                                        frm.ShowDialog();
                                    }
                                    else if (dgPorsBzy_Khedmat["Nam_Tafsl_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Selected)
                                    {
                                        GlobalVars.Global_Search_Str = "";
                                        GlobalVars.Global_Code_Hesab_Sarfasl = dgPorsBzy_Khedmat["Cd_Tafsl_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                                        GlobalVars.Global_Name_Hesab_Sarfasl = dgPorsBzy_Khedmat["Nam_Tafsl_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                                        GlobalVars.Global_Type_Hesab = dgPorsBzy_Khedmat["Name_tbl_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                                        GlobalVars.Global_ID_tbl = dgPorsBzy_Khedmat["ID_tbl_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                                        frmSearch_Select_Tafsil2 frm = new frmSearch_Select_Tafsil2("frmSettings", dgPorsBzy_Khedmat["Cd_Moen_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                                        frm.StartPosition = FormStartPosition.CenterParent;
                                        frm.ShowDialog();
                                    }
                                    // After the dialog, the four globals are written back to the
                                    // row whatever happened inside it. This overwrites the ledger
                                    // code and name the globals held earlier in this handler, so
                                    // the globals end holding detail-level values.
                                    dgPorsBzy_Khedmat["Cd_Tafsl_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                                    dgPorsBzy_Khedmat["Nam_Tafsl_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                                    dgPorsBzy_Khedmat["Name_tbl_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                                    dgPorsBzy_Khedmat["ID_tbl_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;
                                }
                                else
                                {
                                    // A ledger that does not accept detail accounts forces the row
                                    // back to the ledger-only state: empty detail cells, table
                                    // "tbl_Sarfasl", ID "0".
                                    dgPorsBzy_Khedmat["Cd_Tafsl_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Value = "";
                                    dgPorsBzy_Khedmat["Nam_Tafsl_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Value = "";
                                    dgPorsBzy_Khedmat["Name_tbl_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Value = "tbl_Sarfasl";
                                    dgPorsBzy_Khedmat["ID_tbl_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Value = "0";
                                }
                            }
                            else
                            {
                                // No tbl_Sarfasl row for the ledger code means the stored ledger
                                // account is gone. The whole row is reset, with table
                                // "tbl_Sarfasl" and ID "0", before the warning is shown.
                                dgPorsBzy_Khedmat["Cd_Moen_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Value = "";
                                dgPorsBzy_Khedmat["Nam_Moen_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Value = "";
                                dgPorsBzy_Khedmat["Cd_Tafsl_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Value = "";
                                dgPorsBzy_Khedmat["Nam_Tafsl_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Value = "";
                                dgPorsBzy_Khedmat["Name_tbl_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgPorsBzy_Khedmat["ID_tbl_Hesab_PorsBzy_Khed", dgPorsBzy_Khedmat.CurrentRow.Index].Value = "0";
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین حساب پورسانت بازاریاب فاکتور های خدمت از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation
                                    , MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in the handler, such as a missing column name, a null cell value or
                // a failed query, is reported through the same right-aligned message box using the
                // exception's own text. Cells already changed before the failure stay changed.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation
                       , MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
