/*
 * Handles a double-click on the dgAvarez_Khedmat grid, letting the user choose a Moen account and
 * then a Tafsl account for the current row through modal search dialogs. The handler and the
 * dialogs share state through static globals imported from GlobalVars. The handler seeds
 * Global_Code_Hesab_Sarfasl, Global_Name_Hesab_Sarfasl and, for Tafsl, Global_Type_Hesab and
 * Global_ID_tbl with the row's values, shows the dialog, and then copies whatever the globals hold
 * back into the row. A changed Moen clears the Tafsl cells and is checked against tbl_Sarfasl. A
 * Tafsl is kept only when the Moen exists there with a true Tafsir_Pazir flag.
 */
using System;
using System.Data;
using System.Windows.Forms;
using static ClassLayer.GlobalVars;
using ClassLayer.Settings;

namespace EvlaLix.Settings
{
    public partial class frmSettings : Form
    {
        #region [Property]
        #endregion

        /// <summary>
        /// Runs two independent blocks in order: the Moen block acts when a Moen cell is selected,
        /// and the Tafsl block acts when a Tafsl cell is selected. Each block reads and writes only
        /// cells of the current row.
        /// </summary>
        private void dgAvarez_Khedmat_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // With no rows there is no current row to read, so the handler does nothing.
                if (dgAvarez_Khedmat.Rows.Count > 0)
                {
                    if ((dgAvarez_Khedmat["Nam_Moen_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Selected) || (dgAvarez_Khedmat["Cd_Moen_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Selected))
                    {
                        // Seeds the globals with the row's current Moen values before the dialog
                        // opens, so that if the dialog leaves them untouched, the code and name
                        // written back below are unchanged.
                        Global_Code_Hesab_Sarfasl = dgAvarez_Khedmat["Cd_Moen_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                        Global_Name_Hesab_Sarfasl = dgAvarez_Khedmat["Nam_Moen_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Value.ToString().Trim();

                        if (dgAvarez_Khedmat["Cd_Moen_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Selected)
                        {
                            Global_Search_Str = "";
                            // The code-cell and name-cell branches open the same dialog and differ
                            // only in the focus argument. Global_Search_Str is emptied first so
                            // the dialog opens with no leftover search text.
                            Search_Select.frmSearch_Select_Moein frm = new Search_Select.frmSearch_Select_Moein("frmSettings", "", "Focus_On_Code");
                            frm.StartPosition = FormStartPosition.CenterParent;
                            frm.ShowDialog();
                        }
                        else if (dgAvarez_Khedmat["Nam_Moen_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Selected)
                        {
                            Global_Search_Str = "";
                            Search_Select.frmSearch_Select_Moein frm = new Search_Select.frmSearch_Select_Moein("frmSettings", "", "Focus_On_Name");
                            frm.StartPosition = FormStartPosition.CenterParent;
                            frm.ShowDialog();
                        }

                        // After the dialog, a global code that differs from the cell's value means
                        // a different Moen was chosen. The old Tafsl belongs to the previous Moen,
                        // so it is blanked here.
                        if (dgAvarez_Khedmat["Cd_Moen_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Value.ToString() != Global_Code_Hesab_Sarfasl)
                        {
                            dgAvarez_Khedmat["Cd_Tafsl_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Value = "";
                            dgAvarez_Khedmat["Nam_Tafsl_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Value = "";
                        }

                        // An empty code clears every account cell and sets the ID to "0", leaving
                        // the row with no account.
                        if (Global_Code_Hesab_Sarfasl == "")
                        {
                            dgAvarez_Khedmat["Cd_Tafsl_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Value = "";
                            dgAvarez_Khedmat["Nam_Tafsl_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Value = "";
                            dgAvarez_Khedmat["Cd_Moen_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Value = "";
                            dgAvarez_Khedmat["Nam_Moen_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Value = "";
                            dgAvarez_Khedmat["Name_tbl_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Value = "";
                            dgAvarez_Khedmat["ID_tbl_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Value = "0";
                        }
                        else
                        {
                            // Writes the chosen Moen into the row before the lookup, so the cells
                            // keep it even when the lookup finds no match.
                            dgAvarez_Khedmat["Cd_Moen_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Value = Global_Code_Hesab_Sarfasl;
                            dgAvarez_Khedmat["Nam_Moen_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Value = Global_Name_Hesab_Sarfasl;

                            // Single quotes are doubled so a code containing ' stays inside the
                            // N'...' literal. For example, ab'c becomes N'ab''c'.
                            dtSearch = setting_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count > 0)
                            {
                                // Only when no Tafsl remains does the row point at the Moen
                                // itself, with table name tbl_Sarfasl and the Moen's
                                // ID_tbl_Sarfasl. If the Moen code did not change, the Tafsl was
                                // not blanked above, so its existing table name and ID are kept.
                                if (dgAvarez_Khedmat["Cd_Tafsl_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Value.ToString().Trim() == "")
                                {
                                    dgAvarez_Khedmat["Name_tbl_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Value = "tbl_Sarfasl";
                                    dgAvarez_Khedmat["ID_tbl_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                                }
                            }
                            else
                            {
                                // No tbl_Sarfasl row matches the chosen code. A warning is shown,
                                // but the code and name written above stay in the row.
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای حساب عوارض فاکتور های خدمت از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            }
                        }
                    }


                    // This block runs after the Moen block, so a Tafsl cell is judged against the
                    // Moen value that block may have just written.
                    if ((dgAvarez_Khedmat["Nam_Tafsl_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Selected) || (dgAvarez_Khedmat["Cd_Tafsl_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Selected))
                    {
                        // A Tafsl cannot exist without a Moen, so the Tafsl cells are cleared, the
                        // row falls back to tbl_Sarfasl with ID "0", and the handler stops without
                        // opening a dialog.
                        if (dgAvarez_Khedmat["Cd_Moen_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Value.ToString().Trim() == "")
                        {
                            dgAvarez_Khedmat["Cd_Tafsl_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Value = "";
                            dgAvarez_Khedmat["Nam_Tafsl_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Value = "";
                            dgAvarez_Khedmat["Name_tbl_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgAvarez_Khedmat["ID_tbl_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Value = "0";

                            return;
                        }

                        // Reads Tafsir_Pazir for the row's Moen code, which is trimmed and
                        // quote-escaped the same way as the lookup above.
                        dtSearch = setting_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgAvarez_Khedmat["Cd_Moen_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                        // The stored Moen code no longer matches any tbl_Sarfasl row. All account
                        // cells are reset and a warning is shown before the handler stops.
                        if (dtSearch.Rows.Count <= 0)
                        {
                            dgAvarez_Khedmat["Cd_Moen_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Value = "";
                            dgAvarez_Khedmat["Nam_Moen_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Value = "";
                            dgAvarez_Khedmat["Cd_Tafsl_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Value = "";
                            dgAvarez_Khedmat["Nam_Tafsl_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Value = "";
                            dgAvarez_Khedmat["Name_tbl_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgAvarez_Khedmat["ID_tbl_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Value = "0";
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین حساب عوارض فاکتور های خدمت از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                            return;
                        }

                        // Convert.ToBoolean accepts "True" or "False" in any letter case. Any
                        // other text throws a FormatException, which reaches the catch below. A
                        // false flag means this Moen takes no Tafsl, so the Tafsl cells are reset
                        // and no dialog opens.
                        if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                        {
                            dgAvarez_Khedmat["Cd_Tafsl_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Value = "";
                            dgAvarez_Khedmat["Nam_Tafsl_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Value = "";
                            dgAvarez_Khedmat["Name_tbl_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgAvarez_Khedmat["ID_tbl_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Value = "0";

                            return;
                        }

                        if (dgAvarez_Khedmat["Cd_Tafsl_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Selected)
                        {
                            Global_Search_Str = "";
                            // Seeds all four globals from the row, so if the dialog leaves them
                            // unchanged, the assignments after the dialog write back the same
                            // values.
                            Global_Code_Hesab_Sarfasl = dgAvarez_Khedmat["Cd_Tafsl_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                            Global_Name_Hesab_Sarfasl = dgAvarez_Khedmat["Nam_Tafsl_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                            Global_Type_Hesab = dgAvarez_Khedmat["Name_tbl_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                            Global_ID_tbl = dgAvarez_Khedmat["ID_tbl_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                            // Passes the row's untrimmed Moen code to the dialog. This branch and
                            // the name-cell branch below build the dialog with identical
                            // arguments.
                            Search_Select.frmSearch_Select_Tafsil2 frm = new Search_Select.frmSearch_Select_Tafsil2("frmSettings", dgAvarez_Khedmat["Cd_Moen_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                            frm.StartPosition = FormStartPosition.CenterParent;
                            frm.ShowDialog();
                        }
                        else if (dgAvarez_Khedmat["Nam_Tafsl_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Selected)
                        {
                            Global_Search_Str = "";
                            Global_Code_Hesab_Sarfasl = dgAvarez_Khedmat["Cd_Tafsl_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                            Global_Name_Hesab_Sarfasl = dgAvarez_Khedmat["Nam_Tafsl_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                            Global_Type_Hesab = dgAvarez_Khedmat["Name_tbl_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                            Global_ID_tbl = dgAvarez_Khedmat["ID_tbl_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                            Search_Select.frmSearch_Select_Tafsil2 frm = new Search_Select.frmSearch_Select_Tafsil2("frmSettings", dgAvarez_Khedmat["Cd_Moen_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                            frm.StartPosition = FormStartPosition.CenterParent;
                            frm.ShowDialog();
                        }

                        // Copies all four globals into the row after either branch's dialog
                        // closes. Because the condition above requires a selected Tafsl cell, one
                        // of the two branches has always seeded the globals by this point.
                        dgAvarez_Khedmat["Cd_Tafsl_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Value = Global_Code_Hesab_Sarfasl;
                        dgAvarez_Khedmat["Nam_Tafsl_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Value = Global_Name_Hesab_Sarfasl;
                        dgAvarez_Khedmat["Name_tbl_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Value = Global_Type_Hesab;
                        dgAvarez_Khedmat["ID_tbl_Hesab_Av_Khed", dgAvarez_Khedmat.CurrentRow.Index].Value = Global_ID_tbl;
                    }
                }

            }
            catch (Exception ex)
            {
                // Any exception in the handler ends up here and is shown as a message. Such
                // exceptions include a failed query, a null cell value reaching ToString, or a
                // flag that will not convert. Cells already written before the exception keep
                // their new values.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }

        }
    }
}
