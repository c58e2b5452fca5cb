/*
 * Keeps the tbl_Aglm_BKH_Mkhs table in step with values the caller first puts in the public
 * fields, with one SQL statement per method. Each write method opens the connection and fills the
 * inherited shared command cmd with named parameters. It then runs its statement through
 * docommand, clears the parameters so the next call on the same instance starts with none, and
 * disconnects. The select method instead runs SQL text written by the caller and hands back the
 * resulting DataTable.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ClassLayer.Hogog
{
    public class tbl_Aglm_BKH_Mkhs_Class : DataLayer.DataAccessLayer
    {
        /// <summary>
        /// Key of the row. Only Update, Update_M_Mkhs and Delete use it to pick rows. Insert leaves
        /// that column out of its column list, and a field never set stays 0.
        /// </summary>
        public Int64 _ID_tbl_Aglm_BKH_Mkhs;
        public Int64 _ID_tbl_BKH_Mkhs;
        public Int64 _ID_tbl_TarafHesab;
        public int _D_Mkhs;
        public int _H_Mkhs;
        public int _M_Mkhs;

        /// <summary>
        /// Writes every field except _ID_tbl_Aglm_BKH_Mkhs into a new row, using the fields'
        /// current values.
        /// </summary>
        public void Insert()
        {
            connect();
            string query = @"insert into tbl_Aglm_BKH_Mkhs(ID_tbl_BKH_Mkhs,ID_tbl_TarafHesab,
                                                D_Mkhs,
                                                H_Mkhs,M_Mkhs)
                                                values(@_ID_tbl_BKH_Mkhs,@_ID_tbl_TarafHesab,
                                                @_D_Mkhs,
                                                @_H_Mkhs,@_M_Mkhs)";
            // Parameters are bound to the @-names in the query by name, so the order they are
            // added in need not follow the column list.
            cmd.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
            cmd.Parameters.AddWithValue("_ID_tbl_BKH_Mkhs", SqlDbType.BigInt).Value = _ID_tbl_BKH_Mkhs;
            cmd.Parameters.AddWithValue("_D_Mkhs", SqlDbType.BigInt).Value = _D_Mkhs;
            cmd.Parameters.AddWithValue("_H_Mkhs", SqlDbType.Decimal).Value = _H_Mkhs;
            cmd.Parameters.AddWithValue("_M_Mkhs", SqlDbType.Decimal).Value = _M_Mkhs;
            docommand(query);
            // Clearing after the run matters because cmd belongs to the instance. Without it, the
            // next method called on this object would add a second parameter under the same name.
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Rewrites D_Mkhs, H_Mkhs and M_Mkhs for rows whose ID_tbl_Aglm_BKH_Mkhs equals the field.
        /// ID_tbl_BKH_Mkhs and ID_tbl_TarafHesab keep their stored values.
        /// </summary>
        public void Update()
        {
            connect();
            string query = @"update tbl_Aglm_BKH_Mkhs set D_Mkhs=@_D_Mkhs,H_Mkhs=@_H_Mkhs,M_Mkhs=@_M_Mkhs
                                                where ID_tbl_Aglm_BKH_Mkhs=@_ID_tbl_Aglm_BKH_Mkhs";
            cmd.Parameters.AddWithValue("_ID_tbl_Aglm_BKH_Mkhs", SqlDbType.BigInt).Value = _ID_tbl_Aglm_BKH_Mkhs;
            cmd.Parameters.AddWithValue("_D_Mkhs", SqlDbType.BigInt).Value = _D_Mkhs;
            cmd.Parameters.AddWithValue("_H_Mkhs", SqlDbType.Decimal).Value = _H_Mkhs;
            cmd.Parameters.AddWithValue("_M_Mkhs", SqlDbType.Decimal).Value = _M_Mkhs;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Changes only M_Mkhs for the keyed row, leaving D_Mkhs and H_Mkhs as stored.
        /// </summary>
        public void Update_M_Mkhs()
        {
            connect();
            string query = @"update tbl_Aglm_BKH_Mkhs set M_Mkhs=@_M_Mkhs
                                                where ID_tbl_Aglm_BKH_Mkhs=@_ID_tbl_Aglm_BKH_Mkhs";
            cmd.Parameters.AddWithValue("_ID_tbl_Aglm_BKH_Mkhs", SqlDbType.BigInt).Value = _ID_tbl_Aglm_BKH_Mkhs;
            cmd.Parameters.AddWithValue("_M_Mkhs", SqlDbType.Decimal).Value = _M_Mkhs;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Picks rows by the pair ID_tbl_TarafHesab and D_Mkhs instead of by key, so every row
        /// sharing that pair gets the new H_Mkhs. For example, with _ID_tbl_TarafHesab = 12 and
        /// _D_Mkhs = 3, all rows holding both values change, and nothing changes if none match.
        /// </summary>
        public void Update1()
        {
            connect();
            string query = @"update tbl_Aglm_BKH_Mkhs set H_Mkhs=@_H_Mkhs
                                                where ID_tbl_TarafHesab=@_ID_tbl_TarafHesab and D_Mkhs=@_D_Mkhs";
            cmd.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
            cmd.Parameters.AddWithValue("_D_Mkhs", SqlDbType.BigInt).Value = _D_Mkhs;
            cmd.Parameters.AddWithValue("_H_Mkhs", SqlDbType.Decimal).Value = _H_Mkhs;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        public void Delete()
        {
            connect();
            string query = @"delete tbl_Aglm_BKH_Mkhs where ID_tbl_Aglm_BKH_Mkhs=@_ID_tbl_Aglm_BKH_Mkhs";
            cmd.Parameters.AddWithValue("_ID_tbl_Aglm_BKH_Mkhs", SqlDbType.BigInt).Value = _ID_tbl_Aglm_BKH_Mkhs;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Removes every row for the given ID_tbl_TarafHesab, whatever its D_Mkhs or
        /// ID_tbl_BKH_Mkhs.
        /// </summary>
        public void Delete_BY_ID_tbl_TarafHesab()
        {
            connect();
            string query = @"delete tbl_Aglm_BKH_Mkhs where ID_tbl_TarafHesab=@_ID_tbl_TarafHesab";
            cmd.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Removes all rows tied to the given ID_tbl_BKH_Mkhs, across every ID_tbl_TarafHesab.
        /// </summary>
        public void Delete_BY_ID_tbl_BKH_Mkhs()
        {
            connect();
            string query = @"delete tbl_Aglm_BKH_Mkhs where ID_tbl_BKH_Mkhs=@_ID_tbl_BKH_Mkhs";
            cmd.Parameters.AddWithValue("_ID_tbl_BKH_Mkhs", SqlDbType.BigInt).Value = _ID_tbl_BKH_Mkhs;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Filters on D_Mkhs alone, so matching rows are removed for every ID_tbl_TarafHesab and
        /// ID_tbl_BKH_Mkhs at once.
        /// </summary>
        public void Delete_BY_D_Mkhs()
        {
            connect();
            string query = @"delete tbl_Aglm_BKH_Mkhs where D_Mkhs=@_D_Mkhs";
            cmd.Parameters.AddWithValue("_D_Mkhs", SqlDbType.BigInt).Value = _D_Mkhs;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Runs the query text exactly as given, so any filter values must already be inside the
        /// string. The empty DataTable made first is replaced by whatever dataselect returns.
        /// </summary>
        public DataTable select(string query)
        {
            DataTable dt = new DataTable();
            connect();//baz kardan connection//
            dt = dataselect(query);//vared tabl datatable mishavad//
            cmd.Parameters.Clear();
            disconnect();//baste shodan connection//

            return dt;
        }
    }
}
