/*
 * Lets the user fill the account cells of the current dgBah_F_D row by picking from search
 * dialogs. A key press on a Moen code or name cell opens frmSearch_Select_Moein, reads the choice
 * back from GlobalVars, and sets the row's table name and ID from tbl_Sarfasl. A key press on a
 * Tafsl cell first checks that the row's Moen code still exists and has Tafsir_Pazir set, then
 * opens frmSearch_Select_Tafsil2. The handler puts values into GlobalVars before each ShowDialog
 * call and copies them back into the row after the dialog closes.
 */
using ClassLayer;
using FarsiMessageBox;
using System;
using System.Data;
using System.Windows.Forms;
namespace EvlaLix.Settings
{

    public partial class frmSettings : Form
    {
        #region </Declare>
        #endregion



        #region </Events>



        #region dgBah_F_D_KeyDown
        private void dgBah_F_D_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys accepted by Is_Grid_Move_Key return at once, so moving between cells opens no
            // dialog.
            if (Is_Grid_Move_Key(e.KeyCode))
                return;
            // A null CurrentRow or a null cell Value makes ToString or Index throw, and the catch
            // below shows that exception's message.
            try
            {
                // The Tafsl block further down is a separate if, not an else, so with several
                // cells selected both blocks can run on one key press.
                if (dgBah_F_D["Nam_Moen_Bah_F_D", dgBah_F_D.CurrentRow.Index].Selected || dgBah_F_D["Cd_Moen_Bah_F_D", dgBah_F_D.CurrentRow.Index].Selected)
                {
                    // The row's own code and name go into GlobalVars first, so if the dialog
                    // leaves them unchanged the row gets its own values back.
                    GlobalVars.Global_Code_Hesab_Sarfasl = dgBah_F_D["Cd_Moen_Bah_F_D", dgBah_F_D.CurrentRow.Index].Value.ToString().Trim();
                    GlobalVars.Global_Name_Hesab_Sarfasl = dgBah_F_D["Nam_Moen_Bah_F_D", dgBah_F_D.CurrentRow.Index].Value.ToString().Trim();
                    if (dgBah_F_D["Cd_Moen_Bah_F_D", dgBah_F_D.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        // The only difference from the name branch is the third argument,
                        // Focus_On_Code instead of Focus_On_Name.
                        EvlaLix.Search_Select.frmSearch_Select_Moein f = new EvlaLix.Search_Select.frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Code");
                        f.StartPosition = FormStartPosition.CenterParent;
                        f.ShowDialog();
                    }
                    else if (dgBah_F_D["Nam_Moen_Bah_F_D", dgBah_F_D.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        EvlaLix.Search_Select.frmSearch_Select_Moein f = new EvlaLix.Search_Select.frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Name");
                        f.StartPosition = FormStartPosition.CenterParent;
                        f.ShowDialog();
                    }
                    // The untrimmed cell value is compared with the trimmed result. For example,
                    // if the row held 1101 and 1102 comes back, the Tafsl code and name are
                    // cleared so they do not stay paired with another Moen code.
                    if (dgBah_F_D["Cd_Moen_Bah_F_D", dgBah_F_D.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
                    {
                        dgBah_F_D["Cd_Tafsl_Bah_F_D", dgBah_F_D.CurrentRow.Index].Value = "";
                        dgBah_F_D["Nam_Tafsl_Bah_F_D", dgBah_F_D.CurrentRow.Index].Value = "";
                    }
                    // An empty result clears every account cell in the row and resets the ID to
                    // "0".
                    if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
                    {
                        dgBah_F_D["Cd_Tafsl_Bah_F_D", dgBah_F_D.CurrentRow.Index].Value = "";
                        dgBah_F_D["Nam_Tafsl_Bah_F_D", dgBah_F_D.CurrentRow.Index].Value = "";
                        dgBah_F_D["Cd_Moen_Bah_F_D", dgBah_F_D.CurrentRow.Index].Value = "";
                        dgBah_F_D["Nam_Moen_Bah_F_D", dgBah_F_D.CurrentRow.Index].Value = "";
                        dgBah_F_D["Name_tbl_Hesab_Bah_F_D", dgBah_F_D.CurrentRow.Index].Value = "";
                        dgBah_F_D["ID_tbl_Hesab_Bah_F_D", dgBah_F_D.CurrentRow.Index].Value = "0";
                    }
                    else
                    {
                        dgBah_F_D["Cd_Moen_Bah_F_D", dgBah_F_D.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                        dgBah_F_D["Nam_Moen_Bah_F_D", dgBah_F_D.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                        // Doubling single quotes keeps the code inside the N'...' string literal.
                        // Only the first matching row is used below.
                        dtSearch = setting_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N" + "'" + GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0)
                        {
                            // The Moen account's table name and ID are written only when the row
                            // has no Tafsl code. Otherwise they keep the values from an earlier
                            // Tafsl pick.
                            if (dgBah_F_D["Cd_Tafsl_Bah_F_D", dgBah_F_D.CurrentRow.Index].Value.ToString().Trim() == "")
                            {
                                dgBah_F_D["Name_tbl_Hesab_Bah_F_D", dgBah_F_D.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgBah_F_D["ID_tbl_Hesab_Bah_F_D", dgBah_F_D.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                            }
                        }
                        else
                        {
                            // When the code is not in tbl_Sarfasl, only a warning is shown. The
                            // cells keep the code and name the dialog returned.
                            MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای هزینه بهای تمام شده فروش داخلی از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }
                    }
                }
                if (dgBah_F_D["Nam_Tafsl_Bah_F_D", dgBah_F_D.CurrentRow.Index].Selected || dgBah_F_D["Cd_Tafsl_Bah_F_D", dgBah_F_D.CurrentRow.Index].Selected)
                {
                    // Without a Moen code there is nothing to search under, so the Tafsl cells are
                    // cleared, the ID is reset to "0", and no dialog opens.
                    if (dgBah_F_D["Cd_Moen_Bah_F_D", dgBah_F_D.CurrentRow.Index].Value.ToString().Trim() == "")
                    {
                        dgBah_F_D["Cd_Tafsl_Bah_F_D", dgBah_F_D.CurrentRow.Index].Value = "";
                        dgBah_F_D["Nam_Tafsl_Bah_F_D", dgBah_F_D.CurrentRow.Index].Value = "";
                        dgBah_F_D["Name_tbl_Hesab_Bah_F_D", dgBah_F_D.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgBah_F_D["ID_tbl_Hesab_Bah_F_D", dgBah_F_D.CurrentRow.Index].Value = "0";
                        return;
                    }
                    // Tafsir_Pazir is read for the Moen code now in the row, which may have been
                    // set by the block above during this same key press.
                    dtSearch = setting_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N" + "'" + dgBah_F_D["Cd_Moen_Bah_F_D", dgBah_F_D.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                    // If the Moen account is no longer in tbl_Sarfasl, the whole row is reset and
                    // the user is warned.
                    if (dtSearch.Rows.Count <= 0)
                    {
                        dgBah_F_D["Cd_Moen_Bah_F_D", dgBah_F_D.CurrentRow.Index].Value = "";
                        dgBah_F_D["Nam_Moen_Bah_F_D", dgBah_F_D.CurrentRow.Index].Value = "";
                        dgBah_F_D["Cd_Tafsl_Bah_F_D", dgBah_F_D.CurrentRow.Index].Value = "";
                        dgBah_F_D["Nam_Tafsl_Bah_F_D", dgBah_F_D.CurrentRow.Index].Value = "";
                        dgBah_F_D["Name_tbl_Hesab_Bah_F_D", dgBah_F_D.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgBah_F_D["ID_tbl_Hesab_Bah_F_D", dgBah_F_D.CurrentRow.Index].Value = "0";
                        MsgBox.ShowMessage(0, ".حساب معین برای هزینه بهای تمام شده فروش داخلی از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // Convert.ToBoolean on a string accepts only "True" or "False"
                    // (case-insensitive). A DBNull becomes "", which throws and reaches the catch.
                    // A false value clears the Tafsl cells and stops here.
                    if (!(Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString())))
                    {
                        dgBah_F_D["Cd_Tafsl_Bah_F_D", dgBah_F_D.CurrentRow.Index].Value = "";
                        dgBah_F_D["Nam_Tafsl_Bah_F_D", dgBah_F_D.CurrentRow.Index].Value = "";
                        dgBah_F_D["Name_tbl_Hesab_Bah_F_D", dgBah_F_D.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgBah_F_D["ID_tbl_Hesab_Bah_F_D", dgBah_F_D.CurrentRow.Index].Value = "0";
                        return;
                    }
                    if (dgBah_F_D["Cd_Tafsl_Bah_F_D", dgBah_F_D.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        // All four Tafsl-related values are put into GlobalVars before the dialog,
                        // so the write-back below restores them unchanged if the dialog does not
                        // replace them.
                        GlobalVars.Global_Code_Hesab_Sarfasl = dgBah_F_D["Cd_Tafsl_Bah_F_D", dgBah_F_D.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dgBah_F_D["Nam_Tafsl_Bah_F_D", dgBah_F_D.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Type_Hesab = dgBah_F_D["Name_tbl_Hesab_Bah_F_D", dgBah_F_D.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_ID_tbl = dgBah_F_D["ID_tbl_Hesab_Bah_F_D", dgBah_F_D.CurrentRow.Index].Value.ToString().Trim();
                        // The row's Moen code is passed as the second argument. Both Tafsl
                        // branches pass Focus_On_Name.
                        EvlaLix.Search_Select.frmSearch_Select_Tafsil2 f = new EvlaLix.Search_Select.frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dgBah_F_D["Cd_Moen_Bah_F_D", dgBah_F_D.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                        f.StartPosition = FormStartPosition.CenterParent;
                        f.ShowDialog();
                    }
                    else if (dgBah_F_D["Nam_Tafsl_Bah_F_D", dgBah_F_D.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        GlobalVars.Global_Code_Hesab_Sarfasl = dgBah_F_D["Cd_Tafsl_Bah_F_D", dgBah_F_D.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dgBah_F_D["Nam_Tafsl_Bah_F_D", dgBah_F_D.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Type_Hesab = dgBah_F_D["Name_tbl_Hesab_Bah_F_D", dgBah_F_D.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_ID_tbl = dgBah_F_D["ID_tbl_Hesab_Bah_F_D", dgBah_F_D.CurrentRow.Index].Value.ToString().Trim();
                        // This branch matches the code branch above line for line, including the
                        // Focus_On_Name argument.
                        EvlaLix.Search_Select.frmSearch_Select_Tafsil2 f = new EvlaLix.Search_Select.frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dgBah_F_D["Cd_Moen_Bah_F_D", dgBah_F_D.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                        f.StartPosition = FormStartPosition.CenterParent;
                        f.ShowDialog();
                    }
                    // This write-back runs in every case that reaches it, copying whatever the
                    // dialog left in GlobalVars. The table name and ID come from Global_Type_Hesab
                    // and Global_ID_tbl, not from tbl_Sarfasl.
                    dgBah_F_D["Cd_Tafsl_Bah_F_D", dgBah_F_D.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                    dgBah_F_D["Nam_Tafsl_Bah_F_D", dgBah_F_D.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                    dgBah_F_D["Name_tbl_Hesab_Bah_F_D", dgBah_F_D.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                    dgBah_F_D["ID_tbl_Hesab_Bah_F_D", dgBah_F_D.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;
                }
            }

            catch (Exception exp)
            {
                // Any failure in the lookups or dialogs ends the handler here. Cells already
                // written keep their new values.
                MsgBox.ShowMessage(0, exp.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        #endregion





        #endregion
    }
}
