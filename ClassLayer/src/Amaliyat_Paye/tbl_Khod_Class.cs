/*
 * Keeps one row of the tbl_Khod table in public fields and writes it to the database through the
 * command, connection and helpers inherited from DataAccessLayer. Callers fill the fields, then
 * call Insert, Update or Delete. Each of these opens a connection, binds the fields as parameters
 * on the shared cmd, runs the statement with docommand, clears the parameters and disconnects.
 * select runs caller-supplied query text the same way and returns the rows as a DataTable.
 */
using DataLayer;
using System;
using System.Data;
using System.Data.SqlClient;

namespace ClassLayer.Amaliyat_Paye
{
    public class tbl_Khod_Class : DataAccessLayer
    {
        /// <summary>
        /// Row key. Only Update and Delete use it, as the WHERE filter. Insert leaves the key
        /// column out, so the stored key never comes from this field.
        /// </summary>
        public int _ID_tbl_Khod;
        public int _Cod_Khod;
        public string _Nm_Khod;
        public string _SH_P_Khod;
        /// <summary>
        /// This field and the next are 64-bit and bind as BigInt, unlike Cod_Khod, which is a
        /// 32-bit int.
        /// </summary>
        public Int64 _Vz_Khod;
        public Int64 _Had_Vz_Er_Khod;
        public string _Had_Haj_Er_Khod;
        public string _DC_Khod;
        public string _Name_Ranande;
        public string _Nationalid_Ranande;
        public string _Tell_Ranande;
        public string _Address_Ranande;
        /// <summary>
        /// The two flags have explicit defaults, so a new instance that never sets them inserts
        /// Control_VKodro = 0 and State_Khod = 1. The string fields start as null.
        /// </summary>
        public bool _Control_VKodro = false;
        public bool _State_Khod = true;
        public void Insert()
        {
            // The connection is opened before the parameters are bound; Update and Delete follow
            // the same order.
            connect();
            string qry = @"insert into tbl_Khod(Cod_Khod,
                                                          Nm_Khod,
                                                          SH_P_Khod,
                                                          Vz_Khod,
                                                          Had_Vz_Er_Khod,
                                                          Had_Haj_Er_Khod,
                                                          DC_Khod,
                                                          Name_Ranande,
                                                          Nationalid_Ranande,
                                                          Tell_Ranande,
                                                          Address_Ranande,
                                                          Control_VKodro,
                                                          State_Khod) 
                                                          values(@_Cod_Khod,
                                                          @_Nm_Khod,
                                                          @_SH_P_Khod,
                                                          @_Vz_Khod,
                                                          @_Had_Vz_Er_Khod,
                                                          @_Had_Haj_Er_Khod,
                                                          @_DC_Khod,
                                                          @_Name_Ranande,
                                                          @_Nationalid_Ranande,
                                                          @_Tell_Ranande,
                                                          @_Address_Ranande,
                                                          @_Control_VKodro,
                                                          @_State_Khod)";
            // Parameter names leave out the leading @, and SqlClient matches them to the
            // @-prefixed placeholders in the statement text. Each of the thirteen placeholders
            // gets exactly one parameter in the lines below.
            cmd.Parameters.AddWithValue("_Cod_Khod", SqlDbType.Int).Value = _Cod_Khod;
            cmd.Parameters.AddWithValue("_Nm_Khod", SqlDbType.NVarChar).Value = _Nm_Khod;
            cmd.Parameters.AddWithValue("_SH_P_Khod", SqlDbType.NVarChar).Value = _SH_P_Khod;
            cmd.Parameters.AddWithValue("_Vz_Khod", SqlDbType.BigInt).Value = _Vz_Khod;
            cmd.Parameters.AddWithValue("_Had_Vz_Er_Khod", SqlDbType.BigInt).Value = _Had_Vz_Er_Khod;
            cmd.Parameters.AddWithValue("_Had_Haj_Er_Khod", SqlDbType.NVarChar).Value = _Had_Haj_Er_Khod;
            cmd.Parameters.AddWithValue("_DC_Khod", SqlDbType.NVarChar).Value = _DC_Khod;
            cmd.Parameters.AddWithValue("_Name_Ranande", SqlDbType.NVarChar).Value = _Name_Ranande;
            cmd.Parameters.AddWithValue("_Nationalid_Ranande", SqlDbType.NVarChar).Value = _Nationalid_Ranande;
            cmd.Parameters.AddWithValue("_Tell_Ranande", SqlDbType.NVarChar).Value = _Tell_Ranande;
            cmd.Parameters.AddWithValue("_Address_Ranande", SqlDbType.NVarChar).Value = _Address_Ranande;
            cmd.Parameters.AddWithValue("_Control_VKodro", SqlDbType.Bit).Value = _Control_VKodro;
            cmd.Parameters.AddWithValue("_State_Khod", SqlDbType.Bit).Value = _State_Khod;
            docommand(qry);
            // cmd is shared by every method of this object, so its parameters are cleared after
            // each statement. Otherwise the next call would find this call's parameters still
            // attached.
            cmd.Parameters.Clear();
            disconnect();
        }
        public void Update()
        {
            connect();
            // Rewrites every column of the row, including Cod_Khod, so all fields must hold the
            // intended values first. For example, an instance with only _ID_tbl_Khod and _Nm_Khod
            // set would also write 0 to Cod_Khod and both weight columns, false to Control_VKodro
            // and true to State_Khod.
            string qry = @"update tbl_Khod set Cod_Khod=@_Cod_Khod,
                                                          Nm_Khod=@_Nm_Khod,
                                                          SH_P_Khod=@_SH_P_Khod,
                                                          Vz_Khod=@_Vz_Khod,
                                                          Had_Vz_Er_Khod=@_Had_Vz_Er_Khod,
                                                          Had_Haj_Er_Khod=@_Had_Haj_Er_Khod,
                                                          DC_Khod=@_DC_Khod,
                                                          Name_Ranande=@_Name_Ranande,
                                                          Nationalid_Ranande=@_Nationalid_Ranande,
                                                          Tell_Ranande=@_Tell_Ranande,
                                                          Address_Ranande=@_Address_Ranande,
                                                          Control_VKodro=@_Control_VKodro,
                                                          State_Khod=@_State_Khod
                                                          where ID_tbl_Khod=@_ID_tbl_Khod";
            // The key parameter is added first here, which does not matter because SqlClient binds
            // parameters by name.
            cmd.Parameters.AddWithValue("_ID_tbl_Khod", SqlDbType.Int).Value = _ID_tbl_Khod;
            cmd.Parameters.AddWithValue("_Cod_Khod", SqlDbType.Int).Value = _Cod_Khod;
            cmd.Parameters.AddWithValue("_Nm_Khod", SqlDbType.NVarChar).Value = _Nm_Khod;
            cmd.Parameters.AddWithValue("_SH_P_Khod", SqlDbType.NVarChar).Value = _SH_P_Khod;
            cmd.Parameters.AddWithValue("_Vz_Khod", SqlDbType.BigInt).Value = _Vz_Khod;
            cmd.Parameters.AddWithValue("_Had_Vz_Er_Khod", SqlDbType.BigInt).Value = _Had_Vz_Er_Khod;
            cmd.Parameters.AddWithValue("_Had_Haj_Er_Khod", SqlDbType.NVarChar).Value = _Had_Haj_Er_Khod;
            cmd.Parameters.AddWithValue("_DC_Khod", SqlDbType.NVarChar).Value = _DC_Khod;
            cmd.Parameters.AddWithValue("_Name_Ranande", SqlDbType.NVarChar).Value = _Name_Ranande;
            cmd.Parameters.AddWithValue("_Nationalid_Ranande", SqlDbType.NVarChar).Value = _Nationalid_Ranande;
            cmd.Parameters.AddWithValue("_Tell_Ranande", SqlDbType.NVarChar).Value = _Tell_Ranande;
            cmd.Parameters.AddWithValue("_Address_Ranande", SqlDbType.NVarChar).Value = _Address_Ranande;
            cmd.Parameters.AddWithValue("_Control_VKodro", SqlDbType.Bit).Value = _Control_VKodro;
            cmd.Parameters.AddWithValue("_State_Khod", SqlDbType.Bit).Value = _State_Khod;
            docommand(qry);
            cmd.Parameters.Clear();
            disconnect();
        }
        public void Delete()
        {
            connect();
            // Removes the row whose key equals _ID_tbl_Khod; when no row matches, the statement
            // affects nothing.
            string qry = @"delete tbl_Khod where ID_tbl_Khod=@_ID_tbl_Khod";
            cmd.Parameters.AddWithValue("_ID_tbl_Khod", SqlDbType.Int).Value = _ID_tbl_Khod;
            docommand(qry);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// The query text goes to dataselect unchanged and no parameters are bound, so the caller
        /// supplies the complete SQL. Clearing afterwards leaves cmd empty for the next call.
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
