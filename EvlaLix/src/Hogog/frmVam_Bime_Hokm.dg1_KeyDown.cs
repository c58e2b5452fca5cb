/*
 * Reacts to key presses in grid dg1 when the current row's Moen or Tafsl cells of the Saz_Bime
 * group are selected. It lets the user pick an account through a modal search form and writes the
 * result back into the row. Values pass to and from each form only through shared GlobalVars
 * fields: the handler fills them from the row, calls ShowDialog, then copies what they hold back
 * into the cells. Moen codes are checked against tbl_Sarfasl, which supplies ID_tbl_Hesab_Saz_Bime
 * and, through Tafsir_Pazir, decides whether a Tafsl account may be chosen.
 */
using System;
using System.Windows.Forms;
using ClassLayer;

namespace EvlaLix.Hogog
{
    public partial class frmVam_Bime_Hokm : Form
    {
        #region dg1_KeyDown
        /// <summary>
        /// e.KeyCode is never checked, so any key pressed on these cells opens a search form. The
        /// Moen block runs before the Tafsl block, so a Moen change is already in the row when the
        /// Tafsl block reads it.
        /// </summary>
        private void dg1_KeyDown(object sender, KeyEventArgs e)
        {
            // Cells are read with ToString(), so a null cell value or a missing current row throws
            // and ends in the catch below.
            try
            {
                //کد / نام معین سهم سازمان بیمه
                if (dg1["Nam_Moen_Saz_Bime", dg1.CurrentRow.Index].Selected == true || dg1["Cd_Moen_Saz_Bime", dg1.CurrentRow.Index].Selected == true)
                {
                    // These fields start with the row's current pair, so if the form leaves them
                    // unchanged, the comparison below finds no change.
                    GlobalVars.Global_Code_Hesab_Sarfasl = dg1["Cd_Moen_Saz_Bime", dg1.CurrentRow.Index].Value.ToString().Trim();
                    GlobalVars.Global_Name_Hesab_Sarfasl = dg1["Nam_Moen_Saz_Bime", dg1.CurrentRow.Index].Value.ToString().Trim();

                    if (dg1["Cd_Moen_Saz_Bime", dg1.CurrentRow.Index].Selected == true)
                    {
                        GlobalVars.Global_Search_Str = "";
                        Search_Select.frmSearch_Select_Moein frm = new Search_Select.frmSearch_Select_Moein("frmVam_Bime_Hokm", "", "Focus_On_Code");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();

                    }
                    else if (dg1["Nam_Moen_Saz_Bime", dg1.CurrentRow.Index].Selected == true)
                    {
                        GlobalVars.Global_Search_Str = "";
                        Search_Select.frmSearch_Select_Moein frm = new Search_Select.frmSearch_Select_Moein("frmVam_Bime_Hokm", "", "Focus_On_Name");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();

                    }
                    // A different Moen code means a new account was picked, so the old Tafsl pair
                    // is cleared. For example, if the row held 1101 and the form returns 1102,
                    // both Tafsl cells become empty.
                    if (dg1["Cd_Moen_Saz_Bime", dg1.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
                    {
                        dg1["Cd_Tafsl_Saz_Bime", dg1.CurrentRow.Index].Value = "";
                        dg1["Nam_Tafsl_Saz_Bime", dg1.CurrentRow.Index].Value = "";
                    }

                    // An empty code after the search clears the whole group, and ID "0" marks the
                    // row as having no account.
                    if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
                    {
                        dg1["Cd_Tafsl_Saz_Bime", dg1.CurrentRow.Index].Value = "";
                        dg1["Nam_Tafsl_Saz_Bime", dg1.CurrentRow.Index].Value = "";

                        dg1["Cd_Moen_Saz_Bime", dg1.CurrentRow.Index].Value = "";
                        dg1["Nam_Moen_Saz_Bime", dg1.CurrentRow.Index].Value = "";

                        dg1["Name_tbl_Hesab_Saz_Bime", dg1.CurrentRow.Index].Value = "";
                        dg1["ID_tbl_Hesab_Saz_Bime", dg1.CurrentRow.Index].Value = "0";

                    }
                    else
                    {
                        dg1["Cd_Moen_Saz_Bime", dg1.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                        dg1["Nam_Moen_Saz_Bime", dg1.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;

                        dtSearch = s1_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0)
                        {
                            // The row points at tbl_Sarfasl itself only when it has no Tafsl code.
                            // Otherwise it keeps the table name and ID set by the Tafsl search.
                            // Convert.ToString turns a null cell into "".
                            if (Convert.ToString(dg1["Cd_Tafsl_Saz_Bime", dg1.CurrentRow.Index].Value).Trim() == "")
                            {
                                dg1["Name_tbl_Hesab_Saz_Bime", dg1.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dg1["ID_tbl_Hesab_Saz_Bime", dg1.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                            }
                        }
                        else
                        {
                            // The code and name stay written even though tbl_Sarfasl has no match.
                            // Only a warning is shown, and the ID columns keep their earlier
                            // values.
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای حساب حساب سازمان بیمه(سهم کارفرما) از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }
                    }


                }
                //کد/نام تفصیل سهم سازمان بیمه
                if (dg1["Nam_Tafsl_Saz_Bime", dg1.CurrentRow.Index].Selected == true || dg1["Cd_Tafsl_Saz_Bime", dg1.CurrentRow.Index].Selected == true)
                {
                    // Without a Moen code no Tafsl can be chosen. The Tafsl pair is cleared, the
                    // row is pointed at tbl_Sarfasl with ID "0", and no form opens.
                    if (dg1["Cd_Moen_Saz_Bime", dg1.CurrentRow.Index].Value.ToString().Trim() == "")
                    {                        
                        dg1["Cd_Tafsl_Saz_Bime", dg1.CurrentRow.Index].Value = "";
                        dg1["Nam_Tafsl_Saz_Bime", dg1.CurrentRow.Index].Value = "";

                        dg1["Name_tbl_Hesab_Saz_Bime", dg1.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dg1["ID_tbl_Hesab_Saz_Bime", dg1.CurrentRow.Index].Value = "0";
                        return;
                    }

                    dtSearch = s1_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dg1["Cd_Moen_Saz_Bime", dg1.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                    // The Moen code no longer exists in tbl_Sarfasl, so both pairs and the ID are
                    // reset and the user is warned.
                    if (!(dtSearch.Rows.Count > 0))
                    {
                        dg1["Cd_Moen_Saz_Bime", dg1.CurrentRow.Index].Value = "";
                        dg1["Nam_Moen_Saz_Bime", dg1.CurrentRow.Index].Value = "";

                        dg1["Cd_Tafsl_Saz_Bime", dg1.CurrentRow.Index].Value = "";
                        dg1["Nam_Tafsl_Saz_Bime", dg1.CurrentRow.Index].Value = "";

                        dg1["Name_tbl_Hesab_Saz_Bime", dg1.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dg1["ID_tbl_Hesab_Saz_Bime", dg1.CurrentRow.Index].Value = "0";

                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین حساب سازمان بیمه(سهم کارفرما) از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    // When Tafsir_Pazir is false, the row's Tafsl pair is cleared and the row goes
                    // back to tbl_Sarfasl with ID "0". Convert.ToBoolean accepts only "True" or
                    // "False" text in any case; any other text throws into the catch.
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                    {                        
                        dg1["Cd_Tafsl_Saz_Bime", dg1.CurrentRow.Index].Value = "";
                        dg1["Nam_Tafsl_Saz_Bime", dg1.CurrentRow.Index].Value = "";

                        dg1["Name_tbl_Hesab_Saz_Bime", dg1.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dg1["ID_tbl_Hesab_Saz_Bime", dg1.CurrentRow.Index].Value = "0";
                        return;
                    }

                    // The table name and ID are loaded into GlobalVars too, so all four cells stay
                    // the same if the form leaves the fields untouched.
                    if (dg1["Cd_Tafsl_Saz_Bime", dg1.CurrentRow.Index].Selected == true)
                    {
                        GlobalVars.Global_Search_Str = "";
                        GlobalVars.Global_Code_Hesab_Sarfasl = dg1["Cd_Tafsl_Saz_Bime", dg1.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dg1["Nam_Tafsl_Saz_Bime", dg1.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Type_Hesab = dg1["Name_tbl_Hesab_Saz_Bime", dg1.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_ID_tbl = dg1["ID_tbl_Hesab_Saz_Bime", dg1.CurrentRow.Index].Value.ToString().Trim();

                        // The row's Moen code is passed as the form's second argument; both
                        // branches open the form with Focus_On_Name.
                        EvlaLix.Search_Select.frmSearch_Select_Tafsil2 frm = new Search_Select.frmSearch_Select_Tafsil2("frmVam_Bime_Hokm", dg1["Cd_Moen_Saz_Bime", dg1.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                    }
                    else if (dg1["Nam_Tafsl_Saz_Bime", dg1.CurrentRow.Index].Selected == true)
                    {
                        GlobalVars.Global_Search_Str = "";
                        GlobalVars.Global_Code_Hesab_Sarfasl = dg1["Cd_Tafsl_Saz_Bime", dg1.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dg1["Nam_Tafsl_Saz_Bime", dg1.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Type_Hesab = dg1["Name_tbl_Hesab_Saz_Bime", dg1.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_ID_tbl = dg1["ID_tbl_Hesab_Saz_Bime", dg1.CurrentRow.Index].Value.ToString().Trim();

                        EvlaLix.Search_Select.frmSearch_Select_Tafsil2 frm = new Search_Select.frmSearch_Select_Tafsil2("frmVam_Bime_Hokm", dg1["Cd_Moen_Saz_Bime", dg1.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                    }

                    // The block is entered only when one of these cells is selected, so exactly
                    // one form has run. The four shared fields now hold its result, and that
                    // result includes the table name and ID of the chosen account.
                    dg1["Cd_Tafsl_Saz_Bime", dg1.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                    dg1["Nam_Tafsl_Saz_Bime", dg1.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                    dg1["Name_tbl_Hesab_Saz_Bime", dg1.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                    dg1["ID_tbl_Hesab_Saz_Bime", dg1.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;
                }


            }
            catch (Exception ex)
            {

                // Any failure above, such as a null cell, a failed query or an unparsable
                // Tafsir_Pazir, is shown in a right-aligned warning. Cells written before the
                // failure keep their new values.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }

        } 
        #endregion
    }
}
