/*
 * Handles a double-click on the dgBes_Zkh_Morkhs grid by opening a search dialog for the code or
 * name column selected in the current row, then writing the chosen account back into that row.
 * Values pass to and from each dialog through static fields on ClassLayer.GlobalVars. The handler
 * seeds those fields from the row before ShowDialog and reads them back after it returns, so the
 * dialog is expected to leave its choice there. The Moein pair is handled first and may clear the
 * row's Tafsil, Name_tbl_Self and ID_tbl_Self cells. The Tafsil pair is then checked against
 * tbl_Sarfasl through S1_Class.select before its dialog opens.
 */
using System;
using System.Windows.Forms;

namespace EvlaLix.Hogog
{
    public partial class frmZakhire_Morakhasi : Form
    {
        private void dgBes_Zkh_Morkhs_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {

            // Any failure in the body lands in the catch below and is shown as a warning, such as
            // ToString on a null cell Value or a Tafsir_Pazir text that Convert.ToBoolean cannot
            // parse. Nothing is rolled back, so cells written before the failure keep their new
            // values.
            try
            {
                // Everything below reads CurrentRow.Index, so an empty grid is skipped here. The
                // branch is chosen by which cells of the current row are Selected; e.ColumnIndex
                // is not consulted.
                if (dgBes_Zkh_Morkhs.Rows.Count > 0)
                {
                    if ((dgBes_Zkh_Morkhs["Name_Moein_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Selected) || ((dgBes_Zkh_Morkhs["Code_Moein_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Selected)))
                    {
                        // The globals are seeded with the row's own Moein values first. If the
                        // dialog leaves them untouched, the row is rewritten with the same code
                        // and the comparison further down finds no change.
                        ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = dgBes_Zkh_Morkhs["Code_Moein_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Value.ToString().Trim();
                        ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = dgBes_Zkh_Morkhs["Name_Moein_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Value.ToString().Trim();
                        if (dgBes_Zkh_Morkhs["Code_Moein_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Selected)
                        {
                            // Global_Search_Str is reset before each dialog. The two Moein
                            // branches differ only in the third constructor argument,
                            // Focus_On_Code here and Focus_On_Name below.
                            ClassLayer.GlobalVars.Global_Search_Str = "";
                            Search_Select.frmSearch_Select_Moein frm = new Search_Select.frmSearch_Select_Moein("frmHaz_Send_Tld_Sofaresh", "", "Focus_On_Code");
                            frm.StartPosition = FormStartPosition.CenterParent;
                            frm.ShowDialog();


                        }
                        else if (dgBes_Zkh_Morkhs["Name_Moein_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Selected)
                        {

                            ClassLayer.GlobalVars.Global_Search_Str = "";
                            Search_Select.frmSearch_Select_Moein frm = new Search_Select.frmSearch_Select_Moein("frmHaz_Send_Tld_Sofaresh", "", "Focus_On_Name");
                            frm.StartPosition = FormStartPosition.CenterParent;
                            frm.ShowDialog();
                        }
                        // The untrimmed cell value is compared with the trimmed global, so a
                        // change of code clears the Tafsil cells, which belong to the old code.
                        // For example, a cell "101 " against a global "101" also counts as
                        // changed.
                        if (dgBes_Zkh_Morkhs["Code_Moein_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Value.ToString() != ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl)
                        {


                            dgBes_Zkh_Morkhs["Code_Tafsil_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Value = "";
                            dgBes_Zkh_Morkhs["Name_Tafsil_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Value = "";
                        }


                        // An empty code after the dialog empties the whole Moein and Tafsil set
                        // and resets ID_tbl_Self to "0", with Name_tbl_Self left empty here.
                        if (ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl == "")
                        {
                            dgBes_Zkh_Morkhs["Code_Tafsil_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Value = "";
                            dgBes_Zkh_Morkhs["Name_Tafsil_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Value = "";



                            dgBes_Zkh_Morkhs["Code_Moein_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Value = "";
                            dgBes_Zkh_Morkhs["Name_Moein_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Value = "";
                            dgBes_Zkh_Morkhs["Name_tbl_Self_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Value = "";
                            dgBes_Zkh_Morkhs["ID_tbl_Self_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Value = "0";

                        }
                        else
                        {
                            dgBes_Zkh_Morkhs["Code_Moein_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl;
                            dgBes_Zkh_Morkhs["Name_Moein_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;
                            // Single quotes in the code are doubled before it goes into the N'...'
                            // literal, so O'1 is sent as O''1. The result lands in the dtSearch
                            // field, which the Tafsil block later overwrites with its own query.
                            dtSearch = S1_Class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                            // On a match, the row is pointed at tbl_Sarfasl and the first matching
                            // ID. Without a match, the code and name written just above stay in
                            // the row and only the warning is shown.
                            if (dtSearch.Rows.Count > 0)
                            {
                                dgBes_Zkh_Morkhs["Name_tbl_Self_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgBes_Zkh_Morkhs["ID_tbl_Self_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                            }
                            else
                            {

                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای بستانکاری دخیره مرخصی  از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                            }



                        }



                    }
                    
                    // This is a separate check, not an else. With cells from both pairs selected,
                    // the Moein dialog and then the Tafsil dialog can both open on one
                    // double-click.
                    if ((dgBes_Zkh_Morkhs["Name_Tafsil_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Selected) || ((dgBes_Zkh_Morkhs["Code_Tafsil_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Selected)))
                    {

                        // With no Moein code, there is no account to look up a Tafsil under. The
                        // Tafsil cells are cleared, the row is pointed back at tbl_Sarfasl with ID
                        // "0", and the handler returns.
                        if (dgBes_Zkh_Morkhs["Code_Moein_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Value.ToString().Trim() == "")
                        {
                           

                            dgBes_Zkh_Morkhs["Code_Tafsil_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Value = "";
                            dgBes_Zkh_Morkhs["Name_Tafsil_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Value = "";
                            dgBes_Zkh_Morkhs["Name_tbl_Self_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgBes_Zkh_Morkhs["ID_tbl_Self_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Value = "0";
                            return;
                        }

                        // Tafsir_Pazir is re-read for the row's Moein code. No rows means that
                        // code is no longer in tbl_Sarfasl, so every account cell in the row is
                        // reset to its default before the warning.
                        dtSearch = S1_Class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgBes_Zkh_Morkhs["Code_Moein_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count <= 0)

                        {
                            

                            dgBes_Zkh_Morkhs["Code_Moein_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Value = "";
                            dgBes_Zkh_Morkhs["Name_Moein_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Value = "";
                            dgBes_Zkh_Morkhs["Code_Tafsil_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Value = "";
                            dgBes_Zkh_Morkhs["Name_Tafsil_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Value = "";
                            dgBes_Zkh_Morkhs["Name_tbl_Self_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgBes_Zkh_Morkhs["ID_tbl_Self_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Value = "0";

                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین بستانکاری دخیره مرخصی  از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);


                            return;
                        }
                        // Convert.ToBoolean accepts "True" or "False" in any case. An empty or
                        // other text throws and goes to the catch. A false flag resets the Tafsil
                        // cells to their defaults and returns without opening a dialog.
                        if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                        {
                            

                            dgBes_Zkh_Morkhs["Code_Tafsil_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Value = "";
                            dgBes_Zkh_Morkhs["Name_Tafsil_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Value = "";
                            dgBes_Zkh_Morkhs["Name_tbl_Self_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgBes_Zkh_Morkhs["ID_tbl_Self_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Value = "0";
                            return;

                        }
                       
                        // Both branches seed the same four globals from the row's current Tafsil
                        // cells and pass the row's Moein code to the dialog, each with
                        // Focus_On_Name. The seeding matters because Global_Code_Hesab_Sarfasl may
                        // still hold the Moein code from the block above. Without it, the
                        // write-back below would put that Moein code into the Tafsil cell.
                        if (dgBes_Zkh_Morkhs["Code_Tafsil_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Selected)
                        {
                            ClassLayer.GlobalVars.Global_Search_Str = "";
                            ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = dgBes_Zkh_Morkhs["Code_Tafsil_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Value.ToString().Trim();
                            ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = dgBes_Zkh_Morkhs["Name_Tafsil_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Value.ToString().Trim();
                            ClassLayer.GlobalVars.Global_Type_Hesab = dgBes_Zkh_Morkhs["Name_tbl_Self_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Value.ToString().Trim();
                            ClassLayer.GlobalVars.Global_ID_tbl = dgBes_Zkh_Morkhs["ID_tbl_Self_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Value.ToString().Trim();
                            Search_Select.frmSearch_Select_Tafsil2 frm = new Search_Select.frmSearch_Select_Tafsil2("frmHaz_Send_Tld_Sofaresh", dgBes_Zkh_Morkhs["Code_Moein_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                            frm.StartPosition = FormStartPosition.CenterParent;
                            frm.ShowDialog();


                        }
                        else if (dgBes_Zkh_Morkhs["Name_Tafsil_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Selected)
                        {

                            ClassLayer.GlobalVars.Global_Search_Str = "";
                            ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = dgBes_Zkh_Morkhs["Code_Tafsil_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Value.ToString().Trim();
                            ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = dgBes_Zkh_Morkhs["Name_Tafsil_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Value.ToString().Trim();
                            ClassLayer.GlobalVars.Global_Type_Hesab = dgBes_Zkh_Morkhs["Name_tbl_Self_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Value.ToString().Trim();
                            ClassLayer.GlobalVars.Global_ID_tbl = dgBes_Zkh_Morkhs["ID_tbl_Self_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Value.ToString().Trim();
                            Search_Select.frmSearch_Select_Tafsil2 frm = new Search_Select.frmSearch_Select_Tafsil2("frmHaz_Send_Tld_Sofaresh", dgBes_Zkh_Morkhs["Code_Moein_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                            frm.StartPosition = FormStartPosition.CenterParent;
                            frm.ShowDialog();
                        }

                        // The four globals are copied into the row after either dialog. A dialog
                        // that changes nothing therefore leaves the row's Tafsil code, name, table
                        // name and ID as they were.
                        dgBes_Zkh_Morkhs["Code_Tafsil_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl;
                        dgBes_Zkh_Morkhs["Name_Tafsil_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;
                        dgBes_Zkh_Morkhs["Name_tbl_Self_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Type_Hesab;
                        dgBes_Zkh_Morkhs["ID_tbl_Self_Zkh_Morkhs", dgBes_Zkh_Morkhs.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_ID_tbl;
                    }
                }
            }
            catch (Exception ex)
            {

         
                // Only ex.Message is shown, as a right-aligned warning, and the handler then
                // returns normally.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }

        }
    }
}
