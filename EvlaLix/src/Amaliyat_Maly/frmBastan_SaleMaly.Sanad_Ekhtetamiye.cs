/*
 * Issues and reverses the closing voucher for the current fiscal year on the year-closing form,
 * and validates input for the opening-voucher path. The closing handler reads every balance of the
 * year and writes one voucher header plus one line per balance, with each amount moved to the
 * opposite column. The reversal handler deletes that voucher again. Both handlers write through
 * the shared DataAccessLayer.objTrans, commit only after the log row is stored, roll back in their
 * catch, and close DataAccessLayer.con1 in finally. The voucher ID and number pass from the
 * closing handler to the reversal handler through txtID_tbl_S1_Ekhtetamye and
 * txtNumber_S1_Ekhtetamye.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using FarsiMessageBox;
using DataLayer;
using ClassLayer;
using ClassLayer.Amaliyat_Paye;
using ClassLayer.Amaliyat_Maly_Class;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmBastan_SaleMaly : Form
    {
        /// <summary>
        /// Builds the closing voucher: validate, read all balances, total both sides, pick a free
        /// voucher number and a free ID, insert the header, insert one line per balance, log, then
        /// commit.
        /// </summary>
        private void btnBastan_Click(object sender, EventArgs e)
        {
            try
            {
                
                // The three checks run in this order, and the first false result ends the handler
                // before any query is sent; the finally block still closes con1.
                if (!Check_Valid_Values_Ekhtetamye())
                    return;
                if (!Check_Sal_Maly())
                    return;
                
                if (!Check_Mnd_Bank_Sandog_Ekhtetamye()) return;
                // The handler carries on only when the dialog result is not Yes.
                DialogResult result = MsgBox.ShowMessage(0, "عملیات بستن سال مالی انجام می شود، آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                if (result == System.Windows.Forms.DialogResult.Yes)
                    return;
                this.Cursor = Cursors.WaitCursor;

                // Each returned row carries Type_Mnd, Mnd, the heading and sub-heading codes and
                // names, Type_Tafsil_English and ID_tbl, and the line loops below read all of
                // them.
                dtMnd_All_Hesab = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad",
                                "Call_Mnd_All_Hesab_For_Bastan_Sal_Maly",
                                0, GlobalVars.Global_ID_tbl_SalMaly, "", "frmBastan_SaleMaly");

                double J_Mnd_Bedehkar = 0;
                double J_Mnd_Bestankar = 0;
                long NewID = 0;
                long Sanad_Number = 0;
                bool Ok_Create = false;

                // Rows whose Type_Mnd is empty are counted with the بدهکار side, and rows with any
                // other value are ignored. Example: 500 بدهکار, 200 with an empty type and 300
                // بستانکار give J_Mnd_Bedehkar 700 and J_Mnd_Bestankar 300.
                for (int i = 0; i < dtMnd_All_Hesab.Rows.Count; i++)
                {
                    if ((dtMnd_All_Hesab.Rows[i]["Type_Mnd"].ToString() == "بدهکار" ||
                              dtMnd_All_Hesab.Rows[i]["Type_Mnd"].ToString() == ""))
                        J_Mnd_Bedehkar += double.Parse(dtMnd_All_Hesab.Rows[i]["Mnd"].ToString());
                    else if (dtMnd_All_Hesab.Rows[i]["Type_Mnd"].ToString() == "بستانکار")
                        J_Mnd_Bestankar += double.Parse(dtMnd_All_Hesab.Rows[i]["Mnd"].ToString());
                }
                // If neither total is positive there is nothing to post, so the handler warns and
                // returns without inserting anything.
                if ((J_Mnd_Bedehkar <= 0 && J_Mnd_Bestankar <=0))
                {
                    this.Cursor = Cursors.Default;
                    MsgBox.ShowMessage(0, ".هیچ تراکنشی در سیستم جهت صدور سند اختتامیه وجود ندارد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                Sanad_Number = 0;
                Ok_Create = false;
                // Repeats until a voucher number is found that no row of tbl_S1 in this fiscal
                // year already uses.
                while (Ok_Create == false)
                {
                    // The next number is the year's highest Number_S1 plus one, so 57 gives 58.
                    // When the year has no vouchers, MAX returns an empty value and the number
                    // falls back to 2.
                    dtSearch = s1_class.select_Taransaction("select MAX(Number_S1) AS Last_Number_S1 from tbl_S1 where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Last_Number_S1"].ToString() != "")
                        Sanad_Number = long.Parse(dtSearch.Rows[0]["Last_Number_S1"].ToString()) + 1;
                    else
                        Sanad_Number = 2;

                    // This re-reads the chosen number, and the loop only exits when no row in this
                    // fiscal year has it.
                    dtSearch = s1_class.select_Taransaction("select Number_S1 from tbl_S1 where Number_S1=" + Sanad_Number.ToString()+" AND ID_tbl_SalMaly="+GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    if (dtSearch.Rows.Count > 0)
                        Ok_Create = false;
                    else
                        Ok_Create = true;
                }

               
                Ok_Create = false;

                // Draws IDs from the fiscal year's sequence until one is found that no existing
                // tbl_S1 row of this year uses.
                while (Ok_Create == false)
                {
                    // The sequence name ends with the current fiscal-year ID, so each year draws
                    // from its own sequence.
                    string SeqName="Seq_ID_tbl_S1_" + GlobalVars.Global_ID_tbl_SalMaly.ToString();
                    dtSearch = s1_class.select_Taransaction("SELECT NEXT VALUE FOR " + SeqName+ " AS Last_ID_tbl_S1");
                    if (dtSearch.Rows.Count > 0)
                    {
                        NewID = long.Parse(dtSearch.Rows[0]["Last_ID_tbl_S1"].ToString());
                        dtSearch = s1_class.select_Taransaction("select ID_tbl_S1 from tbl_S1 where ID_tbl_S1=" + NewID.ToString() + " AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());

                        // A collision discards the value, and the next pass draws a fresh one from
                        // the sequence.
                        if (dtSearch.Rows.Count > 0)
                        {
                            Ok_Create = false;
                            NewID = 0;
                        }
                        else
                            Ok_Create = true;
                    }
                    else
                    {
                        // If the sequence query returns no row, the handler stops before any
                        // insert.
                        MsgBox.ShowMessage(0, ".خطا در تولید شماره عطف سند", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                }
                // The reversal handler and the log text below read the voucher identity from these
                // two text boxes.
                txtID_tbl_S1_Ekhtetamye.Text = NewID.ToString();
                txtNumber_S1_Ekhtetamye.Text = Sanad_Number.ToString();

                s1_class._ID_tbl_S1 = NewID;
                s1_class._Number_S1 = Sanad_Number;
                // The voucher date and the creation date both come from txtDate_Ekhtetamye, while
                // both times are taken from the clock when each line runs.
                s1_class._Date_S1 = txtDate_Ekhtetamye.Text;
                s1_class._Time_S1 = DateTime.Now.ToString("HH:mm:ss"); ;
                s1_class._Desc_S1 = txtDesc_S1_Ekhtetamye.Text.Trim();
                s1_class._Type_S1 = "سند اختتامیه";
                s1_class._Type_ES1 = "Ekhtetamye";
                s1_class._Vazyat_S1 = "دائم";
                // The voucher total is the larger side. For example, debits of 500 and credits of
                // 300 give 500.
                s1_class._J_S1 = Math.Max(J_Mnd_Bedehkar, J_Mnd_Bestankar);
                s1_class._Date_C_S1 = txtDate_Ekhtetamye.Text;
                s1_class._Time_C_S1 = DateTime.Now.ToString("HH:mm:ss"); ;
                // The posting user is taken from the first row of dtPermissionUser.
                s1_class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                // Every failed insert is turned into an exception so that the catch block rolls
                // back the whole transaction.
                if (!s1_class.Insert_Taransaction()) throw (new Exception());


                // The same s2_class instance is reused for every line, so every field is set again
                // on each pass rather than carried over from the previous row.
                if(J_Mnd_Bestankar>0)
                {
                    for (int N_Bestankar = 0; N_Bestankar < dtMnd_All_Hesab.Rows.Count; N_Bestankar++)
                    {
                        if (dtMnd_All_Hesab.Rows[N_Bestankar]["Type_Mnd"].ToString() == "بستانکار")
                        {
                            s2_class._Name_Hst_S2 = dtMnd_All_Hesab.Rows[N_Bestankar]["Name_Hesab_Sarfasl"].ToString();
                            s2_class._Code_Hst_S2 = dtMnd_All_Hesab.Rows[N_Bestankar]["Code_Hesab_Sarfasl"].ToString();
                            // A heading code of "" or "0" is stored as an empty string.
                            if (dtMnd_All_Hesab.Rows[N_Bestankar]["Code_Hesab_Sarfasl"].ToString() == "" || dtMnd_All_Hesab.Rows[N_Bestankar]["Code_Hesab_Sarfasl"].ToString() == "0")
                                s2_class._Code_Hst_S2 = "";

                            s2_class._Name_HsMt_S2 = dtMnd_All_Hesab.Rows[N_Bestankar]["Name_Moein_Hesab_Sarfasl"].ToString();
                            s2_class._Code_HsMt_S2 = dtMnd_All_Hesab.Rows[N_Bestankar]["Code_Moein_Hesab_Sarfasl"].ToString();
                            // The two shorter codes are prefixes of the sub-heading code: "110201"
                            // gives "1102" and "11". A code shorter than four characters makes
                            // Substring throw, and the whole voucher is rolled back.
                            s2_class._Code_HsKt_S2 = dtMnd_All_Hesab.Rows[N_Bestankar]["Code_Moein_Hesab_Sarfasl"].ToString().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dtMnd_All_Hesab.Rows[N_Bestankar]["Code_Moein_Hesab_Sarfasl"].ToString().Substring(0, 2);
                            s2_class._Name_tbl_Self_Hesab_S2 = dtMnd_All_Hesab.Rows[N_Bestankar]["Type_Tafsil_English"].ToString();
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtMnd_All_Hesab.Rows[N_Bestankar]["ID_tbl"].ToString());
                            s2_class._Desc_S2 = txtDesc_S1_Ekhtetamye.Text.Trim();
                            // A بستانکار balance is posted in the Bedehkar column with zero in the
                            // other, so each balance is written on its opposite side.
                            s2_class._Bedehkar_S2 = double.Parse(dtMnd_All_Hesab.Rows[N_Bestankar]["Mnd"].ToString());
                            s2_class._Bestankar_S2 = 0;
                            s2_class._ID_tbl_S1 = NewID;
                            s2_class._Create_By_Frm_P_s2 = "سند اختتامیه";
                            s2_class._Created_By_Tb_N_S2 = "Ekhtetamye";
                            s2_class._Created_By_Tb_I_S2 = NewID;
                            if (!s2_class.Insert_Taransaction()) throw (new Exception());
                        }
                    }
                }

                // This loop uses the same test as the totalling loop, so rows with an empty
                // Type_Mnd are posted here as well.
                if(J_Mnd_Bedehkar > 0)
                {
                    for (int N_Bedehkar = 0; N_Bedehkar < dtMnd_All_Hesab.Rows.Count; N_Bedehkar++)
                    {
                        if ((dtMnd_All_Hesab.Rows[N_Bedehkar]["Type_Mnd"].ToString() == "بدهکار" ||
                              dtMnd_All_Hesab.Rows[N_Bedehkar]["Type_Mnd"].ToString() == ""))
                        {
                            s2_class._Name_Hst_S2 = dtMnd_All_Hesab.Rows[N_Bedehkar]["Name_Hesab_Sarfasl"].ToString();
                            s2_class._Code_Hst_S2 = dtMnd_All_Hesab.Rows[N_Bedehkar]["Code_Hesab_Sarfasl"].ToString();
                            if (dtMnd_All_Hesab.Rows[N_Bedehkar]["Code_Hesab_Sarfasl"].ToString() == "" || dtMnd_All_Hesab.Rows[N_Bedehkar]["Code_Hesab_Sarfasl"].ToString() == "0")
                                s2_class._Code_Hst_S2 = "";

                            s2_class._Name_HsMt_S2 = dtMnd_All_Hesab.Rows[N_Bedehkar]["Name_Moein_Hesab_Sarfasl"].ToString();
                            s2_class._Code_HsMt_S2 = dtMnd_All_Hesab.Rows[N_Bedehkar]["Code_Moein_Hesab_Sarfasl"].ToString();
                            s2_class._Code_HsKt_S2 = dtMnd_All_Hesab.Rows[N_Bedehkar]["Code_Moein_Hesab_Sarfasl"].ToString().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dtMnd_All_Hesab.Rows[N_Bedehkar]["Code_Moein_Hesab_Sarfasl"].ToString().Substring(0, 2);
                            s2_class._Name_tbl_Self_Hesab_S2 = dtMnd_All_Hesab.Rows[N_Bedehkar]["Type_Tafsil_English"].ToString();
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtMnd_All_Hesab.Rows[N_Bedehkar]["ID_tbl"].ToString());
                            s2_class._Desc_S2 = txtDesc_S1_Ekhtetamye.Text.Trim();
                            s2_class._Bedehkar_S2 = 0;
                            // A بدهکار balance goes into the Bestankar column, which mirrors the
                            // first loop.
                            s2_class._Bestankar_S2 = double.Parse(dtMnd_All_Hesab.Rows[N_Bedehkar]["Mnd"].ToString());
                            s2_class._ID_tbl_S1 = NewID;
                            s2_class._Create_By_Frm_P_s2 = "سند اختتامیه";
                            s2_class._Created_By_Tb_N_S2 = "Ekhtetamye";
                            s2_class._Created_By_Tb_I_S2 = NewID;
                            if (!s2_class.Insert_Taransaction()) throw (new Exception());
                        }
                    }
                }


                
               
                // The description is reset before it is built, so text from an earlier call does
                // not carry over.
                log_class._Log_Description = "";
                log_class._Log_Description += "*ثبت سنداختتامیه *" + Environment.NewLine;
                log_class._Log_Description += "سال مالی : " + GlobalVars.Global_Title_SalMaly + Environment.NewLine;
                log_class._Log_Description += "شماره سند : " + txtNumber_S1_Ekhtetamye.Text + Environment.NewLine;
                log_class._Log_Description += "شماره عطف سند : " + txtID_tbl_S1_Ekhtetamye.Text + Environment.NewLine;
                log_class._Log_Description += "کاربر سیستم : " + txtUsername_Ekhtetamye.Text + Environment.NewLine;
                log_class._Form_Name = "فرم بستن سال مالی";
                if (!log_class.insert1()) throw (new Exception());


                // Commit happens only after the header, every line and the log row have succeeded.
                // Setting objTrans to null afterwards lets the catch block's null check skip the
                // rollback.
                DataAccessLayer.objTrans.Commit();
                DataAccessLayer.objTrans.Dispose();
                DataAccessLayer.objTrans = null;
                // After a successful close, the closing button and both opening-voucher buttons
                // are disabled and the description is locked.
                txtDesc_S1_Ekhtetamye.ReadOnly = true;
                btnBastan.Enabled = false;
                btnCreate_Sanad_Eftetahye.Enabled = false;
                btnDel_Sanad_Eftetahye.Enabled = false;
                this.Cursor = Cursors.Default;
                LState.Text = "سال مالی جاری با موفقیت بسته شد.";
            }
            catch (Exception ex)
            {
                LState.Text = "خطا در بستن سال مالی.";
                this.Cursor = Cursors.Default;
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // The rollback runs only when a transaction is still open. On the warning paths
                // the handler returns without throwing, so no rollback happens there.
                if (DataAccessLayer.objTrans != null)
                {
                    DataAccessLayer.objTrans.Rollback();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;
                }

            }
            finally
            {
                // This runs on every exit path, including the early returns before any query.
                DataAccessLayer.con1.Close();

            }
        }

        /// <summary>
        /// Reverses the closing voucher: it checks that one exists, that this is the server
        /// machine, and that the next year has no opening voucher, then deletes the voucher's
        /// lines, attached file rows and header inside one transaction.
        /// </summary>
        private void btnDel_Sanad_Ekhtetamiye_Click(object sender, EventArgs e)
        {
            try
            {

                // Without the ID and number that the closing handler wrote into these boxes, there
                // is nothing to delete.
                if (txtID_tbl_S1_Ekhtetamye.Text.Trim() == "" ||
                            txtNumber_S1_Ekhtetamye.Text.Trim() == "")
                {
                    MsgBox.ShowMessage(0, ".سند اختتامیه برای سال مالی جاری صادر نشده است تا برگشتی صورت بگیرد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                if (GlobalVars.Is_Client_Server == "Client")
                {
                    MsgBox.ShowMessage(0, ".جهت برگشت از بستن سال مالی از کامپیوتر سرور استفاده نمایید", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                // The query is made against Next_ID_tbl_SalMaly with a filter on Type_ES1
                // 'Eftetahye'. Any row found means the next year's opening voucher exists, and
                // that blocks the reversal.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad",
                                            "Call_Sanad_By_Type1",
                                             0,Next_ID_tbl_SalMaly,"AND(Type_ES1=N'Eftetahye')",
                                            "frmBastan_SaleMaly");

                if(dtSearch.Rows.Count>0)
                {
                    MsgBox.ShowMessage(0, "سند افتتاحیه سال مالی بعدی صادر شده است، امکان برگشت از بستن سال مالی جاری وجود ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }

                DialogResult result = MsgBox.ShowMessage(0, "برگشت از بستن سال مالی انجام می شود، آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                // As in the closing handler, the reversal goes on only when the result is not Yes.
                if (result == System.Windows.Forms.DialogResult.Yes)
                    return;
                this.Cursor = Cursors.WaitCursor;

                // The rows that point at the header through ID_tbl_S1 are removed first: the lines
                // here and the file rows next. The header itself is deleted last.
                s2_class._ID_tbl_S1 = long.Parse(txtID_tbl_S1_Ekhtetamye.Text);
                if (!s2_class.Delete_By_ID_tbl_S1_Taransaction()) throw (new Exception());


                // File rows are matched by this ID together with the table name "tbl_S1".
                files_S1_class._ID_tbl = long.Parse(txtID_tbl_S1_Ekhtetamye.Text);
                files_S1_class._Typ_Tbl = "tbl_S1";
                if (!files_S1_class.delete_By_ID_Typ_tbl_Taransaction()) throw (new Exception());


                s1_class._ID_tbl_S1 = long.Parse(txtID_tbl_S1_Ekhtetamye.Text);
                if (!s1_class.Delete_Taransaction()) throw (new Exception());

                log_class._Log_Description = "";
                log_class._Log_Description += "*حذف سنداختتامیه*" + Environment.NewLine;
                log_class._Log_Description += "سال مالی : " + GlobalVars.Global_Title_SalMaly + Environment.NewLine;
                log_class._Log_Description += "شماره سند : " + txtNumber_S1_Ekhtetamye.Text + Environment.NewLine;
                log_class._Log_Description += "شماره عطف سند : " + txtID_tbl_S1_Ekhtetamye.Text + Environment.NewLine;
                log_class._Form_Name = "فرم بستن سال مالی";
                if (!log_class.insert1()) throw (new Exception());


                // The transaction is committed before the form is reset, so a failure anywhere
                // earlier leaves both the database and the form unchanged.
                DataAccessLayer.objTrans.Commit();
                DataAccessLayer.objTrans.Dispose();
                DataAccessLayer.objTrans = null;
                // The header display is refilled from the current user, the clock and the global
                // fiscal-year dates.
                txtUsername_Ekhtetamye.Text = GlobalVars.dtPermissionUser.Rows[0]["Username"].ToString();
                txtTime_Ekhtetamye.Text = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now) + "_" + DateTime.Now.ToString("HH:mm:ss");
                txtBeginDate_SalMaly_Ekhtetamye.Text = GlobalVars.Global_BeginDate_SalMaly;
                txtEndDate_SalMaly_Ekhtetamye.Text = GlobalVars.Global_EndDate_SalMaly;

                // Clearing these boxes makes the reversal's own guard refuse a second run until a
                // new voucher is issued.
                txtNumber_S1_Ekhtetamye.Text = "";
                txtID_tbl_S1_Ekhtetamye.Text = "";

                // Closing is enabled again, the reversal button is turned off and the description
                // becomes editable.
                btnBastan.Enabled = true;
                btnDel_Sanad_Ekhtetamiye.Enabled = false;

                txtDesc_S1_Ekhtetamye.ReadOnly = false;


                this.Cursor = Cursors.Default;
                LState.Text = "برگشت از بستن سال مالی با موفقیت انجام شد.";


            }
            catch (Exception ex)
            {
                LState.Text = "خطا در برگشت از بستن سال مالی.";
                this.Cursor = Cursors.Default;
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                if (DataAccessLayer.objTrans != null)
                {
                    DataAccessLayer.objTrans.Rollback();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;
                }

            }
            finally
            {
                DataAccessLayer.con1.Close();

            }
        }    
         
        
        /// <summary>
        /// Gates issuing the opening voucher. The checks run in order, the first failure shows its
        /// message and returns false, and an exception thrown here also returns false after showing
        /// its message.
        /// </summary>
        private bool Check_Valid_Values_Eftethye()
        {
            try
            {
                // If either opening-voucher box is already filled, an opening voucher for this
                // year has already been recorded.
                if (txtID_tbl_S1_Eftetahye.Text.Trim() != "" ||
                            txtNumber_S1_Eftetahye.Text.Trim() != "")
                {
                    MsgBox.ShowMessage(0, " سند افتتاحیه سال مالی جاری قبلا به ثبت رسیده است ", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                if (GlobalVars.Is_Client_Server == "Client")
                {
                    MsgBox.ShowMessage(0, " جهت صدور سند از کامپیوتر سرور استفاده نمایید ", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                if (txtDesc_S1_Eftetahye.Text.Trim() == "")
                {
                    MsgBox.ShowMessage(0, " توضیحات سند افتتاحیه وارد نشده است ", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                // At least two rows in dtSal_Maly are required. With a single fiscal year, the
                // opening voucher is refused here.
                if (!(dtSal_Maly.Rows.Count > 1))
                {
                    MsgBox.ShowMessage(0, "جهت صدور سند افتتاحیه برای اولین سال مالی باید از عملیات اول دوره در منوی مالی استفاده نمایید", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                // The previous year's closing voucher must be present in
                // dtSanad_Ekhtetamye_Sale_Gabl.
                if (!(dtSanad_Ekhtetamye_Sale_Gabl.Rows.Count > 0))
                {
                    MsgBox.ShowMessage(0, ".سند اختتامیه سال قبل ایجاد نشده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                // The date is first checked for format with Check_Date, and only then checked
                // against the fiscal-year range.
                if (!Tarikh_Shamsi.Check_Date(txtDate_Eftetahye.Text.Trim()))
                {
                    MsgBox.ShowMessage(0, ".تاریخ سند افتتاحیه نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                if (!Tarikh_Shamsi.Check_Date_With_SalMaly(txtDate_Eftetahye.Text.Trim()))
                {
                    MsgBox.ShowMessage(0, ".تاریخ سند افتتاحیه در محدوده سال مالی نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                return true;

            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }


        }

    }
}
