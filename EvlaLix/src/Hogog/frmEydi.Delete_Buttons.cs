/*
 * Holds the button handlers of the Eyd form: opening attachments, viewing the record's accounting
 * voucher, opening the payment form, closing the form, and deleting the record. Deleting is the
 * long path. After the user confirms, it checks that the fiscal year has no Ekhtetamye or
 * Bastan_HesabHaye_Sod_Zyany voucher and that the Eyd voucher is not in the "دائم" state. If a
 * group payment in tbl_PA1 is linked, it also checks that payment's voucher and its cheque-status
 * vouchers. Only then does it remove the Eyd side and, where linked, the payment side through
 * *_Taransaction calls, committing or rolling back DataAccessLayer.objTrans and always closing
 * con1. The handlers share form state such as ID_tbl_Eyd1, Variable_ID_tbl_S1 and dt_Old_Update,
 * where 0 means no record is loaded and the guarded handlers then do nothing.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlTypes;
using System.Windows.Forms;
using DorlaRex;
using FarsiMessageBox;
using DataLayer;
using ClassLayer;
using ClassLayer.Amaliyat_Paye;
using static ClassLayer.GlobalVars;
using ClassLayer.Amaliyat_Maly_Class;
using ClassLayer.Factor;
using ClassLayer.Hogog;

namespace EvlaLix.Hogog
{
    public partial class frmEydi : Form
    {
        private void btnPeyvast_Click(object sender, EventArgs e)
        {
            try
            {
                // Passes ID_tbl_Eyd1 with the type key "tbl_Eyd"; btnDel_Click deletes attachments
                // by the same ID and key, so the two must stay in step.
                AmaliyatKala_Anbar.frmPeyvast_Factor frm = new AmaliyatKala_Anbar.frmPeyvast_Factor(ID_tbl_Eyd1, "tbl_Eyd");
                frm.ShowDialog();
            }
            catch (Exception ex)
            {
                // A failure opening the dialog is only reported by its message; no form state
                // changes.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        /// <summary>
        /// Runs every blocking check first, using non-transactional selects, and returns or locks
        /// the form before any delete. It then deletes child rows before their headers, logs the
        /// deletion, commits and resets the form. Any false result from a delete becomes an
        /// exception, and the catch rolls the whole transaction back.
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            try
            {
                // ID_tbl_Eyd1 is 0 when no record is loaded and after a successful delete, so the
                // handler then does nothing, not even ask.
                if (ID_tbl_Eyd1 > 0)
                {
                    // The message box is given a YesNo button set with custom captions; the result
                    // is compared in the next line.
                    DialogResult res = MsgBox.ShowMessage(0, "عیدی حذف می شود آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                    // Deletion goes ahead only when the dialog returns DialogResult.No; any other
                    // result ends the handler, and the finally block still closes con1.
                    if (res == DialogResult.No)
                    {
                        // A true result lets the checks and deletes run; a false result skips them
                        // all and only locks the form's tools, leaving btnView_Sanad enabled.
                        if (Eydi_Class.Chek_AllReady_Updated(dt_Old_Update, ID_tbl_Eyd1))
                        {
                            // Looks for a voucher of type Ekhtetamye in the current fiscal year;
                            // any row found blocks the delete with a message that the year is
                            // closed.
                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmList_PayanKar");
                            if (dtSearch.Rows.Count > 0)
                            {
                                MsgBox.ShowMessage(0, ".سال مالی بسته شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                // Disabling the tools and then re-enabling btnView_Sanad is the
                                // lock used at each blocking point, so the voucher can still be
                                // viewed.
                                Change_Enable_Tools(false);
                                btnView_Sanad.Enabled = true;
                            }
                            else
                            {
                                // Checked only when no Ekhtetamye voucher exists; a
                                // Bastan_HesabHaye_Sod_Zyany voucher in the fiscal year also
                                // blocks the delete.
                                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmList_PayanKar");
                                if (dtSearch.Rows.Count > 0)
                                {
                                    MsgBox.ShowMessage(0, "عملیات بستن حساب های سود و زیانی صورت گرفته است.", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    Change_Enable_Tools(false);
                                    btnView_Sanad.Enabled = true;
                                }
                                else
                                {
                                    //چک کردن وضعیت سند عیدی
                                    dt_Old_S = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Select_S11", Variable_ID_tbl_S1, GlobalVars.Global_ID_tbl_SalMaly, "", "frmEydi");
                                    // Only the first row's Vazyat_S1 decides. An empty result
                                    // makes Rows[0] throw, and the catch shows that message with
                                    // nothing deleted.
                                    if (dt_Old_S.Rows[0]["Vazyat_S1"].ToString() == "دائم")
                                    {
                                        MsgBox.ShowMessage(0, ".سند عیدی انتخاب شده قطعی شده است، امکان حذف وجود ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                        Change_Enable_Tools(false);
                                        btnView_Sanad.Enabled = true;
                                    }
                                    else
                                    {
                                        // Unlike the other helper classes, which are form fields
                                        // reused across calls, this one is local and used only for
                                        // the group-payment delete.
                                        tbl_PA_Sayer1_Class pa_sayer_class = new tbl_PA_Sayer1_Class();
                                        // Both IDs stay 0 unless a linked group payment is found
                                        // below.
                                        long ID_tbl_PA1 = 0;
                                        long ID_tbl_S1_PA1 = 0;
                                        //چک کردن وجود سند پرداخت گروهی
                                        dtSearch = Pa_class.select($@"select tbl_Eyd.ID_tbl_PA1,tbl_PA1.ID_tbl_S1,tbl_PA1.N_PA1 from tbl_Eyd 
                                           inner join tbl_PA1 on tbl_Eyd.ID_tbl_PA1=tbl_PA1.ID_tbl_PA1
                                           where tbl_Eyd.ID_tbl_Eyd={ID_tbl_Eyd1.ToString()} and tbl_Eyd.ID_tbl_SalMaly={GlobalVars.Global_ID_tbl_SalMaly.ToString()}");
                                        // A row means the record is tied to a group payment in
                                        // tbl_PA1 for this fiscal year. The payment, its voucher
                                        // and its cheque-status vouchers are then deleted with the
                                        // record; with no row, only the record side is removed.
                                        if (dtSearch.Rows.Count > 0)
                                        {
                                            // Only the first joined row is used. A null ID_tbl_S1
                                            // converts to an empty string that long.Parse rejects,
                                            // so the catch reports it.
                                            ID_tbl_S1_PA1 = long.Parse(dtSearch.Rows[0]["ID_tbl_S1"].ToString());
                                            ID_tbl_PA1 = long.Parse(dtSearch.Rows[0]["ID_tbl_PA1"].ToString());
                                            //چک کردن وضعیت سند پرداخت گروهی
                                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Select_S11", ID_tbl_S1_PA1, GlobalVars.Global_ID_tbl_SalMaly, "", "frmEydi");
                                            // A finalized group payment voucher blocks the whole
                                            // delete, and the handler returns with no rows
                                            // removed.
                                            if (dtSearch.Rows[0]["Vazyat_S1"].ToString() == "دائم")
                                            {
                                                MsgBox.ShowMessage(0, ".سند پرداخت گروهی، برای عیدی انتخاب شده قطعی شده است، امکان حذف وجود ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                                return;
                                            }
                                            else
                                            {
                                                //چک کردن وضعیت سند حساب های سند پرداخت گروهی
                                                for (int i = 0; i < dtSearch.Rows.Count; i++)
                                                {
                                                    // Every row of the payment voucher must have
                                                    // Created_By_Tb_N_S2 equal to "tbl_PA1"; a single
                                                    // row from any other source stops the delete before
                                                    // anything is removed.
                                                    if (dtSearch.Rows[i]["Created_By_Tb_N_S2"].ToString() != "tbl_PA1")
                                                    {
                                                        MsgBox.ShowMessage(0, "امکان حذف سند پرداخت گروهی، برای عیدی انتخاب شده وجود ندارد، ردیف هایی بصورت دستی به این سند اضافه شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                                        return;
                                                    }
                                                }
                                                // Reads the payment's cheque rows for this fiscal
                                                // year up front, so every cheque-status voucher can
                                                // be checked before any delete starts.
                                                DataTable dtPCh = new DataTable();
                                                dtPCh = S1_Class.select("select ID_tbl_P_Ch1,ID_tbl_D_Ch from tbl_P_Ch1 where ID_tbl_PA1=" + ID_tbl_PA1.ToString() + " AND tbl_P_Ch1.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                                                for (int i = 0; i < dtPCh.Rows.Count; i++)
                                                {
                                                    dtSearch = S1_Class.select("select ID_tbl_S1 from tbl_V_P_Ch1 where ID_tbl_P_Ch1=" + dtPCh.Rows[i]["ID_tbl_P_Ch1"].ToString());
                                                    // Starts at index 1, so the first voucher row
                                                    // returned for each cheque is neither checked here
                                                    // nor deleted in the matching loop below; the two
                                                    // loops must keep the same start.
                                                    for (int j = 1; j < dtSearch.Rows.Count; j++)
                                                    {
                                                        // Each cheque-status voucher is loaded by its ID. An
                                                        // empty result is passed over rather than throwing,
                                                        // unlike the Eyd and payment vouchers above.
                                                        dtSearch1 = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Select_S11", Convert.ToInt64(dtSearch.Rows[j]["ID_tbl_S1"].ToString()), GlobalVars.Global_ID_tbl_SalMaly, "", "frmPardakht");
                                                        if (dtSearch1.Rows.Count > 0)
                                                        {
                                                            // As with the other vouchers, only the first row's
                                                            // Vazyat_S1 is tested; "دائم" blocks the whole
                                                            // delete.
                                                            if (dtSearch1.Rows[0]["Vazyat_S1"].ToString() == "دائم")
                                                            {
                                                                MsgBox.ShowMessage(0, "سند وضعیت چک در این پرداخت گروهی قطعی شده است، امکان حذف وجود ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                                                return;
                                                            }
                                                            else
                                                            {
                                                                for (int k = 0; k < dtSearch1.Rows.Count; k++)
                                                                {
                                                                    // Every row of a cheque-status voucher must come
                                                                    // from "tbl_V_P_Ch1"; any other source blocks the
                                                                    // delete.
                                                                    if (dtSearch1.Rows[k]["Created_By_Tb_N_S2"].ToString() != "tbl_V_P_Ch1")
                                                                    {
                                                                        MsgBox.ShowMessage(0, "امکان حذف سند وضعیت چک در این پرداخت گروهی وجود ندارد، ردیف هایی بصورت دستی به این سند اضافه شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                                                        return;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }

                                                //حذف فایل پیوست عیدی
                                                files_F_class._ID_tbl_F = ID_tbl_Eyd1;
                                                // The type key "tbl_Eyd" must match the one
                                                // btnPeyvast_Click passes when attachments are
                                                // added.
                                                files_F_class._Type_tbl_F = "tbl_Eyd";
                                                // From here on every delete returns a bool; false is
                                                // turned into a plain Exception. Its generic message
                                                // is what the catch shows before rolling back
                                                // everything already deleted.
                                                if (!files_F_class.delete_By_ID_And_Type_tbl_F_Taransaction())
                                                    throw new System.Exception();

                                                //حذف اقلام عیدی
                                                Aglm_Eydi_Class._ID_tbl_Eyd = ID_tbl_Eyd1;
                                                // The record's items are removed before the Eyd row
                                                // they belong to.
                                                if (!Aglm_Eydi_Class.Delete_BY_ID_tbl_Eyd_Taransaction())
                                                    throw new Exception();

                                                // Eydi_Class is a shared form field, so its ID is
                                                // set right before the call.
                                                Eydi_Class._ID_tbl_Eyd = ID_tbl_Eyd1;
                                                if (!Eydi_Class.Delete_Taransaction())
                                                    throw new System.Exception();

                                                //حذف جدول تفصیل سند حسابداری عیدی
                                                this.s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                                                // s2_class, files_S1_Class and S1_Class are reused
                                                // for every voucher below. Their ID, and the type
                                                // for files, must be set before each call, or the
                                                // previous voucher's values would be used.
                                                if (!this.s2_class.Delete_By_ID_tbl_S1_Taransaction())
                                                    throw new System.Exception();

                                                //حذف جدول فایل سند حسابداری عیدی
                                                this.files_S1_Class._ID_tbl = Variable_ID_tbl_S1;
                                                this.files_S1_Class._Typ_Tbl = "tbl_S1";
                                                if (!this.files_S1_Class.delete_By_ID_Typ_tbl_Taransaction())
                                                    throw new System.Exception();

                                                //حذف جدول سند حسابداری عیدی
                                                S1_Class._ID_tbl_S1 = Variable_ID_tbl_S1;
                                                // In each voucher group the S1 header row is deleted
                                                // last, after its detail and file rows.
                                                if (!S1_Class.Delete_Taransaction())
                                                    throw new System.Exception();

                                                // Walks the same cheque list as the check loop,
                                                // re-reading the voucher IDs through
                                                // select_Taransaction rather than select.
                                                for (int i = 0; i < dtPCh.Rows.Count; i++)
                                                {
                                                    dtSearch = S1_Class.select_Taransaction("select ID_tbl_S1 from tbl_V_P_Ch1 where ID_tbl_P_Ch1=" + dtPCh.Rows[i]["ID_tbl_P_Ch1"].ToString());
                                                    // Same start index as the check loop, so only the
                                                    // vouchers that were checked are deleted.
                                                    for (int j = 1; j < dtSearch.Rows.Count; j++)
                                                    {
                                                        //حذف جدول فایل سند حسابداری وضعیت چک های این پرداخت گروهی
                                                        this.files_S1_Class._ID_tbl = Convert.ToInt64(dtSearch.Rows[j]["ID_tbl_S1"].ToString());
                                                        // For each cheque-status voucher the order is files,
                                                        // details, then header; the ID is converted again
                                                        // for each of the three calls.
                                                        this.files_S1_Class._Typ_Tbl = "tbl_S1";
                                                        if (!this.files_S1_Class.delete_By_ID_Typ_tbl_Taransaction())
                                                            throw new System.Exception();

                                                        //حذف جدول تفصیل سند حسابداری وضعیت چک های این پرداخت گروهی
                                                        this.s2_class._ID_tbl_S1 = Convert.ToInt64(dtSearch.Rows[j]["ID_tbl_S1"].ToString());
                                                        if (!this.s2_class.Delete_By_ID_tbl_S1_Taransaction())
                                                            throw new System.Exception();

                                                        //حذف جدول سند حسابداری وضعیت چک های این پرداخت گروهی
                                                        S1_Class._ID_tbl_S1 = Convert.ToInt64(dtSearch.Rows[j]["ID_tbl_S1"].ToString());
                                                        if (!S1_Class.Delete_Taransaction())
                                                            throw new System.Exception();
                                                    }
                                                }
                                                //حذف جدول تفصیل سند حسابداری پرداخت گروهی
                                                this.s2_class._ID_tbl_S1 = ID_tbl_S1_PA1;
                                                // The payment voucher is removed only after all
                                                // cheque-status vouchers of its cheques are gone.
                                                if (!this.s2_class.Delete_By_ID_tbl_S1_Taransaction())
                                                    throw new System.Exception();

                                                //حذف جدول فایل سند حسابداری پرداخت گروهی
                                                this.files_S1_Class._ID_tbl = ID_tbl_S1_PA1;
                                                this.files_S1_Class._Typ_Tbl = "tbl_S1";
                                                if (!this.files_S1_Class.delete_By_ID_Typ_tbl_Taransaction())
                                                    throw new System.Exception();

                                                //حذف جدول سند حسابداری پرداخت گروهی
                                                S1_Class._ID_tbl_S1 = ID_tbl_S1_PA1;
                                                if (!S1_Class.Delete_Taransaction())
                                                    throw new System.Exception();


                                                //حذف جدول چک های پرداخت گروهی
                                                dtSearch = pardakht_Chek_class.select_Taransaction($"select ID_tbl_P_Ch1,ID_tbl_D_Ch from tbl_P_Ch1 where ID_tbl_PA1={ID_tbl_PA1.ToString()}");
                                                // Unlike dtPCh, this cheque query has no fiscal-year
                                                // filter, so it takes every tbl_P_Ch1 row of the
                                                // payment.
                                                for (int i = 0; i < dtSearch.Rows.Count; i++)
                                                {
                                                    v_p_ch_class._ID_tbl_P_Ch1 = Convert.ToInt64(dtSearch.Rows[i]["ID_tbl_P_Ch1"].ToString());
                                                    // Removes the cheque-status rows of this cheque
                                                    // before the cheque row itself is deleted.
                                                    if (!v_p_ch_class.Delete_By_ID_tbl_P_Ch1_Taransaction())
                                                        throw new System.Exception();

                                                    // Clears the used flag of the cheque referenced by
                                                    // ID_tbl_D_Ch, so it is no longer marked as used
                                                    // once this payment is gone.
                                                    chek_class._ID_tbl_D_Ch = Convert.ToInt32(dtSearch.Rows[i]["ID_tbl_D_Ch"].ToString());
                                                    chek_class._Used_N_Ch = false;

                                                    // A false result here also throws, undoing the
                                                    // deletes and earlier flag updates together.
                                                    if (!chek_class.Update_Used_N_Ch_Taransaction())
                                                        throw new System.Exception();


                                                }
                                                pardakht_Chek_class._ID_tbl_PA1 = ID_tbl_PA1;
                                                // Deletes all tbl_P_Ch1 rows of the payment at once,
                                                // after their status rows are gone and their cheques
                                                // are unflagged.
                                                if (!pardakht_Chek_class.Delete_BY_ID_PA1_Taransaction())
                                                    throw new System.Exception();

                                                // حذف جدول ریز پرداخت
                                                Riz_PA_Class._ID_tbl_PA1 = ID_tbl_PA1;
                                                // The payment's detail, payer and other-payment rows
                                                // are removed by ID_tbl_PA1 before the tbl_PA1 row
                                                // itself.
                                                if (!Riz_PA_Class.Delete_By_ID_tbl_PA1_Taransaction())
                                                    throw new Exception();

                                                // حذف جدول نام پرداخت کننده
                                                Pa_h_class._ID_tbl_PA1 = ID_tbl_PA1;
                                                if (!Pa_h_class.Delete_By_ID_tbl_PA1_Taransaction())
                                                    throw new Exception();

                                                // حذف جدول پرداخت های سایر
                                                pa_sayer_class._ID_tbl_PA1 = ID_tbl_PA1;
                                                if (!pa_sayer_class.Delete_By_ID_tbl_PA1_Taransaction())
                                                    throw new Exception();

                                                //حذف جدول فایل سند
                                                files_S1_Class._ID_tbl = ID_tbl_PA1;
                                                // Payment attachments are keyed by the payment ID
                                                // with type "tbl_PA1", not by its voucher ID, which
                                                // was handled above under "tbl_S1".
                                                files_S1_Class._Typ_Tbl = "tbl_PA1";
                                                if (!files_S1_Class.delete_By_ID_Typ_tbl_Taransaction())
                                                    throw new System.Exception();

                                                //حذف جدول حسابداری پرداخت
                                                Pa_class._ID_tbl_PA1 = ID_tbl_PA1;
                                                // The tbl_PA1 row goes last, after every table that
                                                // refers to it by ID_tbl_PA1.
                                                if (!Pa_class.Delete_Taransaction())
                                                    throw new Exception();
                                            }



                                        }
                                        else
                                        {
                                            // No group payment is linked. The same Eyd-side
                                            // deletes as above run in the same order, and no
                                            // payment data is touched.
                                            files_F_class._ID_tbl_F = ID_tbl_Eyd1;
                                            files_F_class._Type_tbl_F = "tbl_Eyd";
                                            if (!files_F_class.delete_By_ID_And_Type_tbl_F_Taransaction())
                                                throw new System.Exception();


                                            Aglm_Eydi_Class._ID_tbl_Eyd = ID_tbl_Eyd1;
                                            if (!Aglm_Eydi_Class.Delete_BY_ID_tbl_Eyd_Taransaction())
                                                throw new Exception();



                                            Eydi_Class._ID_tbl_Eyd = ID_tbl_Eyd1;
                                            if (!Eydi_Class.Delete_Taransaction())
                                                throw new System.Exception();

                                            //حذف جدول تفصیل سند حسابداری عیدی
                                            this.s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                                            if (!this.s2_class.Delete_By_ID_tbl_S1_Taransaction())
                                                throw new System.Exception();

                                            //حذف جدول فایل سند حسابداری عیدی
                                            this.files_S1_Class._ID_tbl = Variable_ID_tbl_S1;
                                            this.files_S1_Class._Typ_Tbl = "tbl_S1";
                                            if (!this.files_S1_Class.delete_By_ID_Typ_tbl_Taransaction())
                                                throw new System.Exception();

                                            S1_Class._ID_tbl_S1 = Variable_ID_tbl_S1;
                                            if (!S1_Class.Delete_Taransaction())
                                                throw new System.Exception();

                                        }

                                        // Starts from an empty string so an earlier description is
                                        // not carried over. The number and amount are read from
                                        // the text boxes here, before the reset below clears them.
                                        log_class._Log_Description = "";
                                        log_class._Log_Description += "*حذف عیدی*" + Environment.NewLine;
                                        log_class._Log_Description += "شماره عیدی: " + txtN_Eyd.Text + Environment.NewLine;
                                        log_class._Log_Description += "مبلغ: " + txtSum_Mablagh.Text + Environment.NewLine;
                                        log_class._Form_Name = "فرم ثبت عیدی";
                                        // The log insert runs before the commit; a false result
                                        // throws, so the deletion and its log entry stand or fall
                                        // together.
                                        if (!log_class.insert1())
                                            throw new System.Exception();

                                        // Commits all deletes and flag updates made since the
                                        // first transactional call.
                                        DataLayer.DataAccessLayer.objTrans.Commit();
                                        DataLayer.DataAccessLayer.objTrans.Dispose();
                                        // Setting the field to null keeps the catch block from
                                        // rolling back a transaction that is already committed,
                                        // for example if a later reset step throws.
                                        DataLayer.DataAccessLayer.objTrans = null;
                                        // Runs only after a successful commit.
                                        create_Number_Eydi();
                                        txtAuto_Karkard.Text = "0";
                                        txtNoAuto_Karkard.Text = "0";
                                        txtGhibt.Text = "0";
                                        txtKasr_Kar.Text = "0";
                                        txtMbg_Ml.Text = "0";
                                        txtSum_Mablagh.Text = "0";
                                        dg.Rows.Clear();
                                        dg.DataSource = null;
                                        // Resetting both IDs to 0 makes the guards in btnDel,
                                        // btnView_Sanad and btnPardakht1 ignore the deleted
                                        // record.
                                        Variable_ID_tbl_S1 = 0;
                                        ID_tbl_Eyd1 = 0;
                                        btnPardakht1.Enabled = false;
                                        btnDel.Enabled = false;
                                        btnDel_Row.Enabled = false;
                                        // Cleared together with the buttons, leaving the form as
                                        // if no saved record were loaded.
                                        is_Save_Final = false;
                                        MsgBox.ShowMessage(0, ".عیدی با موفقیت حذف گردید", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                                    }
                                }
                            }

                        }
                        else
                        {
                            // Reached when Chek_AllReady_Updated returns false: nothing is deleted
                            // and only voucher viewing stays enabled.
                            Change_Enable_Tools(false);
                            btnView_Sanad.Enabled = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // Rollback runs only while a transaction is held. It is null after a successful
                // commit, so a failure during the later reset does not undo the delete.
                if (DataAccessLayer.objTrans != null)
                {
                    DataAccessLayer.objTrans.Rollback();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;
                }
            }
            finally
            {
                // Runs on every exit, including the early returns and the path where deletion was
                // not confirmed.
                DataAccessLayer.con1.Close();
            }
        }
        private void btnView_Sanad_Click(object sender, EventArgs e)
        {
            try
            {
                // Variable_ID_tbl_S1 is 0 when no voucher is loaded and after a delete, so nothing
                // opens then.
                if (Variable_ID_tbl_S1 > 0)
                {


                    // Opens the voucher modally, with "frmEydi" as the calling form's name.
                    Amaliyat_Maly.frmSanad frm = new Amaliyat_Maly.frmSanad(Variable_ID_tbl_S1, "frmEydi", "");
                    frm.ShowDialog();

                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        /// <summary>
        /// Opens the payment dialog for the loaded record, first checking the user's permission and
        /// dt_Old_Update, then reloading data after the dialog closes.
        /// </summary>
        private void btnPardakht1_Click(object sender, EventArgs e)
        {
            try
            {
                if (ID_tbl_Eyd1 > 0)
                {
                    // A null permission row means the user lacks itmPardakht_Save_Edit, and the
                    // handler stops with a message.
                    DataRow pr = GlobalVars.userr_class.GetUserPermission("itmPardakht_Save_Edit");

                    if (pr == null)
                    {
                        MsgBox.ShowMessage(0, ".کاربر مجوز ثبت و ویرایش رسید پرداخت را ندارد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }

                    if (ID_tbl_Eyd1 > 0)
                    {
                        // Here a false result closes the whole form, whereas the delete handler
                        // only locks its tools on the same result.
                        if (!Eydi_Class.Chek_AllReady_Updated(dt_Old_Update, ID_tbl_Eyd1))
                        {
                            // The flag is set before Close so the closing code can tell this exit
                            // apart from a normal one.
                            Close_This_Page_Without_Update = "Close_Without_Update";
                            Close();
                            return;
                        }
                    }

                    // Uses the same tbl_Eyd–tbl_PA1 join as the delete handler to find a payment
                    // already linked to this record in the fiscal year.
                    dtSearch = S1_Class.select("select tbl_Eyd.ID_tbl_PA1,N_PA1 from tbl_Eyd\r\n                                        inner join tbl_PA1 on tbl_Eyd.ID_tbl_PA1=tbl_PA1.ID_tbl_PA1\r\n                                        where ID_tbl_Eyd=" + ID_tbl_Eyd1.ToString() + " and tbl_Eyd.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        // An existing payment is opened by its ID_tbl_PA1, together with the
                        // record ID and the "P_Eyd" context.
                        Amaliyat_Maly.frmPardakht1 frm = new Amaliyat_Maly.frmPardakht1(Convert.ToInt64(dtSearch.Rows[0]["ID_tbl_PA1"].ToString()), ID_tbl_Eyd1, "P_Eyd");
                        frm.ShowDialog();
                    }
                    else
                    {
                        // With no linked payment, 0 is passed as the payment ID, together with the
                        // same record ID and context.
                        Amaliyat_Maly.frmPardakht1 frm = new Amaliyat_Maly.frmPardakht1(0, ID_tbl_Eyd1, "P_Eyd");
                        frm.ShowDialog();
                    }
                    // Load_dt runs after either dialog closes, whether or not anything was saved
                    // in it.
                    Load_dt();

                }
            }
            catch (Exception ex)
            {
                // Errors from the permission check, the lookup or the dialog are only reported; no
                // state is reset.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        private void btnBack_Click(object sender, EventArgs e)
        {
            // Closes without any checks and without setting Close_This_Page_Without_Update.
            Close();
        }

    }
}
