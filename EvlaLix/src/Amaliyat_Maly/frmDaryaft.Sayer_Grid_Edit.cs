/*
 * Handles two events of the dgS grid in frmDaryaft. A double click on the Moein code or name cells
 * opens a modal account picker; a double click on the detail code or name cells opens a
 * detail-account picker. Each exchange with a picker goes through GlobalVars: the current row's
 * values are written there before the dialog, and after it closes the code reads them back into
 * the row. Ending an edit on a row checks that its amount parses as a number and that its
 * description is not null, then calls Calculate_J_DA.
 */
using System;
using System.Windows.Forms;
using ClassLayer;
using EvlaLix.Search_Select;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmDaryaft : Form
    {
        #region Event Handlers

        /// <summary>
        /// Works only on dgS.CurrentRow and decides what to do from which cell of that row is
        /// Selected, not from e. The first block refreshes the Moein account and its table and ID
        /// columns. The second block refreshes the detail account under that Moein account.
        /// </summary>
        private void dgS_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // An empty grid has no CurrentRow, so every indexer below would fail.
                if (dgS.Rows.Count <= 0)
                    return;

                // Handle Cell 1 (Code_HsMt_S2_DA_Sayer / Name_Hesab_Sarfasl_Moein)
                if (dgS["Name_Hesab_Sarfasl_Moein", dgS.CurrentRow.Index].Selected || dgS["Code_HsMt_S2_DA_Sayer", dgS.CurrentRow.Index].Selected)
                {
                    // The current code and name are put in GlobalVars before the picker opens. If
                    // the picker leaves them unchanged, the row is rewritten with its own values.
                    GlobalVars.Global_Code_Hesab_Sarfasl = dgS["Code_HsMt_S2_DA_Sayer", dgS.CurrentRow.Index].Value.ToString().Trim();
                    GlobalVars.Global_Name_Hesab_Sarfasl = dgS["Name_Hesab_Sarfasl_Moein", dgS.CurrentRow.Index].Value.ToString().Trim();

                    // The two branches differ only in the focus mode passed to the picker. In
                    // each, Global_Search_Str is cleared so the picker starts with no search text.
                    if (dgS["Code_HsMt_S2_DA_Sayer", dgS.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        frmSearch_Select_Moein frmNewSearch_Moein = new frmSearch_Select_Moein("frmDaryaft", "", "Focus_On_Code");
                        frmNewSearch_Moein.StartPosition = FormStartPosition.CenterParent;
                        frmNewSearch_Moein.ShowDialog();
                    }
                    else if (dgS["Name_Hesab_Sarfasl_Moein", dgS.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        frmSearch_Select_Moein frmNewSearch_Moein = new frmSearch_Select_Moein("frmDaryaft", "", "Focus_On_Name");
                        frmNewSearch_Moein.StartPosition = FormStartPosition.CenterParent;
                        frmNewSearch_Moein.ShowDialog();
                    }

                    // If the Moein code changed, the detail code and name no longer belong to it,
                    // so they are cleared. For example, a row with code 1101 and a pick of 1102
                    // clears both detail cells.
                    if (dgS["Code_HsMt_S2_DA_Sayer", dgS.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
                    {
                        dgS["Code_Hst_S2_DA_Sayer", dgS.CurrentRow.Index].Value = "";
                        dgS["Name_Hesab_Sarfasl", dgS.CurrentRow.Index].Value = "";
                    }

                    // An empty code after the dialog clears the whole account side of the row. The
                    // ID is set to "0" rather than empty, which marks a row with no account.
                    if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
                    {
                        dgS["Code_Hst_S2_DA_Sayer", dgS.CurrentRow.Index].Value = "";
                        dgS["Name_Hesab_Sarfasl", dgS.CurrentRow.Index].Value = "";
                        dgS["Code_HsMt_S2_DA_Sayer", dgS.CurrentRow.Index].Value = "";
                        dgS["Name_Hesab_Sarfasl_Moein", dgS.CurrentRow.Index].Value = "";
                        dgS["Name_tbl_Self_Hesab_S2_DA_Sayer", dgS.CurrentRow.Index].Value = "";
                        dgS["ID_tbl_Self_Hesab_S2_DA_Sayer", dgS.CurrentRow.Index].Value = "0";
                    }
                    else
                    {
                        dgS["Code_HsMt_S2_DA_Sayer", dgS.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                        dgS["Name_Hesab_Sarfasl_Moein", dgS.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;

                        // Single quotes in the code are doubled so the value stays inside the
                        // N'...' literal.
                        dtSearch = s1_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                        // When the code is found, the row's table name is set to "tbl_Sarfasl" and
                        // its ID is copied from the query result. When it is not found, the code
                        // and name typed into the row are kept, only a warning is shown, and the
                        // table and ID cells keep their old values.
                        if (dtSearch.Rows.Count > 0)
                        {
                            dgS["Name_tbl_Self_Hesab_S2_DA_Sayer", dgS.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgS["ID_tbl_Self_Hesab_S2_DA_Sayer", dgS.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                        }
                        else
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین انتخاب شده در قسمت سایر از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف",
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }
                    }
                    LState.Text = "";
                }

                // Handle Cell 2 (Code_Hst_S2_DA_Sayer / Name_Hesab_Sarfasl)
                if (dgS["Name_Hesab_Sarfasl", dgS.CurrentRow.Index].Selected || dgS["Code_Hst_S2_DA_Sayer", dgS.CurrentRow.Index].Selected)
                {
                    // With no Moein code there is nothing to pick a detail account under. The
                    // detail cells are reset to table "tbl_Sarfasl" and ID "0", and the method
                    // returns without opening a picker.
                    if (dgS["Code_HsMt_S2_DA_Sayer", dgS.CurrentRow.Index].Value.ToString().Trim() == "")
                    {
                        dgS["Code_Hst_S2_DA_Sayer", dgS.CurrentRow.Index].Value = "";
                        dgS["Name_Hesab_Sarfasl", dgS.CurrentRow.Index].Value = "";
                        dgS["Name_tbl_Self_Hesab_S2_DA_Sayer", dgS.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgS["ID_tbl_Self_Hesab_S2_DA_Sayer", dgS.CurrentRow.Index].Value = "0";
                        return;
                    }

                    // Tafsir_Pazir is looked up by the Moein code currently in the row, which may
                    // have been typed or picked earlier.
                    dtSearch = s1_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" +
                        dgS["Code_HsMt_S2_DA_Sayer", dgS.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");

                    // The Moein code no longer exists in tbl_Sarfasl, so the row is cleared back
                    // to its empty state before the warning. This means a stale code cannot stay
                    // in the row.
                    if (dtSearch.Rows.Count <= 0)
                    {
                        dgS["Code_HsMt_S2_DA_Sayer", dgS.CurrentRow.Index].Value = "";
                        dgS["Name_Hesab_Sarfasl_Moein", dgS.CurrentRow.Index].Value = "";
                        dgS["Code_Hst_S2_DA_Sayer", dgS.CurrentRow.Index].Value = "";
                        dgS["Name_Hesab_Sarfasl", dgS.CurrentRow.Index].Value = "";
                        dgS["Name_tbl_Self_Hesab_S2_DA_Sayer", dgS.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgS["ID_tbl_Self_Hesab_S2_DA_Sayer", dgS.CurrentRow.Index].Value = "0";

                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین در ردیف جاری در قسمت سایر از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف",
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    // The stored flag is parsed with Convert.ToBoolean, so only "True" or "False"
                    // text is accepted; any other value throws and lands in the catch. A false
                    // flag means this Moein account takes no detail account, so the detail cells
                    // are reset and no picker opens.
                    if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                    {
                        dgS["Code_Hst_S2_DA_Sayer", dgS.CurrentRow.Index].Value = "";
                        dgS["Name_Hesab_Sarfasl", dgS.CurrentRow.Index].Value = "";
                        dgS["Name_tbl_Self_Hesab_S2_DA_Sayer", dgS.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgS["ID_tbl_Self_Hesab_S2_DA_Sayer", dgS.CurrentRow.Index].Value = "0";
                        return;
                    }

                    // Both branches pass "Focus_On_Name" to the picker, even when the code cell
                    // was double-clicked. Before the dialog opens, all four GlobalVars fields are
                    // loaded from the row, so an unchanged result writes the same values back.
                    if (dgS["Code_Hst_S2_DA_Sayer", dgS.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        GlobalVars.Global_Code_Hesab_Sarfasl = dgS["Code_Hst_S2_DA_Sayer", dgS.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dgS["Name_Hesab_Sarfasl", dgS.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Type_Hesab = dgS["Name_tbl_Self_Hesab_S2_DA_Sayer", dgS.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_ID_tbl = dgS["ID_tbl_Self_Hesab_S2_DA_Sayer", dgS.CurrentRow.Index].Value.ToString().Trim();

                        // The picker receives the Moein code as its second argument, so the detail
                        // search is made under that account.
                        frmSearch_Select_Tafsil2 frmNewSearch_Tafsil2 = new frmSearch_Select_Tafsil2("frmDaryaft",
                            dgS["Code_HsMt_S2_DA_Sayer", dgS.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                        frmNewSearch_Tafsil2.StartPosition = FormStartPosition.CenterParent;
                        frmNewSearch_Tafsil2.ShowDialog();
                    }
                    else if (dgS["Name_Hesab_Sarfasl", dgS.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        GlobalVars.Global_Code_Hesab_Sarfasl = dgS["Code_Hst_S2_DA_Sayer", dgS.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dgS["Name_Hesab_Sarfasl", dgS.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Type_Hesab = dgS["Name_tbl_Self_Hesab_S2_DA_Sayer", dgS.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_ID_tbl = dgS["ID_tbl_Self_Hesab_S2_DA_Sayer", dgS.CurrentRow.Index].Value.ToString().Trim();

                        frmSearch_Select_Tafsil2 frmNewSearch_Tafsil2 = new frmSearch_Select_Tafsil2("frmDaryaft",
                            dgS["Code_HsMt_S2_DA_Sayer", dgS.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                        frmNewSearch_Tafsil2.StartPosition = FormStartPosition.CenterParent;
                        frmNewSearch_Tafsil2.ShowDialog();
                    }

                    // The four GlobalVars fields are copied back into the row whatever the dialog
                    // did. The row therefore ends up matching those fields exactly.
                    dgS["Code_Hst_S2_DA_Sayer", dgS.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                    dgS["Name_Hesab_Sarfasl", dgS.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                    dgS["Name_tbl_Self_Hesab_S2_DA_Sayer", dgS.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                    dgS["ID_tbl_Self_Hesab_S2_DA_Sayer", dgS.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;
                }
            }
            catch (Exception ex)
            {
                // Calculate_J_DA runs before the error message, even though this handler edits no
                // amount.
                Calculate_J_DA();

                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Uses CurrentRow rather than e.RowIndex, so it acts on whichever row is current when the
        /// edit ends.
        /// </summary>
        private void dgS_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A never-filled (null) amount goes to the else branch and is set to zero.
                if (dgS["Mblg_S2_DA_Sayer", dgS.CurrentRow.Index].Value != null &&
                    dgS["Mblg_S2_DA_Sayer", dgS.CurrentRow.Index].Value.ToString().Trim() != string.Empty)
                {
                    // The marker is set before parsing. If double.Parse throws, the marker is
                    // still "From_Convert"; if parsing succeeds, the marker is overwritten with
                    // the parsed number, so the catch can tell a bad amount from a later failure.
                    // For example, "1,250" loses its comma and parses to 1250, and the marker
                    // becomes "1250". "12a" throws and leaves the marker as "From_Convert".
                    Error_From_Here = "From_Convert";
                    // The parsed value is not written back to the cell; it only validates the
                    // text. Commas are removed first, and the rest is parsed with the current
                    // culture's number rules.
                    Error_From_Here = double.Parse(dgS["Mblg_S2_DA_Sayer", dgS.CurrentRow.Index].Value.ToString().Replace(",", "").Trim()).ToString();
                }
                else
                {
                    dgS["Mblg_S2_DA_Sayer", dgS.CurrentRow.Index].Value = "0";
                }

                // A null or whitespace-only description is stored as an empty string, so code that
                // reads it later gets a string.
                if (dgS["Desc_S2_DA_Sayer", dgS.CurrentRow.Index].Value == null ||
                    dgS["Desc_S2_DA_Sayer", dgS.CurrentRow.Index].Value.ToString().Trim() == "")
                    dgS["Desc_S2_DA_Sayer", dgS.CurrentRow.Index].Value = "";

                // Calculate_J_DA runs after every edit that ends without an exception.
                Calculate_J_DA();
            }
            catch (Exception ex)
            {
                // Totals are recalculated before the message appears; with an invalid amount the
                // cell is reset to "0" first, so the totals include the reset.
                if (Error_From_Here == "From_Convert")
                    dgS["Mblg_S2_DA_Sayer", dgS.CurrentRow.Index].Value = "0";

                Calculate_J_DA();

                if (Error_From_Here == "From_Convert")
                {
                    // A parse failure shows its own message instead of the exception text.
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".مقدار وارد شده در قسمت مبلغ سایر نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف",
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                }
                else
                {
                    // Any other exception, such as one thrown by Calculate_J_DA, shows its own
                    // message.
                    FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                }
            }
        }

        #endregion
    }
}
