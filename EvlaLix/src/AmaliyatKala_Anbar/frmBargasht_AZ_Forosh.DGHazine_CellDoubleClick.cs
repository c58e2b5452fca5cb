/*
 * Handles a double-click in the DGHazine cost grid by letting the user pick or clear the debit
 * (Bed) and credit (Bes) moein account and its tafsil account for the current row. Four regions
 * run in order (debit moein, debit tafsil, credit moein, credit tafsil), each only when one of its
 * two cells is selected. Values reach and return from the search dialogs through
 * ClassLayer.GlobalVars, which are filled before a dialog opens and read back after it closes.
 * Accounts are checked against tbl_Sarfasl through s1_class.select into the shared dtSearch field.
 */
using DevComponents.DotNetBar.Controls;
using DorlaRex;
using System;
using System.Linq;
using System.Windows.Forms;
using static System.Windows.Forms.DataGridView;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmBargasht_AZ_Forosh : Form
    {
        #region DGHazine
        /// <summary>
        /// Works only on the row at DGHazine.CurrentRow and writes the results straight into its
        /// cells. The regions are separate if statements, not an else-if chain, so a selection that
        /// covers cells of several regions runs each matching region in turn. An early return in a
        /// tafsil region also skips the later regions and the closing DGHazine_CellEndEdit call.
        /// </summary>
        private void DGHazine_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Any exception raised while reading cells, querying or converting is caught below.
            // The catch shows its message and still calls DGHazine_CellEndEdit.
            try
            {
                #region Nam Moein Bed and Code Moein Bed
                // An empty grid has no row to edit, so nothing is done and DGHazine_CellEndEdit is
                // not called either.
                if (DGHazine.Rows.Count <= 0)
                    return;

                // The debit moein region reacts to either its code cell or its name cell being
                // selected.
                if (DGHazine["Nam_Moen_Bed_Haz_Fact", DGHazine.CurrentRow.Index].Selected == true
                 || DGHazine["Cd_Moen_Bed_Haz_Fact", DGHazine.CurrentRow.Index].Selected == true
                )
                {
                    // The globals are filled with the current code and name before the dialog
                    // opens. The check below compares the cell with Global_Code_Hesab_Sarfasl
                    // after the dialog closes, so if that global comes back unchanged, the row
                    // keeps its account and its tafsil values.
                    ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = DGHazine["Cd_Moen_Bed_Haz_Fact", DGHazine.CurrentRow.Index].Value.ToString().Trim();
                    ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = DGHazine["Nam_Moen_Bed_Haz_Fact", DGHazine.CurrentRow.Index].Value.ToString().Trim();

                    // Both branches open the same moein search form. The only difference is the
                    // last argument, which picks the code or the name cell for focus, matching the
                    // cell the user double-clicked.
                    if (DGHazine["Cd_Moen_Bed_Haz_Fact", DGHazine.CurrentRow.Index].Selected == true)
                    {
                        // Global_Search_Str is cleared so no earlier search text is carried into
                        // the dialog.
                        ClassLayer.GlobalVars.Global_Search_Str = "";
                        EvlaLix.Search_Select.frmSearch_Select_Moein Sel = new EvlaLix.Search_Select.frmSearch_Select_Moein("frmFactor_Kharid_Pro", "", "Focus_On_Code");
                        Sel.StartPosition = FormStartPosition.CenterParent;
                        Sel.ShowDialog();
                    }
                    else if (DGHazine["Nam_Moen_Bed_Haz_Fact", DGHazine.CurrentRow.Index].Selected == true)
                    {
                        ClassLayer.GlobalVars.Global_Search_Str = "";
                        EvlaLix.Search_Select.frmSearch_Select_Moein Sel = new EvlaLix.Search_Select.frmSearch_Select_Moein("frmFactor_Kharid_Pro", "", "Focus_On_Name");
                        Sel.StartPosition = FormStartPosition.CenterParent;
                        Sel.ShowDialog();
                    }

                    // A tafsil account belongs to a particular moein account, so a different moein
                    // code makes the old tafsil invalid. For example, if the cell holds 1101 and
                    // 1102 comes back from the dialog, both tafsil cells are cleared; if 1101
                    // comes back, they are kept.
                    if (DGHazine["Cd_Moen_Bed_Haz_Fact", DGHazine.CurrentRow.Index].Value.ToString() != ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl)
                    {
                        DGHazine["Cd_Tafsl_Bed_Haz_Fact", DGHazine.CurrentRow.Index].Value = "";
                        DGHazine["Nam_Tafsl_Bed_Haz_Fact", DGHazine.CurrentRow.Index].Value = "";
                    }

                    // An empty code from the dialog clears the whole debit side. Here the
                    // table-name cell is set to an empty string, while the tafsil regions reset it
                    // to tbl_Sarfasl.
                    if (ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl == "")
                    {
                        DGHazine["Cd_Tafsl_Bed_Haz_Fact", DGHazine.CurrentRow.Index].Value = "";
                        DGHazine["Nam_Tafsl_Bed_Haz_Fact", DGHazine.CurrentRow.Index].Value = "";
                        DGHazine["Cd_Moen_Bed_Haz_Fact", DGHazine.CurrentRow.Index].Value = "";
                        DGHazine["Nam_Moen_Bed_Haz_Fact", DGHazine.CurrentRow.Index].Value = "";
                        DGHazine["Name_tbl_Hesab_Bed_Haz_Fact", DGHazine.CurrentRow.Index].Value = "";
                        DGHazine["ID_tbl_Hesab_Bed_Haz_Fact", DGHazine.CurrentRow.Index].Value = "0";
                    }
                    else
                    {
                        // The chosen code and name are written first, and only then is the account
                        // looked up to get its ID.
                        DGHazine["Cd_Moen_Bed_Haz_Fact", DGHazine.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl;
                        DGHazine["Nam_Moen_Bed_Haz_Fact", DGHazine.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;
                        // Single quotes in the code are doubled so the code can sit inside the
                        // N'...' SQL literal. The result replaces whatever dtSearch held before.
                        dtSearch =
                        s1_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0)
                        {
                            // The row's account reference is pointed at the tbl_Sarfasl row only
                            // when no tafsil is set. If a tafsil code remains, the reference it
                            // set earlier is left as it is.
                            if (DGHazine["Cd_Tafsl_Bed_Haz_Fact", DGHazine.CurrentRow.Index].Value.ToString().Trim() == "")
                            {
                                DGHazine["Name_tbl_Hesab_Bed_Haz_Fact", DGHazine.CurrentRow.Index].Value = "tbl_Sarfasl";
                                DGHazine["ID_tbl_Hesab_Bed_Haz_Fact", DGHazine.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                            }
                        }
                        else
                            FarsiMessageBox.MsgBox.ShowMessage(0, " حساب معین انتخاب شده برای هزینه در ردیف" + "  " + (DGHazine.CurrentRow.Index + 1).ToString() +
                                " از سیستم حذف شده است " + "", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    }
                }
                #endregion

                #region Nam Tafsil Bed and Code Tafsil Bed
                // The debit tafsil region depends on the debit moein code already in the row, and
                // that code may have just been written by the region above in the same call.
                if (DGHazine["Nam_Tafsl_Bed_Haz_Fact", DGHazine.CurrentRow.Index].Selected == true
                     || DGHazine["Cd_Tafsl_Bed_Haz_Fact", DGHazine.CurrentRow.Index].Selected == true
                    )
                {
                    // Without a moein code no tafsil can be chosen. The tafsil cells are cleared,
                    // the reference falls back to tbl_Sarfasl with ID 0, and the method returns at
                    // once, skipping the credit regions and the closing DGHazine_CellEndEdit call.
                    if (DGHazine["Cd_Moen_Bed_Haz_Fact", DGHazine.CurrentRow.Index].Value.ToString().Trim() == "")
                    {
                        DGHazine["Cd_Tafsl_Bed_Haz_Fact", DGHazine.CurrentRow.Index].Value = "";
                        DGHazine["Nam_Tafsl_Bed_Haz_Fact", DGHazine.CurrentRow.Index].Value = "";
                        DGHazine["Name_tbl_Hesab_Bed_Haz_Fact", DGHazine.CurrentRow.Index].Value = "tbl_Sarfasl";
                        DGHazine["ID_tbl_Hesab_Bed_Haz_Fact", DGHazine.CurrentRow.Index].Value = "0";
                        return;
                    }

                    // This looks up only whether the moein account accepts a tafsil. The same
                    // query, with no rows returned, also shows that the account no longer exists.
                    dtSearch = s1_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" +
                            DGHazine["Cd_Moen_Bed_Haz_Fact", DGHazine.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                    // A moein code that is missing from tbl_Sarfasl invalidates the whole debit
                    // side. All its cells are reset, the user is warned, and the method returns.
                    if (dtSearch.Rows.Count <= 0)
                    {
                        DGHazine["Cd_Moen_Bed_Haz_Fact", DGHazine.CurrentRow.Index].Value = "";
                        DGHazine["Nam_Moen_Bed_Haz_Fact", DGHazine.CurrentRow.Index].Value = "";
                        DGHazine["Cd_Tafsl_Bed_Haz_Fact", DGHazine.CurrentRow.Index].Value = "";
                        DGHazine["Nam_Tafsl_Bed_Haz_Fact", DGHazine.CurrentRow.Index].Value = "";
                        DGHazine["Name_tbl_Hesab_Bed_Haz_Fact", DGHazine.CurrentRow.Index].Value = "tbl_Sarfasl";
                        DGHazine["ID_tbl_Hesab_Bed_Haz_Fact", DGHazine.CurrentRow.Index].Value = "0";

                        // The row number in the message is one-based, so CurrentRow.Index 2 is
                        // shown as 3.
                        FarsiMessageBox.MsgBox.ShowMessage(0, " حساب معین انتخاب شده برای هزینه در ردیف" + "  " + (DGHazine.CurrentRow.Index + 1).ToString() +
                                    " از سیستم حذف شده است " + "", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    else
                    {
                        // The flag is parsed from its string form with Convert.ToBoolean, which
                        // accepts "True" or "False". Any other text, including the empty string
                        // that DBNull gives, throws and ends in the catch block. When the flag is
                        // false, the tafsil is cleared and the method returns without opening a
                        // dialog.
                        if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                        {
                            DGHazine["Cd_Tafsl_Bed_Haz_Fact", DGHazine.CurrentRow.Index].Value = "";
                            DGHazine["Nam_Tafsl_Bed_Haz_Fact", DGHazine.CurrentRow.Index].Value = "";
                            DGHazine["Name_tbl_Hesab_Bed_Haz_Fact", DGHazine.CurrentRow.Index].Value = "tbl_Sarfasl";
                            DGHazine["ID_tbl_Hesab_Bed_Haz_Fact", DGHazine.CurrentRow.Index].Value = "0";
                            return;
                        }

                        // Both branches load all four current tafsil values into the globals,
                        // including the table name and ID, and pass the moein code to the dialog.
                        // When the dialog changes nothing, the write-back below simply restores
                        // the same values.
                        if (DGHazine["Cd_Tafsl_Bed_Haz_Fact", DGHazine.CurrentRow.Index].Selected == true)
                        {
                            ClassLayer.GlobalVars.Global_Search_Str = "";
                            // Global_Code_Hesab_Sarfasl is reused here for the tafsil code, which
                            // overwrites the moein code that was stored there earlier in this
                            // call.
                            ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = DGHazine["Cd_Tafsl_Bed_Haz_Fact", DGHazine.CurrentRow.Index].Value.ToString().Trim();
                            ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = DGHazine["Nam_Tafsl_Bed_Haz_Fact", DGHazine.CurrentRow.Index].Value.ToString().Trim();
                            ClassLayer.GlobalVars.Global_Type_Hesab = DGHazine["Name_tbl_Hesab_Bed_Haz_Fact", DGHazine.CurrentRow.Index].Value.ToString().Trim();
                            ClassLayer.GlobalVars.Global_ID_tbl = DGHazine["ID_tbl_Hesab_Bed_Haz_Fact", DGHazine.CurrentRow.Index].Value.ToString().Trim();
                            EvlaLix.Search_Select.frmSearch_Select_Tafsil2 Sel = new EvlaLix.Search_Select.frmSearch_Select_Tafsil2("frmFactor_Kharid_Pro",
                                DGHazine["Cd_Moen_Bed_Haz_Fact", DGHazine.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                            Sel.StartPosition = FormStartPosition.CenterParent;
                            Sel.ShowDialog();
                        }
                        else if (DGHazine["Nam_Tafsl_Bed_Haz_Fact", DGHazine.CurrentRow.Index].Selected == true)
                        {
                            ClassLayer.GlobalVars.Global_Search_Str = "";
                            ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = DGHazine["Cd_Tafsl_Bed_Haz_Fact", DGHazine.CurrentRow.Index].Value.ToString().Trim();
                            ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = DGHazine["Nam_Tafsl_Bed_Haz_Fact", DGHazine.CurrentRow.Index].Value.ToString().Trim();
                            ClassLayer.GlobalVars.Global_Type_Hesab = DGHazine["Name_tbl_Hesab_Bed_Haz_Fact", DGHazine.CurrentRow.Index].Value.ToString().Trim();
                            ClassLayer.GlobalVars.Global_ID_tbl = DGHazine["ID_tbl_Hesab_Bed_Haz_Fact", DGHazine.CurrentRow.Index].Value.ToString().Trim();
                            EvlaLix.Search_Select.frmSearch_Select_Tafsil2 Sel = new EvlaLix.Search_Select.frmSearch_Select_Tafsil2("frmFactor_Kharid_Pro",
                                DGHazine["Cd_Moen_Bed_Haz_Fact", DGHazine.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                            Sel.StartPosition = FormStartPosition.CenterParent;
                            Sel.ShowDialog();
                        }

                        // The write-back runs even if neither tafsil cell is selected, because the
                        // outer check allows either one. The globals then still hold whatever the
                        // last region or dialog left in them.
                        DGHazine["Cd_Tafsl_Bed_Haz_Fact", DGHazine.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl;
                        DGHazine["Nam_Tafsl_Bed_Haz_Fact", DGHazine.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;
                        DGHazine["Name_tbl_Hesab_Bed_Haz_Fact", DGHazine.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Type_Hesab;
                        DGHazine["ID_tbl_Hesab_Bed_Haz_Fact", DGHazine.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_ID_tbl;
                    }
                }
                #endregion

                #region Nam Moein Bes and Code Moein Bes
                // The credit moein region repeats the debit moein logic, using the Bes columns and
                // its own warning text.
                if (DGHazine["Nam_Moen_Bes_Haz_Fact", DGHazine.CurrentRow.Index].Selected == true
                     || DGHazine["Cd_Moen_Bes_Haz_Fact", DGHazine.CurrentRow.Index].Selected == true
                    )
                {
                    // The credit cell values are loaded into the globals, replacing anything a
                    // debit region left there in the same call, so that the comparison after the
                    // dialog reflects this side only.
                    ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = DGHazine["Cd_Moen_Bes_Haz_Fact", DGHazine.CurrentRow.Index].Value.ToString().Trim();
                    ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = DGHazine["Nam_Moen_Bes_Haz_Fact", DGHazine.CurrentRow.Index].Value.ToString().Trim();

                    // This checks the code cell before the name cell. If both are selected, only
                    // the code-focused dialog opens.
                    if (DGHazine["Cd_Moen_Bes_Haz_Fact", DGHazine.CurrentRow.Index].Selected == true)
                    {
                        ClassLayer.GlobalVars.Global_Search_Str = "";
                        EvlaLix.Search_Select.frmSearch_Select_Moein Sel = new EvlaLix.Search_Select.frmSearch_Select_Moein("frmFactor_Kharid_Pro", "", "Focus_On_Code");
                        Sel.StartPosition = FormStartPosition.CenterParent;
                        Sel.ShowDialog();
                    }
                    else if (DGHazine["Nam_Moen_Bes_Haz_Fact", DGHazine.CurrentRow.Index].Selected == true)
                    {
                        ClassLayer.GlobalVars.Global_Search_Str = "";
                        EvlaLix.Search_Select.frmSearch_Select_Moein Sel = new EvlaLix.Search_Select.frmSearch_Select_Moein("frmFactor_Kharid_Pro", "", "Focus_On_Name");
                        Sel.StartPosition = FormStartPosition.CenterParent;
                        Sel.ShowDialog();
                    }
                    // A changed credit moein code clears the credit tafsil cells, because the old
                    // tafsil may not belong to the new account.
                    if (DGHazine["Cd_Moen_Bes_Haz_Fact", DGHazine.CurrentRow.Index].Value.ToString() != ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl)
                    {
                        DGHazine["Cd_Tafsl_Bes_Haz_Fact", DGHazine.CurrentRow.Index].Value = "";
                        DGHazine["Nam_Tafsl_Bes_Haz_Fact", DGHazine.CurrentRow.Index].Value = "";
                    }

                    // An empty code clears all six credit cells and resets the ID to "0".
                    if (ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl == "")
                    {
                        DGHazine["Cd_Tafsl_Bes_Haz_Fact", DGHazine.CurrentRow.Index].Value = "";
                        DGHazine["Nam_Tafsl_Bes_Haz_Fact", DGHazine.CurrentRow.Index].Value = "";
                        DGHazine["Cd_Moen_Bes_Haz_Fact", DGHazine.CurrentRow.Index].Value = "";
                        DGHazine["Nam_Moen_Bes_Haz_Fact", DGHazine.CurrentRow.Index].Value = "";
                        DGHazine["Name_tbl_Hesab_Bes_Haz_Fact", DGHazine.CurrentRow.Index].Value = "";
                        DGHazine["ID_tbl_Hesab_Bes_Haz_Fact", DGHazine.CurrentRow.Index].Value = "0";
                    }
                    else
                    {
                        // Code and name are stored before the lookup, so they remain in the cells
                        // even if the account turns out to be missing and the warning below is
                        // shown.
                        DGHazine["Cd_Moen_Bes_Haz_Fact", DGHazine.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl;
                        DGHazine["Nam_Moen_Bes_Haz_Fact", DGHazine.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;
                        dtSearch =
                            s1_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0)
                        {
                            // The tbl_Sarfasl ID becomes the row's credit account reference only
                            // when there is no credit tafsil. Otherwise the tafsil's reference
                            // stays.
                            if (DGHazine["Cd_Tafsl_Bes_Haz_Fact", DGHazine.CurrentRow.Index].Value.ToString().Trim() == "")
                            {
                                DGHazine["Name_tbl_Hesab_Bes_Haz_Fact", DGHazine.CurrentRow.Index].Value = "tbl_Sarfasl";
                                DGHazine["ID_tbl_Hesab_Bes_Haz_Fact", DGHazine.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                            }
                        }
                        else
                            FarsiMessageBox.MsgBox.ShowMessage(0, " حساب معین انتخاب شده برای طرف بستانکار هزینه در ردیف" + "  " + (DGHazine.CurrentRow.Index + 1).ToString() +
                                    " از سیستم حذف شده است " + "", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    }
                }
                #endregion

                #region Nam Tafsil Bes and Code Tafsil Bes
                // The credit tafsil region reads the credit moein code, which may have been set by
                // the credit moein region above in this same call.
                if (DGHazine["Nam_Tafsl_Bes_Haz_Fact", DGHazine.CurrentRow.Index].Selected == true
                     || DGHazine["Cd_Tafsl_Bes_Haz_Fact", DGHazine.CurrentRow.Index].Selected == true
                    )
                {
                    // With no credit moein code, the credit tafsil is reset to tbl_Sarfasl with ID
                    // 0, and the method returns without calling DGHazine_CellEndEdit.
                    if (DGHazine["Cd_Moen_Bes_Haz_Fact", DGHazine.CurrentRow.Index].Value.ToString().Trim() == "")
                    {
                        DGHazine["Cd_Tafsl_Bes_Haz_Fact", DGHazine.CurrentRow.Index].Value = "";
                        DGHazine["Nam_Tafsl_Bes_Haz_Fact", DGHazine.CurrentRow.Index].Value = "";
                        DGHazine["Name_tbl_Hesab_Bes_Haz_Fact", DGHazine.CurrentRow.Index].Value = "tbl_Sarfasl";
                        DGHazine["ID_tbl_Hesab_Bes_Haz_Fact", DGHazine.CurrentRow.Index].Value = "0";
                        return;
                    }

                    // The quote-doubled, trimmed credit moein code is used to fetch its
                    // Tafsir_Pazir flag.
                    dtSearch = s1_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" +
                            DGHazine["Cd_Moen_Bes_Haz_Fact", DGHazine.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                    // No matching row means the credit moein account is gone. The full credit side
                    // is reset, a one-based row number is reported, and the method returns.
                    if (dtSearch.Rows.Count <= 0)
                    {
                        DGHazine["Cd_Moen_Bes_Haz_Fact", DGHazine.CurrentRow.Index].Value = "";
                        DGHazine["Nam_Moen_Bes_Haz_Fact", DGHazine.CurrentRow.Index].Value = "";
                        DGHazine["Cd_Tafsl_Bes_Haz_Fact", DGHazine.CurrentRow.Index].Value = "";
                        DGHazine["Nam_Tafsl_Bes_Haz_Fact", DGHazine.CurrentRow.Index].Value = "";
                        DGHazine["Name_tbl_Hesab_Bes_Haz_Fact", DGHazine.CurrentRow.Index].Value = "tbl_Sarfasl";
                        DGHazine["ID_tbl_Hesab_Bes_Haz_Fact", DGHazine.CurrentRow.Index].Value = "0";

                        FarsiMessageBox.MsgBox.ShowMessage(0, " حساب معین انتخاب شده برای طرف بستانکار هزینه در ردیف" + "  " + (DGHazine.CurrentRow.Index + 1).ToString() +
                                    " از سیستم حذف شده است " + "", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    else
                    {
                        // Non-boolean text in the flag throws into the catch block. When the flag
                        // is false, the credit tafsil is cleared without asking the user.
                        if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                        {
                            DGHazine["Cd_Tafsl_Bes_Haz_Fact", DGHazine.CurrentRow.Index].Value = "";
                            DGHazine["Nam_Tafsl_Bes_Haz_Fact", DGHazine.CurrentRow.Index].Value = "";
                            DGHazine["Name_tbl_Hesab_Bes_Haz_Fact", DGHazine.CurrentRow.Index].Value = "tbl_Sarfasl";
                            DGHazine["ID_tbl_Hesab_Bes_Haz_Fact", DGHazine.CurrentRow.Index].Value = "0";
                            return;
                        }

                        // As on the debit side, both branches pass "Focus_On_Name", so the focus
                        // mode does not depend on which tafsil cell was selected.
                        if (DGHazine["Cd_Tafsl_Bes_Haz_Fact", DGHazine.CurrentRow.Index].Selected == true)
                        {
                            ClassLayer.GlobalVars.Global_Search_Str = "";
                            ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = DGHazine["Cd_Tafsl_Bes_Haz_Fact", DGHazine.CurrentRow.Index].Value.ToString().Trim();
                            ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = DGHazine["Nam_Tafsl_Bes_Haz_Fact", DGHazine.CurrentRow.Index].Value.ToString().Trim();
                            ClassLayer.GlobalVars.Global_Type_Hesab = DGHazine["Name_tbl_Hesab_Bes_Haz_Fact", DGHazine.CurrentRow.Index].Value.ToString().Trim();
                            ClassLayer.GlobalVars.Global_ID_tbl = DGHazine["ID_tbl_Hesab_Bes_Haz_Fact", DGHazine.CurrentRow.Index].Value.ToString().Trim();
                            EvlaLix.Search_Select.frmSearch_Select_Tafsil2 Sel = new EvlaLix.Search_Select.frmSearch_Select_Tafsil2("frmFactor_Kharid_Pro",
                                DGHazine["Cd_Moen_Bes_Haz_Fact", DGHazine.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                            Sel.StartPosition = FormStartPosition.CenterParent;
                            Sel.ShowDialog();
                        }
                        else if (DGHazine["Nam_Tafsl_Bes_Haz_Fact", DGHazine.CurrentRow.Index].Selected == true)
                        {
                            ClassLayer.GlobalVars.Global_Search_Str = "";
                            ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = DGHazine["Cd_Tafsl_Bes_Haz_Fact", DGHazine.CurrentRow.Index].Value.ToString().Trim();
                            ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = DGHazine["Nam_Tafsl_Bes_Haz_Fact", DGHazine.CurrentRow.Index].Value.ToString().Trim();
                            ClassLayer.GlobalVars.Global_Type_Hesab = DGHazine["Name_tbl_Hesab_Bes_Haz_Fact", DGHazine.CurrentRow.Index].Value.ToString().Trim();
                            ClassLayer.GlobalVars.Global_ID_tbl = DGHazine["ID_tbl_Hesab_Bes_Haz_Fact", DGHazine.CurrentRow.Index].Value.ToString().Trim();
                            EvlaLix.Search_Select.frmSearch_Select_Tafsil2 Sel = new EvlaLix.Search_Select.frmSearch_Select_Tafsil2("frmFactor_Kharid_Pro",
                                DGHazine["Cd_Moen_Bes_Haz_Fact", DGHazine.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                            Sel.StartPosition = FormStartPosition.CenterParent;
                            Sel.ShowDialog();
                        }

                        // All four credit tafsil cells are copied from the globals, so a dialog
                        // that leaves the globals untouched keeps the row's current credit tafsil
                        // values.
                        DGHazine["Cd_Tafsl_Bes_Haz_Fact", DGHazine.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl;
                        DGHazine["Nam_Tafsl_Bes_Haz_Fact", DGHazine.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;
                        DGHazine["Name_tbl_Hesab_Bes_Haz_Fact", DGHazine.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Type_Hesab;
                        DGHazine["ID_tbl_Hesab_Bes_Haz_Fact", DGHazine.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_ID_tbl;
                    }
                }
                #endregion
                // DGHazine_CellEndEdit is called with null sender and arguments once all regions
                // are done. It is not reached after any of the early returns above.
                DGHazine_CellEndEdit(null, null);

            }
            catch (Exception abc)
            {
                // Any failure, such as a null cell value, a failed query or a bad Tafsir_Pazir
                // value, is shown to the user by its exception message.
                FarsiMessageBox.MsgBox.ShowMessage(0, abc.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // DGHazine_CellEndEdit is also called after an error, so it runs whether the
                // regions finished or stopped partway.
                DGHazine_CellEndEdit(null, null);
            }
        }
        #endregion
    }
}
