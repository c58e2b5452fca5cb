/*
 * Deletes the form's open Bazkh_Morkhs record together with its accounting voucher and, when one
 * is linked, its group payment (tbl_PA1) with that payment's cheque rows and cheque status
 * vouchers. The deletes run as *_Taransaction calls on the shared
 * DataLayer.DataAccessLayer.objTrans, which is committed only after every delete and the log
 * insert succeed and is rolled back when any of them fails. Form fields such as
 * ID_tbl_Bazkh_Morkhs1, Variable_ID_tbl_S1, dtOld and dt_Old_Update carry the open record between
 * handlers, and zero in an ID means no record is open. The other handlers open the voucher or
 * payment dialog for the same IDs, close the form, and number and format the grid rows.
 */
using DevComponents.DotNetBar;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ClassLayer.Amaliyat_Maly_Class;
using ClassLayer.Amaliyat_Paye;
using ClassLayer.Hogog;

namespace EvlaLix.Hogog
{
    public partial class frmBazkh_Morakhasi : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs every blocking check first and returns at the first one that fails, so nothing is
        /// deleted unless all pass; only then does it delete, log, commit and reset the form. Early
        /// returns still reach the finally block, so con1 is closed on every path.
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            try
            {
                // Zero means no saved record is loaded, so the click does nothing.
                if (ID_tbl_Bazkh_Morkhs1 > 0)
                {
                    DialogResult result;
                    // The custom box takes its own button captions; the code goes on only when it
                    // returns DialogResult.No, so the caption passed for that button is the one
                    // that confirms the delete.
                    result = FarsiMessageBox.MsgBox.ShowMessage(0, "بازخرید مرخصی حذف می شود آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                    if (result == DialogResult.No)
                    {
                        // Compares the record against the copy kept in dt_Old_Update; a false
                        // result means the stored row no longer matches, so editing tools are
                        // locked and only the voucher view stays available.
                        if (!BazKh_Morkhs_Class.Chek_AllReady_Updated(dt_Old_Update, ID_tbl_Bazkh_Morkhs1))
                        {
                            Change_Enable_Tools(false);
                            btnView_Sanad.Enabled = true;
                            return;
                        }
                        // Any closing-type voucher (Type_ES1 Ekhtetamye) in the current fiscal
                        // year blocks the delete.
                        dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmBazkh_Morakhasi");
                        if (dtSearch.Rows.Count > 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".سال مالی بسته شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            Change_Enable_Tools(false);
                            btnView_Sanad.Enabled = true;
                            return;
                        }
                        // A profit and loss closing voucher in this fiscal year also blocks the
                        // delete.
                        dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmBazkh_Morakhasi");
                        if (dtSearch.Rows.Count > 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "عملیات بستن حساب های سود و زیانی صورت گرفته است.", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            Change_Enable_Tools(false);
                            btnView_Sanad.Enabled = true;
                            return;
                        }
                        // Reads the buyout's own voucher; Rows[0] is read without a count check,
                        // so Variable_ID_tbl_S1 must point to an existing voucher.
                        dt_Old_S = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Select_S11", Variable_ID_tbl_S1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmBazkh_Morakhasi");
                        // A voucher whose Vazyat_S1 holds this finalized-status text can no longer
                        // be removed.
                        if (dt_Old_S.Rows[0]["Vazyat_S1"].ToString() == "دائم")
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".سند بازخرید مرخصی انتخاب شده قطعی شده است، امکان حذف وجود ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            Change_Enable_Tools(false);
                            btnView_Sanad.Enabled = true;
                            return;
                        }
                        // For each person in dtOld, any reserve or buyout in a later month (Mh
                        // greater than Current_Index_Mah) of the same fiscal year blocks the
                        // delete. For example, with Current_Index_Mah 3, a reserve recorded for
                        // month 4 stops it.
                        for (i = 0; i < dtOld.Rows.Count; i++)
                        {
                            // Finds later-month reserve rows for this person through the
                            // tbl_Aglm_Zkh_BazKh_Morkhs link rows whose Type_tbl_F is
                            // tbl_Zkh_Morkhs.
                            dtSearch = S1_Class.select(@"select N_Zkh_Morkhs from tbl_Zkh_Morkhs 
                                        inner join tbl_Aglm_Zkh_BazKh_Morkhs on tbl_Zkh_Morkhs.ID_tbl_Zkh_Morkhs=tbl_Aglm_Zkh_BazKh_Morkhs.ID_tbl_F AND tbl_Aglm_Zkh_BazKh_Morkhs.Type_tbl_F=N'tbl_Zkh_Morkhs'
                                        where ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + " and Mh>" + Current_Index_Mah.ToString() + " and ID_tbl_TarafHesab=" + dtOld.Rows[i]["ID_tbl_TarafHesab"].ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                string msg = " دخیره مرخصی به شماره " + dtSearch.Rows[0]["N_Zkh_Morkhs"].ToString() + Environment.NewLine;
                                msg += " برای ماه های بعدی " + Environment.NewLine;
                                msg += " برای پرسنل " + dtOld.Rows[i]["Name_TarafHesab"].ToString() + " انجام شده است " + Environment.NewLine;
                                msg += ".امکان حذف ذخیره مرخصی، پرسنل برای ماه جاری وجود ندارد" + Environment.NewLine;

                                FarsiMessageBox.MsgBox.ShowMessage(0, msg, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                // This return, and the one below, leave the tool states as they
                                // were, unlike the checks above.
                                return;
                            }
                            // Does the same check for later-month buyouts, joining link rows whose
                            // Type_tbl_F is tbl_Bazkh_Morkhs.
                            dtSearch = S1_Class.select(@"select N_Bazkh_Morkhs from tbl_Bazkh_Morkhs 
                                        inner join tbl_Aglm_Zkh_BazKh_Morkhs on tbl_Bazkh_Morkhs.ID_tbl_Bazkh_Morkhs=tbl_Aglm_Zkh_BazKh_Morkhs.ID_tbl_F AND tbl_Aglm_Zkh_BazKh_Morkhs.Type_tbl_F=N'tbl_Bazkh_Morkhs'
                                        where ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + " and Mh>" + Current_Index_Mah.ToString() + " and tbl_Aglm_Zkh_BazKh_Morkhs.ID_tbl_TarafHesab=" + dtOld.Rows[i]["ID_tbl_TarafHesab"].ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                string msg = " باز خرید مرخصی به شماره " + dtSearch.Rows[0]["N_Bazkh_Morkhs"].ToString() + Environment.NewLine;
                                msg += " برای ماه های بعدی " + Environment.NewLine;
                                msg += " برای پرسنل " + dtOld.Rows[i]["Name_TarafHesab"].ToString() + " انجام شده است " + Environment.NewLine;
                                msg += ".امکان حذف باز خرید مرخصی، پرسنل برای ماه جاری وجود ندارد" + Environment.NewLine;

                                FarsiMessageBox.MsgBox.ShowMessage(0, msg, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                        }

                        // Used only in the payment branch, to delete the payment's tbl_PA_Sayer
                        // rows.
                        ClassLayer.Amaliyat_Maly_Class.tbl_PA_Sayer1_Class PA_S_Class = new ClassLayer.Amaliyat_Maly_Class.tbl_PA_Sayer1_Class();
                        long ID_tbl_PA1 = 0;
                        long ID_tbl_S1 = 0;
                        // Finds whether this buyout has a group payment; the result picks between
                        // the long delete path and the short one in the else branch.
                        dtSearch = Pa_class.select(@"select tbl_Bazkh_Morkhs.ID_tbl_PA1,tbl_PA1.ID_tbl_S1,tbl_PA1.N_PA1 from tbl_Bazkh_Morkhs 
                                           inner join tbl_PA1 on tbl_Bazkh_Morkhs.ID_tbl_PA1=tbl_PA1.ID_tbl_PA1
                                           where tbl_Bazkh_Morkhs.ID_tbl_Bazkh_Morkhs=" + ID_tbl_Bazkh_Morkhs1.ToString() + " and tbl_Bazkh_Morkhs.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                        if (dtSearch.Rows.Count > 0)
                        {
                            ID_tbl_S1 = long.Parse(dtSearch.Rows[0]["ID_tbl_S1"].ToString());
                            ID_tbl_PA1 = long.Parse(dtSearch.Rows[0]["ID_tbl_PA1"].ToString());
                            // Reuses dtSearch for the payment voucher's rows, which the loop below
                            // walks.
                            dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Select_S11", ID_tbl_S1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmBazkh_Morakhasi");
                            if (dtSearch.Rows[0]["Vazyat_S1"].ToString() == "دائم")
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".سند پرداخت گروهی، برای بازخرید مرخصی انتخاب شده قطعی شده است، امکان حذف وجود ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            // Every row of the payment voucher must have been created by tbl_PA1;
                            // a single row with another creator blocks the delete.
                            for (int j = 0; j < dtSearch.Rows.Count; j++)
                                if (dtSearch.Rows[j]["Created_By_Tb_N_S2"].ToString() != "tbl_PA1")
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0, "امکان حذف سند پرداخت گروهی، برای بازخرید مرخصی انتخاب شده وجود ندارد، ردیف هایی بصورت دستی به این سند اضافه شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return;
                                }
                            System.Data.DataTable DTA = new DataTable();
                            // Loads the cheque payments of this group payment; DTA is reused after
                            // the checks to delete their status vouchers.
                            DTA = S1_Class.select(@"select ID_tbl_P_Ch1,ID_tbl_D_Ch from tbl_P_Ch1 where ID_tbl_PA1=" + ID_tbl_PA1.ToString() + " AND tbl_P_Ch1.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                            for (int i = 0; i < DTA.Rows.Count; i++)
                            {
                                // Lists the status vouchers recorded for one cheque payment.
                                dtSearch = S1_Class.select(@"select ID_tbl_S1 from tbl_V_P_Ch1 where ID_tbl_P_Ch1=" + DTA.Rows[i]["ID_tbl_P_Ch1"].ToString());
                                // Starts at the second row, as the later delete loop does; the
                                // first row's voucher is neither checked nor deleted.
                                for (int j = 1; j < dtSearch.Rows.Count; j++)//از ردیف دوم
                                {
                                    // Each checked status voucher must not be final, and all its
                                    // rows must have been created by tbl_V_P_Ch1.
                                    dtSearch1 = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Select_S11", long.Parse(dtSearch.Rows[j]["ID_tbl_S1"].ToString()), ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmPardakht");
                                    if (dtSearch1.Rows.Count > 0)
                                    {
                                        if (dtSearch1.Rows[0]["Vazyat_S1"].ToString() == "دائم")
                                        {
                                            FarsiMessageBox.MsgBox.ShowMessage(0, "سند وضعیت چک در این پرداخت گروهی قطعی شده است، امکان حذف وجود ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                            return;
                                        }
                                        for (int l = 0; l < dtSearch1.Rows.Count; l++)
                                            if (dtSearch1.Rows[l]["Created_By_Tb_N_S2"].ToString() != "tbl_V_P_Ch1")
                                            {
                                                FarsiMessageBox.MsgBox.ShowMessage(0, "امکان حذف سند وضعیت چک در این پرداخت گروهی وجود ندارد، ردیف هایی بصورت دستی به این سند اضافه شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                                return;
                                            }
                                    }
                                }
                            }
                            // From here each step throws on a false result, so the catch block
                            // rolls back the whole transaction. Rows pointing to a record are
                            // removed before the record itself: link rows, then the buyout, then
                            // its voucher lines, files and header.
                            Aglm_Zkh_Class._ID_tbl_F = ID_tbl_Bazkh_Morkhs1;
                            Aglm_Zkh_Class._Type_tbl_F = "tbl_Bazkh_Morkhs";
                            if (!Aglm_Zkh_Class.Delete_BY_ID_tbl_Type_Taransaction()) throw new System.Exception();

                            BazKh_Morkhs_Class._ID_tbl_Bazkh_Morkhs = ID_tbl_Bazkh_Morkhs1;
                            if (!BazKh_Morkhs_Class.Delete_Taransaction()) throw new System.Exception();

                            s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                            if (!s2_class.Delete_By_ID_tbl_S1_Taransaction()) throw new System.Exception();
                            files_S1_Class._ID_tbl = Variable_ID_tbl_S1;
                            files_S1_Class._Typ_Tbl = "tbl_S1";
                            if (!files_S1_Class.delete_By_ID_Typ_tbl_Taransaction()) throw new System.Exception();
                            S1_Class._ID_tbl_S1 = Variable_ID_tbl_S1;
                            if (!S1_Class.Delete_Taransaction()) throw new System.Exception();


                            //سند های وضعیت چک
                            for (int j = 0; j < DTA.Rows.Count; j++)
                            {
                                //برای سند وضعیت چک و حذف سندها
                                dtSearch = S1_Class.select_Taransaction("select ID_tbl_S1 from tbl_V_P_Ch1 where ID_tbl_P_Ch1=" + DTA.Rows[j]["ID_tbl_P_Ch1"].ToString());
                                // Skips the first row, matching the checks above.
                                for (int i = 1; i < dtSearch.Rows.Count; i++)//برای اولی نیاز نیست
                                {
                                    files_S1_Class._ID_tbl = long.Parse(dtSearch.Rows[i]["ID_tbl_S1"].ToString());
                                    files_S1_Class._Typ_Tbl = "tbl_S1";
                                    if (!files_S1_Class.delete_By_ID_Typ_tbl_Taransaction()) throw new System.Exception();
                                    s2_class._ID_tbl_S1 = long.Parse(dtSearch.Rows[i]["ID_tbl_S1"].ToString());
                                    if (!s2_class.Delete_By_ID_tbl_S1_Taransaction()) throw new System.Exception();
                                    S1_Class._ID_tbl_S1 = long.Parse(dtSearch.Rows[i]["ID_tbl_S1"].ToString());
                                    if (!S1_Class.Delete_Taransaction()) throw new System.Exception();
                                }
                            }
                            // Then removes the payment's own voucher lines, files and header.
                            s2_class._ID_tbl_S1 = ID_tbl_S1;
                            if (!s2_class.Delete_By_ID_tbl_S1_Taransaction()) throw new System.Exception();
                            files_S1_Class._ID_tbl = ID_tbl_S1;
                            files_S1_Class._Typ_Tbl = "tbl_S1";
                            if (!files_S1_Class.delete_By_ID_Typ_tbl_Taransaction()) throw new System.Exception();
                            S1_Class._ID_tbl_S1 = ID_tbl_S1;
                            if (!S1_Class.Delete_Taransaction()) throw new System.Exception();

                            // For each cheque payment, its status rows are deleted and the used
                            // flag of its tbl_D_Ch row is set back to false before the cheque
                            // payment rows go.
                            dtSearch = pardakht_Chek_class.select_Taransaction("select ID_tbl_P_Ch1,ID_tbl_D_Ch from tbl_P_Ch1 where ID_tbl_PA1=" + ID_tbl_PA1.ToString() + "");
                            for (int i = 0; i < dtSearch.Rows.Count; i++)
                            {
                                v_p_ch_class._ID_tbl_P_Ch1 = long.Parse(dtSearch.Rows[i]["ID_tbl_P_Ch1"].ToString());
                                if (!v_p_ch_class.Delete_By_ID_tbl_P_Ch1_Taransaction()) throw new System.Exception();
                                // Parsed as int here, while the other IDs in this method are
                                // parsed as long.
                                chek_class._ID_tbl_D_Ch = int.Parse(dtSearch.Rows[i]["ID_tbl_D_Ch"].ToString());
                                chek_class._Used_N_Ch = false;
                                if (!chek_class.Update_Used_N_Ch_Taransaction()) throw new System.Exception();
                            }
                            // Removes the payment's child rows and attached files, then the
                            // tbl_PA1 row last.
                            pardakht_Chek_class._ID_tbl_PA1 = ID_tbl_PA1;
                            if (!pardakht_Chek_class.Delete_BY_ID_PA1_Taransaction()) throw new System.Exception();
                            Riz_PA_Class._ID_tbl_PA1 = ID_tbl_PA1;
                            if (!Riz_PA_Class.Delete_By_ID_tbl_PA1_Taransaction()) throw new System.Exception();
                            Pa_h_class._ID_tbl_PA1 = ID_tbl_PA1;
                            if (!Pa_h_class.Delete_By_ID_tbl_PA1_Taransaction()) throw new System.Exception();
                            PA_S_Class._ID_tbl_PA1 = ID_tbl_PA1;
                            if (!PA_S_Class.Delete_By_ID_tbl_PA1_Taransaction()) throw new System.Exception();
                            files_S1_Class._ID_tbl = ID_tbl_PA1;
                            files_S1_Class._Typ_Tbl = "tbl_PA1";
                            if (!files_S1_Class.delete_By_ID_Typ_tbl_Taransaction()) throw new System.Exception();

                            Pa_class._ID_tbl_PA1 = ID_tbl_PA1;
                            if (!Pa_class.Delete_Taransaction()) throw new System.Exception();
                        }
                        else
                        {
                            // No linked payment: only the link rows, the buyout and its own
                            // voucher are removed.
                            Aglm_Zkh_Class._ID_tbl_F = ID_tbl_Bazkh_Morkhs1;
                            Aglm_Zkh_Class._Type_tbl_F = "tbl_Bazkh_Morkhs";
                            if (!Aglm_Zkh_Class.Delete_BY_ID_tbl_Type_Taransaction()) throw new System.Exception();

                            BazKh_Morkhs_Class._ID_tbl_Bazkh_Morkhs = ID_tbl_Bazkh_Morkhs1;
                            if (!BazKh_Morkhs_Class.Delete_Taransaction()) throw new System.Exception();

                            s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                            if (!s2_class.Delete_By_ID_tbl_S1_Taransaction()) throw new System.Exception();
                            files_S1_Class._ID_tbl = Variable_ID_tbl_S1;
                            files_S1_Class._Typ_Tbl = "tbl_S1";
                            if (!files_S1_Class.delete_By_ID_Typ_tbl_Taransaction()) throw new System.Exception();
                            S1_Class._ID_tbl_S1 = Variable_ID_tbl_S1;
                            if (!S1_Class.Delete_Taransaction()) throw new System.Exception();
                        }


                        // The log text holds a heading line and the number currently shown in
                        // txtN_Bazkh_Morkhs.
                        log_class._Log_Description = "";
                        log_class._Log_Description += "*حذف بازخرید مرخصی*" + Environment.NewLine;
                        log_class._Log_Description += "شماره بازخرید مرخصی: " + txtN_Bazkh_Morkhs.Text + Environment.NewLine;

                        log_class._Form_Name = "فرم بازخرید مرخصی";

                        // A failed log insert also rolls back everything above, as the commit
                        // comes after it.
                        if (!log_class.insert1()) throw new System.Exception();
                        DataLayer.DataAccessLayer.objTrans.Commit();
                        DataLayer.DataAccessLayer.objTrans.Dispose();
                        // Clearing objTrans lets the catch block tell whether a transaction is
                        // still open.
                        DataLayer.DataAccessLayer.objTrans = null;
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".بازخرید مرخصی با موفقیت حذف گردید", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                        // Resets the form to an empty new entry; zeroing both IDs makes later
                        // delete, view and payment clicks do nothing until a record is loaded.
                        create_Number();
                        dg.Rows.Clear();
                        dg.DataSource = null;
                        Change_Enable_Tools(true);
                        Variable_ID_tbl_S1 = 0;
                        ID_tbl_Bazkh_Morkhs1 = 0;
                        btnSave.Enabled = true;
                        btnDel.Enabled = false;
                        btnPardakht1.Enabled = false;
                        is_Save_Final = false;
                    }
                }
            }
            catch (System.Exception i)
            {
                // Shows the exception text, then rolls back only if a transaction is still held,
                // since an exception after the commit finds objTrans already null.
                FarsiMessageBox.MsgBox.ShowMessage(0, i.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                if (DataLayer.DataAccessLayer.objTrans != null)
                {
                    DataLayer.DataAccessLayer.objTrans.Rollback();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;
                }
            }
            finally
            {
                // Runs after every path, including the early returns.
                DataLayer.DataAccessLayer.con1.Close();
            }
        }

        /// <summary>
        /// Opens the voucher dialog for the open record's voucher; does nothing when
        /// Variable_ID_tbl_S1 is zero.
        /// </summary>
        private void btnView_Sanad_Click(object sender, EventArgs e)
        {
            try
            {
                if (Variable_ID_tbl_S1 > 0)
                    new EvlaLix.Amaliyat_Maly.frmSanad(Variable_ID_tbl_S1, "frmBazkh_Morakhasi", "").ShowDialog();
            }
            catch (System.Exception i)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, i.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnExport_Excel_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens the group payment dialog for the open buyout, either on its existing tbl_PA1 row
        /// or as a new payment, then reloads the form data.
        /// </summary>
        private void btnPardakht1_Click(object sender, EventArgs e)
        {
            try
            {
                if (ID_tbl_Bazkh_Morkhs1 > 0)
                {
                    // A null row means the user lacks the itmPardakht_Save_Edit permission.
                    System.Data.DataRow dtRow_Users_Permission = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmPardakht_Save_Edit");
                    if (dtRow_Users_Permission == null)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر مجوز ثبت و ویرایش رسید پرداخت را ندارد", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        return;
                    }

                    if (ID_tbl_Bazkh_Morkhs1 > 0)
                        if (!BazKh_Morkhs_Class.Chek_AllReady_Updated(dt_Old_Update, ID_tbl_Bazkh_Morkhs1))
                        {
                            is_Save_Final = true;
                            Close();
                            return;
                        }
                    // Looks up the group payment already linked to this buyout in the current
                    // fiscal year.
                    dtSearch = S1_Class.select(@"select tbl_Bazkh_Morkhs.ID_tbl_PA1,N_PA1 from tbl_Bazkh_Morkhs
                                        inner join tbl_PA1 on tbl_Bazkh_Morkhs.ID_tbl_PA1=tbl_PA1.ID_tbl_PA1
                                        where ID_tbl_Bazkh_Morkhs=" + ID_tbl_Bazkh_Morkhs1.ToString() + " and tbl_Bazkh_Morkhs.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    // Passes the existing tbl_PA1 ID, or 0 when none is linked, together with the
                    // buyout ID and the P_Bazkh_Morkhs type.
                    if (dtSearch.Rows.Count > 0)
                        new EvlaLix.Amaliyat_Maly.frmPardakht1(long.Parse(dtSearch.Rows[0]["ID_tbl_PA1"].ToString()), ID_tbl_Bazkh_Morkhs1, "P_Bazkh_Morkhs").ShowDialog();
                    else
                        new EvlaLix.Amaliyat_Maly.frmPardakht1(0, ID_tbl_Bazkh_Morkhs1, "P_Bazkh_Morkhs").ShowDialog();
                    // Reloads after the modal dialog closes, since it may have created or changed
                    // the payment.
                    Load_dt();
                }
            }
            catch (System.Exception i)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, i.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Runs for every cell paint; it writes the row number into the first cell and formats only
        /// the Mbg column.
        /// </summary>
        private void dg_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // Numbers rows from one: row index 0 shows 1.
                dg.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;
                if (e.ColumnIndex == dg["Mbg", e.RowIndex].ColumnIndex)
                {
                    // Empty Mbg values stay as they are; others are shown with group separators
                    // and no decimals, so 1234567.6 becomes 1,234,568 under a comma-separating
                    // culture.
                    if (e.Value != null && e.Value.ToString() != string.Empty)
                        e.Value = double.Parse(e.Value.ToString()).ToString("#,##0");
                }
            }
            catch (System.Exception)
            {
                // A value that fails to parse as double is replaced with "0" in the cell itself.
                dg["Mbg", e.RowIndex].Value = "0";
            }
        }

    }
}
