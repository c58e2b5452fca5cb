/*
 * Lets the user pick accounts for the current row of the dg1 grid, first a Moen account and then a
 * Tafsl account under it, through modal search dialogs opened from a double-click or a key press.
 * Both handlers pass values to and from the dialogs through GlobalVars: they seed the code, name
 * and, for the Tafsl step, the type and ID from the row, show the dialog, then copy whatever
 * GlobalVars holds back into the row. The Tafsl step reads the Moen code from the row, so it
 * depends on the Moen step having run first. A Tafsl account is only kept when that Moen code
 * still exists in tbl_Sarfasl and its Tafsir_Pazir flag is true. Any exception inside either
 * handler is caught and its message shown in a MsgBox.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ClassLayer;
using DataLayer;
using ClassLayer.Amaliyat_Maly_Class;
using EvlaLix.Search_Select;
using FarsiMessageBox;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmGest : Form
    {

        #region DataGridView1
        /// <summary>
        /// The step taken depends only on which account cells of the current row are selected. The
        /// row and column indexes in e are never read, so double-clicking any cell acts on whatever
        /// is selected in the current row.
        /// </summary>
        private void dg1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // With no rows there is nothing to edit. Without this guard, the CurrentRow
                // accesses below would fail and the catch would report it.
                if (dg1.Rows.Count > 0)
                {

                    // Moen step. A row can have several selected cells, so the Moen and Tafsl
                    // checks are separate ifs. If cells of both kinds are selected, both steps run
                    // in order, Moen first.
                    if (dg1["Nam_Moen_DirKard", dg1.CurrentRow.Index].Selected || dg1["Cd_Moen_DirKard", dg1.CurrentRow.Index].Selected)
                    {

                        // GlobalVars is seeded with the row's current code and name. The code
                        // after the dialog reads them back, so if the dialog leaves them as they
                        // are, the row keeps its account.
                        GlobalVars.Global_Code_Hesab_Sarfasl = dg1["Cd_Moen_DirKard", dg1.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dg1["Nam_Moen_DirKard", dg1.CurrentRow.Index].Value.ToString().Trim();

                        // The code cell opens the dialog with "Focus_On_Code" and the name cell
                        // with "Focus_On_Name". In both cases the search string is reset and the
                        // dialog is centred on this form.
                        if (dg1["Cd_Moen_DirKard", dg1.CurrentRow.Index].Selected)
                        {
                            GlobalVars.Global_Search_Str = "";
                            frmSearch_Select_Moein frm = new frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Code");
                            frm.StartPosition = FormStartPosition.CenterParent;
                            frm.ShowDialog();
                        }
                        else
                            if (dg1["Nam_Moen_DirKard", dg1.CurrentRow.Index].Selected)
                        {
                            GlobalVars.Global_Search_Str = "";
                            frmSearch_Select_Moein frm = new frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Name");
                            frm.StartPosition = FormStartPosition.CenterParent;
                            frm.ShowDialog();
                        }

                        // The cell value is compared untrimmed against the trimmed GlobalVars
                        // code. A cell holding "101 " against "101" therefore counts as changed,
                        // and the Tafsl code and name are cleared. A Tafsl account left over from
                        // a different Moen account would not belong under the new one.
                        if (dg1["Cd_Moen_DirKard", dg1.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
                        {
                            {
                                dg1["Cd_Tafsl_DirKard", dg1.CurrentRow.Index].Value = "";
                                dg1["Nam_Tafsl_DirKard", dg1.CurrentRow.Index].Value = "";
                            }
                        }


                        // An empty code after the dialog clears every account column and sets the
                        // ID to "0". Here the table name becomes an empty string, while the
                        // Tafsl-step resets below set it to "tbl_Sarfasl".
                        if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
                        {
                            dg1["Cd_Tafsl_DirKard", dg1.CurrentRow.Index].Value = "";
                            dg1["Nam_Tafsl_DirKard", dg1.CurrentRow.Index].Value = "";
                            dg1["Cd_Moen_DirKard", dg1.CurrentRow.Index].Value = "";
                            dg1["Nam_Moen_DirKard", dg1.CurrentRow.Index].Value = "";
                            dg1["Name_tbl_Hesab_DirKard", dg1.CurrentRow.Index].Value = "";
                            dg1["ID_tbl_Hesab_DirKard", dg1.CurrentRow.Index].Value = "0";

                        }
                        else
                        {
                            // The chosen code and name are written first. If the lookup below
                            // finds no row, they stay in the cells while the table name and ID
                            // keep their earlier values.
                            dg1["Cd_Moen_DirKard", dg1.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                            dg1["Nam_Moen_DirKard", dg1.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;

                            // Single quotes are doubled so the code fits inside the N'...'
                            // literal. For example, 12'3 becomes N'12''3'. The result lands in the
                            // shared dtSearch field, which later queries overwrite.
                            dtSearch = gest1_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                            // Only the first matching row is used. If no row matches, the else
                            // below shows an error message saying the selected Moen account has
                            // been removed.
                            if (dtSearch.Rows.Count > 0)
                            {
                                // Records which table the row's account ID refers to: tbl_Sarfasl
                                // for a general-ledger account with no sub-ledger kept. The
                                // sub-ledger branch below overwrites it with whatever type the
                                // sub-ledger dialog returns.
                                if (dg1["Cd_Tafsl_DirKard", dg1.CurrentRow.Index].Value.ToString().Trim() == "")
                                {
                                    dg1["Name_tbl_Hesab_DirKard", dg1.CurrentRow.Index].Value = "tbl_Sarfasl";
                                    dg1["ID_tbl_Hesab_DirKard", dg1.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                                }
                            }
                            else
                                MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای حساب دیرکرد از سیستم حذف شده است", "خطا");
                        }



                    }
                    // Tafsl step. When the Moen step ran just before, this step sees the Moen code
                    // it wrote.
                    if (dg1["Nam_Tafsl_DirKard", dg1.CurrentRow.Index].Selected || dg1["Cd_Tafsl_DirKard", dg1.CurrentRow.Index].Selected)
                    {

                        // Without a Moen code there is nothing to choose a Tafsl account under.
                        // The Tafsl columns are reset to the tbl_Sarfasl / "0" state, and the
                        // handler returns before any dialog opens.
                        if (dg1["Cd_Moen_DirKard", dg1.CurrentRow.Index].Value.ToString().Trim() == "")
                        {
                            dg1["Cd_Tafsl_DirKard", dg1.CurrentRow.Index].Value = "";
                            dg1["Nam_Tafsl_DirKard", dg1.CurrentRow.Index].Value = "";
                            dg1["Name_tbl_Hesab_DirKard", dg1.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dg1["ID_tbl_Hesab_DirKard", dg1.CurrentRow.Index].Value = "0";
                            return;
                        }

                        // The Moen code is re-read from the row and trimmed. This check therefore
                        // also covers a code typed or left in the cell without passing through the
                        // Moen step.
                        dtSearch = gest1_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dg1["Cd_Moen_DirKard", dg1.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                        // The Moen code no longer matches any row in tbl_Sarfasl. Both the Moen
                        // and Tafsl columns are cleared and the handler returns after the error
                        // message.
                        if (dtSearch.Rows.Count == 0)
                        {
                            dg1["Cd_Moen_DirKard", dg1.CurrentRow.Index].Value = "";
                            dg1["Nam_Moen_DirKard", dg1.CurrentRow.Index].Value = "";

                            dg1["Cd_Tafsl_DirKard", dg1.CurrentRow.Index].Value = "";
                            dg1["Nam_Tafsl_DirKard", dg1.CurrentRow.Index].Value = "";
                            dg1["Name_tbl_Hesab_DirKard", dg1.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dg1["ID_tbl_Hesab_DirKard", dg1.CurrentRow.Index].Value = "0";

                            MsgBox.ShowMessage(0, ".حساب معین برای حساب دیرکرد از سیستم حذف شده است", "خطا");
                            return;
                        }
                        // Tafsir_Pazir is turned into a string and parsed. "True" and "False"
                        // parse in any letter case. A null column yields an empty string, which
                        // Convert.ToBoolean rejects with a FormatException; the catch then reports
                        // it and the row stays unchanged. When the flag is false, no Tafsl account
                        // is allowed, so the Tafsl columns are reset.
                        if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                        {
                            dg1["Cd_Tafsl_DirKard", dg1.CurrentRow.Index].Value = "";
                            dg1["Nam_Tafsl_DirKard", dg1.CurrentRow.Index].Value = "";
                            dg1["Name_tbl_Hesab_DirKard", dg1.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dg1["ID_tbl_Hesab_DirKard", dg1.CurrentRow.Index].Value = "0";
                            return;
                        }


                        // All four Tafsl values are seeded from the row before the dialog opens.
                        // If the dialog leaves them untouched, the write-back below restores the
                        // row's current values.
                        if (dg1["Cd_Tafsl_DirKard", dg1.CurrentRow.Index].Selected)
                        {
                            GlobalVars.Global_Search_Str = "";
                            GlobalVars.Global_Code_Hesab_Sarfasl = dg1["Cd_Tafsl_DirKard", dg1.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Name_Hesab_Sarfasl = dg1["Nam_Tafsl_DirKard", dg1.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Type_Hesab = dg1["Name_tbl_Hesab_DirKard", dg1.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_ID_tbl = dg1["ID_tbl_Hesab_DirKard", dg1.CurrentRow.Index].Value.ToString().Trim();

                            // The Moen code is passed untrimmed as the dialog's second argument.
                            // Both the code-cell and name-cell branches open the dialog with
                            // "Focus_On_Name".
                            frmSearch_Select_Tafsil2 frm = new frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dg1["Cd_Moen_DirKard", dg1.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                            frm.StartPosition = FormStartPosition.CenterParent;
                            frm.ShowDialog();

                        }
                        else
                            if (dg1["Nam_Tafsl_DirKard", dg1.CurrentRow.Index].Selected)
                        {
                            GlobalVars.Global_Search_Str = "";
                            GlobalVars.Global_Code_Hesab_Sarfasl = dg1["Cd_Tafsl_DirKard", dg1.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Name_Hesab_Sarfasl = dg1["Nam_Tafsl_DirKard", dg1.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Type_Hesab = dg1["Name_tbl_Hesab_DirKard", dg1.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_ID_tbl = dg1["ID_tbl_Hesab_DirKard", dg1.CurrentRow.Index].Value.ToString().Trim();

                            frmSearch_Select_Tafsil2 frm = new frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dg1["Cd_Moen_DirKard", dg1.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                            frm.StartPosition = FormStartPosition.CenterParent;
                            frm.ShowDialog();
                        }

                        // Runs whichever Tafsl cell opened the dialog. The row takes the code,
                        // name, table name and ID that GlobalVars holds after the dialog closes,
                        // so the ID column can end up naming a table other than tbl_Sarfasl.
                        dg1["Cd_Tafsl_DirKard", dg1.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                        dg1["Nam_Tafsl_DirKard", dg1.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                        dg1["Name_tbl_Hesab_DirKard", dg1.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                        dg1["ID_tbl_Hesab_DirKard", dg1.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;

                    }



                }
            }
            catch (Exception ex)
            {

                // Shows any exception's message, such as a null cell Value reaching ToString or a
                // failed query. Cells already written before the failure keep their new values.
                MsgBox.ShowMessage(0, ex.Message, "خطا");
            }
        }

        /// <summary>
        /// The keyboard counterpart of dg1_CellDoubleClick, with the same steps and rules. Any key
        /// other than an arrow key or Tab pressed on one of the account cells opens the search
        /// dialog. Unlike the double-click handler, it has no row-count guard, so with no current
        /// row the CurrentRow access throws and the catch reports it.
        /// </summary>
        private void dg1_KeyDown(object sender, KeyEventArgs e)
        {
            // Navigation keys and Tab return before any work, so moving through the grid opens no
            // dialog. Any other key on a selected account cell, including Enter or a letter,
            // starts a selection.
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.Left || e.KeyCode == Keys.Right || e.KeyCode == Keys.Tab)
            {
                return;
            }
            try
            {
                // Same Moen step as the double-click handler. The row's code and name seed
                // GlobalVars, the dialog runs, and the values are read back.
                if (dg1["Nam_Moen_DirKard", dg1.CurrentRow.Index].Selected || dg1["Cd_Moen_DirKard", dg1.CurrentRow.Index].Selected)
                {

                    GlobalVars.Global_Code_Hesab_Sarfasl = dg1["Cd_Moen_DirKard", dg1.CurrentRow.Index].Value.ToString().Trim();
                    GlobalVars.Global_Name_Hesab_Sarfasl = dg1["Nam_Moen_DirKard", dg1.CurrentRow.Index].Value.ToString().Trim();

                    if (dg1["Cd_Moen_DirKard", dg1.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        frmSearch_Select_Moein frm = new frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Code");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                    }
                    else
                        if (dg1["Nam_Moen_DirKard", dg1.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        frmSearch_Select_Moein frm = new frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Name");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                    }

                    // The cell value is compared untrimmed against the trimmed GlobalVars code, so
                    // trailing spaces count as a change and clear the Tafsl code and name.
                    if (dg1["Cd_Moen_DirKard", dg1.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
                    {
                        {
                            dg1["Cd_Tafsl_DirKard", dg1.CurrentRow.Index].Value = "";
                            dg1["Nam_Tafsl_DirKard", dg1.CurrentRow.Index].Value = "";
                        }
                    }


                    // An empty code clears all account columns, with an empty table name and ID
                    // "0".
                    if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
                    {
                        dg1["Cd_Tafsl_DirKard", dg1.CurrentRow.Index].Value = "";
                        dg1["Nam_Tafsl_DirKard", dg1.CurrentRow.Index].Value = "";
                        dg1["Cd_Moen_DirKard", dg1.CurrentRow.Index].Value = "";
                        dg1["Nam_Moen_DirKard", dg1.CurrentRow.Index].Value = "";
                        dg1["Name_tbl_Hesab_DirKard", dg1.CurrentRow.Index].Value = "";
                        dg1["ID_tbl_Hesab_DirKard", dg1.CurrentRow.Index].Value = "0";

                    }
                    else
                    {
                        dg1["Cd_Moen_DirKard", dg1.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                        dg1["Nam_Moen_DirKard", dg1.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;

                        // The ID is filled only when the Tafsl code is empty. An existing Tafsl
                        // selection keeps its own table name and ID.
                        dtSearch = gest1_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0)
                        {
                            if (dg1["Cd_Tafsl_DirKard", dg1.CurrentRow.Index].Value.ToString().Trim() == "")
                            {
                                dg1["Name_tbl_Hesab_DirKard", dg1.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dg1["ID_tbl_Hesab_DirKard", dg1.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                            }
                        }
                        else
                            MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای حساب دیرکرد از سیستم حذف شده است", "خطا");
                    }

                }
                // Tafsl step. Because it is a separate if, it runs after the Moen step whenever
                // cells of both kinds are selected.
                if (dg1["Nam_Tafsl_DirKard", dg1.CurrentRow.Index].Selected || dg1["Cd_Tafsl_DirKard", dg1.CurrentRow.Index].Selected)
                {

                    if (dg1["Cd_Moen_DirKard", dg1.CurrentRow.Index].Value.ToString().Trim() == "")
                    {
                        dg1["Cd_Tafsl_DirKard", dg1.CurrentRow.Index].Value = "";
                        dg1["Nam_Tafsl_DirKard", dg1.CurrentRow.Index].Value = "";
                        dg1["Name_tbl_Hesab_DirKard", dg1.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dg1["ID_tbl_Hesab_DirKard", dg1.CurrentRow.Index].Value = "0";
                        return;
                    }

                    // The Moen code is checked against tbl_Sarfasl for a matching row and for its
                    // Tafsir_Pazir flag before any Tafsl dialog is allowed.
                    dtSearch = gest1_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dg1["Cd_Moen_DirKard", dg1.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                    if (dtSearch.Rows.Count == 0)
                    {
                        dg1["Cd_Moen_DirKard", dg1.CurrentRow.Index].Value = "";
                        dg1["Nam_Moen_DirKard", dg1.CurrentRow.Index].Value = "";

                        dg1["Cd_Tafsl_DirKard", dg1.CurrentRow.Index].Value = "";
                        dg1["Nam_Tafsl_DirKard", dg1.CurrentRow.Index].Value = "";
                        dg1["Name_tbl_Hesab_DirKard", dg1.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dg1["ID_tbl_Hesab_DirKard", dg1.CurrentRow.Index].Value = "0";

                        MsgBox.ShowMessage(0, ".حساب معین دیرکرد از سیستم حذف شده است", "خطا");
                        return;
                    }
                    // A false flag resets the Tafsl columns to tbl_Sarfasl / "0" and returns. A
                    // value that does not parse as a boolean throws and is reported by the catch.
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                    {
                        dg1["Cd_Tafsl_DirKard", dg1.CurrentRow.Index].Value = "";
                        dg1["Nam_Tafsl_DirKard", dg1.CurrentRow.Index].Value = "";
                        dg1["Name_tbl_Hesab_DirKard", dg1.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dg1["ID_tbl_Hesab_DirKard", dg1.CurrentRow.Index].Value = "0";
                        return;
                    }


                    if (dg1["Cd_Tafsl_DirKard", dg1.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        GlobalVars.Global_Code_Hesab_Sarfasl = dg1["Cd_Tafsl_DirKard", dg1.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dg1["Nam_Tafsl_DirKard", dg1.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Type_Hesab = dg1["Name_tbl_Hesab_DirKard", dg1.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_ID_tbl = dg1["ID_tbl_Hesab_DirKard", dg1.CurrentRow.Index].Value.ToString().Trim();

                        // The Tafsl dialog is filtered by the row's Moen code. It opens with
                        // "Focus_On_Name" from either Tafsl cell.
                        frmSearch_Select_Tafsil2 frm = new frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dg1["Cd_Moen_DirKard", dg1.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                    }
                    else
                        if (dg1["Nam_Tafsl_DirKard", dg1.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        GlobalVars.Global_Code_Hesab_Sarfasl = dg1["Cd_Tafsl_DirKard", dg1.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dg1["Nam_Tafsl_DirKard", dg1.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Type_Hesab = dg1["Name_tbl_Hesab_DirKard", dg1.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_ID_tbl = dg1["ID_tbl_Hesab_DirKard", dg1.CurrentRow.Index].Value.ToString().Trim();

                        frmSearch_Select_Tafsil2 frm = new frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dg1["Cd_Moen_DirKard", dg1.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                    }

                    // The four Tafsl columns are overwritten from GlobalVars, so whatever the
                    // dialog left there becomes the row's account.
                    dg1["Cd_Tafsl_DirKard", dg1.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                    dg1["Nam_Tafsl_DirKard", dg1.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                    dg1["Name_tbl_Hesab_DirKard", dg1.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                    dg1["ID_tbl_Hesab_DirKard", dg1.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;

                }
            }
            catch (Exception ex)
            {

                // The message of any exception, including one from a missing current row, is shown
                // in a MsgBox, and the key press is otherwise ignored.
                MsgBox.ShowMessage(0, ex.Message, "خطا");
            }
        }
        #endregion
    }
}
