/*
 * Drives account lookups from the export-sales prize grid dgJayeze_F_V: a key press on the current
 * row's moein or tafsil cells opens a modal search dialog, and the result is copied back into that
 * row. The handler seeds the shared GlobalVars fields from the row before ShowDialog, so the
 * dialog starts from the row's current account. Each result is checked against tbl_Sarfasl through
 * setting_class.select, and the code then sets the row's table-name and ID cells. The moein block
 * runs before the tafsil block, so a moein change can clear the tafsil cells that the tafsil block
 * then reads.
 */
using ClassLayer.Settings;
using DevComponents.DotNetBar.Controls;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ClassLayer;
using EvlaLix.Search_Select;

namespace EvlaLix.Settings
{
    public partial class frmSettings : Form
    {

        /// <summary>
        /// Handles key presses on the export-sales in-kind prize grid. Any key but an arrow key or Tab while a main (moein)
        /// or detail (tafsil) cell of the current row is selected opens a lookup dialog. The
        /// dialogs hand their choice back through the ClassLayer.GlobalVars fields, not return
        /// values, so these fields are read right after ShowDialog.
        /// </summary>
        private void dgJayeze_F_V_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Keys for which Is_Grid_Move_Key returns true leave the handler before any cell is
            // read, so moving through the grid never opens a dialog.
            if (Is_Grid_Move_Key(e.KeyCode))
                return;
            // Any failure in either block ends in the error box in the catch below instead of
            // escaping the event. Examples are a null CurrentRow when the grid has no current
            // cell, or a null cell Value whose ToString throws.
            try
            {

                #region moein
                // Either moein cell starts this block. The tafsil check further down is a separate
                // if, so when cells of both pairs are selected, one key press runs both lookups in
                // turn.
                if (dgJayeze_F_V["Nam_Moen_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Selected || dgJayeze_F_V["Cd_Moen_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Selected)
                {
                    // Seed the globals with the row's trimmed code and name. Whatever the dialog
                    // leaves in them after it closes is taken as the chosen moein, so if it leaves
                    // them untouched the row keeps its current account.
                    ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = dgJayeze_F_V["Cd_Moen_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Value.ToString().Trim();
                    ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = dgJayeze_F_V["Nam_Moen_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Value.ToString().Trim();
                    if (dgJayeze_F_V["Cd_Moen_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Selected)
                    {
                        ClassLayer.GlobalVars.Global_Search_Str = "";
                        // The third constructor argument is the only difference between the two
                        // branches: Focus_On_Code for the code cell here, and Focus_On_Name for
                        // the name cell below.
                        frmSearch_Select_Moein Frm = new frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Code");
                        Frm.StartPosition = FormStartPosition.CenterParent;
                        Frm.ShowDialog();

                    }
                    else if (dgJayeze_F_V["Nam_Moen_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Selected)
                    {
                        ClassLayer.GlobalVars.Global_Search_Str = "";
                        frmSearch_Select_Moein Frm = new frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Name");
                        Frm.StartPosition = FormStartPosition.CenterParent;
                        Frm.ShowDialog();
                    }

                    #region Parchar_Khat_Tanzimi
                    // A moein that differs from the row's current code makes the tafsil cells
                    // stale, so they are cleared. For example, in a row with moein 1100 and tafsil
                    // 05 where 1101 is chosen, 05 is lost here, and the branch below then links
                    // the row to 1101's tbl_Sarfasl ID because the tafsil code is now empty.
                    if (dgJayeze_F_V["Cd_Moen_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Value.ToString() != ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl)
                    {
                        dgJayeze_F_V["Cd_Tafsl_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Value = "";
                        dgJayeze_F_V["Nam_Tafsl_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Value = "";
                    }
                    // An empty global code means no moein, so every account cell of the row is
                    // reset. Here the table name becomes an empty string, while the other resets
                    // in this handler use tbl_Sarfasl.
                    if (ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl == "")
                    {
                        dgJayeze_F_V["Cd_Tafsl_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Value = "";
                        dgJayeze_F_V["Nam_Tafsl_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Value = "";
                        dgJayeze_F_V["Cd_Moen_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Value = "";
                        dgJayeze_F_V["Nam_Moen_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Value = "";
                        dgJayeze_F_V["Name_tbl_Hesab_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Value = "";
                        dgJayeze_F_V["ID_tbl_Hesab_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Value = "0";
                    }
                    else
                    {
                        // The chosen code and name are written to the row before the lookup. They
                        // remain in the row even when tbl_Sarfasl has no matching row and only the
                        // warning is shown.
                        dgJayeze_F_V["Cd_Moen_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl;
                        dgJayeze_F_V["Nam_Moen_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;
                        // Single quotes are doubled so a code such as 11'2 stays inside the N''
                        // literal as 11''2. Only ID_tbl_Sarfasl is read from the result.
                        dtSearch = setting_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0)
                        {
                            // A row that still has a tafsil keeps its tafsil table name and ID.
                            // Only a row without a tafsil is linked directly to the moein's
                            // tbl_Sarfasl ID.
                            if (dgJayeze_F_V["Cd_Tafsl_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Value.ToString().Trim() == "")
                            {
                                dgJayeze_F_V["Name_tbl_Hesab_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgJayeze_F_V["ID_tbl_Hesab_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                            }
                        }
                        else
                        {
                            // No tbl_Sarfasl row has the chosen code, so a warning is shown, and
                            // the row's table-name and ID cells keep their previous values.
                            FarsiMessageBox.MsgBox.ShowMessage(0,
                                 ".حساب معین انتخاب شده برای جوایز جنسی فروش صادراتی از سیستم حذف شده است"
                                , "خطا",
                                "تایید",
                                "بله",
                                "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        }

                    }
                    #endregion
                }

                #endregion

                #region Tafsil
                // A tafsil lookup opens only under a moein that exists and whose Tafsir_Pazir flag
                // is true. Every other outcome resets the tafsil cells, with table tbl_Sarfasl and
                // ID "0".
                if (dgJayeze_F_V["Nam_Tafsl_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Selected || dgJayeze_F_V["Cd_Tafsl_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Selected)
                {
                    if (dgJayeze_F_V["Cd_Moen_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Value.ToString().Trim() != "")
                    {
                        // The moein code is read back from the cell, so a moein just set by the
                        // block above is the one checked here in the same key press.
                        dtSearch = setting_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgJayeze_F_V["Cd_Moen_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0)
                        {
                            // Tafsir_Pazir is parsed from its text, so it must read as True or
                            // False. A null value becomes an empty string, which Convert.ToBoolean
                            // rejects with a FormatException that the catch reports.
                            if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                            {
                                if (dgJayeze_F_V["Cd_Tafsl_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Selected)
                                {
                                    ClassLayer.GlobalVars.Global_Search_Str = "";
                                    // The globals carry the row's current tafsil code, name, table
                                    // name and ID into the dialog. This reuses
                                    // Global_Code_Hesab_Sarfasl and Global_Name_Hesab_Sarfasl,
                                    // which the moein block also uses.
                                    ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = dgJayeze_F_V["Cd_Tafsl_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Value.ToString().Trim();
                                    ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = dgJayeze_F_V["Nam_Tafsl_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Value.ToString().Trim();
                                    ClassLayer.GlobalVars.Global_Type_Hesab = dgJayeze_F_V["Name_tbl_Hesab_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Value.ToString().Trim();
                                    ClassLayer.GlobalVars.Global_ID_tbl = dgJayeze_F_V["ID_tbl_Hesab_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Value.ToString().Trim();
                                    // The moein code is passed as the second argument, while the
                                    // moein dialog gets an empty string there. Both tafsil
                                    // branches pass Focus_On_Name.
                                    frmSearch_Select_Tafsil2 Frm = new frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dgJayeze_F_V["Cd_Moen_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                                    Frm.StartPosition = FormStartPosition.CenterParent;
                                    Frm.ShowDialog();
                                }
                                else if (dgJayeze_F_V["Nam_Tafsl_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Selected)
                                {
                                    ClassLayer.GlobalVars.Global_Search_Str = "";
                                    ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = dgJayeze_F_V["Cd_Tafsl_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Value.ToString().Trim();
                                    ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = dgJayeze_F_V["Nam_Tafsl_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Value.ToString().Trim();
                                    ClassLayer.GlobalVars.Global_Type_Hesab = dgJayeze_F_V["Name_tbl_Hesab_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Value.ToString().Trim();
                                    ClassLayer.GlobalVars.Global_ID_tbl = dgJayeze_F_V["ID_tbl_Hesab_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Value.ToString().Trim();
                                    frmSearch_Select_Tafsil2 frm = new frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dgJayeze_F_V["Cd_Moen_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                                    frm.StartPosition = FormStartPosition.CenterParent;
                                    frm.ShowDialog();
                                }
                                // After either dialog, all four globals are copied back as they
                                // stand. The table-name and ID cells therefore take whatever the
                                // dialog left in the globals, not a value looked up here.
                                dgJayeze_F_V["Cd_Tafsl_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl;
                                dgJayeze_F_V["Nam_Tafsl_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;
                                dgJayeze_F_V["Name_tbl_Hesab_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Type_Hesab;
                                dgJayeze_F_V["ID_tbl_Hesab_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_ID_tbl;
                            }
                            else
                            {
                                // A moein whose Tafsir_Pazir flag is false cannot keep a tafsil.
                                // The tafsil is cleared and the row points to tbl_Sarfasl with ID
                                // "0".
                                dgJayeze_F_V["Cd_Tafsl_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Value = "";
                                dgJayeze_F_V["Nam_Tafsl_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Value = "";
                                dgJayeze_F_V["Name_tbl_Hesab_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgJayeze_F_V["ID_tbl_Hesab_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Value = "0";

                            }
                        }
                        else
                        {
                            // The moein code in the row has no match in tbl_Sarfasl, so both moein
                            // and tafsil are cleared before the warning is shown.
                            dgJayeze_F_V["Cd_Moen_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Value = "";
                            dgJayeze_F_V["Nam_Moen_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Value = "";
                            dgJayeze_F_V["Cd_Tafsl_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Value = "";
                            dgJayeze_F_V["Nam_Tafsl_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Value = "";
                            dgJayeze_F_V["Name_tbl_Hesab_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgJayeze_F_V["ID_tbl_Hesab_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Value = "0";
                            FarsiMessageBox.MsgBox.ShowMessage(0,
                                ".حساب معین برای جوایز جنسی فروش صادراتی از سیستم حذف شده است"
                               , "خطا",
                               "تایید",
                               "بله",
                               "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);

                        }

                    }
                    else
                    {
                        // Without a moein code no tafsil can be chosen, so the key press clears
                        // any tafsil and opens no dialog.
                        dgJayeze_F_V["Cd_Tafsl_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Value = "";
                        dgJayeze_F_V["Nam_Tafsl_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Value = "";
                        dgJayeze_F_V["Name_tbl_Hesab_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgJayeze_F_V["ID_tbl_Hesab_Jayeze_F_V", dgJayeze_F_V.CurrentRow.Index].Value = "0";
                    }
                }
            }
            #endregion
            catch (Exception h)
            {
                // The exception message is shown as-is in the same right-aligned box used for the
                // warnings above. Cells written before the failure are not restored, so the row
                // may be left partly updated.
                FarsiMessageBox.MsgBox.ShowMessage(0,
                                h.Message
                            , "خطا",
                            "تایید",
                            "بله",
                            "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
            }
        }
    }
}
