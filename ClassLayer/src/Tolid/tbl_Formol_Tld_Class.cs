/*
 * Reads and writes rows of tbl_Formol_Tld. Each column is held in a public field, which callers
 * set before calling an insert, update, delete or stamp method. Each of these methods binds the
 * fields as named parameters to fixed SQL. There are two families of methods. The plain ones call
 * connect and disconnect around the inherited cmd and clear its parameters afterwards. The
 * _Taransaction ones run on cmd1 through docommand1 without connecting or disconnecting, and they
 * report success as a bool instead of letting exceptions escape. Chek_AllReady_Updated compares
 * the row's stored last-editor stamp (ID_tbl_Users_Up, Dt_Up, Tm_Up) with a copy the caller read
 * earlier, so a form can refuse to save over a newer edit. The Update_LastUp methods write that
 * stamp.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DataLayer;
using FarsiMessageBox;

namespace ClassLayer.Tolid
{

    /// <summary>
    /// Parameters are bound by name, so every string passed to AddWithValue must match its @
    /// placeholder in the query text exactly; renaming a column means changing the query, the
    /// parameter string and usually the field together.
    /// </summary>
    public class tbl_Formol_Tld_Class : DataAccessLayer
    {
//#############################################################################
        #region Variables
        /// <summary>
        /// کلید اصلی جدول
        /// </summary>
        public long _ID_tbl_Formol_Tld;
        /// <summary>
        /// شماره فرمول
        /// </summary>
        public int _Number_Formol_Tld;
        /// <summary>
        /// نام فرمول
        /// </summary>
        public string _Name_Formol_Tld;
        /// <summary>
        /// تاریخ ایجاد فرمول
        /// </summary>
        public string _Dt_Formol_Tld;
        /// <summary>
        /// توضیحات ایجاد فرمول
        /// </summary>
        public string _Dc_Formol_Tld;
        /// <summary>
        /// تعداد تولید
        /// </summary>
        public double _Tedad_Formol_Tld;
        /// <summary>
        /// کلید خارجی محصولي که فرمول براي آن
        /// </summary>
        public long _ID_tbl_Kala_Product;
        /// <summary>
        /// کلید خارجی انبار مبدا محصولات ایجاد شده از فرمول تولید
        /// </summary>
        public int _ID_tbl_Anbar;
        /// <summary>
        /// مقدار جانشین مواد در صورتی که مواد مصرفی در فرمول موجود بود
        /// </summary>
        /// <summary>
        ///     "Rewrite"= بازنویسی
        ///     "Keep"=نگهداری
        /// </summary>
        public string _UseReplace_Alarm_Prevent_IS_Less_Mavad;
        /// <summary>
        /// وضعیت
        /// true=فعال
        /// false=غیر فعال
        /// </summary>
        public bool _St_Formol_Tld;
        /// <summary>
        /// تاریخ تغییر شماره فرمول
        /// این فیلد در زمان تغییر خودکار شماره فرمول،مقدار تاريخي را قرار میدهد تا کاربر به آن دسترسی داشته باشد
        /// </summary>
        public string _Dt_C_Formol_Tld;
        /// <summary>
        /// زمان تغییر شماره فرمول
        /// این فیلد در زمان تغییر خودکار شماره فرمول،مقدار زماني را قرار میدهد تا کاربر به آن دسترسی داشته باشد
        /// </summary>
        public string _Tm_C_Formol_Tld;
        /// <summary>
        ///کلید خارجی جدول سال مالی
        /// </summary>
        public int _ID_tbl_SalMaly;
        /// <summary>
        ///کلید خارجی ثبت کاربر در جدول کاربران
        /// </summary>
        public int _ID_tbl_Users;
        /// <summary>
        /// تاریخ ثبت آخرین بروز رسانی
        /// </summary>
        public string _Dt_Up = "";
        /// <summary>
        ///زمان ثبت آخرین بروز رسانی
        /// </summary>
        public string _Tm_Up = "";
        /// <summary>
        ///کلید خارجی ثبت کاربر آخرین بروز رسانی در جدول کاربران
        /// </summary>
        public int _ID_tbl_Users_Up = 0;
        #endregion
//#############################################################################
        public void Insert()
        {
            // The insert runs on the shared cmd between connect() and disconnect(), so no other
            // command of this instance should be in progress on cmd at the same time.
            connect();
            // The key column ID_tbl_Formol_Tld is not in the column list, so _ID_tbl_Formol_Tld is
            // neither sent nor filled in by this method.
            string query = @"insert into tbl_Formol_Tld(Number_Formol_Tld,
                                                Name_Formol_Tld,
                                                Dt_Formol_Tld,
                                                Dc_Formol_Tld,
                                                Tedad_Formol_Tld,
                                                ID_tbl_Kala_Product,
                                                ID_tbl_Anbar,
                                                UseReplace_Alarm_Prevent_IS_Less_Mavad,
                                                St_Formol_Tld,
                                                Dt_C_Formol_Tld,
                                                Tm_C_Formol_Tld,
                                                ID_tbl_SalMaly,
                                                ID_tbl_Users,
                                                Dt_Up,
                                                Tm_Up,
                                                ID_tbl_Users_Up)
                                                values(@_Number_Formol_Tld,
                                                @_Name_Formol_Tld,
                                                @_Dt_Formol_Tld,
                                                @_Dc_Formol_Tld,
                                                @_Tedad_Formol_Tld,
                                                @_ID_tbl_Kala_Product,
                                                @_ID_tbl_Anbar,
                                                @_UseReplace_Alarm_Prevent_IS_Less_Mavad,
                                                @_St_Formol_Tld,
                                                @_Dt_C_Formol_Tld,
                                                @_Tm_C_Formol_Tld,
                                                @_ID_tbl_SalMaly,
                                                @_ID_tbl_Users,
                                                @_Dt_Up,
                                                @_Tm_Up,
                                                @_ID_tbl_Users_Up)";
            cmd.Parameters.AddWithValue("_Number_Formol_Tld", SqlDbType.Int).Value = _Number_Formol_Tld;
            cmd.Parameters.AddWithValue("_Name_Formol_Tld", SqlDbType.NVarChar).Value = _Name_Formol_Tld;
            cmd.Parameters.AddWithValue("_Dt_Formol_Tld", SqlDbType.NVarChar).Value = _Dt_Formol_Tld;
            cmd.Parameters.AddWithValue("_Dc_Formol_Tld", SqlDbType.NVarChar).Value = _Dc_Formol_Tld;
            cmd.Parameters.AddWithValue("_Tedad_Formol_Tld", SqlDbType.Decimal).Value = _Tedad_Formol_Tld;
            cmd.Parameters.AddWithValue("_ID_tbl_Kala_Product", SqlDbType.BigInt).Value = _ID_tbl_Kala_Product;
            cmd.Parameters.AddWithValue("_ID_tbl_Anbar", SqlDbType.Int).Value = _ID_tbl_Anbar;
            cmd.Parameters.AddWithValue("_UseReplace_Alarm_Prevent_IS_Less_Mavad", SqlDbType.NVarChar).Value = _UseReplace_Alarm_Prevent_IS_Less_Mavad;
            cmd.Parameters.AddWithValue("_St_Formol_Tld", SqlDbType.Bit).Value = _St_Formol_Tld;
            cmd.Parameters.AddWithValue("_Dt_C_Formol_Tld", SqlDbType.NVarChar).Value = _Dt_C_Formol_Tld;
            cmd.Parameters.AddWithValue("_Tm_C_Formol_Tld", SqlDbType.NVarChar).Value = _Tm_C_Formol_Tld;

            // The fiscal year comes from GlobalVars.Global_ID_tbl_SalMaly, not from the
            // _ID_tbl_SalMaly field, so setting that field has no effect on an insert.
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            cmd.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;
            // _Dt_Up and _Tm_Up default to "" and _ID_tbl_Users_Up defaults to 0, so an insert
            // that leaves them alone stores "", "" and 0; Chek_AllReady_Updated later reads that 0
            // as no recorded editor and lets the first save through.
            cmd.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = _ID_tbl_Users_Up;

            docommand(query);
            // cmd is shared by every method on this instance, so the collection is emptied after
            // each statement and the next method starts with no parameters left over from this
            // one.
            cmd.Parameters.Clear();
            disconnect();
        }
//#############################################################################
		public void Update()
        {
            // Same connect, bind, run, clear, disconnect sequence as Insert, but on the existing
            // row chosen by _ID_tbl_Formol_Tld.
            connect();
            // Only the descriptive columns are set; ID_tbl_SalMaly, ID_tbl_Users and the
            // Dt_Up/Tm_Up/ID_tbl_Users_Up stamp keep their stored values, and the stamp is changed
            // only by the Update_LastUp methods. If no row has the given key, the statement
            // changes nothing.
            string query=@"update tbl_Formol_Tld set Number_Formol_Tld=@_Number_Formol_Tld,
                                                Name_Formol_Tld=@_Name_Formol_Tld,
                                                Dt_Formol_Tld=@_Dt_Formol_Tld,
                                                Dc_Formol_Tld=@_Dc_Formol_Tld,
                                                Tedad_Formol_Tld=@_Tedad_Formol_Tld,
                                                ID_tbl_Kala_Product=@_ID_tbl_Kala_Product,
                                                ID_tbl_Anbar=@_ID_tbl_Anbar,
                                                UseReplace_Alarm_Prevent_IS_Less_Mavad=@_UseReplace_Alarm_Prevent_IS_Less_Mavad,
                                                St_Formol_Tld=@_St_Formol_Tld,
                                                Dt_C_Formol_Tld=@_Dt_C_Formol_Tld,
                                                Tm_C_Formol_Tld=@_Tm_C_Formol_Tld
                                                where ID_tbl_Formol_Tld=@_ID_tbl_Formol_Tld";
            cmd.Parameters.AddWithValue("_Number_Formol_Tld", SqlDbType.Int).Value = _Number_Formol_Tld;
            cmd.Parameters.AddWithValue("_Name_Formol_Tld", SqlDbType.NVarChar).Value = _Name_Formol_Tld;
            cmd.Parameters.AddWithValue("_Dt_Formol_Tld", SqlDbType.NVarChar).Value = _Dt_Formol_Tld;
            cmd.Parameters.AddWithValue("_Dc_Formol_Tld", SqlDbType.NVarChar).Value = _Dc_Formol_Tld;
            cmd.Parameters.AddWithValue("_Tedad_Formol_Tld", SqlDbType.Decimal).Value = _Tedad_Formol_Tld;
            cmd.Parameters.AddWithValue("_ID_tbl_Kala_Product", SqlDbType.BigInt).Value = _ID_tbl_Kala_Product;
            cmd.Parameters.AddWithValue("_ID_tbl_Anbar", SqlDbType.Int).Value = _ID_tbl_Anbar;
            cmd.Parameters.AddWithValue("_UseReplace_Alarm_Prevent_IS_Less_Mavad", SqlDbType.NVarChar).Value = _UseReplace_Alarm_Prevent_IS_Less_Mavad;
            cmd.Parameters.AddWithValue("_St_Formol_Tld", SqlDbType.Bit).Value = _St_Formol_Tld;
            cmd.Parameters.AddWithValue("_Dt_C_Formol_Tld", SqlDbType.NVarChar).Value = _Dt_C_Formol_Tld;
            cmd.Parameters.AddWithValue("_Tm_C_Formol_Tld", SqlDbType.NVarChar).Value = _Tm_C_Formol_Tld;
            // The key must be that of the row the form loaded; it is the only value that picks the
            // row, so a stale or zero key updates a different row or none.
            cmd.Parameters.AddWithValue("_ID_tbl_Formol_Tld", SqlDbType.BigInt).Value = _ID_tbl_Formol_Tld;

            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Writes only the last-edit stamp of the row with _ID_tbl_Formol_Tld. Dt_Up and Tm_Up come
        /// from the fields, but the editor id is read from the first row of
        /// GlobalVars.dtPermissionUser, so the _ID_tbl_Users_Up field is ignored here. If that
        /// table has no rows or its ID_tbl_Users text is not an integer, Rows[0] or int.Parse
        /// throws, and with no catch in this method the exception reaches the caller.
        /// </summary>
        public void Update_LastUp()
        {
            connect();
            string query = @"update tbl_Formol_Tld set  Dt_Up=@_Dt_Up,
                                                        Tm_Up=@_Tm_Up,
                                                        ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_Formol_Tld=@_ID_tbl_Formol_Tld";
            cmd.Parameters.AddWithValue("_ID_tbl_Formol_Tld", SqlDbType.BigInt).Value = _ID_tbl_Formol_Tld;
            cmd.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
            // Example: if the first row of dtPermissionUser holds ID_tbl_Users "12", the text is
            // parsed and 12 is stored as ID_tbl_Users_Up.
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value =  int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());

            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
//#############################################################################

        public void Delete()
        {
            connect();
            // Deletes by key alone; a key with no matching row deletes nothing.
            string query = "delete tbl_Formol_Tld where ID_tbl_Formol_Tld=@_ID_tbl_Formol_Tld";
            cmd.Parameters.AddWithValue("_ID_tbl_Formol_Tld", SqlDbType.BigInt).Value = _ID_tbl_Formol_Tld;

            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
//#############################################################################
        public DataTable select(string query)
        {
            // Runs the caller's query text unchanged on a fresh connection; the DataTable created
            // here is replaced by whatever dataselect returns.
            DataTable dt = new DataTable();
            connect();
            dt = dataselect(query);
            // No parameters are added here, but the collection is cleared anyway so cmd is empty
            // for the next method on this instance.
            cmd.Parameters.Clear();
            disconnect();
            return (dt);
        }
//#############################################################################

        /// <summary>
        /// این فانکشن بررسی میکند که توسط فرم دیگری بروز رسانی شده است یا خیر
        /// فرمی که قراره بروز رسانی صورت بگیرد باید بدونه که چه کسی و در چه زمانی اون رو بروز رسانی کرده است
        /// قبل از بروز رسانی با این تابع چک میشود این سطر در فرم دیگری قبلا بروز رسانی شده است یا خیر
        /// </summary>
        /// <returns>بودن یا نبودن true</returns>
        public bool Chek_AllReady_Updated(DataTable dt_Old, long ID_tbl_Formol_Tld1)
        {
            // Any exception, including dt_Old having no rows or lacking the Dt_Up, Tm_Up or
            // ID_tbl_Users_Up columns, lands in the catch, shows its message and returns false, so
            // every failure path blocks the save.
            try
            {
                // ShamsiDate provides the comparisons used below for the stored date and time
                // strings of the stamp.
                ShamsiDate sh = new ShamsiDate();
                DataTable dt_cu = new DataTable();
                // The first read only checks that the row still exists; an empty result means
                // another form deleted the formula, so the user is told and false is returned
                // before the stamp is read.
                dt_cu = select("select ID_tbl_Formol_Tld from tbl_Formol_Tld where ID_tbl_Formol_Tld=" + ID_tbl_Formol_Tld1.ToString() + "");
                if (dt_cu.Rows.Count <= 0) { MsgBox.ShowMessage(0, ".فرمول تولید توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return false; }

                // The second read fetches the current stamp; Rows[0] relies on the row found by
                // the existence check just above.
                dt_cu = select("select Dt_Up,Tm_Up,ID_tbl_Users_Up from tbl_Formol_Tld where ID_tbl_Formol_Tld=" + ID_tbl_Formol_Tld1.ToString() + "");

                // An editor id of "" (a NULL value converts to "") or "0" means the stamp was
                // never written by Update_LastUp, so true is returned without looking at dt_Old at
                // all.
                if (dt_cu.Rows[0]["ID_tbl_Users_Up"].ToString() == "" || dt_cu.Rows[0]["ID_tbl_Users_Up"].ToString() == "0") { return true; }  //هیچ ویرایشگری ثبت نشده است و ادامه کار

                // Editor ids are compared as text. Example: dt_Old holds "5" and the row now holds
                // "7", so another user has saved since the form read it; the user is warned and
                // false is returned.
                if (dt_cu.Rows[0]["ID_tbl_Users_Up"].ToString() != dt_Old.Rows[0]["ID_tbl_Users_Up"].ToString()) { MsgBox.ShowMessage(0, ".فرمول تولید توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return false; }
                // With the same editor, the dates are compared next and then the times on the
                // following line; the first comparison that fails shows the edited-elsewhere
                // message and returns false, so the order is editor, then date, then time.
                if (!sh.Check_Date_IS_Equal_Or_No(dt_cu.Rows[0]["Dt_Up"].ToString(), dt_Old.Rows[0]["Dt_Up"].ToString())) { MsgBox.ShowMessage(0, ".فرمول تولید توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return false; }
                if (!sh.Check_Time(dt_cu.Rows[0]["Tm_Up"].ToString(), dt_Old.Rows[0]["Tm_Up"].ToString())) { MsgBox.ShowMessage(0, ".فرمول تولید توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return false; }

                // All three parts of the stamp match the copy in dt_Old, so the row is treated as
                // unchanged since the form read it.
                return true;
            }
            catch (Exception ex)
            {
                // The raw exception text is shown to the user, and false is returned so the caller
                // does not go on to save.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }
//#############################################################################
        #region Transaction
        public bool Insert_Taransaction()
        {
            // Same insert as Insert, but on cmd1 through docommand1. This method never calls
            // connect or disconnect, so it runs on whatever connection state cmd1 already has, and
            // it returns docommand1's result instead of letting an exception escape.
            try
            {
                string query = @"insert into tbl_Formol_Tld(Number_Formol_Tld,
                                                Name_Formol_Tld,
                                                Dt_Formol_Tld,
                                                Dc_Formol_Tld,
                                                Tedad_Formol_Tld,
                                                ID_tbl_Kala_Product,
                                                ID_tbl_Anbar,
                                                UseReplace_Alarm_Prevent_IS_Less_Mavad,
                                                St_Formol_Tld,
                                                Dt_C_Formol_Tld,
                                                Tm_C_Formol_Tld,
                                                ID_tbl_SalMaly,
                                                ID_tbl_Users,
                                                Dt_Up,
                                                Tm_Up,
                                                ID_tbl_Users_Up)
                                                values(@_Number_Formol_Tld,
                                                @_Name_Formol_Tld,
                                                @_Dt_Formol_Tld,
                                                @_Dc_Formol_Tld,
                                                @_Tedad_Formol_Tld,
                                                @_ID_tbl_Kala_Product,
                                                @_ID_tbl_Anbar,
                                                @_UseReplace_Alarm_Prevent_IS_Less_Mavad,
                                                @_St_Formol_Tld,
                                                @_Dt_C_Formol_Tld,
                                                @_Tm_C_Formol_Tld,
                                                @_ID_tbl_SalMaly,
                                                @_ID_tbl_Users,
                                                @_Dt_Up,
                                                @_Tm_Up,
                                                @_ID_tbl_Users_Up)";


                cmd1.Parameters.AddWithValue("_Number_Formol_Tld", SqlDbType.Int).Value = _Number_Formol_Tld;
                cmd1.Parameters.AddWithValue("_Name_Formol_Tld", SqlDbType.NVarChar).Value = _Name_Formol_Tld;
                cmd1.Parameters.AddWithValue("_Dt_Formol_Tld", SqlDbType.NVarChar).Value = _Dt_Formol_Tld;
                cmd1.Parameters.AddWithValue("_Dc_Formol_Tld", SqlDbType.NVarChar).Value = _Dc_Formol_Tld;
                cmd1.Parameters.AddWithValue("_Tedad_Formol_Tld", SqlDbType.Decimal).Value = _Tedad_Formol_Tld;
                cmd1.Parameters.AddWithValue("_ID_tbl_Kala_Product", SqlDbType.BigInt).Value = _ID_tbl_Kala_Product;
                cmd1.Parameters.AddWithValue("_ID_tbl_Anbar", SqlDbType.Int).Value = _ID_tbl_Anbar;
                cmd1.Parameters.AddWithValue("_UseReplace_Alarm_Prevent_IS_Less_Mavad", SqlDbType.NVarChar).Value = _UseReplace_Alarm_Prevent_IS_Less_Mavad;
                cmd1.Parameters.AddWithValue("_St_Formol_Tld", SqlDbType.Bit).Value = _St_Formol_Tld;
                cmd1.Parameters.AddWithValue("_Dt_C_Formol_Tld", SqlDbType.NVarChar).Value = _Dt_C_Formol_Tld;
                cmd1.Parameters.AddWithValue("_Tm_C_Formol_Tld", SqlDbType.NVarChar).Value = _Tm_C_Formol_Tld;

                // As in Insert, the fiscal year comes from the global value rather than the
                // _ID_tbl_SalMaly field.
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;
                cmd1.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
                cmd1.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = _ID_tbl_Users_Up;

                // The parameters are cleared after both a true and a false result, so the next
                // method run on cmd1 adds its own parameters to an empty collection.
                if (docommand1(query))
                {
                    cmd1.Parameters.Clear();
                    return true;
                }

                cmd1.Parameters.Clear();
                return false;
            }
            catch (Exception)
            {
                // The exception is dropped without a message; the caller sees only false and gets
                // no detail about what failed.
                return false;
            }

        }
//#############################################################################
        public bool Update_Taransaction()
        {
            // Same update as Update, on cmd1 through docommand1 without connecting or
            // disconnecting; success or failure is returned as a bool.
            try
            {
                // As in Update, the fiscal year, the creating user and the last-edit stamp are
                // left untouched by this statement.
                string query = @"update tbl_Formol_Tld set Number_Formol_Tld=@_Number_Formol_Tld,
                                                Name_Formol_Tld=@_Name_Formol_Tld,
                                                Dt_Formol_Tld=@_Dt_Formol_Tld,
                                                Dc_Formol_Tld=@_Dc_Formol_Tld,
                                                Tedad_Formol_Tld=@_Tedad_Formol_Tld,
                                                ID_tbl_Kala_Product=@_ID_tbl_Kala_Product,
                                                ID_tbl_Anbar=@_ID_tbl_Anbar,
                                                UseReplace_Alarm_Prevent_IS_Less_Mavad=@_UseReplace_Alarm_Prevent_IS_Less_Mavad,
                                                St_Formol_Tld=@_St_Formol_Tld,
                                                Dt_C_Formol_Tld=@_Dt_C_Formol_Tld,
                                                Tm_C_Formol_Tld=@_Tm_C_Formol_Tld
                                                where ID_tbl_Formol_Tld=@_ID_tbl_Formol_Tld";
                cmd1.Parameters.AddWithValue("_Number_Formol_Tld", SqlDbType.Int).Value = _Number_Formol_Tld;
                cmd1.Parameters.AddWithValue("_Name_Formol_Tld", SqlDbType.NVarChar).Value = _Name_Formol_Tld;
                cmd1.Parameters.AddWithValue("_Dt_Formol_Tld", SqlDbType.NVarChar).Value = _Dt_Formol_Tld;
                cmd1.Parameters.AddWithValue("_Dc_Formol_Tld", SqlDbType.NVarChar).Value = _Dc_Formol_Tld;
                cmd1.Parameters.AddWithValue("_Tedad_Formol_Tld", SqlDbType.Decimal).Value = _Tedad_Formol_Tld;
                cmd1.Parameters.AddWithValue("_ID_tbl_Kala_Product", SqlDbType.BigInt).Value = _ID_tbl_Kala_Product;
                cmd1.Parameters.AddWithValue("_ID_tbl_Anbar", SqlDbType.Int).Value = _ID_tbl_Anbar;
                cmd1.Parameters.AddWithValue("_UseReplace_Alarm_Prevent_IS_Less_Mavad", SqlDbType.NVarChar).Value = _UseReplace_Alarm_Prevent_IS_Less_Mavad;
                cmd1.Parameters.AddWithValue("_St_Formol_Tld", SqlDbType.Bit).Value = _St_Formol_Tld;
                cmd1.Parameters.AddWithValue("_Dt_C_Formol_Tld", SqlDbType.NVarChar).Value = _Dt_C_Formol_Tld;
                cmd1.Parameters.AddWithValue("_Tm_C_Formol_Tld", SqlDbType.NVarChar).Value = _Tm_C_Formol_Tld;
                cmd1.Parameters.AddWithValue("_ID_tbl_Formol_Tld", SqlDbType.BigInt).Value = _ID_tbl_Formol_Tld;

                if (docommand1(query))
                {
                    cmd1.Parameters.Clear();
                    return true;
                }

                cmd1.Parameters.Clear();
                return false;
            }
            catch (Exception)
            {
                return false;
            }


        }
//#############################################################################
        public bool Update_LastUp_Taransaction()
        {
            // Same stamp write as Update_LastUp, run on cmd1 and returning a bool.
            try
            {
                string query = @"update tbl_Formol_Tld set  Dt_Up=@_Dt_Up,
                                                        Tm_Up=@_Tm_Up,
                                                        ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_Formol_Tld=@_ID_tbl_Formol_Tld";
                cmd1.Parameters.AddWithValue("_ID_tbl_Formol_Tld", SqlDbType.BigInt).Value = _ID_tbl_Formol_Tld;
                cmd1.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
                cmd1.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
                // The editor id is read from the first row of GlobalVars.dtPermissionUser as in
                // Update_LastUp, but here a missing row or unparsable text is caught below and
                // becomes a false result instead of an exception.
                cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());

                if (docommand1(query))
                {
                    cmd1.Parameters.Clear();
                    return true;
                }

                cmd1.Parameters.Clear();
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
//#############################################################################
        public bool Delete_Taransaction()
        {
            // Deletes the row with _ID_tbl_Formol_Tld on cmd1 and reports success from docommand1;
            // a thrown exception becomes false.
            try
            {
                string query = "delete tbl_Formol_Tld where ID_tbl_Formol_Tld=@_ID_tbl_Formol_Tld";
                cmd1.Parameters.AddWithValue("_ID_tbl_Formol_Tld", SqlDbType.BigInt).Value = _ID_tbl_Formol_Tld;

                if (docommand1(query))
                {
                    cmd1.Parameters.Clear();
                    return true;
                }

                cmd1.Parameters.Clear();
                return false;
            }
            catch (Exception)
            {
                return false;
            }

        }

//#############################################################################
        public DataTable select_Taransaction(string query)
        {
            // Reads through dataselect1 on the cmd1 path without connecting. Unlike the other
            // _Taransaction methods there is no try here, so any exception from the read goes
            // straight to the caller.
            DataTable dt = new DataTable();
            dt = dataselect1(query);
            cmd1.Parameters.Clear();
            return dt;
        }
        #endregion
    }

}
