/*
 * Maintains table tbl_Morakhasi. Callers set the public fields, then Insert, Update or Delete
 * binds them as named parameters on the inherited cmd and runs one statement between connect and
 * disconnect, while select runs a query the caller has written in the same way. Each method clears
 * cmd's parameters before disconnecting, so the next call starts empty.
 */
using System;
using System.Windows.Forms;
using DataLayer;
using System.Data;
using System.Data.SqlClient;

namespace ClassLayer.Hogog
{
    public class tbl_Morakhasi_Class : DataAccessLayer
    {
        public int _ID_tbl_Morakhasi;
        public String _Nam_Morakhasi;
        public String _Cod_Morakhasi;
        public bool _Morkhs_Ba_Hog;
        public int _Type_Morakhasi;

        public void Insert()
        {
            connect();
            String query = @"insert into tbl_Morakhasi(Nam_Morakhasi,Cod_Morakhasi,Morkhs_Ba_Hog,Type_Morakhasi)
                                                values(@_Nam_Morakhasi,@_Cod_Morakhasi,@_Morkhs_Ba_Hog,@_Type_Morakhasi)";
            cmd.Parameters.AddWithValue("_Nam_Morakhasi", System.Data.SqlDbType.NVarChar).Value = _Nam_Morakhasi;
            cmd.Parameters.AddWithValue("_Cod_Morakhasi", System.Data.SqlDbType.NVarChar).Value = _Cod_Morakhasi;
            // The bool is sent as the parameter value, which SQL Server stores as bit 1 or 0.
            cmd.Parameters.AddWithValue("_Morkhs_Ba_Hog", System.Data.SqlDbType.Bit).Value = _Morkhs_Ba_Hog;
            cmd.Parameters.AddWithValue("_Type_Morakhasi", System.Data.SqlDbType.Int).Value = _Type_Morakhasi;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Overwrites all four columns of the row with key _ID_tbl_Morakhasi, so every field must
        /// hold its intended value, not only the one being changed.
        /// </summary>
        public void Update()
        {
            connect();
            String query = @"update tbl_Morakhasi set Nam_Morakhasi=@_Nam_Morakhasi,
                                                      Cod_Morakhasi=@_Cod_Morakhasi,
                                                      Morkhs_Ba_Hog=@_Morkhs_Ba_Hog,
                                                      Type_Morakhasi=@_Type_Morakhasi
                                                where ID_tbl_Morakhasi=@_ID_tbl_Morakhasi";
            cmd.Parameters.AddWithValue("_ID_tbl_Morakhasi", System.Data.SqlDbType.Int).Value = _ID_tbl_Morakhasi;
            cmd.Parameters.AddWithValue("_Nam_Morakhasi", System.Data.SqlDbType.NVarChar).Value = _Nam_Morakhasi;
            cmd.Parameters.AddWithValue("_Cod_Morakhasi", System.Data.SqlDbType.NVarChar).Value = _Cod_Morakhasi;
            cmd.Parameters.AddWithValue("_Morkhs_Ba_Hog", System.Data.SqlDbType.Bit).Value = _Morkhs_Ba_Hog;
            cmd.Parameters.AddWithValue("_Type_Morakhasi", System.Data.SqlDbType.Int).Value = _Type_Morakhasi;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Removes the row with key _ID_tbl_Morakhasi; no other field is read.
        /// </summary>
        public void Delete()
        {
            connect();
            String query = "delete tbl_Morakhasi where ID_tbl_Morakhasi=@_ID_tbl_Morakhasi";
            cmd.Parameters.AddWithValue("_ID_tbl_Morakhasi", System.Data.SqlDbType.Int).Value = _ID_tbl_Morakhasi;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Returns the table produced by running the given SQL text unchanged; no parameters are
        /// bound, so any values must already be in the text.
        /// </summary>
        public DataTable select(string query)
        {
            var dt = new DataTable();
            connect();
            dt = dataselect(query);
            cmd.Parameters.Clear();
            disconnect();
            return dt;
        }
    }
}
