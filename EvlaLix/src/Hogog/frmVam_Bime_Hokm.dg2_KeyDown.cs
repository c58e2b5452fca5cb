/*
 * Handles key presses in the dg2 grid so that the current row's Moen and Tafsl account cells are
 * filled through picker dialogs and checked against tbl_Sarfasl. For each pick, the row's current
 * values go into GlobalVars, a modal frmSearch_Select_Moein or frmSearch_Select_Tafsil2 dialog
 * opens, and GlobalVars are copied back into the row after it closes. The Moen block runs first
 * and can clear the Tafsl cells. The Tafsl block then needs a Moen code whose tbl_Sarfasl row has
 * Tafsir_Pazir true. Any exception is shown in a message box instead of leaving the handler.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ClassLayer;
using DevComponents.DotNetBar;
using EvlaLix.Search_Select;
using DorlaRex;
using System.IO.Compression;

namespace EvlaLix.Hogog
{
    public partial class frmVam_Bime_Hokm : Form
    {
        /// <summary>
        /// No key is filtered, so every key press runs both blocks against dg2.CurrentRow; with no
        /// current row the CurrentRow access throws and the catch reports it.
        /// </summary>
        private void dg2_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                #region Hesab Moein

                // The non-short-circuit | evaluates both Selected checks; either the code cell or
                // the name cell being selected enters the Moen block.
                if (dg2["Nam_Moen_Bim_Bime", dg2.CurrentRow.Index].Selected | dg2["Cd_Moen_Bim_Bime", dg2.CurrentRow.Index].Selected)
                {
                    // The row's values are stored before the dialog opens, so if the dialog leaves
                    // the globals unchanged, the write-back below puts the same values into the
                    // row again.
                    GlobalVars.Global_Code_Hesab_Sarfasl = dg2["Cd_Moen_Bim_Bime", dg2.CurrentRow.Index].Value.ToString().Trim();
                    GlobalVars.Global_Name_Hesab_Sarfasl = dg2["Nam_Moen_Bim_Bime", dg2.CurrentRow.Index].Value.ToString().Trim();

                    // The two branches differ only in the third constructor argument,
                    // Focus_On_Code versus Focus_On_Name.
                    if (dg2["Cd_Moen_Bim_Bime", dg2.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        Search_Select.frmSearch_Select_Moein frmSearch_Select = new Search_Select.frmSearch_Select_Moein("frmVam_Bime_Hokm", "", "Focus_On_Code");
                        frmSearch_Select.StartPosition = FormStartPosition.CenterParent;
                        frmSearch_Select.ShowDialog();
                    }
                    else if (dg2["Nam_Moen_Bim_Bime", dg2.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        Search_Select.frmSearch_Select_Moein frmSearch_Select = new Search_Select.frmSearch_Select_Moein("frmVam_Bime_Hokm", "", "Focus_On_Name");
                        frmSearch_Select.StartPosition = FormStartPosition.CenterParent;
                        frmSearch_Select.ShowDialog();
                    }

                    // The cell still holds its old value here, while the global holds the code
                    // left after the dialog. A change empties the Tafsl cells, which belonged to
                    // the old code. For example, cell 1101 and a pick of 1102 clear the Tafsl code
                    // and name. The cell is compared untrimmed against the trimmed global, so
                    // surrounding spaces alone also count as a change.
                    if (dg2["Cd_Moen_Bim_Bime", dg2.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
                    {
                        dg2["Cd_Tafsl_Bim_Bime", dg2.CurrentRow.Index].Value = "";
                        dg2["Nam_Tafsl_Bim_Bime", dg2.CurrentRow.Index].Value = "";
                    }


                    // An empty code after the dialog resets all of the row's account cells, with
                    // ID_tbl_Hesab_Bim_Bime set to "0".
                    if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
                    {
                        dg2["Cd_Tafsl_Bim_Bime", dg2.CurrentRow.Index].Value = "";
                        dg2["Nam_Tafsl_Bim_Bime", dg2.CurrentRow.Index].Value = "";
                        dg2["Cd_Moen_Bim_Bime", dg2.CurrentRow.Index].Value = "";
                        dg2["Nam_Moen_Bim_Bime", dg2.CurrentRow.Index].Value = "";
                        dg2["Name_tbl_Hesab_Bim_Bime", dg2.CurrentRow.Index].Value = "";
                        dg2["ID_tbl_Hesab_Bim_Bime", dg2.CurrentRow.Index].Value = "0";
                    }
                    else
                    {
                        dg2["Cd_Moen_Bim_Bime", dg2.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                        dg2["Nam_Moen_Bim_Bime", dg2.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                        // Single quotes are doubled so that a quote in the code stays inside the
                        // N'' literal. Mahiyat_Hesab_Sarfasl is selected, but only ID_tbl_Sarfasl
                        // is read from the result.
                        dtSearch = s1_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where " + "Code_Hesab_Sarfasl=N'" + GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0)
                        {
                            // The row's account reference is pointed at the tbl_Sarfasl row only
                            // while no Tafsl code is set. When a Tafsl code remains,
                            // Name_tbl_Hesab_Bim_Bime and ID_tbl_Hesab_Bim_Bime keep their values.
                            if (Convert.ToString(dg2["Cd_Tafsl_Bim_Bime", dg2.CurrentRow.Index].Value).Trim() == "")
                            {
                                dg2["Name_tbl_Hesab_Bim_Bime", dg2.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dg2["ID_tbl_Hesab_Bim_Bime", dg2.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                            }
                        }
                        else
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای بیمه از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    }
                }

                #endregion

                #region Hesab Tafsil 
                // This block is checked independently of the Moen block and reads the Moen cell as
                // that block left it.
                if (dg2["Nam_Tafsl_Bim_Bime", dg2.CurrentRow.Index].Selected | dg2["Cd_Tafsl_Bim_Bime", dg2.CurrentRow.Index].Selected)
                {
                    // Without a Moen code no Tafsl can be chosen. The Tafsl cells are emptied, the
                    // reference falls back to tbl_Sarfasl with ID "0", and the handler returns.
                    if (dg2["Cd_Moen_Bim_Bime", dg2.CurrentRow.Index].Value.ToString().Trim() == "")
                    {
                        dg2["Cd_Tafsl_Bim_Bime", dg2.CurrentRow.Index].Value = "";
                        dg2["Nam_Tafsl_Bim_Bime", dg2.CurrentRow.Index].Value = "";
                        dg2["Name_tbl_Hesab_Bim_Bime", dg2.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dg2["ID_tbl_Hesab_Bim_Bime", dg2.CurrentRow.Index].Value = "0";
                        return;
                    }

                    // This reuses the form-level dtSearch and overwrites whatever the Moen block
                    // put there.
                    dtSearch = s1_class.select("select Tafsir_Pazir from tbl_Sarfasl where " + "Code_Hesab_Sarfasl=N'" + dg2["Cd_Moen_Bim_Bime", dg2.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                    // No row for the Moen code clears both the Moen and Tafsl cells before the
                    // warning, so the row is never left pointing at a missing account.
                    if (!(dtSearch.Rows.Count > 0))
                    {
                        dg2["Cd_Moen_Bim_Bime", dg2.CurrentRow.Index].Value = "";
                        dg2["Nam_Moen_Bim_Bime", dg2.CurrentRow.Index].Value = "";
                        dg2["Cd_Tafsl_Bim_Bime", dg2.CurrentRow.Index].Value = "";
                        dg2["Nam_Tafsl_Bim_Bime", dg2.CurrentRow.Index].Value = "";
                        dg2["Name_tbl_Hesab_Bim_Bime", dg2.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dg2["ID_tbl_Hesab_Bim_Bime", dg2.CurrentRow.Index].Value = "0";
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین برای بیمه از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    // Convert.ToBoolean parses the text form, so "True" or "False" in any case is
                    // accepted. Empty or other text throws FormatException, which the catch shows.
                    // A false value blanks the Tafsl cells and returns without opening a dialog.
                    if (!Convert.ToBoolean((dtSearch.Rows[0]["Tafsir_Pazir"].ToString())))
                    {
                        dg2["Cd_Tafsl_Bim_Bime", dg2.CurrentRow.Index].Value = "";
                        dg2["Nam_Tafsl_Bim_Bime", dg2.CurrentRow.Index].Value = "";
                        dg2["Name_tbl_Hesab_Bim_Bime", dg2.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dg2["ID_tbl_Hesab_Bim_Bime", dg2.CurrentRow.Index].Value = "0";
                        return;
                    }

                    if (dg2["Cd_Tafsl_Bim_Bime", dg2.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        // The current Tafsl code, name, table name and ID are put into the
                        // globals. When the dialog leaves them unchanged, the write-back after it
                        // restores the same four values.
                        GlobalVars.Global_Code_Hesab_Sarfasl = dg2["Cd_Tafsl_Bim_Bime", dg2.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dg2["Nam_Tafsl_Bim_Bime", dg2.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Type_Hesab = dg2["Name_tbl_Hesab_Bim_Bime", dg2.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_ID_tbl = dg2["ID_tbl_Hesab_Bim_Bime", dg2.CurrentRow.Index].Value.ToString().Trim();
                        // The Moen code from the row is passed to the dialog's constructor along
                        // with the form name.
                        Search_Select.frmSearch_Select_Tafsil2 frmSearch_Select = new Search_Select.frmSearch_Select_Tafsil2("frmVam_Bime_Hokm", dg2["Cd_Moen_Bim_Bime", dg2.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                        frmSearch_Select.StartPosition = FormStartPosition.CenterParent;
                        frmSearch_Select.ShowDialog();
                    }
                    else if (dg2["Nam_Tafsl_Bim_Bime", dg2.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        GlobalVars.Global_Code_Hesab_Sarfasl = dg2["Cd_Tafsl_Bim_Bime", dg2.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dg2["Nam_Tafsl_Bim_Bime", dg2.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Type_Hesab = dg2["Name_tbl_Hesab_Bim_Bime", dg2.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_ID_tbl = dg2["ID_tbl_Hesab_Bim_Bime", dg2.CurrentRow.Index].Value.ToString().Trim();
                        Search_Select.frmSearch_Select_Tafsil2 frmSearch_Select = new Search_Select.frmSearch_Select_Tafsil2("frmVam_Bime_Hokm", dg2["Cd_Moen_Bim_Bime", dg2.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                        frmSearch_Select.StartPosition = FormStartPosition.CenterParent;
                        frmSearch_Select.ShowDialog();
                    }

                    // This block is entered only when one of the two Tafsl cells is selected, so
                    // one of the branches above has always set all four globals before this
                    // write-back.
                    dg2["Cd_Tafsl_Bim_Bime", dg2.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                    dg2["Nam_Tafsl_Bim_Bime", dg2.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                    dg2["Name_tbl_Hesab_Bim_Bime", dg2.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                    dg2["ID_tbl_Hesab_Bim_Bime", dg2.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;

                }

                #endregion
            }
            catch (Exception ext)
            {
                // Any exception, including a null cell value or unparsable Tafsir_Pazir text, is
                // shown by its message. Cells written before the failure keep their new values.
                FarsiMessageBox.MsgBox.ShowMessage(0, ext.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
