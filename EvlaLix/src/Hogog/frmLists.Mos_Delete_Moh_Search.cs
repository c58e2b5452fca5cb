/*
 * Deletes the selected tbl_Ms row together with everything tied to it, prints or totals that list,
 * and filters the tbl_Moh_Hog grid, all on the partial frmLists form. The delete runs read-only
 * checks against the current fiscal year (Global_ID_tbl_SalMaly) and asks for confirmation. It
 * then removes child rows before parent rows through *_Taransaction calls that share
 * DataAccessLayer.objTrans, writes a log row and commits; any thrown exception rolls that
 * transaction back. Search_Moh and CheckButton_Enabled_Tab_Moh both store their filter in
 * Where_Querey_In_Moh, reload dtMoh through Proc_tbl_Moh_Hog/List1, and enable or disable the same
 * five buttons from the row count. dtSearch, dtSearch1 and Error are shared scratch fields, so
 * each step overwrites the previous step's result.
 */
using ClassLayer;
using ClassLayer.Amaliyat_Paye;
using DataLayer;
using FarsiMessageBox;

using EvlaLix.Reports;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using static ClassLayer.GlobalVars;

namespace EvlaLix.Hogog
{
    public partial class frmLists : Form
    {
        /// <summary>
        /// Deletes the tbl_Ms row under the grid's current row. If a payment (tbl_PA1) is attached,
        /// it also deletes that payment's documents, cheque rows and side tables. Every blocking
        /// check shows a message and returns before anything is written. Every write failure turns
        /// a false return into an exception so that the catch can roll back.
        /// </summary>
        private void btnDel_Mos_Click(object sender, EventArgs e)
        {
            // With an empty grid the handler does nothing, which also keeps CurrentRow from being
            // read when there is no row.
            if (dgMos.Rows.Count > 0)
            {
                // Every return inside this try still passes through the finally block, so con1 is
                // closed even when a check refuses the delete.
                try
                {
                    #region کنترل ها
                    //-------------- کنترل های اولیه ----------
                    dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmList_PayanKar");
                    if (dtSearch.Rows.Count > 0)
                    {
                        MsgBox.ShowMessage(0, ".سال مالی بسته شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return;
                    }

                    // The same lookup with a second document type is a second independent block.
                    // Either one is enough to stop the delete.
                    dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmList_PayanKar");
                    if (dtSearch.Rows.Count > 0)
                    { MsgBox.ShowMessage(0, "عملیات بستن حساب های سود و زیانی صورت گرفته است.", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return; }

                    // The button captions are passed as arguments to the custom MsgBox, and
                    // Button2 is the default.
                    DialogResult dt0 = MsgBox.ShowMessage(0, "مساعده مورد نظر حذف می شود آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                    // The delete continues only when the dialog returns DialogResult.No. Any other
                    // result ends the handler with nothing changed and no transaction opened.
                    if (dt0 == DialogResult.No)
                    {
                        DataTable dt = new DataTable();
                        // Reads one row per tbl_Aglm_Ms entry of the selected tbl_Ms, joined to
                        // its tbl_TarafHesab person. This gives each person's Mh, Is_Tasviye flag,
                        // name and id for the per-person checks that follow.
                        dt = s1_class.select(@"select Mh,Is_Tasviye,tbl_TarafHesab.Name_TarafHesab,tbl_TarafHesab.ID_tbl_TarafHesab
			                                     from tbl_Ms
			                                     inner join tbl_Aglm_Ms on tbl_Ms.ID_tbl_Ms=tbl_Aglm_Ms.ID_tbl_Ms 
			                                     INNER JOIN tbl_TarafHesab on tbl_Aglm_Ms.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
			                                     where tbl_Ms.ID_tbl_Ms=" + dgMos["ID_tbl_Ms", dgMos.CurrentRow.Index].Value.ToString());
                        // No rows means the tbl_Ms id or its tbl_Aglm_Ms rows are no longer found,
                        // so the user is told and nothing is deleted.
                        if (dt.Rows.Count <= 0)
                        {
                            MsgBox.ShowMessage(0, ".مساعده توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return;
                        }
                        //--------------- تسویه مساعده در محاسبه حقوق دارد---------------------
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            // Is_Tasviye is read through its string form, so a stored true or
                            // false becomes "True" or "False" before Convert.ToBoolean. The first
                            // person with the flag set stops the whole delete and is named in the
                            // warning.
                            if (Convert.ToBoolean(dt.Rows[i]["Is_Tasviye"].ToString()) == true)
                            {
                                MsgBox.ShowMessage(0, " برای پرسنل " + dt.Rows[i]["Name_TarafHesab"].ToString() + " تسویه مساعده در محاسبه حقوق صورت گرفته است ", "!هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                        }
                        //----------------محاسبه حقوق دارد؟-------------------------------------
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            // Looks for any tbl_Moh_Hog in this fiscal year for the same person
                            // whose Mh is at or after the row's Mh. For example, a row with Mh 5
                            // is blocked by a tbl_Moh_Hog entry for that person with Mh 5 or
                            // later, but not by one with Mh 4.
                            dtSearch = s1_class.select(@"select N_Moh from tbl_Moh_Hog
                                                 inner join tbl_Aglm_Moh_Hog on tbl_Moh_Hog.ID_tbl_Moh_Hog=tbl_Aglm_Moh_Hog.ID_tbl_Moh_Hog
                                                 where Mh>=" + dt.Rows[i]["Mh"].ToString() + " and tbl_Moh_Hog.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() +
                                                 " and ID_tbl_TarafHesab=" + dt.Rows[i]["ID_tbl_TarafHesab"].ToString());

                            // Only the first matching N_Moh is reported, even when several
                            // tbl_Moh_Hog rows match.
                            if (dtSearch.Rows.Count > 0)
                            {
                                // Error builds a three-line message: the N_Moh number, the
                                // person's name, and the closing sentence. It is rebuilt from
                                // scratch for each blocking person.
                                Error = " محاسبه حقوق به شماره " + dtSearch.Rows[0]["N_Moh"].ToString() + Environment.NewLine;
                                Error += " برای پرسنل " + dt.Rows[i]["Name_TarafHesab"].ToString() + " انجام شده است " + Environment.NewLine;
                                Error += ".امکان حذف مساعده پرسنل برای ماه جاری وجود ندارد" + Environment.NewLine;
                                MsgBox.ShowMessage(0, Error, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                        }
                        //----------- برای این مساعده پرداخت وجود دارد؟ -------------------
                        dtSearch = Pa_class.select(@"select tbl_Ms.ID_tbl_PA1,tbl_PA1.ID_tbl_S1,tbl_PA1.N_PA1 from tbl_Ms 
                                           inner join tbl_PA1 on tbl_Ms.ID_tbl_PA1=tbl_PA1.ID_tbl_PA1
                                           where tbl_Ms.ID_tbl_Ms=" + dgMos["ID_tbl_Ms", dgMos.CurrentRow.Index].Value.ToString() +
                                                 " and tbl_Ms.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());

                        // Any row here means the tbl_Ms row points to a payment through ID_tbl_PA1
                        // in this fiscal year. That selects the long branch, which deletes the
                        // payment's records as well. Without a row, the else branch deletes only
                        // the tbl_Ms side.
                        if (dtSearch.Rows.Count > 0)
                        {
                            //------------------ سند پرداخت گروهی قطعی شده است؟-------------
                            long ID_tbl_PA1 = long.Parse(dtSearch.Rows[0]["ID_tbl_PA1"].ToString());
                            // ID_tbl_PA1 and ID_tbl_S1 are kept in locals because dtSearch is
                            // overwritten by the next call. Both ids are needed again in the
                            // delete section.
                            long ID_tbl_S1 = long.Parse(dtSearch.Rows[0]["ID_tbl_S1"].ToString());
                            // Select_S11 fetches the header of the payment's own document so that
                            // its Vazyat_S1 can be compared.
                            dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Select_S11", ID_tbl_S1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmList_PayanKar");
                            // When the payment's document has the status literal tested here, the
                            // delete is refused.
                            if (dtSearch.Rows[0]["Vazyat_S1"].ToString() == "دائم")
                            {
                                MsgBox.ShowMessage(0, ".سند پرداخت گروهی برای مساعده انتخاب شده قطعی شده است، امکان حذف وجود ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            //------------------سند وضعیت ها قطعی شده است؟-------------
                            dt = s1_class.select("select ID_tbl_P_Ch1,ID_tbl_D_Ch from tbl_P_Ch1 where ID_tbl_PA1=" + ID_tbl_PA1.ToString() +
                                                 " AND tbl_P_Ch1.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                            for (int i0 = 0; i0 < dt.Rows.Count; i0++)
                            {
                                // For each tbl_P_Ch1 row, this reads the ids of the tbl_S1
                                // documents linked to it through tbl_V_P_Ch1.
                                dtSearch = s1_class.select("select ID_tbl_S1 from tbl_V_P_Ch1 where ID_tbl_P_Ch1=" + dt.Rows[i0]["ID_tbl_P_Ch1"].ToString());

                                for (int i = 1; i < dtSearch.Rows.Count; i++)
                                {
                                    // This read goes through the transactional helper. Its result
                                    // is checked for the same status literal as the payment
                                    // document, and then row by row.
                                    dtSearch1 = Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_Asnad", "Select_S11", long.Parse(dtSearch.Rows[i]["ID_tbl_S1"].ToString()), ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmPardakht");

                                    // The count check keeps a missing document from throwing here;
                                    // an absent header simply passes this test.
                                    if (dtSearch1.Rows.Count > 0 && dtSearch1.Rows[0]["Vazyat_S1"].ToString() == "دائم")
                                    {
                                        MsgBox.ShowMessage(0, "سند وضعیت چک پرداخت گروهی، برای مساعده انتخاب شده قطعی شده است، امکان حذف وجود ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        return;
                                    }
                                    // Every row returned for the document must have
                                    // Created_By_Tb_N_S2 equal to "tbl_V_P_Ch1". A single row with
                                    // another origin blocks the delete.
                                    for (int i2 = 0; i2 < dtSearch1.Rows.Count; i2++)
                                    {
                                        if (dtSearch1.Rows[i2]["Created_By_Tb_N_S2"].ToString() != "tbl_V_P_Ch1")
                                        {
                                            MsgBox.ShowMessage(0, "امکان حذف سند وضعیت چک پرداخت گروهی، برای مساعده انتخاب شده وجود ندارد، ردیف هایی بصورت دستی به این سند اضافه شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                            return;
                                        }
                                    }
                                }
                            }
                    #endregion
                    #region حذف

                            //---حذف عکس مسعده
                            files_F_class._ID_tbl_F = long.Parse(dgMos["ID_tbl_Ms", dgMos.CurrentRow.Index].Value.ToString());
                            // The type string scopes the file delete to attachments of tbl_Ms, so
                            // that the same numeric id under another table type is not affected.
                            files_F_class._Type_tbl_F = "tbl_Ms";
                            // A false result becomes an exception, which sends control to the
                            // catch where the shared transaction is rolled back.
                            if (files_F_class.delete_By_ID_And_Type_tbl_F_Taransaction() == false) throw new Exception();

                            //-------------- حذف آگلم مساعده
                            Aglm_Mosaede_Class._ID_tbl_Ms = long.Parse(dgMos["ID_tbl_Ms", dgMos.CurrentRow.Index].Value.ToString());
                            // The tbl_Aglm_Ms rows join to tbl_Ms on ID_tbl_Ms (see the first
                            // query), so they are removed before the tbl_Ms row itself.
                            if (Aglm_Mosaede_Class.Delete_BY_ID_tbl_Ms_Taransaction() == false) throw new Exception();

                            //--------------حذف مساعده
                            Mosaede_Class._ID_tbl_Ms = long.Parse(dgMos["ID_tbl_Ms", dgMos.CurrentRow.Index].Value.ToString());
                            // The tbl_Ms row holds ID_tbl_PA1, so it is removed before the payment
                            // it points to, further below.
                            if (Mosaede_Class.Delete_Taransaction() == false) throw new Exception();

                            //----------حذف ردیف وضعیت
                            //----------حذف سند پرداخت مساعده
                            //---------------حذف ردیف چک ها
                            for (int i0 = 0; i0 < dt.Rows.Count; i0++)
                            {
                                // Re-reads the linked tbl_S1 ids through the transactional select,
                                // so the read runs alongside the writes already made in this
                                // transaction.
                                dtSearch = s1_class.select_Taransaction("select ID_tbl_S1 from tbl_V_P_Ch1 where ID_tbl_P_Ch1=" + dt.Rows[i0]["ID_tbl_P_Ch1"].ToString());
                                for (int i1 = 1; i1 < dtSearch.Rows.Count; i1++)
                                {
                                    files_S1_class._ID_tbl = long.Parse(dtSearch.Rows[i1]["ID_tbl_S1"].ToString());
                                    files_S1_class._Typ_Tbl = "tbl_S1";
                                    // For each linked document, attachments go first, then its
                                    // tbl_S2 rows, and then the tbl_S1 header. This order matches
                                    // the payment document's own teardown below.
                                    if (files_S1_class.delete_By_ID_Typ_tbl_Taransaction() == false) throw new Exception();

                                    //------------حذف ردیف سند
                                    s2_class._ID_tbl_S1 = long.Parse(dtSearch.Rows[i1]["ID_tbl_S1"].ToString());
                                    if (s2_class.Delete_By_ID_tbl_S1_Taransaction() == false) throw new Exception();
                                    //------------حذف سند
                                    s1_class._ID_tbl_S1 = long.Parse(dtSearch.Rows[i1]["ID_tbl_S1"].ToString());
                                    if (s1_class.Delete_Taransaction() == false) throw new Exception();
                                }

                            }
                            //------------حذف ردیف سند
                            s2_class._ID_tbl_S1 = ID_tbl_S1;
                            // The payment's own document is removed next: tbl_S2 rows, then its
                            // attachments, then the tbl_S1 header.
                            if (s2_class.Delete_By_ID_tbl_S1_Taransaction() == false) throw new Exception();
                            //------------حذف آبجکت قطعی
                            files_S1_class._ID_tbl = ID_tbl_S1;
                            files_S1_class._Typ_Tbl = "tbl_S1";
                            if (files_S1_class.delete_By_ID_Typ_tbl_Taransaction() == false) throw new Exception();
                            //------------حذف سند
                            s1_class._ID_tbl_S1 = ID_tbl_S1;
                            if (s1_class.Delete_Taransaction() == false) throw new Exception();

                            //-----------حذف چک ها از چک های لول دوم و حذف مساعده به تنهایی
                            dtSearch = pardakht_Chek_class.select_Taransaction("select ID_tbl_P_Ch1,ID_tbl_D_Ch from tbl_P_Ch1 where ID_tbl_PA1=" + ID_tbl_PA1.ToString());
                            for (int i = 0; i < dtSearch.Rows.Count; i++)
                            {
                                //--------------------------------
                                v_p_ch_class._ID_tbl_P_Ch1 = long.Parse(dtSearch.Rows[i]["ID_tbl_P_Ch1"].ToString());
                                // The tbl_V_P_Ch1 rows of the cheque are removed before the
                                // tbl_P_Ch1 rows themselves are deleted below.
                                if (v_p_ch_class.Delete_By_ID_tbl_P_Ch1_Taransaction() == false) throw new Exception();
                                //---------------------------
                                chek_class._ID_tbl_D_Ch = int.Parse(dtSearch.Rows[i]["ID_tbl_D_Ch"].ToString());
                                // Setting _Used_N_Ch to false before the update clears the used
                                // flag on that cheque record.
                                chek_class._Used_N_Ch = false;
                                if (chek_class.Update_Used_N_Ch_Taransaction() == false) throw new Exception();
                            }
                            //---------------------
                            pardakht_Chek_class._ID_tbl_PA1 = ID_tbl_PA1;
                            // The tbl_P_Ch1 rows go only after their tbl_V_P_Ch1 rows and cheque
                            // flags have been handled in the loop above.
                            if (pardakht_Chek_class.Delete_BY_ID_PA1_Taransaction() == false) throw new Exception();
                            //---------------------
                            //--------حذف اضافات پرداخت
                            Riz_PA_Class._ID_tbl_PA1 = ID_tbl_PA1;
                            // The remaining side tables keyed by ID_tbl_PA1 are cleared one by
                            // one: Riz_PA_Class, Pa_h_class, pa_Sayer_class and the tbl_PA1
                            // attachments. Each false result aborts the whole transaction.
                            if (Riz_PA_Class.Delete_By_ID_tbl_PA1_Taransaction() == false) throw new Exception();

                            //-------حذف هزینه های اضافه
                            Pa_h_class._ID_tbl_PA1 = ID_tbl_PA1;
                            if (Pa_h_class.Delete_By_ID_tbl_PA1_Taransaction() == false) throw new Exception();

                            //---------حذف حساب های دیگر
                            pa_Sayer_class._ID_tbl_PA1 = ID_tbl_PA1;
                            if (pa_Sayer_class.Delete_By_ID_tbl_PA1_Taransaction() == false) throw new Exception();
                            //----------------حذف آبجکت قطعی پرداخت
                            files_S1_class._ID_tbl = ID_tbl_PA1;
                            files_S1_class._Typ_Tbl = "tbl_PA1";
                            if (files_S1_class.delete_By_ID_Typ_tbl_Taransaction() == false) throw new Exception();
                            //-------حذف پرداخت
                            Pa_class._ID_tbl_PA1 = ID_tbl_PA1;
                            // The tbl_PA1 row is deleted last, after every row that references it
                            // here is gone.
                            if (Pa_class.Delete_Taransaction() == false) throw new Exception();
                        }
                        else
                        {
                            //---حذف عکس مسعده
                            files_F_class._ID_tbl_F = long.Parse(dgMos["ID_tbl_Ms", dgMos.CurrentRow.Index].Value.ToString());
                            // Without a payment, only the attachments, tbl_Aglm_Ms rows and tbl_Ms
                            // row are removed, in the same child-first order as the payment
                            // branch.
                            files_F_class._Type_tbl_F = "tbl_Ms";
                            if (files_F_class.delete_By_ID_And_Type_tbl_F_Taransaction() == false) throw new Exception();

                            //-------------- حذف آگلم مساعده
                            Aglm_Mosaede_Class._ID_tbl_Ms = long.Parse(dgMos["ID_tbl_Ms", dgMos.CurrentRow.Index].Value.ToString());
                            if (Aglm_Mosaede_Class.Delete_BY_ID_tbl_Ms_Taransaction() == false) throw new Exception();

                            //--------------حذف مساعده
                            Mosaede_Class._ID_tbl_Ms = long.Parse(dgMos["ID_tbl_Ms", dgMos.CurrentRow.Index].Value.ToString());
                            if (Mosaede_Class.Delete_Taransaction() == false) throw new Exception();
                        }
                    #endregion
                    #region ثبت لاگ
                        // The description is built from the grid's current row, so it must be read
                        // before the row is removed from the grid below. It records N_Ms, the
                        // payment number, the amount and the creating username.
                        log_class._Log_Description = "";
                        log_class._Log_Description += "*حذف مساعده*" + Environment.NewLine;
                        log_class._Log_Description += "شماره مساعده: " + dgMos["N_Ms", dgMos.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                        log_class._Log_Description += "شماره پرداخت: " + dgMos["N_PA1_dgMos", dgMos.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                        log_class._Log_Description += "مبلغ: " + dgMos["Mbg_dgMos", dgMos.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                        log_class._Log_Description += "کاربر سیستم ایجاد کننده: " + dgMos["Username_dgMos", dgMos.CurrentRow.Index].Value.ToString() + Environment.NewLine;

                        log_class._Form_Name = "فرم لیست مساعده";
                        // If the log insert returns false, the exception makes the catch roll back
                        // every delete made above.
                        if (log_class.insert1() == false) throw new Exception();
                    #endregion
                    #region كامیت و ریموو
                        // Committing makes all the deletes permanent together. Disposing and
                        // nulling objTrans means the catch's null check will not try to roll back
                        // a finished transaction.
                        DataAccessLayer.objTrans.Commit();
                        DataAccessLayer.objTrans.Dispose();
                        DataAccessLayer.objTrans = null;
                        //سطر جاری از دیتاگرید حذف
                        DataGridViewRow dgr = dgMos.Rows[dgMos.CurrentRow.Index];
                        dgMos.Rows.Remove(dgr);
                        // CheckButton_Enabled_Tab_Mos is called to update the Mos tab's state
                        // after the grid has lost this row.
                        CheckButton_Enabled_Tab_Mos();
                        dgMos.Focus();
                    #endregion
                    }
                }
                catch (Exception ex)
                {
                    // The exception text is shown first. The rollback then runs only if a
                    // transaction is still open, which it is not when the failure happened before
                    // any transactional call or after the commit.
                    MsgBox.ShowMessage(0, ex.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    if (DataAccessLayer.objTrans != null)
                    {
                        DataAccessLayer.objTrans.Rollback();
                        DataAccessLayer.objTrans.Dispose();
                        DataAccessLayer.objTrans = null;
                    }
                }
                finally
                {
                    // con1 is closed on every path: success, failure, and the early returns from
                    // the checks.
                    DataAccessLayer.con1.Close();
                }

            }
        }

        /// <summary>
        /// Loads the print data for the selected tbl_Ms through Proc_tbl_Ms/Print and opens
        /// frmReport_Factor modally. indexx 1 picks the Mos_A4 layout and indexx 2 picks Mos_A5.
        /// Any other value fetches the data but opens no report.
        /// </summary>
        private void Print_Mosaede(int indexx)
        {
            if (dgMos.Rows.Count > 0)
            {
                //چاپ مساعده
                dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Ms", "Print", 0, Global_ID_tbl_SalMaly, " AND t.ID_tbl_Ms=" + dgMos["ID_tbl_Ms", dgMos.CurrentRow.Index].Value.ToString(), "frmList_Mos");
                #region چاپ

                // The same dtSearch and title are passed to both layouts; only the final layout
                // name differs.
                if (indexx == 1)
                    new frmReport_Factor(dtSearch, "چاپ مساعده", "", "", "Mos_A4").ShowDialog();
                else if ((indexx == 2))
                    new frmReport_Factor(dtSearch, "چاپ مساعده", "", "", "Mos_A5").ShowDialog();

                #endregion
            }
        }

        private void p_Mosaede1_Click(object sender, EventArgs e)
        {
            // The first print option maps to indexx 1, the A4 layout.
            Print_Mosaede(1); return;
        }

        private void p_Mosaede2_Click(object sender, EventArgs e)
        {
            // The second print option maps to indexx 2, the A5 layout.
            Print_Mosaede(2); ;
        }

        /// <summary>
        /// Clears the search conditions and rebinds dgMos to dtMos. It zeroes the search counters,
        /// then fills the overall count and amount from Proc_tbl_Ms/sum.
        /// </summary>
        private void btnRefresh_Mos_Click(object sender, EventArgs e)
        {
            // Clearing Report_Query_Persian_Conditions means later reports carry no filter
            // description after a refresh.
            Report_Query_Persian_Conditions = "";
            CheckButton_Enabled_Tab_Mos();
            dgMos.DataSource = dtMos;
            lblTotal_Search_Mos.Text = "0";
            lblTotal_Mablagh_Search_Mos.Text = "0";

            lblTotal_Mos.Text = "0";
            // The totals are zeroed first, so they stay at 0 when the sum query returns no rows.
            lblMablagh_Mos.Text = "0";

            dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Ms", "sum", 0, Global_ID_tbl_SalMaly, "", "frmMos");
            if (dtSearch.Rows.Count > 0)
            {
                // Only the first row of the sum result is read: Count_Ms gives the count label and
                // Mbg gives the amount label.
                lblTotal_Mos.Text = dtSearch.Rows[0]["Count_Ms"].ToString();
                lblMablagh_Mos.Text = dtSearch.Rows[0]["Mbg"].ToString();
            }
        }

        private void btnPrint_List_Mos_Click(object sender, EventArgs e)
        {
            try
            {
                // where is passed to Proc_tbl_Ms/List1 as built here.
                string where = "";

                // Both an empty filter and the default "top(3000)@" value of Where_Querey_In_Mos
                // are sent as "@". Any other stored filter is passed through as it is.
                if (Where_Querey_In_Mos == "" || Where_Querey_In_Mos == "top(3000)@")
                    where = "@";
                else
                    where = Where_Querey_In_Mos;

                dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Ms", "List1", 0, Global_ID_tbl_SalMaly, where, "frmMos");

                if (dtSearch.Rows.Count > 0)
                {
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        #region مساعده _ محاسبه حقوق
        /// <summary>
        /// Loads dtMoh with the default "top(3000)@" filter and enables or disables the five Moh
        /// buttons according to whether any rows came back. It does nothing while
        /// This_Page_Load_First is true.
        /// </summary>
        private void CheckButton_Enabled_Tab_Moh()
        {
            try
            {
                // The early return during first load leaves both dtMoh and the buttons untouched.
                if (This_Page_Load_First == true) return;
                // Resetting Where_Querey_In_Moh here also discards any filter a previous
                // Search_Moh stored.
                Where_Querey_In_Moh = "top(3000)@";
                dtMoh = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Moh_Hog", "List1", 0, Global_ID_tbl_SalMaly, Where_Querey_In_Moh, "frmLists");
                // One row is enough to enable all five buttons together, and an empty result
                // disables them all.
                if (dtMoh.Rows.Count > 0)
                {
                    btnEdit_Moh.Enabled = true;
                    btnDel_Moh.Enabled = true;
                    btnExport_Excel_Moh.Enabled = true;
                    btnPrint_List_Moh.Enabled = true;
                    btnExport_Excel_Riz_Moh.Enabled = true;
                }
                else
                {
                    btnEdit_Moh.Enabled = false;
                    btnDel_Moh.Enabled = false;
                    btnExport_Excel_Moh.Enabled = false;
                    btnPrint_List_Moh.Enabled = false;
                    btnExport_Excel_Riz_Moh.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                // On failure only the message is shown; the buttons keep whatever state they had
                // before.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }

        }
        /// <summary>
        /// Builds an SQL condition string from the column chosen in cmbSearch, the selected match
        /// mode, and the optional user and date checks. It then reloads dgMoh through
        /// Proc_tbl_Moh_Hog/List1. Report_Query_Persian_Conditions is built alongside it as
        /// readable text for reports.
        /// </summary>
        private void Search_Moh()
        {
            try
            {
                Where_Querey_In_Moh = "";
                Report_Query_Persian_Conditions = "";
                // Index 0 filters on N_Moh and index 1 on Mh. The clause is opened here and closed
                // by whichever match mode adds its value.
                switch (cmbSearch.SelectedIndex)
                {
                    case 0:
                        Where_Querey_In_Moh += "AND(N_Moh ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 1:
                        Where_Querey_In_Moh += "AND(Mh ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                }
                // For example, with index 0, rdoShamel checked and "12" typed, the string becomes
                // "AND(N_Moh  LIKE N'%12%')". Single quotes in the text are doubled so that they
                // stay inside the SQL literal.
                if (rdoShamel.Checked == true && txtShamel.Text.Trim() != "")
                {
                    Where_Querey_In_Moh += " LIKE N'%" + txtShamel.Text.Trim().Replace("'", "''") + "%')";
                    Report_Query_Persian_Conditions += ":" + txtShamel.Text.Trim();
                }
                else if (rdoShamel.Checked == true && txtShamel.Text.Trim() == "")
                {
                    // If the chosen mode has an empty text box, the whole column clause is dropped
                    // rather than left half-built. The search then falls back to the other checks
                    // or to the default.
                    Where_Querey_In_Moh = "";
                    Report_Query_Persian_Conditions = "";
                }
                if (rdoMosavi.Checked == true && txtMosavi.Text.Trim() != "")
                {
                    Where_Querey_In_Moh += "=N'" + txtMosavi.Text.Trim().Replace("'", "''") + "')";
                    Report_Query_Persian_Conditions += ":" + txtMosavi.Text.Trim();
                }
                else if (rdoMosavi.Checked == true && txtMosavi.Text.Trim() == "")
                {
                    Where_Querey_In_Moh = "";
                    Report_Query_Persian_Conditions = "";
                }
                if (rdoNaMosavi.Checked == true && txtNaMosavi.Text.Trim() != "")
                {
                    Where_Querey_In_Moh += "!=N'" + txtNaMosavi.Text.Trim().Replace("'", "''") + "')";
                    Report_Query_Persian_Conditions += ":" + txtNaMosavi.Text.Trim();
                }
                else if (rdoNaMosavi.Checked == true && txtNaMosavi.Text.Trim() == "")
                {
                    Where_Querey_In_Moh = "";
                    Report_Query_Persian_Conditions = "";
                }
                // Between-mode needs both bounds. With "10" and "20" it appends " BETWEEN N'10'
                // AND N'20')", comparing the values as text literals.
                if (rdoBozorgtar_Kochektar.Checked == true && txtBozorgtar.Text.Trim() != "" && txtKochektar.Text.Trim() != "")
                {
                    Where_Querey_In_Moh += " BETWEEN N'" + txtBozorgtar.Text.Trim().Replace("'", "''") + "' AND N'" + txtKochektar.Text.Trim().Replace("'", "''") + "')";
                    Report_Query_Persian_Conditions += " از: " + txtBozorgtar.Text + "تا : " + txtKochektar.Text;
                }
                else if (rdoBozorgtar_Kochektar.Checked == true && (txtBozorgtar.Text.Trim() == "" || txtKochektar.Text.Trim() == ""))
                {
                    Where_Querey_In_Moh = "";
                    Report_Query_Persian_Conditions = "";
                }
                // Both branches append the same user clause. They differ only in that the report
                // text is either started fresh or extended with a separator. int.Parse throws if
                // SelectedValue is not an integer, which sends control to the catch.
                if (chkUser.Checked == true)
                {
                    if (Where_Querey_In_Moh == "")
                    {
                        Where_Querey_In_Moh += "AND(ID_tbl_Users=" + int.Parse(cmbUser.SelectedValue.ToString()).ToString() + ")";
                        Report_Query_Persian_Conditions = "کاربر ایجاد کننده : " + cmbUser.Text;
                    }
                    else if (Where_Querey_In_Moh != "")
                    {
                        Where_Querey_In_Moh += "AND(ID_tbl_Users=" + int.Parse(cmbUser.SelectedValue.ToString()).ToString() + ")";
                        Report_Query_Persian_Conditions += "  -  کاربر ایجاد کننده : " + cmbUser.Text;
                    }
                }

                // The date clause compares Dt between the two text boxes as N'' strings. An empty
                // box still produces a clause with an empty bound.
                if (chkDate.Checked == true)
                {
                    if (Where_Querey_In_Moh == "")
                    {
                        Where_Querey_In_Moh += "AND(Dt BETWEEN N'" + txtDate1.Text.Trim().Replace("'", "''") + "' AND N'" + txtDate2.Text.Trim().Replace("'", "''") + "')";
                        Report_Query_Persian_Conditions = "تاریخ محاسبه حقوق از : " + txtDate1.Text + "تا : " + txtDate2.Text;
                    }
                    else if (Where_Querey_In_Moh != "")
                    {
                        Where_Querey_In_Moh += "AND(Dt BETWEEN N'" + txtDate1.Text.Trim().Replace("'", "''") + "' AND N'" + txtDate2.Text.Trim().Replace("'", "''") + "')";
                        Report_Query_Persian_Conditions += "  -  تاریخ محاسبه حقوق از : " + txtDate1.Text + "تا : " + txtDate2.Text;
                    }
                }

                // An empty condition falls back to "top(3000)@" with zeroed search counters. A
                // non-empty one is sent as "@" followed by the AND clauses, and the returned row
                // count becomes the search total.
                if (Where_Querey_In_Moh == "")
                {
                    Where_Querey_In_Moh = "top(3000)@";
                    lblTotal_Search_Moh.Text = "0";
                    lblTotal_Mablagh_Search_Moh.Text = "0";
                    dtMoh = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Moh_Hog", "List1", 0, Global_ID_tbl_SalMaly, Where_Querey_In_Moh, "frmLists");
                }
                else
                {
                    Where_Querey_In_Moh = "@" + Where_Querey_In_Moh;
                    dtMoh = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Moh_Hog", "List1", 0, Global_ID_tbl_SalMaly, Where_Querey_In_Moh, "frmLists");
                    lblTotal_Search_Moh.Text = dtMoh.Rows.Count.ToString();
                }

                // The grid is rebound to the new dtMoh before the buttons are updated from its row
                // count.
                dgMoh.DataSource = dtMoh;

                if (dtMoh.Rows.Count > 0)
                {
                    btnEdit_Moh.Enabled = true;
                    btnDel_Moh.Enabled = true;
                    btnExport_Excel_Moh.Enabled = true;
                    btnPrint_List_Moh.Enabled = true;
                    btnExport_Excel_Riz_Moh.Enabled = true;
                }
                else
                {
                    // With no rows, the search counters are reset and all five buttons are
                    // disabled, matching CheckButton_Enabled_Tab_Moh.
                    lblTotal_Search_Moh.Text = "0";
                    lblTotal_Mablagh_Search_Moh.Text = "0";
                    btnEdit_Moh.Enabled = false;
                    btnDel_Moh.Enabled = false;
                    btnExport_Excel_Moh.Enabled = false;
                    btnPrint_List_Moh.Enabled = false;
                    btnExport_Excel_Riz_Moh.Enabled = false;
                }

            }
            catch (Exception ex)
            {
                // On failure the filter and report text are cleared. CheckButton_Enabled_Tab_Moh
                // then reloads dtMoh with the default filter, unless the form is still on first
                // load, before the grid is rebound and the error is shown.
                Where_Querey_In_Moh = "";
                Report_Query_Persian_Conditions = "";
                CheckButton_Enabled_Tab_Moh();
                dgMoh.DataSource = dtMoh;
                lblTotal_Search_Moh.Text = "0";
                lblTotal_Mablagh_Search_Moh.Text = "0";
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        #endregion
    }
}
