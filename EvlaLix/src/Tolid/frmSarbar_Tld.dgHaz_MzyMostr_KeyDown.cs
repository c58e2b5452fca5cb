/*
 * Handles a key press by opening a lookup dialog for the cell selected in the dgHesab_Sarbar grid
 * and writing the result back into that row. A selected code or name cell of the Moen account
 * opens frmSearch_Select_Moein; a selected code or name cell of the Tafsl account opens
 * frmSearch_Select_Tafsil2. Values pass to and from each dialog through the static GlobalVars
 * fields, so these are loaded before ShowDialog and read after it returns. Each lookup is then
 * checked against tbl_Sarfasl, and the row's table name and ID cells are set to match.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using ClassLayer;
using FarsiMessageBox;
using ClassLayer.Tolid;
using System.Data.SqlClient;
namespace EvlaLix.Tolid
{
    public partial class frmSarbar_Tld : Form
    {
        /// <summary>
        /// Each key press is handled the same way, since e is not read. The two checks below are
        /// independent and neither is an else of the other. If both a Moen cell and a Tafsl cell
        /// are selected, the Moen dialog runs first, and then the Tafsl check sees the Moen code it
        /// just wrote.
        /// </summary>
        private void dgHaz_MzyMostr_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Both the first block and the second block index the grid by CurrentRow. If no
                // row is current, this throws a NullReferenceException, which the catch at the end
                // turns into a message box.
                if (dgHesab_Sarbar["Nam_Moen_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Selected
                    || dgHesab_Sarbar["Cd_Moen_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Selected)
                {
                    // The current values are saved first. If the dialog leaves GlobalVars
                    // unchanged, the same code and name are written back and the row stays as it
                    // was.
                    GlobalVars.Global_Code_Hesab_Sarfasl = dgHesab_Sarbar["Cd_Moen_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Value.ToString().Trim();
                    GlobalVars.Global_Name_Hesab_Sarfasl = dgHesab_Sarbar["Nam_Moen_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Value.ToString().Trim();

                    // The two branches differ only in the focus mode passed to the dialog.
                    // Global_Search_Str is reset so the dialog opens with no search text.
                    if (dgHesab_Sarbar["Cd_Moen_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        Search_Select.frmSearch_Select_Moein frmSearch_Select_Moein_class = new Search_Select.frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Code");
                        frmSearch_Select_Moein_class.StartPosition = FormStartPosition.CenterParent;
                        frmSearch_Select_Moein_class.ShowDialog();
                    }
                    else if (dgHesab_Sarbar["Nam_Moen_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        Search_Select.frmSearch_Select_Moein frmSearch_Select_Moein_class = new Search_Select.frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Name");
                        frmSearch_Select_Moein_class.StartPosition = FormStartPosition.CenterParent;
                        frmSearch_Select_Moein_class.ShowDialog();
                    }
                    // The cell is compared untrimmed with the trimmed global. For example, a cell
                    // holding "101 " and a global holding "101" count as different, so the Tafsl
                    // cells are cleared even though the code did not change.
                    if (dgHesab_Sarbar["Cd_Moen_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)//تغییر کد خودش
                    {
                        dgHesab_Sarbar["Cd_Tafsl_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Value = "";
                        dgHesab_Sarbar["Nam_Tafsl_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Value = "";
                    }
                    // An empty code after the dialog empties the whole Moen/Tafsl part of the row
                    // and sets its ID to "0".
                    if (GlobalVars.Global_Code_Hesab_Sarfasl == "")//پاک کردن حسابها
                    {
                        dgHesab_Sarbar["Cd_Tafsl_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Value = "";
                        dgHesab_Sarbar["Nam_Tafsl_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Value = "";
                        dgHesab_Sarbar["Cd_Moen_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Value = "";
                        dgHesab_Sarbar["Nam_Moen_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Value = "";
                        dgHesab_Sarbar["Name_tbl_Hesab_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Value = "";
                        dgHesab_Sarbar["ID_tbl_Hesab_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Value = "0";
                    }
                    else
                    {
                        // The code and name are written back before the lookup. They therefore
                        // stay in the row even when the lookup below finds no account.
                        dgHesab_Sarbar["Cd_Moen_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                        dgHesab_Sarbar["Nam_Moen_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                        // Single quotes are doubled inside the N'...' literal, so a code such as
                        // a'b is sent as a''b. A null global becomes an empty string.
                        dtSearch = Sarbar_Tolid_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl " +
                             "from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + (GlobalVars.Global_Code_Hesab_Sarfasl ?? "").Replace("'", "''") + "'");
                        // Only the first matching row is used. When no row matches,
                        // Name_tbl_Hesab_Sarbar and ID_tbl_Hesab_Sarbar keep their previous values
                        // and only a message is shown.
                        if (dtSearch.Rows.Count > 0)
                        {
                            dgHesab_Sarbar["Name_tbl_Hesab_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgHesab_Sarbar["ID_tbl_Hesab_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                        }
                        else
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای حساب سربار از سیستم حذف شده است"
                                   , "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK
                                   , System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        }
                    }
                }
                // The Tafsl dialog is only useful under a valid Moen account. The three early
                // returns below reset the Tafsl part of the row to "tbl_Sarfasl" with ID "0" and
                // skip the dialog.
                if (dgHesab_Sarbar["Nam_Tafsl_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Selected
                    || dgHesab_Sarbar["Cd_Tafsl_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Selected)//بسته به نام یا کد تفصیل جستجو می شود
                {
                    // A blank Moen code ends the handler without querying the database.
                    if (dgHesab_Sarbar["Cd_Moen_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Value.ToString().Trim() == "")
                    {
                        dgHesab_Sarbar["Cd_Tafsl_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Value = "";
                        dgHesab_Sarbar["Nam_Tafsl_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Value = "";
                        dgHesab_Sarbar["Name_tbl_Hesab_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgHesab_Sarbar["ID_tbl_Hesab_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Value = "0";
                        return;
                    }
                    // This reads the Moen code straight from the grid rather than from GlobalVars,
                    // so it also covers a row the first block did not touch during this key press.
                    dtSearch = Sarbar_Tolid_class.select("select Tafsir_Pazir from tbl_Sarfasl" +
                        " where Code_Hesab_Sarfasl=N'" +
                        dgHesab_Sarbar["Cd_Moen_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                    // A Moen code that no longer exists in tbl_Sarfasl clears the Moen and Tafsl
                    // cells of the row before the warning is shown.
                    if (dtSearch.Rows.Count <= 0)
                    {
                        dgHesab_Sarbar["Cd_Moen_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Value = "";
                        dgHesab_Sarbar["Nam_Moen_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Value = "";
                        dgHesab_Sarbar["Cd_Tafsl_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Value = "";
                        dgHesab_Sarbar["Nam_Tafsl_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Value = "";
                        dgHesab_Sarbar["Name_tbl_Hesab_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgHesab_Sarbar["ID_tbl_Hesab_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Value = "0";
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین سربار از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        return;
                    }
                    else if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                    {
                        // This runs when Tafsir_Pazir is false. A null Tafsir_Pazir turns into an
                        // empty string, and Convert.ToBoolean throws on it; the catch below
                        // reports that error.
                        dgHesab_Sarbar["Cd_Tafsl_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Value = "";
                        dgHesab_Sarbar["Nam_Tafsl_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Value = "";
                        dgHesab_Sarbar["Name_tbl_Hesab_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgHesab_Sarbar["ID_tbl_Hesab_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Value = "0";
                        return;
                    }
                    // Global_Code_Hesab_Sarfasl and Global_Name_Hesab_Sarfasl are reused here for
                    // the Tafsl code and name, which replaces any Moen values the first block left
                    // in them. Table name and ID go through Global_Type_Hesab and Global_ID_tbl.
                    if (dgHesab_Sarbar["Cd_Tafsl_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        GlobalVars.Global_Code_Hesab_Sarfasl = dgHesab_Sarbar["Cd_Tafsl_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dgHesab_Sarbar["Nam_Tafsl_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Type_Hesab = dgHesab_Sarbar["Name_tbl_Hesab_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_ID_tbl = dgHesab_Sarbar["ID_tbl_Hesab_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Value.ToString().Trim();

                        // The Moen code is passed to the dialog so it can search within that
                        // account. Both the code branch and the name branch pass the same focus
                        // mode.
                        Search_Select.frmSearch_Select_Tafsil2 frmSearch_Select_Tafsil_class = new Search_Select.frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany"
                            , dgHesab_Sarbar["Cd_Moen_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                        frmSearch_Select_Tafsil_class.StartPosition = FormStartPosition.CenterParent;
                        frmSearch_Select_Tafsil_class.ShowDialog();
                    }
                    else if (dgHesab_Sarbar["Nam_Tafsl_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        GlobalVars.Global_Code_Hesab_Sarfasl = dgHesab_Sarbar["Cd_Tafsl_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dgHesab_Sarbar["Nam_Tafsl_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Type_Hesab = dgHesab_Sarbar["Name_tbl_Hesab_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_ID_tbl = dgHesab_Sarbar["ID_tbl_Hesab_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Value.ToString().Trim();

                        Search_Select.frmSearch_Select_Tafsil2 frmSearch_Select_Tafsil_class = new Search_Select.frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany"
                            , dgHesab_Sarbar["Cd_Moen_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                        frmSearch_Select_Tafsil_class.StartPosition = FormStartPosition.CenterParent;
                        frmSearch_Select_Tafsil_class.ShowDialog();
                    }
                    // All four Tafsl cells are overwritten from GlobalVars after either dialog
                    // closes. If the dialog changed nothing, the values loaded just before it are
                    // written back unchanged.
                    dgHesab_Sarbar["Cd_Tafsl_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                    dgHesab_Sarbar["Nam_Tafsl_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                    dgHesab_Sarbar["Name_tbl_Hesab_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                    dgHesab_Sarbar["ID_tbl_Hesab_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;

                }
            }
            catch (Exception ex)
            {
                // Any exception from grid access, a null cell value, the SQL select or the bool
                // conversion ends the handler here. Changes already written to the row stay in
                // place.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
            }
        }






        #region "Designer"

        /// <summary>
        /// Standard form disposal: the designer's component container is disposed only on an
        /// explicit dispose, and the base Form always runs its own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
