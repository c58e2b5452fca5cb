/*
 * Handlers for the dgMoh grid and its buttons: they open tbl_Moh_Hog records in frmMohasebe,
 * delete a record with its dependent rows, delete the tbl_S1 voucher linked to a record, and
 * refresh the grid and its totals. Most handlers take the selected record's ID_tbl_Moh_Hog from
 * the grid's current row. The open and delete handlers re-query the database for the current
 * GlobalVars.Global_ID_tbl_SalMaly first, since another form may have changed the record. The two
 * delete handlers run all their guards first, then chain _Taransaction calls ending in a commit of
 * DataAccessLayer.objTrans, roll back in the catch, and close DataAccessLayer.con1 in finally.
 * dtSearch and Error are reused as scratch fields across handlers, and dtMoh is both the grid's
 * data source and where record deletion loads the chosen record.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Text;
using DataLayer;
using ClassLayer;
using FarsiMessageBox;
using System.Linq;
using ClassLayer.Hogog;
using ClassLayer.Factor;
using DorlaRex;
using Microsoft.VisualBasic;
using ClassLayer.Amaliyat_Paye;
using ClassLayer.Amaliyat_Maly_Class;
using EvlaLix.Amaliyat_Maly;
namespace EvlaLix.Hogog
{
    public partial class frmLists
    {
        #region دیتا گرید
        /// <summary>
        /// Enables the show and delete voucher buttons only when the selected record, re-read from
        /// tbl_Moh_Hog for the current Global_ID_tbl_SalMaly, still exists and has ID_tbl_S1 above
        /// 0. For example, ID_tbl_S1 = 0 or no row disables both. The query uses CurrentRow rather
        /// than e.RowIndex, so it reads whichever row the grid has selected.
        /// </summary>
        private void dgMoh_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header clicks give a RowIndex of -1, so they leave the buttons unchanged, as
                // does an empty grid.
                if (dgMoh.Rows.Count <= 0) return; if (e.RowIndex < 0) return;



                // Checks the database rather than the grid's cached ID_tbl_S1_dgMoh, so a voucher
                // removed elsewhere shows as absent.
                dtSearch = s1_class.select("select N_Moh,ID_tbl_S1 from tbl_Moh_Hog where ID_tbl_Moh_Hog="
                        + dgMoh["ID_tbl_Moh_Hog", dgMoh.CurrentRow.Index].Value.ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                if (dtSearch.Rows.Count <= 0 || long.Parse(dtSearch.Rows[0]["ID_tbl_S1"].ToString()) <= 0)
                {
                    btnShow_Sanad_Moh.Enabled = false;
                    btnDel_Sanad_Moh.Enabled = false;
                }
                else if (dtSearch.Rows.Count > 0 && long.Parse(dtSearch.Rows[0]["ID_tbl_S1"].ToString()) > 0)
                {
                    btnShow_Sanad_Moh.Enabled = true;
                    btnDel_Sanad_Moh.Enabled = true;
                }
            }
            catch (Exception message)
            {
                // Any exception, such as long.Parse rejecting the ID_tbl_S1 text, is shown to the
                // user and leaves the button states as they were.
                MsgBox.ShowMessage(0, message.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return;
            }
        }
        /// <summary>
        /// Opens the selected record in frmMohasebe, but only after confirming that it still exists
        /// for the current Global_ID_tbl_SalMaly.
        /// </summary>
        private void dgMoh_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgMoh.Rows.Count <= 0) return; if (e.RowIndex < 0) return;
            try
            {
                if (dgMoh.Rows.Count > 0)
                {
                    dtSearch = s1_class.select("select ID_tbl_Moh_Hog from tbl_Moh_Hog where ID_tbl_Moh_Hog="
                        + dgMoh["ID_tbl_Moh_Hog", dgMoh.CurrentRow.Index].Value.ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    // No row means another form removed the record after the grid loaded, so a
                    // message is shown and nothing opens.
                    if (!(dtSearch.Rows.Count > 0))
                    {
                        MsgBox.ShowMessage(0, ".محاسبه حقوق توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // frmMohasebe is shown modeless with Show, so the refresh below runs at once,
                    // not after the form closes. Changes saved there appear only on a later
                    // refresh.
                    frmMohasebe frm5_1 = new frmMohasebe(long.Parse(dgMoh["ID_tbl_Moh_Hog", dgMoh.CurrentRow.Index].Value.ToString()));
                    frm5_1.Owner = Open_Forms.main_frm;
                    frm5_1.Show();
                    btnRefresh_Moh_Click(null, null);
                }
            }
            catch (Exception message)
            {
                MsgBox.ShowMessage(0, message.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Numbers rows in column 0 from their row index: index 0 shows 1 and index 4 shows 5. This
        /// runs on every formatting pass, so the numbers follow the rows' current positions when
        /// cells repaint.
        /// </summary>
        private void dgMoh_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            dgMoh.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;
        }


        #endregion

        #region دکمه ها
        /// <summary>
        /// Opens frmMohasebe with 0 in place of an existing ID_tbl_Moh_Hog. As with editing, the
        /// form is modeless and the refresh runs straight after it opens.
        /// </summary>
        private void btnNew_Moh_Click(object sender, EventArgs e)
        {
            frmMohasebe frm = new frmMohasebe(0);
            frm.Owner = Open_Forms.main_frm; frm.Show();
            btnRefresh_Moh_Click(null, null);
        }
        /// <summary>
        /// Follows the same check-then-open path as the double-click handler, started from the edit
        /// button.
        /// </summary>
        private void btnEdit_Moh_Click(object sender, EventArgs e)
        {
            if (!(dgMoh.Rows.Count > 0)) { return; }
            try
            {
                if (dgMoh.Rows.Count > 0)
                {
                    dtSearch = s1_class.select("select ID_tbl_Moh_Hog from tbl_Moh_Hog where ID_tbl_Moh_Hog="
                        + dgMoh["ID_tbl_Moh_Hog", dgMoh.CurrentRow.Index].Value.ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    if (!(dtSearch.Rows.Count > 0))
                    {
                        MsgBox.ShowMessage(0, ".محاسبه حقوق توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    frmMohasebe frm = new frmMohasebe(long.Parse(dgMoh["ID_tbl_Moh_Hog", dgMoh.CurrentRow.Index].Value.ToString()));
                    frm.Owner = Open_Forms.main_frm; frm.Show();
                    btnRefresh_Moh_Click(null, null);
                }
            }
            catch (Exception message)
            {
                MsgBox.ShowMessage(0, message.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Deletes the selected record and its dependent rows in one transaction. A chain of guards
        /// runs first; each shows a message and returns before anything is written.
        /// </summary>
        private void btnDel_Moh_Click(object sender, EventArgs e)
        {

            try
            {
                if (!(dgMoh.Rows.Count > 0)) { return; }
                // Any voucher of type Ekhtetamye for the current Global_ID_tbl_SalMaly, looked up
                // through Proc_Asnad and Call_Sanad_By_Type1, blocks deletion. The next check does
                // the same for Bastan_HesabHaye_Sod_Zyany.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "Mohasebe");
                if (dtSearch.Rows.Count > 0)
                {
                    MsgBox.ShowMessage(0, ".سال مالی بسته شده است", "!هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                        MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "Mohasebe");
                if (dtSearch.Rows.Count > 0)
                {
                    MsgBox.ShowMessage(0, ".عملیات بستن حساب های سود و زیانی صورت گرفته است", "!هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                        MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }

                // Error is reused as a message buffer. It names the month from Mh_dgMoh and the
                // number from N_Moh of the grid row.
                Error = " محاسبه حقوق ماه " + dgMoh["Mh_dgMoh", dgMoh.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                Error = Error + " به شماره " + dgMoh["N_Moh", dgMoh.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                Error = Error + "حذف می شود، آیا مطمئن هستید" + Environment.NewLine;
                DialogResult res = MsgBox.ShowMessage(0, Error, "پرســـش", "خیر", "بله", "انصراف",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                // Deletion continues only on a No result. A Yes result returns with nothing
                // changed, before the cursor is altered.
                if (res == System.Windows.Forms.DialogResult.Yes) return;
                this.Cursor = Cursors.WaitCursor;

                // Reloads the record through Proc_tbl_Moh_Hog Load into the shared dtMoh; an empty
                // result means another user deleted it. Every exit from here on restores the
                // default cursor set just above.
                dtMoh = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Moh_Hog", "Load", long.Parse(dgMoh["ID_tbl_Moh_Hog", dgMoh.CurrentRow.Index].Value.ToString()), GlobalVars.Global_ID_tbl_SalMaly, "", "frmMohasebe");
                if (!(dtMoh.Rows.Count>0))
                {
                    Error = " محاسبه حقوق ماه " + dgMoh["Mh_dgMoh", dgMoh.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                    Error = Error + " به شماره " + dgMoh["N_Moh", dgMoh.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                    Error = Error + "توسط کاربر دیگری حذف شده است" + Environment.NewLine;
                    MsgBox.ShowMessage(0, Error, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    this.Cursor = Cursors.Default;
                    return;
                }

                // Only the first loaded row's ID_tbl_S1 is checked. A value above 0 means a
                // voucher is registered, and it must be removed first through
                // btnDel_Sanad_Moh_Click.
                if (long.Parse(dtMoh.Rows[0]["ID_tbl_S1"].ToString()) > 0)
                {
                    Error = " امکان حذف محاسبه حقوق برای ماه " + dgMoh["Mh_dgMoh", dgMoh.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                    Error = Error + " به شماره " + dgMoh["N_Moh", dgMoh.CurrentRow.Index].Value.ToString() + " وجود ندارد " + Environment.NewLine;
                    Error = Error + "سند حسابداری برای این محاسبه حقوق به ثبت رسیده است" + Environment.NewLine;
                    MsgBox.ShowMessage(0, Error, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    this.Cursor = Cursors.Default;
                    return;
                }


                // For each loaded row, deletion is blocked by any tbl_Zkh_Morkhs entry linked
                // through tbl_Aglm_Zkh_BazKh_Morkhs with the same ID_tbl_TarafHesab and an Mh at
                // or after that row's Mh. For example, a row with Mh 5 is blocked by an entry with
                // Mh 5 or 7, but not by one with Mh 4. The loop uses the class field i as its
                // counter.
                for (i = 0; i < dtMoh.Rows.Count; i++)
                {
                    dtSearch = s1_class.select(@"select N_Zkh_Morkhs from tbl_Zkh_Morkhs 
                                        inner join tbl_Aglm_Zkh_BazKh_Morkhs on tbl_Zkh_Morkhs.ID_tbl_Zkh_Morkhs=tbl_Aglm_Zkh_BazKh_Morkhs.ID_tbl_F AND tbl_Aglm_Zkh_BazKh_Morkhs.Type_tbl_F=N'tbl_Zkh_Morkhs'
                                        where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + " and Mh>=" + dtMoh.Rows[i]["Mh"].ToString() + " and ID_tbl_TarafHesab=" + dtMoh.Rows[i]["ID_tbl_TarafHesab"].ToString());
                    if (dtSearch.Rows.Count>0)
                    {
                        // The message names only the first matching N_Zkh_Morkhs, and the person
                        // from Name_TarafHesab of the row being checked.
                        System.Text.StringBuilder sr = new System.Text.StringBuilder();
                        sr.Append(" دخیره مرخصی به شماره " + dtSearch.Rows[0]["N_Zkh_Morkhs"].ToString() + Environment.NewLine);
                        sr.Append(" برای ماه های بعدی " + Environment.NewLine);
                        sr.Append(" برای پرسنل " + dtMoh.Rows[i]["Name_TarafHesab"].ToString() + " انجام شده است " + Environment.NewLine);
                        sr.Append(".امکان حذف محاسبه حقوق، پرسنل برای ماه جاری وجود ندارد" + Environment.NewLine);
                        MsgBox.ShowMessage(0, sr.ToString(), "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                            MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        this.Cursor = Cursors.Default;
                        return;
                    }
                }


                // Dependents are removed before the record itself: first attached files, then the
                // rows handled by Moh_Hog_Mal_Class, Aglm_Moh_Hog_Class and
                // Mbg_Mzy_Kos_In_MohHog_Class. Any step that returns false throws, which sends
                // control to the catch and its rollback.
                tbl_Aglm_Tasviye_Ms_In_Moh_Hog_Class Tasviye_Ms_In_Moh_Hog_Class = new tbl_Aglm_Tasviye_Ms_In_Moh_Hog_Class();
                tbl_Aglm_Moh_Hog_Mal_Class Moh_Hog_Mal_Class = new tbl_Aglm_Moh_Hog_Mal_Class();
                tbl_Aglm_Ms_Class aglm_ms_class = new tbl_Aglm_Ms_Class();
                files_F_class._ID_tbl_F = long.Parse(dgMoh["ID_tbl_Moh_Hog", dgMoh.CurrentRow.Index].Value.ToString());
                files_F_class._Type_tbl_F = "tbl_Moh_Hog";
                if (!files_F_class.delete_By_ID_And_Type_tbl_F_Taransaction()) throw new Exception();
                Moh_Hog_Mal_Class._ID_tbl_Moh_Hog = long.Parse(dgMoh["ID_tbl_Moh_Hog", dgMoh.CurrentRow.Index].Value.ToString());
                if (!Moh_Hog_Mal_Class.Delete_Taransaction()) throw new Exception();
                Aglm_Moh_Hog_Class._ID_tbl_Moh_Hog = long.Parse(dgMoh["ID_tbl_Moh_Hog", dgMoh.CurrentRow.Index].Value.ToString());
                if (!Aglm_Moh_Hog_Class.Delete_Taransaction()) throw new Exception();
                Mbg_Mzy_Kos_In_MohHog_Class._ID_tbl_Moh_Hog = long.Parse(dgMoh["ID_tbl_Moh_Hog", dgMoh.CurrentRow.Index].Value.ToString());
                if (!Mbg_Mzy_Kos_In_MohHog_Class.Delete_Taransaction()) throw new Exception();
                // The link rows are read inside the transaction, before they are deleted, because
                // their ID_tbl_Aglm_Ms values are needed to reset Is_Tasviye on the referenced
                // tbl_Aglm_Ms rows.
                dtSearch = s1_class.select_Taransaction(@"select ID_tbl_Aglm_Ms,ID_tbl_Moh_Hog,ID_tbl_Aglm_Tasviye_Ms_In_Moh_Hog from tbl_Aglm_Tasviye_Ms_In_Moh_Hog 
                                                 where ID_tbl_Moh_Hog=" + dgMoh["ID_tbl_Moh_Hog", dgMoh.CurrentRow.Index].Value.ToString());
                // For each link, the referenced tbl_Aglm_Ms row gets Is_Tasviye set to false, and
                // then the link itself is deleted. With no links, the loop does nothing.
                for (int i1 = 0; i1 < dtSearch.Rows.Count; i1++)
                {
                    aglm_ms_class._Is_Tasviye = false;
                    aglm_ms_class._ID_tbl_Aglm_Ms = long.Parse(dtSearch.Rows[i1]["ID_tbl_Aglm_Ms"].ToString());
                    if (!aglm_ms_class.Update_Is_Tasviye_Taransaction()) throw new Exception();

                    Tasviye_Ms_In_Moh_Hog_Class._ID_tbl_Aglm_Tasviye_Ms_In_Moh_Hog = long.Parse(dtSearch.Rows[i1]["ID_tbl_Aglm_Tasviye_Ms_In_Moh_Hog"].ToString());
                    if (!Tasviye_Ms_In_Moh_Hog_Class.Delete_Taransaction()) throw new Exception();
                }


                // The record itself is deleted last among the data rows, once everything keyed on
                // its ID_tbl_Moh_Hog is gone.
                Mohsbe_Hog_Class._ID_tbl_Moh_Hog = long.Parse(dgMoh["ID_tbl_Moh_Hog", dgMoh.CurrentRow.Index].Value.ToString());
                if (!Mohsbe_Hog_Class.Delete_Taransaction()) throw new Exception();

                // The log entry records the month and number from the grid row. A failed insert
                // also throws before the commit, so the deletions above are rolled back.
                log_class._Log_Description = "";
                log_class._Log_Description += "*حذف محاسبه حقوق*" + Environment.NewLine;
                log_class._Log_Description += "ماه : " + dgMoh["Mh_dgMoh", dgMoh.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                log_class._Log_Description += "شماره محاسبه : " + dgMoh["N_Moh", dgMoh.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                log_class._Form_Name = "لیست محاسبه حقوق";
                if (!log_class.insert1()) throw new Exception();


                // Commit ends the transaction, and the field is cleared to null so the catch will
                // not try to roll back a finished transaction. Only after the commit is the grid
                // row removed in place, with no full reload.
                DataAccessLayer.objTrans.Commit(); DataAccessLayer.objTrans.Dispose(); DataAccessLayer.objTrans = null;
                DataGridViewRow dr = dgMoh.Rows[dgMoh.CurrentRow.Index];
                dgMoh.Rows.Remove(dr);
                CheckButton_Enabled_Tab_Moh();
                dgMoh.Focus();
                this.Cursor = Cursors.Default;
            }
            catch (Exception message)
            {
                MsgBox.ShowMessage(0, message.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                this.Cursor = Cursors.Default;
                // objTrans is null when no transaction was opened or when it was already committed
                // and cleared. Otherwise, every step done so far is rolled back.
                if (DataAccessLayer.objTrans != null)
                {
                    DataAccessLayer.objTrans.Rollback(); DataAccessLayer.objTrans.Dispose(); DataAccessLayer.objTrans = null;
                }
            }
            finally
            {

                // Runs on every exit path, including the early returns, and closes con1 if a query
                // left it open.
                if (DataAccessLayer.con1.State ==ConnectionState.Open)
                {
                    DataAccessLayer.con1.Close();
                }
            }
        }

        /// <summary>
        /// Opens the voucher modally from ID_tbl_S1_dgMoh as held in the grid, without re-reading
        /// the database. A non-numeric value throws, and its message is shown.
        /// </summary>
        private void btnShow_Sanad_Moh_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgMoh.Rows.Count > 0)
                {
                    new EvlaLix.Amaliyat_Maly.frmSanad(long.Parse(dgMoh["ID_tbl_S1_dgMoh", dgMoh.CurrentRow.Index].Value.ToString()), "frmLists", "").ShowDialog();
                }
            }
            catch (Exception message)
            {
                MsgBox.ShowMessage(0, message.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Removes only the voucher of the selected record and unlinks it, leaving the record
        /// itself in place. It runs the same two Proc_Asnad checks and confirm dialog as
        /// btnDel_Moh_Click.
        /// </summary>
        private void btnDel_Sanad_Moh_Click(object sender, EventArgs e)
        {
            try
            {
                if (!(dgMoh.Rows.Count > 0)) { return; }
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "Mohasebe");
                if (dtSearch.Rows.Count > 0)
                {
                    MsgBox.ShowMessage(0, ".سال مالی بسته شده است", "!هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                        MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "Mohasebe");
                if (dtSearch.Rows.Count > 0)
                {
                    MsgBox.ShowMessage(0, ".عملیات بستن حساب های سود و زیانی صورت گرفته است", "!هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                        MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }


                Error = " سند محاسبه حقوق ماه " + dgMoh["Mh_dgMoh", dgMoh.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                Error = Error + " به شماره " + dgMoh["N_Moh", dgMoh.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                Error = Error + "حذف می شود، آیا مطمئن هستید" + Environment.NewLine;
                DialogResult res = MsgBox.ShowMessage(0, Error, "پرســـش", "خیر", "بله", "انصراف",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                // As in record deletion, only a No result goes on.
                if (res == System.Windows.Forms.DialogResult.Yes) return;
                this.Cursor = Cursors.WaitCursor;

                // Re-reads the record so that a voucher already removed by another form is caught.
                // The message takes N_Moh from the database row when there is one, and from the
                // grid otherwise.
                dtSearch = s1_class.select("select N_Moh,ID_tbl_S1 from tbl_Moh_Hog where ID_tbl_Moh_Hog="
                        + dgMoh["ID_tbl_Moh_Hog", dgMoh.CurrentRow.Index].Value.ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                if (dtSearch.Rows.Count <= 0 || long.Parse(dtSearch.Rows[0]["ID_tbl_S1"].ToString()) <= 0)
                {
                    string n_Moh = dtSearch.Rows.Count > 0 ? dtSearch.Rows[0]["N_Moh"].ToString() : dgMoh["N_Moh", dgMoh.CurrentRow.Index].Value.ToString();
                    MsgBox.ShowMessage(0, " سند محاسبه حقوق به شماره " + n_Moh + " توسط فرم دیگری حذف شده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    this.Cursor = Cursors.Default;
                    return;
                }

                // dtSearch is overwritten here with the tbl_S1 row, so all later reads of
                // ID_tbl_S1 come from that row. A Vazyat_S1 of "دائم" blocks deletion.
                dtSearch = s1_class.select("select ID_tbl_S1,Vazyat_S1 from tbl_S1 where ID_tbl_S1=" + dtSearch.Rows[0]["ID_tbl_S1"].ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                if (dtSearch.Rows[0]["Vazyat_S1"].ToString() == "دائم")
                {
                    MsgBox.ShowMessage(0, "سند محاسبه حقوق دائمی شده است، امکان حذف وجد ندارد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    this.Cursor = Cursors.Default;
                    return;
                }



                // Voucher files and voucher lines are deleted before the voucher header. The
                // calculation is then unlinked by setting its ID_tbl_S1 to 0. Every step runs in
                // one transaction; a failed step throws, and the catch rolls back them all.
                tbl_Files_S1_Class Files_S1_Class = new tbl_Files_S1_Class();
                Files_S1_Class._ID_tbl = long.Parse(dtSearch.Rows[0]["ID_tbl_S1"].ToString());
                Files_S1_Class._Typ_Tbl = "tbl_S1";
                if (!Files_S1_Class.delete_By_ID_Typ_tbl_Taransaction()) throw new Exception();
                s2_class._ID_tbl_S1 = long.Parse(dtSearch.Rows[0]["ID_tbl_S1"].ToString());
                if (!s2_class.Delete_By_ID_tbl_S1_Taransaction()) throw new Exception();
                s1_class._ID_tbl_S1 = long.Parse(dtSearch.Rows[0]["ID_tbl_S1"].ToString());
                if (!s1_class.Delete_Taransaction()) throw new Exception();

                Mohsbe_Hog_Class._ID_tbl_Moh_Hog = long.Parse(dgMoh["ID_tbl_Moh_Hog", dgMoh.CurrentRow.Index].Value.ToString());
                // A value of 0 is what the click handler and the check above treat as having no
                // voucher, so the record can later be deleted by btnDel_Moh_Click.
                Mohsbe_Hog_Class._ID_tbl_S1 = 0;
                if (!Mohsbe_Hog_Class.Update_ID_tbl_S1_Taransaction()) throw new Exception();


                log_class._Log_Description = "";
                log_class._Log_Description += "*حذف سند محاسبه حقوق*" + Environment.NewLine;
                log_class._Log_Description += "شماره : " + dgMoh["N_Moh", dgMoh.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                log_class._Log_Description += "ماه : " + dgMoh["Mh_dgMoh", dgMoh.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                // The deleted voucher's ID_tbl_S1 is logged too, taken from the tbl_S1 row read
                // above.
                log_class._Log_Description += "عطف : " + dtSearch.Rows[0]["ID_tbl_S1"].ToString() + Environment.NewLine;
                log_class._Form_Name = "لیست محاسبه حقوق";
                if (!log_class.insert1()) throw new Exception();
                DataAccessLayer.objTrans.Commit(); DataAccessLayer.objTrans.Dispose(); DataAccessLayer.objTrans = null;

                // After the commit the record has no voucher, so both voucher buttons are disabled
                // without re-querying.
                btnShow_Sanad_Moh.Enabled = false;
                btnDel_Sanad_Moh.Enabled =false;
                this.Cursor = Cursors.Default;
            }
            catch (Exception message)
            {
                MsgBox.ShowMessage(0, message.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                this.Cursor = Cursors.Default;
                // Same rollback rule as record deletion: a failed step undoes the file, line,
                // header and link changes together.
                if (DataAccessLayer.objTrans != null)
                {
                    DataAccessLayer.objTrans.Rollback(); DataAccessLayer.objTrans.Dispose(); DataAccessLayer.objTrans = null;
                }
            }
            finally
            {
                if (DataAccessLayer.con1.State == ConnectionState.Open)
                {
                    DataAccessLayer.con1.Close();
                }
            }
        }

        #endregion

        #region چاپ لیست
        /// <summary>
        /// Loads print rows for the selected record through Proc_tbl_Moh_Hog Print, filtered by its
        /// ID_tbl_Moh_Hog. indexx is 1 or 2, depending on which menu handler below called it. An
        /// empty grid does nothing.
        /// </summary>
        private void Print_Mohasebe(int indexx)
        {
            if (dgMoh.Rows.Count > 0)
            {
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Moh_Hog", "Print", 0, GlobalVars.Global_ID_tbl_SalMaly, " AND tbl_Moh_Hog.ID_tbl_Moh_Hog="
                    + dgMoh["ID_tbl_Moh_Hog", dgMoh.CurrentRow.Index].Value.ToString(), "frmLists");

                if (indexx == 1)
                {
                 
                }
                else if (indexx == 2)
                {
                }
            }            
        }
        private void p_Mohasebe1_Click(object sender, EventArgs e)
        {
            Print_Mohasebe(1);
        }
        private void p_Mohasebe2_Click(object sender, EventArgs e)
        {
            Print_Mohasebe(2);
        }
        #endregion


        #region Refresh
        //استعلام با ADO.NET در دیتا گرید
        private void btnRefresh_Moh_Click(object sender, EventArgs e)
        {
            // Clears the stored condition text and resets the button states before rebinding.
            Report_Query_Persian_Conditions = "";
            CheckButton_Enabled_Tab_Moh();

            // Rebinds the grid to the shared dtMoh as it stands; no query runs for the rows
            // themselves.
            dgMoh.DataSource = dtMoh;

            // Both counters start at "0", and only lblTotal_Moh is then set, from a count of all
            // tbl_Moh_Hog rows for the current Global_ID_tbl_SalMaly. For example, 12 rows give
            // "12". If the count query returns no row, the label stays "0".
            lblTotal_Search_Moh.Text = "0";
            lblTotal_Moh.Text = "0";
            dtSearch = s1_class.select("select count(ID_tbl_Moh_Hog) as Count_Moh_Hog from tbl_Moh_Hog where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
            if (dtSearch.Rows.Count > 0) lblTotal_Moh.Text = dtSearch.Rows[0]["Count_Moh_Hog"].ToString();
        }
        #endregion

        
    }
}
