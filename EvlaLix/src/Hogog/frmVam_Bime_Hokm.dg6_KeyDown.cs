/*
 * Handles key presses on the dg6 grid so the user can choose, for the current row, a Moen account
 * and then a Tafsl account for the insurance organization staff-share columns. Selecting the code
 * or name cell of either level opens a search dialog. The row's values and the dialog's choice
 * pass through shared GlobalVars fields, which are loaded from the row before each dialog and read
 * back after it. A chosen Moen code is looked up in tbl_Sarfasl to fill the row's table name and
 * ID. The Tafsl step requires a Moen code whose Tafsir_Pazir flag is true, and any exception ends
 * in a Farsi message box.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ClassLayer.Amaliyat_Maly_Class;
using EvlaLix.Search_Select;
using ClassLayer;
using DataLayer;

namespace EvlaLix.Hogog
{
    public partial class frmVam_Bime_Hokm : Form
    {

        /// <summary>
        /// No key is tested, so every KeyDown on the grid runs the lookup while one of the four
        /// account cells is selected. CurrentRow must be non-null, or the indexer throws into the
        /// catch.
        /// </summary>
        private void dg6_KeyDown(object sender, KeyEventArgs e)
        {
            // Null cell values make ToString throw. Those errors, and query or conversion
            // failures, end in the message box in the catch instead of leaving the handler.
            try
            {
                if (dg6["Nam_Moen_Saz_Bime_Karkon", dg6.CurrentRow.Index].Selected == true || dg6["Cd_Moen_Saz_Bime_Karkon", dg6.CurrentRow.Index].Selected == true)
                {
                    // The row's current code and name are copied into the shared globals before
                    // the dialog opens. The comparison and write-back after it therefore start
                    // from the row's own values if the globals are left as they are.
                    GlobalVars.Global_Code_Hesab_Sarfasl = dg6["Cd_Moen_Saz_Bime_Karkon", dg6.CurrentRow.Index].Value.ToString().Trim();
                    GlobalVars.Global_Name_Hesab_Sarfasl = dg6["Nam_Moen_Saz_Bime_Karkon", dg6.CurrentRow.Index].Value.ToString().Trim();

                    //جستجوی حسابهای معین
                    if (dg6["Cd_Moen_Saz_Bime_Karkon", dg6.CurrentRow.Index].Selected == true)
                    {
                        // The shared search text is cleared before each dialog, so a value set by
                        // an earlier search does not remain in it.
                        GlobalVars.Global_Search_Str = "";
                        // The code cell opens the Moen search focused on code and the name cell
                        // opens it focused on name. The third argument is the only difference
                        // between the two branches.
                        var frmSearch2 = new frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Code");
                        frmSearch2.StartPosition = FormStartPosition.CenterParent;
                        frmSearch2.ShowDialog();
                    }
                    else if (dg6["Nam_Moen_Saz_Bime_Karkon", dg6.CurrentRow.Index].Selected == true)
                    {
                        GlobalVars.Global_Search_Str = "";
                        var frmSearch2 = new frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Name");
                        frmSearch2.StartPosition = FormStartPosition.CenterParent;
                        frmSearch2.ShowDialog();
                    }
                    // A changed Moen code invalidates the Tafsl pair, so both Tafsl cells are
                    // cleared. For example, replacing row code "1101" with "1102" empties them.
                    if (dg6["Cd_Moen_Saz_Bime_Karkon", dg6.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
                    {
                        dg6["Cd_Tafsl_Saz_Bime_Karkon", dg6.CurrentRow.Index].Value = "";
                        dg6["Nam_Tafsl_Saz_Bime_Karkon", dg6.CurrentRow.Index].Value = "";
                    }
                    // An empty code after the dialog wipes the whole account: both code and name
                    // cells and the table name become empty, and the ID becomes "0".
                    if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
                    {
                        dg6["Cd_Tafsl_Saz_Bime_Karkon", dg6.CurrentRow.Index].Value = "";
                        dg6["Nam_Tafsl_Saz_Bime_Karkon", dg6.CurrentRow.Index].Value = "";
                        dg6["Cd_Moen_Saz_Bime_Karkon", dg6.CurrentRow.Index].Value = "";
                        dg6["Nam_Moen_Saz_Bime_Karkon", dg6.CurrentRow.Index].Value = "";
                        dg6["Name_tbl_Hesab_Saz_Bime_Karkon", dg6.CurrentRow.Index].Value = "";
                        dg6["ID_tbl_Hesab_Saz_Bime_Karkon", dg6.CurrentRow.Index].Value = "0";
                    }
                    else
                    {
                        dg6["Cd_Moen_Saz_Bime_Karkon", dg6.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                        dg6["Nam_Moen_Saz_Bime_Karkon", dg6.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;

                        // Single quotes in the code are doubled before it is placed in the SQL
                        // literal, so "a'b" is sent as N'a''b'. Only the first matched row is used
                        // below.
                        dtSearch = s1_class.select(@"select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0)
                        {
                            // With no Tafsl chosen, the row points at the Moen row itself: table
                            // name "tbl_Sarfasl" and that row's ID. An existing Tafsl keeps its
                            // own table and ID.
                            if (Convert.ToString(dg6["Cd_Tafsl_Saz_Bime_Karkon", dg6.CurrentRow.Index].Value).Trim() == "")
                            {
                                dg6["Name_tbl_Hesab_Saz_Bime_Karkon", dg6.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dg6["ID_tbl_Hesab_Saz_Bime_Karkon", dg6.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                            }
                        }
                        else
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای حساب سازمان بیمه(سهم کارکنان) از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    }
                }
                // This check also runs after the Moen block on the same keypress, and it reads the
                // Moen code that block may just have written.
                if (dg6["Nam_Tafsl_Saz_Bime_Karkon", dg6.CurrentRow.Index].Selected == true || dg6["Cd_Tafsl_Saz_Bime_Karkon", dg6.CurrentRow.Index].Selected == true)
                {
                    // Without a Moen code no Tafsl can be picked. The Tafsl cells are cleared and
                    // the reference is reset to tbl_Sarfasl with ID "0" before returning.
                    if (dg6["Cd_Moen_Saz_Bime_Karkon", dg6.CurrentRow.Index].Value.ToString().Trim() == "")
                    {
                        dg6["Cd_Tafsl_Saz_Bime_Karkon", dg6.CurrentRow.Index].Value = "";
                        dg6["Nam_Tafsl_Saz_Bime_Karkon", dg6.CurrentRow.Index].Value = "";
                        dg6["Name_tbl_Hesab_Saz_Bime_Karkon", dg6.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dg6["ID_tbl_Hesab_Saz_Bime_Karkon", dg6.CurrentRow.Index].Value = "0";
                        return;
                    }

                    dtSearch = s1_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dg6["Cd_Moen_Saz_Bime_Karkon", dg6.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                    // A Moen code missing from tbl_Sarfasl clears both levels, resets the
                    // reference and warns that the account was removed.
                    if (dtSearch.Rows.Count <= 0)
                    {
                        dg6["Cd_Moen_Saz_Bime_Karkon", dg6.CurrentRow.Index].Value = "";
                        dg6["Nam_Moen_Saz_Bime_Karkon", dg6.CurrentRow.Index].Value = "";
                        dg6["Cd_Tafsl_Saz_Bime_Karkon", dg6.CurrentRow.Index].Value = "";
                        dg6["Nam_Tafsl_Saz_Bime_Karkon", dg6.CurrentRow.Index].Value = "";
                        dg6["Name_tbl_Hesab_Saz_Bime_Karkon", dg6.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dg6["ID_tbl_Hesab_Saz_Bime_Karkon", dg6.CurrentRow.Index].Value = "0";
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین حساب سازمان بیمه(سهم کارکنان) از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    // Tafsir_Pazir is read as text and converted. "False" means the Moen account
                    // takes no Tafsl, so Tafsl is cleared and the reference is reset to
                    // tbl_Sarfasl with ID "0". Text that is not a boolean makes Convert throw into
                    // the catch.
                    if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                    {
                        dg6["Cd_Tafsl_Saz_Bime_Karkon", dg6.CurrentRow.Index].Value = "";
                        dg6["Nam_Tafsl_Saz_Bime_Karkon", dg6.CurrentRow.Index].Value = "";
                        dg6["Name_tbl_Hesab_Saz_Bime_Karkon", dg6.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dg6["ID_tbl_Hesab_Saz_Bime_Karkon", dg6.CurrentRow.Index].Value = "0";
                        return;
                    }

                    // Both branches load code, name, table name and ID from the row, then open the
                    // Tafsl search limited to the row's Moen code. Either way the dialog focuses
                    // the name field.
                    if (dg6["Cd_Tafsl_Saz_Bime_Karkon", dg6.CurrentRow.Index].Selected == true)
                    {
                        GlobalVars.Global_Search_Str = "";
                        GlobalVars.Global_Code_Hesab_Sarfasl = dg6["Cd_Tafsl_Saz_Bime_Karkon", dg6.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dg6["Nam_Tafsl_Saz_Bime_Karkon", dg6.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Type_Hesab = dg6["Name_tbl_Hesab_Saz_Bime_Karkon", dg6.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_ID_tbl = dg6["ID_tbl_Hesab_Saz_Bime_Karkon", dg6.CurrentRow.Index].Value.ToString().Trim();
                        var frmSearch2 = new frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dg6["Cd_Moen_Saz_Bime_Karkon", dg6.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                        frmSearch2.StartPosition = FormStartPosition.CenterParent;
                        frmSearch2.ShowDialog();
                    }
                    else if (dg6["Nam_Tafsl_Saz_Bime_Karkon", dg6.CurrentRow.Index].Selected == true)
                    {
                        GlobalVars.Global_Search_Str = "";
                        GlobalVars.Global_Code_Hesab_Sarfasl = dg6["Cd_Tafsl_Saz_Bime_Karkon", dg6.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dg6["Nam_Tafsl_Saz_Bime_Karkon", dg6.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Type_Hesab = dg6["Name_tbl_Hesab_Saz_Bime_Karkon", dg6.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_ID_tbl = dg6["ID_tbl_Hesab_Saz_Bime_Karkon", dg6.CurrentRow.Index].Value.ToString().Trim();
                        var frmSearch2 = new frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dg6["Cd_Moen_Saz_Bime_Karkon", dg6.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                        frmSearch2.StartPosition = FormStartPosition.CenterParent;
                        frmSearch2.ShowDialog();
                    }

                    // Whatever the four globals hold after the dialog is written back. If the
                    // dialog leaves them unchanged, the row keeps the values loaded from it.
                    dg6["Cd_Tafsl_Saz_Bime_Karkon", dg6.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                    dg6["Nam_Tafsl_Saz_Bime_Karkon", dg6.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                    dg6["Name_tbl_Hesab_Saz_Bime_Karkon", dg6.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                    dg6["ID_tbl_Hesab_Saz_Bime_Karkon", dg6.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is shown. The row keeps whatever cells were written
                // before the failure.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
