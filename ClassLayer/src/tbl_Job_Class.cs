using System;
using System.Data;
using DataLayer;


namespace ClassLayer
{
    /// <summary>
    /// Every method uses cmd1 and docommand1 with no connect or disconnect, so each call runs on
    /// the connection the caller has opened. The result reports success, and an exception gives
    /// false.
    /// </summary>
    public class tbl_Job_Class : DataAccessLayer
    {
        public int _ID_tbl_Job;
        public string _Title_Job = "";

        //این تابع برای وارد نمودن اطلاعات در جدول است
        public bool Insert()
        {
            try
            {
                string query = @"insert into tbl_Job(Title_Job) values(@_Title_Job)";

                //دیگر ضروری نیست که نوع رویداد را دقیقا مشخص کنیم
                cmd1.Parameters.AddWithValue("_Title_Job", SqlDbType.NVarChar).Value = _Title_Job;


                //اجرای قاعده ای که بالا نوشته شده است
                if (docommand1(query))
                {

                    //پاک کردن مقدار پارامترها
                    cmd1.Parameters.Clear();

                    return true;
                }
                else
                {

                    //پاک کردن مقدار پارامترها
                    cmd1.Parameters.Clear();

                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool Update()
        {
            try
            {
                string query = @"update tbl_Job set Title_Job=@_Title_Job where ID_tbl_Job=@_ID_tbl_Job";

                cmd1.Parameters.AddWithValue("_ID_tbl_Job", SqlDbType.Int).Value = _ID_tbl_Job;
                cmd1.Parameters.AddWithValue("_Title_Job", SqlDbType.NVarChar).Value = _Title_Job;

                // Parameters are cleared on both outcomes so the shared cmd1 is ready for the next
                // statement. An exception skips the clear.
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
        public bool Delete()
        {
            try
            {
                string query = @"delete tbl_Job where ID_tbl_Job=@_ID_tbl_Job";

                cmd1.Parameters.AddWithValue("_ID_tbl_Job", SqlDbType.Int).Value = _ID_tbl_Job;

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

        //توسط این تابع مقادیر رکوردهای جدول مریبوطه را میخوانیم
        public DataTable select(string query)
        {
            //تعريف يک دیتاتيبل
            DataTable dt = new DataTable();

            // No connection handling here either: the caller must have the connection open.
            dt = dataselect(query);

            cmd1.Parameters.Clear();

            return dt;
        }
    }
}
