/*
 * Lets the user fill one row of the dgJaryan_Tld grid by double-clicking it, choosing a moen
 * account through the code or name cells or a tafsil account through the tafsil cells. The handler
 * and the modal search dialogs share data only through GlobalVars. The handler fills
 * Global_Code_Hesab_Sarfasl and the related fields from the current row, opens the dialog, and
 * then copies whatever those fields hold back into the row. The moen block runs first and may
 * change the tafsil cells. The tafsil block then checks the row's moen code against tbl_Sarfasl
 * before it opens its own dialog. Any exception is caught and shown in a right-aligned Farsi
 * message box.
 */
using ClassLayer;
using ClassLayer.Settings;
using DevComponents.DotNetBar;
using FarsiMessageBox;
using Newtonsoft.Json;
using DorlaRex;
using System;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Data;
using DataLayer;


namespace EvlaLix.Settings
{
    public partial class frmSettings : System.Windows.Forms.Form
    {


    /// <summary>
    /// Every cell read and write goes through CurrentRow.Index, so only the row that holds the
    /// grid's current cell is changed, whatever e says.
    /// </summary>
    private void dgJaryan_Tld_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try{
                // With no rows there is nothing to edit, so the handler exits without touching the
                // globals.
                if (this.dgJaryan_Tld.Rows.Count > 0)
                {

                // The globals are filled with the row's current moen code and name before the
                // dialog opens. If the dialog leaves them unchanged, the comparison and write-back
                // below see the old values, and the row keeps its moen.
                if(this.dgJaryan_Tld["Nam_Moen_Jaryan_Tld", this.dgJaryan_Tld.CurrentRow.Index].Selected || this.dgJaryan_Tld["Cd_Moen_Jaryan_Tld", this.dgJaryan_Tld.CurrentRow.Index].Selected) 
                    {
                        GlobalVars.Global_Code_Hesab_Sarfasl = this.dgJaryan_Tld["Cd_Moen_Jaryan_Tld", this.dgJaryan_Tld.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = this.dgJaryan_Tld["Nam_Moen_Jaryan_Tld", this.dgJaryan_Tld.CurrentRow.Index].Value.ToString().Trim();
                        // A selected code cell opens the dialog with "Focus_On_Code" and a
                        // selected name cell opens it with "Focus_On_Name". The search string is
                        // cleared first in both cases.
                        if(this.dgJaryan_Tld["Cd_Moen_Jaryan_Tld", this.dgJaryan_Tld.CurrentRow.Index].Selected) 
                        {
                            GlobalVars.Global_Search_Str = "";
                            EvlaLix.Search_Select.frmSearch_Select_Moein frmSearch_Select_Moein = new EvlaLix.Search_Select.frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Code");
                            frmSearch_Select_Moein.StartPosition = FormStartPosition.CenterParent;
                            frmSearch_Select_Moein.ShowDialog();
                        }
                        else 
                        {
                            if(this.dgJaryan_Tld["Nam_Moen_Jaryan_Tld", this.dgJaryan_Tld.CurrentRow.Index].Selected) 
                            {
                                GlobalVars.Global_Search_Str = "";
                                EvlaLix.Search_Select.frmSearch_Select_Moein frmSearch_Select_Moein = new EvlaLix.Search_Select.frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Name");
                                frmSearch_Select_Moein.StartPosition = FormStartPosition.CenterParent;
                                frmSearch_Select_Moein.ShowDialog();
                            }
                        }
                        // When the chosen moen code differs from the cell's, the tafsil cells are
                        // emptied. The cell value is compared untrimmed against the trimmed
                        // global, so a stored "1101 " against a chosen "1101" also counts as a
                        // change and clears the tafsil.
                        if(this.dgJaryan_Tld["Cd_Moen_Jaryan_Tld", this.dgJaryan_Tld.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl) 
                        {
                            this.dgJaryan_Tld["Cd_Tafsl_Jaryan_Tld", this.dgJaryan_Tld.CurrentRow.Index].Value = "";
                            this.dgJaryan_Tld["Nam_Tafsl_Jaryan_Tld", this.dgJaryan_Tld.CurrentRow.Index].Value = "";
                        }
                        // An empty code resets the whole row: all four code and name cells become
                        // empty, the table name becomes empty and the ID becomes "0".
                        if(GlobalVars.Global_Code_Hesab_Sarfasl == "") 
                        {
                            this.dgJaryan_Tld["Cd_Tafsl_Jaryan_Tld", this.dgJaryan_Tld.CurrentRow.Index].Value = "";
                            this.dgJaryan_Tld["Nam_Tafsl_Jaryan_Tld", this.dgJaryan_Tld.CurrentRow.Index].Value = "";
                            this.dgJaryan_Tld["Cd_Moen_Jaryan_Tld", this.dgJaryan_Tld.CurrentRow.Index].Value = "";
                            this.dgJaryan_Tld["Nam_Moen_Jaryan_Tld", this.dgJaryan_Tld.CurrentRow.Index].Value = "";
                            this.dgJaryan_Tld["Name_tbl_Hesab_Jaryan_Tld", this.dgJaryan_Tld.CurrentRow.Index].Value = "";
                            this.dgJaryan_Tld["ID_tbl_Hesab_Jaryan_Tld", this.dgJaryan_Tld.CurrentRow.Index].Value = "0";
                        }
                        else 
                        {
                            this.dgJaryan_Tld["Cd_Moen_Jaryan_Tld", this.dgJaryan_Tld.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                            this.dgJaryan_Tld["Nam_Moen_Jaryan_Tld", this.dgJaryan_Tld.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                            // Single quotes in the code are doubled so the value stays inside the
                            // N'...' literal. For example, ab'c is sent as N'ab''c'.
                            this.dtSearch = this.setting_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                            if(this.dtSearch.Rows.Count > 0) 
                            {
                                // The row points at tbl_Sarfasl with the moen's ID only when it
                                // has no tafsil code. If a tafsil is still present, the row keeps
                                // its existing table name and ID.
                                if(this.dgJaryan_Tld["Cd_Tafsl_Jaryan_Tld", this.dgJaryan_Tld.CurrentRow.Index].Value.ToString().Trim() == "")
                                {
                                    this.dgJaryan_Tld["Name_tbl_Hesab_Jaryan_Tld", this.dgJaryan_Tld.CurrentRow.Index].Value = "tbl_Sarfasl";
                                    this.dgJaryan_Tld["ID_tbl_Hesab_Jaryan_Tld", this.dgJaryan_Tld.CurrentRow.Index].Value = this.dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                                }
                            }
                            else MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای حساب کالای در جریان ساخت از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }
                    }
                    // This check is separate from the moen block, so it runs on the same click
                    // after any moen changes made above.
                    if(this.dgJaryan_Tld["Nam_Tafsl_Jaryan_Tld", this.dgJaryan_Tld.CurrentRow.Index].Selected || this.dgJaryan_Tld["Cd_Tafsl_Jaryan_Tld", this.dgJaryan_Tld.CurrentRow.Index].Selected) 
                    {
                        // A tafsil cannot be chosen without a moen. The tafsil cells are cleared,
                        // the table name falls back to tbl_Sarfasl with ID "0", and the handler
                        // returns.
                        if(this.dgJaryan_Tld["Cd_Moen_Jaryan_Tld", this.dgJaryan_Tld.CurrentRow.Index].Value.ToString().Trim() == "") 
                        {
                            this.dgJaryan_Tld["Cd_Tafsl_Jaryan_Tld", this.dgJaryan_Tld.CurrentRow.Index].Value = "";
                            this.dgJaryan_Tld["Nam_Tafsl_Jaryan_Tld", this.dgJaryan_Tld.CurrentRow.Index].Value = "";
                            this.dgJaryan_Tld["Name_tbl_Hesab_Jaryan_Tld", this.dgJaryan_Tld.CurrentRow.Index].Value = "tbl_Sarfasl";
                            this.dgJaryan_Tld["ID_tbl_Hesab_Jaryan_Tld", this.dgJaryan_Tld.CurrentRow.Index].Value = "0";
                            return;
                        }
                        // Only the Tafsir_Pazir flag is read here. It decides whether this moen
                        // accepts a tafsil at all.
                        this.dtSearch = this.setting_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + this.dgJaryan_Tld["Cd_Moen_Jaryan_Tld", this.dgJaryan_Tld.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                        // The moen code no longer matches any tbl_Sarfasl row. The whole row is
                        // reset to tbl_Sarfasl with ID "0" before the warning is shown, so the
                        // grid never keeps a code that points nowhere.
                        if(this.dtSearch.Rows.Count == 0) 
                        {
                            this.dgJaryan_Tld["Cd_Moen_Jaryan_Tld", this.dgJaryan_Tld.CurrentRow.Index].Value = "";
                            this.dgJaryan_Tld["Nam_Moen_Jaryan_Tld", this.dgJaryan_Tld.CurrentRow.Index].Value = "";
                            this.dgJaryan_Tld["Cd_Tafsl_Jaryan_Tld", this.dgJaryan_Tld.CurrentRow.Index].Value = "";
                            this.dgJaryan_Tld["Nam_Tafsl_Jaryan_Tld", this.dgJaryan_Tld.CurrentRow.Index].Value = "";
                            this.dgJaryan_Tld["Name_tbl_Hesab_Jaryan_Tld", this.dgJaryan_Tld.CurrentRow.Index].Value = "tbl_Sarfasl";
                            this.dgJaryan_Tld["ID_tbl_Hesab_Jaryan_Tld", this.dgJaryan_Tld.CurrentRow.Index].Value = "0";
                            MsgBox.ShowMessage(0, ".حساب معین برای حساب کالای در جریان ساخت از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        // Convert.ToBoolean on the string form accepts "True" and "False" in any
                        // letter case. Any other text throws a FormatException, which the catch
                        // below reports. A false flag clears the tafsil and returns the row to the
                        // moen-level defaults.
                        if(!Convert.ToBoolean(this.dtSearch.Rows[0]["Tafsir_Pazir"].ToString())) 
                        {
                            this.dgJaryan_Tld["Cd_Tafsl_Jaryan_Tld", this.dgJaryan_Tld.CurrentRow.Index].Value = "";
                            this.dgJaryan_Tld["Nam_Tafsl_Jaryan_Tld", this.dgJaryan_Tld.CurrentRow.Index].Value = "";
                            this.dgJaryan_Tld["Name_tbl_Hesab_Jaryan_Tld", this.dgJaryan_Tld.CurrentRow.Index].Value = "tbl_Sarfasl";
                            this.dgJaryan_Tld["ID_tbl_Hesab_Jaryan_Tld", this.dgJaryan_Tld.CurrentRow.Index].Value = "0";
                            return;
                        }
                        // Both tafsil branches fill the same four globals from the row: code,
                        // name, table name and ID. They pass the row's untrimmed moen code as the
                        // dialog's second argument, and both open the dialog with "Focus_On_Name".
                        if(this.dgJaryan_Tld["Cd_Tafsl_Jaryan_Tld", this.dgJaryan_Tld.CurrentRow.Index].Selected) 
                        {
                            GlobalVars.Global_Search_Str = "";
                            GlobalVars.Global_Code_Hesab_Sarfasl = this.dgJaryan_Tld["Cd_Tafsl_Jaryan_Tld", this.dgJaryan_Tld.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Name_Hesab_Sarfasl = this.dgJaryan_Tld["Nam_Tafsl_Jaryan_Tld", this.dgJaryan_Tld.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Type_Hesab = this.dgJaryan_Tld["Name_tbl_Hesab_Jaryan_Tld", this.dgJaryan_Tld.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_ID_tbl = this.dgJaryan_Tld["ID_tbl_Hesab_Jaryan_Tld", this.dgJaryan_Tld.CurrentRow.Index].Value.ToString().Trim();
                            EvlaLix.Search_Select.frmSearch_Select_Tafsil2 frmSearch_Select_Tafsil = new EvlaLix.Search_Select.frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", this.dgJaryan_Tld["Cd_Moen_Jaryan_Tld", this.dgJaryan_Tld.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                            frmSearch_Select_Tafsil.StartPosition = FormStartPosition.CenterParent;
                            frmSearch_Select_Tafsil.ShowDialog();
                        }
                        else 
                        {
                            if(this.dgJaryan_Tld["Nam_Tafsl_Jaryan_Tld", this.dgJaryan_Tld.CurrentRow.Index].Selected) 
                            {
                                GlobalVars.Global_Search_Str = "";
                                GlobalVars.Global_Code_Hesab_Sarfasl = this.dgJaryan_Tld["Cd_Tafsl_Jaryan_Tld", this.dgJaryan_Tld.CurrentRow.Index].Value.ToString().Trim();
                                GlobalVars.Global_Name_Hesab_Sarfasl = this.dgJaryan_Tld["Nam_Tafsl_Jaryan_Tld", this.dgJaryan_Tld.CurrentRow.Index].Value.ToString().Trim();
                                GlobalVars.Global_Type_Hesab = this.dgJaryan_Tld["Name_tbl_Hesab_Jaryan_Tld", this.dgJaryan_Tld.CurrentRow.Index].Value.ToString().Trim();
                                GlobalVars.Global_ID_tbl = this.dgJaryan_Tld["ID_tbl_Hesab_Jaryan_Tld", this.dgJaryan_Tld.CurrentRow.Index].Value.ToString().Trim();
                                EvlaLix.Search_Select.frmSearch_Select_Tafsil2 frmSearch_Select_Tafsil = new EvlaLix.Search_Select.frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", this.dgJaryan_Tld["Cd_Moen_Jaryan_Tld", this.dgJaryan_Tld.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                                frmSearch_Select_Tafsil.StartPosition = FormStartPosition.CenterParent;
                                frmSearch_Select_Tafsil.ShowDialog();
                            }
                        }
                        // The four globals are written back even if the dialog changed nothing. In
                        // that case the row receives its own trimmed values again.
                        this.dgJaryan_Tld["Cd_Tafsl_Jaryan_Tld", this.dgJaryan_Tld.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                        this.dgJaryan_Tld["Nam_Tafsl_Jaryan_Tld", this.dgJaryan_Tld.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                        this.dgJaryan_Tld["Name_tbl_Hesab_Jaryan_Tld", this.dgJaryan_Tld.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                        this.dgJaryan_Tld["ID_tbl_Hesab_Jaryan_Tld", this.dgJaryan_Tld.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;
                    }
                }
            }
            catch (Exception exception)
            {
                // Only the exception's message is shown. The handler then returns normally, so any
                // cells already written before the failure keep their new values.
                FarsiMessageBox.MsgBox.ShowMessage(0, exception.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }

}
