/*
 * Lets the user pick a Moen account and then a Tafsl account for the current row of dgMal_BKh_V by
 * double-clicking that row's code or name cells. The choice passes through GlobalVars: the handler
 * copies the row's code, name, type and ID into those shared fields, opens a modal search form,
 * and copies the fields back into the row once the form closes. The Moen code is checked against
 * tbl_Sarfasl through setting_class.select, which also gives the row ID and whether the account
 * takes a Tafsl. The Tafsl step needs a Moen code first, and Tafsl cells are cleared whenever the
 * Moen code changes.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using EvlaLix.Search_Select;
using ClassLayer.Settings;
using ClassLayer;

namespace EvlaLix.Settings
{
    public partial class frmSettings : Form
    {
        //----------------------------- کد حسابداری مالیات برگشت از خرید وارداتی
        private void dgMal_BKh_V_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Any exception, such as a null cell Value reaching ToString or a Tafsir_Pazir text
            // that Convert.ToBoolean cannot parse, is caught below and its message shown in a
            // warning box.
            try
            {
                // An empty grid has no CurrentRow, so nothing below may run without at least one
                // row.
                if (dgMal_BKh_V.Rows.Count > 0)
                {
                    // Moen step: it runs only when the selected cell is the Moen code or Moen name
                    // of the current row.
                    if (dgMal_BKh_V["Nam_Moen_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Selected == true || dgMal_BKh_V["Cd_Moen_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Selected == true)
                    {
                        // The globals start out holding the row's current Moen values, so if the
                        // dialog leaves them unchanged the row keeps what it had.
                        GlobalVars.Global_Code_Hesab_Sarfasl = dgMal_BKh_V["Cd_Moen_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dgMal_BKh_V["Nam_Moen_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Value.ToString().Trim();
                        // The only difference between the two branches is the focus hint passed to
                        // the search form, code or name.
                        if (dgMal_BKh_V["Cd_Moen_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Selected == true)
                        {
                            // The search text is reset so the dialog opens unfiltered.
                            GlobalVars.Global_Search_Str = ""; frmSearch_Select_Moein frm = new frmSearch_Select_Moein("frmSettings", "", "Focus_On_Code");
                            frm.StartPosition = FormStartPosition.CenterParent; frm.ShowDialog();
                        }
                        else if (dgMal_BKh_V["Nam_Moen_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Selected == true)
                        {
                            GlobalVars.Global_Search_Str = ""; frmSearch_Select_Moein frm = new frmSearch_Select_Moein("frmSettings", "", "Focus_On_Name");
                            frm.StartPosition = FormStartPosition.CenterParent; frm.ShowDialog();
                        }
                        // The cell value is compared untrimmed against a trimmed global, so a cell
                        // holding "1010 " counts as changed when the global holds "1010". Any
                        // change clears the Tafsl cells, because a Tafsl picked under the old Moen
                        // account no longer applies.
                        if (dgMal_BKh_V["Cd_Moen_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
                        {
                            dgMal_BKh_V["Cd_Tafsl_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Value = "";
                            dgMal_BKh_V["Nam_Tafsl_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Value = "";
                        }
                        // An empty global code means no account was chosen. The whole row is then
                        // blanked, with an empty table name and ID "0".
                        if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
                        {
                            dgMal_BKh_V["Cd_Tafsl_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Value = "";
                            dgMal_BKh_V["Nam_Tafsl_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Value = "";
                            dgMal_BKh_V["Cd_Moen_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Value = "";
                            dgMal_BKh_V["Nam_Moen_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Value = "";
                            dgMal_BKh_V["Name_tbl_Hesab_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Value = "";
                            dgMal_BKh_V["ID_tbl_Hesab_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Value = "0";
                        }
                        else
                        {
                            dgMal_BKh_V["Cd_Moen_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                            dgMal_BKh_V["Nam_Moen_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                            // dtSearch is a form field that is replaced here. The Tafsl step below
                            // overwrites it again.
                            dtSearch = new DataTable();
                            // Apostrophes in the code are doubled before it goes into the SQL
                            // literal, so a code such as 12'3 is sent as 12''3. The query returns
                            // the account's ID and Mahiyat_Hesab_Sarfasl, but only the ID is used.
                            dtSearch = setting_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count > 0)
                            {
                                // The account reference is pointed at the Moen row in tbl_Sarfasl
                                // only while no Tafsl code is set. A Tafsl that is still present
                                // keeps its own table name and ID.
                                if (dgMal_BKh_V["Cd_Tafsl_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Value.ToString().Trim() == "")
                                {
                                    dgMal_BKh_V["Name_tbl_Hesab_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                                    dgMal_BKh_V["ID_tbl_Hesab_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                                }
                            }
                            else
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای مالیات برگشت از خرید وارداتی از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                                   MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }
                    }
                    // Tafsl step. It is a separate if, not an else, so it also runs when a Tafsl
                    // cell is selected together with a Moen cell.
                    if (dgMal_BKh_V["Nam_Tafsl_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Selected == true || dgMal_BKh_V["Cd_Tafsl_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Selected == true)
                    {
                        // With no Moen code there is nothing to choose a Tafsl under, so the Tafsl
                        // cells are cleared and the reference is reset to tbl_Sarfasl with ID "0".
                        if (dgMal_BKh_V["Cd_Moen_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Value.ToString().Trim() == "")
                        {
                            dgMal_BKh_V["Cd_Tafsl_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Value = "";
                            dgMal_BKh_V["Nam_Tafsl_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Value = "";
                            dgMal_BKh_V["Name_tbl_Hesab_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgMal_BKh_V["ID_tbl_Hesab_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Value = "0";
                            return;
                        }
                        dtSearch = new DataTable();
                        // The Tafsir_Pazir flag of the Moen account decides whether it may carry a
                        // Tafsl at all.
                        dtSearch = setting_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgMal_BKh_V["Cd_Moen_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                        // If the Moen code is no longer in tbl_Sarfasl, the whole row is cleared
                        // and the user is warned.
                        if (dtSearch.Rows.Count == 0)
                        {
                            dgMal_BKh_V["Cd_Moen_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Value = "";
                            dgMal_BKh_V["Nam_Moen_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Value = "";
                            dgMal_BKh_V["Cd_Tafsl_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Value = "";
                            dgMal_BKh_V["Nam_Tafsl_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Value = "";
                            dgMal_BKh_V["Name_tbl_Hesab_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgMal_BKh_V["ID_tbl_Hesab_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Value = "0";
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین برای مالیات برگشت از خرید وارداتی از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                                   MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        // An account that does not take a Tafsl gets its Tafsl cells cleared and
                        // its reference reset to the Moen table.
                        if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                        {
                            dgMal_BKh_V["Cd_Tafsl_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Value = "";
                            dgMal_BKh_V["Nam_Tafsl_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Value = "";
                            dgMal_BKh_V["Name_tbl_Hesab_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgMal_BKh_V["ID_tbl_Hesab_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Value = "0";
                            return;
                        }
                        if (dgMal_BKh_V["Cd_Tafsl_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Selected == true)
                        {
                            GlobalVars.Global_Search_Str = "";
                            // The globals are loaded with the row's current Tafsl values, table
                            // name and ID, so an unchanged dialog result writes back the same
                            // values.
                            GlobalVars.Global_Code_Hesab_Sarfasl = dgMal_BKh_V["Cd_Tafsl_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Name_Hesab_Sarfasl = dgMal_BKh_V["Nam_Tafsl_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Type_Hesab = dgMal_BKh_V["Name_tbl_Hesab_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_ID_tbl = dgMal_BKh_V["ID_tbl_Hesab_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Value.ToString().Trim();
                            // The Moen code is passed so the search form knows which account the
                            // Tafsl belongs to. Both branches pass "Focus_On_Name".
                            frmSearch_Select_Tafsil2 frm = new frmSearch_Select_Tafsil2("frmSettings", dgMal_BKh_V["Cd_Moen_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                            frm.StartPosition = FormStartPosition.CenterParent; frm.ShowDialog();
                        }
                        else if (dgMal_BKh_V["Nam_Tafsl_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Selected == true)
                        {
                            GlobalVars.Global_Search_Str = "";
                            GlobalVars.Global_Code_Hesab_Sarfasl = dgMal_BKh_V["Cd_Tafsl_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Name_Hesab_Sarfasl = dgMal_BKh_V["Nam_Tafsl_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Type_Hesab = dgMal_BKh_V["Name_tbl_Hesab_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_ID_tbl = dgMal_BKh_V["ID_tbl_Hesab_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Value.ToString().Trim();
                            frmSearch_Select_Tafsil2 frm = new frmSearch_Select_Tafsil2("frmSettings", dgMal_BKh_V["Cd_Moen_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                            frm.StartPosition = FormStartPosition.CenterParent; frm.ShowDialog();
                        }
                        // These writes run after either dialog closes and copy all four shared
                        // fields into the row, replacing the Tafsl code, name, table name and ID
                        // together.
                        dgMal_BKh_V["Cd_Tafsl_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                        dgMal_BKh_V["Nam_Tafsl_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                        dgMal_BKh_V["Name_tbl_Hesab_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                        dgMal_BKh_V["ID_tbl_Hesab_Mal_BKh_V", dgMal_BKh_V.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;
                    }
                }

            }
            catch (Exception ex)
            {
                // Errors are shown with the same right-aligned warning box used elsewhere, and the
                // handler then exits without changing anything further.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                                   MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return;
            }
        }



    }
}
