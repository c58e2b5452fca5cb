/*
 * Handles Enter in the grid dg1 for the Moen and Tafsil columns of the current row. It opens a
 * search dialog and copies the chosen account back into the row's cells. The current cell values
 * are copied into GlobalVars before each dialog, and the result is read back from the same
 * GlobalVars afterwards, so the dialogs and this handler share that state. After a Moen pick, the
 * code is looked up in tbl_Sarfasl to set the row's table name and id. A Tafsil pick is allowed
 * only when the row's Moen code exists and its Tafsir_Pazir flag is true.
 */
using System;
using System.Windows.Forms;
using EvlaLix.Search_Select;
using ClassLayer;
using ClassLayer.Amaliyat_Maly_Class;
using DorlaRex;
using FarsiMessageBox;
using System.Linq;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmTransfer_Sarfasl_Sanad : Form
    {
        //=================================================================================
        private void dg1_KeyDown(object sender, KeyEventArgs e)
        {
            // Every other key passes through untouched, so the grid's normal Enter handling is not
            // run for any key.
            if (e.KeyCode != Keys.Enter)
                return;
            try
            {
                // Moen section: runs when either the Moen code cell or the Moen name cell of the
                // current row is selected.
                if (dg1["Nam_Moen_Az_Tafsil", dg1.CurrentRow.Index].Selected || dg1["Cd_Moen_Az_Tafsil", dg1.CurrentRow.Index].Selected)
                {
                    // The current code and name are stored before the dialog opens. If the dialog
                    // leaves these globals unchanged, the lines below write the same values back
                    // and the row stays as it was.
                    GlobalVars.Global_Code_Hesab_Sarfasl = dg1["Cd_Moen_Az_Tafsil", dg1.CurrentRow.Index].Value.ToString().Trim();
                    GlobalVars.Global_Name_Hesab_Sarfasl = dg1["Nam_Moen_Az_Tafsil", dg1.CurrentRow.Index].Value.ToString().Trim();
                    // Which cell is selected only chooses the dialog's focus hint. Both branches
                    // clear the search string first, so the dialog opens with no search text.
                    if (dg1["Cd_Moen_Az_Tafsil", dg1.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        frmSearch_Select_Moein obj = new frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Code");
                        obj.StartPosition = FormStartPosition.CenterParent;
                        obj.ShowDialog();
                    }
                    else if (dg1["Nam_Moen_Az_Tafsil", dg1.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        frmSearch_Select_Moein obj = new frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Name");
                        obj.StartPosition = FormStartPosition.CenterParent;
                        obj.ShowDialog();
                    }

                    // A Tafsil chosen under the old Moen code is dropped when the Moen code
                    // changes. For example, a cell holding 1101 and a dialog returning 1102 clears
                    // both Tafsil cells, while 1101 returned again keeps them.
                    if (dg1["Cd_Moen_Az_Tafsil", dg1.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
                    {
                        dg1["Cd_Tafsl_Az_Tafsil", dg1.CurrentRow.Index].Value = "";
                        dg1["Nam_Tafsl_Az_Tafsil", dg1.CurrentRow.Index].Value = "";
                    }

                    // An empty result clears the whole row. The table name becomes an empty string
                    // and the id becomes "0".
                    if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
                    {
                        dg1["Cd_Tafsl_Az_Tafsil", dg1.CurrentRow.Index].Value = "";
                        dg1["Nam_Tafsl_Az_Tafsil", dg1.CurrentRow.Index].Value = "";

                        dg1["Cd_Moen_Az_Tafsil", dg1.CurrentRow.Index].Value = "";
                        dg1["Nam_Moen_Az_Tafsil", dg1.CurrentRow.Index].Value = "";

                        dg1["Name_tbl_Hesab_Az_Tafsil", dg1.CurrentRow.Index].Value = "";
                        dg1["ID_tbl_Hesab_Az_Tafsil", dg1.CurrentRow.Index].Value = "0";
                    }
                    else
                    {
                        dg1["Cd_Moen_Az_Tafsil", dg1.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                        dg1["Nam_Moen_Az_Tafsil", dg1.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;

                        // Quotes are doubled so the code can sit inside the N'...' literal. An
                        // unknown code keeps the code and name in the cells, clears the table
                        // name and id, and shows a warning.
                        dtSearch = s1_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                        // Only the first matching row's ID_tbl_Sarfasl is used. The table name is
                        // fixed to tbl_Sarfasl.
                        if (dtSearch.Rows.Count > 0)
                        {
                            dg1["Name_tbl_Hesab_Az_Tafsil", dg1.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dg1["ID_tbl_Hesab_Az_Tafsil", dg1.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                        }
                        else
                        {
                            dg1["Name_tbl_Hesab_Az_Tafsil", dg1.CurrentRow.Index].Value = "";
                            dg1["ID_tbl_Hesab_Az_Tafsil", dg1.CurrentRow.Index].Value = "0";
                            MsgBox.ShowMessage(0, "حساب معین از، 'در قسمت انتقال حساب تفصیل' در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }
                    }
                }

                // Tafsil section: this is a separate if, not an else. If cells from both groups
                // are selected, it also runs after the Moen section in the same keypress and sees
                // the Moen code that section just wrote.
                if (dg1["Nam_Tafsl_Az_Tafsil", dg1.CurrentRow.Index].Selected || dg1["Cd_Tafsl_Az_Tafsil", dg1.CurrentRow.Index].Selected)
                {
                    // With no Moen code there is nothing to pick a Tafsil under. The Tafsil cells
                    // are reset, the table becomes tbl_Sarfasl with id "0", and no dialog opens.
                    if (dg1["Cd_Moen_Az_Tafsil", dg1.CurrentRow.Index].Value.ToString().Trim() == "")
                    {
                        dg1["Cd_Tafsl_Az_Tafsil", dg1.CurrentRow.Index].Value = "";
                        dg1["Nam_Tafsl_Az_Tafsil", dg1.CurrentRow.Index].Value = "";

                        dg1["Name_tbl_Hesab_Az_Tafsil", dg1.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dg1["ID_tbl_Hesab_Az_Tafsil", dg1.CurrentRow.Index].Value = "0";
                        return;
                    }

                    // Reads the Tafsir_Pazir flag for the row's trimmed Moen code. This decides
                    // whether a Tafsil may be attached at all.
                    dtSearch = s1_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dg1["Cd_Moen_Az_Tafsil", dg1.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        // The column value is turned into text and then parsed, so "True" or
                        // "False" both work. An empty value, such as a database null, makes
                        // Convert.ToBoolean throw. The catch below reports that, and the Tafsil
                        // cells keep their old values.
                        if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                        {
                            dg1["Cd_Tafsl_Az_Tafsil", dg1.CurrentRow.Index].Value = "";
                            dg1["Nam_Tafsl_Az_Tafsil", dg1.CurrentRow.Index].Value = "";

                            dg1["Name_tbl_Hesab_Az_Tafsil", dg1.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dg1["ID_tbl_Hesab_Az_Tafsil", dg1.CurrentRow.Index].Value = "0";
                            return;
                        }

                        // Seeds the globals with the row's current Tafsil code, name, table name
                        // and id. The row's Moen code is passed to the dialog.
                        if (dg1["Cd_Tafsl_Az_Tafsil", dg1.CurrentRow.Index].Selected)
                        {
                            GlobalVars.Global_Search_Str = "";
                            GlobalVars.Global_Code_Hesab_Sarfasl = dg1["Cd_Tafsl_Az_Tafsil", dg1.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Name_Hesab_Sarfasl = dg1["Nam_Tafsl_Az_Tafsil", dg1.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Type_Hesab = dg1["Name_tbl_Hesab_Az_Tafsil", dg1.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_ID_tbl = dg1["ID_tbl_Hesab_Az_Tafsil", dg1.CurrentRow.Index].Value.ToString().Trim();
                            frmSearch_Select_Tafsil2 obj = new frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dg1["Cd_Moen_Az_Tafsil", dg1.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                            obj.StartPosition = FormStartPosition.CenterParent;
                            obj.ShowDialog();
                        }
                        else if (dg1["Nam_Tafsl_Az_Tafsil", dg1.CurrentRow.Index].Selected)
                        {
                            // Same seeding and dialog as the branch above, reached when the Tafsil
                            // name cell is selected instead.
                            GlobalVars.Global_Search_Str = "";
                            GlobalVars.Global_Code_Hesab_Sarfasl = dg1["Cd_Tafsl_Az_Tafsil", dg1.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Name_Hesab_Sarfasl = dg1["Nam_Tafsl_Az_Tafsil", dg1.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Type_Hesab = dg1["Name_tbl_Hesab_Az_Tafsil", dg1.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_ID_tbl = dg1["ID_tbl_Hesab_Az_Tafsil", dg1.CurrentRow.Index].Value.ToString().Trim();
                            frmSearch_Select_Tafsil2 obj = new frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dg1["Cd_Moen_Az_Tafsil", dg1.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                            obj.StartPosition = FormStartPosition.CenterParent;
                            obj.ShowDialog();
                        }

                        // All four globals are written back without any check. If the dialog
                        // changes nothing, they still hold the values seeded above, so the row is
                        // unchanged.
                        dg1["Cd_Tafsl_Az_Tafsil", dg1.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                        dg1["Nam_Tafsl_Az_Tafsil", dg1.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;

                        dg1["Name_tbl_Hesab_Az_Tafsil", dg1.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                        dg1["ID_tbl_Hesab_Az_Tafsil", dg1.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;
                    }
                    else
                    {
                        // The Moen code in the row has no match in tbl_Sarfasl. The whole row is
                        // cleared and set to tbl_Sarfasl with id "0", then the warning is shown.
                        dg1["Cd_Moen_Az_Tafsil", dg1.CurrentRow.Index].Value = "";
                        dg1["Nam_Moen_Az_Tafsil", dg1.CurrentRow.Index].Value = "";

                        dg1["Cd_Tafsl_Az_Tafsil", dg1.CurrentRow.Index].Value = "";
                        dg1["Nam_Tafsl_Az_Tafsil", dg1.CurrentRow.Index].Value = "";

                        dg1["Name_tbl_Hesab_Az_Tafsil", dg1.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dg1["ID_tbl_Hesab_Az_Tafsil", dg1.CurrentRow.Index].Value = "0";

                        MsgBox.ShowMessage(0, "حساب معین از، 'در قسمت انتقال حساب تفصیل' در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    }
                }
            }
            catch (Exception ff)
            {
                // Any exception above is shown as a message, for example from a cell whose Value
                // is null or from the database call. Cells already written before the failure keep
                // their new values.
                MsgBox.ShowMessage(0, ff.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
