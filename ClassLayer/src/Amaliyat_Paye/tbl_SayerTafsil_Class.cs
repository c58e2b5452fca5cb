/*
 * Stores and changes tbl_SayerTafsil rows, each with a name, a code, a state bit and a user ID, in
 * two styles. Insert, Update, Delete and select open and close their own connection around cmd,
 * and they let exceptions pass out to the caller. The _Taransaction methods work on cmd1 through
 * docommand1 or dataselect1 and leave the connection alone. The three _Taransaction writes turn
 * the outcome into a bool, and any exception becomes false.
 */
using System;
using DataLayer;
using System.Data;

namespace ClassLayer.Amaliyat_Paye
{
    public class tbl_SayerTafsil_Class : DataAccessLayer
    {
        /// <summary>
        /// Row key, read by Update and Delete in both styles but never by the inserts.
        /// </summary>
        public long _ID_tbl_SayerTafsil;
        public string _Name_SayerTafsil;
        public string _Code_SayerTafsil;
        public bool _State;
        /// <summary>
        /// Stored by both inserts and both updates, so an update also replaces the user recorded on
        /// the row.
        /// </summary>
        public int _ID_tbl_Users;

        /// <summary>
        /// Writes the four data columns; the key column is omitted, so _ID_tbl_SayerTafsil is not
        /// read. With no try/catch, an exception from docommand ends the method before the clear
        /// and the disconnect.
        /// </summary>
        public void Insert()
        {
            connect();
            string Q = @"insert into tbl_SayerTafsil(Name_SayerTafsil,
                                                   Code_SayerTafsil,
                                                   State,
                                                   ID_tbl_Users) 
                                                   values(@_Name_SayerTafsil,
                                                   @_Code_SayerTafsil,
                                                   @_State,
                                                   @_ID_tbl_Users)";
            cmd.Parameters.AddWithValue("_Name_SayerTafsil", SqlDbType.NVarChar).Value = _Name_SayerTafsil;
            cmd.Parameters.AddWithValue("_Code_SayerTafsil", SqlDbType.NVarChar).Value = _Code_SayerTafsil;
            cmd.Parameters.AddWithValue("_State", SqlDbType.Bit).Value = _State;
            cmd.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.BigInt).Value = _ID_tbl_Users;
            docommand(Q);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Overwrites the name, code, state and user of the row whose key is _ID_tbl_SayerTafsil.
        /// Each field must hold its full intended value, and a key with no match changes nothing.
        /// </summary>
        public void Update()
        {
            connect();
            string Q = @"update tbl_SayerTafsil set Name_SayerTafsil=@_Name_SayerTafsil,
                                                        Code_SayerTafsil=@_Code_SayerTafsil,
                                                        State=@_State,
                                                        ID_tbl_Users=@_ID_tbl_Users
                                                        where ID_tbl_SayerTafsil=@_ID_tbl_SayerTafsil";
            cmd.Parameters.AddWithValue("_ID_tbl_SayerTafsil", SqlDbType.BigInt).Value = _ID_tbl_SayerTafsil;
            cmd.Parameters.AddWithValue("_Name_SayerTafsil", SqlDbType.NVarChar).Value = _Name_SayerTafsil;
            cmd.Parameters.AddWithValue("_Code_SayerTafsil", SqlDbType.NVarChar).Value = _Code_SayerTafsil;
            cmd.Parameters.AddWithValue("_State", SqlDbType.Bit).Value = _State;
            cmd.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;
            docommand(Q);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Removes the rows matching _ID_tbl_SayerTafsil; no other field is used.
        /// </summary>
        public void Delete()
        {
            connect();
            string Q = @"delete tbl_SayerTafsil where ID_tbl_SayerTafsil=@_ID_tbl_SayerTafsil";
            cmd.Parameters.AddWithValue("_ID_tbl_SayerTafsil", SqlDbType.BigInt).Value = _ID_tbl_SayerTafsil;
            docommand(Q);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Executes the caller's query text as is and returns the result. The clear afterwards
        /// keeps leftover parameters off the next command on cmd.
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
        /// <summary>
        /// Same insert as Insert, but sent through cmd1 on a connection managed outside this
        /// method. The bool is docommand1's result, and the parameters are cleared on both of its
        /// branches so the next call starts empty.
        /// </summary>
        public bool Insert_Taransaction()
        {
            try
            {
                string Q = @"insert into tbl_SayerTafsil(Name_SayerTafsil,
                                                   Code_SayerTafsil,
                                                   State,
                                                   ID_tbl_Users) 
                                                   values(@_Name_SayerTafsil,
                                                   @_Code_SayerTafsil,
                                                   @_State,
                                                   @_ID_tbl_Users)";
                cmd1.Parameters.AddWithValue("_Name_SayerTafsil", SqlDbType.NVarChar).Value = _Name_SayerTafsil;
                cmd1.Parameters.AddWithValue("_Code_SayerTafsil", SqlDbType.NVarChar).Value = _Code_SayerTafsil;
                cmd1.Parameters.AddWithValue("_State", SqlDbType.Bit).Value = _State;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;
                if (docommand1(Q))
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
            catch (Exception EX)
            {
                // An exception anywhere in the try becomes false, and the parameter clear is
                // skipped.
                return false;
            }
        }
        /// <summary>
        /// Same update as Update, run on cmd1; it returns docommand1's result, or false on an
        /// exception.
        /// </summary>
        public bool Update_Taransaction()
        {
            try
            {
                string Q = @"update tbl_SayerTafsil set Name_SayerTafsil=@_Name_SayerTafsil,
                                                        Code_SayerTafsil=@_Code_SayerTafsil,
                                                        State=@_State,
                                                        ID_tbl_Users=@_ID_tbl_Users
                                                        where ID_tbl_SayerTafsil=@_ID_tbl_SayerTafsil";
                cmd1.Parameters.AddWithValue("_ID_tbl_SayerTafsil", SqlDbType.BigInt).Value = _ID_tbl_SayerTafsil;
                cmd1.Parameters.AddWithValue("_Name_SayerTafsil", SqlDbType.NVarChar).Value = _Name_SayerTafsil;
                cmd1.Parameters.AddWithValue("_Code_SayerTafsil", SqlDbType.NVarChar).Value = _Code_SayerTafsil;
                cmd1.Parameters.AddWithValue("_State", SqlDbType.Bit).Value = _State;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;
                if (docommand1(Q))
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
            catch (Exception EX)
            {
                return false;
            }
        }
        /// <summary>
        /// Deletes the row keyed by _ID_tbl_SayerTafsil on cmd1 and returns docommand1's result, or
        /// false on an exception.
        /// </summary>
        public bool Delete_Taransaction()
        {
            try
            {
                string Q = @"delete tbl_SayerTafsil where ID_tbl_SayerTafsil=@_ID_tbl_SayerTafsil";
                cmd1.Parameters.AddWithValue("_ID_tbl_SayerTafsil", SqlDbType.BigInt).Value = _ID_tbl_SayerTafsil;
                if (docommand1(Q))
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
            catch (Exception EX)
            {
                return false;
            }
        }
        /// <summary>
        /// Reads through dataselect1 on cmd1 with no connect or disconnect, so it shares whatever
        /// connection the _Taransaction writes use. It has no try/catch, so failures reach the
        /// caller.
        /// </summary>
        public DataTable select_Taransaction(string query)
        {
            DataTable dtMain = new DataTable();
            dtMain = dataselect1(query);
            cmd1.Parameters.Clear();
            return dtMain;
        }
    }
}
