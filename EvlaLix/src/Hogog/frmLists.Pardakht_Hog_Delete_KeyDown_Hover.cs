/*
 * Deletes, prints, refreshes and totals the payment rows shown in the dgPardakht_Hog grid of
 * frmLists, and maps keyboard shortcuts and hover tooltips for the form's tabs. Deleting a payment
 * first runs read-only checks against the financial year and the linked accounting documents. It
 * then removes the payment, its linked group payment, that group payment's documents and its
 * cheque links inside the shared DataAccessLayer.objTrans transaction, writes a log entry and
 * commits. The grid row is removed only after the commit, and the connection con1 is closed on
 * every exit from the delete. The refresh and list-print handlers read totals and rows through
 * Exec_Proc_Func_Sql_class.Factors for the current Global_ID_tbl_SalMaly.
 */
using ClassLayer.Amaliyat_Paye;
using static ClassLayer.GlobalVars;
using DataLayer;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace EvlaLix.Hogog
{
    public partial class frmLists : Form
    {
        /// <summary>
        /// Every step acts on the grid's current row. The checks return early with a warning before
        /// anything is deleted. Each later Taransaction call that returns false is turned into an
        /// exception, so the catch can roll the whole set back.
        /// </summary>
        private void btnDel_Pardakht_Hog_Click(object sender, EventArgs e)
        {
            // An empty grid makes the click do nothing, so no connection is touched and the
            // finally block is never reached.
            if (dgPardakht_Hog.Rows.Count > 0)
            {
                try
                {
                    {
                        // Looks up documents of the filtered type in the current financial year.
                        // Finding any means the year is closed, and the user is warned before any
                        // row is touched.
                        dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, Global_ID_tbl_SalMaly,
                            "AND(Type_ES1=N'Ekhtetamye')", "frmList_PayanKar");

                        if (dtSearch.Rows.Count > 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".سال مالی بسته شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                            return;
                        }

                        // A second document-type lookup: if the profit-and-loss accounts have
                        // already been closed for the year, deletion is refused in the same way.
                        dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, Global_ID_tbl_SalMaly,
                            "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmList_PayanKar");

                        if (dtSearch.Rows.Count > 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "عملیات بستن حساب های سود و زیانی صورت گرفته است.", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                            return;
                        }

                        DialogResult a = FarsiMessageBox.MsgBox.ShowMessage(0, "پرداخت مورد نظر حذف می شود آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                        // Deletion goes ahead only when the dialog returns DialogResult.No. Any
                        // other result ends the handler with nothing changed, and con1 is still
                        // closed by the finally block.
                        if (a == DialogResult.No)
                        {
                            DataTable dtP_Chek = new DataTable();
                            // Re-reads the payment by its id, so a row already removed from
                            // another form is caught with a warning instead of being deleted
                            // against a missing record.
                            dtP_Chek = s1_class.select("select ID_tbl_Pardakht_Hog from tbl_Pardakht_Hog where ID_tbl_Pardakht_Hog=" +
                                long.Parse(dgPardakht_Hog["ID_tbl_Pardakht_Hog", dgPardakht_Hog.CurrentRow.Index].Value.ToString()));
                            if (dtP_Chek.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".پرداخت توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                                return;
                            }
                            // Joins the payment to its tbl_PA1 row, limited to the current
                            // financial year, to get the group payment id, its accounting document
                            // id ID_tbl_S1 and its number.
                            dtSearch = Pa_class.select(@"select tbl_Pardakht_Hog.ID_tbl_PA1,tbl_PA1.ID_tbl_S1,tbl_PA1.N_PA1 from tbl_Pardakht_Hog 
                                           inner join tbl_PA1 on tbl_Pardakht_Hog.ID_tbl_PA1=tbl_PA1.ID_tbl_PA1
                                           where tbl_Pardakht_Hog.ID_tbl_Pardakht_Hog=" +
                                               long.Parse(dgPardakht_Hog["ID_tbl_Pardakht_Hog", dgPardakht_Hog.CurrentRow.Index].Value.ToString()) +
                                               " and tbl_Pardakht_Hog.ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly);

                            // With a linked group payment the full cascade below runs. Without
                            // one, the else branch removes only the payment's files, its Aglm rows
                            // and the payment itself.
                            if (dtSearch.Rows.Count > 0)
                            {
                                long Idtbl_PA1 = long.Parse(dtSearch.Rows[0]["ID_tbl_PA1"].ToString());
                                // Despite its name, this variable holds the ID_tbl_S1 of the group
                                // payment's accounting document, and it is used that way from here
                                // on.
                                long Idtbl_Pardakht_Hog = long.Parse(dtSearch.Rows[0]["ID_tbl_S1"].ToString());

                                // Loads that accounting document. A Vazyat_S1 equal to the
                                // permanent status means the document is finalized, so deletion is
                                // refused.
                                dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Select_S11", Idtbl_Pardakht_Hog,
                                   Global_ID_tbl_SalMaly, "", "frmList_PayanKar");

                                if (dtSearch.Rows[0]["Vazyat_S1"].ToString() == "دائم")
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0, ".سند پرداخت گروهی برای پرداخت انتخاب شده قطعی شده است، امکان حذف وجود ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                                    return;
                                }

                                //-------------------------------سند وضعیت چک پرداخت گروهی
                                dtP_Chek = s1_class.select(@"select ID_tbl_P_Ch1,ID_tbl_D_Ch from tbl_P_Ch1 where ID_tbl_PA1=" +
                                                          long.Parse(dgPardakht_Hog["ID_tbl_PA1_dgPardakht_Hog", dgPardakht_Hog.CurrentRow.Index].Value.ToString())+
                                                          " AND tbl_P_Ch1.ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly);
                                // For every cheque row of the group payment, found by the grid's
                                // ID_tbl_PA1_dgPardakht_Hog column, the cheque-status documents
                                // are checked before anything is deleted, so a refusal still
                                // leaves the database unchanged.
                                for (int i = 0; i < dtP_Chek.Rows.Count; i++)
                                {
                                    dtSearch = s1_class.select("select ID_tbl_S1 from tbl_V_P_Ch1 where ID_tbl_P_Ch1=" +
                                                               long.Parse(dtP_Chek.Rows[i]["ID_tbl_P_Ch1"].ToString()));

                                    // The loop starts at index 1, so the first tbl_V_P_Ch1
                                    // document of each cheque is neither checked here nor deleted
                                    // in the matching loop later. With three rows, only rows 1 and
                                    // 2 are examined.
                                    for (int l = 1; l < dtSearch.Rows.Count; l++)
                                    {
                                        dtSearch1 = Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Select_S11", long.Parse(dtSearch.Rows[l]["ID_tbl_S1"].ToString()), Global_ID_tbl_SalMaly, "", "frmPardakht");

                                        // Only the first row's Vazyat_S1 is tested, and an empty
                                        // result skips the test instead of failing.
                                        if (dtSearch1.Rows.Count > 0)
                                            if (dtSearch1.Rows[0]["Vazyat_S1"].ToString() == "دائم")
                                            {
                                                FarsiMessageBox.MsgBox.ShowMessage(0, "سند وضعیت چک پرداخت گروهی، برای پرداخت انتخاب شده قطعی شده است، امکان حذف وجود ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                                                return;
                                            }

                                        // Every row of that document must have been created from
                                        // tbl_V_P_Ch1. A single row from any other source stops
                                        // the delete with the message about manually added rows.
                                        for (int k = 0; k < dtSearch1.Rows.Count; k++)
                                        {
                                            if (dtSearch1.Rows[k]["Created_By_Tb_N_S2"].ToString() != "tbl_V_P_Ch1")
                                            {
                                                FarsiMessageBox.MsgBox.ShowMessage(0, "امکان حذف سند وضعیت چک پرداخت گروهی، برای پرداخت انتخاب شده وجود ندارد، ردیف هایی بصورت دستی به این سند اضافه شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                                                return;
                                            }
                                        }
                                    }
                                }

                                //------------------------------------------------------
                                files_F_class._ID_tbl_F = long.Parse(dgPardakht_Hog["ID_tbl_Pardakht_Hog", dgPardakht_Hog.CurrentRow.Index].Value.ToString());
                                // Attachments are removed by the pair of record id and table name,
                                // so _Type_tbl_F must be set together with the id before the
                                // delete call.
                                files_F_class._Type_tbl_F = "tbl_Pardakht_Hog";
                                if (!files_F_class.delete_By_ID_And_Type_tbl_F_Taransaction()) throw new Exception();

                                // The Aglm rows of the payment are removed before the payment row
                                // itself. The same three calls, in the same order, make up the
                                // whole else branch.
                                Aglm_Pardakht_Hog_Class._ID_tbl_Pardakht_Hog = long.Parse(dgPardakht_Hog["ID_tbl_Pardakht_Hog", dgPardakht_Hog.CurrentRow.Index].Value.ToString());
                                if (!Aglm_Pardakht_Hog_Class.Delete_BY_ID_tbl_Pardakht_Hog_Taransaction()) throw new Exception();

                                Pardakht_Hog_Class._ID_tbl_Pardakht_Hog = long.Parse(dgPardakht_Hog["ID_tbl_Pardakht_Hog", dgPardakht_Hog.CurrentRow.Index].Value.ToString());
                                if (!Pardakht_Hog_Class.Delete_Taransaction()) throw new Exception();

                                //---------------------------------------------------------

                                for (int i = 0; i < dtP_Chek.Rows.Count; i++)
                                {
                                    // Reads with select_Taransaction, so the lookup runs on the
                                    // open transaction, after the payment rows above have already
                                    // been deleted within it.
                                    dtSearch = s1_class.select_Taransaction("select ID_tbl_S1 from tbl_V_P_Ch1 where ID_tbl_P_Ch1=" +
                                                               long.Parse(dtP_Chek.Rows[i]["ID_tbl_P_Ch1"].ToString()));

                                    // Skips index 0 as the check loop does, so exactly the
                                    // documents that passed the checks are deleted. For each one,
                                    // its files go first, then its S2 rows, then its S1 header.
                                    for (int k = 1; k < dtSearch.Rows.Count; k++)
                                    {
                                        files_S1_class._ID_tbl = long.Parse(dtSearch.Rows[k]["ID_tbl_S1"].ToString());
                                        files_S1_class._Typ_Tbl = "tbl_S1";
                                        if (!files_S1_class.delete_By_ID_Typ_tbl_Taransaction()) throw new Exception();

                                        s2_class._ID_tbl_S1 = long.Parse(dtSearch.Rows[k]["ID_tbl_S1"].ToString());
                                        if (!s2_class.Delete_By_ID_tbl_S1_Taransaction()) throw new Exception();

                                        s1_class._ID_tbl_S1 = long.Parse(dtSearch.Rows[k]["ID_tbl_S1"].ToString());
                                        if (!s1_class.Delete_Taransaction()) throw new Exception();
                                    }
                                }
                                //-----------------------------
                                s2_class._ID_tbl_S1 = Idtbl_Pardakht_Hog;
                                // The group payment's own document is removed through its detail
                                // rows, its files and then its header, using the ID_tbl_S1 saved
                                // earlier.
                                if (!s2_class.Delete_By_ID_tbl_S1_Taransaction()) throw new Exception();

                                files_S1_class._ID_tbl = Idtbl_Pardakht_Hog;
                                files_S1_class._Typ_Tbl = "tbl_S1";
                                if (!files_S1_class.delete_By_ID_Typ_tbl_Taransaction()) throw new Exception();

                                s1_class._ID_tbl_S1 = Idtbl_Pardakht_Hog;
                                if (!s1_class.Delete_Taransaction()) throw new Exception();

                                // The cheque rows are read again, now by the queried Idtbl_PA1,
                                // before Delete_BY_ID_PA1 removes them. The loop needs their ids
                                // to clear the status rows and release the cheques.
                                dtSearch = pardakht_Chek_class.select_Taransaction(@"select ID_tbl_P_Ch1,ID_tbl_D_Ch from tbl_P_Ch1 where ID_tbl_PA1=" +
                                                              Idtbl_PA1.ToString());
                                for (var i = 0; i < dtSearch.Rows.Count; i++)
                                {
                                    v_p_ch_class._ID_tbl_P_Ch1 = long.Parse(dtSearch.Rows[i]["ID_tbl_P_Ch1"].ToString());
                                    if (!v_p_ch_class.Delete_By_ID_tbl_P_Ch1_Taransaction()) throw new Exception();

                                    // Each cheque in ID_tbl_D_Ch is marked with Used_N_Ch false.
                                    // The id is parsed as int, so a value outside the int range
                                    // throws and rolls back the whole delete.
                                    chek_class._ID_tbl_D_Ch = int.Parse(dtSearch.Rows[i]["ID_tbl_D_Ch"].ToString());
                                    chek_class._Used_N_Ch = false;
                                    if (!chek_class.Update_Used_N_Ch_Taransaction()) throw new Exception();
                                }

                                // The remaining rows tied to the group payment go next: cheque
                                // links, Riz_PA rows, Pa_h rows, pa_Sayer rows and files of type
                                // tbl_PA1, with the tbl_PA1 row itself last.
                                pardakht_Chek_class._ID_tbl_PA1 = Idtbl_PA1;
                                if (!pardakht_Chek_class.Delete_BY_ID_PA1_Taransaction()) throw new Exception();

                                Riz_PA_Class._ID_tbl_PA1 = Idtbl_PA1;
                                if (!Riz_PA_Class.Delete_By_ID_tbl_PA1_Taransaction()) throw new Exception();


                                Pa_h_class._ID_tbl_PA1 = Idtbl_PA1;
                                if (!Pa_h_class.Delete_By_ID_tbl_PA1_Taransaction()) throw new Exception();

                                pa_Sayer_class._ID_tbl_PA1 = Idtbl_PA1;
                                if (!pa_Sayer_class.Delete_By_ID_tbl_PA1_Taransaction()) throw new Exception();

                                files_S1_class._ID_tbl = Idtbl_PA1;
                                files_S1_class._Typ_Tbl = "tbl_PA1";
                                if (!files_S1_class.delete_By_ID_Typ_tbl_Taransaction()) throw new Exception();

                                Pa_class._ID_tbl_PA1 = Idtbl_PA1;
                                if (!Pa_class.Delete_Taransaction()) throw new Exception();
                            }
                            else
                            {
                                // For a payment with no group payment in the current year, only
                                // its files, its Aglm rows and the payment row are removed, with
                                // no document checks.
                                files_F_class._ID_tbl_F = long.Parse(dgPardakht_Hog["ID_tbl_Pardakht_Hog", dgPardakht_Hog.CurrentRow.Index].Value.ToString());
                                files_F_class._Type_tbl_F = "tbl_Pardakht_Hog";
                                if (!files_F_class.delete_By_ID_And_Type_tbl_F_Taransaction()) throw new Exception();

                                Aglm_Pardakht_Hog_Class._ID_tbl_Pardakht_Hog = long.Parse(dgPardakht_Hog["ID_tbl_Pardakht_Hog", dgPardakht_Hog.CurrentRow.Index].Value.ToString());
                                if (!Aglm_Pardakht_Hog_Class.Delete_BY_ID_tbl_Pardakht_Hog_Taransaction()) throw new Exception();

                                Pardakht_Hog_Class._ID_tbl_Pardakht_Hog = long.Parse(dgPardakht_Hog["ID_tbl_Pardakht_Hog", dgPardakht_Hog.CurrentRow.Index].Value.ToString());
                                if (!Pardakht_Hog_Class.Delete_Taransaction()) throw new Exception();
                            }

                            // Reset before the += appends below; otherwise text left in
                            // _Log_Description from an earlier use would be carried into this
                            // entry.
                            log_class._Log_Description = "";
                            log_class._Log_Description += "*حذف پرداخت*" + Environment.NewLine;
                            // The log records the payment number, the N_PA1 value, the amount and
                            // the creating user, all read from the grid row before it is removed.
                            log_class._Log_Description += "شماره پرداخت: " + dgPardakht_Hog["N_Pardakht_Hog", dgPardakht_Hog.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                            log_class._Log_Description += "شماره پرداخت: " + dgPardakht_Hog["N_PA1_dgPardakht_Hog", dgPardakht_Hog.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                            log_class._Log_Description += "مبلغ: " + dgPardakht_Hog["Mbg_dgPardakht_Hog", dgPardakht_Hog.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                            log_class._Log_Description += "کاربر سیستم ایجاد کننده: " +
                                                          dgPardakht_Hog["Username_dgPardakht_Hog", dgPardakht_Hog.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                            log_class._Form_Name = "فرم لیست پرداخت";
                            // The log insert is part of the same transaction, so a failed insert
                            // throws and undoes every delete above.
                            if (!log_class.insert1()) throw new Exception();

                            // The commit happens only after all deletes and the log succeed.
                            // objTrans is then set to null so that the catch's null check and
                            // later handlers do not see a finished transaction.
                            DataAccessLayer.objTrans.Commit();
                            DataAccessLayer.objTrans.Dispose();
                            DataAccessLayer.objTrans = null;

                            // The grid row is removed only after the commit, so a rolled-back
                            // delete leaves the list as it was. The buttons are then re-evaluated
                            // for the smaller list.
                            DataGridViewRow dgRo = dgPardakht_Hog.Rows[dgPardakht_Hog.CurrentRow.Index];
                            dgPardakht_Hog.Rows.Remove(dgRo);
                            CheckButton_Enabled_Tab_Pardakht_Hog();
                            this.dgPardakht_Hog.Focus();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure is shown to the user before the rollback, including the bare
                    // exceptions thrown for false returns, which carry only the default message.
                    FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    // The null test covers failures raised before any transaction was opened, and
                    // those raised after the commit had already cleared it.
                    if (DataAccessLayer.objTrans != null)
                    {
                        DataAccessLayer.objTrans.Rollback();
                        DataAccessLayer.objTrans.Dispose();
                        DataAccessLayer.objTrans = null;
                    }
                }
                finally
                {
                    // Runs after the early returns as well, so every path that entered the try
                    // closes con1.
                    DataAccessLayer.con1.Close();
                }
            }
        }
        /// <summary>
        /// Fetches the print rows for the grid's current payment into dtSearch through the Print
        /// action of Proc_tbl_Pardakht_Hog, passing the payment id as an extra AND condition.
        /// </summary>
        private void Print_Pardakht(int indexx)
        {
            if (dgPardakht_Hog.Rows.Count > 0)
            {
                dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Pardakht_Hog", "Print", 0, Global_ID_tbl_SalMaly, " AND t.ID_tbl_Pardakht_Hog=" +
                                                            long.Parse(dgPardakht_Hog["ID_tbl_Pardakht_Hog", dgPardakht_Hog.CurrentRow.Index].Value.ToString()), "frmList_Pardakht_Hog");

                if (indexx == 1)
                {
                }
                else if (indexx == 2)
                {
                }
            }
        }
        /// <summary>
        /// The two print menu items differ only in the index they pass, 1 or 2.
        /// </summary>
        private void p_Pardakht1_Click(object sender, EventArgs e)
        {
            Print_Pardakht(1);
        }

        private void p_Pardakht2_Click(object sender, EventArgs e)
        {
            Print_Pardakht(2);
        }

        /// <summary>
        /// Clears the report conditions, rebinds the grid to the full dtPardakht_Hog table and
        /// zeroes all four total labels before asking for new totals.
        /// </summary>
        private void btnRefresh_Pardakht_Hog_Click(object sender, EventArgs e)
        {
            Report_Query_Persian_Conditions = "";
            CheckButton_Enabled_Tab_Pardakht_Hog();
            dgPardakht_Hog.DataSource = dtPardakht_Hog;

            lblTotal_Search_Pardakht_Hog.Text = "0";
            lblTotal_Mablagh_Search_Pardakht_Hog.Text = "0";
            lblTotal_Pardakht_Hog.Text = "0";
            lblMablagh_Pardakht_Hog.Text = "0";

            // The sum action returns the year's payment count and total amount. If no row comes
            // back, both labels stay at "0"; the two search labels always stay "0" here.
            dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Pardakht_Hog", "sum", 0, Global_ID_tbl_SalMaly, "", "frmPardakht_Hog");

            if (dtSearch.Rows.Count > 0)
            {
                lblTotal_Pardakht_Hog.Text = dtSearch.Rows[0]["Count_Pardakht_Hog"].ToString();
                lblMablagh_Pardakht_Hog.Text = dtSearch.Rows[0]["Mbg"].ToString();
            }
        }
        private void btnPrint_List_Pardakht_Hog_Click(object sender, EventArgs e)
        {
            try
            {
                string Query_1 = "";
                // An empty filter, or exactly "top(3000)@", is replaced by "@". For example,
                // "top(3000)@" sends "@", while any other stored filter is passed unchanged.
                if (Where_Querey_In_Pardakht_Hog == "" || Where_Querey_In_Pardakht_Hog == "top(3000)@") Query_1 = "@";
                else Query_1 = Where_Querey_In_Pardakht_Hog;

                dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Pardakht_Hog", "List1", 0, Global_ID_tbl_SalMaly, Query_1, "frmPardakht_Hog");

                if (dtSearch.Rows.Count > 0)
                {
                }
            }
            catch (Exception ex)
            {
                // Errors from the list query are shown and swallowed; nothing is rethrown.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }
        /// <summary>
        /// Escape closes the form. Other keys are routed by the selected tab of tabControl2, from 0
        /// to 5, to that tab's button handlers, which are called with null sender and arguments.
        /// </summary>
        private void frmLists_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) this.Close();

            if (tabControl2.SelectedIndex == 0)
            {
                // Ctrl shortcuts compare ModifierKeys to Keys.Control exactly, so Ctrl+Shift+N
                // does not match. Each shortcut fires only when its button is enabled, except F5,
                // and F7 where it is mapped.
                if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.N && btnNew_Sabt_Karkard.Enabled) btnNew_Sabt_Karkard_Click(null, null);
                else if (e.KeyCode == Keys.F6 && btnEdit_Sabt_Karkard.Enabled) btnEdit_Sabt_Karkard_Click(null, null);
                else if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.D && btnDel_Sabt_Karkard.Enabled) btnDel_Sabt_Karkard_Click(null, null);
                else if (e.KeyCode == Keys.F5) btnRefresh_Sabt_Karkard_Click(null, null);
                else if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.E && btnExport_Excel_Sabt_Karkard.Enabled) btnExport_Excel_Sabt_Karkard_Click(null, null);
                else if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.P && btnPrint_List_Sabt_Karkard.Enabled) btnPrint_List_Sabt_Karkard_Click(null, null);
            }
            else if (tabControl2.SelectedIndex == 1)
            {
                if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.N && btnNew_Payankar.Enabled) btnNew_Payankar_Click(null, null);
                else if (e.KeyCode == Keys.F6 && btnEdit_Payankar.Enabled) btnEdit_Payankar_Click(null, null);
                else if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.D && btnDel_Payankar.Enabled) btnDel_Payankar_Click(null, null);
                else if (e.KeyCode == Keys.F5) btnRefresh_Payankar_Click(null, null);
                else if (e.KeyCode == Keys.F7) btnShow_Sanad_Payankar_Click(null, null);
                else if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.E && btnExport_Excel_Payankar.Enabled) btnExport_Excel_Payankar_Click(null, null);
                else if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.P && btnPrint_List_Payankar.Enabled) btnPrint_List_Payankar_Click(null, null);
            }
            else if (tabControl2.SelectedIndex == 2)
            {
                if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.N && btnNew_Eydi.Enabled) btnNew_Eydi_Click(null, null);
                else if (e.KeyCode == Keys.F6 && btnEdit_Eydi.Enabled) btnEdit_Eydi_Click(null, null);
                else if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.D && btnDel_Eydi.Enabled) btnDel_Eydi_Click(null, null);
                else if (e.KeyCode == Keys.F5) btnRefresh_Eydi_Click(null, null);
                else if (e.KeyCode == Keys.F7) btnShow_Sanad_Eydi_Click(null, null);
                else if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.E && btnExport_Excel_Eydi.Enabled) btnExport_Excel_Eydi_Click(null, null);
                else if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.P && btnPrint_List_Eydi.Enabled) btnPrint_List_Eydi_Click(null, null);
            }
            else if (tabControl2.SelectedIndex == 3)
            {
                // Tabs 3, 4 and 5 have no Ctrl+D mapping, so deleting there is done only from the
                // buttons.
                if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.N && btnNew_Mos.Enabled) btnNew_Mos_Click(null, null);
                else if (e.KeyCode == Keys.F6 && btnEdit_Mos.Enabled) btnEdit_Mos_Click(null, null);
                else if (e.KeyCode == Keys.F5) btnRefresh_Mos_Click(null, null);
                else if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.E && btnExport_Excel_Mos.Enabled) btnExport_Excel_Mos_Click(null, null);
                else if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.P && btnPrint_List_Mos.Enabled) btnPrint_List_Mos_Click(null, null);
            }
            else if (tabControl2.SelectedIndex == 4)
            {
                if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.N && btnNew_Moh.Enabled) btnNew_Moh_Click(null, null);
                else if (e.KeyCode == Keys.F6 && btnEdit_Moh.Enabled) btnEdit_Moh_Click(null, null);
                else if (e.KeyCode == Keys.F5) btnRefresh_Moh_Click(null, null);
                else if (e.KeyCode == Keys.F7) btnShow_Sanad_Moh_Click(null, null);
                else if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.E && btnExport_Excel_Moh.Enabled) btnExport_Excel_Moh_Click(null, null);
                else if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.P && btnPrint_List_Moh.Enabled) btnPrint_List_Moh_Click(null, null);
            }
            else if (tabControl2.SelectedIndex == 5)
            {
                // The payment tab maps new, edit, refresh, Excel export and list print. F5 here
                // calls the refresh handler in this file.
                if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.N && btnNew_Pardakht_Hog.Enabled) btnNew_Pardakht_Hog_Click(null, null);
                else if (e.KeyCode == Keys.F6 && btnEdit_Pardakht_Hog.Enabled) btnEdit_Pardakht_Hog_Click(null, null);
                else if (e.KeyCode == Keys.F5) btnRefresh_Pardakht_Hog_Click(null, null);
                else if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.E && btnExport_Excel_Pardakht_Hog.Enabled) btnExport_Excel_Pardakht_Hog_Click(null, null);
                else if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.P && btnPrint_List_Pardakht_Hog.Enabled) btnPrint_List_Pardakht_Hog_Click(null, null);
            }
        }
        /// <summary>
        /// Each hover handler shows toolTip1 next to its own button. Where a shortcut exists, the
        /// text names the one the KeyDown handler binds for that button.
        /// </summary>
        private void btnExport_Excel_Riz_Karkard_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("خروجی اکسل با جزئیات برای ثبت کارکرد انتخاب شده", btnExport_Excel_Riz_Karkard);
        }

        private void btnRefresh_Sabt_Karkard_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("بروز رسانی لیست ثبت کارکرد F5", btnRefresh_Sabt_Karkard);
        }

        private void btnExport_Excel_Sabt_Karkard_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("خروجی اکسل لیست ثبت کارکرد Ctrl+E", btnExport_Excel_Sabt_Karkard);
        }

        private void btnPrint_List_Sabt_Karkard_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("چاپ لیست ثبت کارکرد Ctrl+P", btnPrint_List_Sabt_Karkard);
        }

        private void btnExport_Excel_Riz_Payankar_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("خروجی اکسل با جزئیات برای پایانکار انتخاب شده", btnExport_Excel_Riz_Payankar);
        }

        /// <summary>
        /// The Payankar and Eydi refresh tooltips both name F5, matching the F5 branches of tabs 1
        /// and 2 in the KeyDown handler.
        /// </summary>
        private void btnRefresh_Payankar_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("بروز رسانی صفحه F5", btnRefresh_Payankar);
        }

        private void btnExport_Excel_Payankar_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("خروجی اکسل لیست پایانکار Ctrl+E", btnExport_Excel_Payankar);
        }

        private void btnPrint_List_Payankar_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("چاپ لیست پایانکار Ctrl+P", btnPrint_List_Payankar);
        }

        private void btnExport_Excel_Riz_Eydi_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("خروجی اکسل با جزئیات برای عیدی انتخاب شده", btnExport_Excel_Riz_Eydi);
        }

        private void btnRefresh_Eydi_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("بروز رسانی صفحه F5", btnRefresh_Eydi);
        }

        private void btnExport_Excel_Eydi_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("خروجی اکسل لیست عیدی Ctrl+E", btnExport_Excel_Eydi);
        }


    }
}
