using DataLayer;
using System.Data;

namespace ClassLayer
{
    /// <summary>
    /// Permissions are stored as one row per user and permission string. There is no Update method,
    /// so changing permissions means deleting and inserting again.
    /// </summary>
    public class tbl_UserPermission_Class : DataAccessLayer
    {
        public int _ID_tbl_Users;
        /// <summary>
        /// There is no "" default here, so a null value reaching AddWithValue is not turned into
        /// DBNull.
        /// </summary>
        public string _UserPermission;

        //این تابع برای وارد نمودن اطلاعات در جدول است
        public void Insert()
        {
            //برقراری ارتباط با دیتابیس
            DataAccessLayer.connect();

            string query = @"insert into tbl_UserPermission(ID_tbl_Users,UserPermission) 
                                         values(@_ID_tbl_Users,@_UserPermission)";

            //دیگر ضروری نیست که نوع رویداد را دقیقا مشخص کنیم
            cmd.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;
            cmd.Parameters.AddWithValue("_UserPermission", SqlDbType.NVarChar).Value = _UserPermission;
            
            //اجرای قاعده ای که بالا نوشته شده است
            docommand(query);

            //پاک کردن مقدار پارامترها
            cmd.Parameters.Clear();

            disconnect();

        }

        public void Delete()
        {
            //برقراری ارتباط با دیتابیس
            DataAccessLayer.connect();

            // Removes every permission row for the user, not a single permission.
            string query = @"delete tbl_UserPermission where ID_tbl_Users=@_ID_tbl_Users";

            cmd.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;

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
