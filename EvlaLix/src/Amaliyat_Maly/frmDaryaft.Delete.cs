/*
 * Deletes the receipt shown on the form, along with its accounting voucher, the cheque-status
 * vouchers, the coding rows and the attached files. It first asks the user to confirm. It then
 * runs a chain of checks that return early: whether another form created the receipt, whether the
 * receipt still exists, whether it was carried over from an earlier year, whether a cheque was
 * spent, fund and bank balances, voucher status, and whether the fiscal year is closed. Only after
 * all checks pass does it delete child rows before their parents through the *_Taransaction calls.
 * It then restores the amount and link on the invoice or instalment that created the receipt,
 * writes a log entry and commits. Any failure throws, and the catch rolls the shared
 * DataAccessLayer.objTrans back.
 */
using System;
using System.Windows.Forms;
using System.Data;
using ClassLayer.Amaliyat_Paye;
using ClassLayer;
using DataLayer;
using RestSharp;
using DevComponents.DotNetBar;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmDaryaft : Form
    {
        /// <summary>
        /// Relies on form fields loaded for the current receipt (dt_Old_DA, dt_Old_Chek,
        /// ID_tbl_DA1, ID_tbl_S1_Str, ID_tbl_Called_This_Page1, J_DA). It expects dt_Old_DA to hold
        /// at least one row, because Rows[0] is read without a count check.
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            // Every failed delete or update below throws a bare Exception, so all failures reach
            // the same catch. There the transaction is rolled back, and the finally block closes
            // con1 even on the early returns.
            try
            {
                DialogResult Result = FarsiMessageBox.MsgBox.ShowMessage(0,
                    "برگه دریافت جاری به همراه سند مربوطه حذف خواهد شد ، آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1,
                    MessageBoxOptions.RightAlign);

                // The method goes on only when the custom dialog returns something other than Yes.
                // The result is compared as it comes back from FarsiMessageBox, not by the button
                // captions.
                if (Result == DialogResult.Yes)
                    return;

                #region ابطال فاکتور خرید و فروش و ضایعات

                // C_B_frm on the loaded receipt records which source created it. The switch blocks
                // deletion only when Call_This_Page_For1 is empty, which means the form was opened
                // on its own rather than from that source. Any C_B_frm value not listed here
                // passes through unchecked.
                var cBFrm = dt_Old_DA.Rows[0]["C_B_frm"].ToString();
                // fIsSubmit is set to true when a case has shown its refusal message; it is
                // checked right after the switch to stop the delete.
                var fIsSubmit = false;
                switch (cBFrm)
                {
                    case "D_F_B_Az_Kh":   // فاکتور برگشت از خرید
                    case "D_N_F_B_AZ_Kh":   //نقدی
                    case "D_K_F_B_AZ_Kh":   //کارتخوان
                    {
                        // With a non-empty Call_This_Page_For1, the originating form itself asked
                        // for the delete, so no message is shown and the flow continues.
                        if (Call_This_Page_For1 == "")
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0,
                                "برگه دریافت توسط فرم فاکتور برگشت از خرید ایجاد شده است، جهت حذف بایستی به فاکتور مربوطه مراجعه نمایید", "!خطا",
                                "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
                                MessageBoxOptions.RightAlign);
                            fIsSubmit = true;
                        }

                        break;
                    }
                    case "D_V_F_B_Az_KH":  // فاکتور برگشت از فروش
                    {
                        if (Call_This_Page_For1 == "")
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0,
                                "برگه دریافت توسط فرم تقسیط جهت دریافت اقساط فاکتور برگشت از خرید ایجاد شده است، جهت حذف بایستی به فاکتور مربوطه مراجعه نمایید",
                                "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
                                MessageBoxOptions.RightAlign);
                            fIsSubmit = true;
                        }

                        break;
                    }
                    case "D_F_VM_F":  // فروش مستقیم
                    {
                        if (Call_This_Page_For1 == "")
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0,
                                "برگه دریافت توسط فرم تقسیط جهت دریافت اقساط فاکتور فروش ایجاد شده است، جهت حذف بایستی به فاکتور مربوطه مراجعه نمایید",
                                "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
                                MessageBoxOptions.RightAlign);
                            fIsSubmit = true;
                        }

                        break;
                    }
                    case "D_F_F":  // فاکتور فروش
                    case "D_N_F_F":   //نقدی
                    case "D_K_F_F":   //کارتخوان
                    {
                        if (Call_This_Page_For1 == "")
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0,
                                "برگه دریافت توسط فرم فاکتور فروش ایجاد شده است، جهت حذف بایستی به فاکتور مربوطه مراجعه نمایید", "!خطا",
                                "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
                                MessageBoxOptions.RightAlign);
                            fIsSubmit = true;
                        }

                        break;
                    }
                    case "D_V_F_Karmand":  //وام کارمندی
                    {
                        if (Call_This_Page_For1 == "")
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0,
                                "برگه دریافت توسط فرم تقسیط جهت دریافت اقساط وام کارمندی ایجاد شده است، جهت حذف بایستی به قسط مربوطه مراجعه نمایید",
                                "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
                                MessageBoxOptions.RightAlign);
                            fIsSubmit = true;
                        }

                        break;
                    }
                    case "tbl_Vam_TarafHesab":  //بدهی طرفحساب
                    {
                        if (Call_This_Page_For1 == "")
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0,
                                "برگه دریافت توسط فرم تقسیط جهت دریافت قسط بندی بدهکاری طرفحساب ایجاد شده است، جهت حذف بایستی به قسط مربوطه مراجعه نمایید",
                                "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
                                MessageBoxOptions.RightAlign);
                            fIsSubmit = true;
                        }

                        break;
                    }
                    case "D_F_Z": //فاکتور ضایعات
                    case "D_N_Z_F":   //نقدی
                    case "D_K_Z_F":   //کارتخوان
                    {
                        if (Call_This_Page_For1 == "")
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0,
                                "برگه دریافت توسط فرم فاکتور ضایعات ایجاد شده است، جهت حذف بایستی به فاکتور مربوطه مراجعه نمایید", "!خطا",
                                "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
                                MessageBoxOptions.RightAlign);
                            fIsSubmit = true;
                        }

                        break;
                    }
                }

                if (fIsSubmit) return;

                #endregion

                // Re-reads the header in the current fiscal year in case another open form already
                // deleted it. When it is gone, the form closes instead of working on stale data.
                dtSearch = da_class.select("select ID_tbl_DA from tbl_DA where ID_tbl_DA=" + ID_tbl_DA1 + " and ID_tbl_SalMaly=" +
                                           GlobalVars.Global_ID_tbl_SalMaly);
                if (!(dtSearch.Rows.Count > 0))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".برگه دریافت توسط فرم دیگری حذف شده است", "خطا",
                        "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                        MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    // Set before Close() so that code run during closing can tell that this form
                    // is shutting without an update.
                    Close_This_Page_Without_Update = "Close_Without_Update";
                    Close();
                    return;
                }

                // A receipt carried over from the previous fiscal year cannot be deleted here.
                if (Convert.ToBoolean(dt_Old_DA.Rows[0]["Trans_Frm_Old_DA"]))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, "امکان حذف برگه دریافت وجود ندارد، برگه دریافت از سال مالی گذشته انتقال یافته است",
                        "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation
                        , MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                #region AvalD Mohasebe
                // Looks for an opening voucher (type Eftetahye) in the current year. It refuses
                // only when one exists and chkUse_AvalD is checked; without the checkbox an
                // existing opening voucher does not block the delete.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Eftetahye')", "frmDaryaft");
                if (dtSearch.Rows.Count > 0 && chkUse_AvalD.Checked == true)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0,
                        "امکان حذف برگه دریافت وجود ندارد، برگه دریافت در سند افتتاحیه استفاده شده است",
                        "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                        MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                #endregion
                #region Search In Tbl_Khrj
                // Finds any cheque of this receipt that was spent in a payment slip. The query has
                // no fiscal-year filter, and the join supplies the year title for the message.
                // Only the first match is reported.
                dtSearch = v_ch_class.select(@"select ID_tbl_PA,Title_SalMaly from tbl_Khrj_Ch 
                                                       inner join tbl_SalMaly on tbl_Khrj_Ch.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly 
                                                       where ID_tbl_DA=" + ID_tbl_DA1);

                if (dtSearch.Rows.Count > 0)
                {
                    string Msg = " ،امکان حذف این برگه دریافت امکان پذیر نمی باشید " + Environment.NewLine;
                    Msg += " چک موجود در این برگه دریافت، در برگه پرداخت به شماره " + dtSearch.Rows[0]["ID_tbl_PA"] + Environment.NewLine;
                    Msg += " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"] + Environment.NewLine;
                    Msg += " .خرج شده است " + Environment.NewLine;
                    FarsiMessageBox.MsgBox.ShowMessage(0, Msg, "خطا",
                     "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                     MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                #endregion
                // Both helper checks return false to abort the delete; any message they show comes
                // from inside them.
                if (!sandog_class.Check_Mnd_Sandog_When_Deleting(ID_tbl_DA1)) return;
                if (!hesab_class.Check_Mnd_Bank_Kartkhan_Havale(ID_tbl_DA1)) return;

                #region Check_Mnd_Bank_Sandog_Befor_Deleting

                // Runs the form's balance check once for each row of dt_Old_Chek, by row index;
                // the first failing row stops the delete.
                for (var kk = 0; kk < dt_Old_Chek.Rows.Count; kk++)
                    if (!Check_Mnd_Bank_Sandog_Befor_Deleting(kk))
                        return;
                #endregion

                // Nums1 stays 0 when the receipt has no voucher and is written into the log entry
                // as the voucher number.
                long Nums1 = 0;
                #region Check_Vazyat_Moaghat_S1
                // ID_tbl_S1_Str > 0 means the receipt has an accounting voucher. Select_S11
                // returns its rows, and row 0 gives the voucher number and status. An empty result
                // would make Rows[0] throw, which lands in catch.
                if (ID_tbl_S1_Str > 0)
                {
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Select_S11", ID_tbl_S1_Str,
                        GlobalVars.Global_ID_tbl_SalMaly, "", "frmDaryaft");
                    Nums1 = long.Parse(dtSearch.Rows[0]["Number_S1"].ToString());
                    // A voucher whose Vazyat_S1 is the permanent state is final, and deletion is
                    // refused.
                    if (dtSearch.Rows[0]["Vazyat_S1"].ToString() == "دائم")
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".سند برگه دریافت انتخاب شده قطعی شده است، امکان حذف وجود ندارد", "!خطا",
                            "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                            MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                }
                #endregion

                #region Check_Hesabhsye_Dasti_AZ_DA_Str
                // When the receipt has a voucher, dtSearch holds that voucher's rows from
                // Select_S11. Every row must have been generated by tbl_DA. A single row with
                // another creator, meaning it was added by hand, blocks the delete, because
                // removing the voucher would also remove that manual entry.
                for (var i1 = 0; i1 < dtSearch.Rows.Count; i1++)
                {
                    if (dtSearch.Rows[i1]["Created_By_Tb_N_S2"].ToString() != "tbl_DA")
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, "امکان حذف سند برگه دریافت وجود ندارد، ردیف هایی بصورت دستی به این سند اضافه شده است",
                            "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                            MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                }
                #endregion

                #region Check_Sal_Baz_Bard
                // A closing voucher (type Ekhtetamye) in the current year means the year is
                // closed, so nothing in it may be deleted.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmDaryaft");
                if (dtSearch.Rows.Count > 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".سال مالی بسته شده است", "خطا",
                        "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                        MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                #endregion
                #region Check_Bastan_HesabHaye_Sod_Zyany
                // Likewise, once the profit and loss accounts have been closed for the year, the
                // delete is refused.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmDaryaft");
                if (dtSearch.Rows.Count > 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".عملیات بستن حساب های سود و زیانی صورت گرفته است", "خطا",
                        "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                        MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                #endregion
                DataTable dt_Daryaft_Chek;
                #region search v_ch
                dt_Daryaft_Chek = new DataTable();
                // Collects the cheque rows of this receipt in the current fiscal year. They drive
                // both the status-voucher check and the deletion loop below.
                dt_Daryaft_Chek = daryaft_Chek_class.select(@"select ID_tbl_Daryaft_Chek from tbl_Daryaft_Chek where ID_tbl_DA=" + ID_tbl_DA1 +
                                                             " and tbl_Daryaft_Chek.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                #endregion


                #region  Check_Vazyat_Moaghat_V_C
                // All cheque status vouchers are validated before anything is deleted, so a locked
                // voucher found here stops the process before any row is touched.
                for (var i1 = 0; i1 < dt_Daryaft_Chek.Rows.Count; i1++)
                {
                    dtSearch = s1_class.select("select ID_tbl_S1 from tbl_V_Ch where ID_tbl_Daryaft_Chek=" +
                                                dt_Daryaft_Chek.Rows[i1]["ID_tbl_Daryaft_Chek"]);
                    // Rows are read from index 1, so the row at index 0 is not examined. The
                    // deletion loop at the same level also starts at 1, which means both loops
                    // cover the same set of vouchers.
                    for (var i = 1; i < dtSearch.Rows.Count; i++)
                    {
                        dtSearch1 = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Select_S11",
                            long.Parse(dtSearch.Rows[i]["ID_tbl_S1"].ToString()), GlobalVars.Global_ID_tbl_SalMaly, "", "frmDaryaft");

                        // The first row of a status voucher carries its status; a permanent one
                        // blocks the delete.
                        if (dtSearch1.Rows.Count > 0 && dtSearch1.Rows[0]["Vazyat_S1"].ToString() == "دائم")
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "سند وضعیت چک در این برگه دریافت قطعی شده است، امکان حذف وجود ندارد",
                                "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }

                        // Every row of the status voucher must have been created by tbl_V_Ch. Any
                        // other creator means a line was added by hand, and the delete is refused.
                        for (var i2 = 0; i2 < dtSearch1.Rows.Count; i2++)
                        {
                            if (dtSearch1.Rows[i2]["Created_By_Tb_N_S2"].ToString() != "tbl_V_Ch")
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, "امکان حذف سند وضعیت چک در این برگه دریافت وجود ندارد، ردیف هایی بصورت دستی به این سند اضافه شده است",
                                    "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                        }
                    }
                }
                #endregion
                #region Delete_S1_V_C

                // For each cheque, its status vouchers are removed child first: attached files,
                // then S2 lines, then the S1 header. After that the tbl_V_Ch rows of the cheque
                // are removed. Any false result throws and rolls back everything done so far.
                for (var i1 = 0; i1 < dt_Daryaft_Chek.Rows.Count; i1++)
                {
                    dtSearch = s1_class.select_Taransaction("select ID_tbl_S1 from tbl_V_Ch where ID_tbl_Daryaft_Chek=" +
                                                            dt_Daryaft_Chek.Rows[i1]["ID_tbl_Daryaft_Chek"]);
                    for (var i = 1; i < dtSearch.Rows.Count; i++)
                    {
                        // files_S1_class is keyed by both id and table type. _Typ_Tbl must be set
                        // each time because the same object is reused later with "tbl_DA".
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

                    // Removes the status rows of this cheque after their vouchers are gone.
                    v_ch_class._ID_tbl_Daryaft_Chek = long.Parse(dt_Daryaft_Chek.Rows[i1]["ID_tbl_Daryaft_Chek"].ToString());
                    if (!v_ch_class.Delete_By_ID_tbl_Daryaft_Chek_Taransaction())
                        throw new Exception();
                }
                #endregion
                #region Delete_Tbl_V_Ch & Tbl_S1
                // Removes the receipt's own voucher (lines, files, then header) and then its
                // cheque rows. These calls run even when ID_tbl_S1_Str is 0.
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

                daryaft_Chek_class._ID_tbl_DA = ID_tbl_DA1;
                if (!daryaft_Chek_class.Delete_By_ID_tbl_DA_Taransaction())
                    throw new Exception();
                #endregion
                #region Delete_Coding

                // The three coding detail sets of the receipt are deleted by ID_tbl_DA before the
                // header row at 349.
                da_k_class._ID_tbl_DA = ID_tbl_DA1;
                if (!da_k_class.Delete_By_ID_tbl_DA_Taransaction())
                    throw new Exception();

                da_h_class._ID_tbl_DA = ID_tbl_DA1;
                if (!da_h_class.Delete_By_ID_tbl_DA_Taransaction())
                    throw new Exception();

                da_Sayer_class._ID_tbl_DA = ID_tbl_DA1;
                if (!da_Sayer_class.Delete_By_ID_tbl_DA_Taransaction())
                    throw new Exception();
                #endregion

                // When the form was opened to take payment for an invoice, the old receipt total
                // goes back onto BAG_Factor. For example, BAG_Factor 500 with J_DA 200 in
                // dt_Old_DA becomes 700. This change sits in memory only, and the transaction
                // rollback does not undo it.
                if ((Call_This_Page_For1 == "Called_For_Daryaft_Factor_Bargasht_AZ_Kharid" ||
                     Call_This_Page_For1 == "Called_For_Daryaft_Factor_Forosh" ||
                     Call_This_Page_For1 == "Called_For_Daryaft_Factor_Zayeat" ||
                     Call_This_Page_For1 == "Called_For_Daryaft_Factor_Forosh_Khedmat") && ID_tbl_DA1 != 0)
                {
                    BAG_Factor += double.Parse(dt_Old_DA.Rows[0]["J_DA"].ToString());
                }
                // The receipt header is deleted last among the receipt's own rows, after every row
                // that refers to it by ID_tbl_DA.
                da_class._ID_tbl_DA = ID_tbl_DA1;
                if (!da_class.Delete_Taransaction())
                    throw new Exception();

                // Attached files of the receipt are stored under type "tbl_DA", unlike the voucher
                // files above.
                files_S1_class._ID_tbl = ID_tbl_DA1;
                files_S1_class._Typ_Tbl = "tbl_DA";
                if (!files_S1_class.delete_By_ID_Typ_tbl_Taransaction())
                    throw new Exception();

                #region ابطال فاکتور برگشت از خرید

                // For a receipt created by a return-from-purchase invoice, the invoice is unlinked
                // (ID_tbl_DA = 0). The form's J_DA is added back to its balance, so BAG_BB 300
                // with J_DA 200 becomes 500, and its last-update date and time are stamped.
                if (dt_Old_DA.Rows[0]["C_B_frm"].ToString() == "D_F_B_Az_Kh" ||
                    dt_Old_DA.Rows[0]["C_B_frm"].ToString() == "D_N_F_B_AZ_Kh" ||
                    dt_Old_DA.Rows[0]["C_B_frm"].ToString() == "D_K_F_B_AZ_Kh")
                {
                    dtSearch =
                        factor_Bargasht_AZ_Kharid_class
                            .select_Taransaction("select BAG_BB,ID_tbl_BB from tbl_BB where ID_tbl_BB=" + ID_tbl_Called_This_Page1 +
                                                 " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);

                    factor_Bargasht_AZ_Kharid_class._ID_tbl_DA = 0;
                    factor_Bargasht_AZ_Kharid_class._ID_tbl_BB = ID_tbl_Called_This_Page1;
                    if (!factor_Bargasht_AZ_Kharid_class.Update_ID_tbl_DA_Taransaction())
                        throw new Exception();

                    // This uses the form field J_DA, not the J_DA column of dt_Old_DA used at 347.
                    // A missing tbl_BB row would make Rows[0] throw and roll back.
                    factor_Bargasht_AZ_Kharid_class._BAG_BB = double.Parse(dtSearch.Rows[0]["BAG_BB"].ToString()) + J_DA;
                    factor_Bargasht_AZ_Kharid_class._ID_tbl_BB = ID_tbl_Called_This_Page1;
                    if (!factor_Bargasht_AZ_Kharid_class.Update_BAG_BB_Taransaction())
                        throw new Exception();

                    // Dt_Up is a Shamsi date string from tarikh_shamsi, and Tm_Up is 24-hour local
                    // time.
                    factor_Bargasht_AZ_Kharid_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                    factor_Bargasht_AZ_Kharid_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                    factor_Bargasht_AZ_Kharid_class._ID_tbl_BB = ID_tbl_Called_This_Page1;
                    if (!factor_Bargasht_AZ_Kharid_class.Update_LastUp_Taransaction())
                        throw new Exception();
                }

                #endregion

                #region ابطال اقساط و فاکتور فروش

                // An instalment-created receipt frees the instalment row (ID_tbl_D_P_A = 0) and
                // looks up its parent tbl_G1 header. It then stamps that header and, through
                // Created_By_Tb_I_G1, the invoice that created the instalment plan. No balance is
                // changed on this path.
                if (dt_Old_DA.Rows[0]["C_B_frm"].ToString() == "D_V_F_B_Az_KH")
                {
                    gest2_class._ID_tbl_D_P_A = 0;
                    gest2_class._ID_tbl_G2 = ID_tbl_Called_This_Page1;
                    if (!gest2_class.Update_ID_tbl_D_P_A_Taransaction())
                        throw new Exception();

                    dtSearch =
                        s1_class.select_Taransaction(@"select tbl_G1.ID_tbl_G1,Created_By_Tb_I_G1 from tbl_G1 
                                                     inner join tbl_G2 on tbl_G1.ID_tbl_G1=tbl_G2.ID_tbl_G1
                                                     where ID_tbl_G2=" + ID_tbl_Called_This_Page1);

                    gest1_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                    gest1_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                    gest1_class._ID_tbl_G1 = long.Parse(dtSearch.Rows[0]["ID_tbl_G1"].ToString());
                    if (!gest1_class.Update_LastUp_Taransaction())
                        throw new Exception();

                    factor_Bargasht_AZ_Kharid_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                    factor_Bargasht_AZ_Kharid_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                    factor_Bargasht_AZ_Kharid_class._ID_tbl_BB = long.Parse(dtSearch.Rows[0]["Created_By_Tb_I_G1"].ToString());
                    if (!factor_Bargasht_AZ_Kharid_class.Update_LastUp_Taransaction())
                        throw new Exception();
                }

                else if (dt_Old_DA.Rows[0]["C_B_frm"].ToString() == "D_F_F" ||
                         dt_Old_DA.Rows[0]["C_B_frm"].ToString() == "D_N_F_F" ||
                         dt_Old_DA.Rows[0]["C_B_frm"].ToString() == "D_K_F_F")
                {
                    // For a sales invoice receipt, the invoice is unlinked, the receipt amount is
                    // added back to BG_F, and its last-update stamp is set, in the same pattern as
                    // the return-from-purchase branch.
                    dtSearch =
                        factor_Forosh_class
                            .select_Taransaction("select BG_F,ID_tbl_FF from tbl_FF where ID_tbl_FF=" + ID_tbl_Called_This_Page1 +
                                                 " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);

                    factor_Forosh_class._ID_tbl_DA = 0;
                    factor_Forosh_class._ID_tbl_FF = ID_tbl_Called_This_Page1;
                    if (!factor_Forosh_class.Update_ID_tbl_DA_Taransaction())
                        throw new Exception();

                    factor_Forosh_class._BG_F = double.Parse(dtSearch.Rows[0]["BG_F"].ToString()) + J_DA;
                    factor_Forosh_class._ID_tbl_FF = ID_tbl_Called_This_Page1;
                    if (!factor_Forosh_class.Update_BG_F_Taransaction())
                        throw new Exception();

                    factor_Forosh_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                    factor_Forosh_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                    factor_Forosh_class._ID_tbl_FF = ID_tbl_Called_This_Page1;
                    if (!factor_Forosh_class.Update_LastUp_Taransaction())
                        throw new Exception();
                }

                #endregion

                #region ابطال فاکتور فروش مستقیم

                // This is a new if rather than an else-if, and the else-if branches for waste and
                // service invoices chain onto it. Because all the C_B_frm values differ, at most
                // one invoice branch in this whole area runs.
                if (dt_Old_DA.Rows[0]["C_B_frm"].ToString() == "D_F_VM_F")
                {
                    gest2_class._ID_tbl_D_P_A = 0;
                    gest2_class._ID_tbl_G2 = ID_tbl_Called_This_Page1;
                    if (!gest2_class.Update_ID_tbl_D_P_A_Taransaction())
                        throw new Exception();

                    dtSearch =
                        s1_class.select_Taransaction(@"select tbl_G1.ID_tbl_G1,Created_By_Tb_I_G1 from tbl_G1 
                                                     inner join tbl_G2 on tbl_G1.ID_tbl_G1=tbl_G2.ID_tbl_G1
                                                     where ID_tbl_G2=" + ID_tbl_Called_This_Page1);

                    gest1_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                    gest1_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                    gest1_class._ID_tbl_G1 = long.Parse(dtSearch.Rows[0]["ID_tbl_G1"].ToString());
                    if (!gest1_class.Update_LastUp_Taransaction())
                        throw new Exception();

                    factor_Forosh_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                    factor_Forosh_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                    // Created_By_Tb_I_G1 on the instalment header gives the sales invoice id whose
                    // last-update stamp is refreshed.
                    factor_Forosh_class._ID_tbl_FF = long.Parse(dtSearch.Rows[0]["Created_By_Tb_I_G1"].ToString());
                    if (!factor_Forosh_class.Update_LastUp_Taransaction())
                        throw new Exception();
                }
                #endregion

                #region ابطال فاکتور ضایعات

                else if (dt_Old_DA.Rows[0]["C_B_frm"].ToString() == "D_F_Z" ||
                         dt_Old_DA.Rows[0]["C_B_frm"].ToString() == "D_N_Z_F" ||
                         dt_Old_DA.Rows[0]["C_B_frm"].ToString() == "D_K_Z_F")
                {
                    // The query is run through factor_Forosh_class only to read tbl_Z; the updates
                    // that follow use factor_Zayeat_class.
                    dtSearch =
                        factor_Forosh_class.select_Taransaction("select BG_Z,ID_tbl_Z from tbl_Z where ID_tbl_Z=" + ID_tbl_Called_This_Page1 +
                                                                 " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);

                    factor_Zayeat_class._ID_tbl_DA = 0;
                    factor_Zayeat_class._ID_tbl_Z = ID_tbl_Called_This_Page1;
                    if (!factor_Zayeat_class.Update_ID_tbl_DA_Taransaction())
                        throw new Exception();

                    // The waste invoice balance gets the receipt amount back: BG_Z plus J_DA.
                    factor_Zayeat_class._BG_Z = double.Parse(dtSearch.Rows[0]["BG_Z"].ToString()) + J_DA;
                    factor_Zayeat_class._ID_tbl_Z = ID_tbl_Called_This_Page1;
                    if (!factor_Zayeat_class.Update_BG_Z_Taransaction())
                        throw new Exception();

                    factor_Zayeat_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                    factor_Zayeat_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                    factor_Zayeat_class._ID_tbl_Z = ID_tbl_Called_This_Page1;
                    if (!factor_Zayeat_class.Update_LastUp_Taransaction())
                        throw new Exception();
                }

                #endregion

                #region ابطال فاکتور خدمات

                else if (dt_Old_DA.Rows[0]["C_B_frm"].ToString() == "D_FF_KHed" ||
                         dt_Old_DA.Rows[0]["C_B_frm"].ToString() == "D_N_FF_KHed" ||
                         dt_Old_DA.Rows[0]["C_B_frm"].ToString() == "D_K_FF_KHed")
                {
                    // The service invoice codes are not in the opening switch, so these receipts
                    // are never blocked there. Here the invoice is unlinked, its BG_FF_KHed is
                    // increased by J_DA, and its last-update stamp is set.
                    dtSearch = factor_Forosh_class
                        .select_Taransaction("select BG_FF_KHed,ID_tbl_FF_KHed from tbl_FF_KHed where ID_tbl_FF_KHed=" +
                                             ID_tbl_Called_This_Page1 +
                                             " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);

                    factor_Forosh_Khedmat_class._ID_tbl_DA = 0;
                    factor_Forosh_Khedmat_class._ID_tbl_FF_KHed = ID_tbl_Called_This_Page1;
                    if (!factor_Forosh_Khedmat_class.Update_ID_tbl_DA_Taransaction())
                        throw new Exception();

                    factor_Forosh_Khedmat_class._BG_FF_KHed = double.Parse(dtSearch.Rows[0]["BG_FF_KHed"].ToString()) + J_DA;
                    factor_Forosh_Khedmat_class._ID_tbl_FF_KHed = ID_tbl_Called_This_Page1;
                    if (!factor_Forosh_Khedmat_class.Update_BG_FF_KHed_Taransaction())
                        throw new Exception();

                    factor_Forosh_Khedmat_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                    factor_Forosh_Khedmat_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                    factor_Forosh_Khedmat_class._ID_tbl_FF_KHed = ID_tbl_Called_This_Page1;
                    if (!factor_Forosh_Khedmat_class.Update_LastUp_Taransaction())
                        throw new Exception();
                }

                #endregion


                // Employee loan and party-debt instalments only free the instalment row and stamp
                // the tbl_G1 header; there is no invoice to update.
                if (dt_Old_DA.Rows[0]["C_B_frm"].ToString() == "D_V_F_Karmand" ||
                    dt_Old_DA.Rows[0]["C_B_frm"].ToString() == "tbl_Vam_TarafHesab")
                {
                    gest2_class._ID_tbl_D_P_A = 0;
                    gest2_class._ID_tbl_G2 = ID_tbl_Called_This_Page1;
                    if (!gest2_class.Update_ID_tbl_D_P_A_Taransaction())
                        throw new Exception();

                    dtSearch =
                        s1_class.select_Taransaction(@"select tbl_G1.ID_tbl_G1,Created_By_Tb_I_G1 from tbl_G1 
                                                     inner join tbl_G2 on tbl_G1.ID_tbl_G1=tbl_G2.ID_tbl_G1
                                                     where ID_tbl_G2=" + ID_tbl_Called_This_Page1);

                    gest1_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                    gest1_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                    gest1_class._ID_tbl_G1 = long.Parse(dtSearch.Rows[0]["ID_tbl_G1"].ToString());
                    if (!gest1_class.Update_LastUp_Taransaction())
                        throw new Exception();
                }

                #region Log
                // The description starts from an empty string, so text from an earlier log call on
                // the shared log_class is not carried over. The total is logged with thousands
                // separators removed.
                log_class._Log_Description = "";
                log_class._Log_Description += "*حذف برگه دریافت*" + Environment.NewLine;
                log_class._Log_Description += "شماره سند  : " + Nums1 + Environment.NewLine;
                log_class._Log_Description += "شماره عطف سند  : " + ID_tbl_S1_Str + Environment.NewLine;
                log_class._Log_Description += "شماره برگه دریافت  : " + ID_tbl_DA1 + Environment.NewLine;
                log_class._Log_Description += "تاریخ  : " + txtDate_DA.Text + Environment.NewLine;
                log_class._Log_Description += "طرفحساب  : " + cmbTarafHesab.Text + Environment.NewLine;
                log_class._Log_Description += "جمع دریافت  : " + T_J_DA.Text.Replace(",", "") + Environment.NewLine;
                log_class._Log_Description += "کاربر سیستم ایجاد کننده : " + TUserName.Text + Environment.NewLine;
                log_class._Form_Name = "فرم برگه دریافت";
                if (!log_class.insert1())
                    throw new Exception();
                #endregion

                // The commit comes only after every delete, update and the log insert have
                // succeeded. objTrans is nulled so that later code and the catch see no open
                // transaction.
                DataAccessLayer.objTrans.Commit();
                DataAccessLayer.objTrans.Dispose();
                DataAccessLayer.objTrans = null;
                // Clears the deleted receipt's id, save flag and running total, then resets the
                // form as if New had been pressed.
                ID_tbl_DA1 = 0;
                is_Save_Final = false;

                J_DA = 0;
                btnNew_Click(null, null);
            }
            catch (Exception ex)
            {
                // Shows the exception message. A bare Exception from a failed step carries only
                // the default message text.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا",
                    "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // A rollback happens only if a transaction is still open. Early returns before any
                // transactional work never reach here.
                if (DataAccessLayer.objTrans != null)
                {
                    DataAccessLayer.objTrans.Rollback();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;
                }
            }
            finally
            {
                // Runs on every exit, including the early returns inside try, so the connection is
                // closed after each delete attempt.
                DataAccessLayer.con1.Close();
            }
        }
    }
}
