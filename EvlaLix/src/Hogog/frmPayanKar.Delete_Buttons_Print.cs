/*
 * Handles the buttons of a form that edits one record of tbl_Pyk: attachments, deletion, viewing
 * its accounting document, opening the linked payment, closing, and printing. The form's fields
 * carry the shared state: ID_tbl_Pyk1 is the record and Variable_ID_tbl_S1 is its accounting
 * document, and a value of 0 in either means nothing is loaded. dtOld and dt_Old_Update hold the
 * loaded rows, and dtSearch is reused as a scratch table by every query. Deletion first runs a
 * series of read-only checks, then a cascade of *_Taransaction deletes, then a log insert. It ends
 * with a commit on the static DataAccessLayer.objTrans, or a rollback if any step throws, and the
 * connection is always closed in finally.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Linq;
using FarsiMessageBox;
using DataLayer;
using System.Management;
using EvlaLix.Amaliyat_Maly;
using System.Drawing.Imaging;
using EvlaLix.AmaliyatKala_Anbar;
using static ClassLayer.GlobalVars;
using ClassLayer.Amaliyat_Maly_Class;
using ClassLayer.Amaliyat_Paye;
using ClassLayer.Hogog;
using ClassLayer.Factor;

namespace EvlaLix.Hogog
{
    public partial class frmPayanKar : Form
    {
        private void btnPeyvast_Click(object sender, EventArgs e)
        {
            try
            {
                // Passes the record ID together with the table name "tbl_Pyk". btnDel_Click uses
                // the same ID and type pair when it removes file rows through files_F_class.
                frmPeyvast_Factor frm = new frmPeyvast_Factor(ID_tbl_Pyk1,"tbl_Pyk");
                frm.ShowDialog();
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            try
            {
                // A record that was never saved has ID 0, so there is nothing to delete and the
                // handler exits quietly. The finally block still closes con1.
                if (ID_tbl_Pyk1 <= 0)
                    return;

                DialogResult d12 = MsgBox.ShowMessage(0, "پایانکار حذف می شود آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                // The deletion work runs only when the dialog returns DialogResult.No. Any other
                // result skips the whole block, so no data changes and no transaction is touched.
                if(d12 == DialogResult.No)
                {
                    // When Chek_AllReady_Updated returns false for the rows loaded into
                    // dt_Old_Update, editing tools are disabled and only the document view button
                    // stays usable.
                    if (!PayanKar_Class.Chek_AllReady_Updated(dt_Old_Update, ID_tbl_Pyk1))
                    {
                        Change_Enable_Tools(false);
                        btnView_Sanad.Enabled = true;
                        return;
                    }
                    // Any document of type Ekhtetamye in the current fiscal year blocks deletion.
                    // The message reports that the fiscal year is closed, and the form is switched
                    // to read-only except for viewing the document.
                    dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1",0, Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmList_PayanKar");
                    if (dtSearch.Rows.Count > 0)
                    {
                        MsgBox.ShowMessage(0, ".سال مالی بسته شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        Change_Enable_Tools(false);
                        btnView_Sanad.Enabled = true;
                        return;
                    }
                    // The same kind of block applies when a Bastan_HesabHaye_Sod_Zyany document
                    // exists for the fiscal year.
                    dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmList_PayanKar");
                    if (dtSearch.Rows.Count > 0)
                    {
                        MsgBox.ShowMessage(0, "عملیات بستن حساب های سود و زیانی صورت گرفته است.", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        Change_Enable_Tools(false);
                        btnView_Sanad.Enabled = true;
                        return;
                    }
                    // Loads the record's own accounting document into dt_Old_S. If Select_S11
                    // returns no rows, Rows[0] throws, and the catch block shows the exception
                    // message.
                    dt_Old_S = Exec_Proc_Func_Sql_class.Factors("Proc_Asnad","Select_S11",Variable_ID_tbl_S1, Global_ID_tbl_SalMaly,"","frmList_PayanKar");
                    // A document whose Vazyat_S1 equals the finalized literal cannot be deleted,
                    // so the handler stops before any write.
                    if (dt_Old_S.Rows[0]["Vazyat_S1"].ToString() == "دائم")
                    {
                        MsgBox.ShowMessage(0, ".سند پایانکار انتخاب شده قطعی شده است، امکان حذف وجود ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        Change_Enable_Tools(false);
                        btnView_Sanad.Enabled = true;
                        return;
                    }

                    // Both IDs stay 0 when no payment is linked, and the else branch below is
                    // taken instead.
                    long ID_tbl_PA1 = 0;
                    long ID_tbl_S1_ForPardakht_Gorohi = 0;
                    // Joins tbl_Pyk to tbl_PA1 to find the payment linked to this record in the
                    // current fiscal year. The numeric IDs are concatenated into the SQL text.
                    dtSearch = Pa_class.select(@"select tbl_Pyk.ID_tbl_PA1,tbl_PA1.ID_tbl_S1,tbl_PA1.N_PA1 from tbl_Pyk 
                                                inner join tbl_PA1 on tbl_Pyk.ID_tbl_PA1=tbl_PA1.ID_tbl_PA1
                                                where ID_tbl_Pyk=" + ID_tbl_Pyk1.ToString() + " and tbl_Pyk.ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        // Keeps the payment ID and that payment's own accounting document ID. Both
                        // are needed later to delete the payment and its group-payment document.
                        ID_tbl_PA1 = long.Parse(dtSearch.Rows[0]["ID_tbl_PA1"].ToString());
                        ID_tbl_S1_ForPardakht_Gorohi = long.Parse(dtSearch.Rows[0]["ID_tbl_S1"].ToString());
                        dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Select_S11", ID_tbl_S1_ForPardakht_Gorohi,Global_ID_tbl_SalMaly,"", "frmList_PayanKar");
                        // Rows[0] is the first line of the group-payment document. A finalized
                        // status there stops deletion; this return leaves the tools enabled.
                        if (dtSearch.Rows[0]["Vazyat_S1"].ToString() == "دائم")
                        {
                            MsgBox.ShowMessage(0, ".سند پرداخت گروهی ، برای پایانکار انتخاب شده قطعی شده است، امکان حذف وجود ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        // Every line of the group-payment document must have Created_By_Tb_N_S2
                        // equal to "tbl_PA1". A single line with any other value, which the
                        // message describes as added by hand, cancels the deletion.
                        for (int i = 0; i < dtSearch.Rows.Count; i++)
                        {
                            if (dtSearch.Rows[i]["Created_By_Tb_N_S2"].ToString() != "tbl_PA1")
                            {
                                MsgBox.ShowMessage(0, "امکان حذف سند پرداخت گروهی، برای پایانکار انتخاب شده وجود ندارد، ردیف هایی بصورت دستی به این سند اضافه شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                        }

                        // Holds the check lines of the linked payment. It is used twice: once for
                        // the read-only checks below and once for deleting the check-status
                        // documents after the writes start.
                        DataTable dtPardakht_H12 = new DataTable();
                        dtPardakht_H12 = S1_Class.select(@"select ID_tbl_P_Ch1,ID_tbl_D_Ch from tbl_P_Ch1 where ID_tbl_PA1=" + ID_tbl_PA1.ToString()+ " AND tbl_P_Ch1.ID_tbl_SalMaly="+Global_ID_tbl_SalMaly.ToString());

                        for (int i = 0; i < dtPardakht_H12.Rows.Count; i++)
                        {
                            // For each check line, reads the IDs of its status documents. The
                            // inner loop starts at index 1, so the row at index 0 is not examined.
                            dtSearch = S1_Class.select(@"select ID_tbl_S1 from tbl_V_P_Ch1 where ID_tbl_P_Ch1=" + dtPardakht_H12.Rows[i]["ID_tbl_P_Ch1"].ToString());
                            for (int j = 1; j < dtSearch.Rows.Count; j++)
                            {
                                // dtSearch1 holds all lines of one check-status document. The
                                // first line is tested for finalized status, then every line is
                                // tested for a creator other than "tbl_V_P_Ch1"; either condition
                                // aborts before any write.
                                dtSearch1 = Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Select_S11", long.Parse(dtSearch.Rows[j]["ID_tbl_S1"].ToString()),Global_ID_tbl_SalMaly, "", "frmPardakht");
                                if (dtSearch1.Rows.Count > 0)
                                {
                                    if (dtSearch1.Rows[0]["Vazyat_S1"].ToString() == "دائم")
                                    {
                                        MsgBox.ShowMessage(0, "سند وضعیت چک در این پرداخت گروهی قطعی شده است، امکان حذف وجود ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        return;
                                    }
                                }
                                for (int u = 0; u < dtSearch1.Rows.Count; u++)
                                {
                                    if (dtSearch1.Rows[u]["Created_By_Tb_N_S2"].ToString() != "tbl_V_P_Ch1")
                                    {
                                        MsgBox.ShowMessage(0, "امکان حذف سند وضعیت چک در این پرداخت گروهی وجود ندارد، ردیف هایی بصورت دستی به این سند اضافه شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        return;
                                    }
                                }
                            }
                        }

                        //delete فایلها و شخاص ها
                        files_F_class._ID_tbl_F = ID_tbl_Pyk1;
                        // From here on every failed step throws a plain Exception. The catch block
                        // then rolls back everything done so far through objTrans, so each step
                        // below either completes together with the rest or is undone.
                        files_F_class._Type_tbl_F = "tbl_Pyk";
                        if (!files_F_class.delete_By_ID_And_Type_tbl_F_Taransaction())
                            throw new Exception();
                        //end

                        //delete ارتباط با پرداخت
                        Aglm_PayanKar_Class._ID_tbl_Pyk = ID_tbl_Pyk1;
                        // Removes the link rows between this record and the payment before the
                        // record itself is deleted.
                        if (!Aglm_PayanKar_Class.Delete_BY_ID_tbl_Pyk_Taransaction())
                            throw new Exception();
                        //end

                        PayanKar_Class._ID_tbl_Pyk = ID_tbl_Pyk1;
                        if (!PayanKar_Class.Delete_Taransaction())
                            throw new Exception();
                        //delete سند مالی
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        // The record's accounting document goes in three steps: its s2 lines, then
                        // its attached files typed "tbl_S1", then the S1 header. The else branch
                        // uses the same order.
                        if (!s2_class.Delete_By_ID_tbl_S1_Taransaction())
                            throw new Exception();

                        files_S1_Class._ID_tbl = Variable_ID_tbl_S1;
                        files_S1_Class._Typ_Tbl = "tbl_S1";
                        if (!files_S1_Class.delete_By_ID_Typ_tbl_Taransaction())
                            throw new Exception();

                        S1_Class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        if (!S1_Class.Delete_Taransaction())
                            throw new Exception();
                        //end

                        //delete سند وضعیت جک و سند مالی
                        for (int i = 0; i < dtPardakht_H12.Rows.Count; i++)
                        {
                            // Re-reads the status document IDs through select_Taransaction, so the
                            // query runs inside the open transaction. As in the check loop, index
                            // 0 is skipped.
                            dtSearch = S1_Class.select_Taransaction(@"select ID_tbl_S1 from tbl_V_P_Ch1 where ID_tbl_P_Ch1=" + dtPardakht_H12.Rows[i]["ID_tbl_P_Ch1"].ToString());
                            for (int j = 1; j < dtSearch.Rows.Count; j++)
                            {
                                files_S1_Class._ID_tbl = long.Parse(dtSearch.Rows[j]["ID_tbl_S1"].ToString());
                                files_S1_Class._Typ_Tbl = "tbl_S1";
                                if (!files_S1_Class.delete_By_ID_Typ_tbl_Taransaction())
                                    throw new Exception();

                                s2_class._ID_tbl_S1 = long.Parse(dtSearch.Rows[j]["ID_tbl_S1"].ToString());
                                if (!s2_class.Delete_By_ID_tbl_S1_Taransaction())
                                    throw new Exception();
                                
                                S1_Class._ID_tbl_S1 = long.Parse(dtSearch.Rows[j]["ID_tbl_S1"].ToString());
                                if (!S1_Class.Delete_Taransaction())
                                    throw new Exception();
                            }
                        }
                        //end

                        //delete سند مالی پرداخت گروهی
                        s2_class._ID_tbl_S1 = ID_tbl_S1_ForPardakht_Gorohi;
                        if (!s2_class.Delete_By_ID_tbl_S1_Taransaction())
                            throw new Exception();

                        files_S1_Class._ID_tbl = ID_tbl_S1_ForPardakht_Gorohi;
                        files_S1_Class._Typ_Tbl = "tbl_S1";
                        if (!files_S1_Class.delete_By_ID_Typ_tbl_Taransaction())
                            throw new Exception();

                        S1_Class._ID_tbl_S1 = ID_tbl_S1_ForPardakht_Gorohi;
                        if (!S1_Class.Delete_Taransaction())
                            throw new Exception();
                        //end

                        //delete پرداخت و سند های وضعیت چک 
                        dtSearch = pardakht_Chek_class.select_Taransaction(@"select ID_tbl_P_Ch1,ID_tbl_D_Ch from tbl_P_Ch1 where ID_tbl_PA1=" + ID_tbl_PA1.ToString());

                        for (int i = 0; i < dtSearch.Rows.Count; i++)
                        {
                            v_p_ch_class._ID_tbl_P_Ch1 =long.Parse(dtSearch.Rows[i]["ID_tbl_P_Ch1"].ToString());
                            if (!v_p_ch_class.Delete_By_ID_tbl_P_Ch1_Taransaction())
                                throw new Exception();
                            // For each check line, the status rows are deleted and the referenced
                            // check has Used_N_Ch set back to false. ID_tbl_D_Ch is parsed as int,
                            // so a value outside int range throws and causes a rollback.
                            chek_class._ID_tbl_D_Ch = int.Parse(dtSearch.Rows[i]["ID_tbl_D_Ch"].ToString());
                            chek_class._Used_N_Ch = false;
                            if (!chek_class.Update_Used_N_Ch_Taransaction())
                                throw new Exception();
                        }

                        pardakht_Chek_class._ID_tbl_PA1 = ID_tbl_PA1;
                        if (!pardakht_Chek_class.Delete_BY_ID_PA1_Taransaction())
                            throw new Exception();
                        //end

                        //delete پرداخت
                        Riz_PA_Class._ID_tbl_PA1 = ID_tbl_PA1;
                        if (!Riz_PA_Class.Delete_By_ID_tbl_PA1_Taransaction())
                            throw new Exception();


                        Pa_h_class._ID_tbl_PA1 = ID_tbl_PA1;
                        if (!Pa_h_class.Delete_By_ID_tbl_PA1_Taransaction())
                            throw new Exception();

                        pa_Sayer_class._ID_tbl_PA1 = ID_tbl_PA1;
                        if (!pa_Sayer_class.Delete_By_ID_tbl_PA1_Taransaction())
                            throw new Exception();

                        files_S1_Class._ID_tbl = ID_tbl_PA1;
                        files_S1_Class._Typ_Tbl = "tbl_PA1";
                        if (!files_S1_Class.delete_By_ID_Typ_tbl_Taransaction())
                            throw new Exception();

                        Pa_class._ID_tbl_PA1 = ID_tbl_PA1;
                        if (!Pa_class.Delete_Taransaction())
                            throw new Exception();
                        //end        
                    }
                    else
                    {
                        //delete فایلها و شخاص ها
                        files_F_class._ID_tbl_F = ID_tbl_Pyk1;
                        // Same deletions as the first part of the linked-payment branch: files,
                        // payment links, the record, then its accounting document.
                        files_F_class._Type_tbl_F = "tbl_Pyk";
                        if (!files_F_class.delete_By_ID_And_Type_tbl_F_Taransaction())
                            throw new Exception();
                        //end

                        //delete ارتباط با پرداخت
                        Aglm_PayanKar_Class._ID_tbl_Pyk = ID_tbl_Pyk1;
                        if (!Aglm_PayanKar_Class.Delete_BY_ID_tbl_Pyk_Taransaction())
                            throw new Exception();
                        //end

                        PayanKar_Class._ID_tbl_Pyk = ID_tbl_Pyk1;
                        if (!PayanKar_Class.Delete_Taransaction())
                            throw new Exception();
                        //delete سند مالی
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        if (!s2_class.Delete_By_ID_tbl_S1_Taransaction())
                            throw new Exception();

                        files_S1_Class._ID_tbl = Variable_ID_tbl_S1;
                        files_S1_Class._Typ_Tbl = "tbl_S1";
                        if (!files_S1_Class.delete_By_ID_Typ_tbl_Taransaction())
                            throw new Exception();

                        S1_Class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        if (!S1_Class.Delete_Taransaction())
                            throw new Exception();
                        //end
                    }

                    //log ثبت 
                    log_class._Log_Description = "";

                    // The log text is built from txtN_Pyk and txtSum_Mablagh before those boxes
                    // are reset further down. Moving the reset above this point would log the new
                    // values instead.
                    log_class._Log_Description += "*حذف پایانکار*" + Environment.NewLine;

                    log_class._Log_Description += "شماره پایانکار: " + txtN_Pyk.Text + Environment.NewLine;

                    log_class._Log_Description += "مبلغ: " + txtSum_Mablagh.Text + Environment.NewLine;

                    log_class._Form_Name = "فرم پایانکار";
                    // A failed log insert also throws, so the deletion rolls back unless its log
                    // entry is written as well.
                    if (!log_class.insert1())
                        throw new Exception();
                    //end

                    DataLayer.DataAccessLayer.objTrans.Commit();
                    // After the commit, objTrans is disposed and set to null. The catch block
                    // checks it against null, so a later exception does not try to roll back a
                    // transaction that has already been committed.
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;

                    MsgBox.ShowMessage(0, ".پایانکار با موفقیت حذف گردید", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);




                    //generate شماره
                    create_Number_PayanKar();
                    // The form is turned into a blank new entry: create_Number_PayanKar is called
                    // and the amount boxes are zeroed.
                    txtAuto_Karkard.Text = "0";
                    txtNoAuto_Karkard.Text = "0";
                    txtGhibt.Text = "0";
                    txtKasr_Kar.Text = "0";
                    txtSum_Mablagh.Text = "0";

                    dg.Rows.Clear();
                    dg.DataSource = null;

                    // Resetting both IDs to 0 makes the other handlers treat the form as unsaved.
                    // For example, btnDel_Click returns at its first check and btnView_Sanad_Click
                    // opens nothing.
                    Variable_ID_tbl_S1 = 0;
                    ID_tbl_Pyk1 = 0;

                    // The payment and delete buttons stay disabled until a record exists again,
                    // and Change_Enable_Tools(true) reopens editing.
                    btnPardakht1.Enabled = false;
                    btnDel.Enabled = false;
                    btnDel_Row.Enabled = false;
                    is_Save_Final = false;
                    Change_Enable_Tools(true);
                }

            }
            catch (Exception f)
            {
                MsgBox.ShowMessage(0, f.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // objTrans is null when the failure happened before any transactional call, or
                // after the commit. In those cases there is nothing to roll back.
                if (DataLayer.DataAccessLayer.objTrans != null)
                {
                    DataLayer.DataAccessLayer.objTrans.Rollback();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;
                }
            }
            finally
            {
                // Runs on every path, including the early returns, so the shared con1 is closed
                // after each attempt.
                DataLayer.DataAccessLayer.con1.Close();
            }
        }

        private void btnView_Sanad_Click(object sender, EventArgs e)
        {
            try
            {
                // Only a saved document, with an ID above 0, is opened, and it is opened as a
                // modal dialog.
                if (Variable_ID_tbl_S1 > 0)
                {
                    frmSanad frm = new frmSanad(Variable_ID_tbl_S1, "frmPayanKar", "");
                    frm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        
        private void btnPardakht1_Click(object sender, EventArgs e)
        {
            try
            {
                // GetUserPermission returning null means the user lacks the itmPardakht_Save_Edit
                // permission, and the handler stops with a message.
                if (ClassLayer.GlobalVars.userr_class.GetUserPermission("itmPardakht_Save_Edit")==null)
                {
                    MsgBox.ShowMessage(0, ".کاربر مجوز ثبت و ویرایش رسید پرداخت را ندارد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }


                if (ID_tbl_Pyk1 > 0)
                {
                    // For a saved record, a false result from Chek_AllReady_Updated sets
                    // Close_This_Page_Without_Update to "Close_Without_Update" and closes the form
                    // instead of opening the payment.
                    if (!PayanKar_Class.Chek_AllReady_Updated(dt_Old_Update, ID_tbl_Pyk1))
                    {
                        Close_This_Page_Without_Update = "Close_Without_Update";
                        Close();
                        return;
                    }
                }
				
                // With rdoPA checked, the payment is opened only for a saved record whose loaded
                // row in dtOld also has rdoPA true. Otherwise the click is ignored.
                if (rdoPA.Checked == true)
                {
                    if (ID_tbl_Pyk1 <= 0)
                        return;

                    if (Convert.ToBoolean(dtOld.Rows[0]["rdoPA"].ToString()) == false)
                        return;
                }

                    // Looks up the payment linked to this record in the current fiscal year. With
                    // a link, its ID is passed so the payment form opens that payment; with no
                    // link, 0 is passed along with ID_tbl_Pyk1 and the mode "P_Pyk".
                    dtSearch = S1_Class.select(@"select tbl_Pyk.ID_tbl_PA1,N_PA1 from tbl_Pyk
                                        inner join tbl_PA1 on tbl_Pyk.ID_tbl_PA1=tbl_PA1.ID_tbl_PA1
                                        where ID_tbl_Pyk=" + ID_tbl_Pyk1.ToString() + " and tbl_Pyk.ID_tbl_SalMaly="+Global_ID_tbl_SalMaly.ToString());
                    if(dtSearch.Rows.Count>0)
                        new frmPardakht1(long.Parse(dtSearch.Rows[0]["ID_tbl_PA1"].ToString()), ID_tbl_Pyk1, "P_Pyk").ShowDialog();
                    else
                        new frmPardakht1(0, ID_tbl_Pyk1, "P_Pyk").ShowDialog();

                    // Load_dt runs after the modal payment form closes, so changes made there are
                    // shown when the user returns.
                    Load_dt();
                
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        
        private void btnBack_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Returns at once when dtOld has no rows. An exception thrown while reading dtOld is shown
        /// in a message box rather than propagated.
        /// </summary>
        private void Printt(int indexx)
        {
            try
            {
                if (!(dtOld.Rows.Count > 0))
                    return;
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void p1_Click(object sender, EventArgs e)
        {
            // p1 and p2 share Printt and differ only in the index they pass: 1 here and 2 for p2.
            Printt(1);
        }

        private void p2_Click(object sender, EventArgs e)
        {
            Printt(2);
        }
    }
}
