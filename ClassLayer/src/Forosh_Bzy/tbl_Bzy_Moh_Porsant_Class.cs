/*
 * Stores and reads per-marketer commission amounts for one commission setting. A caller fills the
 * public fields, then calls one method. The insert and the delete-by-setting add their parameters
 * to cmd1, run the SQL through docommand1 and return true or false. select opens and closes its
 * own connection around cmd. select_Taransaction reads through cmd1 without connecting.
 */
using System;
using System.Data;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ClassLayer.Forosh_Bzy
{
    /// <summary>
    /// Commission amounts per marketer for one commission setting (ID_tbl_Moh_Porsant).
    /// </summary>
    public class tbl_Bzy_Moh_Porsant_Class : DataLayer.DataAccessLayer
    {
        public long _ID_tbl_Bzy_Moh_Porsant = 0;
        /// <summary>
        /// The only key the delete-by-setting uses, and the first column the insert fills, so it
        /// must be set before either call.
        /// </summary>
        public long _ID_tbl_Moh_Porsant = 0;
        public long _ID_tbl_Bzy = 0;
        /// <summary>
        /// Amounts are held as double but sent as Decimal parameters, so fractional values can pick
        /// up binary rounding before they are stored.
        /// </summary>
        public double _Mbg_Porsant_tbl_FF = 0;
        public double _Mbg_Porsant_tbl_FBB = 0;
        public double _Mbg_Porsant_tbl_FF_KHed = 0;
        public double _Mbg_Porsant_tbl_FFB_KHed = 0;

        public Boolean Insert_Taransaction()
        {
            try
            {
                // The six listed columns are sent. _ID_tbl_Bzy_Moh_Porsant is not part of the
                // insert.
                String strCmd = @"insert into tbl_Bzy_Moh_Porsant(ID_tbl_Moh_Porsant,
                                                           ID_tbl_Bzy,
                                                           Mbg_Porsant_tbl_FF,
                                                           Mbg_Porsant_tbl_FBB,
                                                           Mbg_Porsant_tbl_FF_KHed,
                                                           Mbg_Porsant_tbl_FFB_KHed) 
                                                           values(@_ID_tbl_Moh_Porsant,
                                                           @_ID_tbl_Bzy,
                                                           @_Mbg_Porsant_tbl_FF,
                                                           @_Mbg_Porsant_tbl_FBB,
                                                           @_Mbg_Porsant_tbl_FF_KHed,
                                                           @_Mbg_Porsant_tbl_FFB_KHed)";

                // AddWithValue treats its second argument as the parameter's first value, and the
                // .Value assignment on the same line then replaces it with the field.
                cmd1.Parameters.AddWithValue("_ID_tbl_Moh_Porsant", SqlDbType.BigInt).Value = this._ID_tbl_Moh_Porsant;
                cmd1.Parameters.AddWithValue("_ID_tbl_Bzy", SqlDbType.BigInt).Value = this._ID_tbl_Bzy;
                cmd1.Parameters.AddWithValue("_Mbg_Porsant_tbl_FF", SqlDbType.Decimal).Value = this._Mbg_Porsant_tbl_FF;
                cmd1.Parameters.AddWithValue("_Mbg_Porsant_tbl_FBB", SqlDbType.Decimal).Value = this._Mbg_Porsant_tbl_FBB;
                cmd1.Parameters.AddWithValue("_Mbg_Porsant_tbl_FF_KHed", SqlDbType.Decimal).Value = this._Mbg_Porsant_tbl_FF_KHed;
                cmd1.Parameters.AddWithValue("_Mbg_Porsant_tbl_FFB_KHed", SqlDbType.Decimal).Value = this._Mbg_Porsant_tbl_FFB_KHed;

                // cmd1 is shared, so parameters are cleared after every outcome. An exception
                // bypasses the clear.
                if (this.docommand1(strCmd))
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
                // A thrown exception and a failed command both give false, so the caller cannot
                // tell them apart.
                return false;
            }
        }

        /// <summary>
        /// Removes all marketers' amounts for a setting at once. Call this before reinserting the
        /// amounts when a setting is saved again.
        /// </summary>
        public Boolean Delete_By_ID_tbl_Moh_Porsant_Taransaction()
        {
            try
            {
                // Matches by setting ID alone, so one call removes the rows of every marketer
                // under that setting.
                String strCmd = @"delete tbl_Bzy_Moh_Porsant where ID_tbl_Moh_Porsant=@_ID_tbl_Moh_Porsant";

                cmd1.Parameters.AddWithValue("_ID_tbl_Moh_Porsant", SqlDbType.BigInt).Value = this._ID_tbl_Moh_Porsant;

                if (this.docommand1(strCmd))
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
        /// The query text runs as given with no parameters of its own, so any values must already
        /// be inside the string.
        /// </summary>
        public DataTable select(String query)
        {
            DataTable dt = new DataTable();
            connect();
            dt = dataselect(query);
            // Clears cmd's parameters before disconnecting, so the next select on cmd starts with
            // none.
            cmd.Parameters.Clear();
            disconnect();
            return dt;
        }

        /// <summary>
        /// Must run inside the caller's open transaction on cmd1.
        /// </summary>
        public DataTable select_Taransaction(String query)
        {
            DataTable dt = new DataTable();
            // Unlike select, there is no connect or disconnect here, and it is cmd1 that is
            // cleared afterwards, not cmd.
            dt = dataselect1(query);
            cmd1.Parameters.Clear();
            return dt;
        }
    }
}
