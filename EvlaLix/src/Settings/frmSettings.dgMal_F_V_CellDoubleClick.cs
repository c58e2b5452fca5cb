/*
 * Lets the user pick accounts for the current row of the dgMal_F_V grid by double-clicking one of
 * its cells. The first region handles the Moen code and name cells and the second handles the
 * Tafsl cells. Each seeds static GlobalVars fields with the row's current values, opens a modal
 * Search_Select dialog, then reads those same GlobalVars fields back and writes them into the row.
 * Before that, the Moen code is checked against tbl_Sarfasl through setting_class.select, and the
 * shared dtSearch field is filled with the result. Any exception is shown in a message box rather
 * than passed on.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ClassLayer.Settings;
using ClassLayer;

namespace EvlaLix.Settings
{
    public partial class frmSettings : Form
    {

        /// <summary>
        /// Both regions run in sequence on each double-click, and each one acts only when one of
        /// its own pair of cells is selected in the current row.
        /// </summary>
        private void dgMal_F_V_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // An empty grid makes the handler do nothing.
                if (dgMal_F_V.Rows.Count > 0)
                {
                    #region "حساب معین"
                    // Either cell of the Moen pair starts the same lookup, so code and name are
                    // always replaced together.
                    if (dgMal_F_V["Nam_Moen_Mal_F_V", dgMal_F_V.CurrentRow.Index].Selected || dgMal_F_V["Cd_Moen_Mal_F_V", dgMal_F_V.CurrentRow.Index].Selected)
                    {
                        // Seeding the globals with the row's trimmed values lets the comparison
                        // after the dialog tell whether the code changed. A null cell Value makes
                        // ToString throw, and the catch block reports it.
                        GlobalVars.Global_Code_Hesab_Sarfasl = dgMal_F_V["Cd_Moen_Mal_F_V", dgMal_F_V.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dgMal_F_V["Nam_Moen_Mal_F_V", dgMal_F_V.CurrentRow.Index].Value.ToString().Trim();

                        if (dgMal_F_V["Cd_Moen_Mal_F_V", dgMal_F_V.CurrentRow.Index].Selected)
                        {
                            // The search text is cleared so the dialog does not start from an
                            // earlier search.
                            GlobalVars.Global_Search_Str = "";

                            // The two branches differ only in the third argument, which is
                            // "Focus_On_Code" here and "Focus_On_Name" below.
                            Search_Select.frmSearch_Select_Moein frm = new Search_Select.frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Code");
                            frm.StartPosition = FormStartPosition.CenterParent;
                            frm.ShowDialog();
                        }
                        else if (dgMal_F_V["Nam_Moen_Mal_F_V", dgMal_F_V.CurrentRow.Index].Selected)
                        {
                            GlobalVars.Global_Search_Str = "";

                            Search_Select.frmSearch_Select_Moein frm = new Search_Select.frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Name");
                            frm.StartPosition = FormStartPosition.CenterParent;
                            frm.ShowDialog();
                        }

                        // The untrimmed cell is compared with the trimmed global. For example,
                        // with a cell of "1101 " left unchanged, "1101 " != "1101" is true, so the
                        // Tafsl cells are cleared anyway.
                        if (dgMal_F_V["Cd_Moen_Mal_F_V", dgMal_F_V.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
                        {
                            // A different Moen code invalidates any Tafsl chosen under the old
                            // one.
                            dgMal_F_V["Cd_Tafsl_Mal_F_V", dgMal_F_V.CurrentRow.Index].Value = "";
                            dgMal_F_V["Nam_Tafsl_Mal_F_V", dgMal_F_V.CurrentRow.Index].Value = "";
                        }

                        // An empty code clears the whole row. Here the table name becomes "" and
                        // the ID becomes "0".
                        if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
                        {
                            dgMal_F_V["Cd_Tafsl_Mal_F_V", dgMal_F_V.CurrentRow.Index].Value = "";
                            dgMal_F_V["Nam_Tafsl_Mal_F_V", dgMal_F_V.CurrentRow.Index].Value = "";

                            dgMal_F_V["Cd_Moen_Mal_F_V", dgMal_F_V.CurrentRow.Index].Value = "";
                            dgMal_F_V["Nam_Moen_Mal_F_V", dgMal_F_V.CurrentRow.Index].Value = "";
                            dgMal_F_V["Name_tbl_Hesab_Mal_F_V", dgMal_F_V.CurrentRow.Index].Value = "";
                            dgMal_F_V["ID_tbl_Hesab_Mal_F_V", dgMal_F_V.CurrentRow.Index].Value = "0";
                        }
                        else
                        {
                            // The chosen code and name are written before the existence check, so
                            // they stay in the row even when the warning below is shown.
                            dgMal_F_V["Cd_Moen_Mal_F_V", dgMal_F_V.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                            dgMal_F_V["Nam_Moen_Mal_F_V", dgMal_F_V.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;

                            // Doubling single quotes keeps the code inside the N'...' literal.
                            dtSearch = setting_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count > 0)
                            {
                                // The row's table and ID point at the tbl_Sarfasl record only when
                                // no Tafsl is set. Otherwise the existing Tafsl link is kept.
                                if (dgMal_F_V["Cd_Tafsl_Mal_F_V", dgMal_F_V.CurrentRow.Index].Value.ToString().Trim() == "")
                                {
                                    dgMal_F_V["Name_tbl_Hesab_Mal_F_V", dgMal_F_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                                    dgMal_F_V["ID_tbl_Hesab_Mal_F_V", dgMal_F_V.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                                }
                            }
                            else
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای مالیات فروش صادراتی از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }
                    }
                    #endregion

                    #region "حساب تفضیلی"

                    // The Tafsl lookup depends on the Moen code already stored in the row, not on
                    // anything chosen in the region above.
                    if (dgMal_F_V["Nam_Tafsl_Mal_F_V", dgMal_F_V.CurrentRow.Index].Selected || dgMal_F_V["Cd_Tafsl_Mal_F_V", dgMal_F_V.CurrentRow.Index].Selected)
                    {
                        // Without a Moen code, Tafsl is reset. Unlike the empty-code case above,
                        // the table name becomes "tbl_Sarfasl" here.
                        if (dgMal_F_V["Cd_Moen_Mal_F_V", dgMal_F_V.CurrentRow.Index].Value.ToString().Trim() == "")
                        {
                            dgMal_F_V["Cd_Tafsl_Mal_F_V", dgMal_F_V.CurrentRow.Index].Value = "";
                            dgMal_F_V["Nam_Tafsl_Mal_F_V", dgMal_F_V.CurrentRow.Index].Value = "";
                            dgMal_F_V["Name_tbl_Hesab_Mal_F_V", dgMal_F_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgMal_F_V["ID_tbl_Hesab_Mal_F_V", dgMal_F_V.CurrentRow.Index].Value = "0";
                        }
                        else
                        {
                            // Only Tafsir_Pazir is needed to decide whether a Tafsl may be chosen
                            // for this Moen code.
                            dtSearch = setting_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgMal_F_V["Cd_Moen_Mal_F_V", dgMal_F_V.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                            // A Moen code that is missing from tbl_Sarfasl clears every account
                            // cell and shows a warning.
                            if (dtSearch.Rows.Count <= 0)
                            {
                                dgMal_F_V["Cd_Moen_Mal_F_V", dgMal_F_V.CurrentRow.Index].Value = "";
                                dgMal_F_V["Nam_Moen_Mal_F_V", dgMal_F_V.CurrentRow.Index].Value = "";
                                dgMal_F_V["Cd_Tafsl_Mal_F_V", dgMal_F_V.CurrentRow.Index].Value = "";
                                dgMal_F_V["Nam_Tafsl_Mal_F_V", dgMal_F_V.CurrentRow.Index].Value = "";
                                dgMal_F_V["Name_tbl_Hesab_Mal_F_V", dgMal_F_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgMal_F_V["ID_tbl_Hesab_Mal_F_V", dgMal_F_V.CurrentRow.Index].Value = "0";

                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین برای مالیات فروش صادراتی از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            }
                            else if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                            {
                                // When the Moen account does not allow a Tafsl, any existing Tafsl
                                // is dropped and the row falls back to tbl_Sarfasl with ID "0".
                                dgMal_F_V["Cd_Tafsl_Mal_F_V", dgMal_F_V.CurrentRow.Index].Value = "";
                                dgMal_F_V["Nam_Tafsl_Mal_F_V", dgMal_F_V.CurrentRow.Index].Value = "";
                                dgMal_F_V["Name_tbl_Hesab_Mal_F_V", dgMal_F_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgMal_F_V["ID_tbl_Hesab_Mal_F_V", dgMal_F_V.CurrentRow.Index].Value = "0";
                            }
                            else
                            {
                                // The dialog receives the current Tafsl code, name, type and ID
                                // through the globals, and the Moen code as its second argument.
                                if (dgMal_F_V["Cd_Tafsl_Mal_F_V", dgMal_F_V.CurrentRow.Index].Selected)
                                {
                                    GlobalVars.Global_Search_Str = "";

                                    GlobalVars.Global_Code_Hesab_Sarfasl = dgMal_F_V["Cd_Tafsl_Mal_F_V", dgMal_F_V.CurrentRow.Index].Value.ToString().Trim();
                                    GlobalVars.Global_Name_Hesab_Sarfasl = dgMal_F_V["Nam_Tafsl_Mal_F_V", dgMal_F_V.CurrentRow.Index].Value.ToString().Trim();

                                    GlobalVars.Global_Type_Hesab = dgMal_F_V["Name_tbl_Hesab_Mal_F_V", dgMal_F_V.CurrentRow.Index].Value.ToString().Trim(); //نوع حساب: تفضیل یا شناور
                                    GlobalVars.Global_ID_tbl = dgMal_F_V["ID_tbl_Hesab_Mal_F_V", dgMal_F_V.CurrentRow.Index].Value.ToString().Trim();

                                    Search_Select.frmSearch_Select_Tafsil2 frm = new Search_Select.frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dgMal_F_V["Cd_Moen_Mal_F_V", dgMal_F_V.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                                    frm.StartPosition = FormStartPosition.CenterParent;
                                    frm.ShowDialog();
                                }
                                else if (dgMal_F_V["Nam_Tafsl_Mal_F_V", dgMal_F_V.CurrentRow.Index].Selected)
                                {
                                    // This branch is identical to the one above, including the
                                    // "Focus_On_Name" argument.
                                    GlobalVars.Global_Search_Str = "";

                                    GlobalVars.Global_Code_Hesab_Sarfasl = dgMal_F_V["Cd_Tafsl_Mal_F_V", dgMal_F_V.CurrentRow.Index].Value.ToString().Trim();
                                    GlobalVars.Global_Name_Hesab_Sarfasl = dgMal_F_V["Nam_Tafsl_Mal_F_V", dgMal_F_V.CurrentRow.Index].Value.ToString().Trim();

                                    GlobalVars.Global_Type_Hesab = dgMal_F_V["Name_tbl_Hesab_Mal_F_V", dgMal_F_V.CurrentRow.Index].Value.ToString().Trim(); //نوع حساب: تفضیل یا شناور
                                    GlobalVars.Global_ID_tbl = dgMal_F_V["ID_tbl_Hesab_Mal_F_V", dgMal_F_V.CurrentRow.Index].Value.ToString().Trim();

                                    Search_Select.frmSearch_Select_Tafsil2 frm = new Search_Select.frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dgMal_F_V["Cd_Moen_Mal_F_V", dgMal_F_V.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                                    frm.StartPosition = FormStartPosition.CenterParent;
                                    frm.ShowDialog();
                                }

                                // The four globals are copied back unconditionally. If the dialog
                                // leaves them as seeded, the row gets its own trimmed values back.
                                dgMal_F_V["Cd_Tafsl_Mal_F_V", dgMal_F_V.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                                dgMal_F_V["Nam_Tafsl_Mal_F_V", dgMal_F_V.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                                dgMal_F_V["Name_tbl_Hesab_Mal_F_V", dgMal_F_V.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                                dgMal_F_V["ID_tbl_Hesab_Mal_F_V", dgMal_F_V.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;
                            }
                        }
                    }
                    #endregion
                }
            }
            catch (Exception x)
            {
                // The exception's own message is shown, and the row keeps whatever cells were
                // already written before the failure.
                FarsiMessageBox.MsgBox.ShowMessage(0, x.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
