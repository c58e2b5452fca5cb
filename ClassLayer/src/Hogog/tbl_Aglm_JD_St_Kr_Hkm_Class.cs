/*
 * Maps one tbl_Aglm_JD_St_Kr_Hkm row onto int fields and inserts, updates or deletes it with
 * parameterized statements on the inherited cmd, opening with connect and closing with disconnect
 * on each call. The caller sets the fields and then calls a method, and select runs a ready-made
 * query string and returns the rows.
 */
using DataLayer;
using System.Data;
using System.Data.SqlClient;

namespace ClassLayer.Hogog
{
    public class tbl_Aglm_JD_St_Kr_Hkm_Class : DataAccessLayer
    {
        /// <summary>
        /// Row key used by Update and Delete. Insert leaves it out of the column list, so a new
        /// row's key comes from the table and is not read back into this field.
        /// </summary>
        public long _ID_tbl_Aglm_JD_St_Kr_Hkm;
        /// <summary>
        /// Written only by Insert; the update statement does not change it.
        /// </summary>
        public int _ID_tbl_JD_Sat_Kr_Hkm;

        public int _Mh;
        public int _Rz;
        public int _Jome;
        public int _GJome;
        public int _Td_Rz_Kar;
        public int _JM_Sat_Kar;
        #region sabt por rahah
        public void Insert()
        {
            connect();
            string insert = @"insert into tbl_Aglm_JD_St_Kr_Hkm(ID_tbl_JD_Sat_Kr_Hkm,
                                                Mh,
                                                Rz,
                                                Jome,
                                                GJome,
                                                Td_Rz_Kar,
                                                JM_Sat_Kar)
                                                values(@_ID_tbl_JD_Sat_Kr_Hkm,
                                                @_Mh,
                                                @_Rz,
                                                @_Jome,
                                                @_GJome,
                                                @_Td_Rz_Kar,
                                                @_JM_Sat_Kar)";
            cmd.Parameters.AddWithValue("_ID_tbl_Aglm_JD_St_Kr_Hkm", SqlDbType.BigInt).Value = _ID_tbl_Aglm_JD_St_Kr_Hkm;
            cmd.Parameters.AddWithValue("_ID_tbl_JD_Sat_Kr_Hkm", SqlDbType.Int).Value = _ID_tbl_JD_Sat_Kr_Hkm;
            cmd.Parameters.AddWithValue("_Mh", SqlDbType.Int).Value = _Mh;
            cmd.Parameters.AddWithValue("_Rz", SqlDbType.Int).Value = _Rz;
            cmd.Parameters.AddWithValue("_Jome", SqlDbType.Int).Value = _Jome;
            cmd.Parameters.AddWithValue("_GJome", SqlDbType.Int).Value = _GJome;
            cmd.Parameters.AddWithValue("_Td_Rz_Kar", SqlDbType.Int).Value = _Td_Rz_Kar;
            cmd.Parameters.AddWithValue("_JM_Sat_Kar", SqlDbType.Int).Value = _JM_Sat_Kar;
            // Nothing is returned, so the caller cannot tell from this call how many rows were
            // written.
            docommand(insert);
            cmd.Parameters.Clear();
            disconnect();
        }
        public void Update()
        {
            connect();
            // Changes the six values of the row matched by key alone. Mh is one of the updated
            // values here, unlike Delete, where it is part of the match.
            string update = @"update tbl_Aglm_JD_St_Kr_Hkm set Mh=@_Mh,
                                                             Rz=@_Rz,
                                                             Jome=@_Jome,
                                                             GJome=@_GJome,
                                                             Td_Rz_Kar=@_Td_Rz_Kar,
                                                             JM_Sat_Kar=@_JM_Sat_Kar
                                                where ID_tbl_Aglm_JD_St_Kr_Hkm=@_ID_tbl_Aglm_JD_St_Kr_Hkm";
            cmd.Parameters.AddWithValue("_ID_tbl_Aglm_JD_St_Kr_Hkm", SqlDbType.BigInt).Value = _ID_tbl_Aglm_JD_St_Kr_Hkm;
            cmd.Parameters.AddWithValue("_ID_tbl_JD_Sat_Kr_Hkm", SqlDbType.Int).Value = _ID_tbl_JD_Sat_Kr_Hkm;
            cmd.Parameters.AddWithValue("_Mh", SqlDbType.Int).Value = _Mh;
            cmd.Parameters.AddWithValue("_Rz", SqlDbType.Int).Value = _Rz;
            cmd.Parameters.AddWithValue("_Jome", SqlDbType.Int).Value = _Jome;
            cmd.Parameters.AddWithValue("_GJome", SqlDbType.Int).Value = _GJome;
            cmd.Parameters.AddWithValue("_Td_Rz_Kar", SqlDbType.Int).Value = _Td_Rz_Kar;
            cmd.Parameters.AddWithValue("_JM_Sat_Kar", SqlDbType.Int).Value = _JM_Sat_Kar;
            docommand(update);
            // Clearing is needed because cmd is reused and the next statement would otherwise see
            // these parameter names again.
            cmd.Parameters.Clear();
            disconnect();
        }
        public void Delete()
        {
            connect();
            // A row is removed only if both the key and Mh match. For example, with
            // _ID_tbl_Aglm_JD_St_Kr_Hkm = 5 and _Mh = 3, a row with key 5 but Mh 4 stays.
            string delete = "delete tbl_Aglm_JD_St_Kr_Hkm where ID_tbl_Aglm_JD_St_Kr_Hkm=@_ID_tbl_Aglm_JD_St_Kr_Hkm and Mh=@_Mh";
            cmd.Parameters.AddWithValue("_ID_tbl_Aglm_JD_St_Kr_Hkm", SqlDbType.BigInt).Value = _ID_tbl_Aglm_JD_St_Kr_Hkm;
            cmd.Parameters.AddWithValue("_Mh", SqlDbType.Int).Value = _Mh;
            docommand(delete);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Runs the caller's query text with no parameters bound, so any values must already be in
        /// the string; cmd is cleared and disconnected afterwards.
        /// </summary>
        public DataTable select(string query)
        {
            DataTable data = new DataTable();
            connect();
            data = dataselect(query);
            cmd.Parameters.Clear();
            disconnect();
            return data;
        }
        #endregion
    }
}
