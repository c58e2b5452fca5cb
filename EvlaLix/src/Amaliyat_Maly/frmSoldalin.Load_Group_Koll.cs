/*
 * Fills two report grids, the group grid and the Koll grid, from Soldalin on
 * GlobalVars.Exec_Proc_Func_Sql_class, then writes each grid's column sums into the textboxes
 * under it. Both loaders rebuild the shared fields Str_Search_Where and Persian_Str_Search_Where.
 * They build them from the user, document-number and date checkboxes, add the balance-mode
 * condition after an '@' marker, and pick the mode argument from chkEkhtetamye. Load_dtKoll also
 * narrows the rows by the Selected_Code_Hesab_* fields and switches to the '1' mode variants when
 * a group code is set. Whichever loader ran last sets the shared fields, and Sql_Str escapes every
 * text value placed inside an N'...' literal.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ClassLayer;
using DorlaRex;
using FarsiMessageBox;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmSoldalin : Form
    {
        /// <summary>
        /// Rebinds dgGroup to a fresh table from Soldalin using the current filter controls, then
        /// recomputes the debit/credit totals and recolours the row at dgGroup_Index.
        /// </summary>
        private void Load_dtGroup()
        {
            try
            {
                // The previous table is disposed before it is replaced by the result of Soldalin
                // below.
                dtGroup.Dispose();
                // Unbinding comes first because DataGridView throws InvalidOperationException when
                // Rows.Clear is called on a grid that still has a DataSource.
                dgGroup.DataSource = null;
                dgGroup.Rows.Clear();
                //------------- 
                txtBed_Aval_Group.Text = "0";
                txtBes_Aval_Group.Text = "0";
                //------------- 
                txtBed_Tey_Dore_Group.Text = "0";
                txtBes_Tey_Dore_Group.Text = "0";
                //------------- 
                txtBed_Ta_Konon_Group.Text = "0";
                txtBes_Ta_Konon_Group.Text = "0";
                //------------- 
                txtBed_Mnd_Group.Text = "0";
                txtBes_Mnd_Group.Text = "0";
                //------------- 
                Str_Search_Where = "";
                // This is the only place the Persian description is cleared. When any box is
                // checked, the first checked filter assigns it fresh, because Str_Search_Where is
                // still empty at that point.
                if (chkUser.Checked == false && chkSanad.Checked == false && chkDate.Checked == false)
                {
                    Str_Search_Where = "";
                    Persian_Str_Search_Where = "";
                }
                //------------- 
                if (chkUser.Checked == true)
                {
                    //حالتی که جست و جو بر اساس کاربر سیستم انجام شود
                    if (Str_Search_Where == "")
                    {
                        // SelectedValue is concatenated without quotes, so user 5 gives
                        // "AND(tbl_S1.ID_tbl_Users=5)". Every clause starts with AND and clauses
                        // are joined with no separator, e.g. "AND(...)AND(...)".
                        Str_Search_Where = "AND(tbl_S1.ID_tbl_Users=" + cmbUser.SelectedValue + ")";
                        Persian_Str_Search_Where = " جستجو بر اساس کاربر سیستم: " + cmbUser.Text.Trim();
                    }
                    else if (Str_Search_Where != "")
                    {
                        // Appends to whatever an earlier filter produced; the Persian text grows
                        // with an "_" separator instead of starting over.
                        Str_Search_Where = (Str_Search_Where + "AND(tbl_S1.ID_tbl_Users=" + cmbUser.SelectedValue + ")");
                        Persian_Str_Search_Where += "_ کاربر سیستم: " + cmbUser.Text.Trim();
                    }
                }
                //------------- 
                if (chkSanad.Checked == true)
                {
                    //حالتی که جست و جو بر اساس بازه شماره سند انجام شود
                    if (Str_Search_Where == "")
                    {
                        // Both bounds go through Sql_Str so a quote typed in the textbox is
                        // doubled and stays inside the N'...' literal; the range is inclusive at
                        // both ends.
                        Str_Search_Where = ("AND(tbl_S1.Number_S1 between N'" + Sql_Str(txtFrom_Number_Sanad.Text) + "' and N'" + Sql_Str(txtTo_Number_Sanad.Text) + "')");
                        Persian_Str_Search_Where = " جستجو بر اساس شماره سند از: " + txtFrom_Number_Sanad.Text.Trim() + " تا: " + txtTo_Number_Sanad.Text;
                    }
                    else if (Str_Search_Where != "")
                    {
                        Str_Search_Where = (Str_Search_Where + "AND(tbl_S1.Number_S1 between N'" + Sql_Str(txtFrom_Number_Sanad.Text) + "' and N'" + Sql_Str(txtTo_Number_Sanad.Text) + "')");
                        Persian_Str_Search_Where += "_ شماره سند از: " + txtFrom_Number_Sanad.Text.Trim() + " تا: " + txtTo_Number_Sanad.Text;
                    }
                }
                //------------- 
                if (chkDate.Checked == true)
                {
                    //حالتی که جست و جو بر اساس بازه تاریخ سند انجام شود
                    if (Str_Search_Where == "")
                    {
                        // The dates are passed as the raw textbox text inside N'...' literals, so
                        // the comparison uses whatever format the user typed.
                        Str_Search_Where = ("AND(tbl_S1.Date_S1 between N'" + Sql_Str(txtDate1.Text) + "' and N'" + Sql_Str(txtDate2.Text) + "')");
                        Persian_Str_Search_Where = " جستجو بر اساس تاریخ سند از: " + txtDate1.Text.Trim() + " تا: " + txtDate2.Text;
                    }
                    else if (Str_Search_Where != "")
                    {
                        Str_Search_Where = (Str_Search_Where + "AND(tbl_S1.Date_S1 between N'" + Sql_Str(txtDate1.Text) + "' and N'" + Sql_Str(txtDate2.Text) + "')");
                        Persian_Str_Search_Where += "_ تاریخ سند از:" + txtDate1.Text.Trim() + " تا: " + txtDate2.Text;
                    }
                }
                //-------------  
                //----انتخاب حالت گزارش تراز ---- 
                string CaseCompleted = "";
                // If no radio button is checked, CaseCompleted stays empty, which is the same
                // result as rdoAll.
                if (rdoAll.Checked == true)//نمایش تمام موارد
                    CaseCompleted = "";
                else
                   if (rdoBed_Bes.Checked == true)//بدهکار و بستانکار
                    CaseCompleted = " where Bed_Mnd>0 or Bes_Mnd>0";
                else if (rdoBed.Checked == true)//بدهکار
                    CaseCompleted = " where Bed_Mnd>0";
                else if (rdoBes.Checked == true)//بستانکار
                    CaseCompleted = " where Bes_Mnd>0";
                else if (rdoSefr.Checked == true)//صفر
                    CaseCompleted = " where Bed_Mnd<=0 and Bes_Mnd<=0";
                //------------- 
                if (Str_Search_Where == "")
                    Str_Search_Where = "@" + CaseCompleted;
                else
                    Str_Search_Where += "@" + CaseCompleted;
                //------------- 
                //حالتی که نباید اختتامیه در نظر گرفته شود
                if (chkEkhtetamye.Checked == false)//چک نباشد
                {
                    // The arguments are the procedure name, the mode ("NoEkht" when the checkbox
                    // is clear), the combined filter string, an empty string, the two form-level
                    // strings Str_Sod_Zyani and Str_Eftetahye, and the current fiscal-year id from
                    // GlobalVars.
                    dtGroup = GlobalVars.Exec_Proc_Func_Sql_class.Soldalin("Proc_SoldalinG", "NoEkht", Str_Search_Where, "", Str_Sod_Zyani, Str_Eftetahye, GlobalVars.Global_ID_tbl_SalMaly, "Proc_Soldalin_Ekht");
                }
                //------------- 
                //حالتی که بایست اختتامیه در نظر گرفته شود
                else if (chkEkhtetamye.Checked == true)
                {
                    // Identical to the call above except for the "Ekht" mode argument;
                    // chkEkhtetamye is the only thing that separates the two calls.
                    dtGroup = GlobalVars.Exec_Proc_Func_Sql_class.Soldalin("Proc_SoldalinG", "Ekht", Str_Search_Where, "", Str_Sod_Zyani, Str_Eftetahye, GlobalVars.Global_ID_tbl_SalMaly, "Proc_Soldalin_Ekht");
                }
                //------------- 
                dgGroup.DataSource = dtGroup;
                //------------- سطر جدول  زیر
                txtBed_Aval_Group.Text = dgGroup.Rows.Cast<DataGridViewRow>().Sum(t => double.Parse(t.Cells["Bed_Aval_dgGroup"].Value.ToString())).ToString();
                // Each total parses every cell of one column with double.Parse and sums the
                // values; rows with Bed_Aval 100 and 250 give "350". A cell whose text does not
                // parse throws, and the catch below handles it.
                txtBes_Aval_Group.Text = dgGroup.Rows.Cast<DataGridViewRow>().Sum(t => double.Parse(t.Cells["Bes_Aval_dgGroup"].Value.ToString())).ToString();
                //------------- 
                txtBed_Tey_Dore_Group.Text = dgGroup.Rows.Cast<DataGridViewRow>().Sum(t => double.Parse(t.Cells["Bed_Tey_Dore_dgGroup"].Value.ToString())).ToString();
                txtBes_Tey_Dore_Group.Text = dgGroup.Rows.Cast<DataGridViewRow>().Sum(t => double.Parse(t.Cells["Bes_Tey_Dore_dgGroup"].Value.ToString())).ToString();
                //------------- 
                txtBed_Ta_Konon_Group.Text = dgGroup.Rows.Cast<DataGridViewRow>().Sum(t => double.Parse(t.Cells["Bed_Ta_Konon_dgGroup"].Value.ToString())).ToString();
                txtBes_Ta_Konon_Group.Text = dgGroup.Rows.Cast<DataGridViewRow>().Sum(t => double.Parse(t.Cells["Bes_Ta_Konon_dgGroup"].Value.ToString())).ToString();
                //------------- 
                txtBed_Mnd_Group.Text = dgGroup.Rows.Cast<DataGridViewRow>().Sum(t => double.Parse(t.Cells["Bed_Mnd_dgGroup"].Value.ToString())).ToString();
                txtBes_Mnd_Group.Text = dgGroup.Rows.Cast<DataGridViewRow>().Sum(t => double.Parse(t.Cells["Bes_Mnd_dgGroup"].Value.ToString())).ToString();
                //------------- 
                if (dgGroup_Index >= 0 && dgGroup_Index < dgGroup.Rows.Count)
                {
                    // The row index saved from an earlier selection is re-highlighted only when it
                    // still falls inside the new row count; on an empty result nothing is
                    // coloured.
                    DataGridViewRow row = dgGroup.Rows[dgGroup_Index];
                    row.DefaultCellStyle.BackColor = Color.LightCoral;
                    row.DefaultCellStyle.SelectionForeColor = Color.BlueViolet;
                }
                //-------------  
            }
            catch (Exception ex)
            {
                // On failure the cursor is restored and the message shown. The grid is left
                // unbound and the totals stay at the zeros set above.
                Cursor = Cursors.Default;
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        //-------------  
        private void Load_dtKoll()
        {
            // Rebinds dgKoll in the same way as Load_dtGroup, adding the account-code filters
            // taken from the Selected_Code_Hesab_* fields. It refreshes the filter label first.
            try
            {
                //-------------  
                Set_lblFilter();
                //------------- 
                dtKoll.Dispose();
                // As in Load_dtGroup, the grid must be unbound before Rows.Clear can run.
                dgKoll.DataSource = null;
                dgKoll.Rows.Clear();
                //------------- 
                txtBed_Aval_Koll.Text = "0";
                txtBes_Aval_Koll.Text = "0";
                //------------- 
                txtBed_Tey_Dore_Koll.Text = "0";
                txtBes_Tey_Dore_Koll.Text = "0";
                //------------- 
                txtBed_Ta_Konon_Koll.Text = "0";
                txtBes_Ta_Konon_Koll.Text = "0";
                //------------- 
                txtBed_Mnd_Koll.Text = "0";
                txtBes_Mnd_Koll.Text = "0";
                //------------- 
                Str_Search_Where = "";
                // Cleared together with Str_Search_Where at the start of each Koll load.
                Str_Search_Where_Selected_Code = "";
                // From here to the code filters, the user, number and date clauses are built line
                // for line as in Load_dtGroup, so both grids see the same base filter.
                if (chkUser.Checked == false && chkSanad.Checked == false && chkDate.Checked == false)
                {
                    Str_Search_Where = "";
                    Persian_Str_Search_Where = "";
                }
                //------------- 
                if (chkUser.Checked == true)
                {
                    //حالتی که جست و جو بر اساس کاربر سیستم انجام شود
                    if (Str_Search_Where == "")
                    {
                        Str_Search_Where = "AND(tbl_S1.ID_tbl_Users=" + cmbUser.SelectedValue + ")";
                        Persian_Str_Search_Where = " جستجو بر اساس کاربر سیستم: " + cmbUser.Text.Trim();
                    }
                    else if (Str_Search_Where != "")
                    {
                        Str_Search_Where = (Str_Search_Where + "AND(tbl_S1.ID_tbl_Users=" + cmbUser.SelectedValue + ")");
                        Persian_Str_Search_Where += "_ کاربر سیستم: " + cmbUser.Text.Trim();
                    }
                }
                //------------- 
                if (chkSanad.Checked == true)
                {
                    //حالتی که جست و جو بر اساس بازه شماره سند انجام شود
                    if (Str_Search_Where == "")
                    {
                        Str_Search_Where = ("AND(tbl_S1.Number_S1 between N'" + Sql_Str(txtFrom_Number_Sanad.Text) + "' and N'" + Sql_Str(txtTo_Number_Sanad.Text) + "')");
                        Persian_Str_Search_Where = " جستجو بر اساس شماره سند از: " + txtFrom_Number_Sanad.Text.Trim() + " تا: " + txtTo_Number_Sanad.Text;
                    }
                    else if (Str_Search_Where != "")
                    {
                        Str_Search_Where = (Str_Search_Where + "AND(tbl_S1.Number_S1 between N'" + Sql_Str(txtFrom_Number_Sanad.Text) + "' and N'" + Sql_Str(txtTo_Number_Sanad.Text) + "')");
                        Persian_Str_Search_Where += "_ شماره سند از: " + txtFrom_Number_Sanad.Text.Trim() + " تا: " + txtTo_Number_Sanad.Text;
                    }
                }
                //------------- 
                if (chkDate.Checked == true)
                {
                    //حالتی که جست و جو بر اساس بازه تاریخ سند انجام شود
                    if (Str_Search_Where == "")
                    {
                        Str_Search_Where = ("AND(tbl_S1.Date_S1 between N'" + Sql_Str(txtDate1.Text) + "' and N'" + Sql_Str(txtDate2.Text) + "')");
                        Persian_Str_Search_Where = " جستجو بر اساس تاریخ سند از: " + txtDate1.Text.Trim() + " تا: " + txtDate2.Text;
                    }
                    else if (Str_Search_Where != "")
                    {
                        Str_Search_Where = (Str_Search_Where + "AND(tbl_S1.Date_S1 between N'" + Sql_Str(txtDate1.Text) + "' and N'" + Sql_Str(txtDate2.Text) + "')");
                        Persian_Str_Search_Where += "_ تاریخ سند از:" + txtDate1.Text.Trim() + " تا: " + txtDate2.Text;
                    }
                }
                //------------- 
                //جستجو بر اساس گروه انتخابی
                if (Selected_Code_Hesab_Group != "")
                {
                    // The code filters apply to tbl_S2 rather than tbl_S1 and only extend
                    // Str_Search_Where; Persian_Str_Search_Where still describes just the user,
                    // number and date filters.
                    if (Str_Search_Where == "")
                        Str_Search_Where = ("AND(tbl_S2.Code_HsGt_S2=N'" + Sql_Str(Selected_Code_Hesab_Group) + "')");
                    else if (Str_Search_Where != "")
                        Str_Search_Where = (Str_Search_Where + "AND(tbl_S2.Code_HsGt_S2=N'" + Sql_Str(Selected_Code_Hesab_Group) + "')");
                }
                //------------- 
                //جستجو بر اساس کل انتخابی
                if (Selected_Code_Hesab_Koll != "")
                {
                    // The Koll code is added on top of any group code, so with both set the rows
                    // must match both codes.
                    if (Str_Search_Where == "")
                        Str_Search_Where = ("AND(tbl_S2.Code_HsKt_S2=N'" + Sql_Str(Selected_Code_Hesab_Koll) + "')");
                    else if (Str_Search_Where != "")
                        Str_Search_Where = (Str_Search_Where + "AND(tbl_S2.Code_HsKt_S2=N'" + Sql_Str(Selected_Code_Hesab_Koll) + "')");
                }
                //------------- 
                //جستجو بر اساس معین انتخابی
                if (Selected_Code_Hesab_Moein != "")
                {
                    // An empty Moein code adds nothing; a non-empty one is escaped with Sql_Str
                    // like the other codes.
                    if (Str_Search_Where == "")
                        Str_Search_Where = ("AND(tbl_S2.Code_HsMt_S2=N'" + Sql_Str(Selected_Code_Hesab_Moein) + "')");
                    else if (Str_Search_Where != "")
                        Str_Search_Where = (Str_Search_Where + "AND(tbl_S2.Code_HsMt_S2=N'" + Sql_Str(Selected_Code_Hesab_Moein) + "')");
                }
                //------------- 
                //جستجو بر اساس تفصیل انتخابی
                if (Selected_Code_Hesab_Tafsil != "")
                {
                    // With every Selected_Code_Hesab_* field empty, the Koll query gets the same
                    // Str_Search_Where as the group query.
                    if (Str_Search_Where == "")
                        Str_Search_Where = ("AND(tbl_S2.Code_Hst_S2=N'" + Sql_Str(Selected_Code_Hesab_Tafsil) + "')");
                    else if (Str_Search_Where != "")
                        Str_Search_Where = (Str_Search_Where + "AND(tbl_S2.Code_Hst_S2=N'" + Sql_Str(Selected_Code_Hesab_Tafsil) + "')");
                }
                //-------------  
                //----انتخاب حالت گزارش تراز ---- 
                string CaseCompleted = "";
                // Same mapping from radio button to balance condition as in Load_dtGroup; the
                // chosen text goes after the '@' below.
                if (rdoAll.Checked == true)//نمایش تمام موارد
                    CaseCompleted = "";
                else
                   if (rdoBed_Bes.Checked == true)//بدهکار و بستانکار
                    CaseCompleted = " where Bed_Mnd>0 or Bes_Mnd>0";
                else if (rdoBed.Checked == true)//بدهکار
                    CaseCompleted = " where Bed_Mnd>0";
                else if (rdoBes.Checked == true)//بستانکار
                    CaseCompleted = " where Bes_Mnd>0";
                else if (rdoSefr.Checked == true)//صفر
                    CaseCompleted = " where Bed_Mnd<=0 and Bes_Mnd<=0";
                //------------- 
                if (Str_Search_Where == "")
                    Str_Search_Where = "@" + CaseCompleted;
                else
                    Str_Search_Where += "@" + CaseCompleted;
                //-------------  

                if (Selected_Code_Hesab_Group == "")
                {
                    //حالتی که نباید اختتامیه در نظر گرفته شود
                    if (chkEkhtetamye.Checked == false)
                    {
                        // With no group code selected, the plain "NoEkht"/"Ekht" modes are used.
                        // The last argument here is "Proc_SoldalinK", where the group load passes
                        // "Proc_Soldalin_Ekht".
                        dtKoll = GlobalVars.Exec_Proc_Func_Sql_class.Soldalin("Proc_SoldalinK", "NoEkht", Str_Search_Where, "", Str_Sod_Zyani, Str_Eftetahye, GlobalVars.Global_ID_tbl_SalMaly, "Proc_SoldalinK");
                    }
                    //حالتی که بایست اختتامیه در نظر گرفته شود
                    else
                    {
                        dtKoll = GlobalVars.Exec_Proc_Func_Sql_class.Soldalin("Proc_SoldalinK", "Ekht", Str_Search_Where, "", Str_Sod_Zyani, Str_Eftetahye, GlobalVars.Global_ID_tbl_SalMaly, "Proc_SoldalinK");
                    }
                }
                //حالات موارد زیر حالتی هستند که تراز فیلتر شده بر اساس گزینه بعدی گروه محقق شده است
                //بنابر این تمای زیر مجموعه های آن نیز بایست نمایش داده شوند
                else
                {
                    //حالتی که نباید اختتامیه در نظر گرفته شود
                    if (chkEkhtetamye.Checked == false)
                    {
                        // A non-empty group code switches to the modes ending in "1". Only the
                        // group code decides this; a Koll, Moein or Tafsil code alone keeps the
                        // plain modes.
                        dtKoll = GlobalVars.Exec_Proc_Func_Sql_class.Soldalin("Proc_SoldalinK", "NoEkht1", Str_Search_Where, "", Str_Sod_Zyani, Str_Eftetahye, GlobalVars.Global_ID_tbl_SalMaly, "Proc_SoldalinK");
                    }
                    //حالتی که بایست اختتامیه در نظر گرفته شود
                    else
                    {
                        dtKoll = GlobalVars.Exec_Proc_Func_Sql_class.Soldalin("Proc_SoldalinK", "Ekht1", Str_Search_Where, "", Str_Sod_Zyani, Str_Eftetahye, GlobalVars.Global_ID_tbl_SalMaly, "Proc_SoldalinK");
                    }
                }
                //-------------   
                dgKoll.DataSource = dtKoll;
                //------------- سطر جدول زیر
                txtBed_Aval_Koll.Text = dgKoll.Rows.Cast<DataGridViewRow>().Sum(t => double.Parse(t.Cells["Bed_Aval_dgKoll"].Value.ToString())).ToString();
                // The totals follow the same parse-and-sum rule as the group grid but read the
                // "_dgKoll" columns, so column names in the designer must match these strings.
                txtBes_Aval_Koll.Text = dgKoll.Rows.Cast<DataGridViewRow>().Sum(t => double.Parse(t.Cells["Bes_Aval_dgKoll"].Value.ToString())).ToString();
                //------------- 
                txtBed_Tey_Dore_Koll.Text = dgKoll.Rows.Cast<DataGridViewRow>().Sum(t => double.Parse(t.Cells["Bed_Tey_Dore_dgKoll"].Value.ToString())).ToString();
                txtBes_Tey_Dore_Koll.Text = dgKoll.Rows.Cast<DataGridViewRow>().Sum(t => double.Parse(t.Cells["Bes_Tey_Dore_dgKoll"].Value.ToString())).ToString();
                //------------- 
                txtBed_Ta_Konon_Koll.Text = dgKoll.Rows.Cast<DataGridViewRow>().Sum(t => double.Parse(t.Cells["Bed_Ta_Konon_dgKoll"].Value.ToString())).ToString();
                txtBes_Ta_Konon_Koll.Text = dgKoll.Rows.Cast<DataGridViewRow>().Sum(t => double.Parse(t.Cells["Bes_Ta_Konon_dgKoll"].Value.ToString())).ToString();
                //------------- 
                txtBed_Mnd_Koll.Text = dgKoll.Rows.Cast<DataGridViewRow>().Sum(t => double.Parse(t.Cells["Bed_Mnd_dgKoll"].Value.ToString())).ToString();
                txtBes_Mnd_Koll.Text = dgKoll.Rows.Cast<DataGridViewRow>().Sum(t => double.Parse(t.Cells["Bes_Mnd_dgKoll"].Value.ToString())).ToString();
                //------------- 

                if (dgKoll_Index != -1 && dgKoll_Index < dgKoll.Rows.Count && dgKoll.Rows.Count > 0)
                {
                    // The index test covers -1, an index past the end, and an empty grid. Any
                    // other negative index would reach the indexer and end in the catch.
                    DataGridViewRow row1 = dgKoll.Rows[dgKoll_Index];
                    row1.DefaultCellStyle.BackColor = Color.LightCoral;
                    row1.DefaultCellStyle.SelectionForeColor = Color.BlueViolet;
                }
                //-------------  
            }
            catch (Exception ex)
            {
                // A failed Koll load is reported the same way as a failed group load, with the
                // grid unbound and the totals zeroed.
                Cursor = Cursors.Default;
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        //------------- 
        private static string Sql_Str(string value)
        {
            // Doubles each single quote so a value like O'Neil becomes O''Neil and stays a single
            // N'...' literal; a null input yields an empty string.
            return value == null ? "" : value.Replace("'", "''");
        }
        //------------- 
    }
}
