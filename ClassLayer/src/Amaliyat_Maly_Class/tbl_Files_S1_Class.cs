/*
 * Stores file attachments in tbl_Files_S1 and offers two sets of calls. In the first set, each
 * method wraps a single statement between connect and disconnect. In the second set, the methods
 * only load cmd1, execute, and return a bool, leaving the connection and the commit to whoever
 * owns the transaction. Callers set the public fields first and then call one method, which reads
 * only the fields its SQL names. On normal completion, each method clears its command's parameters
 * so the next call starts empty. Both insert paths stamp, and both owner-wide deletes filter by,
 * the fiscal year held in GlobalVars rather than a value on the instance.
 */
using System;


using System.Data.SqlClient;
using System.Data;
using DataLayer;

namespace ClassLayer.Amaliyat_Maly_Class
{
    /// <summary>
    /// Stores files attached to any record: ID_tbl with Typ_Tbl names the owning row and its table,
    /// and ID_tbl_SalMaly the fiscal year. Plain methods use their own connection via cmd;
    /// _Taransaction methods run on the caller's cmd1.
    /// </summary>
    public class tbl_Files_S1_Class : DataAccessLayer
    {
	/// <summary>
	/// Key for update1, update2, delete and their transactional forms. Neither insert path reads
	/// the generated key back, so after an insert this still holds whatever was assigned before.
	/// </summary>
	public long _ID_tbl_Files_S1;
	public string _Desc_Files_S1;
	/// <summary>
	/// Stored as given, with no check against the content. Only the insert paths and the update2
	/// paths write it; update1 keeps the stored value.
	/// </summary>
	public string _Extention_Files_S1;
	public byte[] _Byte_Files_S1;
	public long _ID_tbl;
	/// <summary>
	/// Must match the value written at insert for the owner-wide deletes to find the rows, since
	/// both filters compare it together with _ID_tbl.
	/// </summary>
	public string _Typ_Tbl;
        /// <summary>
        /// Not read here; writes and filters use GlobalVars.Global_ID_tbl_SalMaly.
        /// </summary>
        public int _ID_tbl_SalMaly;
    #region Function


    /// <summary>
    /// Adds one attachment row for the owner named by _ID_tbl and _Typ_Tbl. Nothing returns the new
    /// row's key, so a caller that needs it must query afterwards, for example through select.
    /// </summary>
    public void insert()
    {
        connect();

        string query = @"insert into tbl_Files_S1
                                         (Desc_Files_S1,Extention_Files_S1,Byte_Files_S1,ID_tbl,Typ_Tbl,ID_tbl_SalMaly) 
                                         values(@_Desc_Files_S1,@_Extention_Files_S1,@_Byte_Files_S1,@_ID_tbl,@_Typ_Tbl,@_ID_tbl_SalMaly)";
        // The SqlDbType argument becomes the parameter's initial value, and the .Value assignment
        // replaces it. The SQL type is then inferred from the field's CLR type: string gives
        // NVarChar, byte[] gives VarBinary, long gives BigInt and int gives Int. A null field
        // leaves the parameter without a value, which SqlClient reports as not supplied, so every
        // field used here must be set.
        cmd.Parameters.AddWithValue("_Desc_Files_S1", SqlDbType.NVarChar).Value=_Desc_Files_S1;
        cmd.Parameters.AddWithValue("_Extention_Files_S1", SqlDbType.NVarChar).Value=_Extention_Files_S1;
        // The whole file content goes in one parameter, so the full byte array sits in memory for
        // the call.
        cmd.Parameters.AddWithValue("_Byte_Files_S1", SqlDbType.VarBinary).Value=_Byte_Files_S1;
        cmd.Parameters.AddWithValue("_ID_tbl", SqlDbType.BigInt).Value=_ID_tbl;
        cmd.Parameters.AddWithValue("_Typ_Tbl", SqlDbType.NVarChar).Value=_Typ_Tbl;
        cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
        docommand(query);
        // Clearing after the statement lets the next method on this object add the same parameter
        // names again; otherwise the next statement would carry these leftovers.
        cmd.Parameters.Clear();
        disconnect();
    }

    /// <summary>
    /// Replaces description, extension and content together; owner and fiscal year are kept.
    /// </summary>
    public void update2()
    {
        connect();

        string query = @"update tbl_Files_S1 set Desc_Files_S1=@_Desc_Files_S1,
                                                     Extention_Files_S1=@_Extention_Files_S1,
                                                     Byte_Files_S1=@_Byte_Files_S1
                                                     where ID_tbl_Files_S1=@_ID_tbl_Files_S1";
        cmd.Parameters.AddWithValue("_Desc_Files_S1", SqlDbType.NVarChar).Value=_Desc_Files_S1;
        cmd.Parameters.AddWithValue("_Extention_Files_S1", SqlDbType.NVarChar).Value=_Extention_Files_S1;
        cmd.Parameters.AddWithValue("_Byte_Files_S1", SqlDbType.VarBinary).Value=_Byte_Files_S1;
        // A key that matches no row changes nothing, and nothing here inspects the affected count.
        cmd.Parameters.AddWithValue("_ID_tbl_Files_S1", SqlDbType.BigInt).Value=_ID_tbl_Files_S1;
        docommand(query);
        cmd.Parameters.Clear();
        disconnect();
    }

    /// <summary>
    /// Changes only the description and leaves the stored bytes as they are, avoiding resending the
    /// file.
    /// </summary>
    public void update1()
    {
        connect();

        string query = @"update tbl_Files_S1 set Desc_Files_S1=@_Desc_Files_S1
                                                     where ID_tbl_Files_S1=@_ID_tbl_Files_S1";
        cmd.Parameters.AddWithValue("_Desc_Files_S1", SqlDbType.NVarChar).Value=_Desc_Files_S1;
        cmd.Parameters.AddWithValue("_ID_tbl_Files_S1", SqlDbType.BigInt).Value=_ID_tbl_Files_S1;
        docommand(query);
        cmd.Parameters.Clear();
        disconnect();
    }

    /// <summary>
    /// Removes one attachment by primary key alone, with no owner or fiscal-year check.
    /// </summary>
    public void delete()
    {
        connect();

        string query = @"delete tbl_Files_S1 where ID_tbl_Files_S1=@_ID_tbl_Files_S1";
        cmd.Parameters.AddWithValue("_ID_tbl_Files_S1", SqlDbType.BigInt).Value=_ID_tbl_Files_S1;
        docommand(query);
        cmd.Parameters.Clear();
        disconnect();
    }

    /// <summary>
    /// Removes all files of one owning record; both ID_tbl and Typ_Tbl must match, since the same
    /// ID can belong to different tables, and only the current fiscal year is touched.
    /// </summary>
    public void delete_By_ID_Typ_tbl()
    {
        connect();

        // An owner with no files in the current year matches zero rows, which is not treated as an
        // error here.
        string query = @"delete tbl_Files_S1  where ID_tbl=@_ID_tbl AND Typ_Tbl=@_Typ_Tbl AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";
        cmd.Parameters.AddWithValue("_ID_tbl", SqlDbType.BigInt).Value=_ID_tbl;
        cmd.Parameters.AddWithValue("_Typ_Tbl", SqlDbType.NVarChar).Value=_Typ_Tbl;
        cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
        docommand(query);
        cmd.Parameters.Clear();
        disconnect();
    }
    /// <summary>
    /// Executes caller-built SQL text unchanged.
    /// </summary>
    public DataTable select(string query)
    {
        connect();
        DataTable dt=new DataTable();
        dt = dataselect(query);
        cmd.Parameters.Clear();
        disconnect();
        return dt;
    }

    #endregion Function

    #region Transaction

    /// <summary>
    /// Writes the same row as insert but on cmd1 and without connect or disconnect, so cmd1 must
    /// already carry the caller's open connection and transaction. The result is whatever
    /// docommand1 reports.
    /// </summary>
    public bool insert_Taransaction()
    {
        // Errors become false with no detail; the caller decides on rollback.
        try
        {
            string query = @"insert into tbl_Files_S1
                                         (Desc_Files_S1,Extention_Files_S1,Byte_Files_S1,ID_tbl,Typ_Tbl,ID_tbl_SalMaly) 
                                         values(@_Desc_Files_S1,@_Extention_Files_S1,@_Byte_Files_S1,@_ID_tbl,@_Typ_Tbl,@_ID_tbl_SalMaly)";
            cmd1.Parameters.AddWithValue("_Desc_Files_S1", SqlDbType.NVarChar).Value = _Desc_Files_S1;
            cmd1.Parameters.AddWithValue("_Extention_Files_S1", SqlDbType.NVarChar).Value = _Extention_Files_S1;
            cmd1.Parameters.AddWithValue("_Byte_Files_S1", SqlDbType.VarBinary).Value = _Byte_Files_S1;
            cmd1.Parameters.AddWithValue("_ID_tbl", SqlDbType.BigInt).Value = _ID_tbl;
            cmd1.Parameters.AddWithValue("_Typ_Tbl", SqlDbType.NVarChar).Value = _Typ_Tbl;
            cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            // Both branches clear cmd1 so the next statement in the same transaction starts
            // without these parameters.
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
            // Returning from here skips the clear, so the six parameters added above stay on cmd1.
            // A later call on this object would then add the same names again.
            return false;
        }

    }

    /// <summary>
    /// Transactional form of update2: description, extension and bytes are replaced together for
    /// _ID_tbl_Files_S1, inside whatever transaction cmd1 belongs to.
    /// </summary>
    public bool update2_Taransaction()
    {
        try
        {
            string query = @"update tbl_Files_S1 set Desc_Files_S1=@_Desc_Files_S1,
                                                     Extention_Files_S1=@_Extention_Files_S1,
                                                     Byte_Files_S1=@_Byte_Files_S1
                                                     where ID_tbl_Files_S1=@_ID_tbl_Files_S1";
            cmd1.Parameters.AddWithValue("_Desc_Files_S1", SqlDbType.NVarChar).Value = _Desc_Files_S1;
            cmd1.Parameters.AddWithValue("_Extention_Files_S1", SqlDbType.NVarChar).Value = _Extention_Files_S1;
            cmd1.Parameters.AddWithValue("_Byte_Files_S1", SqlDbType.VarBinary).Value = _Byte_Files_S1;
            cmd1.Parameters.AddWithValue("_ID_tbl_Files_S1", SqlDbType.BigInt).Value = _ID_tbl_Files_S1;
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
    /// Transactional form of update1. Only two parameters go on cmd1, so the file bytes are neither
    /// sent nor changed.
    /// </summary>
    public bool update1_Taransaction()
    {
        try
        {
            string query = @"update tbl_Files_S1 set Desc_Files_S1=@_Desc_Files_S1
                                                     where ID_tbl_Files_S1=@_ID_tbl_Files_S1";
            cmd1.Parameters.AddWithValue("_Desc_Files_S1", SqlDbType.NVarChar).Value = _Desc_Files_S1;
            cmd1.Parameters.AddWithValue("_ID_tbl_Files_S1", SqlDbType.BigInt).Value = _ID_tbl_Files_S1;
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
    /// Deletes by primary key inside the caller's transaction, so a later rollback by the caller
    /// restores the row.
    /// </summary>
    public bool delete_Taransaction()
    {
        try
        {
            string query = @"delete tbl_Files_S1 where ID_tbl_Files_S1=@_ID_tbl_Files_S1";
            cmd1.Parameters.AddWithValue("_ID_tbl_Files_S1", SqlDbType.BigInt).Value = _ID_tbl_Files_S1;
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
    /// Transactional form of delete_By_ID_Typ_tbl, usually paired with deleting the owning record
    /// in the same transaction.
    /// </summary>
    public bool delete_By_ID_Typ_tbl_Taransaction()
    {
        try
        {
            string query = @"delete tbl_Files_S1  where ID_tbl=@_ID_tbl AND Typ_Tbl=@_Typ_Tbl AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";
            cmd1.Parameters.AddWithValue("_ID_tbl", SqlDbType.BigInt).Value = _ID_tbl;
            cmd1.Parameters.AddWithValue("_Typ_Tbl", SqlDbType.NVarChar).Value = _Typ_Tbl;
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
    /// Reads on cmd1 so it sees rows written earlier in the same uncommitted transaction.
    /// </summary>
    public DataTable select_Taransaction(string query)
    {
        DataTable dt = new DataTable();

        // Unlike the write methods, this has no try, so an exception from dataselect1 reaches the
        // caller instead of becoming a result, and the clear below is skipped.
        dt = dataselect1(query);
        cmd1.Parameters.Clear();

        return dt;
    }

    #endregion Transaction


}



}
