/*
 * Reads and writes rows of tbl_PA_Sayer1, each tied to a parent row through ID_tbl_PA1 and to an
 * ID_tbl_SalMaly value. A caller fills the public fields and then calls one method; each method
 * binds the fields it needs as named parameters, runs one statement and clears the parameter list.
 * The plain methods use cmd and wrap each call in connect and disconnect. The _Taransaction
 * variants use cmd1 through docommand1 and neither open nor close anything, so several of them can
 * run inside whatever the caller has set up on cmd1. Wherever ID_tbl_SalMaly is bound, its value
 * is GlobalVars.Global_ID_tbl_SalMaly.
 */
using DataLayer;
using FarsiMessageBox;
using System;
using System.Data;
using System.Windows.Forms;

namespace ClassLayer.Amaliyat_Maly_Class
{
    /// <summary>
    /// Gets cmd, cmd1 and the connect, disconnect, docommand, docommand1, dataselect and
    /// dataselect1 helpers from DataAccessLayer. One instance holds one row's values at a time, and
    /// nothing resets the fields between calls, so a reused instance still carries the values from
    /// its previous call.
    /// </summary>
    public class tbl_PA_Sayer1_Class : DataAccessLayer
    {
        #region Variables was declared
        /// <summary>
        /// Row key used by Update, both single-column updates and Delete to find their row; Insert
        /// does not send it, so no value set here reaches the inserted row.
        /// </summary>
        public long _ID_tbl_PA_Sayer1;
        public string _Code_Hst_S2_PA_Sayer;
        public string _Code_HsMt_S2_PA_Sayer;
        /// <summary>
        /// Starts as an empty string, so Insert stores "" in this column if the caller never sets
        /// it; the other string fields have no initializer.
        /// </summary>
        public string _Name_tbl_Self_Hesab_S2_PA_Sayer = "";
        public long _ID_tbl_Self_Hesab_S2_PA_Sayer;
        public string _Desc_S2_PA_Sayer;
        public double _Mblg_S2_PA_Sayer;
        /// <summary>
        /// Parent key: Insert writes it, and Delete_By_ID_tbl_PA1 and its cmd1 variant remove every
        /// row carrying it within the current ID_tbl_SalMaly.
        /// </summary>
        public long _ID_tbl_PA1;
        /// <summary>
        /// The statements here bind GlobalVars.Global_ID_tbl_SalMaly rather than this field, so
        /// setting it does not change which rows are written or matched.
        /// </summary>
        public int _ID_tbl_SalMaly;
        #endregion
        #region Methods was declared
        /// <summary>
        /// Adds one row from the current field values, with ID_tbl_SalMaly taken from GlobalVars;
        /// ID_tbl_PA_Sayer1 is not in the column list, so this method never sets the key.
        /// </summary>
        public void Insert()
        {
            connect();
            string qur = "insert into tbl_PA_Sayer1(Code_Hst_S2_PA_Sayer,\r\n                                                 Code_HsMt_S2_PA_Sayer,\r\n                                                 Name_tbl_Self_Hesab_S2_PA_Sayer,\r\n                                                 ID_tbl_Self_Hesab_S2_PA_Sayer,\r\n                                                 Desc_S2_PA_Sayer,\r\n                                                 Mblg_S2_PA_Sayer,\r\n                                                 ID_tbl_PA1, \r\n                                                 ID_tbl_SalMaly)\r\n                                                 values(@_Code_Hst_S2_PA_Sayer,\r\n                                                 @_Code_HsMt_S2_PA_Sayer,\r\n                                                 @_Name_tbl_Self_Hesab_S2_PA_Sayer,\r\n                                                 @_ID_tbl_Self_Hesab_S2_PA_Sayer,\r\n                                                 @_Desc_S2_PA_Sayer,\r\n                                                 @_Mblg_S2_PA_Sayer,\r\n                                                 @_ID_tbl_PA1,\r\n                                                 @_ID_tbl_SalMaly)";
            // Parameters are matched to the @ placeholders by name, so the order in which they are
            // added does not have to follow the column list.
            cmd.Parameters.AddWithValue("_Code_Hst_S2_PA_Sayer", System.Data.SqlDbType.NVarChar).Value = _Code_Hst_S2_PA_Sayer;
            cmd.Parameters.AddWithValue("_Code_HsMt_S2_PA_Sayer", System.Data.SqlDbType.NVarChar).Value = _Code_HsMt_S2_PA_Sayer;
            cmd.Parameters.AddWithValue("_Name_tbl_Self_Hesab_S2_PA_Sayer", System.Data.SqlDbType.NVarChar).Value = _Name_tbl_Self_Hesab_S2_PA_Sayer;
            cmd.Parameters.AddWithValue("_ID_tbl_Self_Hesab_S2_PA_Sayer", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Self_Hesab_S2_PA_Sayer;
            cmd.Parameters.AddWithValue("_Desc_S2_PA_Sayer", System.Data.SqlDbType.NVarChar).Value = _Desc_S2_PA_Sayer;
            cmd.Parameters.AddWithValue("_Mblg_S2_PA_Sayer", System.Data.SqlDbType.Decimal).Value = _Mblg_S2_PA_Sayer;
            cmd.Parameters.AddWithValue("_ID_tbl_PA1", System.Data.SqlDbType.BigInt).Value = _ID_tbl_PA1;
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", System.Data.SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            docommand(qur);

            // cmd is shared by every method on this instance, so the list is cleared before
            // disconnecting; otherwise the next call would hold these parameters alongside its
            // own.
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Rewrites both code columns, the name, the account id, the description and the amount of
        /// the row whose key is _ID_tbl_PA_Sayer1 and whose ID_tbl_SalMaly equals the global value.
        /// ID_tbl_PA1 is not in the SET list, so the row keeps its parent. A key that belongs to
        /// another ID_tbl_SalMaly matches no row, and nothing changes.
        /// </summary>
        public void Update()
        {
            connect();
            string qur = "update tbl_PA_Sayer1 set  Code_Hst_S2_PA_Sayer=@_Code_Hst_S2_PA_Sayer,\r\n                                                 Code_HsMt_S2_PA_Sayer=@_Code_HsMt_S2_PA_Sayer,\r\n                                                 Name_tbl_Self_Hesab_S2_PA_Sayer=@_Name_tbl_Self_Hesab_S2_PA_Sayer,\r\n                                                 ID_tbl_Self_Hesab_S2_PA_Sayer=@_ID_tbl_Self_Hesab_S2_PA_Sayer,\r\n                                                 Desc_S2_PA_Sayer=@_Desc_S2_PA_Sayer,\r\n                                                 Mblg_S2_PA_Sayer=@_Mblg_S2_PA_Sayer\r\n                                                 where ID_tbl_PA_Sayer1=@_ID_tbl_PA_Sayer1 AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";
            cmd.Parameters.AddWithValue("_Code_HsMt_S2_PA_Sayer", System.Data.SqlDbType.NVarChar).Value = _Code_HsMt_S2_PA_Sayer;
            cmd.Parameters.AddWithValue("_Code_Hst_S2_PA_Sayer", System.Data.SqlDbType.NVarChar).Value = _Code_Hst_S2_PA_Sayer;
            cmd.Parameters.AddWithValue("_Name_tbl_Self_Hesab_S2_PA_Sayer", System.Data.SqlDbType.NVarChar).Value = _Name_tbl_Self_Hesab_S2_PA_Sayer;
            cmd.Parameters.AddWithValue("_ID_tbl_Self_Hesab_S2_PA_Sayer", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Self_Hesab_S2_PA_Sayer;
            cmd.Parameters.AddWithValue("_Desc_S2_PA_Sayer", System.Data.SqlDbType.NVarChar).Value = _Desc_S2_PA_Sayer;
            cmd.Parameters.AddWithValue("_Mblg_S2_PA_Sayer", System.Data.SqlDbType.Decimal).Value = _Mblg_S2_PA_Sayer;
            cmd.Parameters.AddWithValue("_ID_tbl_PA1", System.Data.SqlDbType.BigInt).Value = _ID_tbl_PA1;
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", System.Data.SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            cmd.Parameters.AddWithValue("_ID_tbl_PA_Sayer1", System.Data.SqlDbType.BigInt).Value = _ID_tbl_PA_Sayer1;
            docommand(qur);

            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Changes only the description of one row, matched by key and the global ID_tbl_SalMaly;
        /// only _ID_tbl_PA_Sayer1 and _Desc_S2_PA_Sayer have to be set before the call.
        /// </summary>
        public void Update_Desc_S2_DA_Sayer()
        {
            connect();
            string qur = "update tbl_PA_Sayer1 set Desc_S2_PA_Sayer=@_Desc_S2_PA_Sayer\r\n                                               where ID_tbl_PA_Sayer1=@_ID_tbl_PA_Sayer1 \r\n                                               AND   ID_tbl_SalMaly=@_ID_tbl_SalMaly";
            cmd.Parameters.AddWithValue("_ID_tbl_PA_Sayer1", System.Data.SqlDbType.BigInt).Value = _ID_tbl_PA_Sayer1;
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", System.Data.SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            cmd.Parameters.AddWithValue("_Desc_S2_PA_Sayer", System.Data.SqlDbType.NVarChar).Value = _Desc_S2_PA_Sayer;
            docommand(qur);

            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Changes only the amount of one row, matched the same way as the description update; only
        /// _ID_tbl_PA_Sayer1 and _Mblg_S2_PA_Sayer have to be set.
        /// </summary>
        public void Update_Mblg_S2_DA_Sayer()
        {
            connect();
            string qur = "update tbl_PA_Sayer1 set Mblg_S2_PA_Sayer=@_Mblg_S2_PA_Sayer\r\n                                               where ID_tbl_PA_Sayer1=@_ID_tbl_PA_Sayer1 \r\n                                               AND   ID_tbl_SalMaly=@_ID_tbl_SalMaly";
            cmd.Parameters.AddWithValue("_ID_tbl_PA_Sayer1", System.Data.SqlDbType.BigInt).Value = _ID_tbl_PA_Sayer1;
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", System.Data.SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            cmd.Parameters.AddWithValue("_Mblg_S2_PA_Sayer", System.Data.SqlDbType.Decimal).Value = _Mblg_S2_PA_Sayer;
            docommand(qur);

            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Removes the row by key alone; unlike the other statements, its WHERE has no
        /// ID_tbl_SalMaly condition.
        /// </summary>
        public void Delete()
        {
            connect();
            string qur = "delete tbl_PA_Sayer1 where ID_tbl_PA_Sayer1=@_ID_tbl_PA_Sayer1";
            cmd.Parameters.AddWithValue("_ID_tbl_PA_Sayer1", System.Data.SqlDbType.BigInt).Value = _ID_tbl_PA_Sayer1;
            docommand(qur);

            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Removes every row under one parent within the global ID_tbl_SalMaly, for example all
        /// lines of parent 12 in the current one; if no row matches, nothing is deleted.
        /// </summary>
        public void Delete_By_ID_tbl_PA1()
        {
            connect();
            string qur = "delete tbl_PA_Sayer1 where ID_tbl_PA1=@_ID_tbl_PA1 AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", System.Data.SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            cmd.Parameters.AddWithValue("_ID_tbl_PA1", System.Data.SqlDbType.BigInt).Value = _ID_tbl_PA1;
            docommand(qur);

            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Runs the caller's SQL text as given and returns what dataselect produces; no values are
        /// bound here, so the text must already be complete.
        /// </summary>
        public DataTable select(string query)
        {
            DataTable dt = new DataTable();
            connect();
            dt = dataselect(query);
            // Cleared so that no parameter left on cmd carries into the next command on this
            // instance.
            cmd.Parameters.Clear();
            disconnect();
            return dt;
        }

        /// <summary>
        /// Same insert as Insert, but on cmd1 through docommand1 and with no connect or disconnect,
        /// so it takes part in whatever the caller has set up on cmd1. It returns docommand1's
        /// result, and false if anything throws.
        /// </summary>
        public bool Insert_Taransaction()
        {
            try
            {
                string qur = "insert into tbl_PA_Sayer1(Code_Hst_S2_PA_Sayer,\r\n                                                 Code_HsMt_S2_PA_Sayer,\r\n                                                 Name_tbl_Self_Hesab_S2_PA_Sayer,\r\n                                                 ID_tbl_Self_Hesab_S2_PA_Sayer,\r\n                                                 Desc_S2_PA_Sayer,\r\n                                                 Mblg_S2_PA_Sayer,\r\n                                                 ID_tbl_PA1, \r\n                                                 ID_tbl_SalMaly)\r\n                                                 values(@_Code_Hst_S2_PA_Sayer,\r\n                                                 @_Code_HsMt_S2_PA_Sayer,\r\n                                                 @_Name_tbl_Self_Hesab_S2_PA_Sayer,\r\n                                                 @_ID_tbl_Self_Hesab_S2_PA_Sayer,\r\n                                                 @_Desc_S2_PA_Sayer,\r\n                                                 @_Mblg_S2_PA_Sayer,\r\n                                                 @_ID_tbl_PA1,\r\n                                                 @_ID_tbl_SalMaly)";
                cmd1.Parameters.AddWithValue("_Code_Hst_S2_PA_Sayer", System.Data.SqlDbType.NVarChar).Value = _Code_Hst_S2_PA_Sayer;
                cmd1.Parameters.AddWithValue("_Code_HsMt_S2_PA_Sayer", System.Data.SqlDbType.NVarChar).Value = _Code_HsMt_S2_PA_Sayer;
                cmd1.Parameters.AddWithValue("_Name_tbl_Self_Hesab_S2_PA_Sayer", System.Data.SqlDbType.NVarChar).Value = _Name_tbl_Self_Hesab_S2_PA_Sayer;
                cmd1.Parameters.AddWithValue("_ID_tbl_Self_Hesab_S2_PA_Sayer", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Self_Hesab_S2_PA_Sayer;
                cmd1.Parameters.AddWithValue("_Desc_S2_PA_Sayer", System.Data.SqlDbType.NVarChar).Value = _Desc_S2_PA_Sayer;
                cmd1.Parameters.AddWithValue("_Mblg_S2_PA_Sayer", System.Data.SqlDbType.Decimal).Value = _Mblg_S2_PA_Sayer;
                cmd1.Parameters.AddWithValue("_ID_tbl_PA1", System.Data.SqlDbType.BigInt).Value = _ID_tbl_PA1;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", System.Data.SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;

                // Both the true and the false paths clear cmd1's parameters, so the caller's next
                // statement on cmd1 starts with an empty list.
                if (docommand1(qur) == true)
                {
                    cmd1.Parameters.Clear();
                   return true;
                }
                cmd1.Parameters.Clear();
                return false;
            }
            catch (Exception es)
            {
                // The exception is dropped without a message; the caller learns of the failure
                // only through this false and has to check it before going on with later steps.
                return false;
            }
        }

        /// <summary>
        /// cmd1 form of Update, with the same SET list and the same WHERE on key and global
        /// ID_tbl_SalMaly; it returns docommand1's result, or false on an exception.
        /// </summary>
        public bool Update_Taransaction()
        {
            try
            {
                string qur = "update tbl_PA_Sayer1 set  Code_Hst_S2_PA_Sayer=@_Code_Hst_S2_PA_Sayer,\r\n                                                 Code_HsMt_S2_PA_Sayer=@_Code_HsMt_S2_PA_Sayer,\r\n                                                 Name_tbl_Self_Hesab_S2_PA_Sayer=@_Name_tbl_Self_Hesab_S2_PA_Sayer,\r\n                                                 ID_tbl_Self_Hesab_S2_PA_Sayer=@_ID_tbl_Self_Hesab_S2_PA_Sayer,\r\n                                                 Desc_S2_PA_Sayer=@_Desc_S2_PA_Sayer,\r\n                                                 Mblg_S2_PA_Sayer=@_Mblg_S2_PA_Sayer\r\n                                                 where ID_tbl_PA_Sayer1=@_ID_tbl_PA_Sayer1 AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";
                cmd1.Parameters.AddWithValue("_Code_HsMt_S2_PA_Sayer", System.Data.SqlDbType.NVarChar).Value = _Code_HsMt_S2_PA_Sayer;
                cmd1.Parameters.AddWithValue("_Code_Hst_S2_PA_Sayer", System.Data.SqlDbType.NVarChar).Value = _Code_Hst_S2_PA_Sayer;
                cmd1.Parameters.AddWithValue("_Name_tbl_Self_Hesab_S2_PA_Sayer", System.Data.SqlDbType.NVarChar).Value = _Name_tbl_Self_Hesab_S2_PA_Sayer;
                cmd1.Parameters.AddWithValue("_ID_tbl_Self_Hesab_S2_PA_Sayer", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Self_Hesab_S2_PA_Sayer;
                cmd1.Parameters.AddWithValue("_Desc_S2_PA_Sayer", System.Data.SqlDbType.NVarChar).Value = _Desc_S2_PA_Sayer;
                cmd1.Parameters.AddWithValue("_Mblg_S2_PA_Sayer", System.Data.SqlDbType.Decimal).Value = _Mblg_S2_PA_Sayer;
                cmd1.Parameters.AddWithValue("_ID_tbl_PA1", System.Data.SqlDbType.BigInt).Value = _ID_tbl_PA1;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", System.Data.SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd1.Parameters.AddWithValue("_ID_tbl_PA_Sayer1", System.Data.SqlDbType.BigInt).Value = _ID_tbl_PA_Sayer1;

                // The result is whatever docommand1 reports; this method adds no check of its own
                // on how many rows the WHERE matched.
                if (docommand1(qur) == true)
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                cmd1.Parameters.Clear();
                return false;
            }
            catch (Exception es)
            {
                return false;
            }
        }

        /// <summary>
        /// cmd1 form of the description-only update; only the key and _Desc_S2_PA_Sayer need to be
        /// set, and the result is docommand1's, or false on an exception.
        /// </summary>
        public bool Update_Desc_S2_DA_Sayer_Taransaction()
        {
            try
            {
                string qur = "update tbl_PA_Sayer1 set Desc_S2_PA_Sayer=@_Desc_S2_PA_Sayer\r\n                                               where ID_tbl_PA_Sayer1=@_ID_tbl_PA_Sayer1 \r\n                                               AND   ID_tbl_SalMaly=@_ID_tbl_SalMaly";
                cmd1.Parameters.AddWithValue("_ID_tbl_PA_Sayer1", System.Data.SqlDbType.BigInt).Value = _ID_tbl_PA_Sayer1;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", System.Data.SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd1.Parameters.AddWithValue("_Desc_S2_PA_Sayer", System.Data.SqlDbType.NVarChar).Value = _Desc_S2_PA_Sayer;
                if (docommand1(qur) == true)
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                cmd1.Parameters.Clear();
                return false;
            }
            catch (Exception es)
            {
                return false;
            }
        }

        /// <summary>
        /// cmd1 form of the amount-only update, matched on key and global ID_tbl_SalMaly; the
        /// result comes from docommand1, or is false on an exception.
        /// </summary>
        public bool Update_Mblg_S2_DA_Sayer_Taransaction()
        {
            try
            {
                string qur = "update tbl_PA_Sayer1 set Mblg_S2_PA_Sayer=@_Mblg_S2_PA_Sayer\r\n                                               where ID_tbl_PA_Sayer1=@_ID_tbl_PA_Sayer1 \r\n                                               AND   ID_tbl_SalMaly=@_ID_tbl_SalMaly";
                cmd1.Parameters.AddWithValue("_ID_tbl_PA_Sayer1", System.Data.SqlDbType.BigInt).Value = _ID_tbl_PA_Sayer1;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", System.Data.SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd1.Parameters.AddWithValue("_Mblg_S2_PA_Sayer", System.Data.SqlDbType.Decimal).Value = _Mblg_S2_PA_Sayer;
                if (docommand1(qur) == true)
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                cmd1.Parameters.Clear();
                return false;
            }
            catch (Exception es)
            {
                return false;
            }
        }

        /// <summary>
        /// cmd1 form of Delete: it matches by key only, with no ID_tbl_SalMaly condition, and
        /// returns false if docommand1 fails or anything throws.
        /// </summary>
        public bool Delete_Taransaction()
        {
            try
            {
                string qur = "delete tbl_PA_Sayer1 where ID_tbl_PA_Sayer1=@_ID_tbl_PA_Sayer1";
                cmd1.Parameters.AddWithValue("_ID_tbl_PA_Sayer1", System.Data.SqlDbType.BigInt).Value = _ID_tbl_PA_Sayer1;
                if (docommand1(qur) == true)
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                cmd1.Parameters.Clear();
                return false;
            }
            catch (Exception es)
            {
                return false;
            }
        }

        /// <summary>
        /// cmd1 form of Delete_By_ID_tbl_PA1. It removes all rows of the parent within the global
        /// ID_tbl_SalMaly and fits the same caller-run sequence as the other _Taransaction methods.
        /// </summary>
        public bool Delete_By_ID_tbl_PA1_Taransaction()
        {
            try
            {
                string qur = "delete tbl_PA_Sayer1 where ID_tbl_PA1=@_ID_tbl_PA1 AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", System.Data.SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd1.Parameters.AddWithValue("_ID_tbl_PA1", System.Data.SqlDbType.BigInt).Value = _ID_tbl_PA1;
                if (docommand1(qur) == true)
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                cmd1.Parameters.Clear();
                return false;
            }
            catch (Exception es)
            {
                return false;
            }
        }

        /// <summary>
        /// Reads through dataselect1 on cmd1 without connecting or disconnecting, so it runs in
        /// whatever state the caller has put cmd1 in; the query text is used as given, and cmd1's
        /// parameters are cleared afterwards.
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
