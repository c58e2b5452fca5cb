/*
 * Holds one assignment of a commission (ID_tbl_Porsant) to a marketer (ID_tbl_Bzy) in public
 * fields and writes it to tbl_SetMoh_Porsant_Bazaryab through parameterised commands on the
 * inherited cmd1. Each write returns false on failure or exception. Stamping, deleting and the
 * concurrency check find rows by NuSetMoh_Porsant_Bazaryab, not by a separate ID column. Insert
 * does not write the Dt_Up/Tm_Up/ID_tbl_Users_Up stamp; only Update_LastUp_Taransaction sets it,
 * and Chek_AllReady_Updated compares it with an earlier read. No method here changes the
 * commission or marketer of an existing row.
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
    /// The caller sets the fields before each call. Insert reads the first five and ignores the
    /// stamp fields.
    /// </summary>
    public class tbl_SetMoh_Porsant_Bazaryab_Class : DataAccessLayer
    {
        //شماره ست کردن
        public long _NuSetMoh_Porsant_Bazaryab;
        //تاریخ ست کردن
        public string _DtSetMoh_Porsant_Bazaryab;
        //کد پورسانت
        public long _ID_tbl_Porsant;
        //کد بازاریاب
        public long _ID_tbl_Bzy;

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
            // Insert writes five columns only, so the stamp columns of a new row hold whatever the
            // table gives them. Chek_AllReady_Updated lets a row with an empty or 0
            // ID_tbl_Users_Up through without comparing.
            try
            {
                string SqlString = @"insert into tbl_SetMoh_Porsant_Bazaryab(NuSetMoh_Porsant_Bazaryab,
                                                DtSetMoh_Porsant_Bazaryab,
                                                ID_tbl_Porsant,
                                                ID_tbl_Bzy,
                                                ID_tbl_Users)
                                                values(@_NuSetMoh_Porsant_Bazaryab,
                                                @_DtSetMoh_Porsant_Bazaryab,
                                                @_ID_tbl_Porsant,
                                                @_ID_tbl_Bzy,
                                                @_ID_tbl_Users)";
                // The parameters are added in a different order from the column list; this does
                // not matter, because they are matched to the placeholders by @ name, not by
                // position.
                cmd1.Parameters.AddWithValue("_ID_tbl_Porsant", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Porsant;
                cmd1.Parameters.AddWithValue("_ID_tbl_Bzy", System.Data.SqlDbType.NVarChar).Value = _ID_tbl_Bzy;
                cmd1.Parameters.AddWithValue("_NuSetMoh_Porsant_Bazaryab", System.Data.SqlDbType.NVarChar).Value = _NuSetMoh_Porsant_Bazaryab;
                cmd1.Parameters.AddWithValue("_DtSetMoh_Porsant_Bazaryab", System.Data.SqlDbType.NVarChar).Value = _DtSetMoh_Porsant_Bazaryab;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users", System.Data.SqlDbType.Int).Value = _ID_tbl_Users;
                //---------------------------------------------------------------------------
                if (docommand1(SqlString))
                {
                    // Every method on this object reuses cmd1, so its parameters are cleared here
                    // to keep the next call from meeting a parameter of the same name.
                    cmd1.Parameters.Clear();
                    return true;
                }
                else {
                    // The same cleanup runs when docommand1 reports failure.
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
                // Every row with the given _NuSetMoh_Porsant_Bazaryab gets the new stamp, because
                // the where clause matches on that number alone.
                string SqlString = "update tbl_SetMoh_Porsant_Bazaryab set  Dt_Up=@_Dt_Up,"
                                                        + "Tm_Up=@_Tm_Up,"
                                                        + "ID_tbl_Users_Up=@_ID_tbl_Users_Up "
                                                        + "where NuSetMoh_Porsant_Bazaryab=@_NuSetMoh_Porsant_Bazaryab";
                cmd1.Parameters.AddWithValue("_NuSetMoh_Porsant_Bazaryab", System.Data.SqlDbType.NVarChar).Value = _NuSetMoh_Porsant_Bazaryab;
                cmd1.Parameters.AddWithValue("_Dt_Up", System.Data.SqlDbType.NVarChar).Value = _Dt_Up;
                cmd1.Parameters.AddWithValue("_Tm_Up", System.Data.SqlDbType.NVarChar).Value = _Tm_Up;
                // The user id comes from the first row of GlobalVars.dtPermissionUser, not from
                // _ID_tbl_Users_Up. If that table has no rows or the value is not an integer, the
                // code throws, and the method returns false without updating.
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
                // Deletes every row carrying _NuSetMoh_Porsant_Bazaryab; the commission and
                // marketer records it points to are left alone.
                string SqlString = "delete tbl_SetMoh_Porsant_Bazaryab where NuSetMoh_Porsant_Bazaryab=@_NuSetMoh_Porsant_Bazaryab";
                cmd1.Parameters.AddWithValue("_NuSetMoh_Porsant_Bazaryab", System.Data.SqlDbType.BigInt).Value = _NuSetMoh_Porsant_Bazaryab;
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
            dt = dataselect1(query);
            // Clearing cmd1 after the read keeps any parameters a caller added for the query out
            // of the next write.
            cmd1.Parameters.Clear();
            return dt;

        }
        //--------------------------------------------------------------------------
        //--------------------------------------------------------------------------
        public DataTable select(string query)
        {
            DataTable dt = new DataTable();
            // This path opens and closes its own connection and uses cmd, not cmd1; the
            // concurrency check below reads through it.
            connect();
            dt = dataselect(query);
            cmd.Parameters.Clear();
            disconnect();
            return dt;

        }
        //--------------------------------------------------------------------------
        //--------------------------------------------------------------------------

        public bool Chek_AllReady_Updated(DataTable dt_Old, long NuSetMoh_Porsant_Bazaryab1)
        {
            try
            {
                ShamsiDate CheckDate = new ShamsiDate();
                //-----------------------------------------------------------------------
                DataTable dt_Check = new DataTable();
                // An existence test by number; no rows means the assignment was deleted elsewhere,
                // and the message says the setting of commission to marketer was deleted by
                // another form.
                dt_Check = select("select NuSetMoh_Porsant_Bazaryab from tbl_SetMoh_Porsant_Bazaryab where NuSetMoh_Porsant_Bazaryab=" + NuSetMoh_Porsant_Bazaryab1);
                if (dt_Check.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ". ست کردن پورسانت به بازاریاب توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
              MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                //-----------------------------------------------------------------------
                dt_Check = select("select Dt_Up,Tm_Up,ID_tbl_Users_Up from tbl_SetMoh_Porsant_Bazaryab where NuSetMoh_Porsant_Bazaryab=" + NuSetMoh_Porsant_Bazaryab1);
                // A null or 0 ID_tbl_Users_Up means the row was never stamped, as for a row just
                // written by Insert_Taransaction, so the check passes without using dt_Old.
                if (dt_Check.Rows[0]["ID_tbl_Users_Up"].ToString() == "" || dt_Check.Rows[0]["ID_tbl_Users_Up"].ToString() == "0")
                    return true;
                // Example: dt_Old holds user 4 and the table now holds 9, so another session
                // stamped the row, and the method returns false after the message.
                if (dt_Check.Rows[0]["ID_tbl_Users_Up"].ToString() != dt_Old.Rows[0]["ID_tbl_Users_Up"].ToString())
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ". ست کردن پورسانت به بازاریاب توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
         MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // With the same user, the stored date must still pass
                // ShamsiDate.Check_Date_IS_Equal_Or_No against the date in dt_Old.
                if (!CheckDate.Check_Date_IS_Equal_Or_No(dt_Check.Rows[0]["Dt_Up"].ToString(), dt_Old.Rows[0]["Dt_Up"].ToString()))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ". ست کردن پورسانت به بازاریاب توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
         MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // The time is compared last, so a same-day save by the same user is rejected when
                // Check_Time returns false.
                if (!CheckDate.Check_Time(dt_Check.Rows[0]["Tm_Up"].ToString(), dt_Old.Rows[0]["Tm_Up"].ToString()))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ". ست کردن پورسانت به بازاریاب توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
         MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                //---------------------------------------------------------------------
                return true;
            }
            catch (Exception er)
            {
                // Exceptions, including an empty dt_Old reached past the stamp test, are shown
                // with their message and turned into false.
                FarsiMessageBox.MsgBox.ShowMessage(0, er.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
         MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
                //---------------------------------------------------------------------
            }


        }



        //-------------------------------------------------------------------------


    }
}
