/*
 * Opens frmForosh_Khedmat without a modal wait, owned by the main form: ID 0 for a new invoice, or
 * the selected row's ID after checking that the row still exists. It also shows the row's voucher
 * in a modal frmSanad and deletes an invoice. Delete first runs every refusal check using plain
 * reads. After that it only makes _Taransaction calls sharing DataAccessLayer.objTrans, commits
 * once, and rolls back in the catch. Delete_S1 is meant only for use inside that transaction.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DataLayer;
using FarsiMessageBox;
using EvlaLix.Amaliyat_Maly;

namespace EvlaLix.AmaliyatKala_Anbar
{
    /// <summary>
    /// The buttons of the service sales invoice tab: new, edit, view voucher and delete, as on
    /// the return tab.
    /// </summary>
    public partial class frmList_Forosh_Khedmat : Form
    {
        private void btnNew_Forosh_Click(object sender, EventArgs e)
        {
            // ID 0 opens the form empty.
            var frm = new frmForosh_Khedmat(0, "frmForosh_Khedmat");
            frm.Owner = Open_Forms.main_frm;
            frm.Show();
            // Show does not wait, so this refresh runs before the user saves anything in the new
            // form.
            btnRefresh_Forosh_Click(null, null);
        }

        private void btnEdit_Forosh_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgForosh.Rows.Count <= 0) return;
                // A null result means the user lacks this permission.
                if (ClassLayer.GlobalVars.userr_class.GetUserPermission("itmForosh_Khedmat_Edit") == null)
                {
                    MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی ویرایش فاکتور فروش خدمت را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                long ID_FF_KHed = long.Parse(dgForosh["ID_tbl_FF_KHed", dgForosh.CurrentRow.Index].Value.ToString());
                // Re-reads the ID within the current fiscal year, because another form may have
                // deleted the row since the grid was loaded.
                dtSearch = da_class.select("select ID_tbl_FF_KHed from tbl_FF_KHed where ID_tbl_FF_KHed=" + ID_FF_KHed + " and ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly);
                if (dtSearch.Rows.Count <= 0)
                {
                    MsgBox.ShowMessage(0, ".فاکتور فروش خدمت توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                frmForosh_Khedmat frm = new frmForosh_Khedmat(ID_FF_KHed, "frmForosh_Khedmat");
                frm.Owner = Open_Forms.main_frm;
                frm.Show();
                btnRefresh_Forosh_Click(null, null);
            }
            catch (Exception exp)
            {
                MsgBox.ShowMessage(0, exp.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void btnView_Sanad_Forosh_Click(object sender, EventArgs e)
        {
            // Uses the voucher ID of the current row; with an empty grid nothing opens.
            if (dgForosh.Rows.Count > 0)
                new frmSanad(long.Parse(dgForosh["ID_tbl_S1", dgForosh.CurrentRow.Index].Value.ToString()), "Forosh_Khedmat", "").ShowDialog();
        }

        /// <summary>
        /// Deletes the selected service sales invoice with its voucher, lines, costs,
        /// attachments, its receipt (with the receipt's voucher, cheques and items) and writes a
        /// log entry, all in one transaction. Refused in a closed year, without the delete
        /// permission, for an invoice filed with the tax system, a final voucher, a voucher with
        /// rows added by hand, or a receipt whose cheques were already spent.
        /// </summary>
        private void btnDel_Forosh_Click(object sender, EventArgs e)
        {
            try
            {
                // Also does nothing when the button is disabled, so a call that bypasses the
                // button keeps its state.
                if (dgForosh.Rows.Count <= 0 || !btnDel_Forosh.Enabled) return;
                string Refuse = "";
                // Checks run in order and the first reason found wins: a closing voucher in this
                // year, then a profit-and-loss closing voucher, then the delete permission.
                if (ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmList_Forosh_Khedmat").Rows.Count > 0)
                    Refuse = ".سال مالی بسته شده است";
                else if (ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmList_Forosh_Khedmat").Rows.Count > 0)
                    Refuse = ".عملیات بستن حساب های سود و زیانی صورت گرفته است";
                else if (ClassLayer.GlobalVars.userr_class.GetUserPermission("itmForosh_Khedmat_Del") == null)
                    Refuse = ".کاربر مجوز دسترسی حذف فاکتور فروش خدمت را ندارد";
                if (Refuse != "")
                {
                    MsgBox.ShowMessage(0, Refuse, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                // The delete continues only when the dialog returns DialogResult.No. Any other
                // result returns before anything is read or written.
                if (MsgBox.ShowMessage(0, "ردیف مورد نظر حذف می شود آیا مطمئن هستید", "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign) != DialogResult.No)
                    return;

                long ID_FF_KHed = long.Parse(dgForosh["ID_tbl_FF_KHed", dgForosh.CurrentRow.Index].Value.ToString());
                long ID_S1_Factor = long.Parse(dgForosh["ID_tbl_S1", dgForosh.CurrentRow.Index].Value.ToString());
                long SalMaly = ClassLayer.GlobalVars.Global_ID_tbl_SalMaly;
                // Fetches the linked receipt ID again from the database rather than from the grid.
                // A missing row means another form already deleted the invoice.
                dtSearch = da_class.select("select ID_tbl_DA from tbl_FF_KHed where ID_tbl_FF_KHed=" + ID_FF_KHed + " and ID_tbl_SalMaly=" + SalMaly);
                if (dtSearch.Rows.Count <= 0)
                    Refuse = ".فاکتور فروش خدمت توسط فرم دیگری حذف شده است";
                // ID_DA stays 0 once a refusal is set; 0 also skips all the receipt checks and
                // deletes below.
                long ID_DA = Refuse == "" ? long.Parse(dtSearch.Rows[0]["ID_tbl_DA"].ToString()) : 0;
                long ID_S1_DA = 0;
                // Any tax-system record for this invoice in this year blocks the delete.
                if (Refuse == "" && s1_class.select("select ID_tbl_Samane_Moadayan from tbl_Samane_Moadayan where Type_tbl_F=N'tbl_FF_KHed' and ID_tbl_F=" + ID_FF_KHed + " and ID_tbl_SalMaly=" + SalMaly).Rows.Count > 0)
                    Refuse = "!امکان حذف فاکتور وجود ندارد، فاکتور در سامانه مودیان به ثبت رسیده است";
                if (Refuse == "" && ID_DA > 0)
                {
                    dtSearch = da_class.select("select tbl_DA.ID_tbl_S1,Vazyat_S1 from tbl_DA left join tbl_S1 on tbl_DA.ID_tbl_S1=tbl_S1.ID_tbl_S1 and tbl_DA.ID_tbl_SalMaly=tbl_S1.ID_tbl_SalMaly where ID_tbl_DA=" + ID_DA + " and tbl_DA.ID_tbl_SalMaly=" + SalMaly);
                    if (dtSearch.Rows.Count > 0)
                    {
                        ID_S1_DA = long.Parse(dtSearch.Rows[0]["ID_tbl_S1"].ToString());
                        // A receipt voucher whose status is the final value refuses. If the join
                        // finds no row, ID_S1_DA stays 0 and that voucher is not deleted later.
                        if (dtSearch.Rows[0]["Vazyat_S1"].ToString() == "دائم")
                            Refuse = ".سند رسید دریافت فاکتور انتخاب شده قطعی شده است، امکان حذف وجود ندارد";
                    }
                    // Any row in tbl_Khrj_Ch for this receipt counts as a spent cheque.
                    if (Refuse == "" && v_ch_class.select("select ID_tbl_PA from tbl_Khrj_Ch where ID_tbl_DA=" + ID_DA + " and ID_tbl_SalMaly=" + SalMaly).Rows.Count > 0)
                        Refuse = ".چک های برگه دریافت این فاکتور خرج شده است، امکان حذف وجود ندارد";
                }
                if (Refuse == "")
                {
                    // Checks every row of the invoice voucher and stops at the first one that is
                    // final or was created by any table other than tbl_FF_KHed. A voucher with no
                    // rows passes.
                    dtSearch = s1_class.select("select Created_By_Tb_N_S2,Vazyat_S1 from tbl_S2 inner join tbl_S1 on tbl_S1.ID_tbl_S1=tbl_S2.ID_tbl_S1 and tbl_S1.ID_tbl_SalMaly=tbl_S2.ID_tbl_SalMaly where tbl_S1.ID_tbl_S1=" + ID_S1_Factor + " and tbl_S1.ID_tbl_SalMaly=" + SalMaly);
                    foreach (DataRow dr in dtSearch.Rows)
                    {
                        if (dr["Vazyat_S1"].ToString() == "دائم") { Refuse = ".سند فاکتور فروش خدمت قطعی شده است، امکان حذف وجود ندارد"; break; }
                        if (dr["Created_By_Tb_N_S2"].ToString() != "tbl_FF_KHed") { Refuse = "امکان حذف سند فاکتور فروش خدمت وجود ندارد، ردیف هایی بصورت دستی به این سند اضافه شده است"; break; }
                    }
                }
                if (Refuse != "")
                {
                    MsgBox.ShowMessage(0, Refuse, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }

                // The grid row is held before any delete because the log reads its values later
                // and it is removed only after the commit.
                DataGridViewRow dg_del = dgForosh.Rows[dgForosh.CurrentRow.Index];
                // From here on, any false return becomes an exception, so the catch rolls back
                // everything done so far. Because the exception is bare, the message shown is the
                // default Exception text.
                Delete_S1(ID_S1_Factor);
                Aglam_Factor_class._ID_tbl_F = ID_FF_KHed;
                Aglam_Factor_class._Type_tbl_F = "tbl_FF_KHed";
                if (!Aglam_Factor_class.Delete_BY_ID_And_Type_tbl_Factor_Taransaction()) throw new Exception();
                files_Factor_class._ID_tbl_F = ID_FF_KHed;
                files_Factor_class._Type_tbl_F = "tbl_FF_KHed";
                if (!files_Factor_class.delete_By_ID_And_Type_tbl_F_Taransaction()) throw new Exception();
                hazine_class._ID_tbl_F = ID_FF_KHed;
                hazine_class._Type_tbl_F = "tbl_FF_KHed";
                if (!hazine_class.Delete_BY_ID_Type_tbl_Factor_Taransaction()) throw new Exception();
                factor_Forosh_Khedmat_class._ID_tbl_FF_KHed = ID_FF_KHed;
                if (!factor_Forosh_Khedmat_class.Delete_ID_tbl_FF_KHed_Taransaction()) throw new Exception();

                // The log uses the invoice number, party, date, amount, receipt ID and voucher ID.
                // A failed insert aborts the whole delete like any other step.
                log_class._Log_Description = "*" + "حذف فاکتور فروش خدمت" + "*" + Environment.NewLine;
                log_class._Log_Description += "شماره فاکتور" + "  : " + dgForosh["N_FF_KHed", dg_del.Index].Value + Environment.NewLine;
                log_class._Log_Description += "طرف حساب" + "  : " + dgForosh["Name_TarafHesab", dg_del.Index].Value + Environment.NewLine;
                log_class._Log_Description += "تاریخ" + "  : " + dgForosh["Dt_FF_KHed", dg_del.Index].Value + Environment.NewLine;
                log_class._Log_Description += "شماره دریافت" + "  : " + ID_DA + Environment.NewLine;
                log_class._Log_Description += "مبلغ" + "  : " + dgForosh["J_FF_KHed", dg_del.Index].Value + Environment.NewLine;
                log_class._Log_Description += "شماره عطف سند فاکتور" + "  : " + ID_S1_Factor + Environment.NewLine;
                log_class._Form_Name = "لیست فاکتور فروش خدمت";
                if (!log_class.insert1()) throw new Exception();

                // Receipt parts are removed only when the invoice has a receipt. Cheque dependents
                // go first (by cheque ID), then cheques, the two receipt detail tables and the
                // attachments, and finally the receipt row itself.
                if (ID_DA > 0)
                {
                    if (ID_S1_DA > 0) Delete_S1(ID_S1_DA);
                    // Read through the transaction, so it runs against the same open transaction
                    // as the deletes.
                    dtSearch = daryaft_Chek_class.select_Taransaction("select ID_tbl_Daryaft_Chek from tbl_Daryaft_Chek where ID_tbl_DA=" + ID_DA + " and ID_tbl_SalMaly=" + SalMaly);
                    foreach (DataRow dr in dtSearch.Rows)
                    {
                        v_ch_class._ID_tbl_Daryaft_Chek = long.Parse(dr["ID_tbl_Daryaft_Chek"].ToString());
                        if (!v_ch_class.Delete_By_ID_tbl_Daryaft_Chek_Taransaction()) throw new Exception();
                    }
                    daryaft_Chek_class._ID_tbl_DA = ID_DA;
                    if (!daryaft_Chek_class.Delete_By_ID_tbl_DA_Taransaction()) throw new Exception();
                    da_k_class._ID_tbl_DA = ID_DA;
                    if (!da_k_class.Delete_By_ID_tbl_DA_Taransaction()) throw new Exception();
                    da_h_class._ID_tbl_DA = ID_DA;
                    if (!da_h_class.Delete_By_ID_tbl_DA_Taransaction()) throw new Exception();
                    files_S1_class._ID_tbl = ID_DA;
                    files_S1_class._Typ_Tbl = "tbl_DA";
                    if (!files_S1_class.delete_By_ID_Typ_tbl_Taransaction()) throw new Exception();
                    da_class._ID_tbl_DA = ID_DA;
                    if (!da_class.Delete_Taransaction()) throw new Exception();
                }

                // The single commit point. Disposing and nulling objTrans means the catch and
                // later operations never see a used transaction.
                DataAccessLayer.objTrans.Commit();
                DataAccessLayer.objTrans.Dispose();
                DataAccessLayer.objTrans = null;
                // The grid row is removed only after the commit succeeds, and the list is then
                // reloaded.
                dgForosh.Rows.Remove(dg_del);
                btnRefresh_Forosh_Click(null, null);
            }
            catch (Exception exp)
            {
                MsgBox.ShowMessage(0, exp.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // The guard covers failures that happen before any transactional call, when there
                // may be nothing to roll back.
                if (DataAccessLayer.objTrans != null)
                {
                    DataAccessLayer.objTrans.Rollback();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;
                }
            }
            finally
            {
                // Runs on every path, including the early refusal returns inside the try.
                DataAccessLayer.con1.Close();
            }
        }

        /// <summary>
        /// Removes a voucher with its rows and attachments inside the open transaction.
        /// </summary>
        private void Delete_S1(long ID_tbl_S1)
        {
            // Deletes rows first, then the voucher's attachments, then the voucher header. Any
            // false result throws to the caller's catch, which rolls back the transaction.
            s2_class._ID_tbl_S1 = ID_tbl_S1;
            if (!s2_class.Delete_By_ID_tbl_S1_Taransaction()) throw new Exception();
            files_S1_class._ID_tbl = ID_tbl_S1;
            files_S1_class._Typ_Tbl = "tbl_S1";
            if (!files_S1_class.delete_By_ID_Typ_tbl_Taransaction()) throw new Exception();
            s1_class._ID_tbl_S1 = ID_tbl_S1;
            if (!s1_class.Delete_Taransaction()) throw new Exception();
        }
    }
}
