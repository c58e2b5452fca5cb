/*
 * Handles a double-click on the dgF_Am1 grid by letting the user pick a Moen code for the current
 * row, and then a Tafsl entry under it. Picking is done in modal search dialogs that exchange
 * values with this handler only through ClassLayer.GlobalVars. The handler copies the row's values
 * into those globals, opens the dialog, and then copies the globals back into the row's cells. A
 * chosen code is checked against tbl_Sarfasl through setting_class.select, which fills the shared
 * dtSearch table. Lookup failures and thrown exceptions end in a FarsiMessageBox warning instead
 * of propagating.
 */
using System;
using System.Windows.Forms;

namespace EvlaLix.Settings
{
    public partial class frmSettings : Form
    {

        /// <summary>
        /// Which part runs depends on which cells of the current row are selected, not on the
        /// clicked cell passed in e.
        /// </summary>
        private void dgF_Am1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // With an empty grid there is nothing to edit, so the handler does nothing.
                if( dgF_Am1.Rows.Count > 0)
                {
                    // The Moen block and the Tafsl block below are tested separately, so a
                    // selection that spans both column pairs runs both blocks in order.
                    if (dgF_Am1["Nam_Moen_F_Am1", dgF_Am1.CurrentRow.Index].Selected == true || dgF_Am1["Cd_Moen_F_Am1", dgF_Am1.CurrentRow.Index].Selected == true)
                    {
                        // These globals start with the row's current values, so if the dialog
                        // leaves them unchanged the row keeps its code. A null cell Value throws
                        // here and is handled by the catch.
                        ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = dgF_Am1["Cd_Moen_F_Am1", dgF_Am1.CurrentRow.Index].Value.ToString().Trim();
                        ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = dgF_Am1["Nam_Moen_F_Am1", dgF_Am1.CurrentRow.Index].Value.ToString().Trim();
                        if (dgF_Am1["Cd_Moen_F_Am1", dgF_Am1.CurrentRow.Index].Selected == true)
                        {
                            ClassLayer.GlobalVars.Global_Search_Str = "";
                            // With the code cell selected, the dialog opens focused on the code.
                            // The globals are read only after ShowDialog returns.
                            var frm_search_moein = new Search_Select.frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Code");
                            frm_search_moein.StartPosition = FormStartPosition.CenterParent;
                            frm_search_moein.ShowDialog();
                        }
                        else if (dgF_Am1["Nam_Moen_F_Am1", dgF_Am1.CurrentRow.Index].Selected == true)
                        {
                            ClassLayer.GlobalVars.Global_Search_Str = "";
                            var frm_search_moein = new Search_Select.frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Name");
                            frm_search_moein.StartPosition = FormStartPosition.CenterParent;
                            frm_search_moein.ShowDialog();
                        }

                        // This comparison runs before the write-back. For example, with cell
                        // "1101" and global "1102", the old Tafsl values belong to another Moen
                        // and are cleared. The cell value is not trimmed but the global is, so
                        // surrounding spaces also count as a change.
                        if (dgF_Am1["Cd_Moen_F_Am1", dgF_Am1.CurrentRow.Index].Value.ToString() != ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl)
                        {
                            dgF_Am1["Cd_Tafsl_F_Am1", dgF_Am1.CurrentRow.Index].Value = "";
                            dgF_Am1["Nam_Tafsl_F_Am1", dgF_Am1.CurrentRow.Index].Value = "";
                        }

                        // An empty global code means nothing was chosen. Every link cell of the
                        // row is reset, and the ID falls back to "0".
                        if (ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl == "")
                        {
                            dgF_Am1["Cd_Tafsl_F_Am1", dgF_Am1.CurrentRow.Index].Value = "";
                            dgF_Am1["Nam_Tafsl_F_Am1", dgF_Am1.CurrentRow.Index].Value = "";
                            dgF_Am1["Cd_Moen_F_Am1", dgF_Am1.CurrentRow.Index].Value = "";
                            dgF_Am1["Nam_Moen_F_Am1", dgF_Am1.CurrentRow.Index].Value = "";
                            dgF_Am1["Name_tbl_Hesab_F_Am1", dgF_Am1.CurrentRow.Index].Value = "";
                            dgF_Am1["ID_tbl_Hesab_F_Am1", dgF_Am1.CurrentRow.Index].Value = "0";
                        }
                        else
                        {
                            dgF_Am1["Cd_Moen_F_Am1", dgF_Am1.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl;
                            dgF_Am1["Nam_Moen_F_Am1", dgF_Am1.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;
                            // Single quotes in the code are doubled so the value stays inside the
                            // N'...' literal. The query result replaces dtSearch.
                            dtSearch = setting_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count > 0)
                            {
                                // The table name and ID point at tbl_Sarfasl only while no Tafsl
                                // entry is set. A Tafsl pick below writes its own values into
                                // these two cells.
                                if (dgF_Am1["Cd_Tafsl_F_Am1", dgF_Am1.CurrentRow.Index].Value.ToString().Trim() == "")
                                {
                                    dgF_Am1["Name_tbl_Hesab_F_Am1", dgF_Am1.CurrentRow.Index].Value = "tbl_Sarfasl";
                                    dgF_Am1["ID_tbl_Hesab_F_Am1", dgF_Am1.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                                }
                            }
                            else
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای حساب امانی دیگران نزد ما از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }
                    }
                    // This block runs when either Tafsl cell is selected, and a Tafsl entry can
                    // only be chosen under a Moen code already in the row.
                    if (dgF_Am1["Nam_Tafsl_F_Am1", dgF_Am1.CurrentRow.Index].Selected == true || dgF_Am1["Cd_Tafsl_F_Am1", dgF_Am1.CurrentRow.Index].Selected == true)
                    {
                        // Without a Moen code no Tafsl entry can apply. The Tafsl cells are
                        // cleared and the row is reset to tbl_Sarfasl with ID "0".
                        if (dgF_Am1["Cd_Moen_F_Am1", dgF_Am1.CurrentRow.Index].Value.ToString().Trim() == "")
                        {
                            dgF_Am1["Cd_Tafsl_F_Am1", dgF_Am1.CurrentRow.Index].Value = "";
                            dgF_Am1["Nam_Tafsl_F_Am1", dgF_Am1.CurrentRow.Index].Value = "";
                            dgF_Am1["Name_tbl_Hesab_F_Am1", dgF_Am1.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgF_Am1["ID_tbl_Hesab_F_Am1", dgF_Am1.CurrentRow.Index].Value = "0";
                        }
                        else
                        {
                            // Looks up the row's trimmed Moen code, with quotes doubled, to read
                            // whether it accepts Tafsl entries.
                            dtSearch = setting_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgF_Am1["Cd_Moen_F_Am1", dgF_Am1.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count > 0)
                            {
                                // Convert.ToBoolean accepts the strings "True" and "False" in any
                                // letter case. A DBNull column yields an empty string, which
                                // throws FormatException and ends in the catch.
                                if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                                {
                                    // The Moen code does not take Tafsl entries, so any Tafsl
                                    // already in the row is removed.
                                    dgF_Am1["Cd_Tafsl_F_Am1", dgF_Am1.CurrentRow.Index].Value = "";
                                    dgF_Am1["Nam_Tafsl_F_Am1", dgF_Am1.CurrentRow.Index].Value = "";
                                    dgF_Am1["Name_tbl_Hesab_F_Am1", dgF_Am1.CurrentRow.Index].Value = "tbl_Sarfasl";
                                    dgF_Am1["ID_tbl_Hesab_F_Am1", dgF_Am1.CurrentRow.Index].Value = "0";
                                }
                                else
                                {
                                    // Both branches do the same work: they load four globals from
                                    // the row and open the Tafsil2 dialog with "Focus_On_Name",
                                    // passing the row's Moen code.
                                    if (dgF_Am1["Cd_Tafsl_F_Am1", dgF_Am1.CurrentRow.Index].Selected == true)
                                    {
                                        ClassLayer.GlobalVars.Global_Search_Str = "";
                                        // The current Tafsl code, name, table name and ID are
                                        // loaded first, so a dialog that changes nothing writes
                                        // the same values back.
                                        ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = dgF_Am1["Cd_Tafsl_F_Am1", dgF_Am1.CurrentRow.Index].Value.ToString().Trim();
                                        ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = dgF_Am1["Nam_Tafsl_F_Am1", dgF_Am1.CurrentRow.Index].Value.ToString().Trim();
                                        ClassLayer.GlobalVars.Global_Type_Hesab = dgF_Am1["Name_tbl_Hesab_F_Am1", dgF_Am1.CurrentRow.Index].Value.ToString().Trim();
                                        ClassLayer.GlobalVars.Global_ID_tbl = dgF_Am1["ID_tbl_Hesab_F_Am1", dgF_Am1.CurrentRow.Index].Value.ToString().Trim();
                                        var frm = new Search_Select.frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dgF_Am1["Cd_Moen_F_Am1", dgF_Am1.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                                        frm.StartPosition = FormStartPosition.CenterParent;
                                        frm.ShowDialog();
                                    }
                                    else if (dgF_Am1["Nam_Tafsl_F_Am1", dgF_Am1.CurrentRow.Index].Selected == true)
                                    {
                                        ClassLayer.GlobalVars.Global_Search_Str = "";
                                        ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = dgF_Am1["Cd_Tafsl_F_Am1", dgF_Am1.CurrentRow.Index].Value.ToString().Trim();
                                        ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = dgF_Am1["Nam_Tafsl_F_Am1", dgF_Am1.CurrentRow.Index].Value.ToString().Trim();
                                        ClassLayer.GlobalVars.Global_Type_Hesab = dgF_Am1["Name_tbl_Hesab_F_Am1", dgF_Am1.CurrentRow.Index].Value.ToString().Trim();
                                        ClassLayer.GlobalVars.Global_ID_tbl = dgF_Am1["ID_tbl_Hesab_F_Am1", dgF_Am1.CurrentRow.Index].Value.ToString().Trim();
                                        var frm = new Search_Select.frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dgF_Am1["Cd_Moen_F_Am1", dgF_Am1.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                                        frm.StartPosition = FormStartPosition.CenterParent;
                                        frm.ShowDialog();
                                    }

                                    // This block is only entered with a Tafsl cell selected, so
                                    // one of the two branches always ran. Whatever the dialog left
                                    // in the four globals becomes the row's Tafsl code, name,
                                    // table name and ID.
                                    dgF_Am1["Cd_Tafsl_F_Am1", dgF_Am1.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl;
                                    dgF_Am1["Nam_Tafsl_F_Am1", dgF_Am1.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;
                                    dgF_Am1["Name_tbl_Hesab_F_Am1", dgF_Am1.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Type_Hesab;
                                    dgF_Am1["ID_tbl_Hesab_F_Am1", dgF_Am1.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_ID_tbl;
                                }
                            }
                            else
                            {
                                // The row's Moen code no longer exists in tbl_Sarfasl. The row is
                                // fully reset to tbl_Sarfasl with ID "0" before the warning is
                                // shown.
                                dgF_Am1["Cd_Moen_F_Am1", dgF_Am1.CurrentRow.Index].Value = "";
                                dgF_Am1["Nam_Moen_F_Am1", dgF_Am1.CurrentRow.Index].Value = "";
                                dgF_Am1["Cd_Tafsl_F_Am1", dgF_Am1.CurrentRow.Index].Value = "";
                                dgF_Am1["Nam_Tafsl_F_Am1", dgF_Am1.CurrentRow.Index].Value = "";
                                dgF_Am1["Name_tbl_Hesab_F_Am1", dgF_Am1.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgF_Am1["ID_tbl_Hesab_F_Am1", dgF_Am1.CurrentRow.Index].Value = "0";
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین برای حساب امانی دیگران نزد ما از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as a null CurrentRow or cell Value, a failed conversion or a
                // query that throws, is shown by its message. Cells already written before the
                // failure keep their new values.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }

        }

    }
}
