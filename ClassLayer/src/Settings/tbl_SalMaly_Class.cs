using System.Data;

namespace ClassLayer.Settings
{
    /// <summary>
    /// متغیر ها و عملیات های جدول سال مالی
    /// </summary>
    public class tbl_SalMaly_Class : DataLayer.DataAccessLayer
    {
        /// <summary>
        /// عنوان سال مالی
        /// </summary>
        public string _Title_SalMaly = "";
        /// <summary>
        /// تاریخ شروع
        /// </summary>
        public string _BeginDate_SalMaly = "";
        /// <summary>
        /// تاریخ پایان
        /// </summary>
        public string _EndDate_SalMaly = "";
        /// <summary>
        /// ایندکس سال مالی که مربوط به جدول می باشد
        /// </summary>
        public int _ID_tbl_SalMaly;
        /// <summary>
        /// ایندکس سال مالی که برای راه اندازی سال مالی نرم افزار همیشه انتخال می شود
        /// </summary>
        public int _ID_tbl_SalMaly_Set_To_Start_Software = 0;
        /// <summary>
        /// کاربری که سال مالی به نام او ثبت می شود
        /// </summary>
        public int _ID_tbl_Users;
        /// <summary>
        /// درج در جدول
        /// </summary>
        public void insert()
        {
            DataLayer.DataAccessLayer.connect();

            // The start-year marker is written with whatever value the field holds, 0 unless set.
            // update_Set_To_Start_Software later overwrites it on every row.
            string query = @"insert into tbl_SalMaly(Title_SalMaly,BeginDate_SalMaly,
                                                      EndDate_SalMaly,
                                                      ID_tbl_SalMaly_Set_To_Start_Software, 
                                                      ID_tbl_Users) 
                                                      values(@_Title_SalMaly,@_BeginDate_SalMaly,
                                                      @_EndDate_SalMaly,
                                                      @_ID_tbl_SalMaly_Set_To_Start_Software, 
                                                      @_ID_tbl_Users)";

            // As in the other methods, the SqlDbType argument is overwritten by the assigned
            // Value. Parameter types follow the C# field types.
            cmd.Parameters.AddWithValue("_Title_SalMaly", SqlDbType.NVarChar).Value = _Title_SalMaly;
            cmd.Parameters.AddWithValue("_BeginDate_SalMaly", SqlDbType.NVarChar).Value = _BeginDate_SalMaly;
            cmd.Parameters.AddWithValue("_EndDate_SalMaly", SqlDbType.NVarChar).Value = _EndDate_SalMaly;
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly_Set_To_Start_Software", SqlDbType.Int).Value = _ID_tbl_SalMaly_Set_To_Start_Software;
            // _ID_tbl_Users is set only on insert. update() does not change the year's owner.
            cmd.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// ویرایش در جدول
        /// </summary>
        public void update()
        {
            DataLayer.DataAccessLayer.connect();

            // The start-year marker and the owner are not part of this statement, so editing a
            // year's title or dates leaves them as they are.
            string query = @"update tbl_SalMaly set  Title_SalMaly=@_Title_SalMaly,
                                                      BeginDate_SalMaly=@_BeginDate_SalMaly,
                                                      EndDate_SalMaly=@_EndDate_SalMaly
                                                      where ID_tbl_SalMaly=@_ID_tbl_SalMaly";

            // _ID_tbl_SalMaly has no initializer and defaults to 0. If it is left unset, the WHERE
            // matches no row.
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = _ID_tbl_SalMaly;
            cmd.Parameters.AddWithValue("_Title_SalMaly", SqlDbType.NVarChar).Value = _Title_SalMaly;
            cmd.Parameters.AddWithValue("_BeginDate_SalMaly", SqlDbType.NVarChar).Value = _BeginDate_SalMaly;
            cmd.Parameters.AddWithValue("_EndDate_SalMaly", SqlDbType.NVarChar).Value = _EndDate_SalMaly;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// ویرایش سال مالی که برای راه اندازی نر افزار انتخال داده می شود
        /// </summary>
        public void update_Set_To_Start_Software()
        {
            DataLayer.DataAccessLayer.connect();

            // There is no WHERE clause, so every fiscal-year row gets the same value. The marker
            // column therefore holds the ID of the chosen start year in each row, not a per-row
            // flag. For example, setting the field to 3 writes 3 into all rows.
            string query = @"update tbl_SalMaly set ID_tbl_SalMaly_Set_To_Start_Software=@_ID_tbl_SalMaly_Set_To_Start_Software";

            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly_Set_To_Start_Software", SqlDbType.Int).Value = _ID_tbl_SalMaly_Set_To_Start_Software;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// حذف از جدول
        /// </summary>
        public void delete()
        {
            DataLayer.DataAccessLayer.connect();

            // Deleting the year whose ID is stored as the start-year marker leaves the other rows
            // pointing at that removed ID.
            string query = @"delete tbl_SalMaly where ID_tbl_SalMaly=@_ID_tbl_SalMaly";

            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = _ID_tbl_SalMaly;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// واکشی از جدول
        /// </summary>
        public DataTable select(string query)
        {
            DataLayer.DataAccessLayer.connect();

            DataTable dt = new DataTable();
            // The empty table created above is replaced by the one dataselect returns. The query
            // is executed as passed, with no parameters bound.
            dt = dataselect(query);
           
            cmd.Parameters.Clear();
            disconnect();
            return dt;

        }
    }
}
