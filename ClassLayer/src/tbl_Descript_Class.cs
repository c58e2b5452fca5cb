using System;
using DataLayer;
using System.Data;

namespace ClassLayer
{
    /// <summary>
    /// Every write swallows all exceptions, so callers cannot tell whether a row was changed.
    /// </summary>
    public class tbl_Descript_Class : DataAccessLayer
    {

        public long _ID_tbl_Descript;
        public string _Descript = "";
        public string _Type_Descript = "";

        public void Insert()
        {
            try
            {
                //برقراری ارتباط با دیتابیس
                DataAccessLayer.connect();

                string query = @"insert into tbl_Descript(Descript,Type_Descript) values(@_Descript,@_Type_Descript)";

                //دیگر ضروری نیست که نوع رویداد را دقیقا مشخص کنیم
                cmd.Parameters.AddWithValue("_Descript", SqlDbType.NVarChar).Value = _Descript;
                cmd.Parameters.AddWithValue("_Type_Descript", SqlDbType.NVarChar).Value = _Type_Descript;

                //اجرای قاعده ای که بالا نوشته شده است
                docommand(query);

                //پاک کردن مقدار پارامترها
                cmd.Parameters.Clear();

                disconnect();
            }
            catch (Exception)
            {
            }
        }
        public void Update()
        {
            try
            {
                //برقراری ارتباط با دیتابیس
            DataAccessLayer.connect();

            // Only Descript is updated; Type_Descript keeps its stored value.
            string query = @"update tbl_Descript set Descript=@_Descript where ID_tbl_Descript=@_ID_tbl_Descript";

            cmd.Parameters.AddWithValue("_ID_tbl_Descript", SqlDbType.BigInt).Value = _ID_tbl_Descript;
            cmd.Parameters.AddWithValue("_Descript", SqlDbType.NVarChar).Value = _Descript;

            docommand(query);

            cmd.Parameters.Clear();

            disconnect();
            }
            catch (Exception)
            {
            }
        }

        //اين تابع براي حذف يک رديف از بانک اطلاعاتي استفاده ميشود
        public void Delete()
        {
            try
            {
                //برقراری ارتباط با دیتابیس
            DataAccessLayer.connect();

            string query = @"delete tbl_Descript where ID_tbl_Descript=@_ID_tbl_Descript";

            cmd.Parameters.AddWithValue("_ID_tbl_Descript", SqlDbType.BigInt).Value = _ID_tbl_Descript;

            docommand(query);

            cmd.Parameters.Clear();

            disconnect();
            }
            catch (Exception)
            {
            }
        }

        //اين تابع براي انتخاب اطلاعات ميباشد
        public DataTable select(string query)
        {
            //تعريف يک دیتاتيبل
            DataTable dt = new DataTable();

            
                // Reads through dataselect without connect or disconnect, unlike the other select
                // methods, and then clears cmd1.
                dt = dataselect(query);
            

            cmd1.Parameters.Clear();

            return dt;
        }
    
    }
}
