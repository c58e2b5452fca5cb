/*
 * Saves a paid cheque from the form. The amount is checked against the bank account balance when
 * the cheque is passed or paid in cash, and then written in one database transaction. When
 * ID_tbl_P_Ch11 is 0 it inserts a new cheque, marks the chosen blank cheque as used, adds the
 * first status-history row and stamps the last-update fields. Otherwise it updates the existing
 * cheque and rewrites its history rows, then either adds a new status row and posts a voucher
 * through Sabt_Sanad or refreshes the latest row. On success it commits and closes the form; any
 * failure shows the message and rolls back, and the connection is closed in every case.
 */
using ClassLayer;
using ClassLayer.Amaliyat_Maly_Class;
using static ClassLayer.GlobalVars;
using DataLayer;
using FarsiMessageBox;
using System;
using System.Data;
using System.Windows.Forms;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmPardakht_Chek1 : Form
    {
        /// <summary>
        /// Each early return below happens before the first transactional write, so nothing is
        /// pending to roll back at that point; the finally block still closes con1.
        /// </summary>
        void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Chek_Values_To_Save runs first, so the checks and writes below rely on a blank
                // cheque row being selected in DGBlank_Chek and on the text fields holding
                // parseable values.
                if (!Chek_Values_To_Save())
                    return;

                // A zero key means the form was opened for a new cheque; the else-if branch
                // further down handles an existing one and is the exact complement.
                if (ID_tbl_P_Ch11 == 0)
                {
                    long ID_tbl_P_Ch;
                    // Only the passed and cash statuses take money out of the bank account, so the
                    // balance is checked only for them.
                    if ((rdoEnglish_Chek_Text == "rdoPas_Shode" || rdoEnglish_Chek_Text == "rdoNagdi"))
                    {
                        // The clause is built from a value parsed as long, so only a number can
                        // reach the concatenated where text.
                        string whr1 = "where ID_tbl_Hesab=" + long.Parse(DGBlank_Chek["ID_tbl_Hesab", DGBlank_Chek.CurrentRow.Index].Value.ToString());
                        dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Hesab", "Select1", 0, Global_ID_tbl_SalMaly, whr1, "frmPardakht_Chek");
                        // Commas are stripped before parsing. For example, a balance of 1000000
                        // and a typed amount of "1,200,000" give Tempp = 1000000 - 1200000 =
                        // -200000.
                        Tempp = double.Parse(dtSearch.Rows[0]["Mnd"].ToString()) - double.Parse(TMablagh_Chek.Text.Trim().Replace(",", ""));
                        // A negative result is refused outright when the account's Alw_To_Mnus
                        // flag is false.
                        if (Tempp < 0 && !Convert.ToBoolean(dtSearch.Rows[0]["Alw_To_Mnus"].ToString()))
                        {
                            MsgBox.ShowMessage(0, "امکان انتخاب حالت نقدی یا پاس شده وجود ندارد، موجودی حساب بانکی منفی می شود، و حساب بانکی اجازه موجودی منفی را ندارد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        else if (Tempp < 0 && Convert.ToBoolean(dtSearch.Rows[0]["Alw_To_Mnus"].ToString()))
                        {
                            // When the account allows a negative balance, the user is asked; a Yes
                            // result from this dialog stops the save, and any other result goes
                            // on.
                            if (MsgBox.ShowMessage(0, "با انتخاب حالت نقدی یا پاس شده، موجودی حساب بانکی منفی می شود، و حساب بانکی اجازه موجودی منفی را دارد. آیا مایل به ادامه عملیات می باشید", "پرســــــش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign) == DialogResult.Yes)
                                return;
                        }
                    }

                    // The new cheque's fields are filled from the form before the insert.
                    P_Ch_class._M_P_Ch = double.Parse(TMablagh_Chek.Text.Trim().Replace(",", ""));
                    P_Ch_class._Dt_P_P_Ch = TDate_Pardakht_Chek.Text.Trim();
                    P_Ch_class._Dt_S_P_Ch = TDate_Saresid_Chek.Text.Trim();
                    P_Ch_class._Desc_P_Ch = TDesc_Chek.Text.Trim();
                    // The parse throws if the grid cell is empty or not an integer, which lands in
                    // the catch block.
                    P_Ch_class._ID_tbl_D_Ch = int.Parse(DGBlank_Chek["ID_tbl_D_Ch_DGBlank_Chek", DGBlank_Chek.CurrentRow.Index].Value.ToString());
                    P_Ch_class._ID_tbl_PA1 = 0;
                    P_Ch_class._L_rdoPersian_V_P_Ch = rdoPersian_Chek_Text;
                    // A new cheque starts as not finally registered and not carried over from an
                    // older record.
                    P_Ch_class._Is_Final_Reg = false;
                    P_Ch_class._Trans_Frm_Old_PCh = false;
                    P_Ch_class._ID_tbl_Users = ID_tbl_Users1;

                    // A false result is turned into an exception so that the catch block rolls
                    // back whatever the transaction holds.
                    if (!P_Ch_class.Insert_Taransaction())
                        throw new Exception();

                    // The new cheque key is taken as the highest key for the chosen blank cheque. The read runs
                    // inside the same transaction, so the row just inserted is visible to it.
                    P_Ch_class.cmd1.Parameters.AddWithValue("@ID_tbl_D_Ch", P_Ch_class._ID_tbl_D_Ch);
                    dtSearch = P_Ch_class.select_Taransaction("select ID_tbl_P_Ch1 from tbl_P_Ch1 where ID_tbl_D_Ch=@ID_tbl_D_Ch order by ID_tbl_P_Ch1 desc");
                    // The descending order puts the largest key in Rows[0]. An empty result throws
                    // here, which also ends in rollback.
                    ID_tbl_P_Ch = long.Parse(dtSearch.Rows[0]["ID_tbl_P_Ch1"].ToString());

                    // Marking the blank cheque as used happens inside the same transaction, so it
                    // is undone if any later step fails.
                    chek_class._ID_tbl_D_Ch = int.Parse(DGBlank_Chek["ID_tbl_D_Ch_DGBlank_Chek", DGBlank_Chek.CurrentRow.Index].Value.ToString());
                    chek_class._Used_N_Ch = true;

                    if (!chek_class.Update_Used_N_Ch_Taransaction())
                        throw new Exception();

                    V_P_Ch_class._ID_tbl_P_Ch1 = ID_tbl_P_Ch;
                    V_P_Ch_class._Code_Hesab_Sarfasl_Tafsil_V_P_Ch = TCode_Hesab_Sarfasl_Tafsil_Pardakht_Chek.Text.Trim();
                    // The moein code is the first six characters of the tafsil code. A code
                    // shorter than six characters throws ArgumentOutOfRangeException, which is
                    // caught and rolled back.
                    V_P_Ch_class._Code_Hesab_Sarfasl_Moein_V_P_Ch = TCode_Hesab_Sarfasl_Tafsil_Pardakht_Chek.Text.Trim().Substring(0, 6);
                    // The history row takes the current date converted to the Shamsi calendar,
                    // plus a 24-hour time.
                    V_P_Ch_class._Dat_V_P_Ch = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                    V_P_Ch_class._Tim_V_P_Ch = DateTime.Now.ToString("HH:mm:ss");
                    V_P_Ch_class._rdoEnglish_V_P_Ch = rdoEnglish_Chek_Text;
                    V_P_Ch_class._rdoPersian_V_P_Ch = rdoPersian_Chek_Text;
                    V_P_Ch_class._ID_tbl_Users = ID_tbl_Users1;
                    V_P_Ch_class._ID_tbl_S1 = 0;

                    // For fiscal year 1 with chkUse_AvalD1 set, an opening-type voucher is looked
                    // up; if none is found, the history row is flagged with _Use_AvalD_V_P_Ch.
                    if (chkUse_AvalD1 && Global_ID_tbl_SalMaly == 1)
                    {
                        dtSearch = Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Eftetahye')", "frmPardakht_Chek");
                        if (dtSearch.Rows.Count <= 0)
                            V_P_Ch_class._Use_AvalD_V_P_Ch = true;
                    }

                    V_P_Ch_class._Trans_Frm_Old = false;

                    // The first history row records the chosen status and account for the new
                    // cheque.
                    if (!V_P_Ch_class.Insert_Taransaction())
                        throw new Exception();

                    // The last-update stamp is written after the history row, so it reflects the
                    // whole save.
                    P_Ch_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                    P_Ch_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                    P_Ch_class._ID_tbl_P_Ch1 = ID_tbl_P_Ch;

                    if (!P_Ch_class.Update_LastUp_Taransaction())
                        throw new Exception();

                    // These reads run inside the transaction, so they return the stamps just
                    // written. They keep the form's copies of the cheque and tbl_PA1 last-update
                    // values in step.
                    dt_Old_Update_Check = s1_class.select_Taransaction("select Dt_Up,Tm_Up,ID_tbl_Users_Up from tbl_P_Ch1 where ID_tbl_P_Ch1=" + ID_tbl_P_Ch);
                    dt_Old_Update_PA = Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_PA11, Global_ID_tbl_SalMaly, "tbl_PA1", "frmPardakht_Chek");

                    // The history is reloaded in key order, oldest first, joined with account
                    // names and usernames. The INNER JOINs drop any row whose account code or user
                    // has no match.
                    dtOld_V_P_ch = sarfasl_class.select_Taransaction(@"select tbl_V_P_Ch1.*,tbl_Sarfasl.Name_Hesab_Sarfasl,tbl_Users.Username
                                                        FROM  tbl_P_Ch1 
                                                        INNER JOIN  tbl_V_P_Ch1 ON tbl_P_Ch1.ID_tbl_P_Ch1 = tbl_V_P_Ch1.ID_tbl_P_Ch1 
                                                        INNER JOIN tbl_Sarfasl ON tbl_V_P_Ch1.Code_Hesab_Sarfasl_Tafsil_V_P_Ch = tbl_Sarfasl.Code_Hesab_Sarfasl 
                                                        INNER JOIN  tbl_Users ON tbl_V_P_Ch1.ID_tbl_Users = tbl_Users.ID_tbl_Users  
                                                        where tbl_V_P_Ch1.ID_tbl_P_Ch1=" + ID_tbl_P_Ch + " order by ID_tbl_V_P_Ch1 asc");

                    // Commit, Dispose, then null. The null lets the catch block's null test see
                    // that no transaction is open.
                    DataAccessLayer.objTrans.Commit();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;
                    Close();
                }
                else if (ID_tbl_P_Ch11 != 0)
                {
                    // The last row of dtOld_V_P_ch is the current status. While the cheque is not
                    // finally registered, a change of status is refused.
                    if (dtOld_V_P_ch.Rows.Count > 0 && !(bool)dtPardakht_Chek.Rows[0]["Is_Final_Reg"] && dtOld_V_P_ch.Rows[dtOld_V_P_ch.Rows.Count - 1]["rdoEnglish_V_P_Ch"].ToString() != rdoEnglish_Chek_Text)
                    {
                        MsgBox.ShowMessage(0, "چک پرداختی ثبت نهایی نشده است. تغییر وضعیت چک امکان پذیر نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    // The balance is checked only when the status moves into rdoPas_Shode or
                    // rdoNagdi from a different latest status. In that case the full typed amount
                    // counts against the balance. When the status stays the same, the check below
                    // applies instead.
                    if (dtOld_V_P_ch.Rows.Count > 0
                        && (((dtOld_V_P_ch.Rows[dtOld_V_P_ch.Rows.Count - 1]["rdoEnglish_V_P_Ch"].ToString() != "rdoPas_Shode" && rdoEnglish_Chek_Text == "rdoPas_Shode")
                        || (dtOld_V_P_ch.Rows[dtOld_V_P_ch.Rows.Count - 1]["rdoEnglish_V_P_Ch"].ToString() != "rdoNagdi" && rdoEnglish_Chek_Text == "rdoNagdi"))))
                    {
                        // Single quotes in the account code are doubled so the value stays inside
                        // the N'...' literal. The account comes from the stored cheque row, not
                        // from the grid.
                        string whr1 = "where  Code_Hesab_Sarfasl_Tafsil_Hesab=N'" + dtPardakht_Chek.Rows[0]["Code_Hesab_Sarfasl_Tafsil_Hesab"].ToString().Replace("'", "''") + "'";
                        dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Hesab", "Select1", 0, Global_ID_tbl_SalMaly, whr1, "frmPardakht_Chek");
                        // Here the full typed amount is subtracted, since the cheque had not yet
                        // drawn on the balance under its previous status.
                        Tempp = double.Parse(dtSearch.Rows[0]["Mnd"].ToString()) - double.Parse(TMablagh_Chek.Text.Trim().Replace(",", ""));
                        if (Tempp < 0 && !Convert.ToBoolean(dtSearch.Rows[0]["Alw_To_Mnus"].ToString()))
                        {
                            MsgBox.ShowMessage(0, "باانتخاب حالت پاس شده یا نقدی، موجودی حساب بانکی منفی می شود، و حساب بانکی اجازه موجودی منفی را ندارد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        else if (Tempp < 0 && Convert.ToBoolean(dtSearch.Rows[0]["Alw_To_Mnus"].ToString()))
                        {
                            if (MsgBox.ShowMessage(0, "با انتخاب حالت پاس شده یا نقدی، موجودی حساب بانکی منفی می شود، و حساب بانکی اجازه موجودی منفی را دارد، آیا مایل به ادامه عملیات می باشید", "پرســــــش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign) == DialogResult.Yes)
                                return;
                        }
                    }

                    // When the status stays passed or cash, the old amount has already been taken
                    // from the balance, so only an increase is checked.
                    if (dtOld_V_P_ch.Rows.Count > 0
                        && (((dtOld_V_P_ch.Rows[dtOld_V_P_ch.Rows.Count - 1]["rdoEnglish_V_P_Ch"].ToString() == "rdoPas_Shode" && rdoEnglish_Chek_Text == "rdoPas_Shode")
                        || (dtOld_V_P_ch.Rows[dtOld_V_P_ch.Rows.Count - 1]["rdoEnglish_V_P_Ch"].ToString() == "rdoNagdi" && rdoEnglish_Chek_Text == "rdoNagdi"))))
                    {
                        if (double.Parse(TMablagh_Chek.Text.Trim().Replace(",", "")) > double.Parse(dtPardakht_Chek.Rows[0]["M_P_Ch"].ToString()))
                        {
                            string whr1 = "where  Code_Hesab_Sarfasl_Tafsil_Hesab=N'" + dtPardakht_Chek.Rows[0]["Code_Hesab_Sarfasl_Tafsil_Hesab"].ToString().Replace("'", "''") + "'";
                            dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Hesab", "Select1", 0, Global_ID_tbl_SalMaly, whr1, "frmPardakht_Chek");
                            // Only the increase counts. For example, a balance of 500, a stored
                            // M_P_Ch of 1000 and a new amount of 1800 give Tempp = 500 - (1800 -
                            // 1000) = -300, which triggers the refusal or question below.
                            Tempp = double.Parse(dtSearch.Rows[0]["Mnd"].ToString()) - (double.Parse(TMablagh_Chek.Text.Trim().Replace(",", "")) - double.Parse(dtPardakht_Chek.Rows[0]["M_P_Ch"].ToString()));
                            if (Tempp < 0 && !Convert.ToBoolean(dtSearch.Rows[0]["Alw_To_Mnus"].ToString()))
                            {
                                MsgBox.ShowMessage(0, "امکان افزایش قمیت چک پرداختی وجود ندارد، موجودی حساب بانکی منفی می شود، و حساب بانکی اجازه موجودی منفی را ندارد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            else if (Tempp < 0 && Convert.ToBoolean(dtSearch.Rows[0]["Alw_To_Mnus"].ToString()))
                            {
                                if (MsgBox.ShowMessage(0, "با افزایش قمیت چک پرداختی، موجودی حساب بانکی منفی می شود، و حساب بانکی اجازه موجودی منفی را دارد، آیا مایل به ادامه عملیات می باشید", "پرســــــش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign) == DialogResult.Yes)
                                    return;
                            }
                        }
                    }
                    else if (!(dtOld_V_P_ch.Rows.Count > 0))
                    {
                        // With no history rows yet, the balance is checked against the account of
                        // the blank cheque selected in the grid.
                        if ((rdoEnglish_Chek_Text == "rdoPas_Shode" || rdoEnglish_Chek_Text == "rdoNagdi"))
                        {
                            string whr1 = "where  Code_Hesab_Sarfasl_Tafsil_Hesab=N'" + DGBlank_Chek["Code_Hesab_Sarfasl_Tafsil_Hesab", DGBlank_Chek.CurrentRow.Index].Value.ToString().Replace("'", "''") + "'";
                            dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Hesab", "Select1", 0, Global_ID_tbl_SalMaly, whr1, "frmPardakht_Chek");
                            Tempp = double.Parse(dtSearch.Rows[0]["Mnd"].ToString()) - double.Parse(TMablagh_Chek.Text.Trim().Replace(",", ""));
                            if (Tempp < 0 && !Convert.ToBoolean(dtSearch.Rows[0]["Alw_To_Mnus"].ToString()))
                            {
                                MsgBox.ShowMessage(0, "باانتخاب حالت پاس شده یا نقدی، موجودی حساب بانکی منفی می شود، و حساب بانکی اجازه موجودی منفی را ندارد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            else if (Tempp < 0 && Convert.ToBoolean(dtSearch.Rows[0]["Alw_To_Mnus"].ToString()))
                            {
                                if (MsgBox.ShowMessage(0, "با انتخاب حالت پاس شده یا نقدی، موجودی حساب بانکی منفی می شود، و حساب بانکی اجازه موجودی منفی را دارد، آیا مایل به ادامه عملیات می باشید", "پرســــــش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign) == DialogResult.Yes)
                                    return;
                            }
                        }
                    }

                    // The edit writes the amount, dates, description and status label onto the
                    // existing cheque key.
                    P_Ch_class._M_P_Ch = double.Parse(TMablagh_Chek.Text.Trim().Replace(",", ""));
                    P_Ch_class._Dt_P_P_Ch = TDate_Pardakht_Chek.Text.Trim();
                    P_Ch_class._Dt_S_P_Ch = TDate_Saresid_Chek.Text.Trim();
                    P_Ch_class._Desc_P_Ch = TDesc_Chek.Text.Trim();
                    P_Ch_class._L_rdoPersian_V_P_Ch = rdoPersian_Chek_Text;
                    P_Ch_class._ID_tbl_P_Ch1 = ID_tbl_P_Ch11;

                    // A failed update throws so the catch block rolls back.
                    if (!P_Ch_class.Update_Taransaction())
                        throw new Exception();

                    P_Ch_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                    P_Ch_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                    P_Ch_class._ID_tbl_P_Ch1 = ID_tbl_P_Ch11;

                    if (!P_Ch_class.Update_LastUp_Taransaction())
                        throw new Exception();

                    // These rereads happen inside the transaction after the stamp update, so the
                    // form's snapshots hold the new values.
                    dt_Old_Update_Check = s1_class.select_Taransaction("select Dt_Up,Tm_Up,ID_tbl_Users_Up from tbl_P_Ch1 where ID_tbl_P_Ch1=" + ID_tbl_P_Ch11);
                    dt_Old_Update_PA = Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_PA11, Global_ID_tbl_SalMaly, "tbl_PA1", "frmPardakht_Chek");

                    // Every existing history row is written back with its own stored values, keyed
                    // by ID_tbl_V_P_Ch1. Each row's moein code is derived again from its tafsil
                    // code, using the same six-character rule.
                    for (int i = 0; i < dtOld_V_P_ch.Rows.Count; i++)
                    {
                        V_P_Ch_class._ID_tbl_P_Ch1 = ID_tbl_P_Ch11;
                        V_P_Ch_class._Code_Hesab_Sarfasl_Tafsil_V_P_Ch = dtOld_V_P_ch.Rows[i]["Code_Hesab_Sarfasl_Tafsil_V_P_Ch"].ToString();
                        V_P_Ch_class._Code_Hesab_Sarfasl_Moein_V_P_Ch = dtOld_V_P_ch.Rows[i]["Code_Hesab_Sarfasl_Tafsil_V_P_Ch"].ToString().Substring(0, 6);
                        V_P_Ch_class._Dat_V_P_Ch = dtOld_V_P_ch.Rows[i]["Dat_V_P_Ch"].ToString();
                        V_P_Ch_class._Tim_V_P_Ch = dtOld_V_P_ch.Rows[i]["Tim_V_P_Ch"].ToString();
                        V_P_Ch_class._rdoEnglish_V_P_Ch = dtOld_V_P_ch.Rows[i]["rdoEnglish_V_P_Ch"].ToString();
                        V_P_Ch_class._rdoPersian_V_P_Ch = dtOld_V_P_ch.Rows[i]["rdoPersian_V_P_Ch"].ToString();
                        // The original user of each row is kept rather than the current user.
                        V_P_Ch_class._ID_tbl_Users = int.Parse(dtOld_V_P_ch.Rows[i]["ID_tbl_Users"].ToString());
                        V_P_Ch_class._ID_tbl_V_P_Ch1 = long.Parse(dtOld_V_P_ch.Rows[i]["ID_tbl_V_P_Ch1"].ToString());

                        if (!V_P_Ch_class.Update_Taransaction())
                            throw new Exception();
                    }

                    if (dtOld_V_P_ch.Rows.Count > 0)
                    {
                        // When the status changes, a new history row is appended instead of
                        // editing the last one, so earlier statuses stay in the history.
                        if (dtOld_V_P_ch.Rows[dtOld_V_P_ch.Rows.Count - 1]["rdoEnglish_V_P_Ch"].ToString() != rdoEnglish_Chek_Text)
                        {
                            V_P_Ch_class._ID_tbl_P_Ch1 = ID_tbl_P_Ch11;
                            V_P_Ch_class._Code_Hesab_Sarfasl_Tafsil_V_P_Ch = TCode_Hesab_Sarfasl_Tafsil_Pardakht_Chek.Text.Trim();
                            V_P_Ch_class._Code_Hesab_Sarfasl_Moein_V_P_Ch = TCode_Hesab_Sarfasl_Tafsil_Pardakht_Chek.Text.Trim().Substring(0, 6);
                            V_P_Ch_class._Dat_V_P_Ch = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                            V_P_Ch_class._Tim_V_P_Ch = DateTime.Now.ToString("HH:mm:ss");
                            V_P_Ch_class._rdoEnglish_V_P_Ch = rdoEnglish_Chek_Text;
                            V_P_Ch_class._rdoPersian_V_P_Ch = rdoPersian_Chek_Text;
                            V_P_Ch_class._ID_tbl_Users = ID_tbl_Users1;

                            if (chkUse_AvalD1 && Global_ID_tbl_SalMaly == 1)
                            {
                                dtSearch = Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Eftetahye')", "frmPardakht_Chek");
                                if (dtSearch.Rows.Count <= 0)
                                    V_P_Ch_class._Use_AvalD_V_P_Ch = true;
                            }

                            V_P_Ch_class._Trans_Frm_Old = false;

                            if (!V_P_Ch_class.Insert_Taransaction())
                                throw new Exception();

                            // The newest history key for this user and cheque is read back in the
                            // transaction and stored in Last_ID_tbl_V_P_Ch1 before Sabt_Sanad
                            // runs.
                            dtSearch = V_P_Ch_class.select_Taransaction("select ID_tbl_V_P_Ch1 from tbl_V_P_Ch1 where ID_tbl_Users=" + ID_tbl_Users1 + " and ID_tbl_P_Ch1=" + ID_tbl_P_Ch11 + " order by ID_tbl_V_P_Ch1 desc");
                            Last_ID_tbl_V_P_Ch1 = long.Parse(dtSearch.Rows[0]["ID_tbl_V_P_Ch1"].ToString());
                            // If the voucher posting returns false, the exception rolls back the
                            // cheque update and the new history row together.
                            if (!Sabt_Sanad())
                                throw new Exception();
                        }
                        else if (dtOld_V_P_ch.Rows[dtOld_V_P_ch.Rows.Count - 1]["rdoEnglish_V_P_Ch"].ToString() == rdoEnglish_Chek_Text)
                        {
                            V_P_Ch_class._ID_tbl_P_Ch1 = ID_tbl_P_Ch11;
                            V_P_Ch_class._Code_Hesab_Sarfasl_Tafsil_V_P_Ch = TCode_Hesab_Sarfasl_Tafsil_Pardakht_Chek.Text.Trim();
                            V_P_Ch_class._Code_Hesab_Sarfasl_Moein_V_P_Ch = TCode_Hesab_Sarfasl_Tafsil_Pardakht_Chek.Text.Trim().Substring(0, 6);
                            V_P_Ch_class._Dat_V_P_Ch = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                            V_P_Ch_class._Tim_V_P_Ch = DateTime.Now.ToString("HH:mm:ss");
                            V_P_Ch_class._rdoEnglish_V_P_Ch = rdoEnglish_Chek_Text;
                            V_P_Ch_class._rdoPersian_V_P_Ch = rdoPersian_Chek_Text;
                            V_P_Ch_class._ID_tbl_Users = ID_tbl_Users1;
                            // The key comes from the last row, so only the newest status row is
                            // changed and older ones keep the values written back by the loop.
                            V_P_Ch_class._ID_tbl_V_P_Ch1 = long.Parse(dtOld_V_P_ch.Rows[dtOld_V_P_ch.Rows.Count - 1]["ID_tbl_V_P_Ch1"].ToString());

                            if (!V_P_Ch_class.Update_Taransaction())
                                throw new Exception();
                        }
                    }
                    else
                    {
                        V_P_Ch_class._ID_tbl_P_Ch1 = ID_tbl_P_Ch11;
                        V_P_Ch_class._Code_Hesab_Sarfasl_Tafsil_V_P_Ch = TCode_Hesab_Sarfasl_Tafsil_Pardakht_Chek.Text.Trim();
                        V_P_Ch_class._Code_Hesab_Sarfasl_Moein_V_P_Ch = TCode_Hesab_Sarfasl_Tafsil_Pardakht_Chek.Text.Trim().Substring(0, 6);
                        V_P_Ch_class._Dat_V_P_Ch = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                        V_P_Ch_class._Tim_V_P_Ch = DateTime.Now.ToString("HH:mm:ss");
                        V_P_Ch_class._rdoEnglish_V_P_Ch = rdoEnglish_Chek_Text;
                        V_P_Ch_class._rdoPersian_V_P_Ch = rdoPersian_Chek_Text;
                        V_P_Ch_class._ID_tbl_Users = ID_tbl_Users1;

                        if (chkUse_AvalD1 && Global_ID_tbl_SalMaly == 1)
                        {
                            dtSearch = Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Eftetahye')", "frmPardakht_Chek");
                            if (dtSearch.Rows.Count <= 0)
                                V_P_Ch_class._Use_AvalD_V_P_Ch = true;
                        }

                        V_P_Ch_class._Trans_Frm_Old = false;

                        if (!V_P_Ch_class.Insert_Taransaction())
                            throw new Exception();
                    }

                    // The history is reloaded inside the transaction before commit, so
                    // dtOld_V_P_ch matches what is about to be committed.
                    dtOld_V_P_ch = sarfasl_class.select_Taransaction(@"select tbl_V_P_Ch1.*,tbl_Sarfasl.Name_Hesab_Sarfasl,tbl_Users.Username
                                                        FROM  tbl_P_Ch1 
                                                        INNER JOIN  tbl_V_P_Ch1 ON tbl_P_Ch1.ID_tbl_P_Ch1 = tbl_V_P_Ch1.ID_tbl_P_Ch1 
                                                        INNER JOIN tbl_Sarfasl ON tbl_V_P_Ch1.Code_Hesab_Sarfasl_Tafsil_V_P_Ch = tbl_Sarfasl.Code_Hesab_Sarfasl 
                                                        INNER JOIN  tbl_Users ON tbl_V_P_Ch1.ID_tbl_Users = tbl_Users.ID_tbl_Users  
                                                        where tbl_V_P_Ch1.ID_tbl_P_Ch1=" + ID_tbl_P_Ch11 + " order by ID_tbl_V_P_Ch1 asc");


                    // As in the insert branch, the transaction field is cleared after commit
                    // before the form closes.
                    DataAccessLayer.objTrans.Commit();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;
                    Close();
                }
            }
            catch (Exception Ex)
            {
                // Failures raised by throw new Exception() carry only the default exception
                // message.
                MsgBox.ShowMessage(0, Ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // The rollback runs only if a transaction object is still set.
                if (DataAccessLayer.objTrans != null)
                {
                    DataAccessLayer.objTrans.Rollback();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;
                }
            }
            finally
            {
                // Runs after every path, including the early returns, so the connection is closed
                // whether the save succeeded, stopped or failed.
                DataAccessLayer.con1.Close();
            }
        }
    }
}
