/*
 * Saves a received check from the form, inserting it when ID_tbl_Daryaft_Chek1 is zero and
 * updating it otherwise, and keeps its status history as tbl_V_Ch rows linked to the check.
 * Updates first validate the status-change date. For a finalized check, they also test whether
 * leaving the rdoPas_Shode or rdoNagdi status, or lowering the amount, would push the linked
 * tbl_Hesab or tbl_Sandog balance below zero. Writes go through the *_Taransaction methods and the
 * shared DataLayer.DataAccessLayer.objTrans, which is committed on success and rolled back in the
 * catch. The form fields dtOld_V_ch, dt_Old_Update_Check and dt_Old_Update_DA are refreshed inside
 * that transaction before the form closes.
 */
using ClassLayer;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using FarsiMessageBox;
using DorlaRex;
using System;
using System.Data.OleDb;
using System.Windows.Forms;

namespace EvlaLix.Etelaate_Paye
{
    public partial class frmDaryaft_Chek_New : Form
    {
        #region Btn_Save
        /// <summary>
        /// Every early return in both branches happens before the first *_Taransaction call in this
        /// method. A rejected save therefore leaves objTrans untouched, and only the finally block
        /// runs, closing con1.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Chek_Values_To_Save decides whether the form is complete enough to continue.
                // When it returns false, nothing has been read or written here yet.
                if (!Chek_Values_To_Save())
                    return;

                // ID_tbl_Daryaft_Chek1 selects the mode: 0 means a new check, and any other value
                // is the ID of the check being edited. The insert branch sets this field from the
                // new row, so later code on the form sees the saved check's ID.
                if (ID_tbl_Daryaft_Chek1 == 0)//insert
                {

                    // Looks for another check with the same trimmed Shomare_Chek in the current
                    // fiscal year. Single quotes are doubled, so a number like 12'34 is matched
                    // literally. Only the row count is used.
                    dtSearch = daryaft_Chek_class.select("select ID_tbl_Daryaft_Chek from tbl_Daryaft_Chek where Shomare_Chek=N'" + TShomare_Chek.Text.Trim().Replace("'", "''") + "' and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        // A duplicate number does not block the save by itself. The dialog
                        // decides, and a DialogResult.Yes result abandons the save before anything
                        // is written.
                        DialogResult result_search = MsgBox.ShowMessage(0, "شماره چک وارد شده تکراری می باشد، آیا عملیات را ادامه می دهید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        if (result_search == DialogResult.Yes)
                            return;
                    }

                    daryaft_Chek_class._ID_tbl_TarafHesab = long.Parse(T_ID_tbl_TarafHesab.Text);
                    daryaft_Chek_class._Shomare_Chek = TShomare_Chek.Text.Trim();
                    // Thousands separators are removed before conversion. For example,
                    // "12,500,000" becomes 12500000.
                    daryaft_Chek_class._Mablagh_Chek = Convert.ToDouble(TMablagh_Chek.Text.Replace(",", "").Trim());
                    daryaft_Chek_class._Serial_Chek = TSerial_Chek.Text.Trim();
                    daryaft_Chek_class._Dt_D_Chek = TDate_Daryaft_Chek.Text;
                    daryaft_Chek_class._Dt_S_Chek = TDate_Saresid_Chek.Text;
                    daryaft_Chek_class._Number_Hesab_Chek = TNumber_Hesab_Chek.Text;
                    daryaft_Chek_class._PN = int.Parse(TPN.Text.Trim());
                    daryaft_Chek_class._ID_tbl_Bank = int.Parse(cmbBank_Chek.SelectedValue.ToString());
                    daryaft_Chek_class._ID_tbl_BanchBank = int.Parse(cmbBanch_Bank_Chek.SelectedValue.ToString());
                    daryaft_Chek_class._Desc_Chek = TDesc_Chek.Text.Trim();
                    // A new check starts with _ID_tbl_DA 0 and _Is_Final_Reg false. The update
                    // branch assigns neither of these fields.
                    daryaft_Chek_class._ID_tbl_DA = 0;
                    daryaft_Chek_class._L_rdoPersian_V_Ch = rdoPersian_Chek_Text;
                    daryaft_Chek_class._Is_Final_Reg = false;
                    daryaft_Chek_class._Trans_Frm_Old_DCh = false;
                    daryaft_Chek_class._ID_tbl_Users = ID_tbl_Users1;
                    // A false result is turned into a bare Exception so that control reaches the
                    // rollback in the catch. The message the user then sees is the default
                    // exception text.
                    if (!daryaft_Chek_class.Insert_Taransaction())
                        throw new System.Exception();

                    // The new check's ID is recovered by taking the highest ID_tbl_Daryaft_Chek
                    // owned by this user, read through the transaction. An empty result makes
                    // Rows[0] throw, which leads to the rollback.
                    dtSearch = daryaft_Chek_class.select_Taransaction("select ID_tbl_Daryaft_Chek from tbl_Daryaft_Chek where ID_tbl_Users=" + ID_tbl_Users1.ToString() + " order by ID_tbl_Daryaft_Chek desc");
                    ID_tbl_Daryaft_Chek1 = long.Parse(dtSearch.Rows[0]["ID_tbl_Daryaft_Chek"].ToString());

                    // The first status row for the new check is built from the form's current
                    // status selection and receiving-account fields.
                    v_ch_class._ID_tbl_Daryaft_Chek = ID_tbl_Daryaft_Chek1;
                    v_ch_class._Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek = TCode_Hesab_Sarfasl_Tafsil_Daryaft_Chek.Text.Trim();
                    // The Moein code is the first six characters of the Tafsil code. A Tafsil code
                    // shorter than six characters makes Substring throw, which ends in a rollback.
                    // For status rdoEntegali, this value is replaced by
                    // Code_HsMt_S2_For_TarafHesab.
                    v_ch_class._Code_Hesab_Sarfasl_Moein_Daryaft_Chek = TCode_Hesab_Sarfasl_Tafsil_Daryaft_Chek.Text.Trim().Substring(0, 6);
                    if (rdoEnglish_Chek_Text == "rdoEntegali")
                        v_ch_class._Code_Hesab_Sarfasl_Moein_Daryaft_Chek = Code_HsMt_S2_For_TarafHesab;
                    // The status date comes from tarikh_shamsi.miladi_to_shamsi. The time uses a
                    // 24-hour HH:mm:ss format, so 14:05:09 is stored as "14:05:09".
                    v_ch_class._Date_V_Ch = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                    v_ch_class._Time_V_Ch = DateTime.Now.ToString("HH:mm:ss");
                    v_ch_class._rdoEnglish_V_Ch = rdoEnglish_Chek_Text;
                    v_ch_class._rdoPersian_V_Ch = rdoPersian_Chek_Text;
                    v_ch_class._Code_Hesab_Sarfasl_Tafsil_Kh_Chek = TCode_Hesab_Daryaft_Konande.Text.Trim();
                    v_ch_class._Name_Hesab_Sarfasl_Tafsil_Kh_Chek = cmbName_Hesab_Daryaft_Konande.Text.Trim();
                    v_ch_class._Shomare_Vagozari_Kh_Chek = Shomare_Vagozari.Text.Trim();
                    v_ch_class._ID_tbl_Users = ID_tbl_Users1;
                    // This lookup happens only in fiscal year 1 when the opening-balance option is
                    // on. The flag is set only when no opening voucher exists yet.
                    v_ch_class._Use_AvalD_V_Ch = false;
                    if (chkUse_AvalD && GlobalVars.Global_ID_tbl_SalMaly == 1)
                    {
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Eftetahye')", "frmDaryaft_Chek_New");
                        if (dtSearch.Rows.Count == 0)
                            v_ch_class._Use_AvalD_V_Ch = true;

                    }
                    // The status row is inserted only after the check exists, because it carries
                    // ID_tbl_Daryaft_Chek1 from the read-back above.
                    v_ch_class._Trans_Frm_Old = false;
                    if (!v_ch_class.Insert_Taransaction())
                        throw new System.Exception();

                    // The last-update date, time and ID are stamped on the check after its status
                    // row is written.
                    daryaft_Chek_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                    daryaft_Chek_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                    daryaft_Chek_class._ID_tbl_Daryaft_Chek = ID_tbl_Daryaft_Chek1;
                    if (!daryaft_Chek_class.Update_LastUp_Taransaction())
                        throw new System.Exception();
                    // Both snapshots are read through the transaction so they reflect the rows
                    // just written. dt_Old_Update_DA is keyed by ID_tbl_DA1 against tbl_DA, not by
                    // the check ID.
                    dt_Old_Update_Check = s1_class.select_Taransaction("select Dt_Up,Tm_Up,ID_tbl_Users_Up from tbl_Daryaft_Chek where ID_tbl_Daryaft_Chek=" + ID_tbl_Daryaft_Chek1.ToString());
                    dt_Old_Update_DA = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_DA1, GlobalVars.Global_ID_tbl_SalMaly, "tbl_DA", "frmDaryaft_Chek_New");

                    // Reloads the check's status history in ID order, so its last row is the
                    // current status. The inner joins leave out any tbl_V_Ch row whose Tafsil code
                    // has no tbl_Sarfasl match or whose user has no tbl_Users row.
                    dtOld_V_ch = daryaft_Chek_class.select_Taransaction(@"select tbl_V_Ch.*,tbl_Daryaft_Chek.Mablagh_Chek,
                                                            tbl_Sarfasl.Name_Hesab_Sarfasl,tbl_Users.Username
                                                            FROM  tbl_Daryaft_Chek 
                                                            INNER JOIN  tbl_V_Ch ON 
                                                            tbl_Daryaft_Chek.ID_tbl_Daryaft_Chek = tbl_V_Ch.ID_tbl_Daryaft_Chek 
                                                            INNER JOIN tbl_Sarfasl ON 
                                                            tbl_V_Ch.Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek = tbl_Sarfasl.Code_Hesab_Sarfasl
                                                            INNER JOIN  tbl_Users ON 
                                                            tbl_V_Ch.ID_tbl_Users = tbl_Users.ID_tbl_Users  
                                                            where tbl_V_Ch.ID_tbl_Daryaft_Chek=" + ID_tbl_Daryaft_Chek1.ToString() + " order by ID_tbl_V_Ch asc");

                    // The transaction is committed, disposed and set to null. The null matters
                    // because the catch rolls back only a non-null objTrans.
                    DataLayer.DataAccessLayer.objTrans.Commit();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;
                    this.Close();
                }
                else if (ID_tbl_Daryaft_Chek1 != 0)//update
                {
                    // When a history exists but the check is not finalized (Is_Final_Reg false), a
                    // status different from the last history row is refused. Editing other fields
                    // with the same status still passes.
                    if (dtOld_V_ch.Rows.Count > 0
                        && !(bool)dtDaryaft_Chek.Rows[0]["Is_Final_Reg"] && dtOld_V_ch.Rows[dtOld_V_ch.Rows.Count - 1]["rdoEnglish_V_Ch"].ToString() != rdoEnglish_Chek_Text)
                    {
                        MsgBox.ShowMessage(0, "چک دریافتی ثبت نهایی نشده است. تغییر وضعیت چک امکان پذیر نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // The status-change date in txtDate_Sabt_Sanad must be a valid date and must
                    // lie within the current fiscal year. On failure, focus returns to the box
                    // with its text selected.
                    if (!tarikh_shamsi.Check_Date(txtDate_Sabt_Sanad.Text))
                    {
                        MsgBox.ShowMessage(0, ".تاریخ تغییر وضعت جهت ثبت سند، وارد شده نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        txtDate_Sabt_Sanad.Focus();
                        txtDate_Sabt_Sanad.SelectAll();
                        return;
                    }
                    if (!tarikh_shamsi.Check_Date_With_SalMaly(txtDate_Sabt_Sanad.Text))
                    {
                        MsgBox.ShowMessage(0, "!تاریخ تغییر وضعت جهت ثبت سند، در محدوده تاریخ سال مالی سیستم نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        txtDate_Sabt_Sanad.Focus();
                        txtDate_Sabt_Sanad.SelectAll();
                        return;
                    }







                    // Balance checks run only for a finalized check that already has a history.
                    // They use the stored amount in dtDaryaft_Chek, not the edited amount, to
                    // measure what leaving the current status takes back.
                    if ((bool)dtDaryaft_Chek.Rows[0]["Is_Final_Reg"] && dtOld_V_ch.Rows.Count > 0)
                    {

                        // The last history row is rdoPas_Shode, and the user is choosing another
                        // status. The bank record is found by matching
                        // Code_Hesab_Sarfasl_Tafsil_Hesab to that row's
                        // Code_Hesab_Sarfasl_Tafsil_Kh_Chek, and is read through the
                        // non-transaction Exec_Proc_Func_Sql_class.
                        if (dtOld_V_ch.Rows[dtOld_V_ch.Rows.Count - 1]["rdoEnglish_V_Ch"].ToString() == "rdoPas_Shode")
                        {
                            if (rdoEnglish_Chek_Text != "rdoPas_Shode")
                            {
                                string where = "where Code_Hesab_Sarfasl_Tafsil_Hesab=N'" + dtOld_V_ch.Rows[dtOld_V_ch.Rows.Count - 1]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString().Replace("'", "''") + "'";
                                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Hesab", "Select1", 0, GlobalVars.Global_ID_tbl_SalMaly, where, "frmDaryaft_Chek_New");

                                // Tempp is the balance after removing the check. For example, Mnd
                                // 5,000,000 and Mablagh_Chek 7,000,000 give -2,000,000. With
                                // Alw_To_Mnus false the save is refused; with it true the user is
                                // asked. Any Tempp of 0 or more passes silently.
                                Tempp = (double.Parse(dtSearch.Rows[0]["Mnd"].ToString()) - double.Parse(dtDaryaft_Chek.Rows[0]["Mablagh_Chek"].ToString()));
                                if (Tempp < 0 && !Convert.ToBoolean(dtSearch.Rows[0]["Alw_To_Mnus"].ToString()))
                                {
                                    MsgBox.ShowMessage(0, "باانتخاب حالت پاس نشده، موجودی حساب بانکی منفی می شود، و حساب بانکی اجازه موجودی منفی را ندارد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return;
                                }
                                else if (Tempp < 0 && Convert.ToBoolean(dtSearch.Rows[0]["Alw_To_Mnus"].ToString()))
                                {
                                    // Button2 is the default choice here. A DialogResult.Yes
                                    // result abandons the save.
                                    DialogResult result = MsgBox.ShowMessage(0, "با انتخاب حالت پاس نشده، موجودی حساب بانکی منفی می شود، و حساب بانکی اجازه موجودی منفی را دارد، آیا مایل به ادامه عملیات می باشید", "پرســــــش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                                    if (result == DialogResult.Yes)
                                        return;
                                }
                            }
                        }
                        else if (dtOld_V_ch.Rows[dtOld_V_ch.Rows.Count - 1]["rdoEnglish_V_Ch"].ToString() == "rdoNagdi")
                        {
                            if (rdoEnglish_Chek_Text != "rdoNagdi")
                            {
                                string wsandog = "where Code_Hesab_Sarfasl_Tafsil_Sandog=N'" + dtOld_V_ch.Rows[dtOld_V_ch.Rows.Count - 1]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString().Replace("'", "''") + "'";
                                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Sandog", "Select1", 0, GlobalVars.Global_ID_tbl_SalMaly, wsandog, "frmDaryaft_Chek_New");

                                // The negative-balance rule works exactly as above. For example,
                                // Mnd 3,000,000 minus a 4,000,000 check gives Tempp -1,000,000,
                                // which triggers either the refusal or the question depending on
                                // Alw_To_Mnus.
                                Tempp = (double.Parse(dtSearch.Rows[0]["Mnd"].ToString()) - double.Parse(dtDaryaft_Chek.Rows[0]["Mablagh_Chek"].ToString()));
                                if (Tempp < 0 && !Convert.ToBoolean(dtSearch.Rows[0]["Alw_To_Mnus"].ToString()))
                                {
                                    MsgBox.ShowMessage(0, "باانتخاب حالت برگشتی، موجودی صندوق منفی می شود، و صندوق اجازه موجودی منفی را ندارد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return;
                                }
                                else if (Tempp < 0 && Convert.ToBoolean(dtSearch.Rows[0]["Alw_To_Mnus"].ToString()))
                                {
                                    DialogResult result = MsgBox.ShowMessage(0, "با انتخاب حالت برگشتی، موجودی صندوق منفی می شود، و صندوق اجازه موجودی منفی را دارد، آیا مایل به ادامه عملیات می باشید", "پرســــــش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                                    if (result == DialogResult.Yes)
                                        return;
                                }
                            }
                        }

                        // The loop starts at 0, and both checks act only when i is the last row.
                        // So only the current status is checked, including a history with a
                        // single row.
                        for (int i = 0; i < dtOld_V_ch.Rows.Count; i++)
                        {
                            if (dtOld_V_ch.Rows[i]["rdoEnglish_V_Ch"].ToString() == "rdoPas_Shode"
                                && dtOld_V_ch.Rows.Count - 1 == i)
                            {
                                string where = "where Code_Hesab_Sarfasl_Tafsil_Hesab=N'" +
                    dtOld_V_ch.Rows[i]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString().Replace("'", "''") + "'";
                                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Hesab", "Select1", 0, GlobalVars.Global_ID_tbl_SalMaly, where, "frmDaryaft_Chek_New");


                                // Only a lower amount is tested, since a higher amount cannot
                                // reduce the bank balance here. For example, stored 10,000,000 and
                                // edited 8,000,000 remove 2,000,000. With Mnd 1,500,000, Tempp
                                // becomes -500,000. A status change combined with a lower amount
                                // can raise both this prompt and the one above.
                                if ((double.Parse(dtDaryaft_Chek.Rows[0]["Mablagh_Chek"].ToString()) > double.Parse(TMablagh_Chek.Text.Trim().Replace(",", ""))))
                                {
                                    Tempp = (double.Parse(dtSearch.Rows[0]["Mnd"].ToString()) - (double.Parse(dtDaryaft_Chek.Rows[0]["Mablagh_Chek"].ToString()) - double.Parse(TMablagh_Chek.Text.Trim().Replace(",", ""))));
                                    if (Tempp < 0 && !Convert.ToBoolean(dtSearch.Rows[0]["Alw_To_Mnus"].ToString()))
                                    {
                                        MsgBox.ShowMessage(0, "امکان کاهش قیمت چک دریافتی وجود ندارد زیرا چک در وضعیت پاس شده به یک حساب بانکی می باشد، و با این کار موجودی حساب بانکی منفی می شود. و حساب بانکی اجازه موجودی منفی را ندارد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        return;
                                    }
                                    else if (Tempp < 0 && Convert.ToBoolean(dtSearch.Rows[0]["Alw_To_Mnus"].ToString()))
                                    {
                                        DialogResult result = MsgBox.ShowMessage(0, "با کاهش قیمت چک دریافتی و اینکه چک در وضعیت پاس شده به یک حساب بانکی می باشد، با این کار موجودی حساب بانکی منفی می شود. و حساب بانکی اجازه موجودی منفی را دارد، آیا مایل به ادامه عملیات می باشید", "پرســــــش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                                        if (result == DialogResult.Yes)
                                            return;
                                    }
                                }
                            }

                            // This repeats the lower-amount test for a current rdoNagdi status
                            // against the tbl_Sandog balance found through the cash-box code.
                            if (dtOld_V_ch.Rows[i]["rdoEnglish_V_Ch"].ToString() == "rdoNagdi" &&
                                dtOld_V_ch.Rows.Count - 1 == i)
                            {
                                string wsandog = "where Code_Hesab_Sarfasl_Tafsil_Sandog=N'" +
                    dtOld_V_ch.Rows[i]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString().Replace("'", "''") + "'";
                                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Sandog", "Select1", 0, GlobalVars.Global_ID_tbl_SalMaly, wsandog, "frmDaryaft_Chek_New");


                                if ((double.Parse(dtDaryaft_Chek.Rows[0]["Mablagh_Chek"].ToString()) > double.Parse(TMablagh_Chek.Text.Trim().Replace(",", ""))))
                                {

                                    Tempp = (double.Parse(dtSearch.Rows[0]["Mnd"].ToString()) - (double.Parse(dtDaryaft_Chek.Rows[0]["Mablagh_Chek"].ToString()) - double.Parse(TMablagh_Chek.Text.Trim().Replace(",", ""))));
                                    if (Tempp < 0 && !Convert.ToBoolean(dtSearch.Rows[0]["Alw_To_Mnus"].ToString()))
                                    {
                                        MsgBox.ShowMessage(0, "امکان کاهش قیمت چک دریافتی وجود ندارد زیرا چک در وضعیت نقدی به یک صندوق می باشد، و با این کار موجودی صندوق منفی می شود. و صندوق اجازه موجودی منفی را ندارد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        return;
                                    }
                                    else if (Tempp < 0 && Convert.ToBoolean(dtSearch.Rows[0]["Alw_To_Mnus"].ToString()))
                                    {
                                        DialogResult result = MsgBox.ShowMessage(0, "با کاهش قیمت چک دریافتی و اینکه چک در وضعیت نقدی به یک صندوق می باشد، با این کار موجودی صندوق منفی می شود. و صندوق اجازه موجودی منفی را دارد، آیا مایل به ادامه عملیات می باشید", "پرســــــش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                                        if (result == DialogResult.Yes)
                                            return;
                                    }
                                }
                            }
                        }
                    }

                    // The edited check fields are copied onto daryaft_Chek_class and saved under
                    // ID_tbl_Daryaft_Chek1. _ID_tbl_DA, _Is_Final_Reg and _Trans_Frm_Old_DCh are
                    // not assigned in this branch.
                    daryaft_Chek_class._ID_tbl_TarafHesab = long.Parse(T_ID_tbl_TarafHesab.Text);
                    daryaft_Chek_class._Shomare_Chek = TShomare_Chek.Text.Trim();
                    daryaft_Chek_class._Mablagh_Chek = Convert.ToDouble(TMablagh_Chek.Text.Replace(",", "").Trim());
                    daryaft_Chek_class._Serial_Chek = TSerial_Chek.Text.Trim();
                    daryaft_Chek_class._Dt_D_Chek = TDate_Daryaft_Chek.Text;
                    daryaft_Chek_class._Dt_S_Chek = TDate_Saresid_Chek.Text;
                    daryaft_Chek_class._Number_Hesab_Chek = TNumber_Hesab_Chek.Text;
                    daryaft_Chek_class._PN = int.Parse(TPN.Text.Trim());
                    daryaft_Chek_class._ID_tbl_Bank = int.Parse(cmbBank_Chek.SelectedValue.ToString());
                    daryaft_Chek_class._ID_tbl_BanchBank = int.Parse(cmbBanch_Bank_Chek.SelectedValue.ToString());
                    daryaft_Chek_class._Desc_Chek = TDesc_Chek.Text.Trim();
                    daryaft_Chek_class._ID_tbl_Daryaft_Chek = ID_tbl_Daryaft_Chek1;
                    daryaft_Chek_class._L_rdoPersian_V_Ch = rdoPersian_Chek_Text;
                    daryaft_Chek_class._ID_tbl_Users = ID_tbl_Users1;
                    if (!daryaft_Chek_class.Update_Taransaction())
                        throw new System.Exception();


                    // As in the insert branch, the last-update stamp is written after the main
                    // update, and both snapshots are then reread through the transaction.
                    daryaft_Chek_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                    daryaft_Chek_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                    daryaft_Chek_class._ID_tbl_Daryaft_Chek = ID_tbl_Daryaft_Chek1;
                    if (!daryaft_Chek_class.Update_LastUp_Taransaction())
                        throw new System.Exception();
                    dt_Old_Update_Check = s1_class.select_Taransaction("select Dt_Up,Tm_Up,ID_tbl_Users_Up from tbl_Daryaft_Chek where ID_tbl_Daryaft_Chek=" + ID_tbl_Daryaft_Chek1.ToString());
                    dt_Old_Update_DA = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_DA1, GlobalVars.Global_ID_tbl_SalMaly, "tbl_DA", "frmDaryaft_Chek_New");



                    // Each history row is written back with the values just read from dtOld_V_ch,
                    // keyed by its own ID_tbl_V_Ch. Its original date, time, user and accounts are
                    // kept, and none of the rows is taken from the form.
                    for (int i = 0; i < dtOld_V_ch.Rows.Count; i++)
                    {
                        v_ch_class._ID_tbl_Daryaft_Chek = ID_tbl_Daryaft_Chek1;
                        v_ch_class._Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek = dtOld_V_ch.Rows[i]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString();
                        v_ch_class._Code_Hesab_Sarfasl_Moein_Daryaft_Chek = dtOld_V_ch.Rows[i]["Code_Hesab_Sarfasl_Moein_Daryaft_Chek"].ToString();
                        v_ch_class._Date_V_Ch = dtOld_V_ch.Rows[i]["Date_V_Ch"].ToString();
                        v_ch_class._Time_V_Ch = dtOld_V_ch.Rows[i]["Time_V_Ch"].ToString();
                        v_ch_class._rdoEnglish_V_Ch = dtOld_V_ch.Rows[i]["rdoEnglish_V_Ch"].ToString();
                        v_ch_class._rdoPersian_V_Ch = dtOld_V_ch.Rows[i]["rdoPersian_V_Ch"].ToString();
                        v_ch_class._Code_Hesab_Sarfasl_Tafsil_Kh_Chek = dtOld_V_ch.Rows[i]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString();
                        v_ch_class._Name_Hesab_Sarfasl_Tafsil_Kh_Chek = dtOld_V_ch.Rows[i]["Name_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString();
                        v_ch_class._Shomare_Vagozari_Kh_Chek = dtOld_V_ch.Rows[i]["Shomare_Vagozari_Kh_Chek"].ToString();
                        v_ch_class._ID_tbl_Users = int.Parse(dtOld_V_ch.Rows[i]["ID_tbl_Users"].ToString());
                        v_ch_class._ID_tbl_V_Ch = long.Parse(dtOld_V_ch.Rows[i]["ID_tbl_V_Ch"].ToString());
                        if (!v_ch_class.Update_Taransaction())
                            throw new System.Exception();
                    }

                    // Three outcomes follow. A changed status appends a new history row, an
                    // unchanged status overwrites the last row with the form values and the
                    // current time, and an empty history inserts a first row.
                    if (dtOld_V_ch.Rows.Count > 0)
                    {
                        if (dtOld_V_ch.Rows[dtOld_V_ch.Rows.Count - 1]["rdoEnglish_V_Ch"].ToString() != rdoEnglish_Chek_Text)
                        {

                            v_ch_class._ID_tbl_Daryaft_Chek = ID_tbl_Daryaft_Chek1;
                            v_ch_class._Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek = TCode_Hesab_Sarfasl_Tafsil_Daryaft_Chek.Text.Trim();
                            v_ch_class._Code_Hesab_Sarfasl_Moein_Daryaft_Chek = TCode_Hesab_Sarfasl_Tafsil_Daryaft_Chek.Text.Trim().Substring(0, 6);
                            if (rdoEnglish_Chek_Text == "rdoEntegali")
                                v_ch_class._Code_Hesab_Sarfasl_Moein_Daryaft_Chek = Code_HsMt_S2_For_TarafHesab;
                            v_ch_class._Date_V_Ch = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                            v_ch_class._Time_V_Ch = DateTime.Now.ToString("HH:mm:ss");
                            v_ch_class._rdoEnglish_V_Ch = rdoEnglish_Chek_Text;
                            v_ch_class._rdoPersian_V_Ch = rdoPersian_Chek_Text;
                            v_ch_class._Code_Hesab_Sarfasl_Tafsil_Kh_Chek = TCode_Hesab_Daryaft_Konande.Text.Trim();
                            v_ch_class._Name_Hesab_Sarfasl_Tafsil_Kh_Chek = cmbName_Hesab_Daryaft_Konande.Text.Trim();
                            v_ch_class._Shomare_Vagozari_Kh_Chek = Shomare_Vagozari.Text.Trim();
                            v_ch_class._ID_tbl_Users = ID_tbl_Users1;
                            v_ch_class._Use_AvalD_V_Ch = false;
                            // With chkUse_AvalD in fiscal year 1, _Use_AvalD_V_Ch becomes true
                            // only when the Eftetahye search inside the transaction finds no
                            // voucher. Otherwise it stays false.
                            if (chkUse_AvalD && GlobalVars.Global_ID_tbl_SalMaly == 1)
                            {
                                dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Eftetahye')", "frmDaryaft_Chek_New");
                                if (dtSearch.Rows.Count > 0)
                                { }
                                else
                                    v_ch_class._Use_AvalD_V_Ch = true;

                            }
                            v_ch_class._Trans_Frm_Old = false;
                            if (!v_ch_class.Insert_Taransaction())
                                throw new System.Exception();

                            // The appended row's ID is taken as the highest ID_tbl_V_Ch for this
                            // user and check, and kept in the form field Last_ID_tbl_V_Ch before
                            // Sabt_Sanad runs.
                            dtSearch = daryaft_Chek_class.select_Taransaction("select ID_tbl_V_Ch from tbl_V_Ch where ID_tbl_Users=" + ID_tbl_Users1.ToString() + " and ID_tbl_Daryaft_Chek=" + ID_tbl_Daryaft_Chek1.ToString() + " order by ID_tbl_V_Ch desc");
                            Last_ID_tbl_V_Ch = long.Parse(dtSearch.Rows[0]["ID_tbl_V_Ch"].ToString());

                            // Sabt_Sanad always runs when chkUse_AvalD is off. When chkUse_AvalD
                            // is on, it runs only if the form was opened from "frmChek" and an
                            // Eftetahye voucher already exists, found through the non-transaction
                            // class. A false result throws into the rollback.
                            if (!chkUse_AvalD)
                                if (!Sabt_Sanad()) throw new Exception();
                            if (chkUse_AvalD && Frm_Call_This_Page == "frmChek")
                            {
                                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Eftetahye')", "frmDaryaft_Chek_New");
                                if (dtSearch.Rows.Count > 0)
                                {
                                    if (!Sabt_Sanad()) throw new Exception();
                                }
                            }

                        }
                        else if (dtOld_V_ch.Rows[dtOld_V_ch.Rows.Count - 1]["rdoEnglish_V_Ch"].ToString() == rdoEnglish_Chek_Text)
                        {
                            // When the status is unchanged, no new history row is added. The last
                            // row, whose ID is taken from dtOld_V_ch, is overwritten with the
                            // form's accounts, the user and a fresh date and time, and Sabt_Sanad
                            // is not called.
                            v_ch_class._ID_tbl_Daryaft_Chek = ID_tbl_Daryaft_Chek1;
                            v_ch_class._Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek = TCode_Hesab_Sarfasl_Tafsil_Daryaft_Chek.Text.Trim();
                            v_ch_class._Code_Hesab_Sarfasl_Moein_Daryaft_Chek = TCode_Hesab_Sarfasl_Tafsil_Daryaft_Chek.Text.Trim().Substring(0, 6);
                            if (rdoEnglish_Chek_Text == "rdoEntegali")
                                v_ch_class._Code_Hesab_Sarfasl_Moein_Daryaft_Chek = Code_HsMt_S2_For_TarafHesab;
                            v_ch_class._Date_V_Ch = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                            v_ch_class._Time_V_Ch = DateTime.Now.ToString("HH:mm:ss");
                            v_ch_class._rdoEnglish_V_Ch = rdoEnglish_Chek_Text;
                            v_ch_class._rdoPersian_V_Ch = rdoPersian_Chek_Text;
                            v_ch_class._Code_Hesab_Sarfasl_Tafsil_Kh_Chek = TCode_Hesab_Daryaft_Konande.Text.Trim();
                            v_ch_class._Name_Hesab_Sarfasl_Tafsil_Kh_Chek = cmbName_Hesab_Daryaft_Konande.Text.Trim();
                            v_ch_class._Shomare_Vagozari_Kh_Chek = Shomare_Vagozari.Text.Trim();
                            v_ch_class._ID_tbl_Users = ID_tbl_Users1;
                            v_ch_class._ID_tbl_V_Ch = long.Parse(dtOld_V_ch.Rows[dtOld_V_ch.Rows.Count - 1]["ID_tbl_V_Ch"].ToString());
                            if (!v_ch_class.Update_Taransaction())
                                throw new System.Exception();

                        }
                    }
                    else
                    {
                        // A check with no history rows gets its first status row here. It is built
                        // the same way as in the insert branch, and Sabt_Sanad is not called.
                        v_ch_class._ID_tbl_Daryaft_Chek = ID_tbl_Daryaft_Chek1;
                        v_ch_class._Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek = TCode_Hesab_Sarfasl_Tafsil_Daryaft_Chek.Text.Trim();
                        v_ch_class._Code_Hesab_Sarfasl_Moein_Daryaft_Chek = TCode_Hesab_Sarfasl_Tafsil_Daryaft_Chek.Text.Trim().Substring(0, 6);
                        if (rdoEnglish_Chek_Text == "rdoEntegali")
                            v_ch_class._Code_Hesab_Sarfasl_Moein_Daryaft_Chek = Code_HsMt_S2_For_TarafHesab;
                        v_ch_class._Date_V_Ch = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                        v_ch_class._Time_V_Ch = DateTime.Now.ToString("HH:mm:ss");
                        v_ch_class._rdoEnglish_V_Ch = rdoEnglish_Chek_Text;
                        v_ch_class._rdoPersian_V_Ch = rdoPersian_Chek_Text;
                        v_ch_class._Code_Hesab_Sarfasl_Tafsil_Kh_Chek = TCode_Hesab_Daryaft_Konande.Text.Trim();
                        v_ch_class._Name_Hesab_Sarfasl_Tafsil_Kh_Chek = cmbName_Hesab_Daryaft_Konande.Text.Trim();
                        v_ch_class._Shomare_Vagozari_Kh_Chek = Shomare_Vagozari.Text.Trim();
                        v_ch_class._ID_tbl_Users = ID_tbl_Users1;
                        v_ch_class._Use_AvalD_V_Ch = false;
                        if (chkUse_AvalD && GlobalVars.Global_ID_tbl_SalMaly == 1)
                        {
                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Eftetahye')", "frmDaryaft_Chek_New");
                            if (dtSearch.Rows.Count == 0)
                                v_ch_class._Use_AvalD_V_Ch = true;

                        }
                        v_ch_class._Trans_Frm_Old = false;
                        if (!v_ch_class.Insert_Taransaction())
                            throw new System.Exception();
                    }
                    // The history is reloaded after the writes, so dtOld_V_ch ends with the status
                    // just saved and reflects any row appended above.
                    dtOld_V_ch = daryaft_Chek_class.select_Taransaction(@"select tbl_V_Ch.*,tbl_Daryaft_Chek.Mablagh_Chek,
                                                            tbl_Sarfasl.Name_Hesab_Sarfasl,tbl_Users.Username
                                                            FROM  tbl_Daryaft_Chek 
                                                            INNER JOIN  tbl_V_Ch ON 
                                                            tbl_Daryaft_Chek.ID_tbl_Daryaft_Chek = tbl_V_Ch.ID_tbl_Daryaft_Chek 
                                                            INNER JOIN tbl_Sarfasl ON 
                                                            tbl_V_Ch.Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek = tbl_Sarfasl.Code_Hesab_Sarfasl
                                                            INNER JOIN  tbl_Users ON 
                                                            tbl_V_Ch.ID_tbl_Users = tbl_Users.ID_tbl_Users  
                                                            where tbl_V_Ch.ID_tbl_Daryaft_Chek=" + ID_tbl_Daryaft_Chek1.ToString() + " order by ID_tbl_V_Ch asc");

                    // This is the same commit, dispose and null sequence as the insert branch.
                    // Clearing objTrans keeps the catch from rolling back a committed transaction.
                    DataLayer.DataAccessLayer.objTrans.Commit();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                // Every thrown failure, including the bare exceptions raised after a false
                // *_Taransaction result, lands here. The form stays open after the message.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // The rollback runs only when a transaction object is still set. objTrans is then
                // cleared the same way as after a commit.
                if (DataLayer.DataAccessLayer.objTrans != null)
                {
                    DataLayer.DataAccessLayer.objTrans.Rollback();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;
                }
            }
            finally
            {
                // con1 is closed on every path: a commit, a rollback, or an early validation
                // return.
                DataLayer.DataAccessLayer.con1.Close();
            }
        }
        #endregion
    }
}
