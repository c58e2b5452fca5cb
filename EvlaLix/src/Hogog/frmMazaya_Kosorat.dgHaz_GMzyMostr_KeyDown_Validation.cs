/*
 * Handles key presses on the dgHaz_GMzyMostr grid by letting the user pick the current row's Moen
 * pair and then its Tafsl pair through modal search forms. It also validates the
 * txtCod_GMzyMostr/txtNam_GMzyMostr entry. Values pass to and from the search forms only through
 * GlobalVars: the handler seeds Global_Code_Hesab_Sarfasl and its siblings with the row's current
 * values, shows the dialog, then copies whatever the globals hold back into the row. Each choice
 * is checked against tbl_Sarfasl through GMzyMostr_Class.select. The row's Name_tbl and ID_tbl
 * cells end up referring either to the Moen record or to the chosen Tafsl record.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using EvlaLix;
using FarsiMessageBox;
using CrystalDecisions.CrystalReports.Engine;
using DevComponents.DotNetBar;
using EvlaLix.Search_Select;
using DevComponents.DotNetBar.Controls;
using ClassLayer;
using DataLayer;
using System.Security.Cryptography;
using EvlaLix.Hogog;
using ClassLayer.Hogog;

namespace EvlaLix.Hogog
{
    public partial class frmMazaya_Kosorat : Form
    {
        /// <summary>
        /// Runs on every key press in the grid, since e.KeyCode is never inspected; which part runs
        /// depends only on which cells of the current row are selected. A missing current row or a
        /// null cell value makes CurrentRow.Index or Value.ToString() throw, and the catch at the
        /// end shows that exception's message instead.
        /// </summary>
        private void dgHaz_GMzyMostr_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Moen part: runs when either the Moen code or the Moen name cell is selected; the
                // Tafsl part below still runs afterwards in the same call if a Tafsl cell is
                // selected as well.
                if ((dgHaz_GMzyMostr["Nam_Moen_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Selected == true)
                    || (dgHaz_GMzyMostr["Cd_Moen_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Selected == true))
                {
                    // Seeding the globals with the row's current code and name means that if the
                    // search form leaves them untouched, the row is written back with the same
                    // values.
                    GlobalVars.Global_Code_Hesab_Sarfasl = dgHaz_GMzyMostr["Cd_Moen_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Value.ToString().Trim();
                    GlobalVars.Global_Name_Hesab_Sarfasl = dgHaz_GMzyMostr["Nam_Moen_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Value.ToString().Trim();

                    // The selected cell only changes the focus argument given to the search form;
                    // the code cell is tested first, so it wins when both are selected.
                    if (dgHaz_GMzyMostr["Cd_Moen_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Selected == true)
                    {
                        GlobalVars.Global_Search_Str = "";

                        frmSearch_Select_Moein frm = new frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Code");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        // ShowDialog is modal, so the lines below read the globals only after the
                        // search form has closed.
                        frm.ShowDialog();
                    }
                    else if (dgHaz_GMzyMostr["Nam_Moen_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Selected == true)
                    {
                        GlobalVars.Global_Search_Str = "";

                        frmSearch_Select_Moein frm = new frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Name");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                    }

                    // A different Moen means the old Tafsl no longer belongs to this row, so its
                    // code and name are cleared; the raw cell text is compared with the trimmed
                    // global, so a cell holding "101 " against a global "101" counts as changed.
                    if (dgHaz_GMzyMostr["Cd_Moen_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
                    {
                        dgHaz_GMzyMostr["Cd_Tafsl_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Value = "";
                        dgHaz_GMzyMostr["Nam_Tafsl_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Value = "";
                    }

                    // An empty code after the dialog clears the whole row; here Name_tbl becomes
                    // an empty string, while the Tafsl part below sets it to "tbl_Sarfasl".
                    if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
                    {
                        dgHaz_GMzyMostr["Cd_Tafsl_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Value = "";
                        dgHaz_GMzyMostr["Nam_Tafsl_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Value = "";
                        dgHaz_GMzyMostr["Cd_Moen_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Value = "";
                        dgHaz_GMzyMostr["Nam_Moen_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Value = "";
                        dgHaz_GMzyMostr["Name_tbl_Hesab_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Value = "";
                        dgHaz_GMzyMostr["ID_tbl_Hesab_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Value = "0";
                    }
                    else
                    {
                        // Code and name are written before the lookup, so they stay in the row
                        // even when tbl_Sarfasl has no matching row and only the warning is shown.
                        dgHaz_GMzyMostr["Cd_Moen_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                        dgHaz_GMzyMostr["Nam_Moen_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                        // Single quotes are doubled so the code fits inside the N'...' Unicode SQL
                        // literal.
                        dtSearch = GMzyMostr_Class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0)
                        {
                            // Only when the row has no Tafsl (for example just cleared above
                            // because the Moen changed) does the row point at the Moen's own
                            // tbl_Sarfasl ID; with a Tafsl still present, Name_tbl and ID_tbl keep
                            // referring to it. Convert.ToString turns a null cell into "" here
                            // instead of throwing.
                            if (Convert.ToString(dgHaz_GMzyMostr["Cd_Tafsl_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Value).Trim() == "")
                            {
                                dgHaz_GMzyMostr["Name_tbl_Hesab_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgHaz_GMzyMostr["ID_tbl_Hesab_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                            }
                        }
                        else
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای حساب هزینه مزایای غیر مستمر از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    }
                }


                // Tafsl part: a Tafsl is only picked under a Moen that is present, still exists in
                // tbl_Sarfasl and has Tafsir_Pazir true; each failed check resets the row and
                // returns before any dialog opens.
                if ((dgHaz_GMzyMostr["Nam_Tafsl_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Selected == true)
                    || (dgHaz_GMzyMostr["Cd_Tafsl_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Selected == true))
                {
                    // No Moen in the row: the Tafsl is cleared and the references fall back to
                    // "tbl_Sarfasl" with ID "0".
                    if (dgHaz_GMzyMostr["Cd_Moen_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Value.ToString().Trim() == "")
                    {
                        dgHaz_GMzyMostr["Cd_Tafsl_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Value = "";
                        dgHaz_GMzyMostr["Nam_Tafsl_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Value = "";
                        dgHaz_GMzyMostr["Name_tbl_Hesab_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgHaz_GMzyMostr["ID_tbl_Hesab_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Value = "0";

                        return;
                    }

                    // Reads the Tafsir_Pazir flag of the row's Moen, looked up by its trimmed,
                    // quote-doubled code.
                    dtSearch = GMzyMostr_Class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgHaz_GMzyMostr["Cd_Moen_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                    // The Moen is no longer in tbl_Sarfasl: both pairs are cleared and the
                    // references reset before the warning, so the row holds no stale value.
                    if (dtSearch.Rows.Count <= 0)
                    {
                        dgHaz_GMzyMostr["Cd_Moen_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Value = "";
                        dgHaz_GMzyMostr["Nam_Moen_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Value = "";
                        dgHaz_GMzyMostr["Cd_Tafsl_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Value = "";
                        dgHaz_GMzyMostr["Nam_Tafsl_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Value = "";
                        dgHaz_GMzyMostr["Name_tbl_Hesab_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgHaz_GMzyMostr["ID_tbl_Hesab_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Value = "0";
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین هزینه مزایای غیر مستمر از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    // Convert.ToBoolean on a string accepts only "True" or "False" in any case; a
                    // value such as "1", or a DBNull whose ToString() is empty, throws
                    // FormatException, which the catch reports. False means this Moen takes no
                    // Tafsl, so the row points back at tbl_Sarfasl with ID "0".
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                    {
                        dgHaz_GMzyMostr["Cd_Tafsl_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Value = "";
                        dgHaz_GMzyMostr["Nam_Tafsl_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Value = "";
                        dgHaz_GMzyMostr["Name_tbl_Hesab_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgHaz_GMzyMostr["ID_tbl_Hesab_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Value = "0";
                        return;
                    }

                    // All four globals, including the current Name_tbl and ID_tbl, are seeded from
                    // the row so an unchanged selection writes the same values back; the Moen code
                    // is passed to the search form. Both branches pass the same arguments.
                    if (dgHaz_GMzyMostr["Cd_Tafsl_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Selected == true)
                    {
                        GlobalVars.Global_Search_Str = "";
                        GlobalVars.Global_Code_Hesab_Sarfasl = dgHaz_GMzyMostr["Cd_Tafsl_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dgHaz_GMzyMostr["Nam_Tafsl_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Type_Hesab = dgHaz_GMzyMostr["Name_tbl_Hesab_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_ID_tbl = dgHaz_GMzyMostr["ID_tbl_Hesab_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Value.ToString().Trim();

                        frmSearch_Select_Tafsil2 frm = new frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dgHaz_GMzyMostr["Cd_Moen_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                    }
                    else if (dgHaz_GMzyMostr["Nam_Tafsl_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Selected == true)
                    {
                        GlobalVars.Global_Search_Str = "";
                        GlobalVars.Global_Code_Hesab_Sarfasl = dgHaz_GMzyMostr["Cd_Tafsl_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dgHaz_GMzyMostr["Nam_Tafsl_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Type_Hesab = dgHaz_GMzyMostr["Name_tbl_Hesab_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_ID_tbl = dgHaz_GMzyMostr["ID_tbl_Hesab_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Value.ToString().Trim();

                        frmSearch_Select_Tafsil2 frm = new frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dgHaz_GMzyMostr["Cd_Moen_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                    }
                    // Copied back unconditionally once the dialog closes: the row's Tafsl code,
                    // name, Name_tbl and ID_tbl take whatever the four globals hold.
                    dgHaz_GMzyMostr["Cd_Tafsl_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                    dgHaz_GMzyMostr["Nam_Tafsl_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                    dgHaz_GMzyMostr["Name_tbl_Hesab_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                    dgHaz_GMzyMostr["ID_tbl_Hesab_Haz_GMzyMostr", dgHaz_GMzyMostr.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;
                }

            }
            catch (Exception ex)
            {
                // Any exception in either part ends the handler here with its message; cells
                // already written before the throw keep their new values.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }

        }

        /// <summary>
        /// Returns false, after a message, on the first failed check and true only when all pass.
        /// The checks run in order: code text, name text, then the database checks for an existing
        /// record.
        /// </summary>
        bool Check_Valid_Values1()
        {
            try
            {

                // Whitespace-only input counts as empty because of Trim; focus moves to the
                // offending box so the user can correct it at once.
                if (txtCod_GMzyMostr.Text.Trim() == "")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".کد مزایای غیر مستمر وارد نشده است", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtCod_GMzyMostr.Focus();
                    return false;
                }

                if (txtNam_GMzyMostr.Text.Trim() == "")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".نام مزایای غیر مستمر وارد نشده است", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtNam_GMzyMostr.Focus();
                    return false;
                }

                // The database checks run only when ID_tbl_GMzyMostr1 is non-zero; with it at 0
                // the method returns true as soon as both boxes are filled, with no
                // name-uniqueness query here.
                if (ID_tbl_GMzyMostr1 != 0)
                {
                    // The record's ID comes from the current row of dgMazayaye_GMostar, not from
                    // ID_tbl_GMzyMostr1; zero rows means the record left tbl_GMzyMostr after it
                    // was loaded.
                    dtSearch = GMzyMostr_Class.select("select ID_tbl_GMzyMostr from tbl_GMzyMostr where ID_tbl_GMzyMostr=" + dgMazayaye_GMostar["ID_tbl_GMzyMostr", dgMazayaye_GMostar.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".مزایای غیر مستمر توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    // Duplicates are searched only when the name differs from the grid's stored
                    // name; the grid value is compared untrimmed against the trimmed text, so
                    // added spaces also trigger the query.
                    if (dgMazayaye_GMostar["Nam_GMzyMostr", dgMazayaye_GMostar.CurrentRow.Index].Value.ToString() != txtNam_GMzyMostr.Text.Trim())
                    {
                        dtSearch = GMzyMostr_Class.select("select * from tbl_GMzyMostr where Nam_GMzyMostr=N'" + txtNam_GMzyMostr.Text.Trim().Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0)
                        {
                            // More than one row with this name is a duplicate whatever their IDs
                            // are.
                            if (dtSearch.Rows.Count > 1)
                            {
                                dtSearch.Dispose();
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".نام مزایای غیر مستمر تکراری می باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            else
                            {
                                // A single match is allowed only if it is this record: a match
                                // with ID 7 while the grid row has ID 5 returns false, while a
                                // match on 5 itself falls through to true.
                                if (int.Parse(dtSearch.Rows[0]["ID_tbl_GMzyMostr"].ToString()) != int.Parse(dgMazayaye_GMostar["ID_tbl_GMzyMostr", dgMazayaye_GMostar.CurrentRow.Index].Value.ToString()))
                                {
                                    dtSearch.Dispose();
                                    FarsiMessageBox.MsgBox.ShowMessage(0, ".نام مزایای غیر مستمر تکراری می باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                            }

                        }

                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any failure, such as int.Parse on a non-numeric ID or a lost current row, is
                // reported and the entry is treated as invalid.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }

    }
}
