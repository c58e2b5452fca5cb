/*
 * Deletes the purchase-return invoice selected in the dgBKharid grid, together with its accounting
 * voucher, installment plan and linked receipt, after a chain of guard checks. The guards run
 * first, in order: fiscal-year closing vouchers, user permission, the last stock count date, the
 * last cost-correction date, a confirmation dialog, and then rules on the invoice, its receipt,
 * its cheques and its installments. Any failing guard shows a message and returns before anything
 * is deleted. The deletes then go through the *_Taransaction calls, which are finalized by
 * committing the shared DataAccessLayer.objTrans. Any delete call that reports false is turned
 * into an exception, so the catch block rolls the whole set back. The grid row and the summary
 * labels are updated only after the commit.
 */
using ClassLayer;
using DataLayer;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using System.Resources;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmFactor_List : Form
    {
        /// <summary>
        /// Only the current grid row is acted on, and its cells are read repeatedly through
        /// dgBKharid.CurrentRow.Index. Every query is scoped to GlobalVars.Global_ID_tbl_SalMaly
        /// where a year filter is shown.
        /// </summary>
        private void btnDel_BKharid_Click(object sender, EventArgs e)
        {
            // Guard failures return normally, while delete failures throw. Both paths still reach
            // the finally block, which closes the connection.
            try
            {
                // An empty grid does nothing at all: no message is shown and no query is run.
                if (dgBKharid.Rows.Count > 0)
                {
                    // If the current fiscal year already has any voucher whose Type_ES1 is
                    // Ekhtetamye, deletion is refused. dtSearch is a form field and is overwritten
                    // by each later query, so its earlier contents must never be read after the
                    // next select.
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0,
                                                               GlobalVars.Global_ID_tbl_SalMaly,
                                                               "AND(Type_ES1=N'Ekhtetamye')", "frmFactor_List");
                    if (dtSearch.Rows.Count > 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".سال مالی بسته شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // This is the same voucher-type query with the filter
                    // Bastan_HesabHaye_Sod_Zyany. Any matching row in the current year blocks the
                    // delete.
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0,
                                                                GlobalVars.Global_ID_tbl_SalMaly,
                                                                "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')",
                                                                "frmFactor_List");
                    if (dtSearch.Rows.Count > 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".عملیات بستن حساب های سود و زیانی صورت گرفته است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // GetUserPermission returning null is treated as "no permission" for the
                    // itmBargast_Az_Kharid_Del item. Any non-null row lets the delete continue.
                    DataRow dt_Per = GlobalVars.userr_class.GetUserPermission("itmBargast_Az_Kharid_Del");
                    if (dt_Per == null)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی حذف فاکتور برگشت از خرید را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    // The one ShamsiDate instance is reused for both date comparisons below. The
                    // invoice date comes from the Dte_BB grid cell as a string.
                    ShamsiDate shamsiDate = new ShamsiDate();

                    // This takes the Dt of the newest tbl_Anb_G row that has a nonzero
                    // ID_tbl_S1_Kasr or ID_tbl_S1_Ezafi. This query has no fiscal-year filter. If
                    // no such row exists, the check is skipped.
                    dtSearch = kala_class.select("select top(1) Dt from tbl_Anb_G where ID_tbl_S1_Kasr!=0 or ID_tbl_S1_Ezafi!=0 order by ID_tbl_Anb_G desc");
                    if (dtSearch.Rows.Count > 0)
                    {
                        // The delete is blocked when Check_Date_IS_Lower_Or_No returns false for
                        // the pair (invoice date, that Dt).
                        if (!shamsiDate.Check_Date_IS_Lower_Or_No(dgBKharid["Dte_BB", dgBKharid.CurrentRow.Index].Value.ToString(), dtSearch.Rows[0]["Dt"].ToString()))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "امکان حذف وجود ندارد، فاکتور انتخاب شده قبل از آخرین انبارگردانی به ثبت رسیده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                    }
                    // This reads the End_Date of the newest tbl_ReC_Bah row for the current year.
                    // The comparison that follows uses the LowerEqual variant, unlike the strict
                    // check above.
                    dtSearch = s1_class.select("select top(1) End_Date from tbl_ReC_Bah where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly + " order by ID_tbl_ReC_Bah desc");
                    if (dtSearch.Rows.Count > 0)
                    {
                        if (!shamsiDate.Check_Date_IS_LowerEqual_Or_No(dgBKharid["Dte_BB", dgBKharid.CurrentRow.Index].Value.ToString(), dtSearch.Rows[0]["End_Date"].ToString()))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "!امکان حذف فاکتور وجود ندارد، فاکتور قبل از آخرین اصلاح بهای تمام شده به ثبت رسیده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                    }
                    // Button2 is the default, so pressing Enter does not pick the first button.
                    DialogResult selectResult = FarsiMessageBox.MsgBox.ShowMessage(0, "ردیف مورد نظر حذف می شود آیا مطمئن هستید", "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                    // The deletion branch runs only when the dialog returns DialogResult.No. Any
                    // other result leaves everything untouched.
                    if (selectResult == DialogResult.No)
                    {
                        // The invoice is re-read by its ID right after confirmation. This catches
                        // the case where another form deleted it in the meantime, and it also
                        // fetches the installment (ID_tbl_G1) and receipt (ID_tbl_DA) IDs.
                        dtSearch = da_class.select("select ID_tbl_BB,ID_tbl_G1,ID_tbl_DA from tbl_BB where ID_tbl_BB=" + Int64.Parse(dgBKharid["ID_tbl_BB", dgBKharid.CurrentRow.Index].Value.ToString())
                                                                                                    + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                        // اگر فاکتور پاک شده باشد
                        if (dtSearch.Rows.Count <= 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".فاکتور برگشت از خرید توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        if (dtSearch.Rows.Count > 0)
                        {
                            // These IDs may be 0. A receipt ID of 0 makes the receipt section
                            // below find nothing and later takes the early-commit path.
                            long ID_tbl_G1Bedehkary = Int64.Parse(dtSearch.Rows[0]["ID_tbl_G1"].ToString());
                            long ID_tbl_DA_Daryaft = Int64.Parse(dtSearch.Rows[0]["ID_tbl_DA"].ToString());
                            // dt_Old is created empty and is only read by the log loop further
                            // down.
                            DataTable dt_Old = new DataTable();
                            // These stay at their defaults when no tbl_DA row is found.
                            // ID_tbl_S1_Daryaft == 0 later selects the path that skips the receipt
                            // deletion.
                            long ID_tbl_S1_Daryaft = 0;
                            string Dt_DA_Daryaft = "";
                            string Dc_DA_Daryaft = "";
                            string J_DA_Daryaft = "";

                            // These values are captured before any delete so later steps do not
                            // depend on grid state. dr is kept so the same row can be removed
                            // after the commit.
                            long ID_tbl_BB_Delete = Int64.Parse(dgBKharid["ID_tbl_BB", dgBKharid.CurrentRow.Index].Value.ToString());
                            long ID_tbl_S1_Delete = Int64.Parse(dgBKharid["ID_tbl_S1_dgBKharid", dgBKharid.CurrentRow.Index].Value.ToString());
                            DataGridViewRow dr = dgBKharid.Rows[dgBKharid.CurrentRow.Index];
                            // An invoice with a positive ID_tbl_Ers value is refused.
                            if (Int64.Parse(dgBKharid["ID_tbl_Ers", dgBKharid.CurrentRow.Index].Value.ToString()) > 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, "!فاکتور برگشت از خرید انتخاب شده، ارسال شده است. امکان حذف وجود ندارد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            // The receipt checks run only when the linked tbl_DA row exists in the
                            // current year. If it does not exist, the cheque and cash/bank balance
                            // checks are skipped entirely.
                            dtSearch = factor_Bargasht_AZ_Kharid_class.select("select * from tbl_DA where ID_tbl_DA=" + ID_tbl_DA_Daryaft + " AND tbl_DA.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                            if (dtSearch.Rows.Count > 0)
                            {
                                ID_tbl_S1_Daryaft = Int64.Parse(dtSearch.Rows[0]["ID_tbl_S1"].ToString());
                                Dt_DA_Daryaft = dtSearch.Rows[0]["Dt_DA"].ToString();
                                Dc_DA_Daryaft = dtSearch.Rows[0]["Dc_DA"].ToString();
                                J_DA_Daryaft = dtSearch.Rows[0]["J_DA"].ToString();
                                // Rows[0] is read without a count check. A missing voucher row
                                // raises an exception, which the catch block shows as an error,
                                // before any delete has run.
                                dtSearch = s1_class.select("select Vazyat_S1 from tbl_S1 where ID_tbl_S1=" + ID_tbl_S1_Daryaft + " AND tbl_S1.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                                // The receipt's voucher blocks deletion when its Vazyat_S1 equals
                                // the permanent status value.
                                if (dtSearch.Rows[0]["Vazyat_S1"].ToString() == "دائم")
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0, ".سند رسید دریافت فاکتور برگشت از خرید قطعی شده است، امکان حذف وجود ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return;
                                }
                                // Any tbl_Khrj_Ch row for this receipt means one of its cheques
                                // was spent in a payment. The first payment ID found is put into
                                // the message.
                                dtSearch = v_ch_class.select(@"select ID_tbl_PA from tbl_Khrj_Ch 
                                                       where ID_tbl_DA=" + ID_tbl_DA_Daryaft + " AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                                if (dtSearch.Rows.Count > 0)
                                {
                                    string message = " ،امکان حذف برگه دریافت این فاکتور امکان پذیر نمی باشید " + Environment.NewLine;
                                    message += " چک موجود در برگه دریافت، در برگه پرداخت به شماره " + dtSearch.Rows[0]["ID_tbl_PA"].ToString() + Environment.NewLine;
                                    message += " .خرج شده است " + Environment.NewLine;
                                    FarsiMessageBox.MsgBox.ShowMessage(0, message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return;
                                }
                                // dt_Old_Chek and dt_Old_V_ch are form fields rather than locals.
                                // The array gets one slot per received cheque, for example 3
                                // cheques give dt_Old_V_ch of length 3.
                                dt_Old_Chek = daryaft_Chek_class.select(@"select  tbl_Daryaft_Chek.ID_tbl_DA,
                                                                                tbl_Daryaft_Chek.Mablagh_Chek,
                                                                                tbl_Daryaft_Chek.ID_tbl_Daryaft_Chek,
                                                                                tbl_Daryaft_Chek.ID_tbl_TarafHesab
                                                                                from tbl_Daryaft_Chek 
                                                                                where ID_tbl_DA=" + ID_tbl_DA_Daryaft + " AND tbl_Daryaft_Chek.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                                dt_Old_V_ch = new DataTable[dt_Old_Chek.Rows.Count];
                                for (int i = 0; i < dt_Old_Chek.Rows.Count; i++)
                                {
                                    // This loads the tbl_V_Ch rows of cheque i, joined to the
                                    // account name through Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek.
                                    // The slot is filled before the check call that takes the same
                                    // index i.
                                    dt_Old_V_ch[i] = daryaft_Chek_class.select(@"SELECT    tbl_V_Ch.*,
                                                                                        tbl_Sarfasl.Name_Hesab_Sarfasl
                                                                                        FROM  tbl_Daryaft_Chek 
                                                                                        INNER JOIN  tbl_V_Ch ON 
                                                                                        tbl_Daryaft_Chek.ID_tbl_Daryaft_Chek = tbl_V_Ch.ID_tbl_Daryaft_Chek 
                                                                                        INNER JOIN tbl_Sarfasl ON 
                                                                                        tbl_V_Ch.Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek = tbl_Sarfasl.Code_Hesab_Sarfasl 
                                                                                        where tbl_V_Ch.ID_tbl_Daryaft_Chek=" + Int64.Parse(dt_Old_Chek.Rows[i]["ID_tbl_Daryaft_Chek"].ToString()));
                                    // A false result from the per-cheque check ends the handler
                                    // silently here; any message comes from that helper. Later
                                    // cheques are not examined.
                                    if ((!Check_Mnd_Bank_Sandog_Befor_Deleting_IN_Cheks(i))) return;
                                }
                                // Both helpers receive the receipt ID. Either one returning false
                                // stops the handler before any deletion.
                                if (!sandog_class.Check_Mnd_Sandog_When_Deleting(ID_tbl_DA_Daryaft)) return;
                                if (!hesab_class.Check_Mnd_Bank_Kartkhan_Havale(ID_tbl_DA_Daryaft)) return;
                            }
                            // Every installment row of the plan is scanned. One nonzero
                            // ID_tbl_D_P_A, meaning an installment already received, blocks the
                            // delete. With ID_tbl_G1 = 0 this simply finds no rows.
                            dtSearch = gest1_class.select(@"SELECT ID_tbl_D_P_A from tbl_G2 where ID_tbl_G1=" + ID_tbl_G1Bedehkary);
                            for (int i = 0; i < dtSearch.Rows.Count; i++)
                            {
                                if (Int64.Parse(dtSearch.Rows[i]["ID_tbl_D_P_A"].ToString()) != 0)
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0, "برای فاکتور برگشت از خرید انتخاب شده اقساط بندی شده و برای آن اقساط دریافتی صورت گرفته است، امکان حذف وجود ندارد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return;
                                }
                            }
                            // These are all lines of this invoice's voucher, whichever table
                            // created them, in line order. Vazyat_S1 is read
                            // from the first line, since all lines share one voucher.
                            dtSearch = s1_class.select(@"select tbl_S1.ID_tbl_S1,tbl_S2.ID_tbl_S2,Bedehkar_S2,
                                                        Code_Hsmt_S2,Created_By_Tb_N_S2, 
                                                        Vazyat_S1 
                                                        from tbl_S2
                                                        INNER JOIN tbl_S1 ON tbl_S1.ID_tbl_S1=tbl_S2.ID_tbl_S1
                                                        where tbl_S2.ID_tbl_S1=" + ID_tbl_S1_Delete +
                                                        " AND tbl_S1.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly +
                                                        " AND tbl_S2.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly + " order by ID_tbl_S2 asc");
                            // Rows[0] assumes the voucher has at least one line. With no lines,
                            // the index exception is caught and shown as an error, and nothing is
                            // rolled back because nothing was deleted yet.
                            if (dtSearch.Rows[0]["Vazyat_S1"].ToString() == "دائم")
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".سند فاکتور برگشت از خرید قطعی شده است، امکان حذف وجود ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            for (int i = 0; i < dtSearch.Rows.Count; i++)
                            {
                                // The comparison is exact and case-sensitive on the text "tbl_BB".
                                // A single line with any other creator value aborts the deletion.
                                if (dtSearch.Rows[i]["Created_By_Tb_N_S2"].ToString() != "tbl_BB")
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0, "امکان حذف سند فاکتور برگشت از خرید وجود ندارد، ردیف هایی بصورت دستی به این سند اضافه شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return;
                                }
                            }
                            // حذف سند فاکتور
                            s2_class._ID_tbl_S1 = ID_tbl_S1_Delete;
                            // This is the first transactional delete. From here on, every false
                            // result throws so the catch block can roll back. Voucher lines are
                            // removed before the attached files and the voucher header.
                            if (!s2_class.Delete_By_ID_tbl_S1_Taransaction()) throw new Exception();
                            files_S1_class._ID_tbl = ID_tbl_S1_Delete;
                            files_S1_class._Typ_Tbl = "tbl_S1";
                            if (!files_S1_class.delete_By_ID_Typ_tbl_Taransaction()) throw new Exception();
                            s1_class._ID_tbl_S1 = ID_tbl_S1_Delete;
                            if (!s1_class.Delete_Taransaction()) throw new Exception();
                            // حذف فاکتور برگشت از خرید
                            Aglam_Factor_class._ID_tbl_F = ID_tbl_BB_Delete;
                            Aglam_Factor_class._Type_tbl_F = "tbl_BB";
                            if (!Aglam_Factor_class.Delete_BY_ID_And_Type_tbl_Factor_Taransaction()) throw new Exception();
                            files_Factor_class._ID_tbl_F = ID_tbl_BB_Delete;
                            files_Factor_class._Type_tbl_F = "tbl_BB";
                            if (!files_Factor_class.delete_By_ID_And_Type_tbl_F_Taransaction()) throw new Exception();
                            hazine_class._ID_tbl_F = ID_tbl_BB_Delete;
                            hazine_class._Type_tbl_F = "tbl_BB";
                            if (!hazine_class.Delete_BY_ID_Type_tbl_Factor_Taransaction()) throw new Exception();
                            factor_Bargasht_AZ_Kharid_class._ID_tbl_BB = ID_tbl_BB_Delete;
                            if (!factor_Bargasht_AZ_Kharid_class.Delete_ID_tbl_BB_Taransaction()) throw new Exception();
                            // The description is reset first because log_class is shared and may
                            // still hold text from an earlier operation.
                            log_class._Log_Description = "";
                            // The log text is built from the grid row's cells. The voucher-number
                            // cell has its thousands separators stripped, so for example "1,234"
                            // becomes "1234".
                            log_class._Log_Description += "*حذف فاکتور برگشت از خرید*" + Environment.NewLine + "شماره فاکتور : " + dgBKharid["N_BB", dgBKharid.CurrentRow.Index].Value.ToString()
                                                       + Environment.NewLine + "طرف حساب : " + dgBKharid["Name_TarafHesab_dgBKharid", dgBKharid.CurrentRow.Index].Value.ToString()
                                                       + Environment.NewLine + "تاریخ : " + dgBKharid["Dte_BB", dgBKharid.CurrentRow.Index].Value.ToString() + Environment.NewLine
                                                       + "شماره دریافت : " + ID_tbl_DA_Daryaft + Environment.NewLine
                                                       + "شماره تقسیط : " + ID_tbl_G1Bedehkary + Environment.NewLine
                                                       + "مبلغ : " + dgBKharid["J_F_BB", dgBKharid.CurrentRow.Index].Value.ToString() + Environment.NewLine
                                                       + "شماره عطف سند فاکتور : " + dgBKharid["ID_tbl_S1_dgBKharid", dgBKharid.CurrentRow.Index].Value.ToString().Replace(",", "").Trim() + Environment.NewLine
                                                       + "کاربر سیستم ثبت کننده : " + dgBKharid["Username_dgBKharid", dgBKharid.CurrentRow.Index].Value.ToString() + Environment.NewLine;

                            string hazine = "";
                            // dt_Old is never filled above, so this loop adds nothing to the log
                            // text.
                            for (int i = 0; i < dt_Old.Rows.Count; i++)
                            {
                                hazine += dt_Old.Rows[i]["Name_Kala"] + " " + dt_Old.Rows[i]["Tedad"] + "عدد " + dt_Old.Rows[i]["Fi_Bed_Haz"] + "مبلغ _ ";
                            }
                            log_class._Log_Description += hazine;
                            log_class._Form_Name = "فرم لیست فاکتور برگشت از خرید";
                            // The log is inserted before the installment and receipt deletes. A
                            // failed insert throws and rolls back the deletes already made.
                            if (!log_class.insert1()) throw new Exception();
                            // حذف قسط بندی
                            gest2_class._ID_tbl_G1 = ID_tbl_G1Bedehkary;
                            // Installment rows (tbl_G2) are deleted before their header (tbl_G1).
                            if (!gest2_class.Delete_By_ID_tbl_G1_Taransaction()) throw new Exception();
                            gest1_class._ID_tbl_G1 = ID_tbl_G1Bedehkary;
                            if (!gest1_class.Delete_Taransaction()) throw new Exception();
                            // حذف دریافتی
                            if (ID_tbl_DA_Daryaft == 0 || ID_tbl_S1_Daryaft == 0)
                            {
                                // Early path: with no receipt or no receipt voucher, the
                                // transaction is committed and the row is removed here. The total
                                // and amount labels below are not touched on this path.
                                DataAccessLayer.objTrans.Commit();
                                DataAccessLayer.objTrans.Dispose();
                                DataAccessLayer.objTrans = null;
                                dgBKharid.Rows.Remove(dr);
                                CheckButton_Enabled_Tab_BKharid();
                                return;
                            }
                            // The receipt's voucher is removed in the same order as the invoice
                            // voucher: lines, then files, then the header.
                            s2_class._ID_tbl_S1 = ID_tbl_S1_Daryaft;
                            if (!s2_class.Delete_By_ID_tbl_S1_Taransaction()) throw new Exception();
                            files_S1_class._ID_tbl = ID_tbl_S1_Daryaft;
                            files_S1_class._Typ_Tbl = "tbl_S1";
                            if (!files_S1_class.delete_By_ID_Typ_tbl_Taransaction()) throw new Exception();
                            s1_class._ID_tbl_S1 = ID_tbl_S1_Daryaft;
                            if (!s1_class.Delete_Taransaction()) throw new Exception();

                            //تغیرات برای حذف چک هایی که در دخالت مستقمی شرکت داشته اند
                            dtSearch = daryaft_Chek_class.select_Taransaction(@"select ID_tbl_Daryaft_Chek from tbl_Daryaft_Chek
                                                                                where ID_tbl_DA=" + ID_tbl_DA_Daryaft + " AND tbl_Daryaft_Chek.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                            // Each cheque's tbl_V_Ch rows are deleted before the cheque rows that
                            // they reference by ID_tbl_Daryaft_Chek.
                            for (int i = 0; i < dtSearch.Rows.Count; i++)
                            {
                                v_ch_class._ID_tbl_Daryaft_Chek = Int64.Parse(dtSearch.Rows[i]["ID_tbl_Daryaft_Chek"].ToString());
                                if (!v_ch_class.Delete_By_ID_tbl_Daryaft_Chek_Taransaction()) throw new Exception();
                            }

                            daryaft_Chek_class._ID_tbl_DA = ID_tbl_DA_Daryaft;
                            if (!daryaft_Chek_class.Delete_By_ID_tbl_DA_Taransaction()) throw new Exception();

                            da_k_class._ID_tbl_DA = ID_tbl_DA_Daryaft;
                            if (!da_k_class.Delete_By_ID_tbl_DA_Taransaction()) throw new Exception();

                            da_h_class._ID_tbl_DA = ID_tbl_DA_Daryaft;
                            if (!da_h_class.Delete_By_ID_tbl_DA_Taransaction()) throw new Exception();

                            // The receipt's attachments use the same files table as vouchers, but
                            // with the type "tbl_DA".
                            files_S1_class._ID_tbl = ID_tbl_DA_Daryaft;
                            files_S1_class._Typ_Tbl = "tbl_DA";
                            if (!files_S1_class.delete_By_ID_Typ_tbl_Taransaction()) throw new Exception();

                            // The tbl_DA row is deleted last, after every table keyed by ID_tbl_DA
                            // has been cleared.
                            da_class._ID_tbl_DA = ID_tbl_DA_Daryaft;
                            if (!da_class.Delete_Taransaction()) throw new Exception();

                            // After the commit, objTrans is set to null so the catch block does
                            // not try to roll back a finished transaction.
                            DataAccessLayer.objTrans.Commit();
                            DataAccessLayer.objTrans.Dispose();
                            DataAccessLayer.objTrans = null;

                            // The labels are updated before the row is removed, because CurrentRow
                            // still points at the deleted invoice. For example, a count of "12"
                            // becomes "11".
                            lblTotal_BKharid.Text = (Int64.Parse(lblTotal_BKharid.Text.Trim()) - 1).ToString();
                            lblTotal_Search_BKharid.Text = "0";
                            // The invoice amount has its commas stripped before subtraction. For
                            // example, a total of 5000000 minus "1,250,000" gives 3750000. A label
                            // that does not parse as a number throws after the commit has already
                            // happened.
                            lblMablagh_BKharid.Text = (double.Parse(lblMablagh_BKharid.Text.Trim()) - double.Parse(dgBKharid["J_F_BB", dgBKharid.CurrentRow.Index].Value.ToString().Replace(",", ""))).ToString();
                            dgBKharid.Rows.Remove(dr);
                            CheckButton_Enabled_Tab_BKharid();
                        }
                    }
                }
            }
            catch (Exception es)
            {

                // For the bare exceptions thrown after a false delete result, es.Message is the
                // default exception text.
                FarsiMessageBox.MsgBox.ShowMessage(0, es.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // objTrans is null when the failure came before any transactional call, or after a
                // commit. In those cases there is nothing to roll back.
                if (DataAccessLayer.objTrans != null)
                {
                    DataAccessLayer.objTrans.Rollback();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;
                }
            }
            finally
            {
                // con1 is closed on every exit, including the early returns inside try.
                DataAccessLayer.con1.Close();
            }
        }
    }
}
