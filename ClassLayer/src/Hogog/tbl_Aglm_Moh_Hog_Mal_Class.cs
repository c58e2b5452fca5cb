/*
 * Stores and maintains rows of tbl_Aglm_Moh_Hog_Mal through the inherited DataAccessLayer members,
 * and each method reads the public fields the caller sets beforehand. Rows are inserted with
 * ID_tbl_Aglm_Moh_Hog fixed at 0. Update later sets that column, but only on rows still at 0 for
 * the same ID_tbl_Moh_Hog, GlobalVars.Global_ID_tbl_SalMaly and current user, so the inserts must
 * come before the update that claims them. Each operation exists twice: the plain form wraps cmd
 * in connect() and disconnect(), and the _Taransaction form uses cmd1 without opening or closing
 * anything and reports success as a bool.
 */
using DataLayer;
using System;
using System.Data;

namespace ClassLayer.Hogog
{
    public class tbl_Aglm_Moh_Hog_Mal_Class : DataAccessLayer
    {
        /// <summary>
        /// _ID_tbl_Moh_Hog keys inserts, updates and deletes. _ID_tbl_Aglm_Moh_Hog is read only by
        /// the update methods, because inserts always write 0 to that column.
        /// </summary>
        public long _ID_tbl_Moh_Hog = 0, _ID_tbl_Aglm_Moh_Hog = 0;
        public int _ID_tbl_SalMaly = 0, _ID_tbl_Users = 0;
        /// <summary>
        /// _ID_tbl, _Typ_tbl and _Mbg are written only by the insert methods, and no update here
        /// changes them afterwards.
        /// </summary>
        public long _ID_tbl = 0;
        public string _Typ_tbl;
        public double _Mbg = 0;


        #region insert

        /// <summary>
        /// Adds one row built from the fields, running docommand on the shared cmd between
        /// connect() and disconnect().
        /// </summary>
        public void Insert()
        {
            connect();
            string query = @"insert into tbl_Aglm_Moh_Hog_Mal(ID_tbl_Moh_Hog,
                                                ID_tbl_Aglm_Moh_Hog,
                                                ID_tbl_SalMaly,
                                                ID_tbl_Users,
                                                ID_tbl,
                                                Typ_tbl,
                                                Mbg)
                                                values(@_ID_tbl_Moh_Hog,
                                                @_ID_tbl_Aglm_Moh_Hog,
                                                @_ID_tbl_SalMaly,
                                                @_ID_tbl_Users,
                                                @_ID_tbl,
                                                @_Typ_tbl,
                                                @_Mbg)";

            cmd.Parameters.AddWithValue("_ID_tbl_Moh_Hog", SqlDbType.BigInt).Value = _ID_tbl_Moh_Hog;
            // This is always 0, not _ID_tbl_Aglm_Moh_Hog. The 0 marks the row as unclaimed, and it
            // is exactly the value that Update's where clause looks for.
            cmd.Parameters.AddWithValue("_ID_tbl_Aglm_Moh_Hog", SqlDbType.BigInt).Value = 0;
            // The year and user come from GlobalVars, so the row belongs to whichever
            // ID_tbl_SalMaly and user are current when Insert runs. The _ID_tbl_SalMaly and
            // _ID_tbl_Users fields play no part here.
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            // Reads the first row of GlobalVars.dtPermissionUser. int.Parse throws if that table
            // has no rows or if the ID_tbl_Users text is not a whole number.
            cmd.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
            cmd.Parameters.AddWithValue("_ID_tbl", SqlDbType.BigInt).Value = _ID_tbl;
            cmd.Parameters.AddWithValue("_Typ_tbl", SqlDbType.NVarChar).Value = _Typ_tbl;
            cmd.Parameters.AddWithValue("_Mbg", SqlDbType.Decimal).Value = _Mbg;

            docommand(query);
            // Clearing the parameters after the command lets the next method on this object add
            // the same names to cmd again.
            cmd.Parameters.Clear();
            disconnect();


        }
        #endregion insert

        #region Update
        /// <summary>
        /// Sets ID_tbl_Aglm_Moh_Hog on every unclaimed row (still 0) that matches _ID_tbl_Moh_Hog
        /// and the current year and user. For example, after three inserts with _ID_tbl_Moh_Hog =
        /// 5, Update with _ID_tbl_Aglm_Moh_Hog = 12 sets all three rows to 12. A second Update with
        /// 13 then changes none of them, because none is 0 any more.
        /// </summary>
        public void Update()
        {
            connect();
            string query = @"update tbl_Aglm_Moh_Hog_Mal 
                                                        set ID_tbl_Aglm_Moh_Hog=@_ID_tbl_Aglm_Moh_Hog
                                                        where ID_tbl_Aglm_Moh_Hog=0
                                                        and ID_tbl_Moh_Hog=@_ID_tbl_Moh_Hog 
                                                        and ID_tbl_SalMaly=@_ID_tbl_SalMaly
                                                        and ID_tbl_Users=@_ID_tbl_Users";

            cmd.Parameters.AddWithValue("_ID_tbl_Aglm_Moh_Hog", SqlDbType.BigInt).Value = _ID_tbl_Aglm_Moh_Hog;
            cmd.Parameters.AddWithValue("_ID_tbl_Moh_Hog", SqlDbType.BigInt).Value = _ID_tbl_Moh_Hog;
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            cmd.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());

            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        #endregion Update

        #region Delete
        /// <summary>
        /// Removes every row for _ID_tbl_Moh_Hog in the current year, whatever its user or
        /// ID_tbl_Aglm_Moh_Hog value, so already-claimed rows are removed too.
        /// </summary>
        public void Delete()
        {
            connect();

            string query = "delete tbl_Aglm_Moh_Hog_Mal where ID_tbl_Moh_Hog=@_ID_tbl_Moh_Hog and ID_tbl_SalMaly=@_ID_tbl_SalMaly";

            cmd.Parameters.AddWithValue("_ID_tbl_Moh_Hog", SqlDbType.BigInt).Value = _ID_tbl_Moh_Hog;
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;

            docommand(query);
            cmd.Parameters.Clear();
            disconnect();

        }
        #endregion Delete

        #region select
        /// <summary>
        /// Runs the caller's query text unchanged on cmd between connect() and disconnect(), and
        /// returns the DataTable from dataselect. Nothing here adds parameters, so any values must
        /// already be in the text.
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
        #endregion select

        #region Transaction
        #region insert

        /// <summary>
        /// Writes the same row as Insert, including the fixed 0, but on cmd1 through docommand1,
        /// and returns docommand1's result. An exception, such as one from int.Parse on the user
        /// id, also yields false instead of reaching the caller.
        /// </summary>
        public bool Insert_Taransaction()
        {
            try
            {
                string query = @"insert into tbl_Aglm_Moh_Hog_Mal(ID_tbl_Moh_Hog,
                                                ID_tbl_Aglm_Moh_Hog,
                                                ID_tbl_SalMaly,
                                                ID_tbl_Users,
                                                ID_tbl,
                                                Typ_tbl,
                                                Mbg)
                                                values(@_ID_tbl_Moh_Hog,
                                                @_ID_tbl_Aglm_Moh_Hog,
                                                @_ID_tbl_SalMaly,
                                                @_ID_tbl_Users,
                                                @_ID_tbl,
                                                @_Typ_tbl,
                                                @_Mbg)";

                cmd1.Parameters.AddWithValue("_ID_tbl_Moh_Hog", SqlDbType.BigInt).Value = _ID_tbl_Moh_Hog;
                cmd1.Parameters.AddWithValue("_ID_tbl_Aglm_Moh_Hog", SqlDbType.BigInt).Value = 0;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                cmd1.Parameters.AddWithValue("_ID_tbl", SqlDbType.BigInt).Value = _ID_tbl;
                cmd1.Parameters.AddWithValue("_Typ_tbl", SqlDbType.NVarChar).Value = _Typ_tbl;
                cmd1.Parameters.AddWithValue("_Mbg", SqlDbType.Decimal).Value = _Mbg;

                // Parameters are cleared on both the success and failure paths, so the next
                // _Taransaction call on this object can add the same names to cmd1.
                if (docommand1(query))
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
        #endregion insert

        #region Update

        /// <summary>
        /// Works like Update, with the same rule of claiming only rows still at 0, but on cmd1. It
        /// returns false when docommand1 reports failure or anything throws.
        /// </summary>
        public bool Update_Taransaction()
        {
            try
            {
                string query = @"update tbl_Aglm_Moh_Hog_Mal 
                                                        set ID_tbl_Aglm_Moh_Hog=@_ID_tbl_Aglm_Moh_Hog
                                                        where ID_tbl_Aglm_Moh_Hog=0
                                                        and ID_tbl_Moh_Hog=@_ID_tbl_Moh_Hog 
                                                        and ID_tbl_SalMaly=@_ID_tbl_SalMaly
                                                        and ID_tbl_Users=@_ID_tbl_Users";

                cmd1.Parameters.AddWithValue("_ID_tbl_Aglm_Moh_Hog", SqlDbType.BigInt).Value = _ID_tbl_Aglm_Moh_Hog;
                cmd1.Parameters.AddWithValue("_ID_tbl_Moh_Hog", SqlDbType.BigInt).Value = _ID_tbl_Moh_Hog;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());

                if (docommand1(query))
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
        #endregion Update

        #region Delete
        /// <summary>
        /// Works like Delete, removing every row for _ID_tbl_Moh_Hog in the current year, but on
        /// cmd1. It returns false on failure or exception.
        /// </summary>
        public bool Delete_Taransaction()
        {
            try
            {
                string query = "delete tbl_Aglm_Moh_Hog_Mal where ID_tbl_Moh_Hog=@_ID_tbl_Moh_Hog and ID_tbl_SalMaly=@_ID_tbl_SalMaly";

                cmd1.Parameters.AddWithValue("_ID_tbl_Moh_Hog", SqlDbType.BigInt).Value = _ID_tbl_Moh_Hog;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;

                if (docommand1(query))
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
        #endregion Delete

        #region select
        /// <summary>
        /// Runs the query on cmd1 through dataselect1 without connect() or disconnect(), so it can
        /// sit between other _Taransaction calls. Unlike them it has no try, so exceptions reach
        /// the caller.
        /// </summary>
        public DataTable select_Taransaction(string query)
        {
            DataTable dt = new DataTable();
            dt = dataselect1(query);
            cmd1.Parameters.Clear();
            return dt;
        }
        #endregion select
        #endregion Transaction
    }
}
