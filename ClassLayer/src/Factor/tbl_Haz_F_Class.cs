/*
 * Maps one row of the tbl_Haz_F table onto public fields and writes it to SQL Server through the
 * connection and command objects inherited from DataAccessLayer. A caller fills the fields and
 * then calls one method, which reads them into SQL parameters and runs one parameterized
 * statement. The first group of methods opens a connection with connect(), runs the statement on
 * cmd, clears the parameters and closes with disconnect(). The methods in the Taransaction region
 * use cmd1 and docommand1/dataselect1 instead, never open or close a connection themselves, and
 * report success as a bool rather than letting exceptions escape.
 */
using DataLayer;
using System;
using System.Data;
using System.Data.SqlClient;

namespace ClassLayer.Factor
{
    /// <summary>
    /// Each instance is one mutable buffer of column values, shared by every method, so values left
    /// over from an earlier call are sent again unless the caller resets them before the next call.
    /// </summary>
    public class tbl_Haz_F_Class : DataLayer.DataAccessLayer
    {

        /// <summary>
        /// Primary key of the row. Update, Update_ID_tbl_F_And and Update_ID_tbl_F_And_Type_tbl_F
        /// (and their Taransaction forms) use it in their WHERE clause, and Insert never reads it.
        /// It defaults to 0, so a caller that never sets it sends 0 as the key.
        /// </summary>
        public long _ID_tbl_Haz_F = 0;
        /// <summary>
        /// Together with _C_Hst_Haz_F below, it is also used as a pair by
        /// Update_Name_Hesab_Sarfasl, where the code field selects the rows and this name is the
        /// value written.
        /// </summary>
        public string _N_Hst_Haz_F;
        public string _C_Hst_Haz_F;
        public long _ID_tbl_Sarfasl = 0;
        public string _Dsc_Haz_F;
        /// <summary>
        /// The amount fields are held as double and are written through parameters labelled
        /// Decimal. The stored precision therefore depends on how the double converts to the column
        /// type, and fractional values may not round-trip exactly.
        /// </summary>
        public double _M_Haz_F = 0;
        public double _M_Haz_F_Az = 0;
        public double _D_Haz_F = 0;
        public double _J_Haz_F = 0;
        public double _J_Haz_F_Az = 0;
        public double _D_Maliyat_Radif = 0;
        public double _M_Maliyat_Radif = 0;
        public double _M_Maliyat_Radif_Az = 0;
        public double _D_Avarez_Radif = 0;
        public double _M_Avarez_Radif = 0;
        public double _M_Avarez_Radif_Az = 0;
        /// <summary>
        /// Written as a bit column. false is the default, so an unset flag stores 0.
        /// </summary>
        public bool _P_User_Haz_F = false;
        public bool _P_Sh_Haz_F = false;
        public long _ID_tbl_TarafHesab_Haz = 0;
        public string _Type_TarafHesab_Haz_P;
        public string _Type_TarafHesab_Haz_E;
        public string _Code_HsMt_S2_Haz;
        /// <summary>
        /// _ID_tbl_F and _Type_tbl_F together identify the parent record a row belongs to. The
        /// delete methods match rows on both columns, and the two narrow update methods can repoint
        /// a row to a different parent.
        /// </summary>
        public long _ID_tbl_F = 0;
        public string _Type_tbl_F;
        /// <summary>
        /// Neither insert method reads this field. They take the year value from
        /// GlobalVars.Global_ID_tbl_SalMaly, and the update statements leave the column unchanged.
        /// </summary>
        public int _ID_tbl_SalMaly = 0;

        /// <summary>
        /// Adds one row built from the current field values. It needs no key, because ID_tbl_Haz_F
        /// is not in the column list, and it returns nothing. Any error from connect or docommand
        /// propagates to the caller.
        /// </summary>
        public void Insert()
        {
            // The connection must be opened before docommand runs the statement on cmd.
            // disconnect() at the end closes it again, so each call is self-contained.
            connect();
            // The insert lists 24 columns, and each @_Name placeholder must match a parameter
            // added below with the same name minus the "@". SqlClient adds the prefix itself, so a
            // renamed or missing parameter makes the statement fail when it runs.
            string query = "insert into tbl_Haz_F(N_Hst_Haz_F,\r\n                                                   C_Hst_Haz_F,\r\n                                                   ID_tbl_Sarfasl,\r\n                                                   Dsc_Haz_F,\r\n                                                   M_Haz_F,\r\n                                                   M_Haz_F_Az,\r\n                                                   D_Haz_F,\r\n                                                   J_Haz_F,\r\n                                                   J_Haz_F_Az,\r\n\r\n                                                   D_Maliyat_Radif,\r\n                                                   M_Maliyat_Radif,\r\n                                                   M_Maliyat_Radif_Az,\r\n                                                   D_Avarez_Radif,\r\n                                                   M_Avarez_Radif,\r\n                                                   M_Avarez_Radif_Az,\r\n\r\n                                                   P_User_Haz_F,\r\n                                                   P_Sh_Haz_F,\r\n                                                   ID_tbl_TarafHesab_Haz,\r\n                                                   Type_TarafHesab_Haz_P,\r\n                                                   Type_TarafHesab_Haz_E,\r\n                                                   Code_HsMt_S2_Haz,\r\n                                                   ID_tbl_F,\r\n                                                   Type_tbl_F,\r\n                                                   ID_tbl_SalMaly)\r\n                                                   values(@_N_Hst_Haz_F,\r\n                                                   @_C_Hst_Haz_F,\r\n                                                   @_ID_tbl_Sarfasl,\r\n                                                   @_Dsc_Haz_F,\r\n                                                   @_M_Haz_F,\r\n                                                   @_M_Haz_F_Az,\r\n                                                   @_D_Haz_F,\r\n                                                   @_J_Haz_F,\r\n                                                   @_J_Haz_F_Az,\r\n\r\n                                                   @_D_Maliyat_Radif,\r\n                                                   @_M_Maliyat_Radif,\r\n                                                   @_M_Maliyat_Radif_Az,\r\n                                                   @_D_Avarez_Radif,\r\n                                                   @_M_Avarez_Radif,\r\n                                                   @_M_Avarez_Radif_Az,\r\n\r\n                                                   @_P_User_Haz_F,\r\n                                                   @_P_Sh_Haz_F,\r\n                                                   @_ID_tbl_TarafHesab_Haz,\r\n                                                   @_Type_TarafHesab_Haz_P,\r\n                                                   @_Type_TarafHesab_Haz_E,\r\n                                                   @_Code_HsMt_S2_Haz,\r\n                                                   @_ID_tbl_F,\r\n                                                   @_Type_tbl_F,\r\n                                                   @_ID_tbl_SalMaly)";

            // AddWithValue takes the cast SqlDbType as the parameter's initial value, not as its
            // type. The chained .Value assignment then replaces that value with the field, so the
            // field's value is what reaches the server.
            cmd.Parameters.AddWithValue("_N_Hst_Haz_F", (int)SqlDbType.NVarChar).Value = _N_Hst_Haz_F;
            cmd.Parameters.AddWithValue("_C_Hst_Haz_F", (int)SqlDbType.NVarChar).Value = _C_Hst_Haz_F;
            cmd.Parameters.AddWithValue("_ID_tbl_Sarfasl", (int)SqlDbType.BigInt).Value = _ID_tbl_Sarfasl;
            cmd.Parameters.AddWithValue("_Dsc_Haz_F", (int)SqlDbType.NVarChar).Value = _Dsc_Haz_F;
            // The amount columns come in plain and _Az pairs (M_Haz_F/M_Haz_F_Az,
            // J_Haz_F/J_Haz_F_Az, and the Maliyat and Avarez rows). Each is bound from its own
            // field with no arithmetic between them, so any relation between the pair is the
            // caller's responsibility.
            cmd.Parameters.AddWithValue("_M_Haz_F", (int)SqlDbType.Decimal).Value = _M_Haz_F;
            cmd.Parameters.AddWithValue("_M_Haz_F_Az", (int)SqlDbType.Decimal).Value = _M_Haz_F_Az;
            cmd.Parameters.AddWithValue("_D_Haz_F", (int)SqlDbType.Decimal).Value = _D_Haz_F;
            cmd.Parameters.AddWithValue("_J_Haz_F", (int)SqlDbType.Decimal).Value = _J_Haz_F;
            cmd.Parameters.AddWithValue("_J_Haz_F_Az", (int)SqlDbType.Decimal).Value = _J_Haz_F_Az;
            cmd.Parameters.AddWithValue("_D_Maliyat_Radif", (int)SqlDbType.Decimal).Value = _D_Maliyat_Radif;
            cmd.Parameters.AddWithValue("_M_Maliyat_Radif", (int)SqlDbType.Decimal).Value = _M_Maliyat_Radif;
            cmd.Parameters.AddWithValue("_M_Maliyat_Radif_Az", (int)SqlDbType.Decimal).Value = _M_Maliyat_Radif_Az;
            cmd.Parameters.AddWithValue("_D_Avarez_Radif", (int)SqlDbType.Decimal).Value = _D_Avarez_Radif;
            cmd.Parameters.AddWithValue("_M_Avarez_Radif", (int)SqlDbType.Decimal).Value = _M_Avarez_Radif;
            cmd.Parameters.AddWithValue("_M_Avarez_Radif_Az", (int)SqlDbType.Decimal).Value = _M_Avarez_Radif_Az;
            // A bool field binds to a bit column as 1 for true and 0 for false.
            cmd.Parameters.AddWithValue("_P_User_Haz_F", (int)SqlDbType.Bit).Value = _P_User_Haz_F;
            cmd.Parameters.AddWithValue("_P_Sh_Haz_F", (int)SqlDbType.Bit).Value = _P_Sh_Haz_F;
            cmd.Parameters.AddWithValue("_ID_tbl_TarafHesab_Haz", (int)SqlDbType.BigInt).Value = _ID_tbl_TarafHesab_Haz;
            cmd.Parameters.AddWithValue("_Type_TarafHesab_Haz_P", (int)SqlDbType.NVarChar).Value = _Type_TarafHesab_Haz_P;
            cmd.Parameters.AddWithValue("_Type_TarafHesab_Haz_E", (int)SqlDbType.NVarChar).Value = _Type_TarafHesab_Haz_E;
            cmd.Parameters.AddWithValue("_Code_HsMt_S2_Haz", (int)SqlDbType.NVarChar).Value = _Code_HsMt_S2_Haz;
            cmd.Parameters.AddWithValue("_ID_tbl_F", (int)SqlDbType.BigInt).Value = _ID_tbl_F;
            cmd.Parameters.AddWithValue("_Type_tbl_F", (int)SqlDbType.NVarChar).Value = _Type_tbl_F;
            // The year column comes from the global setting at the moment Insert runs, so two
            // inserts made under different global years store different values even when every
            // instance field is equal.
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", (int)SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            // docommand executes the statement on cmd, using the parameters collected above.
            docommand(query);
            // The parameters are cleared after each call, because cmd is shared by every method of
            // the instance. Without this, the next call would add a second parameter with the same
            // name to the same collection.
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Overwrites every editable column of the single row whose ID_tbl_Haz_F equals
        /// _ID_tbl_Haz_F with the current field values. ID_tbl_SalMaly is not in the SET list, so
        /// the row keeps the year stored at insert time.
        /// </summary>
        public void Update()
        {
            connect();
            // The SET list has 23 assignments, one for each column of the insert except
            // ID_tbl_SalMaly. If the key matches no row, the statement affects nothing and no
            // error is raised by SQL Server.
            string query = "update tbl_Haz_F set N_Hst_Haz_F=@_N_Hst_Haz_F,\r\n                                                   C_Hst_Haz_F=@_C_Hst_Haz_F,\r\n                                                   ID_tbl_Sarfasl=@_ID_tbl_Sarfasl,\r\n                                                   Dsc_Haz_F=@_Dsc_Haz_F,\r\n                                                   M_Haz_F=@_M_Haz_F,\r\n                                                   M_Haz_F_Az=@_M_Haz_F_Az,\r\n                                                   D_Haz_F=@_D_Haz_F,\r\n                                                   J_Haz_F=@_J_Haz_F,\r\n                                                   J_Haz_F_Az=@_J_Haz_F_Az,\r\n\r\n                                                   D_Maliyat_Radif=@_D_Maliyat_Radif,\r\n                                                   M_Maliyat_Radif=@_M_Maliyat_Radif,\r\n                                                   M_Maliyat_Radif_Az=@_M_Maliyat_Radif_Az,\r\n                                                   D_Avarez_Radif=@_D_Avarez_Radif,\r\n                                                   M_Avarez_Radif=@_M_Avarez_Radif,\r\n                                                   M_Avarez_Radif_Az=@_M_Avarez_Radif_Az,\r\n\r\n                                                   P_User_Haz_F=@_P_User_Haz_F,\r\n                                                   P_Sh_Haz_F=@_P_Sh_Haz_F,\r\n                                                   ID_tbl_TarafHesab_Haz=@_ID_tbl_TarafHesab_Haz,\r\n                                                   Type_TarafHesab_Haz_P=@_Type_TarafHesab_Haz_P,\r\n                                                   Type_TarafHesab_Haz_E=@_Type_TarafHesab_Haz_E,\r\n                                                   Code_HsMt_S2_Haz=@_Code_HsMt_S2_Haz,\r\n                                                   ID_tbl_F=@_ID_tbl_F,\r\n                                                   Type_tbl_F=@_Type_tbl_F\r\n                                                 where ID_tbl_Haz_F=@_ID_tbl_Haz_F";

            // The key parameter is added first, but order does not matter here: SqlClient binds
            // parameters by name, not by position.
            cmd.Parameters.AddWithValue("_ID_tbl_Haz_F", (int)SqlDbType.BigInt).Value = _ID_tbl_Haz_F;
            cmd.Parameters.AddWithValue("_N_Hst_Haz_F", (int)SqlDbType.NVarChar).Value = _N_Hst_Haz_F;
            cmd.Parameters.AddWithValue("_C_Hst_Haz_F", (int)SqlDbType.NVarChar).Value = _C_Hst_Haz_F;
            cmd.Parameters.AddWithValue("_ID_tbl_Sarfasl", (int)SqlDbType.BigInt).Value = _ID_tbl_Sarfasl;
            cmd.Parameters.AddWithValue("_Dsc_Haz_F", (int)SqlDbType.NVarChar).Value = _Dsc_Haz_F;
            cmd.Parameters.AddWithValue("_M_Haz_F", (int)SqlDbType.Decimal).Value = _M_Haz_F;
            cmd.Parameters.AddWithValue("_M_Haz_F_Az", (int)SqlDbType.Decimal).Value = _M_Haz_F_Az;
            cmd.Parameters.AddWithValue("_D_Haz_F", (int)SqlDbType.Decimal).Value = _D_Haz_F;
            cmd.Parameters.AddWithValue("_J_Haz_F", (int)SqlDbType.Decimal).Value = _J_Haz_F;
            cmd.Parameters.AddWithValue("_J_Haz_F_Az", (int)SqlDbType.Decimal).Value = _J_Haz_F_Az;
            cmd.Parameters.AddWithValue("_D_Maliyat_Radif", (int)SqlDbType.Decimal).Value = _D_Maliyat_Radif;
            cmd.Parameters.AddWithValue("_M_Maliyat_Radif", (int)SqlDbType.Decimal).Value = _M_Maliyat_Radif;
            cmd.Parameters.AddWithValue("_M_Maliyat_Radif_Az", (int)SqlDbType.Decimal).Value = _M_Maliyat_Radif_Az;
            cmd.Parameters.AddWithValue("_D_Avarez_Radif", (int)SqlDbType.Decimal).Value = _D_Avarez_Radif;
            cmd.Parameters.AddWithValue("_M_Avarez_Radif", (int)SqlDbType.Decimal).Value = _M_Avarez_Radif;
            cmd.Parameters.AddWithValue("_M_Avarez_Radif_Az", (int)SqlDbType.Decimal).Value = _M_Avarez_Radif_Az;
            cmd.Parameters.AddWithValue("_P_User_Haz_F", (int)SqlDbType.Bit).Value = _P_User_Haz_F;
            cmd.Parameters.AddWithValue("_P_Sh_Haz_F", (int)SqlDbType.Bit).Value = _P_Sh_Haz_F;
            cmd.Parameters.AddWithValue("_ID_tbl_TarafHesab_Haz", (int)SqlDbType.BigInt).Value = _ID_tbl_TarafHesab_Haz;
            cmd.Parameters.AddWithValue("_Type_TarafHesab_Haz_P", (int)SqlDbType.NVarChar).Value = _Type_TarafHesab_Haz_P;
            cmd.Parameters.AddWithValue("_Type_TarafHesab_Haz_E", (int)SqlDbType.NVarChar).Value = _Type_TarafHesab_Haz_E;
            cmd.Parameters.AddWithValue("_Code_HsMt_S2_Haz", (int)SqlDbType.NVarChar).Value = _Code_HsMt_S2_Haz;
            cmd.Parameters.AddWithValue("_ID_tbl_F", (int)SqlDbType.BigInt).Value = _ID_tbl_F;
            cmd.Parameters.AddWithValue("_Type_tbl_F", (int)SqlDbType.NVarChar).Value = _Type_tbl_F;

            // It runs, clears and disconnects in the same order as Insert, so cmd is left with no
            // parameters for the next method.
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Changes only the parent ID of one row, found by _ID_tbl_Haz_F. Type_tbl_F and every
        /// other column stay as they are. For example, with _ID_tbl_Haz_F = 7 and _ID_tbl_F = 42,
        /// only row 7 gets ID_tbl_F = 42.
        /// </summary>
        public void Update_ID_tbl_F_And()
        {
            connect();
            // Only two parameters are needed, so the other field values on the instance have no
            // effect on this call.
            string query = "update tbl_Haz_F set ID_tbl_F=@_ID_tbl_F\r\n                             where ID_tbl_Haz_F=@_ID_tbl_Haz_F";
            cmd.Parameters.AddWithValue("_ID_tbl_Haz_F", (int)SqlDbType.BigInt).Value = _ID_tbl_Haz_F;
            cmd.Parameters.AddWithValue("_ID_tbl_F", (int)SqlDbType.BigInt).Value = _ID_tbl_F;

            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Repoints one row to a new parent by writing ID_tbl_F and Type_tbl_F together, keyed by
        /// _ID_tbl_Haz_F. Both values are written in one statement, so the pair never exists
        /// half-updated on that row.
        /// </summary>
        public void Update_ID_tbl_F_And_Type_tbl_F()
        {
            connect();
            string query = "update tbl_Haz_F set \r\n                                              ID_tbl_F=@_ID_tbl_F,\r\n                                              Type_tbl_F=@_Type_tbl_F\r\n                                              where ID_tbl_Haz_F=@_ID_tbl_Haz_F";
            cmd.Parameters.AddWithValue("_ID_tbl_Haz_F", (int)SqlDbType.BigInt).Value = _ID_tbl_Haz_F;
            cmd.Parameters.AddWithValue("_ID_tbl_F", (int)SqlDbType.BigInt).Value = _ID_tbl_F;
            cmd.Parameters.AddWithValue("_Type_tbl_F", (int)SqlDbType.NVarChar).Value = _Type_tbl_F;

            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Renames by code rather than by key. Every row whose C_Hst_Haz_F equals _C_Hst_Haz_F gets
        /// the new N_Hst_Haz_F, so one call can touch many rows, or none.
        /// </summary>
        public void Update_Name_Hesab_Sarfasl()
        {
            connect();
            // The match on C_Hst_Haz_F is an equality test on the given string. A null field is
            // sent as a parameter value, and in SQL an equality with NULL matches no rows.
            string query = "update tbl_Haz_F set N_Hst_Haz_F=@_N_Hst_Haz_F\r\n                             where C_Hst_Haz_F=@_C_Hst_Haz_F";
            cmd.Parameters.AddWithValue("_N_Hst_Haz_F", (int)SqlDbType.NVarChar).Value = _N_Hst_Haz_F;
            cmd.Parameters.AddWithValue("_C_Hst_Haz_F", (int)SqlDbType.NVarChar).Value = _C_Hst_Haz_F;

            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Removes all rows belonging to one parent, meaning those whose ID_tbl_F and Type_tbl_F
        /// both equal the fields. For example, with ID_tbl_F = 42, rows with ID 42 but a different
        /// Type_tbl_F are kept.
        /// </summary>
        public void Delete_BY_ID_Type_tbl_Factor()
        {
            connect();
            // "delete tbl_Haz_F" is T-SQL shorthand for "delete from tbl_Haz_F". The two
            // conditions are joined with AND, so a match on ID alone is not enough.
            string query = "delete tbl_Haz_F where ID_tbl_F=@_ID_tbl_F and Type_tbl_F=@_Type_tbl_F";
            cmd.Parameters.AddWithValue("_ID_tbl_F", (int)SqlDbType.BigInt).Value = _ID_tbl_F;
            cmd.Parameters.AddWithValue("_Type_tbl_F", (int)SqlDbType.NVarChar).Value = _Type_tbl_F;

            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Runs caller-supplied SQL text on cmd and returns the result as a DataTable. The query
        /// string is executed as given, and any parameters the caller placed on cmd beforehand are
        /// used by dataselect and then cleared.
        /// </summary>
        public System.Data.DataTable select(string query)
        {
            // This empty table is replaced by whatever dataselect returns.
            DataTable dt = new DataTable();
            connect();
            dt = dataselect(query);
            // The parameters are cleared after the select, so parameters added for this query do
            // not leak into the next call on the shared cmd.
            cmd.Parameters.Clear();
            disconnect();
            return (dt);
        }

        #region Taransaction

        /// <summary>
        /// The same insert as Insert, but run on cmd1 through docommand1 and with no connect or
        /// disconnect. It returns true when docommand1 reports success and false when it reports
        /// failure or when anything throws, so the caller decides what to do with the surrounding
        /// work on cmd1.
        /// </summary>
        public bool Insert_Taransaction()
        {
            try
            {
                // The column and placeholder lists are identical to those in Insert, so a column
                // change has to be made in both statements.
                string query = "insert into tbl_Haz_F(N_Hst_Haz_F,\r\n                                                   C_Hst_Haz_F,\r\n                                                   ID_tbl_Sarfasl,\r\n                                                   Dsc_Haz_F,\r\n                                                   M_Haz_F,\r\n                                                   M_Haz_F_Az,\r\n                                                   D_Haz_F,\r\n                                                   J_Haz_F,\r\n                                                   J_Haz_F_Az,\r\n\r\n                                                   D_Maliyat_Radif,\r\n                                                   M_Maliyat_Radif,\r\n                                                   M_Maliyat_Radif_Az,\r\n                                                   D_Avarez_Radif,\r\n                                                   M_Avarez_Radif,\r\n                                                   M_Avarez_Radif_Az,\r\n\r\n                                                   P_User_Haz_F,\r\n                                                   P_Sh_Haz_F,\r\n                                                   ID_tbl_TarafHesab_Haz,\r\n                                                   Type_TarafHesab_Haz_P,\r\n                                                   Type_TarafHesab_Haz_E,\r\n                                                   Code_HsMt_S2_Haz,\r\n                                                   ID_tbl_F,\r\n                                                   Type_tbl_F,\r\n                                                   ID_tbl_SalMaly)\r\n                                                   values(@_N_Hst_Haz_F,\r\n                                                   @_C_Hst_Haz_F,\r\n                                                   @_ID_tbl_Sarfasl,\r\n                                                   @_Dsc_Haz_F,\r\n                                                   @_M_Haz_F,\r\n                                                   @_M_Haz_F_Az,\r\n                                                   @_D_Haz_F,\r\n                                                   @_J_Haz_F,\r\n                                                   @_J_Haz_F_Az,\r\n\r\n                                                   @_D_Maliyat_Radif,\r\n                                                   @_M_Maliyat_Radif,\r\n                                                   @_M_Maliyat_Radif_Az,\r\n                                                   @_D_Avarez_Radif,\r\n                                                   @_M_Avarez_Radif,\r\n                                                   @_M_Avarez_Radif_Az,\r\n\r\n                                                   @_P_User_Haz_F,\r\n                                                   @_P_Sh_Haz_F,\r\n                                                   @_ID_tbl_TarafHesab_Haz,\r\n                                                   @_Type_TarafHesab_Haz_P,\r\n                                                   @_Type_TarafHesab_Haz_E,\r\n                                                   @_Code_HsMt_S2_Haz,\r\n                                                   @_ID_tbl_F,\r\n                                                   @_Type_tbl_F,\r\n                                                   @_ID_tbl_SalMaly)";

                // These parameters go on cmd1, not cmd, which keeps them apart from the
                // non-transactional methods' command on the same instance.
                cmd1.Parameters.AddWithValue("_N_Hst_Haz_F", (int)SqlDbType.NVarChar).Value = _N_Hst_Haz_F;
                cmd1.Parameters.AddWithValue("_C_Hst_Haz_F", (int)SqlDbType.NVarChar).Value = _C_Hst_Haz_F;
                cmd1.Parameters.AddWithValue("_ID_tbl_Sarfasl", (int)SqlDbType.BigInt).Value = _ID_tbl_Sarfasl;
                cmd1.Parameters.AddWithValue("_Dsc_Haz_F", (int)SqlDbType.NVarChar).Value = _Dsc_Haz_F;
                cmd1.Parameters.AddWithValue("_M_Haz_F", (int)SqlDbType.Decimal).Value = _M_Haz_F;
                cmd1.Parameters.AddWithValue("_M_Haz_F_Az", (int)SqlDbType.Decimal).Value = _M_Haz_F_Az;
                cmd1.Parameters.AddWithValue("_D_Haz_F", (int)SqlDbType.Decimal).Value = _D_Haz_F;
                cmd1.Parameters.AddWithValue("_J_Haz_F", (int)SqlDbType.Decimal).Value = _J_Haz_F;
                cmd1.Parameters.AddWithValue("_J_Haz_F_Az", (int)SqlDbType.Decimal).Value = _J_Haz_F_Az;
                cmd1.Parameters.AddWithValue("_D_Maliyat_Radif", (int)SqlDbType.Decimal).Value = _D_Maliyat_Radif;
                cmd1.Parameters.AddWithValue("_M_Maliyat_Radif", (int)SqlDbType.Decimal).Value = _M_Maliyat_Radif;
                cmd1.Parameters.AddWithValue("_M_Maliyat_Radif_Az", (int)SqlDbType.Decimal).Value = _M_Maliyat_Radif_Az;
                cmd1.Parameters.AddWithValue("_D_Avarez_Radif", (int)SqlDbType.Decimal).Value = _D_Avarez_Radif;
                cmd1.Parameters.AddWithValue("_M_Avarez_Radif", (int)SqlDbType.Decimal).Value = _M_Avarez_Radif;
                cmd1.Parameters.AddWithValue("_M_Avarez_Radif_Az", (int)SqlDbType.Decimal).Value = _M_Avarez_Radif_Az;
                cmd1.Parameters.AddWithValue("_P_User_Haz_F", (int)SqlDbType.Bit).Value = _P_User_Haz_F;
                cmd1.Parameters.AddWithValue("_P_Sh_Haz_F", (int)SqlDbType.Bit).Value = _P_Sh_Haz_F;
                cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab_Haz", (int)SqlDbType.BigInt).Value = _ID_tbl_TarafHesab_Haz;
                cmd1.Parameters.AddWithValue("_Type_TarafHesab_Haz_P", (int)SqlDbType.NVarChar).Value = _Type_TarafHesab_Haz_P;
                cmd1.Parameters.AddWithValue("_Type_TarafHesab_Haz_E", (int)SqlDbType.NVarChar).Value = _Type_TarafHesab_Haz_E;
                cmd1.Parameters.AddWithValue("_Code_HsMt_S2_Haz", (int)SqlDbType.NVarChar).Value = _Code_HsMt_S2_Haz;
                cmd1.Parameters.AddWithValue("_ID_tbl_F", (int)SqlDbType.BigInt).Value = _ID_tbl_F;
                cmd1.Parameters.AddWithValue("_Type_tbl_F", (int)SqlDbType.NVarChar).Value = _Type_tbl_F;
                // As in Insert, the year comes from GlobalVars.Global_ID_tbl_SalMaly and not from
                // _ID_tbl_SalMaly.
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", (int)SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;

                // The bool from docommand1 becomes this method's result. The parameters are
                // cleared on both branches so the next statement on cmd1 starts with an empty
                // collection.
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
                // Any exception, from binding or from executing, is swallowed and reported only as
                // false, so the caller gets no message or exception detail.
                return false;
            }
        }

        /// <summary>
        /// The same full-row update as Update, keyed by _ID_tbl_Haz_F and run on cmd1. It returns
        /// true or false in the same way as Insert_Taransaction.
        /// </summary>
        public bool Update_Taransaction()
        {
            try
            {
                // The SET list matches the one in Update, so ID_tbl_SalMaly again keeps its stored
                // value.
                string query = "update tbl_Haz_F set N_Hst_Haz_F=@_N_Hst_Haz_F,\r\n                                                   C_Hst_Haz_F=@_C_Hst_Haz_F,\r\n                                                   ID_tbl_Sarfasl=@_ID_tbl_Sarfasl,\r\n                                                   Dsc_Haz_F=@_Dsc_Haz_F,\r\n                                                   M_Haz_F=@_M_Haz_F,\r\n                                                   M_Haz_F_Az=@_M_Haz_F_Az,\r\n                                                   D_Haz_F=@_D_Haz_F,\r\n                                                   J_Haz_F=@_J_Haz_F,\r\n                                                   J_Haz_F_Az=@_J_Haz_F_Az,\r\n\r\n                                                   D_Maliyat_Radif=@_D_Maliyat_Radif,\r\n                                                   M_Maliyat_Radif=@_M_Maliyat_Radif,\r\n                                                   M_Maliyat_Radif_Az=@_M_Maliyat_Radif_Az,\r\n                                                   D_Avarez_Radif=@_D_Avarez_Radif,\r\n                                                   M_Avarez_Radif=@_M_Avarez_Radif,\r\n                                                   M_Avarez_Radif_Az=@_M_Avarez_Radif_Az,\r\n\r\n                                                   P_User_Haz_F=@_P_User_Haz_F,\r\n                                                   P_Sh_Haz_F=@_P_Sh_Haz_F,\r\n                                                   ID_tbl_TarafHesab_Haz=@_ID_tbl_TarafHesab_Haz,\r\n                                                   Type_TarafHesab_Haz_P=@_Type_TarafHesab_Haz_P,\r\n                                                   Type_TarafHesab_Haz_E=@_Type_TarafHesab_Haz_E,\r\n                                                   Code_HsMt_S2_Haz=@_Code_HsMt_S2_Haz,\r\n                                                   ID_tbl_F=@_ID_tbl_F,\r\n                                                   Type_tbl_F=@_Type_tbl_F\r\n                                                 where ID_tbl_Haz_F=@_ID_tbl_Haz_F";

                // Every placeholder in the statement above has exactly one parameter here. Adding
                // a column means adding both the placeholder and the parameter.
                cmd1.Parameters.AddWithValue("_ID_tbl_Haz_F", (int)SqlDbType.BigInt).Value = _ID_tbl_Haz_F;
                cmd1.Parameters.AddWithValue("_N_Hst_Haz_F", (int)SqlDbType.NVarChar).Value = _N_Hst_Haz_F;
                cmd1.Parameters.AddWithValue("_C_Hst_Haz_F", (int)SqlDbType.NVarChar).Value = _C_Hst_Haz_F;
                cmd1.Parameters.AddWithValue("_ID_tbl_Sarfasl", (int)SqlDbType.BigInt).Value = _ID_tbl_Sarfasl;
                cmd1.Parameters.AddWithValue("_Dsc_Haz_F", (int)SqlDbType.NVarChar).Value = _Dsc_Haz_F;
                cmd1.Parameters.AddWithValue("_M_Haz_F", (int)SqlDbType.Decimal).Value = _M_Haz_F;
                cmd1.Parameters.AddWithValue("_M_Haz_F_Az", (int)SqlDbType.Decimal).Value = _M_Haz_F_Az;
                cmd1.Parameters.AddWithValue("_D_Haz_F", (int)SqlDbType.Decimal).Value = _D_Haz_F;
                cmd1.Parameters.AddWithValue("_J_Haz_F", (int)SqlDbType.Decimal).Value = _J_Haz_F;
                cmd1.Parameters.AddWithValue("_J_Haz_F_Az", (int)SqlDbType.Decimal).Value = _J_Haz_F_Az;
                cmd1.Parameters.AddWithValue("_D_Maliyat_Radif", (int)SqlDbType.Decimal).Value = _D_Maliyat_Radif;
                cmd1.Parameters.AddWithValue("_M_Maliyat_Radif", (int)SqlDbType.Decimal).Value = _M_Maliyat_Radif;
                cmd1.Parameters.AddWithValue("_M_Maliyat_Radif_Az", (int)SqlDbType.Decimal).Value = _M_Maliyat_Radif_Az;
                cmd1.Parameters.AddWithValue("_D_Avarez_Radif", (int)SqlDbType.Decimal).Value = _D_Avarez_Radif;
                cmd1.Parameters.AddWithValue("_M_Avarez_Radif", (int)SqlDbType.Decimal).Value = _M_Avarez_Radif;
                cmd1.Parameters.AddWithValue("_M_Avarez_Radif_Az", (int)SqlDbType.Decimal).Value = _M_Avarez_Radif_Az;
                cmd1.Parameters.AddWithValue("_P_User_Haz_F", (int)SqlDbType.Bit).Value = _P_User_Haz_F;
                cmd1.Parameters.AddWithValue("_P_Sh_Haz_F", (int)SqlDbType.Bit).Value = _P_Sh_Haz_F;
                cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab_Haz", (int)SqlDbType.BigInt).Value = _ID_tbl_TarafHesab_Haz;
                cmd1.Parameters.AddWithValue("_Type_TarafHesab_Haz_P", (int)SqlDbType.NVarChar).Value = _Type_TarafHesab_Haz_P;
                cmd1.Parameters.AddWithValue("_Type_TarafHesab_Haz_E", (int)SqlDbType.NVarChar).Value = _Type_TarafHesab_Haz_E;
                cmd1.Parameters.AddWithValue("_Code_HsMt_S2_Haz", (int)SqlDbType.NVarChar).Value = _Code_HsMt_S2_Haz;
                cmd1.Parameters.AddWithValue("_ID_tbl_F", (int)SqlDbType.BigInt).Value = _ID_tbl_F;
                cmd1.Parameters.AddWithValue("_Type_tbl_F", (int)SqlDbType.NVarChar).Value = _Type_tbl_F;

                // A false from docommand1 and a thrown exception both give the caller false, so
                // the two cases cannot be told apart from the result.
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
                // Any exception ends here and comes back as false.
                return false;
            }
        }

        /// <summary>
        /// The cmd1 form of Update_ID_tbl_F_And. It writes only ID_tbl_F for the row with
        /// _ID_tbl_Haz_F, and returns false on failure or exception.
        /// </summary>
        public bool Update_ID_tbl_F_And_Taransaction()
        {
            try
            {
                // The statement is the same as in Update_ID_tbl_F_And.
                string query = "update tbl_Haz_F set ID_tbl_F=@_ID_tbl_F\r\n                             where ID_tbl_Haz_F=@_ID_tbl_Haz_F";
                cmd1.Parameters.AddWithValue("_ID_tbl_Haz_F", (int)SqlDbType.BigInt).Value = _ID_tbl_Haz_F;
                cmd1.Parameters.AddWithValue("_ID_tbl_F", (int)SqlDbType.BigInt).Value = _ID_tbl_F;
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

        /// <summary>
        /// The cmd1 form of Update_ID_tbl_F_And_Type_tbl_F. It writes ID_tbl_F and Type_tbl_F
        /// together for one row found by _ID_tbl_Haz_F, and reports the outcome as a bool.
        /// </summary>
        public bool Update_ID_tbl_F_And_Type_tbl_F_Taransaction()
        {
            try
            {
                // The three placeholders must match the three parameters added below by name.
                string query = "update tbl_Haz_F set \r\n                                              ID_tbl_F=@_ID_tbl_F,\r\n                                              Type_tbl_F=@_Type_tbl_F\r\n                                              where ID_tbl_Haz_F=@_ID_tbl_Haz_F";
                cmd1.Parameters.AddWithValue("_ID_tbl_Haz_F", (int)SqlDbType.BigInt).Value = _ID_tbl_Haz_F;
                cmd1.Parameters.AddWithValue("_ID_tbl_F", (int)SqlDbType.BigInt).Value = _ID_tbl_F;
                cmd1.Parameters.AddWithValue("_Type_tbl_F", (int)SqlDbType.NVarChar).Value = _Type_tbl_F;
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

        /// <summary>
        /// The cmd1 form of Update_Name_Hesab_Sarfasl. It renames every row whose C_Hst_Haz_F
        /// equals _C_Hst_Haz_F, which can be many rows in one call.
        /// </summary>
        public bool Update_Name_Hesab_Sarfasl_Taransaction()
        {
            try
            {
                // The WHERE clause uses the code column, not the key, so _ID_tbl_Haz_F plays no
                // part here.
                string query = "update tbl_Haz_F set N_Hst_Haz_F=@_N_Hst_Haz_F\r\n                             where C_Hst_Haz_F=@_C_Hst_Haz_F";
                cmd1.Parameters.AddWithValue("_N_Hst_Haz_F", (int)SqlDbType.NVarChar).Value = _N_Hst_Haz_F;
                cmd1.Parameters.AddWithValue("_C_Hst_Haz_F", (int)SqlDbType.NVarChar).Value = _C_Hst_Haz_F;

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

        /// <summary>
        /// The cmd1 form of Delete_BY_ID_Type_tbl_Factor. It deletes all rows matching both
        /// _ID_tbl_F and _Type_tbl_F, and returns true when docommand1 reports success. Deleting
        /// zero rows is not treated as an error by SQL Server.
        /// </summary>
        public bool Delete_BY_ID_Type_tbl_Factor_Taransaction()
        {
            try
            {
                // Both conditions must hold for a row to be removed.
                string query = "delete tbl_Haz_F where ID_tbl_F=@_ID_tbl_F and Type_tbl_F=@_Type_tbl_F";
                cmd1.Parameters.AddWithValue("_ID_tbl_F", (int)SqlDbType.BigInt).Value = _ID_tbl_F;
                cmd1.Parameters.AddWithValue("_Type_tbl_F", (int)SqlDbType.NVarChar).Value = _Type_tbl_F;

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

        /// <summary>
        /// Runs caller-supplied SQL on cmd1 through dataselect1, without opening or closing a
        /// connection. It has no try/catch, unlike the bool methods in this region, so exceptions
        /// from dataselect1 reach the caller.
        /// </summary>
        public System.Data.DataTable select_Taransaction(string query)
        {
            DataTable dt = new DataTable();
            // The DataTable created above is discarded and replaced by the result of dataselect1.
            dt = dataselect1(query);
            // Parameters the caller placed on cmd1 for this query are cleared afterwards, so the
            // next statement in the sequence starts with an empty parameter list.
            cmd1.Parameters.Clear();
            return (dt);
        }

        #endregion
    }
}
