/*
 * Maps rows of table tbl_F_Aglm_Rsd_HV to public fields and writes them with parameterized SQL.
 * Callers set the fields, then call a method that binds them and runs one statement. Each
 * operation exists in two forms. The plain methods call connect, run through cmd and docommand,
 * then disconnect. The _Taransaction methods bind to cmd1, run through docommand1, call neither
 * connect nor disconnect, and return a bool. Rows are grouped by the pair ID_tbl_F and Type_tbl_F,
 * and inserts and group deletes take ID_tbl_SalMaly from GlobalVars rather than from the instance.
 */
using System;
using System.Data;
using DataLayer;

namespace ClassLayer.Anbar_Gardany
{
    /// <summary>
    /// Public fields are the only state and nothing is validated, so whatever a field holds when a
    /// method runs is what gets written or matched. _V_Fare starts at 0; the other fields keep
    /// their type defaults until the caller sets them.
    /// </summary>
    public class tbl_F_Aglm_Rsd_HV_Class : DataAccessLayer
    {


        /// <summary>
        /// Read only by the update and delete methods. Neither insert method writes or sets it, so
        /// after an insert it still holds whatever the caller left there.
        /// </summary>
        public long _ID_tbl_F_Aglm_Rsd_HV;
        public long _ID_tbl_Kala;
        public int _ID_tblVahede_Kala;
        public double _ID_tbl_Anbar;
        public double _V_Asl;
        public double _V_Fare = 0;
        public double _Tedad;
        public long _ID_tbl_F;
        /// <summary>
        /// Together with _ID_tbl_F, picks the group of rows that the two group-delete methods
        /// remove.
        /// </summary>
        public string _Type_tbl_F;
        public int _ID_tbl_SalMaly;

        /// <summary>
        /// Adds one row from the current fields. The key column ID_tbl_F_Aglm_Rsd_HV is not in the
        /// column list, so the instance's key field is neither used nor filled in.
        /// </summary>
        public void Insert()
        {
            connect();

            string query = @"insert into tbl_F_Aglm_Rsd_HV(ID_tbl_Kala,
                                                           ID_tblVahede_Kala,
                                                           ID_tbl_Anbar,
                                                           V_Asl,
                                                           V_Fare,
                                                           Tedad,
                                                           ID_tbl_F,
                                                           Type_tbl_F,
                                                           ID_tbl_SalMaly) 
                                                           values(@_ID_tbl_Kala,
                                                           @_ID_tblVahede_Kala,
                                                           @_ID_tbl_Anbar,
                                                           @_V_Asl,
                                                           @_V_Fare,
                                                           @_Tedad,
                                                           @_ID_tbl_F,
                                                           @_Type_tbl_F,
                                                           @_ID_tbl_SalMaly)";

            cmd.Parameters.AddWithValue("_ID_tbl_Kala", SqlDbType.BigInt).Value = _ID_tbl_Kala;
            cmd.Parameters.AddWithValue("_ID_tblVahede_Kala", SqlDbType.Int).Value = _ID_tblVahede_Kala;
            cmd.Parameters.AddWithValue("_ID_tbl_Anbar", SqlDbType.Int).Value = _ID_tbl_Anbar;
            cmd.Parameters.AddWithValue("_V_Asl", SqlDbType.Decimal).Value = _V_Asl;
            cmd.Parameters.AddWithValue("_V_Fare", SqlDbType.Decimal).Value = _V_Fare;
            cmd.Parameters.AddWithValue("_Tedad", SqlDbType.Decimal).Value = _Tedad;
            cmd.Parameters.AddWithValue("_ID_tbl_F", SqlDbType.BigInt).Value = _ID_tbl_F;
            cmd.Parameters.AddWithValue("_Type_tbl_F", SqlDbType.NVarChar).Value = _Type_tbl_F;
            // The stored ID_tbl_SalMaly comes from GlobalVars.Global_ID_tbl_SalMaly, not from the
            // instance. Rows inserted here therefore match a later group delete run under the same
            // global value.
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;

            docommand(query);
            // cmd is an inherited field reused by every method on this instance, so clearing
            // leaves it with an empty parameter list for the next statement.
            cmd.Parameters.Clear();

            disconnect();
        }
        /// <summary>
        /// Rewrites ID_tbl_Kala, ID_tblVahede_Kala, ID_tbl_Anbar, V_Asl, V_Fare and Tedad for the
        /// row whose key equals _ID_tbl_F_Aglm_Rsd_HV. ID_tbl_F, Type_tbl_F and ID_tbl_SalMaly are
        /// not in the SET list, so a row keeps its group. A key that matches no row changes
        /// nothing.
        /// </summary>
        public void Update()
        {
            connect();

            string query = @"update tbl_F_Aglm_Rsd_HV set ID_tbl_Kala=@_ID_tbl_Kala,
                                                 ID_tblVahede_Kala=@_ID_tblVahede_Kala,
                                                 ID_tbl_Anbar=@_ID_tbl_Anbar,
                                                 V_Asl=@_V_Asl,
                                                 V_Fare=@_V_Fare,
                                                 Tedad=@_Tedad
                                                 where ID_tbl_F_Aglm_Rsd_HV=@_ID_tbl_F_Aglm_Rsd_HV";

            cmd.Parameters.AddWithValue("_ID_tbl_F_Aglm_Rsd_HV", SqlDbType.BigInt).Value = _ID_tbl_F_Aglm_Rsd_HV;
            cmd.Parameters.AddWithValue("_ID_tbl_Kala", SqlDbType.BigInt).Value = _ID_tbl_Kala;
            cmd.Parameters.AddWithValue("_ID_tblVahede_Kala", SqlDbType.Int).Value = _ID_tblVahede_Kala;
            cmd.Parameters.AddWithValue("_ID_tbl_Anbar", SqlDbType.Int).Value = _ID_tbl_Anbar;
            cmd.Parameters.AddWithValue("_V_Asl", SqlDbType.Decimal).Value = _V_Asl;
            cmd.Parameters.AddWithValue("_V_Fare", SqlDbType.Decimal).Value = _V_Fare;
            cmd.Parameters.AddWithValue("_Tedad", SqlDbType.Decimal).Value = _Tedad;

            docommand(query);
            cmd.Parameters.Clear();

            disconnect();
        }
        /// <summary>
        /// Removes rows whose key equals _ID_tbl_F_Aglm_Rsd_HV. Unlike the group delete, it does
        /// not filter on ID_tbl_SalMaly.
        /// </summary>
        public void Delete()
        {
            connect();

            string query = @"delete tbl_F_Aglm_Rsd_HV where ID_tbl_F_Aglm_Rsd_HV=@_ID_tbl_F_Aglm_Rsd_HV";
            cmd.Parameters.AddWithValue("_ID_tbl_F_Aglm_Rsd_HV", SqlDbType.BigInt).Value = _ID_tbl_F_Aglm_Rsd_HV;
            docommand(query);

            cmd.Parameters.Clear();

            disconnect();
        }
        /// <summary>
        /// Removes every row that shares _ID_tbl_F and _Type_tbl_F under the global ID_tbl_SalMaly,
        /// which may be many rows or none. For example, with _ID_tbl_F = 15, all rows stored under
        /// 15 with that type for the current global value go in one statement, while rows under 15
        /// with another type stay.
        /// </summary>
        public void Delete_BY_ID_And_Type_tbl_Factor()
        {
            connect();

            string query = @"delete tbl_F_Aglm_Rsd_HV where ID_tbl_F=@_ID_tbl_F 
                                               and   Type_tbl_F=@_Type_tbl_F 
                                               and   ID_tbl_SalMaly=@_ID_tbl_SalMaly";
            cmd.Parameters.AddWithValue("_ID_tbl_F", SqlDbType.BigInt).Value = _ID_tbl_F;
            cmd.Parameters.AddWithValue("_Type_tbl_F", SqlDbType.NVarChar).Value = _Type_tbl_F;
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;

            docommand(query);

            cmd.Parameters.Clear();

            disconnect();
        }

        /// <summary>
        /// Runs the caller's SQL text as given, with no parameters bound by this method, between
        /// connect and disconnect. The empty DataTable created first is replaced by whatever
        /// dataselect returns.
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
        /// <summary>
        /// Same insert and bindings as Insert, but on cmd1 and without connect or disconnect.
        /// Returns docommand1's result, and returns false if anything in the try block throws.
        /// </summary>
        public bool Insert_Taransaction()
        {

            try
            {

                string query = @"insert into tbl_F_Aglm_Rsd_HV(ID_tbl_Kala,
                                                           ID_tblVahede_Kala,
                                                           ID_tbl_Anbar,
                                                           V_Asl,
                                                           V_Fare,
                                                           Tedad,
                                                           ID_tbl_F,
                                                           Type_tbl_F,
                                                           ID_tbl_SalMaly) 
                                                           values(@_ID_tbl_Kala,
                                                           @_ID_tblVahede_Kala,
                                                           @_ID_tbl_Anbar,
                                                           @_V_Asl,
                                                           @_V_Fare,
                                                           @_Tedad,
                                                           @_ID_tbl_F,
                                                           @_Type_tbl_F,
                                                           @_ID_tbl_SalMaly)";

                cmd1.Parameters.AddWithValue("_ID_tbl_Kala", SqlDbType.BigInt).Value = _ID_tbl_Kala;
                cmd1.Parameters.AddWithValue("_ID_tblVahede_Kala", SqlDbType.Int).Value = _ID_tblVahede_Kala;
                cmd1.Parameters.AddWithValue("_ID_tbl_Anbar", SqlDbType.Int).Value = _ID_tbl_Anbar;
                cmd1.Parameters.AddWithValue("_V_Asl", SqlDbType.Decimal).Value = _V_Asl;
                cmd1.Parameters.AddWithValue("_V_Fare", SqlDbType.Decimal).Value = _V_Fare;
                cmd1.Parameters.AddWithValue("_Tedad", SqlDbType.Decimal).Value = _Tedad;
                cmd1.Parameters.AddWithValue("_ID_tbl_F", SqlDbType.BigInt).Value = _ID_tbl_F;
                cmd1.Parameters.AddWithValue("_Type_tbl_F", SqlDbType.NVarChar).Value = _Type_tbl_F;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;

                // Parameters are cleared on both outcomes, so the next statement run on cmd1
                // starts with none left from this insert.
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
        /// <summary>
        /// The cmd1 form of Update, with the same SET list and key. Returns true only when
        /// docommand1 reports success and false on any exception.
        /// </summary>
        public bool Update_Taransaction()
        {
            try
            {
                string query = @"update tbl_F_Aglm_Rsd_HV set ID_tbl_Kala=@_ID_tbl_Kala,
                                                 ID_tblVahede_Kala=@_ID_tblVahede_Kala,
                                                 ID_tbl_Anbar=@_ID_tbl_Anbar,
                                                 V_Asl=@_V_Asl,
                                                 V_Fare=@_V_Fare,
                                                 Tedad=@_Tedad
                                                 where ID_tbl_F_Aglm_Rsd_HV=@_ID_tbl_F_Aglm_Rsd_HV";

                cmd1.Parameters.AddWithValue("_ID_tbl_F_Aglm_Rsd_HV", SqlDbType.BigInt).Value = _ID_tbl_F_Aglm_Rsd_HV;
                cmd1.Parameters.AddWithValue("_ID_tbl_Kala", SqlDbType.BigInt).Value = _ID_tbl_Kala;
                cmd1.Parameters.AddWithValue("_ID_tblVahede_Kala", SqlDbType.Int).Value = _ID_tblVahede_Kala;
                cmd1.Parameters.AddWithValue("_ID_tbl_Anbar", SqlDbType.Int).Value = _ID_tbl_Anbar;
                cmd1.Parameters.AddWithValue("_V_Asl", SqlDbType.Decimal).Value = _V_Asl;
                cmd1.Parameters.AddWithValue("_V_Fare", SqlDbType.Decimal).Value = _V_Fare;
                cmd1.Parameters.AddWithValue("_Tedad", SqlDbType.Decimal).Value = _Tedad;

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
        /// <summary>
        /// The cmd1 form of Delete, matching only on the key. Its result follows docommand1, and it
        /// returns false on any exception.
        /// </summary>
        public bool Delete_Taransaction()
        {
            try
            {
                string query = @"delete tbl_F_Aglm_Rsd_HV where ID_tbl_F_Aglm_Rsd_HV=@_ID_tbl_F_Aglm_Rsd_HV";
                cmd1.Parameters.AddWithValue("_ID_tbl_F_Aglm_Rsd_HV", SqlDbType.BigInt).Value = _ID_tbl_F_Aglm_Rsd_HV;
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
        /// <summary>
        /// The cmd1 form of the group delete, matching ID_tbl_F, Type_tbl_F and the global
        /// ID_tbl_SalMaly. It may remove several rows in one statement.
        /// </summary>
        public bool Delete_BY_ID_And_Type_tbl_Factor_Taransaction()
        {
            try
            {
                string query = @"delete tbl_F_Aglm_Rsd_HV where ID_tbl_F=@_ID_tbl_F 
                                               and   Type_tbl_F=@_Type_tbl_F 
                                               and   ID_tbl_SalMaly=@_ID_tbl_SalMaly";
                cmd1.Parameters.AddWithValue("_ID_tbl_F", SqlDbType.BigInt).Value = _ID_tbl_F;
                cmd1.Parameters.AddWithValue("_Type_tbl_F", SqlDbType.NVarChar).Value = _Type_tbl_F;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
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

        /// <summary>
        /// Runs the caller's SQL through dataselect1 on cmd1 without connect or disconnect,
        /// matching the other cmd1 methods, then clears cmd1's parameters.
        /// </summary>
        public DataTable select_Taransaction(string query)
        {
            DataTable dt = new DataTable();
            dt = dataselect1(query);
            cmd1.Parameters.Clear();
            return dt;
        }
    }
}
