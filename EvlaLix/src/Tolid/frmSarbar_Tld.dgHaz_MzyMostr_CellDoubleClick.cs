/*
 * Lets the user pick accounts for the current row of the dgHesab_Sarbar grid through modal search
 * dialogs: a Moen-level account in the code and name columns, then an optional Tafsil-level
 * account under it. Values pass to and from the dialogs only through ClassLayer.GlobalVars. Each
 * field is filled from the row before a dialog opens and read back into the row after it closes.
 * Between dialogs, tbl_Sarfasl is queried to resolve the chosen Moen code to its ID_tbl_Sarfasl
 * and to check its Tafsir_Pazir flag.
 */
using ClassLayer.Tolid;
using FarsiMessageBox;
using System;
using System.Windows.Forms;

namespace EvlaLix.Tolid

{
    public partial class frmSarbar_Tld : Form
    {
        /// <summary>
        /// Neither sender nor e is read. The work is driven only by which cells of dgHesab_Sarbar's
        /// current row are selected, so the handler can be attached to any grid event with this
        /// signature.
        /// </summary>
        private void dgHaz_MzyMostr_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Every failure below ends in the catch, including a null cell Value or a null
            // CurrentRow, and is shown as a message box instead of propagating.
            try
            {
                if (dgHesab_Sarbar.Rows.Count > 0)
                {
                    // The Moen block and the Tafsil block further down are independent ifs, not
                    // if/else. If cells from both column pairs are selected, both run in turn on
                    // the same row.
                    if (dgHesab_Sarbar["Nam_Moen_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Selected ||
                        dgHesab_Sarbar["Cd_Moen_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Selected)
                    {
                        // Seeding the globals with the row's current code and name means that if
                        // the dialog leaves them as they are, the later write-back restores the
                        // same, trimmed, values.
                        ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl =
                            dgHesab_Sarbar["Cd_Moen_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Value.ToString().Trim();
                        ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl =
                            dgHesab_Sarbar["Nam_Moen_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Value.ToString().Trim();
                        // Code and name open the same dialog and differ only in the focus
                        // argument. Global_Search_Str is emptied first so no earlier search text
                        // carries over.
                        if (dgHesab_Sarbar["Cd_Moen_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Selected)
                        {
                            ClassLayer.GlobalVars.Global_Search_Str = "";
                            Search_Select.frmSearch_Select_Moein _frm = new Search_Select.frmSearch_Select_Moein(
                                "frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Code");
                            _frm.StartPosition = FormStartPosition.CenterParent;
                            _frm.ShowDialog();
                        }
                        else if (dgHesab_Sarbar["Nam_Moen_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Selected)
                        {
                            ClassLayer.GlobalVars.Global_Search_Str = "";
                            Search_Select.frmSearch_Select_Moein sss = new Search_Select.frmSearch_Select_Moein(
                                "frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Name");
                            sss.StartPosition = FormStartPosition.CenterParent;
                            sss.ShowDialog();
                        }
                        // If the Moen code has changed, any Tafsil already on the row belonged to
                        // the old Moen and is blanked.
                        if (dgHesab_Sarbar["Cd_Moen_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Value.ToString() !=
                            ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl)
                        {
                            dgHesab_Sarbar["Cd_Tafsl_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Value = "";
                            dgHesab_Sarbar["Nam_Tafsl_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Value = "";
                        }
                        // An empty global code is treated as clearing the selection. All six
                        // columns are reset, with the ID set to "0" and the table name set to an
                        // empty string.
                        if (ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl == "")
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
                            // The code and name cells are written before the lookup, so they hold
                            // the new Moen even if the lookup below finds no row.
                            dgHesab_Sarbar["Cd_Moen_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Value =
                                ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl;
                            dgHesab_Sarbar["Nam_Moen_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Value =
                                ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;
                            // Single quotes are doubled before the code is concatenated into the
                            // SQL. For example, a code of 12'3 is sent as N'12''3'.
                            dtSearch = Sarbar_Tolid_class.select(
                                "select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" +
                                ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                            // Only the first matching row's ID is used. When nothing matches,
                            // Name_tbl_Hesab_Sarbar and ID_tbl_Hesab_Sarbar keep whatever they
                            // held before.
                            if (dtSearch.Rows.Count > 0)
                            {
                                dgHesab_Sarbar["Name_tbl_Hesab_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Value =
                                    "tbl_Sarfasl";
                                dgHesab_Sarbar["ID_tbl_Hesab_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Value =
                                    dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                            }
                            else
                            {
                                MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای حساب سربار از سیستم حذف شده است",
                                    "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            }
                        }
                    }
                    // A Tafsil can be chosen only under a Moen that is already set on the row and
                    // that still exists in tbl_Sarfasl with Tafsir_Pazir true.
                    if (dgHesab_Sarbar["Nam_Tafsl_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Selected ||
                        dgHesab_Sarbar["Cd_Tafsl_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Selected)
                    {
                        // With no Moen on the row, the Tafsil columns are reset. Here the table
                        // name falls back to "tbl_Sarfasl" rather than the empty string used in
                        // the Moen clear branch.
                        if (dgHesab_Sarbar["Cd_Moen_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Value.ToString().Trim() ==
                            "")
                        {
                            dgHesab_Sarbar["Cd_Tafsl_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Value = "";
                            dgHesab_Sarbar["Nam_Tafsl_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Value = "";
                            dgHesab_Sarbar["Name_tbl_Hesab_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Value =
                                "tbl_Sarfasl";
                            dgHesab_Sarbar["ID_tbl_Hesab_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Value = "0";
                        }
                        else
                        {
                            // The Moen code is trimmed and has its quotes doubled for the query,
                            // but it is passed untrimmed to the Tafsil dialog further down.
                            dtSearch = Sarbar_Tolid_class.select(
                                "select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" +
                                dgHesab_Sarbar["Cd_Moen_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Value.ToString()
                                    .Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count > 0)
                            {
                                // The flag is parsed from its string form, so "True" or "False"
                                // are accepted. A DBNull column becomes an empty string, which
                                // makes Convert.ToBoolean throw, and the message is then shown by
                                // the catch.
                                if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                                {
                                    dgHesab_Sarbar["Cd_Tafsl_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Value = "";
                                    dgHesab_Sarbar["Nam_Tafsl_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Value = "";
                                    dgHesab_Sarbar["Name_tbl_Hesab_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Value =
                                        "tbl_Sarfasl";
                                    dgHesab_Sarbar["ID_tbl_Hesab_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Value = "0";
                                    // Returning here skips the write-back below, so the reset
                                    // values stay on the row.
                                    return;
                                }
                                // Both the code and name branches pass "Focus_On_Name" to the
                                // dialog. The only difference between them is which cell triggered
                                // the dialog.
                                if (dgHesab_Sarbar["Cd_Tafsl_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Selected)
                                {
                                    ClassLayer.GlobalVars.Global_Search_Str = "";
                                    ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl =
                                        dgHesab_Sarbar["Cd_Tafsl_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Value
                                            .ToString().Trim();
                                    ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl =
                                        dgHesab_Sarbar["Nam_Tafsl_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Value
                                            .ToString().Trim();
                                    // The table name and ID are passed through the globals along
                                    // with the code and name. This keeps all four values together
                                    // when they are written back after the dialog.
                                    ClassLayer.GlobalVars.Global_Type_Hesab =
                                        dgHesab_Sarbar["Name_tbl_Hesab_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Value
                                            .ToString().Trim();
                                    ClassLayer.GlobalVars.Global_ID_tbl =
                                        dgHesab_Sarbar["ID_tbl_Hesab_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Value
                                            .ToString().Trim();
                                    // The dialog receives the row's Moen code so it can work in
                                    // the context of that account. Everything else it needs comes
                                    // from the globals set just above.
                                    Search_Select.frmSearch_Select_Tafsil2 cc = new Search_Select.frmSearch_Select_Tafsil2(
                                        "frm_Hesab_Sarfasl_Vahed_Sazemany",
                                        dgHesab_Sarbar["Cd_Moen_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Value
                                            .ToString(), "Focus_On_Name");
                                    cc.StartPosition = FormStartPosition.CenterParent;
                                    cc.ShowDialog();
                                }
                                else if (dgHesab_Sarbar["Nam_Tafsl_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Selected)
                                {
                                    ClassLayer.GlobalVars.Global_Search_Str = "";
                                    ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl =
                                        dgHesab_Sarbar["Cd_Tafsl_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Value
                                            .ToString().Trim();
                                    ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl =
                                        dgHesab_Sarbar["Nam_Tafsl_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Value
                                            .ToString().Trim();
                                    ClassLayer.GlobalVars.Global_Type_Hesab =
                                        dgHesab_Sarbar["Name_tbl_Hesab_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Value
                                            .ToString().Trim();
                                    ClassLayer.GlobalVars.Global_ID_tbl =
                                        dgHesab_Sarbar["ID_tbl_Hesab_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Value
                                            .ToString().Trim();
                                    Search_Select.frmSearch_Select_Tafsil2 dt =
                                        new Search_Select.frmSearch_Select_Tafsil2(
                                            "frm_Hesab_Sarfasl_Vahed_Sazemany",
                                            dgHesab_Sarbar["Cd_Moen_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Value
                                                .ToString(),
                                            "Focus_On_Name");
                                    dt.StartPosition = FormStartPosition.CenterParent;
                                    dt.ShowDialog();
                                }
                                // All four Tafsil-related cells are overwritten from the globals
                                // after the dialog closes. If the dialog leaves the globals alone,
                                // the row simply gets back its own trimmed values.
                                dgHesab_Sarbar["Cd_Tafsl_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Value =
                                    ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl;
                                dgHesab_Sarbar["Nam_Tafsl_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Value =
                                    ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;
                                dgHesab_Sarbar["Name_tbl_Hesab_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Value =
                                    ClassLayer.GlobalVars.Global_Type_Hesab;
                                dgHesab_Sarbar["ID_tbl_Hesab_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Value =
                                    ClassLayer.GlobalVars.Global_ID_tbl;
                            }
                            else
                            {
                                // The Moen code on the row no longer matches any tbl_Sarfasl row,
                                // so both account levels are cleared before the warning is shown.
                                dgHesab_Sarbar["Cd_Moen_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Value = "";
                                dgHesab_Sarbar["Nam_Moen_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Value = "";
                                dgHesab_Sarbar["Cd_Tafsl_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Value = "";
                                dgHesab_Sarbar["Nam_Tafsl_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Value = "";
                                dgHesab_Sarbar["Name_tbl_Hesab_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Value =
                                    "tbl_Sarfasl";
                                dgHesab_Sarbar["ID_tbl_Hesab_Sarbar", dgHesab_Sarbar.CurrentRow.Index].Value = "0";
                                MsgBox.ShowMessage(0, ".حساب معین برای حساب سربار از سیستم حذف شده است",
                                    "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                        }
                    }
                }
            }
            catch (Exception ff)
            {
                // Only the exception text is shown. Any cells already changed before the failure
                // keep their new values, because nothing is rolled back.
                MsgBox.ShowMessage(0, ff.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
