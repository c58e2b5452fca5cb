/*
 * Stores one row of tbl_F_Aglm_Anb_G in public fields and writes it with parameterized SQL. Each
 * row points to a parent through ID_tbl_Anb_G, so rows can be deleted one at a time by
 * ID_tbl_F_Aglm_Anb_G or all at once by parent. The plain methods open and close their own
 * connection around cmd. The _Taransaction methods use cmd1 without opening or closing anything,
 * return a bool, and turn exceptions into false.
 */
using System;
using System.Data;
using DataLayer;

namespace ClassLayer.Anbar_Gardany
{
    /// <summary>
    /// Gets connect, disconnect, cmd, cmd1 and the command runners from DataAccessLayer. The
    /// methods read the public fields when called, so the fields must be set first.
    /// </summary>
    public class tbl_F_Aglm_Anb_G_Class : DataAccessLayer
    {
        //-----------------------------------
        //----------- Properties ------------
        //-----------------------------------

        public long _ID_tbl_F_Aglm_Anb_G;

        /// <summary>
        /// _ID_tbl_Kala and _ID_tblVahede_Kala are written only by the inserts; neither update
        /// method changes them.
        /// </summary>
        public long _ID_tbl_Kala;

        public int _ID_tblVahede_Kala;

        public string _Tag;

        /// <summary>
        /// Held as a double and sent through AddWithValue, so the parameter is typed from the
        /// double value and not from the Decimal argument.
        /// </summary>
        public double _Mnd_Kala_In_Sys;

        public string _Sh1;

        public string _Sh2;

        public string _Sh3;

        /// <summary>
        /// Held as text and passed through unchanged; nothing here computes it from
        /// _Mnd_Kala_In_Sys or the Sh fields.
        /// </summary>
        public string _Diff_Mnd_Kala;

        /// <summary>
        /// Sent as a bool value for the Check_Sh_Kala column.
        /// </summary>
        public bool _Check_Sh_Kala;

        /// <summary>
        /// Links the row to its parent. It is written on insert and used as the filter by the
        /// delete-by-parent methods.
        /// </summary>
        public int _ID_tbl_Anb_G;



        //-----------------------------------
        //----------- Method ----------------
        //-----------------------------------

        public void Insert()
        {
            // Opens the connection that docommand uses for cmd.
            connect();

            // ID_tbl_F_Aglm_Anb_G is not supplied, so the database assigns the key.
            string _cmd = @"insert into tbl_F_Aglm_Anb_G(ID_tbl_Kala,
                                                           ID_tblVahede_Kala,
                                                           Tag,
                                                           Mnd_Kala_In_Sys,
                                                           Sh1,
                                                           Sh2,
                                                           Sh3,
                                                           Diff_Mnd_Kala,
                                                           Check_Sh_Kala,
                                                           ID_tbl_Anb_G) 
                                                           values(@_ID_tbl_Kala,
                                                           @_ID_tblVahede_Kala,
                                                           @_Tag,
                                                           @_Mnd_Kala_In_Sys,
                                                           @_Sh1,
                                                           @_Sh2,
                                                           @_Sh3,
                                                           @_Diff_Mnd_Kala,
                                                           @_Check_Sh_Kala,
                                                           @_ID_tbl_Anb_G)";

            cmd.Parameters.AddWithValue("_ID_tbl_Kala", SqlDbType.BigInt).Value = _ID_tbl_Kala;
            cmd.Parameters.AddWithValue("_ID_tblVahede_Kala", SqlDbType.Int).Value = _ID_tblVahede_Kala;
            cmd.Parameters.AddWithValue("_Tag", SqlDbType.NVarChar).Value = _Tag;
            // The Decimal passed here is only a starting value; assigning .Value replaces it with
            // the double, which then sets the parameter type.
            cmd.Parameters.AddWithValue("_Mnd_Kala_In_Sys", SqlDbType.Decimal).Value = _Mnd_Kala_In_Sys;
            cmd.Parameters.AddWithValue("_Sh1", SqlDbType.NVarChar).Value = _Sh1;
            cmd.Parameters.AddWithValue("_Sh2", SqlDbType.NVarChar).Value = _Sh2;
            cmd.Parameters.AddWithValue("_Sh3", SqlDbType.NVarChar).Value = _Sh3;
            cmd.Parameters.AddWithValue("_Diff_Mnd_Kala", SqlDbType.NVarChar).Value = _Diff_Mnd_Kala;
            cmd.Parameters.AddWithValue("_Check_Sh_Kala", SqlDbType.Bit).Value = _Check_Sh_Kala;
            cmd.Parameters.AddWithValue("_ID_tbl_Anb_G", SqlDbType.Int).Value = _ID_tbl_Anb_G;


            docommand(_cmd);

            // Clearing is needed because cmd is reused by the next method called on this instance.
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Rewrites Tag, the quantity, Sh1 to Sh3, the difference text and the check flag for one
        /// row. The item, unit and parent ids stay unchanged.
        /// </summary>
        public void Update()
        {
            connect();

            string _cmd = @"update tbl_F_Aglm_Anb_G set   Tag=@_Tag,
                                                           Mnd_Kala_In_Sys=@_Mnd_Kala_In_Sys,
                                                           Sh1=@_Sh1,
                                                           Sh2=@_Sh2,
                                                           Sh3=@_Sh3,
                                                           Diff_Mnd_Kala=@_Diff_Mnd_Kala,
                                                           Check_Sh_Kala=@_Check_Sh_Kala
                                                           where ID_tbl_F_Aglm_Anb_G=@_ID_tbl_F_Aglm_Anb_G";


            cmd.Parameters.AddWithValue("_ID_tbl_F_Aglm_Anb_G", SqlDbType.BigInt).Value = _ID_tbl_F_Aglm_Anb_G;
            cmd.Parameters.AddWithValue("_Tag", SqlDbType.NVarChar).Value = _Tag;
            cmd.Parameters.AddWithValue("_Mnd_Kala_In_Sys", SqlDbType.Decimal).Value = _Mnd_Kala_In_Sys;
            cmd.Parameters.AddWithValue("_Sh1", SqlDbType.NVarChar).Value = _Sh1;
            cmd.Parameters.AddWithValue("_Sh2", SqlDbType.NVarChar).Value = _Sh2;
            cmd.Parameters.AddWithValue("_Sh3", SqlDbType.NVarChar).Value = _Sh3;
            cmd.Parameters.AddWithValue("_Diff_Mnd_Kala", SqlDbType.NVarChar).Value = _Diff_Mnd_Kala;
            cmd.Parameters.AddWithValue("_Check_Sh_Kala", SqlDbType.Bit).Value = _Check_Sh_Kala;


            docommand(_cmd);

            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Removes one row by its own key. A key that matches nothing deletes nothing here.
        /// </summary>
        public void Delete()
        {
            connect();

            string _cmd = @"delete tbl_F_Aglm_Anb_G where ID_tbl_F_Aglm_Anb_G=@_ID_tbl_F_Aglm_Anb_G";

            cmd.Parameters.AddWithValue("_ID_tbl_F_Aglm_Anb_G", SqlDbType.BigInt).Value = _ID_tbl_F_Aglm_Anb_G;


            docommand(_cmd);

            cmd.Parameters.Clear();
            disconnect();

        }

        /// <summary>
        /// Removes every row whose ID_tbl_Anb_G equals _ID_tbl_Anb_G, whether that is none, one or
        /// many, inside its own connect and disconnect.
        /// </summary>
        public void Delete_By_ID_tbl_Anb_G()
        {
            connect();

            string _cmd = @"delete tbl_F_Aglm_Anb_G where ID_tbl_Anb_G=@_ID_tbl_Anb_G";

            cmd.Parameters.AddWithValue("_ID_tbl_Anb_G", SqlDbType.Int).Value = _ID_tbl_Anb_G;


            docommand(_cmd);

            cmd.Parameters.Clear();
            disconnect();

        }

        /// <summary>
        /// Runs the caller's query text as is, without parameters, and returns the filled table.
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

        //-------New_Function_For_Transaction-----

        public bool Insert_Taransaction()
        {
            // Same insert as Insert, but on cmd1 without opening or closing a connection. It
            // returns docommand1's result, or false on any exception.
            try
            {
                string _cmd = @"insert into tbl_F_Aglm_Anb_G(ID_tbl_Kala,
                                                           ID_tblVahede_Kala,
                                                           Tag,
                                                           Mnd_Kala_In_Sys,
                                                           Sh1,
                                                           Sh2,
                                                           Sh3,
                                                           Diff_Mnd_Kala,
                                                           Check_Sh_Kala,
                                                           ID_tbl_Anb_G) 
                                                           values(@_ID_tbl_Kala,
                                                           @_ID_tblVahede_Kala,
                                                           @_Tag,
                                                           @_Mnd_Kala_In_Sys,
                                                           @_Sh1,
                                                           @_Sh2,
                                                           @_Sh3,
                                                           @_Diff_Mnd_Kala,
                                                           @_Check_Sh_Kala,
                                                           @_ID_tbl_Anb_G)";

                cmd1.Parameters.AddWithValue("_ID_tbl_Kala", SqlDbType.BigInt).Value = _ID_tbl_Kala;
                cmd1.Parameters.AddWithValue("_ID_tblVahede_Kala", SqlDbType.Int).Value = _ID_tblVahede_Kala;
                cmd1.Parameters.AddWithValue("_Tag", SqlDbType.NVarChar).Value = _Tag;
                cmd1.Parameters.AddWithValue("_Mnd_Kala_In_Sys", SqlDbType.Decimal).Value = _Mnd_Kala_In_Sys;
                cmd1.Parameters.AddWithValue("_Sh1", SqlDbType.NVarChar).Value = _Sh1;
                cmd1.Parameters.AddWithValue("_Sh2", SqlDbType.NVarChar).Value = _Sh2;
                cmd1.Parameters.AddWithValue("_Sh3", SqlDbType.NVarChar).Value = _Sh3;
                cmd1.Parameters.AddWithValue("_Diff_Mnd_Kala", SqlDbType.NVarChar).Value = _Diff_Mnd_Kala;
                cmd1.Parameters.AddWithValue("_Check_Sh_Kala", SqlDbType.Bit).Value = _Check_Sh_Kala;
                cmd1.Parameters.AddWithValue("_ID_tbl_Anb_G", SqlDbType.Int).Value = _ID_tbl_Anb_G;


                // The parameters are cleared whether the command succeeds or not, so cmd1 starts
                // the next statement empty.
                if (docommand1(_cmd))
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                cmd1.Parameters.Clear();
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Same columns as Update, run on cmd1, with success reported as a bool.
        /// </summary>
        public bool Update_Taransaction()
        {
            try
            {
                string _cmd = @"update tbl_F_Aglm_Anb_G set   Tag=@_Tag,
                                                           Mnd_Kala_In_Sys=@_Mnd_Kala_In_Sys,
                                                           Sh1=@_Sh1,
                                                           Sh2=@_Sh2,
                                                           Sh3=@_Sh3,
                                                           Diff_Mnd_Kala=@_Diff_Mnd_Kala,
                                                           Check_Sh_Kala=@_Check_Sh_Kala
                                                           where ID_tbl_F_Aglm_Anb_G=@_ID_tbl_F_Aglm_Anb_G";


                cmd1.Parameters.AddWithValue("_ID_tbl_F_Aglm_Anb_G", SqlDbType.BigInt).Value = _ID_tbl_F_Aglm_Anb_G;
                cmd1.Parameters.AddWithValue("_Tag", SqlDbType.NVarChar).Value = _Tag;
                cmd1.Parameters.AddWithValue("_Mnd_Kala_In_Sys", SqlDbType.Decimal).Value = _Mnd_Kala_In_Sys;
                cmd1.Parameters.AddWithValue("_Sh1", SqlDbType.NVarChar).Value = _Sh1;
                cmd1.Parameters.AddWithValue("_Sh2", SqlDbType.NVarChar).Value = _Sh2;
                cmd1.Parameters.AddWithValue("_Sh3", SqlDbType.NVarChar).Value = _Sh3;
                cmd1.Parameters.AddWithValue("_Diff_Mnd_Kala", SqlDbType.NVarChar).Value = _Diff_Mnd_Kala;
                cmd1.Parameters.AddWithValue("_Check_Sh_Kala", SqlDbType.Bit).Value = _Check_Sh_Kala;


                if (docommand1(_cmd))
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                cmd1.Parameters.Clear();
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Deletes one row by key on cmd1; an exception becomes false with no message.
        /// </summary>
        public bool Delete_Taransaction()
        {
            try
            {
                string _cmd = @"delete tbl_F_Aglm_Anb_G where ID_tbl_F_Aglm_Anb_G=@_ID_tbl_F_Aglm_Anb_G";

                cmd1.Parameters.AddWithValue("_ID_tbl_F_Aglm_Anb_G", SqlDbType.BigInt).Value = _ID_tbl_F_Aglm_Anb_G;


                if (docommand1(_cmd))
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                cmd1.Parameters.Clear();
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Deletes every row for the parent _ID_tbl_Anb_G on cmd1, so the whole set is removed by
        /// the caller's current use of cmd1.
        /// </summary>
        public bool Delete_By_ID_tbl_Anb_G_Taransaction()
        {
            try
            {
                string _cmd = @"delete tbl_F_Aglm_Anb_G where ID_tbl_Anb_G=@_ID_tbl_Anb_G";

                cmd1.Parameters.AddWithValue("_ID_tbl_Anb_G", SqlDbType.Int).Value = _ID_tbl_Anb_G;


                if (docommand1(_cmd))
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                cmd1.Parameters.Clear();
                return false;
            }
            catch (Exception)
            {
                return false;
            }

        }

        /// <summary>
        /// Reads through dataselect1 without connecting. With no try block here, exceptions reach
        /// the caller.
        /// </summary>
        public DataTable select_Taransaction(string query)
        {
            DataTable dt = new DataTable();

            dt = dataselect1(query);

            cmd1.Parameters.Clear();

            return dt;
        }



    }
}
