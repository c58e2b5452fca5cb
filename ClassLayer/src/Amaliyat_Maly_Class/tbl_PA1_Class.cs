/*
 * Maps one payment sheet record onto the tbl_PA1 table: callers fill the public fields, then call
 * a single method that binds them as named SQL parameters and runs an insert, a full or partial
 * update, or a delete. Every update and delete targets one row by ID_tbl_PA1 together with
 * GlobalVars.Global_ID_tbl_SalMaly, so a row stored under another ID_tbl_SalMaly value is never
 * touched through these methods. The methods outside the Taransaction region run on the inherited
 * cmd and connect and disconnect around each statement. The methods inside the region run on cmd1,
 * open and close nothing themselves, and return a bool, which leaves the connection and any
 * grouping of statements to the caller. Chek_AllReady_Updated compares the row's Dt_Up, Tm_Up and
 * ID_tbl_Users_Up stamp with a snapshot the caller read earlier, and Update_LastUp writes a new
 * stamp, so a form can tell whether another form changed or deleted the sheet since it was loaded.
 */
using DataLayer; /// اضافه
using System;
using System.Collections.Generic; /// اضافه
using System.Data;
using System.Linq; /// اضافه
using System.Windows.Forms; /// اضافه

namespace ClassLayer.Amaliyat_Maly_Class
{
    /// <summary>
    /// The fields are public and keep their values between calls, so one instance can be filled
    /// once and then used for several statements in a row, for example Update followed by
    /// Update_LastUp, as long as _ID_tbl_PA1 still holds the key of the target row.
    /// </summary>
    public class tbl_PA1_Class : DataAccessLayer
    {
        /// <summary>
        /// ایجاد برگه پرداخت
        /// </summary>
        public long _ID_tbl_PA1;// insert
        /// <summary>
        /// Written only by the inserts; neither Update nor any partial update changes N_PA1 once
        /// the row exists.
        /// </summary>
        public long _N_PA1;
        public string _Date_PA;
        /// <summary>
        /// _Dt_C_PA and _Tm_C_PA are bound only by the inserts, so the creation date and time stay
        /// as first written while Update rewrites Date_PA.
        /// </summary>
        public string _Dt_C_PA;
        public string _Tm_C_PA;
        public string _Desc_PA;
        /// <summary>
        /// The amount fields are double here but are bound under parameters whose SqlDbType
        /// argument says Decimal; the value that reaches the command is the double assigned to
        /// Value.
        /// </summary>
        public double _M_Frm_S;
        public int _ID_tbl_Sandog;
        public string _Dat_T_S;
        public string _N_R_S;// حواله بمنفعت یا وصول
        public string _DC_Frm_S;// بدهکار طلبکار
        /// <summary>
        /// J_PA_Chek and J_PA are written together by Update_J_PA_Chek and its transaction twin,
        /// while J_PA_H is written only by the inserts and the full updates.
        /// </summary>
        public double _J_PA_Chek;
        public double _J_PA_H;
        public double _J_PA;
        public Boolean _Use_AvalD;
        /// <summary>
        /// Defaults to false and is bound only by the inserts, so a sheet keeps whatever value it
        /// was created with.
        /// </summary>
        public bool _Trans_Frm_Old_PA = false;
        /// <summary>
        /// Bound only by the inserts; no update in this class rewrites C_B_frm.
        /// </summary>
        public string _C_B_frm;
        /// <summary>
        /// Not part of the full Update; after insertion it changes only through Update_ID_tbl_S1 or
        /// Update_ID_tbl_S1_Taransaction.
        /// </summary>
        public long _ID_tbl_S1;
        /// <summary>
        /// Every query in this class binds GlobalVars.Global_ID_tbl_SalMaly for the ID_tbl_SalMaly
        /// parameter, not the value held in this field.
        /// </summary>
        public int _ID_tbl_SalMaly; // insert
        /// <summary>
        /// The creating user id, bound only by the inserts.
        /// </summary>
        public int _ID_tbl_Users;
        /// <summary>
        /// The "" and 0 defaults are what an insert stores when the caller sets nothing, and
        /// Chek_AllReady_Updated reads an ID_tbl_Users_Up of "" or "0" as a row nobody has stamped
        /// yet, so a fresh sheet passes the check until Update_LastUp runs on it.
        /// </summary>
        public string _Dt_Up = "";
        public string _Tm_Up = "";
        public int _ID_tbl_Users_Up = 0;// insert
        //-----------------------------------------------------
        public void Insert()
        {
            // Opens the shared connection before cmd gets its parameters; disconnect at the end
            // closes it again, so each call of this method stands alone.
            DataLayer.DataAccessLayer.connect();
            // ID_tbl_PA1 is not in the column list, so _ID_tbl_PA1 is ignored here and only
            // matters for the updates and deletes that find the row by it.
            string query = @"insert into tbl_PA1(N_PA1,
                                                Date_PA,
                                                Dt_C_PA,
                                                Tm_C_PA,
                                                Desc_PA,
                                                M_Frm_S,
                                                ID_tbl_Sandog,
                                                Dat_T_S,
                                                N_R_S,
                                                DC_Frm_S,
                                                J_PA_Chek,
                                                J_PA_H,
                                                J_PA,
                                                Use_AvalD,
                                                C_B_frm,
                                                ID_tbl_S1,
                                                Trans_Frm_Old_PA,
                                                ID_tbl_SalMaly,
                                                ID_tbl_Users,
                                                Dt_Up,
                                                Tm_Up,
                                                ID_tbl_Users_Up)
                                                values(@_N_PA1,
                                                @_Date_PA,
                                                @_Dt_C_PA,
                                                @_Tm_C_PA,
                                                @_Desc_PA,
                                                @_M_Frm_S,
                                                @_ID_tbl_Sandog,
                                                @_Dat_T_S,
                                                @_N_R_S,
                                                @_DC_Frm_S,
                                                @_J_PA_Chek,
                                                @_J_PA_H,
                                                @_J_PA,
                                                @_Use_AvalD,
                                                @_C_B_frm,
                                                @_ID_tbl_S1,
                                                @_Trans_Frm_Old_PA,
                                                @_ID_tbl_SalMaly,
                                                @_ID_tbl_Users,
                                                @_Dt_Up,
                                                @_Tm_Up,
                                                @_ID_tbl_Users_Up)";

            // The second argument of AddWithValue is the parameter's first value, not its type;
            // the Value assignment that follows replaces it with the field. Each name must match a
            // @ placeholder in the query text.
            cmd.Parameters.AddWithValue("_N_PA1", SqlDbType.BigInt).Value = _N_PA1;
            cmd.Parameters.AddWithValue("_Date_PA", SqlDbType.NVarChar).Value = _Date_PA;
            cmd.Parameters.AddWithValue("_Dt_C_PA", SqlDbType.NVarChar).Value = _Dt_C_PA;
            cmd.Parameters.AddWithValue("_Tm_C_PA", SqlDbType.NVarChar).Value = _Tm_C_PA;
            cmd.Parameters.AddWithValue("_Desc_PA", SqlDbType.NVarChar).Value = _Desc_PA;
            cmd.Parameters.AddWithValue("_M_Frm_S", SqlDbType.Decimal).Value = _M_Frm_S;
            cmd.Parameters.AddWithValue("_ID_tbl_Sandog", SqlDbType.Int).Value = _ID_tbl_Sandog;
            cmd.Parameters.AddWithValue("_Dat_T_S", SqlDbType.NVarChar).Value = _Dat_T_S;
            cmd.Parameters.AddWithValue("_N_R_S", SqlDbType.NVarChar).Value = _N_R_S;
            cmd.Parameters.AddWithValue("_DC_Frm_S", SqlDbType.NVarChar).Value = _DC_Frm_S;
            cmd.Parameters.AddWithValue("_J_PA_Chek", SqlDbType.Decimal).Value = _J_PA_Chek;
            cmd.Parameters.AddWithValue("_J_PA_H", SqlDbType.Decimal).Value = _J_PA_H;
            cmd.Parameters.AddWithValue("_J_PA", SqlDbType.Decimal).Value = _J_PA;
            cmd.Parameters.AddWithValue("_Use_AvalD", SqlDbType.Bit).Value = _Use_AvalD;
            cmd.Parameters.AddWithValue("_C_B_frm", SqlDbType.NVarChar).Value = _C_B_frm;
            cmd.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;
            cmd.Parameters.AddWithValue("_Trans_Frm_Old_PA", SqlDbType.Bit).Value = _Trans_Frm_Old_PA;
            // The year id comes from GlobalVars.Global_ID_tbl_SalMaly, which is also what the
            // updates and deletes filter on, so the new row can be found again by them under the
            // same global value.
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            cmd.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;
            cmd.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
            // The field's own value is stored here, which is 0 unless the caller set it, whereas
            // Update_LastUp takes the editing user from GlobalVars.dtPermissionUser.
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = _ID_tbl_Users_Up;

            docommand(query);
            // cmd is shared by every non-transaction method of the instance; clearing its
            // parameters here keeps this statement's 22 parameters from being sent again with the
            // next query run on it.
            cmd.Parameters.Clear();
            disconnect();
        }
        //--------------------------
        public void Update()
        {
            // The same connect, bind, run, clear and disconnect sequence as Insert, on the same
            // shared cmd.
            DataLayer.DataAccessLayer.connect();
            // Only the editable content columns are rewritten; number, creation date and time,
            // C_B_frm, ID_tbl_S1, Trans_Frm_Old_PA, the creating user and the
            // Dt_Up/Tm_Up/ID_tbl_Users_Up stamp are left as they are, and the stamp has to be
            // refreshed separately through Update_LastUp.
            string query = @"update tbl_PA1 set Date_PA=@_Date_PA,
                                                Desc_PA=@_Desc_PA,
                                                M_Frm_S=@_M_Frm_S,
                                                ID_tbl_Sandog=@_ID_tbl_Sandog,
                                                Dat_T_S=@_Dat_T_S,
                                                N_R_S=@_N_R_S,
                                                DC_Frm_S=@_DC_Frm_S,
                                                J_PA_Chek=@_J_PA_Chek,
                                                J_PA_H=@_J_PA_H,
                                                J_PA=@_J_PA,
                                                Use_AvalD=@_Use_AvalD
                                                where ID_tbl_PA1=@_ID_tbl_PA1 AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";

            // Both key parameters are needed: a row whose ID_tbl_PA1 matches but whose
            // ID_tbl_SalMaly differs from the global value is not updated.
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            cmd.Parameters.AddWithValue("_ID_tbl_PA1", SqlDbType.BigInt).Value = _ID_tbl_PA1;
            cmd.Parameters.AddWithValue("_Date_PA", SqlDbType.NVarChar).Value = _Date_PA;
            cmd.Parameters.AddWithValue("_Desc_PA", SqlDbType.NVarChar).Value = _Desc_PA;
            cmd.Parameters.AddWithValue("_M_Frm_S", SqlDbType.Decimal).Value = _M_Frm_S;
            cmd.Parameters.AddWithValue("_ID_tbl_Sandog", SqlDbType.Int).Value = _ID_tbl_Sandog;
            cmd.Parameters.AddWithValue("_Dat_T_S", SqlDbType.NVarChar).Value = _Dat_T_S;
            cmd.Parameters.AddWithValue("_N_R_S", SqlDbType.NVarChar).Value = _N_R_S;
            cmd.Parameters.AddWithValue("_DC_Frm_S", SqlDbType.NVarChar).Value = _DC_Frm_S;
            cmd.Parameters.AddWithValue("_J_PA_Chek", SqlDbType.Decimal).Value = _J_PA_Chek;
            cmd.Parameters.AddWithValue("_J_PA_H", SqlDbType.Decimal).Value = _J_PA_H;
            cmd.Parameters.AddWithValue("_J_PA", SqlDbType.Decimal).Value = _J_PA;
            cmd.Parameters.AddWithValue("_Use_AvalD", SqlDbType.Bit).Value = _Use_AvalD;

            // If no row matches the two keys, the update changes nothing; this method has no
            // return value to show that.
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        //----------------
        /// <summary>
        /// بروز رسانی آخرین زمان وتاریخ تغییرات و کاربر
        /// </summary>
        public void Update_LastUp()
        {
            // Writes the edit stamp that Chek_AllReady_Updated later compares against a caller's
            // snapshot, so it belongs after a successful edit of the same row.
            DataLayer.DataAccessLayer.connect();
            string query = @"update tbl_PA1 set  Dt_Up=@_Dt_Up,Tm_Up=@_Tm_Up,ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_PA1=@_ID_tbl_PA1 AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", System.Data.SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            cmd.Parameters.AddWithValue("_ID_tbl_PA1", System.Data.SqlDbType.BigInt).Value = _ID_tbl_PA1;
            cmd.Parameters.AddWithValue("_Dt_Up", System.Data.SqlDbType.NVarChar).Value = _Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", System.Data.SqlDbType.NVarChar).Value = _Tm_Up;
            // The editing user is read from the first row of GlobalVars.dtPermissionUser, not from
            // _ID_tbl_Users_Up; int.Parse throws if that table has no rows or its ID_tbl_Users
            // value is empty or not a whole number.
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", System.Data.SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        //-------------
        /// <summary>
        /// بروز رسانی توضیحات سند
        /// </summary>
        public void Update_Desc_PA()
        {
            DataLayer.DataAccessLayer.connect();
            // Rewrites only Desc_PA, leaving the amounts and the edit stamp unchanged.
            string query = @"update tbl_PA1 set Desc_PA=@_Desc_PA where ID_tbl_PA1=@_ID_tbl_PA1 AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";
            cmd.Parameters.AddWithValue("_ID_tbl_PA1", System.Data.SqlDbType.BigInt).Value = _ID_tbl_PA1;
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", System.Data.SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            cmd.Parameters.AddWithValue("_Desc_PA", System.Data.SqlDbType.NVarChar).Value = _Desc_PA;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        //----------  
        /// <summary>
        /// بروز رسانی مبلغ نهائی و مبلغ چک سند
        /// </summary>
        public void Update_J_PA_Chek()
        {
            DataLayer.DataAccessLayer.connect();
            // Sets the final amount and the cheque amount in one statement, so the two columns of
            // the row always change together through this method.
            string query = @"update tbl_PA1 set J_PA=@_J_PA,J_PA_Chek=@_J_PA_Chek
                                                where ID_tbl_PA1=@_ID_tbl_PA1 AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";
            cmd.Parameters.AddWithValue("_ID_tbl_PA1", System.Data.SqlDbType.BigInt).Value = _ID_tbl_PA1;
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", System.Data.SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            cmd.Parameters.AddWithValue("_J_PA", System.Data.SqlDbType.Decimal).Value = _J_PA;
            cmd.Parameters.AddWithValue("_J_PA_Chek", System.Data.SqlDbType.Decimal).Value = _J_PA_Chek;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        //---
        /// <summary>
        /// بروز رسانی پنل برای اینکه کدام باند پول می باشد
        /// </summary>
        public void Update_ID_tbl_S1()
        {
            DataLayer.DataAccessLayer.connect();
            // Rewrites only the ID_tbl_S1 link of one sheet, the only way besides insertion to
            // change it.
            string query = @"update tbl_PA1 set ID_tbl_S1=@_ID_tbl_S1
                                                where ID_tbl_PA1=@_ID_tbl_PA1 AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";
            cmd.Parameters.AddWithValue("_ID_tbl_PA1", System.Data.SqlDbType.BigInt).Value = _ID_tbl_PA1;
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", System.Data.SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            cmd.Parameters.AddWithValue("_ID_tbl_S1", System.Data.SqlDbType.BigInt).Value = _ID_tbl_S1;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        //---
        public void Delete()
        {
            DataLayer.DataAccessLayer.connect();
            // Removes at most the one row matching both ID_tbl_PA1 and the global ID_tbl_SalMaly
            // value.
            string query = @"delete tbl_PA1 where ID_tbl_PA1=@_ID_tbl_PA1 AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";
            cmd.Parameters.AddWithValue("_ID_tbl_PA1", System.Data.SqlDbType.BigInt).Value = _ID_tbl_PA1;
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", System.Data.SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        //---
        public DataTable select(string query)
        {
            DataTable dt = new DataTable();
            DataLayer.DataAccessLayer.connect();
            // Runs the caller's full query text on the shared cmd; parameters added to cmd before
            // this call are the only ones it can use, since the query carries no binding of its
            // own.
            dt = dataselect(query);
            // Clears whatever parameters were on cmd so they don't carry over to the next
            // statement on this instance.
            cmd.Parameters.Clear();
            disconnect();
            return dt;
        }

        /// <summary>
        /// بررسی می کنیم قبل از هر گونه ویراشی یا حذفی ابتدا ببینیم آیا قبلا ویرایش شده است یا خیر. در صورتی که ویرایش یا حذف شده باشد پیغم
        /// فرم دیگری حذف یا ویرایش شده است .
        /// </summary>
        /// <param name="dt_Old"></param>
        /// <param name="ID_tbl_PA11"></param>
        /// <returns></returns>
        public bool Chek_AllReady_Updated(DataTable dt_Old, long ID_tbl_PA11)
        {
            try
            {
                // Flow: confirm the row still exists, then read its stamp, then compare the stamp
                // with the caller's snapshot field by field; the first mismatch shows a message
                // and returns false.
                ShamsiDate Sh_Date = new ShamsiDate();
                DataTable dt = new DataTable();
                // Both ids are numbers concatenated into the text, so the filter matches what the
                // updates use: this sheet under the current global ID_tbl_SalMaly value.
                dt = select("select ID_tbl_PA1 from tbl_PA1 where ID_tbl_PA1=" + ID_tbl_PA11 + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                // No row means another form deleted the sheet after the caller loaded it; the
                // caller gets false and the user sees a message saying so.
                if (!(dt.Rows.Count > 0))/// یعنی فرم دیگری حذف کرده است
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".برگه پرداخت توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                    return false;
                }
                // A second round trip reads the stamp; the existence check above is what makes
                // Rows[0] here present in the normal case.
                dt = select("select Dt_Up,Tm_Up,ID_tbl_Users_Up from tbl_PA1 where ID_tbl_PA1=" + ID_tbl_PA11 + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                // A NULL column turns into "" through ToString, and the inserts store 0 by
                // default, so both mean nobody has run Update_LastUp on the row; then any edit is
                // allowed, and dt_Old is not consulted at all.
                if (dt.Rows[0]["ID_tbl_Users_Up"].ToString() == "" || dt.Rows[0]["ID_tbl_Users_Up"].ToString()=="0")
                {
                    /// یعنی فرم دیگری سندی را که مورد انظر است ویرایش نکرده
                    return true;
                }
                else /// ما مشخصات خودمون بروز رسانی کنیم
                {
                    // dt_Old must hold at least one row with ID_tbl_Users_Up, Dt_Up and Tm_Up
                    // columns; a missing row or column throws, and the catch below turns that into
                    // a message and false. Example: snapshot user "5", current user "7" gives
                    // false here.
                    if (dt.Rows[0]["ID_tbl_Users_Up"].ToString() != dt_Old.Rows[0]["ID_tbl_Users_Up"].ToString())
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".برگه پرداخت توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        return false;
                    }
                    // Compares the stored Dt_Up with the snapshot's through ShamsiDate; a false
                    // result from that helper is treated as an edit by another form.
                    if (!Sh_Date.Check_Date_IS_Equal_Or_No(dt.Rows[0]["Dt_Up"].ToString(), dt_Old.Rows[0]["Dt_Up"].ToString()))
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".برگه پرداخت توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        return false;
                    }
                    // Last check: same user and date still fail if Check_Time reports the stored
                    // Tm_Up differs from the snapshot's, which catches a second save by the same
                    // user.
                    if (!Sh_Date.Check_Time(dt.Rows[0]["Tm_Up"].ToString(), dt_Old.Rows[0]["Tm_Up"].ToString()))
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".برگه پرداخت توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        return false;
                    }
                    // Reached only when user, date and time all match the snapshot, meaning
                    // nothing was stamped since the caller read the row.
                    return true;
                }

            }
            catch (Exception exp)
            {
                // Any exception, from the database or from a missing snapshot row or column, is
                // shown to the user and blocks the edit by returning false.
                FarsiMessageBox.MsgBox.ShowMessage(0, exp.Message, "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                return false;
            }

        }

        #region Taransaction
        //------------------------------
        /// <summary>
        /// ایجاد برگه پرداخت
        /// </summary>
        /// <returns></returns>
        public bool Insert_Taransaction()
        {
            try
            {
                // Same statement as Insert, but run on cmd1 without connecting or disconnecting,
                // so it executes on whatever connection and transaction the caller has already set
                // on cmd1.
                string query = @"insert into tbl_PA1(N_PA1,
                                                Date_PA,
                                                Dt_C_PA,
                                                Tm_C_PA,
                                                Desc_PA,
                                                M_Frm_S,
                                                ID_tbl_Sandog,
                                                Dat_T_S,
                                                N_R_S,
                                                DC_Frm_S,
                                                J_PA_Chek,
                                                J_PA_H,
                                                J_PA,
                                                Use_AvalD,
                                                C_B_frm,
                                                ID_tbl_S1,
                                                Trans_Frm_Old_PA,
                                                ID_tbl_SalMaly,
                                                ID_tbl_Users,
                                                Dt_Up,
                                                Tm_Up,
                                                ID_tbl_Users_Up)
                                                values(@_N_PA1,
                                                @_Date_PA,
                                                @_Dt_C_PA,
                                                @_Tm_C_PA,
                                                @_Desc_PA,
                                                @_M_Frm_S,
                                                @_ID_tbl_Sandog,
                                                @_Dat_T_S,
                                                @_N_R_S,
                                                @_DC_Frm_S,
                                                @_J_PA_Chek,
                                                @_J_PA_H,
                                                @_J_PA,
                                                @_Use_AvalD,
                                                @_C_B_frm,
                                                @_ID_tbl_S1,
                                                @_Trans_Frm_Old_PA,
                                                @_ID_tbl_SalMaly,
                                                @_ID_tbl_Users,
                                                @_Dt_Up,
                                                @_Tm_Up,
                                                @_ID_tbl_Users_Up)";


                cmd1.Parameters.AddWithValue("_N_PA1", SqlDbType.BigInt).Value = _N_PA1;
                cmd1.Parameters.AddWithValue("_Date_PA", SqlDbType.NVarChar).Value = _Date_PA;
                cmd1.Parameters.AddWithValue("_Dt_C_PA", SqlDbType.NVarChar).Value = _Dt_C_PA;
                cmd1.Parameters.AddWithValue("_Tm_C_PA", SqlDbType.NVarChar).Value = _Tm_C_PA;
                cmd1.Parameters.AddWithValue("_Desc_PA", SqlDbType.NVarChar).Value = _Desc_PA;
                cmd1.Parameters.AddWithValue("_M_Frm_S", SqlDbType.Decimal).Value = _M_Frm_S;
                cmd1.Parameters.AddWithValue("_ID_tbl_Sandog", SqlDbType.Int).Value = _ID_tbl_Sandog;
                cmd1.Parameters.AddWithValue("_Dat_T_S", SqlDbType.NVarChar).Value = _Dat_T_S;
                cmd1.Parameters.AddWithValue("_N_R_S", SqlDbType.NVarChar).Value = _N_R_S;
                cmd1.Parameters.AddWithValue("_DC_Frm_S", SqlDbType.NVarChar).Value = _DC_Frm_S;
                cmd1.Parameters.AddWithValue("_J_PA_Chek", SqlDbType.Decimal).Value = _J_PA_Chek;
                cmd1.Parameters.AddWithValue("_J_PA_H", SqlDbType.Decimal).Value = _J_PA_H;
                cmd1.Parameters.AddWithValue("_J_PA", SqlDbType.Decimal).Value = _J_PA;
                cmd1.Parameters.AddWithValue("_Use_AvalD", SqlDbType.Bit).Value = _Use_AvalD;
                cmd1.Parameters.AddWithValue("_C_B_frm", SqlDbType.NVarChar).Value = _C_B_frm;
                cmd1.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;
                cmd1.Parameters.AddWithValue("_Trans_Frm_Old_PA", SqlDbType.Bit).Value = _Trans_Frm_Old_PA;
                // As in Insert, the stored year id is the global value and not _ID_tbl_SalMaly.
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;
                cmd1.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
                cmd1.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = _ID_tbl_Users_Up;

                // The outcome reported by docommand1 is passed on as this method's result; the
                // parameters are cleared on both branches so the next statement the caller runs on
                // cmd1 starts empty.
                if (docommand1(query))
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                else
                {
                    cmd1.Parameters.Clear();
                    return false;
                }
            }
            catch (Exception)
            {
                // An exception is not shown here; it becomes false, and deciding what to do with
                // the rest of the caller's work is left to the caller.
                return false;
            }
        }
        //--------------------------
        /// <summary>
        /// ویرایش برگه پرداخت
        /// </summary>
        /// <returns></returns>
        public bool Update_Taransaction()
        {
            try
            {
                // The same column set as Update: the stamp, ID_tbl_S1 and creation fields are not
                // written, so a caller that needs them changed runs the matching _Taransaction
                // method on the same cmd1 as well.
                string query = @"update tbl_PA1 set Date_PA=@_Date_PA,
                                                Desc_PA=@_Desc_PA,
                                                M_Frm_S=@_M_Frm_S,
                                                ID_tbl_Sandog=@_ID_tbl_Sandog,
                                                Dat_T_S=@_Dat_T_S,
                                                N_R_S=@_N_R_S,
                                                DC_Frm_S=@_DC_Frm_S,
                                                J_PA_Chek=@_J_PA_Chek,
                                                J_PA_H=@_J_PA_H,
                                                J_PA=@_J_PA,
                                                Use_AvalD=@_Use_AvalD
                                                where ID_tbl_PA1=@_ID_tbl_PA1 AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";

                // Parameter order differs from the placeholder order in the text; they are matched
                // by name, so only the names need to agree with the query.
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd1.Parameters.AddWithValue("_ID_tbl_PA1", SqlDbType.BigInt).Value = _ID_tbl_PA1;
                cmd1.Parameters.AddWithValue("_Date_PA", SqlDbType.NVarChar).Value = _Date_PA;
                cmd1.Parameters.AddWithValue("_Desc_PA", SqlDbType.NVarChar).Value = _Desc_PA;
                cmd1.Parameters.AddWithValue("_M_Frm_S", SqlDbType.Decimal).Value = _M_Frm_S;
                cmd1.Parameters.AddWithValue("_ID_tbl_Sandog", SqlDbType.Int).Value = _ID_tbl_Sandog;
                cmd1.Parameters.AddWithValue("_Dat_T_S", SqlDbType.NVarChar).Value = _Dat_T_S;
                cmd1.Parameters.AddWithValue("_N_R_S", SqlDbType.NVarChar).Value = _N_R_S;
                cmd1.Parameters.AddWithValue("_DC_Frm_S", SqlDbType.NVarChar).Value = _DC_Frm_S;
                cmd1.Parameters.AddWithValue("_J_PA_Chek", SqlDbType.Decimal).Value = _J_PA_Chek;
                cmd1.Parameters.AddWithValue("_J_PA_H", SqlDbType.Decimal).Value = _J_PA_H;
                cmd1.Parameters.AddWithValue("_J_PA", SqlDbType.Decimal).Value = _J_PA;
                cmd1.Parameters.AddWithValue("_Use_AvalD", SqlDbType.Bit).Value = _Use_AvalD;


                // False here means docommand1 reported a failure; a statement that matches no row
                // is not distinguished from success by this method.
                if (docommand1(query))
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                else
                {
                    cmd1.Parameters.Clear();
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        //----------------
        /// <summary>
        /// بروز رسانی آخرین زمان وتاریخ تغییرات و کاربر
        /// </summary>
        public bool Update_LastUp_Taransaction()
        {
            try
            {
                // Transaction twin of Update_LastUp; running it on cmd1 lets the caller group the
                // new stamp with the edit it records.
                string query = @"update tbl_PA1 set  Dt_Up=@_Dt_Up,Tm_Up=@_Tm_Up,ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_PA1=@_ID_tbl_PA1 AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", System.Data.SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd1.Parameters.AddWithValue("_ID_tbl_PA1", System.Data.SqlDbType.BigInt).Value = _ID_tbl_PA1;
                cmd1.Parameters.AddWithValue("_Dt_Up", System.Data.SqlDbType.NVarChar).Value = _Dt_Up;
                cmd1.Parameters.AddWithValue("_Tm_Up", System.Data.SqlDbType.NVarChar).Value = _Tm_Up;
                // Taken from GlobalVars.dtPermissionUser as in Update_LastUp; here a missing row
                // or a non-numeric id is caught and returned as false instead of being thrown.
                cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up", System.Data.SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                if (docommand1(query))
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                else
                {
                    cmd1.Parameters.Clear();
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
        //-------------
        /// <summary>
        /// بروز رسانی توضیحات سند
        /// </summary>
        public bool Update_Desc_PA_Taransaction()
        {
            try
            {
                // Only Desc_PA changes; the two key parameters restrict it to one sheet under the
                // current global ID_tbl_SalMaly value.
                string query = @"update tbl_PA1 set Desc_PA=@_Desc_PA where ID_tbl_PA1=@_ID_tbl_PA1 AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";
                cmd1.Parameters.AddWithValue("_ID_tbl_PA1", System.Data.SqlDbType.BigInt).Value = _ID_tbl_PA1;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", System.Data.SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd1.Parameters.AddWithValue("_Desc_PA", System.Data.SqlDbType.NVarChar).Value = _Desc_PA;
                if (docommand1(query))
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                else
                {
                    cmd1.Parameters.Clear();
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
        //----------  
        /// <summary>
        /// بروز رسانی مبلغ نهائی و مبلغ چک سند
        /// </summary>
        public bool Update_J_PA_Chek_Taransaction()
        {
            try
            {
                // Keeps J_PA and J_PA_Chek together in one statement, as Update_J_PA_Chek does,
                // but inside the caller's cmd1 work.
                string query = @"update tbl_PA1 set J_PA=@_J_PA,J_PA_Chek=@_J_PA_Chek
                                                where ID_tbl_PA1=@_ID_tbl_PA1 AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";
                cmd1.Parameters.AddWithValue("_ID_tbl_PA1", System.Data.SqlDbType.BigInt).Value = _ID_tbl_PA1;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", System.Data.SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd1.Parameters.AddWithValue("_J_PA", System.Data.SqlDbType.Decimal).Value = _J_PA;
                cmd1.Parameters.AddWithValue("_J_PA_Chek", System.Data.SqlDbType.Decimal).Value = _J_PA_Chek;
                if (docommand1(query))
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                else
                {
                    cmd1.Parameters.Clear();
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        //---
        /// <summary>
        /// بروز رسانی پنل برای اینکه کدام باند پول می باشد
        /// </summary>
        public bool Update_ID_tbl_S1_Taransaction()
        {
            try
            {
                // Changes only the ID_tbl_S1 link of the sheet, the transaction counterpart of
                // Update_ID_tbl_S1.
                string query = @"update tbl_PA1 set ID_tbl_S1=@_ID_tbl_S1
                                                where ID_tbl_PA1=@_ID_tbl_PA1 AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";
                cmd1.Parameters.AddWithValue("_ID_tbl_PA1", System.Data.SqlDbType.BigInt).Value = _ID_tbl_PA1;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", System.Data.SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd1.Parameters.AddWithValue("_ID_tbl_S1", System.Data.SqlDbType.BigInt).Value = _ID_tbl_S1;
                if (docommand1(query))
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                else
                {
                    cmd1.Parameters.Clear();
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }


        /// <summary>
        /// حذف برگه پرداخت
        /// </summary>
        /// <returns></returns>
        public bool Delete_Taransaction()
        {
            try
            {

                // Deletes the one sheet row on cmd1; the caller decides what else belongs in the
                // same unit of work.
                string query = @"delete tbl_PA1 where ID_tbl_PA1=@_ID_tbl_PA1 AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";
                cmd1.Parameters.AddWithValue("_ID_tbl_PA1", System.Data.SqlDbType.BigInt).Value = _ID_tbl_PA1;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", System.Data.SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                // The bool from docommand1 is passed on, so a caller can stop its remaining steps
                // when the delete fails.
                if (docommand1(query))
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                else
                {
                    cmd1.Parameters.Clear();
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        //---
        /// <summary>
        /// نمایش داده ها
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public DataTable select_Taransaction(string query)
        {
            DataTable dt = new DataTable();
            // Reads through cmd1 with no connect or disconnect, so the caller can read inside the
            // same connection and transaction that the write methods above use.
            dt = dataselect1(query);
            // Clears cmd1's parameters so parameters set for this read are not sent with the
            // caller's next statement on cmd1.
            cmd1.Parameters.Clear();
            return dt;
        }
        #endregion
    }
}
