/*
 * Handles the TKharid tab's delete, print, refresh and list-print buttons. It also holds the
 * form-wide keyboard shortcuts, the button tooltips, the search-mode radios and the form's
 * cleanup. Deleting a row first checks that Call_Sanad_By_Type1 finds no Ekhtetamye or
 * Bastan_HesabHaye_Sod_Zyany document for Global_ID_tbl_SalMaly and that the user has permission.
 * After confirmation it unlinks any tbl_P_Kh pointing at the row, removes the row's items, files,
 * hazine_class records and the factor itself, adjusts the tab's counters, writes a log entry and
 * drops the grid row. The key handler sends each shortcut to the Click handler of the selected
 * tabControl2 tab, passing null arguments.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;


using MessageBox = FarsiMessageBox.MsgBox;
using System;

namespace EvlaLix.AmaliyatKala_Anbar
{
  public partial class frmFactor_List : Form
    {

        //---------------------------------------------------------------------
        #region Prop

        #region Prop_btn
        private void btnDel_TKharid_Click(object sender, EventArgs e)
        {
            // An empty grid returns before any query. The checks below run in order, and the first
            // one that fails stops the delete with a message and changes nothing.
            if (dgTKharid.Rows.Count == 0)
            {
                return;
            }
            try
            {
                //تایید کردن بسته شدگی سال مالی
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmFactor_List");
                // Any matching document in this fiscal year blocks deletion. The type is passed to
                // the procedure as an extra AND condition.
                if (dtSearch.Rows.Count > 0)
                {

                    MessageBox.ShowMessage(0, ".سال مالی بسته شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                // A second document type is checked the same way. Either one existing is enough to
                // stop the delete.
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmFactor_List");
                if (dtSearch.Rows.Count > 0)
                {
                    MessageBox.ShowMessage(0, ".عملیات بستن حساب های سود و زیانی صورت گرفته است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }



                // A null permission row means the user lacks delete rights for this item, and the
                // method stops before asking for confirmation.
                DataRow dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmFactor_Kharid_Del");

                if (dr == null)
                {
                    MessageBox.ShowMessage(0, ".کاربر مجوز دسترسی حذف فاکتور خرید را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                //حذف فاکتور خرید

                DialogResult File_Exist_dr = MessageBox.ShowMessage(0, "ردیف مورد نظر حذف می شود آیا مطمئن هستید", "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);

                // Deletion proceeds only when ShowMessage returns DialogResult.No; any other
                // result ends the method with nothing changed.
                if (File_Exist_dr == DialogResult.No)
                {

                    // The existence check runs after confirmation, just before the writes, so a
                    // row removed by another form while the dialog was open is still caught.
                    dtSearch = da_class.select("select ID_tbl_F_Kh from tbl_F_Kh where ID_tbl_F_Kh=" + long.Parse(dgTKharid["ID_tbl_F_Kh_dgTKharid", dgTKharid.CurrentRow.Index].Value.ToString()).ToString() + " and ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly);

                    if (dtSearch.Rows.Count == 0)
                    {
                        MessageBox.ShowMessage(0, ".فاکتور خرید توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    DataTable dtB_Aglam = new DataTable();
                    // The ID and the grid row object are captured once here. The items are then
                    // read into dtB_Aglam before Aglam_Factor_class deletes them, because the log
                    // text at the end lists each item's Name_Kala, Tedad and Fi_Ba_Haz.
                    long ID_tbl_F_Kh_dgTKharid = long.Parse(dgTKharid["ID_tbl_F_Kh_dgTKharid", dgTKharid.CurrentRow.Index].Value.ToString());
                    DataGridViewRow row = dgTKharid.Rows[dgTKharid.CurrentRow.Index];

                    //فراخوانی اقلام فاکتور جهت جمع فیش انبار
                    dtB_Aglam = factor_Kharid_class.select(@"select Tedad,tbl_F_Aglm.ID_tbl_Kala,Name_Kala,ID_tbl_Anbar,Fi_Ba_Haz
                                                                   from tbl_F_Aglm
                                                                   inner join tbl_Kala on tbl_F_Aglm.ID_tbl_Kala=tbl_Kala.ID_tbl_Kala
                                                                   where tbl_F_Aglm.ID_tbl_F=" + ID_tbl_F_Kh_dgTKharid.ToString() + @" AND tbl_F_Aglm.Type_tbl_F=N'tbl_F_Kh'
                                                                   AND tbl_F_Aglm.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly + " order by ID_tbl_F_Aglm asc");

                    //مپ کردن پیش فاکتور به فاکتور در صورت وجود

                    dtSearch = Pish_Factor_Kharid.select("select ID_tbl_P_Kh from tbl_P_Kh where ID_tbl_F_Kh=" + long.Parse(dgTKharid["ID_tbl_F_Kh_dgTKharid", dgTKharid.CurrentRow.Index].Value.ToString()));
                    // A tbl_P_Kh row whose ID_tbl_F_Kh equals this factor is linked to it. Only
                    // the first such row, Rows[0], receives the files and is reset; with no linked
                    // row this block is skipped.
                    if (dtSearch.Rows.Count > 0)
                    {
                        DataTable dth = new DataTable();
                        //فراخوانی فایل های فاکتور با جایگزینی پیش فاکتور
                        dth = hazine_class.select("select ID_tbl_Files_F from tbl_Files_F where ID_tbl_F=" + long.Parse(dgTKharid["ID_tbl_F_Kh_dgTKharid", dgTKharid.CurrentRow.Index].Value.ToString()) + " and Type_tbl_F=N'tbl_F_Kh' ");

                        // Each tbl_Files_F record of this factor is re-pointed to the tbl_P_Kh ID
                        // with type tbl_P_Kh. This runs before the deletions below, which are
                        // keyed by this factor's ID with type tbl_F_Kh.
                        for (int j = 0; j < dth.Rows.Count; j++)
                        {
                            files_F_class._ID_tbl_Files_F = long.Parse(dth.Rows[j]["ID_tbl_Files_F"].ToString());
                            files_F_class._ID_tbl_F = long.Parse(dtSearch.Rows[0]["ID_tbl_P_Kh"].ToString());
                            files_F_class._Type_tbl_F = "tbl_P_Kh";
                            files_F_class.update_ID_tbl_F_And_Type_tbl_F();
                        }

                        //عوض کردن پیش فاکتور به فاکتور حذف شده
                        Pish_Factor_Kharid._ID_tbl_P_Kh = long.Parse(dtSearch.Rows[0]["ID_tbl_P_Kh"].ToString());
                        // Zeroing ID_tbl_F_Kh and N_F_Kh puts the tbl_P_Kh row back into the state
                        // that Search_PKharid's ID_tbl_F_Kh=0 filter selects.
                        Pish_Factor_Kharid._ID_tbl_F_Kh = 0;
                        Pish_Factor_Kharid._N_F_Kh = 0;
                        Pish_Factor_Kharid._C_To_F_Kh_P = "تبدیل نشده";
                        Pish_Factor_Kharid.Convert_PishFactor_To_Factor_Kharid();


                    }

                    //حذف اقلام فاکتور خرید
                    Aglam_Factor_class._ID_tbl_F = ID_tbl_F_Kh_dgTKharid;
                    // Dependent records go first (items, then files, then hazine_class records),
                    // and the tbl_F_Kh row itself is deleted last.
                    Aglam_Factor_class._Type_tbl_F = "tbl_F_Kh";
                    Aglam_Factor_class.Delete_BY_ID_And_Type_tbl_Factor();

                    //حذف تصاویر فاکتور خرید
                    files_Factor_class._ID_tbl_F = ID_tbl_F_Kh_dgTKharid;
                    files_Factor_class._Type_tbl_F = "tbl_F_Kh";
                    files_Factor_class.delete_By_ID_And_Type_tbl_F();

                    //حذف هزینه های فاکتور خرید
                    hazine_class._ID_tbl_F = ID_tbl_F_Kh_dgTKharid;
                    hazine_class._Type_tbl_F = "tbl_F_Kh";
                    hazine_class.Delete_BY_ID_Type_tbl_Factor();

                    //حذف فاکتور خرید
                    factor_Kharid_class._ID_tbl_F_Kh = ID_tbl_F_Kh_dgTKharid;
                    factor_Kharid_class.Delete_ID_tbl_F_Kh();

                    // The counters change by this one row rather than being recounted. The count
                    // drops by 1, and the amount drops by the row's J_F_Kh with commas removed, so
                    // 50000 minus 12,000 gives 38000.
                    lblTotal_TKharid.Text = (long.Parse(lblTotal_TKharid.Text.Trim()) - 1).ToString();

                    lblTotal_Search_TKharid.Text = "0";
                    lblMablagh_TKharid.Text = (double.Parse(lblMablagh_TKharid.Text.Trim()) - double.Parse(dgTKharid["J_F_Kh_dgTKharid", dgTKharid.CurrentRow.Index].Value.ToString().Replace(",", ""))).ToString();


                    //ثبت تغییرات در لاگ روزانه
                    log_class._Log_Description = "";
                    // The log text is read from the current grid row's cells, so it must be built
                    // before Rows.Remove below.
                    log_class._Log_Description += "*حذف فاکتور خرید تعلیق شده*" + Environment.NewLine;
                    log_class._Log_Description += "شماره فاکتور  : " + dgTKharid["N_F_Kh_dgTKharid", dgTKharid.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                    log_class._Log_Description += "طرف حساب  : " + dgTKharid["Name_TarafHesab_dgTKharid", dgTKharid.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                    log_class._Log_Description += "تاریخ  : " + dgTKharid["Date_F_Kh_dgTKharid", dgTKharid.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                    log_class._Log_Description += "مبلغ  : " + dgTKharid["J_F_Kh_dgTKharid", dgTKharid.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                    log_class._Log_Description += "کاربر سیستم ثبت کننده  : " + dgTKharid["Username_dgTKharid", dgTKharid.CurrentRow.Index].Value.ToString() + Environment.NewLine;

                    string str = "";
                    // Each item appends "Name_Kala Tedad عدد Fi_Ba_Haz مبلغ _ ", so all items run
                    // together on one line. With no items, nothing is added after the header
                    // lines.
                    for (int i = 0; i < dtB_Aglam.Rows.Count; i++)
                    {
                        str = str + dtB_Aglam.Rows[i]["Name_Kala"].ToString() + " " + dtB_Aglam.Rows[i]["Tedad"].ToString() + @"عدد " + dtB_Aglam.Rows[i]["Fi_Ba_Haz"].ToString() + "مبلغ _ ";
                    }
                    log_class._Log_Description += str;

                    log_class._Form_Name = "فرم لیست فاکتور خرید تعلیق شده";
                    log_class.insert();
                    // The row object captured earlier is removed rather than CurrentRow.
                    // CheckButton_Enabled_Tab_TKharid then updates the tab's buttons for the
                    // changed grid.
                    dgTKharid.Rows.Remove(row);
                    CheckButton_Enabled_Tab_TKharid();
                }
            }
            catch (Exception ex)
            {
                MessageBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// indexx picks the layout: 1 uses Factor_TKharid_A4_11 and 2 uses Factor_TKharid_A5_1. Any
        /// other value still runs the Print_F query but shows nothing. Rows with an ID of 0 or less
        /// are skipped entirely.
        /// </summary>
        private void Print_Tkh(int indexx)
        {
            try
            {
                if (dgTKharid.Rows.Count > 0)
                {
                    if (long.Parse(dgTKharid["ID_tbl_F_Kh_dgTKharid", dgTKharid.CurrentRow.Index].Value.ToString()) > 0)
                    {
                        dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_F_Kh", "Print_F", long.Parse(dgTKharid["ID_tbl_F_Kh_dgTKharid", dgTKharid.CurrentRow.Index].Value.ToString()), ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmFactor_Kharid");
                        if (indexx == 1)
                        {
                            // ShowDialog blocks until the report window closes, so IS_PR is
                            // written only afterwards, whatever the user did in the viewer.
                            new EvlaLix.Reports.frmReport_Factor(dtSearch, "چاپ فاکتور خرید تعلیق شده", "", "", "Factor_TKharid_A4_11").ShowDialog();
                            //لاگ نوع چاپ در جدول
                            factor_Kharid_class._IS_PR = "چاپ شده";
                            factor_Kharid_class._ID_tbl_F_Kh = long.Parse(dgTKharid["ID_tbl_F_Kh_dgTKharid", dgTKharid.CurrentRow.Index].Value.ToString());
                            factor_Kharid_class.Update_IS_Printed_Factor();
                        }
                        else if (indexx == 2)
                        {
                            new EvlaLix.Reports.frmReport_Factor(dtSearch, "چاپ فاکتور خرید تعلیق شده", "", "", "Factor_TKharid_A5_1").ShowDialog();
                            //لاگ نوع چاپ در جدول
                            factor_Kharid_class._IS_PR = "چاپ شده";
                            factor_Kharid_class._ID_tbl_F_Kh = long.Parse(dgTKharid["ID_tbl_F_Kh_dgTKharid", dgTKharid.CurrentRow.Index].Value.ToString());
                            factor_Kharid_class.Update_IS_Printed_Factor();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void p_Print_Tkh1_Click(object sender, EventArgs e)
        {
            Print_Tkh(1);
        }

        private void p_Print_Tkh2_Click(object sender, EventArgs e)
        {
            Print_Tkh(2);
        }

        private void btnRefresh_TKharid_Click(object sender, EventArgs e)
        {
            // Puts dtFactor_TKharid back on the grid and clears the caption. It then recounts only
            // rows with Is_Suspend_F_Kh='True' in the current fiscal year.
            CheckButton_Enabled_Tab_TKharid();

            dgTKharid.DataSource = dtFactor_TKharid;
            Report_Query_Persian_Conditions = "";

            dtSearch = factor_Kharid_class.select(@"select count(ID_tbl_F_Kh) as Count_Factor,iif(sum(J_F_Kh) is null ,0,sum(J_F_Kh)) as jam from tbl_F_Kh  
                                                    where Is_Suspend_F_Kh='True'
                                                    AND tbl_F_Kh.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly);

            lblTotal_TKharid.Text = dtSearch.Rows[0]["Count_Factor"].ToString();
            lblTotal_Search_TKharid.Text = "0";
            // iif in the query maps an empty sum to 0, so double.Parse gets a number. N0 then
            // shows 1234567.6 as 1,234,568.
            lblMablagh_TKharid.Text = double.Parse(dtSearch.Rows[0]["jam"].ToString()).ToString("N0");
        }

        private void btnPrint_List_TKharid_Click(object sender, EventArgs e)
        {
            try
            {
                string Allow = "";
                // With no search, or with the default unfiltered string, the whole suspended list
                // is printed without the top(300) prefix. Any other stored condition is passed on
                // unchanged, so the printout matches the last search. The default string here must
                // match exactly what the TKharid search stores.
                if (Where_Querey_In_TKharid == "" || Where_Querey_In_TKharid == "top(300)@AND(Is_Suspend_F_Kh='True')")
                    Allow = "@AND(Is_Suspend_F_Kh='True')";
                else
                    Allow = Where_Querey_In_TKharid;
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_F_Kh", "List_TF", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, Allow, "frmFactor_List");
                // Nothing opens when the procedure returns no rows. Otherwise the report also
                // receives the amount label text and the search caption.
                if (dtSearch.Rows.Count > 0)
                {
                    new EvlaLix.Reports.frmReport_Factor(dtSearch, "چاپ لیست فاکتور های خرید تعلیق شده", lblMablagh_TKharid.Text.Trim().ToString(), Report_Query_Persian_Conditions, "Factor_Kharid_Talig_List").ShowDialog();

                }
            }
            catch (Exception ex)
            {
                MessageBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        #endregion


        #region Prop_Key

        /// <summary>
        /// Escape closes the form but does not return, so the tab checks below still run for that
        /// key. ModifierKeys == Keys.Control needs Ctrl alone, so Ctrl+Shift+N does not match.
        /// Every branch calls a Click handler with null sender and args, so those handlers must not
        /// read them.
        /// </summary>
        private void frmFactor_List_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
            // On tab 0, Ctrl+P goes to btnConvert_To_Kharid_Click when that button is enabled. The
            // print branch further down is reached only when it is disabled, because an else-if
            // chain stops at the first match.
            if (tabControl2.SelectedIndex == 0)//تب پیش فاکتور خرید
            {
                if (ModifierKeys == Keys.Control && e.KeyCode == Keys.N)
                {
                    if (btnNew_PKharid.Enabled)
                        btnNew_PKharid_Click(null, null);
                }
                else if (e.KeyCode == Keys.F6)
                {
                    if (btnEdit_PKharid.Enabled)
                        btnEdit_PKharid_Click(null, null);
                }
                else if (ModifierKeys == Keys.Control && e.KeyCode == Keys.D)
                {
                    if (btnDel_PKharid.Enabled)
                        btnDel_PKharid_Click(null, null);
                }
                else if (ModifierKeys == Keys.Control && e.KeyCode == Keys.P && btnConvert_To_Kharid.Enabled)
                {
                    btnConvert_To_Kharid_Click(null, null);
                }
                else if (e.KeyCode == Keys.F5)
                {
                    // F5 calls the refresh handler with no Enabled check, and this holds on every
                    // tab.
                    btnRefresh_PKharid_Click(null, null);
                }
                else if (ModifierKeys == Keys.Control && e.KeyCode == Keys.E)
                {
                    if (btnExport_Excel_PKharid.Enabled)
                        btnExport_Excel_PKharid_Click(null, null);
                }
              
                else if (ModifierKeys == Keys.Control && e.KeyCode == Keys.P)
                {
                    if (btnPrint_List_PKharid.Enabled)
                        btnPrint_List_PKharid_Click(null, null);
                }

            }
            else if (tabControl2.SelectedIndex == 1)
            {
                if (ModifierKeys == Keys.Control && e.KeyCode == Keys.N)
                {
                    if (btnNew_Kharid.Enabled)
                        btnNew_Kharid_Click(null, null);
                }
                else if (e.KeyCode == Keys.F6)
                {
                    if (btnEdit_Kharid.Enabled)
                        btnEdit_Kharid_Click(null, null);
                }
                else if (ModifierKeys == Keys.Control && e.KeyCode == Keys.D)
                {
                    if (btnDel_Kharid.Enabled)
                        btnDel_Kharid_Click(null, null);
                }
                else if (e.KeyCode == Keys.F3)
                {
                    if (btnView_Sanad_Kharid.Enabled)
                        btnView_Sanad_Kharid_Click(null, null);
                }
                else if (e.KeyCode == Keys.F5)
                {
                    btnRefresh_Kharid_Click(null, null);
                }
                else if (ModifierKeys == Keys.Control && e.KeyCode == Keys.E)
                {
                    if (btnExport_Excel_Kharid.Enabled)
                        btnExport_Excel_Kharid_Click(null, null);
                }
              
                else if (ModifierKeys == Keys.Control && e.KeyCode == Keys.P)
                {
                    if (btnPrint_List_Kharid.Enabled)
                        btnPrint_List_Kharid_Click(null, null);
                }


            }
            else if (tabControl2.SelectedIndex == 2)
            {
                if (ModifierKeys == Keys.Control && e.KeyCode == Keys.N)
                {
                    if (btnNew_BKharid.Enabled)
                        btnNew_BKharid_Click(null, null);
                }
                else if (e.KeyCode == Keys.F6)
                {
                    if (btnEdit_BKharid.Enabled)
                        btnEdit_BKharid_Click(null, null);
                }
                else if (ModifierKeys == Keys.Control && e.KeyCode == Keys.D)
                {
                    if (btnDel_BKharid.Enabled)
                        btnDel_BKharid_Click(null, null);
                }
                else if (e.KeyCode == Keys.F3)
                {
                    if (btnView_Sanad_BKharid.Enabled)
                        btnView_Sanad_BKharid_Click(null, null);
                }
                else if (e.KeyCode == Keys.F5)
                {
                    btnRefresh_BKharid_Click(null, null);
                }
                else if (ModifierKeys == Keys.Control && e.KeyCode == Keys.E)
                {
                    if (btnExport_Excel_BKharid.Enabled)
                        btnExport_Excel_BKharid_Click(null, null);
                }
                
                else if (ModifierKeys == Keys.Control && e.KeyCode == Keys.P)
                {
                    if (btnPrint_List_BKharid.Enabled)
                        btnPrint_List_BKharid_Click(null, null);
                }


            }
            else if (tabControl2.SelectedIndex == 3)
            {
                if (e.KeyCode == Keys.F6)
                {
                    if (btnEdit_TKharid.Enabled)
                        btnEdit_TKharid_Click(null, null);
                }
                else if (ModifierKeys == Keys.Control && e.KeyCode == Keys.D)
                {
                    if (btnDel_TKharid.Enabled)
                        btnDel_TKharid_Click(null, null);
                }        
                else if (e.KeyCode == Keys.F5)
                {
                    btnRefresh_TKharid_Click(null, null);
                }
                else if (ModifierKeys == Keys.Control && e.KeyCode == Keys.E)
                {
                    if (btnExport_Excel_TKharid.Enabled)
                        btnExport_Excel_TKharid_Click(null, null);
                }
               
                else if (ModifierKeys == Keys.Control && e.KeyCode == Keys.P)
                {
                    if (btnPrint_List_TKharid.Enabled)
                        btnPrint_List_TKharid_Click(null, null);
                }


            }

        }

        #endregion

        #region Prop_Close
        private void frmFactor_List_FormClosed(object sender, FormClosedEventArgs e)
        {

            // This_Page_Load_First is set back to true, and every DataTable field the form fills
            // is disposed, so none of them may be used by this instance after closing.
            This_Page_Load_First = true;
            dtFactor_PKharid.Dispose();
            dtFactor_Kharid.Dispose();
            dtFactor_BKharid.Dispose();
            dtFactor_TKharid.Dispose();
            dtUsers.Dispose();
            dtSearch.Dispose();
            dtSearch1.Dispose();
        }
        #endregion



        //---------------------------------------------------------------------

        #endregion

        #region MyRegion-ToolTip

        private void btnRefresh_PKharid_MouseHover(object sender, EventArgs e)
        {
            // Each tooltip names the shortcut that frmFactor_List_KeyDown handles for that button,
            // so both need changing together.
            toolTip1.Show("بروز رسانی لیست پیش فاکتور های خرید F5", btnRefresh_PKharid);
        }

        private void btnExport_Excel_PKharid_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("خروجی اکسل لیست پیش فاکتور های خرید Ctrl+E", btnExport_Excel_PKharid);
        }

        private void btnPrint_List_PKharid_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("چاپ لیست پیش فاکتور های خرید Ctrl+P", btnPrint_List_PKharid);
        }

        private void btnReconting_PKharid_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("شماره گذاری مجدد پیش فاکتورهای خرید", btnReconting_PKharid);
        }


        private void btnRefresh_Kharid_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("بروز رسانی لیست فاکتور های خرید F5", btnRefresh_Kharid);
        }

        private void btnExport_Excel_Kharid_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("خروجی اکسل لیست فاکتور های خرید Ctrl+E", btnExport_Excel_Kharid);
        }

        private void btnExport_Excel_Riz_Kharid_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("خروجی اکسل ریز فاکتور های خرید", btnExport_Excel_Riz_Kharid);
        }

        private void btnPrint_List_Kharid_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("چاپ لیست فاکتور های خرید Ctrl+P", btnPrint_List_Kharid);
        }

        private void btnReconting_Kharid_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("شماره گذاری مجدد فاکتورهای خرید", btnReconting_Kharid);
        }



        private void btnRefresh_BKharid_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("بروز رسانی لیست فاکتور های برگشت از خرید F5", btnRefresh_BKharid);
        }

        private void btnExport_Excel_BKharid_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("خروجی اکسل لیست فاکتور های برگشت از خرید Ctrl+E", btnExport_Excel_BKharid);
        }

        private void btnPrint_List_BKharid_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("چاپ لیست فاکتور های برگشت از خرید Ctrl+P", btnPrint_List_BKharid);
        }

        private void btnReconting_BKharid_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("شماره گذاری مجدد فاکتورهای برگشت از خرید", btnReconting_BKharid);
        }


        private void btnRefresh_TKharid_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("بروز رسانی لیست فاکتور های خرید تعلیق شده F5", btnRefresh_TKharid);
        }

        private void btnExport_Excel_TKharid_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("خروجی اکسل لیست فاکتور های خرید تعلیق شده Ctrl+E", btnExport_Excel_TKharid);
        }

        private void btnPrint_List_TKharid_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("چاپ لیست فاکتور های خرید تعلیق شده Ctrl+P", btnPrint_List_TKharid);
        }

        #endregion

        #region منطقه مفرق جستجو
        /// <summary>
        /// Each radio handler makes only its own textbox editable and the rest read-only, matching
        /// Search_PKharid, which reads only the checked radio's box. The handler also fires when a
        /// radio is unchecked, and the Checked test ignores that call.
        /// </summary>
        private void rdoShamel_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoShamel.Checked)
            {
                txtShamel.ReadOnly = false;
                txtMosavi.ReadOnly = true;
                txtNaMosavi.ReadOnly = true;
                txtBozorgtar.ReadOnly = true;
                txtKochektar.ReadOnly = true;
            }
        }

        private void rdoMosavi_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoMosavi.Checked)
            {
                txtShamel.ReadOnly = true;
                txtMosavi.ReadOnly = false;
                txtNaMosavi.ReadOnly = true;
                txtBozorgtar.ReadOnly = true;
                txtKochektar.ReadOnly = true;
            }
        }

        private void rdoBozorgtar_Kochektar_CheckedChanged(object sender, EventArgs e)
        {
            // This is the only mode that opens two boxes, the lower and the upper BETWEEN values;
            // both must be filled for the search to use them.
            if (rdoBozorgtar_Kochektar.Checked)
            {
                txtShamel.ReadOnly = true;
                txtMosavi.ReadOnly = true;
                txtNaMosavi.ReadOnly = true;
                txtBozorgtar.ReadOnly = false;
                txtKochektar.ReadOnly = false;
            }
        }

        private void rdoNaMosavi_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoNaMosavi.Checked)
            {
                txtShamel.ReadOnly = true;
                txtMosavi.ReadOnly = true;
                txtNaMosavi.ReadOnly = false;
                txtBozorgtar.ReadOnly = true;
                txtKochektar.ReadOnly = true;
            }
        }


        #endregion



        /// <summary>
        /// The components container is released only on explicit disposal (disposing true) and when
        /// it exists; then the base Form cleanup always runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


    }
}
