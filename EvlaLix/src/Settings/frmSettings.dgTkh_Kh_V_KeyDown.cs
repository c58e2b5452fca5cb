/*
 * Handles key presses in the dgTkh_Kh_V grid so that editing the account cells of the current row
 * opens a picker dialog and writes the chosen account back into the row. After skipping movement
 * keys, it runs two stages in order on the same keystroke: first the Moen code and name cells,
 * then the Tafsl code and name cells. Values reach and leave the picker forms through GlobalVars
 * fields. The handler seeds them from the row, shows the dialog modally, then reads them back, so
 * that order must be kept. Each stage checks the account against tbl_Sarfasl through
 * setting_class.select into the shared dtSearch field, and any exception is shown in a message
 * box.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ClassLayer.Settings;
using ClassLayer;
using DataLayer;
using DorlaRex;
using FarsiMessageBox;


namespace EvlaLix.Settings
{
    public partial class frmSettings : Form
    {
        /// <summary>
        /// Every cell access indexes by dgTkh_Kh_V.CurrentRow.Index, so with no current row the
        /// first access throws and the exception message is shown by the catch block.
        /// </summary>
        private void dgTkh_Kh_V_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys for which Is_Grid_Move_Key returns true leave the row untouched, so navigating
            // through the grid does not open a picker.
            if (Is_Grid_Move_Key(e.KeyCode))
                return;
            try
            {
                // The Moen stage runs when either Moen cell of the current row is selected; if
                // both Moen and Tafsl cells are selected, both stages run one after the other.
                if (dgTkh_Kh_V["Nam_Moen_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Selected ||
                    dgTkh_Kh_V["Cd_Moen_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Selected)
                {

                    // Seeding the globals with the row's current values means that if the dialog
                    // leaves them unchanged, the write-back below puts the same (trimmed) account
                    // back into the row.
                    GlobalVars.Global_Code_Hesab_Sarfasl = dgTkh_Kh_V["Cd_Moen_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Value.ToString().Trim();
                    GlobalVars.Global_Name_Hesab_Sarfasl = dgTkh_Kh_V["Nam_Moen_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Value.ToString().Trim();

                    if (dgTkh_Kh_V["Cd_Moen_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        // The third argument differs between the two branches, Focus_On_Code here
                        // and Focus_On_Name below; the second argument is empty in both.
                        EvlaLix.Search_Select.frmSearch_Select_Moein frm = new EvlaLix.Search_Select.frmSearch_Select_Moein("frmSettings", "", "Focus_On_Code");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                    }
                    else if (dgTkh_Kh_V["Nam_Moen_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        EvlaLix.Search_Select.frmSearch_Select_Moein frm = new EvlaLix.Search_Select.frmSearch_Select_Moein("frmSettings", "", "Focus_On_Name");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                    }

                    // The untrimmed cell is compared with the trimmed global. For example, a cell
                    // holding "1101 " seeds "1101", so even an unchanged pick compares unequal and
                    // clears the Tafsl cells.
                    if (dgTkh_Kh_V["Cd_Moen_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Value.ToString() !=
                        GlobalVars.Global_Code_Hesab_Sarfasl)
                    {
                        // The Tafsl cells are cleared because they no longer belong to the newly
                        // chosen Moen.
                        dgTkh_Kh_V["Cd_Tafsl_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Value = "";
                        dgTkh_Kh_V["Nam_Tafsl_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Value = "";
                    }

                    // An empty code empties the whole row and resets the table ID to "0".
                    if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
                    {
                        dgTkh_Kh_V["Cd_Tafsl_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Value = "";
                        dgTkh_Kh_V["Nam_Tafsl_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Value = "";
                        dgTkh_Kh_V["Cd_Moen_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Value = "";
                        dgTkh_Kh_V["Nam_Moen_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Value = "";
                        dgTkh_Kh_V["Name_tbl_Hesab_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Value = "";
                        dgTkh_Kh_V["ID_tbl_Hesab_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Value = "0";
                    }
                    else
                    {
                        dgTkh_Kh_V["Cd_Moen_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                        dgTkh_Kh_V["Nam_Moen_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;

                        // Single quotes are doubled so a quote inside the code cannot end the SQL
                        // literal; the N prefix keeps the literal Unicode.
                        dtSearch = setting_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0)
                        {

                            // The row is bound to tbl_Sarfasl only when no Tafsl is set. A Tafsl
                            // kept from an unchanged Moen keeps its own table name and ID.
                            if (dgTkh_Kh_V["Cd_Tafsl_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Value.ToString().Trim() == "")
                            {
                                dgTkh_Kh_V["Name_tbl_Hesab_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgTkh_Kh_V["ID_tbl_Hesab_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                            }
                        }
                        else
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای تخفیفات خرید وارداتی از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    }
                }
                // The Tafsl stage reads the Moen code from the cell, so it sees any value just
                // written by the Moen stage.
                if (dgTkh_Kh_V["Nam_Tafsl_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Selected || dgTkh_Kh_V["Cd_Tafsl_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Selected)
                {
                    // With no Moen there can be no Tafsl. The row falls back to tbl_Sarfasl with
                    // ID "0", and the handler returns before any query.
                    if (dgTkh_Kh_V["Cd_Moen_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Value.ToString().Trim() == "")
                    {
                        dgTkh_Kh_V["Cd_Tafsl_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Value = "";
                        dgTkh_Kh_V["Nam_Tafsl_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Value = "";
                        dgTkh_Kh_V["Name_tbl_Hesab_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgTkh_Kh_V["ID_tbl_Hesab_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Value = "0";
                        return;
                    }

                    // Tafsir_Pazir of the row's Moen decides whether a Tafsl may be attached at
                    // all.
                    dtSearch = setting_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgTkh_Kh_V["Cd_Moen_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                    // If the Moen code is no longer in tbl_Sarfasl, the whole row is reset and a
                    // warning is shown before returning.
                    if (!(dtSearch.Rows.Count > 0))
                    {
                        dgTkh_Kh_V["Cd_Moen_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Value = "";
                        dgTkh_Kh_V["Nam_Moen_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Value = "";
                        dgTkh_Kh_V["Cd_Tafsl_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Value = "";
                        dgTkh_Kh_V["Nam_Tafsl_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Value = "";
                        dgTkh_Kh_V["Name_tbl_Hesab_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgTkh_Kh_V["ID_tbl_Hesab_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Value = "0";
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین برای تخفیفات خرید وارداتی از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    else if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                    {
                        // This Moen accepts no Tafsl, so any Tafsl is dropped and the row points
                        // back at tbl_Sarfasl with ID "0".
                        dgTkh_Kh_V["Cd_Tafsl_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Value = "";
                        dgTkh_Kh_V["Nam_Tafsl_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Value = "";
                        dgTkh_Kh_V["Name_tbl_Hesab_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgTkh_Kh_V["ID_tbl_Hesab_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Value = "0";
                        return;
                    }

                    // All four Tafsl-related globals are seeded from the row before the dialog, so
                    // the write-back after it has a value for each even if the dialog changes
                    // none.
                    if (dgTkh_Kh_V["Cd_Tafsl_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        GlobalVars.Global_Code_Hesab_Sarfasl = dgTkh_Kh_V["Cd_Tafsl_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dgTkh_Kh_V["Nam_Tafsl_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Type_Hesab = dgTkh_Kh_V["Name_tbl_Hesab_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_ID_tbl = dgTkh_Kh_V["ID_tbl_Hesab_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Value.ToString().Trim();

                        // The untrimmed Moen code is passed to the dialog, and both branches pass
                        // Focus_On_Name.
                        EvlaLix.Search_Select.frmSearch_Select_Tafsil2 frm = new EvlaLix.Search_Select.frmSearch_Select_Tafsil2("frmSettings", dgTkh_Kh_V["Cd_Moen_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                    }
                    else if (dgTkh_Kh_V["Nam_Tafsl_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        GlobalVars.Global_Code_Hesab_Sarfasl = dgTkh_Kh_V["Cd_Tafsl_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dgTkh_Kh_V["Nam_Tafsl_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Type_Hesab = dgTkh_Kh_V["Name_tbl_Hesab_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_ID_tbl = dgTkh_Kh_V["ID_tbl_Hesab_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Value.ToString().Trim();
                        EvlaLix.Search_Select.frmSearch_Select_Tafsil2 frm = new EvlaLix.Search_Select.frmSearch_Select_Tafsil2("frmSettings", dgTkh_Kh_V["Cd_Moen_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                    }

                    // Whatever the globals hold after the dialog is copied into the row, including
                    // the table name and ID that identify where the Tafsl account comes from.
                    dgTkh_Kh_V["Cd_Tafsl_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                    dgTkh_Kh_V["Nam_Tafsl_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                    dgTkh_Kh_V["Name_tbl_Hesab_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                    dgTkh_Kh_V["ID_tbl_Hesab_Tkh_Kh_V", dgTkh_Kh_V.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;
                }
            }
            catch (Exception ex)
            {
                // Errors from the grid, the queries or the conversions all end here, leaving any
                // cells already written in place.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        #region Fields


        #endregion
    }
}
