/*
 * Handles a double-click on the DGDarAmad grid, where each row holds a debit (Bed) and a credit
 * (Bes) account pair: a ledger (Moen) account and an optional detail (Tafsl) account under it.
 * Depending on which cell of the current row is selected, it opens a Moen or Tafsil picker dialog
 * and copies the result back into the row. Data passes to and from the dialogs through the static
 * GlobalVars fields, which are seeded from the row before each dialog opens and read back after it
 * closes. Each Moen code is checked against tbl_Sarfasl, and the row's link columns are set to the
 * table name and ID of the account in use. Calculate_DGDarAmad recomputes the grid at the end, or
 * after an exception.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using EvlaLix.Search_Select;
using ClassLayer;
using System.Data.SqlClient;
using FarsiMessageBox;
using DevComponents.DotNetBar;
using System.Drawing.Imaging;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmBargasht_AZ_Forosh : Form
    {
        /// <summary>
        /// The four selection blocks below are separate ifs, not else-ifs, so more than one can run
        /// if several of their cells are selected. They run in order: debit Moen, debit Tafsil,
        /// credit Moen, credit Tafsil. Any return inside a Tafsil block skips the later blocks and
        /// the final Calculate_DGDarAmad call.
        /// </summary>
        private void DGDarAmad_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Any exception, including a failed boolean conversion or a null cell value, is
            // handled by the catch below. It still recalculates the grid and then shows the
            // message.
            try
            {
                // With an empty grid nothing is read or recalculated.
                if (DGDarAmad.Rows.Count > 0)
                {
                    // Debit Moen block: runs when the code cell or the name cell of the current
                    // row's debit Moen is selected.
                    if (DGDarAmad["Nam_Moen_DarAmad_Bed", DGDarAmad.CurrentRow.Index].Selected || DGDarAmad["Cd_Moen_DarAmad_Bed", DGDarAmad.CurrentRow.Index].Selected)
                    {
                        // Seeds the shared globals with the row's current Moen code and name. If
                        // the dialog leaves them unchanged, the same values are written back, so
                        // the row keeps its account.
                        GlobalVars.Global_Code_Hesab_Sarfasl = DGDarAmad["Cd_Moen_DarAmad_Bed", DGDarAmad.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = DGDarAmad["Nam_Moen_DarAmad_Bed", DGDarAmad.CurrentRow.Index].Value.ToString().Trim();
                        // The two branches differ only in the third constructor argument,
                        // "Focus_On_Code" versus "Focus_On_Name", which depends on which of the
                        // two cells was selected.
                        if (DGDarAmad["Cd_Moen_DarAmad_Bed", DGDarAmad.CurrentRow.Index].Selected)
                        {
                            // The search string is cleared before every dialog, so no filter left
                            // over from an earlier search carries into this one.
                            GlobalVars.Global_Search_Str = "";
                            frmSearch_Select_Moein frmSearch_Select_Moein = new frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Code");
                            frmSearch_Select_Moein.StartPosition = FormStartPosition.CenterParent;
                            frmSearch_Select_Moein.ShowDialog();
                        }
                        else if (DGDarAmad["Nam_Moen_DarAmad_Bed", DGDarAmad.CurrentRow.Index].Selected)
                        {
                            GlobalVars.Global_Search_Str = "";
                            frmSearch_Select_Moein frmSearch_Select_Moein = new frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Name");
                            frmSearch_Select_Moein.StartPosition = FormStartPosition.CenterParent;
                            frmSearch_Select_Moein.ShowDialog();
                        }
                        // A Tafsil account belongs to one Moen account. When the code left in the
                        // globals differs from the row's current Moen code, the old Tafsil code
                        // and name no longer fit and are blanked. The link columns are left as
                        // they are until later in this block.
                        if (DGDarAmad["Cd_Moen_DarAmad_Bed", DGDarAmad.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
                        {
                            DGDarAmad["Cd_Tafsl_DarAmad_Bed", DGDarAmad.CurrentRow.Index].Value = "";
                            DGDarAmad["Nam_Tafsl_DarAmad_Bed", DGDarAmad.CurrentRow.Index].Value = "";
                        }

                        // An empty code after the dialog means no Moen account. All six debit
                        // cells are reset, and the link ID becomes "0" with an empty table name.
                        if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
                        {
                            DGDarAmad["Cd_Tafsl_DarAmad_Bed", DGDarAmad.CurrentRow.Index].Value = "";
                            DGDarAmad["Nam_Tafsl_DarAmad_Bed", DGDarAmad.CurrentRow.Index].Value = "";
                            DGDarAmad["Cd_Moen_DarAmad_Bed", DGDarAmad.CurrentRow.Index].Value = "";
                            DGDarAmad["Nam_Moen_DarAmad_Bed", DGDarAmad.CurrentRow.Index].Value = "";
                            DGDarAmad["Name_tbl_Hesab_DarAmad_Bed", DGDarAmad.CurrentRow.Index].Value = "";
                            DGDarAmad["ID_tbl_Hesab_DarAmad_Bed", DGDarAmad.CurrentRow.Index].Value = "0";
                        }
                        else
                        {
                            // The chosen Moen code and name go into the row before the lookup.
                            // They stay there even if the lookup finds no matching account.
                            DGDarAmad["Cd_Moen_DarAmad_Bed", DGDarAmad.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                            DGDarAmad["Nam_Moen_DarAmad_Bed", DGDarAmad.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                            // Single quotes are doubled before the code is placed inside the
                            // N'...' literal, so a code containing a quote does not end the string
                            // early. The result goes into the shared dtSearch field, which every
                            // later query here overwrites.
                            dtSearch = s1_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                            // No row means the code is not in tbl_Sarfasl. The else branch then
                            // only shows an exclamation message, and the row keeps the code and
                            // name just written.
                            if (dtSearch.Rows.Count > 0)
                            {
                                // The link columns point at the Moen account only when no Tafsil
                                // is set. If the same Moen account was picked again and its Tafsil
                                // survived the check above, the link keeps pointing at the
                                // Tafsil's own table and ID. For example, Moen ID 15 is stored
                                // only when the Tafsil code cell is blank.
                                if (DGDarAmad["Cd_Tafsl_DarAmad_Bed", DGDarAmad.CurrentRow.Index].Value.ToString().Trim() == "")
                                {
                                    DGDarAmad["Name_tbl_Hesab_DarAmad_Bed", DGDarAmad.CurrentRow.Index].Value = "tbl_Sarfasl";
                                    DGDarAmad["ID_tbl_Hesab_DarAmad_Bed", DGDarAmad.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                                }
                            }
                            else
                                MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای حساب بدهکاری اضافات و درآمد از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                        }
                    }
                    // Debit Tafsil block: runs when the debit Tafsil code or name cell is
                    // selected. It needs a Moen account on the same side, and that account must
                    // allow detail accounts.
                    if (DGDarAmad["Nam_Tafsl_DarAmad_Bed", DGDarAmad.CurrentRow.Index].Selected || DGDarAmad["Cd_Tafsl_DarAmad_Bed", DGDarAmad.CurrentRow.Index].Selected)
                    {
                        // Without a Moen code a Tafsil cannot be chosen. The Tafsil cells are
                        // cleared and the link is set to tbl_Sarfasl with ID "0".
                        if (DGDarAmad["Cd_Moen_DarAmad_Bed", DGDarAmad.CurrentRow.Index].Value.ToString().Trim() == "")
                        {
                            DGDarAmad["Cd_Tafsl_DarAmad_Bed", DGDarAmad.CurrentRow.Index].Value = "";
                            DGDarAmad["Nam_Tafsl_DarAmad_Bed", DGDarAmad.CurrentRow.Index].Value = "";
                            DGDarAmad["Name_tbl_Hesab_DarAmad_Bed", DGDarAmad.CurrentRow.Index].Value = "tbl_Sarfasl";
                            DGDarAmad["ID_tbl_Hesab_DarAmad_Bed", DGDarAmad.CurrentRow.Index].Value = "0";
                            // Returning here skips the credit-side blocks and Calculate_DGDarAmad.
                            return;
                        }
                        else
                        {
                            // Reads the Tafsir_Pazir flag of the row's Moen account, using the
                            // same quote doubling as the Moen lookup.
                            dtSearch = s1_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + DGDarAmad["Cd_Moen_DarAmad_Bed", DGDarAmad.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count > 0)
                            {
                                // Convert.ToBoolean on a string accepts only "True" or "False", in
                                // any case. Any other text throws FormatException, and the catch
                                // handles it. For example, a database NULL becomes "" through
                                // ToString and throws. "1" also throws.
                                if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                                {

                                    // Both branches are identical, and both pass "Focus_On_Name".
                                    // Which cell is selected does not change the dialog here.
                                    if (DGDarAmad["Cd_Tafsl_DarAmad_Bed", DGDarAmad.CurrentRow.Index].Selected)
                                    {
                                        GlobalVars.Global_Search_Str = "";
                                        // Seeds all four globals with the current Tafsil code,
                                        // name, link table and link ID. A dialog closed without a
                                        // new selection then writes back the same four values.
                                        GlobalVars.Global_Code_Hesab_Sarfasl = DGDarAmad["Cd_Tafsl_DarAmad_Bed", DGDarAmad.CurrentRow.Index].Value.ToString().Trim();
                                        GlobalVars.Global_Name_Hesab_Sarfasl = DGDarAmad["Nam_Tafsl_DarAmad_Bed", DGDarAmad.CurrentRow.Index].Value.ToString().Trim();
                                        // The table name and ID are taken from the row because a
                                        // Tafsil can be stored in a table other than tbl_Sarfasl.
                                        // That is why they travel together with the code and name.
                                        GlobalVars.Global_Type_Hesab = DGDarAmad["Name_tbl_Hesab_DarAmad_Bed", DGDarAmad.CurrentRow.Index].Value.ToString().Trim();
                                        GlobalVars.Global_ID_tbl = DGDarAmad["ID_tbl_Hesab_DarAmad_Bed", DGDarAmad.CurrentRow.Index].Value.ToString().Trim();
                                        // The Moen code is passed untrimmed as the second
                                        // argument. In the Moen picker above, the same argument is
                                        // "".
                                        frmSearch_Select_Tafsil2 frmSearch_Select_Tafsil2 = new frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", DGDarAmad["Cd_Moen_DarAmad_Bed", DGDarAmad.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                                        frmSearch_Select_Tafsil2.StartPosition = FormStartPosition.CenterParent;
                                        frmSearch_Select_Tafsil2.ShowDialog();
                                    }
                                    else if (DGDarAmad["Nam_Tafsl_DarAmad_Bed", DGDarAmad.CurrentRow.Index].Selected)
                                    {
                                        GlobalVars.Global_Search_Str = "";
                                        GlobalVars.Global_Code_Hesab_Sarfasl = DGDarAmad["Cd_Tafsl_DarAmad_Bed", DGDarAmad.CurrentRow.Index].Value.ToString().Trim();
                                        GlobalVars.Global_Name_Hesab_Sarfasl = DGDarAmad["Nam_Tafsl_DarAmad_Bed", DGDarAmad.CurrentRow.Index].Value.ToString().Trim();
                                        GlobalVars.Global_Type_Hesab = DGDarAmad["Name_tbl_Hesab_DarAmad_Bed", DGDarAmad.CurrentRow.Index].Value.ToString().Trim();
                                        GlobalVars.Global_ID_tbl = DGDarAmad["ID_tbl_Hesab_DarAmad_Bed", DGDarAmad.CurrentRow.Index].Value.ToString().Trim();
                                        frmSearch_Select_Tafsil2 frmSearch_Select_Tafsil2 = new frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", DGDarAmad["Cd_Moen_DarAmad_Bed", DGDarAmad.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                                        frmSearch_Select_Tafsil2.StartPosition = FormStartPosition.CenterParent;
                                        frmSearch_Select_Tafsil2.ShowDialog();

                                    }
                                    // Writes back whatever the four globals hold after the dialog.
                                    // Global_Code_Hesab_Sarfasl now carries a Tafsil code, not the
                                    // Moen code set by the block above.
                                    DGDarAmad["Cd_Tafsl_DarAmad_Bed", DGDarAmad.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                                    DGDarAmad["Nam_Tafsl_DarAmad_Bed", DGDarAmad.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                                    DGDarAmad["Name_tbl_Hesab_DarAmad_Bed", DGDarAmad.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                                    DGDarAmad["ID_tbl_Hesab_DarAmad_Bed", DGDarAmad.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;
                                }
                                else
                                {
                                    // When the Moen account does not allow detail accounts, any
                                    // Tafsil is removed and the link becomes tbl_Sarfasl with ID
                                    // "0", not the Moen account's own ID.
                                    DGDarAmad["Cd_Tafsl_DarAmad_Bed", DGDarAmad.CurrentRow.Index].Value = "";
                                    DGDarAmad["Nam_Tafsl_DarAmad_Bed", DGDarAmad.CurrentRow.Index].Value = "";
                                    DGDarAmad["Name_tbl_Hesab_DarAmad_Bed", DGDarAmad.CurrentRow.Index].Value = "tbl_Sarfasl";
                                    DGDarAmad["ID_tbl_Hesab_DarAmad_Bed", DGDarAmad.CurrentRow.Index].Value = "0";
                                    // Returns without calling Calculate_DGDarAmad and without
                                    // processing the credit side.
                                    return;
                                }
                            }
                            else
                            {
                                // The Moen code in the row is not in tbl_Sarfasl. The whole debit
                                // side is blanked, the link is set to tbl_Sarfasl with ID "0", a
                                // message is shown, and the method returns.
                                DGDarAmad["Cd_Moen_DarAmad_Bed", DGDarAmad.CurrentRow.Index].Value = "";
                                DGDarAmad["Nam_Moen_DarAmad_Bed", DGDarAmad.CurrentRow.Index].Value = "";
                                DGDarAmad["Cd_Tafsl_DarAmad_Bed", DGDarAmad.CurrentRow.Index].Value = "";
                                DGDarAmad["Nam_Tafsl_DarAmad_Bed", DGDarAmad.CurrentRow.Index].Value = "";
                                DGDarAmad["Name_tbl_Hesab_DarAmad_Bed", DGDarAmad.CurrentRow.Index].Value = "tbl_Sarfasl";
                                DGDarAmad["ID_tbl_Hesab_DarAmad_Bed", DGDarAmad.CurrentRow.Index].Value = "0";
                                MsgBox.ShowMessage(0, ".حساب معین برای حساب بدهکاری اضافات و درآمد از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }

                        }
                    }
                    // Credit Moen block: the same steps as the debit Moen block, applied to the
                    // _Bes columns. It runs only if no debit Tafsil block returned first.
                    if (DGDarAmad["Nam_Moen_DarAmad_Bes", DGDarAmad.CurrentRow.Index].Selected || DGDarAmad["Cd_Moen_DarAmad_Bes", DGDarAmad.CurrentRow.Index].Selected)
                    {
                        // As on the debit side, the row's current values are seeded so that a
                        // dialog closed without a choice keeps them.
                        GlobalVars.Global_Code_Hesab_Sarfasl = DGDarAmad["Cd_Moen_DarAmad_Bes", DGDarAmad.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = DGDarAmad["Nam_Moen_DarAmad_Bes", DGDarAmad.CurrentRow.Index].Value.ToString().Trim();
                        // Again only the focus argument differs between the branches, chosen by
                        // which cell is selected.
                        if (DGDarAmad["Cd_Moen_DarAmad_Bes", DGDarAmad.CurrentRow.Index].Selected)
                        {
                            GlobalVars.Global_Search_Str = "";
                            frmSearch_Select_Moein frmSearch_Select_Moein = new frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Code");
                            frmSearch_Select_Moein.StartPosition = FormStartPosition.CenterParent;
                            frmSearch_Select_Moein.ShowDialog();
                        }
                        else if (DGDarAmad["Nam_Moen_DarAmad_Bes", DGDarAmad.CurrentRow.Index].Selected)
                        {
                            GlobalVars.Global_Search_Str = "";
                            frmSearch_Select_Moein frmSearch_Select_Moein = new frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Name");
                            frmSearch_Select_Moein.StartPosition = FormStartPosition.CenterParent;
                            frmSearch_Select_Moein.ShowDialog();
                        }
                        // A different Moen code clears the credit Tafsil code and name, because
                        // the old Tafsil belonged to the previous Moen account.
                        if (DGDarAmad["Cd_Moen_DarAmad_Bes", DGDarAmad.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
                        {
                            DGDarAmad["Cd_Tafsl_DarAmad_Bes", DGDarAmad.CurrentRow.Index].Value = "";
                            DGDarAmad["Nam_Tafsl_DarAmad_Bes", DGDarAmad.CurrentRow.Index].Value = "";
                        }

                        // An empty result resets all six credit cells. The link table becomes ""
                        // and the ID "0".
                        if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
                        {
                            DGDarAmad["Cd_Tafsl_DarAmad_Bes", DGDarAmad.CurrentRow.Index].Value = "";
                            DGDarAmad["Nam_Tafsl_DarAmad_Bes", DGDarAmad.CurrentRow.Index].Value = "";
                            DGDarAmad["Cd_Moen_DarAmad_Bes", DGDarAmad.CurrentRow.Index].Value = "";
                            DGDarAmad["Nam_Moen_DarAmad_Bes", DGDarAmad.CurrentRow.Index].Value = "";
                            DGDarAmad["Name_tbl_Hesab_DarAmad_Bes", DGDarAmad.CurrentRow.Index].Value = "";
                            DGDarAmad["ID_tbl_Hesab_DarAmad_Bes", DGDarAmad.CurrentRow.Index].Value = "0";
                        }
                        else
                        {
                            DGDarAmad["Cd_Moen_DarAmad_Bes", DGDarAmad.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                            DGDarAmad["Nam_Moen_DarAmad_Bes", DGDarAmad.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                            // Same quote-escaped lookup as on the debit side. It overwrites
                            // dtSearch, and the fetched ID is used just below.
                            dtSearch = s1_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count > 0)
                            {
                                // The credit link moves to the Moen account only when the credit
                                // Tafsil cell is blank. Otherwise the existing Tafsil link is
                                // kept.
                                if (DGDarAmad["Cd_Tafsl_DarAmad_Bes", DGDarAmad.CurrentRow.Index].Value.ToString().Trim() == "")
                                {
                                    DGDarAmad["Name_tbl_Hesab_DarAmad_Bes", DGDarAmad.CurrentRow.Index].Value = "tbl_Sarfasl";
                                    DGDarAmad["ID_tbl_Hesab_DarAmad_Bes", DGDarAmad.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                                }
                            }
                            else
                                MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای حساب بستانکار اضافات و درآمد از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                        }
                    }
                    // Credit Tafsil block: needs a credit Moen code, and the Tafsir_Pazir flag of
                    // that account decides whether a Tafsil may be chosen.
                    if (DGDarAmad["Nam_Tafsl_DarAmad_Bes", DGDarAmad.CurrentRow.Index].Selected || DGDarAmad["Cd_Tafsl_DarAmad_Bes", DGDarAmad.CurrentRow.Index].Selected)
                    {
                        // A blank credit Moen code clears the credit Tafsil and link cells, then
                        // returns before recalculation.
                        if (DGDarAmad["Cd_Moen_DarAmad_Bes", DGDarAmad.CurrentRow.Index].Value.ToString().Trim() == "")
                        {
                            DGDarAmad["Cd_Tafsl_DarAmad_Bes", DGDarAmad.CurrentRow.Index].Value = "";
                            DGDarAmad["Nam_Tafsl_DarAmad_Bes", DGDarAmad.CurrentRow.Index].Value = "";
                            DGDarAmad["Name_tbl_Hesab_DarAmad_Bes", DGDarAmad.CurrentRow.Index].Value = "tbl_Sarfasl";
                            DGDarAmad["ID_tbl_Hesab_DarAmad_Bes", DGDarAmad.CurrentRow.Index].Value = "0";
                            return;
                        }
                        else
                        {
                            // Looks up Tafsir_Pazir for the credit Moen code after trimming it and
                            // doubling any quotes.
                            dtSearch = s1_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + DGDarAmad["Cd_Moen_DarAmad_Bes", DGDarAmad.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count > 0)
                            {
                                // Same string-to-boolean conversion as on the debit side. Text
                                // other than "True" or "False" throws, and the catch handles it.
                                if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                                {

                                    // The code and name branches are identical, and both open the
                                    // Tafsil picker focused on the name.
                                    if (DGDarAmad["Cd_Tafsl_DarAmad_Bes", DGDarAmad.CurrentRow.Index].Selected)
                                    {
                                        GlobalVars.Global_Search_Str = "";
                                        // All four credit Tafsil values are seeded first, so an
                                        // unchanged dialog result leaves the row unchanged.
                                        GlobalVars.Global_Code_Hesab_Sarfasl = DGDarAmad["Cd_Tafsl_DarAmad_Bes", DGDarAmad.CurrentRow.Index].Value.ToString().Trim();
                                        GlobalVars.Global_Name_Hesab_Sarfasl = DGDarAmad["Nam_Tafsl_DarAmad_Bes", DGDarAmad.CurrentRow.Index].Value.ToString().Trim();
                                        GlobalVars.Global_Type_Hesab = DGDarAmad["Name_tbl_Hesab_DarAmad_Bes", DGDarAmad.CurrentRow.Index].Value.ToString().Trim();
                                        GlobalVars.Global_ID_tbl = DGDarAmad["ID_tbl_Hesab_DarAmad_Bes", DGDarAmad.CurrentRow.Index].Value.ToString().Trim();
                                        // The untrimmed credit Moen code is passed to the picker
                                        // as the second argument.
                                        frmSearch_Select_Tafsil2 frmSearch_Select_Tafsil2 = new frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", DGDarAmad["Cd_Moen_DarAmad_Bes", DGDarAmad.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                                        frmSearch_Select_Tafsil2.StartPosition = FormStartPosition.CenterParent;
                                        frmSearch_Select_Tafsil2.ShowDialog();
                                    }
                                    else if (DGDarAmad["Nam_Tafsl_DarAmad_Bes", DGDarAmad.CurrentRow.Index].Selected)
                                    {
                                        GlobalVars.Global_Search_Str = "";
                                        GlobalVars.Global_Code_Hesab_Sarfasl = DGDarAmad["Cd_Tafsl_DarAmad_Bes", DGDarAmad.CurrentRow.Index].Value.ToString().Trim();
                                        GlobalVars.Global_Name_Hesab_Sarfasl = DGDarAmad["Nam_Tafsl_DarAmad_Bes", DGDarAmad.CurrentRow.Index].Value.ToString().Trim();
                                        GlobalVars.Global_Type_Hesab = DGDarAmad["Name_tbl_Hesab_DarAmad_Bes", DGDarAmad.CurrentRow.Index].Value.ToString().Trim();
                                        GlobalVars.Global_ID_tbl = DGDarAmad["ID_tbl_Hesab_DarAmad_Bes", DGDarAmad.CurrentRow.Index].Value.ToString().Trim();
                                        frmSearch_Select_Tafsil2 frmSearch_Select_Tafsil2 = new frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", DGDarAmad["Cd_Moen_DarAmad_Bes", DGDarAmad.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                                        frmSearch_Select_Tafsil2.StartPosition = FormStartPosition.CenterParent;
                                        frmSearch_Select_Tafsil2.ShowDialog();

                                    }
                                    // Copies the four globals into the credit Tafsil and link
                                    // cells after the dialog closes.
                                    DGDarAmad["Cd_Tafsl_DarAmad_Bes", DGDarAmad.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                                    DGDarAmad["Nam_Tafsl_DarAmad_Bes", DGDarAmad.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                                    DGDarAmad["Name_tbl_Hesab_DarAmad_Bes", DGDarAmad.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                                    DGDarAmad["ID_tbl_Hesab_DarAmad_Bes", DGDarAmad.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;
                                }
                                else
                                {
                                    // The credit Moen account does not allow detail accounts, so
                                    // the Tafsil is cleared, the link becomes tbl_Sarfasl with ID
                                    // "0", and the method returns.
                                    DGDarAmad["Cd_Tafsl_DarAmad_Bes", DGDarAmad.CurrentRow.Index].Value = "";
                                    DGDarAmad["Nam_Tafsl_DarAmad_Bes", DGDarAmad.CurrentRow.Index].Value = "";
                                    DGDarAmad["Name_tbl_Hesab_DarAmad_Bes", DGDarAmad.CurrentRow.Index].Value = "tbl_Sarfasl";
                                    DGDarAmad["ID_tbl_Hesab_DarAmad_Bes", DGDarAmad.CurrentRow.Index].Value = "0";
                                    return;
                                }
                            }
                            else
                            {
                                // The credit Moen code is not in tbl_Sarfasl. The whole credit
                                // side is cleared, a message is shown, and the method returns
                                // without recalculating.
                                DGDarAmad["Cd_Moen_DarAmad_Bes", DGDarAmad.CurrentRow.Index].Value = "";
                                DGDarAmad["Nam_Moen_DarAmad_Bes", DGDarAmad.CurrentRow.Index].Value = "";
                                DGDarAmad["Cd_Tafsl_DarAmad_Bes", DGDarAmad.CurrentRow.Index].Value = "";
                                DGDarAmad["Nam_Tafsl_DarAmad_Bes", DGDarAmad.CurrentRow.Index].Value = "";
                                DGDarAmad["Name_tbl_Hesab_DarAmad_Bes", DGDarAmad.CurrentRow.Index].Value = "tbl_Sarfasl";
                                DGDarAmad["ID_tbl_Hesab_DarAmad_Bes", DGDarAmad.CurrentRow.Index].Value = "0";
                                MsgBox.ShowMessage(0, ".حساب معین برای حساب بستانکار اضافات و درآمد از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }

                        }
                    }

                    // Reached only when no block returned early. It recomputes the grid from the
                    // row values set above.
                    Calculate_DGDarAmad();
                }
            }
            catch (Exception es)
            {
                // Recalculation runs before the message, so the grid is recomputed even when an
                // error interrupted the edit partway.
                Calculate_DGDarAmad();
                MsgBox.ShowMessage(0, es.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
