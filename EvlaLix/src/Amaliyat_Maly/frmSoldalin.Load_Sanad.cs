/*
 * Builds SQL filter fragments from the selected account codes and the form's filter controls,
 * loads the voucher grid from a stored procedure, and refreshes whichever tab is showing. Sql_Text
 * and Sql_Number clean user input before Load_dtSanad joins it into
 * Str_Search_Where_Selected_Code. Load_dtSanad builds that fragment alongside a Persian caption in
 * Persian_Str_Search_Where, passes the fragment to Factors and binds the returned table to
 * dgSanad. btnRefresh_Click first sets the Str_Eftetahye and Str_Sod_Zyani exclusions, then picks
 * loaders by tab index. The filter strings, dtSanad and the selected codes are fields of the
 * partial form class.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DorlaRex;
using ClassLayer;
using DataLayer;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using Dropbox.Api;
using Dropbox.Api.Files;
using System.Threading.Tasks;
using Microsoft.Win32.TaskScheduler;
using Task = System.Threading.Tasks.Task;
using Message = System.Windows.Forms.Message;
namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmSoldalin : Form
    {
        /// <summary>
        /// Prepares a value for use inside an N'...' literal by doubling each single quote, so
        /// O'Neil becomes O''Neil and stays one literal. A null value becomes an empty string.
        /// </summary>
        string Sql_Text(string value)
        {
            return (value ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Turns typed text into a bare SQL number, or the word NULL when it is not a whole number.
        /// The text is trimmed and parsed as a long and then reprinted, so " 0012 " becomes "12"
        /// and "abc" or "" becomes "NULL".
        /// </summary>
        string Sql_Number(string value)
        {
            long number;
            return long.TryParse((value ?? "").Trim(), out number) ? number.ToString() : "NULL";
        }

        #region Load_dtSanad()

        /// <summary>
        /// Rebuilds the voucher grid for the selected Moein and/or Tafsil code. If neither code is
        /// set, no branch runs and the grid is left empty.
        /// </summary>
        void Load_dtSanad()
        {
            try
            {

                #region 
                // The grid is emptied before any filter is built, so a failed or skipped load
                // leaves no stale rows. The data source is detached before the rows are cleared.
                Set_lblFilter();
                dtSanad.Dispose(); dgSanad.DataSource = null; dgSanad.Rows.Clear();

                Str_Search_Where = ""; Str_Search_Where_Selected_Code = "";

                // Exactly one of three branches runs: both codes, only Moein, or only Tafsil. They
                // differ only in which account-code clauses open the fragment.
                if (Selected_Code_Hesab_Tafsil != "" && Selected_Code_Hesab_Moein11111111 != "")
                {
                    // Every clause opens with AND and is closed in parentheses, so clauses can be
                    // joined with no spaces between them. Codes go through Sql_Text because they
                    // are placed inside N'...' literals.
                    Str_Search_Where_Selected_Code = "AND(tbl_S2.Code_Hst_S2=N'" + Sql_Text(Selected_Code_Hesab_Tafsil) + "')";
                    Str_Search_Where_Selected_Code += "AND(tbl_S2.Code_HsMt_S2=N'" + Sql_Text(Selected_Code_Hesab_Moein11111111) + "')";
                    // The current fiscal year is required on both the header table tbl_S1 and the
                    // line table tbl_S2.
                    Str_Search_Where_Selected_Code += "AND(tbl_S1.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + ")";
                    Str_Search_Where_Selected_Code += "AND(tbl_S2.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + ")";
                    // These flags are compared as the text 'False', not as booleans, so rows whose
                    // flag holds any other text are left out.
                    Str_Search_Where_Selected_Code += "AND(tbl_S1.Comb_S1=N'False')";
                    Str_Search_Where_Selected_Code += "AND(tbl_S2.Comb_S2=N'False')AND(tbl_S2.Trans_Frm_Old_V_Ch=N'False')";

                    // The caption is reset only when no extra filter is ticked. When a filter is
                    // ticked, its caption text is appended to what Persian_Str_Search_Where
                    // already holds.
                    if (chkUser.Checked == false && chkSanad.Checked == false && chkDate.Checked == false)
                    { Persian_Str_Search_Where = ""; }
                    if (chkUser.Checked)
                    {
                        if (Str_Search_Where_Selected_Code=="")
                        {
                            Str_Search_Where_Selected_Code = "AND(tbl_S1.ID_tbl_Users="+ Sql_Number(cmbUser.SelectedValue?.ToString()) + ")";
                            Persian_Str_Search_Where = " جستجو بر اساس کاربر سیستم: " + cmbUser.Text.Trim() + "";
                        }

                        else if (Str_Search_Where_Selected_Code != "")
                        {
                            // With user id 7 selected this appends AND(tbl_S1.ID_tbl_Users=7).
                            // With no selection, Sql_Number gives NULL, and the comparison then
                            // matches no rows.
                            Str_Search_Where_Selected_Code += "AND(tbl_S1.ID_tbl_Users="+ Sql_Number(cmbUser.SelectedValue?.ToString()) + ")";
                            Persian_Str_Search_Where = Persian_Str_Search_Where + "_ کاربر سیستم: " + cmbUser.Text.Trim() + "";
                        }

                    }
                    if (chkSanad.Checked)
                    {
                        if (Str_Search_Where_Selected_Code=="")
                        {
                            Str_Search_Where_Selected_Code = "AND(tbl_S1.Number_S1 between " + Sql_Number(txtFrom_Number_Sanad.Text) + " and " + Sql_Number(txtTo_Number_Sanad.Text) + ")";
                            Persian_Str_Search_Where = " جستجو بر اساس شماره سند از: " + (txtFrom_Number_Sanad.Text).Trim() + " تا: " + txtTo_Number_Sanad.Text + "";
                        }

                        else if (Str_Search_Where_Selected_Code != "")
                        {
                            // From 10 to 25 gives "between 10 and 25". A reversed range such as 25
                            // to 10, or a non-numeric bound that becomes NULL, matches nothing
                            // under BETWEEN.
                            Str_Search_Where_Selected_Code += "AND(tbl_S1.Number_S1 between " + Sql_Number(txtFrom_Number_Sanad.Text) + " and " + Sql_Number(txtTo_Number_Sanad.Text) + ")";
                            Persian_Str_Search_Where = Persian_Str_Search_Where + "_ شماره سند از: " + (txtFrom_Number_Sanad.Text).Trim() + " تا: " + txtTo_Number_Sanad.Text + "";
                        }

                    }
                    if (chkDate.Checked)
                    {
                        if (Str_Search_Where_Selected_Code=="")
                        {
                            Str_Search_Where_Selected_Code = "AND(tbl_S1.Date_S1 between N'" + Sql_Text(txtDate1.Text) + "' and N'" + Sql_Text(txtDate2.Text) + "')";
                            Persian_Str_Search_Where = " جستجو بر اساس تاریخ سند از: " + txtDate1.Text.Trim() + " تا: " + txtDate2.Text + "";
                        }

                        else if (Str_Search_Where_Selected_Code != "")
                        {
                            // Dates go in as quoted text, so the range follows the string order of
                            // what was typed, not calendar order. The caption shows the raw text
                            // boxes, trimming only the first date.
                            Str_Search_Where_Selected_Code += "AND(tbl_S1.Date_S1 between N'" + Sql_Text(txtDate1.Text) + "' and N'" + Sql_Text(txtDate2.Text) + "')";
                            Persian_Str_Search_Where = Persian_Str_Search_Where + "_ تاریخ سند از:" + txtDate1.Text.Trim() + " تا: " + txtDate2.Text + "";
                        }

                    }
                    // Replaces dtSanad with the procedure's result and binds it. The fragment
                    // built above is the only filter passed in from this form.
                    dtSanad = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Print_S1_BeTartib_Group_Koll_Moein_Tafsil", 0L, GlobalVars.Global_ID_tbl_SalMaly, Str_Search_Where_Selected_Code, "frmSanad");
                    dgSanad.DataSource = dtSanad;
                }
                #endregion

                else if (Selected_Code_Hesab_Tafsil == "" && Selected_Code_Hesab_Moein11111111 != "")
                {
                    // This assignment starts the fragment anew, so nothing from an earlier call
                    // carries over.
                    Str_Search_Where_Selected_Code = "AND(tbl_S2.Code_HsMt_S2=N'" + Sql_Text(Selected_Code_Hesab_Moein11111111) + "')";
                    Str_Search_Where_Selected_Code += "AND(tbl_S1.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + ")";
                    Str_Search_Where_Selected_Code += "AND(tbl_S2.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + ")";
                    Str_Search_Where_Selected_Code += "AND(tbl_S1.Comb_S1=N'False')";
                    Str_Search_Where_Selected_Code += "AND(tbl_S2.Comb_S2=N'False')AND(tbl_S2.Trans_Frm_Old_V_Ch=N'False')";

                    if (chkUser.Checked == false && chkSanad.Checked == false && chkDate.Checked == false)
                    { Persian_Str_Search_Where = ""; }
                    if (chkUser.Checked)
                    {
                        if (Str_Search_Where_Selected_Code == "")
                        {
                            Str_Search_Where_Selected_Code = "AND(tbl_S1.ID_tbl_Users=" + Sql_Number(cmbUser.SelectedValue?.ToString()) + ")";
                            Persian_Str_Search_Where = " جستجو بر اساس کاربر سیستم: " + cmbUser.Text.Trim() + "";
                        }

                        else if (Str_Search_Where_Selected_Code != "")
                        {
                            Str_Search_Where_Selected_Code += "AND(tbl_S1.ID_tbl_Users=" + Sql_Number(cmbUser.SelectedValue?.ToString()) + ")";
                            Persian_Str_Search_Where = Persian_Str_Search_Where + "_ کاربر سیستم: " + cmbUser.Text.Trim() + "";
                        }

                    }
                    if (chkSanad.Checked)
                    {
                        if (Str_Search_Where_Selected_Code == "")
                        {
                            Str_Search_Where_Selected_Code = "AND(tbl_S1.Number_S1 between " + Sql_Number(txtFrom_Number_Sanad.Text) + " and " + Sql_Number(txtTo_Number_Sanad.Text) + ")";
                            Persian_Str_Search_Where = " جستجو بر اساس شماره سند از: " + (txtFrom_Number_Sanad.Text).Trim() + " تا: " + txtTo_Number_Sanad.Text + "";
                        }

                        else if (Str_Search_Where_Selected_Code != "")
                        {
                            Str_Search_Where_Selected_Code += "AND(tbl_S1.Number_S1 between " + Sql_Number(txtFrom_Number_Sanad.Text) + " and " + Sql_Number(txtTo_Number_Sanad.Text) + ")";
                            Persian_Str_Search_Where = Persian_Str_Search_Where + "_ شماره سند از: " + (txtFrom_Number_Sanad.Text).Trim() + " تا: " + txtTo_Number_Sanad.Text + "";
                        }

                    }
                    if (chkDate.Checked)
                    {
                        if (Str_Search_Where_Selected_Code == "")
                        {
                            Str_Search_Where_Selected_Code = "AND(tbl_S1.Date_S1 between N'" + Sql_Text(txtDate1.Text) + "' and N'" + Sql_Text(txtDate2.Text) + "')";
                            Persian_Str_Search_Where = " جستجو بر اساس تاریخ سند از: " + txtDate1.Text.Trim() + " تا: " + txtDate2.Text + "";
                        }

                        else if (Str_Search_Where_Selected_Code != "")
                        {
                            Str_Search_Where_Selected_Code += "AND(tbl_S1.Date_S1 between N'" + Sql_Text(txtDate1.Text) + "' and N'" + Sql_Text(txtDate2.Text) + "')";
                            Persian_Str_Search_Where = Persian_Str_Search_Where + "_ تاریخ سند از:" + txtDate1.Text.Trim() + " تا: " + txtDate2.Text + "";
                        }

                    }
                    // Same procedure call as the other branches. Only the fragment differs.
                    dtSanad = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Print_S1_BeTartib_Group_Koll_Moein_Tafsil", 0L, GlobalVars.Global_ID_tbl_SalMaly, Str_Search_Where_Selected_Code, "frmSanad");
                    dgSanad.DataSource = dtSanad;
                }

                #region 

                else if (Selected_Code_Hesab_Tafsil != "" && Selected_Code_Hesab_Moein11111111 == "")
                {
                    Str_Search_Where_Selected_Code = "AND(tbl_S2.Code_Hst_S2=N'" + Sql_Text(Selected_Code_Hesab_Tafsil) + "')";
                    Str_Search_Where_Selected_Code += "AND(tbl_S1.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + ")";
                    Str_Search_Where_Selected_Code += "AND(tbl_S2.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + ")";
                    Str_Search_Where_Selected_Code += "AND(tbl_S1.Comb_S1=N'False')";
                    Str_Search_Where_Selected_Code += "AND(tbl_S2.Comb_S2=N'False')AND(tbl_S2.Trans_Frm_Old_V_Ch=N'False')";

                    if (chkUser.Checked == false && chkSanad.Checked == false && chkDate.Checked == false)
                    { Persian_Str_Search_Where = ""; }
                    if (chkUser.Checked)
                    {
                        if (Str_Search_Where_Selected_Code == "")
                        {
                            Str_Search_Where_Selected_Code = "AND(tbl_S1.ID_tbl_Users=" + Sql_Number(cmbUser.SelectedValue?.ToString()) + ")";
                            Persian_Str_Search_Where = " جستجو بر اساس کاربر سیستم: " + cmbUser.Text.Trim() + "";
                        }

                        else if (Str_Search_Where_Selected_Code != "")
                        {
                            Str_Search_Where_Selected_Code += "AND(tbl_S1.ID_tbl_Users=" + Sql_Number(cmbUser.SelectedValue?.ToString()) + ")";
                            Persian_Str_Search_Where = Persian_Str_Search_Where + "_ کاربر سیستم: " + cmbUser.Text.Trim() + "";
                        }

                    }
                    if (chkSanad.Checked)
                    {
                        if (Str_Search_Where_Selected_Code == "")
                        {
                            Str_Search_Where_Selected_Code = "AND(tbl_S1.Number_S1 between " + Sql_Number(txtFrom_Number_Sanad.Text) + " and " + Sql_Number(txtTo_Number_Sanad.Text) + ")";
                            Persian_Str_Search_Where = " جستجو بر اساس شماره سند از: " + (txtFrom_Number_Sanad.Text).Trim() + " تا: " + txtTo_Number_Sanad.Text + "";
                        }

                        else if (Str_Search_Where_Selected_Code != "")
                        {
                            Str_Search_Where_Selected_Code += "AND(tbl_S1.Number_S1 between " + Sql_Number(txtFrom_Number_Sanad.Text) + " and " + Sql_Number(txtTo_Number_Sanad.Text) + ")";
                            Persian_Str_Search_Where = Persian_Str_Search_Where + "_ شماره سند از: " + (txtFrom_Number_Sanad.Text).Trim() + " تا: " + txtTo_Number_Sanad.Text + "";
                        }

                    }
                    if (chkDate.Checked)
                    {
                        if (Str_Search_Where_Selected_Code == "")
                        {
                            Str_Search_Where_Selected_Code = "AND(tbl_S1.Date_S1 between N'" + Sql_Text(txtDate1.Text) + "' and N'" + Sql_Text(txtDate2.Text) + "')";
                            Persian_Str_Search_Where = " جستجو بر اساس تاریخ سند از: " + txtDate1.Text.Trim() + " تا: " + txtDate2.Text + "";
                        }

                        else if (Str_Search_Where_Selected_Code != "")
                        {
                            Str_Search_Where_Selected_Code += "AND(tbl_S1.Date_S1 between N'" + Sql_Text(txtDate1.Text) + "' and N'" + Sql_Text(txtDate2.Text) + "')";
                            Persian_Str_Search_Where = Persian_Str_Search_Where + "_ تاریخ سند از:" + txtDate1.Text.Trim() + " تا: " + txtDate2.Text + "";
                        }

                    }
                    // Binding here is the last step. An exception thrown anywhere earlier skips it
                    // and leaves the grid empty.
                    dtSanad = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Print_S1_BeTartib_Group_Koll_Moein_Tafsil", 0L, GlobalVars.Global_ID_tbl_SalMaly, Str_Search_Where_Selected_Code, "frmSanad");
                    dgSanad.DataSource = dtSanad;
                }
                #endregion
            }
            catch (Exception ss) { Cursor = Cursors.Default; FarsiMessageBox.MsgBox.ShowMessage(0, ss.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); }
        }
        #endregion

        /// <summary>
        /// Sets the two voucher-type exclusions, then reloads only the grids that belong to the tab
        /// in view.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {

            // The exclusion strings are cleared first, so a box that is checked now drops any
            // exclusion from an earlier click.
            Cursor = Cursors.WaitCursor; Str_Eftetahye = ""; Str_Sod_Zyani = "";
            // Unchecked boxes add a not-equal clause on tbl_S1.Type_ES1, so opening vouchers and
            // vouchers of type Bastan_HesabHaye_Sod_Zyany are hidden unless their boxes are
            // checked. Load_dtSanad does not read these strings itself.
            if (chkEftetahye.Checked == false) Str_Eftetahye = "AND(tbl_S1.Type_ES1!=N'Eftetahye')";
            if (chkSod_Zyani.Checked == false) Str_Sod_Zyani = "AND(tbl_S1.Type_ES1!=N'Bastan_HesabHaye_Sod_Zyany')";


            // Each index is tested separately, and an index above 4 loads nothing.
            if (tabControl2.SelectedIndex == 0) Load_dtGroup();
            if (tabControl2.SelectedIndex == 1) Load_dtKoll();
            if (tabControl2.SelectedIndex == 2) Load_dtMoein();            
            // Tabs 3 and 4 both reload the Tafsil grid first and then the voucher grid, in that
            // order.
            if (tabControl2.SelectedIndex == 3 ||tabControl2.SelectedIndex==4) { Load_dtTafsil(); Load_dtSanad(); }
            // The cursor goes back to default only if every loader returns. Load_dtSanad also
            // resets it in its own error handler.
            Cursor = Cursors.Default;
        }
    }
}
