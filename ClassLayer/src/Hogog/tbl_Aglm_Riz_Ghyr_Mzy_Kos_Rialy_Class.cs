/*
 * Reads and writes rows of the table tbl_Aglm_Riz_Ghyr_Mzy_Kos_Rialy, using the public fields as
 * the values for each statement's parameters. The caller sets the fields, then calls one method,
 * and that method binds the fields it needs as named parameters and runs the SQL through the
 * inherited helpers. Plain methods open a connection with connect(), run on cmd and close it with
 * disconnect(). The _Taransaction methods run on cmd1 and never connect or disconnect, so the
 * caller must prepare cmd1 before calling them and finish the work afterwards. Each method clears
 * the command's parameters after the statement runs, so the next call starts with an empty
 * parameter list.
 */
using System;
using System.Data;
using DataLayer;

namespace ClassLayer.Hogog
{
    public class tbl_Aglm_Riz_Ghyr_Mzy_Kos_Rialy_Class : DataAccessLayer
    {
        /// <summary>
        /// Row key, key of the parent Ghyr row, and key of the parent Aglm row. Each method reads
        /// only the ones its SQL names.
        /// </summary>
        public Int64 _ID_tbl_Aglm_Riz_Ghyr_Mzy_Kos_Rialy, _ID_tbl_Ghyr_Mzy_Kos_Rialy, _ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy;
        /// <summary>
        /// Together with _Type_tbl this forms a pair that Update1, Delete_BY_ID_tbl_Type and their
        /// _Taransaction forms match on.
        /// </summary>
        public int _ID_tbl;
        public string _Type_tbl;
        /// <summary>
        /// The only column the update methods change.
        /// </summary>
        public Double _Mbg;

        public void Insert()
        {
            connect();
            // The row key is not in the column list, so the database fills it in, and Insert
            // leaves _ID_tbl_Aglm_Riz_Ghyr_Mzy_Kos_Rialy unchanged.
            String query = @"insert into tbl_Aglm_Riz_Ghyr_Mzy_Kos_Rialy(ID_tbl_Ghyr_Mzy_Kos_Rialy,ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy,
                                                ID_tbl,
                                                Type_tbl,
                                                Mbg)
                                                values(@_ID_tbl_Ghyr_Mzy_Kos_Rialy,@_ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy,
                                                @_ID_tbl,
                                                @_Type_tbl,
                                                @_Mbg)";

            // Each parameter's value is the field assigned through .Value, which replaces the
            // value given to AddWithValue.
            cmd.Parameters.AddWithValue("_ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy", SqlDbType.BigInt).Value = _ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy;
            cmd.Parameters.AddWithValue("_ID_tbl_Ghyr_Mzy_Kos_Rialy", SqlDbType.BigInt).Value = _ID_tbl_Ghyr_Mzy_Kos_Rialy;
            cmd.Parameters.AddWithValue("_ID_tbl", SqlDbType.Int).Value = _ID_tbl;
            cmd.Parameters.AddWithValue("_Type_tbl", SqlDbType.NVarChar).Value = _Type_tbl;
            cmd.Parameters.AddWithValue("_Mbg", SqlDbType.Decimal).Value = _Mbg;


            docommand(query);
            // Clearing here keeps these parameters off the next statement run on cmd.
            cmd.Parameters.Clear();
            disconnect();
        }

        public void Update()
        {
            connect();
            // Matches at most the one row whose own key equals
            // _ID_tbl_Aglm_Riz_Ghyr_Mzy_Kos_Rialy. If no row has that key, nothing changes.
            String query = @"update tbl_Aglm_Riz_Ghyr_Mzy_Kos_Rialy set Mbg=@_Mbg
                                                where ID_tbl_Aglm_Riz_Ghyr_Mzy_Kos_Rialy=@_ID_tbl_Aglm_Riz_Ghyr_Mzy_Kos_Rialy";

            cmd.Parameters.AddWithValue("_ID_tbl_Aglm_Riz_Ghyr_Mzy_Kos_Rialy", SqlDbType.BigInt).Value = _ID_tbl_Aglm_Riz_Ghyr_Mzy_Kos_Rialy;
            cmd.Parameters.AddWithValue("_Mbg", SqlDbType.Decimal).Value = _Mbg;


            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        public void Update1()
        {
            connect();
            // Unlike Update, this can change several rows or none. For example, with parent key 5,
            // _ID_tbl 12 and _Type_tbl "A", every row holding 5, 12 and "A" gets the new Mbg,
            // while a row holding 5, 12 and "B" is left as it is.
            String query = @"update tbl_Aglm_Riz_Ghyr_Mzy_Kos_Rialy set Mbg=@_Mbg
                                                where ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy=@_ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy 
                                                and   ID_tbl=@_ID_tbl
                                                and   Type_tbl=@_Type_tbl";

            cmd.Parameters.AddWithValue("_ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy", SqlDbType.BigInt).Value = _ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy;
            cmd.Parameters.AddWithValue("_ID_tbl", SqlDbType.Int).Value = _ID_tbl;
            cmd.Parameters.AddWithValue("_Type_tbl", SqlDbType.NVarChar).Value = _Type_tbl;
            cmd.Parameters.AddWithValue("_Mbg", SqlDbType.Decimal).Value = _Mbg;


            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        public void Delete()
        {
            connect();
            // Removes the single row with this key, or nothing if the key is absent.
            String query = @"delete tbl_Aglm_Riz_Ghyr_Mzy_Kos_Rialy where ID_tbl_Aglm_Riz_Ghyr_Mzy_Kos_Rialy=@_ID_tbl_Aglm_Riz_Ghyr_Mzy_Kos_Rialy";


            cmd.Parameters.AddWithValue("_ID_tbl_Aglm_Riz_Ghyr_Mzy_Kos_Rialy", SqlDbType.BigInt).Value = _ID_tbl_Aglm_Riz_Ghyr_Mzy_Kos_Rialy;

            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        public void Delete_BY_ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy()
        {
            connect();
            // Removes every row that belongs to the given Aglm parent key.
            String query = @"delete tbl_Aglm_Riz_Ghyr_Mzy_Kos_Rialy where ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy=@_ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy";


            cmd.Parameters.AddWithValue("_ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy", SqlDbType.BigInt).Value = _ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy;

            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        public void Delete_BY_ID_tbl_Ghyr_Mzy_Kos_Rialy()
        {
            connect();
            // Removes every row that points at the given Ghyr key, whatever its Aglm parent is.
            String query = @"delete tbl_Aglm_Riz_Ghyr_Mzy_Kos_Rialy where ID_tbl_Ghyr_Mzy_Kos_Rialy=@_ID_tbl_Ghyr_Mzy_Kos_Rialy";


            cmd.Parameters.AddWithValue("_ID_tbl_Ghyr_Mzy_Kos_Rialy", SqlDbType.BigInt).Value = _ID_tbl_Ghyr_Mzy_Kos_Rialy;

            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        public void Delete_BY_ID_tbl_Type()
        {
            connect();
            // Both columns must match. With _ID_tbl 12 and _Type_tbl "A", rows with 12 and "B"
            // stay.
            String query = @"delete tbl_Aglm_Riz_Ghyr_Mzy_Kos_Rialy where ID_tbl=@_ID_tbl AND Type_tbl=@_Type_tbl";


            cmd.Parameters.AddWithValue("_ID_tbl", SqlDbType.Int).Value = _ID_tbl;
            cmd.Parameters.AddWithValue("_Type_tbl", SqlDbType.NVarChar).Value = _Type_tbl;

            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Runs the caller's SQL text exactly as given. No parameters are bound here, so any values
        /// must already be in the text.
        /// </summary>
        public DataTable select(String query)
        {
            // This empty table is replaced by whatever dataselect returns.
            DataTable ret = new DataTable();
            connect();

            ret = dataselect(query);
            // Clearing here also removes any parameters a caller added to cmd before calling
            // select.
            cmd.Parameters.Clear();
            disconnect();

            return ret;
        }


        /// <summary>
        /// Does the same insert as Insert, but on cmd1 and without opening or closing a connection.
        /// Returns docommand1's result, or false if an exception is thrown.
        /// </summary>
        public bool Insert_Taransaction()
        {
            try
            {
                String query = @"insert into tbl_Aglm_Riz_Ghyr_Mzy_Kos_Rialy(ID_tbl_Ghyr_Mzy_Kos_Rialy,ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy,
                                                ID_tbl,
                                                Type_tbl,
                                                Mbg)
                                                values(@_ID_tbl_Ghyr_Mzy_Kos_Rialy,@_ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy,
                                                @_ID_tbl,
                                                @_Type_tbl,
                                                @_Mbg)";

                cmd1.Parameters.AddWithValue("_ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy", SqlDbType.BigInt).Value = _ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy;
                cmd1.Parameters.AddWithValue("_ID_tbl_Ghyr_Mzy_Kos_Rialy", SqlDbType.BigInt).Value = _ID_tbl_Ghyr_Mzy_Kos_Rialy;
                cmd1.Parameters.AddWithValue("_ID_tbl", SqlDbType.Int).Value = _ID_tbl;
                cmd1.Parameters.AddWithValue("_Type_tbl", SqlDbType.NVarChar).Value = _Type_tbl;
                cmd1.Parameters.AddWithValue("_Mbg", SqlDbType.Decimal).Value = _Mbg;

                // Parameters are cleared on both the true and the false result, so cmd1 is empty
                // for the caller's next statement.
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

            catch (Exception EX)
            {
                return (false);
            }
        }

        /// <summary>
        /// Does the same work as Update, on cmd1. False means either docommand1 reported failure or
        /// an exception was thrown; the caller cannot tell which.
        /// </summary>
        public bool Update_Taransaction()
        {
            try
            {
                String query = @"update tbl_Aglm_Riz_Ghyr_Mzy_Kos_Rialy set Mbg=@_Mbg
                                                where ID_tbl_Aglm_Riz_Ghyr_Mzy_Kos_Rialy=@_ID_tbl_Aglm_Riz_Ghyr_Mzy_Kos_Rialy";

                cmd1.Parameters.AddWithValue("_ID_tbl_Aglm_Riz_Ghyr_Mzy_Kos_Rialy", SqlDbType.BigInt).Value = _ID_tbl_Aglm_Riz_Ghyr_Mzy_Kos_Rialy;
                cmd1.Parameters.AddWithValue("_Mbg", SqlDbType.Decimal).Value = _Mbg;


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

            catch (Exception EX)
            {
                return (false);
            }
        }

        /// <summary>
        /// Does the same work as Update1, on cmd1, so it may change several rows or none with the
        /// same key triple.
        /// </summary>
        public bool Update1_Taransaction()
        {
            try
            {
                String query = @"update tbl_Aglm_Riz_Ghyr_Mzy_Kos_Rialy set Mbg=@_Mbg
                                                where ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy=@_ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy 
                                                and   ID_tbl=@_ID_tbl
                                                and   Type_tbl=@_Type_tbl";

                cmd1.Parameters.AddWithValue("_ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy", SqlDbType.BigInt).Value = _ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy;
                cmd1.Parameters.AddWithValue("_ID_tbl", SqlDbType.Int).Value = _ID_tbl;
                cmd1.Parameters.AddWithValue("_Type_tbl", SqlDbType.NVarChar).Value = _Type_tbl;
                cmd1.Parameters.AddWithValue("_Mbg", SqlDbType.Decimal).Value = _Mbg;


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

            catch (Exception EX)
            {
                return (false);
            }
        }

        /// <summary>
        /// Deletes by the row key on cmd1. It returns true or false only from docommand1 or from a
        /// thrown exception, not from how many rows were removed.
        /// </summary>
        public bool Delete_Taransaction()
        {
            try
            {
                String query = @"delete tbl_Aglm_Riz_Ghyr_Mzy_Kos_Rialy where ID_tbl_Aglm_Riz_Ghyr_Mzy_Kos_Rialy=@_ID_tbl_Aglm_Riz_Ghyr_Mzy_Kos_Rialy";


                cmd1.Parameters.AddWithValue("_ID_tbl_Aglm_Riz_Ghyr_Mzy_Kos_Rialy", SqlDbType.BigInt).Value = _ID_tbl_Aglm_Riz_Ghyr_Mzy_Kos_Rialy;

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

            catch (Exception EX)
            {
                return (false);
            }
        }

        /// <summary>
        /// Deletes every row under the given Aglm parent key on cmd1, within whatever the caller
        /// set up for cmd1.
        /// </summary>
        public bool Delete_BY_ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy_Taransaction()
        {
            try
            {
                String query = @"delete tbl_Aglm_Riz_Ghyr_Mzy_Kos_Rialy where ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy=@_ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy";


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

            catch (Exception EX)
            {
                return (false);
            }
        }

        /// <summary>
        /// Deletes by the Ghyr key on cmd1, just as Delete_BY_ID_tbl_Ghyr_Mzy_Kos_Rialy does on
        /// cmd.
        /// </summary>
        public bool Delete_BY_ID_tbl_Ghyr_Mzy_Kos_Rialy_Taransaction()
        {
            try
            {
                String query = @"delete tbl_Aglm_Riz_Ghyr_Mzy_Kos_Rialy where ID_tbl_Ghyr_Mzy_Kos_Rialy=@_ID_tbl_Ghyr_Mzy_Kos_Rialy";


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

            catch(Exception EX)
            {
                return (false);
            }
        }

        /// <summary>
        /// Deletes on cmd1 the rows that match both _ID_tbl and _Type_tbl.
        /// </summary>
        public bool Delete_BY_ID_tbl_Type_Taransaction()
        {
            try
            {
                String query = @"delete tbl_Aglm_Riz_Ghyr_Mzy_Kos_Rialy where ID_tbl=@_ID_tbl AND Type_tbl=@_Type_tbl";


                cmd1.Parameters.AddWithValue("_ID_tbl", SqlDbType.Int).Value = _ID_tbl;
                cmd1.Parameters.AddWithValue("_Type_tbl", SqlDbType.NVarChar).Value = _Type_tbl;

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

            catch (Exception EX)
            {
                return (false);
            }
        }

        /// <summary>
        /// Reads through dataselect1 on cmd1 with no connect or disconnect, so it can see changes
        /// made on cmd1 earlier in the same call sequence. It has no try/catch, so any exception
        /// reaches the caller.
        /// </summary>
        public DataTable select_Taransaction(String query)
        {
            DataTable ret = new DataTable();
 
            ret = dataselect1(query);
            cmd1.Parameters.Clear();


            return ret;
        }


    }
}
