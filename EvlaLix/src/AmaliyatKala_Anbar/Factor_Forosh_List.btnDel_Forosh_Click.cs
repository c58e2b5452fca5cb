/*
 * Deletes the selected sales invoice together with its accounting document, attached files,
 * expenses, incomes, service items and installments, and also its payment receipt with that
 * receipt's document and cheques when one exists. Before changing anything it runs a chain of
 * guard queries: fiscal-year closing documents, user permission, last stock-count and
 * cost-correction dates, tax-system registration, agency dispatch, finalized documents, spent
 * cheques, cash and bank balances, received installments and manually added document rows. Most
 * guards show a message and return, and the cash, bank and cheque-balance helpers just return
 * false here. The deletes go through *_Taransaction methods that share DataAccessLayer.objTrans: a
 * false result throws, the catch rolls back, and success commits and removes the grid row.
 * Form-level helper objects are configured by setting properties right before each call, and
 * finally closes DataAccessLayer.con1 on every exit from the try.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ClassLayer;
using ClassLayer.Factor;
using ClassLayer.Amaliyat_Paye;
using DataLayer;
using static ClassLayer.GlobalVars;
using FarsiMessageBox;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class Factor_Forosh_List : Form
    {

        /// <summary>
        /// Works on the grid's current row, re-reading its IDs from the database where they matter,
        /// so the grid only supplies keys, the date and display values for the log.
        /// </summary>
        private void btnDel_Forosh_Click(object sender, EventArgs e)
        {
            // On an empty grid nothing runs; because this test sits outside the try, the finally
            // that closes con1 is reached only when at least one row exists.
            if (dgForosh.Rows.Count > 0)
            {
                try
                {
                    if (dgForosh.Rows.Count > 0)
                    {
                        #region بررسی قطعی بودن سال مالی جاری

                        // dtSearch is a form-level table reused as scratch for every query below,
                        // so each assignment discards the previous result; any document of type
                        // Ekhtetamye in the current fiscal year blocks deletion, which the message
                        // reports as a closed year.
                        dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, Global_ID_tbl_SalMaly,
                                                             "AND(Type_ES1=N'Ekhtetamye')",
                                                             "Factor_Forosh_List");
                        if (dtSearch.Rows.Count > 0)
                        {
                            MsgBox.ShowMessage(0, ".سال مالی بسته شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        // A second document type, Bastan_HesabHaye_Sod_Zyany, is checked the same
                        // way, and its presence means profit and loss accounts have already been
                        // closed for this year.
                        dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, Global_ID_tbl_SalMaly,
                                                             "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')",
                                                             "Factor_Forosh_List");
                        if (dtSearch.Rows.Count > 0)
                        {
                            MsgBox.ShowMessage(0, ".عملیات بستن حساب های سود و زیانی صورت گرفته است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        

                        #endregion

                        #region فقط کاربرانی که مجوز دسترسی به حذف فاکتور فروش دارندفاکتور حذف می شود

                        // GetUserPermission returns null when the user lacks the
                        // itmFactor_Forosh_Del permission, and that null is the only condition
                        // tested here.
                        DataRow dr = userr_class.GetUserPermission("itmFactor_Forosh_Del");
                        if (dr == null)
                        {
                            MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی حذف فاکتور فروش را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }

                        #endregion

                        // Dates are compared as Shamsi strings through this helper, and the same
                        // instance serves both the stock-count and the cost-correction checks
                        // below.
                        ShamsiDate shamsiDate = new ShamsiDate();

                        #region بررسی تاریخ حذف فاکتور قبل از آخرین کنترل موجودی انبار

                        // Takes the newest tbl_Anb_G row, by highest ID, that carries a deficit or
                        // surplus document ID; this query has no fiscal-year filter, unlike the
                        // cost-correction query below.
                        dtSearch = kala_class.select("select top(1) Dt from tbl_Anb_G where ID_tbl_S1_Kasr!=0 or ID_tbl_S1_Ezafi!=0 order by ID_tbl_Anb_G desc");
                        if (dtSearch.Rows.Count > 0)
                        {
                            // When the helper returns false for the invoice date Dt_F against that
                            // stock-count date, deletion is refused.
                            if (!shamsiDate.Check_Date_IS_LowerEqual_Or_No(dgForosh["Dt_F", dgForosh.CurrentRow.Index].Value.ToString(), dtSearch.Rows[0]["Dt"].ToString()))
                            {
                                MsgBox.ShowMessage(0, "امکان حذف وجود ندارد، فاکتور انتخاب شده قبل از آخرین انبارگردانی به ثبت رسیده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                        }
                        #endregion

                        #region بررسی تاریخ حذف فاکتور قبل از آخرین اصلاح بهای تمام شده

                        // Only the latest cost-correction run of the current fiscal year counts,
                        // and its End_Date is compared with the invoice date in the same way as
                        // the stock count.
                        dtSearch =s1_class.select(@"select top(1) End_Date from tbl_ReC_Bah where ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly + " order by ID_tbl_ReC_Bah desc");
                        if (dtSearch.Rows.Count > 0)
                        {
                            if (!shamsiDate.Check_Date_IS_LowerEqual_Or_No(dgForosh["Dt_F", dgForosh.CurrentRow.Index].Value.ToString(), dtSearch.Rows[0]["End_Date"].ToString()))
                            {
                                MsgBox.ShowMessage(0, "!امکان حذف فاکتور وجود ندارد، فاکتور قبل از آخرین اصلاح بهای تمام شده به ثبت رسیده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                        }
                        #endregion

                        #region پرسش حذف

                        // The confirmation dialog uses custom button captions, and the deletion
                        // path below runs only when it returns DialogResult.No; any other result
                        // ends the method with nothing changed.
                        DialogResult a = MsgBox.ShowMessage(0, "فاکتور فروش مورد نظر حذف می شود آیا مطمئن هستید",
                         "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                        if (a == DialogResult.No)
                        {
                            #region بررسی ارسال فاکتور به سامانه مودیان

                            // A matching tbl_Samane_Moadayan row for this invoice, typed tbl_FF in
                            // the current fiscal year, means the invoice is registered in the
                            // taxpayers' system, and that blocks deletion.
                            dtSearch = s1_class.select(@"select ID_tbl_Samane_Moadayan,Uid,ReferenceNumber,Sstid,Subject_Sorathesab from tbl_Samane_Moadayan where Type_tbl_F=N'tbl_FF' and ID_tbl_F=" + dgForosh["ID_tbl_FF", dgForosh.CurrentRow.Index].Value.ToString() + " and ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly);
                            if (dtSearch.Rows.Count > 0)
                            {
                                MsgBox.ShowMessage(0, "!امکان حذف فاکتور وجود ندارد، فاکتور در سامانه مودیان به ثبت رسیده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }

                            #endregion


                            // Re-reads the invoice from the database so that a row already deleted
                            // elsewhere is caught; this row also supplies the installment header
                            // ID_tbl_G1 and the receipt ID ID_tbl_DA used by every later step.
                            dtSearch = da_class.select("select ID_tbl_FF,ID_tbl_G1,ID_tbl_DA from tbl_FF where ID_tbl_FF=" + dgForosh["ID_tbl_FF", dgForosh.CurrentRow.Index].Value.ToString() + " and ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly);
                            if (dtSearch.Rows.Count <= 0)
                            {
                                MsgBox.ShowMessage(0, ".فاکتور فروش توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }

                            long ID_tbl_G1 = long.Parse(dtSearch.Rows[0]["ID_tbl_G1"].ToString());
                            long Id_Da = long.Parse(dtSearch.Rows[0]["ID_tbl_DA"].ToString());
                            // Id_S1 stays 0 unless a receipt row is found below, and that 0 later
                            // decides whether the receipt deletion stage runs.
                            long Id_S1 = 0;
                            string Dt = "";
                            string Dc = "";
                            string J = "";
                            DataTable dt = new DataTable();
                            // The grid row is captured now because the final Remove calls must
                            // target this same row after all the database work.
                            DataGridViewRow drSelect = dgForosh.Rows[dgForosh.CurrentRow.Index];
                            tbl_Haz_Forosh_Class haz_forosh_class = new tbl_Haz_Forosh_Class();
                            tbl_Barname_Class barname_class = new tbl_Barname_Class();
                            tbl_DarAmad_Factor_Class darAmad_Factor_class = new tbl_DarAmad_Factor_Class();
                            long ID_FF = long.Parse(dgForosh["ID_tbl_FF", dgForosh.CurrentRow.Index].Value.ToString());
                            // Id_S1_Factor is the invoice's own accounting document, separate from
                            // Id_S1, which belongs to the payment receipt.
                            long Id_S1_Factor = long.Parse(dgForosh["ID_tbl_S1_dgForosh", dgForosh.CurrentRow.Index].Value.ToString());

                            #region بررسی ارسال کالاها به نمایندگی

                            // A tbl_Ers_Aglm row referencing this invoice means its goods have
                            // been dispatched, and that blocks deletion.
                            dtSearch = da_class.select(@"select ID_tbl_Ers from tbl_Ers_Aglm where Type_Factor_EN=N'tbl_FF' and ID_tbl_F=" + dgForosh["ID_tbl_FF", dgForosh.CurrentRow.Index].Value.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                MsgBox.ShowMessage(0, "!فاکتور فروش، ارسال شده است. امکان حذف وجود ندارد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            #endregion

                            // The receipt's document ID is read here; when no receipt row exists,
                            // the whole block of receipt checks below is skipped.
                            dtSearch = Forosh_class.select(@"select ID_tbl_S1,Dt_DA,Dc_DA,J_DA from tbl_DA 
                                                              where ID_tbl_DA=" + Id_Da + " AND tbl_DA.ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly);
                            #region بررسی تصفیه بودن صورتحساب

                            if (dtSearch.Rows.Count > 0)
                            {
                                Id_S1 = long.Parse(dtSearch.Rows[0]["ID_tbl_S1"].ToString());
                                Dt = dtSearch.Rows[0]["Dt_DA"].ToString();
                                Dc = dtSearch.Rows[0]["Dc_DA"].ToString();
                                J = dtSearch.Rows[0]["J_DA"].ToString();

                                dtSearch = s1_class.select("select Vazyat_S1 from tbl_S1 where ID_tbl_S1=" + Id_S1 + " AND tbl_S1.ID_tbl_SalMaly="+ Global_ID_tbl_SalMaly);
                                // A receipt document whose status is "دائم" cannot be removed, so
                                // the invoice cannot be removed either.
                                if (dtSearch.Rows[0]["Vazyat_S1"].ToString()== "دائم")
                                {
                                    MsgBox.ShowMessage(0, ".سند رسید دریافت فاکتور فروش انتخاب شده قطعی شده است، امکان حذف وجود ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return;
                                }
                                // Any cheque from this receipt that was spent in a payment
                                // (tbl_Khrj_Ch) blocks deletion, and the message names the first
                                // payment ID returned.
                                dtSearch = v_ch_class.select(@"select ID_tbl_PA from tbl_Khrj_Ch 
                                                       where ID_tbl_DA=" + Id_Da + " AND ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly);
                                if (dtSearch.Rows.Count > 0)
                                {
                                    string a1 = " ،امکان حذف برگه دریافت این فاکتور امکان پذیر نمی باشید " + Environment.NewLine;
                                    a1 = a1 + " چک موجود در برگه دریافت، در برگه پرداخت به شماره " + dtSearch.Rows[0]["ID_tbl_PA"].ToString() + Environment.NewLine;
                                    a1 = a1 + " .خرج شده است " + Environment.NewLine;
                                    MsgBox.ShowMessage(0, a1, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return;
                                }
                                // dt_Old_Chek and dt_Old_V_ch are form-level fields, so the cheque
                                // data loaded here stays available to the balance-check helper
                                // called inside the loop.
                                dt_Old_Chek = daryaft_Chek_class.select(@"select  tbl_Daryaft_Chek.ID_tbl_DA,
                                                               tbl_Daryaft_Chek.Mablagh_Chek,
                                                               tbl_Daryaft_Chek.ID_tbl_Daryaft_Chek,
                                                               tbl_Daryaft_Chek.ID_tbl_TarafHesab
                                                               from tbl_Daryaft_Chek 
                                                               where ID_tbl_DA=" + Id_Da + " AND tbl_Daryaft_Chek.ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly);

                                // There is one array slot per cheque, so index z in dt_Old_V_ch
                                // lines up with row z of dt_Old_Chek.
                                dt_Old_V_ch = new DataTable[dt_Old_Chek.Rows.Count];
                                for (int z = 0; z < dt_Old_Chek.Rows.Count; z++)
                                {
                                    // Loads the deposit records of cheque z joined with their
                                    // account names; this fill happens before the balance check
                                    // for the same z below.
                                    dt_Old_V_ch[z] = daryaft_Chek_class.select(@"SELECT    tbl_V_Ch.*,
                                                                       tbl_Sarfasl.Name_Hesab_Sarfasl
                                                                       FROM  tbl_Daryaft_Chek 
                                                                       INNER JOIN  tbl_V_Ch ON 
                                                                       tbl_Daryaft_Chek.ID_tbl_Daryaft_Chek = tbl_V_Ch.ID_tbl_Daryaft_Chek 
                                                                       INNER JOIN tbl_Sarfasl ON 
                                                                       tbl_V_Ch.Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek = tbl_Sarfasl.Code_Hesab_Sarfasl 
                                                                       where tbl_V_Ch.ID_tbl_Daryaft_Chek=" + long.Parse(dt_Old_Chek.Rows[z]["ID_tbl_Daryaft_Chek"].ToString()));
                                    #region بررسی مانده حساب های بانک صندوق

                                    // Called once per cheque with that cheque's index, and the
                                    // first false result aborts the whole deletion before any data
                                    // changes.
                                    if (!Check_Mnd_Bank_Sandog_Befor_Deleting_IN_Cheks(z))
                                        return;
                                    #endregion
                                }
                                #region بررسی مانده حساب های بانک صندوق در خرج کردن وجه نقد

                                tbl_Sandog_Class sandog_class = new tbl_Sandog_Class();
                                // Cash-box and bank-transfer balances tied to this receipt are
                                // checked next, and a false result from either helper just
                                // returns, because nothing has been deleted yet.
                                if (!sandog_class.Check_Mnd_Sandog_When_Deleting(Id_Da))
                                    return;
                                #endregion

                                #region بررسی مانده حساب های بانک در حواله بانک به بانک

                                tbl_Hesab_Class hesab_class = new tbl_Hesab_Class();
                                if (!hesab_class.Check_Mnd_Bank_Kartkhan_Havale(Id_Da))
                                    return;
                                #endregion

                            }

                            #endregion

                            // Every installment row of the invoice's installment header is
                            // scanned; a nonzero ID_tbl_D_P_A marks an installment already
                            // received. For example, values 0, 0, 15 stop at the third row.
                            dtSearch = gest1_class.select("SELECT ID_tbl_D_P_A from tbl_G2 where ID_tbl_G1=" + ID_tbl_G1 + " AND tbl_G2.ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly);

                            for (int i = 0; i < dtSearch.Rows.Count; i++)
                            {
                                if (long.Parse(dtSearch.Rows[i]["ID_tbl_D_P_A"].ToString()) != 0)
                                {
                                    MsgBox.ShowMessage(0, "برای فاکتور فروش انتخاب شده اقساط بندی شده و برای آن اقساط دریافتی صورت گرفته است، امکان حذف وجود ندارد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return;
                                }
                            }
                            // Reads every row of the invoice's accounting document in ID order;
                            // Vazyat_S1 comes from the joined header, so row 0 holds the status
                            // for the whole document.
                            dtSearch = s1_class.select("select tbl_S1.ID_tbl_S1,tbl_S2.ID_tbl_S2,Bedehkar_S2,"
                                                        + @"Code_Hsmt_S2,Created_By_Tb_N_S2,Vazyat_S1 
                                                        from tbl_S2
                                                        INNER JOIN tbl_S1 ON tbl_S1.ID_tbl_S1=tbl_S2.ID_tbl_S1
                                                        where tbl_S2.ID_tbl_S1=" + Id_S1_Factor + " AND tbl_S1.ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly + " AND tbl_S2.ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly+" order by ID_tbl_S2 asc");

                            if (dtSearch.Rows[0]["Vazyat_S1"].ToString()== "دائم")
                            {
                                MsgBox.ShowMessage(0, ".سند فاکتور فروش قطعی شده است، امکان حذف وجود ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            // Each row must have been created by tbl_FF, and a single row from any
                            // other source stops the deletion, because deleting the document would
                            // also remove that row.
                            for (int i = 0; i < dtSearch.Rows.Count; i++)
                            {
                                if (dtSearch.Rows[i]["Created_By_Tb_N_S2"].ToString() != "tbl_FF")
                                {
                                    MsgBox.ShowMessage(0, "امکان حذف سند فاکتور فروش وجود ندارد، ردیف هایی بصورت دستی به این سند اضافه شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return;
                                }
                            }

                            #region شروع تراکنش حذف

                            #region حذف سند دربدهی فاکتور فروش

                            // From here on, every delete runs in the shared transaction, and the
                            // document's rows and files are deleted before its tbl_S1 header so
                            // that no child row is left pointing at a removed header.
                            s2_class._ID_tbl_S1 = Id_S1_Factor;
                            if (!s2_class.Delete_By_ID_tbl_S1_Taransaction())
                                throw new Exception();
                            files_S1_class._ID_tbl = Id_S1_Factor;
                            files_S1_class._Typ_Tbl = "tbl_S1";
                            if (!files_S1_class.delete_By_ID_Typ_tbl_Taransaction())
                                throw new Exception();
                            s1_class._ID_tbl_S1 = Id_S1_Factor;
                            if (!s1_class.Delete_Taransaction())
                                throw new Exception();

                            #endregion

                            #region بازگرداندن فاکتور پیش فروش تبدیل شده به فاکتور فروش به حالت قبل از تبدیل

                            // Finds a pre-invoice that was converted into this invoice, and it is
                            // read inside the transaction because the deletes above already run in
                            // it.
                            dtSearch= Pish_Factor_Forosh.select_Taransaction("select ID_tbl_PF from tbl_PF "
                                                                        + @" where  ID_tbl_FF=" + long.Parse(dgForosh["ID_tbl_FF", dgForosh.CurrentRow.Index].Value.ToString()) + " AND tbl_PF.ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly);
                            if (dtSearch.Rows.Count > 0)
                            {
                                //ID_tbl_F آدرس فایل ها مربوط به فاکتور فروش، به فاکتور پیش فروش تبدیل می شود
                                Pish_Factor_Forosh._ID_tbl_PF = long.Parse(dtSearch.Rows[0]["ID_tbl_PF"].ToString());
                                // Unlinks the pre-invoice by zeroing its invoice ID and number and
                                // marking it "تبدیل نشده", so it can be converted again.
                                Pish_Factor_Forosh._ID_tbl_FF = 0;
                                Pish_Factor_Forosh._N_F = 0;
                                Pish_Factor_Forosh._C_To_F_P = "تبدیل نشده";
                                if (!Pish_Factor_Forosh.Convert_PishFactor_To_Factor_Forosh_Taransaction())
                                    throw new Exception();

                                // The file list goes into its own table, dt_Files, so that
                                // dtSearch still holds the pre-invoice row that the loop reads for
                                // the new owner ID.
                                DataTable dt_Files = hazine_class.select_Taransaction("select ID_tbl_Files_F from tbl_Files_F "
                                                                        + @" where  ID_tbl_F=" + long.Parse(dgForosh["ID_tbl_FF", dgForosh.CurrentRow.Index].Value.ToString()) + @"AND  Type_tbl_F=N'tbl_FF'");
                                
                                for (int i = 0; i < dt_Files.Rows.Count; i++)
                                {
                                    // Each file row is moved from the invoice to the pre-invoice
                                    // by changing its owner ID and type to tbl_PF, and this must
                                    // happen before the tbl_FF file delete below or the files
                                    // would be deleted with the invoice.
                                    files_Factor_class._ID_tbl_Files_F = long.Parse(dt_Files.Rows[i]["ID_tbl_Files_F"].ToString());
                                    files_Factor_class._ID_tbl_F = long.Parse(dtSearch.Rows[0]["ID_tbl_PF"].ToString());
                                    files_Factor_class._Type_tbl_F = "tbl_PF";
                                    if (!files_Factor_class.update_ID_tbl_F_And_Type_tbl_F_Taransaction())
                                        throw new Exception();
                                }
                            }
                            #endregion

                            //اکنون فاکتور پیش فروش به حالت قبل از تبدیل به فاکتور فروش تبدیل شده است

                            #region حذف آدرس فایل های مربوط به فاکتور فروش

                            Aglam_Factor_class._ID_tbl_F = ID_FF;
                            Aglam_Factor_class._Type_tbl_F = "tbl_FF";
                            // Removes the rows and files still attached to the invoice as tbl_FF;
                            // files moved to the pre-invoice above no longer match this type and
                            // stay in place.
                            if (!Aglam_Factor_class.Delete_BY_ID_And_Type_tbl_Factor_Taransaction())
                                throw new Exception();
                            files_Factor_class._ID_tbl_F = ID_FF;
                            files_Factor_class._Type_tbl_F = "tbl_FF";
                            if (!files_Factor_class.delete_By_ID_And_Type_tbl_F_Taransaction())
                                throw new Exception();

                            #endregion

                            #region حذف هزینه های فاکتور 

                            // Invoice expenses and incomes are stored by owner ID plus type
                            // tbl_FF, and both sets are cleared before the invoice row itself.
                            haz_forosh_class._ID_tbl_F = ID_FF;
                            haz_forosh_class._Type_tbl_F = "tbl_FF";
                            if (!haz_forosh_class.Delete_BY_ID_Type_tbl_Factor_Taransaction())
                                throw new Exception();

                            #endregion

                            #region حذف هزینه های جانبی فاکتور 

                            darAmad_Factor_class._ID_tbl_F = ID_FF;
                            darAmad_Factor_class._Type_tbl_F = "tbl_FF";
                            if (!darAmad_Factor_class.Delete_BY_ID_Type_tbl_Factor_Taransaction())
                                throw new Exception();

                            #endregion

                            #region حذف فاکتور فروش

                            // Deletes the invoice row after its dependents, and its service-item
                            // rows in the barname table are removed right after by the same ID and
                            // type.
                            Forosh_class._ID_tbl_FF = ID_FF;
                            if (!Forosh_class.Delete_ID_tbl_FF_Taransaction())
                                throw new Exception();

                            #endregion
                            #region  حذف فروش کالاهای خدماتی
                            barname_class._Type_tbl_F = "tbl_FF";
                            barname_class._ID_tbl_F = ID_FF;
                            if (!barname_class.Delete_BY_Id_TypeTaransaction())
                                throw new Exception();

                            #endregion

                            #region ثبت در گزارش عملیات

                            // The log text is built from the grid row's values before that row is
                            // removed, starting from an empty description so that text from an
                            // earlier use is not carried over.
                            log_class._Log_Description = "";
                            log_class._Log_Description += "*حذف فاکتور فروش*" + Environment.NewLine;
                            log_class._Log_Description += "شماره فاکتور  : " + dgForosh["N_F", dgForosh.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                            log_class._Log_Description += "طرف حساب  : " + dgForosh["Name_TarafHesab_dgForosh", dgForosh.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                            log_class._Log_Description += "تاریخ  : " + dgForosh["Dt_F", dgForosh.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                            log_class._Log_Description += "شماره دریافت  : " + Id_Da + Environment.NewLine;
                            log_class._Log_Description += "شماره تقسیط  : " + ID_tbl_G1 + Environment.NewLine;
                            log_class._Log_Description += "مبلغ  : " +  dgForosh["J_F", dgForosh.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                            // Thousands separators are stripped from the displayed document ID, so
                            // that "1,024" is logged as 1024.
                            log_class._Log_Description += "شماره عطف سند مربوط به فاکتور  : " + dgForosh["ID_tbl_S1_dgForosh", dgForosh.CurrentRow.Index].Value.ToString().Replace(",", "").Trim() + Environment.NewLine;
                            log_class._Log_Description += "کاربر سیستم ثبت کننده  : " + dgForosh["Username_dgForosh", dgForosh.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                            var kala_List = "";
                            for (int i = 0; i < dt.Rows.Count; i++)
                            {
                                kala_List += dt.Rows[i]["Name_Kala"].ToString() + " " + dt.Rows[i]["Tedad"].ToString() + "عدد " + dt.Rows[i]["Fi_Ba_Haz"].ToString() + "مبلغ _ ";
                            }
                            log_class._Log_Description += kala_List;
                            log_class._Form_Name = "فرم لیست فاکتور فروش";
                            // A false result from the log insert also throws, so a deletion that
                            // cannot be logged is rolled back like any other failed step.
                            if (!log_class.insert1())
                                throw new Exception();

                            #endregion

                            #region حذف تقسیط فاکتور

                            // Installment rows are deleted before their header so that no
                            // installment row is left without one.
                            gest2_class._ID_tbl_G1 = ID_tbl_G1;
                            if (!gest2_class.Delete_By_ID_tbl_G1_Taransaction())
                                throw new Exception();
                            gest1_class._ID_tbl_G1 = ID_tbl_G1;
                            if (!gest1_class.Delete_Taransaction())
                                throw new Exception();

                            #endregion

                            // Without a receipt, or without a receipt document, the work is
                            // complete here: commit, free the transaction, and drop the grid row.
                            if (Id_Da == 0 || Id_S1 == 0)
                            {
                                DataAccessLayer.objTrans.Commit();
                                DataAccessLayer.objTrans.Dispose();
                                DataAccessLayer.objTrans = null;
                                dgForosh.Rows.Remove(drSelect);
                                CheckButton_Enabled_Tab_Forosh();
                                return;
                            }

                            if (Id_Da == 0)
                            {
                                DataAccessLayer.objTrans.Commit();
                                DataAccessLayer.objTrans.Dispose();
                                DataAccessLayer.objTrans = null;
                                dgForosh.Rows.Remove(drSelect);
                                CheckButton_Enabled_Tab_Forosh();
                                return;
                            }

                            #region حذف سند رسید دریافت

                            // The receipt's accounting document is removed the same way as the
                            // invoice's: rows first, then files, then the header.
                            s2_class._ID_tbl_S1 =Id_S1;
                            if (!s2_class.Delete_By_ID_tbl_S1_Taransaction())
                                throw new Exception();
                            files_S1_class._ID_tbl = Id_S1;
                            files_S1_class._Typ_Tbl = "tbl_S1";
                            if (!files_S1_class.delete_By_ID_Typ_tbl_Taransaction())
                                throw new Exception();
                            s1_class._ID_tbl_S1 = Id_S1;
                            if (!s1_class.Delete_Taransaction())
                                throw new Exception();

                            #endregion

                            #region حذف چک های مربوط به رسید دریافت

                            // Cheques are read inside the transaction, and each cheque's bank
                            // deposit records are deleted before the cheques themselves are
                            // deleted by receipt ID.
                            dtSearch = daryaft_Chek_class.select_Taransaction("select ID_tbl_Daryaft_Chek from tbl_Daryaft_Chek where ID_tbl_DA=" + Id_Da + " AND tbl_Daryaft_Chek.ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly);

                            for (int i = 0; i < dtSearch.Rows.Count; i++)
                            {

                                #region حذف چک های واریز شده در حسابهای بانکی

                                v_ch_class._ID_tbl_Daryaft_Chek = long.Parse(dtSearch.Rows[i]["ID_tbl_Daryaft_Chek"].ToString());
                                if (!v_ch_class.Delete_By_ID_tbl_Daryaft_Chek_Taransaction())
                                    throw new Exception();

                                #endregion
                            }

                            daryaft_Chek_class._ID_tbl_DA = Id_Da;
                            if (!daryaft_Chek_class.Delete_By_ID_tbl_DA_Taransaction())
                                throw new Exception();

                            #endregion

                            #region حذف هزینه های جانبی رسید دریافت

                            // Clears the receipt's rows held by da_k_class, keyed by the receipt
                            // ID.
                            da_k_class._ID_tbl_DA = Id_Da;
                            if (!da_k_class.Delete_By_ID_tbl_DA_Taransaction())
                                throw new Exception();

                            #endregion

                            #region حذف هزینه های جانبی رسید دریافت

                            // Clears the receipt's rows held by da_h_class, keyed by the same
                            // receipt ID.
                            da_h_class._ID_tbl_DA = Id_Da;
                            if (!da_h_class.Delete_By_ID_tbl_DA_Taransaction())
                                throw new Exception();

                            #endregion

                            #region حذف آدرس فایل های مربوط به رسید دریافت

                            // Receipt files share the document-files table, told apart by type
                            // tbl_DA, so the same helper is reused with a different owner ID and
                            // type.
                            files_S1_class._ID_tbl = Id_Da;
                            files_S1_class._Typ_Tbl = "tbl_DA";
                            if (!files_S1_class.delete_By_ID_Typ_tbl_Taransaction())
                                throw new Exception();

                            #endregion

                            #region حذف رسید دریافت

                            // The receipt row goes last, after everything that references it.
                            da_class._ID_tbl_DA = Id_Da;
                            if (!da_class.Delete_Taransaction())
                                throw new Exception();

                            #endregion

                            // Commits, disposes and sets objTrans to null, so a later exception in
                            // the label updates finds null in the catch and does not roll back a
                            // finished transaction.
                            DataAccessLayer.objTrans.Commit();
                            DataAccessLayer.objTrans.Dispose();
                            DataAccessLayer.objTrans = null;

                            #endregion

                            // The count and amount labels are adjusted in place; for example, an
                            // invoice shown as 1,250,000 becomes 1250000 and lowers an amount
                            // label of 5000000 to 3750000.
                            lblTotal_Forosh.Text = (long.Parse(lblTotal_Forosh.Text.Trim()) - 1).ToString();
                            lblTotal_Search_Forosh.Text = "0";
                            // J_F is read from the current row before Remove, because removing the
                            // row changes which row is current.
                            lblMablagh_Forosh.Text = (double.Parse(lblMablagh_Forosh.Text.Trim()) - double.Parse(dgForosh["J_F", dgForosh.CurrentRow.Index].Value.ToString().Replace(",", ""))).ToString();
                            dgForosh.Rows.Remove(drSelect);
                            CheckButton_Enabled_Tab_Forosh();
                        }

                        #endregion
                    }
                }

                #region Catch Throw Exceptions

                catch (Exception ex)
                {
                    // The message also covers the plain Exception thrown after any false delete
                    // result, and only then is a still-open transaction rolled back and released.
                    MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    if (DataAccessLayer.objTrans != null)
                    {
                        DataAccessLayer.objTrans.Rollback();
                        DataAccessLayer.objTrans.Dispose();
                        DataAccessLayer.objTrans = null;
                    }
                }

                #endregion

                finally
                {

                    // Runs after every path through the try, including each early return, so the
                    // connection is closed whether the deletion succeeded, was refused or failed.
                    DataAccessLayer.con1.Close();
                }
            }
        }
    }
}
