/*
 * Handles key presses in the dgPors_F_D grid by letting the user pick a moen account and then a
 * tafsl account for the current row through modal search dialogs. Values pass to and from each
 * dialog through ClassLayer.GlobalVars: they are seeded from the row's cells before ShowDialog and
 * read back into the row after it closes. The moen part runs before the tafsl part, so a newly
 * chosen moen code is already in the row when the tafsl part checks it. The form's dtSearch field
 * holds each query result.
 */
using System;
using System.Windows.Forms;

namespace EvlaLix.Settings
{
    public partial class frmSettings : System.Windows.Forms.Form
    {


        /// <summary>
        /// Keys for which Is_Grid_Move_Key is true return at once and leave the row untouched. Any
        /// other key runs the lookup for whichever account cell is selected in the current row. Any
        /// exception is caught below and its message is shown, including a NullReferenceException
        /// when there is no current row or a cell's Value is null.
        /// </summary>
        private void dgPors_F_D_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (Is_Grid_Move_Key(e.KeyCode))
                return;
            try
            {
                // The moen block and the tafsl block below are separate ifs, not else-if. If cells
                // from both groups are selected, both blocks run in turn.
                if (dgPors_F_D["Nam_Moen_Pors_F_D", dgPors_F_D.CurrentRow.Index].Selected || dgPors_F_D["Cd_Moen_Pors_F_D", dgPors_F_D.CurrentRow.Index].Selected)
                {
                    // The globals are seeded with the row's current code and name before the
                    // dialog opens. If the dialog leaves them unchanged, the comparison after it
                    // finds no change and the row keeps its values.
                    ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = dgPors_F_D["Cd_Moen_Pors_F_D", dgPors_F_D.CurrentRow.Index].Value.ToString().Trim();
                    ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = dgPors_F_D["Nam_Moen_Pors_F_D", dgPors_F_D.CurrentRow.Index].Value.ToString().Trim();

                    // Only the third constructor argument differs between the two branches: the
                    // code cell passes "Focus_On_Code" and the name cell passes "Focus_On_Name".
                    if (dgPors_F_D["Cd_Moen_Pors_F_D", dgPors_F_D.CurrentRow.Index].Selected)
                    {
                        ClassLayer.GlobalVars.Global_Search_Str = "";
                        Search_Select.frmSearch_Select_Moein frm = new Search_Select.frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Code");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                    }
                    else if (dgPors_F_D["Nam_Moen_Pors_F_D", dgPors_F_D.CurrentRow.Index].Selected)
                    {
                        ClassLayer.GlobalVars.Global_Search_Str = "";
                        Search_Select.frmSearch_Select_Moein frm = new Search_Select.frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Name");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                    }
                    // This compares the untrimmed cell against the trimmed global. For example, if
                    // the cell holds "1101" and the dialog leaves "1102" in the global, the tafsl
                    // code and name are cleared, because a tafsl chosen under the old moen no
                    // longer applies.
                    if (dgPors_F_D["Cd_Moen_Pors_F_D", dgPors_F_D.CurrentRow.Index].Value.ToString() != ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl)
                    {
                        dgPors_F_D["Cd_Tafsl_Pors_F_D", dgPors_F_D.CurrentRow.Index].Value = "";
                        dgPors_F_D["Nam_Tafsl_Pors_F_D", dgPors_F_D.CurrentRow.Index].Value = "";
                    }
                    // An empty code after the dialog blanks every account cell in the row.
                    // ID_tbl_Hesab_Pors_F_D is reset to "0" rather than left empty.
                    if (ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl == "")
                    {
                        dgPors_F_D["Cd_Tafsl_Pors_F_D", dgPors_F_D.CurrentRow.Index].Value = "";
                        dgPors_F_D["Nam_Tafsl_Pors_F_D", dgPors_F_D.CurrentRow.Index].Value = "";
                        dgPors_F_D["Cd_Moen_Pors_F_D", dgPors_F_D.CurrentRow.Index].Value = "";
                        dgPors_F_D["Nam_Moen_Pors_F_D", dgPors_F_D.CurrentRow.Index].Value = "";
                        dgPors_F_D["Name_tbl_Hesab_Pors_F_D", dgPors_F_D.CurrentRow.Index].Value = "";
                        dgPors_F_D["ID_tbl_Hesab_Pors_F_D", dgPors_F_D.CurrentRow.Index].Value = "0";
                    }
                    else
                    {
                        dgPors_F_D["Cd_Moen_Pors_F_D", dgPors_F_D.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl;
                        dgPors_F_D["Nam_Moen_Pors_F_D", dgPors_F_D.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;
                        // Single quotes in the code are doubled so that the value fits inside the
                        // N'...' literal of the query. The query looks up the chosen moen in
                        // tbl_Sarfasl.
                        dtSearch = setting_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + (ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl ?? "").Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0)
                        {
                            // The row points at the moen's own tbl_Sarfasl record only when no
                            // tafsl is set. An existing tafsl keeps its own table name and ID.
                            if (dgPors_F_D["Cd_Tafsl_Pors_F_D", dgPors_F_D.CurrentRow.Index].Value.ToString().Trim() == "")
                            {
                                dgPors_F_D["Name_tbl_Hesab_Pors_F_D", dgPors_F_D.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgPors_F_D["ID_tbl_Hesab_Pors_F_D", dgPors_F_D.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                            }
                        }
                        else
                        {
                            // When no tbl_Sarfasl row matches, a warning is shown. The cells
                            // written just above are kept.
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای پورسانت بازاریاب فروش داخلی از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }
                    }
                }
                if (dgPors_F_D["Nam_Tafsl_Pors_F_D", dgPors_F_D.CurrentRow.Index].Selected || dgPors_F_D["Cd_Tafsl_Pors_F_D", dgPors_F_D.CurrentRow.Index].Selected)
                {
                    // The tafsl lookup needs a moen code. Without one, the branch at the end
                    // clears the tafsl cells and resets the table name to tbl_Sarfasl with ID "0".
                    if (dgPors_F_D["Cd_Moen_Pors_F_D", dgPors_F_D.CurrentRow.Index].Value.ToString().Trim() != "")
                    {
                        // Tafsir_Pazir is read from the moen's tbl_Sarfasl row to decide whether a
                        // tafsl may be chosen.
                        dtSearch = setting_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + (dgPors_F_D["Cd_Moen_Pors_F_D", dgPors_F_D.CurrentRow.Index].Value.ToString().Trim()).Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0)
                        {
                            // Convert.ToBoolean on the string accepts only "True" or "False", in
                            // any case. Any other text throws a FormatException, which the catch
                            // below shows as a message.
                            if (System.Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                            {
                                // Both cells open the same dialog with the same arguments. The
                                // current moen code is passed in, and the current tafsl code,
                                // name, table name and ID are seeded into the globals first.
                                if (dgPors_F_D["Cd_Tafsl_Pors_F_D", dgPors_F_D.CurrentRow.Index].Selected)
                                {
                                    ClassLayer.GlobalVars.Global_Search_Str = "";
                                    ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = dgPors_F_D["Cd_Tafsl_Pors_F_D", dgPors_F_D.CurrentRow.Index].Value.ToString().Trim();
                                    ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = dgPors_F_D["Nam_Tafsl_Pors_F_D", dgPors_F_D.CurrentRow.Index].Value.ToString().Trim();
                                    ClassLayer.GlobalVars.Global_Type_Hesab = dgPors_F_D["Name_tbl_Hesab_Pors_F_D", dgPors_F_D.CurrentRow.Index].Value.ToString().Trim();
                                    ClassLayer.GlobalVars.Global_ID_tbl = dgPors_F_D["ID_tbl_Hesab_Pors_F_D", dgPors_F_D.CurrentRow.Index].Value.ToString().Trim();
                                    Search_Select.frmSearch_Select_Tafsil2 frm = new Search_Select.frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dgPors_F_D["Cd_Moen_Pors_F_D", dgPors_F_D.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                                    frm.StartPosition = FormStartPosition.CenterParent;
                                    frm.ShowDialog();
                                }
                                else if (dgPors_F_D["Nam_Tafsl_Pors_F_D", dgPors_F_D.CurrentRow.Index].Selected)
                                {
                                    ClassLayer.GlobalVars.Global_Search_Str = "";
                                    ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = dgPors_F_D["Cd_Tafsl_Pors_F_D", dgPors_F_D.CurrentRow.Index].Value.ToString().Trim();
                                    ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = dgPors_F_D["Nam_Tafsl_Pors_F_D", dgPors_F_D.CurrentRow.Index].Value.ToString().Trim();
                                    ClassLayer.GlobalVars.Global_Type_Hesab = dgPors_F_D["Name_tbl_Hesab_Pors_F_D", dgPors_F_D.CurrentRow.Index].Value.ToString().Trim();
                                    ClassLayer.GlobalVars.Global_ID_tbl = dgPors_F_D["ID_tbl_Hesab_Pors_F_D", dgPors_F_D.CurrentRow.Index].Value.ToString().Trim();
                                    Search_Select.frmSearch_Select_Tafsil2 frm = new Search_Select.frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dgPors_F_D["Cd_Moen_Pors_F_D", dgPors_F_D.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                                    frm.StartPosition = FormStartPosition.CenterParent;
                                    frm.ShowDialog();
                                }
                                // The four globals are written back whether or not the dialog
                                // changed them. If they are left as seeded, the row is rewritten
                                // with its own values.
                                dgPors_F_D["Cd_Tafsl_Pors_F_D", dgPors_F_D.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl;
                                dgPors_F_D["Nam_Tafsl_Pors_F_D", dgPors_F_D.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;
                                dgPors_F_D["Name_tbl_Hesab_Pors_F_D", dgPors_F_D.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Type_Hesab;
                                dgPors_F_D["ID_tbl_Hesab_Pors_F_D", dgPors_F_D.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_ID_tbl;
                            }
                            else
                            {
                                // For a moen that does not accept a tafsl, any tafsl is cleared,
                                // the table name becomes tbl_Sarfasl and the ID becomes "0".
                                dgPors_F_D["Cd_Tafsl_Pors_F_D", dgPors_F_D.CurrentRow.Index].Value = "";
                                dgPors_F_D["Nam_Tafsl_Pors_F_D", dgPors_F_D.CurrentRow.Index].Value = "";
                                dgPors_F_D["Name_tbl_Hesab_Pors_F_D", dgPors_F_D.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgPors_F_D["ID_tbl_Hesab_Pors_F_D", dgPors_F_D.CurrentRow.Index].Value = "0";
                            }
                        }
                        else
                        {
                            // When the moen code no longer exists in tbl_Sarfasl, the moen and
                            // tafsl cells are all blanked before the warning is shown, unlike the
                            // moen branch above, which keeps the values.
                            dgPors_F_D["Cd_Moen_Pors_F_D", dgPors_F_D.CurrentRow.Index].Value = "";
                            dgPors_F_D["Nam_Moen_Pors_F_D", dgPors_F_D.CurrentRow.Index].Value = "";
                            dgPors_F_D["Cd_Tafsl_Pors_F_D", dgPors_F_D.CurrentRow.Index].Value = "";
                            dgPors_F_D["Nam_Tafsl_Pors_F_D", dgPors_F_D.CurrentRow.Index].Value = "";
                            dgPors_F_D["Name_tbl_Hesab_Pors_F_D", dgPors_F_D.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgPors_F_D["ID_tbl_Hesab_Pors_F_D", dgPors_F_D.CurrentRow.Index].Value = "0";
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین برای پورسانت بازاریاب فروش داخلی از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }
                    }
                    else
                    {
                        dgPors_F_D["Cd_Tafsl_Pors_F_D", dgPors_F_D.CurrentRow.Index].Value = "";
                        dgPors_F_D["Nam_Tafsl_Pors_F_D", dgPors_F_D.CurrentRow.Index].Value = "";
                        dgPors_F_D["Name_tbl_Hesab_Pors_F_D", dgPors_F_D.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgPors_F_D["ID_tbl_Hesab_Pors_F_D", dgPors_F_D.CurrentRow.Index].Value = "0";
                    }
                }
            }
            catch (Exception ex)
            {
                // Every failure in the handler ends here with its message in an OK-only box. The
                // row keeps whatever cells were already written before the exception.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
