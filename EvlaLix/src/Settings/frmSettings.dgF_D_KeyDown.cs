/*
 * Handles key presses on the dgF_D grid of frmSettings, letting the user pick values for the Moen
 * and Tafsl columns of the current row through modal search forms. Values pass through the static
 * fields of GlobalVars: the handler fills them from the row, opens frmSearch_Select_Moein or
 * frmSearch_Select_Tafsil2, then copies them back into the row once the dialog closes. tbl_Sarfasl
 * is queried through setting_class to fill Name_tbl_Hesab_F_D and ID_tbl_Hesab_F_D, or to clear
 * the row when the code is not found. Any exception is shown in a message box rather than passed
 * on.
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


        #region DGF_D

        /// <summary>
        /// The Moen block runs first and the Tafsl block after it. Which block runs depends on
        /// which cells of the current row are selected, not on which key was pressed.
        /// </summary>
        private void dgF_D_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys for which Is_Grid_Move_Key returns true leave the row untouched and open no
            // search form.
            if (Is_Grid_Move_Key(e.KeyCode))
                return;
            try
            {
                // This block runs when either Moen cell of the current row is selected. If no row
                // is current, CurrentRow is null and the exception goes to the catch block below.
                if (dgF_D["Nam_Moen_F_D", dgF_D.CurrentRow.Index].Selected == true || dgF_D["Cd_Moen_F_D", dgF_D.CurrentRow.Index].Selected == true)
                {
                    // The row's Moen code and name are copied into GlobalVars before the dialog
                    // opens. If the dialog leaves them unchanged, these are the values written
                    // back afterwards.
                    GlobalVars.Global_Code_Hesab_Sarfasl = dgF_D["Cd_Moen_F_D", dgF_D.CurrentRow.Index].Value.ToString().Trim();
                    GlobalVars.Global_Name_Hesab_Sarfasl = dgF_D["Nam_Moen_F_D", dgF_D.CurrentRow.Index].Value.ToString().Trim();
                    if (dgF_D["Cd_Moen_F_D", dgF_D.CurrentRow.Index].Selected == true)
                    {
                        GlobalVars.Global_Search_Str = "";

                        // The third argument is Focus_On_Code here and Focus_On_Name in the branch
                        // for the name cell.
                        EvlaLix.Search_Select.frmSearch_Select_Moein frm = new EvlaLix.Search_Select.frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Code");

                        frm.StartPosition = FormStartPosition.CenterParent;

                        // ShowDialog blocks, so the lines after it run only once the search form
                        // has closed.
                        frm.ShowDialog();
                    }

                    else if (dgF_D["Nam_Moen_F_D", dgF_D.CurrentRow.Index].Selected == true)
                    {
                        GlobalVars.Global_Search_Str = "";

                        EvlaLix.Search_Select.frmSearch_Select_Moein frm = new EvlaLix.Search_Select.frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Name");

                        frm.StartPosition = FormStartPosition.CenterParent;

                        frm.ShowDialog();
                    }

                    // This check runs after the dialog. If the code in GlobalVars no longer
                    // matches the row's Moen code, both Tafsl cells are cleared so that Tafsl
                    // values chosen under the old code are not kept. For example, if the row holds
                    // 1101 and the dialog leaves 1102, both Tafsl cells become empty.
                    if (dgF_D["Cd_Moen_F_D", dgF_D.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
                    {
                        dgF_D["Cd_Tafsl_F_D", dgF_D.CurrentRow.Index].Value = "";
                        dgF_D["Nam_Tafsl_F_D", dgF_D.CurrentRow.Index].Value = "";
                    }

                    // An empty code clears the whole row. Here Name_tbl_Hesab_F_D becomes empty,
                    // while the reset paths in the Tafsl block set it to tbl_Sarfasl.
                    if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
                    {
                        //------------------------ خالی کردن دیتا گرید
                        dgF_D["Cd_Tafsl_F_D", dgF_D.CurrentRow.Index].Value = "";
                        dgF_D["Nam_Tafsl_F_D", dgF_D.CurrentRow.Index].Value = "";

                        dgF_D["Cd_Moen_F_D", dgF_D.CurrentRow.Index].Value = "";
                        dgF_D["Nam_Moen_F_D", dgF_D.CurrentRow.Index].Value = "";

                        dgF_D["Name_tbl_Hesab_F_D", dgF_D.CurrentRow.Index].Value = "";

                        // Every reset path in this handler sets the ID to the string "0" rather
                        // than to an empty string.
                        dgF_D["ID_tbl_Hesab_F_D", dgF_D.CurrentRow.Index].Value = "0";
                    }
                    else
                    {
                        dgF_D["Cd_Moen_F_D", dgF_D.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                        dgF_D["Nam_Moen_F_D", dgF_D.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;

                        // Looks up the chosen code in tbl_Sarfasl. Single quotes in the code are
                        // doubled so they stay inside the N'...' literal.
                        dtSearch = setting_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                        // When no row matches, the Moen cells still hold the chosen code and only
                        // a message box is shown.
                        if (dtSearch.Rows.Count > 0)
                        {
                            // Name_tbl_Hesab_F_D and ID_tbl_Hesab_F_D are pointed at tbl_Sarfasl
                            // only when no Tafsl code is set; otherwise they keep the values
                            // stored with the Tafsl choice. Only the ID from the first matching
                            // row is used.
                            if (dgF_D["Cd_Tafsl_F_D", dgF_D.CurrentRow.Index].Value.ToString().Trim() == "")
                            {
                                dgF_D["Name_tbl_Hesab_F_D", dgF_D.CurrentRow.Index].Value = "tbl_Sarfasl";

                                dgF_D["ID_tbl_Hesab_F_D", dgF_D.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                            }

                        }
                        else
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای حساب فروش داخلی از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                    }
                }

                // This block runs when either Tafsl cell is selected. If cells of both kinds are
                // selected, it also runs after the Moen block within the same key press.
                if (dgF_D["Nam_Tafsl_F_D", dgF_D.CurrentRow.Index].Selected == true || dgF_D["Cd_Tafsl_F_D", dgF_D.CurrentRow.Index].Selected == true)
                {
                    // With no Moen code, the Tafsl cells are cleared and the row is pointed at
                    // tbl_Sarfasl with ID 0 before returning, so no Tafsl dialog opens.
                    if (dgF_D["Cd_Moen_F_D", dgF_D.CurrentRow.Index].Value.ToString().Trim() == "")
                    {
                        //------------------------ خالی کردن دیتا گرید
                        dgF_D["Cd_Tafsl_F_D", dgF_D.CurrentRow.Index].Value = "";
                        dgF_D["Nam_Tafsl_F_D", dgF_D.CurrentRow.Index].Value = "";

                        dgF_D["Name_tbl_Hesab_F_D", dgF_D.CurrentRow.Index].Value = "tbl_Sarfasl";

                        dgF_D["ID_tbl_Hesab_F_D", dgF_D.CurrentRow.Index].Value = "0";

                        return;
                    }
                    else
                    {
                        // The Tafsir_Pazir value for the row's Moen code decides whether a Tafsl
                        // may be chosen.
                        dtSearch = setting_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgF_D["Cd_Moen_F_D", dgF_D.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");

                        // If the Moen code is no longer found in tbl_Sarfasl, all account cells of
                        // the row are reset and a message is shown before returning.
                        if (dtSearch.Rows.Count <= 0)
                        {
                            dgF_D["Cd_Moen_F_D", dgF_D.CurrentRow.Index].Value = "";
                            dgF_D["Nam_Moen_F_D", dgF_D.CurrentRow.Index].Value = "";

                            dgF_D["Cd_Tafsl_F_D", dgF_D.CurrentRow.Index].Value = "";
                            dgF_D["Nam_Tafsl_F_D", dgF_D.CurrentRow.Index].Value = "";

                            dgF_D["Name_tbl_Hesab_F_D", dgF_D.CurrentRow.Index].Value = "tbl_Sarfasl";

                            dgF_D["ID_tbl_Hesab_F_D", dgF_D.CurrentRow.Index].Value = "0";

                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین فروش داخلی از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                            return;
                        }
                        else
                        {
                            // Convert.ToBoolean parses the text case-insensitively as True or
                            // False. Any other text, such as the empty string from a DBNull,
                            // throws a FormatException that the catch block shows. When the value
                            // is false, the Tafsl cells are reset and no dialog opens.
                            if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                            {

                                //------------------------ خالی کردن دیتا گرید
                                dgF_D["Cd_Tafsl_F_D", dgF_D.CurrentRow.Index].Value = "";
                                dgF_D["Nam_Tafsl_F_D", dgF_D.CurrentRow.Index].Value = "";

                                dgF_D["Name_tbl_Hesab_F_D", dgF_D.CurrentRow.Index].Value = "tbl_Sarfasl";

                                dgF_D["ID_tbl_Hesab_F_D", dgF_D.CurrentRow.Index].Value = "0";

                                return;
                            }
                        }
                    }

                    if (dgF_D["Cd_Tafsl_F_D", dgF_D.CurrentRow.Index].Selected == true)
                    {
                        GlobalVars.Global_Search_Str = "";
                        // All four Tafsl-related values are filled from the row, so the write-back
                        // after the dialog keeps them if the dialog changes nothing.
                        GlobalVars.Global_Code_Hesab_Sarfasl = dgF_D["Cd_Tafsl_F_D", dgF_D.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dgF_D["Nam_Tafsl_F_D", dgF_D.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Type_Hesab = dgF_D["Name_tbl_Hesab_F_D", dgF_D.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_ID_tbl = dgF_D["ID_tbl_Hesab_F_D", dgF_D.CurrentRow.Index].Value.ToString().Trim();

                        // The row's Moen code is passed to the Tafsl search. Both Tafsl branches
                        // pass Focus_On_Name.
                        EvlaLix.Search_Select.frmSearch_Select_Tafsil2 frm = new EvlaLix.Search_Select.frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dgF_D["Cd_Moen_F_D", dgF_D.CurrentRow.Index].Value.ToString(), "Focus_On_Name");

                        frm.StartPosition = FormStartPosition.CenterParent;

                        frm.ShowDialog();
                    }

                    else if (dgF_D["Nam_Tafsl_F_D", dgF_D.CurrentRow.Index].Selected == true)
                    {
                        GlobalVars.Global_Search_Str = "";
                        GlobalVars.Global_Code_Hesab_Sarfasl = dgF_D["Cd_Tafsl_F_D", dgF_D.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dgF_D["Nam_Tafsl_F_D", dgF_D.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Type_Hesab = dgF_D["Name_tbl_Hesab_F_D", dgF_D.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_ID_tbl = dgF_D["ID_tbl_Hesab_F_D", dgF_D.CurrentRow.Index].Value.ToString().Trim();

                        EvlaLix.Search_Select.frmSearch_Select_Tafsil2 frm = new EvlaLix.Search_Select.frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dgF_D["Cd_Moen_F_D", dgF_D.CurrentRow.Index].Value.ToString(), "Focus_On_Name");

                        frm.StartPosition = FormStartPosition.CenterParent;

                        frm.ShowDialog();
                    }

                    // The write-back runs after either Tafsl branch and copies whatever GlobalVars
                    // holds, once the dialog has closed, into all four cells.
                    dgF_D["Cd_Tafsl_F_D", dgF_D.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                    dgF_D["Nam_Tafsl_F_D", dgF_D.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;

                    dgF_D["Name_tbl_Hesab_F_D", dgF_D.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;

                    dgF_D["ID_tbl_Hesab_F_D", dgF_D.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;

                }
            }
            catch (Exception Ec)
            {
                // Any exception is reported here, including a NullReferenceException from a cell
                // whose Value is null. Cells already written before the exception keep their new
                // values.
                FarsiMessageBox.MsgBox.ShowMessage(0, Ec.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        #endregion

    }
}
