/*
 * Inserts and deletes rows of tbl_Define_Pf and runs free-form selects on the inherited cmd
 * command. Each method starts with connect, binds the public fields as parameters, runs one
 * statement, clears the parameters and calls disconnect. Each call therefore stands alone. The
 * write methods return nothing, while select returns the table it read.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DataLayer;

namespace ClassLayer.Amaliyat_Maly_Class
{
    public class tbl_Define_Pf_Class : DataAccessLayer
    {
        /// <summary>
        /// Filter for Delete_BY_ID_tbl_Group_TF, which removes every row in that group, not a
        /// single row.
        /// </summary>
        public int _ID_tbl_Group_TF;
        public long _ID_tbl;
        /// <summary>
        /// _Tm_C has no default, so it is null until set. SqlClient treats a null parameter Value
        /// as a missing parameter rather than SQL NULL, so it must be assigned before Insert.
        /// </summary>
        public string _Tm_C;
        /// <summary>
        /// With these defaults, an Insert that never sets them stores 0 and empty strings for these
        /// columns.
        /// </summary>
        public double _Fi_Forosh = 0;
        public string _Type_tbl = "";
        public string _Dt = "";
        public string _Dt_C = "";
        /// <summary>
        /// Insert does not read this field; it takes the user id from GlobalVars.dtPermissionUser
        /// instead.
        /// </summary>
        public int _ID_tbl_Users;

        #region CRUD Transaction

        /// <summary>
        /// Adds one row built from the fields. docommand's outcome is not returned, so the caller
        /// cannot tell whether the row was written.
        /// </summary>
        public void Insert()
        {
            #region Connect Transaction
            DataAccessLayer.connect();
            #endregion

            #region insert youre query

            string query = @"insert into tbl_Define_Pf(ID_tbl_Group_TF,
                                                  Fi_Forosh,
                                                  Type_tbl,
                                                  ID_tbl,
                                                  Dt,
                                                  Dt_C,
                                                  Tm_C,
                                                  ID_tbl_Users) 
                                                  values(@_ID_tbl_Group_TF,
                                                  @_Fi_Forosh,
                                                  @_Type_tbl,
                                                  @_ID_tbl,
                                                  @_Dt,
                                                  @_Dt_C,
                                                  @_Tm_C,
                                                  @_ID_tbl_Users)";
            #endregion

            #region passing parameter
            cmd.Parameters.AddWithValue("_ID_tbl_Group_TF", SqlDbType.Int).Value = _ID_tbl_Group_TF;
            cmd.Parameters.AddWithValue("_Fi_Forosh", SqlDbType.Decimal).Value = _Fi_Forosh;
            cmd.Parameters.AddWithValue("_Type_tbl", SqlDbType.NVarChar).Value = _Type_tbl;
            cmd.Parameters.AddWithValue("_ID_tbl", SqlDbType.BigInt).Value = _ID_tbl;
            cmd.Parameters.AddWithValue("_Dt", SqlDbType.NVarChar).Value = _Dt;
            cmd.Parameters.AddWithValue("_Dt_C", SqlDbType.NVarChar).Value = _Dt_C;
            cmd.Parameters.AddWithValue("_Tm_C", SqlDbType.NVarChar).Value = _Tm_C;
            // Reads the first row of GlobalVars.dtPermissionUser. int.Parse throws if that table
            // has no rows or the value is not an integer. With no catch in Insert, that exception
            // reaches the caller before the command runs.
            cmd.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
            #endregion

            #region do command
            docommand(query);
            cmd.Parameters.Clear();
            #endregion

            #region  disConnect transaction
            disconnect();
            #endregion
        }

        public void Delete_BY_ID_tbl_Group_TF()
        {
            #region Connect Transaction
            DataAccessLayer.connect();
            #endregion

            #region insert youre query

            string query = @"delete tbl_Define_Pf where ID_tbl_Group_TF=@_ID_tbl_Group_TF";
            #endregion

            #region passing parameter
            cmd.Parameters.AddWithValue("_ID_tbl_Group_TF", SqlDbType.Int).Value = _ID_tbl_Group_TF;
            #endregion

            #region do command
            docommand(query);
            cmd.Parameters.Clear();
            #endregion

            #region  disConnect transaction
            disconnect();
            #endregion
        }
        /// <summary>
        /// Deletes only rows where both Type_tbl and ID_tbl match, so rows with the same ID_tbl
        /// under another Type_tbl are kept.
        /// </summary>
        public void Delete_BY_ID_Typ_tbl()
        {
            #region Connect Transaction
            DataAccessLayer.connect();
            #endregion

            #region insert youre query

            string query = @"delete tbl_Define_Pf where Type_tbl=@_Type_tbl and ID_tbl=@_ID_tbl";
            #endregion

            #region passing parameter
            cmd.Parameters.AddWithValue("_Type_tbl", SqlDbType.NVarChar).Value = _Type_tbl;
            cmd.Parameters.AddWithValue("_ID_tbl", SqlDbType.BigInt).Value = _ID_tbl;
            #endregion

            #region do command
            docommand(query);
            cmd.Parameters.Clear();
            #endregion

            #region  disConnect transaction
            disconnect();
            #endregion
        }
        /// <summary>
        /// Opens a connection, runs the caller's complete SQL text through dataselect, clears cmd's
        /// parameters and disconnects before returning the table.
        /// </summary>
        public DataTable select(string query)
        {
            #region define temprory variable
            System.Data.DataTable dt = new System.Data.DataTable();
            #endregion

            #region select row transaction
            DataAccessLayer.connect();
            dt = dataselect(query);
            cmd.Parameters.Clear();
            disconnect();
            #endregion

            #region return value
            return dt;
            #endregion
        }
        #endregion
    }
}
