/*
 * Handles key presses in the internal-purchase-discounts grid, dgTkh_Kh_D, on the settings form. A
 * press on a ledger (Moen) cell opens a ledger search dialog, and a press on a detail (Tafsl) cell
 * opens a detail search dialog. GlobalVars carries values both ways: the row's current values go
 * into it before each modal dialog, and the row is rewritten from it after the dialog closes. The
 * ledger is checked against tbl_Sarfasl so that the row's Name_tbl_Hesab and ID_tbl_Hesab cells
 * stay consistent with whatever ledger and detail the row holds.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Linq;
using System.Data.OleDb;
using System.IO;
using System.Net.Http;
using ClassLayer;
using DataLayer;
using Microsoft.Win32;
using Microsoft.Win32.TaskScheduler;
using System.Data;
using System.Net.Http.Headers;
using FarsiMessageBox;
using System.Security.Policy;
using File = System.IO.File;
using System.Diagnostics.Eventing.Reader;
using System.Data.SqlTypes;
using DevComponents.DotNetBar.Controls;
using System.Resources;
using EvlaLix.Search_Select;
using DataTable = System.Data.DataTable;

namespace EvlaLix.Settings
{
    public partial class frmSettings : Form
    {

        private void dgTkh_Kh_D_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys for which Is_Grid_Move_Key returns true leave the handler without touching the
            // row or opening a dialog.
            if (Is_Grid_Move_Key(e.KeyCode))
                return;
            // Every step reads dgTkh_Kh_D.CurrentRow and cell Values directly. A grid with no
            // current row, or a cell whose Value is null, throws here, and the catch block at the
            // end reports the error.
            try
            {
                if ((dgTkh_Kh_D["Nam_Moen_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Selected) || (dgTkh_Kh_D["Cd_Moen_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Selected))
                {
                    // The globals are seeded with the row's current ledger code and name before
                    // the dialog opens. If the dialog does not change them, the same code and name
                    // are written back.
                    GlobalVars.Global_Code_Hesab_Sarfasl = dgTkh_Kh_D["Cd_Moen_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Value.ToString().Trim();
                    GlobalVars.Global_Name_Hesab_Sarfasl = dgTkh_Kh_D["Nam_Moen_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Value.ToString().Trim();
                    // Both branches clear Global_Search_Str before opening the dialog. They differ
                    // only in the focus hint passed to frmSearch_Select_Moein: code for the code
                    // cell, name for the name cell.
                    if (dgTkh_Kh_D["Cd_Moen_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        frmSearch_Select_Moein frm = new frmSearch_Select_Moein("frmSettings", "", "Focus_On_Code");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                    }
                    else if (dgTkh_Kh_D["Nam_Moen_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        frmSearch_Select_Moein frm = new frmSearch_Select_Moein("frmSettings", "", "Focus_On_Name");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                    }
                    // The cell still holds the old code at this point. If it differs from the
                    // returned code, the old detail no longer belongs to this ledger and is
                    // cleared. For example, a cell holding 1101 with a dialog result of 1102
                    // empties both detail cells.
                    if (dgTkh_Kh_D["Cd_Moen_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
                    {
                        dgTkh_Kh_D["Cd_Tafsl_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Value = "";
                        dgTkh_Kh_D["Nam_Tafsl_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Value = "";
                    }
                    // An empty returned code is treated as clearing the ledger. All text cells are
                    // blanked and the table ID is reset to "0".
                    if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
                    {
                        dgTkh_Kh_D["Cd_Tafsl_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Value = "";
                        dgTkh_Kh_D["Nam_Tafsl_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Value = "";
                        dgTkh_Kh_D["Cd_Moen_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Value = "";
                        dgTkh_Kh_D["Nam_Moen_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Value = "";
                        dgTkh_Kh_D["Name_tbl_Hesab_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Value = "";
                        dgTkh_Kh_D["ID_tbl_Hesab_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Value = "0";
                    }
                    else
                    {
                        dgTkh_Kh_D["Cd_Moen_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                        dgTkh_Kh_D["Nam_Moen_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                        // dtSearch is a form-level table that each lookup overwrites. Single
                        // quotes are doubled because the code is spliced into the SQL text.
                        dtSearch = setting_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0)
                        {
                            // The row points at tbl_Sarfasl and the ledger's ID only when no
                            // detail is set. A row that keeps its detail also keeps the table name
                            // and ID that belong to that detail.
                            if (dgTkh_Kh_D["Cd_Tafsl_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Value.ToString().Trim() == "")
                            {
                                dgTkh_Kh_D["Name_tbl_Hesab_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgTkh_Kh_D["ID_tbl_Hesab_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                            }
                        }
                        else
                            MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای تخفیفات خرید داخلی از سیستم حذف شده است", "خطا");
                    }
                }
                // This check is separate from the ledger block above, so it is tested after that
                // block finishes. Because it reads the grid again, it sees any ledger change made
                // there.
                if (dgTkh_Kh_D["Nam_Tafsl_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Selected || dgTkh_Kh_D["Cd_Tafsl_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Selected)
                {
                    // A detail needs a ledger. With no ledger code, the detail cells are cleared,
                    // the row defaults to tbl_Sarfasl with ID "0", and no dialog opens.
                    if (dgTkh_Kh_D["Cd_Moen_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Value.ToString().Trim() == "")
                    {
                        dgTkh_Kh_D["Cd_Tafsl_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Value = "";
                        dgTkh_Kh_D["Nam_Tafsl_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Value = "";
                        dgTkh_Kh_D["Name_tbl_Hesab_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgTkh_Kh_D["ID_tbl_Hesab_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Value = "0";
                        return;
                    }
                    dtSearch = setting_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgTkh_Kh_D["Cd_Moen_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                    // The ledger code in the row no longer exists in tbl_Sarfasl. The whole row is
                    // reset to the empty default before the error message is shown.
                    if (dtSearch.Rows.Count <= 0)
                    {
                        dgTkh_Kh_D["Cd_Moen_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Value = "";
                        dgTkh_Kh_D["Nam_Moen_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Value = "";
                        dgTkh_Kh_D["Cd_Tafsl_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Value = "";
                        dgTkh_Kh_D["Nam_Tafsl_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Value = "";
                        dgTkh_Kh_D["Name_tbl_Hesab_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgTkh_Kh_D["ID_tbl_Hesab_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Value = "0";
                        MsgBox.ShowMessage(0, ".حساب معین تخفیفات خرید داخلی از سیستم حذف شده است", "خطا");
                        return;
                    }
                    else
                    {
                        // Convert.ToBoolean parses the column's text, for example "True" or
                        // "False". Any other text throws a FormatException, which the catch block
                        // reports. A false value means this ledger takes no detail, so any
                        // existing detail is cleared.
                        if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                        {
                            dgTkh_Kh_D["Cd_Tafsl_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Value = "";
                            dgTkh_Kh_D["Nam_Tafsl_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Value = "";
                            dgTkh_Kh_D["Name_tbl_Hesab_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgTkh_Kh_D["ID_tbl_Hesab_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Value = "0";
                            return;
                        }
                    }
                    if (dgTkh_Kh_D["Cd_Tafsl_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        // All four detail values are copied into the globals before the dialog
                        // opens. The dialog receives the ledger code, and the cells are rewritten
                        // from the globals afterwards. If the dialog leaves the globals unchanged,
                        // the row keeps its current detail, type and ID.
                        GlobalVars.Global_Code_Hesab_Sarfasl = dgTkh_Kh_D["Cd_Tafsl_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dgTkh_Kh_D["Nam_Tafsl_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Type_Hesab = dgTkh_Kh_D["Name_tbl_Hesab_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_ID_tbl = dgTkh_Kh_D["ID_tbl_Hesab_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Value.ToString().Trim();

                        frmSearch_Select_Tafsil2 frm = new frmSearch_Select_Tafsil2("frmSettings", dgTkh_Kh_D["Cd_Moen_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                    }
                    else if (dgTkh_Kh_D["Nam_Tafsl_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        GlobalVars.Global_Code_Hesab_Sarfasl = dgTkh_Kh_D["Cd_Tafsl_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dgTkh_Kh_D["Nam_Tafsl_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Type_Hesab = dgTkh_Kh_D["Name_tbl_Hesab_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_ID_tbl = dgTkh_Kh_D["ID_tbl_Hesab_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Value.ToString().Trim();

                        frmSearch_Select_Tafsil2 frm = new frmSearch_Select_Tafsil2("frmSettings", dgTkh_Kh_D["Cd_Moen_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                    }
                    // Both detail branches end here. The detail code, name, table name and ID are
                    // written back together so the four cells stay in step with the dialog's
                    // result.
                    dgTkh_Kh_D["Cd_Tafsl_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                    dgTkh_Kh_D["Nam_Tafsl_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                    dgTkh_Kh_D["Name_tbl_Hesab_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                    dgTkh_Kh_D["ID_tbl_Hesab_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;
                }
            }
            catch (Exception ex)
            {
                // Any exception raised in the handler, including lookup failures, null cell values
                // and parse errors, is shown to the user with the exception's message. The
                // exception is not rethrown.
                MsgBox.ShowMessage(0, ex.Message, "خطا");
            }
        }

    }
}
