/*
 * Handles a double-click on a row of the dgTkh_F_V grid, where each row holds a moein account
 * (code and name), an optional tafsil account, and the table name and ID that the row finally
 * points to. A click on a moein cell opens frmSearch_Select_Moein. A click on a tafsil cell opens
 * frmSearch_Select_Tafsil2, but only when the row's moein is found in tbl_Sarfasl with
 * Tafsir_Pazir true. The pickers and this handler exchange values only through
 * ClassLayer.GlobalVars: the handler seeds those fields with the row's current values before
 * showing a dialog and copies them back after it closes. If a dialog leaves them as they were, the
 * row keeps its old values.
 */
using System;
using System.Windows.Forms;

namespace EvlaLix.Settings
{
    public partial class frmSettings : System.Windows.Forms.Form
    {
        private void dgTkh_F_V_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Nothing happens on an empty grid; every later step reads cells of CurrentRow.
                if (dgTkh_F_V.Rows.Count > 0)
                {
                    // The moein part runs when its code cell or its name cell is the selected one.
                    // The tafsil part below is a separate if, not an else, so it reads the moein
                    // code after this part may have changed it.
                    if (dgTkh_F_V["Nam_Moen_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Selected == true ||
                       dgTkh_F_V["Cd_Moen_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Selected == true)
                    {
                        // Seeding the globals with the row's moein first means a picker closed
                        // without a choice hands back the same code and name. The tafsil-clearing
                        // test below then finds no change.
                        ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = dgTkh_F_V["Cd_Moen_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Value.ToString().Trim();
                        ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = dgTkh_F_V["Nam_Moen_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Value.ToString().Trim();

                        // Both cells open the same picker. They differ only in the focus argument,
                        // and both clear Global_Search_Str first.
                        if (dgTkh_F_V["Cd_Moen_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Selected == true)
                        {
                            ClassLayer.GlobalVars.Global_Search_Str = "";
                            EvlaLix.Search_Select.frmSearch_Select_Moein frmSMoein = new EvlaLix.Search_Select.frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Code");
                            frmSMoein.StartPosition = FormStartPosition.CenterParent;
                            frmSMoein.ShowDialog();
                        }
                        else if (dgTkh_F_V["Nam_Moen_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Selected == true)
                        {
                            ClassLayer.GlobalVars.Global_Search_Str = "";
                            EvlaLix.Search_Select.frmSearch_Select_Moein frmSMoein = new EvlaLix.Search_Select.frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Name");
                            frmSMoein.StartPosition = FormStartPosition.CenterParent;
                            frmSMoein.ShowDialog();
                        }

                        // The grid value is compared untrimmed with the trimmed picker result. For
                        // example, if the row held 1101 and 1102 is picked, the old tafsil no
                        // longer belongs to the row's moein, so the tafsil code and name are
                        // blanked.
                        if (dgTkh_F_V["Cd_Moen_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Value.ToString() != ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl)
                        {
                            dgTkh_F_V["Cd_Tafsl_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Value = "";
                            dgTkh_F_V["Nam_Tafsl_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Value = "";
                        }

                        // An empty code back from the picker clears every account column of the
                        // row. The table name becomes "" and the ID "0".
                        if (ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl == "")
                        {
                            dgTkh_F_V["Cd_Tafsl_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Value = "";
                            dgTkh_F_V["Nam_Tafsl_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Value = "";
                            dgTkh_F_V["Cd_Moen_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Value = "";
                            dgTkh_F_V["Nam_Moen_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Value = "";
                            dgTkh_F_V["Name_tbl_Hesab_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Value = "";
                            dgTkh_F_V["ID_tbl_Hesab_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Value = "0";
                        }
                        else
                        {
                            dgTkh_F_V["Cd_Moen_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl;
                            dgTkh_F_V["Nam_Moen_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;

                            // The picked code's quotes are doubled so a code containing ' stays
                            // inside the N'...' literal.
                            dtSearch = setting_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" +
                                                            ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");

                            if (dtSearch.Rows.Count > 0)
                            {
                                // The row points at the moein itself (tbl_Sarfasl plus the first
                                // match's ID_tbl_Sarfasl) only when no tafsil remains. When the
                                // same moein was picked again, the tafsil survived the clearing
                                // above, and its table name and ID are kept.
                                if (dgTkh_F_V["Cd_Tafsl_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Value.ToString().Trim() == "")
                                {
                                    dgTkh_F_V["Name_tbl_Hesab_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                                    dgTkh_F_V["ID_tbl_Hesab_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                                }
                            }
                            else
                            {
                                // When the code is not in tbl_Sarfasl, the user is warned, but the
                                // picked code and name stay in the grid.
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای تخفیفات فروش صادراتی از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            }
                        }
                    }

                    if (dgTkh_F_V["Nam_Tafsl_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Selected == true ||
                       dgTkh_F_V["Cd_Tafsl_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Selected == true)
                    {
                        // A tafsil cannot be set without a moein. The row is reset to point at
                        // tbl_Sarfasl with ID "0".
                        if (dgTkh_F_V["Cd_Moen_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Value.ToString().Trim() == "")
                        {
                            dgTkh_F_V["Cd_Tafsl_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Value = "";
                            dgTkh_F_V["Nam_Tafsl_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Value = "";
                            dgTkh_F_V["Name_tbl_Hesab_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgTkh_F_V["ID_tbl_Hesab_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Value = "0";
                        }
                        else
                        {
                            // Reads Tafsir_Pazir for the moein now in the row, which decides
                            // whether a tafsil may be attached.
                            dtSearch = setting_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" +
                                                            dgTkh_F_V["Cd_Moen_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");

                            if (dtSearch.Rows.Count > 0)
                            {
                                // When the moein takes no tafsil, any tafsil in the row is dropped
                                // and the row points back to tbl_Sarfasl with ID "0", without
                                // opening a picker.
                                if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                                {
                                    dgTkh_F_V["Cd_Tafsl_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Value = "";
                                    dgTkh_F_V["Nam_Tafsl_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Value = "";
                                    dgTkh_F_V["Name_tbl_Hesab_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                                    dgTkh_F_V["ID_tbl_Hesab_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Value = "0";
                                }
                                else
                                {
                                    // All four tafsil values (code, name, table name, ID) are
                                    // seeded so the copy-back after the dialog leaves the row
                                    // unchanged when nothing is chosen. Both cells open the picker
                                    // with the row's moein code as its second argument.
                                    if (dgTkh_F_V["Cd_Tafsl_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Selected == true)
                                    {
                                        ClassLayer.GlobalVars.Global_Search_Str = "";
                                        ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = dgTkh_F_V["Cd_Tafsl_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Value.ToString().Trim();
                                        ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = dgTkh_F_V["Nam_Tafsl_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Value.ToString().Trim();
                                        ClassLayer.GlobalVars.Global_Type_Hesab = dgTkh_F_V["Name_tbl_Hesab_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Value.ToString().Trim();
                                        ClassLayer.GlobalVars.Global_ID_tbl = dgTkh_F_V["ID_tbl_Hesab_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Value.ToString().Trim();

                                        EvlaLix.Search_Select.frmSearch_Select_Tafsil2 frmSTafsil = new EvlaLix.Search_Select.frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dgTkh_F_V["Cd_Moen_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                                        frmSTafsil.StartPosition = FormStartPosition.CenterParent;
                                        frmSTafsil.ShowDialog();
                                    }
                                    else if (dgTkh_F_V["Nam_Tafsl_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Selected == true)
                                    {
                                        ClassLayer.GlobalVars.Global_Search_Str = "";
                                        ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = dgTkh_F_V["Cd_Tafsl_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Value.ToString().Trim();
                                        ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = dgTkh_F_V["Nam_Tafsl_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Value.ToString().Trim();
                                        ClassLayer.GlobalVars.Global_Type_Hesab = dgTkh_F_V["Name_tbl_Hesab_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Value.ToString().Trim();
                                        ClassLayer.GlobalVars.Global_ID_tbl = dgTkh_F_V["ID_tbl_Hesab_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Value.ToString().Trim();

                                        EvlaLix.Search_Select.frmSearch_Select_Tafsil2 frmSTafsil = new EvlaLix.Search_Select.frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dgTkh_F_V["Cd_Moen_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                                        frmSTafsil.StartPosition = FormStartPosition.CenterParent;
                                        frmSTafsil.ShowDialog();
                                    }

                                    // One of the two branches above always ran, because this block
                                    // is reached only when a tafsil cell is selected. The picked
                                    // tafsil's own table name and ID replace the row's, so the row
                                    // now points at the tafsil rather than the moein.
                                    dgTkh_F_V["Cd_Tafsl_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl;
                                    dgTkh_F_V["Nam_Tafsl_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;
                                    dgTkh_F_V["Name_tbl_Hesab_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Type_Hesab;
                                    dgTkh_F_V["ID_tbl_Hesab_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_ID_tbl;
                                }
                            }
                            else
                            {
                                // The row's moein code no longer exists in tbl_Sarfasl, so the
                                // whole row is reset to tbl_Sarfasl with ID "0" before the user is
                                // told.
                                dgTkh_F_V["Cd_Moen_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Value = "";
                                dgTkh_F_V["Nam_Moen_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Value = "";
                                dgTkh_F_V["Cd_Tafsl_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Value = "";
                                dgTkh_F_V["Nam_Tafsl_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Value = "";
                                dgTkh_F_V["Name_tbl_Hesab_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgTkh_F_V["ID_tbl_Hesab_Tkh_F_V", dgTkh_F_V.CurrentRow.Index].Value = "0";

                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین برای تخفیفات فروش صادراتی از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception in the steps above ends here. Grid cells already written before
                // the failure keep their new values.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

    }
}
