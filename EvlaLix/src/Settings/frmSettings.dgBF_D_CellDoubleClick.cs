/*
 * Handles a double-click on the dgBF_D grid by letting the user pick values for the current row's
 * Moen cell pair or Tafsl cell pair through a modal search form. Before a dialog opens, the
 * handler writes the current cells into shared GlobalVars fields. After the dialog closes it reads
 * those same fields back as the result. Picking a Moen value checks it against tbl_Sarfasl and
 * sets the row's table reference columns. A Tafsl pick is allowed only after that Moen code passes
 * a Tafsir_Pazir lookup. Any exception ends the handler and its message is shown in a message box.
 */
using FarsiMessageBox;
using Microsoft.SqlServer.Server;
using EvlaLix.Search_Select;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

using GlobalVars = ClassLayer.GlobalVars;
using System.CodeDom;
using System.Net.NetworkInformation;
using DorlaRex;
using ClassLayer.Settings;
using ClassLayer;

namespace EvlaLix.Settings
{
    public partial class frmSettings : Form
    {
        #region Fields and Properties
        #endregion
        /// <summary>
        /// Runs once per double-click and works only on the current row, whichever cell was
        /// clicked; the Selected flags of the cells decide which column pair is edited.
        /// </summary>
        private void dgBF_D_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // An empty grid returns here, before any CurrentRow index is read.
                if (dgBF_D.Rows.Count <= 0)
                    return;
                if (dgBF_D["Nam_Moen_BF_D", dgBF_D.CurrentRow.Index].Selected || dgBF_D["Cd_Moen_BF_D", dgBF_D.CurrentRow.Index].Selected)
                {
                    // Seeding the globals with the current cell values means that if the dialog
                    // leaves them unchanged, the write-back below restores the same code and name.
                    GlobalVars.Global_Code_Hesab_Sarfasl = dgBF_D["Cd_Moen_BF_D", dgBF_D.CurrentRow.Index].Value.ToString().Trim();
                    GlobalVars.Global_Name_Hesab_Sarfasl = dgBF_D["Nam_Moen_BF_D", dgBF_D.CurrentRow.Index].Value.ToString().Trim();

                    if (dgBF_D["Cd_Moen_BF_D", dgBF_D.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        // ShowDialog blocks until the search form closes, so the globals read
                        // below already hold whatever the form left in them.
                        frmSearch_Select_Moein frm = new frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Code");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                    }
                    else if (dgBF_D["Nam_Moen_BF_D", dgBF_D.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        frmSearch_Select_Moein frm = new frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Name");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                    }

                    // A new Moen code makes the old Tafsl entry meaningless, so both Tafsl cells
                    // are blanked before the new code is written.
                    if (dgBF_D["Cd_Moen_BF_D", dgBF_D.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
                    {
                        dgBF_D["Cd_Tafsl_BF_D", dgBF_D.CurrentRow.Index].Value = "";
                        dgBF_D["Nam_Tafsl_BF_D", dgBF_D.CurrentRow.Index].Value = "";
                    }

                    // An empty result clears the whole row's account data and sets the ID cell to
                    // "0" rather than leaving it blank.
                    if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
                    {
                        dgBF_D["Cd_Tafsl_BF_D", dgBF_D.CurrentRow.Index].Value = "";
                        dgBF_D["Nam_Tafsl_BF_D", dgBF_D.CurrentRow.Index].Value = "";
                        dgBF_D["Cd_Moen_BF_D", dgBF_D.CurrentRow.Index].Value = "";
                        dgBF_D["Nam_Moen_BF_D", dgBF_D.CurrentRow.Index].Value = "";
                        dgBF_D["Name_tbl_Hesab_BF_D", dgBF_D.CurrentRow.Index].Value = "";
                        dgBF_D["ID_tbl_Hesab_BF_D", dgBF_D.CurrentRow.Index].Value = "0";
                    }
                    else
                    {
                        dgBF_D["Cd_Moen_BF_D", dgBF_D.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                        dgBF_D["Nam_Moen_BF_D", dgBF_D.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;

                        // Single quotes are doubled so the code stays inside the N'...' literal,
                        // so O'Neil is sent as O''Neil.
                        dtSearch = setting_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0)
                        {
                            // The reference columns point at the tbl_Sarfasl row only when no
                            // Tafsl is set; after a code change the step above has already blanked
                            // Tafsl, so this branch applies.
                            if (dgBF_D["Cd_Tafsl_BF_D", dgBF_D.CurrentRow.Index].Value.ToString().Trim() == "")
                            {
                                dgBF_D["Name_tbl_Hesab_BF_D", dgBF_D.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgBF_D["ID_tbl_Hesab_BF_D", dgBF_D.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                            }
                        }
                        else
                            MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای برگشت از فروش داخلی از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    }
                }
                // This is a separate if, not an else, so it runs after the Moen block whenever a
                // Tafsl cell is also selected.
                if (dgBF_D["Nam_Tafsl_BF_D", dgBF_D.CurrentRow.Index].Selected || dgBF_D["Cd_Tafsl_BF_D", dgBF_D.CurrentRow.Index].Selected)
                {
                    // Without a Moen code there is nothing to search under, so the Tafsl cells are
                    // reset and the reference falls back to tbl_Sarfasl with ID "0".
                    if (dgBF_D["Cd_Moen_BF_D", dgBF_D.CurrentRow.Index].Value.ToString().Trim() == "")
                    {
                        dgBF_D["Cd_Tafsl_BF_D", dgBF_D.CurrentRow.Index].Value = "";
                        dgBF_D["Nam_Tafsl_BF_D", dgBF_D.CurrentRow.Index].Value = "";
                        dgBF_D["Name_tbl_Hesab_BF_D", dgBF_D.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgBF_D["ID_tbl_Hesab_BF_D", dgBF_D.CurrentRow.Index].Value = "0";
                        return;
                    }

                    dtSearch = setting_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgBF_D["Cd_Moen_BF_D", dgBF_D.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");

                    // The Moen code no longer exists in tbl_Sarfasl, so the Moen data is wiped
                    // along with the Tafsl data and the user is warned.
                    if (dtSearch.Rows.Count <= 0)
                    {
                        dgBF_D["Cd_Moen_BF_D", dgBF_D.CurrentRow.Index].Value = "";
                        dgBF_D["Nam_Moen_BF_D", dgBF_D.CurrentRow.Index].Value = "";
                        dgBF_D["Cd_Tafsl_BF_D", dgBF_D.CurrentRow.Index].Value = "";
                        dgBF_D["Nam_Tafsl_BF_D", dgBF_D.CurrentRow.Index].Value = "";
                        dgBF_D["Name_tbl_Hesab_BF_D", dgBF_D.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgBF_D["ID_tbl_Hesab_BF_D", dgBF_D.CurrentRow.Index].Value = "0";
                        MsgBox.ShowMessage(0, ".حساب معین برای برگشت از فروش داخلی از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // Convert.ToBoolean accepts "True" or "False" in any letter case; any other
                    // text throws a FormatException, which the catch below reports.
                    if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                    {
                        // A Moen account whose Tafsir_Pazir is false takes no Tafsl, so the Tafsl
                        // data is cleared and no dialog opens.
                        dgBF_D["Cd_Tafsl_BF_D", dgBF_D.CurrentRow.Index].Value = "";
                        dgBF_D["Nam_Tafsl_BF_D", dgBF_D.CurrentRow.Index].Value = "";
                        dgBF_D["Name_tbl_Hesab_BF_D", dgBF_D.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgBF_D["ID_tbl_Hesab_BF_D", dgBF_D.CurrentRow.Index].Value = "0";
                        return;
                    }

                    if (dgBF_D["Cd_Tafsl_BF_D", dgBF_D.CurrentRow.Index].Selected)
                    {
                        // All four globals are seeded from the row first, so the write-back after
                        // the dialog can restore the existing Tafsl data if the dialog leaves them
                        // as they are.
                        GlobalVars.Global_Search_Str = "";
                        GlobalVars.Global_Code_Hesab_Sarfasl = dgBF_D["Cd_Tafsl_BF_D", dgBF_D.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dgBF_D["Nam_Tafsl_BF_D", dgBF_D.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Type_Hesab = dgBF_D["Name_tbl_Hesab_BF_D", dgBF_D.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_ID_tbl = dgBF_D["ID_tbl_Hesab_BF_D", dgBF_D.CurrentRow.Index].Value.ToString().Trim();
                        // The form receives the row's Moen code as its second argument.
                        frmSearch_Select_Tafsil2 frm = new frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dgBF_D["Cd_Moen_BF_D", dgBF_D.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                    }
                    else if (dgBF_D["Nam_Tafsl_BF_D", dgBF_D.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        GlobalVars.Global_Code_Hesab_Sarfasl = dgBF_D["Cd_Tafsl_BF_D", dgBF_D.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dgBF_D["Nam_Tafsl_BF_D", dgBF_D.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Type_Hesab = dgBF_D["Name_tbl_Hesab_BF_D", dgBF_D.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_ID_tbl = dgBF_D["ID_tbl_Hesab_BF_D", dgBF_D.CurrentRow.Index].Value.ToString().Trim();
                        frmSearch_Select_Tafsil2 frm = new frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dgBF_D["Cd_Moen_BF_D", dgBF_D.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                    }

                    // This runs after whichever dialog branch opened, copying all four globals
                    // into the row, including the table name and ID used by the reference columns.
                    dgBF_D["Cd_Tafsl_BF_D", dgBF_D.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                    dgBF_D["Nam_Tafsl_BF_D", dgBF_D.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                    dgBF_D["Name_tbl_Hesab_BF_D", dgBF_D.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                    dgBF_D["ID_tbl_Hesab_BF_D", dgBF_D.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;
                }
            }
            catch (Exception ex)
            {
                // A null cell Value, for example, makes ToString throw a NullReferenceException
                // that ends up here; cells already changed before the throw keep their new values.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return;
            }
        }
    }
}
