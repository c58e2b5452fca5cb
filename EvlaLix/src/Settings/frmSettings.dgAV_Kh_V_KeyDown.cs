/*
 * Edits one row of the dgAV_Kh_V grid, which holds a ledger (Moen) code and name, a detail (Tafsl)
 * code and name, and the table name and ID the row points to. A key press on a ledger cell or a
 * detail cell opens a search dialog modally. The handler passes values to and from the dialog
 * through shared GlobalVars fields: it sets them before ShowDialog and copies them back into the
 * row after the dialog closes. A ledger is then checked against tbl_Sarfasl, and a detail only
 * when that ledger exists and its Tafsir_Pazir flag is true. Any exception along the way ends in
 * one warning box.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ClassLayer;
using ClassLayer.Settings;

namespace EvlaLix.Settings
{
    public partial class frmSettings : Form
    {
        
        #region Sel Detail

        /// <summary>
        /// Runs on a key press in the grid other than an arrow key or Tab. The cells selected in the current row decide the
        /// action: the ledger (Moen) cells open the ledger search, and the detail (Tafsl) cells
        /// open the detail search.
        /// </summary>
        private void dgAV_Kh_V_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys for which Is_Grid_Move_Key is true return before the try, so moving through the
            // grid never opens a dialog or queries the database.
            if (Is_Grid_Move_Key(e.KeyCode))
                return;
            try
            {
                // Cells are found by column name and the current row index. If no row is current,
                // CurrentRow is null, and the exception goes to the catch at the end.
                if (dgAV_Kh_V["Nam_Moen_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Selected ||
                        dgAV_Kh_V["Cd_Moen_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Selected
                        )
                {
                    // The current ledger code and name go into the globals before the dialog
                    // opens. If the dialog leaves them unchanged, the lines after it write the
                    // same values back.
                    GlobalVars.Global_Code_Hesab_Sarfasl =dgAV_Kh_V["Cd_Moen_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Value.ToString().Trim();
                    GlobalVars.Global_Name_Hesab_Sarfasl=dgAV_Kh_V["Nam_Moen_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Value.ToString().Trim();

                    // If the code cell and the name cell are both selected, the code cell wins.
                    // Only the focus argument given to the dialog differs between the two
                    // branches.
                    if (dgAV_Kh_V["Cd_Moen_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        Search_Select.frmSearch_Select_Moein ObjForm = new Search_Select.frmSearch_Select_Moein("frmSettings","", "Focus_On_Code");
                        ObjForm.StartPosition = FormStartPosition.CenterParent;
                        // ShowDialog blocks until the search form closes, so every line below sees
                        // whatever the dialog left in GlobalVars.
                        ObjForm.ShowDialog();
                    }
                    else if (dgAV_Kh_V["Nam_Moen_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        Search_Select.frmSearch_Select_Moein ObjForm = new Search_Select.frmSearch_Select_Moein("frmSettings","", "Focus_On_Name");
                        ObjForm.StartPosition = FormStartPosition.CenterParent;
                        ObjForm.ShowDialog();
                    }

                    // A different ledger code invalidates the detail picked under the old ledger,
                    // so both detail cells are blanked before the new ledger is written.
                    if (dgAV_Kh_V["Cd_Moen_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
                    {
                        dgAV_Kh_V["Cd_Tafsl_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Value = "";
                        dgAV_Kh_V["Nam_Tafsl_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Value = "";
                    }

                    // An empty code after the dialog clears the whole row. It goes back to having
                    // no ledger and no detail, and the ID is "0".
                    if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
                    {
                        dgAV_Kh_V["Cd_Tafsl_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Value = "";
                        dgAV_Kh_V["Nam_Tafsl_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Value = "";
                        dgAV_Kh_V["Cd_Moen_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Value = "";
                        dgAV_Kh_V["Nam_Moen_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Value = "";
                        dgAV_Kh_V["Name_tbl_Hesab_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Value = "";
                        dgAV_Kh_V["ID_tbl_Hesab_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Value = "0";
                    }
                    else
                    {
                        // The chosen ledger is written into the row first. It stays there even if
                        // the lookup below finds no matching tbl_Sarfasl row.
                        dgAV_Kh_V["Cd_Moen_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                        dgAV_Kh_V["Nam_Moen_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                        // Each single quote is doubled so the code fits inside the N'...' literal.
                        // For example, 12'3 becomes N'12''3'.
                        dtSearch = setting_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" +
                                                            (GlobalVars.Global_Code_Hesab_Sarfasl ?? "").Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0)
                        {
                            // The row points at the ledger's own tbl_Sarfasl record only when no
                            // detail is set. If a detail is present, its table name and ID are
                            // kept.
                            if (dgAV_Kh_V["Cd_Tafsl_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Value.ToString().Trim() == "")
                            {
                                dgAV_Kh_V["Name_tbl_Hesab_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgAV_Kh_V["ID_tbl_Hesab_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                            }
                            
                        }
                        else
                        {
                            // No tbl_Sarfasl row has this code, so a warning is shown. The ledger
                            // cells keep the values just written, and the table name and ID are
                            // left as they were.
                            FarsiMessageBox.MsgBox.ShowMessage(0, @".حساب معین انتخاب شده برای عوارض خرید وارداتی از سیستم حذف شده است",
                                                                      "خطا",
                                                                      "تایید",
                                                                      "بله",
                                                                      "انصراف",
                                                                      MessageBoxButtons.OK, MessageBoxIcon.Warning,
                                                                      MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }
                    }
                }

                // This is a separate if, not an else. When ledger and detail cells are both
                // selected, the ledger block runs first and this block then sees the updated
                // ledger code.
                if (
                        dgAV_Kh_V["Nam_Tafsl_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Selected ||
                        dgAV_Kh_V["Cd_Tafsl_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Selected
                        )
                {
                    // A detail needs a ledger. With the ledger blank, the detail is cleared, the
                    // row points at tbl_Sarfasl with ID "0", and no dialog opens.
                    if (dgAV_Kh_V["Cd_Moen_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Value.ToString().Trim() == "")
                    {
                        dgAV_Kh_V["Cd_Tafsl_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Value = "";
                        dgAV_Kh_V["Nam_Tafsl_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Value = "";
                        dgAV_Kh_V["Name_tbl_Hesab_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgAV_Kh_V["ID_tbl_Hesab_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Value = "0";
                        return;
                    }
                    // Only Tafsir_Pazir is read, and it decides below whether this ledger may
                    // carry a detail at all.
                    dtSearch = setting_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" +
                        dgAV_Kh_V["Cd_Moen_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                    // The ledger in the row no longer exists in tbl_Sarfasl. The whole row is
                    // reset to no ledger, tbl_Sarfasl and ID "0", and then the warning is shown.
                    if (dtSearch.Rows.Count <= 0)
                    {
                        dgAV_Kh_V["Cd_Moen_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Value = "";
                        dgAV_Kh_V["Nam_Moen_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Value = "";
                        dgAV_Kh_V["Cd_Tafsl_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Value = "";
                        dgAV_Kh_V["Nam_Tafsl_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Value = "";
                        dgAV_Kh_V["Name_tbl_Hesab_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgAV_Kh_V["ID_tbl_Hesab_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Value = "0";
                        FarsiMessageBox.MsgBox.ShowMessage(0, @".حساب معین عوارض خرید وارداتی از سیستم حذف شده است",
                                                                   "خطا",
                                                                   "تایید",
                                                                   "بله",
                                                                   "انصراف",
                                                                   MessageBoxButtons.OK, MessageBoxIcon.Warning,
                                                                   MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // Convert.ToBoolean parses the text "True" or "False" without regard to case.
                    // Any other text, including an empty string from a null column, throws a
                    // FormatException, which the catch below reports.
                    if (System.Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                    {
                        // The ledger takes no detail, so any detail is removed and the row falls
                        // back to tbl_Sarfasl with ID "0", without opening a dialog.
                        dgAV_Kh_V["Cd_Tafsl_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Value = "";
                        dgAV_Kh_V["Nam_Tafsl_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Value = "";
                        dgAV_Kh_V["Name_tbl_Hesab_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgAV_Kh_V["ID_tbl_Hesab_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Value = "0";
                        return;
                    }

                    if (dgAV_Kh_V["Cd_Tafsl_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        // The detail code and name are copied into the same globals the ledger
                        // path uses. The table name and ID go into Global_Type_Hesab and
                        // Global_ID_tbl, so the dialog gets all four current values.
                        GlobalVars.Global_Code_Hesab_Sarfasl = dgAV_Kh_V["Cd_Tafsl_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dgAV_Kh_V["Nam_Tafsl_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Type_Hesab = dgAV_Kh_V["Name_tbl_Hesab_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_ID_tbl = dgAV_Kh_V["ID_tbl_Hesab_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Value.ToString().Trim();
                        // The dialog gets the untrimmed ledger code from the row, and not the
                        // detail code.
                        Search_Select.frmSearch_Select_Tafsil2 ObjForm = new Search_Select.frmSearch_Select_Tafsil2("frmSettings",dgAV_Kh_V["Cd_Moen_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                        ObjForm.StartPosition = FormStartPosition.CenterParent;
                        ObjForm.ShowDialog();

                    }
                    else if (dgAV_Kh_V["Nam_Tafsl_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        GlobalVars.Global_Code_Hesab_Sarfasl = dgAV_Kh_V["Cd_Tafsl_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dgAV_Kh_V["Nam_Tafsl_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Type_Hesab = dgAV_Kh_V["Name_tbl_Hesab_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_ID_tbl = dgAV_Kh_V["ID_tbl_Hesab_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Value.ToString().Trim();

                        // This branch sets the same four globals and opens the same dialog with
                        // the same arguments as the code branch above.
                        Search_Select.frmSearch_Select_Tafsil2 ObjForm = new Search_Select.frmSearch_Select_Tafsil2("frmSettings", dgAV_Kh_V["Cd_Moen_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                        ObjForm.StartPosition = FormStartPosition.CenterParent;
                        ObjForm.ShowDialog();
                    }

                    // All four globals are copied back whatever the dialog did. If it changed none
                    // of them, the row keeps its detail, table name and ID.
                    dgAV_Kh_V["Cd_Tafsl_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                    dgAV_Kh_V["Nam_Tafsl_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                    dgAV_Kh_V["Name_tbl_Hesab_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                    dgAV_Kh_V["ID_tbl_Hesab_AV_Kh_V", dgAV_Kh_V.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;

                }



            }
            catch (Exception ex)
            {
                // Any exception shows its message in a warning box and stops the handler. Cells
                // already written before the failure keep their new values.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message,
                                                            "خطا",
                                                            "تایید",
                                                            "بله",
                                                            "انصراف",
                                                            MessageBoxButtons.OK, MessageBoxIcon.Warning,
                                                            MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        #endregion Detail
    }
}
