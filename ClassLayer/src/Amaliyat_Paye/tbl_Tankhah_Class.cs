/*
 * Writes and reads tbl_Tankhah rows, each linked to an ID_tbl_TarafHesab, through the inherited
 * DataAccessLayer. Callers set the public fields and then call Insert, Update or Delete. Each of
 * these opens the connection, binds the fields to cmd, runs one statement with docommand, clears
 * the parameters and disconnects. None of them catches exceptions or returns a result, so failures
 * reach the caller.
 */
using System.Data;
using DataLayer;
using System.Data.SqlClient;

namespace ClassLayer.Amaliyat_Paye
{
    public class tbl_Tankhah_Class : DataAccessLayer
    {
        public int _ID_tbl_Tankhah;
        public long _ID_tbl_TarafHesab;
        public string _Code_Hesab_Sarfasl_Moein_Tankhah;
        public string _Code_Hesab_Sarfasl_Tafsil_Tankhah;

        public bool _State;
        public int _ID_tbl_Users;

        /// <summary>
        /// The two account-code columns are written only here. Update never changes them
        /// afterwards.
        /// </summary>
        public void Insert()
        {
            connect();

            string str1 = @"insert into tbl_Tankhah(ID_tbl_TarafHesab,
                                                   Code_Hesab_Sarfasl_Moein_Tankhah,
                                                   Code_Hesab_Sarfasl_Tafsil_Tankhah, 
                                                   State,
                                                   ID_tbl_Users) 
                                                   values(@_ID_tbl_TarafHesab,
                                                   @_Code_Hesab_Sarfasl_Moein_Tankhah,
                                                   @_Code_Hesab_Sarfasl_Tafsil_Tankhah,
                                                   @_State,
                                                   @_ID_tbl_Users)";

            cmd.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
            cmd.Parameters.AddWithValue("_Code_Hesab_Sarfasl_Moein_Tankhah", SqlDbType.NVarChar).Value = _Code_Hesab_Sarfasl_Moein_Tankhah;
            cmd.Parameters.AddWithValue("_Code_Hesab_Sarfasl_Tafsil_Tankhah", SqlDbType.NVarChar).Value = _Code_Hesab_Sarfasl_Tafsil_Tankhah;
            cmd.Parameters.AddWithValue("_State", SqlDbType.Bit).Value = _State;
            cmd.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;

            docommand(str1);
            // Clearing keeps cmd's parameter list empty, so the next statement on this instance
            // does not receive the same names twice.
            cmd.Parameters.Clear();
            disconnect();


        }

        /// <summary>
        /// Rewrites the linked TarafHesab, State and user for the row _ID_tbl_Tankhah. Both account
        /// codes keep their stored values.
        /// </summary>
        public void Update()
        {
            connect();

            string str1 = @"update tbl_Tankhah set  ID_tbl_TarafHesab=@_ID_tbl_TarafHesab,
                                                     State=@_State,
                                                     ID_tbl_Users=@_ID_tbl_Users
                                                   where ID_tbl_Tankhah=@_ID_tbl_Tankhah";

            cmd.Parameters.AddWithValue("_ID_tbl_Tankhah", SqlDbType.Int).Value = _ID_tbl_Tankhah;
            cmd.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
            cmd.Parameters.AddWithValue("_State", SqlDbType.Bit).Value = _State;
            cmd.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;

            docommand(str1);
            cmd.Parameters.Clear();
            disconnect();

        }

        /// <summary>
        /// Removes the row whose ID is _ID_tbl_Tankhah, using the same connect, clear and
        /// disconnect sequence as Insert.
        /// </summary>
        public void Delete()
        {
            connect();
            string str1 = @"delete tbl_Tankhah where ID_tbl_Tankhah=@_ID_tbl_Tankhah";

            cmd.Parameters.AddWithValue("_ID_tbl_Tankhah", SqlDbType.Int).Value = _ID_tbl_Tankhah;
            docommand(str1);
            cmd.Parameters.Clear();
            disconnect();

        }

        /// <summary>
        /// Wraps dataselect in its own connect and disconnect. The query text is run exactly as the
        /// caller passes it.
        /// </summary>
        public DataTable select(string query)
        {

            DataTable dt = new DataTable();

            connect();
            dt = this.dataselect(query);

            cmd.Parameters.Clear();

            disconnect();

            return dt;
        }


    }
}
