/*
 * Handles the work-record (Sabt_Karkard) tab's delete, refresh and print-list actions, plus
 * searching and opening records on the Pyk tab. Delete first runs guard queries that can stop it:
 * a closed fiscal year, closed profit-and-loss accounts, or Pyk, Eyd, Moh_Hog or San records for
 * any person on the record. It then removes the related rows and the record itself, writes a log
 * entry and commits DataAccessLayer.objTrans, rolling it back on any failure. Search_Payankar
 * builds the same kind of "@"-separated condition string as the other tabs and runs Proc_tbl_Pyk
 * with it. CheckButton_Enabled_Tab_Payankar reloads the default top(3000) list and sets the
 * buttons.
 */
namespace EvlaLix.Hogog
{
    using ClassLayer;
    using ClassLayer.Amaliyat_Paye;
    using DataLayer;
    using FarsiMessageBox;
    using Microsoft.Win32;
    using EvlaLix;
    using EvlaLix.Reports;
    using System;
    using System.Linq;
    using System.Data.SqlClient;
    using System.Net.Mail;
    using System.Timers;
    using System.Windows.Forms;

    public partial class frmLists : Form
    {
        #region Sabt_Karkard_Events
        /// <summary>
        /// Deletes the selected work record in stages: fiscal-year checks, confirmation, existence
        /// check, per-person checks, then the deletes, the log entry and the commit. Any early
        /// return leaves the data untouched.
        /// </summary>
        private void btnDel_Sabt_Karkard_Click(object sender, EventArgs e)
        {
            if (dgSabt_Karkard.Rows.Count <= 0) return;

            try
            {
                if (dgSabt_Karkard.Rows.Count > 0)
                {
                    // Any document of type Ekhtetamye in this fiscal year means the year is
                    // closed, so the delete stops with that message.
                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmLists");
                    if (dtSearch.Rows.Count > 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".سال مالی بسته شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    // A Bastan_HesabHaye_Sod_Zyany document in this year means the profit-and-loss
                    // accounts were closed, which also blocks the delete.
                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmLists");
                    if (dtSearch.Rows.Count > 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".عملیات بستن حساب های سود و زیانی صورت گرفته است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    // Only a No result from this dialog goes on to the delete. Any other result
                    // leaves the handler with nothing changed.
                    DialogResult dr = FarsiMessageBox.MsgBox.ShowMessage(0, "ثبت کارکرد نظر حذف می شود آیا مطمئن هستید", "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                    if (dr == DialogResult.No)
                    {
                        // Re-reads the record by ID and fiscal year, so a record deleted by
                        // another form is reported rather than deleted again.
                        dtSearch = s1_class.select("select ID_tbl_Sabt_Karkard,Mh from tbl_Sabt_Karkard where ID_tbl_Sabt_Karkard=" + dgSabt_Karkard["ID_tbl_Sabt_Karkard", dgSabt_Karkard.CurrentRow.Index].Value.ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                        if (dtSearch.Rows.Count <= 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".ثبت کارکرد توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }

                        // The record's month is taken from the database row rather than the grid,
                        // and the checks below compare against it.
                        int Mh = int.Parse(dtSearch.Rows[0]["Mh"].ToString());

                        #region پایانکار/عیدی/حقوق/سنوات سالیانه
                        // Lists every person (tbl_TarafHesab) attached to this record through
                        // tbl_Aglm_Sabt_Karkard. Each one is checked below.
                        dtSearch = s1_class.select(@"select N_Sabt_Karkard,tbl_TarafHesab.ID_tbl_TarafHesab,Code_TarafHesab,Name_TarafHesab
                                                    from tbl_Sabt_Karkard 
		                                            inner join tbl_Aglm_Sabt_Karkard on tbl_Sabt_Karkard.ID_tbl_Sabt_Karkard=tbl_Aglm_Sabt_Karkard.ID_tbl_Sabt_Karkard
		                                            inner join tbl_TarafHesab on tbl_Aglm_Sabt_Karkard.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
		                                            where tbl_Sabt_Karkard.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + " and  tbl_Sabt_Karkard.ID_tbl_Sabt_Karkard=" + dgSabt_Karkard["ID_tbl_Sabt_Karkard", dgSabt_Karkard.CurrentRow.Index].Value.ToString());
                        // The first person who fails any check stops the whole delete. Nothing has
                        // been removed by then, so no rollback is needed.
                        for (i = 0; i < dtSearch.Rows.Count; i++)
                        {
                            // Any Pyk in this month or a later one blocks the delete. Example: a
                            // record for month 5 is blocked by a Pyk in month 5 or month 7, but
                            // not month 4.
                            dtSearch1 = s1_class.select(@"select N_Pyk from tbl_Pyk 
                                                        inner join tbl_Aglm_Pyk on tbl_Pyk.ID_tbl_Pyk=tbl_Aglm_Pyk.ID_tbl_Pyk
                                                        where Mh>=" + Mh.ToString() + " and tbl_Pyk.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + "  and ID_tbl_TarafHesab=" + dtSearch.Rows[i]["ID_tbl_TarafHesab"].ToString());
                            if (dtSearch1.Rows.Count > 0)
                            {
                                Error = " پایانکار به شماره " + dtSearch1.Rows[0]["N_Pyk"].ToString() + System.Environment.NewLine;
                                Error = Error + " برای پرسنل " + dtSearch.Rows[i]["Name_TarafHesab"].ToString() + " انجام شده است " + System.Environment.NewLine;
                                Error = Error + ".امکان حذف کارکرد پرسنل برای ماه جاری وجود ندارد" + System.Environment.NewLine;

                                FarsiMessageBox.MsgBox.ShowMessage(0, Error, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }

                            // Eyd uses the same rule: this month or any later month blocks.
                            dtSearch1 = s1_class.select(@"select N_Eyd from tbl_Eyd 
                                                        inner join tbl_Aglm_Eyd on tbl_Eyd.ID_tbl_Eyd=tbl_Aglm_Eyd.ID_tbl_Eyd
                                                        where Mh>=" + Mh.ToString() + " and tbl_Eyd.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + "  and ID_tbl_TarafHesab=" + dtSearch.Rows[i]["ID_tbl_TarafHesab"].ToString());
                            if (dtSearch1.Rows.Count > 0)
                            {
                                Error = " عیدی به شماره " + dtSearch1.Rows[0]["N_Eyd"].ToString() + System.Environment.NewLine;
                                Error = Error + " برای پرسنل " + dtSearch.Rows[i]["Name_TarafHesab"].ToString() + " انجام شده است " + System.Environment.NewLine;
                                Error = Error + ".امکان حذف کارکرد پرسنل برای ماه جاری وجود ندارد" + System.Environment.NewLine;

                                FarsiMessageBox.MsgBox.ShowMessage(0, Error, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }

                            // Payroll (Moh_Hog) blocks only in the same month. Example: payroll
                            // for month 6 does not block deleting the month 5 record.
                            dtSearch1 = s1_class.select(@"select N_Moh from tbl_Moh_Hog
                                                              inner join tbl_Aglm_Moh_Hog on tbl_Moh_Hog.ID_tbl_Moh_Hog=tbl_Aglm_Moh_Hog.ID_tbl_Moh_Hog
                                                              where Mh=" + Mh.ToString() + " and tbl_Moh_Hog.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + "  and ID_tbl_TarafHesab=" + dtSearch.Rows[i]["ID_tbl_TarafHesab"].ToString());
                            if (dtSearch1.Rows.Count > 0)
                            {
                                Error = " محاسبه حقوق به شماره " + dtSearch1.Rows[0]["N_Moh"].ToString() + System.Environment.NewLine;
                                Error = Error + " برای پرسنل " + dtSearch.Rows[i]["Name_TarafHesab"].ToString() + " انجام شده است " + System.Environment.NewLine;
                                Error = Error + ".امکان حذف کارکرد پرسنل برای ماه جاری وجود ندارد" + System.Environment.NewLine;

                                FarsiMessageBox.MsgBox.ShowMessage(0, Error, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }

                            // Any San for the person in this fiscal year blocks the delete,
                            // whatever its month.
                            dtSearch1 = s1_class.select(@"select tbl_San.ID_tbl_San from tbl_San
                                            inner join tbl_Aglm_San on tbl_San.ID_tbl_San=tbl_Aglm_San.ID_tbl_San
                                            where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + " AND ID_tbl_TarafHesab=" + dtSearch.Rows[i]["ID_tbl_TarafHesab"].ToString());
                            if (dtSearch1.Rows.Count > 0)
                            {
                                Error = "ذخیره سنوات سالیانه پرسنل" + System.Environment.NewLine;
                                Error = Error + " برای پرسنل " + dtSearch.Rows[i]["Name_TarafHesab"].ToString() + " انجام شده است " + System.Environment.NewLine;
                                Error = Error + ".امکان ثبت/ویرایش کارکرد پرسنل وجود ندارد" + System.Environment.NewLine;

                                FarsiMessageBox.MsgBox.ShowMessage(0, Error, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                        }
                        #endregion

                        // Each delete step reports failure as false. It is turned into a bare
                        // exception so the catch rolls back every step already done.
                        NobatKar_Sabt_Karkard_Class._ID_tbl_Sabt_Karkard = long.Parse(dgSabt_Karkard["ID_tbl_Sabt_Karkard", dgSabt_Karkard.CurrentRow.Index].Value.ToString());
                        if (NobatKar_Sabt_Karkard_Class.Delete_BY_ID_tbl_Sabt_Karkard_Taransaction()==false)
                            throw new Exception();

                        Morakhasi_Sabt_Karkard._ID_tbl_Sabt_Karkard = long.Parse(dgSabt_Karkard["ID_tbl_Sabt_Karkard", dgSabt_Karkard.CurrentRow.Index].Value.ToString());
                        if (Morakhasi_Sabt_Karkard.Delete_BY_ID_tbl_Sabt_Karkard_Taransaction() == false)
                            throw new Exception();

                        aglam_Sabt_Karkard_Class._ID_tbl_Sabt_Karkard = long.Parse(dgSabt_Karkard["ID_tbl_Sabt_Karkard", dgSabt_Karkard.CurrentRow.Index].Value.ToString());
                        if (aglam_Sabt_Karkard_Class.Delete_BY_ID_tbl_Sabt_Karkard_Taransaction() == false)
                            throw new Exception();

                        // The record itself is removed after the three sets of rows keyed by its
                        // ID.
                        Sabt_Karkard_Class._ID_tbl_Sabt_Karkard = long.Parse(dgSabt_Karkard["ID_tbl_Sabt_Karkard", dgSabt_Karkard.CurrentRow.Index].Value.ToString());
                        if (Sabt_Karkard_Class.Delete_Taransaction()==false)
                            throw new Exception();

                        // The log text is read from the grid row before that row is removed below.
                        log_class._Log_Description = "";
                        log_class._Log_Description += "*حذف ثبت کارکرد*" + System.Environment.NewLine;
                        log_class._Log_Description += "شماره : " + dgSabt_Karkard["N_Sabt_Karkard", dgSabt_Karkard.CurrentRow.Index].Value.ToString() + System.Environment.NewLine;
                        log_class._Log_Description += "تاریخ : " + dgSabt_Karkard["Dt_dgSabt_Karkard", dgSabt_Karkard.CurrentRow.Index].Value.ToString() + System.Environment.NewLine;
                        log_class._Log_Description += "ماه : " + dgSabt_Karkard["Mh_dgSabt_Karkard", dgSabt_Karkard.CurrentRow.Index].Value.ToString() + System.Environment.NewLine;
                        log_class._Log_Description += "کاربر سیستم ثبت کننده : " + dgSabt_Karkard["Username_dgSabt_Karkard", dgSabt_Karkard.CurrentRow.Index].Value.ToString() + System.Environment.NewLine;
                        log_class._Form_Name = "فرم لیست ثبت کارکرد";
                        // A failed log insert also fails the delete, because the commit comes only
                        // after it.
                        if (log_class.insert1()==false)
                            throw new Exception();

                        // The commit runs only after all four deletes and the log insert have
                        // returned true. Setting objTrans to null afterwards keeps the catch from
                        // rolling back a finished transaction.
                        DataAccessLayer.objTrans.Commit();
                        DataAccessLayer.objTrans.Dispose();
                        DataAccessLayer.objTrans = null;

                        // The total is adjusted locally instead of re-counted. Example: "42"
                        // becomes "41".
                        lblTotal_Sabt_Karkard.Text = (long.Parse(lblTotal_Sabt_Karkard.Text.Trim()) - 1).ToString();
                        lblTotal_Search_Sabt_Karkard.Text = "0";

                        // The row is removed from the grid directly rather than by reloading the
                        // list, and the buttons are then re-evaluated.
                        DataGridViewRow row = dgSabt_Karkard.Rows[dgSabt_Karkard.CurrentRow.Index];
                        dgSabt_Karkard.Rows.Remove(row);
                        CheckButton_Enabled_Tab_Sabt_Karkard();
                    }
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // Rolls back only when a transaction is still open. Guard failures before the
                // deletes leave objTrans null.
                if (DataAccessLayer.objTrans != null)
                {
                    DataAccessLayer.objTrans.Rollback();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;
                }
            }
            finally
            {
                // Closes con1 on every path, including the early returns from the guard checks.
                DataAccessLayer.con1.Close();
            }
        }

        private void Printt(int indexx)
        {
            try
            {
                if (dgSabt_Karkard.Rows.Count <= 0) return;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void p1_Click(object sender, EventArgs e)
        {
            Printt(1);
        }

        private void p2_Click(object sender, EventArgs e)
        {
            Printt(2);
        }

        /// <summary>
        /// Clears the readable conditions, re-runs the button check, rebinds dtSabt_Karkard and
        /// recounts all work records in the current fiscal year.
        /// </summary>
        private void btnRefresh_Sabt_Karkard_Click(object sender, EventArgs e)
        {
            Report_Query_Persian_Conditions = "";
            CheckButton_Enabled_Tab_Sabt_Karkard();

            dgSabt_Karkard.DataSource = dtSabt_Karkard;
            // Counts every record in the year, not just the rows shown, so the total can be larger
            // than the grid.
            dtSearch = Sabt_Karkard_Class.select(@"select count(ID_tbl_Sabt_Karkard) as Countt from tbl_Sabt_Karkard 
                                                   where tbl_Sabt_Karkard.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
            lblTotal_Sabt_Karkard.Text = dtSearch.Rows[0]["Countt"].ToString();
            lblTotal_Search_Sabt_Karkard.Text = "0";
            lblMablagh_Sabt_Karkard.Text = "0";
        }

        private void btnExport_Excel_Sabt_Karkard_Click(object sender, EventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Prints the list with the last search's conditions, or the whole year's list when no
        /// search is active.
        /// </summary>
        private void btnPrint_List_Sabt_Karkard_Click(object sender, EventArgs e)
        {
            try
            {
                string where;
                // Both the empty filter and the default "top(3000)@" map to a bare "@", which has
                // no row limit and no conditions. Printing therefore covers every record of the
                // year, not just the 3000 shown.
                if (Where_Querey_In_Sabt_Karkard == "" || Where_Querey_In_Sabt_Karkard == "top(3000)@")
                    where = "@";
                else
                    where = Where_Querey_In_Sabt_Karkard;

                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Sabt_Karkard", "List1", 0, GlobalVars.Global_ID_tbl_SalMaly, where, "frmLists");
                if (dtSearch.Rows.Count > 0)
                {
                    // The report receives the rows, a title, the amount label's text, the readable
                    // conditions and a report key. Nothing opens when the query returns no rows.
                    frmReport_Factor f = new frmReport_Factor(dtSearch, "چاپ لیست ثبت کارکرد", lblMablagh_Sabt_Karkard.Text.Trim().ToString(), Report_Query_Persian_Conditions, "tbl_Sabt_Karkard_List");
                    f.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        #endregion

        #region Payankar_Events
        /// <summary>
        /// Reloads the default Pyk list and enables or disables the tab's buttons by whether any
        /// rows came back.
        /// </summary>
        private void CheckButton_Enabled_Tab_Payankar()
        {
            try
            {
                // Does nothing while This_Page_Load_First is true, so the list is not loaded
                // during the first load.
                if (This_Page_Load_First == true) return;

                // Also resets the stored filter to the default, so later code reading it sees no
                // active search.
                Where_Querey_In_Payankar = "top(3000)@";
                dtPayankar = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Pyk", "List1", 0, GlobalVars.Global_ID_tbl_SalMaly, Where_Querey_In_Payankar, "frmLists");
                if (dtPayankar.Rows.Count > 0)
                {
                    btnEdit_Payankar.Enabled = true;
                    btnDel_Payankar.Enabled = true;
                    btnShow_Sanad_Payankar.Enabled = true;
                    btnExport_Excel_Payankar.Enabled = true;
                    btnPrint_List_Payankar.Enabled = true;
                    btnExport_Excel_Riz_Payankar.Enabled = true;
                }
                else
                {
                    btnEdit_Payankar.Enabled = false;
                    btnDel_Payankar.Enabled = false;
                    btnShow_Sanad_Payankar.Enabled = false;
                    btnExport_Excel_Payankar.Enabled = false;
                    btnPrint_List_Payankar.Enabled = false;
                    btnExport_Excel_Riz_Payankar.Enabled = false;
                }

            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Builds a condition string from the shared search controls and runs Proc_tbl_Pyk with it,
        /// in the same steps and string shape as the other tabs' searches. The column list differs:
        /// it has five entries and includes Typ_PayanKar.
        /// </summary>
        private void Search_Payankar()
        {
            try
            {
                #region Query_Where
                Where_Querey_In_Payankar = "";
                Report_Query_Persian_Conditions = "";
                switch (cmbSearch.SelectedIndex)
                {
                    case 0:
                        // Index 0 opens "AND(N_Pyk ". The operator blocks below add the value and
                        // ")".
                        Where_Querey_In_Payankar = Where_Querey_In_Payankar + "AND(N_Pyk ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 1:
                        Where_Querey_In_Payankar = Where_Querey_In_Payankar + "AND(Mh ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 2:
                        Where_Querey_In_Payankar = Where_Querey_In_Payankar + "AND(Typ_PayanKar ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 3:
                        Where_Querey_In_Payankar = Where_Querey_In_Payankar + "AND(Mbg ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 4:
                        Where_Querey_In_Payankar = Where_Querey_In_Payankar + "AND(N_PA1 ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                }
                if (rdoShamel.Checked == true && txtShamel.Text.Trim() != "")
                {
                    Where_Querey_In_Payankar = Where_Querey_In_Payankar + " LIKE N'%" + txtShamel.Text.Trim().Replace("'", "''") + "%')";
                    Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + ":" + txtShamel.Text.Trim();
                }
                else if (rdoShamel.Checked == true && txtShamel.Text.Trim() == "")
                {
                    // An empty box for the chosen operator drops the whole condition, column
                    // prefix included.
                    Where_Querey_In_Payankar = "";
                    Report_Query_Persian_Conditions = "";
                }
                if (rdoMosavi.Checked == true && txtMosavi.Text.Trim() != "")
                {
                    Where_Querey_In_Payankar = Where_Querey_In_Payankar + "=N'" + txtMosavi.Text.Trim().Replace("'", "''") + "')";
                    Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + ":" + txtMosavi.Text.Trim();
                }
                else if (rdoMosavi.Checked == true && txtMosavi.Text.Trim() == "")
                {
                    Where_Querey_In_Payankar = "";
                    Report_Query_Persian_Conditions = "";
                }
                if (rdoNaMosavi.Checked == true && txtNaMosavi.Text.Trim() != "")
                {
                    Where_Querey_In_Payankar = Where_Querey_In_Payankar + "!=N'" + txtNaMosavi.Text.Trim().Replace("'", "''") + "')";
                    Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + ":" + txtNaMosavi.Text.Trim();
                }
                else if (rdoNaMosavi.Checked == true && txtNaMosavi.Text.Trim() == "")
                {
                    Where_Querey_In_Payankar = "";
                    Report_Query_Persian_Conditions = "";
                }
                if (rdoBozorgtar_Kochektar.Checked == true && txtBozorgtar.Text.Trim() != "" && txtKochektar.Text.Trim() != "")
                {
                    // The lower bound comes from txtBozorgtar and the upper bound from
                    // txtKochektar. The BETWEEN is inclusive.
                    Where_Querey_In_Payankar = Where_Querey_In_Payankar + " BETWEEN N'" + txtBozorgtar.Text.Trim().Replace("'", "''") + "' AND N'" + txtKochektar.Text.Trim().Replace("'", "''") + "')";
                    Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + " از: " + txtBozorgtar.Text + "تا : " + txtKochektar.Text;
                }
                else if (rdoBozorgtar_Kochektar.Checked == true && (txtBozorgtar.Text.Trim() == "" || txtKochektar.Text.Trim() == ""))
                {
                    Where_Querey_In_Payankar = "";
                    Report_Query_Persian_Conditions = "";
                }
                if (chkUser.Checked == true)
                {
                    if (Where_Querey_In_Payankar == "")
                    {
                        // int.Parse throws when no user is selected. The catch then clears the
                        // filter and reloads the default list.
                        Where_Querey_In_Payankar = "AND(ID_tbl_Users=" + int.Parse(cmbUser.SelectedValue.ToString()).ToString() + ")";
                        Report_Query_Persian_Conditions = "کاربر ایجاد کننده : " + cmbUser.Text;
                    }
                    else if (Where_Querey_In_Payankar != "")
                    {
                        Where_Querey_In_Payankar = Where_Querey_In_Payankar + "AND(ID_tbl_Users=" + int.Parse(cmbUser.SelectedValue.ToString()).ToString() + ")";
                        Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + "  -  کاربر ایجاد کننده : " + cmbUser.Text;
                    }
                }
                if (chkDate.Checked == true)
                {
                    if (Where_Querey_In_Payankar == "")
                    {
                        // Dt is compared with both date boxes as N'' strings, inclusive on both
                        // ends.
                        Where_Querey_In_Payankar = "AND(Dt BETWEEN N'" + txtDate1.Text.Trim().Replace("'", "''") + "' AND N'" + txtDate2.Text.Trim().Replace("'", "''") + "')";
                        Report_Query_Persian_Conditions = "تاریخ پایانکار از : " + txtDate1.Text + "تا : " + txtDate2.Text;
                    }
                    else if (Where_Querey_In_Payankar != "")
                    {
                        Where_Querey_In_Payankar = Where_Querey_In_Payankar + "AND(Dt BETWEEN N'" + txtDate1.Text.Trim().Replace("'", "''") + "' AND N'" + txtDate2.Text.Trim().Replace("'", "''") + "')";
                        Report_Query_Persian_Conditions = Report_Query_Persian_Conditions + "  -  تاریخ پایانکار از : " + txtDate1.Text + "تا : " + txtDate2.Text;
                    }
                }
                if (Where_Querey_In_Payankar == "")
                {
                    // No conditions: the default top(3000) list is loaded and the totals stay 0,
                    // since they count only filtered results.
                    Where_Querey_In_Payankar = "top(3000)@";
                    lblTotal_Search_Payankar.Text = "0";
                    lblTotal_Mablagh_Search_Payankar.Text = "0";
                    dtPayankar = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Pyk", "List1", 0, GlobalVars.Global_ID_tbl_SalMaly, Where_Querey_In_Payankar, "frmLists");
                }
                else
                {
                    // Example final string: "@AND(Mh =N'3')AND(ID_tbl_Users=5)". The count and the
                    // Mbg sum, with DBNull counted as 0, fill the totals.
                    Where_Querey_In_Payankar = "@" + Where_Querey_In_Payankar;
                    dtPayankar = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Pyk", "List1", 0, GlobalVars.Global_ID_tbl_SalMaly, Where_Querey_In_Payankar, "frmLists");
                    lblTotal_Search_Payankar.Text = dtPayankar.Rows.Count.ToString();
                    if (dtPayankar.Rows.Count > 0)
                        lblTotal_Mablagh_Search_Payankar.Text = dtPayankar.Rows.Cast<System.Data.DataRow>().Sum(r => r["Mbg"] == DBNull.Value ? 0m : Convert.ToDecimal(r["Mbg"])).ToString();
                }
                dgPayankar.DataSource = dtPayankar;
                if (dtPayankar.Rows.Count > 0)
                {
                    btnEdit_Payankar.Enabled = true;
                    btnDel_Payankar.Enabled = true;
                    btnShow_Sanad_Payankar.Enabled = true;
                    btnExport_Excel_Payankar.Enabled = true;
                    btnPrint_List_Payankar.Enabled = true;
                    btnExport_Excel_Riz_Payankar.Enabled = true;
                }
                else
                {
                    // An empty result disables all list actions and zeroes the totals, even after
                    // a filtered search.
                    lblTotal_Search_Payankar.Text = "0";
                    lblTotal_Mablagh_Search_Payankar.Text = "0";
                    btnEdit_Payankar.Enabled = false;
                    btnDel_Payankar.Enabled = false;
                    btnShow_Sanad_Payankar.Enabled = false;
                    btnExport_Excel_Payankar.Enabled = false;
                    btnPrint_List_Payankar.Enabled = false;
                    btnExport_Excel_Riz_Payankar.Enabled = false;
                }
                #endregion
            }
            catch (Exception ex)
            {
                // CheckButton_Enabled_Tab_Payankar reloads dtPayankar with the default list,
                // unless the first load is still in progress. The grid then rebinds to that table.
                Where_Querey_In_Payankar = "";
                Report_Query_Persian_Conditions = "";
                CheckButton_Enabled_Tab_Payankar();
                dgPayankar.DataSource = dtPayankar;
                lblTotal_Search_Payankar.Text = "0";
                lblTotal_Mablagh_Search_Payankar.Text = "0";
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Opens the current row's record in frmPayanKar, after confirming it still exists in this
        /// fiscal year.
        /// </summary>
        private void dgPayankar_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgPayankar.Rows.Count <= 0 || e.RowIndex < 0) return;

            try
            {
                if (dgPayankar.Rows.Count > 0)
                {
                    // Re-reads the ID. A record deleted by another form is reported instead of
                    // opened.
                    dtSearch = s1_class.select("select ID_tbl_Pyk from tbl_Pyk where ID_tbl_Pyk=" + dgPayankar["ID_tbl_Pyk", dgPayankar.CurrentRow.Index].Value.ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    if (dtSearch.Rows.Count <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".پایانکار توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    // Show is non-modal, so the refresh below runs right away rather than after
                    // the form closes.
                    frmPayanKar f1 = new frmPayanKar(long.Parse(dgPayankar["ID_tbl_Pyk", dgPayankar.CurrentRow.Index].Value.ToString()));
                    f1.Owner = Open_Forms.main_frm;
                    f1.Show();
                    btnRefresh_Payankar_Click(null, null);
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        #endregion
    }
}
