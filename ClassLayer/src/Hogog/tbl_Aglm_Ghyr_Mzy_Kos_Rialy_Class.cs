/*
 * Maintains tbl_Aglm_Ghyr_Mzy_Kos_Rialy, whose rows pair an ID_tbl_TarafHesab with an
 * ID_tbl_Ghyr_Mzy_Kos_Rialy, through two parallel sets of methods. Insert, Update, Delete,
 * Delete_BY_ID_tbl_Ghyr_Mzy_Kos_Rialy and select each open and close their own connection around
 * the inherited command cmd. The _Taransaction methods send the same SQL through cmd1 with
 * docommand1 or dataselect1, and they never call connect or disconnect, so the caller is expected
 * to have cmd1 ready. The write methods in that second set return true or false instead of letting
 * exceptions escape. Both sets take their inputs from the public fields and clear their command's
 * parameters after a completed run.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ClassLayer.Hogog
{
    public class tbl_Aglm_Ghyr_Mzy_Kos_Rialy_Class : DataLayer.DataAccessLayer
    {
        /// <summary>
        /// All three ids start at 0, so a field left unset sends the number 0 to the database, not
        /// NULL.
        /// </summary>
        public Int64 _ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy = 0;
        public Int64 _ID_tbl_Ghyr_Mzy_Kos_Rialy = 0;
        public Int64 _ID_tbl_TarafHesab = 0;

        /// <summary>
        /// Adds one link row from _ID_tbl_TarafHesab and _ID_tbl_Ghyr_Mzy_Kos_Rialy; the key column
        /// is not part of the insert.
        /// </summary>
        public void Insert()
        {
            connect();
            string query = @"insert into tbl_Aglm_Ghyr_Mzy_Kos_Rialy(ID_tbl_TarafHesab,ID_tbl_Ghyr_Mzy_Kos_Rialy)
                                                values(@_ID_tbl_TarafHesab,@_ID_tbl_Ghyr_Mzy_Kos_Rialy)";
            cmd.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
            cmd.Parameters.AddWithValue("_ID_tbl_Ghyr_Mzy_Kos_Rialy", SqlDbType.BigInt).Value = _ID_tbl_Ghyr_Mzy_Kos_Rialy;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Only moves the keyed row to another ID_tbl_TarafHesab. ID_tbl_Ghyr_Mzy_Kos_Rialy keeps
        /// its stored value.
        /// </summary>
        public void Update()
        {
            connect();
            string query = @"update tbl_Aglm_Ghyr_Mzy_Kos_Rialy set ID_tbl_TarafHesab=@_ID_tbl_TarafHesab
                                                where ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy=@_ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy";
            cmd.Parameters.AddWithValue("_ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy", SqlDbType.BigInt).Value = _ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy;
            cmd.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        public void Delete()
        {
            connect();
            string query = @"delete tbl_Aglm_Ghyr_Mzy_Kos_Rialy where ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy=@_ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy";
            cmd.Parameters.AddWithValue("_ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy", SqlDbType.BigInt).Value = _ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Removes every link held by one ID_tbl_Ghyr_Mzy_Kos_Rialy, which may be several rows with
        /// different ID_tbl_TarafHesab values.
        /// </summary>
        public void Delete_BY_ID_tbl_Ghyr_Mzy_Kos_Rialy()
        {
            connect();
            string query = @"delete tbl_Aglm_Ghyr_Mzy_Kos_Rialy where ID_tbl_Ghyr_Mzy_Kos_Rialy=@_ID_tbl_Ghyr_Mzy_Kos_Rialy";
            cmd.Parameters.AddWithValue("_ID_tbl_Ghyr_Mzy_Kos_Rialy", SqlDbType.BigInt).Value = _ID_tbl_Ghyr_Mzy_Kos_Rialy;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        //_________________________________
        //_____________select______________
        //_________________________________

        public DataTable select(string query)
        {
            // The query is run as given on a freshly opened connection. Parameters are cleared
            // afterwards even though this method adds none.
            DataTable dt = new DataTable();
            connect();//baz kardan connection//
            dt = dataselect(query);//vared tabl datatable mishavad//
            cmd.Parameters.Clear();
            disconnect();//baste shodan connection//

            return dt;
        }

        //___________________________________
        //_____________Taransaction__________
        //___________________________________
        public bool Insert_Taransaction()
        {
            // Same insert as Insert, but on cmd1 with no connect or disconnect. The result of
            // docommand1 is passed back as it is, and the parameters are cleared on both the true
            // and false branches so cmd1 can take the caller's next statement.
            try
            {
                string query = @"insert into tbl_Aglm_Ghyr_Mzy_Kos_Rialy(ID_tbl_TarafHesab,ID_tbl_Ghyr_Mzy_Kos_Rialy)
                                                values(@_ID_tbl_TarafHesab,@_ID_tbl_Ghyr_Mzy_Kos_Rialy)";
                cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
                cmd1.Parameters.AddWithValue("_ID_tbl_Ghyr_Mzy_Kos_Rialy", SqlDbType.BigInt).Value = _ID_tbl_Ghyr_Mzy_Kos_Rialy;
                if(docommand1(query))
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
                // Any exception is swallowed and reported only as false. The caller must check the
                // return value to learn that the row was not written.
                return false;
            }

        }//end Insert_Taransaction

        /// <summary>
        /// Counterpart of Update on cmd1: changes only ID_tbl_TarafHesab of rows whose key equals
        /// _ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy.
        /// </summary>
        public bool Update_Taransaction()
        {
            try
            {
                string query = @"update tbl_Aglm_Ghyr_Mzy_Kos_Rialy set ID_tbl_TarafHesab=@_ID_tbl_TarafHesab
                                                where ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy=@_ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy";
                cmd1.Parameters.AddWithValue("_ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy", SqlDbType.BigInt).Value = _ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy;
                cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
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

        }//end Update_Taransaction

        /// <summary>
        /// Deletes by key through cmd1. It returns false both when docommand1 reports failure and
        /// when an exception is thrown, so the caller cannot tell the two apart.
        /// </summary>
        public bool Delete_Taransaction()
        {
            try
            {
                string query = @"delete tbl_Aglm_Ghyr_Mzy_Kos_Rialy where ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy=@_ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy";
                cmd1.Parameters.AddWithValue("_ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy", SqlDbType.BigInt).Value = _ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy;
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

        }//end Delete_Taransaction

        /// <summary>
        /// Removes, through cmd1, every row linked to _ID_tbl_Ghyr_Mzy_Kos_Rialy, matching
        /// Delete_BY_ID_tbl_Ghyr_Mzy_Kos_Rialy but without touching the connection.
        /// </summary>
        public bool Delete_BY_ID_tbl_Ghyr_Mzy_Kos_Rialy_Taransaction()
        {
            try
            {
                string query = @"delete tbl_Aglm_Ghyr_Mzy_Kos_Rialy where ID_tbl_Ghyr_Mzy_Kos_Rialy=@_ID_tbl_Ghyr_Mzy_Kos_Rialy";
                cmd1.Parameters.AddWithValue("_ID_tbl_Ghyr_Mzy_Kos_Rialy", SqlDbType.BigInt).Value = _ID_tbl_Ghyr_Mzy_Kos_Rialy;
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

        }//End Delete_BY_ID_tbl_Ghyr_Mzy_Kos_Rialy_Taransaction

        /// <summary>
        /// Reads through dataselect1 on the same cmd1 the _Taransaction writes use, rather than
        /// opening a connection. Unlike those writes it has no try/catch, so errors from
        /// dataselect1 reach the caller.
        /// </summary>
        public DataTable select_Taransaction(string query)
        {
            DataTable dt = new DataTable();

            dt = dataselect1(query);//vared datatable ghadar datayab mishavad//

            cmd1.Parameters.Clear();

            return dt;


        }//end select_Taransaction
    }
}
