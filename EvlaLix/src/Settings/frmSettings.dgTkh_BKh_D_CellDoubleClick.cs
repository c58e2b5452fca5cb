/*
 * Handles a double-click on the dgTkh_BKh_D grid, letting the user pick a Moen account or a Tafsil
 * account for the current row through modal search dialogs. Values pass between the row and the
 * dialogs through static fields on ClassLayer.GlobalVars: the row's values are copied into them,
 * the dialog is shown, and whatever they hold afterwards is written back into the row. After a
 * Moen pick, tbl_Sarfasl is queried by the Moen code to fill the row's table name and ID. Before a
 * Tafsil pick, the same table is queried to check whether that Moen accepts a Tafsil, so the Moen
 * pair must be filled first. Any exception is caught and shown in a message box.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ClassLayer.Settings;

namespace EvlaLix.Settings
{
    public partial class frmSettings : Form
    {

         /// <summary>
         /// Works on CurrentRow rather than e.RowIndex, and reacts only when a Moen or Tafsil code
         /// or name cell of that row is selected; double-clicking any other cell changes nothing.
         /// </summary>
         private void dgTkh_BKh_D_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Guards every CurrentRow access below; with no rows the handler does nothing.
                if (dgTkh_BKh_D.Rows.Count > 0)
                {
                    // The non-short-circuit | reads both cells' selection. This block and the
                    // Tafsil block below are tested separately, so if cells from both pairs are
                    // selected, both run in turn.
                    if ((bool)(dgTkh_BKh_D["Nam_Moen_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Selected) | (bool)(dgTkh_BKh_D["Cd_Moen_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Selected))
                    {
                        // Seeds the globals with the row's current Moen code and name, so if the
                        // dialog leaves them untouched the row keeps its account.
                        ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = dgTkh_BKh_D["Cd_Moen_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Value.ToString().Trim();
                        ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = dgTkh_BKh_D["Nam_Moen_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Value.ToString().Trim();

                        // The code cell opens the dialog focused on code and the name cell opens
                        // it focused on name; the search string is reset to empty before each
                        // dialog.
                        if ((bool)(dgTkh_BKh_D["Cd_Moen_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Selected))
                        {
                            ClassLayer.GlobalVars.Global_Search_Str = "";
                            var frm = new EvlaLix.Search_Select.frmSearch_Select_Moein("frmSettings", "", "Focus_On_Code");
                            frm.StartPosition = FormStartPosition.CenterParent;
                            frm.ShowDialog();
                        }
                        else if ((bool)(dgTkh_BKh_D["Nam_Moen_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Selected))
                        {
                            ClassLayer.GlobalVars.Global_Search_Str = "";
                            var frm = new EvlaLix.Search_Select.frmSearch_Select_Moein("frmSettings", "", "Focus_On_Name");
                            frm.StartPosition = FormStartPosition.CenterParent;
                            frm.ShowDialog();
                        }

                        // A different Moen code means the row's Tafsil belonged to the old Moen,
                        // so the Tafsil pair is cleared. The row's untrimmed text is compared with
                        // the trimmed global, so a code stored with surrounding spaces also counts
                        // as changed.
                        if (dgTkh_BKh_D["Cd_Moen_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Value.ToString() != ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl)
                        {
                            dgTkh_BKh_D["Cd_Tafsl_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Value = "";
                            dgTkh_BKh_D["Nam_Tafsl_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Value = "";
                        }
                        // An empty code after the dialog resets all six cells, leaving an empty
                        // table name and ID "0".
                        if (ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl == "")
                        {
                            dgTkh_BKh_D["Cd_Tafsl_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Value = "";
                            dgTkh_BKh_D["Nam_Tafsl_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Value = "";
                            dgTkh_BKh_D["Cd_Moen_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Value = "";
                            dgTkh_BKh_D["Nam_Moen_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Value = "";
                            dgTkh_BKh_D["Name_tbl_Hesab_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Value = "";
                            dgTkh_BKh_D["ID_tbl_Hesab_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Value = "0";
                        }
                        else
                        {
                            dgTkh_BKh_D["Cd_Moen_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl;
                            dgTkh_BKh_D["Nam_Moen_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;

                            // Single quotes are doubled so the code fits inside the N'' literal.
                            // dtSearch is a shared field and is reused by the Tafsil query below.
                            dtSearch = setting_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count > 0)
                            {
                                // The table name and ID are pointed at tbl_Sarfasl only while no
                                // Tafsil is set; if the same Moen was picked again and its Tafsil
                                // kept, those two cells keep their earlier values.
                                if (dgTkh_BKh_D["Cd_Tafsl_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Value.ToString().Trim() == "")
                                {
                                    dgTkh_BKh_D["Name_tbl_Hesab_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Value = "tbl_Sarfasl";
                                    dgTkh_BKh_D["ID_tbl_Hesab_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                                }
                            }
                            else
                            {
                                // Reached when no tbl_Sarfasl row has the picked code; the row
                                // already holds that code and name, and only this warning is
                                // shown.
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای تخفیفات برگشت از خرید داخلی از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            }
                        }
                    }
                    // Tafsil pick: offered only when the row has a Moen whose Tafsir_Pazir flag is
                    // true; otherwise the Tafsil cells are reset.
                    if ((bool)(dgTkh_BKh_D["Nam_Tafsl_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Selected) | (bool)(dgTkh_BKh_D["Cd_Tafsl_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Selected))
                    {
                        // Without a Moen, the Tafsil pair is emptied and the reference falls back
                        // to tbl_Sarfasl with ID "0".
                        if (dgTkh_BKh_D["Cd_Moen_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Value.ToString().Trim() == "")
                        {
                            dgTkh_BKh_D["Cd_Tafsl_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Value = "";
                            dgTkh_BKh_D["Nam_Tafsl_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Value = "";
                            dgTkh_BKh_D["Name_tbl_Hesab_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgTkh_BKh_D["ID_tbl_Hesab_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Value = "0";
                        }
                        else
                        {
                            // Uses the trimmed Moen code from the cell, not the globals, since the
                            // globals may still hold values from an earlier dialog.
                            dtSearch = setting_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgTkh_BKh_D["Cd_Moen_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count > 0)
                            {
                                // ToString yields "True" or "False" for a boolean column; a null
                                // yields an empty string, which Convert.ToBoolean rejects with a
                                // FormatException that the catch below reports.
                                if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                                {
                                    // The Moen does not accept a Tafsil, so any Tafsil in the row
                                    // is dropped and the reference points back at tbl_Sarfasl with
                                    // ID "0".
                                    dgTkh_BKh_D["Cd_Tafsl_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Value = "";
                                    dgTkh_BKh_D["Nam_Tafsl_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Value = "";
                                    dgTkh_BKh_D["Name_tbl_Hesab_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Value = "tbl_Sarfasl";
                                    dgTkh_BKh_D["ID_tbl_Hesab_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Value = "0";
                                }
                                else
                                {
                                    // Both cells open the Tafsil2 dialog focused on name and pass
                                    // the row's Moen code; the globals carry the row's current
                                    // Tafsil code, name, table name and ID in.
                                    if ((bool)(dgTkh_BKh_D["Cd_Tafsl_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Selected))
                                    {
                                        ClassLayer.GlobalVars.Global_Search_Str = "";
                                        ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = dgTkh_BKh_D["Cd_Tafsl_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Value.ToString().Trim();
                                        ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = dgTkh_BKh_D["Nam_Tafsl_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Value.ToString().Trim();
                                        ClassLayer.GlobalVars.Global_Type_Hesab = dgTkh_BKh_D["Name_tbl_Hesab_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Value.ToString().Trim();
                                        ClassLayer.GlobalVars.Global_ID_tbl = dgTkh_BKh_D["ID_tbl_Hesab_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Value.ToString().Trim();
                                        var frm = new EvlaLix.Search_Select.frmSearch_Select_Tafsil2("frmSettings", dgTkh_BKh_D["Cd_Moen_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                                        frm.StartPosition = FormStartPosition.CenterParent;
                                        frm.ShowDialog();
                                    }
                                    else if ((bool)(dgTkh_BKh_D["Nam_Tafsl_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Selected))
                                    {
                                        ClassLayer.GlobalVars.Global_Search_Str = "";
                                        ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = dgTkh_BKh_D["Cd_Tafsl_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Value.ToString().Trim();
                                        ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = dgTkh_BKh_D["Nam_Tafsl_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Value.ToString().Trim();
                                        ClassLayer.GlobalVars.Global_Type_Hesab = dgTkh_BKh_D["Name_tbl_Hesab_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Value.ToString().Trim();
                                        ClassLayer.GlobalVars.Global_ID_tbl = dgTkh_BKh_D["ID_tbl_Hesab_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Value.ToString().Trim();
                                        var frm = new EvlaLix.Search_Select.frmSearch_Select_Tafsil2("frmSettings", dgTkh_BKh_D["Cd_Moen_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                                        frm.StartPosition = FormStartPosition.CenterParent;
                                        frm.ShowDialog();
                                    }

                                    // Written back whether or not a dialog ran; if neither Tafsil
                                    // cell was selected, these globals still hold the Moen values
                                    // copied earlier, and those land in the Tafsil cells.
                                    dgTkh_BKh_D["Cd_Tafsl_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl;
                                    dgTkh_BKh_D["Nam_Tafsl_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;
                                    dgTkh_BKh_D["Name_tbl_Hesab_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Type_Hesab;
                                    dgTkh_BKh_D["ID_tbl_Hesab_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_ID_tbl;
                                }
                            }
                            else
                            {
                                // The Moen code is no longer in tbl_Sarfasl, so the whole row is
                                // reset, here with table name tbl_Sarfasl rather than the empty
                                // name used by the Moen reset above, and a warning follows.
                                dgTkh_BKh_D["Cd_Moen_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Value = "";
                                dgTkh_BKh_D["Nam_Moen_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Value = "";
                                dgTkh_BKh_D["Cd_Tafsl_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Value = "";
                                dgTkh_BKh_D["Nam_Tafsl_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Value = "";
                                dgTkh_BKh_D["Name_tbl_Hesab_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgTkh_BKh_D["ID_tbl_Hesab_Tkh_BKh_D", dgTkh_BKh_D.CurrentRow.Index].Value = "0";
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین برای تخفیفات برگشت از خرید داخلی از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            }
                        }
                    }
                }
            }
            catch (Exception dt)
            {
                // Any exception, such as a failed query, a null cell value or a bad conversion, is
                // shown with its message; cells already written before the failure keep their new
                // values.
                FarsiMessageBox.MsgBox.ShowMessage(0, dt.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
