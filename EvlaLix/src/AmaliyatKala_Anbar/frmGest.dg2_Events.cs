/*
 * Lets the user pick a moen account and then a tafsil account for the current row of grid dg2,
 * through modal search dialogs opened by double-click or key press. Values move through the static
 * GlobalVars fields: they are loaded from the row, the dialog is shown, and whatever the fields
 * hold afterwards is written back into the row's cells. The moen code is checked against
 * tbl_Sarfasl through gest1_class.select, using the shared dtSearch field, to fill
 * Name_tbl_Hesab_Bahre and ID_tbl_Hesab_Bahre. A tafsil can only be picked when the row's moen
 * code exists there and its Tafsir_Pazir flag is true. Both handlers run the same steps, and every
 * exception ends in one message box.
 */
using ClassLayer;
using System;
using System.Windows.Forms;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmGest : Form
    {
        /// <summary>
        /// Double-click handler for dg2, and the body that dg2_KeyDown repeats step for step. Which
        /// cells are selected decides the region that runs: the moen cells open the moen dialog and
        /// the tafsil cells open the tafsil dialog. Each region reads and writes only the current
        /// row.
        /// </summary>
        private void dg2_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Returns before CurrentRow is touched, so an empty grid never reaches the cell
                // lookups below.
                if (dg2.Rows.Count <= 0)
                {
                    return;
                }
                #region moen
                // The moen and tafsil regions are separate ifs, not if/else. If a multi-cell
                // selection covers cells of both pairs, the moen region runs first and the tafsil
                // region then sees its updated cells.
                if (dg2["Nam_Moen_Bahre", dg2.CurrentRow.Index].Selected || dg2["Cd_Moen_Bahre", dg2.CurrentRow.Index].Selected)
                {
                    EvlaLix.Search_Select.frmSearch_Select_Moein _frmSearch_Select_Moein;

                    // The shared fields are loaded with the row's current moen code and name
                    // before the dialog opens. If the dialog leaves them alone, the code after it
                    // writes the same values back, so the row is unchanged.
                    GlobalVars.Global_Code_Hesab_Sarfasl = dg2["Cd_Moen_Bahre", dg2.CurrentRow.Index].Value.ToString().Trim();
                    GlobalVars.Global_Name_Hesab_Sarfasl = dg2["Nam_Moen_Bahre", dg2.CurrentRow.Index].Value.ToString().Trim();

                    // The code cell is checked first. If both cells are selected, only the
                    // Focus_On_Code dialog opens.
                    if (dg2["Cd_Moen_Bahre", dg2.CurrentRow.Index].Selected)
                    {
                        // Reset so that no text from an earlier search is left in the shared field
                        // when the dialog opens.
                        GlobalVars.Global_Search_Str = "";
                        // This call differs from the name-cell branch only in its third argument,
                        // Focus_On_Code instead of Focus_On_Name.
                        _frmSearch_Select_Moein = new EvlaLix.Search_Select.frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Code");

                        _frmSearch_Select_Moein.StartPosition = FormStartPosition.CenterParent;
                        // ShowDialog blocks until the dialog closes, so the reads of GlobalVars
                        // below see its final values.
                        _frmSearch_Select_Moein.ShowDialog();
                    }
                    else if (dg2["Nam_Moen_Bahre", dg2.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        _frmSearch_Select_Moein = new EvlaLix.Search_Select.frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Name");

                        _frmSearch_Select_Moein.StartPosition = FormStartPosition.CenterParent;
                        _frmSearch_Select_Moein.ShowDialog();
                    }
                    // The raw cell value is compared with the value in GlobalVars after the
                    // dialog. For example, a row holding 1101 with a pick of 1102 clears the
                    // tafsil cells, because a tafsil chosen under the old moen no longer belongs
                    // with it.
                    if (dg2["Cd_Moen_Bahre", dg2.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
                    {
                        dg2["Cd_Tafsl_Bahre", dg2.CurrentRow.Index].Value = "";
                        dg2["Nam_Tafsl_Bahre", dg2.CurrentRow.Index].Value = "";
                    }
                    // An empty code after the dialog clears the whole account link. The table name
                    // becomes empty and the ID becomes "0", which is unlike the tafsil region,
                    // which resets the table name to tbl_Sarfasl.
                    if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
                    {
                        dg2["Cd_Tafsl_Bahre", dg2.CurrentRow.Index].Value = "";
                        dg2["Nam_Tafsl_Bahre", dg2.CurrentRow.Index].Value = "";
                        dg2["Cd_Moen_Bahre", dg2.CurrentRow.Index].Value = "";
                        dg2["Nam_Moen_Bahre", dg2.CurrentRow.Index].Value = "";
                        dg2["Name_tbl_Hesab_Bahre", dg2.CurrentRow.Index].Value = "";
                        dg2["ID_tbl_Hesab_Bahre", dg2.CurrentRow.Index].Value = "0";
                    }
                    else
                    {
                        dg2["Cd_Moen_Bahre", dg2.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                        dg2["Nam_Moen_Bahre", dg2.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;

                        // Single quotes are doubled so the code fits inside the N'...' literal. A
                        // code such as 11'0 becomes 11''0 in the query.
                        dtSearch = gest1_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");

                        if (dtSearch.Rows.Count > 0)
                        {
                            // The moen's own row ID becomes the row's account link only when no
                            // tafsil is set. With a tafsil present, the link columns keep pointing
                            // at the tafsil's table and ID.
                            if (dg2["Cd_Tafsl_Bahre", dg2.CurrentRow.Index].Value.ToString().Trim() == "")
                            {
                                dg2["Name_tbl_Hesab_Bahre", dg2.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dg2["ID_tbl_Hesab_Bahre", dg2.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                            }
                        }
                        else
                        {
                            // Reached when the chosen code has no row in tbl_Sarfasl. The code and
                            // name cells already hold the pick, and the link columns are left
                            // unchanged.
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای بهره از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }
                    }
                }
                #endregion moen
                #region Tafsil(
                // Every tafsil change first checks the row's moen. With no moen, or a moen whose
                // Tafsir_Pazir is false, the tafsil cells are cleared and no dialog opens.
                if (dg2["Nam_Tafsl_Bahre", dg2.CurrentRow.Index].Selected || dg2["Cd_Tafsl_Bahre", dg2.CurrentRow.Index].Selected)
                {

                    EvlaLix.Search_Select.frmSearch_Select_Tafsil2 _frmSearch_Select_Tafsil2;
                    // With no moen there is nothing to pick under. The tafsil is cleared, the link
                    // is reset to tbl_Sarfasl with ID "0", and the handler returns.
                    if (dg2["Cd_Moen_Bahre", dg2.CurrentRow.Index].Value.ToString().Trim() == "")
                    {
                        dg2["Cd_Tafsl_Bahre", dg2.CurrentRow.Index].Value = "";
                        dg2["Nam_Tafsl_Bahre", dg2.CurrentRow.Index].Value = "";
                        dg2["Name_tbl_Hesab_Bahre", dg2.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dg2["ID_tbl_Hesab_Bahre", dg2.CurrentRow.Index].Value = "0";
                        return;
                    }
                    else
                    {
                        // Fetches Tafsir_Pazir for the moen code stored in the row. A row found
                        // here falls through to the flag check below.
                        dtSearch = gest1_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dg2["Cd_Moen_Bahre", dg2.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0)
                        {

                        }
                        else
                        {
                            // The stored moen code is no longer in tbl_Sarfasl. Both account pairs
                            // are cleared, the link is reset, and a message is shown before
                            // returning.
                            dg2["Cd_Moen_Bahre", dg2.CurrentRow.Index].Value = "";
                            dg2["Nam_Moen_Bahre", dg2.CurrentRow.Index].Value = "";
                            dg2["Cd_Tafsl_Bahre", dg2.CurrentRow.Index].Value = "";
                            dg2["Nam_Tafsl_Bahre", dg2.CurrentRow.Index].Value = "";
                            dg2["Name_tbl_Hesab_Bahre", dg2.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dg2["ID_tbl_Hesab_Bahre", dg2.CurrentRow.Index].Value = "0";
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین برای بهره از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        // Convert.ToBoolean on the string form accepts "True" and "False". A null
                        // column gives an empty string, which throws, and the catch then shows the
                        // exception message.
                        if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                        {
                            // The moen does not take a tafsil, so any tafsil already in the row is
                            // removed and the link is reset to tbl_Sarfasl with ID "0".
                            dg2["Cd_Tafsl_Bahre", dg2.CurrentRow.Index].Value = "";
                            dg2["Nam_Tafsl_Bahre", dg2.CurrentRow.Index].Value = "";
                            dg2["Name_tbl_Hesab_Bahre", dg2.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dg2["ID_tbl_Hesab_Bahre", dg2.CurrentRow.Index].Value = "0";
                            return;
                        }
                    }

                    if (dg2["Cd_Tafsl_Bahre", dg2.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";

                        // All four tafsil-related values are loaded into GlobalVars, so that
                        // closing the dialog without a pick writes the row's own values back at
                        // the end of the region.
                        GlobalVars.Global_Code_Hesab_Sarfasl = dg2["Cd_Tafsl_Bahre", dg2.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dg2["Nam_Tafsl_Bahre", dg2.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Type_Hesab = dg2["Name_tbl_Hesab_Bahre", dg2.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_ID_tbl = dg2["ID_tbl_Hesab_Bahre", dg2.CurrentRow.Index].Value.ToString().Trim();

                        // The row's moen code, untrimmed, goes to the dialog as its second
                        // argument. Both the code-cell and the name-cell branches pass
                        // Focus_On_Name.
                        _frmSearch_Select_Tafsil2 = new EvlaLix.Search_Select.frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dg2["Cd_Moen_Bahre", dg2.CurrentRow.Index].Value.ToString(), "Focus_On_Name");

                        _frmSearch_Select_Tafsil2.StartPosition = FormStartPosition.CenterParent;
                        _frmSearch_Select_Tafsil2.ShowDialog();
                    }
                    else if (dg2["Nam_Tafsl_Bahre", dg2.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";

                        GlobalVars.Global_Code_Hesab_Sarfasl = dg2["Cd_Tafsl_Bahre", dg2.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dg2["Nam_Tafsl_Bahre", dg2.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Type_Hesab = dg2["Name_tbl_Hesab_Bahre", dg2.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_ID_tbl = dg2["ID_tbl_Hesab_Bahre", dg2.CurrentRow.Index].Value.ToString().Trim();

                        _frmSearch_Select_Tafsil2 = new EvlaLix.Search_Select.frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dg2["Cd_Moen_Bahre", dg2.CurrentRow.Index].Value.ToString(), "Focus_On_Name");

                        _frmSearch_Select_Tafsil2.StartPosition = FormStartPosition.CenterParent;
                        _frmSearch_Select_Tafsil2.ShowDialog();
                    }

                    // Runs after either branch. The four shared fields become the row's tafsil
                    // code, name, table name and ID, so the link columns follow the last pick.
                    dg2["Cd_Tafsl_Bahre", dg2.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                    dg2["Nam_Tafsl_Bahre", dg2.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                    dg2["Name_tbl_Hesab_Bahre", dg2.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                    dg2["ID_tbl_Hesab_Bahre", dg2.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;
                }
#endregion

            }
            catch (Exception ex)
            {
                // Any exception in either region, such as a missing column or a failed query, is
                // shown as its message in a right-aligned message box, and the row keeps whatever
                // was written before the failure.
                FarsiMessageBox.MsgBox.ShowMessage(0,ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Runs the same account picking as the double-click handler, on any key press other than
        /// an arrow key or Tab, whenever one of the account cells is selected. There is no empty-grid check
        /// here, so with no current row the CurrentRow access throws and the catch shows the
        /// message.
        /// </summary>
        private void dg2_KeyDown(object sender, KeyEventArgs e)
        {
            // Navigation keys are let through, so moving between cells does not open a search
            // dialog on each cell passed.
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.Left || e.KeyCode == Keys.Right || e.KeyCode == Keys.Tab)
            {
                return;
            }
            try
            {
                #region moen
                // From here on the body matches dg2_CellDoubleClick. The moen region runs when
                // either moen cell of the current row is selected.
                if (dg2["Nam_Moen_Bahre", dg2.CurrentRow.Index].Selected || dg2["Cd_Moen_Bahre", dg2.CurrentRow.Index].Selected)
                {
                    EvlaLix.Search_Select.frmSearch_Select_Moein _frmSearch_Select_Moein;

                    // The row's current moen values are loaded into the shared fields, so that
                    // closing the dialog without a pick restores the row to the same values.
                    GlobalVars.Global_Code_Hesab_Sarfasl = dg2["Cd_Moen_Bahre", dg2.CurrentRow.Index].Value.ToString().Trim();
                    GlobalVars.Global_Name_Hesab_Sarfasl = dg2["Nam_Moen_Bahre", dg2.CurrentRow.Index].Value.ToString().Trim();

                    // The code cell takes priority. It opens the dialog with Focus_On_Code, and
                    // the name cell opens it with Focus_On_Name.
                    if (dg2["Cd_Moen_Bahre", dg2.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        _frmSearch_Select_Moein = new EvlaLix.Search_Select.frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Code");

                        _frmSearch_Select_Moein.StartPosition = FormStartPosition.CenterParent;
                        _frmSearch_Select_Moein.ShowDialog();
                    }
                    else if (dg2["Nam_Moen_Bahre", dg2.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        _frmSearch_Select_Moein = new EvlaLix.Search_Select.frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Name");

                        _frmSearch_Select_Moein.StartPosition = FormStartPosition.CenterParent;
                        _frmSearch_Select_Moein.ShowDialog();
                    }
                    // A different moen code after the dialog drops the tafsil, since it was picked
                    // under the previous moen.
                    if (dg2["Cd_Moen_Bahre", dg2.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
                    {
                        dg2["Cd_Tafsl_Bahre", dg2.CurrentRow.Index].Value = "";
                        dg2["Nam_Tafsl_Bahre", dg2.CurrentRow.Index].Value = "";
                    }
                    // An empty pick clears both pairs, sets the table name to empty and sets the
                    // ID to "0".
                    if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
                    {
                        dg2["Cd_Tafsl_Bahre", dg2.CurrentRow.Index].Value = "";
                        dg2["Nam_Tafsl_Bahre", dg2.CurrentRow.Index].Value = "";
                        dg2["Cd_Moen_Bahre", dg2.CurrentRow.Index].Value = "";
                        dg2["Nam_Moen_Bahre", dg2.CurrentRow.Index].Value = "";
                        dg2["Name_tbl_Hesab_Bahre", dg2.CurrentRow.Index].Value = "";
                        dg2["ID_tbl_Hesab_Bahre", dg2.CurrentRow.Index].Value = "0";
                    }
                    else
                    {
                        dg2["Cd_Moen_Bahre", dg2.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                        dg2["Nam_Moen_Bahre", dg2.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;

                        // Quotes in the code are doubled before it is placed inside the N'...'
                        // literal.
                        dtSearch = gest1_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");

                        if (dtSearch.Rows.Count > 0)
                        {
                            // The link is set to the moen's tbl_Sarfasl row ID only while no
                            // tafsil is present in the row.
                            if (dg2["Cd_Tafsl_Bahre", dg2.CurrentRow.Index].Value.ToString().Trim() == "")
                            {
                                dg2["Name_tbl_Hesab_Bahre", dg2.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dg2["ID_tbl_Hesab_Bahre", dg2.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                            }
                        }
                        else
                        {
                            // The picked moen code has no row in tbl_Sarfasl. A message is shown
                            // and the link columns keep their previous values.
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای بهره از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }
                    }
                }
                #endregion moen
                #region Tafsil(
                // The tafsil region depends on the moen stored in the row, which the moen region
                // above may just have changed.
                if (dg2["Nam_Tafsl_Bahre", dg2.CurrentRow.Index].Selected || dg2["Cd_Tafsl_Bahre", dg2.CurrentRow.Index].Selected)
                {

                    EvlaLix.Search_Select.frmSearch_Select_Tafsil2 _frmSearch_Select_Tafsil2;
                    // No moen means no tafsil. The tafsil cells are cleared, the link is set to
                    // tbl_Sarfasl with ID "0", and the handler returns.
                    if (dg2["Cd_Moen_Bahre", dg2.CurrentRow.Index].Value.ToString().Trim() == "")
                    {
                        dg2["Cd_Tafsl_Bahre", dg2.CurrentRow.Index].Value = "";
                        dg2["Nam_Tafsl_Bahre", dg2.CurrentRow.Index].Value = "";
                        dg2["Name_tbl_Hesab_Bahre", dg2.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dg2["ID_tbl_Hesab_Bahre", dg2.CurrentRow.Index].Value = "0";
                        return;
                    }
                    else
                    {
                        // A found row carries the Tafsir_Pazir flag that the check below reads.
                        dtSearch = gest1_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dg2["Cd_Moen_Bahre", dg2.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0)
                        {
                        }
                        else
                        {
                            // The moen code is gone from tbl_Sarfasl, so both pairs and the link
                            // are reset before the message is shown.
                            dg2["Cd_Moen_Bahre", dg2.CurrentRow.Index].Value = "";
                            dg2["Nam_Moen_Bahre", dg2.CurrentRow.Index].Value = "";
                            dg2["Cd_Tafsl_Bahre", dg2.CurrentRow.Index].Value = "";
                            dg2["Nam_Tafsl_Bahre", dg2.CurrentRow.Index].Value = "";
                            dg2["Name_tbl_Hesab_Bahre", dg2.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dg2["ID_tbl_Hesab_Bahre", dg2.CurrentRow.Index].Value = "0";
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین برای بهره از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        // A false flag, or an empty value that throws into the catch, stops the
                        // tafsil pick.
                        if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                        {
                            dg2["Cd_Tafsl_Bahre", dg2.CurrentRow.Index].Value = "";
                            dg2["Nam_Tafsl_Bahre", dg2.CurrentRow.Index].Value = "";
                            dg2["Name_tbl_Hesab_Bahre", dg2.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dg2["ID_tbl_Hesab_Bahre", dg2.CurrentRow.Index].Value = "0";
                            return;
                        }
                    }

                    if (dg2["Cd_Tafsl_Bahre", dg2.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";

                        // The row's tafsil values are preloaded so that cancelling the dialog
                        // leaves the row as it was.
                        GlobalVars.Global_Code_Hesab_Sarfasl = dg2["Cd_Tafsl_Bahre", dg2.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dg2["Nam_Tafsl_Bahre", dg2.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Type_Hesab = dg2["Name_tbl_Hesab_Bahre", dg2.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_ID_tbl = dg2["ID_tbl_Hesab_Bahre", dg2.CurrentRow.Index].Value.ToString().Trim();

                        // The row's moen code is passed to the dialog. This code-cell branch also
                        // uses Focus_On_Name.
                        _frmSearch_Select_Tafsil2 = new EvlaLix.Search_Select.frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dg2["Cd_Moen_Bahre", dg2.CurrentRow.Index].Value.ToString(), "Focus_On_Name");

                        _frmSearch_Select_Tafsil2.StartPosition = FormStartPosition.CenterParent;
                        _frmSearch_Select_Tafsil2.ShowDialog();
                    }
                    else if (dg2["Nam_Tafsl_Bahre", dg2.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";

                        GlobalVars.Global_Code_Hesab_Sarfasl = dg2["Cd_Tafsl_Bahre", dg2.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dg2["Nam_Tafsl_Bahre", dg2.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Type_Hesab = dg2["Name_tbl_Hesab_Bahre", dg2.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_ID_tbl = dg2["ID_tbl_Hesab_Bahre", dg2.CurrentRow.Index].Value.ToString().Trim();

                        _frmSearch_Select_Tafsil2 = new EvlaLix.Search_Select.frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dg2["Cd_Moen_Bahre", dg2.CurrentRow.Index].Value.ToString(), "Focus_On_Name");

                        _frmSearch_Select_Tafsil2.StartPosition = FormStartPosition.CenterParent;
                        _frmSearch_Select_Tafsil2.ShowDialog();
                    }

                    // The four shared values are written back into the row's tafsil and link cells
                    // after either branch.
                    dg2["Cd_Tafsl_Bahre", dg2.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                    dg2["Nam_Tafsl_Bahre", dg2.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                    dg2["Name_tbl_Hesab_Bahre", dg2.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                    dg2["ID_tbl_Hesab_Bahre", dg2.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;
                }
#endregion
            }
            catch (Exception ex)
            {
                // Errors from either region are reported in the same right-aligned message box
                // used by the double-click handler.
                FarsiMessageBox.MsgBox.ShowMessage(0,ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

    }
}
