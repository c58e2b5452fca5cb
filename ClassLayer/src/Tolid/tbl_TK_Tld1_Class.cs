/*
 * Reads and writes rows of tbl_TK_Tld1 and its child table tbl_TK_Tld2 through inherited
 * data-access members, with the instance's public fields as the values bound to each SQL
 * statement. Callers set the fields, then call one method. That method binds the fields it needs
 * as parameters on a shared command object, runs the statement, and clears the parameters once the
 * statement returns so the next call starts empty. Methods ending in _Taransaction work through
 * cmd1 with docommand1 or dataselect1 and never call connect() or disconnect(). Update_Dx1,
 * Update_Vx and select wrap their work on cmd in connect() and disconnect(). Every bool method
 * turns any exception into false.
 */
using System;
using System.Data;

namespace ClassLayer.Tolid
{
    /// <summary>
    /// Holds no state besides the public fields below, so one instance can be reused for several
    /// statements by changing the fields between calls.
    /// </summary>
    public class tbl_TK_Tld1_Class:DataLayer.DataAccessLayer
    {
        /// <summary>
        /// Key that every tbl_TK_Tld1 update and delete matches on, and the parent value written
        /// into tbl_TK_Tld2 by Insert_tbl_TK_Tld2_Taransaction.
        /// </summary>
        public int _ID_tbl_TK_Tld1;
        public string _Ux;
        public string _Px;
        public string _En;
        public string _CDE_M;
        public string _CDE_Sh;
        public string _Vx;
        public string _Dx;
        public string _Dx1;
        public string _Sx;
        /// <summary>
        /// Kept as a string and bound as NVarChar, so a count written here goes to the database as
        /// text.
        /// </summary>
        public string _NumUse;
        /// <summary>
        /// Read only by Delete_tbl_TK_Tld2_Taransaction.
        /// </summary>
        public int _ID_tbl_TK_Tld2;
        /// <summary>
        /// Read only by Insert_tbl_TK_Tld2_Taransaction.
        /// </summary>
        public string _Typp;




        /// <summary>
        /// Inserts one tbl_TK_Tld1 row from ten fields. The ID column is not in the column list, so
        /// _ID_tbl_TK_Tld1 is not read here. The method returns what docommand1 reports, or false
        /// if an exception is thrown.
        /// </summary>
        public bool Insert_tbl_TK_Tld1_Taransaction()
        {
            try
            {
                 string quere = @"insert into tbl_TK_Tld1(Ux,
                                                Px,
                                                En,
                                                CDE_M,
                                                CDE_Sh,
                                                Vx,
                                                Dx,
                                                Dx1,
                                                Sx,
                                                NumUse)
                                                values(@_Ux,
                                                @_Px,
                                                @_En,
                                                @_CDE_M,
                                                @_CDE_Sh,
                                                @_Vx,
                                                @_Dx,
                                                @_Dx1,
                                                @_Sx,
                                                @_NumUse)";

                // AddWithValue takes its second argument as the initial value, and the assignment
                // to Value then replaces it, so each parameter ends up holding the field's current
                // contents.
                cmd1.Parameters.AddWithValue("_Ux", SqlDbType.NVarChar).Value = _Ux;
                cmd1.Parameters.AddWithValue("_Px", SqlDbType.NVarChar).Value = _Px;
                cmd1.Parameters.AddWithValue("_En", SqlDbType.NVarChar).Value = _En;
                cmd1.Parameters.AddWithValue("_CDE_M", SqlDbType.NVarChar).Value = _CDE_M;
                cmd1.Parameters.AddWithValue("_CDE_Sh", SqlDbType.NVarChar).Value = _CDE_Sh;
                cmd1.Parameters.AddWithValue("_Vx", SqlDbType.NVarChar).Value = _Vx;
                cmd1.Parameters.AddWithValue("_Dx", SqlDbType.NVarChar).Value = _Dx;
                cmd1.Parameters.AddWithValue("_Dx1", SqlDbType.NVarChar).Value = _Dx1;
                cmd1.Parameters.AddWithValue("_Sx", SqlDbType.NVarChar).Value = _Sx;
                cmd1.Parameters.AddWithValue("_NumUse", SqlDbType.NVarChar).Value = _NumUse;

                // Clearing on both branches keeps the names added above off cmd1; otherwise a
                // later call would add a second parameter named, for example, "_Ux" to the same
                // command.
                if (this.docommand1(quere))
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
        }



        /// <summary>
        /// Targets the single row whose key equals _ID_tbl_TK_Tld1 and runs through cmd1 like the
        /// insert above.
        /// </summary>
        public bool Update_tbl_TK_Tld1_Taransaction()
        {
            try
            {
                string quere = @"update tbl_TK_Tld1 set Ux=@_Ux,
                                                Px=@_Px,
                                                Vx=@_Vx,
                                                Dx=@_Dx,
                                                Dx1=@_Dx1,
                                                CDE_M=@_CDE_M,
                                                Sx=@_Sx,
                                                NumUse=@_NumUse
                                                where ID_tbl_TK_Tld1=@_ID_tbl_TK_Tld1";

                cmd1.Parameters.AddWithValue("_ID_tbl_TK_Tld1", SqlDbType.Int).Value = _ID_tbl_TK_Tld1;
                cmd1.Parameters.AddWithValue("_Vx", SqlDbType.NVarChar).Value = _Vx;

                if (this.docommand1(quere))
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
        }

        /// <summary>
        /// Unlike the _Taransaction methods, this method opens its own connection with connect()
        /// before binding and closes it with disconnect() after clearing, so it can be called
        /// without any prior setup of cmd1.
        /// </summary>
        public bool Update_Dx1()
        {
            try
            {
                connect();


                string quere = @"update tbl_TK_Tld1 set Dx1=@_Dx1 where ID_tbl_TK_Tld1=@_ID_tbl_TK_Tld1";

                // These parameters go on cmd, not cmd1, matching the docommand call below.
                cmd.Parameters.AddWithValue("_ID_tbl_TK_Tld1", SqlDbType.Int).Value = _ID_tbl_TK_Tld1;
                cmd.Parameters.AddWithValue("_Dx1", SqlDbType.NVarChar).Value = _Dx1;


                this.docommand(quere);

                cmd.Parameters.Clear();

                disconnect();

                return true;


            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Performs the same statement as Update_Vx, but on cmd1 with no connect or disconnect. It
        /// relies on whatever docommand1 uses already being in place when it is called.
        /// </summary>
        public bool Update_Vx_Taransaction()
        {
            try
            {

                string quere = @"update tbl_TK_Tld1 set Vx=@_Vx where ID_tbl_TK_Tld1=@_ID_tbl_TK_Tld1";

                cmd1.Parameters.AddWithValue("_ID_tbl_TK_Tld1", SqlDbType.Int).Value = _ID_tbl_TK_Tld1;
                cmd1.Parameters.AddWithValue("_Vx", SqlDbType.NVarChar).Value = _Vx;


                if (this.docommand1(quere))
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
        }


        /// <summary>
        /// Keeps docommand's result in ok, so the parameters can be cleared and the connection
        /// closed before that result is returned.
        /// </summary>
        public bool Update_Vx()
        {
            try
            {

                connect();
                string quere = @"update tbl_TK_Tld1 set Vx=@_Vx where ID_tbl_TK_Tld1=@_ID_tbl_TK_Tld1";

                cmd.Parameters.AddWithValue("_ID_tbl_TK_Tld1", SqlDbType.Int).Value = _ID_tbl_TK_Tld1;
                cmd.Parameters.AddWithValue("_Vx", SqlDbType.NVarChar).Value = _Vx;


                bool ok = this.docommand(quere);
                cmd.Parameters.Clear();

                disconnect();

                return ok;


            }
            catch (Exception)
            {
                return false;
            }
        }



        /// <summary>
        /// Changes only NumUse on the row keyed by _ID_tbl_TK_Tld1 and leaves every other column as
        /// it was.
        /// </summary>
        public bool Update_NumUse_Taransaction()
        {
            try
            {

                string quere = @"update tbl_TK_Tld1 set NumUse=@_NumUse where ID_tbl_TK_Tld1=@_ID_tbl_TK_Tld1";

                cmd1.Parameters.AddWithValue("_ID_tbl_TK_Tld1", SqlDbType.Int).Value = _ID_tbl_TK_Tld1;
                cmd1.Parameters.AddWithValue("_NumUse", SqlDbType.NVarChar).Value = _NumUse;

                if (this.docommand1(quere))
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
        }



        /// <summary>
        /// Changes only Sx on the row keyed by _ID_tbl_TK_Tld1, following the same cmd1 pattern as
        /// the other single-column updates.
        /// </summary>
        public bool Update_Sx_Taransaction()
        {
            try
            {

                string quere = @"update tbl_TK_Tld1 set Sx=@_Sx where ID_tbl_TK_Tld1=@_ID_tbl_TK_Tld1";

                cmd1.Parameters.AddWithValue("_ID_tbl_TK_Tld1", SqlDbType.Int).Value = _ID_tbl_TK_Tld1;
                cmd1.Parameters.AddWithValue("_Sx", SqlDbType.NVarChar).Value = _Sx;

                if (this.docommand1(quere))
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
        }

        /// <summary>
        /// Removes the tbl_TK_Tld1 row whose key equals _ID_tbl_TK_Tld1. A key with no matching row
        /// still goes to docommand1, and its result decides the return value.
        /// </summary>
        public bool Delete_tbl_TK_Tld1_Taransaction()
        {
            try
            {
                string quere = @"delete tbl_TK_Tld1 where ID_tbl_TK_Tld1=@_ID_tbl_TK_Tld1";

                cmd1.Parameters.AddWithValue("_ID_tbl_TK_Tld1", SqlDbType.BigInt).Value = _ID_tbl_TK_Tld1;
                if (this.docommand1(quere))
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
        }



        /// <summary>
        /// Adds a tbl_TK_Tld2 row that links the current _ID_tbl_TK_Tld1 to _Typp, so the parent
        /// key must be set before the call. _ID_tbl_TK_Tld2 is not read here.
        /// </summary>
        public bool Insert_tbl_TK_Tld2_Taransaction()
        {
            try
            {
                string quere = @"insert into tbl_TK_Tld2(ID_tbl_TK_Tld1,Typp)
                                                values(@_ID_tbl_TK_Tld1,@_Typp)";

                cmd1.Parameters.AddWithValue("_ID_tbl_TK_Tld1", SqlDbType.Int).Value = _ID_tbl_TK_Tld1;
                cmd1.Parameters.AddWithValue("_Typp", SqlDbType.NVarChar).Value = _Typp;

                if (this.docommand1(quere))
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
        }
        /// <summary>
        /// Deletes a child row by its own key, _ID_tbl_TK_Tld2, not by the parent key, so exactly
        /// one field must be set before the call.
        /// </summary>
        public bool Delete_tbl_TK_Tld2_Taransaction()
        {
            try
            {
                string quere = @"delete tbl_TK_Tld2 where ID_tbl_TK_Tld2=@_ID_tbl_TK_Tld2";

                cmd1.Parameters.AddWithValue("_ID_tbl_TK_Tld2", SqlDbType.BigInt).Value = _ID_tbl_TK_Tld2;
                if (this.docommand1(quere))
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
        }

        /// <summary>
        /// Runs the caller's SQL text through dataselect1 and returns its table. The empty
        /// DataTable created first is simply replaced by that result.
        /// </summary>
        public System.Data.DataTable select_Taransaction(string query)
        {

            System.Data.DataTable dt = new System.Data.DataTable();
            dt = this.dataselect1(query);

            // Clears cmd1 after the read, so no parameters carry into the next statement on it.
            cmd1.Parameters.Clear();

            return dt;
        }
        /// <summary>
        /// Opens a connection, reads through dataselect and closes it again. There is no try here,
        /// so an exception from the query reaches the caller instead of being turned into a default
        /// result as in the write methods.
        /// </summary>
        public System.Data.DataTable select(string query)
        {


            System.Data.DataTable dt = new System.Data.DataTable();
            connect();
            dt = this.dataselect(query);

            // Clears cmd's parameters before disconnecting, matching the order used by Update_Vx
            // and Update_Dx1.
            cmd.Parameters.Clear();

            disconnect();

            return dt;
        }

    }
}
