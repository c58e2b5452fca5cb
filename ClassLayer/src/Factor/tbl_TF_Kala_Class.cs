/*
 * Reads and writes rows of the tbl_TF_Kala table through the command objects and helpers inherited
 * from DataAccessLayer. A caller sets the public fields and then calls one method, which copies
 * those fields into SQL parameters, runs a single statement and clears the parameter collection.
 * Methods without the _Taransaction suffix call connect and disconnect around their statement on
 * cmd. The _Taransaction methods use cmd1 with docommand1 or dataselect1, never connect or
 * disconnect themselves, and (except select_Taransaction) report the outcome as a bool. Updates
 * and single-row deletes match rows on ID_tbl_Kala together with an ID_tbl_SalMaly value.
 */
using System.Data;

namespace ClassLayer.Factor
{
    public class tbl_TF_Kala_Class : DataLayer.DataAccessLayer
    {
        /// <summary>
        /// With an ID_tbl_SalMaly value it forms the WHERE key of every update and single-row
        /// delete, and it is a written column in both insert methods.
        /// </summary>
        public long _ID_tbl_Kala;
        /// <summary>
        /// Written only by the insert methods and the two Update1 methods; the other updates leave
        /// the stored value as it is.
        /// </summary>
        public int _ID_tbl_Anbar;
        /// <summary>
        /// Written by both insert methods and by Update, Update1 and their _Taransaction forms, but
        /// not by the Update_Last_Bah_Tam_Kala methods.
        /// </summary>
        public double _Avl_Td_Kala;
        public double _Avl_Fi_Kala;
        /// <summary>
        /// Written by both insert methods, both Update1 methods and both Update_Last_Bah_Tam_Kala
        /// methods.
        /// </summary>
        public double _Last_Bah_Tam_Kala;
        /// <summary>
        /// Read only by the insert and delete methods; every update binds
        /// GlobalVars.Global_ID_tbl_SalMaly instead, so this field does not affect which row an
        /// update changes.
        /// </summary>
        public long _ID_tbl_SalMaly;

        public void Insert()
        {
            // Each non-transaction method pairs connect here with disconnect at its end, so a
            // caller needs no connection of its own.
            connect();
            string querty = @"insert into tbl_TF_Kala(ID_tbl_Kala,
                                                    ID_tbl_Anbar,
                                                    Avl_Td_Kala,
                                                    Avl_Fi_Kala,
                                                    Last_Bah_Tam_Kala,
                                                    ID_tbl_SalMaly) 
                                                    values(@_ID_tbl_Kala,
                                                    @_ID_tbl_Anbar,
                                                    @_Avl_Td_Kala,
                                                    @_Avl_Fi_Kala,
                                                    @_Last_Bah_Tam_Kala,
                                                    @_ID_tbl_SalMaly)";
            // The second argument of AddWithValue becomes the parameter's first value, and the
            // assignment to Value then replaces it with the field, so the stored value is the
            // field's.
            cmd.Parameters.AddWithValue("_ID_tbl_Kala", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Kala;
            cmd.Parameters.AddWithValue("_ID_tbl_Anbar", System.Data.SqlDbType.Int).Value = _ID_tbl_Anbar;
            cmd.Parameters.AddWithValue("_Avl_Td_Kala", System.Data.SqlDbType.Decimal).Value = _Avl_Td_Kala;
            cmd.Parameters.AddWithValue("_Avl_Fi_Kala", System.Data.SqlDbType.Decimal).Value = _Avl_Fi_Kala;
            cmd.Parameters.AddWithValue("_Last_Bah_Tam_Kala", System.Data.SqlDbType.Decimal).Value = _Last_Bah_Tam_Kala;
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", System.Data.SqlDbType.Int).Value = _ID_tbl_SalMaly;

            docommand(querty);
            // The command object is shared by every method of this class, so clearing here leaves
            // the next method to start from an empty parameter collection.
            cmd.Parameters.Clear();
            disconnect();
        }
        public void Update()
        {
            connect();
            string querty = @"update tbl_TF_Kala set Avl_Td_Kala=@_Avl_Td_Kala,
                                                    Avl_Fi_Kala=@_Avl_Fi_Kala
                                                    where ID_tbl_Kala=@_ID_tbl_Kala AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";
            cmd.Parameters.AddWithValue("_ID_tbl_Kala", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Kala;
            cmd.Parameters.AddWithValue("_Avl_Td_Kala", System.Data.SqlDbType.Decimal).Value = _Avl_Td_Kala;
            cmd.Parameters.AddWithValue("_Avl_Fi_Kala", System.Data.SqlDbType.Decimal).Value = _Avl_Fi_Kala;
            // The row's ID_tbl_SalMaly comes from the global, not from the field: with
            // _ID_tbl_SalMaly = 5 and the global = 6, the row for year value 6 of this ID_tbl_Kala
            // is changed.
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", System.Data.SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;

            docommand(querty);
            cmd.Parameters.Clear();
            disconnect();
        }
        public void Update1()
        {
            connect();
            // Same as Update but also rewrites Last_Bah_Tam_Kala and moves the row to the
            // ID_tbl_Anbar in the field.
            string querty = @"update tbl_TF_Kala set Avl_Td_Kala=@_Avl_Td_Kala,
                                                    Avl_Fi_Kala=@_Avl_Fi_Kala,
                                                    Last_Bah_Tam_Kala=@_Last_Bah_Tam_Kala,
                                                    ID_tbl_Anbar=@_ID_tbl_Anbar
                                                    where ID_tbl_Kala=@_ID_tbl_Kala AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";
            cmd.Parameters.AddWithValue("_Avl_Td_Kala", System.Data.SqlDbType.Decimal).Value = _Avl_Td_Kala;
            cmd.Parameters.AddWithValue("_Avl_Fi_Kala", System.Data.SqlDbType.Decimal).Value = _Avl_Fi_Kala;
            cmd.Parameters.AddWithValue("_Last_Bah_Tam_Kala", System.Data.SqlDbType.Decimal).Value = _Last_Bah_Tam_Kala;
            cmd.Parameters.AddWithValue("_ID_tbl_Anbar", System.Data.SqlDbType.Int).Value = _ID_tbl_Anbar;
            cmd.Parameters.AddWithValue("_ID_tbl_Kala", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Kala;
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", System.Data.SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;

            docommand(querty);
            cmd.Parameters.Clear();
            disconnect();
        }
        public void Update_Last_Bah_Tam_Kala()
        {
            connect();
            // Touches only Last_Bah_Tam_Kala; the two Avl values and ID_tbl_Anbar stay as stored.
            string querty = @"update tbl_TF_Kala set Last_Bah_Tam_Kala=@_Last_Bah_Tam_Kala
                                                    where ID_tbl_Kala=@_ID_tbl_Kala AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";
            cmd.Parameters.AddWithValue("_ID_tbl_Kala", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Kala;
            cmd.Parameters.AddWithValue("_Last_Bah_Tam_Kala", System.Data.SqlDbType.Decimal).Value = _Last_Bah_Tam_Kala;
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", System.Data.SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;


            docommand(querty);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Runs caller-built SQL text as given; no parameters are added here, and anything left on
        /// cmd is cleared afterwards.
        /// </summary>
        public void Exec_Query_TF_Kala(string query)
        {
            connect();
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        public void Delete()
        {
            connect();
            // Unlike the updates, the ID_tbl_SalMaly value here comes from the field, so the
            // caller must set it before deleting.
            string query = "delete tbl_TF_Kala where ID_tbl_Kala=@_ID_tbl_Kala AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";
            cmd.Parameters.AddWithValue("_ID_tbl_Kala", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Kala;
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", System.Data.SqlDbType.Int).Value = _ID_tbl_SalMaly;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        public void Delete_By_ID_tbl_SalMaly()
        {
            connect();
            // Removes every row sharing this ID_tbl_SalMaly, whatever its ID_tbl_Kala; zero
            // matching rows simply deletes nothing.
            string query = "delete tbl_TF_Kala where ID_tbl_SalMaly=@_ID_tbl_SalMaly";
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", System.Data.SqlDbType.Int).Value = _ID_tbl_SalMaly;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        public DataTable select(string query)
        {
            // The empty table made here is replaced by whatever dataselect returns, so the result
            // is exactly that table.
            DataTable tbl = new DataTable();
            connect();
            tbl = dataselect(query);
            cmd.Parameters.Clear();
            disconnect();
            return tbl;
        }
        /// <summary>
        /// Same insert as Insert, but on cmd1 without connecting, so the statement runs on whatever
        /// connection cmd1 already has.
        /// </summary>
        public bool Insert_Taransaction()
        {
            try
            {
                string querty = @"insert into tbl_TF_Kala(ID_tbl_Kala,
                                                    ID_tbl_Anbar,
                                                    Avl_Td_Kala,
                                                    Avl_Fi_Kala,
                                                    Last_Bah_Tam_Kala,
                                                    ID_tbl_SalMaly) 
                                                    values(@_ID_tbl_Kala,
                                                    @_ID_tbl_Anbar,
                                                    @_Avl_Td_Kala,
                                                    @_Avl_Fi_Kala,
                                                    @_Last_Bah_Tam_Kala,
                                                    @_ID_tbl_SalMaly)";
                cmd1.Parameters.AddWithValue("_ID_tbl_Kala", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Kala;
                cmd1.Parameters.AddWithValue("_ID_tbl_Anbar", System.Data.SqlDbType.Int).Value = _ID_tbl_Anbar;
                cmd1.Parameters.AddWithValue("_Avl_Td_Kala", System.Data.SqlDbType.Decimal).Value = _Avl_Td_Kala;
                cmd1.Parameters.AddWithValue("_Avl_Fi_Kala", System.Data.SqlDbType.Decimal).Value = _Avl_Fi_Kala;
                cmd1.Parameters.AddWithValue("_Last_Bah_Tam_Kala", System.Data.SqlDbType.Decimal).Value = _Last_Bah_Tam_Kala;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", System.Data.SqlDbType.Int).Value = _ID_tbl_SalMaly;
                // The bool from docommand1 is passed through unchanged, and parameters are cleared
                // on both branches so cmd1 is ready for the next call.
                if (docommand1(querty))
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
            catch (System.Exception)
            {
                // Any exception thrown while building or running the statement is reported only as
                // false, with no detail kept.
                return false;
            }
        }
        /// <summary>
        /// Transaction form of Update: the same two columns are set and the same global
        /// ID_tbl_SalMaly selects the row.
        /// </summary>
        public bool Update_Taransaction()
        {
            try
            {
                string querty = @"update tbl_TF_Kala set Avl_Td_Kala=@_Avl_Td_Kala,
                                                    Avl_Fi_Kala=@_Avl_Fi_Kala
                                                    where ID_tbl_Kala=@_ID_tbl_Kala AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";
                cmd1.Parameters.AddWithValue("_ID_tbl_Kala", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Kala;
                cmd1.Parameters.AddWithValue("_Avl_Td_Kala", System.Data.SqlDbType.Decimal).Value = _Avl_Td_Kala;
                cmd1.Parameters.AddWithValue("_Avl_Fi_Kala", System.Data.SqlDbType.Decimal).Value = _Avl_Fi_Kala;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", System.Data.SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;

                if (docommand1(querty))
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
            catch (System.Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Transaction form of Update1, setting all four stored values for the row chosen by
        /// ID_tbl_Kala and the global ID_tbl_SalMaly.
        /// </summary>
        public bool Update1_Taransaction()
        {
            try
            {
                string querty = @"update tbl_TF_Kala set Avl_Td_Kala=@_Avl_Td_Kala,
                                                    Avl_Fi_Kala=@_Avl_Fi_Kala,
                                                    Last_Bah_Tam_Kala=@_Last_Bah_Tam_Kala,
                                                    ID_tbl_Anbar=@_ID_tbl_Anbar
                                                    where ID_tbl_Kala=@_ID_tbl_Kala AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";
                cmd1.Parameters.AddWithValue("_Avl_Td_Kala", System.Data.SqlDbType.Decimal).Value = _Avl_Td_Kala;
                cmd1.Parameters.AddWithValue("_Avl_Fi_Kala", System.Data.SqlDbType.Decimal).Value = _Avl_Fi_Kala;
                cmd1.Parameters.AddWithValue("_Last_Bah_Tam_Kala", System.Data.SqlDbType.Decimal).Value = _Last_Bah_Tam_Kala;
                cmd1.Parameters.AddWithValue("_ID_tbl_Anbar", System.Data.SqlDbType.Int).Value = _ID_tbl_Anbar;
                cmd1.Parameters.AddWithValue("_ID_tbl_Kala", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Kala;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", System.Data.SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;

                if (docommand1(querty))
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
            catch (System.Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Transaction form of Update_Last_Bah_Tam_Kala; only Last_Bah_Tam_Kala is changed.
        /// </summary>
        public bool Update_Last_Bah_Tam_Kala_Taransaction()
        {
            try
            {
                string querty = @"update tbl_TF_Kala set Last_Bah_Tam_Kala=@_Last_Bah_Tam_Kala
                                                    where ID_tbl_Kala=@_ID_tbl_Kala AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";
                cmd1.Parameters.AddWithValue("_ID_tbl_Kala", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Kala;
                cmd1.Parameters.AddWithValue("_Last_Bah_Tam_Kala", System.Data.SqlDbType.Decimal).Value = _Last_Bah_Tam_Kala;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", System.Data.SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;


                if (docommand1(querty))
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
            catch (System.Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Caller-built SQL run on cmd1; parameters already on cmd1 are cleared after docommand1
        /// returns, whether it reports true or false.
        /// </summary>
        public bool Exec_Query_TF_Kala_Taransaction(string query)
        {
            try
            {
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
            catch (System.Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Transaction form of Delete, again reading ID_tbl_SalMaly from the field rather than the
        /// global.
        /// </summary>
        public bool Delete_Taransaction()
        {
            try
            {
                string query = "delete tbl_TF_Kala where ID_tbl_Kala=@_ID_tbl_Kala AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";
                cmd1.Parameters.AddWithValue("_ID_tbl_Kala", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Kala;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", System.Data.SqlDbType.Int).Value = _ID_tbl_SalMaly;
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
            catch (System.Exception)
            {
                return false;
            }
        }
        public bool Delete_By_ID_tbl_SalMaly_Taransaction()
        {
            try
            {
                // Deletes every row with this ID_tbl_SalMaly in one statement on cmd1.
                string query = "delete tbl_TF_Kala where ID_tbl_SalMaly=@_ID_tbl_SalMaly";
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", System.Data.SqlDbType.Int).Value = _ID_tbl_SalMaly;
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
            catch (System.Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Unlike the other _Taransaction methods this has no try block, so an exception from
        /// dataselect1 reaches the caller.
        /// </summary>
        public DataTable select_Taransaction(string query)
        {
            DataTable tbl = new DataTable();
            // The result is whatever dataselect1 returns; the new DataTable above is discarded.
            tbl = dataselect1(query);
            cmd1.Parameters.Clear();
            return tbl;
        }
    }
}
