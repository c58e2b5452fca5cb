/*
 * Maps one row of the tbl_F_Aglm_Khed table onto public fields and runs SQL against that table
 * through the inherited data-access layer. Callers fill the fields, then call an insert, update or
 * delete method. That method copies the fields into SQL parameters, runs the statement and clears
 * the parameters again. The plain Delete and select methods use cmd and open and close the
 * connection themselves. Every _Taransaction method uses cmd1 and never calls connect or
 * disconnect, so it runs on whatever connection cmd1 already has. Statements that carry
 * ID_tbl_SalMaly take its value from GlobalVars.Global_ID_tbl_SalMaly at call time.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ClassLayer.Factor
{
    /// <summary>
    /// Uses cmd, cmd1, connect, disconnect, docommand, docommand1, dataselect and dataselect1 from
    /// DataLayer.DataAccessLayer. The only state declared here is the public fields, so one
    /// instance can serve several rows if every field the next statement reads is reset first.
    /// </summary>
    public class tbl_F_Aglm_Khed_Khed_Class: DataLayer.DataAccessLayer
    {
            /// <summary>
            /// Row key, read only by Delete, Delete_Taransaction and Update_Taransaction.
            /// Insert_Taransaction leaves this column out of its list, so setting it before an
            /// insert has no effect on the stored row.
            /// </summary>
            public Int64 _ID_tbl_F_Aglm_Khed;
            /// <summary>
            /// Both updates write this value, and Update1_Taransaction also uses it in its WHERE
            /// clause to pick the rows to change.
            /// </summary>
            public Int64 _ID_tbl_Khedmat;
            public Int32 _ID_tblVahede_Kala;
            public Double _Tedad;

            public Double _Fi_Bed_Haz;
            /// <summary>
            /// Explicitly zero, like _V_Fare, though every numeric field here already starts at 0
            /// in C#. An insert with these left unset stores 0, not NULL.
            /// </summary>
            public Double _Fi_Ba_Takh = 0;
            public Double _Fi_Ba_Haz;
            public Double _M_T_Radf_K;
            public Double _D_T_Radf_K;
            public Double _MA_Radf_K;
            public Double _Mbg_MA_Radf_K;
            public Double _AV_Radf_K;
            public Double _Mbg_AV_Radf_K;
            public Double _V_Asl;

            public Double _V_Fare = 0;
            public Double _M_KHLS;
            public Int64 _ID_tbl_TarafHesab_Moj_Rdf;
            public Double _Pors_Dr_Rdf;
            public Double _Pors_Mbg_Rdf;
            /// <summary>
            /// Together with _Type_tbl_F and the global ID_tbl_SalMaly, this value picks out a
            /// group of rows. The group deletes and Update1_Taransaction match on that triple, and
            /// the insert writes it so later group operations can find the row.
            /// </summary>
            public Int64 _ID_tbl_F;
            /// <summary>
            /// Sent as NVarChar to every statement that reads it. It starts as null and nothing
            /// here replaces null with DBNull, so set it before calling a method that uses it.
            /// </summary>
            public String _Type_tbl_F;
            public Int32 _ID_tbl_SalMaly;
        #region Deletes
        /// <summary>
        /// Deletes the rows whose ID_tbl_F_Aglm_Khed equals the field, and a key that matches
        /// nothing simply deletes nothing. Any exception from docommand propagates to the caller.
        /// Because it opens its own connection on cmd, it stays outside whatever work is running on
        /// cmd1.
        /// </summary>
        public void Delete()
        {
            DataLayer.DataAccessLayer.connect();
            string query = "delete tbl_F_Aglm_Khed where ID_tbl_F_Aglm_Khed=@_ID_tbl_F_Aglm_Khed";
            cmd.Parameters.AddWithValue("_ID_tbl_F_Aglm_Khed", SqlDbType.BigInt).Value = _ID_tbl_F_Aglm_Khed;
            docommand(query);
            // cmd is shared through the base class, so without this Clear the next statement on it
            // would also receive a second @_ID_tbl_F_Aglm_Khed.
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Removes every row in the group. For example, with _ID_tbl_F = 15, _Type_tbl_F = "S" and
        /// the global at 3, all rows carrying those three values go. A row with ID_tbl_F 15 but a
        /// different Type_tbl_F stays.
        /// </summary>
        public void Delete_BY_ID_And_Type_tbl_Factor()
        {
            DataLayer.DataAccessLayer.connect();
            string query = @"delete tbl_F_Aglm_Khed where ID_tbl_F=@_ID_tbl_F 
                                               and   Type_tbl_F=@_Type_tbl_F 
                                               and   ID_tbl_SalMaly=@_ID_tbl_SalMaly";
            cmd.Parameters.AddWithValue("_ID_tbl_F", SqlDbType.BigInt).Value = _ID_tbl_F;
            cmd.Parameters.AddWithValue("_Type_tbl_F", SqlDbType.NVarChar).Value = _Type_tbl_F;
            // The value comes from the global, not from a field, so the same instance matches a
            // different set of rows if the global changes between calls.
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        #endregion
        #region Select
        /// <summary>
        /// Runs caller-supplied SQL text unchanged and returns the result table. No parameters are
        /// added here. cmd.Parameters is cleared afterwards so anything left on the shared command
        /// does not carry into the next call.
        /// </summary>
        public DataTable select(string query)
        {
            DataTable dtbl = new DataTable();
            DataLayer.DataAccessLayer.connect();
            dtbl = dataselect(query);
            cmd.Parameters.Clear();
            disconnect();
            return dtbl;
        }
        #endregion
        #region Insert
        /// <summary>
        /// Returns true only when docommand1 reports success. A false result or any exception
        /// yields false, and the exception is swallowed, so callers see only the boolean. It
        /// neither opens nor closes a connection, so several such calls can run on the same cmd1
        /// connection.
        /// </summary>
        public bool Insert_Taransaction()
        {
            try
            {
                // Covers every column except ID_tbl_F_Aglm_Khed. VALUES pairs its entries with the
                // column list by position, not by parameter name, so both lists must keep the same
                // order.
                string query = @"insert into tbl_F_Aglm_Khed(ID_tbl_Khedmat,
                                                           ID_tblVahede_Kala,
                                                           Tedad,
                                                           Fi_Bed_Haz,
                                                           Fi_Ba_Takh,
                                                           Fi_Ba_Haz,
                                                           M_T_Radf_K,
                                                           D_T_Radf_K,
                                                           MA_Radf_K,
                                                           Mbg_MA_Radf_K,
                                                           AV_Radf_K,
                                                           Mbg_AV_Radf_K,
                                                           V_Asl,
                                                           V_Fare,
                                                           M_KHLS,
                                                           ID_tbl_TarafHesab_Moj_Rdf,
                                                           Pors_Dr_Rdf,
                                                           Pors_Mbg_Rdf,
                                                           ID_tbl_F,
                                                           Type_tbl_F,
                                                           ID_tbl_SalMaly) 
                                                           values(@_ID_tbl_Khedmat,
                                                           @_ID_tblVahede_Kala,
                                                           @_Tedad,
                                                           @_Fi_Bed_Haz,
                                                           @_Fi_Ba_Takh,
                                                           @_Fi_Ba_Haz,
                                                           @_M_T_Radf_K,
                                                           @_D_T_Radf_K,
                                                           @_MA_Radf_K,
                                                           @_Mbg_MA_Radf_K,
                                                           @_AV_Radf_K,
                                                           @_Mbg_AV_Radf_K,
                                                           @_V_Asl,
                                                           @_V_Fare,
                                                           @_M_KHLS,
                                                           @_ID_tbl_TarafHesab_Moj_Rdf,
                                                           @_Pors_Dr_Rdf,
                                                           @_Pors_Mbg_Rdf,
                                                           @_ID_tbl_F,
                                                           @_Type_tbl_F,
                                                           @_ID_tbl_SalMaly)";
                // Each name here must match an @-name in the query text. A name used in the SQL
                // with no matching parameter makes the statement fail, and the catch turns that
                // failure into false.
                cmd1.Parameters.AddWithValue("_ID_tbl_Khedmat", SqlDbType.BigInt).Value = _ID_tbl_Khedmat;
                cmd1.Parameters.AddWithValue("_ID_tblVahede_Kala", SqlDbType.Int).Value = _ID_tblVahede_Kala;
                cmd1.Parameters.AddWithValue("_Tedad", SqlDbType.Decimal).Value = _Tedad;
                cmd1.Parameters.AddWithValue("_Fi_Bed_Haz", SqlDbType.Decimal).Value = _Fi_Bed_Haz;
                cmd1.Parameters.AddWithValue("_Fi_Ba_Takh", SqlDbType.Decimal).Value = _Fi_Ba_Takh;
                cmd1.Parameters.AddWithValue("_Fi_Ba_Haz", SqlDbType.Decimal).Value = _Fi_Ba_Haz;

                cmd1.Parameters.AddWithValue("_M_T_Radf_K", SqlDbType.Decimal).Value = _M_T_Radf_K;
                cmd1.Parameters.AddWithValue("_D_T_Radf_K", SqlDbType.Decimal).Value = _D_T_Radf_K;
                cmd1.Parameters.AddWithValue("_MA_Radf_K", SqlDbType.Decimal).Value = _MA_Radf_K;
                cmd1.Parameters.AddWithValue("_Mbg_MA_Radf_K", SqlDbType.Decimal).Value = _Mbg_MA_Radf_K;
                cmd1.Parameters.AddWithValue("_AV_Radf_K", SqlDbType.Decimal).Value = _AV_Radf_K;
                cmd1.Parameters.AddWithValue("_Mbg_AV_Radf_K", SqlDbType.Decimal).Value = _Mbg_AV_Radf_K;

                cmd1.Parameters.AddWithValue("_V_Asl", SqlDbType.Decimal).Value = _V_Asl;
                cmd1.Parameters.AddWithValue("_V_Fare", SqlDbType.Decimal).Value = _V_Fare;
                cmd1.Parameters.AddWithValue("_M_KHLS", SqlDbType.Decimal).Value = _M_KHLS;

                cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab_Moj_Rdf", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab_Moj_Rdf;
                cmd1.Parameters.AddWithValue("_Pors_Dr_Rdf", SqlDbType.Decimal).Value = _Pors_Dr_Rdf;
                cmd1.Parameters.AddWithValue("_Pors_Mbg_Rdf", SqlDbType.Decimal).Value = _Pors_Mbg_Rdf;

                cmd1.Parameters.AddWithValue("_ID_tbl_F", SqlDbType.BigInt).Value = _ID_tbl_F;
                cmd1.Parameters.AddWithValue("_Type_tbl_F", SqlDbType.NVarChar).Value = _Type_tbl_F;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;

                // Parameters are cleared on both the true and false paths, so the next statement
                // on cmd1 starts with an empty collection.
                if (docommand1(query) == true)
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
        #endregion
        #region Update
        /// <summary>
        /// Rewrites every value column of the row keyed by _ID_tbl_F_Aglm_Khed. It leaves ID_tbl_F,
        /// Type_tbl_F and ID_tbl_SalMaly untouched, so this method cannot move a row to another
        /// group. It follows the same true/false contract as Insert_Taransaction.
        /// </summary>
        public bool Update_Taransaction()
        {
            try
            {
                string query = @"update tbl_F_Aglm_Khed set ID_tbl_Khedmat=@_ID_tbl_Khedmat,
                                                 ID_tblVahede_Kala=@_ID_tblVahede_Kala,
                                                 Tedad=@_Tedad,
                                                 Fi_Bed_Haz=@_Fi_Bed_Haz,
                                                 Fi_Ba_Takh=@_Fi_Ba_Takh,
                                                 Fi_Ba_Haz=@_Fi_Ba_Haz,
                                                 M_T_Radf_K=@_M_T_Radf_K,
                                                 D_T_Radf_K=@_D_T_Radf_K,
                                                 MA_Radf_K=@_MA_Radf_K,
                                                 Mbg_MA_Radf_K=@_Mbg_MA_Radf_K,
                                                 AV_Radf_K=@_AV_Radf_K,
                                                 Mbg_AV_Radf_K=@_Mbg_AV_Radf_K,
                                                 V_Asl=@_V_Asl,
                                                 V_Fare=@_V_Fare,
                                                 M_KHLS=@_M_KHLS,
                                                 ID_tbl_TarafHesab_Moj_Rdf=@_ID_tbl_TarafHesab_Moj_Rdf,
                                                 Pors_Dr_Rdf=@_Pors_Dr_Rdf,
                                                 Pors_Mbg_Rdf=@_Pors_Mbg_Rdf
                                                 where ID_tbl_F_Aglm_Khed=@_ID_tbl_F_Aglm_Khed";
                // The key is added first, but the order of the Add calls does not matter, because
                // SqlClient binds named parameters by name.
                cmd1.Parameters.AddWithValue("_ID_tbl_F_Aglm_Khed", SqlDbType.BigInt).Value = _ID_tbl_F_Aglm_Khed;
                cmd1.Parameters.AddWithValue("_ID_tbl_Khedmat", SqlDbType.BigInt).Value = _ID_tbl_Khedmat;
                cmd1.Parameters.AddWithValue("_ID_tblVahede_Kala", SqlDbType.Int).Value = _ID_tblVahede_Kala;
                cmd1.Parameters.AddWithValue("_Tedad", SqlDbType.Decimal).Value = _Tedad;
                cmd1.Parameters.AddWithValue("_Fi_Bed_Haz", SqlDbType.Decimal).Value = _Fi_Bed_Haz;
                cmd1.Parameters.AddWithValue("_Fi_Ba_Takh", SqlDbType.Decimal).Value = _Fi_Ba_Takh;
                cmd1.Parameters.AddWithValue("_Fi_Ba_Haz", SqlDbType.Decimal).Value = _Fi_Ba_Haz;

                cmd1.Parameters.AddWithValue("_M_T_Radf_K", SqlDbType.Decimal).Value = _M_T_Radf_K;
                cmd1.Parameters.AddWithValue("_D_T_Radf_K", SqlDbType.Decimal).Value = _D_T_Radf_K;
                cmd1.Parameters.AddWithValue("_MA_Radf_K", SqlDbType.Decimal).Value = _MA_Radf_K;
                cmd1.Parameters.AddWithValue("_Mbg_MA_Radf_K", SqlDbType.Decimal).Value = _Mbg_MA_Radf_K;
                cmd1.Parameters.AddWithValue("_AV_Radf_K", SqlDbType.Decimal).Value = _AV_Radf_K;
                cmd1.Parameters.AddWithValue("_Mbg_AV_Radf_K", SqlDbType.Decimal).Value = _Mbg_AV_Radf_K;

                cmd1.Parameters.AddWithValue("_V_Asl", SqlDbType.Decimal).Value = _V_Asl;
                cmd1.Parameters.AddWithValue("_V_Fare", SqlDbType.Decimal).Value = _V_Fare;
                cmd1.Parameters.AddWithValue("_M_KHLS", SqlDbType.Decimal).Value = _M_KHLS;

                cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab_Moj_Rdf", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab_Moj_Rdf;
                cmd1.Parameters.AddWithValue("_Pors_Dr_Rdf", SqlDbType.Decimal).Value = _Pors_Dr_Rdf;
                cmd1.Parameters.AddWithValue("_Pors_Mbg_Rdf", SqlDbType.Decimal).Value = _Pors_Mbg_Rdf;

                if (docommand1(query) == true)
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
        /// Unlike Update_Taransaction, this matches rows by ID_tbl_F, Type_tbl_F, ID_tbl_Khedmat
        /// and the global ID_tbl_SalMaly instead of the row key. Every row in the group with that
        /// ID_tbl_Khedmat receives the same values, and if none match, nothing changes.
        /// ID_tbl_TarafHesab_Moj_Rdf, Pors_Dr_Rdf and Pors_Mbg_Rdf are not written, so they keep
        /// their stored values.
        /// </summary>
        public bool Update1_Taransaction()
        {
            try
            {
                // ID_tbl_Khedmat is both set and matched through one parameter, so the SET part
                // writes back the value it was matched on.
                string query = @"update tbl_F_Aglm_Khed set ID_tbl_Khedmat=@_ID_tbl_Khedmat,
                                                 ID_tblVahede_Kala=@_ID_tblVahede_Kala,
                                                 Tedad=@_Tedad,
                                                 Fi_Bed_Haz=@_Fi_Bed_Haz,
                                                 Fi_Ba_Takh=@_Fi_Ba_Takh,
                                                 Fi_Ba_Haz=@_Fi_Ba_Haz,
                                                 M_T_Radf_K=@_M_T_Radf_K,
                                                 D_T_Radf_K=@_D_T_Radf_K,
                                                 MA_Radf_K=@_MA_Radf_K,
                                                 Mbg_MA_Radf_K=@_Mbg_MA_Radf_K,
                                                 AV_Radf_K=@_AV_Radf_K,
                                                 Mbg_AV_Radf_K=@_Mbg_AV_Radf_K,
                                                 V_Asl=@_V_Asl,
                                                 V_Fare=@_V_Fare,
                                                 M_KHLS=@_M_KHLS
                                                 where ID_tbl_F=@_ID_tbl_F
                                                 AND   Type_tbl_F=@_Type_tbl_F
                                                 AND   ID_tbl_Khedmat=@_ID_tbl_Khedmat
                                                 AND   ID_tbl_SalMaly=@_ID_tbl_SalMaly";
                cmd1.Parameters.AddWithValue("_ID_tbl_Khedmat", SqlDbType.BigInt).Value = _ID_tbl_Khedmat;
                cmd1.Parameters.AddWithValue("_ID_tblVahede_Kala", SqlDbType.Int).Value = _ID_tblVahede_Kala;
                cmd1.Parameters.AddWithValue("_Tedad", SqlDbType.Decimal).Value = _Tedad;
                cmd1.Parameters.AddWithValue("_Fi_Bed_Haz", SqlDbType.Decimal).Value = _Fi_Bed_Haz;
                cmd1.Parameters.AddWithValue("_Fi_Ba_Takh", SqlDbType.Decimal).Value = _Fi_Ba_Takh;
                cmd1.Parameters.AddWithValue("_Fi_Ba_Haz", SqlDbType.Decimal).Value = _Fi_Ba_Haz;

                cmd1.Parameters.AddWithValue("_M_T_Radf_K", SqlDbType.Decimal).Value = _M_T_Radf_K;
                cmd1.Parameters.AddWithValue("_D_T_Radf_K", SqlDbType.Decimal).Value = _D_T_Radf_K;
                cmd1.Parameters.AddWithValue("_MA_Radf_K", SqlDbType.Decimal).Value = _MA_Radf_K;
                cmd1.Parameters.AddWithValue("_Mbg_MA_Radf_K", SqlDbType.Decimal).Value = _Mbg_MA_Radf_K;
                cmd1.Parameters.AddWithValue("_AV_Radf_K", SqlDbType.Decimal).Value = _AV_Radf_K;
                cmd1.Parameters.AddWithValue("_Mbg_AV_Radf_K", SqlDbType.Decimal).Value = _Mbg_AV_Radf_K;

                cmd1.Parameters.AddWithValue("_V_Asl", SqlDbType.Decimal).Value = _V_Asl;
                cmd1.Parameters.AddWithValue("_V_Fare", SqlDbType.Decimal).Value = _V_Fare;
                cmd1.Parameters.AddWithValue("_M_KHLS", SqlDbType.Decimal).Value = _M_KHLS;

                cmd1.Parameters.AddWithValue("_ID_tbl_F", SqlDbType.BigInt).Value = _ID_tbl_F;
                cmd1.Parameters.AddWithValue("_Type_tbl_F", SqlDbType.NVarChar).Value = _Type_tbl_F;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;


                // Success and failure are reported the same way as in the other _Taransaction
                // methods, and the connection on cmd1 is left open for the caller.
                if (docommand1(query) == true)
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
        #endregion
        #region Delete
        /// <summary>
        /// Runs the same statement as Delete, but on cmd1 without opening or closing a connection.
        /// It reports the outcome as a boolean instead of letting exceptions escape.
        /// </summary>
        public bool Delete_Taransaction()
        {
            try
            {
                string query = "delete tbl_F_Aglm_Khed where ID_tbl_F_Aglm_Khed=@_ID_tbl_F_Aglm_Khed";
                cmd1.Parameters.AddWithValue("_ID_tbl_F_Aglm_Khed", SqlDbType.BigInt).Value = _ID_tbl_F_Aglm_Khed;

                if (docommand1(query) == true)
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
        /// Runs the same group delete as Delete_BY_ID_And_Type_tbl_Factor, on cmd1's existing
        /// connection. Rows are matched on the same triple, with ID_tbl_SalMaly again taken from
        /// the global.
        /// </summary>
        public bool Delete_BY_ID_And_Type_tbl_Factor_Taransaction()
        {
            try
            {
                string query = @"delete tbl_F_Aglm_Khed where ID_tbl_F=@_ID_tbl_F 
                                               and   Type_tbl_F=@_Type_tbl_F 
                                               and   ID_tbl_SalMaly=@_ID_tbl_SalMaly";
                cmd1.Parameters.AddWithValue("_ID_tbl_F", SqlDbType.BigInt).Value = _ID_tbl_F;
                cmd1.Parameters.AddWithValue("_Type_tbl_F", SqlDbType.NVarChar).Value = _Type_tbl_F;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;

                if (docommand1(query) == true)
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
        #endregion
        #region Select
        /// <summary>
        /// Runs caller-supplied SQL through dataselect1 on cmd1's existing connection, without
        /// connect or disconnect. Unlike the other _Taransaction methods it has no try/catch, so
        /// errors reach the caller.
        /// </summary>
        public DataTable select_Taransaction(string query)
        {
            DataTable dtbl = new DataTable();
            dtbl = dataselect1(query);
            // Cleared afterwards so parameters left on cmd1 do not reach the next statement run on
            // it.
            cmd1.Parameters.Clear();
            return dtbl;
        }
        #endregion
    }
}
