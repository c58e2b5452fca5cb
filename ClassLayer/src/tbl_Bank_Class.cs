using System;
using DataLayer;//با این تابع قادر خواهیم بود یک کلاس دیگر رو صدا بزنیم
using System.Data;

namespace ClassLayer
{
    /// <summary>
    /// Same pattern as the branch class: the connected methods open and close the connection around
    /// each call, while Update_Taransaction uses cmd1 inside the caller's transaction.
    /// </summary>
    public class tbl_Bank_Class : DataAccessLayer
    {
        public string _Name_Bank = "";
        public int _ID_tbl_Bank;

        //این تابع برای وارد نمودن اطلاعات در جدول است
        public void Insert()
        {
            //برقراری ارتباط با دیتابیس و باز نمودن کانکشن
            DataAccessLayer.connect();

            string query = @"insert into tbl_Bank(Name_Bank) values(@_Name_Bank)";

            //دیگر ضروری نیست که نوع رویداد را دقیقا مشخص کنیم
            cmd.Parameters.AddWithValue("_Name_Bank", SqlDbType.NVarChar).Value = _Name_Bank;

            //اجرای قاعده ای که بالا نوشته شده است
            docommand(query);

            //پاک کردن مقدار پارامترها
            cmd.Parameters.Clear();

            //قطع کردن ارتباط با دیتابیس
            disconnect();

        }

        public void Update()
        {
            //برقراری ارتباط با دیتابیس و باز نمودن کانکشن
            DataAccessLayer.connect();

            string query = @"update tbl_Bank set Name_Bank=@_Name_Bank where ID_tbl_Bank=@_ID_tbl_Bank";

            cmd.Parameters.AddWithValue("_ID_tbl_Bank", SqlDbType.Int).Value = _ID_tbl_Bank;
            cmd.Parameters.AddWithValue("_Name_Bank", SqlDbType.NVarChar).Value = _Name_Bank;

            docommand(query);

            // Clearing keeps the shared command ready for the next call. It is skipped if
            // docommand throws.
            cmd.Parameters.Clear();

            disconnect();
        }

        public bool Update_Taransaction()
        {
            try
            {
                // No connect here: cmd1 must already be tied to an open connection and
                // transaction.
                string query = "update tbl_Bank set Name_Bank=@_Name_Bank where ID_tbl_Bank=@_ID_tbl_Bank";

                cmd1.Parameters.AddWithValue("_ID_tbl_Bank", SqlDbType.Int).Value = _ID_tbl_Bank;
                cmd1.Parameters.AddWithValue("_Name_Bank", SqlDbType.NVarChar).Value = _Name_Bank;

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


        //اين تابع براي حذف يک رديف از بانک اطلاعاتي استفاده ميشود
        public void Delete()
        {
            //برقراری ارتباط با دیتابیس و باز نمودن کانکشن
            DataAccessLayer.connect();

            string query = @"delete tbl_Bank where ID_tbl_Bank=@_ID_tbl_Bank";

            cmd.Parameters.AddWithValue("_ID_tbl_Bank", SqlDbType.Int).Value = _ID_tbl_Bank;

            docommand(query);

            cmd.Parameters.Clear();

            disconnect();
        }

        //اين تابع براي انتخاب اطلاعات ميباشد
        public DataTable select(string query)
        {
            //تعريف يک دیتاتيبل
            DataTable dt = new DataTable();

            //برقراری ارتباط با دیتابیس و باز نمودن کانکشن
            DataAccessLayer.connect();

            dt = dataselect(query);

            cmd.Parameters.Clear();
            disconnect();

            return dt;
        }
    }
}
