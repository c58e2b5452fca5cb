/*
 * Issues and deletes the opening voucher of the current fiscal year, and carries item stock from
 * the previous year into the new one. The create handler draws a free voucher ID from a per-year
 * database sequence and writes a header. It then writes mirror-image lines built from the previous
 * year's closing data in dtSanad_Ekhtetamye_Sale_Gabl and runs carry-over helpers for stock,
 * receipts, payments, cheques and production shipments. The delete handler refuses while certain
 * records of the year exist, then runs a series of Del_ and Kasr_ helpers and removes the voucher
 * lines, attachments and header. Both handlers share the static DataAccessLayer.objTrans: they
 * commit it only after every step and the log row succeed, roll it back in the catch, and close
 * con1 in finally.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ClassLayer;
using Microsoft.Win32;
using Microsoft.Win32.TaskScheduler;
namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmBastan_SaleMaly : Form
    {
        /// <summary>
        /// Every helper or insert that reports false is turned into a bare exception, so control
        /// reaches the catch that rolls back the shared transaction; nothing is committed until the
        /// log row has been written.
        /// </summary>
        private void btnCreate_Sanad_Eftetahye_Click(object sender, EventArgs e)
        {
            try
            {
                // Validation runs before the confirmation and before any database work; when it
                // fails the handler returns at once.
                if (!Check_Valid_Values_Eftethye())
                    return;

                DialogResult result = FarsiMessageBox.MsgBox.ShowMessage(0, "سند افتتاحیه سال مالی صادر می شود، آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2, System.Windows.Forms.MessageBoxOptions.RightAlign);
                // The handler goes on only when the custom box returns something other than Yes; a
                // Yes result ends it here, before the wait cursor is set.
                if (result == DialogResult.Yes)
                    return;
               
                this.Cursor = Cursors.WaitCursor;
                // Holds the new header ID; it stays 0 until a sequence value is found that no
                // tbl_S1 row of this fiscal year already uses.
                long  iii_Global_ID_tbl_S1 = 0;

                int iii = 1;
                // Repeats until the sequence yields an unused ID. Example: if the sequence returns
                // 57 and tbl_S1 already holds ID 57 for this year, the ID is reset to 0 and the
                // next pass asks for 58; if 58 is free, iii becomes 0 and the loop ends with 58.
                while (iii == 1)
                {
                    // Each fiscal year has its own sequence object, named by appending the year's
                    // ID, so IDs are drawn per year.
                    String EName = "Seq_ID_tbl_S1_" + GlobalVars.Global_ID_tbl_SalMaly.ToString();

                    // NEXT VALUE FOR advances the sequence on every call, so a value rejected by
                    // the duplicate check is consumed and not offered again.
                    dtSearch = s1_class.select_Taransaction("SELECT NEXT VALUE FOR " + EName + " AS Last_ID_tbl_S1");

                    if (dtSearch.Rows.Count > 0)
                    {
                        iii_Global_ID_tbl_S1 = long.Parse(dtSearch.Rows[0]["Last_ID_tbl_S1"].ToString());


                        //Check تکراری نباشند 
                        dtSearch = s1_class.select_Taransaction("select ID_tbl_S1 from tbl_S1 where ID_tbl_S1=" + iii_Global_ID_tbl_S1.ToString() +
                                                                                                       " AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                        if (dtSearch.Rows.Count > 0)
                        {
                            iii = 1;
                            iii_Global_ID_tbl_S1 = 0;
                        }
                        else
                            iii = 0;
                    }
                    else
                    {
                        // An empty result means no ID could be drawn; the handler stops before any
                        // insert, and the finally block still closes con1.
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".خطا در تولید شماره عطف سند", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        return;
                    }
                }

                // The form shows the drawn ID and the voucher number before the inserts run.
                txtID_tbl_S1_Eftetahye.Text = iii_Global_ID_tbl_S1.ToString();
                txtNumber_S1_Eftetahye.Text = "1";

                s1_class._ID_tbl_S1 = iii_Global_ID_tbl_S1;
                // The opening voucher is given number 1 here, whatever other vouchers the year
                // has.
                s1_class._Number_S1 = 1;
                s1_class._Date_S1 = txtDate_Eftetahye.Text;
                s1_class._Time_S1 = DateTime.Now.ToString("HH:mm:ss");
                s1_class._Desc_S1 = txtDesc_S1_Eftetahye.Text.Trim();
                s1_class._Type_S1 = "سند افتتاحیه";
                s1_class._Type_ES1 = "Eftetahye";
                // The header is saved with the status موقت, not دائم; the delete handler later
                // refuses to run when any voucher of the year carries دائم.
                s1_class._Vazyat_S1 = "موقت";
                // The header total J_S1 is copied from the first row of the previous year's
                // closing data, so that table needs at least one row; on an empty table the
                // indexer throws and the catch rolls back.
                s1_class._J_S1 = double.Parse(dtSanad_Ekhtetamye_Sale_Gabl.Rows[0]["J_S1"].ToString());
                s1_class._Date_C_S1 = txtDate_Eftetahye.Text;
                s1_class._Time_C_S1 = DateTime.Now.ToString("HH:mm:ss");
                // The creating user is read from the first row of the current user's permission
                // table.
                s1_class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());

                // A false result from the insert becomes an exception, so the half-built voucher
                // is rolled back rather than left without lines.
                if (!s1_class.Insert_Taransaction())
                    throw new Exception();


                // Each closing line is reversed into the opening voucher: a credit becomes a debit
                // of the same size, and a debit becomes a credit. Example: a row with Bestankar_S2
                // 1,500 and Bedehkar_S2 0 yields one line with debit 1,500 and credit 0. A row
                // with both amounts zero yields no line, and a row with both positive yields two
                // lines.
                for (int i = 0; i < dtSanad_Ekhtetamye_Sale_Gabl.Rows.Count; i++)
                {
                    if (double.Parse(dtSanad_Ekhtetamye_Sale_Gabl.Rows[i]["Bestankar_S2"].ToString()) > 0)
                    {
                        s2_class._Name_Hst_S2 = dtSanad_Ekhtetamye_Sale_Gabl.Rows[i]["Name_Hst_S2"].ToString();
                        s2_class._Code_Hst_S2 = dtSanad_Ekhtetamye_Sale_Gabl.Rows[i]["Code_Hst_S2"].ToString();
                        // A blank or whitespace Code_Hst_S2 clears both the Hst name and code, so
                        // the line is stored with neither, rather than with a name but no code.
                        if (dtSanad_Ekhtetamye_Sale_Gabl.Rows[i]["Code_Hst_S2"].ToString().Trim() == "")
                        {
                            s2_class._Name_Hst_S2 = "";
                            s2_class._Code_Hst_S2 = "";
                        }
                        s2_class._Name_HsMt_S2 = dtSanad_Ekhtetamye_Sale_Gabl.Rows[i]["Name_HsMt_S2"].ToString();
                        s2_class._Code_HsMt_S2 = dtSanad_Ekhtetamye_Sale_Gabl.Rows[i]["Code_HsMt_S2"].ToString();
                        s2_class._Code_HsKt_S2 = dtSanad_Ekhtetamye_Sale_Gabl.Rows[i]["Code_HsKt_S2"].ToString();
                        s2_class._Code_HsGt_S2 = dtSanad_Ekhtetamye_Sale_Gabl.Rows[i]["Code_HsGt_S2"].ToString();
                        s2_class._Name_tbl_Self_Hesab_S2 = dtSanad_Ekhtetamye_Sale_Gabl.Rows[i]["Name_tbl_Self_Hesab_S2"].ToString();
                        // long.Parse throws on an empty or non-numeric ID_tbl_Self_Hesab_S2, which
                        // sends the whole issue to the catch and its rollback.
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSanad_Ekhtetamye_Sale_Gabl.Rows[i]["ID_tbl_Self_Hesab_S2"].ToString());
                        s2_class._Desc_S2 = txtDesc_S1_Eftetahye.Text.Trim();
                        s2_class._Bedehkar_S2 = double.Parse(dtSanad_Ekhtetamye_Sale_Gabl.Rows[i]["Bestankar_S2"].ToString());
                        s2_class._Bestankar_S2 = 0;
                        // The line carries the new header's ID; the delete handler later removes
                        // the lines by this same ID_tbl_S1.
                        s2_class._ID_tbl_S1 = iii_Global_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "سند افتتاحیه";
                        s2_class._Created_By_Tb_N_S2 = "Eftetahye";
                        s2_class._Created_By_Tb_I_S2 = iii_Global_ID_tbl_S1;
                        // s2_class is reused for every line, and each field set above is
                        // reassigned before each insert, so these values never carry over from the
                        // previous row.
                        if (!s2_class.Insert_Taransaction())
                            throw new Exception();
                    }
                    // This is tested separately from the credit branch, not as an else, so one
                    // closing row can produce both a debit and a credit line.
                    if (double.Parse(dtSanad_Ekhtetamye_Sale_Gabl.Rows[i]["Bedehkar_S2"].ToString()) > 0)
                    {
                        s2_class._Name_Hst_S2 = dtSanad_Ekhtetamye_Sale_Gabl.Rows[i]["Name_Hst_S2"].ToString();
                        s2_class._Code_Hst_S2 = dtSanad_Ekhtetamye_Sale_Gabl.Rows[i]["Code_Hst_S2"].ToString();
                        if (dtSanad_Ekhtetamye_Sale_Gabl.Rows[i]["Code_Hst_S2"].ToString().Trim() == "")
                        {
                            s2_class._Name_Hst_S2 = "";
                            s2_class._Code_Hst_S2 = "";
                        }
                        s2_class._Name_HsMt_S2 = dtSanad_Ekhtetamye_Sale_Gabl.Rows[i]["Name_HsMt_S2"].ToString();
                        s2_class._Code_HsMt_S2 = dtSanad_Ekhtetamye_Sale_Gabl.Rows[i]["Code_HsMt_S2"].ToString();
                        s2_class._Code_HsKt_S2 = dtSanad_Ekhtetamye_Sale_Gabl.Rows[i]["Code_HsKt_S2"].ToString();
                        s2_class._Code_HsGt_S2 = dtSanad_Ekhtetamye_Sale_Gabl.Rows[i]["Code_HsGt_S2"].ToString();
                        s2_class._Name_tbl_Self_Hesab_S2 = dtSanad_Ekhtetamye_Sale_Gabl.Rows[i]["Name_tbl_Self_Hesab_S2"].ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSanad_Ekhtetamye_Sale_Gabl.Rows[i]["ID_tbl_Self_Hesab_S2"].ToString());
                        s2_class._Desc_S2 = txtDesc_S1_Eftetahye.Text.Trim();
                        s2_class._Bedehkar_S2 = 0;
                        s2_class._Bestankar_S2 = double.Parse(dtSanad_Ekhtetamye_Sale_Gabl.Rows[i]["Bedehkar_S2"].ToString());
                        s2_class._ID_tbl_S1 = iii_Global_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "سند افتتاحیه";
                        s2_class._Created_By_Tb_N_S2 = "Eftetahye";
                        s2_class._Created_By_Tb_I_S2 = iii_Global_ID_tbl_S1;
                        if (!s2_class.Insert_Taransaction())
                            throw new Exception();
                    }

                }
                // The settings are stored as text and parsed with Convert.ToBoolean, which accepts
                // only True or False in any letter case. Stock carry-over runs only when
                // chkGenerate_And_Sanad_Baha_Kala is true, and chkMnd_Kala_From_Rasid_Havale then
                // picks which of two transfer helpers does it.
                if (Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkGenerate_And_Sanad_Baha_Kala"].ToString()))
                {
                    if (!Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkMnd_Kala_From_Rasid_Havale"].ToString()))
                    {
                        if (!Entegal_Mojodi_Kala_To_Next_Year())
                            throw new Exception();
                    }
                    else
                    {
                        if (!Entegal_Mojodi_Kala_To_Next_Year1())
                            throw new Exception();
                    }
                }

                // These carry-over steps run in this order after the voucher lines; the first one
                // that returns false skips the rest and leads to a rollback.
                if (!Insert_Rasid_Daryaft_To_Next_Year())
                    throw new Exception();
                if (!Insert_Rasid_Pardakht_To_Next_Year())
                    throw new Exception();
                if (!Insert_Khrj_Check_To_Next_Year())
                    throw new Exception();
                if (!Entegal_Ersal_Tolid_Sofareshi_To_Next_Year())
                    throw new Exception();
                if (!Entegal_Ersal_Tolid_To_Next_Year())
                    throw new Exception();
                //***************Log***********************************
                log_class._Log_Description = "";
                // The log text records the fiscal year title, the voucher number and the voucher
                // ID, one per line.
                log_class._Log_Description += "*ثبت سند افتتاحیه *" + Environment.NewLine;
                log_class._Log_Description += "سال مالی : " + GlobalVars.Global_Title_SalMaly + Environment.NewLine;
                log_class._Log_Description += "شماره سند : " + txtNumber_S1_Eftetahye.Text + Environment.NewLine;
                log_class._Log_Description += "شماره عطف سند : " + txtID_tbl_S1_Eftetahye.Text + Environment.NewLine;
                log_class._Form_Name = "فرم بستن سال مالی";
                // The log row is written inside the same transaction, so voucher, carry-over and
                // log are committed or rolled back together.
                if (!log_class.insert1())
                    throw new Exception();
                //***********************************************

                DataLayer.DataAccessLayer.objTrans.Commit();
                // Disposing and nulling the static transaction after the commit lets the catch's
                // null check skip the rollback, and leaves no stale transaction for the next call.
                DataLayer.DataAccessLayer.objTrans.Dispose();
                DataLayer.DataAccessLayer.objTrans = null;

                this.Cursor = Cursors.Default;

                // After a successful issue, only deleting the opening voucher stays available
                // among these buttons; closing the year, deleting the closing voucher and issuing
                // again are disabled.
                btnBastan.Enabled = false;
                btnDel_Sanad_Ekhtetamiye.Enabled = false;
                btnCreate_Sanad_Eftetahye.Enabled = false;
                btnDel_Sanad_Eftetahye.Enabled = true;
                txtDesc_S1_Eftetahye.ReadOnly = false;
                LState.Text = "سند افتتاحیه با موفقیت صادر گردید.";
            }
            catch (Exception ex)
            {
                // Any failure lands here, including the bare exceptions thrown for false results;
                // for those, the message box shows the default exception text.
                LState.Text = "خطا در صدور سند افتتاحیه.";
                this.Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);

                // The null check skips the rollback when the transaction was already cleared after
                // the commit or is not present.
                if (DataLayer.DataAccessLayer.objTrans != null)
                {
                    DataLayer.DataAccessLayer.objTrans.Rollback();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;
                }
            }
            finally
            {
                // con1 is closed on every path, including the early returns inside the try block.
                DataLayer.DataAccessLayer.con1.Close();
            }
        }
        /// <summary>
        /// Runs several blocking checks with separate queries, then the confirmation, then all
        /// deletions and the log row within the shared transaction.
        /// </summary>
        private void btnDel_Sanad_Eftetahye_Click(object sender, EventArgs e)
        {
            try
            {
              
                // Empty ID or number boxes mean no opening voucher is shown on the form, so there
                // is nothing to delete.
                if (txtID_tbl_S1_Eftetahye.Text.Trim() == "" || txtNumber_S1_Eftetahye.Text.Trim() == "")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".سند افتتاحیه سال مالی جاری ثبت نشده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                    return;
                }
                // Deletion is refused when GlobalVars.Is_Client_Server is "Client"; the message
                // sends the user to the server computer.
                if (GlobalVars.Is_Client_Server == "Client")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".جهت حذف سند افتتاحیه سال مالی جاری از کامپیوتر سرور استفاده نمایید", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                    return;
                }

                // Any voucher of the current year with status دائم blocks deletion; the message
                // quotes the number from the first matching row.
                dtSearch = sarfasl_class.select(@"select Number_S1 from tbl_S1 
                                                  where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + " AND Vazyat_S1=N'دائم'");
                if (dtSearch.Rows.Count > 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, " سند افتتاحیه قابل حذف نمی باشد، برای سال مالی جاری سند قطعی به شماره " + dtSearch.Rows[0]["Number_S1"].ToString() + " به ثبت رسیده است ", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                    return;
                }

                //*********************
                dtSearch = sarfasl_class.select("select ID_tbl_ReC_Bah from tbl_ReC_Bah where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                // Records in tbl_ReC_Bah, tbl_EAnb or tbl_Anb_G for the current year each block
                // deletion with their own message; the messages call them cost computation,
                // inter-warehouse transfer and stock count.
                if (dtSearch.Rows.Count > 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".سند افتتاحیه قابل حذف نمی باشد، برای سال مالی جاری محاسبه بهای تمام شده انجام شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                    return;
                }
                dtSearch = sarfasl_class.select("select ID_tbl_EAnb from tbl_EAnb where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                if (dtSearch.Rows.Count > 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".سند افتتاحیه قابل حذف نمی باشد، برای سال مالی جاری انتقال بین انبار به ثبت رسیده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                    return;
                }
                dtSearch = sarfasl_class.select("select ID_tbl_Anb_G from tbl_Anb_G where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                if (dtSearch.Rows.Count > 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".سند افتتاحیه قابل حذف نمی باشد، برای سال مالی جاری انبار گردانی به ثبت رسیده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                    return;
                }
                // A voucher of type Bastan_HesabHaye_Sod_Zyany in the current year also blocks
                // deletion, and its number is quoted.
                dtSearch = sarfasl_class.select(@"select Number_S1 from tbl_S1 
                                                  where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + " AND Type_ES1=N'Bastan_HesabHaye_Sod_Zyany'");
                if (dtSearch.Rows.Count > 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, " سند افتتاحیه قابل حذف نمی باشد، برای سال مالی جاری سند بستن حساب های سود زیانی به شماره " + dtSearch.Rows[0]["Number_S1"].ToString() + " به ثبت رسیده است ", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                    return;
                }
                // The closing-voucher check goes through the Proc_Asnad stored procedure, filtered
                // on Type_ES1 Ekhtetamye for the current year.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmBastan_SaleMaly");
                if (dtSearch.Rows.Count > 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".سند افتتاحیه قابل حذف نمی باشد، برای سال مالی جاری سند اختتامیه به ثبت رسیده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                    return;
                }
                DialogResult result = FarsiMessageBox.MsgBox.ShowMessage(0, "سند افتتاحیه سال مالی جاری حذف می شود، آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2, System.Windows.Forms.MessageBoxOptions.RightAlign);
                // As in the create handler, a Yes result from the custom box ends the handler
                // here.
                if (result == DialogResult.Yes)
                    return;

                // The finally block resets this cursor. When any of the first six helpers below
                // returns false, the handler ends with a plain return. From
                // Kasr_Mojodi_Kala_To_Next_Year1 on, a false result becomes an exception that
                // reaches the catch.
                this.Cursor = Cursors.WaitCursor;
                //***************Check مربوط به انتقال موجودی کالا
                if (!Del_Ersal_Tolid_Sofareshi_To_Next_Year())
                    return;
                if (!Del_Ersal_Tolid_To_Next_Year())
                    return;
                if (!Kasr_Mojodi_Kala_To_Next_Year())
                    return;
                if (!Del_Rasid_Daryaft_From_Next_Year())
                    return;
                if (!Del_Rasid_Pardakht_From_Next_Year())
                    return;
                if (!Del_Khrj_Check_From_Next_Year())
                    return;
                // These helpers run only after all six earlier ones have returned true.
                if (!Kasr_Mojodi_Kala_To_Next_Year1())
                    throw new Exception();
                if (!Del_Rasid_Daryaft_From_Next_Year1())
                    throw new Exception();
                if (!Del_Rasid_Pardakht_From_Next_Year1())
                    throw new Exception();
                if (!Del_Khrj_Check_From_Next_Year1())
                    throw new Exception();

                if (!Del_Ersal_Tolid_Sofareshi_To_Next_Year1())
                    throw new Exception();
                if (!Del_Ersal_Tolid_To_Next_Year1())
                    throw new Exception();

                //***************************************************

                s2_class._ID_tbl_S1 = long.Parse(txtID_tbl_S1_Eftetahye.Text);
                // Lines go first, then the attached files of type tbl_S1, then the header, all
                // keyed on the ID in txtID_tbl_S1_Eftetahye. long.Parse throws on a non-numeric
                // box value, which the catch handles.
                if (!s2_class.Delete_By_ID_tbl_S1_Taransaction())
                    throw new Exception();
                files_S1_class._ID_tbl = long.Parse(txtID_tbl_S1_Eftetahye.Text);
                files_S1_class._Typ_Tbl = "tbl_S1";
                if (!files_S1_class.delete_By_ID_Typ_tbl_Taransaction())
                    throw new Exception();

                s1_class._ID_tbl_S1 = long.Parse(txtID_tbl_S1_Eftetahye.Text);
                if (!s1_class.Delete_Taransaction())
                    throw new Exception();

                //***************Log***********************************
                log_class._Log_Description = "";
                log_class._Log_Description += "*حذف سند افتتاحیه*" + Environment.NewLine;
                log_class._Log_Description += "سال مالی : " + GlobalVars.Global_Title_SalMaly + Environment.NewLine;
                log_class._Log_Description += "شماره سند : " + txtNumber_S1_Eftetahye.Text + Environment.NewLine;
                log_class._Log_Description += "شماره عطف سند : " + txtID_tbl_S1_Eftetahye.Text + Environment.NewLine;
                log_class._Form_Name = "فرم بستن سال مالی";
                if (!log_class.insert1())
                    throw new Exception();
               

                // The commit comes only after the log row, so the deletions and the log entry
                // succeed or fail together.
                DataLayer.DataAccessLayer.objTrans.Commit();
                DataLayer.DataAccessLayer.objTrans.Dispose();
                DataLayer.DataAccessLayer.objTrans = null;
              
                btnCreate_Sanad_Eftetahye.Enabled = true;
                btnDel_Sanad_Eftetahye.Enabled = false;
                txtDesc_S1_Eftetahye.ReadOnly = false;
                // Clearing the ID and number boxes makes the empty-box check at the top of this
                // handler refuse a second delete.
                txtID_tbl_S1_Eftetahye.Text = "";
                txtNumber_S1_Eftetahye.Text = "";
                txtUsername_Eftetahye.Text = GlobalVars.dtPermissionUser.Rows[0]["Username"].ToString();
                // The timestamp joins the date from Tarikh_Shamsi.miladi_to_shamsi and the clock
                // time with an underscore.
                txtTime_Eftetahye.Text = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now) + "_" + DateTime.Now.ToString("HH:mm:ss");

                this.Cursor = Cursors.Default;
                LState.Text = "سند افتتاحیه با موفقیت حذف گردید.";
            }

            catch (Exception ee)
            {
                LState.Text = "خطا در حذف سند افتتاحیه.";
                this.Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, ee.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                if (DataLayer.DataAccessLayer.objTrans != null)
                {
                    DataLayer.DataAccessLayer.objTrans.Rollback();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;
                }
            }
            finally
            {
                // Closing con1 and resetting the cursor here covers the early returns after the
                // confirmation too.
                DataLayer.DataAccessLayer.con1.Close();

                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Writes, into the current year, the opening quantity and unit price of each item in each
        /// warehouse that had a positive remainder in the previous fiscal year, Old_ID_tbl_SalMaly.
        /// The work grows with items times warehouses: 200 items and 3 warehouses mean 600
        /// remainder queries. Any failure shows a message and returns false, and the create handler
        /// turns that into a rollback.
        /// </summary>
        private bool Entegal_Mojodi_Kala_To_Next_Year()
        {
            int gg = 0;
            try
            {
                
                DataTable dtKala = new DataTable();
                DataTable dtAnbar = new DataTable();
                DataTable dtSearchSql = new DataTable();

                // Items and warehouses are read with no filter, so every item is checked against
                // every warehouse.
                dtKala = s1_class.select_Taransaction("select ID_tbl_Kala from tbl_Kala");
                dtAnbar = s1_class.select_Taransaction("select ID_tbl_Anbar from tbl_Anbar");
                for (gg = 0; gg < dtKala.Rows.Count; gg++)
                {
                    for (int vv = 0; vv < dtAnbar.Rows.Count; vv++)
                    {
                        // Mnd_Kala returns the item's remaining quantity in this warehouse for the
                        // old year. Rows[0] is read without a count check, so an empty result
                        // throws and the method returns false.
                        dtSearchSql = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Mnd_Kala("Proc_Mnd_Kala", long.Parse(dtKala.Rows[gg]["ID_tbl_Kala"].ToString()), int.Parse(dtAnbar.Rows[vv]["ID_tbl_Anbar"].ToString()),
                                                                                            Old_ID_tbl_SalMaly,  "one", "@frmBastan_SaleMaly"); 

                        // Only positive remainders are carried over; zero or negative stock
                        // produces no row.
                        if (double.Parse(dtSearchSql.Rows[0]["Mnd_Kala"].ToString()) > 0)
                        {
                            // The first choice of price is the item's last cost in the old year,
                            // searched by item only and not by warehouse. Its Mnd_Fi fills both
                            // the opening price and the last cost.
                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.BahKala("Proc_Kala", "Select_Last_Bah_Kala_to_next_year", Old_ID_tbl_SalMaly, 0, 0, 0, 
                                "AND ID_tbl_Kala = " + dtKala.Rows[gg]["ID_tbl_Kala"].ToString() +
                                 "@", "frmBastan_SaleMaly");

                            if (dtSearch.Rows.Count > 0)
                            {
                                Tedad_Fi_Kala_class._Avl_Fi_Kala = double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString());
                                Tedad_Fi_Kala_class._Last_Bah_Tam_Kala = double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString());
                                Tedad_Fi_Kala_class._ID_tbl_Kala = long.Parse(dtKala.Rows[gg]["ID_tbl_Kala"].ToString());
                                Tedad_Fi_Kala_class._ID_tbl_Anbar = int.Parse(dtAnbar.Rows[vv]["ID_tbl_Anbar"].ToString());
                                Tedad_Fi_Kala_class._Avl_Td_Kala = double.Parse(dtSearchSql.Rows[0]["Mnd_Kala"].ToString());
                                // The new row is stored under the current fiscal year, while its
                                // quantity and price come from the old year.
                                Tedad_Fi_Kala_class._ID_tbl_SalMaly = GlobalVars.Global_ID_tbl_SalMaly;
                                if (!Tedad_Fi_Kala_class.Insert_Taransaction())
                                    throw new Exception();
                            }
                            else
                            {
                                // Without a last cost, the price falls back to the item's own
                                // opening row for the old year in this warehouse, so that year's
                                // opening price is carried forward unchanged.
                                dtSearch = s1_class.select("select * from tbl_TF_Kala where ID_tbl_SalMaly=" + Old_ID_tbl_SalMaly.ToString()+" and ID_tbl_Kala = " + dtKala.Rows[gg]["ID_tbl_Kala"].ToString() +" AND ID_tbl_Anbar = " + dtAnbar.Rows[vv]["ID_tbl_Anbar"].ToString());



                                if (dtSearch.Rows.Count > 0)
                                {
                                    Tedad_Fi_Kala_class._Avl_Fi_Kala = double.Parse(dtSearch.Rows[0]["Avl_Fi_Kala"].ToString());
                                    Tedad_Fi_Kala_class._Last_Bah_Tam_Kala = double.Parse(dtSearch.Rows[0]["Avl_Fi_Kala"].ToString());
                                    Tedad_Fi_Kala_class._ID_tbl_Kala = long.Parse(dtKala.Rows[gg]["ID_tbl_Kala"].ToString());
                                    Tedad_Fi_Kala_class._ID_tbl_Anbar = int.Parse(dtAnbar.Rows[vv]["ID_tbl_Anbar"].ToString());
                                    Tedad_Fi_Kala_class._Avl_Td_Kala = double.Parse(dtSearchSql.Rows[0]["Mnd_Kala"].ToString());
                                    Tedad_Fi_Kala_class._ID_tbl_SalMaly = GlobalVars.Global_ID_tbl_SalMaly;
                                    if (!Tedad_Fi_Kala_class.Insert_Taransaction())
                                        throw new Exception();
                                }
                                else
                                {
                                    // When neither source has a row, the user is shown the item's
                                    // Name_Kala from the remainder result, and the throw makes the
                                    // whole method fail.
                                    FarsiMessageBox.MsgBox.ShowMessage(0, " برای کالای " + dtSearchSql.Rows[0]["Name_Kala"].ToString() + " فی بهای تمام شده صفر می باشد "
                                                              , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                    throw new Exception();
                                }
                            } 
                        }
                    }
                }
                return true;
            }
            catch (Exception ee)
            {
                // The catch shows the exception text as a second message; after the bare throw
                // above, that is only the default exception text.
                FarsiMessageBox.MsgBox.ShowMessage(0, ee.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                return false;
            }
        }
    }
}
