/*
 * Saves a payment check from this form, either as a new record or as an edit of the record whose
 * key is ID_tbl_P_Ch1, and keeps a status-history table (tbl_V_P_Ch) beside it. A move into the
 * passed or cash status is first checked against the bank account's balance Mnd and its
 * Alw_To_Mnus flag, so the user is stopped or asked before the balance drops below zero. The
 * writes go through the *_Taransaction methods of P_Ch_class, chek_class and V_P_Ch_class and end
 * with a Commit on DataLayer.DataAccessLayer.objTrans. A thrown exception rolls that transaction
 * back, and on success the form closes itself.
 */
using System;
using System.Windows.Forms;
using ClassLayer;
using FarsiMessageBox;

namespace EvlaLix.Etelaate_Paye
{
    partial class frmPardakht_Chek
    {
        /// <summary>
        /// Chek_Values_To_Save runs first. ID_tbl_P_Ch1 then picks the path: zero inserts a new
        /// check, and any other value edits the existing one. Each write that returns false is
        /// turned into a thrown Exception, so a single catch block can roll back everything written
        /// so far.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // A return inside this try still runs the finally block, which closes con1. Such a
            // return neither commits nor rolls back objTrans.
            try
            {
                #region چک های صادره
                //--------------------------------------------------------------------
                if (Chek_Values_To_Save() == false)
                    return;
                //-------------------------------
                if (ID_tbl_P_Ch1 == 0)
                {
                    // Holds the key of the check row inserted below. Insert_Taransaction does not
                    // return it; it is read back afterwards with a descending query.
                    long Last_ID_tbl_P_Ch = 0;
                    //------------------------------------------
                    //اگر چک صادره پاس شده یا نقدی باشد موجودی حساب بانکی منفی می شود
                    if (rdoEnglish_Chek_Text == "rdoPas_Shode" || rdoEnglish_Chek_Text == "rdoNagdi")
                    {
                        // The account key is taken from the first row of DGBlank_Chek, while the
                        // blank-check key further down comes from the grid's current row.
                        string Temp1_Str = "where ID_tbl_Hesab=" + DGBlank_Chek["ID_tbl_Hesab", 0].Value.ToString();
                        // Balance reads go through Exec_Proc_Func_Sql_class, not the Taransaction
                        // executor used for the writes. If no account row comes back, Rows[0]
                        // throws and the catch block shows the error.
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Hesab", "Select1", 0, GlobalVars.Global_ID_tbl_SalMaly, Temp1_Str, "frmPardakht_Chek");
                        //-------------------------
                        Tempp = double.Parse(dtSearch.Rows[0]["Mnd"].ToString()) - double.Parse(TMablagh_Chek.Text.Trim().Replace(",", ""));
                        //--
                        if ((double)Tempp < 0 && Convert.ToBoolean(dtSearch.Rows[0]["Alw_To_Mnus"].ToString()) == false)
                        {
                            // Tempp is the balance after paying this check, with commas stripped
                            // from the typed amount: Mnd 1,000,000 minus an entered 1,200,000
                            // gives -200,000. A negative result on an account whose Alw_To_Mnus is
                            // false ends the save here. A result of exactly zero passes.
                            MsgBox.ShowMessage(0, "امکان انتخاب حالت نقدی یا پاس شده وجود ندارد، موجودی حساب بانکی منفی می شود، و حساب بانکی اجازه موجودی منفی را ندارد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        else if ((double)Tempp < 0 && Convert.ToBoolean(dtSearch.Rows[0]["Alw_To_Mnus"].ToString()) == true)
                        {
                            // The account allows a negative balance, so the user is asked instead.
                            // The button labels, their order and the Button2 default all come from
                            // the arguments passed to MsgBox.ShowMessage.
                            DialogResult dr = MsgBox.ShowMessage(0, "با انتخاب حالت نقدی یا پاس شده، موجودی حساب بانکی منفی می شود، و حساب بانکی اجازه موجودی منفی را دارد. آیا مایل به ادامه عملیات می باشید", "پرســــــش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                            // A Yes result abandons the save before anything is written. Any other
                            // result falls through, and the check is inserted.
                            if (dr == DialogResult.Yes)
                                return;
                        }
                    }
                    //-------------------------------
                    P_Ch_class._ID_tbl_TarafHesab = long.Parse(T_ID_tbl_TarafHesab.Text.Trim());
                    // The amount is parsed as a double after the commas are removed, so
                    // "2,500,000" becomes 2500000. Text that is still not a number throws
                    // FormatException and lands in the catch block. The party key above is parsed
                    // the same way, with long.Parse.
                    P_Ch_class._M_P_Ch = double.Parse(TMablagh_Chek.Text.Trim().Replace(",", ""));
                    P_Ch_class._Dt_P_P_Ch = TDate_Pardakht_Chek.Text.Trim();
                    P_Ch_class._Dt_S_P_Ch = TDate_Saresid_Chek.Text.Trim();
                    P_Ch_class._Desc_P_Ch = TDesc_Chek.Text.Trim();
                    // The blank-check key comes from the grid's current row. The same key is
                    // marked as used further down, inside the same transaction.
                    P_Ch_class._ID_tbl_D_Ch = int.Parse(DGBlank_Chek["ID_tbl_D_Ch_DGBlank_Chek", DGBlank_Chek.CurrentRow.Index].Value.ToString());
                    // A new check starts with _ID_tbl_PA set to 0, _Is_Final_Reg false and
                    // _Trans_Frm_Old_PCh false. The current user goes into _ID_tbl_Users.
                    P_Ch_class._ID_tbl_PA = 0;
                    P_Ch_class._L_rdoPersian_V_P_Ch = rdoPersian_Chek_Text;
                    P_Ch_class._Is_Final_Reg = false;
                    P_Ch_class._Trans_Frm_Old_PCh = false;
                    P_Ch_class._ID_tbl_Users = ID_tbl_Users1;
                    // A false result becomes an exception so that the catch block rolls the whole
                    // save back.
                    if (P_Ch_class.Insert_Taransaction() == false)
                        throw new Exception();
                    //-----------------            
                    dtSearch = P_Ch_class.select_Taransaction("select ID_tbl_P_Ch from tbl_P_Ch order by ID_tbl_P_Ch desc");
                    // The new key is the highest ID_tbl_P_Ch in tbl_P_Ch, read right after the
                    // insert through the same class. It links the history row inserted next.
                    Last_ID_tbl_P_Ch = long.Parse(dtSearch.Rows[0]["ID_tbl_P_Ch"].ToString());
                    //------------
                    //اعمال تغییرات در شماره چک های بلانک
                    chek_class._ID_tbl_D_Ch = int.Parse(DGBlank_Chek["ID_tbl_D_Ch_DGBlank_Chek", DGBlank_Chek.CurrentRow.Index].Value.ToString());
                    // Because this runs before the commit, a later failure rolls back the used
                    // mark together with the check row.
                    chek_class._Used_N_Ch = true;
                    if (chek_class.Update_Used_N_Ch_Taransaction() == false)
                        throw new Exception();
                    //----
                    //ثبت پرداختی مربوط به چک
                    V_P_Ch_class._ID_tbl_P_Ch = Last_ID_tbl_P_Ch;
                    // The first history row records the chosen status, the counter account code,
                    // the user and the time of saving.
                    V_P_Ch_class._Code_Hesab_Sarfasl_Tafsil_V_P_Ch = TCode_Hesab_Sarfasl_Tafsil_Pardakht_Chek.Text.Trim();
                    // The Moein code is the first six characters of the Tafsil code, so
                    // "ABCDEF1234" gives "ABCDEF". A code shorter than six characters makes
                    // Substring throw, and the save is rolled back.
                    V_P_Ch_class._Code_Hesab_Sarfasl_Moein_V_P_Ch = TCode_Hesab_Sarfasl_Tafsil_Pardakht_Chek.Text.Trim().Substring(0, 6);
                    // The date is today converted by tarikh_shamsi.miladi_to_shamsi. The time uses
                    // a 24-hour HH:mm:ss format, such as 14:05:09.
                    V_P_Ch_class._Dat_V_P_Ch = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                    V_P_Ch_class._Tim_V_P_Ch = DateTime.Now.ToString("HH:mm:ss");
                    V_P_Ch_class._rdoEnglish_V_P_Ch = rdoEnglish_Chek_Text;
                    V_P_Ch_class._rdoPersian_V_P_Ch = rdoPersian_Chek_Text;
                    V_P_Ch_class._ID_tbl_Users = ID_tbl_Users1;
                    V_P_Ch_class._ID_tbl_S1 = 0;
                    // _Use_AvalD_V_P_Ch is set true only when chkUse_AvalD1 is on, the fiscal-year
                    // key is 1, and the Proc_Asnad query finds no voucher whose Type_ES1 is
                    // Eftetahye. In every other case this method leaves the field as it was.
                    if (chkUse_AvalD1 == true && GlobalVars.Global_ID_tbl_SalMaly == 1)
                    {
                        // This lookup uses the Taransaction executor, the same one the writes use.
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Eftetahye')", "frmPardakht_Chek");
                        if (dtSearch.Rows.Count <= 0)
                            V_P_Ch_class._Use_AvalD_V_P_Ch = true;
                    }
                    V_P_Ch_class._Trans_Frm_Old = false;
                    // _Trans_Frm_Old is false for every row created here. A failed insert throws
                    // and triggers the rollback.
                    if (V_P_Ch_class.Insert_Taransaction() == false)
                        throw new Exception();
                    //---------------
                    //مقدار دهی اطلاعات برای بروز کردن در جدول چک های پرداختی
                    P_Ch_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                    // Stamps the last-update date and time on tbl_P_Ch through
                    // Update_LastUp_Taransaction. The row is keyed by ID_tbl_P_Ch1, not by
                    // Last_ID_tbl_P_Ch.
                    P_Ch_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                    P_Ch_class._ID_tbl_P_Ch = ID_tbl_P_Ch1;
                    if (P_Ch_class.Update_LastUp_Taransaction() == false)
                        throw new Exception();
                    // Refreshes the form's cached last-update values for the check and for the
                    // ID_tbl_PA1 record before the commit.
                    dt_Old_Update_Check = s1_class.select_Taransaction("select Dt_Up,Tm_Up,ID_tbl_Users_Up from tbl_P_Ch where ID_tbl_P_Ch=" + ID_tbl_P_Ch1.ToString());
                    dt_Old_Update_PA = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_PA1, GlobalVars.Global_ID_tbl_SalMaly, "tbl_PA", "frmPardakht_Chek");
                    // Reloads the check's history rows, joined with the account name and the
                    // username and sorted by ascending ID_tbl_V_P_Ch. The last row is therefore
                    // the newest status, and the edit path relies on that order.
                    dtOld_V_P_ch = sarfasl_class.select_Taransaction(@"select tbl_V_P_Ch.*,tbl_Sarfasl.Name_Hesab_Sarfasl,tbl_Users.Username
                                                        FROM  tbl_P_Ch 
                                                        INNER JOIN  tbl_V_P_Ch ON tbl_P_Ch.ID_tbl_P_Ch = tbl_V_P_Ch.ID_tbl_P_Ch 
                                                        INNER JOIN tbl_Sarfasl ON tbl_V_P_Ch.Code_Hesab_Sarfasl_Tafsil_V_P_Ch = tbl_Sarfasl.Code_Hesab_Sarfasl 
                                                        INNER JOIN  tbl_Users ON tbl_V_P_Ch.ID_tbl_Users = tbl_Users.ID_tbl_Users  
                                                        where tbl_V_P_Ch.ID_tbl_P_Ch=" + ID_tbl_P_Ch1.ToString() + " order by ID_tbl_V_P_Ch asc");
                    //-------------------
                    DataLayer.DataAccessLayer.objTrans.Commit();
                    // The commit happens only after all writes and reloads have succeeded.
                    // Objtrans is then disposed and set to null, so the null test in the catch
                    // block skips a finished transaction.
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;
                    // Closing the form is the last step. The finally block then closes con1.
                    Close();

                }
                else if (ID_tbl_P_Ch1 != 0)
                {
                    // Edit path. If history exists and the loaded record's Is_Final_Reg is false,
                    // the chosen status must equal the newest history row's status, and any change
                    // is refused.
                    if (dtOld_V_P_ch.Rows.Count > 0 && (bool)dtPardakht_Chek.Rows[0]["Is_Final_Reg"] == false)
                    {
                        // The newest status is the last row of dtOld_V_P_ch, because that table is
                        // sorted by ascending ID_tbl_V_P_Ch.
                        if (dtOld_V_P_ch.Rows[dtOld_V_P_ch.Rows.Count - 1]["rdoEnglish_V_P_Ch"].ToString() != rdoEnglish_Chek_Text)
                        {
                            MsgBox.ShowMessage(0, "چک پرداختی ثبت نهایی نشده است. تغییر وضعیت چک امکان پذیر نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                    }
                    // Both date checks run only on the edit path. The first tests the format of
                    // txtDate_Sabt_Sanad, and the second tests that the date falls inside the
                    // current fiscal year. Each failure refocuses the box and selects its text for
                    // correction.
                    if (tarikh_shamsi.Check_Date(txtDate_Sabt_Sanad.Text) == false)
                    {
                        MsgBox.ShowMessage(0, ".تاریخ تغییر وضعت جهت ثبت سند، وارد شده نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        txtDate_Sabt_Sanad.Focus(); txtDate_Sabt_Sanad.SelectAll();
                        return;
                    }
                    if (tarikh_shamsi.Check_Date_With_SalMaly(txtDate_Sabt_Sanad.Text) == false)
                    {
                        MsgBox.ShowMessage(0, "!تاریخ تغییر وضعت جهت ثبت سند، در محدوده تاریخ سال مالی سیستم نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        txtDate_Sabt_Sanad.Focus(); txtDate_Sabt_Sanad.SelectAll();
                        return;
                    }
                    //-------------------------------------
                    //اگر چک صادره پاس شده یا نقدی باشد موجودی حساب بانکی منفی می شود
                    if (dtOld_V_P_ch.Rows.Count > 0)
                    {
                        // Runs when the status moves into passed or cash from a different status,
                        // including a move from cash to passed or back. The account is found by
                        // the Tafsil code stored on the loaded check. The stored amount M_P_Ch,
                        // not the amount now typed, is subtracted: Mnd 800 and M_P_Ch 1,000 give a
                        // Tempp of -200.
                        if ((dtOld_V_P_ch.Rows[dtOld_V_P_ch.Rows.Count - 1]["rdoEnglish_V_P_Ch"].ToString() != "rdoPas_Shode" && rdoEnglish_Chek_Text == "rdoPas_Shode") || (dtOld_V_P_ch.Rows[dtOld_V_P_ch.Rows.Count - 1]["rdoEnglish_V_P_Ch"].ToString() != "rdoNagdi" && rdoEnglish_Chek_Text == "rdoNagdi"))
                        {
                            // Single quotes in the code are doubled before it is placed inside the
                            // N'...' literal.
                            string Temp1_Str = @"where  Code_Hesab_Sarfasl_Tafsil_Hesab=N'" + dtPardakht_Chek.Rows[0]["Code_Hesab_Sarfasl_Tafsil_Hesab"].ToString().Replace("'", "''") + "'";
                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Hesab", "Select1", 0, GlobalVars.Global_ID_tbl_SalMaly, Temp1_Str, "frmPardakht_Chek");
                            //-------------------------
                            Tempp = double.Parse(dtSearch.Rows[0]["Mnd"].ToString()) - double.Parse(dtPardakht_Chek.Rows[0]["M_P_Ch"].ToString());
                            //--
                            if ((double)Tempp < 0 && Convert.ToBoolean(dtSearch.Rows[0]["Alw_To_Mnus"].ToString()) == false)
                            {
                                MsgBox.ShowMessage(0, "باانتخاب حالت پاس شده یا نقدی، موجودی حساب بانکی منفی می شود، و حساب بانکی اجازه موجودی منفی را ندارد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            else if ((double)Tempp < 0 && Convert.ToBoolean(dtSearch.Rows[0]["Alw_To_Mnus"].ToString()) == true)
                            {
                                DialogResult dr = MsgBox.ShowMessage(0, "با انتخاب حالت پاس شده یا نقدی، موجودی حساب بانکی منفی می شود، و حساب بانکی اجازه موجودی منفی را دارد، آیا مایل به ادامه عملیات می باشید", "پرســــــش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                                // As on the insert path, a Yes result ends the save with nothing
                                // written.
                                if (dr == DialogResult.Yes)
                                    return;
                            }
                        }
                        // When the check stays passed or stays cash, only a rise in the amount is
                        // tested against the balance.
                        if ((dtOld_V_P_ch.Rows[dtOld_V_P_ch.Rows.Count - 1]["rdoEnglish_V_P_Ch"].ToString() == "rdoPas_Shode" && rdoEnglish_Chek_Text == "rdoPas_Shode") || (dtOld_V_P_ch.Rows[dtOld_V_P_ch.Rows.Count - 1]["rdoEnglish_V_P_Ch"].ToString() == "rdoNagdi" && rdoEnglish_Chek_Text == "rdoNagdi"))
                        {
                            // Lowering or keeping the amount skips this balance check.
                            if (double.Parse(TMablagh_Chek.Text.Trim().Replace(",", "")) > double.Parse(dtPardakht_Chek.Rows[0]["M_P_Ch"].ToString()))
                            {
                                string Temp1_Str = @"where  Code_Hesab_Sarfasl_Tafsil_Hesab=N'" + dtPardakht_Chek.Rows[0]["Code_Hesab_Sarfasl_Tafsil_Hesab"].ToString().Replace("'", "''") + "'";
                                // Only the increase is charged against the balance. Mnd 300, a new
                                // amount of 1,500 and a stored 1,000 give 300 - 500 = -200, which
                                // is refused or questioned depending on Alw_To_Mnus.
                                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Hesab", "Select1", 0, GlobalVars.Global_ID_tbl_SalMaly, Temp1_Str, "frmPardakht_Chek");
                                //-------------------------
                                Tempp = double.Parse(dtSearch.Rows[0]["Mnd"].ToString()) - (double.Parse(TMablagh_Chek.Text.Trim().Replace(",", "")) - double.Parse(dtPardakht_Chek.Rows[0]["M_P_Ch"].ToString()));
                                //--
                                if ((double)Tempp < 0 && Convert.ToBoolean(dtSearch.Rows[0]["Alw_To_Mnus"].ToString()) == false)
                                {
                                    MsgBox.ShowMessage(0, "امکان افزایش قمیت چک پرداختی وجود ندارد، موجودی حساب بانکی منفی می شود، و حساب بانکی اجازه موجودی منفی را ندارد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return;
                                }
                                else if ((double)Tempp < 0 && Convert.ToBoolean(dtSearch.Rows[0]["Alw_To_Mnus"].ToString()) == true)
                                {
                                    DialogResult dr = MsgBox.ShowMessage(0, "با افزایش قمیت چک پرداختی، موجودی حساب بانکی منفی می شود، و حساب بانکی اجازه موجودی منفی را دارد، آیا مایل به ادامه عملیات می باشید", "پرســــــش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                                    if (dr == DialogResult.Yes)
                                        return;
                                }
                            }
                        }
                    }
                    else if (dtOld_V_P_ch.Rows.Count <= 0)
                    {
                        // With no history rows yet, a passed or cash status is tested as a charge
                        // of the stored amount M_P_Ch against the account.
                        if (rdoEnglish_Chek_Text == "rdoPas_Shode" || rdoEnglish_Chek_Text == "rdoNagdi")
                        {
                            // Here the account's Tafsil code comes from the current row of
                            // DGBlank_Chek, not from dtPardakht_Chek.
                            string Temp1_Str = "where  Code_Hesab_Sarfasl_Tafsil_Hesab=N'" + DGBlank_Chek["Code_Hesab_Sarfasl_Tafsil_Hesab", DGBlank_Chek.CurrentRow.Index].Value.ToString().Replace("'", "''") + "'";
                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Hesab", "Select1", 0, GlobalVars.Global_ID_tbl_SalMaly, Temp1_Str, "frmPardakht_Chek");
                            //-------------------------
                            Tempp = double.Parse(dtSearch.Rows[0]["Mnd"].ToString()) - double.Parse(dtPardakht_Chek.Rows[0]["M_P_Ch"].ToString());
                            //--
                            if ((double)Tempp < 0 && Convert.ToBoolean(dtSearch.Rows[0]["Alw_To_Mnus"].ToString()) == false)
                            {
                                MsgBox.ShowMessage(0, "باانتخاب حالت پاس شده یا نقدی، موجودی حساب بانکی منفی می شود، و حساب بانکی اجازه موجودی منفی را ندارد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            else if ((double)Tempp < 0 && Convert.ToBoolean(dtSearch.Rows[0]["Alw_To_Mnus"].ToString()) == true)
                            {
                                DialogResult dr = MsgBox.ShowMessage(0, "با انتخاب حالت پاس شده یا نقدی، موجودی حساب بانکی منفی می شود، و حساب بانکی اجازه موجودی منفی را دارد، آیا مایل به ادامه عملیات می باشید", "پرســــــش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                                if (dr == DialogResult.Yes)
                                    return;
                            }
                        }

                    }
                    //------------------------------
                    P_Ch_class._M_P_Ch = double.Parse(TMablagh_Chek.Text.Trim().Replace(",", ""));
                    // On this path only the amount, the two dates, the description and the status
                    // label are assigned. The party, the blank-check number and the flags are not
                    // set here.
                    P_Ch_class._Dt_P_P_Ch = TDate_Pardakht_Chek.Text.Trim();
                    P_Ch_class._Dt_S_P_Ch = TDate_Saresid_Chek.Text.Trim();
                    P_Ch_class._Desc_P_Ch = TDesc_Chek.Text.Trim();
                    P_Ch_class._L_rdoPersian_V_P_Ch = rdoPersian_Chek_Text;
                    P_Ch_class._ID_tbl_P_Ch = ID_tbl_P_Ch1;
                    if (P_Ch_class.Update_Taransaction() == false)
                        throw new Exception();
                    //-------
                    //مقدار دهی اطلاعات برای بروز کردن در جدول چک های پرداختی
                    P_Ch_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                    // Stamps the last-update date and time, as on the insert path.
                    P_Ch_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                    P_Ch_class._ID_tbl_P_Ch = ID_tbl_P_Ch1;
                    if (P_Ch_class.Update_LastUp_Taransaction() == false)
                        throw new Exception();
                    // Refreshes the cached last-update values for the check and the ID_tbl_PA1
                    // record before the history is rewritten.
                    dt_Old_Update_Check = s1_class.select_Taransaction("select Dt_Up,Tm_Up,ID_tbl_Users_Up from tbl_P_Ch where ID_tbl_P_Ch=" + ID_tbl_P_Ch1.ToString());
                    dt_Old_Update_PA = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_PA1, GlobalVars.Global_ID_tbl_SalMaly, "tbl_PA", "frmPardakht_Chek");
                    //-----
                    for (int i = 0; i < dtOld_V_P_ch.Rows.Count; i++)
                    {
                        // Every existing history row is written back with its own stored values,
                        // through one Update_Taransaction per row keyed by ID_tbl_V_P_Ch. Each
                        // row's Moein code is recomputed from its Tafsil code with the same
                        // six-character rule. An empty history skips the loop.
                        V_P_Ch_class._ID_tbl_P_Ch = ID_tbl_P_Ch1;
                        V_P_Ch_class._Code_Hesab_Sarfasl_Tafsil_V_P_Ch = dtOld_V_P_ch.Rows[i]["Code_Hesab_Sarfasl_Tafsil_V_P_Ch"].ToString();
                        V_P_Ch_class._Code_Hesab_Sarfasl_Moein_V_P_Ch = dtOld_V_P_ch.Rows[i]["Code_Hesab_Sarfasl_Tafsil_V_P_Ch"].ToString().Substring(0, 6);
                        V_P_Ch_class._Dat_V_P_Ch = dtOld_V_P_ch.Rows[i]["Dat_V_P_Ch"].ToString();
                        V_P_Ch_class._Tim_V_P_Ch = dtOld_V_P_ch.Rows[i]["Tim_V_P_Ch"].ToString();
                        V_P_Ch_class._rdoEnglish_V_P_Ch = dtOld_V_P_ch.Rows[i]["rdoEnglish_V_P_Ch"].ToString();
                        V_P_Ch_class._rdoPersian_V_P_Ch = dtOld_V_P_ch.Rows[i]["rdoPersian_V_P_Ch"].ToString();
                        // Parsing ID_tbl_Users and ID_tbl_V_P_Ch from the row text throws if
                        // either is empty, which rolls the save back.
                        V_P_Ch_class._ID_tbl_Users = int.Parse(dtOld_V_P_ch.Rows[i]["ID_tbl_Users"].ToString());
                        V_P_Ch_class._ID_tbl_V_P_Ch = long.Parse(dtOld_V_P_ch.Rows[i]["ID_tbl_V_P_Ch"].ToString());
                        if (V_P_Ch_class.Update_Taransaction() == false)
                            throw new Exception();
                    }
                    //---
                    if (dtOld_V_P_ch.Rows.Count > 0)
                    {
                        // A status that differs from the newest history row adds a new history
                        // row. An unchanged status rewrites the newest row instead.
                        if (dtOld_V_P_ch.Rows[dtOld_V_P_ch.Rows.Count - 1]["rdoEnglish_V_P_Ch"].ToString() != rdoEnglish_Chek_Text)
                        {
                            V_P_Ch_class._ID_tbl_P_Ch = ID_tbl_P_Ch1;
                            V_P_Ch_class._Code_Hesab_Sarfasl_Tafsil_V_P_Ch = TCode_Hesab_Sarfasl_Tafsil_Pardakht_Chek.Text.Trim();
                            V_P_Ch_class._Code_Hesab_Sarfasl_Moein_V_P_Ch = TCode_Hesab_Sarfasl_Tafsil_Pardakht_Chek.Text.Trim().Substring(0, 6);
                            V_P_Ch_class._Dat_V_P_Ch = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                            V_P_Ch_class._Tim_V_P_Ch = DateTime.Now.ToString("HH:mm:ss");
                            V_P_Ch_class._rdoEnglish_V_P_Ch = rdoEnglish_Chek_Text;
                            V_P_Ch_class._rdoPersian_V_P_Ch = rdoPersian_Chek_Text;
                            V_P_Ch_class._ID_tbl_Users = ID_tbl_Users1;
                            // _Use_AvalD_V_P_Ch follows the same rule as on the insert path.
                            if (chkUse_AvalD1 == true && GlobalVars.Global_ID_tbl_SalMaly == 1)
                            {
                                dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Eftetahye')", "frmPardakht_Chek");
                                if (dtSearch.Rows.Count <= 0)
                                    V_P_Ch_class._Use_AvalD_V_P_Ch = true;
                            }
                            V_P_Ch_class._Trans_Frm_Old = false;
                            if (V_P_Ch_class.Insert_Taransaction() == false)
                                throw new Exception();
                            //---
                            dtSearch = V_P_Ch_class.select_Taransaction("select ID_tbl_V_P_Ch from tbl_V_P_Ch where ID_tbl_Users=" + ID_tbl_Users1.ToString() + " and ID_tbl_P_Ch=" + ID_tbl_P_Ch1.ToString() + " order by ID_tbl_V_P_Ch desc");
                            // The new history row's key is the highest ID_tbl_V_P_Ch for this user
                            // and this check. It is stored in Last_ID_tbl_V_P_Ch before Sabt_Sanad
                            // is called.
                            Last_ID_tbl_V_P_Ch = long.Parse(dtSearch.Rows[0]["ID_tbl_V_P_Ch"].ToString());
                            // With chkUse_AvalD1 off, Sabt_Sanad is called for every status
                            // change. A false result rolls back the whole save, including the new
                            // history row.
                            if (chkUse_AvalD1 == false)
                            {
                                if (Sabt_Sanad() == false)
                                    throw new Exception();
                            }


                            // With chkUse_AvalD1 on, Sabt_Sanad is called only when
                            // Frm_Call_This_Page is "frmChek" and a voucher of type Eftetahye
                            // already exists. This lookup uses the non-transaction executor.
                            if (chkUse_AvalD1 == true && Frm_Call_This_Page == "frmChek")
                            {
                                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Eftetahye')", "frmPardakht_Chek");
                                if (dtSearch.Rows.Count > 0)
                                {
                                    if (Sabt_Sanad() == false)
                                        throw new Exception();
                                }
                            }
                        }
                        else if (dtOld_V_P_ch.Rows[dtOld_V_P_ch.Rows.Count - 1]["rdoEnglish_V_P_Ch"].ToString() == rdoEnglish_Chek_Text)
                        {
                            // Same status: the newest history row keeps its key but takes the
                            // current account code, the present date and time and the current
                            // user. _Use_AvalD_V_P_Ch is not assigned on this branch.
                            V_P_Ch_class._ID_tbl_P_Ch = ID_tbl_P_Ch1;
                            V_P_Ch_class._Code_Hesab_Sarfasl_Tafsil_V_P_Ch = TCode_Hesab_Sarfasl_Tafsil_Pardakht_Chek.Text.Trim();
                            V_P_Ch_class._Code_Hesab_Sarfasl_Moein_V_P_Ch = TCode_Hesab_Sarfasl_Tafsil_Pardakht_Chek.Text.Trim().Substring(0, 6);
                            V_P_Ch_class._Dat_V_P_Ch = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                            V_P_Ch_class._Tim_V_P_Ch = DateTime.Now.ToString("HH:mm:ss");
                            V_P_Ch_class._rdoEnglish_V_P_Ch = rdoEnglish_Chek_Text;
                            V_P_Ch_class._rdoPersian_V_P_Ch = rdoPersian_Chek_Text;
                            V_P_Ch_class._ID_tbl_Users = ID_tbl_Users1;
                            V_P_Ch_class._ID_tbl_V_P_Ch = long.Parse(dtOld_V_P_ch.Rows[dtOld_V_P_ch.Rows.Count - 1]["ID_tbl_V_P_Ch"].ToString());
                            if (V_P_Ch_class.Update_Taransaction() == false)
                                throw new Exception();
                        }
                    }
                    //---------------------------------------------------------------------- 
                    else
                    {
                        // No history rows yet: the first row is inserted for the current status,
                        // and this branch makes no Sabt_Sanad call.
                        V_P_Ch_class._ID_tbl_P_Ch = ID_tbl_P_Ch1;
                        V_P_Ch_class._Code_Hesab_Sarfasl_Tafsil_V_P_Ch = TCode_Hesab_Sarfasl_Tafsil_Pardakht_Chek.Text.Trim();
                        V_P_Ch_class._Code_Hesab_Sarfasl_Moein_V_P_Ch = TCode_Hesab_Sarfasl_Tafsil_Pardakht_Chek.Text.Trim().Substring(0, 6);
                        V_P_Ch_class._Dat_V_P_Ch = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                        V_P_Ch_class._Tim_V_P_Ch = DateTime.Now.ToString("HH:mm:ss");
                        V_P_Ch_class._rdoEnglish_V_P_Ch = rdoEnglish_Chek_Text;
                        V_P_Ch_class._rdoPersian_V_P_Ch = rdoPersian_Chek_Text;
                        V_P_Ch_class._ID_tbl_Users = ID_tbl_Users1;
                        if (chkUse_AvalD1 == true && GlobalVars.Global_ID_tbl_SalMaly == 1)
                        {
                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Eftetahye')", "frmPardakht_Chek");
                            if (dtSearch.Rows.Count <= 0)
                                V_P_Ch_class._Use_AvalD_V_P_Ch = true;
                        }
                        V_P_Ch_class._Trans_Frm_Old = false;
                        if (V_P_Ch_class.Insert_Taransaction() == false)
                            throw new Exception();
                    }
                    //------------
                    dtOld_V_P_ch = sarfasl_class.select_Taransaction(@"select tbl_V_P_Ch.*,tbl_Sarfasl.Name_Hesab_Sarfasl,tbl_Users.Username
                                                        FROM  tbl_P_Ch 
                                                        INNER JOIN  tbl_V_P_Ch ON tbl_P_Ch.ID_tbl_P_Ch = tbl_V_P_Ch.ID_tbl_P_Ch 
                                                        INNER JOIN tbl_Sarfasl ON tbl_V_P_Ch.Code_Hesab_Sarfasl_Tafsil_V_P_Ch = tbl_Sarfasl.Code_Hesab_Sarfasl 
                                                        INNER JOIN  tbl_Users ON tbl_V_P_Ch.ID_tbl_Users = tbl_Users.ID_tbl_Users  
                                                        where tbl_V_P_Ch.ID_tbl_P_Ch=" + ID_tbl_P_Ch1.ToString() + " order by ID_tbl_V_P_Ch asc");
                    //-------------------
                    DataLayer.DataAccessLayer.objTrans.Commit();
                    // The history reload and the Commit run just before this line. As on the
                    // insert path, clearing objTrans keeps the catch block from touching a
                    // committed transaction.
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;
                    Close();
                }
                //--------------------------------------------------------------------
                #endregion
            }
            catch (Exception ex)
            {
                // An Exception thrown for a false write result carries the default framework
                // message, so that is what the user sees. Parse, index and Substring failures show
                // their own messages.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // Rollback runs only while objTrans is still set, which covers every failure
                // before the commit step.
                if (DataLayer.DataAccessLayer.objTrans != null)
                {
                    DataLayer.DataAccessLayer.objTrans.Rollback();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;
                }
            }
            finally
            {
                // Runs on every exit, including validation returns, exceptions and the commit
                // path, so con1 is closed each time the button is handled.
                DataLayer.DataAccessLayer.con1.Close();
            }
        }


    }

}
