/*
 * Lets the user pick, for the current row of the dgTakhfif_Khedmat grid, a moein account and then
 * a tafsil account, through modal search dialogs. GlobalVars is the only channel between this
 * handler and the dialogs: the handler seeds its fields from the row before ShowDialog and copies
 * them back into the row afterwards. Which block runs depends on which cells of the current row
 * are selected. The moein block checks the chosen code against tbl_Sarfasl. The tafsil block runs
 * only if the row's moein still exists there and its Tafsir_Pazir flag is true.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FarsiMessageBox;
using EvlaLix;
using EvlaLix.Search_Select;
using ClassLayer;

namespace EvlaLix.Settings
{
    public partial class frmSettings : Form
    {

        /// <summary>
        /// The selected cells of the current row decide the action; e.RowIndex and e.ColumnIndex
        /// are not read.
        /// </summary>
        private void dgTakhfif_Khedmat_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // With an empty grid nothing happens.
                if (dgTakhfif_Khedmat.Rows.Count > 0)
                {
                    if (dgTakhfif_Khedmat["Nam_Moen_Hesab_Tkhf_Khed", dgTakhfif_Khedmat.CurrentRow.Index].Selected ||
                        dgTakhfif_Khedmat["Cd_Moen_Hesab_Tkhf_Khed", dgTakhfif_Khedmat.CurrentRow.Index].Selected)
                    {
                        // Seeding the globals with the row's current values means that if they
                        // come back from the dialog unchanged, the row is rewritten with the same
                        // account.
                        GlobalVars.Global_Code_Hesab_Sarfasl = dgTakhfif_Khedmat["Cd_Moen_Hesab_Tkhf_Khed", dgTakhfif_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dgTakhfif_Khedmat["Nam_Moen_Hesab_Tkhf_Khed", dgTakhfif_Khedmat.CurrentRow.Index].Value.ToString().Trim();

                        // The column that was clicked only decides which focus argument the dialog
                        // gets; both paths clear the search string first.
                        if (dgTakhfif_Khedmat["Cd_Moen_Hesab_Tkhf_Khed", dgTakhfif_Khedmat.CurrentRow.Index].Selected)
                        {
                            GlobalVars.Global_Search_Str = "";
                            Search_Select.frmSearch_Select_Moein f = new Search_Select.frmSearch_Select_Moein("frmSettings", "", "Focus_On_Code");
                            f.StartPosition = FormStartPosition.CenterParent;
                            f.ShowDialog();
                        }
                        else if (dgTakhfif_Khedmat["Nam_Moen_Hesab_Tkhf_Khed", dgTakhfif_Khedmat.CurrentRow.Index].Selected)
                        {
                            GlobalVars.Global_Search_Str = "";
                            Search_Select.frmSearch_Select_Moein f = new Search_Select.frmSearch_Select_Moein("frmSettings", "", "Focus_On_Name");
                            f.StartPosition = FormStartPosition.CenterParent;
                            f.ShowDialog();
                        }

                        // The cell still holds the old moein code here, so a mismatch with the
                        // returned code means the moein changed. A tafsil picked under the old
                        // moein is then cleared. The cell value is compared untrimmed, so a cell
                        // holding "1101 " counts as different from a returned "1101".
                        if (dgTakhfif_Khedmat["Cd_Moen_Hesab_Tkhf_Khed", dgTakhfif_Khedmat.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
                        {
                            dgTakhfif_Khedmat["Cd_Tafsl_Hesab_Tkhf_Khed", dgTakhfif_Khedmat.CurrentRow.Index].Value = "";
                            dgTakhfif_Khedmat["Nam_Tafsl_Hesab_Tkhf_Khed", dgTakhfif_Khedmat.CurrentRow.Index].Value = "";
                        }

                        // An empty returned code clears every account column of the row and sets
                        // the ID column to "0".
                        if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
                        {
                            dgTakhfif_Khedmat["Cd_Tafsl_Hesab_Tkhf_Khed", dgTakhfif_Khedmat.CurrentRow.Index].Value = "";
                            dgTakhfif_Khedmat["Nam_Tafsl_Hesab_Tkhf_Khed", dgTakhfif_Khedmat.CurrentRow.Index].Value = "";
                            dgTakhfif_Khedmat["Cd_Moen_Hesab_Tkhf_Khed", dgTakhfif_Khedmat.CurrentRow.Index].Value = "";
                            dgTakhfif_Khedmat["Nam_Moen_Hesab_Tkhf_Khed", dgTakhfif_Khedmat.CurrentRow.Index].Value = "";
                            dgTakhfif_Khedmat["Name_tbl_Hesab_Tkhf_Khed", dgTakhfif_Khedmat.CurrentRow.Index].Value = "";
                            dgTakhfif_Khedmat["ID_tbl_Hesab_Tkhf_Khed", dgTakhfif_Khedmat.CurrentRow.Index].Value = "0";
                        }
                        else
                        {
                            dgTakhfif_Khedmat["Cd_Moen_Hesab_Tkhf_Khed", dgTakhfif_Khedmat.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                            dgTakhfif_Khedmat["Nam_Moen_Hesab_Tkhf_Khed", dgTakhfif_Khedmat.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;

                            // Single quotes are doubled so the code can sit inside the N'...'
                            // literal; for example, a code of 12'3 is sent as 12''3.
                            dtSearch = setting_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count > 0)
                            {
                                // The table name and ID point at the moein only when no tafsil is
                                // set. If a tafsil is already filled in, its table and ID are left
                                // as they are.
                                if (dgTakhfif_Khedmat["Cd_Tafsl_Hesab_Tkhf_Khed", dgTakhfif_Khedmat.CurrentRow.Index].Value.ToString().Trim() == "")
                                {
                                    dgTakhfif_Khedmat["Name_tbl_Hesab_Tkhf_Khed", dgTakhfif_Khedmat.CurrentRow.Index].Value = "tbl_Sarfasl";
                                    dgTakhfif_Khedmat["ID_tbl_Hesab_Tkhf_Khed", dgTakhfif_Khedmat.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                                }
                            }
                            else
                                MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای حساب تخفیفات فاکتور های خدمت از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }
                    }

                    // This block is checked on its own, after the moein block, so if cells of both
                    // groups are selected both blocks run in turn.
                    if (dgTakhfif_Khedmat["Nam_Tafsl_Hesab_Tkhf_Khed", dgTakhfif_Khedmat.CurrentRow.Index].Selected ||
                        dgTakhfif_Khedmat["Cd_Tafsl_Hesab_Tkhf_Khed", dgTakhfif_Khedmat.CurrentRow.Index].Selected)
                    {
                        // A tafsil cannot be picked without a moein. The tafsil columns are reset
                        // to "tbl_Sarfasl" with ID "0", and the handler stops before any dialog
                        // opens.
                        if (dgTakhfif_Khedmat["Cd_Moen_Hesab_Tkhf_Khed", dgTakhfif_Khedmat.CurrentRow.Index].Value.ToString().Trim() == "")
                        {
                            dgTakhfif_Khedmat["Cd_Tafsl_Hesab_Tkhf_Khed", dgTakhfif_Khedmat.CurrentRow.Index].Value = "";
                            dgTakhfif_Khedmat["Nam_Tafsl_Hesab_Tkhf_Khed", dgTakhfif_Khedmat.CurrentRow.Index].Value = "";
                            dgTakhfif_Khedmat["Name_tbl_Hesab_Tkhf_Khed", dgTakhfif_Khedmat.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgTakhfif_Khedmat["ID_tbl_Hesab_Tkhf_Khed", dgTakhfif_Khedmat.CurrentRow.Index].Value = "0";
                            return;
                        }

                        // The row's moein is looked up again, because it may have been removed
                        // from tbl_Sarfasl after it was written into the row.
                        dtSearch = setting_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgTakhfif_Khedmat["Cd_Moen_Hesab_Tkhf_Khed", dgTakhfif_Khedmat.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                        if (!(dtSearch.Rows.Count > 0))
                        {
                            // A missing moein clears both the moein and the tafsil, resets the
                            // table to "tbl_Sarfasl" with ID "0", warns the user and stops.
                            dgTakhfif_Khedmat["Cd_Moen_Hesab_Tkhf_Khed", dgTakhfif_Khedmat.CurrentRow.Index].Value = "";
                            dgTakhfif_Khedmat["Nam_Moen_Hesab_Tkhf_Khed", dgTakhfif_Khedmat.CurrentRow.Index].Value = "";
                            dgTakhfif_Khedmat["Cd_Tafsl_Hesab_Tkhf_Khed", dgTakhfif_Khedmat.CurrentRow.Index].Value = "";
                            dgTakhfif_Khedmat["Nam_Tafsl_Hesab_Tkhf_Khed", dgTakhfif_Khedmat.CurrentRow.Index].Value = "";
                            dgTakhfif_Khedmat["Name_tbl_Hesab_Tkhf_Khed", dgTakhfif_Khedmat.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgTakhfif_Khedmat["ID_tbl_Hesab_Tkhf_Khed", dgTakhfif_Khedmat.CurrentRow.Index].Value = "0";
                            MsgBox.ShowMessage(0, ".حساب معین حساب تخفیفات فاکتور های خدمت از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                            return;
                        }
                        // Convert.ToBoolean accepts the strings "True" and "False" in any letter
                        // case. Any other text throws FormatException, which the catch below
                        // reports. A false flag clears the tafsil columns and stops.
                        if (!(System.Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString())))
                        {
                            dgTakhfif_Khedmat["Cd_Tafsl_Hesab_Tkhf_Khed", dgTakhfif_Khedmat.CurrentRow.Index].Value = "";
                            dgTakhfif_Khedmat["Nam_Tafsl_Hesab_Tkhf_Khed", dgTakhfif_Khedmat.CurrentRow.Index].Value = "";
                            dgTakhfif_Khedmat["Name_tbl_Hesab_Tkhf_Khed", dgTakhfif_Khedmat.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgTakhfif_Khedmat["ID_tbl_Hesab_Tkhf_Khed", dgTakhfif_Khedmat.CurrentRow.Index].Value = "0";
                            return;
                        }

                        // Both tafsil columns open the dialog with "Focus_On_Name", unlike the
                        // moein columns, which pass a focus argument that matches the column. The
                        // dialog is given the row's moein code as its second argument.
                        if (dgTakhfif_Khedmat["Cd_Tafsl_Hesab_Tkhf_Khed", dgTakhfif_Khedmat.CurrentRow.Index].Selected)
                        {
                            GlobalVars.Global_Search_Str = "";
                            // The tafsil's code, name, table name and ID are seeded into the
                            // globals, so all four go back into the row after the dialog closes.
                            GlobalVars.Global_Code_Hesab_Sarfasl = dgTakhfif_Khedmat["Cd_Tafsl_Hesab_Tkhf_Khed", dgTakhfif_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Name_Hesab_Sarfasl = dgTakhfif_Khedmat["Nam_Tafsl_Hesab_Tkhf_Khed", dgTakhfif_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Type_Hesab = dgTakhfif_Khedmat["Name_tbl_Hesab_Tkhf_Khed", dgTakhfif_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_ID_tbl = dgTakhfif_Khedmat["ID_tbl_Hesab_Tkhf_Khed", dgTakhfif_Khedmat.CurrentRow.Index].Value.ToString().Trim();

                            Search_Select.frmSearch_Select_Tafsil2 f = new Search_Select.frmSearch_Select_Tafsil2("frmSettings", dgTakhfif_Khedmat["Cd_Moen_Hesab_Tkhf_Khed", dgTakhfif_Khedmat.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                            f.StartPosition = FormStartPosition.CenterParent;
                            f.ShowDialog();
                        }
                        else if (dgTakhfif_Khedmat["Nam_Tafsl_Hesab_Tkhf_Khed", dgTakhfif_Khedmat.CurrentRow.Index].Selected)
                        {
                            GlobalVars.Global_Search_Str = "";
                            GlobalVars.Global_Code_Hesab_Sarfasl = dgTakhfif_Khedmat["Cd_Tafsl_Hesab_Tkhf_Khed", dgTakhfif_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Name_Hesab_Sarfasl = dgTakhfif_Khedmat["Nam_Tafsl_Hesab_Tkhf_Khed", dgTakhfif_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Type_Hesab = dgTakhfif_Khedmat["Name_tbl_Hesab_Tkhf_Khed", dgTakhfif_Khedmat.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_ID_tbl = dgTakhfif_Khedmat["ID_tbl_Hesab_Tkhf_Khed", dgTakhfif_Khedmat.CurrentRow.Index].Value.ToString().Trim();

                            Search_Select.frmSearch_Select_Tafsil2 f = new Search_Select.frmSearch_Select_Tafsil2("frmSettings", dgTakhfif_Khedmat["Cd_Moen_Hesab_Tkhf_Khed", dgTakhfif_Khedmat.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                            f.StartPosition = FormStartPosition.CenterParent;
                            f.ShowDialog();
                        }

                        // This write-back runs after either branch, with no check, so whatever the
                        // four globals hold after the dialog replaces the row's tafsil columns.
                        dgTakhfif_Khedmat["Cd_Tafsl_Hesab_Tkhf_Khed", dgTakhfif_Khedmat.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                        dgTakhfif_Khedmat["Nam_Tafsl_Hesab_Tkhf_Khed", dgTakhfif_Khedmat.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                        dgTakhfif_Khedmat["Name_tbl_Hesab_Tkhf_Khed", dgTakhfif_Khedmat.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                        dgTakhfif_Khedmat["ID_tbl_Hesab_Tkhf_Khed", dgTakhfif_Khedmat.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;
                    }
                }
            }

            catch (Exception ex)
            {
                // Any exception in the handler, including a failed query or a failed boolean
                // parse, ends up here. Only its message is shown and nothing is rethrown, so
                // columns already written before the failure keep their new values.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }


    }
}
