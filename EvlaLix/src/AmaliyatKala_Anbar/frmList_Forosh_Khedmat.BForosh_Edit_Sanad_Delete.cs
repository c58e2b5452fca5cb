/*
 * Handles three buttons on the grid of service sales return invoices (dgBForosh): edit opens the
 * selected invoice in frmForosh_Khedmat, view shows its voucher in frmSanad, and delete removes
 * the invoice and the records tied to it. Before anything is written, delete runs read-only
 * checks: fiscal-year closing vouchers, the user's permission, a confirmation, that the row still
 * exists, and that neither the receipt's voucher nor the invoice voucher blocks removal. It then
 * calls the _Taransaction methods in a fixed order, and their work is committed together through
 * DataAccessLayer.objTrans. That transaction is committed once on success, rolled back in the
 * catch on any failure, and DataAccessLayer.con1 is closed in finally.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ClassLayer.Amaliyat_Maly_Class;
using ClassLayer.Amaliyat_Paye;
using ClassLayer.Factor;
using DataLayer;
using FarsiMessageBox;
using EvlaLix.Amaliyat_Maly;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmList_Forosh_Khedmat : Form
    {
        #region Methodes

        #region Button

        /// <summary>
        /// Opens the selected invoice for editing, but only after a permission check and a fresh
        /// database lookup, so a stale grid row does not open a form for an invoice that no longer
        /// exists.
        /// </summary>
        private void btnEdit_BForosh_Click(object sender, EventArgs e)
        {
            try
            {
                // With an empty grid CurrentRow would be null, so every step sits inside this
                // guard and the click does nothing.
                if (dgBForosh.Rows.Count > 0)
                {
                    // A null permission row means the user lacks the named permission, and the
                    // handler stops before touching the database.
                    var dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmBargashtAz_Forosh_Khedmat_Edit");

                    if (dr == null)
                    {
                        MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی ویرایش فاکتور برگشت از فروش خدمت را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    // Re-reads the invoice ID from tbl_FFB_KHed, limited to the current fiscal
                    // year, to catch a row that another form deleted after this grid was loaded.
                    dtSearch = da_class.select("select ID_tbl_FFB_KHed from tbl_FFB_KHed where ID_tbl_FFB_KHed=" + long.Parse(dgBForosh["ID_tbl_FFB_KHed", dgBForosh.CurrentRow.Index].Value.ToString()) + " and ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly);

                    if (dtSearch.Rows.Count <= 0)
                    {
                        MsgBox.ShowMessage(0, ".فاکتور برگشت از فروش خدمت توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // The second argument is the name string that frmForosh_Khedmat receives with
                    // the invoice ID, so the same form is opened for this invoice list.
                    frmForosh_Khedmat frm1 = new frmForosh_Khedmat(long.Parse(dgBForosh["ID_tbl_FFB_KHed", dgBForosh.CurrentRow.Index].Value.ToString()), "frmBargashtAz_Forosh_Khedmat");
                    frm1.Owner = Open_Forms.main_frm;
                    // Show is non-modal and returns at once, so the refresh below reloads the grid
                    // as soon as the editor opens, not when it closes.
                    frm1.Show();
                    btnRefresh_BForosh_Click(null, null);
                }
            }
            catch (Exception exp)
            {
                MsgBox.ShowMessage(0, exp.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void btnView_Sanad_BForosh_Click(object sender, EventArgs e)
        {
            if (dgBForosh.Rows.Count > 0)
            {

                // The voucher ID comes from the grid column ID_tbl_S1_dgBForosh. ShowDialog blocks
                // until frmSanad closes, and the grid is not refreshed afterwards.
                frmSanad frm = new frmSanad(long.Parse(dgBForosh["ID_tbl_S1_dgBForosh", dgBForosh.CurrentRow.Index].Value.ToString()), "BargashtAz_Forosh_Khedmat", "");
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Deletes the selected invoice, its voucher, its items, files and costs, and then, if
        /// present, the linked tbl_PA row with its voucher and cheque records. The work is one
        /// transaction: any false return becomes an exception, and the catch rolls back everything
        /// written so far.
        /// </summary>
        private void btnDel_BForosh_Click(object sender, EventArgs e)
        {
            try
            {
                // Both guards also stop a call made while the button is disabled. Because the
                // return sits inside the try, the finally block still closes con1.
                if (dgBForosh.Rows.Count <= 0)
                    return;
                if (btnDel_BForosh.Enabled == false)
                    return;

                #region ValidationSanad

                // Any voucher of type Ekhtetamye in the current fiscal year means the year is
                // closed, so the invoice can no longer be removed.
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmList_Forosh_Khedmat");

                if (dtSearch.Rows.Count > 0)
                {
                    MsgBox.ShowMessage(0, ".سال مالی بسته شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }

                #endregion

                #region ValidationEkhtetam

                // A voucher of type Bastan_HesabHaye_Sod_Zyany means the profit-and-loss closing
                // has run for this year, and deleting would change closed balances.
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmList_Forosh_Khedmat");

                if (dtSearch.Rows.Count > 0)
                {
                    MsgBox.ShowMessage(0, ".عملیات بستن حساب های سود و زیانی صورت گرفته است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                #endregion

                // The permission check comes after the fiscal-year checks, so a user without the
                // permission still sees the year-closed message first if both apply.
                var dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmBargashtAz_Forosh_Khedmat_Del");

                if (dr == null)
                {
                    MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی حذف فاکتور برگشت از فروش خدمت را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }

                // Deletion continues only when the dialog returns DialogResult.No. Any other
                // result skips the whole block and changes nothing.
                DialogResult rs = MsgBox.ShowMessage(0, "ردیف مورد نظر حذف می شود آیا مطمئن هستید", "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                if (rs == DialogResult.No)
                {
                    // The invoice is re-read here, not taken from the grid, to get its current
                    // ID_tbl_PA and to detect a concurrent delete after the confirmation.
                    dtSearch = da_class.select("select ID_tbl_FFB_KHed,ID_tbl_PA from tbl_FFB_KHed where ID_tbl_FFB_KHed=" + long.Parse(dgBForosh["ID_tbl_FFB_KHed", dgBForosh.CurrentRow.Index].Value.ToString()) + " and ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly);

                    if (dtSearch.Rows.Count <= 0)
                    {
                        MsgBox.ShowMessage(0, ".فاکتور برگشت از فروش خدمت توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    // id_pa is the receipt linked to the invoice and may be 0. id_s1 stays 0
                    // unless a tbl_PA row is found, which later decides whether the receipt part
                    // of the delete runs at all.
                    long id_pa = long.Parse(dtSearch.Rows[0]["ID_tbl_PA"].ToString());
                    long id_s1 = 0;
                    string date_pa = "", desc_pa = "", j_pa = "";


                    // The grid row is captured now because CurrentRow can change once rows are
                    // removed or reloaded; it is removed from the grid only after commit.
                    DataGridViewRow dg_del = dgBForosh.Rows[dgBForosh.CurrentRow.Index];

                    var id_tbl_FFB_KHed = long.Parse(dgBForosh["ID_tbl_FFB_KHed", dgBForosh.CurrentRow.Index].Value.ToString());
                    var id_tbl_S1 = long.Parse(dgBForosh["ID_tbl_S1_dgBForosh", dgBForosh.CurrentRow.Index].Value.ToString());

                    DataTable dtLogs = new DataTable();

                    // Looks up the receipt to learn its voucher ID. If no tbl_PA row matches (for
                    // example id_pa 0), the voucher check below is skipped and id_s1 stays 0.
                    dtSearch = BargashtAz_Forosh_Khedmat_class.select(@"select * from tbl_PA 
                                                                              where ID_tbl_PA=" + id_pa + " AND tbl_PA.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly + "");
                    if (dtSearch.Rows.Count > 0)
                    {
                        id_s1 = long.Parse(dtSearch.Rows[0]["ID_tbl_S1"].ToString());
                        date_pa = dtSearch.Rows[0]["Date_PA"].ToString();
                        desc_pa = dtSearch.Rows[0]["Desc_PA"].ToString();
                        j_pa = dtSearch.Rows[0]["J_PA"].ToString();

                        dtSearch = s1_class.select("select Vazyat_S1 from tbl_S1 where ID_tbl_S1=" + id_s1 + " AND tbl_S1.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly + "");
                        // A receipt voucher in the permanent state must not lose its source
                        // document, so deletion stops before anything is written. A receipt
                        // without a voucher (ID_tbl_S1 0) finds no row and goes on.
                        if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Vazyat_S1"].ToString() == "دائم")
                        {
                            MsgBox.ShowMessage(0, ".سند رسید پرداخت فاکتور انتخاب شده قطعی شده است، امکان حذف وجود ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                    }
                    //================ Chek

                    dt_Old_P_CH = pardakht_Chek_class.select(@"select tbl_D_Ch.N_Ch,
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
                                                       where ID_tbl_PA=" + id_pa + " AND tbl_P_Ch.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly + "");

                    // Keeps one DataTable per cheque row read into dt_Old_P_CH, index for index.
                    // Both snapshots are stored in form fields before any row is deleted.
                    dt_Old_V_P_ch = new DataTable[dt_Old_P_CH.Rows.Count];

                    for (int i = 0; i < dt_Old_P_CH.Rows.Count; i++)
                    {
                        dt_Old_V_P_ch[i] = pardakht_Chek_class.select(@"SELECT    tbl_V_P_Ch.*,
                                                                   tbl_Sarfasl.Name_Hesab_Sarfasl
                                                                   FROM  tbl_P_Ch 
                                                                   INNER JOIN  tbl_V_P_Ch ON 
                                                                   tbl_P_Ch.ID_tbl_P_Ch = tbl_V_P_Ch.ID_tbl_P_Ch 
                                                                   INNER JOIN tbl_Sarfasl ON 
                                                                   tbl_V_P_Ch.Code_Hesab_Sarfasl_Tafsil_V_P_Ch = tbl_Sarfasl.Code_Hesab_Sarfasl 
                                                                   INNER JOIN  tbl_Users ON 
                                                                   tbl_V_P_Ch.ID_tbl_Users = tbl_Users.ID_tbl_Users  
                                                                   where tbl_V_P_Ch.ID_tbl_P_Ch=" + long.Parse(dt_Old_P_CH.Rows[i]["ID_tbl_P_Ch"].ToString()) + "");
                    }

                    // These three objects are only used in the tbl_Khrj_Ch loop further down; they
                    // are created once and reused for every row.
                    tbl_Khrj_Ch_Class int_b_ch = new tbl_Khrj_Ch_Class();
                    tbl_V_Khrj_Ch_Class v_int_b_ch = new tbl_V_Khrj_Ch_Class();
                    tbl_Daryaft_Chek_Class new_b_ch = new tbl_Daryaft_Chek_Class();

                    // Collects every line of this invoice's voucher, whichever table created it,
                    // in ascending ID order, together with the voucher state.
                    dtSearch = s1_class.select(@"select tbl_S1.ID_tbl_S1,tbl_S2.ID_tbl_S2,Bedehkar_S2,
                                                        Code_Hsmt_S2,Created_By_Tb_N_S2, 
                                                        Vazyat_S1 
                                                        from tbl_S2
                                                        INNER JOIN tbl_S1 ON
                                                        tbl_S1.ID_tbl_S1=tbl_S2.ID_tbl_S1
                                                        where tbl_S2.ID_tbl_S1=" + id_tbl_S1 + " AND tbl_S1.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly + " AND tbl_S2.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly + " order by ID_tbl_S2 asc");
                    // If the invoice voucher has no lines, Rows[0] throws. The catch then reports
                    // the exception message, and nothing has been deleted yet.
                    if (dtSearch.Rows[0]["Vazyat_S1"].ToString() == "دائم")
                    {
                        MsgBox.ShowMessage(0, ".سند فاکتور برگشت از فروش خدمت قطعی شده است، امکان حذف وجود ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    #region ValidationSanad

                    // Every line of the voucher must have been created by tbl_FFB_KHed. One line
                    // from any other source, such as a manual entry, blocks the whole delete.
                    for (int i = 0; i < dtSearch.Rows.Count; i++)
                    {
                        if (dtSearch.Rows[i]["Created_By_Tb_N_S2"].ToString() != "tbl_FFB_KHed")
                        {
                            MsgBox.ShowMessage(0, "امکان حذف سند فاکتور برگشت از فروش خدمت وجود ندارد، ردیف هایی بصورت دستی به این سند اضافه شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                    }

                    #endregion

                    // From here on, rows are written. The invoice voucher's lines and attachments
                    // are removed before its tbl_S1 header.
                    s2_class._ID_tbl_S1 = id_tbl_S1;
                    if (s2_class.Delete_By_ID_tbl_S1_Taransaction() == false) throw new Exception();

                    files_S1_class._ID_tbl = id_tbl_S1;
                    files_S1_class._Typ_Tbl = "tbl_S1";
                    if (files_S1_class.delete_By_ID_Typ_tbl_Taransaction() == false) throw new Exception();

                    s1_class._ID_tbl_S1 = id_tbl_S1;
                    if (s1_class.Delete_Taransaction() == false) throw new Exception();

                    // The invoice's items, files and costs are all keyed by the same pair of
                    // _ID_tbl_F and the type string "tbl_FFB_KHed", and they go before the invoice
                    // row itself.
                    Aglam_Factor_class._ID_tbl_F = id_tbl_FFB_KHed;
                    Aglam_Factor_class._Type_tbl_F = "tbl_FFB_KHed";
                    if (Aglam_Factor_class.Delete_BY_ID_And_Type_tbl_Factor_Taransaction() == false) throw new Exception();

                    files_Factor_class._ID_tbl_F = id_tbl_FFB_KHed;
                    files_Factor_class._Type_tbl_F = "tbl_FFB_KHed";
                    if (files_Factor_class.delete_By_ID_And_Type_tbl_F_Taransaction() == false) throw new Exception();


                    hazine_class._ID_tbl_F = id_tbl_FFB_KHed;
                    hazine_class._Type_tbl_F = "tbl_FFB_KHed";
                    if (hazine_class.Delete_BY_ID_Type_tbl_Factor_Taransaction() == false) throw new Exception();

                    //=========== Delete Factor

                    BargashtAz_Forosh_Khedmat_class._ID_tbl_FFB_KHed = id_tbl_FFB_KHed;
                    // The invoice row is deleted last among the invoice records. Every
                    // _Taransaction call that returns false throws an Exception with no message,
                    // so the catch shows a generic message and rolls back.
                    if (BargashtAz_Forosh_Khedmat_class.Delete_ID_tbl_FFB_KHed_Taransaction() == false) throw new Exception();
                    dtLogs = Aglam_Factor_class.select_Taransaction(@"select Tedad,Name_Khedmat,Fi_Bed_Haz 
                                                                from tbl_F_Aglm_Khed
                                                                inner join tbl_Khedmat on tbl_F_Aglm_Khed.ID_tbl_Khedmat=tbl_Khedmat.ID_tbl_Khedmat
                                                                where tbl_F_Aglm_Khed.ID_tbl_F=" + id_tbl_FFB_KHed + " AND tbl_F_Aglm_Khed.Type_tbl_F=N'tbl_FFB_KHed'"
                                                                    + " AND tbl_F_Aglm_Khed.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly + " order by ID_tbl_F_Aglm_Khed asc" + "");

                    #region Log
                    // The log text is rebuilt from scratch from the grid row's displayed values
                    // and id_pa, so it records what the user saw when choosing the row.
                    log_class._Log_Description = "";
                    log_class._Log_Description += "*" + "حذف فاکتور برگشت از فروش" + "*" + Environment.NewLine;
                    log_class._Log_Description += "شماره فاکتور" + "  : " + dgBForosh["N_FFB_KHed", dgBForosh.CurrentRow.Index].Value + Environment.NewLine;
                    log_class._Log_Description += "طرف حساب" + "  : " + dgBForosh["Name_TarafHesab_dgBForosh", dgBForosh.CurrentRow.Index].Value + Environment.NewLine;
                    log_class._Log_Description += "تاریخ" + "  : " + dgBForosh["Dt_FFB_KHed", dgBForosh.CurrentRow.Index].Value + Environment.NewLine;
                    log_class._Log_Description += "شماره دریافت" + "  : " + id_pa + Environment.NewLine;
                    log_class._Log_Description += "مبلغ" + "  : " + dgBForosh["J_FFB_KHed", dgBForosh.CurrentRow.Index].Value + Environment.NewLine;
                    // Removes commas and spaces around the voucher number taken from the grid
                    // cell.
                    log_class._Log_Description += "شماره عطف سند فاکتور" + "  : " + dgBForosh["ID_tbl_S1_dgBForosh", dgBForosh.CurrentRow.Index].Value.ToString().Replace(",", "").Trim() + Environment.NewLine;
                    log_class._Log_Description += "کاربر سیستم ثبت کننده" + "  : " + dgBForosh["Username_dgBForosh", dgBForosh.CurrentRow.Index].Value + Environment.NewLine;

                    string kala = "";
                    for (int i = 0; i < dtLogs.Rows.Count; i++)
                    {
                        kala += dtLogs.Rows[i]["Name_Khedmat"] + " " + dtLogs.Rows[i]["Tedad"] + "عدد " + dtLogs.Rows[i]["Fi_Ba_Haz"] + "مبلغ _ ";
                    }
                    log_class._Log_Description += kala;
                    log_class._Form_Name = "لیست فاکتور برگشت ازفروش خدمت";
                    // The log insert is part of the same transaction, so a failed log write rolls
                    // back the whole delete.
                    if (log_class.insert1() == false) throw new Exception();
                    #endregion

                    // Without a receipt (id_pa 0), or with a receipt that has no voucher (id_s1
                    // 0), there is nothing more to remove. For example, an invoice with ID_tbl_PA
                    // 0 never matches a tbl_PA row, so id_s1 stays 0 and the delete commits here.
                    if (id_pa == 0 || id_s1 == 0)
                    {
                        // The transaction is committed, disposed and set to null so that the catch
                        // does not try to roll back a finished transaction.
                        DataAccessLayer.objTrans.Commit();
                        DataAccessLayer.objTrans.Dispose();
                        DataAccessLayer.objTrans = null;

                        // The captured row is removed from the grid first, and the refresh then
                        // reloads the list from the database.
                        dgBForosh.Rows.Remove(dg_del);
                        this.btnRefresh_BForosh_Click(null, null);
                        return;
                    }
                    // The receipt's voucher is removed in the same way as the invoice voucher:
                    // lines, then attachments of type tbl_S1, then the header.
                    s2_class._ID_tbl_S1 = id_s1;
                    if (s2_class.Delete_By_ID_tbl_S1_Taransaction() == false) throw new Exception();

                    files_S1_class._ID_tbl = id_s1;
                    files_S1_class._Typ_Tbl = "tbl_S1";
                    if (files_S1_class.delete_By_ID_Typ_tbl_Taransaction() == false) throw new Exception();

                    s1_class._ID_tbl_S1 = id_s1;
                    if (s1_class.Delete_Taransaction() == false) throw new Exception();

                    dtSearch = pardakht_Chek_class.select_Taransaction(@"select ID_tbl_P_Ch,ID_tbl_D_Ch from tbl_P_Ch 
                                                                  where ID_tbl_PA=" + id_pa + " AND tbl_P_Ch.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly + "");

                    // For each tbl_P_Ch row of the receipt, its tbl_V_P_Ch detail lines are
                    // deleted and the referenced tbl_D_Ch row has _Used_N_Ch set back to false.
                    // The tbl_P_Ch rows themselves are deleted after this loop.
                    for (int i = 0; i < dtSearch.Rows.Count; i++)
                    {
                        v_p_ch_class._ID_tbl_P_Ch = long.Parse(dtSearch.Rows[i]["ID_tbl_P_Ch"].ToString());
                        if (v_p_ch_class.Delete_By_ID_tbl_P_Ch_Taransaction() == false) throw new Exception();

                        // _ID_tbl_D_Ch takes an int, so the ID is parsed with int.Parse. A value
                        // outside Int32 range throws, and the catch rolls the delete back.
                        chek_class._ID_tbl_D_Ch = int.Parse(dtSearch.Rows[i]["ID_tbl_D_Ch"].ToString());
                        chek_class._Used_N_Ch = false;
                        if (chek_class.Update_Used_N_Ch_Taransaction() == false) throw new Exception();
                    }
                    dtSearch = s1_class.select_Taransaction(@"select ID_tbl_Daryaft_Chek,ID_tbl_Khrj_Ch from tbl_Khrj_Ch
                                                        where ID_tbl_PA=" + id_pa + "AND ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly + "");

                    // For each tbl_Khrj_Ch row tied to the receipt, its tbl_V_Khrj_Ch lines are
                    // deleted first, then the row itself, and the tbl_Daryaft_Chek row it names
                    // gets _Is_Khrj_Ch set to false.
                    for (int i = 0; i < dtSearch.Rows.Count; i++)
                    {
                        v_int_b_ch._ID_tbl_Khrj_Ch = long.Parse(dtSearch.Rows[i]["ID_tbl_Khrj_Ch"].ToString());
                        if (v_int_b_ch.Delete_By_ID_tbl_Khrj_Ch_Taransaction() == false) throw new Exception();

                        int_b_ch._ID_tbl_Khrj_Ch = long.Parse(dtSearch.Rows[i]["ID_tbl_Khrj_Ch"].ToString());
                        if (int_b_ch.Delete_Taransaction() == false) throw new Exception();

                        new_b_ch._ID_tbl_Daryaft_Chek = long.Parse(dtSearch.Rows[i]["ID_tbl_Daryaft_Chek"].ToString());
                        new_b_ch._Is_Khrj_Ch = false;
                        if (new_b_ch.Update_Is_Khrj_Ch_Taransaction() == false) throw new Exception();
                    }

                    // With the details gone, all tbl_P_Ch rows of the receipt are removed in one
                    // call by ID_tbl_PA.
                    pardakht_Chek_class._ID_tbl_PA = id_pa;
                    if (pardakht_Chek_class.Delete_BY_ID_PA_Taransaction() == false) throw new Exception();

                    Pa_h_class._ID_tbl_PA = id_pa;
                    if (Pa_h_class.Delete_By_ID_tbl_PA_Taransaction() == false) throw new Exception();

                    files_S1_class._ID_tbl = id_pa;
                    files_S1_class._Typ_Tbl = "tbl_PA";
                    if (files_S1_class.delete_By_ID_Typ_tbl_Taransaction() == false) throw new Exception();


                    // The tbl_PA row goes last, after its tbl_P_Ch rows, its Pa_h rows and its
                    // attachments of type tbl_PA.
                    Pa_class._ID_tbl_PA = id_pa;
                    if (Pa_class.Delete_Taransaction() == false) throw new Exception();

                    // This single commit makes everything from the invoice voucher through the
                    // receipt permanent together. The reference is cleared so that later code does
                    // not reuse a finished transaction.
                    DataAccessLayer.objTrans.Commit();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;

                    dgBForosh.Rows.Remove(dg_del);
                    this.btnRefresh_BForosh_Click(null, null);
                }
            }
            catch (Exception exp)
            {
                MsgBox.ShowMessage(0, exp.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // objTrans may still be null if the failure came during the read-only checks, so a
                // rollback is tried only when a transaction exists. Clearing the reference lets
                // the next operation start fresh.
                if (DataAccessLayer.objTrans != null)
                {
                    DataAccessLayer.objTrans.Rollback();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;
                }
            }
            finally
            {
                // Runs on every path, including the early returns after validation messages, so
                // the shared connection never stays open after a click.
                DataAccessLayer.con1.Close();
            }
        }

        #endregion


        #endregion
    }
}
