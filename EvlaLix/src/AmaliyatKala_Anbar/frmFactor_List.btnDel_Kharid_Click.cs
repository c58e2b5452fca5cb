/*
 * Deletes the purchase invoice selected in dgKharid, together with its accounting voucher, line
 * items, attachments, costs, installment plan and, when one exists, its payment record and
 * cheques. First it runs a chain of guards. Each guard shows a warning and returns with nothing
 * changed: a closed fiscal year, closed profit-and-loss accounts, missing permission, a later
 * stock count or cost correction, a return, use in custom production, a permanent voucher, paid
 * installments, stock shortfall or hand-added voucher rows. The deletions then share
 * DataLayer.DataAccessLayer.objTrans, which is committed only once every step has succeeded. Any
 * failed step throws, and the catch rolls the transaction back. The form field dtSearch is reused
 * as scratch space by almost every query.
 */
#region Region ...
using System;
using System.Windows.Forms;
using System.Data;
using System.Linq;
using System.Drawing;
using System.Timers;
using System.IO;

using ClassLayer;
using DataLayer;
using ClassLayer.Factor;
using ClassLayer.Amaliyat_Maly_Class;
using ClassLayer.Amaliyat_Paye;
using Microsoft.Win32.TaskScheduler;
using File = System.IO.File;
#endregion
namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmFactor_List : Form
    {
        private void btnDel_Kharid_Click(object sender, EventArgs e)
        {
            // Nothing happens when the grid is empty. Every later read uses dgKharid.CurrentRow,
            // so a selected row is assumed from here on.
            if (dgKharid.Rows.Count > 0)
            {
                try
                {
                    // If any voucher of type Ekhtetamye exists for the current fiscal year, that
                    // year counts as closed and no invoice may be removed.
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmFactor_List");
                    if (dtSearch.Rows.Count > 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".سال مالی بسته شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    // A voucher of type Bastan_HesabHaye_Sod_Zyany in this fiscal year means the
                    // profit-and-loss accounts are already closed, which also blocks the deletion.
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmFactor_List");
                    if (dtSearch.Rows.Count > 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".عملیات بستن حساب های سود و زیانی صورت گرفته است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    // GetUserPermission returns null when the current user lacks the
                    // itmFactor_Kharid_Del right. That null is what stops the deletion here.
                    DataRow dr = GlobalVars.userr_class.GetUserPermission("itmFactor_Kharid_Del");
                    if (dr == null)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی حذف فاکتور خرید را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    // One ShamsiDate instance serves both date comparisons below. The invoice date
                    // from the grid is always the first argument and the limiting date the second.
                    ShamsiDate shamsiDate = new ShamsiDate();

                    // Picks the Dt of the newest tbl_Anb_G row, by highest ID, whose surplus or
                    // shortage voucher ID is non-zero. When no such row exists the stock-count
                    // check is skipped entirely.
                    dtSearch = kala_class.select("select top(1) Dt from tbl_Anb_G where ID_tbl_S1_Kasr!=0 or ID_tbl_S1_Ezafi!=0 order by ID_tbl_Anb_G desc");
                    if (dtSearch.Rows.Count > 0)
                    {
                        // A false result from the comparison aborts the deletion, with the message
                        // that the invoice predates the last stock count.
                        if (!shamsiDate.Check_Date_IS_LowerEqual_Or_No(dgKharid["Date_F_Kh", dgKharid.CurrentRow.Index].Value.ToString(), dtSearch.Rows[0]["Dt"].ToString()))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "امکان حذف وجود ندارد، فاکتور انتخاب شده قبل از آخرین انبارگردانی به ثبت رسیده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                    }

                    // Takes the End_Date of the newest cost-price correction in this fiscal year.
                    // If there is none, the check below is skipped.
                    dtSearch = s1_class.select("select top(1) End_Date from tbl_ReC_Bah where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + " order by ID_tbl_ReC_Bah desc");
                    if (dtSearch.Rows.Count > 0)
                    {
                        // As with the stock count, a false comparison of the invoice date against
                        // End_Date blocks the deletion.
                        if (!shamsiDate.Check_Date_IS_LowerEqual_Or_No(dgKharid["Date_F_Kh", dgKharid.CurrentRow.Index].Value.ToString(), dtSearch.Rows[0]["End_Date"].ToString()))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "!امکان حذف فاکتور وجود ندارد، فاکتور قبل از آخرین اصلاح بهای تمام شده به ثبت رسیده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                    }

                    // The confirmation dialog is modal. All of the deletion work runs only when it
                    // returns DialogResult.No. Any other result falls through, and only the
                    // finally block runs.
                    DialogResult fff = FarsiMessageBox.MsgBox.ShowMessage(0, "ردیف مورد نظر حذف می شود آیا مطمئن هستید", "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                    if (fff == DialogResult.No)
                    {
                        // Any tbl_BB row pointing at this invoice means part of it has been
                        // returned. Deleting it would leave that return referring to a missing
                        // invoice.
                        dtSearch = s1_class.select("select ID_tbl_F_Kh from tbl_BB where ID_tbl_F_Kh=" + long.Parse(dgKharid["ID_tbl_F_Kh", dgKharid.CurrentRow.Index].Value.ToString()).ToString() + "");
                        if (dtSearch.Rows.Count > 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".فاکتور خرید برگشت داده شده است، امکان حذف وجود ندارد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }

                        // Re-reads the invoice inside the current fiscal year, because the grid
                        // may be stale. An empty result means another form already deleted it. The
                        // same row supplies the installment header ID (ID_tbl_G1) and the payment
                        // ID (ID_tbl_PA) used later.
                        dtSearch = da_class.select("select ID_tbl_F_Kh,ID_tbl_G1,ID_tbl_PA from tbl_F_Kh where ID_tbl_F_Kh=" + long.Parse(dgKharid["ID_tbl_F_Kh", dgKharid.CurrentRow.Index].Value.ToString()).ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + "");
                        if (dtSearch.Rows.Count <= 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".فاکتور خرید توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }

                        // ID_tbl_G1 and ID_tbl_PA come from the database row, not the grid. A zero
                        // ID_tbl_PA later selects the short commit path.
                        long ID_tbl_G1 = long.Parse(dtSearch.Rows[0]["ID_tbl_G1"].ToString());
                        long ID_tbl_PA = long.Parse(dtSearch.Rows[0]["ID_tbl_PA"].ToString());

                        // Looks for custom-production send documents that reference this invoice.
                        // Only the first match's number is shown in the message, even when several
                        // exist.
                        dtSearch = da_class.select(@"select Number_Send_Tld_Sofaresh from tbl_F_STld_Sofaresh 
                                                    inner join tbl_Send_Tld_Sofaresh on tbl_F_STld_Sofaresh.ID_tbl_Send_Tld_Sofaresh=tbl_Send_Tld_Sofaresh.ID_tbl_Send_Tld_Sofaresh
                                                    where ID_tbl_F_Kh=" + long.Parse(dgKharid["ID_tbl_F_Kh", dgKharid.CurrentRow.Index].Value.ToString()).ToString() + "");
                        if (dtSearch.Rows.Count > 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "امکان حذف وجود ندارد فاکتور خرید در فاکتور های مرتبط ارسال به تولید سفارشی به شماره " + dtSearch.Rows[0]["Number_Send_Tld_Sofaresh"].ToString() + " استفاده شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }

                        // These locals stay at their defaults when the invoice has no payment
                        // record. ID_tbl_S1_Pa == 0 is then one of the conditions that ends the
                        // method before the payment deletions.
                        DataTable dt_Aghlam_Factor_Kharid = new DataTable();
                        DataTable dtCh = new DataTable();
                        long ID_tbl_S1_Pa = 0;
                        string Date_Pa = "";
                        string D_Pa = "";
                        string J_Pa = "";

                        tbl_Barname_Class tbl_Barname_class = new tbl_Barname_Class();

                        // The grid row object is captured now because dgKharid.Rows.Remove needs
                        // it after the commit. ID_tbl_F_Kh and the voucher ID are parsed from the
                        // same row.
                        DataGridViewRow dr_rowF_Kh = dgKharid.Rows[dgKharid.CurrentRow.Index];
                        long ID_tbl_F_Kh = long.Parse(dgKharid["ID_tbl_F_Kh", dgKharid.CurrentRow.Index].Value.ToString());
                        long ID_tbl_S1_Factor_Kharid = long.Parse(dgKharid["ID_tbl_S1_dgKharid", dgKharid.CurrentRow.Index].Value.ToString());

                        // Loads the payment record linked to the invoice, if any, in this fiscal
                        // year. Its voucher ID, date, description and amount are kept in the
                        // locals.
                        dtSearch = factor_Kharid_class.select(@"select ID_tbl_S1,Date_PA,Desc_PA,J_PA from tbl_PA 
                                                                    where ID_tbl_PA=" + ID_tbl_PA.ToString() + " AND tbl_PA.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + "");
                        if (dtSearch.Rows.Count > 0)
                        {
                            ID_tbl_S1_Pa = long.Parse(dtSearch.Rows[0]["ID_tbl_S1"].ToString());
                            Date_Pa = dtSearch.Rows[0]["Date_PA"].ToString();
                            D_Pa = dtSearch.Rows[0]["Desc_PA"].ToString();
                            J_Pa = dtSearch.Rows[0]["J_PA"].ToString();

                            dtSearch = s1_class.select("select Vazyat_S1 from tbl_S1 where ID_tbl_S1=" + ID_tbl_S1_Pa + " AND tbl_S1.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + "");
                            // A payment voucher whose Vazyat_S1 is "دائم" (permanent) cannot be
                            // removed, so the whole invoice deletion stops. This guard runs only
                            // when a payment row was found.
                            if (dtSearch.Rows[0]["Vazyat_S1"].ToString() == "دائم")
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".سند رسید پرداخت فاکتور انتخاب شده قطعی شده است، امکان حذف وجود ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                        }

                        dtCh = pardakht_Chek_class.select(@"select tbl_D_Ch.N_Ch,
                                                       tbl_D_Ch.ID_tbl_D_Ch,
                                                       tbl_P_Ch.ID_tbl_PA,
                                                       tbl_P_Ch.M_P_Ch,
                                                       tbl_P_Ch.Dt_S_P_Ch,
                                                       tbl_P_Ch.ID_tbl_P_Ch,
                                                       tbl_P_Ch.ID_tbl_TarafHesab,
                                                       tbl_Hesab.Number_Hesab,tbl_Hesab.Code_Hesab_Sarfasl_Tafsil_Hesab
                                                       from tbl_P_Ch 
                                                       INNER JOIN tbl_D_Ch ON
                                                       tbl_P_Ch.ID_tbl_D_Ch=tbl_D_Ch.ID_tbl_D_Ch
                                                       INNER JOIN tbl_Hesab ON
                                                       tbl_D_Ch.ID_tbl_Hesab=tbl_Hesab.ID_tbl_Hesab
                                                       where ID_tbl_PA=" + ID_tbl_PA.ToString() + " AND tbl_P_Ch.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + "");

                        // Walks every installment line of the invoice's installment header. A
                        // single non-zero ID_tbl_D_P_A, meaning an installment already paid,
                        // blocks the deletion.
                        dtSearch = gest1_class.select(@"SELECT ID_tbl_D_P_A from tbl_G2
                                                          where ID_tbl_G1=" + ID_tbl_G1.ToString() + "");
                        for (int i = 0; i < dtSearch.Rows.Count; i++)
                        {
                            if (long.Parse(dtSearch.Rows[i]["ID_tbl_D_P_A"].ToString()) != 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, "برای فاکتور خرید انتخاب شده اقساط بندی شده و برای آن اقساط پرداختی صورت گرفته است، امکان حذف وجود ندارد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                        }

                        // Fetches the invoice's items in ascending ID order, with goods name,
                        // quantity, warehouse and the Fi_Ba_Haz amount. The same table feeds both
                        // the stock check below and the item text in the log entry.
                        dt_Aghlam_Factor_Kharid = factor_Kharid_class.select(@"select ID_tbl_F_Aglm,Tedad,tbl_F_Aglm.ID_tbl_Kala,Name_Kala,ID_tbl_Anbar,Fi_Ba_Haz,Alw_To_Mnus
                                                                   from tbl_F_Aglm
                                                                   inner join tbl_Kala on tbl_F_Aglm.ID_tbl_Kala=tbl_Kala.ID_tbl_Kala
                                                                   where tbl_F_Aglm.ID_tbl_F=" + ID_tbl_F_Kh.ToString() + " AND tbl_F_Aglm.Type_tbl_F=N'tbl_F_Kh'\r\n                                                                   AND tbl_F_Aglm.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + " order by ID_tbl_F_Aglm asc");

                        // The chkMnd_Kala_From_Rasid_Havale setting decides which of the two
                        // stock-check methods runs. Either one returning false ends the method
                        // before anything is deleted. A setting value that Convert.ToBoolean
                        // cannot parse throws into the catch.
                        if (!Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkMnd_Kala_From_Rasid_Havale"].ToString()))
                        {
                            // بررسی بودن کالا در انبار مربوط به تنظیمات انبارداری
                            if (!Chek_Mojodi_Kala_IS_Exist_In_Selected_Anaber(dt_Aghlam_Factor_Kharid)) return;
                        }
                        else if (Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkMnd_Kala_From_Rasid_Havale"].ToString()))
                        {
                            if (!Chek_Mojodi_Kala_IS_Exist_In_Selected_Anaber1(dt_Aghlam_Factor_Kharid)) return;
                        }


                        // Loads the invoice's voucher lines in ascending order, joined to the
                        // header. Rows[0] then carries the header's Vazyat_S1, which is the same
                        // on every line.
                        dtSearch = s1_class.select(@"select tbl_S1.ID_tbl_S1,tbl_S2.ID_tbl_S2,Bestankar_S2,
                                                        Code_Hsmt_S2,Created_By_Tb_N_S2, 
                                                        Vazyat_S1 
                                                        from tbl_S2
                                                        INNER JOIN tbl_S1 ON
                                                        tbl_S1.ID_tbl_S1=tbl_S2.ID_tbl_S1
                                                        where tbl_S2.ID_tbl_S1=" + ID_tbl_S1_Factor_Kharid.ToString() + " AND tbl_S1.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + " AND tbl_S2.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + " order by ID_tbl_S2 asc");
                        // A permanent ("دائم") invoice voucher is final, so the deletion is
                        // refused.
                        if (dtSearch.Rows[0]["Vazyat_S1"].ToString() == "دائم")
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".سند فاکتور خرید قطعی شده است، امکان حذف وجود ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }

                        // Every voucher line must have been created by the invoice, with
                        // Created_By_Tb_N_S2 equal to "tbl_F_Kh". One line added by hand is enough
                        // to block the deletion, because dropping the voucher would silently
                        // discard that entry.
                        for (int i = 0; i < dtSearch.Rows.Count; i++)
                        {
                            if (dtSearch.Rows[i]["Created_By_Tb_N_S2"].ToString() != "tbl_F_Kh")
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, "امکان حذف سند فاکتور خرید وجود ندارد، ردیف هایی بصورت دستی به این سند اضافه شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                        }




                        // These helper objects are only used in the cheque and stock-order
                        // clean-up further down. They are created here once, outside the loops.
                        tbl_Am_D_Nz_Ma_Class tbl_Am_D_Nz_Ma_class = new tbl_Am_D_Nz_Ma_Class();
                        tbl_Khrj_Ch_Class tbl_Khrj_Ch_class = new tbl_Khrj_Ch_Class();
                        tbl_V_Khrj_Ch_Class tbl_V_Khrj_Ch_class = new tbl_V_Khrj_Ch_Class();
                        tbl_Daryaft_Chek_Class tbl_Daryaft_Chek_class = new tbl_Daryaft_Chek_Class();
                        // From here every step must succeed. A false return is turned into an
                        // exception so that the catch rolls back all earlier writes. The voucher
                        // lines and their attached files are removed before the voucher header
                        // they belong to.
                        s2_class._ID_tbl_S1 = ID_tbl_S1_Factor_Kharid;
                        if (!s2_class.Delete_By_ID_tbl_S1_Taransaction()) throw new Exception();

                        files_S1_class._ID_tbl = ID_tbl_S1_Factor_Kharid;
                        files_S1_class._Typ_Tbl = "tbl_S1";
                        if (!files_S1_class.delete_By_ID_Typ_tbl_Taransaction()) throw new Exception();

                        s1_class._ID_tbl_S1 = ID_tbl_S1_Factor_Kharid;
                        if (!s1_class.Delete_Taransaction()) throw new Exception();

                        // If a pre-invoice was converted into this invoice, it is reset to its
                        // unconverted state: invoice link 0, invoice number 0, status "تبدیل
                        // نشده". That lets it be converted again later.
                        dtSearch = Pish_Factor_Kharid.select_Taransaction("select ID_tbl_P_Kh from tbl_P_Kh where ID_tbl_F_Kh=" + long.Parse(dgKharid["ID_tbl_F_Kh", dgKharid.CurrentRow.Index].Value.ToString()) + "");
                        if (dtSearch.Rows.Count > 0)
                        {
                            Pish_Factor_Kharid._ID_tbl_P_Kh = long.Parse(dtSearch.Rows[0]["ID_tbl_P_Kh"].ToString());
                            Pish_Factor_Kharid._ID_tbl_F_Kh = 0;
                            Pish_Factor_Kharid._N_F_Kh = 0;
                            Pish_Factor_Kharid._C_To_F_Kh_P = "تبدیل نشده";
                            if (!Pish_Factor_Kharid.Convert_PishFactor_To_Factor_Kharid_Taransaction()) throw new Exception();

                            DataTable dt_PFkharid = new DataTable();

                            // The invoice's attachment rows are re-pointed to the pre-invoice,
                            // with type tbl_P_Kh. This must happen before the file delete at 239.
                            // That delete is keyed on type tbl_F_Kh, so the moved files no longer
                            // match it and are kept.
                            dt_PFkharid = hazine_class.select_Taransaction("select ID_tbl_Files_F from tbl_Files_F where ID_tbl_F=" + long.Parse(dgKharid["ID_tbl_F_Kh", dgKharid.CurrentRow.Index].Value.ToString()) + " and Type_tbl_F=N'tbl_F_Kh' ");
                            for (int i = 0; i < dt_PFkharid.Rows.Count; i++)
                            {
                                // Each attachment keeps its own ID and only its owner fields
                                // change. dtSearch still holds the pre-invoice row here, because
                                // the inner query went into dt_PFkharid.
                                files_F_class._ID_tbl_Files_F = long.Parse(dt_PFkharid.Rows[i]["ID_tbl_Files_F"].ToString());
                                files_F_class._ID_tbl_F = long.Parse(dtSearch.Rows[0]["ID_tbl_P_Kh"].ToString());
                                files_F_class._Type_tbl_F = "tbl_P_Kh";
                                if (!files_F_class.update_ID_tbl_F_And_Type_tbl_F_Taransaction()) throw new Exception();
                            }
                        }

                        // Child rows of the invoice (items, files, two kinds of cost rows) go
                        // before the invoice row itself. The shipping record (tbl_Barname)
                        // follows. All of them are keyed on the same ID with type tbl_F_Kh.
                        Aglam_Factor_class._ID_tbl_F = ID_tbl_F_Kh;
                        Aglam_Factor_class._Type_tbl_F = "tbl_F_Kh";
                        if (!Aglam_Factor_class.Delete_BY_ID_And_Type_tbl_Factor_Taransaction()) throw new Exception();

                        files_Factor_class._ID_tbl_F = ID_tbl_F_Kh;
                        files_Factor_class._Type_tbl_F = "tbl_F_Kh";
                        if (!files_Factor_class.delete_By_ID_And_Type_tbl_F_Taransaction()) throw new Exception();

                        hazine_class._ID_tbl_F = ID_tbl_F_Kh;
                        hazine_class._Type_tbl_F = "tbl_F_Kh";
                        if (!hazine_class.Delete_BY_ID_Type_tbl_Factor_Taransaction()) throw new Exception();

                        hazine_Fact_class._ID_tbl_F = ID_tbl_F_Kh;
                        hazine_Fact_class._Type_tbl_F = "tbl_F_Kh";
                        if (!hazine_Fact_class.Delete_BY_ID_Type_tbl_Factor_Taransaction()) throw new Exception();

                        factor_Kharid_class._ID_tbl_F_Kh = ID_tbl_F_Kh;
                        if (!factor_Kharid_class.Delete_ID_tbl_F_Kh_Taransaction()) throw new Exception();

                        tbl_Barname_class._Type_tbl_F = "tbl_F_Kh";
                        tbl_Barname_class._ID_tbl_F = ID_tbl_F_Kh;
                        if (!tbl_Barname_class.Delete_BY_Id_TypeTaransaction()) throw new Exception();

                        // The log text starts empty and gains one line per field. All of them are
                        // read from the grid row, which is still present at this point.
                        log_class._Log_Description = "";
                        log_class._Log_Description += "*حذف فاکتور خرید*" + Environment.NewLine;
                        log_class._Log_Description += "شماره فاکتور : " + dgKharid["N_F_Kh", dgKharid.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                        log_class._Log_Description += "طرف حساب : " + dgKharid["Name_TarafHesab_dgKharid", dgKharid.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                        log_class._Log_Description += "تاریخ : " + dgKharid["Date_F_Kh", dgKharid.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                        log_class._Log_Description += "شماره پرداخت : " + ID_tbl_PA.ToString() + Environment.NewLine;
                        log_class._Log_Description += "شماره تقسیط : " + ID_tbl_G1.ToString() + Environment.NewLine;
                        log_class._Log_Description += "مبلغ : " + dgKharid["J_F_Kh", dgKharid.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                        // Commas are removed from the voucher ID as shown in the grid, so the log
                        // records a plain number such as 12345 rather than 12,345.
                        log_class._Log_Description += "شماره عطف سند مربوط به فاکتور : " + dgKharid["ID_tbl_S1_dgKharid", dgKharid.CurrentRow.Index].Value.ToString().Replace(",", "").Trim() + Environment.NewLine;
                        log_class._Log_Description += "کاربر سیستم ثبت کننده : " + dgKharid["Username_dgKharid", dgKharid.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                        string _Desc_Aghlam = "";
                        // Item names, quantities and amounts are joined into one run. For example,
                        // an item "A" with Tedad 3 and Fi_Ba_Haz 1000 yields "A 3عدد 1000مبلغ _ ".
                        for (int i = 0; i < dt_Aghlam_Factor_Kharid.Rows.Count; i++)
                        {
                            _Desc_Aghlam += dt_Aghlam_Factor_Kharid.Rows[i]["Name_Kala"].ToString() + " " + dt_Aghlam_Factor_Kharid.Rows[i]["Tedad"].ToString() + "عدد " + dt_Aghlam_Factor_Kharid.Rows[i]["Fi_Ba_Haz"].ToString() + "مبلغ _ ";
                        }

                        log_class._Log_Description += _Desc_Aghlam;

                        log_class._Form_Name = "فرم لیست فاکتور خرید";
                        // Writing the log is treated like any other step. A failed insert throws
                        // and rolls back the whole deletion.
                        if (!log_class.insert1()) throw new Exception();


                        // A tbl_Am_D_Nz_Ma record that produced this invoice is unlinked, not
                        // deleted. Its invoice ID is set to 0, and only the first matching row is
                        // handled.
                        dtSearch = gest1_class.select_Taransaction("SELECT ID_tbl_Am_D_Nz_Ma,ID_tbl_S1 from tbl_Am_D_Nz_Ma where ID_tbl_F_Kh=" + ID_tbl_F_Kh.ToString() + "");
                        if (dtSearch.Rows.Count > 0)
                        {
                            long ID_tbl_Am_D_Nz_Ma = long.Parse(dtSearch.Rows[0]["ID_tbl_Am_D_Nz_Ma"].ToString());

                            tbl_Am_D_Nz_Ma_class._ID_tbl_Am_D_Nz_Ma = ID_tbl_Am_D_Nz_Ma;
                            tbl_Am_D_Nz_Ma_class._ID_tbl_F_Kh = 0;
                            if (!tbl_Am_D_Nz_Ma_class.Update_ID_tbl_F_Kh_Taransaction()) throw new Exception();

                            // The voucher ID is read before dtSearch is overwritten by the next
                            // query.
                            long ID_tbl_S1 = long.Parse(dtSearch.Rows[0]["ID_tbl_S1"].ToString());

                            // Every line of that record's voucher gets Trans_Frm_Old_V_Ch set to
                            // false.
                            dtSearch = s1_class.select_Taransaction("select ID_tbl_S2 from tbl_S2 where ID_tbl_S1=" + ID_tbl_S1 + "");
                            for (int i = 0; i < dtSearch.Rows.Count; i++)
                            {
                                s2_class._Trans_Frm_Old_V_Ch = false;
                                s2_class._ID_tbl_S2 = long.Parse(dtSearch.Rows[i]["ID_tbl_S2"].ToString());
                                if (!s2_class.Update_Trans_Frm_Old_V_Ch_Taransaction()) throw new Exception();
                            }


                            // The record's own items, with type tbl_Am_D_Nz_Ma, get Spnd_tbl_F set
                            // to false. Together with the unlink above, this restores the record
                            // so it can be used again.
                            dtSearch = s1_class.select_Taransaction(@"select ID_tbl_F_Aglm from tbl_F_Aglm
                                                        where ID_tbl_F=" + ID_tbl_Am_D_Nz_Ma + " and Type_tbl_F=N'tbl_Am_D_Nz_Ma'");
                            for (int i = 0; i < dtSearch.Rows.Count; i++)
                            {
                                Aglam_Factor_class._Spnd_tbl_F = false;
                                Aglam_Factor_class._ID_tbl_F_Aglm = long.Parse(dtSearch.Rows[i]["ID_tbl_F_Aglm"].ToString());
                                if (!Aglam_Factor_class.Update_Spnd_tbl_F_Taransaction()) throw new Exception();
                            }
                        }

                        //حذف سند های پرداخت تقسیط



                        gest2_class._ID_tbl_G1 = long.Parse(dgKharid["ID_tbl_G1_dgKharid", dgKharid.CurrentRow.Index].Value.ToString());
                        // Installment lines are removed before their header. The ID comes from the
                        // grid column ID_tbl_G1_dgKharid.
                        if (!gest2_class.Delete_By_ID_tbl_G1_Taransaction()) throw new Exception();

                        gest1_class._ID_tbl_G1 = long.Parse(dgKharid["ID_tbl_G1_dgKharid", dgKharid.CurrentRow.Index].Value.ToString());
                        if (!gest1_class.Delete_Taransaction()) throw new Exception();




                        // With no payment record, or a payment without a voucher, there is nothing
                        // more to remove. The transaction is committed and the grid row dropped
                        // here. The lines after this block run only when both IDs are non-zero.
                        if (ID_tbl_PA == 0 || ID_tbl_S1_Pa == 0)
                        {
                            DataLayer.DataAccessLayer.objTrans.Commit();
                            DataLayer.DataAccessLayer.objTrans.Dispose();
                            DataLayer.DataAccessLayer.objTrans = null;

                            dgKharid.Rows.Remove(dr_rowF_Kh);
                            CheckButton_Enabled_Tab_Kharid();
                            return;
                        }

                        if (ID_tbl_PA == 0)
                        {
                            DataLayer.DataAccessLayer.objTrans.Commit();
                            DataLayer.DataAccessLayer.objTrans.Dispose();
                            DataLayer.DataAccessLayer.objTrans = null;

                            dgKharid.Rows.Remove(dr_rowF_Kh);
                            CheckButton_Enabled_Tab_Kharid();
                            return;
                        }


                        // حذف سند رسید پرداخت
                        s2_class._ID_tbl_S1 = ID_tbl_S1_Pa;
                        if (!s2_class.Delete_By_ID_tbl_S1_Taransaction()) throw new Exception();

                        files_S1_class._ID_tbl = ID_tbl_S1_Pa;
                        files_S1_class._Typ_Tbl = "tbl_S1";
                        if (!files_S1_class.delete_By_ID_Typ_tbl_Taransaction()) throw new Exception();

                        s1_class._ID_tbl_S1 = ID_tbl_S1_Pa;
                        if (!s1_class.Delete_Taransaction()) throw new Exception();

                        //حذف چک ها
                        dtSearch = pardakht_Chek_class.select_Taransaction("select ID_tbl_P_Ch,ID_tbl_D_Ch from tbl_P_Ch where ID_tbl_PA=" + ID_tbl_PA + " AND tbl_P_Ch.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + "");
                        // For each cheque paid against this payment, its detail rows are deleted
                        // and its cheque leaf (tbl_D_Ch) is marked unused again. Its number then
                        // counts as unused again.
                        for (int i = 0; i < dtSearch.Rows.Count; i++)
                        {
                            v_p_ch_class._ID_tbl_P_Ch = long.Parse(dtSearch.Rows[i]["ID_tbl_P_Ch"].ToString());
                            if (!v_p_ch_class.Delete_By_ID_tbl_P_Ch_Taransaction()) throw new Exception();

                            chek_class._ID_tbl_D_Ch = int.Parse(dtSearch.Rows[i]["ID_tbl_D_Ch"].ToString());
                            chek_class._Used_N_Ch = false;
                            if (!chek_class.Update_Used_N_Ch_Taransaction()) throw new Exception();
                        }


                        // Received cheques passed on in this payment are undone. Their detail rows
                        // and transfer rows are deleted, and each source cheque's Is_Khrj_Ch flag
                        // is cleared, which marks it as no longer handed on.
                        dtSearch = s1_class.select_Taransaction(@"select ID_tbl_Daryaft_Chek,ID_tbl_Khrj_Ch from tbl_Khrj_Ch
                                                        where ID_tbl_PA=" + ID_tbl_PA + "AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                        for (int i = 0; i < dtSearch.Rows.Count; i++)
                        {
                            tbl_V_Khrj_Ch_class._ID_tbl_Khrj_Ch = long.Parse(dtSearch.Rows[i]["ID_tbl_Khrj_Ch"].ToString());
                            if (!tbl_V_Khrj_Ch_class.Delete_By_ID_tbl_Khrj_Ch_Taransaction()) throw new Exception();

                            tbl_Khrj_Ch_class._ID_tbl_Khrj_Ch = long.Parse(dtSearch.Rows[i]["ID_tbl_Khrj_Ch"].ToString());
                            if (!tbl_Khrj_Ch_class.Delete_Taransaction()) throw new Exception();


                            tbl_Daryaft_Chek_class._ID_tbl_Daryaft_Chek = long.Parse(dtSearch.Rows[i]["ID_tbl_Daryaft_Chek"].ToString());
                            tbl_Daryaft_Chek_class._Is_Khrj_Ch = false;
                            if (!tbl_Daryaft_Chek_class.Update_Is_Khrj_Ch_Taransaction()) throw new Exception();
                        }

                        // The cheque-payment rows of the payment are removed after the loop above
                        // has read them. Then come the payment's other rows, then its files of
                        // type tbl_PA, and finally the payment record itself.
                        pardakht_Chek_class._ID_tbl_PA = ID_tbl_PA;
                        if (!pardakht_Chek_class.Delete_BY_ID_PA_Taransaction()) throw new Exception();

                        Pa_h_class._ID_tbl_PA = ID_tbl_PA;
                        if (!Pa_h_class.Delete_By_ID_tbl_PA_Taransaction()) throw new Exception();


                        files_S1_class._ID_tbl = ID_tbl_PA;
                        files_S1_class._Typ_Tbl = "tbl_PA";
                        if (!files_S1_class.delete_By_ID_Typ_tbl_Taransaction()) throw new Exception();


                        Pa_class._ID_tbl_PA = ID_tbl_PA;
                        if (!Pa_class.Delete_Taransaction()) throw new Exception();

                        // Commit happens only after every deletion above has returned true. The
                        // transaction reference is then set to null so the catch does not try to
                        // roll back a finished transaction.
                        DataLayer.DataAccessLayer.objTrans.Commit();
                        DataLayer.DataAccessLayer.objTrans.Dispose();
                        DataLayer.DataAccessLayer.objTrans = null;

                        // Totals are adjusted without a reload. The count drops by one, the search
                        // count resets to "0", and the invoice amount, without commas, is
                        // subtracted. For example, "5" and "1500000" minus "250,000" become "4"
                        // and "1250000". This must run before Rows.Remove while CurrentRow still
                        // points at the deleted invoice.
                        lblTotal_Kharid.Text = (long.Parse(lblTotal_Kharid.Text.Trim()) - 1).ToString();
                        lblTotal_Search_Kharid.Text = "0";
                        lblMablagh_Kharid.Text = (double.Parse(lblMablagh_Kharid.Text.Trim()) - double.Parse(dgKharid["J_F_Kh", dgKharid.CurrentRow.Index].Value.ToString().Replace(",", ""))).ToString();

                        dgKharid.Rows.Remove(dr_rowF_Kh);
                        CheckButton_Enabled_Tab_Kharid();
                    }
                }
                catch (Exception ex)
                {
                    // Failed steps throw a plain Exception, so the message shown is the runtime's
                    // default text unless a called method threw its own exception.
                    FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    // The null check separates two cases: a rollback is needed only while a
                    // transaction is still open, and commits set the reference to null.
                    if (DataLayer.DataAccessLayer.objTrans != null)
                    {
                        DataLayer.DataAccessLayer.objTrans.Rollback();
                        DataLayer.DataAccessLayer.objTrans.Dispose();
                        DataLayer.DataAccessLayer.objTrans = null;
                    }
                }
                finally
                {
                    // Runs on every path, including each early return inside the try, so the
                    // shared connection con1 is always closed when the handler ends.
                    DataLayer.DataAccessLayer.con1.Close();
                }
            }
        }

    }
}
