/*
 * Maps one row of the tbl_Haz_Fact table onto public fields and writes it with parameterized
 * insert, update and delete statements. Callers fill the fields, then call a method. The method
 * binds the fields it needs as parameters, runs the SQL through the inherited DataAccessLayer
 * helpers, and clears the parameter list so the shared command can be reused. The _Taransaction
 * methods use cmd1, docommand1 and dataselect1 and never call connect or disconnect, so the caller
 * must have that command ready. select and Delete_BY_ID_Type_tbl_Factor instead use cmd and open
 * and close their own connection.
 */
using DataLayer;
using System;
using System.Data;

namespace ClassLayer.Factor
{
    /// <summary>
    /// An instance holds one row in its public fields. The base DataAccessLayer supplies cmd, cmd1,
    /// connect, disconnect and the docommand and dataselect helpers used below. Parameter state
    /// therefore lives on those inherited commands, not in this class.
    /// </summary>
    public class tbl_Haz_Fact_Class : DataAccessLayer
    {
        #region Definition

        /// <summary>
        /// The key used only by the WHERE clauses of Update_Taransaction and Delete_Taransaction.
        /// Insert_Taransaction neither writes it nor reads it back, so after an insert it still
        /// holds whatever the caller set.
        /// </summary>
        public long _ID_tbl_Haz_Fact = 0;
        /// <summary>
        /// The Bed group (this field through _ID_tbl_Hesab_Bed_Haz_Fact) and the Bes group further
        /// down have the same shape: two code strings, a name string and a long ID. String fields
        /// start as null and are bound as they are, with no conversion to DBNull.Value.
        /// </summary>
        public string _Cd_Moen_Bed_Haz_Fact;
        public string _Cd_Tafsl_Bed_Haz_Fact;
        public string _Name_tbl_Hesab_Bed_Haz_Fact;
        public long _ID_tbl_Hesab_Bed_Haz_Fact = 0;
        /// <summary>
        /// Numeric fields default to 0, so any left unset are written as 0 by insert and update
        /// rather than left untouched.
        /// </summary>
        public double _M_Haz_Fact = 0;
        public double _M_Haz_Fact_Az = 0;

        /// <summary>
        /// The Maliyat and Avarez groups each hold one D_ value and two M_ values, bound in the
        /// same order in both insert and update.
        /// </summary>
        public double _D_Maliyat_Radif = 0;
        public double _M_Maliyat_Radif = 0;
        public double _M_Maliyat_Radif_Az = 0;
        public double _D_Avarez_Radif = 0;
        public double _M_Avarez_Radif = 0;
        public double _M_Avarez_Radif_Az = 0;

        /// <summary>
        /// Both flags default to false and are written on every insert and update like any other
        /// field.
        /// </summary>
        public bool _P_User_Haz_Fact = false;
        public bool _P_Sh_Haz_Fact = false;
        public string _Cd_Moen_Bes_Haz_Fact;
        public string _Cd_Tafsl_Bes_Haz_Fact;
        public string _Name_tbl_Hesab_Bes_Haz_Fact;
        public long _ID_tbl_Hesab_Bes_Haz_Fact = 0;
        public string _Desc_Haz_Fact;
        /// <summary>
        /// _ID_tbl_F and _Type_tbl_F form the pair both Delete_BY_ID_Type_tbl_Factor methods match
        /// on, so both must be set before calling them.
        /// </summary>
        public long _ID_tbl_F = 0;
        public string _Type_tbl_F;
        public int _ID_tbl_SalMaly = 0;

        #endregion

        #region Database

        #region Transaction

        /// <summary>
        /// Inserts one row built from every field except _ID_tbl_Haz_Fact, using the shared cmd1.
        /// It returns true only when docommand1 reports success. It returns false when docommand1
        /// reports failure and also when any exception is thrown while building or running the
        /// command.
        /// </summary>
        public bool Insert_Taransaction()
        {
            try
            {
                #region Command
                // The column list and the VALUES list must stay in the same order and have the
                // same count, 22 each. Adding a column means adding it to both lists and adding a
                // matching parameter below.
                string command = @"insert into tbl_Haz_Fact(Cd_Moen_Bed_Haz_Fact,
                                                   Cd_Tafsl_Bed_Haz_Fact,
                                                   Name_tbl_Hesab_Bed_Haz_Fact,
                                                   ID_tbl_Hesab_Bed_Haz_Fact,
                                                   M_Haz_Fact,
                                                   M_Haz_Fact_Az,

                                                   D_Maliyat_Radif,
                                                   M_Maliyat_Radif,
                                                   M_Maliyat_Radif_Az,
                                                   D_Avarez_Radif,
                                                   M_Avarez_Radif,
                                                   M_Avarez_Radif_Az,

                                                   P_User_Haz_Fact,
                                                   P_Sh_Haz_Fact,
                                                   Cd_Moen_Bes_Haz_Fact,
                                                   Cd_Tafsl_Bes_Haz_Fact,
                                                   Name_tbl_Hesab_Bes_Haz_Fact,
                                                   ID_tbl_Hesab_Bes_Haz_Fact,
                                                   Desc_Haz_Fact,
                                                   ID_tbl_F,
                                                   Type_tbl_F,
                                                   ID_tbl_SalMaly)
                                                   values(@_Cd_Moen_Bed_Haz_Fact,
                                                   @_Cd_Tafsl_Bed_Haz_Fact,
                                                   @_Name_tbl_Hesab_Bed_Haz_Fact,
                                                   @_ID_tbl_Hesab_Bed_Haz_Fact,
                                                   @_M_Haz_Fact,
                                                   @_M_Haz_Fact_Az,

                                                   @_D_Maliyat_Radif,
                                                   @_M_Maliyat_Radif,
                                                   @_M_Maliyat_Radif_Az,
                                                   @_D_Avarez_Radif,
                                                   @_M_Avarez_Radif,
                                                   @_M_Avarez_Radif_Az,

                                                   @_P_User_Haz_Fact,
                                                   @_P_Sh_Haz_Fact,
                                                   @_Cd_Moen_Bes_Haz_Fact,
                                                   @_Cd_Tafsl_Bes_Haz_Fact,
                                                   @_Name_tbl_Hesab_Bes_Haz_Fact,
                                                   @_ID_tbl_Hesab_Bes_Haz_Fact,
                                                   @_Desc_Haz_Fact,
                                                   @_ID_tbl_F,
                                                   @_Type_tbl_F,
                                                   @_ID_tbl_SalMaly)";

                #endregion

                #region Parameter

                // Each parameter name is its SQL placeholder without the leading @. A name that
                // doesn't match a placeholder leaves that placeholder unbound.
                cmd1.Parameters.AddWithValue("_Cd_Moen_Bed_Haz_Fact", SqlDbType.NVarChar).Value = _Cd_Moen_Bed_Haz_Fact;
                cmd1.Parameters.AddWithValue("_Cd_Tafsl_Bed_Haz_Fact", SqlDbType.NVarChar).Value = _Cd_Tafsl_Bed_Haz_Fact;
                cmd1.Parameters.AddWithValue("_Name_tbl_Hesab_Bed_Haz_Fact", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Bed_Haz_Fact;
                cmd1.Parameters.AddWithValue("_ID_tbl_Hesab_Bed_Haz_Fact", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Bed_Haz_Fact;
                cmd1.Parameters.AddWithValue("_M_Haz_Fact", SqlDbType.Decimal).Value = _M_Haz_Fact;
                cmd1.Parameters.AddWithValue("_M_Haz_Fact_Az", SqlDbType.Decimal).Value = _M_Haz_Fact_Az;

                cmd1.Parameters.AddWithValue("_D_Maliyat_Radif", SqlDbType.Decimal).Value = _D_Maliyat_Radif;
                cmd1.Parameters.AddWithValue("_M_Maliyat_Radif", SqlDbType.Decimal).Value = _M_Maliyat_Radif;
                cmd1.Parameters.AddWithValue("_M_Maliyat_Radif_Az", SqlDbType.Decimal).Value = _M_Maliyat_Radif_Az;
                cmd1.Parameters.AddWithValue("_D_Avarez_Radif", SqlDbType.Decimal).Value = _D_Avarez_Radif;
                cmd1.Parameters.AddWithValue("_M_Avarez_Radif", SqlDbType.Decimal).Value = _M_Avarez_Radif;
                cmd1.Parameters.AddWithValue("_M_Avarez_Radif_Az", SqlDbType.Decimal).Value = _M_Avarez_Radif_Az;

                cmd1.Parameters.AddWithValue("_P_User_Haz_Fact", SqlDbType.Bit).Value = _P_User_Haz_Fact;
                cmd1.Parameters.AddWithValue("_P_Sh_Haz_Fact", SqlDbType.Bit).Value = _P_Sh_Haz_Fact;
                cmd1.Parameters.AddWithValue("_Cd_Moen_Bes_Haz_Fact", SqlDbType.NVarChar).Value = _Cd_Moen_Bes_Haz_Fact;
                cmd1.Parameters.AddWithValue("_Cd_Tafsl_Bes_Haz_Fact", SqlDbType.NVarChar).Value = _Cd_Tafsl_Bes_Haz_Fact;
                cmd1.Parameters.AddWithValue("_Name_tbl_Hesab_Bes_Haz_Fact", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Bes_Haz_Fact;
                cmd1.Parameters.AddWithValue("_ID_tbl_Hesab_Bes_Haz_Fact", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Bes_Haz_Fact;
                cmd1.Parameters.AddWithValue("_Desc_Haz_Fact", SqlDbType.NVarChar).Value = _Desc_Haz_Fact;
                cmd1.Parameters.AddWithValue("_ID_tbl_F", SqlDbType.BigInt).Value = _ID_tbl_F;
                cmd1.Parameters.AddWithValue("_Type_tbl_F", SqlDbType.NVarChar).Value = _Type_tbl_F;
                // This value is read from GlobalVars.Global_ID_tbl_SalMaly at the moment of the
                // call, not from the _ID_tbl_SalMaly field.
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;

                #endregion

                // Parameters are cleared on both outcomes so the next method using cmd1 starts
                // from an empty list. Otherwise every name would be sent a second time with the
                // next statement.
                if (docommand1(command))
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
        /// Overwrites every listed column of the rows whose ID_tbl_Haz_Fact equals
        /// _ID_tbl_Haz_Fact. The fields should first hold the row's current values, or columns the
        /// caller meant to keep are replaced with nulls and zeros. The return value follows the
        /// same rules as Insert_Taransaction.
        /// </summary>
        public bool Update_Taransaction()
        {
            try
            {
                #region Command
                // The WHERE clause is the only filter. With _ID_tbl_Haz_Fact left at its default
                // 0, the statement targets only rows whose key is 0. ID_tbl_SalMaly is not in the
                // SET list, so an update never changes that column.
                string command = @"update tbl_Haz_Fact set Cd_Moen_Bed_Haz_Fact=@_Cd_Moen_Bed_Haz_Fact,
                                                   Cd_Tafsl_Bed_Haz_Fact=@_Cd_Tafsl_Bed_Haz_Fact,
                                                   Name_tbl_Hesab_Bed_Haz_Fact=@_Name_tbl_Hesab_Bed_Haz_Fact,
                                                   ID_tbl_Hesab_Bed_Haz_Fact=@_ID_tbl_Hesab_Bed_Haz_Fact,
                                                   M_Haz_Fact=@_M_Haz_Fact,
                                                   M_Haz_Fact_Az=@_M_Haz_Fact_Az,

                                                   D_Maliyat_Radif=@_D_Maliyat_Radif,
                                                   M_Maliyat_Radif=@_M_Maliyat_Radif,
                                                   M_Maliyat_Radif_Az=@_M_Maliyat_Radif_Az,
                                                   D_Avarez_Radif=@_D_Avarez_Radif,
                                                   M_Avarez_Radif=@_M_Avarez_Radif,
                                                   M_Avarez_Radif_Az=@_M_Avarez_Radif_Az,

                                                   P_User_Haz_Fact=@_P_User_Haz_Fact,
                                                   P_Sh_Haz_Fact=@_P_Sh_Haz_Fact,
                                                   Cd_Moen_Bes_Haz_Fact=@_Cd_Moen_Bes_Haz_Fact,
                                                   Cd_Tafsl_Bes_Haz_Fact=@_Cd_Tafsl_Bes_Haz_Fact,
                                                   Name_tbl_Hesab_Bes_Haz_Fact=@_Name_tbl_Hesab_Bes_Haz_Fact,
                                                   ID_tbl_Hesab_Bes_Haz_Fact=@_ID_tbl_Hesab_Bes_Haz_Fact,
                                                   Desc_Haz_Fact=@_Desc_Haz_Fact,
                                                   ID_tbl_F=@_ID_tbl_F,
                                                   Type_tbl_F=@_Type_tbl_F
                                                 where ID_tbl_Haz_Fact=@_ID_tbl_Haz_Fact";

                #endregion

                #region Parameter

                // The key parameter comes first here, but named parameters don't depend on order.
                // What matters is that its name matches @_ID_tbl_Haz_Fact in the WHERE clause.
                cmd1.Parameters.AddWithValue("_ID_tbl_Haz_Fact", SqlDbType.BigInt).Value = _ID_tbl_Haz_Fact;
                cmd1.Parameters.AddWithValue("_Cd_Moen_Bed_Haz_Fact", SqlDbType.NVarChar).Value = _Cd_Moen_Bed_Haz_Fact;
                cmd1.Parameters.AddWithValue("_Cd_Tafsl_Bed_Haz_Fact", SqlDbType.NVarChar).Value = _Cd_Tafsl_Bed_Haz_Fact;
                cmd1.Parameters.AddWithValue("_Name_tbl_Hesab_Bed_Haz_Fact", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Bed_Haz_Fact;
                cmd1.Parameters.AddWithValue("_ID_tbl_Hesab_Bed_Haz_Fact", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Bed_Haz_Fact;
                cmd1.Parameters.AddWithValue("_M_Haz_Fact", SqlDbType.Decimal).Value = _M_Haz_Fact;
                cmd1.Parameters.AddWithValue("_M_Haz_Fact_Az", SqlDbType.Decimal).Value = _M_Haz_Fact_Az;

                cmd1.Parameters.AddWithValue("_D_Maliyat_Radif", SqlDbType.Decimal).Value = _D_Maliyat_Radif;
                cmd1.Parameters.AddWithValue("_M_Maliyat_Radif", SqlDbType.Decimal).Value = _M_Maliyat_Radif;
                cmd1.Parameters.AddWithValue("_M_Maliyat_Radif_Az", SqlDbType.Decimal).Value = _M_Maliyat_Radif_Az;
                cmd1.Parameters.AddWithValue("_D_Avarez_Radif", SqlDbType.Decimal).Value = _D_Avarez_Radif;
                cmd1.Parameters.AddWithValue("_M_Avarez_Radif", SqlDbType.Decimal).Value = _M_Avarez_Radif;
                cmd1.Parameters.AddWithValue("_M_Avarez_Radif_Az", SqlDbType.Decimal).Value = _M_Avarez_Radif_Az;

                cmd1.Parameters.AddWithValue("_P_User_Haz_Fact", SqlDbType.Bit).Value = _P_User_Haz_Fact;
                cmd1.Parameters.AddWithValue("_P_Sh_Haz_Fact", SqlDbType.Bit).Value = _P_Sh_Haz_Fact;
                cmd1.Parameters.AddWithValue("_Cd_Moen_Bes_Haz_Fact", SqlDbType.NVarChar).Value = _Cd_Moen_Bes_Haz_Fact;
                cmd1.Parameters.AddWithValue("_Cd_Tafsl_Bes_Haz_Fact", SqlDbType.NVarChar).Value = _Cd_Tafsl_Bes_Haz_Fact;
                cmd1.Parameters.AddWithValue("_Name_tbl_Hesab_Bes_Haz_Fact", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Bes_Haz_Fact;
                cmd1.Parameters.AddWithValue("_ID_tbl_Hesab_Bes_Haz_Fact", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Bes_Haz_Fact;
                cmd1.Parameters.AddWithValue("_Desc_Haz_Fact", SqlDbType.NVarChar).Value = _Desc_Haz_Fact;
                cmd1.Parameters.AddWithValue("_ID_tbl_F", SqlDbType.BigInt).Value = _ID_tbl_F;
                cmd1.Parameters.AddWithValue("_Type_tbl_F", SqlDbType.NVarChar).Value = _Type_tbl_F;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;

                #endregion

                // Same success and cleanup path as the insert: cmd1 is emptied whichever way
                // docommand1 answers.
                if (docommand1(command))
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
        /// Removes the rows whose ID_tbl_Haz_Fact equals _ID_tbl_Haz_Fact, binding only that one
        /// field and ignoring the rest. Success and failure are reported exactly as in
        /// Insert_Taransaction.
        /// </summary>
        public bool Delete_Taransaction()
        {
            try
            {
                #region Command
                string command = "delete tbl_Haz_Fact where ID_tbl_Haz_Fact=@_ID_tbl_Haz_Fact";
                #endregion

                #region Parameter

                cmd1.Parameters.AddWithValue("_ID_tbl_Haz_Fact", SqlDbType.BigInt).Value = _ID_tbl_Haz_Fact;

                #endregion

                if (docommand1(command))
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
        /// Works outside any caller-held command: it connects, deletes through cmd, clears cmd's
        /// parameters and disconnects. It has no try block, so unlike the bool methods it lets
        /// exceptions reach the caller.
        /// </summary>
        public void Delete_BY_ID_Type_tbl_Factor()
        {
            DataAccessLayer.connect();
            #region Command
            // Both conditions must match. With _ID_tbl_F = 15, every row with ID_tbl_F 15 and the
            // same Type_tbl_F is deleted, while rows with ID_tbl_F 15 but another Type_tbl_F stay.
            string command = "delete tbl_Haz_Fact where ID_tbl_F=@_ID_tbl_F and Type_tbl_F=@_Type_tbl_F";
            #endregion

            #region Parameter

            cmd.Parameters.AddWithValue("_ID_tbl_F", SqlDbType.BigInt).Value = _ID_tbl_F;
            cmd.Parameters.AddWithValue("_Type_tbl_F", SqlDbType.NVarChar).Value = _Type_tbl_F;

            #endregion

            // The result of docommand is discarded, so the caller cannot tell whether the delete
            // succeeded or how many rows it removed.
            docommand(command);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Runs the same pair-matched delete as Delete_BY_ID_Type_tbl_Factor, but on cmd1 and
        /// without connecting, so it shares cmd1 with the other _Taransaction methods. It returns
        /// false on failure or on any exception.
        /// </summary>
        public bool Delete_BY_ID_Type_tbl_Factor_Taransaction()
        {
            try
            {
                #region Command
                string command = "delete tbl_Haz_Fact where ID_tbl_F=@_ID_tbl_F and Type_tbl_F=@_Type_tbl_F";
                #endregion

                #region Parameter

                cmd1.Parameters.AddWithValue("_ID_tbl_F", SqlDbType.BigInt).Value = _ID_tbl_F;
                cmd1.Parameters.AddWithValue("_Type_tbl_F", SqlDbType.NVarChar).Value = _Type_tbl_F;

                #endregion

                if (docommand1(command))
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

        #region Select

        /// <summary>
        /// Runs caller-supplied SQL text through dataselect1 on cmd1 and returns the table it
        /// produces. The query string is passed on unchanged. Any parameters the caller put on cmd1
        /// beforehand are cleared after the read. There is no try block, so exceptions reach the
        /// caller.
        /// </summary>
        public DataTable select_Taransaction(string query)
        {
            // This empty table is replaced by whatever dataselect1 returns.
            DataTable dt = new DataTable();
            dt = dataselect1(query);
            cmd1.Parameters.Clear();
            return dt;
        }

        #endregion

        #endregion

        #region None Transaction

        /// <summary>
        /// The counterpart of select_Taransaction outside a transaction: it connects, reads through
        /// cmd with dataselect, clears cmd's parameters and disconnects before returning the table.
        /// With no try block, an exception from dataselect reaches the caller.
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

        #endregion

        #endregion
    }
}
