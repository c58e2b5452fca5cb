/*
 * Checks stock before invoice items are sold and posts a marketer's commission for a sales
 * invoice, as part of the Factor_Forosh_List form. The two stock checks are identical except for
 * the stored procedure they call. Each walks the item rows of an invoice table and compares the
 * quantity being sold against the remaining stock, first up to the invoice date and then over the
 * whole fiscal year. The commission routine reads the marketer's tier settings, writes the
 * commission and reward onto the pre-invoice and the invoice, and adds a balanced debit and credit
 * pair of ledger lines under the given voucher header. All three share the form field dtSearch for
 * query results, show errors through FarsiMessageBox, and report any failure as false instead of
 * throwing.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ClassLayer;
using ClassLayer.Amaliyat_Maly_Class;
using ClassLayer.Factor;
using FarsiMessageBox;
using EvlaLix;
namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class Factor_Forosh_List : Form
    {
        /// <summary>
        /// Returns true when every item row in dtOld_Factor passes the stock check or the user
        /// agrees to go on. It returns false on a hard stock shortage, on a Yes answer to a
        /// warning, or on any exception. The rows must carry ID_tbl_Kala, ID_tbl_Anbar, Tedad and
        /// Name_Kala, and row 0 must carry Dt_PF.
        /// </summary>
        bool Chek_Mojodi_In_Convert(DataTable dtOld_Factor)
        {
            try
            {
                double Mojody_In_F = 0;
                int i = 0, j = 0;
                // The index advances by hand, because the first check's No branch has to skip the
                // rest of the loop body and still move on to the next row.
                while (i < dtOld_Factor.Rows.Count)
                {
                    // The total is cleared for each row so that quantities from a different
                    // product and warehouse pair never carry over.
                    Mojody_In_F = 0;
                    // The sum covers row i and every later row with the same product and
                    // warehouse, and never earlier rows. For rows A/1 qty 3, B/1 qty 2 and A/1 qty
                    // 4, the total is 7 at i=0, 2 at i=1 and 4 at i=2, so a repeated pair is
                    // checked again with a smaller total.
                    for (j = i; j < dtOld_Factor.Rows.Count; j++)
                    {
                        if (long.Parse(dtOld_Factor.Rows[j]["ID_tbl_Kala"].ToString()) == long.Parse(dtOld_Factor.Rows[i]["ID_tbl_Kala"].ToString()) && int.Parse(dtOld_Factor.Rows[j]["ID_tbl_Anbar"].ToString()) == int.Parse(dtOld_Factor.Rows[i]["ID_tbl_Anbar"].ToString()))
                        {
                            Mojody_In_F = Mojody_In_F + double.Parse(dtOld_Factor.Rows[j]["Tedad"].ToString());
                        }
                    }
                    // The range runs from the fiscal year start to row 0's invoice date, and the
                    // same date is used for every row. The suffix appended in the call is passed
                    // through to the procedure unchanged.
                    string mydiscription = "'" + GlobalVars.Global_BeginDate_SalMaly + "' AND '" + dtOld_Factor.Rows[0]["Dt_PF"].ToString() + "'";
                    // The procedure result is stored in the form-level dtSearch. Row 0 must then
                    // hold Mnd_Kala, the remaining stock, and Alw_To_Mnus, a flag that permits
                    // negative stock. An empty result makes Rows[0] throw, which lands in the
                    // catch.
                    dtSearch =GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala", 
                        long.Parse(dtOld_Factor.Rows[i]["ID_tbl_Kala"].ToString()), 
                        int.Parse(dtOld_Factor.Rows[i]["ID_tbl_Anbar"].ToString()), 
                        GlobalVars.Global_ID_tbl_SalMaly, 
                        "One_To_Date", 
                        mydiscription + "@frmFactor_Forosh");
                    // The comparison is strict, so selling exactly the remaining stock passes.
                    // With 5 in stock, a total of 5 passes and 6 fails.
                    if (Mojody_In_F > double.Parse(dtSearch.Rows[0]["Mnd_Kala"].ToString()))
                    {
                        // When the item may not go negative, a shortage is final. The warning
                        // names the item and the invoice date, and the method stops at this first
                        // failing row.
                        if (!Convert.ToBoolean(dtSearch.Rows[0]["Alw_To_Mnus"].ToString()))
                        {
                            mydiscription = " موجودی کالای " + dtOld_Factor.Rows[i]["Name_Kala"].ToString() + System.Environment.NewLine;
                            mydiscription += " تا تاریخ فاکتور جاری : " + dtOld_Factor.Rows[0]["Dt_PF"].ToString() + System.Environment.NewLine;
                            mydiscription += " جهت فروش کمتر می باشد، کالا مجوز موجودی منفی ندارد " + System.Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0, mydiscription, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning
                                            , MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        else
                        {
                            mydiscription = " موجودی کالای " + dtOld_Factor.Rows[i]["Name_Kala"].ToString() + System.Environment.NewLine;
                            mydiscription += " تا تاریخ فاکتور جاری : " + dtOld_Factor.Rows[0]["Dt_PF"].ToString() + System.Environment.NewLine;
                            mydiscription += "،جهت فروش کمتر می باشد، کالا مجوز موجودی منفی دارد" + System.Environment.NewLine;
                            mydiscription += "آیا مایل به ادامه عملیات می باشید" + System.Environment.NewLine;
                            // When negative stock is allowed, the user gets a Yes/No question
                            // whose default is the second button.
                            DialogResult res = FarsiMessageBox.MsgBox.ShowMessage(0, mydiscription, "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question
                                            , MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                            // A Yes result aborts the whole check.
                            if (res == System.Windows.Forms.DialogResult.Yes)
                                return false;
                            // A No result accepts the shortage and skips the full-year check for
                            // this row. The index is advanced here because continue bypasses the
                            // increment at the bottom of the loop.
                            if (res == System.Windows.Forms.DialogResult.No)
                            {
                                i++;
                                continue;
                            }
                        }
                    }
                    {
                        // The second check always runs unless a shortage was already accepted
                        // above. It measures stock over the whole fiscal year, from its begin date
                        // to its end date, instead of up to the invoice date.
                        mydiscription = "'" + GlobalVars.Global_BeginDate_SalMaly + "' AND '" + GlobalVars.Global_EndDate_SalMaly + "'";
                        dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala", long.Parse(dtOld_Factor.Rows[i]["ID_tbl_Kala"].ToString()), 
                            int.Parse(dtOld_Factor.Rows[i]["ID_tbl_Anbar"].ToString()), GlobalVars.Global_ID_tbl_SalMaly
                            , "One_To_Date", mydiscription + "@frmFactor_Forosh");
                        // This uses the same strict comparison against the full-year remaining
                        // stock, reusing the total computed for this row.
                        if (Mojody_In_F > double.Parse(dtSearch.Rows[0]["Mnd_Kala"].ToString()))
                        {
                            // With no negative-stock permission, a full-year shortage also ends
                            // the check with a warning.
                            if (!Convert.ToBoolean(dtSearch.Rows[0]["Alw_To_Mnus"].ToString()))
                            {
                                mydiscription = " موجودی کالای " + dtOld_Factor.Rows[i]["Name_Kala"].ToString() + System.Environment.NewLine;
                                mydiscription += " در حالت کلی " + System.Environment.NewLine;
                                mydiscription += " جهت فروش کمتر می باشد، کالا مجوز موجودی منفی ندارد " + System.Environment.NewLine;
                                FarsiMessageBox.MsgBox.ShowMessage(0, mydiscription, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning
                                            , MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            else
                            {
                                mydiscription = " موجودی کالای " + dtOld_Factor.Rows[i]["Name_Kala"].ToString() + System.Environment.NewLine;
                                mydiscription += " در حالت کلی " + System.Environment.NewLine;
                                mydiscription += "،جهت فروش کمتر می باشد، کالا مجوز موجودی منفی دارد" + System.Environment.NewLine;
                                mydiscription += "آیا مایل به ادامه عملیات می باشید" + System.Environment.NewLine;
                                // Here a Yes result aborts. Any other answer falls through to the
                                // increment, so the loop moves on to the next row.
                                DialogResult res = FarsiMessageBox.MsgBox.ShowMessage(0, mydiscription, "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question
                                            , MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                                if (res == System.Windows.Forms.DialogResult.Yes)
                                    return false;
                            }
                        }
                    }
                    i++;
                }
                // Reached only after every row was checked, or after its shortage was accepted.
                return true;
            }
            catch (Exception ex)
            {
                // Parse failures, missing columns and empty procedure results all end up here. The
                // exception text is shown and the check reports failure.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation
                    , MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }
        /// <summary>
        /// Same flow and return rules as Chek_Mojodi_In_Convert. It differs only in the stored
        /// procedure it runs, Proc_Mnd_Kala1, for both the to-invoice-date query and the full-year
        /// query.
        /// </summary>
        bool Chek_Mojodi_In_Convert1(DataTable dtOld_Factor)
        {
            try
            {
                double Mojody_In_F = 0;
                int i = 0, j = 0;
                while (i < dtOld_Factor.Rows.Count)
                {
                    Mojody_In_F = 0;
                    // Like the first check, this sums row i's product and warehouse pair over row
                    // i and the rows after it only.
                    for (j = i; j < dtOld_Factor.Rows.Count; j++)
                    {
                        if (long.Parse(dtOld_Factor.Rows[j]["ID_tbl_Kala"].ToString()) == long.Parse(dtOld_Factor.Rows[i]["ID_tbl_Kala"].ToString()) && int.Parse(dtOld_Factor.Rows[j]["ID_tbl_Anbar"].ToString()) == int.Parse(dtOld_Factor.Rows[i]["ID_tbl_Anbar"].ToString()))
                        {
                            Mojody_In_F = Mojody_In_F + double.Parse(dtOld_Factor.Rows[j]["Tedad"].ToString());
                        }
                    }
                    string mydiscription = "'" + GlobalVars.Global_BeginDate_SalMaly + "' AND '" + dtOld_Factor.Rows[0]["Dt_PF"].ToString() + "'";
                    // Queries stock from the fiscal year start to row 0's invoice date through
                    // Proc_Mnd_Kala1.
                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala1", long.Parse(dtOld_Factor.Rows[i]["ID_tbl_Kala"].ToString())
                        , int.Parse(dtOld_Factor.Rows[i]["ID_tbl_Anbar"].ToString())
                        , GlobalVars.Global_ID_tbl_SalMaly, "One_To_Date", mydiscription + "@frmFactor_Forosh");
                    if (Mojody_In_F > double.Parse(dtSearch.Rows[0]["Mnd_Kala"].ToString()))
                    {
                        if (!Convert.ToBoolean(dtSearch.Rows[0]["Alw_To_Mnus"].ToString()))
                        {
                            mydiscription = " موجودی کالای " + dtOld_Factor.Rows[i]["Name_Kala"].ToString() + System.Environment.NewLine;
                            mydiscription += " تا تاریخ فاکتور جاری : " + dtOld_Factor.Rows[0]["Dt_PF"].ToString() + System.Environment.NewLine;
                            mydiscription += " جهت فروش کمتر می باشد، کالا مجوز موجودی منفی ندارد " + System.Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0, mydiscription, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning
                                            , MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        else
                        {
                            mydiscription = " موجودی کالای " + dtOld_Factor.Rows[i]["Name_Kala"].ToString() + System.Environment.NewLine;
                            mydiscription += " تا تاریخ فاکتور جاری : " + dtOld_Factor.Rows[0]["Dt_PF"].ToString() + System.Environment.NewLine;
                            mydiscription += "،جهت فروش کمتر می باشد، کالا مجوز موجودی منفی دارد" + System.Environment.NewLine;
                            mydiscription += "آیا مایل به ادامه عملیات می باشید" + System.Environment.NewLine;
                            DialogResult res = FarsiMessageBox.MsgBox.ShowMessage(0, mydiscription, "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question
                                            , MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                            if (res == System.Windows.Forms.DialogResult.Yes)
                                return false;
                            // A No result accepts the shortage for this row and skips its
                            // full-year check. The index moves here because continue skips the
                            // bottom increment.
                            if (res == System.Windows.Forms.DialogResult.No)
                            {
                                i++;
                                continue;
                            }
                        }
                    }
                    {
                        mydiscription = "'" + GlobalVars.Global_BeginDate_SalMaly + "' AND '" + GlobalVars.Global_EndDate_SalMaly + "'";
                        // Queries full fiscal year stock through Proc_Mnd_Kala1, overwriting
                        // dtSearch.
                        dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala1", long.Parse(dtOld_Factor.Rows[i]["ID_tbl_Kala"].ToString()), 
                            int.Parse(dtOld_Factor.Rows[i]["ID_tbl_Anbar"].ToString()),
                            GlobalVars.Global_ID_tbl_SalMaly, "One_To_Date", mydiscription + "@frmFactor_Forosh");
                        if (Mojody_In_F > double.Parse(dtSearch.Rows[0]["Mnd_Kala"].ToString()))
                        {
                            if (!Convert.ToBoolean(dtSearch.Rows[0]["Alw_To_Mnus"].ToString()))
                            {
                                mydiscription = " موجودی کالای " + dtOld_Factor.Rows[i]["Name_Kala"].ToString() + System.Environment.NewLine;
                                mydiscription += " در حالت کلی " + System.Environment.NewLine;
                                mydiscription += " جهت فروش کمتر می باشد، کالا مجوز موجودی منفی ندارد " + System.Environment.NewLine;
                                FarsiMessageBox.MsgBox.ShowMessage(0, mydiscription, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning
                                            , MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            else
                            {
                                mydiscription = " موجودی کالای " + dtOld_Factor.Rows[i]["Name_Kala"].ToString() + System.Environment.NewLine;
                                mydiscription += " در حالت کلی " + System.Environment.NewLine;
                                mydiscription += "،جهت فروش کمتر می باشد، کالا مجوز موجودی منفی دارد" + System.Environment.NewLine;
                                mydiscription += "آیا مایل به ادامه عملیات می باشید" + System.Environment.NewLine;
                                DialogResult res = FarsiMessageBox.MsgBox.ShowMessage(0, mydiscription, "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question
                                            , MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                                // A Yes result aborts. A No answer lets the loop continue to the
                                // next row.
                                if (res == System.Windows.Forms.DialogResult.Yes)
                                    return false;
                            }
                        }
                    }
                    i++;
                }
                // Every row passed or had its shortage accepted.
                return true;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation
                    , MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }
       
        /// <summary>
        /// Computes the marketer's commission and reward for invoice ID_FF1 from its total
        /// Mablagh_Koll1. The marketer comes from row 0's ID_tbl_Bzy and the pre-invoice from row
        /// 0's ID_tbl_PF. The method stores both amounts on the pre-invoice and invoice records,
        /// then posts the ledger lines under voucher ID_tbl_S1_Factor_Forosh. It returns false
        /// after showing the error when any write or lookup fails.
        /// </summary>
        bool Sabat_Darsad_Forosh_Bazaryab(long ID_tbl_S1_Factor_Forosh, string N_F, long ID_FF1
            , double Mablagh_Koll1, DataTable dtOld_Factor, DataTable dtSetting_Hesab)
        {
            try
            {
                // The flag records whether a commission tier has already matched, so the catch-all
                // above tier 2 applies only when no range matched.
                bool check = false;
                double Prsnt = 0, Sum_Porsant = 0;
                double mablagh_koll = Mablagh_Koll1;
                // Loads the marketer's two tier ranges and percentages, the reward flag and
                // amount, the commission-enabled flag and the party code. All later reads use
                // Rows[0], so an unknown marketer ID throws and returns false.
                dtSearch = s1_class.select_Taransaction(@"select chk_SGF1,A1_MB_S_Bzy,T1_MB_S_Bzy,D_F1_Bzy, 
                                                            chk_SGF2,A2_MB_S_Bzy,T2_MB_S_Bzy,D_F2_Bzy, 
                                                            chk_PAD,Mblgh_PAD_Bzy,State_Pors,
                                                            Code_TarafHesab,tbl_TarafHesab.ID_tbl_TarafHesab
                                                            from tbl_Bzy 
                                                            inner join tbl_TarafHesab on tbl_Bzy.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                            where ID_tbl_Bzy=" + long.Parse(dtOld_Factor.Rows[0]["ID_tbl_Bzy"].ToString()).ToString());
                // When commission is disabled for this marketer, the method returns success at
                // once. Nothing is written, and the reward fields are not reset.
                if (Convert.ToBoolean(dtSearch.Rows[0]["State_Pors"].ToString()) == false)
                    return true;
                #region sablpoorsant

                // Tier 2 is tested first and tier 1 is the fallback, so at most one tier's
                // percentage is applied.
                if (Convert.ToBoolean(dtSearch.Rows[0]["chk_SGF2"].ToString()))
                {
                    // Each range excludes its lower bound and includes its upper bound. With
                    // A2=1,000,000 and T2=5,000,000, a total of 1,000,000 misses tier 2 while
                    // 5,000,000 matches it.
                    if (mablagh_koll > double.Parse(dtSearch.Rows[0]["A2_MB_S_Bzy"].ToString())
                       && mablagh_koll <= double.Parse(dtSearch.Rows[0]["T2_MB_S_Bzy"].ToString()))
                    {
                        // The commission is a percentage of the invoice total: 3,000,000 at D_F2=2
                        // gives 60,000.
                        Prsnt = mablagh_koll * double.Parse(dtSearch.Rows[0]["D_F2_Bzy"].ToString()) / 100;
                        // Math.Round on a double rounds midpoints to even by default, so 12.5
                        // becomes 12 and 13.5 becomes 14.
                        Sum_Porsant += Math.Round(Prsnt);
                        check = true;
                    }
                    else
                        if (Convert.ToBoolean(dtSearch.Rows[0]["chk_SGF1"].ToString()))
                        {
                            if (mablagh_koll > double.Parse(dtSearch.Rows[0]["A1_MB_S_Bzy"].ToString())
                               && mablagh_koll <= double.Parse(dtSearch.Rows[0]["T1_MB_S_Bzy"].ToString()))
                            {
                                Prsnt = mablagh_koll * double.Parse(dtSearch.Rows[0]["D_F1_Bzy"].ToString()) / 100;
                                Sum_Porsant += Math.Round(Prsnt);
                                check = true;
                            }
                        }
                }
                else
                    if (Convert.ToBoolean(dtSearch.Rows[0]["chk_SGF1"].ToString()))
                    {
                        if (mablagh_koll > double.Parse(dtSearch.Rows[0]["A1_MB_S_Bzy"].ToString())
                           && mablagh_koll <= double.Parse(dtSearch.Rows[0]["T1_MB_S_Bzy"].ToString()))
                        {
                            Prsnt = mablagh_koll * double.Parse(dtSearch.Rows[0]["D_F1_Bzy"].ToString()) / 100;
                            Sum_Porsant += Math.Round(Prsnt);
                            check = true;
                        }
                    }
                // Totals above tier 2's upper bound still earn tier 2's percentage when tier 2 is
                // enabled and no range matched. For example, 6,000,000 at 2 percent gives 120,000.
                if (!check && mablagh_koll > double.Parse(dtSearch.Rows[0]["T2_MB_S_Bzy"].ToString()) && Convert.ToBoolean(dtSearch.Rows[0]["chk_SGF2"].ToString()))
                {
                    Prsnt = mablagh_koll * double.Parse(dtSearch.Rows[0]["D_F2_Bzy"].ToString()) / 100;
                    Sum_Porsant += Math.Round(Prsnt);
                    check = true;
                }
                #endregion
                #region padash
                // Both reward fields are cleared first, so a reward from an earlier calculation is
                // not written for an invoice that does not qualify.
                Pish_Factor_Forosh._Pdsh_Bzy = 0;
                Forosh_class._Pdsh_Bzy = 0;
                if (Convert.ToBoolean(dtSearch.Rows[0]["chk_PAD"].ToString()))
                {
                    // The reward is a fixed amount, paid only when the total exceeds tier 2's
                    // upper bound. This test applies even when tier 2 itself is disabled.
                    if (mablagh_koll > double.Parse(dtSearch.Rows[0]["T2_MB_S_Bzy"].ToString()))
                    {
                        Pish_Factor_Forosh._Pdsh_Bzy = double.Parse(dtSearch.Rows[0]["Mblgh_PAD_Bzy"].ToString());
                        Forosh_class._Pdsh_Bzy = double.Parse(dtSearch.Rows[0]["Mblgh_PAD_Bzy"].ToString());
                    }
                }
                #endregion
                // The pre-invoice update runs before the invoice update. A failure in either
                // throws, skipping the ledger posting and returning false.
                Pish_Factor_Forosh._Prsnt_Bzy = Sum_Porsant;
                Pish_Factor_Forosh._ID_tbl_PF = long.Parse(dtOld_Factor.Rows[0]["ID_tbl_PF"].ToString());
                if (!Pish_Factor_Forosh.Update_Porsant_Padash_Bazaryab_Taransaction())
                    throw new Exception();
                // The same commission and reward are written to the sales invoice identified by
                // ID_FF1.
                Forosh_class._Prsnt_Bzy = Sum_Porsant;
                Forosh_class._ID_tbl_FF = ID_FF1;
                if (!Forosh_class.Update_Porsant_Padash_Bazaryab_Taransaction())
                    throw new Exception();
                #region hsbporsant
                // Ledger lines are added only for a positive commission. A zero result from no
                // matching tier, or from rounding, posts nothing.
                if (Sum_Porsant > 0)
                {
                    // The debit account comes from the setting columns for the sale type. Domestic
                    // sales use the _F_D set and foreign sales use the _F_V set.
                    if (dtOld_Factor.Rows[0]["Type_Forosh"].ToString() == "Forosh_Dakheli")
                    {

                        s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Pors_F_D"].ToString();
                        s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Pors_F_D"].ToString();
                        s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Pors_F_D"].ToString();
                        s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Pors_F_D"].ToString();
                        // The two higher account levels are taken as the first 4 and first 2
                        // characters of the ledger code, so "123456" yields "1234" and "12". A
                        // code shorter than 4 characters makes Substring throw.
                        s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Pors_F_D"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Pors_F_D"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Pors_F_D"].ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Pors_F_D"].ToString());
                        // The description combines the invoice number N_F with the marketer's
                        // name.
                        s2_class._Desc_S2 = " بابت پورسانت بازاریاب فاکتور فروش داخلی به شماره "
                            + N_F + " - بازاریاب " + dtOld_Factor.Rows[0]["Name_Bzy"].ToString();
                        // The commission is posted as a debit, balanced by the credit line posted
                        // to the marketer further down.
                        s2_class._Bedehkar_S2 = Sum_Porsant;
                        s2_class._Bestankar_S2 = 0;
                        // The line is tied to the voucher header and tagged with the invoice table
                        // and ID, so its source can be traced back.
                        s2_class._ID_tbl_S1 = ID_tbl_S1_Factor_Forosh;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                        s2_class._Created_By_Tb_I_S2 = ID_FF1;

                        if (!s2_class.Insert_Taransaction())
                            throw new Exception();
                    }
                    else
                        if (dtOld_Factor.Rows[0]["Type_Forosh"].ToString() == "Forosh_Khareji")
                        {
                            s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Pors_F_V"].ToString();
                            s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Pors_F_V"].ToString();
                            s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Pors_F_V"].ToString();
                            s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Pors_F_V"].ToString();
                            s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Pors_F_V"].ToString().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Pors_F_V"].ToString().Substring(0, 2);
                            s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Pors_F_V"].ToString();
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Pors_F_V"].ToString());
                            s2_class._Desc_S2 = " بابت پورسانت بازاریاب فاکتور فروش خارجی به شماره "
                                + N_F + " - بازاریاب " + dtOld_Factor.Rows[0]["Name_Bzy"].ToString();
                            s2_class._Bedehkar_S2 = Sum_Porsant;
                            s2_class._Bestankar_S2 = 0;
                            s2_class._ID_tbl_S1 = ID_tbl_S1_Factor_Forosh;
                            s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                            s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                            s2_class._Created_By_Tb_I_S2 = ID_FF1;
                            if (!s2_class.Insert_Taransaction())
                                throw new Exception();
                        }
                    // Looks up the name of the fixed ledger account 210209, which holds the
                    // marketer's credit. A missing account row makes Rows[0] throw.
                    dtSearch1 = s1_class.select_Taransaction("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'210209'");
                    // Re-reads the marketer's party code, overwriting the settings row in
                    // dtSearch, which is not needed after this point.
                    dtSearch = s1_class.select_Taransaction(@"select Code_TarafHesab from tbl_Bzy 
                                                            inner join tbl_TarafHesab on tbl_Bzy.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                            where ID_tbl_Bzy=" + long.Parse(dtOld_Factor.Rows[0]["ID_tbl_Bzy"].ToString()).ToString());
                    // The credit line's detail level is the marketer, identified by name, party
                    // code and the tbl_Bzy ID.
                    s2_class._Name_Hst_S2 = dtOld_Factor.Rows[0]["Name_Bzy"].ToString();
                    s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_TarafHesab"].ToString();
                    s2_class._Name_HsMt_S2 = dtSearch1.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                    // The account codes are fixed here, with the parent levels written out as the
                    // 4-character and 2-character prefixes of 210209.
                    s2_class._Code_HsMt_S2 ="210209";
                    s2_class._Code_HsKt_S2 ="2102";
                    s2_class._Code_HsGt_S2 ="21";
                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Bzy";
                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtOld_Factor.Rows[0]["ID_tbl_Bzy"].ToString());
                    s2_class._Desc_S2 =" بابت پورسانت بازاریاب فاکتور فروش به شماره "
                        + N_F + " - بازاریاب " + dtOld_Factor.Rows[0]["Name_Bzy"].ToString();
                    s2_class._Bedehkar_S2 = 0;
                    // The commission is credited for the same amount that was debited above.
                    s2_class._Bestankar_S2 = Sum_Porsant;
                    s2_class._ID_tbl_S1 = ID_tbl_S1_Factor_Forosh;
                    s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                    s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                    s2_class._Created_By_Tb_I_S2 = ID_FF1;
                    // Every field set before the earlier insert is set again here, so nothing from
                    // the debit line carries over into the credit line.
                    if (!s2_class.Insert_Taransaction())
                        throw new Exception();
                }
                #endregion
                // Success means the commission, the reward and any ledger lines were all written.
                return true;
            }
            catch (Exception ex)
            {
                // A generic exception thrown after a failed update or insert shows its default
                // text. The method then returns false so the caller can tell that posting did not
                // complete.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation
                    , MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }
    }
}
