/*
 * Keeps tbl_Zarayeb rows, each tying a goods item to a main unit and a secondary unit with a Zarib
 * factor, an Is_Fixed flag and a Dc_Zarib text. Each write comes in two forms. The plain methods
 * connect, run the statement on cmd through docommand, clear the parameters, disconnect and return
 * nothing. The _Taransaction methods run the same SQL on cmd1 without connecting or disconnecting
 * and return a Boolean. Rows can be removed by their own key, by goods item, or by goods item
 * together with secondary unit.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ClassLayer.Anbar_Gardany
{
    public class tbl_Zarayeb_Class : DataLayer.DataAccessLayer
    {
        /// <summary>
        /// Key that Update, Delete and their _Taransaction forms use to target one row.
        /// </summary>
        public Int64 _ID_tbl_Zarayeb;
        /// <summary>
        /// Goods key. Inserts write it and the goods-wide and goods-plus-unit deletes filter on it,
        /// but no update changes it.
        /// </summary>
        public Int64 _ID_tbl_Kala;
        public Int32 _ID_tblVahede_Asli = 0;
        /// <summary>
        /// The secondary unit also serves, together with the goods key, as the filter for Delete1
        /// and Delete1_Taransaction.
        /// </summary>
        public Int32 _ID_tblVahede_Farei = 0;

        /// <summary>
        /// Factor between the two units, written by insert and update together with Is_Fixed and
        /// Dc_Zarib.
        /// </summary>
        public Double _Zarib = 0;
        public Boolean _Is_Fixed = false;
        public String _Dc_Zarib;

        /// <summary>
        /// Adds one row from the field values inside its own connect/disconnect pair. The method
        /// returns nothing, so it gives the caller no sign of whether the insert took effect.
        /// </summary>
        public void Insert()
        {
            connect();

            string query = @"insert into tbl_Zarayeb(ID_tbl_Kala,
                                                        ID_tblVahede_Asli,
                                                        ID_tblVahede_Farei,
                                                        Zarib,
                                                        Is_Fixed,
                                                        Dc_Zarib)
                                                        values(@_ID_tbl_Kala,
                                                        @_ID_tblVahede_Asli,
                                                        @_ID_tblVahede_Farei,
                                                        @_Zarib,
                                                        @_Is_Fixed,
                                                        @_Dc_Zarib)";
            cmd.Parameters.AddWithValue("_ID_tbl_Kala", SqlDbType.BigInt).Value = _ID_tbl_Kala;
            cmd.Parameters.AddWithValue("_ID_tblVahede_Asli", SqlDbType.Int).Value = _ID_tblVahede_Asli;
            cmd.Parameters.AddWithValue("_ID_tblVahede_Farei", SqlDbType.Int).Value = _ID_tblVahede_Farei;
            cmd.Parameters.AddWithValue("_Zarib", SqlDbType.Decimal).Value = _Zarib;
            cmd.Parameters.AddWithValue("_Is_Fixed", SqlDbType.Bit).Value = _Is_Fixed;
            cmd.Parameters.AddWithValue("_Dc_Zarib", SqlDbType.NVarChar).Value = _Dc_Zarib;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();

        }

        /// <summary>
        /// Changes the units, factor, flag and text of the row keyed by _ID_tbl_Zarayeb. The goods
        /// link keeps the value it was inserted with.
        /// </summary>
        public void Update()
        {
            connect();

            string query = @"update tbl_Zarayeb set 
                             ID_tblVahede_Asli=@_ID_tblVahede_Asli,
                             ID_tblVahede_Farei=@_ID_tblVahede_Farei,
                             Zarib=@_Zarib,
                             Is_Fixed=@_Is_Fixed,
                             Dc_Zarib=@_Dc_Zarib
                             where ID_tbl_Zarayeb=@_ID_tbl_Zarayeb";
            cmd.Parameters.AddWithValue("_ID_tbl_Zarayeb", SqlDbType.BigInt).Value = _ID_tbl_Zarayeb;
            cmd.Parameters.AddWithValue("_ID_tblVahede_Asli", SqlDbType.Int).Value = _ID_tblVahede_Asli;
            cmd.Parameters.AddWithValue("_ID_tblVahede_Farei", SqlDbType.Int).Value = _ID_tblVahede_Farei;
            cmd.Parameters.AddWithValue("_Zarib", SqlDbType.Decimal).Value = _Zarib;
            cmd.Parameters.AddWithValue("_Is_Fixed", SqlDbType.Bit).Value = _Is_Fixed;
            cmd.Parameters.AddWithValue("_Dc_Zarib", SqlDbType.NVarChar).Value = _Dc_Zarib;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();

        }

        /// <summary>
        /// Clears every factor row of one goods item at once. For example, all rows for goods 12
        /// go, whatever their units.
        /// </summary>
        public void Delete_BY_ID_tbl_Kala()
        {
            connect();

            string query = @"delete tbl_Zarayeb where ID_tbl_Kala=@_ID_tbl_Kala";
            cmd.Parameters.AddWithValue("_ID_tbl_Kala", SqlDbType.BigInt).Value = _ID_tbl_Kala;

            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Removes only the rows for one goods item and one secondary unit. With goods 12 and unit
        /// 3, rows for goods 12 with any other secondary unit remain.
        /// </summary>
        public void Delete1()
        {
            connect();

            string query = @"delete tbl_Zarayeb where ID_tbl_Kala=@_ID_tbl_Kala AND ID_tblVahede_Farei=@_ID_tblVahede_Farei";
            cmd.Parameters.AddWithValue("_ID_tbl_Kala", SqlDbType.BigInt).Value = _ID_tbl_Kala;
            cmd.Parameters.AddWithValue("_ID_tblVahede_Farei", SqlDbType.BigInt).Value = _ID_tblVahede_Farei;

            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Removes the single row keyed by _ID_tbl_Zarayeb.
        /// </summary>
        public void Delete()
        {
            connect();

            string query = @"delete tbl_Zarayeb where ID_tbl_Zarayeb=@_ID_tbl_Zarayeb";
            cmd.Parameters.AddWithValue("_ID_tbl_Zarayeb", SqlDbType.Int).Value = _ID_tbl_Zarayeb;

            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Runs the caller's complete query through dataselect on cmd within its own connection,
        /// then clears cmd's parameters before disconnecting and returning the table.
        /// </summary>
        public DataTable select(string query)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            connect();

            dt = dataselect(query);

            cmd.Parameters.Clear();
            disconnect();
            return dt;
        }

        #region " Taransaction "
        /// <summary>
        /// Performs the same insert as Insert, but binds on cmd1 and neither connects nor
        /// disconnects, so cmd1 must already be usable when it is called. It returns docommand1's
        /// result, or false if an exception is caught.
        /// </summary>
        public Boolean Insert_Taransaction()
        {
            try
            {
                string query = @"insert into tbl_Zarayeb(ID_tbl_Kala,
                                                        ID_tblVahede_Asli,
                                                        ID_tblVahede_Farei,
                                                        Zarib,
                                                        Is_Fixed,
                                                        Dc_Zarib)
                                                        values(@_ID_tbl_Kala,
                                                        @_ID_tblVahede_Asli,
                                                        @_ID_tblVahede_Farei,
                                                        @_Zarib,
                                                        @_Is_Fixed,
                                                        @_Dc_Zarib)";
                cmd1.Parameters.AddWithValue("_ID_tbl_Kala", SqlDbType.BigInt).Value = _ID_tbl_Kala;
                cmd1.Parameters.AddWithValue("_ID_tblVahede_Asli", SqlDbType.Int).Value = _ID_tblVahede_Asli;
                cmd1.Parameters.AddWithValue("_ID_tblVahede_Farei", SqlDbType.Int).Value = _ID_tblVahede_Farei;
                cmd1.Parameters.AddWithValue("_Zarib", SqlDbType.Decimal).Value = _Zarib;
                cmd1.Parameters.AddWithValue("_Is_Fixed", SqlDbType.Bit).Value = _Is_Fixed;
                cmd1.Parameters.AddWithValue("_Dc_Zarib", SqlDbType.NVarChar).Value = _Dc_Zarib;
                // Clearing on both outcomes leaves cmd1 without parameters for whichever command
                // the caller issues next.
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
            catch (Exception ex)
            {
                // Exceptions become false instead of propagating, so the caller must check the
                // return value to detect failure.
                return false;
            }
        }

        /// <summary>
        /// Uses the same column set and key as Update, but runs on cmd1 and reports the outcome as
        /// a Boolean.
        /// </summary>
        public Boolean Update_Taransaction()
        {
            try
            {
                string query = @"update tbl_Zarayeb set 
                             ID_tblVahede_Asli=@_ID_tblVahede_Asli,
                             ID_tblVahede_Farei=@_ID_tblVahede_Farei,
                             Zarib=@_Zarib,
                             Is_Fixed=@_Is_Fixed,
                             Dc_Zarib=@_Dc_Zarib
                             where ID_tbl_Zarayeb=@_ID_tbl_Zarayeb";
                cmd1.Parameters.AddWithValue("_ID_tbl_Zarayeb", SqlDbType.BigInt).Value = _ID_tbl_Zarayeb;
                cmd1.Parameters.AddWithValue("_ID_tblVahede_Asli", SqlDbType.Int).Value = _ID_tblVahede_Asli;
                cmd1.Parameters.AddWithValue("_ID_tblVahede_Farei", SqlDbType.Int).Value = _ID_tblVahede_Farei;
                cmd1.Parameters.AddWithValue("_Zarib", SqlDbType.Decimal).Value = _Zarib;
                cmd1.Parameters.AddWithValue("_Is_Fixed", SqlDbType.Bit).Value = _Is_Fixed;
                cmd1.Parameters.AddWithValue("_Dc_Zarib", SqlDbType.NVarChar).Value = _Dc_Zarib;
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
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Goods-wide delete on cmd1, matching Delete_BY_ID_tbl_Kala. It returns false both when
        /// docommand1 reports failure and when an exception is caught.
        /// </summary>
        public Boolean Delete_BY_ID_tbl_Kala_Taransaction()
        {
            try
            {
                string query = @"delete tbl_Zarayeb where ID_tbl_Kala=@_ID_tbl_Kala";
                cmd1.Parameters.AddWithValue("_ID_tbl_Kala", SqlDbType.BigInt).Value = _ID_tbl_Kala;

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
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Delete on cmd1 for one goods item and one secondary unit, matching Delete1. Rows for the
        /// same goods with other secondary units are left.
        /// </summary>
        public Boolean Delete1_Taransaction()
        {
            try
            {
                string query = @"delete tbl_Zarayeb where ID_tbl_Kala=@_ID_tbl_Kala AND ID_tblVahede_Farei=@_ID_tblVahede_Farei";
                cmd1.Parameters.AddWithValue("_ID_tbl_Kala", SqlDbType.BigInt).Value = _ID_tbl_Kala;
                cmd1.Parameters.AddWithValue("_ID_tblVahede_Farei", SqlDbType.BigInt).Value = _ID_tblVahede_Farei;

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
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// Single-row delete on cmd1 by _ID_tbl_Zarayeb, matching Delete, with the same Boolean
        /// reporting as the other _Taransaction writes.
        /// </summary>
        public Boolean Delete_Taransaction()
        {
            try
            {
                string query = @"delete tbl_Zarayeb where ID_tbl_Zarayeb=@_ID_tbl_Zarayeb";
                cmd1.Parameters.AddWithValue("_ID_tbl_Zarayeb", SqlDbType.Int).Value = _ID_tbl_Zarayeb;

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
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Reads through dataselect1 on cmd1 without opening or closing a connection, so it uses
        /// the same command object as the _Taransaction writes. It then clears cmd1's parameters.
        /// </summary>
        public DataTable select_Taransaction(string query)
        {
            DataTable dt = new DataTable();
            dt = dataselect1(query);
            cmd1.Parameters.Clear();
            return dt;
        }
        #endregion
    }
}
