/*
 * Lets the user pick, from the keyboard, a Moen account and then a Tafsl account for the current
 * row of dgTkh_BKh_V, filling that row's code, name, table-name and ID cells. A key press on a
 * Moen cell opens frmSearch_Select_Moein, and a key press on a Tafsl cell opens
 * frmSearch_Select_Tafsil2 for the row's Moen code. The handler and the dialogs share values only
 * through ClassLayer.GlobalVars. The handler seeds those globals from the row, shows the dialog
 * modally, then reads them back. tbl_Sarfasl is queried to check that the chosen Moen code still
 * exists, to fetch its ID and to read its Tafsir_Pazir flag.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace EvlaLix.Settings
{
    public partial class frmSettings : Form
    {

        #region کلاس مربوطه و توابع

        #endregion

        #region تخفیفات برگشت از خرید وارداتی

        #region تخفیفات برگشت از خرید وارداتی
        /// <summary>
        /// Runs for every key pressed while the grid has focus, except keys for which
        /// Is_Grid_Move_Key is true. All work goes through CurrentRow, so a null CurrentRow or a
        /// null cell Value throws and ends in the catch.
        /// </summary>
        private void dgTkh_BKh_V_KeyDown(object sender, KeyEventArgs e)
        {
            if (Is_Grid_Move_Key(e.KeyCode))
                return;
            try
            {
                // The Tafsl part below is tested on its own, so if cells of both kinds are
                // selected, one key press runs both parts in turn.
                if (dgTkh_BKh_V["Nam_Moen_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Selected == true || dgTkh_BKh_V["Cd_Moen_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Selected == true)
                {
                    // Seeding the globals with the row's current code and name means the row keeps
                    // its old Moen if the dialog leaves them as they are.
                    ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = dgTkh_BKh_V["Cd_Moen_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Value.ToString().Trim();
                    ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = dgTkh_BKh_V["Nam_Moen_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Value.ToString().Trim();
                    if (dgTkh_BKh_V["Cd_Moen_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Selected == true)
                    {
                        ClassLayer.GlobalVars.Global_Search_Str = "";
                        Search_Select.frmSearch_Select_Moein fs = new Search_Select.frmSearch_Select_Moein("frmSettings", "", "Focus_On_Code");
                        fs.StartPosition = FormStartPosition.CenterParent;
                        fs.ShowDialog();
                    }
                    else if (dgTkh_BKh_V["Nam_Moen_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Selected == true)
                    {
                        ClassLayer.GlobalVars.Global_Search_Str = "";
                        Search_Select.frmSearch_Select_Moein fs = new Search_Select.frmSearch_Select_Moein("frmSettings", "", "Focus_On_Name");
                        fs.StartPosition = FormStartPosition.CenterParent;
                        fs.ShowDialog();
                    }
                    // A changed Moen makes the old Tafsl meaningless, so the Tafsl cells are
                    // cleared. The cell text is compared untrimmed against the trimmed global, so
                    // "1101 " versus "1101" also counts as a change.
                    if (dgTkh_BKh_V["Cd_Moen_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Value.ToString() != ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl)
                    {
                        dgTkh_BKh_V["Cd_Tafsl_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Value = "";
                        dgTkh_BKh_V["Nam_Tafsl_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Value = "";
                    }
                    // An empty code coming back from the dialog resets the whole row: text cells
                    // blank, table name blank and ID "0".
                    if (ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl == "")
                    {
                        dgTkh_BKh_V["Cd_Tafsl_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Value = "";
                        dgTkh_BKh_V["Nam_Tafsl_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Value = "";
                        dgTkh_BKh_V["Cd_Moen_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Value = "";
                        dgTkh_BKh_V["Nam_Moen_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Value = "";
                        dgTkh_BKh_V["Name_tbl_Hesab_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Value = "";
                        dgTkh_BKh_V["ID_tbl_Hesab_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Value = "0";
                    }
                    else
                    {
                        dgTkh_BKh_V["Cd_Moen_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl;
                        dgTkh_BKh_V["Nam_Moen_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;
                        // Single quotes in the code are doubled so it stays inside the N'...'
                        // literal. The result goes into the shared dtSearch field, which the Tafsl
                        // part later overwrites with its own query.
                        dtSearch = setting_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0)
                        {
                            // The table and ID cells point at the Moen row itself only while no
                            // Tafsl is set. If a Tafsl is still there (the Moen was unchanged),
                            // they keep describing that Tafsl. When no row is found, the code and
                            // name already written stay and only a warning is shown.
                            if (dgTkh_BKh_V["Cd_Tafsl_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Value.ToString().Trim() == "")
                            {
                                dgTkh_BKh_V["Name_tbl_Hesab_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgTkh_BKh_V["ID_tbl_Hesab_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                            }
                        }
                        else
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای تخفیفات برگشت از خرید وارداتی از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    }
                }
                // A Tafsl can be chosen only under a Moen code that exists and whose Tafsir_Pazir
                // is true. Each failed check below clears the Tafsl cells, sets the table to
                // "tbl_Sarfasl" with ID "0", and stops the handler.
                if (dgTkh_BKh_V["Nam_Tafsl_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Selected == true || dgTkh_BKh_V["Cd_Tafsl_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Selected == true)
                {
                    if (dgTkh_BKh_V["Cd_Moen_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Value.ToString().Trim() == "")
                    {
                        dgTkh_BKh_V["Cd_Tafsl_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Value = "";
                        dgTkh_BKh_V["Nam_Tafsl_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Value = "";
                        dgTkh_BKh_V["Name_tbl_Hesab_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgTkh_BKh_V["ID_tbl_Hesab_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Value = "0";
                        return;
                    }
                    dtSearch = setting_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgTkh_BKh_V["Cd_Moen_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                    // The Moen code is no longer in tbl_Sarfasl, so the Moen cells are cleared too
                    // and the user is told.
                    if (dtSearch.Rows.Count <= 0)
                    {
                        dgTkh_BKh_V["Cd_Moen_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Value = "";
                        dgTkh_BKh_V["Nam_Moen_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Value = "";
                        dgTkh_BKh_V["Cd_Tafsl_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Value = "";
                        dgTkh_BKh_V["Nam_Tafsl_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Value = "";
                        dgTkh_BKh_V["Name_tbl_Hesab_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgTkh_BKh_V["ID_tbl_Hesab_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Value = "0";
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین برای تخفیفات برگشت از خرید وارداتی از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // Tafsir_Pazir is converted from its text form: "True" and "False" parse, but
                    // a DBNull gives "" and Convert.ToBoolean throws FormatException, which the
                    // catch reports.
                    if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                    {
                        dgTkh_BKh_V["Cd_Tafsl_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Value = "";
                        dgTkh_BKh_V["Nam_Tafsl_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Value = "";
                        dgTkh_BKh_V["Name_tbl_Hesab_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgTkh_BKh_V["ID_tbl_Hesab_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Value = "0";
                        return;
                    }
                    // Both branches open the dialog with "Focus_On_Name". The selected cell only
                    // decides whether the dialog is shown at all.
                    if (dgTkh_BKh_V["Cd_Tafsl_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Selected == true)
                    {
                        ClassLayer.GlobalVars.Global_Search_Str = "";
                        // The row's Tafsl code, name, table and ID are put in the globals so the
                        // dialog starts from them. Global_Code_Hesab_Sarfasl and
                        // Global_Name_Hesab_Sarfasl are reused here for the Tafsl.
                        ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = dgTkh_BKh_V["Cd_Tafsl_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Value.ToString().Trim();
                        ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = dgTkh_BKh_V["Nam_Tafsl_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Value.ToString().Trim();
                        ClassLayer.GlobalVars.Global_Type_Hesab = dgTkh_BKh_V["Name_tbl_Hesab_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Value.ToString().Trim();
                        ClassLayer.GlobalVars.Global_ID_tbl = dgTkh_BKh_V["ID_tbl_Hesab_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Value.ToString().Trim();
                        // The row's Moen code is passed untrimmed as the second argument.
                        Search_Select.frmSearch_Select_Tafsil2 fs = new Search_Select.frmSearch_Select_Tafsil2("frmSettings", dgTkh_BKh_V["Cd_Moen_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                        fs.StartPosition = FormStartPosition.CenterParent;
                        fs.ShowDialog();
                    }
                    else if (dgTkh_BKh_V["Nam_Tafsl_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Selected == true)
                    {
                        ClassLayer.GlobalVars.Global_Search_Str = "";
                        ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = dgTkh_BKh_V["Cd_Tafsl_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Value.ToString().Trim();
                        ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = dgTkh_BKh_V["Nam_Tafsl_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Value.ToString().Trim();
                        ClassLayer.GlobalVars.Global_Type_Hesab = dgTkh_BKh_V["Name_tbl_Hesab_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Value.ToString().Trim();
                        ClassLayer.GlobalVars.Global_ID_tbl = dgTkh_BKh_V["ID_tbl_Hesab_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Value.ToString().Trim();
                        Search_Select.frmSearch_Select_Tafsil2 fs = new Search_Select.frmSearch_Select_Tafsil2("frmSettings", dgTkh_BKh_V["Cd_Moen_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                        fs.StartPosition = FormStartPosition.CenterParent;
                        fs.ShowDialog();
                    }
                    // Whatever the dialog left in the four globals is written to the row. A dialog
                    // that changes nothing therefore writes back the values seeded above.
                    dgTkh_BKh_V["Cd_Tafsl_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl;
                    dgTkh_BKh_V["Nam_Tafsl_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;
                    dgTkh_BKh_V["Name_tbl_Hesab_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Type_Hesab;
                    dgTkh_BKh_V["ID_tbl_Hesab_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_ID_tbl;
                }

            }
            catch (Exception ex)
            {
                // Any exception, including one from the tbl_Sarfasl queries, is only shown in a
                // message box and ends the key press. Cells written before the failure keep their
                // new values.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        #endregion

        #endregion
    }
}
