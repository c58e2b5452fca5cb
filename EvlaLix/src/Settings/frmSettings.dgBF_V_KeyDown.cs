/*
 * Handles key presses on the dgBF_V grid by opening modal lookup dialogs for the current row's
 * Moen or Tafsl cells and writing the choice back into that row. Values pass to and from the
 * dialogs only through ClassLayer.GlobalVars. The handler seeds those globals from the row, shows
 * the dialog, then reads the same globals back once the dialog closes. The Moen part runs first
 * and can clear the Tafsl cells. The Tafsl part checks the row's Moen code against tbl_Sarfasl
 * before it opens its dialog.
 */
using FarsiMessageBox;
using DorlaRex;
using System;
using System.Windows.Forms;

namespace EvlaLix.Settings
{
    public partial class frmSettings : Form
    {

        private void dgBF_V_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys for which Is_Grid_Move_Key returns true leave the handler before any lookup, so
            // they do not open a dialog.
            if (Is_Grid_Move_Key(e.KeyCode))
                return;
            // Any exception is caught below and shown as a message rather than thrown out of the
            // key handler. Examples are a null cell Value reaching ToString, a failed query or a
            // bad Tafsir_Pazir value.
            try
            {

                if (dgBF_V["Nam_Moen_BF_V", dgBF_V.CurrentRow.Index].Selected || dgBF_V["Cd_Moen_BF_V", dgBF_V.CurrentRow.Index].Selected)
                {
                    // The globals start with the row's current Moen code and name. If the dialog
                    // leaves them unchanged, the writes further down put the same values back.
                    ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = dgBF_V["Cd_Moen_BF_V", dgBF_V.CurrentRow.Index].Value.ToString().Trim();
                    ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = dgBF_V["Nam_Moen_BF_V", dgBF_V.CurrentRow.Index].Value.ToString().Trim();

                    // The selected cell picks the dialog variant. The code cell passes
                    // "Focus_On_Code" and the name cell passes "Focus_On_Name".
                    if (dgBF_V["Cd_Moen_BF_V", dgBF_V.CurrentRow.Index].Selected)
                    {
                        // The search string is cleared before each dialog opens.
                        ClassLayer.GlobalVars.Global_Search_Str = "";
                        Search_Select.frmSearch_Select_Moein frm = new Search_Select.frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Code");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                    }
                    else if (dgBF_V["Nam_Moen_BF_V", dgBF_V.CurrentRow.Index].Selected)
                    {
                        ClassLayer.GlobalVars.Global_Search_Str = "";
                        Search_Select.frmSearch_Select_Moein frm = new Search_Select.frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Name");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                    }


                    // This compares the untrimmed cell value with the trimmed, possibly updated
                    // global code. A different code clears the Tafsl cells. A cell holding "1101 "
                    // against a global of "1101" also counts as different and clears them.
                    if (dgBF_V["Cd_Moen_BF_V", dgBF_V.CurrentRow.Index].Value.ToString() != ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl)
                    {
                        dgBF_V["Cd_Tafsl_BF_V", dgBF_V.CurrentRow.Index].Value = "";
                        dgBF_V["Nam_Tafsl_BF_V", dgBF_V.CurrentRow.Index].Value = "";
                    }
                    // An empty code after the dialog resets the whole row. Texts become empty and
                    // the ID becomes "0". Note that Name_tbl_Hesab_BF_V is set to "" here, not to
                    // "tbl_Sarfasl".
                    if (ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl == "")
                    {

                        dgBF_V["Cd_Tafsl_BF_V", dgBF_V.CurrentRow.Index].Value = "";
                        dgBF_V["Nam_Tafsl_BF_V", dgBF_V.CurrentRow.Index].Value = "";
                        dgBF_V["Cd_Moen_BF_V", dgBF_V.CurrentRow.Index].Value = "";
                        dgBF_V["Nam_Moen_BF_V", dgBF_V.CurrentRow.Index].Value = "";
                        dgBF_V["Name_tbl_Hesab_BF_V", dgBF_V.CurrentRow.Index].Value = "";
                        dgBF_V["ID_tbl_Hesab_BF_V", dgBF_V.CurrentRow.Index].Value = "0";


                    }
                    else
                    {
                        // The chosen code and name are written first. They stay in the row even
                        // when the lookup below finds no matching account.
                        dgBF_V["Cd_Moen_BF_V", dgBF_V.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl;
                        dgBF_V["Nam_Moen_BF_V", dgBF_V.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;
                        // Single quotes in the code are doubled so the value stays inside the
                        // N'...' literal. For example, O'1 becomes O''1.
                        dtSearch = setting_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                        // If the code is found and the row has no Tafsl code, the row's account
                        // reference points at the tbl_Sarfasl row ID. If a Tafsl code is present,
                        // the reference columns are left as they were. If the code is not found,
                        // an exclamation message is shown instead.
                        if (dtSearch.Rows.Count > 0)
                        {
                            if (dgBF_V["Cd_Tafsl_BF_V", dgBF_V.CurrentRow.Index].Value.ToString().Trim() == "")
                            {
                                dgBF_V["Name_tbl_Hesab_BF_V", dgBF_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgBF_V["ID_tbl_Hesab_BF_V", dgBF_V.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                            }
                        }
                        else MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای برگشت از فروش صادراتی از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                    }
                }
                // The Tafsl lookup needs a valid Moen code on the row. Each failed check below
                // resets the Tafsl cells and the reference columns to "tbl_Sarfasl" and "0", then
                // returns.
                if (dgBF_V["Nam_Tafsl_BF_V", dgBF_V.CurrentRow.Index].Selected || dgBF_V["Cd_Tafsl_BF_V", dgBF_V.CurrentRow.Index].Selected)
                {

                    // With no Moen code there is nothing to look up Tafsl entries under, so the
                    // Tafsl cells are cleared before returning.
                    if (dgBF_V["Cd_Moen_BF_V", dgBF_V.CurrentRow.Index].Value.ToString().Trim() == "")
                    {
                        dgBF_V["Cd_Tafsl_BF_V", dgBF_V.CurrentRow.Index].Value = "";
                        dgBF_V["Nam_Tafsl_BF_V", dgBF_V.CurrentRow.Index].Value = "";
                        dgBF_V["Name_tbl_Hesab_BF_V", dgBF_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgBF_V["ID_tbl_Hesab_BF_V", dgBF_V.CurrentRow.Index].Value = "0";

                        return;
                    }
                    // Reads the Tafsir_Pazir flag of the row's Moen account, with quotes doubled
                    // as in the Moen lookup.
                    dtSearch = setting_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgBF_V["Cd_Moen_BF_V", dgBF_V.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                    // If the Moen code is not found, the Moen cells are cleared along with the
                    // Tafsl cells, and a message is shown before returning.
                    if (!(dtSearch.Rows.Count > 0))
                    {
                        dgBF_V["Cd_Moen_BF_V", dgBF_V.CurrentRow.Index].Value = "";
                        dgBF_V["Nam_Moen_BF_V", dgBF_V.CurrentRow.Index].Value = "";
                        dgBF_V["Cd_Tafsl_BF_V", dgBF_V.CurrentRow.Index].Value = "";
                        dgBF_V["Nam_Tafsl_BF_V", dgBF_V.CurrentRow.Index].Value = "";
                        dgBF_V["Name_tbl_Hesab_BF_V", dgBF_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgBF_V["ID_tbl_Hesab_BF_V", dgBF_V.CurrentRow.Index].Value = "0";
                        MsgBox.ShowMessage(0, ".حساب معین برای برگشت از فروش صادراتی از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);;

                        return;
                    }
                    // Convert.ToBoolean parses "True" or "False" in any case. Any other text, such
                    // as "1" or the empty string from a database null, throws a FormatException
                    // that the catch block reports. A false flag clears the Tafsl cells and
                    // returns.
                    if (!System.Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                    {
                        dgBF_V["Cd_Tafsl_BF_V", dgBF_V.CurrentRow.Index].Value = "";
                        dgBF_V["Nam_Tafsl_BF_V", dgBF_V.CurrentRow.Index].Value = "";
                        dgBF_V["Name_tbl_Hesab_BF_V", dgBF_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgBF_V["ID_tbl_Hesab_BF_V", dgBF_V.CurrentRow.Index].Value = "0";

                        return;
                    }
                    // The globals start with the row's Tafsl code, name, table name and ID,
                    // overwriting whatever the Moen part left in them. The dialog receives the
                    // row's Moen code as its second argument.
                    if (dgBF_V["Cd_Tafsl_BF_V", dgBF_V.CurrentRow.Index].Selected)
                    {
                        ClassLayer.GlobalVars.Global_Search_Str = "";
                        ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = dgBF_V["Cd_Tafsl_BF_V", dgBF_V.CurrentRow.Index].Value.ToString().Trim();
                        ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = dgBF_V["Nam_Tafsl_BF_V", dgBF_V.CurrentRow.Index].Value.ToString().Trim();
                        ClassLayer.GlobalVars.Global_Type_Hesab = dgBF_V["Name_tbl_Hesab_BF_V", dgBF_V.CurrentRow.Index].Value.ToString().Trim();
                        ClassLayer.GlobalVars.Global_ID_tbl = dgBF_V["ID_tbl_Hesab_BF_V", dgBF_V.CurrentRow.Index].Value.ToString().Trim();

                        Search_Select.frmSearch_Select_Tafsil2 frm = new Search_Select.frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dgBF_V["Cd_Moen_BF_V", dgBF_V.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                    }
                    else if (dgBF_V["Nam_Tafsl_BF_V", dgBF_V.CurrentRow.Index].Selected)
                    {
                        ClassLayer.GlobalVars.Global_Search_Str = "";
                        ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = dgBF_V["Cd_Tafsl_BF_V", dgBF_V.CurrentRow.Index].Value.ToString().Trim();
                        ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = dgBF_V["Nam_Tafsl_BF_V", dgBF_V.CurrentRow.Index].Value.ToString().Trim();
                        ClassLayer.GlobalVars.Global_Type_Hesab = dgBF_V["Name_tbl_Hesab_BF_V", dgBF_V.CurrentRow.Index].Value.ToString().Trim();
                        ClassLayer.GlobalVars.Global_ID_tbl = dgBF_V["ID_tbl_Hesab_BF_V", dgBF_V.CurrentRow.Index].Value.ToString().Trim();

                        Search_Select.frmSearch_Select_Tafsil2 frm = new Search_Select.frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dgBF_V["Cd_Moen_BF_V", dgBF_V.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                    }

                    // One Tafsl cell was selected to reach this point, so a dialog has run. All
                    // four globals are copied back into the row whether or not the user changed
                    // anything.
                    dgBF_V["Cd_Tafsl_BF_V", dgBF_V.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl;
                    dgBF_V["Nam_Tafsl_BF_V", dgBF_V.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;
                    dgBF_V["Name_tbl_Hesab_BF_V", dgBF_V.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Type_Hesab;
                    dgBF_V["ID_tbl_Hesab_BF_V", dgBF_V.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_ID_tbl;
                }
            }
            catch (Exception ex)
            {
                // The exception's message is shown with the same right-aligned error message box
                // used above.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }




    }
}
