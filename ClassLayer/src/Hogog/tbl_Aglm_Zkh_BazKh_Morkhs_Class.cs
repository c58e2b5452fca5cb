/*
 * Writes and reads rows of tbl_Aglm_Zkh_BazKh_Morkhs through the inherited DataAccessLayer. A
 * caller sets the public fields before calling a method. Each write method builds a parameterized
 * SQL statement on the shared cmd1 command, runs it with docommand1, clears cmd1's parameters and
 * returns the outcome as a bool. Each row is tied to another row by the pair ID_tbl_F and
 * Type_tbl_F, which is written on insert and lets a whole group be deleted at once. Reads take a
 * ready-made query string and return a DataTable.
 */
#region References

using DataLayer;
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Windows.Forms;

#endregion

namespace ClassLayer.Hogog
{
    /// <summary>
    /// Holds one row's values in public fields and gives methods that turn them into insert,
    /// update, delete and select calls on the base class's commands.
    /// </summary>
    public class tbl_Aglm_Zkh_BazKh_Morkhs_Class : DataAccessLayer
    {
        #region Properties

        /// <summary>
        /// Primary key of the row. Only Update_Taransaction and Delete_Taransaction use it, as
        /// their where key. Insert_Taransaction never sends it, so it must be set from a read
        /// before updating or deleting.
        /// </summary>
        public long _ID_tbl_Aglm_Zkh_BazKh_Morkhs;

        public long _ID_tbl_TarafHesab;
        
        public long _ID_tbl_Sdr_Hkm;
        
        public int _ID_tbl_VSzman;
        
        public string _Ted_Mande_Morks_Str;
        
        public string _Ted_Morks_Str;
        
        public double _Ted_Morks_Rz;
        
        public double _Ted_Morks_Sat;
        
        public double _Mbg;
        
        /// <summary>
        /// Together with _Type_tbl_F this names the row the record belongs to. Insert stores the
        /// pair, Update leaves it unchanged, and Delete_BY_ID_tbl_Type_Taransaction matches on both
        /// values.
        /// </summary>
        public long _ID_tbl_F;
        
        public string _Type_tbl_F;

        #endregion

        #region Insert

        /// <summary>
        /// Inserts one row from every field except the key, then returns whatever docommand1
        /// reports for the statement.
        /// </summary>
        public bool Insert_Taransaction()
        {
            try
            {
                #region cmd

                string query_main = @"insert into tbl_Aglm_Zkh_BazKh_Morkhs(ID_tbl_TarafHesab,
                                                ID_tbl_Sdr_Hkm,
                                                ID_tbl_VSzman,
                                                Ted_Mande_Morks_Str,
                                                Ted_Morks_Str,
                                                Ted_Morks_Rz,
                                                Ted_Morks_Sat,
                                                Mbg,
                                                ID_tbl_F,
                                                Type_tbl_F)
                                                values(@_ID_tbl_TarafHesab,
                                                @_ID_tbl_Sdr_Hkm,
                                                @_ID_tbl_VSzman,
                                                @_Ted_Mande_Morks_Str,
                                                @_Ted_Morks_Str,
                                                @_Ted_Morks_Rz,
                                                @_Ted_Morks_Sat,
                                                @_Mbg,
                                                @_ID_tbl_F,
                                                @_Type_tbl_F)";

                // AddWithValue takes the SqlDbType as the parameter's first value, which the
                // .Value assignment replaces at once. The parameter's type therefore follows the
                // assigned .NET value, here a long.
                cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
                cmd1.Parameters.AddWithValue("_ID_tbl_Sdr_Hkm", SqlDbType.BigInt).Value = _ID_tbl_Sdr_Hkm;
                cmd1.Parameters.AddWithValue("_ID_tbl_VSzman", SqlDbType.Int).Value = _ID_tbl_VSzman;
                cmd1.Parameters.AddWithValue("_Ted_Mande_Morks_Str", SqlDbType.NVarChar).Value = _Ted_Mande_Morks_Str;
                cmd1.Parameters.AddWithValue("_Ted_Morks_Str", SqlDbType.NVarChar).Value = _Ted_Morks_Str;
                // The double fields are sent as the column values of Ted_Morks_Rz, Ted_Morks_Sat
                // and Mbg, although the hint given is Decimal.
                cmd1.Parameters.AddWithValue("_Ted_Morks_Rz", SqlDbType.Decimal).Value = _Ted_Morks_Rz;
                cmd1.Parameters.AddWithValue("_Ted_Morks_Sat", SqlDbType.Decimal).Value = _Ted_Morks_Sat;
                cmd1.Parameters.AddWithValue("_Mbg", SqlDbType.Decimal).Value = _Mbg;
                cmd1.Parameters.AddWithValue("_ID_tbl_F", SqlDbType.BigInt).Value = _ID_tbl_F;
                cmd1.Parameters.AddWithValue("_Type_tbl_F", SqlDbType.NVarChar).Value = _Type_tbl_F;

                #endregion

                // Parameters are cleared on both outcomes so that cmd1 starts empty for the next
                // statement built on it. Otherwise the same names would be added a second time.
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
                // Any exception while building or running the command is turned into false, so
                // callers see only success or failure.
                return false;
            }
        }

        #endregion

        #region Update
        
        /// <summary>
        /// Rewrites the five value columns of the row whose key is _ID_tbl_Aglm_Zkh_BazKh_Morkhs.
        /// TarafHesab, Sdr_Hkm, VSzman and the ID_tbl_F/Type_tbl_F link keep their inserted values.
        /// </summary>
        public bool Update_Taransaction()
        {
            try
            {
                #region cmd

                string query_main = @"update tbl_Aglm_Zkh_BazKh_Morkhs set 
                                                    Ted_Mande_Morks_Str=@_Ted_Mande_Morks_Str,
                                                    Ted_Morks_Str=@_Ted_Morks_Str,
                                                    Ted_Morks_Rz=@_Ted_Morks_Rz,
                                                    Ted_Morks_Sat=@_Ted_Morks_Sat,
                                                    Mbg=@_Mbg
                                                    where ID_tbl_Aglm_Zkh_BazKh_Morkhs=@_ID_tbl_Aglm_Zkh_BazKh_Morkhs";

                cmd1.Parameters.AddWithValue("_ID_tbl_Aglm_Zkh_BazKh_Morkhs", SqlDbType.BigInt).Value = _ID_tbl_Aglm_Zkh_BazKh_Morkhs;
                cmd1.Parameters.AddWithValue("_Ted_Mande_Morks_Str", SqlDbType.NVarChar).Value = _Ted_Mande_Morks_Str;
                cmd1.Parameters.AddWithValue("_Ted_Morks_Str", SqlDbType.NVarChar).Value = _Ted_Morks_Str;
                cmd1.Parameters.AddWithValue("_Ted_Morks_Rz", SqlDbType.Decimal).Value = _Ted_Morks_Rz;
                cmd1.Parameters.AddWithValue("_Ted_Morks_Sat", SqlDbType.Decimal).Value = _Ted_Morks_Sat;
                cmd1.Parameters.AddWithValue("_Mbg", SqlDbType.Decimal).Value = _Mbg;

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
        /// Deletes the single row whose key is _ID_tbl_Aglm_Zkh_BazKh_Morkhs.
        /// </summary>
        public bool Delete_Taransaction()
        {
            try
            {
                string query_main = @"delete tbl_Aglm_Zkh_BazKh_Morkhs where ID_tbl_Aglm_Zkh_BazKh_Morkhs=@_ID_tbl_Aglm_Zkh_BazKh_Morkhs";

                cmd1.Parameters.AddWithValue("_ID_tbl_Aglm_Zkh_BazKh_Morkhs", SqlDbType.BigInt).Value = _ID_tbl_Aglm_Zkh_BazKh_Morkhs;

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

        /// <summary>
        /// Deletes every row whose ID_tbl_F and Type_tbl_F both match the fields. For example,
        /// ID_tbl_F 7 with Type_tbl_F "A" removes all rows linked to that pair, however many there
        /// are, and leaves rows with ID_tbl_F 7 but another type untouched.
        /// </summary>
        public bool Delete_BY_ID_tbl_Type_Taransaction()
        {
            try
            {
                string query_main = @"delete tbl_Aglm_Zkh_BazKh_Morkhs where ID_tbl_F=@_ID_tbl_F and Type_tbl_F=@_Type_tbl_F";

                cmd1.Parameters.AddWithValue("_ID_tbl_F", SqlDbType.BigInt).Value = _ID_tbl_F;
                cmd1.Parameters.AddWithValue("_Type_tbl_F", SqlDbType.NVarChar).Value = _Type_tbl_F;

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
        /// Runs the query through dataselect1, on the same cmd1 the write methods use. It does not
        /// open or close a connection itself, unlike select. Clearing cmd1 afterwards drops any
        /// parameters a caller added for the query.
        /// </summary>
        public DataTable select_Taransaction(string query)
        {
            DataTable dt = new DataTable();

            dt = base.dataselect1(query);

            cmd1.Parameters.Clear();

            return dt;
        }

        /// <summary>
        /// Opens the base connection, runs the query through dataselect on cmd, clears cmd's
        /// parameters and disconnects, so each call stands on its own connection cycle.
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
