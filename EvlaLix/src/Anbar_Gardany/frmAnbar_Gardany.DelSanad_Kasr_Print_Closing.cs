/*
 * Deletes a stock-count form's shortage voucher, prints its reports, opens the item-card and
 * attachment dialogs, and checks the form on closing. The delete runs several database checks,
 * then removes the voucher's rows, attachments, header and factor lines and clears the voucher
 * link on the tbl_Anb_G record. It logs the action and commits the shared transaction in
 * DataAccessLayer.objTrans, rolling it back if any step fails. When a delete finds the record
 * changed or removed elsewhere, it sets Close_This_Page_Without_Update, which makes FormClosing
 * skip its row checks.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DorlaRex;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DataLayer;
using System.Data.SqlClient;
using ClassLayer;
using EvlaLix.Reports;
using ClassLayer.Factor;
using ClassLayer.Anbar_Gardany;
using ClassLayer.Amaliyat_Maly_Class;
using EvlaLix.AmaliyatKala_Anbar;

namespace EvlaLix.Anbar_Gardany
{
    public partial class frmAnbar_Gardany : System.Windows.Forms.Form
    {
        /// <summary>
        /// The delete starts from the voucher id stored on the first row of dtOldAnbar_Gardany.
        /// Each database step returns false on failure, and the code turns that into an exception
        /// so the catch block rolls back every step done so far.
        /// </summary>
        private void btnDelSanad_Kasr_Click(object sender, EventArgs e)
        {
            try
            {
                // long.Parse throws if the table is empty or the value is not numeric, and the
                // catch block below shows that as an error message.
                long ID_tbl_S1 = long.Parse(dtOldAnbar_Gardany.Rows[0]["ID_tbl_S1_Kasr"].ToString());
                // A zero id means no shortage voucher is linked, so there is nothing to delete.
                if (ID_tbl_S1 == 0) return;
                DialogResult result = FarsiMessageBox.MsgBox.ShowMessage(0, "?سند کسری انبار حذف می شود آیا مطمئن هستید", "پرســـش", "خیر", "بله", "انصراف",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (result == DialogResult.Yes) return;

                //تاریخ چک
                if (ID_tbl_Anb_G > 0 && !anbar_gardany_class.Chek_AllReady_Updated(dt_Old_Update, ID_tbl_Anb_G))
                { Close_This_Page_Without_Update = "Close_Without_Update"; Close(); return; }

                // The query joins header and line rows and is limited to the current fiscal year
                // on both tables, so no rows means the voucher no longer exists for this year.
                DataTable dt = new DataTable();
                dt = anbar_gardany_class.select("select ID_tbl_S2,Vazyat_S1 from tbl_S1"
                    + "\r\n" + "                                                    inner join tbl_S2 on tbl_S1.ID_tbl_S1=tbl_S2.ID_tbl_S1 "
                    + "\r\n" + "                                                    where  tbl_S1.ID_tbl_S1=" + ID_tbl_S1.ToString() + " AND tbl_S1.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + " AND tbl_S2.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + " order by ID_tbl_S2 asc");
                if (!(dt.Rows.Count > 0))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".سند کسری انبار گردانی توسط فرم دیگری حذف شده است", "!خطا", "تایید",
                    "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    // Setting the flag before Close() makes FormClosing return early instead of
                    // asking for at least one saved row.
                    Close_This_Page_Without_Update = "Close_Without_Update"; Close(); return;
                }
                //توجه تابع پایین درست است چون استفاده های مختلف
                if (!Check_Sanad_Ezafi_Kasry_Next_AnbarGardany_When_Deleting()) return;

                // A voucher whose Vazyat_S1 is "دائم" is blocked from deletion, and nothing is
                // written to the database.
                if (dt.Rows[0]["Vazyat_S1"].ToString() == "دائم")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".سند کسری انبار گردانی قطعی شده است، امکان حذف وجود ندارد", "!خطا", "تایید",
                      "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    return;
                }

                // Only the newest tbl_ReC_Bah record of the fiscal year counts, because the rows
                // are ordered by id descending and only the top one is taken.
                dtSearch = s1_class.select("select top(1) End_Date from tbl_ReC_Bah where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + " order by ID_tbl_ReC_Bah desc");
                if (dtSearch.Rows.Count > 0)
                {
                    // Deletion is refused whenever this date check fails for the form date txtDt
                    // against that record's End_Date.
                    if (!Tarikh_Shamsi.Check_Date_IS_LowerEqual_Or_No(txtDt.Text, dtSearch.Rows[0]["End_Date"].ToString()))
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, "!امکان حذف سند کسری انبار گردانی وجود ندارد، قبل از آخرین اصلاح بهای تمام شده به ثبت رسیده است", "خطا"
                            , "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                        return;
                    }
                }

                // The voucher's lines and attached files, both keyed by the S1 id, are removed
                // before the S1 header they point to.
                s2_class._ID_tbl_S1 = ID_tbl_S1;
                if (!s2_class.Delete_By_ID_tbl_S1_Taransaction()) throw new Exception();
                files_S1_class._ID_tbl = ID_tbl_S1;
                files_S1_class._Typ_Tbl = "tbl_S1";
                if (!files_S1_class.delete_By_ID_Typ_tbl_Taransaction()) throw new Exception();
                s1_class._ID_tbl_S1 = ID_tbl_S1;
                if (!s1_class.Delete_Taransaction()) throw new Exception();
                // Factor lines are removed by the count record's id with type "Kasr_Anbar", not by
                // the voucher id.
                Aglam_Factor_class._ID_tbl_F = ID_tbl_Anb_G;
                Aglam_Factor_class._Type_tbl_F = "Kasr_Anbar";
                if (!Aglam_Factor_class.Delete_BY_ID_And_Type_tbl_Factor_Taransaction()) throw new Exception();
                anbar_gardany_class._ID_tbl_S1_Kasr = 0;
                anbar_gardany_class._ID_tbl_Anb_G = ID_tbl_Anb_G;
                if (!anbar_gardany_class.Update_Hesab_Kasr_Taransaction()) throw new Exception();

                //log
                log_class._Log_Description = "";
                // The log text gathers the store, voucher id, responsible party and date-time from
                // the form's current display values.
                log_class._Log_Description += "*حذف سند کسری انبار*" + Environment.NewLine;
                log_class._Log_Description += "انبار : " + cmbAnbar.Text + Environment.NewLine;
                log_class._Log_Description += "عطف سند کسری: " + ID_tbl_S1.ToString() + Environment.NewLine;
                log_class._Log_Description += "مسئول انبارگردانی : " + cmbTaraf_Hesab.Text + Environment.NewLine;
                log_class._Log_Description += "تاریخ-ساعت : " + txtDt_C.Text;
                log_class._Form_Name = "فرم انبارگردانی";
                // The log insert runs before the commit, so a failed log entry also rolls back the
                // deletion.
                if (!log_class.insert1()) throw new Exception();

                // The transaction is set to null after Dispose so the catch block's null check
                // does not roll back a transaction that is already committed.
                DataAccessLayer.objTrans.Commit();
                DataAccessLayer.objTrans.Dispose();
                DataAccessLayer.objTrans = null;
                LState.Text = "حذف سند کسری انبار.";

                //فعال سازی بعد حذف
                dtSearch = s1_class.select("select ID_tbl_S1_Ezafi,ID_tbl_S1_Kasr from tbl_Anb_G where ID_tbl_Anb_G=" + ID_tbl_Anb_G.ToString());
                // The link values are re-read after the commit, and the editing controls are
                // re-enabled only when the stored ID_tbl_S1_Ezafi is not positive.
                if (!(long.Parse(dtSearch.Rows[0]["ID_tbl_S1_Ezafi"].ToString()) > 0) && !(long.Parse(dtSearch.Rows[0]["ID_tbl_S1_Ezafi"].ToString()) > 0))
                {
                    dg.ReadOnly = false;
                    txtDt.Enabled = true;
                    txtDc.Enabled = true;
                    cmbAnbar.Enabled = true;
                    cmbTaraf_Hesab.Enabled = true;
                    cmbCheck_Sh_Kala.Enabled = true;
                    btnSave.Enabled = true;
                    btnTag.Enabled = true;
                }

                // Reloading refreshes the form and the old-data table that later checks read from.
                Load_Dt_Anbar_Gardany();
            }
            catch (Exception ex)
            {
                LState.Text = "خطا در حذف سند کسری انبار.";
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید",
                    "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                // A rollback happens only when a transaction is still open; the finally block
                // closes the shared connection in every case.
                if (DataAccessLayer.objTrans != null) { DataAccessLayer.objTrans.Rollback(); DataAccessLayer.objTrans.Dispose(); DataAccessLayer.objTrans = null; }
            }
            finally { DataLayer.DataAccessLayer.con1.Close(); }
        }

        /// <summary>
        /// indexx 1 prints the count tags and indexx 2 prints the full count; any other value does
        /// nothing.
        /// </summary>
        void Printt(int indexx)
        {
            try
            {
                //گزارش کامل تگ بزرگ
                if (indexx == 1)
                {
                    // The tag report passes 0 as the store argument and needs no saved record id.
                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Proc_tbl_Anb_G("Proc_tbl_Anb_G", "Print_Tag", "", ID_tbl_Anb_G, 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "frmList_Anbar_Gardany");
                    frmReport_Factor f = new frmReport_Factor(dtSearch, "چاپ تگ انبارگردانی", cmbTaraf_Hesab.Text.Trim(), "", "Tag_Gardany");
                    f.ShowDialog();
                }
                else if (indexx == 2)
                {
                    // The full report requires a saved record, and it throws, then shows a
                    // message, if no store is selected.
                    if (!(ID_tbl_Anb_G > 0)) return;
                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Proc_tbl_Anb_G("Proc_tbl_Anb_G", "Print_AnabarGardany", "", ID_tbl_Anb_G, int.Parse(cmbAnbar.SelectedValue.ToString()), ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "frmAnbar_Gardany");
                    frmReport_Factor f = new frmReport_Factor(dtSearch, "چاپ انبارگردانی", "", "", "AnbGardany");
                    f.ShowDialog();
                }

            }
            catch (Exception ex) { FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1); }
        }
        private void p1_Click(object sender, EventArgs e)
        {
            Printt(1);
        }
        private void p2_Click(object sender, EventArgs e)
        {
            Printt(2);
        }
        private void btnKardeks_Click(object sender, EventArgs e)
        {
            // With an empty grid, the item card opens with 0 for both item and store; otherwise it
            // uses the current row's item and the selected store.
            if (!(dg.Rows.Count > 0)) { new frmKardeks_Kala(0, 0).ShowDialog(); return; }
            new frmKardeks_Kala(long.Parse(
                    dg["ID_tbl_Kala", dg.CurrentRow.Index].Value.ToString()),
                     int.Parse(cmbAnbar.SelectedValue.ToString())).ShowDialog();
        }
        private void btnPeyvast_Click(object sender, EventArgs e)
        {
            try
            {
                // The attachment dialog is opened with id 0 and the table name tbl_Anb_G.
                frmPeyvast_Factor f = new frmPeyvast_Factor(0, "tbl_Anb_G");
                f.ShowDialog();
            }
            catch (Exception ex) { FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1); }
        }
        private void btnBack_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmAnbar_Gardany_KeyDown(object sender, KeyEventArgs e)
        {
        }

        #region Disposed
        /// <summary>
        /// Clears the shared attachment table and disposes the form's cached tables after the form
        /// has closed.
        /// </summary>
        private void frmAnbar_Gardany_FormClosed(object sender, FormClosedEventArgs e)
        {
            GlobalVars.dtPeyvast_Factors = null;
            dtOldAnbar_Gardany.Dispose();
            dtKala.Dispose();
            dtSearch.Dispose();
        }

        private void frmAnbar_Gardany_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Looks up vouchers of type Ekhtetamye for the fiscal year; if any exist, every
            // closing check below is skipped.
            dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly,
               "AND(Type_ES1=N'Ekhtetamye')", "frmAnbar_Gardany");
            if (dtSearch.Rows.Count > 0) { }
            else if (ID_tbl_Anb_G != 0)
            {
                // The flag set by the delete path lets the form close without checks when its
                // record was changed elsewhere.
                if (Close_This_Page_Without_Update == "Close_Without_Update") return;
                if (!(dg.Rows.Count > 0))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".حداقل یک ردیف ثبت شده باید برای انبار گردانی وجود داشته باشد", "خطا", "تایید",
                    "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    e.Cancel = true;
                }
                else
                {
                    // b becomes true only when some grid row has a positive ID_tbl_F_Aglm_Anb_G,
                    // which means the row is saved; null or blank cells count as unsaved.
                    bool b = false;
                    //چک می شود که دترا حتما مبهم نباشد یعنی برای دترا حتما ردیف ثبت شده باشد وگرنه به عنوان ردیف ثبت نشده حساب می شود
                    for (int i = 0; i < dg.Rows.Count; i++)
                    {
                        if (dg["ID_tbl_F_Aglm_Anb_G", i].Value != null)
                        {
                            if (dg["ID_tbl_F_Aglm_Anb_G", i].Value.ToString().Trim() != "")
                            {
                                if (long.Parse(dg["ID_tbl_F_Aglm_Anb_G", i].Value.ToString().Trim()) > 0)
                                { b = true; break; }
                            }

                        }
                    }

                    if (!b)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حداقل یک ردیف ثبت شده باید برای انبار گردانی وجود داشته باشد", "خطا", "تایید",
                        "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        // Cancelling the close keeps the form open until at least one row is
                        // saved.
                        e.Cancel = true; return;
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Follows the designer's dispose pattern: container components are released only on an
            // explicit dispose, and then the base form is disposed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion



    }
}
