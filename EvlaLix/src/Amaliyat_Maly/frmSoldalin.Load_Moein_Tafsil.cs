/*
 * Loads the two balance grids of frmSoldalin, one per Moein account and one per Tafsil account,
 * and shows column totals under each. Load_dtMoein and Load_dtTafsil follow the same path. Each
 * resets its grid and its eight total boxes, then rebuilds the form-level Str_Search_Where and
 * Persian_Str_Search_Where from the check boxes, the search boxes and the Selected_Code_Hesab_*
 * fields. It then adds the balance condition after an "@", fetches the table with Soldalin (or
 * Factors) and sums the bound rows. Both methods write the same shared strings, so the one that
 * ran last leaves its filter there. Any exception stops the load and is shown in a Farsi message
 * box.
 */
using ClassLayer;
using DataLayer;
using FarsiMessageBox;
using DorlaRex;
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmSoldalin : Form
    {
        /// <summary>
        /// Turns a voucher number typed by the user into plain digits for the SQL text. long.Parse
        /// accepts an optional sign and surrounding white space, and ToString with the invariant
        /// culture writes it back without separators, so " 0042" becomes "42". Text that is not an
        /// integer, or that is out of range for long, throws here, and the caller's catch shows the
        /// message.
        /// </summary>
        private static string Sanad_Number(string text)
        {
            return long.Parse(text).ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Rebuilds the Moein balance grid from the current filter controls, fills the debit/credit
        /// total boxes and highlights the row at dgMoein_Index again. Each filter is added as an
        /// "AND(...)" fragment. The if/else pairs below only differ in whether they start a new
        /// string or append to one, so the result is the same either way: fragments joined in the
        /// order user, voucher number, date, name, code, group, Koll, Tafsil.
        /// </summary>
        private void Load_dtMoein() //'Moein'
        {
            try { Set_lblFilter();
                // Drops the previous table and unbinds the grid before the new query. The totals
                // go back to "0" first, so a failed load leaves zeros instead of the totals of the
                // last filter.
                dtMoein.Dispose(); dgMoein.DataSource = null; dgMoein.Rows.Clear();
                txtBed_Aval_Moein.Text = "0"; txtBes_Aval_Moein.Text = "0";
                txtBed_Tey_Dore_Moein.Text = "0"; txtBes_Tey_Dore_Moein.Text = "0";
                txtBed_Ta_Konon_Moein.Text = "0"; txtBes_Ta_Konon_Moein.Text = "0";
                txtBed_Mnd_Moein.Text = "0"; txtBes_Mnd_Moein.Text = "0";
                Str_Search_Where = "";
                Str_Search_Where_Selected_Code = "";
                // The Persian description is only cleared here when none of the three checks is
                // on. Otherwise, the first checked filter below replaces it, because
                // Str_Search_Where is still empty at that point. The name, code and account
                // filters never add to the Persian text.
                if (!chkUser.Checked && !chkSanad.Checked && !chkDate.Checked) { Str_Search_Where = ""; Persian_Str_Search_Where = ""; }
                // The user filter puts the combo's SelectedValue into the SQL as it is, with no
                // quotes, so the comparison is numeric.
                if (chkUser.Checked == true) { //' -------------- كد كارمند
                    if (Str_Search_Where == "") { Str_Search_Where = "AND(tbl_S1.ID_tbl_Users=" + cmbUser.SelectedValue + ")"; Persian_Str_Search_Where = " جستجو بر اساس کاربر سیستم: " + cmbUser.Text.Trim(); }
                    else if (Str_Search_Where != "") { Str_Search_Where = Str_Search_Where + "AND(tbl_S1.ID_tbl_Users=" + cmbUser.SelectedValue + ")"; Persian_Str_Search_Where = Persian_Str_Search_Where + "_ کاربر سیستم: " + cmbUser.Text.Trim(); }
                }
                // Both ends of the range pass through Sanad_Number, so "10" and "20" give
                // "AND(tbl_S1.Number_S1 between 10 and 20)". The Persian label keeps the raw text
                // the user typed.
                if (chkSanad.Checked == true) { //' ---------------  شماره سند
                    if (Str_Search_Where == "") { Str_Search_Where = "AND(tbl_S1.Number_S1 between " + Sanad_Number(txtFrom_Number_Sanad.Text) + " and " + Sanad_Number(txtTo_Number_Sanad.Text) + ")"; Persian_Str_Search_Where = " جستجو بر اساس شماره سند از: " + txtFrom_Number_Sanad.Text.Trim() + " تا: " + txtTo_Number_Sanad.Text; }
                    else if (Str_Search_Where != "") { Str_Search_Where = Str_Search_Where + "AND(tbl_S1.Number_S1 between " + Sanad_Number(txtFrom_Number_Sanad.Text) + " and " + Sanad_Number(txtTo_Number_Sanad.Text) + ")"; Persian_Str_Search_Where = Persian_Str_Search_Where + "_ شماره سند از: " + txtFrom_Number_Sanad.Text.Trim() + " تا: " + txtTo_Number_Sanad.Text; }
                }
                // The dates are compared as N'...' strings, with single quotes doubled. The
                // "between" gives an inclusive range only as far as the stored text sorts in date
                // order.
                if (chkDate.Checked == true) { //' ---------------- تاريخ سند
                    if (Str_Search_Where == "") { Str_Search_Where = "AND(tbl_S1.Date_S1 between N'" + txtDate1.Text.Replace("'", "''") + "' and N'" + txtDate2.Text.Replace("'", "''") + "')"; Persian_Str_Search_Where = " جستجو بر اساس تاریخ سند از: " + txtDate1.Text.Trim() + " تا: " + txtDate2.Text; }
                    else if (Str_Search_Where != "") { Str_Search_Where = Str_Search_Where + "AND(tbl_S1.Date_S1 between N'" + txtDate1.Text.Replace("'", "''") + "' and N'" + txtDate2.Text.Replace("'", "''") + "')"; Persian_Str_Search_Where = Persian_Str_Search_Where + "_ تاریخ سند از:" + txtDate1.Text.Trim() + " تا: " + txtDate2.Text; }
                }
                // Searches the account name as a substring. "abc" becomes LIKE N'%abc%' after
                // trimming and doubling quotes.
                if (txtSearchName_Moein.Text.Trim() != "") { //' ---------------موشتري يا كلمه موعد
                    if (Str_Search_Where == "") Str_Search_Where = "AND(Name_Hesab_Sarfasl LIKE N'%" + txtSearchName_Moein.Text.Trim().Replace("'", "''") + "%')";
                    else if (Str_Search_Where != "") Str_Search_Where = Str_Search_Where + "AND(Name_Hesab_Sarfasl LIKE N'%" + txtSearchName_Moein.Text.Trim().Replace("'", "''") + "%')";
                }
                // Searches the account code as a substring in the same way as the name search.
                if (txtSearchCode_Moein.Text.Trim() != "") {
                    if (Str_Search_Where == "") Str_Search_Where = "AND(Code_Hesab_Sarfasl LIKE N'%" + txtSearchCode_Moein.Text.Trim().Replace("'", "''") + "%')";
                    else if (Str_Search_Where != "") Str_Search_Where = Str_Search_Where + "AND(Code_Hesab_Sarfasl LIKE N'%" + txtSearchCode_Moein.Text.Trim().Replace("'", "''") + "%')";
                }
                // Limits the result to the group code picked elsewhere on the form. Together with
                // the Koll code below, it also picks the query mode at the call.
                if (Selected_Code_Hesab_Group != "") { //'------------------------ گروه حساب
                    if (Str_Search_Where == "") Str_Search_Where = "AND(tbl_S2.Code_HsGt_S2=N'" + Selected_Code_Hesab_Group + "')";
                    else if (Str_Search_Where != "") Str_Search_Where = Str_Search_Where + "AND(tbl_S2.Code_HsGt_S2=N'" + Selected_Code_Hesab_Group + "')";
                }
                // Limits the result to the chosen Koll account code.
                if (Selected_Code_Hesab_Koll != "") { //'------------------------ كل حساب
                    if (Str_Search_Where == "") Str_Search_Where = "AND(tbl_S2.Code_HsKt_S2=N'" + Selected_Code_Hesab_Koll + "')";
                    else if (Str_Search_Where != "") Str_Search_Where = Str_Search_Where + "AND(tbl_S2.Code_HsKt_S2=N'" + Selected_Code_Hesab_Koll + "')";
                }
                if (Selected_Code_Hesab_Moein != "") { //'------------------------ معين حساب
                }
                // Limits the result to the chosen Tafsil code on tbl_S2.
                if (Selected_Code_Hesab_Tafsil != "") { //'------------------------ تفصيل حساب
                    if (Str_Search_Where == "") Str_Search_Where = "AND(tbl_S2.Code_Hst_S2=N'" + Selected_Code_Hesab_Tafsil + "')";
                    else if (Str_Search_Where != "") Str_Search_Where = Str_Search_Where + "AND(tbl_S2.Code_Hst_S2=N'" + Selected_Code_Hesab_Tafsil + "')";
                }
                // Picks the balance condition from the radio buttons, checked in this order, and
                // uses the first one that is on. With none on, Str1 stays empty, which is the same
                // as rdoAll.
                string Str1 = "";
                if (rdoAll.Checked == true) { Str1 = ""; } //'همه  
                else if (rdoBed_Bes.Checked == true) { Str1 = " where Bed_Mnd>0 or Bes_Mnd>0"; } //'بدهکار و بستانکار
                else if (rdoBed.Checked == true) { Str1 = " where Bed_Mnd>0"; } //' بدهکار
                else if (rdoBes.Checked == true) { Str1 = " where Bes_Mnd>0"; } //'بستانکار
                else if (rdoSefr.Checked == true) { Str1 = " where Bed_Mnd<=0 and Bes_Mnd<=0"; } //'بدون مانده
                // Joins the row filter and the balance condition with "@" into the one string
                // passed to the query. For example, user 5 with rdoBed gives
                // "AND(tbl_S1.ID_tbl_Users=5)@ where Bed_Mnd>0", and no filters with rdoAll gives
                // just "@".
                if (Str_Search_Where == "") Str_Search_Where = "@" + Str1; else Str_Search_Where = Str_Search_Where + "@" + Str1;
                // The mode name passed to Soldalin depends on two things. The plain
                // "NoEkht"/"Ekht" modes are used only when neither a group nor a Koll code is
                // selected, and the "1" modes otherwise. chkEkhtetamye chooses between the Ekht
                // and NoEkht forms.
                if (Selected_Code_Hesab_Group == "" & Selected_Code_Hesab_Koll == "")
                {
                    if (!chkEkhtetamye.Checked)
                    {
                        dtMoein = GlobalVars.Exec_Proc_Func_Sql_class.Soldalin("Proc_SoldalinM", "NoEkht", Str_Search_Where, "", Str_Sod_Zyani, Str_Eftetahye, GlobalVars.Global_ID_tbl_SalMaly, "Proc_SoldalinM"); //'لیست تراز مالی
                    }
                    else
                    {
                        dtMoein = GlobalVars.Exec_Proc_Func_Sql_class.Soldalin("Proc_SoldalinM", "Ekht", Str_Search_Where, "", Str_Sod_Zyani, Str_Eftetahye, GlobalVars.Global_ID_tbl_SalMaly, "Proc_SoldalinM"); //'لیست تراز مالی
                    }
                }
                else
                {
                    if (!chkEkhtetamye.Checked)
                    {
                        dtMoein = GlobalVars.Exec_Proc_Func_Sql_class.Soldalin("Proc_SoldalinM", "NoEkht1", Str_Search_Where, "", Str_Sod_Zyani, Str_Eftetahye, GlobalVars.Global_ID_tbl_SalMaly, "Proc_SoldalinM"); //'لیست تراز مالی
                    }
                    else
                    {
                        dtMoein = GlobalVars.Exec_Proc_Func_Sql_class.Soldalin("Proc_SoldalinM", "Ekht1", Str_Search_Where, "", Str_Sod_Zyani, Str_Eftetahye, GlobalVars.Global_ID_tbl_SalMaly, "Proc_SoldalinM"); //'لیست تراز مالی
                    }
                }
                // The grid's columns named below are read by cell name, so the procedure must
                // return the fields those columns are bound to.
                dgMoein.DataSource = dtMoein;
                // Each total parses every row's cell text as a double in the current culture and
                // adds them up. An empty grid gives "0". A null cell or DBNull (whose text is
                // empty) throws, and the catch reports it.
                txtBed_Aval_Moein.Text = dgMoein.Rows.Cast<DataGridViewRow>().Sum(t => double.Parse(t.Cells["Bed_Aval_dgMoein"].Value.ToString())).ToString();
                txtBes_Aval_Moein.Text = dgMoein.Rows.Cast<DataGridViewRow>().Sum(t => double.Parse(t.Cells["Bes_Aval_dgMoein"].Value.ToString())).ToString();
                txtBed_Tey_Dore_Moein.Text = dgMoein.Rows.Cast<DataGridViewRow>().Sum(t => double.Parse(t.Cells["Bed_Tey_Dore_dgMoein"].Value.ToString())).ToString();
                txtBes_Tey_Dore_Moein.Text = dgMoein.Rows.Cast<DataGridViewRow>().Sum(t => double.Parse(t.Cells["Bes_Tey_Dore_dgMoein"].Value.ToString())).ToString();
                txtBed_Ta_Konon_Moein.Text = dgMoein.Rows.Cast<DataGridViewRow>().Sum(t => double.Parse(t.Cells["Bed_Ta_Konon_dgMoein"].Value.ToString())).ToString();
                txtBes_Ta_Konon_Moein.Text = dgMoein.Rows.Cast<DataGridViewRow>().Sum(t => double.Parse(t.Cells["Bes_Ta_Konon_dgMoein"].Value.ToString())).ToString();
                txtBed_Mnd_Moein.Text = dgMoein.Rows.Cast<DataGridViewRow>().Sum(t => double.Parse(t.Cells["Bed_Mnd_dgMoein"].Value.ToString())).ToString();
                txtBes_Mnd_Moein.Text = dgMoein.Rows.Cast<DataGridViewRow>().Sum(t => double.Parse(t.Cells["Bes_Mnd_dgMoein"].Value.ToString())).ToString();
                // Marks the previously chosen row again after the reload. It does this only if
                // that index still exists in the new row set, since the filter may have returned
                // fewer rows.
                if (dgMoein_Index != -1 && dgMoein_Index < dgMoein.Rows.Count && dgMoein.Rows.Count > 0) 
                {
                    DataGridViewRow oRow = dgMoein.Rows[dgMoein_Index];
                    oRow.DefaultCellStyle.BackColor = System.Drawing.Color.LightCoral;
                    oRow.DefaultCellStyle.SelectionForeColor = Color.BlueViolet;
                }
            }
            catch (Exception Ex)
            { 
                // Puts the default cursor back so the message box is not shown under another
                // cursor.
                this.Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, Ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Rebuilds the Tafsil balance grid in the same way as Load_dtMoein. There are four
        /// differences. The name/code searches use tbl_S2's Tafsil columns. The Moein code is a
        /// filter here. The Soldalin modes are always the "1" forms. With chkMoshtary on, the table
        /// comes from Factors for a fixed set of Moein codes.
        /// </summary>
        private void Load_dtTafsil() //'Tafsil'
        {
            try { Set_lblFilter();
                // Drops the previous table and resets the totals before reading, as in
                // Load_dtMoein.
                dtTafsil.Dispose(); dgTafsil.DataSource = null; dgTafsil.Rows.Clear();
                txtBed_Aval_Tafsil.Text = "0"; txtBes_Aval_Tafsil.Text = "0";
                txtBed_Tey_Dore_Tafsil.Text = "0"; txtBes_Tey_Dore_Tafsil.Text = "0";
                txtBed_Ta_Konon_Tafsil.Text = "0"; txtBes_Ta_Konon_Tafsil.Text = "0";
                txtBed_Mnd_Tafsil.Text = "0"; txtBes_Mnd_Tafsil.Text = "0";
                Str_Search_Where = "";
                Str_Search_Where_Selected_Code = "";
                // As in Load_dtMoein, the Persian description is rebuilt by the first checked
                // filter among user, voucher number and date.
                if (!chkUser.Checked && !chkSanad.Checked && !chkDate.Checked) { Str_Search_Where = ""; Persian_Str_Search_Where = ""; }
                if (chkUser.Checked == true) { //' -------------- كد كارمند
                    if (Str_Search_Where == "") { Str_Search_Where = "AND(tbl_S1.ID_tbl_Users=" + cmbUser.SelectedValue + ")"; Persian_Str_Search_Where = " جستجو بر اساس کاربر سیستم: " + cmbUser.Text.Trim(); }
                    else if (Str_Search_Where != "") { Str_Search_Where = Str_Search_Where + "AND(tbl_S1.ID_tbl_Users=" + cmbUser.SelectedValue + ")"; Persian_Str_Search_Where = Persian_Str_Search_Where + "_ کاربر سیستم: " + cmbUser.Text.Trim(); }
                }
                if (chkSanad.Checked == true) { //' ---------------  شماره سند
                    if (Str_Search_Where == "") { Str_Search_Where = "AND(tbl_S1.Number_S1 between " + Sanad_Number(txtFrom_Number_Sanad.Text) + " and " + Sanad_Number(txtTo_Number_Sanad.Text) + ")"; Persian_Str_Search_Where = " جستجو بر اساس شماره سند از: " + txtFrom_Number_Sanad.Text.Trim() + " تا: " + txtTo_Number_Sanad.Text; }
                    else if (Str_Search_Where != "") { Str_Search_Where = Str_Search_Where + "AND(tbl_S1.Number_S1 between " + Sanad_Number(txtFrom_Number_Sanad.Text) + " and " + Sanad_Number(txtTo_Number_Sanad.Text) + ")"; Persian_Str_Search_Where = Persian_Str_Search_Where + "_ شماره سند از: " + txtFrom_Number_Sanad.Text.Trim() + " تا: " + txtTo_Number_Sanad.Text; }
                }
                if (chkDate.Checked == true) { //' ---------------- تاريخ سند
                    // The date range compares N'...' strings with quotes doubled, as in the Moein
                    // grid.
                    if (Str_Search_Where == "") { Str_Search_Where = "AND(tbl_S1.Date_S1 between N'" + txtDate1.Text.Replace("'", "''") + "' and N'" + txtDate2.Text.Replace("'", "''") + "')"; Persian_Str_Search_Where = " جستجو بر اساس تاریخ سند از: " + txtDate1.Text.Trim() + " تا: " + txtDate2.Text; }
                    else if (Str_Search_Where != "") { Str_Search_Where = Str_Search_Where + "AND(tbl_S1.Date_S1 between N'" + txtDate1.Text.Replace("'", "''") + "' and N'" + txtDate2.Text.Replace("'", "''") + "')"; Persian_Str_Search_Where = Persian_Str_Search_Where + "_ تاریخ سند از:" + txtDate1.Text.Trim() + " تا: " + txtDate2.Text; }
                }
                // Searches the Tafsil name on tbl_S2 as a substring.
                if (txtSearchName_Tafsil.Text.Trim() != "") { //' ---------------موشتري يا كلمه موعد
                    if (Str_Search_Where == "") Str_Search_Where = "AND(tbl_S2.Name_Hst_S2 LIKE N'%" + txtSearchName_Tafsil.Text.Trim().Replace("'", "''") + "%')";
                    else if (Str_Search_Where != "") Str_Search_Where = Str_Search_Where + "AND(tbl_S2.Name_Hst_S2 LIKE N'%" + txtSearchName_Tafsil.Text.Trim().Replace("'", "''") + "%')";
                }
                // Searches the Tafsil code on tbl_S2 as a substring.
                if (txtSearchCode_Tafsil.Text.Trim() != "") {
                    if (Str_Search_Where == "") Str_Search_Where = "AND(tbl_S2.Code_Hst_S2 LIKE N'%" + txtSearchCode_Tafsil.Text.Trim().Replace("'", "''") + "%')";
                    else if (Str_Search_Where != "") Str_Search_Where = Str_Search_Where + "AND(tbl_S2.Code_Hst_S2 LIKE N'%" + txtSearchCode_Tafsil.Text.Trim().Replace("'", "''") + "%')";
                }
                if (Selected_Code_Hesab_Group != "") { //'------------------------ گروه حساب
                    if (Str_Search_Where == "") Str_Search_Where = "AND(tbl_S2.Code_HsGt_S2=N'" + Selected_Code_Hesab_Group + "')";
                    else if (Str_Search_Where != "") Str_Search_Where = Str_Search_Where + "AND(tbl_S2.Code_HsGt_S2=N'" + Selected_Code_Hesab_Group + "')";
                }
                if (Selected_Code_Hesab_Koll != "") { //'------------------------ كل حساب
                    if (Str_Search_Where == "") Str_Search_Where = "AND(tbl_S2.Code_HsKt_S2=N'" + Selected_Code_Hesab_Koll + "')";
                    else if (Str_Search_Where != "") Str_Search_Where = Str_Search_Where + "AND(tbl_S2.Code_HsKt_S2=N'" + Selected_Code_Hesab_Koll + "')";
                }
                // Unlike the Moein grid, this grid is narrowed to the chosen Moein code, so it
                // lists the Tafsil accounts under that Moein.
                if (Selected_Code_Hesab_Moein != "") { //'------------------------ معين حساب
                    if (Str_Search_Where == "") Str_Search_Where = "AND(tbl_S2.Code_HsMt_S2=N'" + Selected_Code_Hesab_Moein + "')";
                    else if (Str_Search_Where != "") Str_Search_Where = Str_Search_Where + "AND(tbl_S2.Code_HsMt_S2=N'" + Selected_Code_Hesab_Moein + "')";
                }
                if (Selected_Code_Hesab_Tafsil != "")
                { //'------------------------ تفصيل حساب

                }
                // Balance condition from the radio buttons, same order and same values as in
                // Load_dtMoein.
                string Str1 = "";
                if (rdoAll.Checked == true) { Str1 = ""; } //'همه  
                else if (rdoBed_Bes.Checked == true) { Str1 = " where Bed_Mnd>0 or Bes_Mnd>0"; } //'بدهکار و بستانکار
                else if (rdoBed.Checked == true) { Str1 = " where Bed_Mnd>0"; } //' بدهکار
                else if (rdoBes.Checked == true) { Str1 = " where Bes_Mnd>0"; } //'بستانکار
                else if (rdoSefr.Checked == true) { Str1 = " where Bed_Mnd<=0 and Bes_Mnd<=0"; } //'بدون مانده
                // Row filter and balance condition joined by "@", as for the Moein grid.
                if (Str_Search_Where == "") Str_Search_Where = "@" + Str1; else Str_Search_Where = Str_Search_Where + "@" + Str1;
                // Without chkMoshtary, the filter string built above goes to Proc_SoldalinT. The
                // mode is "Ekht1" when chkEkhtetamye is on and "NoEkht1" otherwise.
                if (!chkMoshtary.Checked)
                {
                    if (!chkEkhtetamye.Checked)
                    {
                        dtTafsil = GlobalVars.Exec_Proc_Func_Sql_class.Soldalin("Proc_SoldalinT", "NoEkht1", Str_Search_Where, "", Str_Sod_Zyani, Str_Eftetahye, GlobalVars.Global_ID_tbl_SalMaly, "Proc_SoldalinT"); //'لیست تراز مالی
                    }
                    else
                    {
                        dtTafsil = GlobalVars.Exec_Proc_Func_Sql_class.Soldalin("Proc_SoldalinT", "Ekht1", Str_Search_Where, "", Str_Sod_Zyani, Str_Eftetahye, GlobalVars.Global_ID_tbl_SalMaly, "Proc_SoldalinT"); //'لیست تراز مالی
                    }
                }
                else if (chkMoshtary.Checked)
                {
                    // With chkMoshtary on, Str_Search_Where and the radio choice are not passed.
                    // Each listed Moein code sends its own fixed filter to Proc_Soldalin1 through
                    // Factors. 410101 and 410102 share one mode, 410301 and 410302 share another,
                    // and 410103 and 410303 each have their own. Only one of these ifs can match,
                    // since the code is compared for equality.
                    if (Selected_Code_Hesab_Moein == "410101")
                    {
                        dtTafsil = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Soldalin1", "Show_TarafHesab_Forosh_in_frmSoldalin", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(tbl_S2.Code_HsMt_S2=N'410101')", "frmSoldalin");
                    }
                    if (Selected_Code_Hesab_Moein == "410102")
                    {
                        dtTafsil = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Soldalin1", "Show_TarafHesab_Forosh_in_frmSoldalin", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(tbl_S2.Code_HsMt_S2=N'410102')", "frmSoldalin");
                    }
                    if (Selected_Code_Hesab_Moein == "410103")
                    {
                        dtTafsil = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Soldalin1", "Show_TarafHesab_Forosh_KHedmat_in_frmSoldalin", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(tbl_S2.Code_HsMt_S2=N'410103')", "frmSoldalin");
                    }

                    if (Selected_Code_Hesab_Moein == "410301")
                    {
                        dtTafsil = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Soldalin1", "Show_TarafHesab_BForosh_in_frmSoldalin", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(tbl_S2.Code_HsMt_S2=N'410301')", "frmSoldalin");
                    }
                    if (Selected_Code_Hesab_Moein == "410302")
                    {
                        dtTafsil = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Soldalin1", "Show_TarafHesab_BForosh_in_frmSoldalin", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(tbl_S2.Code_HsMt_S2=N'410302')", "frmSoldalin");
                    }
                    if (Selected_Code_Hesab_Moein == "410303")
                    {
                        dtTafsil = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Soldalin1", "Show_TarafHesab_Forosh_BKHedmat_in_frmSoldalin", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(tbl_S2.Code_HsMt_S2=N'410303')", "frmSoldalin");
                    }
                }
                // The totals below read the same cell names whichever of Soldalin or Factors
                // filled the table.
                dgTafsil.DataSource = dtTafsil;
                // Same summing rule as for the Moein grid: current-culture double parse per row,
                // "0" for no rows, and an exception for empty cells.
                txtBed_Aval_Tafsil.Text = dgTafsil.Rows.Cast<DataGridViewRow>().Sum(t => double.Parse(t.Cells["Bed_Aval_dgTafsil"].Value.ToString())).ToString();
                txtBes_Aval_Tafsil.Text = dgTafsil.Rows.Cast<DataGridViewRow>().Sum(t => double.Parse(t.Cells["Bes_Aval_dgTafsil"].Value.ToString())).ToString();
                txtBed_Tey_Dore_Tafsil.Text = dgTafsil.Rows.Cast<DataGridViewRow>().Sum(t => double.Parse(t.Cells["Bed_Tey_Dore_dgTafsil"].Value.ToString())).ToString();
                txtBes_Tey_Dore_Tafsil.Text = dgTafsil.Rows.Cast<DataGridViewRow>().Sum(t => double.Parse(t.Cells["Bes_Tey_Dore_dgTafsil"].Value.ToString())).ToString();
                txtBed_Ta_Konon_Tafsil.Text = dgTafsil.Rows.Cast<DataGridViewRow>().Sum(t => double.Parse(t.Cells["Bed_Ta_Konon_dgTafsil"].Value.ToString())).ToString();
                txtBes_Ta_Konon_Tafsil.Text = dgTafsil.Rows.Cast<DataGridViewRow>().Sum(t => double.Parse(t.Cells["Bes_Ta_Konon_dgTafsil"].Value.ToString())).ToString();
                txtBed_Mnd_Tafsil.Text = dgTafsil.Rows.Cast<DataGridViewRow>().Sum(t => double.Parse(t.Cells["Bed_Mnd_dgTafsil"].Value.ToString())).ToString();
                txtBes_Mnd_Tafsil.Text = dgTafsil.Rows.Cast<DataGridViewRow>().Sum(t => double.Parse(t.Cells["Bes_Mnd_dgTafsil"].Value.ToString())).ToString();
                // Marks the previously chosen Tafsil row again only if its index still fits the
                // new row count.
                if (dgTafsil_Index != -1 && dgTafsil_Index < dgTafsil.Rows.Count && dgTafsil.Rows.Count > 0)
                {
                    DataGridViewRow oRow = dgTafsil.Rows[dgTafsil_Index];
                    oRow.DefaultCellStyle.BackColor = System.Drawing.Color.LightCoral;
                    oRow.DefaultCellStyle.SelectionForeColor = Color.BlueViolet;
                }
            }
            catch (Exception Ex)
            { 
                // Resets the cursor before the error is shown.
                this.Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, Ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
