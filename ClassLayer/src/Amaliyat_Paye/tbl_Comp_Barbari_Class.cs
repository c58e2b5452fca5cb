/*
 * Maps one row of tbl_Comp_Barbari onto public fields and writes it with parameterized insert,
 * update and delete statements. It also has a select that runs whatever query text it is given.
 * Callers fill the fields first and then call one method. Each method opens the connection with
 * connect and runs its command on the shared cmd object inherited from DataAccessLayer. It then
 * clears cmd's parameters so the next call starts with none, and closes with disconnect.
 */
using DataLayer;
using System.Data;

namespace ClassLayer.Amaliyat_Paye
{
    public class tbl_Comp_Barbari_Class : DataAccessLayer
    {
        /// <summary>
        /// Row key. Only Update and Delete read it, to pick the row; Insert never reads it.
        /// </summary>
        public int _ID_tbl_Comp_Barbari;
        public string _Nam_Comp_Barbari;
        public string _Tell1_Comp_Barbari;
        public string _Tell2_Comp_Barbari;
        public string _Address1_Comp_Barbari;
        public string _Address2_Comp_Barbari;
        /// <summary>
        /// Defaults to true, so a record inserted without setting this field is stored with the bit
        /// set.
        /// </summary>
        public bool _State_Comp_Barbari = true;

        /// <summary>
        /// The key column is not in the column list, so _ID_tbl_Comp_Barbari is not read here.
        /// There is no try/catch, so if docommand throws, the method leaves before the parameter
        /// clear and the disconnect.
        /// </summary>
        public void Insert()
        {
            connect();
            string Q = @"insert into tbl_Comp_Barbari(Nam_Comp_Barbari,
                                                   Tell1_Comp_Barbari,
                                                   Tell2_Comp_Barbari, 
                                                   Address1_Comp_Barbari,
                                                   Address2_Comp_Barbari,
                                                   State_Comp_Barbari) 
                                                   values(@_Nam_Comp_Barbari,
                                                   @_Tell1_Comp_Barbari,
                                                   @_Tell2_Comp_Barbari,
                                                   @_Address1_Comp_Barbari,
                                                   @_Address2_Comp_Barbari,
                                                   @_State_Comp_Barbari)";
            cmd.Parameters.AddWithValue("_Nam_Comp_Barbari", SqlDbType.NVarChar).Value = _Nam_Comp_Barbari;
            cmd.Parameters.AddWithValue("_Tell1_Comp_Barbari", SqlDbType.NVarChar).Value = _Tell1_Comp_Barbari;
            cmd.Parameters.AddWithValue("_Tell2_Comp_Barbari", SqlDbType.NVarChar).Value = _Tell2_Comp_Barbari;
            cmd.Parameters.AddWithValue("_Address1_Comp_Barbari", SqlDbType.NVarChar).Value = _Address1_Comp_Barbari;
            cmd.Parameters.AddWithValue("_Address2_Comp_Barbari", SqlDbType.NVarChar).Value = _Address2_Comp_Barbari;
            cmd.Parameters.AddWithValue("_State_Comp_Barbari", SqlDbType.Bit).Value = _State_Comp_Barbari;

            docommand(Q);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Overwrites all six data columns of the row whose key equals _ID_tbl_Comp_Barbari. Every
        /// field must therefore hold the value to keep, not just the changed ones. If no row has
        /// that key, nothing is changed.
        /// </summary>
        public void Update()
        {
            connect();
            string Q = @"update tbl_Comp_Barbari set  Nam_Comp_Barbari=@_Nam_Comp_Barbari,
                                                     Tell1_Comp_Barbari=@_Tell1_Comp_Barbari,
                                                     Tell2_Comp_Barbari=@_Tell2_Comp_Barbari,
                                                     Address1_Comp_Barbari=@_Address1_Comp_Barbari,
                                                     Address2_Comp_Barbari=@_Address2_Comp_Barbari,
                                                     State_Comp_Barbari=@_State_Comp_Barbari
                                                   where ID_tbl_Comp_Barbari=@_ID_tbl_Comp_Barbari";
            cmd.Parameters.AddWithValue("_ID_tbl_Comp_Barbari", SqlDbType.Int).Value = _ID_tbl_Comp_Barbari;
            cmd.Parameters.AddWithValue("_Nam_Comp_Barbari", SqlDbType.NVarChar).Value = _Nam_Comp_Barbari;
            cmd.Parameters.AddWithValue("_Tell1_Comp_Barbari", SqlDbType.NVarChar).Value = _Tell1_Comp_Barbari;
            cmd.Parameters.AddWithValue("_Tell2_Comp_Barbari", SqlDbType.NVarChar).Value = _Tell2_Comp_Barbari;
            cmd.Parameters.AddWithValue("_Address1_Comp_Barbari", SqlDbType.NVarChar).Value = _Address1_Comp_Barbari;
            cmd.Parameters.AddWithValue("_Address2_Comp_Barbari", SqlDbType.NVarChar).Value = _Address2_Comp_Barbari;
            cmd.Parameters.AddWithValue("_State_Comp_Barbari", SqlDbType.Bit).Value = _State_Comp_Barbari;

            docommand(Q);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Removes the row matching _ID_tbl_Comp_Barbari; none of the other fields are used.
        /// </summary>
        public void Delete()
        {
            connect();
            string Q = @"delete tbl_Comp_Barbari where ID_tbl_Comp_Barbari=@_ID_tbl_Comp_Barbari";
            cmd.Parameters.AddWithValue("_ID_tbl_Comp_Barbari", SqlDbType.Int).Value = _ID_tbl_Comp_Barbari;
            docommand(Q);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Runs the query text exactly as given, with no parameters of its own. The clear
        /// afterwards drops any parameters left on cmd before the call.
        /// </summary>
        public DataTable select(string query)
        {
            DataTable dtMain = new DataTable();
            connect();
            dtMain = dataselect(query);
            cmd.Parameters.Clear();
            disconnect();
            return dtMain;
        }
    }
}
