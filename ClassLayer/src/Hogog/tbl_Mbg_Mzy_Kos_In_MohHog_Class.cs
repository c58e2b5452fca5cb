/*
 * Records amounts in tbl_Mbg_Mzy_Kos_In_MohHog. Each row is tied to an ID_tbl_Moh_Hog, the current
 * financial year and the current user from GlobalVars. Rows are inserted with ID_tbl_Aglm_Moh_Hog
 * set to 0 and attached later in one step by Update_Taransaction. That update fills the column for
 * every still-unattached row with the same ID_tbl_Moh_Hog, year and user, so inserts must come
 * first for their rows to be linked. Delete_Taransaction clears all rows of an ID_tbl_Moh_Hog in
 * the year, and the select methods run caller-supplied queries.
 */
#region References

using DataLayer;
using System;
using System.Data;
using System.Windows.Forms;

#endregion

namespace ClassLayer.Hogog
{
    /// <summary>
    /// Data access for amount rows grouped under an ID_tbl_Moh_Hog and later attached to an
    /// ID_tbl_Aglm_Moh_Hog.
    /// </summary>
    public class tbl_Mbg_Mzy_Kos_In_MohHog_Class : DataAccessLayer
    {
        #region Properties

        public long _ID_tbl_Mbg_Mzy_Kos_In_MohHog;

        public int _Mh;

        public long _ID_tbl_Moh_Hog;
        
        /// <summary>
        /// Insert_Taransaction does not read this field. It is the value Update_Taransaction writes
        /// into rows that are still 0.
        /// </summary>
        public long _ID_tbl_Aglm_Moh_Hog = 0;
        
        /// <summary>
        /// None of the methods read this field or _ID_tbl_Users. The year and the user come from
        /// GlobalVars at each call.
        /// </summary>
        public int _ID_tbl_SalMaly;
        
        public int _ID_tbl_Users;
        
        /// <summary>
        /// Together with _Typ_tbl this names the row an amount comes from. It is stored on insert
        /// and not changed by the update.
        /// </summary>
        public long _ID_tbl;
        
        public string _Typ_tbl;
        
        public double _Mbg = 0;

        #endregion

            #region Insert

            /// <summary>
            /// Inserts one amount row, always unattached: ID_tbl_Aglm_Moh_Hog is written as 0
            /// whatever the field holds.
            /// </summary>
            public bool Insert_Taransaction()
            {
                try
                {
                    #region cmd

                    string query_main = @"insert into tbl_Mbg_Mzy_Kos_In_MohHog(Mh,
                                                ID_tbl_Moh_Hog,
                                                ID_tbl_Aglm_Moh_Hog,
                                                ID_tbl_SalMaly,
                                                ID_tbl_Users,
                                                ID_tbl,
                                                Typ_tbl,
                                                Mbg)
                                                values(@_Mh,
                                                @_ID_tbl_Moh_Hog,
                                                @_ID_tbl_Aglm_Moh_Hog,
                                                @_ID_tbl_SalMaly,
                                                @_ID_tbl_Users,
                                                @_ID_tbl,
                                                @_Typ_tbl,
                                                @_Mbg)";

                    cmd1.Parameters.AddWithValue("_ID_tbl_Mbg_Mzy_Kos_In_MohHog", SqlDbType.BigInt).Value = _ID_tbl_Mbg_Mzy_Kos_In_MohHog;
                    cmd1.Parameters.AddWithValue("_Mh", SqlDbType.Int).Value = _Mh;
                    cmd1.Parameters.AddWithValue("_ID_tbl_Moh_Hog", SqlDbType.BigInt).Value = _ID_tbl_Moh_Hog;
                    // The fixed 0 is what Update_Taransaction's where clause looks for when it
                    // attaches rows.
                    cmd1.Parameters.AddWithValue("_ID_tbl_Aglm_Moh_Hog", SqlDbType.BigInt).Value = 0;
                    cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                    // Reads the user from the first row of dtPermissionUser. If that row is
                    // missing or not numeric, an exception is thrown and the method returns false.
                    cmd1.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                    cmd1.Parameters.AddWithValue("_ID_tbl", SqlDbType.BigInt).Value = _ID_tbl;
                    cmd1.Parameters.AddWithValue("_Typ_tbl", SqlDbType.NVarChar).Value = _Typ_tbl;
                    cmd1.Parameters.AddWithValue("_Mbg", SqlDbType.Decimal).Value = _Mbg;

                    #endregion

                    // Parameters are cleared on both outcomes so that the shared cmd1 starts empty
                    // for the next statement.
                    if (docommand1(query_main) == true)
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

            #endregion

            #region Update

            /// <summary>
            /// Attaches rows in bulk. For example, after three inserts for ID_tbl_Moh_Hog 12 by the
            /// same user in the same year, calling this with _ID_tbl_Aglm_Moh_Hog 40 sets all three
            /// to 40. Rows already holding a non-zero value are skipped, so a second call does not
            /// move them.
            /// </summary>
            public bool Update_Taransaction()
            {
                try
                {
                    #region cmd

                    string query_main = @"update tbl_Mbg_Mzy_Kos_In_MohHog 
                                                        set ID_tbl_Aglm_Moh_Hog=@_ID_tbl_Aglm_Moh_Hog
                                                        where ID_tbl_Aglm_Moh_Hog=0
                                                        and ID_tbl_Moh_Hog=@_ID_tbl_Moh_Hog 
                                                        and ID_tbl_SalMaly=@_ID_tbl_SalMaly
                                                        and ID_tbl_Users=@_ID_tbl_Users";

                    cmd1.Parameters.AddWithValue("_ID_tbl_Aglm_Moh_Hog", SqlDbType.BigInt).Value = _ID_tbl_Aglm_Moh_Hog;
                    cmd1.Parameters.AddWithValue("_ID_tbl_Moh_Hog", SqlDbType.BigInt).Value = _ID_tbl_Moh_Hog;
                    cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                    cmd1.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());

                    #endregion

                    if (docommand1(query_main) == true)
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

            #endregion

            #region Delete

            /// <summary>
            /// Removes every row for _ID_tbl_Moh_Hog in the current year, whoever inserted it and
            /// whether or not it is attached.
            /// </summary>
            public bool Delete_Taransaction()
            {
                try
                {
                    string query_main = @"delete tbl_Mbg_Mzy_Kos_In_MohHog where ID_tbl_Moh_Hog=@_ID_tbl_Moh_Hog 
                                                              and ID_tbl_SalMaly=@_ID_tbl_SalMaly";

                    cmd1.Parameters.AddWithValue("_ID_tbl_Moh_Hog", SqlDbType.BigInt).Value = _ID_tbl_Moh_Hog;
                    cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;

                    if (docommand1(query_main) == true)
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

            #endregion

            #region Select

            /// <summary>
            /// Runs the query through dataselect1 on cmd1 without managing the connection, then
            /// clears cmd1's parameters.
            /// </summary>
            public DataTable select_Taransaction(string query)
            {
                DataTable dt = new DataTable();

                dt = base.dataselect1(query);

                cmd1.Parameters.Clear();

                return dt;
            }

            /// <summary>
            /// Wraps the query in its own connect and disconnect and uses cmd instead of cmd1.
            /// </summary>
            public DataTable select(string query)
            {
                DataTable dt = new DataTable();

                DataLayer.DataAccessLayer.connect();

                dt = base.dataselect(query);

                cmd.Parameters.Clear();

                base.disconnect();

                return dt;
            }

            #endregion
       
    }
}
