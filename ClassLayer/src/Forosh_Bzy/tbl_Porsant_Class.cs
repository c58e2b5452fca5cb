/*
 * Holds one commission (پورسانت) record in public fields and moves it to and from the tbl_Porsant
 * table through parameterised commands on the inherited cmd1. Each write method returns true on
 * success and false on any failure or exception. Update, delete and stamping find the row by
 * ID_tbl_Porsant, while insert writes every field, including the last-save stamp. Dt_Up, Tm_Up and
 * ID_tbl_Users_Up work as a version stamp. Chek_AllReady_Updated compares the stamp now in the
 * table with one read earlier and refuses with a Farsi message when the row is gone or differs,
 * and Update_LastUp_Taransaction writes a new stamp, apart from the content update.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DataLayer;
using System.Data;
using FarsiMessageBox;

namespace ClassLayer.Forosh_Bzy
{
    /// <summary>
    /// The caller sets the fields before each write call; the methods read them at call time and
    /// never fill them from the database, so a loaded record has to be copied into them by the
    /// caller.
    /// </summary>
    public class tbl_Porsant_Class : DataAccessLayer
    {
        //کد پورسانت
        public long _ID_tbl_Porsant;
        //شماره پورسانت
        public long _NuPorsant;
        //عنوان پورسانت
        public string _NaPorsant;
        //ازتاریخ پورسانت
        public string _Dt1Porsant;
        //تاتاریخ پورسانت
        public string _Dt2Porsant;
        //نوع فاکتاور
        public int _TypeFactor;
        //تعدیل یا مبلغ پورسانت بر اساس
        public int _TypeMohasebe_TedMbg_KalaForosh;
        //درصد یا مبلغ پورسانت
        public int _TypeMohasebe_DarsadMbg_Porsant;
        //محاسبه ساده یا پلکانی پورسانت
        public int _TypeMohasebe_SadePelekani_Porsant;
        //تعدیل یا مبلغ پورسانت بر اساس
        public int _TypeMohasebe_TedMbg_FactorForosh;

        //توسط چه کسی ثبت شده
        public int _ID_tbl_Users;



        //در تاریخ آخرین ذخیره
        public string _Dt_Up = "";
        //در ساعت آخرین ذخیره
        public string _Tm_Up = "";
        //در ساعت آخرین ذخیره توسط چه کسی
        public int _ID_tbl_Users_Up = 0;

        //---------------------------------------------------------------------------------------------
       
        //---------------------------------------------------------------------------------------------
        //---------------------------------------------------------------------------------------------
        //---------------------------------------------------------------------------------------------


        public bool Insert_Taransaction()
        {
            // Inserts a new row from thirteen fields; ID_tbl_Porsant is not among the columns, so
            // the key is left to the table and _ID_tbl_Porsant plays no part here.
            try
            {
                string SqlString = @"insert into tbl_Porsant(NuPorsant,
                                                NaPorsant,
                                                Dt1Porsant,
                                                Dt2Porsant,
                                                TypeFactor,
                                                TypeMohasebe_TedMbg_KalaForosh,
                                                TypeMohasebe_DarsadMbg_Porsant,
                                                TypeMohasebe_SadePelekani_Porsant,
                                                TypeMohasebe_TedMbg_FactorForosh,

                                                ID_tbl_Users,
                                                Dt_Up,
                                                Tm_Up,
                                                ID_tbl_Users_Up)
                                                values(@_NuPorsant,
                                                @_NaPorsant,
                                                @_Dt1Porsant,
                                                @_Dt2Porsant,
                                                @_TypeFactor,
                                                @_TypeMohasebe_TedMbg_KalaForosh,
                                                @_TypeMohasebe_DarsadMbg_Porsant,
                                                @_TypeMohasebe_SadePelekani_Porsant,
                                                @_TypeMohasebe_TedMbg_FactorForosh,

                                                @_ID_tbl_Users,
                                                @_Dt_Up,
                                                @_Tm_Up,
                                                @_ID_tbl_Users_Up)";
                // Parameter names match the @ placeholders in SqlString. With the field defaults
                // (_Dt_Up "", _Tm_Up "", _ID_tbl_Users_Up 0), a new row carries a stamp that
                // Chek_AllReady_Updated treats as never saved, so its first check passes without
                // comparing anything.
                cmd1.Parameters.AddWithValue("_NuPorsant", System.Data.SqlDbType.BigInt).Value = _NuPorsant;
                cmd1.Parameters.AddWithValue("_NaPorsant", System.Data.SqlDbType.NVarChar).Value = _NaPorsant;
                cmd1.Parameters.AddWithValue("_Dt1Porsant", System.Data.SqlDbType.NVarChar).Value = _Dt1Porsant;
                cmd1.Parameters.AddWithValue("_Dt2Porsant", System.Data.SqlDbType.NVarChar).Value = _Dt2Porsant;
                cmd1.Parameters.AddWithValue("_TypeFactor", System.Data.SqlDbType.Int).Value = _TypeFactor;
                cmd1.Parameters.AddWithValue("_TypeMohasebe_TedMbg_KalaForosh", System.Data.SqlDbType.Int).Value = _TypeMohasebe_TedMbg_KalaForosh;
                cmd1.Parameters.AddWithValue("_TypeMohasebe_DarsadMbg_Porsant", System.Data.SqlDbType.Int).Value = _TypeMohasebe_DarsadMbg_Porsant;
                cmd1.Parameters.AddWithValue("_TypeMohasebe_SadePelekani_Porsant", System.Data.SqlDbType.Int).Value = _TypeMohasebe_SadePelekani_Porsant;
                cmd1.Parameters.AddWithValue("_TypeMohasebe_TedMbg_FactorForosh", System.Data.SqlDbType.Int).Value = _TypeMohasebe_TedMbg_FactorForosh;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users", System.Data.SqlDbType.Int).Value = _ID_tbl_Users;
                cmd1.Parameters.AddWithValue("_Dt_Up", System.Data.SqlDbType.NVarChar).Value = _Dt_Up;
                cmd1.Parameters.AddWithValue("_Tm_Up", System.Data.SqlDbType.NVarChar).Value = _Tm_Up;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up", System.Data.SqlDbType.Int).Value = _ID_tbl_Users_Up;
                //---------------------------------------------------------------------------
                if (docommand1(SqlString))
                {
                    // Parameters live on cmd1, which this object reuses for every call; clearing
                    // them after each run keeps the next Insert, Update or Delete on the same
                    // instance from adding a second parameter with the same name.
                    cmd1.Parameters.Clear();
                    return true;
                }
                else {
                    // The same cleanup runs on the false path, so a failed command still leaves
                    // cmd1 empty for the next call.
                    cmd1.Parameters.Clear();
                    return false;
                }
                //---------------------------------------------------------------------------
            }
            catch (Exception)
            {
                //---------------------------------------------------------------------------
                return false;
                //---------------------------------------------------------------------------
            }
        }

        
        
        
        /// <summary>
        /// Rewrites the descriptive columns of the row whose ID_tbl_Porsant equals _ID_tbl_Porsant.
        /// NuPorsant, ID_tbl_Users and the Dt_Up/Tm_Up/ID_tbl_Users_Up stamp are left as they are,
        /// so recording who saved and when needs a separate Update_LastUp_Taransaction call on the
        /// same key.
        /// </summary>
        public bool Update_Taransaction()
        {
            try
            {
                string SqlString = "update tbl_Porsant set NaPorsant=@_NaPorsant,"
                                                    + "Dt1Porsant=@_Dt1Porsant,"
                                                    + "Dt2Porsant=@_Dt2Porsant,"
                                                    + "TypeFactor=@_TypeFactor,"
                                                    + "TypeMohasebe_TedMbg_KalaForosh=@_TypeMohasebe_TedMbg_KalaForosh,"
                                                    + "TypeMohasebe_DarsadMbg_Porsant=@_TypeMohasebe_DarsadMbg_Porsant,"
                                                    + "TypeMohasebe_SadePelekani_Porsant=@_TypeMohasebe_SadePelekani_Porsant,"
                                                    + "TypeMohasebe_TedMbg_FactorForosh=@_TypeMohasebe_TedMbg_FactorForosh "
                                                    + "where ID_tbl_Porsant=@_ID_tbl_Porsant";
                // _ID_tbl_Porsant feeds only the where clause and must already hold the record's
                // key; the other parameters carry the new values.
                cmd1.Parameters.AddWithValue("_ID_tbl_Porsant", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Porsant;
                cmd1.Parameters.AddWithValue("_NaPorsant", System.Data.SqlDbType.NVarChar).Value = _NaPorsant;
                cmd1.Parameters.AddWithValue("_Dt1Porsant", System.Data.SqlDbType.NVarChar).Value = _Dt1Porsant;
                cmd1.Parameters.AddWithValue("_Dt2Porsant", System.Data.SqlDbType.NVarChar).Value = _Dt2Porsant;
                cmd1.Parameters.AddWithValue("_TypeFactor", System.Data.SqlDbType.Int).Value = _TypeFactor;
                cmd1.Parameters.AddWithValue("_TypeMohasebe_TedMbg_KalaForosh", System.Data.SqlDbType.Int).Value = _TypeMohasebe_TedMbg_KalaForosh;
                cmd1.Parameters.AddWithValue("_TypeMohasebe_DarsadMbg_Porsant", System.Data.SqlDbType.Int).Value = _TypeMohasebe_DarsadMbg_Porsant;
                cmd1.Parameters.AddWithValue("_TypeMohasebe_SadePelekani_Porsant", System.Data.SqlDbType.Int).Value = _TypeMohasebe_SadePelekani_Porsant;
                cmd1.Parameters.AddWithValue("_TypeMohasebe_TedMbg_FactorForosh", System.Data.SqlDbType.Int).Value = _TypeMohasebe_TedMbg_FactorForosh;
                //---------------------------------------------------------------------------
                if (docommand1(SqlString))
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                else {
                    cmd1.Parameters.Clear();
                    return false;
                }
                //---------------------------------------------------------------------------
            }
            catch (Exception)
            {
                //---------------------------------------------------------------------------
                return false;
                //---------------------------------------------------------------------------
            }
        }

        //---------------------------------------------------------------------------
        //---------------------------------------------------------------------------
        public bool Update_LastUp_Taransaction()
        {
            try
            {
                // Writes only the three stamp columns that Chek_AllReady_Updated later compares,
                // for the row keyed by _ID_tbl_Porsant; the date and time come from _Dt_Up and
                // _Tm_Up as the caller set them.
                string SqlString = "update tbl_Porsant set  Dt_Up=@_Dt_Up,"
                                                        + "Tm_Up=@_Tm_Up,"
                                                        + "ID_tbl_Users_Up=@_ID_tbl_Users_Up "
                                                        + "where ID_tbl_Porsant=@_ID_tbl_Porsant";
                cmd1.Parameters.AddWithValue("_ID_tbl_Porsant", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Porsant;
                cmd1.Parameters.AddWithValue("_Dt_Up", System.Data.SqlDbType.NVarChar).Value = _Dt_Up;
                cmd1.Parameters.AddWithValue("_Tm_Up", System.Data.SqlDbType.NVarChar).Value = _Tm_Up;
                // The stamping user is taken from the first row of GlobalVars.dtPermissionUser,
                // not from _ID_tbl_Users_Up. If that table has no rows or the value is not an
                // integer, the exception goes to the catch and the method returns false without
                // running the update.
                cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up", System.Data.SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                //---------------------------------------------------------------------------
                if (docommand1(SqlString))
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                else {
                    cmd1.Parameters.Clear();
                    return false;
                }
                //---------------------------------------------------------------------------
            }
            catch (Exception)
            {
                //---------------------------------------------------------------------------
                return false;
                //---------------------------------------------------------------------------
            }
        }



        //---------------------------------------------------------------------------
        public bool Delete_Taransaction()
        {
            try
            {
                // Removes the row keyed by _ID_tbl_Porsant; rows in tbl_SetMoh_Porsant_Bazaryab
                // that carry the same ID_tbl_Porsant are not deleted by this method.
                string SqlString = "delete tbl_Porsant where ID_tbl_Porsant=@_ID_tbl_Porsant";
                cmd1.Parameters.AddWithValue("_ID_tbl_Porsant", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Porsant;
                //---------------------------------------------------------------------------
                if (docommand1(SqlString))
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                else {
                    cmd1.Parameters.Clear();
                    return false;
                }
                //---------------------------------------------------------------------------
            }
            catch (Exception)
            {
                //---------------------------------------------------------------------------
                return false;
                //---------------------------------------------------------------------------
            }
        }






        //--------------------------------------------------------------------------
        //--------------------------------------------------------------------------
        public DataTable select_Taransaction(string query)
        {
            DataTable dt = new DataTable();
            // The empty DataTable created above is only a placeholder; the table returned by
            // dataselect1 replaces it.
            dt = dataselect1(query);
            // Clearing cmd1 afterwards drops any parameters a caller added for this query, so they
            // cannot collide with the next write on the same object.
            cmd1.Parameters.Clear();
            return dt;

        }
        //--------------------------------------------------------------------------
        //--------------------------------------------------------------------------
        public DataTable select(string query)
        {
            DataTable dt = new DataTable();
            // Unlike the other methods, select calls connect and disconnect itself and uses cmd
            // rather than cmd1; Chek_AllReady_Updated does both of its reads through it.
            connect();
            dt = dataselect(query);
            // cmd is cleared before disconnecting, so parameters do not build up on it across
            // repeated select calls.
            cmd.Parameters.Clear();
            disconnect();
            return dt;

        }
        //--------------------------------------------------------------------------
        //--------------------------------------------------------------------------

        public bool Chek_AllReady_Updated(DataTable dt_Old, long ID_tbl_Porsant1)
        {
            try
            {
                // Returns true only when the row still exists and its stamp matches dt_Old, or
                // when it has never been stamped. Every false result first shows a Farsi message
                // box, so the caller only needs to stop.
                ShamsiDate CheckDate = new ShamsiDate();
                //-----------------------------------------------------------------------
                DataTable dt_Check = new DataTable();
                // The first query only tests whether the row exists. The key is appended as a
                // long, so the where clause compares against a plain number.
                dt_Check = select("select ID_tbl_Porsant from tbl_Porsant where ID_tbl_Porsant=" + ID_tbl_Porsant1);
                if (dt_Check.Rows.Count <= 0)
                {
                    // Zero rows means the record was removed elsewhere; the message says the
                    // commission was deleted by another form.
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".پورسانت توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
              MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                //-----------------------------------------------------------------------
                dt_Check = select("select Dt_Up,Tm_Up,ID_tbl_Users_Up from tbl_Porsant where ID_tbl_Porsant=" + ID_tbl_Porsant1);
                // A null or 0 ID_tbl_Users_Up marks a row that has never been stamped
                // (DBNull.ToString() gives ""), so there is nothing to compare and the check
                // passes at once.
                if (dt_Check.Rows[0]["ID_tbl_Users_Up"].ToString() == "" || dt_Check.Rows[0]["ID_tbl_Users_Up"].ToString() == "0")
                    return true;
                // From here on, dt_Old must hold at least one row with ID_tbl_Users_Up, Dt_Up and
                // Tm_Up columns; a missing row or column throws and ends in the catch. Example:
                // dt_Old says user 3 and the table now says 7, so someone else stamped the row
                // after dt_Old was read, and the method returns false.
                if (dt_Check.Rows[0]["ID_tbl_Users_Up"].ToString() != dt_Old.Rows[0]["ID_tbl_Users_Up"].ToString())
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".پورسانت توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
         MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // A matching user is not enough. The stored date must also pass
                // ShamsiDate.Check_Date_IS_Equal_Or_No against the old one, or the
                // edited-by-another-form message is shown.
                if (!CheckDate.Check_Date_IS_Equal_Or_No(dt_Check.Rows[0]["Dt_Up"].ToString(), dt_Old.Rows[0]["Dt_Up"].ToString()))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".پورسانت توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
         MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // The last test compares Tm_Up through ShamsiDate.Check_Time. A later save by the
                // same user on the same date is still rejected whenever Check_Time returns false
                // for the two times.
                if (!CheckDate.Check_Time(dt_Check.Rows[0]["Tm_Up"].ToString(), dt_Old.Rows[0]["Tm_Up"].ToString()))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".پورسانت توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
         MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                //---------------------------------------------------------------------
                return true;
            }
            catch (Exception er)
            {
                // Any exception, such as a failed query or an empty dt_Old, is shown with its own
                // message text, and the method returns false as it does for a detected change.
                FarsiMessageBox.MsgBox.ShowMessage(0, er.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
         MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
                //---------------------------------------------------------------------
            }


        }



        //-------------------------------------------------------------------------


    }
}
