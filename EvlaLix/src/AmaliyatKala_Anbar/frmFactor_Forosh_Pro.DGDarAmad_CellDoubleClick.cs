/*
 * Lets the user pick ledger accounts for the selected row of the DGDarAmad grid by double-clicking
 * an account cell; each row holds a debit (Bed) pair and a credit (Bes) pair, and each pair has a
 * main (Moen) account and a detail (Tafsl) account with its own code and name cells. The handler
 * checks which cells are selected, seeds the shared ClassLayer.GlobalVars fields with the row's
 * current values, and opens a modal search dialog. After the dialog closes it copies the global
 * fields back into the row and checks them against tbl_Sarfasl through s1_class.select. It then
 * recalculates the grid with Calculate_DGDarAmad. The global fields are the only channel between
 * this form and the search dialogs, so each must be set before ShowDialog and read right after it.
 */
using System;
using System.Windows.Forms;
using FarsiMessageBox;


namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmFactor_Forosh_Pro : Form
    {
        /// <summary>
        /// Runs four independent blocks in order: debit main, debit detail, credit main, credit
        /// detail. Each block acts only when one of its code or name cells on the current row is
        /// selected. A detail block that returns early also skips the blocks after it and the final
        /// Calculate_DGDarAmad call.
        /// </summary>
        private void DGDarAmad_CellDoubleClick(System.Object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            // Any exception in the blocks below, such as a cell whose Value is null, lands in the
            // catch. The catch still recalculates the grid and then shows the exception message.
            try
            {
                // With no rows, CurrentRow cannot point to a row to edit, so the handler does
                // nothing.
                if (DGDarAmad.Rows.Count <= 0)
                    return;
                if (DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["Nam_Moen_DarAmad_Bed"].Selected || DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["Cd_Moen_DarAmad_Bed"].Selected)
                {
                    // The globals are seeded with the row's current main account before the dialog
                    // opens. If nothing changes them, the later copy-back writes the same account
                    // into the row again.
                    ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["Cd_Moen_DarAmad_Bed"].Value.ToString().Trim();
                    ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["Nam_Moen_DarAmad_Bed"].Value.ToString().Trim();
                    // Selecting the code cell opens the main-account search focused on the code
                    // field, and selecting the name cell opens it focused on the name field. Both
                    // searches start with an empty Global_Search_Str.
                    if (DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["Cd_Moen_DarAmad_Bed"].Selected)
                    {
                        ClassLayer.GlobalVars.Global_Search_Str = "";
                        Search_Select.frmSearch_Select_Moein Af = new Search_Select.frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Code");
                        Af.StartPosition = FormStartPosition.CenterParent;
                        Af.ShowDialog();
                    }
                    else if (DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["Nam_Moen_DarAmad_Bed"].Selected)
                    {
                        ClassLayer.GlobalVars.Global_Search_Str = "";
                        Search_Select.frmSearch_Select_Moein df = new Search_Select.frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Name");
                        df.StartPosition = FormStartPosition.CenterParent;
                        df.ShowDialog();
                    }

                    // A different main account makes the old detail account invalid, so the detail
                    // code and name are blanked. The untrimmed cell text is compared with the
                    // global, so a cell holding "1101 " differs from a chosen "1101" and is also
                    // cleared.
                    if (DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["Cd_Moen_DarAmad_Bed"].Value.ToString() != ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl)
                    {
                        DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["Cd_Tafsl_DarAmad_Bed"].Value = @"";
                        DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["Nam_Tafsl_DarAmad_Bed"].Value = @"";
                    }

                    // An empty code in the global after the dialog means no account, so the whole
                    // debit side is reset. The detail cells are cleared again here because the
                    // check above may have left them unchanged.
                    if (ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl == "")
                    {
                        DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["Cd_Tafsl_DarAmad_Bed"].Value = @"";
                        DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["Nam_Tafsl_DarAmad_Bed"].Value = @"";
                        DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["Cd_Moen_DarAmad_Bed"].Value = @"";
                        DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["Nam_Moen_DarAmad_Bed"].Value = @"";
                        DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["Name_tbl_Hesab_DarAmad_Bed"].Value = @"";
                        // The record id is reset to "0" rather than left blank, and
                        // Name_tbl_Hesab_DarAmad_Bed is cleared. The detail branch below writes
                        // "tbl_Sarfasl" there instead.
                        DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["ID_tbl_Hesab_DarAmad_Bed"].Value = @"0";
                    }
                    else
                    {
                        // The chosen account is written into the row first, and the lookup below
                        // then fills in its table name and record id.
                        DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["Cd_Moen_DarAmad_Bed"].Value = ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl;
                        DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["Nam_Moen_DarAmad_Bed"].Value = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;

                        // Single quotes in the code are doubled before the code is placed inside
                        // the N'...' literal. For example, a code of O'1 becomes O''1, so the
                        // query still reads the whole code as one string.
                        dtSearch = s1_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + @"'");
                        // If no tbl_Sarfasl row matches, the code and name stay in the grid and a
                        // warning is shown. The table name and id cells keep whatever they held
                        // before.
                        if (dtSearch.Rows.Count > 0)
                        {
                            DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["Name_tbl_Hesab_DarAmad_Bed"].Value = "tbl_Sarfasl";
                            DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["ID_tbl_Hesab_DarAmad_Bed"].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                        }
                        else
                            MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای حساب بدهکاری اضافات و درآمد از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    }
                }

                // The detail account can only be chosen under a main account, so this block works
                // from the debit main code already in the row. That code may have just been set by
                // the block above.
                if (DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["Nam_Tafsl_DarAmad_Bed"].Selected || DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["Cd_Tafsl_DarAmad_Bed"].Selected)
                {
                    // Without a main account there is nothing to attach a detail to, so the detail
                    // cells are reset. Name_tbl_Hesab_DarAmad_Bed falls back to "tbl_Sarfasl" with
                    // id "0".
                    if (DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["Cd_Moen_DarAmad_Bed"].Value.ToString().Trim() == "")
                    {
                        DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["Cd_Tafsl_DarAmad_Bed"].Value = @"";
                        DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["Nam_Tafsl_DarAmad_Bed"].Value = @"";
                        DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["Name_tbl_Hesab_DarAmad_Bed"].Value = @"tbl_Sarfasl";
                        DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["ID_tbl_Hesab_DarAmad_Bed"].Value = @"0";
                        // This return also skips the credit blocks and Calculate_DGDarAmad.
                        return;
                    }

                    // Tafsir_Pazir on the main account decides whether the account may carry a
                    // detail account at all.
                    dtSearch = s1_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["Cd_Moen_DarAmad_Bed"].Value.ToString().Trim().Replace("'", "''") + @"'");
                    // If the main code in the row no longer exists in tbl_Sarfasl, both the main
                    // and detail cells are blanked before the warning. The handler then returns
                    // without recalculating.
                    if (dtSearch.Rows.Count <= 0)
                    {
                        DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["Cd_Moen_DarAmad_Bed"].Value = @"";
                        DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["Nam_Moen_DarAmad_Bed"].Value = @"";
                        DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["Cd_Tafsl_DarAmad_Bed"].Value = @"";
                        DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["Nam_Tafsl_DarAmad_Bed"].Value = @"";
                        DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["Name_tbl_Hesab_DarAmad_Bed"].Value = @"tbl_Sarfasl";
                        DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["ID_tbl_Hesab_DarAmad_Bed"].Value = @"0";
                        MsgBox.ShowMessage(0, ".حساب معین برای حساب بدهکاری اضافات و درآمد از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    // The column is read as text and parsed, so it must read "True" or "False".
                    // Any other text throws and goes to the catch. When detail accounts are not
                    // allowed, the detail cells are cleared and the handler stops.
                    if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                    {
                        DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["Cd_Tafsl_DarAmad_Bed"].Value = "";
                        DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["Nam_Tafsl_DarAmad_Bed"].Value = "";
                        DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["Name_tbl_Hesab_DarAmad_Bed"].Value = "tbl_Sarfasl";
                        DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["ID_tbl_Hesab_DarAmad_Bed"].Value = "0";
                        return;
                    }

                    // The globals are seeded with the row's current detail code, name, table name
                    // and id, so an unchanged set of globals after the dialog writes the same
                    // values back. The main code is passed to the dialog as its second argument.
                    if (DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["Cd_Tafsl_DarAmad_Bed"].Selected)
                    {
                        ClassLayer.GlobalVars.Global_Search_Str = "";
                        ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["Cd_Tafsl_DarAmad_Bed"].Value.ToString().Trim();
                        ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["Nam_Tafsl_DarAmad_Bed"].Value.ToString().Trim();
                        ClassLayer.GlobalVars.Global_Type_Hesab = DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["Name_tbl_Hesab_DarAmad_Bed"].Value.ToString().Trim();
                        ClassLayer.GlobalVars.Global_ID_tbl = DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["ID_tbl_Hesab_DarAmad_Bed"].Value.ToString().Trim();
                        // The code-cell case and the name-cell case open the same detail search
                        // with the same arguments. They differ only in which selected cell
                        // triggers them.
                        Search_Select.frmSearch_Select_Tafsil2 Dg = new Search_Select.frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["Cd_Moen_DarAmad_Bed"].Value.ToString(), "Focus_On_Name");
                        Dg.StartPosition = FormStartPosition.CenterParent;
                        Dg.ShowDialog();
                    }
                    else if (DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["Nam_Tafsl_DarAmad_Bed"].Selected)
                    {
                        ClassLayer.GlobalVars.Global_Search_Str = "";
                        ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["Cd_Tafsl_DarAmad_Bed"].Value.ToString().Trim();
                        ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["Nam_Tafsl_DarAmad_Bed"].Value.ToString().Trim();
                        ClassLayer.GlobalVars.Global_Type_Hesab = DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["Name_tbl_Hesab_DarAmad_Bed"].Value.ToString().Trim();
                        ClassLayer.GlobalVars.Global_ID_tbl = DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["ID_tbl_Hesab_DarAmad_Bed"].Value.ToString().Trim();
                        Search_Select.frmSearch_Select_Tafsil2 DT = new Search_Select.frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["Cd_Moen_DarAmad_Bed"].Value.ToString(), "Focus_On_Name");
                        DT.StartPosition = FormStartPosition.CenterParent;
                        DT.ShowDialog();
                    }

                    // All four detail values come from the globals after the dialog. If neither
                    // detail cell was selected, which the guard above rules out, the last values
                    // held in the globals would be written instead.
                    DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["Cd_Tafsl_DarAmad_Bed"].Value = ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl;
                    DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["Nam_Tafsl_DarAmad_Bed"].Value = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;
                    DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["Name_tbl_Hesab_DarAmad_Bed"].Value = ClassLayer.GlobalVars.Global_Type_Hesab;
                    DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["ID_tbl_Hesab_DarAmad_Bed"].Value = ClassLayer.GlobalVars.Global_ID_tbl;
                }

                // The credit main block repeats the debit main block on the _Bes columns. The
                // globals are reseeded here, so values left over from a debit block do not leak
                // into the credit side.
                if (DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["Nam_Moen_DarAmad_Bes"].Selected || DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["Cd_Moen_DarAmad_Bes"].Selected)
                {
                    ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["Cd_Moen_DarAmad_Bes"].Value.ToString().Trim();
                    ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["Nam_Moen_DarAmad_Bes"].Value.ToString().Trim();
                    if (DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["Cd_Moen_DarAmad_Bes"].Selected)
                    {
                        ClassLayer.GlobalVars.Global_Search_Str = "";
                        Search_Select.frmSearch_Select_Moein Ed = new Search_Select.frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Code");
                        Ed.StartPosition = FormStartPosition.CenterParent;
                        Ed.ShowDialog();
                    }
                    else if (DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["Nam_Moen_DarAmad_Bes"].Selected)
                    {
                        ClassLayer.GlobalVars.Global_Search_Str = "";
                        Search_Select.frmSearch_Select_Moein Ex = new Search_Select.frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Name");
                        Ex.StartPosition = FormStartPosition.CenterParent;
                        Ex.ShowDialog();
                    }

                    // As on the debit side, changing the credit main account blanks the credit
                    // detail code and name.
                    if (DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["Cd_Moen_DarAmad_Bes"].Value.ToString() != ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl)
                    {
                        DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["Cd_Tafsl_DarAmad_Bes"].Value = @"";
                        DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["Nam_Tafsl_DarAmad_Bes"].Value = @"";
                    }

                    // An empty credit code after the dialog resets every credit account cell. The
                    // id is set to "0" and the table name to empty.
                    if (ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl == "")
                    {
                        DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["Cd_Tafsl_DarAmad_Bes"].Value = @"";
                        DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["Nam_Tafsl_DarAmad_Bes"].Value = @"";
                        DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["Cd_Moen_DarAmad_Bes"].Value = @"";
                        DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["Nam_Moen_DarAmad_Bes"].Value = @"";
                        DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["Name_tbl_Hesab_DarAmad_Bes"].Value = @"";
                        DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["ID_tbl_Hesab_DarAmad_Bes"].Value = @"0";
                    }
                    else
                    {
                        DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["Cd_Moen_DarAmad_Bes"].Value = ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl;
                        DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["Nam_Moen_DarAmad_Bes"].Value = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;

                        // The credit lookup uses the same quote doubling as the debit side. Only
                        // ID_tbl_Sarfasl from the result is used, and only the first row of it.
                        dtSearch = s1_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + @"'");
                        if (dtSearch.Rows.Count > 0)
                        {
                            DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["Name_tbl_Hesab_DarAmad_Bes"].Value = "tbl_Sarfasl";
                            DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["ID_tbl_Hesab_DarAmad_Bes"].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                        }
                        else
                            MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای حساب بستانکار اضافات و درآمد از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    }
                }

                // The credit detail block relies on the credit main code in the row, which the
                // block above may have just changed.
                if (DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["Nam_Tafsl_DarAmad_Bes"].Selected || DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["Cd_Tafsl_DarAmad_Bes"].Selected)
                {
                    if (DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["Cd_Moen_DarAmad_Bes"].Value.ToString().Trim() == "")
                    {
                        DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["Cd_Tafsl_DarAmad_Bes"].Value = @"";
                        DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["Nam_Tafsl_DarAmad_Bes"].Value = @"";
                        DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["Name_tbl_Hesab_DarAmad_Bes"].Value = @"tbl_Sarfasl";
                        DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["ID_tbl_Hesab_DarAmad_Bes"].Value = @"0";
                        return;
                    }

                    // Tafsir_Pazir is read again, this time for the credit main account, since the
                    // two sides can use different accounts.
                    dtSearch = s1_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["Cd_Moen_DarAmad_Bes"].Value.ToString().Trim().Replace("'", "''") + @"'");
                    if (dtSearch.Rows.Count <= 0)
                    {
                        DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["Cd_Moen_DarAmad_Bes"].Value = @"";
                        DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["Nam_Moen_DarAmad_Bes"].Value = @"";
                        DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["Cd_Tafsl_DarAmad_Bes"].Value = @"";
                        DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["Nam_Tafsl_DarAmad_Bes"].Value = @"";
                        DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["Name_tbl_Hesab_DarAmad_Bes"].Value = @"tbl_Sarfasl";
                        DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["ID_tbl_Hesab_DarAmad_Bes"].Value = @"0";
                        MsgBox.ShowMessage(0, ".حساب معین برای حساب بستانکار اضافات و درآمد از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    // Parsing works as on the debit side: anything other than the text "True" or
                    // "False" throws into the catch. A false value clears the credit detail cells
                    // and ends the handler before recalculation.
                    if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                    {
                        DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["Cd_Tafsl_DarAmad_Bes"].Value = "";
                        DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["Nam_Tafsl_DarAmad_Bes"].Value = "";
                        DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["Name_tbl_Hesab_DarAmad_Bes"].Value = "tbl_Sarfasl";
                        DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["ID_tbl_Hesab_DarAmad_Bes"].Value = "0";
                        return;
                    }

                    // The credit detail search is seeded and opened the same way as the debit one,
                    // with the credit main code passed as its second argument.
                    if (DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["Cd_Tafsl_DarAmad_Bes"].Selected)
                    {
                        ClassLayer.GlobalVars.Global_Search_Str = "";
                        ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["Cd_Tafsl_DarAmad_Bes"].Value.ToString().Trim();
                        ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["Nam_Tafsl_DarAmad_Bes"].Value.ToString().Trim();
                        ClassLayer.GlobalVars.Global_Type_Hesab = DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["Name_tbl_Hesab_DarAmad_Bes"].Value.ToString().Trim();
                        ClassLayer.GlobalVars.Global_ID_tbl = DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["ID_tbl_Hesab_DarAmad_Bes"].Value.ToString().Trim();
                        Search_Select.frmSearch_Select_Tafsil2 Ss = new Search_Select.frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["Cd_Moen_DarAmad_Bes"].Value.ToString(), "Focus_On_Name");
                        Ss.StartPosition = FormStartPosition.CenterParent;
                        Ss.ShowDialog();
                    }
                    else if (DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["Nam_Tafsl_DarAmad_Bes"].Selected)
                    {
                        ClassLayer.GlobalVars.Global_Search_Str = "";
                        ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["Cd_Tafsl_DarAmad_Bes"].Value.ToString().Trim();
                        ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["Nam_Tafsl_DarAmad_Bes"].Value.ToString().Trim();
                        ClassLayer.GlobalVars.Global_Type_Hesab = DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["Name_tbl_Hesab_DarAmad_Bes"].Value.ToString().Trim();
                        ClassLayer.GlobalVars.Global_ID_tbl = DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["ID_tbl_Hesab_DarAmad_Bes"].Value.ToString().Trim();
                        Search_Select.frmSearch_Select_Tafsil2 Up = new Search_Select.frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["Cd_Moen_DarAmad_Bes"].Value.ToString(), "Focus_On_Name");
                        Up.StartPosition = FormStartPosition.CenterParent;
                        Up.ShowDialog();
                    }

                    // The credit detail values are copied back from the globals exactly as on the
                    // debit side.
                    DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["Cd_Tafsl_DarAmad_Bes"].Value = ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl;
                    DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["Nam_Tafsl_DarAmad_Bes"].Value = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;
                    DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["Name_tbl_Hesab_DarAmad_Bes"].Value = ClassLayer.GlobalVars.Global_Type_Hesab;
                    DGDarAmad.Rows[DGDarAmad.CurrentRow.Index].Cells["ID_tbl_Hesab_DarAmad_Bes"].Value = ClassLayer.GlobalVars.Global_ID_tbl;
                }

                // The grid is recalculated only when no block returned early; the catch path makes
                // the same call before showing its message.
                Calculate_DGDarAmad();
            }
            catch (Exception abc) { Calculate_DGDarAmad(); MsgBox.ShowMessage(0, abc.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); }
        }
    }
}
