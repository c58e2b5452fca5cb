/*
 * Handles a double-click on the debit grid dgBed_Zkh_Morkhs, letting the user pick a Moein account
 * and then a Tafsil account for the current row through modal picker dialogs. Data passes to and
 * from each picker only through static GlobalVars fields: the handler seeds them from the row,
 * shows the dialog, then reads them back and writes them into the row. The Moein pair must be
 * filled before the Tafsil pair can be, and a changed or cleared Moein wipes the Tafsil cells.
 * tbl_Sarfasl is queried to resolve the row's ID and to check whether the chosen Moein accepts a
 * Tafsil.
 */
using ClassLayer;
using System;
using System.Windows.Forms;

namespace EvlaLix.Hogog
{
    public partial class frmZakhire_Morakhasi : Form
    {
        /// <summary>
        /// The Moein block and the Tafsil block are separate ifs, not if/else, so when cells from
        /// both pairs are selected both run in turn, Moein first. Each block reads CurrentRow.Index
        /// again, so all its reads and writes go to the same row.
        /// </summary>
        private void dgBed_Zkh_Morkhs_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Any exception, including a failed query or a bad conversion, is caught below and
            // shown as a message, so the grid is left as it was at the moment of failure.
            try
            {
                // With an empty grid the handler does nothing.
                if (dgBed_Zkh_Morkhs.Rows.Count > 0)
                {
                    if (dgBed_Zkh_Morkhs["Name_Moein_Bed_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Selected || dgBed_Zkh_Morkhs["Code_Moein_Bed_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Selected)
                    {
                        // Seeding the globals with the row's current Moein values means that if
                        // they come back unchanged after the dialog, the comparison further down
                        // finds no change and the Tafsil cells are kept.
                        GlobalVars.Global_Code_Hesab_Sarfasl = dgBed_Zkh_Morkhs["Code_Moein_Bed_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dgBed_Zkh_Morkhs["Name_Moein_Bed_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value.ToString().Trim();

                        if (dgBed_Zkh_Morkhs["Code_Moein_Bed_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Selected)
                        {
                            // Clearing the shared search string stops text left over from an
                            // earlier search from pre-filtering this picker.
                            GlobalVars.Global_Search_Str = "";
                            // The third argument is the only difference from the Name branch
                            // below; this branch passes "Focus_On_Code".
                            EvlaLix.Search_Select.frmSearch_Select_Moein frmSearch_Select_Moein2 = new EvlaLix.Search_Select.frmSearch_Select_Moein("frmHaz_Send_Tld_Sofaresh", "", "Focus_On_Code");
                            frmSearch_Select_Moein2.StartPosition = FormStartPosition.CenterParent;
                            // ShowDialog blocks until the picker closes, so the lines after it see
                            // whatever the globals hold by then.
                            frmSearch_Select_Moein2.ShowDialog();
                        }
                        else if (dgBed_Zkh_Morkhs["Name_Moein_Bed_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Selected)
                        {
                            GlobalVars.Global_Search_Str = "";
                            EvlaLix.Search_Select.frmSearch_Select_Moein frmSearch_Select_Moein2 = new EvlaLix.Search_Select.frmSearch_Select_Moein("frmHaz_Send_Tld_Sofaresh", "", "Focus_On_Name");
                            frmSearch_Select_Moein2.StartPosition = FormStartPosition.CenterParent;
                            frmSearch_Select_Moein2.ShowDialog();
                        }
                        // Compares the cell's old value with the code that came back. For example,
                        // old "1101" and returned "1102" clear both Tafsil cells, because a Tafsil
                        // chosen under the old Moein no longer belongs to the row.
                        if (dgBed_Zkh_Morkhs["Code_Moein_Bed_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
                        {
                            dgBed_Zkh_Morkhs["Code_Tafsil_Bed_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value = "";
                            dgBed_Zkh_Morkhs["Name_Tafsil_Bed_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value = "";
                        }

                        // An empty returned code resets the whole row: all four account cells are
                        // blanked and the ID is set to "0". Here Name_tbl_Self is set to an empty
                        // string, whereas the Tafsil paths below set it to "tbl_Sarfasl".
                        if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
                        {
                            dgBed_Zkh_Morkhs["Code_Tafsil_Bed_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value = "";
                            dgBed_Zkh_Morkhs["Name_Tafsil_Bed_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value = "";
                            dgBed_Zkh_Morkhs["Code_Moein_Bed_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value = "";
                            dgBed_Zkh_Morkhs["Name_Moein_Bed_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value = "";
                            dgBed_Zkh_Morkhs["Name_tbl_Self_Bed_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value = "";
                            dgBed_Zkh_Morkhs["ID_tbl_Self_Bed_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value = "0";
                        }
                        else
                        {
                            dgBed_Zkh_Morkhs["Code_Moein_Bed_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                            dgBed_Zkh_Morkhs["Name_Moein_Bed_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;

                            // Single quotes in the code are doubled so they stay inside the N'...'
                            // Unicode literal, and a null global is treated as an empty string.
                            // The ID and Mahiyat_Hesab_Sarfasl columns are fetched, but only the
                            // ID is used below.
                            dtSearch = S1_Class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + (GlobalVars.Global_Code_Hesab_Sarfasl ?? "").Replace("'", "''") + "'");
                            // A match records tbl_Sarfasl as the row's source table with that
                            // account's ID, taken from the first returned row.
                            if (dtSearch.Rows.Count > 0)
                            {
                                dgBed_Zkh_Morkhs["Name_tbl_Self_Bed_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgBed_Zkh_Morkhs["ID_tbl_Self_Bed_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                            }
                            else
                            {
                                // When no match is found, the code and name just written stay in
                                // the row and only a warning is shown; the ID cells keep their
                                // earlier values.
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای حساب بدهکار دخیره مرخصی  از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            }
                        }
                    }
                    //تفصیلی
                    if (dgBed_Zkh_Morkhs["Name_Tafsil_Bed_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Selected || dgBed_Zkh_Morkhs["Code_Tafsil_Bed_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Selected)
                    {
                        //اگر حساب معین مربوطه انتخاب نشده باشد
                        if (dgBed_Zkh_Morkhs["Code_Moein_Bed_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value.ToString().Trim() == "")
                        {
                            // Without a Moein code the Tafsil pair cannot be chosen, so it is
                            // cleared and the row points back to tbl_Sarfasl with ID "0".
                            dgBed_Zkh_Morkhs["Code_Tafsil_Bed_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value = "";
                            dgBed_Zkh_Morkhs["Name_Tafsil_Bed_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value = "";
                            dgBed_Zkh_Morkhs["Name_tbl_Self_Bed_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgBed_Zkh_Morkhs["ID_tbl_Self_Bed_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value = "0";
                        }
                        //اگر حساب معین مربوطه انتخاب شده باشد
                        else
                        {
                            // Looks up the Tafsir_Pazir flag for the row's Moein code, trimmed and
                            // quote-doubled the same way as the earlier query.
                            dtSearch = S1_Class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgBed_Zkh_Morkhs["Code_Moein_Bed_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                            // An empty result means the stored Moein code no longer exists in
                            // tbl_Sarfasl; that case is handled in the else branch below.
                            if (dtSearch.Rows.Count > 0)
                            {
                                //اگر حساب معین دارای حساب تفصیلی باشد
                                if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == true)
                                {

                                    // This branch and the Name branch below set the same four
                                    // globals from the row and open the same Tafsil2 picker,
                                    // filtered by the Moein code and passed "Focus_On_Name".
                                    if (dgBed_Zkh_Morkhs["Code_Tafsil_Bed_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Selected)
                                    {
                                        GlobalVars.Global_Search_Str = "";
                                        GlobalVars.Global_Code_Hesab_Sarfasl = dgBed_Zkh_Morkhs["Code_Tafsil_Bed_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value.ToString().Trim();
                                        GlobalVars.Global_Name_Hesab_Sarfasl = dgBed_Zkh_Morkhs["Name_Tafsil_Bed_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value.ToString().Trim();
                                        // Global_Type_Hesab and Global_ID_tbl carry the row's
                                        // source table name and ID, which the write-back below
                                        // copies into the row.
                                        GlobalVars.Global_Type_Hesab = dgBed_Zkh_Morkhs["Name_tbl_Self_Bed_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value.ToString().Trim();
                                        GlobalVars.Global_ID_tbl = dgBed_Zkh_Morkhs["ID_tbl_Self_Bed_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value.ToString().Trim();
                                        EvlaLix.Search_Select.frmSearch_Select_Tafsil2 frmSearch_Select_Tafsil3 = new EvlaLix.Search_Select.frmSearch_Select_Tafsil2("frmHaz_Send_Tld_Sofaresh", dgBed_Zkh_Morkhs["Code_Moein_Bed_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                                        frmSearch_Select_Tafsil3.StartPosition = FormStartPosition.CenterParent;
                                        frmSearch_Select_Tafsil3.ShowDialog();
                                    }
                                    else if (dgBed_Zkh_Morkhs["Name_Tafsil_Bed_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Selected)
                                    {
                                        GlobalVars.Global_Search_Str = "";
                                        GlobalVars.Global_Code_Hesab_Sarfasl = dgBed_Zkh_Morkhs["Code_Tafsil_Bed_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value.ToString().Trim();
                                        GlobalVars.Global_Name_Hesab_Sarfasl = dgBed_Zkh_Morkhs["Name_Tafsil_Bed_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value.ToString().Trim();
                                        GlobalVars.Global_Type_Hesab = dgBed_Zkh_Morkhs["Name_tbl_Self_Bed_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value.ToString().Trim();
                                        GlobalVars.Global_ID_tbl = dgBed_Zkh_Morkhs["ID_tbl_Self_Bed_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value.ToString().Trim();
                                        EvlaLix.Search_Select.frmSearch_Select_Tafsil2 frmSearch_Select_Tafsil3 = new EvlaLix.Search_Select.frmSearch_Select_Tafsil2("frmHaz_Send_Tld_Sofaresh", dgBed_Zkh_Morkhs["Code_Moein_Bed_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                                        frmSearch_Select_Tafsil3.StartPosition = FormStartPosition.CenterParent;
                                        frmSearch_Select_Tafsil3.ShowDialog();
                                    }

                                    //در انتها
                                    dgBed_Zkh_Morkhs["Code_Tafsil_Bed_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                                    // The four Tafsil-related cells are refreshed from the globals
                                    // whichever cell was clicked. If the picker leaves the globals
                                    // as seeded, these writes put the same values back.
                                    dgBed_Zkh_Morkhs["Name_Tafsil_Bed_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                                    dgBed_Zkh_Morkhs["Name_tbl_Self_Bed_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                                    dgBed_Zkh_Morkhs["ID_tbl_Self_Bed_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;
                                }
                                //اگر حساب معین دارای تفصیل نباشد
                                else
                                {
                                    // A Moein account whose Tafsir_Pazir flag is false cannot have
                                    // a Tafsil, so any existing Tafsil is removed and the row
                                    // points at tbl_Sarfasl with ID "0".
                                    dgBed_Zkh_Morkhs["Code_Tafsil_Bed_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value = "";
                                    dgBed_Zkh_Morkhs["Name_Tafsil_Bed_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value = "";
                                    dgBed_Zkh_Morkhs["Name_tbl_Self_Bed_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value = "tbl_Sarfasl";
                                    dgBed_Zkh_Morkhs["ID_tbl_Self_Bed_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value = "0";
                                }
                            }
                            else
                            {
                                // The stored Moein code has no row in tbl_Sarfasl, so the row is
                                // fully reset before the warning, leaving no account tied to a
                                // missing record.
                                dgBed_Zkh_Morkhs["Code_Moein_Bed_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value = "";
                                dgBed_Zkh_Morkhs["Name_Moein_Bed_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value = "";
                                dgBed_Zkh_Morkhs["Code_Tafsil_Bed_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value = "";
                                dgBed_Zkh_Morkhs["Name_Tafsil_Bed_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value = "";
                                dgBed_Zkh_Morkhs["Name_tbl_Self_Bed_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgBed_Zkh_Morkhs["ID_tbl_Self_Bed_Zkh_Morkhs", dgBed_Zkh_Morkhs.CurrentRow.Index].Value = "0";
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین حساب بدهکار دخیره مرخصی  از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Only ex.Message is shown, inside the same Farsi message box used for the other
                // warnings; the exception is not passed any further.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
