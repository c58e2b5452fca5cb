/*
 * Lets the user pick a Moen account and then a Tafsil account for the current row of
 * dgBes_Haz_Dstm through modal search dialogs, and writes each pick into the row's code, name,
 * table-name and ID cells. Which dialog opens depends on which column's cell is selected when the
 * row is double-clicked. The handler and the dialogs share values only through GlobalVars: the
 * handler seeds the globals from the row, shows the dialog, then reads the globals back, so the
 * seeding must come before ShowDialog. Account codes are checked against tbl_Sarfasl through
 * s1_class.select, whose result is kept in the shared field dtSearch, and any exception is shown
 * in a message box instead of propagating.
 */
using ClassLayer;
using FarsiMessageBox;
using EvlaLix.Search_Select;
using System;
using System.Windows.Forms;

namespace EvlaLix.Tolid
{
    public partial class frmDaryaft_BronSepari: Form
    {
        /// <summary>
        /// The Moen block runs first and the Tafsil block second. Each block checks its own pair of
        /// columns, so with a single selected cell only one of them acts.
        /// </summary>
        private void dgBes_Haz_Dstm_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // An empty grid is skipped. Every step below reads CurrentRow.
                if (dgBes_Haz_Dstm.Rows.Count > 0)
                {
                    if (dgBes_Haz_Dstm["Nam_Moen_Bes_Haz_Dstm", dgBes_Haz_Dstm.CurrentRow.Index].Selected || dgBes_Haz_Dstm["Cd_Moen_Bes_Haz_Dstm", dgBes_Haz_Dstm.CurrentRow.Index].Selected)
                    {
                        // انتخاب حساب معین بستانکار هزینه دستمزد
                        GlobalVars.Global_Code_Hesab_Sarfasl = dgBes_Haz_Dstm["Cd_Moen_Bes_Haz_Dstm", dgBes_Haz_Dstm.CurrentRow.Index].Value.ToString().Trim();
                        // Both globals are seeded from the row, so if the dialog leaves them
                        // unchanged, the row's own code and name are what get written back below.
                        GlobalVars.Global_Name_Hesab_Sarfasl = dgBes_Haz_Dstm["Nam_Moen_Bes_Haz_Dstm", dgBes_Haz_Dstm.CurrentRow.Index].Value.ToString().Trim();

                        if (dgBes_Haz_Dstm["Cd_Moen_Bes_Haz_Dstm", dgBes_Haz_Dstm.CurrentRow.Index].Selected)
                        {
                            GlobalVars.Global_Search_Str = "";
                            // The third argument chooses the field that gets focus. The code cell
                            // opens the dialog on "Focus_On_Code" and the name cell opens it on
                            // "Focus_On_Name".
                            frmSearch_Select_Moein forms = new frmSearch_Select_Moein("frmDaryaft_BronSepari", "", "Focus_On_Code");
                            forms.StartPosition = FormStartPosition.CenterParent;
                            forms.ShowDialog();
                        }
                        else if (dgBes_Haz_Dstm["Nam_Moen_Bes_Haz_Dstm", dgBes_Haz_Dstm.CurrentRow.Index].Selected)
                        {
                            GlobalVars.Global_Search_Str = "";
                            frmSearch_Select_Moein forms = new frmSearch_Select_Moein("frmDaryaft_BronSepari", "", "Focus_On_Name");
                            forms.StartPosition = FormStartPosition.CenterParent;
                            forms.ShowDialog();
                        }

                        // The untrimmed cell text is compared with the trimmed global. A different
                        // Moen code clears the Tafsil code and name, and so do trailing spaces
                        // alone: "1101 " against "1101" counts as a change.
                        if (dgBes_Haz_Dstm["Cd_Moen_Bes_Haz_Dstm", dgBes_Haz_Dstm.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
                        {
                            dgBes_Haz_Dstm["Cd_Tafsl_Bes_Haz_Dstm", dgBes_Haz_Dstm.CurrentRow.Index].Value = "";
                            dgBes_Haz_Dstm["Nam_Tafsl_Bes_Haz_Dstm", dgBes_Haz_Dstm.CurrentRow.Index].Value = "";
                        }

                        // An empty code after the dialog clears the whole row, sets the ID to "0"
                        // and sets the table name to "". The Tafsil block below uses "tbl_Sarfasl"
                        // as the table name for its cleared state instead.
                        if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
                        {
                            dgBes_Haz_Dstm["Cd_Tafsl_Bes_Haz_Dstm", dgBes_Haz_Dstm.CurrentRow.Index].Value = "";
                            dgBes_Haz_Dstm["Nam_Tafsl_Bes_Haz_Dstm", dgBes_Haz_Dstm.CurrentRow.Index].Value = "";
                            dgBes_Haz_Dstm["Cd_Moen_Bes_Haz_Dstm", dgBes_Haz_Dstm.CurrentRow.Index].Value = "";
                            dgBes_Haz_Dstm["Nam_Moen_Bes_Haz_Dstm", dgBes_Haz_Dstm.CurrentRow.Index].Value = "";

                            dgBes_Haz_Dstm["Name_tbl_Hesab_Bes_Haz_Dstm", dgBes_Haz_Dstm.CurrentRow.Index].Value = "";
                            dgBes_Haz_Dstm["ID_tbl_Hesab_Bes_Haz_Dstm", dgBes_Haz_Dstm.CurrentRow.Index].Value = "0";
                        }
                        else
                        {
                            dgBes_Haz_Dstm["Cd_Moen_Bes_Haz_Dstm", dgBes_Haz_Dstm.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                            dgBes_Haz_Dstm["Nam_Moen_Bes_Haz_Dstm", dgBes_Haz_Dstm.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;

                            // Single quotes are doubled before the code goes inside the N'...'
                            // literal, so O'1 becomes N'O''1'. Only the first matching row is
                            // used.
                            dtSearch = s1_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                            // When the code is not found, the cells keep the new code and name,
                            // but the table name and ID keep their earlier values and only a
                            // message is shown.
                            if (dtSearch.Rows.Count > 0)
                            {
                                dgBes_Haz_Dstm["Name_tbl_Hesab_Bes_Haz_Dstm", dgBes_Haz_Dstm.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgBes_Haz_Dstm["ID_tbl_Hesab_Bes_Haz_Dstm", dgBes_Haz_Dstm.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                            }
                            else
                                MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای حساب معین بستانکاری هزینه دستمزد از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }
                    }

                    // A Tafsil pick needs a Moen code already in the row. Without one, the Tafsil
                    // cells are reset and the table name falls back to "tbl_Sarfasl" with ID "0".
                    if (dgBes_Haz_Dstm["Nam_Tafsl_Bes_Haz_Dstm", dgBes_Haz_Dstm.CurrentRow.Index].Selected || dgBes_Haz_Dstm["Cd_Tafsl_Bes_Haz_Dstm", dgBes_Haz_Dstm.CurrentRow.Index].Selected)
                    {
                        if (dgBes_Haz_Dstm["Cd_Moen_Bes_Haz_Dstm", dgBes_Haz_Dstm.CurrentRow.Index].Value.ToString().Trim() == "")
                        {
                            dgBes_Haz_Dstm["Cd_Tafsl_Bes_Haz_Dstm", dgBes_Haz_Dstm.CurrentRow.Index].Value = "";
                            dgBes_Haz_Dstm["Nam_Tafsl_Bes_Haz_Dstm", dgBes_Haz_Dstm.CurrentRow.Index].Value = "";

                            dgBes_Haz_Dstm["Name_tbl_Hesab_Bes_Haz_Dstm", dgBes_Haz_Dstm.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgBes_Haz_Dstm["ID_tbl_Hesab_Bes_Haz_Dstm", dgBes_Haz_Dstm.CurrentRow.Index].Value = "0";
                        }
                        else
                        {
                            // Tafsir_Pazir decides whether the row's Moen account takes a Tafsil
                            // account at all. The code is trimmed and quote-escaped as in the Moen
                            // lookup.
                            dtSearch = s1_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgBes_Haz_Dstm["Cd_Moen_Bes_Haz_Dstm", dgBes_Haz_Dstm.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count > 0)
                            {
                                // The flag is parsed from its string form, so "True" and "False"
                                // both work. A value Convert.ToBoolean cannot parse, such as the
                                // empty string from a DB null, throws and ends in the catch below.
                                if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                                {
                                    dgBes_Haz_Dstm["Cd_Tafsl_Bes_Haz_Dstm", dgBes_Haz_Dstm.CurrentRow.Index].Value = "";
                                    dgBes_Haz_Dstm["Nam_Tafsl_Bes_Haz_Dstm", dgBes_Haz_Dstm.CurrentRow.Index].Value = "";

                                    dgBes_Haz_Dstm["Name_tbl_Hesab_Bes_Haz_Dstm", dgBes_Haz_Dstm.CurrentRow.Index].Value = "tbl_Sarfasl";
                                    dgBes_Haz_Dstm["ID_tbl_Hesab_Bes_Haz_Dstm", dgBes_Haz_Dstm.CurrentRow.Index].Value = "0";
                                    // Returning here skips the write-back at the end, which would
                                    // otherwise copy whatever the globals still hold into the
                                    // Tafsil cells.
                                    return;
                                }

                                if (dgBes_Haz_Dstm["Cd_Tafsl_Bes_Haz_Dstm", dgBes_Haz_Dstm.CurrentRow.Index].Selected)
                                {
                                    GlobalVars.Global_Search_Str = "";
                                    // Global_Code_Hesab_Sarfasl and Global_Name_Hesab_Sarfasl are
                                    // reused here for the Tafsil code and name, so they stop
                                    // holding any Moen values set earlier. Global_Type_Hesab and
                                    // Global_ID_tbl carry the row's table name and ID into the
                                    // dialog.
                                    GlobalVars.Global_Code_Hesab_Sarfasl = dgBes_Haz_Dstm["Cd_Tafsl_Bes_Haz_Dstm", dgBes_Haz_Dstm.CurrentRow.Index].Value.ToString().Trim();
                                    GlobalVars.Global_Name_Hesab_Sarfasl = dgBes_Haz_Dstm["Nam_Tafsl_Bes_Haz_Dstm", dgBes_Haz_Dstm.CurrentRow.Index].Value.ToString().Trim();
                                    GlobalVars.Global_Type_Hesab = dgBes_Haz_Dstm["Name_tbl_Hesab_Bes_Haz_Dstm", dgBes_Haz_Dstm.CurrentRow.Index].Value.ToString().Trim();
                                    GlobalVars.Global_ID_tbl = dgBes_Haz_Dstm["ID_tbl_Hesab_Bes_Haz_Dstm", dgBes_Haz_Dstm.CurrentRow.Index].Value.ToString().Trim();

                                    // The row's Moen code is passed untrimmed as the second
                                    // argument. Both the code branch and the name branch open this
                                    // dialog with "Focus_On_Name".
                                    frmSearch_Select_Tafsil2 forms = new frmSearch_Select_Tafsil2("frmDaryaft_BronSepari", dgBes_Haz_Dstm["Cd_Moen_Bes_Haz_Dstm", dgBes_Haz_Dstm.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                                    forms.StartPosition = FormStartPosition.CenterParent;
                                    forms.ShowDialog();
                                }
                                else if (dgBes_Haz_Dstm["Nam_Tafsl_Bes_Haz_Dstm", dgBes_Haz_Dstm.CurrentRow.Index].Selected)
                                {
                                    GlobalVars.Global_Search_Str = "";
                                    GlobalVars.Global_Code_Hesab_Sarfasl = dgBes_Haz_Dstm["Cd_Tafsl_Bes_Haz_Dstm", dgBes_Haz_Dstm.CurrentRow.Index].Value.ToString().Trim();
                                    GlobalVars.Global_Name_Hesab_Sarfasl = dgBes_Haz_Dstm["Nam_Tafsl_Bes_Haz_Dstm", dgBes_Haz_Dstm.CurrentRow.Index].Value.ToString().Trim();
                                    GlobalVars.Global_Type_Hesab = dgBes_Haz_Dstm["Name_tbl_Hesab_Bes_Haz_Dstm", dgBes_Haz_Dstm.CurrentRow.Index].Value.ToString().Trim();
                                    GlobalVars.Global_ID_tbl = dgBes_Haz_Dstm["ID_tbl_Hesab_Bes_Haz_Dstm", dgBes_Haz_Dstm.CurrentRow.Index].Value.ToString().Trim();

                                    frmSearch_Select_Tafsil2 forms = new frmSearch_Select_Tafsil2("frmDaryaft_BronSepari", dgBes_Haz_Dstm["Cd_Moen_Bes_Haz_Dstm", dgBes_Haz_Dstm.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                                    forms.StartPosition = FormStartPosition.CenterParent;
                                    forms.ShowDialog();
                                }

                                // The four globals are copied back whatever the dialog did with
                                // them. The order of seeding, showing the dialog and then copying
                                // is what moves the pick into the row.
                                dgBes_Haz_Dstm["Cd_Tafsl_Bes_Haz_Dstm", dgBes_Haz_Dstm.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                                dgBes_Haz_Dstm["Nam_Tafsl_Bes_Haz_Dstm", dgBes_Haz_Dstm.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                                dgBes_Haz_Dstm["Name_tbl_Hesab_Bes_Haz_Dstm", dgBes_Haz_Dstm.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                                dgBes_Haz_Dstm["ID_tbl_Hesab_Bes_Haz_Dstm", dgBes_Haz_Dstm.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;

                            }
                            else
                            {
                                // A Moen code that is not in tbl_Sarfasl makes the whole row
                                // invalid. Both account pairs are cleared and the ID is set to "0"
                                // before the message is shown.
                                dgBes_Haz_Dstm["Cd_Moen_Bes_Haz_Dstm", dgBes_Haz_Dstm.CurrentRow.Index].Value = "";
                                dgBes_Haz_Dstm["Nam_Moen_Bes_Haz_Dstm", dgBes_Haz_Dstm.CurrentRow.Index].Value = "";
                                dgBes_Haz_Dstm["Cd_Tafsl_Bes_Haz_Dstm", dgBes_Haz_Dstm.CurrentRow.Index].Value = "";
                                dgBes_Haz_Dstm["Nam_Tafsl_Bes_Haz_Dstm", dgBes_Haz_Dstm.CurrentRow.Index].Value = "";

                                dgBes_Haz_Dstm["Name_tbl_Hesab_Bes_Haz_Dstm", dgBes_Haz_Dstm.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgBes_Haz_Dstm["ID_tbl_Hesab_Bes_Haz_Dstm", dgBes_Haz_Dstm.CurrentRow.Index].Value = "0";
                                MsgBox.ShowMessage(0, ".حساب معین برای حساب معین بستانکاری هزینه دستمزد از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // This also catches a null cell value, whose ToString call throws, and any
                // exception from s1_class.select. Only the exception's message is shown, and the
                // row keeps whatever cells were already written before the failure.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
