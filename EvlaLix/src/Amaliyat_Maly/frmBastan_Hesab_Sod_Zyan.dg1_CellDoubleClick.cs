/*
 * Handles a double-click on the dg1 grid, where each row holds a moen account (code and name), an
 * optional tafsil account, and a table name and ID for the chosen account. Double-clicking a moen
 * cell or a tafsil cell opens the matching modal search dialog. Values go to and from these
 * dialogs only through the static ClassLayer.GlobalVars fields: they are seeded from the current
 * row before ShowDialog and read back into the row after it closes. After each choice, tbl_Sarfasl
 * is queried to fill the row's table name and ID, or to clear a tafsil the moen does not allow.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmBastan_Hesab_Sod_Zyan : Form
    {
        /// <summary>
        /// The moen block and the tafsil block are independent ifs, each gated on which cells of
        /// the current row are selected, so a double-click normally runs only one of them.
        /// </summary>
        private void dg1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (dg1.Rows.Count > 0 && (dg1["Nam_Moen_maliyat_Amalkardi", dg1.CurrentRow.Index].Selected == true || dg1["Cd_Moen_maliyat_Amalkardi", dg1.CurrentRow.Index].Selected == true))
                {
                    // The globals are seeded with the row's current moen values so that, if the
                    // dialog leaves them untouched, the same code and name are written back below.
                    ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = dg1["Cd_Moen_maliyat_Amalkardi", dg1.CurrentRow.Index].Value.ToString().Trim();
                    ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = dg1["Nam_Moen_maliyat_Amalkardi", dg1.CurrentRow.Index].Value.ToString().Trim();

                    // The code and name branches differ only in the focus hint passed to the moen
                    // dialog; Global_Search_Str is reset to empty before each dialog.
                    if (dg1["Cd_Moen_maliyat_Amalkardi", dg1.CurrentRow.Index].Selected == true)
                    {
                        ClassLayer.GlobalVars.Global_Search_Str = "";
                        EvlaLix.Search_Select.frmSearch_Select_Moein f = new Search_Select.frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Code");
                        f.StartPosition = FormStartPosition.CenterParent;
                        f.ShowDialog();
                    }
                    else if (dg1["Nam_Moen_maliyat_Amalkardi", dg1.CurrentRow.Index].Selected == true)
                    {
                        ClassLayer.GlobalVars.Global_Search_Str = "";
                        EvlaLix.Search_Select.frmSearch_Select_Moein f = new EvlaLix.Search_Select.frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Name");
                        f.StartPosition = FormStartPosition.CenterParent;
                        f.ShowDialog();
                    }

                    // A changed moen makes the existing tafsil stale, so the tafsil cells are
                    // cleared. The cell value is compared untrimmed with the trimmed global.
                    if (dg1["Cd_Moen_maliyat_Amalkardi", dg1.CurrentRow.Index].Value.ToString() != ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl)
                    {
                        dg1["Cd_Tafsl_maliyat_Amalkardi", dg1.CurrentRow.Index].Value = "";
                        dg1["Nam_Tafsl_maliyat_Amalkardi", dg1.CurrentRow.Index].Value = "";
                    }

                    // An empty code from the dialog clears all six account columns and sets the ID
                    // to "0", leaving the row with no account.
                    if (ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl == "")
                    {
                        dg1["Cd_Tafsl_maliyat_Amalkardi", dg1.CurrentRow.Index].Value = "";
                        dg1["Nam_Tafsl_maliyat_Amalkardi", dg1.CurrentRow.Index].Value = "";
                        dg1["Cd_Moen_maliyat_Amalkardi", dg1.CurrentRow.Index].Value = "";
                        dg1["Nam_Moen_maliyat_Amalkardi", dg1.CurrentRow.Index].Value = "";
                        dg1["Name_tbl_Hesab_maliyat_Amalkardi", dg1.CurrentRow.Index].Value = "";
                        dg1["ID_tbl_Hesab_maliyat_Amalkardi", dg1.CurrentRow.Index].Value = "0";
                    }
                    else
                    {
                        dg1["Cd_Moen_maliyat_Amalkardi", dg1.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl;
                        dg1["Nam_Moen_maliyat_Amalkardi", dg1.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;


                        // Single quotes are doubled before the code goes into the N'...' literal.
                        // The lookup returns the account's ID, which is stored with the table name
                        // "tbl_Sarfasl".
                        dtSearch = s1_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                        // When no row matches, only a warning is shown. The code and name written
                        // just above stay in the grid, and the table name and ID keep their
                        // earlier values.
                        if (dtSearch.Rows.Count > 0)
                        {
                            dg1["Name_tbl_Hesab_maliyat_Amalkardi", dg1.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dg1["ID_tbl_Hesab_maliyat_Amalkardi", dg1.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString(); ;

                        }
                        else
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای حساب بستانکاری مالیات عملکرد از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    }
                }
                // The tafsil columns can only be filled under a moen that exists in tbl_Sarfasl
                // and has Tafsir_Pazir set. Each failed check resets the tafsil part of the row
                // and returns before any dialog opens.
                if (dg1.Rows.Count > 0 && (dg1["Nam_Tafsl_maliyat_Amalkardi", dg1.CurrentRow.Index].Selected == true || dg1["Cd_Tafsl_maliyat_Amalkardi", dg1.CurrentRow.Index].Selected == true))
                {
                    // Without a moen code there is nothing to pick a tafsil under, so the tafsil
                    // cells are cleared and the table/ID pair is reset to "tbl_Sarfasl" and "0".
                    if (dg1["Cd_Moen_maliyat_Amalkardi", dg1.CurrentRow.Index].Value.ToString().Trim() == "")
                    {
                        dg1["Cd_Tafsl_maliyat_Amalkardi", dg1.CurrentRow.Index].Value = "";
                        dg1["Nam_Tafsl_maliyat_Amalkardi", dg1.CurrentRow.Index].Value = "";
                        dg1["Name_tbl_Hesab_maliyat_Amalkardi", dg1.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dg1["ID_tbl_Hesab_maliyat_Amalkardi", dg1.CurrentRow.Index].Value = "0";
                        return;
                    }

                    //بررسی پذیرش معین های انتخاب شده توسط کاربر
                    dtSearch = s1_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dg1["Cd_Moen_maliyat_Amalkardi", dg1.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                    // The moen in the row no longer exists in tbl_Sarfasl, so the whole account is
                    // cleared, both moen and tafsil, before the warning.
                    if (dtSearch.Rows.Count <= 0)
                    {
                        dg1["Cd_Moen_maliyat_Amalkardi", dg1.CurrentRow.Index].Value = "";
                        dg1["Nam_Moen_maliyat_Amalkardi", dg1.CurrentRow.Index].Value = "";
                        dg1["Cd_Tafsl_maliyat_Amalkardi", dg1.CurrentRow.Index].Value = "";
                        dg1["Nam_Tafsl_maliyat_Amalkardi", dg1.CurrentRow.Index].Value = "";
                        dg1["Name_tbl_Hesab_maliyat_Amalkardi", dg1.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dg1["ID_tbl_Hesab_maliyat_Amalkardi", dg1.CurrentRow.Index].Value = "0";
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین برای حساب بستانکاری مالیات عملکرد از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // Tafsir_Pazir is parsed from its string form, so "True"/"False" work. An
                    // empty value, such as from a database null, makes Convert.ToBoolean throw,
                    // and that ends in the catch below.
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                    {
                        dg1["Cd_Tafsl_maliyat_Amalkardi", dg1.CurrentRow.Index].Value = "";
                        dg1["Nam_Tafsl_maliyat_Amalkardi", dg1.CurrentRow.Index].Value = "";
                        dg1["Name_tbl_Hesab_maliyat_Amalkardi", dg1.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dg1["ID_tbl_Hesab_maliyat_Amalkardi", dg1.CurrentRow.Index].Value = "0";
                        return;
                    }

                    // Before the tafsil dialog opens, all four globals are seeded from the row:
                    // code, name, table name and ID. The dialog also receives the row's moen code
                    // as its second argument.
                    if (dg1["Cd_Tafsl_maliyat_Amalkardi", dg1.CurrentRow.Index].Selected == true)
                    {
                        ClassLayer.GlobalVars.Global_Search_Str = "";
                        // Global_Code_Hesab_Sarfasl and Global_Name_Hesab_Sarfasl are reused here
                        // for the tafsil, which overwrites whatever the moen block left in them.
                        ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = dg1["Cd_Tafsl_maliyat_Amalkardi", dg1.CurrentRow.Index].Value.ToString().Trim();
                        ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = dg1["Nam_Tafsl_maliyat_Amalkardi", dg1.CurrentRow.Index].Value.ToString().Trim();
                        ClassLayer.GlobalVars.Global_Type_Hesab = dg1["Name_tbl_Hesab_maliyat_Amalkardi", dg1.CurrentRow.Index].Value.ToString().Trim();
                        ClassLayer.GlobalVars.Global_ID_tbl = dg1["ID_tbl_Hesab_maliyat_Amalkardi", dg1.CurrentRow.Index].Value.ToString().Trim();

                        Search_Select.frmSearch_Select_Tafsil2 cc = new Search_Select.frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dg1["Cd_Moen_maliyat_Amalkardi", dg1.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                        cc.StartPosition = FormStartPosition.CenterParent;
                        cc.ShowDialog();
                    }
                    else if (dg1["Nam_Tafsl_maliyat_Amalkardi", dg1.CurrentRow.Index].Selected == true)
                    {
                        ClassLayer.GlobalVars.Global_Search_Str = "";
                        ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = dg1["Cd_Tafsl_maliyat_Amalkardi", dg1.CurrentRow.Index].Value.ToString().Trim();
                        ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = dg1["Nam_Tafsl_maliyat_Amalkardi", dg1.CurrentRow.Index].Value.ToString().Trim();
                        ClassLayer.GlobalVars.Global_Type_Hesab = dg1["Name_tbl_Hesab_maliyat_Amalkardi", dg1.CurrentRow.Index].Value.ToString().Trim();
                        ClassLayer.GlobalVars.Global_ID_tbl = dg1["ID_tbl_Hesab_maliyat_Amalkardi", dg1.CurrentRow.Index].Value.ToString().Trim();
                        Search_Select.frmSearch_Select_Tafsil2 dt = new Search_Select.frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dg1["Cd_Moen_maliyat_Amalkardi", dg1.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                        dt.StartPosition = FormStartPosition.CenterParent;
                        dt.ShowDialog();
                    }
                    // The four globals are copied back after either dialog. If the dialog did not
                    // change them, the row gets back the values it was seeded with.
                    // Global_Type_Hesab and Global_ID_tbl set the table name and ID, which may
                    // differ from "tbl_Sarfasl".
                    dg1["Cd_Tafsl_maliyat_Amalkardi", dg1.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl;
                    dg1["Nam_Tafsl_maliyat_Amalkardi", dg1.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;
                    dg1["Name_tbl_Hesab_maliyat_Amalkardi", dg1.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Type_Hesab;
                    dg1["ID_tbl_Hesab_maliyat_Amalkardi", dg1.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_ID_tbl;
                }
            }
            catch (Exception ff)
            {
                // Any exception in the handler is shown as a warning with its message instead of
                // propagating. This includes a null cell Value reaching ToString and a failed
                // query or Boolean conversion. Cells already changed before the exception stay
                // changed.
                FarsiMessageBox.MsgBox.ShowMessage(0, ff.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }//eoe 
    }
}
