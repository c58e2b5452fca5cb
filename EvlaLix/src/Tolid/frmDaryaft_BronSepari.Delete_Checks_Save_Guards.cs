/*
 * Guards that run before a stored receipt is deleted or saved. Two methods compare quantities on
 * the loaded rows with stock balances returned by the Mnd_Kala procedure, and either block the
 * action or ask the user. A third refuses to save when the receipt date fails against the latest
 * cost calculation or stock count, or when closing entries exist for the fiscal year. All three
 * report problems through FarsiMessageBox and return false instead of throwing. They share form
 * state: dtOld_BS_Tolid, dtOld_DS_Tolid, the scratch table dtSearch that each query overwrites,
 * and the field i, which the line-item check advances and the product check reads without setting.
 */
using System;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using ClassLayer;
namespace EvlaLix.Tolid
{
    public partial class frmDaryaft_BronSepari : Form
    {
        /// <summary>
        /// Returns true only when, for every loaded line item, the total quantity of all lines with
        /// the same item and warehouse does not exceed the stock balance, or the user accepts the
        /// shortfall on an item allowed to go negative. Each line is checked twice: first against
        /// the balance up to the receipt date, then against the balance for the whole fiscal year.
        /// </summary>
        private bool Chek_Mojodi_Kala_When_Delete()
        {
            try
            {
                double dbl=0;
                // Loops with the form field i, not a local. After a normal finish i equals
                // dtOld_BS_Tolid.Rows.Count, and any later code that reads i sees that value.
                for (i = 0; i < dtOld_BS_Tolid.Rows.Count; ++i)
                {
                    // Reset for each outer row so each line's total starts from zero.
                    dbl = 0;
                    // The inner scan includes row i itself, so a line's own quantity is always
                    // part of the total. Example: two lines for item 5 in warehouse 2, whose
                    // tbl_F_Aglm rows hold Tedad 3 and 4, give dbl = 7 for both lines, and each
                    // line is checked against that item's balance.
                    for (int j = 0; j < dtOld_BS_Tolid.Rows.Count; ++j)
                    {
                        if (long.Parse(dtOld_BS_Tolid.Rows[j]["ID_tbl_Kala"].ToString()) == long.Parse(dtOld_BS_Tolid.Rows[i]["ID_tbl_Kala"].ToString()) &&
                            int.Parse(dtOld_BS_Tolid.Rows[j]["ID_tbl_Anbar"].ToString()) == int.Parse(dtOld_BS_Tolid.Rows[i]["ID_tbl_Anbar"].ToString()))
                        {
                            // The quantity is read fresh from tbl_F_Aglm by the row's
                            // ID_tbl_F_Aglm rather than from the loaded table, with one query per
                            // match. An ID with no row makes Rows[0] throw, and the catch turns
                            // that into false.
                            dtSearch1 = s1_class.select("select Tedad from tbl_F_Aglm where ID_tbl_F_Aglm=" + long.Parse(dtOld_BS_Tolid.Rows[j]["ID_tbl_F_Aglm"].ToString().Trim()).ToString());
                            dbl = dbl + double.Parse(dtSearch1.Rows[0]["Tedad"].ToString());
                        }
                    }
                    // Range string from the fiscal-year start to the receipt date. The date is
                    // taken from dtOld_DS_Tolid at the same index i as the line item, and the
                    // string is passed on with a suffix naming this form.
                    string s = "'" + ClassLayer.GlobalVars.Global_BeginDate_SalMaly + "' AND '" + dtOld_DS_Tolid.Rows[i]["Dt_DS_Tld"].ToString() + "'";

                    // The settings flag picks which procedure computes the balance; both calls
                    // pass identical arguments.
                    if (!Convert.ToBoolean(ClassLayer.GlobalVars.dtSettings.Rows[0]["chkMnd_Kala_From_Rasid_Havale"].ToString()))
                    {
                        dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala", long.Parse(dtOld_BS_Tolid.Rows[i]["ID_tbl_Kala"].ToString()), int.Parse(dtOld_BS_Tolid.Rows[i]["ID_tbl_Anbar"].ToString()), ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "One_To_Date", s + "@frmDaryaft_BronSepari");
                    }
                    else
                    {
                        dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala1", long.Parse(dtOld_BS_Tolid.Rows[i]["ID_tbl_Kala"].ToString()), int.Parse(dtOld_BS_Tolid.Rows[i]["ID_tbl_Anbar"].ToString()), ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "One_To_Date", s + "@frmDaryaft_BronSepari");
                    }
                    // Strictly greater, so a total equal to the balance passes.
                    if (dbl > double.Parse(dtSearch.Rows[0]["Mnd_Kala"].ToString()))
                    {
                        // Alw_To_Mnus on the line decides between a hard stop and a question to
                        // the user.
                        if (!Convert.ToBoolean(dtOld_BS_Tolid.Rows[i]["Alw_To_Mnus"].ToString()))
                        {
                            s = " موجودی کالای " + dtOld_BS_Tolid.Rows[i]["Name_Kala"].ToString() + Environment.NewLine;
                            s = s + " تا تاریخ دریافت برون سپاری جاری : " + dtOld_DS_Tolid.Rows[i]["Dt_DS_Tld"].ToString() + Environment.NewLine;
                            s = s + " با حذف برون سپاری انتخاب شده منفی میشود " + Environment.NewLine;
                            s = s + ".و کالا مجوز موجودی منفی را ندارد " + Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0, s, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        else
                        {
                            s = " موجودی کالای " + dtOld_BS_Tolid.Rows[i]["Name_Kala"].ToString() + Environment.NewLine;
                            s = s + " تا تاریخ دریافت برون سپاری جاری : " + dtOld_DS_Tolid.Rows[i]["Dt_DS_Tld"].ToString() + Environment.NewLine;
                            s = s + " با حذف برون سپاری انتخاب شده منفی میشود " + Environment.NewLine;
                            s = s + ".و کالا مجوز موجودی منفی را دارد " + Environment.NewLine;
                            s = s + "آیا مایل به ادامه عملیات می باشید" + Environment.NewLine;
                            DialogResult dlg = FarsiMessageBox.MsgBox.ShowMessage(0, s, "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                            // Yes aborts the whole check with false. No skips this line's
                            // whole-year check and moves to the next line. Any other result falls
                            // through to the whole-year check.
                            if (dlg == DialogResult.Yes)
                                return false;
                            else if (dlg == DialogResult.No)
                                continue;
                        }
                    }
                    // The second pass reuses s for the full fiscal-year range, so a shortage that
                    // appears only after the receipt date is also caught.
                    s = "'" + ClassLayer.GlobalVars.Global_BeginDate_SalMaly + "' AND '" + ClassLayer.GlobalVars.Global_EndDate_SalMaly + "'";

                    if (!Convert.ToBoolean(ClassLayer.GlobalVars.dtSettings.Rows[0]["chkMnd_Kala_From_Rasid_Havale"].ToString()))
                    {
                        dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala", long.Parse(dtOld_BS_Tolid.Rows[i]["ID_tbl_Kala"].ToString()), int.Parse(dtOld_BS_Tolid.Rows[i]["ID_tbl_Anbar"].ToString()), ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "One_To_Date", s + "@frmDaryaft_BronSepari");
                    }
                    else
                    {
                        dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala1", long.Parse(dtOld_BS_Tolid.Rows[i]["ID_tbl_Kala"].ToString()), int.Parse(dtOld_BS_Tolid.Rows[i]["ID_tbl_Anbar"].ToString()), ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "One_To_Date", s + "@frmDaryaft_BronSepari");
                    }
                    // Same comparison with the same dbl, now against the year-end balance.
                    if (dbl > double.Parse(dtSearch.Rows[0]["Mnd_Kala"].ToString()))
                    {
                        if (!Convert.ToBoolean(dtOld_BS_Tolid.Rows[i]["Alw_To_Mnus"].ToString()))
                        {
                            s = " موجودی کالای " + dtOld_BS_Tolid.Rows[i]["Name_Kala"].ToString() + Environment.NewLine;
                            s = s + " در حالت کلی " + Environment.NewLine;
                            s = s + " با حذف برون سپاری انتخاب شده منفی میشود " + Environment.NewLine;
                            s = s + ".و کالا مجوز موجودی منفی را ندارد " + Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0, s, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        else
                        {
                            s = " موجودی کالای " + dtOld_BS_Tolid.Rows[i]["Name_Kala"].ToString() + Environment.NewLine;
                            s = s + " در حالت کلی " + Environment.NewLine;
                            s = s + " با حذف برون سپاری انتخاب شده منفی میشود " + Environment.NewLine;
                            s = s + ".و کالا مجوز موجودی منفی را دارد " + Environment.NewLine;
                            s = s + "آیا مایل به ادامه عملیات می باشید" + Environment.NewLine;
                            DialogResult dlg = FarsiMessageBox.MsgBox.ShowMessage(0, s, "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                            // Here only Yes stops; any other answer moves on to the next line.
                            if (dlg == DialogResult.Yes)
                                return false;
                        }
                    }
                }
                // Reached when the loop finishes, including when dtOld_BS_Tolid has no rows.
                return true;
            }
            catch (Exception ex)
            {
                // Parse failures, missing rows and database errors all end here and count as a
                // failed check.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }
        /// <summary>
        /// Checks the receipt's produced item the same two ways. The quantity Tedad_DS_Tld from row
        /// 0 of dtOld_DS_Tolid is compared with the product's balance up to the receipt date, then
        /// with its balance for the whole fiscal year. There is no loop: the method indexes with
        /// the field i as earlier code left it, so call order decides which row's product ID, name
        /// and date are used.
        /// </summary>
        private bool Chek_Mojodi_Product_When_Delete()
        {
            try
            {
                string s = "'" + ClassLayer.GlobalVars.Global_BeginDate_SalMaly + "' AND '" + dtOld_DS_Tolid.Rows[i]["Dt_DS_Tld"].ToString() + "'";

                if (!Convert.ToBoolean(ClassLayer.GlobalVars.dtSettings.Rows[0]["chkMnd_Kala_From_Rasid_Havale"].ToString()))
                {
                    // The item ID comes from row i, while the warehouse ID and the compared
                    // quantity come from row 0.
                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala", long.Parse(dtOld_DS_Tolid.Rows[i]["ID_tbl_Kala_Product"].ToString()), int.Parse(dtOld_DS_Tolid.Rows[0]["ID_tbl_Anbar_Product"].ToString()), ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "One_To_Date", s + "@frmDaryaft_BronSepari");
                }
                else
                {
                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala1", long.Parse(dtOld_DS_Tolid.Rows[i]["ID_tbl_Kala_Product"].ToString()), int.Parse(dtOld_DS_Tolid.Rows[0]["ID_tbl_Anbar_Product"].ToString()), ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "One_To_Date", s + "@frmDaryaft_BronSepari");
                }
                if (double.Parse(dtOld_DS_Tolid.Rows[0]["Tedad_DS_Tld"].ToString()) > double.Parse(dtSearch.Rows[0]["Mnd_Kala"].ToString()))
                {
                    // The negative-stock permission is read from the balance result at index i,
                    // not from the receipt rows. If that result has fewer rows, the access throws
                    // and the catch returns false.
                    if (!Convert.ToBoolean(dtSearch.Rows[i]["Alw_To_Mnus"].ToString()))
                    {
                        s = " موجودی محصول " + dtOld_DS_Tolid.Rows[i]["Name_Kala_Product"].ToString() + Environment.NewLine;
                        s = s + " تا تاریخ دریافت برون سپاری جاری : " + dtOld_DS_Tolid.Rows[i]["Dt_DS_Tld"].ToString() + Environment.NewLine;
                        s = s + " با حذف برون سپاری انتخاب شده منفی میشود " + Environment.NewLine;
                        s = s + ".و کالا مجوز موجودی منفی را ندارد " + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, s, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    else
                    {
                        s = " موجودی محصول " + dtOld_DS_Tolid.Rows[i]["Name_Kala_Product"].ToString() + Environment.NewLine;
                        s = s + " تا تاریخ دریافت برون سپاری جاری : " + dtOld_DS_Tolid.Rows[i]["Dt_DS_Tld"].ToString() + Environment.NewLine;
                        s = s + " با حذف برون سپاری انتخاب شده منفی میشود " + Environment.NewLine;
                        s = s + ".و کالا مجوز موجودی منفی را دارد " + Environment.NewLine;
                        s = s + "آیا مایل به ادامه عملیات می باشید" + Environment.NewLine;
                        DialogResult dlg = FarsiMessageBox.MsgBox.ShowMessage(0, s, "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                        // Only Yes stops; any other answer continues to the whole-year check.
                        if (dlg == DialogResult.Yes)
                            return false;
                    }
                }
                // The range is widened to the fiscal year's end date for the second comparison.
                s = "'" + ClassLayer.GlobalVars.Global_BeginDate_SalMaly + "' AND '" + ClassLayer.GlobalVars.Global_EndDate_SalMaly + "'";

                if (!Convert.ToBoolean(ClassLayer.GlobalVars.dtSettings.Rows[0]["chkMnd_Kala_From_Rasid_Havale"].ToString()))
                {
                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala", long.Parse(dtOld_DS_Tolid.Rows[i]["ID_tbl_Kala_Product"].ToString()), int.Parse(dtOld_DS_Tolid.Rows[0]["ID_tbl_Anbar_Product"].ToString()), ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "One_To_Date", s + "@frmDaryaft_BronSepari");
                }
                else
                {
                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala1", long.Parse(dtOld_DS_Tolid.Rows[i]["ID_tbl_Kala_Product"].ToString()), int.Parse(dtOld_DS_Tolid.Rows[0]["ID_tbl_Anbar_Product"].ToString()), ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "One_To_Date", s + "@frmDaryaft_BronSepari");
                }
                if (double.Parse(dtOld_DS_Tolid.Rows[0]["Tedad_DS_Tld"].ToString()) > double.Parse(dtSearch.Rows[0]["Mnd_Kala"].ToString()))
                {
                    // Same permission lookup on the new balance result, again at index i.
                    if (!Convert.ToBoolean(dtSearch.Rows[i]["Alw_To_Mnus"].ToString()))
                    {
                        s = " موجودی محصول " + dtOld_DS_Tolid.Rows[i]["Name_Kala_Product"].ToString() + Environment.NewLine;
                        s = s + " در حالت کلی " + Environment.NewLine;
                        s = s + " با حذف برون سپاری انتخاب شده منفی میشود " + Environment.NewLine;
                        s = s + ".و کالا مجوز موجودی منفی را ندارد " + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, s, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    else
                    {
                        s = " موجودی محصول " + dtOld_DS_Tolid.Rows[i]["Name_Kala_Product"].ToString() + Environment.NewLine;
                        s = s + " در حالت کلی " + Environment.NewLine;
                        s = s + " با حذف برون سپاری انتخاب شده منفی میشود " + Environment.NewLine;
                        s = s + ".و کالا مجوز موجودی منفی را دارد " + Environment.NewLine;
                        s = s + "آیا مایل به ادامه عملیات می باشید" + Environment.NewLine;
                        DialogResult dlg = FarsiMessageBox.MsgBox.ShowMessage(0, s, "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                        if (dlg == DialogResult.Yes)
                            return false;
                    }
                }
                            // True when neither comparison stopped the operation.
                            return true;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }
        /// <summary>
        /// Pre-save guard that returns true only when every check passes, in this order: the
        /// existing record is still current; the receipt date is accepted against the latest
        /// cost-calculation end date and the latest stock-count date; and the fiscal year has
        /// neither a closing entry nor a profit-and-loss closing entry. When an existing record is
        /// being edited (ID_tbl_DS_Tld1 &gt; 0), a failure also closes the form with the flag set.
        /// For a new record it only returns false.
        /// </summary>
        private bool Check_TextBoxs1()
        {
            try
            {
                // Runs first, so a form holding out-of-date data closes before any other query. A
                // new record (ID 0 or less) skips this check.
                if (ID_tbl_DS_Tld1 > 0 &&!BronSepari_class.Chek_AllReady_Updated(dt_Old_Update_DS, ID_tbl_DS_Tld1))
                {
                    // The flag is set before Close is called, so it is already in place while the
                    // form closes.
                    Close_This_Page_Without_Update = "Close_Without_Update";

                    this.Close();
                    return false;
                }
                // Only the newest tbl_ReC_Bah row for the current fiscal year matters, ordered by
                // highest ID. With no rows, this check is skipped.
                dtSearch = s1_class.select("select End_Date from tbl_ReC_Bah where ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + " order by ID_tbl_ReC_Bah desc");
                if (dtSearch.Rows.Count > 0)
                {
                    // Passes the receipt date from row 0 first and End_Date second; a false result
                    // blocks the save.
                    if (!tarikh_shamsi.Check_Date_IS_LowerEqual_Or_No(dtOld_DS_Tolid.Rows[0]["Dt_DS_Tld"].ToString(), dtSearch.Rows[0]["End_Date"].ToString()))
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".تاریخ دریافت برون سپاری قبل از محاسبه بهای تمام شده می باشد، امکان ثبت وجود ندارد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        // An existing record closes the form without update; a new record leaves
                        // the form open.
                        if (ID_tbl_DS_Tld1 > 0)
                        {
                            Close_This_Page_Without_Update = "Close_Without_Update";
                            this.Close();
                            return false;
                        }
                        return false;
                    }
                }
                // Takes the newest tbl_Anb_G row where ID_tbl_S1_Kasr or ID_tbl_S1_Ezafi is
                // non-zero. Unlike the query above, it is not filtered by fiscal year.
                dtSearch = s1_class.select("select top(1) Dt from tbl_Anb_G where ID_tbl_S1_Kasr!=0 or ID_tbl_S1_Ezafi!=0 order by ID_tbl_Anb_G desc");
                if (dtSearch.Rows.Count > 0)
                {
                    // Same date test as the cost-calculation check, now against this row's Dt.
                    if (!tarikh_shamsi.Check_Date_IS_LowerEqual_Or_No(dtOld_DS_Tolid.Rows[0]["Dt_DS_Tld"].ToString(), dtSearch.Rows[0]["Dt"].ToString()))
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".تاریخ دریافت برون سپاری قبل از آخرین انبار گردانی می باشد، امکان ثبت وجود ندارد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        if (ID_tbl_DS_Tld1 > 0)
                        {
                            Close_This_Page_Without_Update = "Close_Without_Update";
                            this.Close();
                            return false;
                        }
                        return false;
                    }
                }
                // Any document of type Ekhtetamye in the current fiscal year blocks saving; only
                // the row count is used.
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0L, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly,
                                            "AND(Type_ES1=N'Ekhtetamye')", "frmDaryaft_BronSepari");

                if (dtSearch.Rows.Count > 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".سال مالی بسته شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    if (ID_tbl_DS_Tld1 > 0)
                    {
                        Close_This_Page_Without_Update = "Close_Without_Update";
                        this.Close();
                        return false;
                    }
                    return false;
                }
                // Same test for documents of type Bastan_HesabHaye_Sod_Zyany.
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0L, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly,
                                            "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmDaryaft_BronSepari");
                if (dtSearch.Rows.Count > 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".عملیات بستن حساب های سود و زیانی صورت گرفته است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    if (ID_tbl_DS_Tld1 > 0)
                    {
                        Close_This_Page_Without_Update = "Close_Without_Update";
                        this.Close();
                        return false;
                    }
                    return false;
                }
                // All guards passed; dtSearch still holds the last query's result.
                return true;
            }
            catch (Exception ex)
            {
                // Any exception blocks the save without closing the form, even for an existing
                // record.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }
    }
}
