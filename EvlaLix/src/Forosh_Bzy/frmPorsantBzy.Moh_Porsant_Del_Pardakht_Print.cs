/*
 * Implements the commission-calculation tab of a marketer-commission form: resetting it for a new
 * calculation, opening its accounting voucher, deleting it together with any group payment made
 * for it, opening that payment, printing, and keyboard shortcuts. The handlers share the form's
 * state fields: ID_tbl_Moh_Porsant1 for the current calculation, Variable_ID_tbl_S1 for its
 * voucher, and dtSearch as a scratch table reused by many queries. Deletion goes through a chain
 * of refusal checks first. It then deletes child rows before their headers, using the
 * *_Taransaction methods, and commits or rolls back DataAccessLayer.objTrans. Most handlers end by
 * enabling or disabling buttons, and the shortcut handler checks that state before calling a
 * handler.
 */
namespace EvlaLix.Forosh_Bzy
{
    using System;
    using System.Data;
    using System.Windows.Forms;
    using DorlaRex;

    using DevComponents.DotNetBar.Controls;
    using DevComponents.DotNetBar;


    using DataLayer;
    using FarsiMessageBox;

    using ClassLayer;
    using ClassLayer.Amaliyat_Paye;
    using ClassLayer.Amaliyat_Maly_Class;

    using ClassLayer.Forosh_Bzy;


    using EvlaLix.Amaliyat_Maly;
    using EvlaLix.Reports;

    public partial class frmPorsantBzy : Form
    {
        /// <summary>
        /// Returns the tab to a blank new-calculation state: clears IDs, inputs, totals and all
        /// three grids, unlocks editing, and fills a fresh number, the combo lists and a default
        /// date range and description.
        /// </summary>
        private void btnNew_Moh_Porsant_Click(object sender, EventArgs e)
        {
            try
            {
                // Zeroing both IDs makes later handlers treat the tab as unsaved, so view-voucher,
                // delete, pay and print do nothing until a record is loaded.
                Variable_ID_tbl_S1 = 0;
                ID_tbl_Moh_Porsant1 = 0;

                NuSetMoh_Porsant_Bazaryab1 = 0;

                this.txtNu_Moh_Porsant.Text = "";
                this.txtDc_Moh_Porsant.Text = "";
                this.txtDt1_Moh_Porsant.Text = "";
                this.txtDt2_Moh_Porsant.Text = "";

                this.Lbl_Mbg_Porsant_tbl_FF.Text = "0";
                this.Lbl_Mbg_Porsant_tbl_FBB.Text = "0";
                this.Lbl_Mbg_Porsant_tbl_FF_KHed.Text = "0";
                this.Lbl_Mbg_Porsant_tbl_FFB_KHed.Text = "0";

                // Setting DataSource to null first detaches any bound table, so Rows.Clear acts on
                // an unbound grid.
                this.dgFactors.DataSource = null;
                this.dgFactors.Rows.Clear();

                this.dgAglam_Factors.DataSource = null;
                this.dgAglam_Factors.Rows.Clear();

                this.dgBazaryab_Aglm_Moh_Porsant.DataSource = null;
                this.dgBazaryab_Aglm_Moh_Porsant.Rows.Clear();

                // Delete, voucher view and payment need a saved calculation, so they stay disabled
                // until one is loaded.
                cmbOld_Moh_Porsant.Enabled = true;
                cmd_SetMoh_Porsant_Bazaryab.Enabled = true;
                btnSave_Moh_Porsant.Enabled = true;
                btnMoh_Porsant.Enabled = true;
                btnDel_Moh_Porsant.Enabled = false;
                btnView_Sanad.Enabled = false;
                btnPardakht.Enabled = false;

                // txtNu_Moh_Porsant was emptied above, so the description built at the end only
                // carries a number if this call has filled it. That is why this call comes before
                // the description is composed.
                Create_Number_Moh_Porsant();
                Load_cmdOld_SetMoh_Porsant_Bazaryab();
                Load_cmbOld_Moh_Porsant();

                txtDt1_Moh_Porsant.Text = GlobalVars.Global_BeginDate_SalMaly;
                // Combines the first five characters of the fiscal year's end date with characters
                // 5 to 9 of today's Shamsi date. For yyyy/MM/dd values such as an end date of
                // 1402/12/29 and today 1403/01/15, this gives 1402/01/15: the fiscal year's year
                // with today's month and day.
                txtDt2_Moh_Porsant.Text = GlobalVars.Global_EndDate_SalMaly.Substring(0, 5) + tarikh_shamsi.miladi_to_shamsi(DateTime.Now).ToString().Substring(5, 5);

                // The description embeds the number and both dates, so it must be built after all
                // three text boxes are set.
                txtDc_Moh_Porsant.Text = " محاسبه پورسانت بازاریاب به شماره " + txtNu_Moh_Porsant.Text.Trim() + " - از تاریخ " + txtDt1_Moh_Porsant.Text.Trim() + " - تا تاریخ " + txtDt2_Moh_Porsant.Text.Trim();
            }
            catch (Exception ex)
            {
                // Any failure while resetting is only reported, and the form stays in whatever
                // partial state it reached.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Opens the accounting voucher of the loaded calculation in a modal frmSanad, tagged with
        /// the source table name tbl_Moh_Porsant.
        /// </summary>
        private void btnView_Sanad_Click(object sender, EventArgs e)
        {
            try
            {
                // A zero voucher ID means nothing is saved yet, so the click is ignored silently.
                if (Variable_ID_tbl_S1 > 0 == true)
                    new Amaliyat_Maly.frmSanad(Variable_ID_tbl_S1, "tbl_Moh_Porsant", "").ShowDialog();
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Deletes the loaded calculation, its voucher and, when a group payment is linked, that
        /// payment with its cheque-status vouchers and cheque rows, all in one transaction. A
        /// series of checks refuses the delete first.
        /// </summary>
        private void btnDel_Moh_Porsant_Click(object sender, EventArgs e)
        {
            try
            {
              

                // With no loaded calculation the handler does nothing, although the finally block
                // still closes the connection.
                if (ID_tbl_Moh_Porsant1 > 0)
                {

                    // The deletion continues only when the dialog returns DialogResult.No. Any
                    // other result leaves the data untouched.
                    var result = MsgBox.ShowMessage(0, "محاسبه پورسانت تعیین شده حذف می شود آیا مطمئن هستید", "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                    if (result == DialogResult.No)
                    {
                        // A closing voucher of type Ekhtetamye in the current fiscal year blocks
                        // deletion. Save and delete are disabled and only viewing the voucher
                        // stays possible.
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmPorsantBzy");
                        if (dtSearch.Rows.Count > 0)
                        {
                            MsgBox.ShowMessage(0, ".سال مالی بسته شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            btnSave_Moh_Porsant.Enabled = false;
                            btnDel_Moh_Porsant.Enabled = false;
                            btnView_Sanad.Enabled = true;
                            return;
                        }
                        // Likewise, a Bastan_HesabHaye_Sod_Zyany voucher in the fiscal year blocks
                        // deletion with the same button state.
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmPorsantBzy");
                        if (dtSearch.Rows.Count > 0)
                        {
                            MsgBox.ShowMessage(0, "عملیات بستن حساب های سود و زیانی صورت گرفته است.", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            btnSave_Moh_Porsant.Enabled = false;
                            btnDel_Moh_Porsant.Enabled = false;
                            btnView_Sanad.Enabled = true;
                            return;
                        }

                        // When the record no longer matches the copy in dt_Old_Update_Moh_Porsant,
                        // the form is reset instead of deleting.
                        if (!Moh_Porsant_Class.Chek_AllReady_Updated(dt_Old_Update_Moh_Porsant, ID_tbl_Moh_Porsant1))
                        {
                            btnNew_Moh_Porsant_Click(null, null);
                            return;
                        }

                        // A commission voucher whose Vazyat_S1 is دائم cannot be deleted. Only the
                        // first returned row is inspected.
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Select_S11", Variable_ID_tbl_S1, GlobalVars.Global_ID_tbl_SalMaly, "", "frmPorsantBzy");
                        if (dtSearch.Rows[0]["Vazyat_S1"].ToString() == "دائم")
                        {
                            MsgBox.ShowMessage(0, ".سند پورسانت بازاریاب انتخاب شده قطعی شده است، امکان حذف وجود ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            btnSave_Moh_Porsant.Enabled = false;
                            btnDel_Moh_Porsant.Enabled = false;
                            btnView_Sanad.Enabled = true;
                            return;
                        }

                        // The helper objects below are each reused for several deletes by
                        // resetting their ID properties before every call.
                        tbl_Files_S1_Class files_s1_class = new tbl_Files_S1_Class();

                        tbl_PA1_Class PA1_Class = new tbl_PA1_Class();
                        tbl_P_Ch1_Class P_Ch1_Class = new tbl_P_Ch1_Class();
                        tbl_V_P_Ch1_Class V_P_Ch1_Class = new tbl_V_P_Ch1_Class();
                        tbl_PA_H1_Class PA_H1_Class = new tbl_PA_H1_Class();
                        tbl_PA_Sayer1_Class PA_Sayer1_Class = new tbl_PA_Sayer1_Class();
                        tbl_Riz_PA1_Class riz_pa1_class = new tbl_Riz_PA1_Class();
                        tbl_D_Ch_Class d_ch_class = new tbl_D_Ch_Class();
                        DataTable dt_Select_S1 = new DataTable();
                        DataTable dt_Select_P_Ch1 = new DataTable();
                        long ID_tbl_PA1 = 0;
                        long ID_tbl_S1 = 0;
                        // Finds the group payment (tbl_PA1) linked to this calculation in the
                        // current fiscal year. An empty result means no payment was made, and the
                        // else branch deletes only the calculation.
                        dtSearch = PA1_Class.select("select tbl_Moh_Porsant.ID_tbl_PA1,tbl_PA1.ID_tbl_S1,tbl_PA1.N_PA1 from tbl_Moh_Porsant \r\n                                           inner join tbl_PA1 on tbl_Moh_Porsant.ID_tbl_PA1=tbl_PA1.ID_tbl_PA1\r\n                                           where tbl_Moh_Porsant.ID_tbl_Moh_Porsant=" + ID_tbl_Moh_Porsant1.ToString() + " and tbl_Moh_Porsant.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + "");
                        if (dtSearch.Rows.Count > 0)
                        {
                            ID_tbl_S1 = long.Parse(dtSearch.Rows[0]["ID_tbl_S1"].ToString());
                            ID_tbl_PA1 = long.Parse(dtSearch.Rows[0]["ID_tbl_PA1"].ToString());

                            // The payment's own voucher is checked next. dtSearch now holds its
                            // rows and is scanned by the loop that follows.
                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Select_S11", ID_tbl_S1, GlobalVars.Global_ID_tbl_SalMaly, "", "frmPorsantBzy");
                            if (dtSearch.Rows[0]["Vazyat_S1"].ToString() == "دائم")
                            {
                                MsgBox.ShowMessage(0, ".سند پرداخت گروهی، برای پورسانت بازاریاب انتخاب شده قطعی شده است، امکان حذف وجود ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }


                            // Every row of the payment voucher must have been generated from
                            // tbl_PA1. One manually added row blocks the whole deletion, so hand
                            // edits are never removed silently.
                            for (int i = 0; i < dtSearch.Rows.Count; i++)
                            {
                                if (dtSearch.Rows[i]["Created_By_Tb_N_S2"].ToString() != "tbl_PA1")
                                {
                                    MsgBox.ShowMessage(0, "امکان حذف سند پرداخت گروهی، برای پورسانت بازاریاب انتخاب شده وجود ندارد، ردیف هایی بصورت دستی به این سند اضافه شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    btnSave_Moh_Porsant.Enabled = false;
                                    btnDel_Moh_Porsant.Enabled = false;
                                    btnView_Sanad.Enabled = true;
                                    return;
                                }
                            }



                            // Loads the cheques of the payment. This table is read again after the
                            // commission records are deleted, to find the cheque-status vouchers
                            // to delete and the cheques to release.
                            dt_Select_P_Ch1 = s1_class.select("select ID_tbl_P_Ch1,ID_tbl_D_Ch from tbl_P_Ch1 where ID_tbl_PA1=" + ID_tbl_PA1.ToString() + " AND tbl_P_Ch1.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + "");
                            for (int i = 0; i < dt_Select_P_Ch1.Rows.Count; i++)
                            {
                                dtSearch = s1_class.select("select ID_tbl_S1 from tbl_V_P_Ch1 where ID_tbl_P_Ch1=" + dt_Select_P_Ch1.Rows[i]["ID_tbl_P_Ch1"].ToString() + "");
                                for (int j = 1; j < dtSearch.Rows.Count; j++)//ردیف اول برای مانده قبل است
                                {
                                    // Each cheque-status voucher must be neither permanent nor
                                    // contain rows created outside tbl_V_P_Ch1. Otherwise deletion
                                    // stops before anything is removed.
                                    dt_Select_S1 = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Select_S11", long.Parse(dtSearch.Rows[j]["ID_tbl_S1"].ToString()), GlobalVars.Global_ID_tbl_SalMaly, "", "frmPardakht");
                                    if (dt_Select_S1.Rows.Count > 0 && dt_Select_S1.Rows[0]["Vazyat_S1"].ToString() == "دائم")
                                    {
                                        MsgBox.ShowMessage(0, "سند وضعیت چک در این پرداخت گروهی قطعی شده است، امکان حذف وجود ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        return;
                                    }

                                    for (int k = 0; k < dt_Select_S1.Rows.Count; k++)
                                    {
                                        if (dt_Select_S1.Rows[k]["Created_By_Tb_N_S2"].ToString() != "tbl_V_P_Ch1")
                                        {
                                            MsgBox.ShowMessage(0, "امکان حذف سند وضعیت چک در این پرداخت گروهی وجود ندارد، ردیف هایی بصورت دستی به این سند اضافه شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                            return;
                                        }
                                    }
                                }
                            }


                            // From here on nothing is refused. For each voucher, the rows
                            // (s2_class) and attached files go before the header (s1_class). Any
                            // false return throws so that the catch block rolls everything back.
                            s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                            if (!s2_class.Delete_By_ID_tbl_S1_Taransaction()) throw new Exception();
                            files_s1_class._ID_tbl = Variable_ID_tbl_S1;
                            files_s1_class._Typ_Tbl = "tbl_S1";
                            if (!files_s1_class.delete_By_ID_Typ_tbl_Taransaction()) throw new Exception();
                            s1_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                            if (!s1_class.Delete_Taransaction()) throw new Exception();




                            // The per-marketer commission rows are removed before the calculation
                            // header they belong to.
                            Bzy_Moh_Porsant_Class._ID_tbl_Moh_Porsant = ID_tbl_Moh_Porsant1;
                            if (!Bzy_Moh_Porsant_Class.Delete_By_ID_tbl_Moh_Porsant_Taransaction()) throw new Exception();
                            Moh_Porsant_Class._ID_tbl_Moh_Porsant = ID_tbl_Moh_Porsant1;
                            if (!Moh_Porsant_Class.Delete_Taransaction()) throw new Exception();












                            // Deletes each cheque-status voucher found earlier, again skipping the
                            // first row of each query result, reading through select_Taransaction
                            // inside the open transaction.
                            for (int i = 0; i < dt_Select_P_Ch1.Rows.Count; i++)
                            {
                                dtSearch = s1_class.select_Taransaction("select ID_tbl_S1 from tbl_V_P_Ch1 where ID_tbl_P_Ch1=" + dt_Select_P_Ch1.Rows[i]["ID_tbl_P_Ch1"].ToString() + "");
                                for (int j = 1; j < dtSearch.Rows.Count; j++)//ردیف اول برای مانده قبل است
                                {
                                    //حذف فایلهای ردیفهای سند وضعیت چک 
                                    files_s1_class._ID_tbl = long.Parse(dtSearch.Rows[j]["ID_tbl_S1"].ToString());
                                    files_s1_class._Typ_Tbl = "tbl_S1";
                                    if (!files_s1_class.delete_By_ID_Typ_tbl_Taransaction()) throw new Exception();
                                    //حذف ردیفهای سند
                                    s2_class._ID_tbl_S1 = long.Parse(dtSearch.Rows[j]["ID_tbl_S1"].ToString());
                                    if (!s2_class.Delete_By_ID_tbl_S1_Taransaction()) throw new Exception();
                                    //حدف سند
                                    s1_class._ID_tbl_S1 = long.Parse(dtSearch.Rows[j]["ID_tbl_S1"].ToString());
                                    if (!s1_class.Delete_Taransaction()) throw new Exception();
                                }

                            }









                            // Then the payment's own voucher is deleted, in the same order of
                            // rows, files, header.
                            s2_class._ID_tbl_S1 = ID_tbl_S1;
                            if (!s2_class.Delete_By_ID_tbl_S1_Taransaction()) throw new Exception();
                            files_s1_class._ID_tbl = ID_tbl_S1;
                            files_s1_class._Typ_Tbl = "tbl_S1";
                            if (!files_s1_class.delete_By_ID_Typ_tbl_Taransaction()) throw new Exception();
                            s1_class._ID_tbl_S1 = ID_tbl_S1;
                            if (!s1_class.Delete_Taransaction()) throw new Exception();





                            // For each cheque of the payment, its status rows are deleted and the
                            // cheque (tbl_D_Ch) is marked unused again, so it can be chosen in
                            // another payment.
                            dtSearch = PA1_Class.select_Taransaction("select ID_tbl_P_Ch1,ID_tbl_D_Ch from tbl_P_Ch1 where ID_tbl_PA1=" + ID_tbl_PA1.ToString() + "");
                            for (int i = 0; i < dtSearch.Rows.Count; i++)
                            {
                                V_P_Ch1_Class._ID_tbl_P_Ch1 = long.Parse(dtSearch.Rows[i]["ID_tbl_P_Ch1"].ToString());
                                if (!V_P_Ch1_Class.Delete_By_ID_tbl_P_Ch1_Taransaction()) throw new Exception();

                                //حذف چک هایی که در پرداخت گروهی انتخاب شده
                                d_ch_class._ID_tbl_D_Ch = int.Parse(dtSearch.Rows[i]["ID_tbl_D_Ch"].ToString());
                                d_ch_class._Used_N_Ch = false;
                                if (!d_ch_class.Update_Used_N_Ch_Taransaction()) throw new Exception();
                            }

                            // Payment child tables and files go before the tbl_PA1 header, which
                            // is deleted last.
                            P_Ch1_Class._ID_tbl_PA1 = ID_tbl_PA1;
                            if (!P_Ch1_Class.Delete_BY_ID_PA1_Taransaction()) throw new Exception();
                            riz_pa1_class._ID_tbl_PA1 = ID_tbl_PA1;
                            if (!riz_pa1_class.Delete_By_ID_tbl_PA1_Taransaction()) throw new Exception();
                            PA_H1_Class._ID_tbl_PA1 = ID_tbl_PA1;
                            if (!PA_H1_Class.Delete_By_ID_tbl_PA1_Taransaction()) throw new Exception();
                            PA_Sayer1_Class._ID_tbl_PA1 = ID_tbl_PA1;
                            if (!PA_Sayer1_Class.Delete_By_ID_tbl_PA1_Taransaction()) throw new Exception();
                            files_s1_class._ID_tbl = ID_tbl_PA1;
                            files_s1_class._Typ_Tbl = "tbl_PA1";
                            if (!files_s1_class.delete_By_ID_Typ_tbl_Taransaction()) throw new Exception();
                            PA1_Class._ID_tbl_PA1 = ID_tbl_PA1;
                            if (!PA1_Class.Delete_Taransaction()) throw new Exception();
                        }
                        else
                        {




                            // With no linked payment, only the commission voucher and the
                            // commission records are deleted, in the same order as the linked
                            // branch.
                            s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                            if (!s2_class.Delete_By_ID_tbl_S1_Taransaction()) throw new Exception();
                            files_s1_class._ID_tbl = Variable_ID_tbl_S1;
                            files_s1_class._Typ_Tbl = "tbl_S1";
                            if (!files_s1_class.delete_By_ID_Typ_tbl_Taransaction()) throw new Exception();
                            s1_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                            if (!s1_class.Delete_Taransaction()) throw new Exception();


                            Bzy_Moh_Porsant_Class._ID_tbl_Moh_Porsant = ID_tbl_Moh_Porsant1;
                            if (!Bzy_Moh_Porsant_Class.Delete_By_ID_tbl_Moh_Porsant_Taransaction()) throw new Exception();
                            Moh_Porsant_Class._ID_tbl_Moh_Porsant = ID_tbl_Moh_Porsant1;
                            if (!Moh_Porsant_Class.Delete_Taransaction()) throw new Exception();
                        }




                        // The log text comes from dt_Old_Moh_Porsant, the copy loaded earlier,
                        // because the database rows are already gone within this transaction.
                        log_class._Log_Description = "*حذف محاسبه پورسانت*" + Environment.NewLine;
                        log_class._Log_Description += " شماره: " + dt_Old_Moh_Porsant.Rows[0]["Nu"].ToString() + Environment.NewLine;
                        log_class._Log_Description += " شرح: " + dt_Old_Moh_Porsant.Rows[0]["Dc"].ToString() + Environment.NewLine;
                        log_class._Log_Description += " از تاریخ: " + dt_Old_Moh_Porsant.Rows[0]["Dt1"].ToString() + Environment.NewLine;
                        log_class._Log_Description += " تا تاریخ: " + dt_Old_Moh_Porsant.Rows[0]["Dt2"].ToString() + Environment.NewLine;
                        log_class._Form_Name = "فرم محاسبه پورسانت";
                        if (!log_class.insert1()) throw new Exception();

                        // Committing and then nulling objTrans leaves no transaction for the catch
                        // block or a later operation to reuse.
                        DataAccessLayer.objTrans.Commit();
                        DataAccessLayer.objTrans.Dispose();
                        DataAccessLayer.objTrans = null;

                        // The form is reset before the success message, so the deleted record is
                        // no longer shown.
                        btnNew_Moh_Porsant_Click(null, null);
                        MsgBox.ShowMessage(0, ".محاسبه پورسانت حذف گردید", "حذف", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    }

                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // Rollback runs only when a transaction object exists. Checks that return early
                // never reach it.
                if (DataAccessLayer.objTrans != null)
                {
                    DataAccessLayer.objTrans.Rollback();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;
                }
            }
            finally
            {
                // The connection is closed on every path, including early returns and errors.
                DataAccessLayer.con1.Close();
            }
        }

        /// <summary>
        /// Opens the group-payment form for the loaded calculation, either editing its existing
        /// payment or creating a new one. The user needs the itmPardakht_Save_Edit permission.
        /// </summary>
        private void btnPardakht_Click(object sender, EventArgs e)
        {
            try
            {
                DataRow dr_Per = GlobalVars.userr_class.GetUserPermission("itmPardakht_Save_Edit");
                if (dr_Per == null)
                {
                    MsgBox.ShowMessage(0, ".کاربر مجوز ثبت و ویرایش رسید پرداخت را ندارد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }

              

                // Without a saved calculation nothing happens.
                if (ID_tbl_Moh_Porsant1 > 0 == false) return;

                // A record changed since loading causes a reset instead of opening the payment.
                if (ID_tbl_Moh_Porsant1 > 0 && !Moh_Porsant_Class.Chek_AllReady_Updated(dt_Old_Update_Moh_Porsant, ID_tbl_Moh_Porsant1))
                {
                    btnNew_Moh_Porsant_Click(null, null);
                    return;
                }

                // Looks up whether a payment already exists for this calculation in the current
                // fiscal year.
                dtSearch = Moh_Porsant_Class.select("select tbl_Moh_Porsant.ID_tbl_PA1,N_PA1 from tbl_Moh_Porsant\r\n                                        inner join tbl_PA1 on tbl_Moh_Porsant.ID_tbl_PA1=tbl_PA1.ID_tbl_PA1\r\n                                        where ID_tbl_Moh_Porsant=" + ID_tbl_Moh_Porsant1.ToString() + " and tbl_Moh_Porsant.ID_tbl_SalMaly="
                    + GlobalVars.Global_ID_tbl_SalMaly.ToString() + "");
                // An existing payment ID opens it for editing, while 0 makes frmPardakht1 start a
                // new one. Both are bound to this calculation with the P_tbl_Moh_Porsant type.
                if (dtSearch.Rows.Count > 0)
                    new frmPardakht1(long.Parse(dtSearch.Rows[0]["ID_tbl_PA1"].ToString()), ID_tbl_Moh_Porsant1, "P_tbl_Moh_Porsant").ShowDialog();
                else
                    new frmPardakht1(0, ID_tbl_Moh_Porsant1, "P_tbl_Moh_Porsant").ShowDialog();

                // After the payment dialog closes, editing the calculation is locked. Delete,
                // voucher view and further payment stay available, since a payment may now
                // reference it.
                cmbOld_Moh_Porsant.Enabled = false;
                cmd_SetMoh_Porsant_Bazaryab.Enabled = false;
                btnMoh_Porsant.Enabled = false;
                btnSave_Moh_Porsant.Enabled = false;
                btnDel_Moh_Porsant.Enabled = true;
                btnView_Sanad.Enabled = true;
                btnPardakht.Enabled = true;



            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void btnBack_btnSave_Moh_Porsant_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Prints the loaded calculation using the Print_Moh_Porsant procedure. indexx 1 selects
        /// the Moh_Porsant report layout and 2 the Moh_Porsant1 layout.
        /// </summary>
        private void Printt(int indexx)
        {
            // Without a saved calculation nothing is printed.
            if (ID_tbl_Moh_Porsant1 > 0 == false) return;
            try
            {

                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Porsant_Bzy("Proc_tbl_Moh_Porsant", "Print_Moh_Porsant", ID_tbl_Moh_Porsant1, GlobalVars.Global_ID_tbl_SalMaly, "", "", "", "", "frmPorsantBzy");
                // An empty result opens no report. Any indexx other than 1 or 2 also opens
                // nothing.
                if (dtSearch.Rows.Count > 0)
                {
                    if (indexx == 1)
                    {
                        frmReport_Factor frm_Report_Factor = new Reports.frmReport_Factor(dtSearch, "گزارش پورسانت بازاریاب به تفکیک", "", "", "Moh_Porsant");
                        frm_Report_Factor.ShowDialog();
                    }

                    if (indexx == 2)
                    {
                        frmReport_Factor frm_Report_Factor = new Reports.frmReport_Factor(dtSearch, "گزارش پورسانت بازاریاب", "", "", "Moh_Porsant1");
                        frm_Report_Factor.ShowDialog();
                    }
                }



            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Print option one: the report whose title ends in تفکیک, with layout Moh_Porsant.
        /// </summary>
        private void p1_Click(object sender, EventArgs e)
        {
            Printt(1);
        }

        /// <summary>
        /// Print option two: the report with layout Moh_Porsant1.
        /// </summary>
        private void p2_Click(object sender, EventArgs e)
        {
            Printt(2);
        }

        /// <summary>
        /// Keyboard shortcuts. Escape always closes the form, and the other keys depend on the
        /// selected tab. Tab index 2 has no shortcuts, and a save or delete shortcut fires only
        /// when its button is enabled.
        /// </summary>
        private void frmPorsantBzy_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();
            else if (tabControl1.SelectedIndex == 0)
            {
                // ModifierKeys must equal Control exactly, so Ctrl+Shift+S or Ctrl+Alt+N do not
                // trigger these.
                if (ModifierKeys == Keys.Control && e.KeyCode == Keys.S && btnSave_Bazaryab.Enabled == true) btnSave_Bazaryab_Click(null, null);
                else if (ModifierKeys == Keys.Control && e.KeyCode == Keys.N) btnCancel_Bazaryab_Click(null, null);
            }
            else if (tabControl1.SelectedIndex == 1)
            {
                if (ModifierKeys == Keys.Control && e.KeyCode == Keys.S && btnSave_Porsant.Enabled == true) btnSave_Porsant_Click(null, null);
                else if (ModifierKeys == Keys.Control && e.KeyCode == Keys.N) btnNew_Porsant_Click(null, null);
                else if (e.KeyCode == Keys.F4 && btnDel_Porsant.Enabled == true) btnDel_Porsant_Click(null, null);
            }
       
            else if (tabControl1.SelectedIndex == 3)
            {
                // On the commission-calculation tab, Ctrl+S saves, Ctrl+N resets, F4 deletes and
                // F6 opens the payment, each gated by its button's Enabled state.
                if (ModifierKeys == Keys.Control && e.KeyCode == Keys.S && btnSave_Moh_Porsant.Enabled == true) btnSave_Moh_Porsant_Click(null, null);
                else if (ModifierKeys == Keys.Control && e.KeyCode == Keys.N) btnNew_Moh_Porsant_Click(null, null);
                else if (e.KeyCode == Keys.F4 && btnDel_Moh_Porsant.Enabled == true) btnDel_Moh_Porsant_Click(null, null);
                else if (e.KeyCode == Keys.F6 && btnPardakht.Enabled == true) btnPardakht_Click(null, null);
            }
        }

        private void frmPorsantBzy_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// Standard designer disposal: disposes the components container when disposing is true,
        /// then the base form.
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
