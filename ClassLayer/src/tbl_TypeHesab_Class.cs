using System;
using DataLayer;
using System.Data;

namespace ClassLayer
{
    /// <summary>
    /// Update and Delete open and close their own connection, while Update_Taransaction relies on
    /// the caller's open cmd1 transaction.
    /// </summary>
    public class tbl_TypeHesab_Class : DataAccessLayer
    {
        public int _ID_tbl_TypeHesab;
        public string _TypeHesab = "";

        //این تابع برای وارد نمودن اطلاعات در جدول است
        public void Insert()
        {
            //برقراری ارتباط با دیتابیس
            DataAccessLayer.connect();

            string query = @"insert into tbl_TypeHesab(TypeHesab) values(@_TypeHesab)";

            //دیگر ضروری نیست که نوع رویداد را دقیقا مشخص کنیم
            cmd.Parameters.AddWithValue("_TypeHesab", SqlDbType.NVarChar).Value = _TypeHesab;

            //اجرای قاعده ای که بالا نوشته شده است
            docommand(query);

            //پاک کردن مقدار پارامترها
            cmd.Parameters.Clear();

            disconnect();

        }

        public void Update()
        {
            //برقراری ارتباط با دیتابیس
            DataAccessLayer.connect();

            string query = @"update tbl_TypeHesab set TypeHesab=@_TypeHesab where ID_tbl_TypeHesab=@_ID_tbl_TypeHesab";

            cmd.Parameters.AddWithValue("_ID_tbl_TypeHesab", SqlDbType.Int).Value = _ID_tbl_TypeHesab;
            cmd.Parameters.AddWithValue("_TypeHesab", SqlDbType.NVarChar).Value = _TypeHesab;

            docommand(query);

            cmd.Parameters.Clear();

            disconnect();
        }

        /// <summary>
        /// Returns false both when docommand1 reports failure and when it throws. After a throw,
        /// cmd1 parameters are not cleared.
        /// </summary>
        public bool Update_Taransaction()
        {
            try
            {
                string query = @"update tbl_TypeHesab set TypeHesab=@_TypeHesab where ID_tbl_TypeHesab=@_ID_tbl_TypeHesab";

                cmd1.Parameters.AddWithValue("_ID_tbl_TypeHesab", SqlDbType.Int).Value = _ID_tbl_TypeHesab;
                cmd1.Parameters.AddWithValue("_TypeHesab", SqlDbType.NVarChar).Value = _TypeHesab;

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
            catch (Exception )
            {
                return false;
            }
        }

        //اين تابع براي حذف يک رديف از بانک اطلاعاتي استفاده ميشود
        public void Delete()
        {
            //برقراری ارتباط با دیتابیس
            DataAccessLayer.connect();

            // Deletes by id only. Whether rows that refer to this account type block the delete is
            // left to the database.
            string query = @"delete tbl_TypeHesab where ID_tbl_TypeHesab=@_ID_tbl_TypeHesab";

            cmd.Parameters.AddWithValue("_ID_tbl_TypeHesab", SqlDbType.Int).Value = _ID_tbl_TypeHesab;

            docommand(query);

            cmd.Parameters.Clear();

            disconnect();
        }

        //اين تابع براي انتخاب اطلاعات ميباشد
        public DataTable select(string query)
        {
            //تعريف يک دیتاتيبل
            DataTable dt = new DataTable();

            //برقراری ارتباط با دیتابیس
            DataAccessLayer.connect();

            dt = dataselect(query);

            cmd.Parameters.Clear();
            disconnect();

            return dt;
        }
    }
}
