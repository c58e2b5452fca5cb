/*
 * Maps rows of the tbl_PA_H table to public fields and writes or reads them through the inherited
 * DataAccessLayer members. A caller fills the fields, then calls one method. Each method binds the
 * fields it needs as parameters on a shared command object, runs one SQL statement and then clears
 * the parameter list, so the next call starts empty. The plain methods use cmd and open and close
 * the connection themselves through connect and disconnect. The _Taransaction methods use cmd1
 * with docommand1 or dataselect1 and never open or close anything, so the caller owns the
 * connection and whatever transaction wraps several calls; the write methods among them report
 * success as a bool.
 */
using System;

using System.Data.SqlClient;
using System.Data;
using DataLayer;

namespace ClassLayer.Amaliyat_Maly_Class
{
    /// <summary>
    /// Each instance holds one row's values in its public fields. The same instance can be reused
    /// for several statements because every method reads the fields at call time and empties its
    /// command's parameters afterwards.
    /// </summary>
    public class tbl_PA_H_Class : DataAccessLayer
    {
	/// <summary>
	/// Key of the row. Update, Update_When_Changed_Hesab and Delete, with their _Taransaction
	/// forms, match on it, while both inserts leave it out of the column list.
	/// </summary>
	public long _ID_tbl_PA_H;
	public string _PA_NH;
	public double _Mablag_PA_H;
        /// <summary>
        /// Starts at 0, so an insert writes 0 to Mablag_PA_H_Az unless the caller sets it.
        /// Update_When_Changed_Hesab and its _Taransaction form never write this column.
        /// </summary>
        public double _Mablag_PA_H_Az = 0;
	public double _Karmozd_PA_H;
	public string _DBank_PA_H;
        public string _DC_PA_H;
	public int _ID_tbl_Hesab;
	/// <summary>
	/// Links the row to a tbl_PA row. Both Delete_By_ID_tbl_PA methods remove every row of the
	/// current year that carries this value.
	/// </summary>
	public long _ID_tbl_PA;
	public int _ID_tbl_SalMaly;

    /// <summary>
    /// Opens the connection, adds one row built from every field except _ID_tbl_PA_H, then closes.
    /// The new row's key is not read back into _ID_tbl_PA_H.
    /// </summary>
    public void Insert()
    {
        connect();

        string query = @"insert into tbl_PA_H(PA_NH,
                                                  Mablag_PA_H,
                                                  Mablag_PA_H_Az,
                                                  Karmozd_PA_H,
                                                  DBank_PA_H,
                                                  DC_PA_H,
                                                  ID_tbl_Hesab,
                                                  ID_tbl_PA,ID_tbl_SalMaly) 
                                                  values(@_PA_NH,
                                                  @_Mablag_PA_H,
                                                  @_Mablag_PA_H_Az,
                                                  @_Karmozd_PA_H,
                                                  @_DBank_PA_H,
                                                  @_DC_PA_H,
                                                  @_ID_tbl_Hesab,
                                                  @_ID_tbl_PA,@_ID_tbl_SalMaly)";
        // The parameter names have no @ prefix, but each must still match its @ placeholder in the
        // query text, so renaming only one side breaks the bind.
        cmd.Parameters.AddWithValue("_PA_NH", SqlDbType.NVarChar).Value=_PA_NH;
        cmd.Parameters.AddWithValue("_Mablag_PA_H", SqlDbType.Decimal).Value=_Mablag_PA_H;
        cmd.Parameters.AddWithValue("_Mablag_PA_H_Az", SqlDbType.Decimal).Value = _Mablag_PA_H_Az;
        cmd.Parameters.AddWithValue("_Karmozd_PA_H", SqlDbType.Decimal).Value=_Karmozd_PA_H;
        cmd.Parameters.AddWithValue("_DBank_PA_H", SqlDbType.NVarChar).Value=_DBank_PA_H;
        cmd.Parameters.AddWithValue("_DC_PA_H", SqlDbType.NVarChar).Value = _DC_PA_H;
        cmd.Parameters.AddWithValue("_ID_tbl_Hesab", SqlDbType.Int).Value=_ID_tbl_Hesab;
        cmd.Parameters.AddWithValue("_ID_tbl_PA", SqlDbType.BigInt).Value=_ID_tbl_PA;
        // The year column is filled from the global value at call time, so rows inserted after
        // that global changes go into the new year.
        cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
        docommand(query);
        // cmd is a shared field. Without this clear, the next method would add parameters with the
        // same names on top of these.
        cmd.Parameters.Clear();
        disconnect();
    }

    /// <summary>
    /// Rewrites the text, amount and fee columns of the row whose key is _ID_tbl_PA_H.
    /// ID_tbl_Hesab, ID_tbl_PA and the year stay as stored, so a changed _ID_tbl_Hesab is ignored
    /// here. If no row has that key, nothing changes.
    /// </summary>
    public void Update()
    {
        connect();

        string query = @"update tbl_PA_H set PA_NH=@_PA_NH,
                                                  Mablag_PA_H=@_Mablag_PA_H,
                                                  Mablag_PA_H_Az=@_Mablag_PA_H_Az,
                                                  Karmozd_PA_H=@_Karmozd_PA_H,
                                                  DBank_PA_H=@_DBank_PA_H,
                                                  DC_PA_H=@_DC_PA_H
                                                  where ID_tbl_PA_H=@_ID_tbl_PA_H";
        cmd.Parameters.AddWithValue("_ID_tbl_PA_H", SqlDbType.BigInt).Value=_ID_tbl_PA_H;
        cmd.Parameters.AddWithValue("_PA_NH", SqlDbType.NVarChar).Value=_PA_NH;
        cmd.Parameters.AddWithValue("_Mablag_PA_H", SqlDbType.Decimal).Value=_Mablag_PA_H;
        cmd.Parameters.AddWithValue("_Mablag_PA_H_Az", SqlDbType.Decimal).Value = _Mablag_PA_H_Az;
        cmd.Parameters.AddWithValue("_Karmozd_PA_H", SqlDbType.Decimal).Value=_Karmozd_PA_H;
        cmd.Parameters.AddWithValue("_DBank_PA_H", SqlDbType.NVarChar).Value=_DBank_PA_H;
        cmd.Parameters.AddWithValue("_DC_PA_H", SqlDbType.NVarChar).Value = _DC_PA_H;
        docommand(query);
        cmd.Parameters.Clear();
        disconnect();
    }

/// <summary>
/// Use this instead of Update when the row moves to another ID_tbl_Hesab. It also writes that
/// column but leaves Mablag_PA_H_Az as stored.
/// </summary>
public void Update_When_Changed_Hesab()
    {
        connect();

        string query = @"update tbl_PA_H set PA_NH=@_PA_NH,
                                                 Mablag_PA_H=@_Mablag_PA_H,
                                                 Karmozd_PA_H=@_Karmozd_PA_H,
                                                 DBank_PA_H=@_DBank_PA_H,
                                                 ID_tbl_Hesab=@_ID_tbl_Hesab,
                                                 DC_PA_H=@_DC_PA_H
                                                 where ID_tbl_PA_H=@_ID_tbl_PA_H";
        cmd.Parameters.AddWithValue("_PA_NH", SqlDbType.NVarChar).Value=_PA_NH;
        cmd.Parameters.AddWithValue("_ID_tbl_Hesab", SqlDbType.Int).Value=_ID_tbl_Hesab;
        cmd.Parameters.AddWithValue("_Mablag_PA_H", SqlDbType.Decimal).Value=_Mablag_PA_H;
        cmd.Parameters.AddWithValue("_Karmozd_PA_H", SqlDbType.Decimal).Value=_Karmozd_PA_H;
        cmd.Parameters.AddWithValue("_DBank_PA_H", SqlDbType.NVarChar).Value=_DBank_PA_H;
        cmd.Parameters.AddWithValue("_DC_PA_H", SqlDbType.NVarChar).Value = _DC_PA_H;
        cmd.Parameters.AddWithValue("_ID_tbl_PA_H", SqlDbType.BigInt).Value=_ID_tbl_PA_H;
        docommand(query);
        cmd.Parameters.Clear();
        disconnect();
    }

    /// <summary>
    /// Removes the single row keyed by _ID_tbl_PA_H. A key with no matching row deletes nothing.
    /// </summary>
    public void Delete()
    {
        connect();

        string query = @"delete tbl_PA_H where ID_tbl_PA_H=@_ID_tbl_PA_H";
        cmd.Parameters.AddWithValue("_ID_tbl_PA_H", SqlDbType.BigInt).Value=_ID_tbl_PA_H;
        docommand(query);
        cmd.Parameters.Clear();
        disconnect();
    }


    /// <summary>
    /// Removes all rows of one tbl_PA parent within the current year. For example, with _ID_tbl_PA
    /// = 42 and global year 3, rows with ID_tbl_PA 42 and year 3 are deleted, while rows for 42
    /// under year 2 remain.
    /// </summary>
    public void Delete_By_ID_tbl_PA()
    {
        connect();

        string query = @"delete tbl_PA_H where ID_tbl_PA=@_ID_tbl_PA and ID_tbl_SalMaly=@_ID_tbl_SalMaly";
        cmd.Parameters.AddWithValue("_ID_tbl_PA", SqlDbType.BigInt).Value = _ID_tbl_PA;
        cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
        docommand(query);
        cmd.Parameters.Clear();
        disconnect();
    }

    /// <summary>
    /// Runs the caller's complete SQL text through dataselect between connect and disconnect. No
    /// field is bound, so any values must already be in the text.
    /// </summary>
    public DataTable select(string query)
    {
        DataTable dt=new DataTable();
        connect();
        dt = dataselect(query);
        cmd.Parameters.Clear();
        disconnect();
        return dt;
    }

    ////////Do Transaction////////

    public bool Insert_Taransaction()
    {
        // Writes the same row as Insert, but through cmd1 and without opening or closing the
        // connection, so it runs on whatever connection and transaction the caller has set up. The
        // result of docommand1 becomes the return value.
        try
        {
            string query = @"insert into tbl_PA_H(PA_NH,
                                                  Mablag_PA_H,
                                                  Mablag_PA_H_Az,
                                                  Karmozd_PA_H,
                                                  DBank_PA_H,
                                                  DC_PA_H,
                                                  ID_tbl_Hesab,
                                                  ID_tbl_PA,ID_tbl_SalMaly) 
                                                  values(@_PA_NH,
                                                  @_Mablag_PA_H,
                                                  @_Mablag_PA_H_Az,
                                                  @_Karmozd_PA_H,
                                                  @_DBank_PA_H,
                                                  @_DC_PA_H,
                                                  @_ID_tbl_Hesab,
                                                  @_ID_tbl_PA,@_ID_tbl_SalMaly)";
            cmd1.Parameters.AddWithValue("_PA_NH", SqlDbType.NVarChar).Value = _PA_NH;
            cmd1.Parameters.AddWithValue("_Mablag_PA_H", SqlDbType.Decimal).Value = _Mablag_PA_H;
            cmd1.Parameters.AddWithValue("_Mablag_PA_H_Az", SqlDbType.Decimal).Value = _Mablag_PA_H_Az;
            cmd1.Parameters.AddWithValue("_Karmozd_PA_H", SqlDbType.Decimal).Value = _Karmozd_PA_H;
            cmd1.Parameters.AddWithValue("_DBank_PA_H", SqlDbType.NVarChar).Value = _DBank_PA_H;
            cmd1.Parameters.AddWithValue("_DC_PA_H", SqlDbType.NVarChar).Value = _DC_PA_H;
            cmd1.Parameters.AddWithValue("_ID_tbl_Hesab", SqlDbType.Int).Value = _ID_tbl_Hesab;
            cmd1.Parameters.AddWithValue("_ID_tbl_PA", SqlDbType.BigInt).Value = _ID_tbl_PA;
            cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            // Parameters are cleared on both outcomes, so a later statement on cmd1 in the same
            // unit of work starts with an empty list.
            if (docommand1(query))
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
            // Any exception while building or running the statement becomes false, so callers see
            // failure only through the return value.
            return false;
        }

    }

    /// <summary>
    /// Transactional form of Update, with the same columns and key. It runs on cmd1 and returns the
    /// docommand1 result, or false on an exception.
    /// </summary>
    public bool Update_Taransaction()
    {
        try
        {
            string query = @"update tbl_PA_H set PA_NH=@_PA_NH,
                                                  Mablag_PA_H=@_Mablag_PA_H,
                                                  Mablag_PA_H_Az=@_Mablag_PA_H_Az,
                                                  Karmozd_PA_H=@_Karmozd_PA_H,
                                                  DBank_PA_H=@_DBank_PA_H,
                                                  DC_PA_H=@_DC_PA_H
                                                  where ID_tbl_PA_H=@_ID_tbl_PA_H";
            cmd1.Parameters.AddWithValue("_ID_tbl_PA_H", SqlDbType.BigInt).Value = _ID_tbl_PA_H;
            cmd1.Parameters.AddWithValue("_PA_NH", SqlDbType.NVarChar).Value = _PA_NH;
            cmd1.Parameters.AddWithValue("_Mablag_PA_H", SqlDbType.Decimal).Value = _Mablag_PA_H;
            cmd1.Parameters.AddWithValue("_Mablag_PA_H_Az", SqlDbType.Decimal).Value = _Mablag_PA_H_Az;
            cmd1.Parameters.AddWithValue("_Karmozd_PA_H", SqlDbType.Decimal).Value = _Karmozd_PA_H;
            cmd1.Parameters.AddWithValue("_DBank_PA_H", SqlDbType.NVarChar).Value = _DBank_PA_H;
            cmd1.Parameters.AddWithValue("_DC_PA_H", SqlDbType.NVarChar).Value = _DC_PA_H;
            if (docommand1(query))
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
    /// Transactional form of Update_When_Changed_Hesab. It writes ID_tbl_Hesab, leaves
    /// Mablag_PA_H_Az untouched and follows the same bool result rules.
    /// </summary>
    public bool Update_When_Changed_Hesab_Taransaction()
    {
        try
        {
            string query = @"update tbl_PA_H set PA_NH=@_PA_NH,
                                                 Mablag_PA_H=@_Mablag_PA_H,
                                                 Karmozd_PA_H=@_Karmozd_PA_H,
                                                 DBank_PA_H=@_DBank_PA_H,
                                                 ID_tbl_Hesab=@_ID_tbl_Hesab,
                                                 DC_PA_H=@_DC_PA_H
                                                 where ID_tbl_PA_H=@_ID_tbl_PA_H";
            cmd1.Parameters.AddWithValue("_PA_NH", SqlDbType.NVarChar).Value = _PA_NH;
            cmd1.Parameters.AddWithValue("_ID_tbl_Hesab", SqlDbType.Int).Value = _ID_tbl_Hesab;
            cmd1.Parameters.AddWithValue("_Mablag_PA_H", SqlDbType.Decimal).Value = _Mablag_PA_H;
            cmd1.Parameters.AddWithValue("_Karmozd_PA_H", SqlDbType.Decimal).Value = _Karmozd_PA_H;
            cmd1.Parameters.AddWithValue("_DBank_PA_H", SqlDbType.NVarChar).Value = _DBank_PA_H;
            cmd1.Parameters.AddWithValue("_DC_PA_H", SqlDbType.NVarChar).Value = _DC_PA_H;
            cmd1.Parameters.AddWithValue("_ID_tbl_PA_H", SqlDbType.BigInt).Value = _ID_tbl_PA_H;
            if (docommand1(query))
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
    /// Transactional form of Delete for one _ID_tbl_PA_H key. It returns false on an exception or
    /// when docommand1 reports failure.
    /// </summary>
    public bool Delete_Taransaction()
    {
        try
        {
            string query = @"delete tbl_PA_H where ID_tbl_PA_H=@_ID_tbl_PA_H";
            cmd1.Parameters.AddWithValue("_ID_tbl_PA_H", SqlDbType.BigInt).Value = _ID_tbl_PA_H;
            if (docommand1(query))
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
    /// Transactional form of Delete_By_ID_tbl_PA, still limited to the global year. Because it runs
    /// on cmd1, removing a parent's old rows and inserting replacements can share the caller's
    /// transaction.
    /// </summary>
    public bool Delete_By_ID_tbl_PA_Taransaction()
    {
        try
        {
            string query = @"delete tbl_PA_H where ID_tbl_PA=@_ID_tbl_PA and ID_tbl_SalMaly=@_ID_tbl_SalMaly";
            cmd1.Parameters.AddWithValue("_ID_tbl_PA", SqlDbType.BigInt).Value = _ID_tbl_PA;
            cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            if (docommand1(query))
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
    /// Runs the caller's SQL on cmd1 through dataselect1 without connecting, so the read uses the
    /// caller's open connection. Unlike the bool methods, it catches no exceptions, so they reach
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
