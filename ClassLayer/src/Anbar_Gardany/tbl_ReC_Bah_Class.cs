/*
 * Writes and reads rows of tbl_ReC_Bah on the connecting path only: each method calls connect,
 * runs one statement through cmd, clears cmd's parameters and calls disconnect. Insert takes
 * ID_tbl_SalMaly from GlobalVars and the user id from the first row of
 * GlobalVars.dtPermissionUser, not from the instance fields.
 */
using System.Data;
using DataLayer;

namespace ClassLayer.Anbar_Gardany
{
    public class tbl_ReC_Bah_Class : DataAccessLayer
    {

        public int _ID_tbl_ReC_Bah;
        public string _Type_ReC_Bah;
        public string _Begin_Date;
        public string _End_Date;
        public string _Dt_C;
        public string _Tm_C;
        public int _ID_tbl_SalMaly;
        public long _ID_tbl_Users;

        /// <summary>
        /// Begin_Date, End_Date, Dt_C and Tm_C are written as the strings the caller set, with no
        /// format check. The key ID_tbl_ReC_Bah is not written.
        /// </summary>
        public void Insert()
        {
            connect();
            string query = @"insert into tbl_ReC_Bah(Type_ReC_Bah,
                                                Begin_Date,
                                                End_Date, 
                                                Dt_C, 
                                                Tm_C, 
                                                ID_tbl_SalMaly, 
                                                ID_tbl_Users) 
                                                values(@_Type_ReC_Bah,
                                                @_Begin_Date,
                                                @_End_Date, 
                                                @_Dt_C, 
                                                @_Tm_C, 
                                                @_ID_tbl_SalMaly, 
                                                @_ID_tbl_Users)";
            cmd.Parameters.AddWithValue("_Type_ReC_Bah", SqlDbType.NVarChar).Value = _Type_ReC_Bah;
            cmd.Parameters.AddWithValue("_Begin_Date", SqlDbType.NVarChar).Value = _Begin_Date;
            cmd.Parameters.AddWithValue("_End_Date", SqlDbType.NVarChar).Value = _End_Date;
            cmd.Parameters.AddWithValue("_Dt_C", SqlDbType.NVarChar).Value = _Dt_C;
            cmd.Parameters.AddWithValue("_Tm_C", SqlDbType.NVarChar).Value = _Tm_C;
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            // int.Parse reads the first permission row, so an empty table or a non-numeric id
            // throws here, before the insert runs.
            cmd.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());

            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Deletes the rows whose ID_tbl_ReC_Bah equals the int field. There is no ID_tbl_SalMaly
        /// filter.
        /// </summary>
        public void Delete()
        {
            connect();
            string query = @"delete tbl_ReC_Bah where ID_tbl_ReC_Bah=@_ID_tbl_ReC_Bah";
            cmd.Parameters.AddWithValue("_ID_tbl_ReC_Bah", SqlDbType.Int).Value = _ID_tbl_ReC_Bah;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Runs the caller's SQL text unchanged between connect and disconnect and returns what
        /// dataselect produced.
        /// </summary>
        public DataTable select(string query)
        {
            DataTable dt = new DataTable();
            connect();
            dt = dataselect(query);
            cmd.Parameters.Clear();
            disconnect();
            return dt;
        }

    }
}
