/*
 * Deletes a payment slip (tbl_PA) with its accounting document and the cheque records that hang
 * off it, and also provides the handlers that view that document and open the slip's attachments.
 * btnDel_Click first runs a series of read-only checks, returning early on any that fail. It then
 * performs every delete and update through the _Taransaction methods and commits
 * DataLayer.DataAccessLayer.objTrans once at the end. Any failing step throws, and the catch rolls
 * the shared transaction back, so the slip is removed either entirely or not at all. The handler
 * reads form state (ID_tbl_PA1, ID_tbl_S1_Str, dt_Old_PA, Call_This_Page_For1,
 * ID_tbl_Called_This_Page, J_PA), which must already be loaded for the current slip.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using ClassLayer;
namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmPardakht
    {
        /// <summary>
        /// Ends with the form reset through btnNew_Click and the ID and amount fields zeroed, so
        /// the same slip cannot be deleted twice. The finally block closes con1 on every path,
        /// including each early return in the checks.
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult xx = FarsiMessageBox.MsgBox.ShowMessage(0, "برگه پرداخت جاری به همراه سند مربوطه حذف خواهد شد ، آیا مطمئن هستید؟",
                                   "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (xx == DialogResult.Yes) return;
                // C_B_frm records which form created the slip. dt_Old_PA must hold at least one
                // row here, or the indexer throws into the catch.
                string _C_B_frm = dt_Old_PA.Rows[0]["C_B_frm"].ToString();
                bool _check = false;
                // When Call_This_Page_For1 is empty, this form was opened on its own rather than
                // from an invoice or installment form, so slips owned by those forms are refused.
                // When it is opened from them, every case falls through with _check still false.
                switch (_C_B_frm)
                {
                    case "P_KH":
                    case "P_N_KH":
                        if (Call_This_Page_For1 == "")
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "برگه پرداخت توسط فرم فاکتور خرید ایجاد شده است، جهت حذف بایستی به فاکتور خرید مربوطه مراجعه نمایید",
                                           "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            _check = true;
                        }
                        break;
                    case "P_V_F_KH":
                        if (Call_This_Page_For1 == "")
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "برگه پرداخت توسط فرم تقسیط جهت پرداخت اقساط فاکتور خرید ایجاد شده است، جهت حذف بایستی به فاکتور خرید مربوطه مراجعه نمایید",
                                           "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            _check = true;
                        }
                        break;
                    case "P_FBB_Fo":
                    case "P_N_FBB_Fo":
                        if (Call_This_Page_For1 == "")
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "برگه پرداخت توسط فرم فاکتور برگشت از فروش ایجاد شده است، جهت حذف بایستی به فاکتور برگشت از فروش مربوطه مراجعه نمایید",
                                           "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            _check = true;
                        }
                        break;
                    case "P_V_F_FB_Fo":
                        if (Call_This_Page_For1 == "")
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "برگه پرداخت توسط فرم تقسیط جهت پرداخت اقساط فاکتور برگشت از فروش ایجاد شده است، جهت حذف بایستی به فاکتور برگشت از فروش مربوطه مراجعه نمایید",
                                                  "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            _check = true;
                        }
                        break;
                   
                    case "P_FFB_KHed":
                    case "P_N_FFB_KHed":
                        if (Call_This_Page_For1 == "")
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "برگه پرداخت توسط فرم فاکتور برگشت از فروش خدمت ایجاد شده است، جهت حذف بایستی به فاکتور مربوطه مراجعه نمایید",
                                          "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            _check = true;
                        }
                        break;
                }
                if (_check) return;
             
            
                // Re-reads the slip within the current fiscal year in case another form deleted it
                // after it was loaded. If no row comes back, the form closes with the
                // Close_Without_Update flag set instead of attempting any deletes.
                dtSearch = PA_class.select("select ID_tbl_PA from tbl_PA where ID_tbl_PA=" + ID_tbl_PA1.ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                if (dtSearch.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".برگه پرداخت توسط فرم دیگری حذف شده است",
                                                "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    Close_This_Page_Without_Update = "Close_Without_Update";
                    this.Close();
                    return;
                }
                // Slips carried over from a previous fiscal year are never deleted here.
                if (Convert.ToBoolean(dt_Old_PA.Rows[0]["Trans_Frm_Old_PA"]))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, "امکان حذف برگه پرداخت وجود ندارد، برگه پرداخت از سال مالی گذشته انتقال یافته است",
                                           "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                // Blocks deletion only when both conditions hold: an opening-type document exists
                // in this fiscal year, and the slip is marked by chkUse_AvalD.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1",
                           0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Eftetahye')", "frmPardakht");
                if (dtSearch.Rows.Count > 0 && chkUse_AvalD.Checked)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, "امکان حذف برگه پرداخت وجود ندارد، برگه پرداخت در سند افتتاحیه استفاده شده است",
                                       "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                // ID_tbl_S1_Str above zero means the slip has a document. Its status is read from
                // row 0 only, so an empty result throws into the catch.
                if (ID_tbl_S1_Str > 0)
                {
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Select_S11",
                             ID_tbl_S1_Str, GlobalVars.Global_ID_tbl_SalMaly, "", "frmPardakht");
                    if (dtSearch.Rows[0]["Vazyat_S1"].ToString() == "دائم")
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".سند برگه پرداخت انتخاب شده قطعی شده است، امکان حذف وجود ندارد",
                                                    "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    // Every detail row must have been generated from tbl_PA. One row from any
                    // other source aborts the delete, so rows that were added by hand are never
                    // removed along with the document.
                    for (int e2 = 0; e2 < dtSearch.Rows.Count; e2++)
                    {

                        if (dtSearch.Rows[e2]["Created_By_Tb_N_S2"].ToString() != "tbl_PA")
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "امکان حذف سند برگه پرداخت وجود ندارد، ردیف هایی بصورت دستی به این سند اضافه شده است",
                                           "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }
                    }
                }




                // This pass only checks the cheques and deletes nothing. Because all cheque
                // documents are validated before the loop at 154 runs, a single blocked cheque
                // stops the whole operation before anything has changed.
                DataTable dt;
                dt = new DataTable();
                dt = P_Ch_class.select("select ID_tbl_P_Ch,ID_tbl_D_Ch from tbl_P_Ch where ID_tbl_PA=" + ID_tbl_PA1.ToString()
                       + " AND tbl_P_Ch.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                for (int r = 0; r < dt.Rows.Count; r++)
                {


                    dtSearch = s1_class.select("select ID_tbl_S1 from tbl_V_P_Ch where ID_tbl_P_Ch=" + dt.Rows[r]["ID_tbl_P_Ch"].ToString());

                    // The index starts at 1, so the first status document listed for each cheque
                    // is neither checked here nor deleted at 157.
                    for (int ii = 1; ii < dtSearch.Rows.Count; ii++)
                    {

                        dtSearch1 = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Select_S11",
                                   long.Parse(dtSearch.Rows[ii]["ID_tbl_S1"].ToString()), GlobalVars.Global_ID_tbl_SalMaly, "", "frmPardakht");
                        // The permanent-status test reads row 0 of dtSearch1. The Count guard
                        // means an empty result skips that test instead of throwing.
                        if (dtSearch1.Rows.Count > 0 && dtSearch1.Rows[0]["Vazyat_S1"].ToString() == "دائم")
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "سند وضعیت چک در این برگه پرداخت قطعی شده است، امکان حذف وجود ندارد",
                                                "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }
                        for (int j = 0; j < dtSearch1.Rows.Count; j++)
                        {
                            if (dtSearch1.Rows[j]["Created_By_Tb_N_S2"].ToString() != "tbl_V_P_Ch")
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, "امکان حذف سند وضعیت چک در این برگه پرداخت وجود ندارد، ردیف هایی بصورت دستی به این سند اضافه شده است",
                                               "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                return;
                            }
                        }

                    }
                }
                // From here on, every call is a _Taransaction variant and belongs to objTrans. It
                // is committed at 394 or rolled back in the catch.
                for (int r = 0; r < dt.Rows.Count; r++)
                {
                    dtSearch = s1_class.select_Taransaction("select ID_tbl_S1 from tbl_V_P_Ch where ID_tbl_P_Ch=" + dt.Rows[r]["ID_tbl_P_Ch"].ToString());
                    // For each status document, attachments and S2 rows go before the S1 row, so
                    // nothing is left referencing a removed S1 id.
                    for (int i = 1; i < dtSearch.Rows.Count; i++)
                    {
                        files_S1_class._ID_tbl = long.Parse(dtSearch.Rows[i]["ID_tbl_S1"].ToString());
                        files_S1_class._Typ_Tbl = "tbl_S1";
                        if (!files_S1_class.delete_By_ID_Typ_tbl_Taransaction())
                            throw new Exception();

                        s2_class._ID_tbl_S1 = long.Parse(dtSearch.Rows[i]["ID_tbl_S1"].ToString());
                        if (!s2_class.Delete_By_ID_tbl_S1_Taransaction())
                            throw new Exception();
                        s1_class._ID_tbl_S1 = long.Parse(dtSearch.Rows[i]["ID_tbl_S1"].ToString());
                        if (!s1_class.Delete_Taransaction())
                            throw new Exception();
                    }
                }

                // Removes the slip's own document in the same order: detail rows, then attachments
                // filed under type "tbl_S1", then the header.
                s2_class._ID_tbl_S1 = ID_tbl_S1_Str;
                if (!s2_class.Delete_By_ID_tbl_S1_Taransaction())
                    throw new Exception();

                files_S1_class._ID_tbl = ID_tbl_S1_Str;
                files_S1_class._Typ_Tbl = "tbl_S1";
                if (!files_S1_class.delete_By_ID_Typ_tbl_Taransaction())
                    throw new Exception();

                s1_class._ID_tbl_S1 = ID_tbl_S1_Str;
                if (!s1_class.Delete_Taransaction())
                    throw new Exception();

                // The cheque list is read again inside the transaction. For each cheque, its
                // status rows are removed and the Used_N_Ch flag is cleared on the tbl_D_Ch row it
                // was taken from.
                dtSearch = P_Ch_class.select_Taransaction("select ID_tbl_P_Ch,ID_tbl_D_Ch from tbl_P_Ch where ID_tbl_PA=" + ID_tbl_PA1.ToString()
                              + " AND tbl_P_Ch.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                for (int i = 0; i < dtSearch.Rows.Count; i++)
                {
                    V_P_Ch_class._ID_tbl_P_Ch = long.Parse(dtSearch.Rows[i]["ID_tbl_P_Ch"].ToString());
                    if (!V_P_Ch_class.Delete_By_ID_tbl_P_Ch_Taransaction())
                        throw new Exception();

                    chek_class._ID_tbl_D_Ch = int.Parse(dtSearch.Rows[i]["ID_tbl_D_Ch"].ToString());
                    chek_class._Used_N_Ch = false;
                    if (!chek_class.Update_Used_N_Ch_Taransaction())
                        throw new Exception();
                }

                // Handles received cheques that were passed on through this slip. For each
                // tbl_Khrj_Ch row, it deletes that row's documents, its V_Khrj_Ch rows and the row
                // itself. It then sets _Is_Khrj_Ch back to false on the matching tbl_Daryaft_Chek
                // row.
                dtSearch = P_Ch_class.select_Taransaction(@"select ID_tbl_Daryaft_Chek,ID_tbl_Khrj_Ch from tbl_Khrj_Ch
                        where ID_tbl_PA=" + ID_tbl_PA1.ToString()
                              + "AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                for (int i = 0; i < dtSearch.Rows.Count; i++)
                {
                    dtSearch1 = s1_class.select_Taransaction(@"select ID_tbl_S1 from tbl_V_Khrj_Ch
                        where ID_tbl_Khrj_Ch=" + dtSearch.Rows[i]["ID_tbl_Khrj_Ch"].ToString());

                    for (int ii = 0; ii < dtSearch1.Rows.Count; ii++)
                    {
                        s2_class._ID_tbl_S1 = long.Parse(dtSearch1.Rows[ii]["ID_tbl_S1"].ToString());
                        if (!s2_class.Delete_By_ID_tbl_S1_Taransaction())
                            throw new Exception();

                        files_S1_class._ID_tbl = long.Parse(dtSearch1.Rows[ii]["ID_tbl_S1"].ToString());
                        files_S1_class._Typ_Tbl = "tbl_S1";
                        if (!files_S1_class.delete_By_ID_Typ_tbl_Taransaction())
                            throw new Exception();
                        s1_class._ID_tbl_S1 = long.Parse(dtSearch1.Rows[ii]["ID_tbl_S1"].ToString());
                        if (!s1_class.Delete_Taransaction())
                            throw new Exception();
                    }

                    V_Khrj_Ch_class._ID_tbl_Khrj_Ch = long.Parse(dtSearch.Rows[i]["ID_tbl_Khrj_Ch"].ToString());
                    if (!V_Khrj_Ch_class.Delete_By_ID_tbl_Khrj_Ch_Taransaction())
                        throw new Exception();

                    Khrj_Ch_class._ID_tbl_Khrj_Ch = long.Parse(dtSearch.Rows[i]["ID_tbl_Khrj_Ch"].ToString());

                    if (!Khrj_Ch_class.Delete_Taransaction())
                        throw new Exception();
                    daryaft_Chek_class._ID_tbl_Daryaft_Chek = long.Parse(dtSearch.Rows[i]["ID_tbl_Daryaft_Chek"].ToString());
                    daryaft_Chek_class._Is_Khrj_Ch = false;
                    if (!daryaft_Chek_class.Update_Is_Khrj_Ch_Taransaction())
                        throw new Exception();
                }




                // The slip's child rows (cheques, the PA_H and Sayer rows, and attachments filed
                // under type "tbl_PA") are cleared before the tbl_PA row is deleted at 264.
                P_Ch_class._ID_tbl_PA = ID_tbl_PA1;
                if (!P_Ch_class.Delete_BY_ID_PA_Taransaction())
                    throw new Exception();
                PA_H_class._ID_tbl_PA = ID_tbl_PA1;
                if (!PA_H_class.Delete_By_ID_tbl_PA_Taransaction())
                    throw new Exception();
                pa_Sayer_class._ID_tbl_PA = ID_tbl_PA1;
                if (!pa_Sayer_class.Delete_By_ID_tbl_PA_Taransaction())
                    throw new Exception();


                files_S1_class._ID_tbl = ID_tbl_PA1;
                files_S1_class._Typ_Tbl = "tbl_PA";
                if (!files_S1_class.delete_By_ID_Typ_tbl_Taransaction())
                    throw new Exception();

                // When the slip was opened from one of the invoice forms and has been saved, the
                // slip total is added back to that form's BAG_Factor. For example, if BAG_Factor
                // is 1,000,000 and J_PA is 250,000, the result is 1,250,000.
                if ((Call_This_Page_For1 == "Called_For_Pardakht_Factor_Kharid" ||
                   Call_This_Page_For1 == "Called_For_Pardakht_Factor_Bargasht_Az_Forosh" ||
                   Call_This_Page_For1 == "Called_For_Pardakht_Factor_BargashtAz_Forosh_Khedmat") && ID_tbl_PA1 != 0)
                {
                    BAG_Factor += double.Parse(dt_Old_PA.Rows[0]["J_PA"].ToString());

                }
                PA_class._ID_tbl_PA = ID_tbl_PA1;
                if (!PA_class.Delete_Taransaction())
                    throw new Exception();
                // For slips owned by a purchase invoice, the invoice's current BAG_F_Kh is read
                // first because the update writes an absolute value. The invoice link is cleared
                // to 0, BAG_F_Kh becomes the stored value plus J_PA (for example, 400,000 +
                // 250,000 gives 650,000), and the last-update stamp is set.
                if (dt_Old_PA.Rows[0]["C_B_frm"].ToString() == "P_N_KH" || dt_Old_PA.Rows[0]["C_B_frm"].ToString() == "P_KH")
                {
                    dtSearch = factor_Kharid_class.select_Taransaction("select BAG_F_Kh from tbl_F_Kh where ID_tbl_F_Kh=" + ID_tbl_Called_This_Page.ToString()
                        + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());

                    factor_Kharid_class._ID_tbl_PA = 0;
                    factor_Kharid_class._ID_tbl_F_Kh = ID_tbl_Called_This_Page;
                    if (!factor_Kharid_class.Update_ID_tbl_PA_Taransaction())
                        throw new Exception();

                    factor_Kharid_class._BAG_F_Kh = double.Parse(dtSearch.Rows[0]["BAG_F_Kh"].ToString()) + J_PA;
                    factor_Kharid_class._ID_tbl_F_Kh = ID_tbl_Called_This_Page;
                    if (!factor_Kharid_class.Update_BAG_F_Kh_Taransaction())
                        throw new Exception();

                    // The stamp holds a Shamsi date converted from DateTime.Now, and a 24-hour
                    // HH:mm:ss time taken from a separate call to Now.
                    factor_Kharid_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(System.DateTime.Now);
                    factor_Kharid_class._Tm_Up = System.DateTime.Now.ToString("HH:mm:ss");
                    factor_Kharid_class._ID_tbl_F_Kh = ID_tbl_Called_This_Page;
                    if (!factor_Kharid_class.Update_LastUp_Taransaction())
                        throw new Exception();
                }

                // For installment slips, ID_tbl_Called_This_Page is a tbl_G2 row, and its
                // ID_tbl_D_P_A link is reset to 0. The join then finds the parent tbl_G1 row and
                // the invoice recorded in Created_By_Tb_I_G1, and both get a last-update stamp. If
                // the join returns nothing, Rows[0] throws and the transaction rolls back.
                if (dt_Old_PA.Rows[0]["C_B_frm"].ToString() == "P_V_F_KH")
                {
                    gest2_class._ID_tbl_D_P_A = 0;
                    gest2_class._ID_tbl_G2 = ID_tbl_Called_This_Page;
                    if (!gest2_class.Update_ID_tbl_D_P_A_Taransaction())
                        throw new Exception();

                    dtSearch = s1_class.select_Taransaction(@"select tbl_G1.ID_tbl_G1,Created_By_Tb_I_G1 from tbl_G1 
                                                     inner join tbl_G2 on tbl_G1.ID_tbl_G1=tbl_G2.ID_tbl_G1
                                                     where ID_tbl_G2=" + ID_tbl_Called_This_Page.ToString());

                    gest1_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(System.DateTime.Now);
                    gest1_class._Tm_Up = System.DateTime.Now.ToString("HH:mm:ss");
                    gest1_class._ID_tbl_G1 = long.Parse(dtSearch.Rows[0]["ID_tbl_G1"].ToString());
                    if (!gest1_class.Update_LastUp_Taransaction())
                        throw new Exception();

                    factor_Kharid_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(System.DateTime.Now);
                    factor_Kharid_class._Tm_Up = System.DateTime.Now.ToString("HH:mm:ss");
                    factor_Kharid_class._ID_tbl_F_Kh = long.Parse(dtSearch.Rows[0]["Created_By_Tb_I_G1"].ToString());
                    if (!factor_Kharid_class.Update_LastUp_Taransaction())
                        throw new Exception();


                }

                // Follows the same steps as the purchase-invoice branch but on tbl_FBB. The query
                // runs through factor_Kharid_class, while the updates go through
                // factor_Bargasht_AZ_Forosh_class, and BG_FBB is increased by J_PA.
                if (dt_Old_PA.Rows[0]["C_B_frm"].ToString() == "P_N_FBB_Fo" || dt_Old_PA.Rows[0]["C_B_frm"].ToString() == "P_FBB_Fo")
                {
                    dtSearch = factor_Kharid_class.select_Taransaction(@"select BG_FBB from tbl_FBB where ID_tbl_FBB=" + ID_tbl_Called_This_Page.ToString()
                        + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());

                    factor_Bargasht_AZ_Forosh_class._ID_tbl_PA = 0;
                    factor_Bargasht_AZ_Forosh_class._ID_tbl_FBB = ID_tbl_Called_This_Page;
                    if (!factor_Bargasht_AZ_Forosh_class.Update_ID_tbl_PA_Taransaction())
                        throw new Exception();

                    factor_Bargasht_AZ_Forosh_class._BG_FBB = double.Parse(dtSearch.Rows[0]["BG_FBB"].ToString()) + J_PA;
                    factor_Bargasht_AZ_Forosh_class._ID_tbl_FBB = ID_tbl_Called_This_Page;
                    if (!factor_Bargasht_AZ_Forosh_class.Update_BG_FBB_Taransaction())
                        throw new Exception();

                    factor_Bargasht_AZ_Forosh_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(System.DateTime.Now);
                    factor_Bargasht_AZ_Forosh_class._Tm_Up = System.DateTime.Now.ToString("HH:mm:ss");
                    factor_Bargasht_AZ_Forosh_class._ID_tbl_FBB = ID_tbl_Called_This_Page;
                    if (!factor_Bargasht_AZ_Forosh_class.Update_LastUp_Taransaction())
                        throw new Exception();
                }

                // This is the installment branch again, with the invoice id from
                // Created_By_Tb_I_G1 applied to tbl_FBB instead of tbl_F_Kh.
                if (dt_Old_PA.Rows[0]["C_B_frm"].ToString() == "P_V_F_FB_Fo")
                {
                    gest2_class._ID_tbl_D_P_A = 0;
                    gest2_class._ID_tbl_G2 = ID_tbl_Called_This_Page;
                    if (!gest2_class.Update_ID_tbl_D_P_A_Taransaction())
                        throw new Exception();

                    dtSearch = s1_class.select_Taransaction(@"select tbl_G1.ID_tbl_G1,Created_By_Tb_I_G1 from tbl_G1 
                                                     inner join tbl_G2 on tbl_G1.ID_tbl_G1=tbl_G2.ID_tbl_G1
                                                     where ID_tbl_G2=" + ID_tbl_Called_This_Page.ToString());

                    gest1_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(System.DateTime.Now);
                    gest1_class._Tm_Up = System.DateTime.Now.ToString("HH:mm:ss");
                    gest1_class._ID_tbl_G1 = long.Parse(dtSearch.Rows[0]["ID_tbl_G1"].ToString());
                    if (!gest1_class.Update_LastUp_Taransaction())
                        throw new Exception();

                    factor_Bargasht_AZ_Forosh_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(System.DateTime.Now);
                    factor_Bargasht_AZ_Forosh_class._Tm_Up = System.DateTime.Now.ToString("HH:mm:ss");
                    factor_Bargasht_AZ_Forosh_class._ID_tbl_FBB = long.Parse(dtSearch.Rows[0]["Created_By_Tb_I_G1"].ToString());
                    if (!factor_Bargasht_AZ_Forosh_class.Update_LastUp_Taransaction())
                        throw new Exception();
                }

                // Follows the same steps on tbl_FFB_KHed, increasing BG_FFB_KHed by J_PA.
                if (dt_Old_PA.Rows[0]["C_B_frm"].ToString() == "P_N_FFB_KHed" || dt_Old_PA.Rows[0]["C_B_frm"].ToString() == "P_FFB_KHed")
                {
                    dtSearch = factor_Kharid_class.select_Taransaction(@"select BG_FFB_KHed from tbl_FFB_KHed where ID_tbl_FFB_KHed=" + ID_tbl_Called_This_Page.ToString()
                        + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());

                    BargashtAz_Forosh_Khedmat_class._ID_tbl_PA = 0;
                    BargashtAz_Forosh_Khedmat_class._ID_tbl_FFB_KHed = ID_tbl_Called_This_Page;
                    if (!BargashtAz_Forosh_Khedmat_class.Update_ID_tbl_PA_Taransaction())
                        throw new Exception();

                    BargashtAz_Forosh_Khedmat_class._BG_FFB_KHed = double.Parse(dtSearch.Rows[0]["BG_FFB_KHed"].ToString()) + J_PA;
                    BargashtAz_Forosh_Khedmat_class._ID_tbl_FFB_KHed = ID_tbl_Called_This_Page;
                    if (!BargashtAz_Forosh_Khedmat_class.Update_BG_FFB_KHed_Taransaction())
                        throw new Exception();

                    BargashtAz_Forosh_Khedmat_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(System.DateTime.Now);
                    BargashtAz_Forosh_Khedmat_class._Tm_Up = System.DateTime.Now.ToString("HH:mm:ss");
                    BargashtAz_Forosh_Khedmat_class._ID_tbl_FFB_KHed = ID_tbl_Called_This_Page;
                    if (!BargashtAz_Forosh_Khedmat_class.Update_LastUp_Taransaction())
                        throw new Exception();
                }

                // The log entry is built from the values still showing on the form, because the
                // form is cleared only after the commit. Thousands separators are stripped from
                // the total, so "1,250,000" is logged as 1250000.
                log_class._Log_Description = "";
                log_class._Log_Description += "*حذف برگه پرداخت*" + Environment.NewLine;
                log_class._Log_Description += "شماره عطف سند  : " + ID_tbl_S1_Str.ToString() + Environment.NewLine;
                log_class._Log_Description += "شماره برگه پرداخت  : " + ID_tbl_PA1.ToString() + Environment.NewLine;
                log_class._Log_Description += "تاریخ  : " + txtDate_PA.Text + Environment.NewLine;
                log_class._Log_Description += "طرفحساب  : " + cmbTaraf_Hesab.Text + Environment.NewLine;
                log_class._Log_Description += "شرح پرداخت  : " + txtDesc_PA.Text.Trim() + Environment.NewLine;
                log_class._Log_Description += "جمع پرداخت  : " + T_J_PA.Text.Replace(",", "") + Environment.NewLine;
                log_class._Form_Name = "فرم برگه پرداخت";
                // A failed log insert throws as well, so the deletion is rolled back when it
                // cannot be logged.
                if (!log_class.insert1())
                    throw new Exception();

                // After the commit, objTrans is disposed and set to null so that the null check in
                // the catch, and any later operation, does not reuse a finished transaction.
                DataLayer.DataAccessLayer.objTrans.Commit();
                DataLayer.DataAccessLayer.objTrans.Dispose();
                DataLayer.DataAccessLayer.objTrans = null;
                // Zeroing ID_tbl_PA1 and J_PA before btnNew_Click leaves the form with no slip
                // loaded.
                ID_tbl_PA1 = 0;
                J_PA = 0;
                Save_PardaKht_And_Sanad = "Not_Saved";
                btnNew_Click(null, null);
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message,
                                            "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // A null check is needed because exceptions thrown before any _Taransaction call,
                // or after the commit, leave objTrans null.
                if (DataLayer.DataAccessLayer.objTrans != null)
                {
                    DataLayer.DataAccessLayer.objTrans.Rollback();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;
                }
            }
            finally
            {
                DataLayer.DataAccessLayer.con1.Close();
            }
        }

        /// <summary>
        /// Opens the slip's accounting document as a modal dialog. It does nothing unless a slip is
        /// loaded and it has a document id.
        /// </summary>
        private void btnView_Click(object sender, EventArgs e)
        {
            try
            {
                if (ID_tbl_PA1 != 0 && ID_tbl_S1_Str > 0)
                    new Amaliyat_Maly.frmSanad(ID_tbl_S1_Str, "frmPardakht", "").ShowDialog();
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message,
                                            "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Opens the attachment dialog for the current slip under the type key "tbl_PA". This is
        /// the same key the delete uses at 252 to remove those attachments.
        /// </summary>
        private void btnPeyvast_Click(object sender, EventArgs e)
        {
            try
            {
                new Amaliyat_Maly.frmPeyvast_S1(ID_tbl_PA1, "tbl_PA").ShowDialog();
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message,
                                            "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
    }
}
