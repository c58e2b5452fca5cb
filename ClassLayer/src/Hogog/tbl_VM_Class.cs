/*
 * Reads and writes rows of table tbl_VM, using the connection and cmd inherited from
 * DataAccessLayer, with the public fields holding one row's values. Each write method connects,
 * binds the fields as parameters on cmd, runs its SQL, clears the parameters and disconnects, so
 * set the fields before calling it.
 */
using DataLayer;
using System.Data;
using System.Data.SqlClient;

namespace ClassLayer.Hogog
{
    public class tbl_VM_Class : DataAccessLayer
    {

        /// <summary>
        /// Update and Delete use this key to find the row; Insert does not send it.
        /// </summary>
        public int _ID_tbl_VM;
        public string _Nam_VM;
        public int _Cod_VM;
        public bool _chkBime_VM;

        public void Insert()
        {
            connect();
            string cmdtext = @"insert into tbl_VM(Nam_VM,Cod_VM,chkBime_VM)
                                                values(@_Nam_VM,@_Cod_VM,@_chkBime_VM)";

            cmd.Parameters.AddWithValue("_Nam_VM", SqlDbType.NVarChar).Value = _Nam_VM;
            cmd.Parameters.AddWithValue("_Cod_VM", SqlDbType.NVarChar).Value = _Cod_VM;
            cmd.Parameters.AddWithValue("_chkBime_VM", SqlDbType.Bit).Value = _chkBime_VM;

            docommand(cmdtext);
            // cmd outlives this call, so its parameters are emptied before the next method adds
            // its own under the same names.
            cmd.Parameters.Clear();
            disconnect();

        }

        public void Update()
        {
            connect();
            // If no row has this ID_tbl_VM, no row changes.
            string cmdtext = @"update tbl_VM set Nam_VM=@_Nam_VM,Cod_VM=@_Cod_VM,chkBime_VM=@_chkBime_VM
                                                where ID_tbl_VM=@_ID_tbl_VM";

            cmd.Parameters.AddWithValue("_ID_tbl_VM", SqlDbType.Int).Value = _ID_tbl_VM;
            cmd.Parameters.AddWithValue("_Nam_VM", SqlDbType.NVarChar).Value = _Nam_VM;
            cmd.Parameters.AddWithValue("_Cod_VM", SqlDbType.NVarChar).Value = _Cod_VM;
            cmd.Parameters.AddWithValue("_chkBime_VM", SqlDbType.Bit).Value = _chkBime_VM;

            docommand(cmdtext);
            cmd.Parameters.Clear();
            disconnect();
        }

        public void Delete()
        {
            connect();
            string cmdtext = @"delete tbl_VM where ID_tbl_VM=@_ID_tbl_VM";

            cmd.Parameters.AddWithValue("_ID_tbl_VM", SqlDbType.Int).Value = _ID_tbl_VM;

            docommand(cmdtext);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// The query text is run as given, with no parameters, and its result replaces the empty
        /// table created first.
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
