/*
 * Maps rows of the tbl_PA_H1 table to public fields and writes them to the database with
 * parameterised insert, update and delete statements, plus free-form selects. A caller fills the
 * fields and then calls one method. That method reads the fields it needs, binds them as
 * parameters, runs the SQL through the inherited DataAccessLayer helpers and clears the parameters
 * again. Each operation comes in two forms. The plain one works on cmd and wraps its work in
 * connect and disconnect. The _Taransaction one works on cmd1, calls neither helper and reports
 * its outcome as a bool.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DataLayer;

namespace ClassLayer.Amaliyat_Maly_Class
{
    /// <summary>
    /// Inherits connect, disconnect, cmd, cmd1, docommand, docommand1, dataselect and dataselect1
    /// from DataAccessLayer, and every method here goes through those members rather than holding
    /// its own command object.
    /// </summary>
    public class tbl_PA_H1_Class : DataAccessLayer
    {
        /// <summary>
        /// Key of the row. Update, Delete and their _Taransaction forms select the single row to
        /// change by this value alone, so it must be set before calling any of them.
        /// </summary>
        public long _ID_tbl_PA_H1;
        public string _PA_NH;
        public double _Mablag_PA_H;
        public double _Karmozd_PA_H;
        public string _DBank_PA_H;
        public string _DC_PA_H;
        /// <summary>
        /// Written on insert, but only Update_When_Changed_Hesab and its _Taransaction form write
        /// it on an existing row. The other updates leave the stored value as it was.
        /// </summary>
        public int _ID_tbl_Hesab;
        /// <summary>
        /// Parent key. Insert stores it, and Delete_By_ID_tbl_PA1 uses it to remove every row that
        /// shares it.
        /// </summary>
        public long _ID_tbl_PA1;
        /// <summary>
        /// No method here reads this field. Insert and the delete-by-parent methods bind
        /// GlobalVars.Global_ID_tbl_SalMaly instead.
        /// </summary>
        public int _ID_tbl_SalMaly;

        /// <summary>
        /// Adds one row built from the current field values. _ID_tbl_PA_H1 is not sent, so the key
        /// of the new row is left to the database.
        /// </summary>
        public void Insert()
        {
            connect();

            string _query = @"insert into tbl_PA_H1(PA_NH,
                                                  Mablag_PA_H,
                                                  Karmozd_PA_H,
                                                  DBank_PA_H,
                                                  DC_PA_H,
                                                  ID_tbl_Hesab,
                                                  ID_tbl_PA1,ID_tbl_SalMaly) 
                                                  values(@_PA_NH,
                                                  @_Mablag_PA_H,
                                                  @_Karmozd_PA_H,
                                                  @_DBank_PA_H,
                                                  @_DC_PA_H,
                                                  @_ID_tbl_Hesab,
                                                  @_ID_tbl_PA1,@_ID_tbl_SalMaly)";
            cmd.Parameters.AddWithValue("_PA_NH", SqlDbType.NVarChar).Value = _PA_NH;
            cmd.Parameters.AddWithValue("_Mablag_PA_H", SqlDbType.Decimal).Value = _Mablag_PA_H;
            cmd.Parameters.AddWithValue("_Karmozd_PA_H", SqlDbType.Decimal).Value = _Karmozd_PA_H;
            cmd.Parameters.AddWithValue("_DBank_PA_H", SqlDbType.NVarChar).Value = _DBank_PA_H;
            cmd.Parameters.AddWithValue("_DC_PA_H", SqlDbType.NVarChar).Value = _DC_PA_H;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab", SqlDbType.Int).Value = _ID_tbl_Hesab;
            cmd.Parameters.AddWithValue("_ID_tbl_PA1", SqlDbType.BigInt).Value = _ID_tbl_PA1;
            // The global value, not the _ID_tbl_SalMaly field, decides which ID_tbl_SalMaly the
            // new row belongs to.
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            docommand(_query);
            // cmd is shared by every plain method, so its parameters are cleared after each
            // statement. Otherwise the next call would find these names already bound.
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Rewrites the text and amount columns of the row whose ID_tbl_PA_H1 matches.
        /// ID_tbl_Hesab, ID_tbl_PA1 and ID_tbl_SalMaly keep their stored values even if the fields
        /// hold something else.
        /// </summary>
        public void Update()
        {
            connect();

            string _query = @"update tbl_PA_H1 set PA_NH=@_PA_NH,
                                                  Mablag_PA_H=@_Mablag_PA_H,
                                                  Karmozd_PA_H=@_Karmozd_PA_H,
                                                  DBank_PA_H=@_DBank_PA_H,
                                                  DC_PA_H=@_DC_PA_H
                                                  where ID_tbl_PA_H1=@_ID_tbl_PA_H1";
            cmd.Parameters.AddWithValue("_ID_tbl_PA_H1", SqlDbType.BigInt).Value = _ID_tbl_PA_H1;
            cmd.Parameters.AddWithValue("_PA_NH", SqlDbType.NVarChar).Value = _PA_NH;
            cmd.Parameters.AddWithValue("_Mablag_PA_H", SqlDbType.Decimal).Value = _Mablag_PA_H;
            cmd.Parameters.AddWithValue("_Karmozd_PA_H", SqlDbType.Decimal).Value = _Karmozd_PA_H;
            cmd.Parameters.AddWithValue("_DBank_PA_H", SqlDbType.NVarChar).Value = _DBank_PA_H;
            cmd.Parameters.AddWithValue("_DC_PA_H", SqlDbType.NVarChar).Value = _DC_PA_H;
            docommand(_query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Same as Update, but it also writes ID_tbl_Hesab, so callers pick this version only when
        /// that column must change. The parameters are bound by name, so their order here does not
        /// have to match the SQL.
        /// </summary>
        public void Update_When_Changed_Hesab()
        {
            connect();

            string _query = @"update tbl_PA_H1 set PA_NH=@_PA_NH,
                                                 Mablag_PA_H=@_Mablag_PA_H,
                                                 Karmozd_PA_H=@_Karmozd_PA_H,
                                                 DBank_PA_H=@_DBank_PA_H,
                                                 ID_tbl_Hesab=@_ID_tbl_Hesab,
                                                 DC_PA_H=@_DC_PA_H
                                                 where ID_tbl_PA_H1=@_ID_tbl_PA_H1";
            cmd.Parameters.AddWithValue("_PA_NH", SqlDbType.NVarChar).Value = _PA_NH;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab", SqlDbType.Int).Value = _ID_tbl_Hesab;
            cmd.Parameters.AddWithValue("_Mablag_PA_H", SqlDbType.Decimal).Value = _Mablag_PA_H;
            cmd.Parameters.AddWithValue("_Karmozd_PA_H", SqlDbType.Decimal).Value = _Karmozd_PA_H;
            cmd.Parameters.AddWithValue("_DBank_PA_H", SqlDbType.NVarChar).Value = _DBank_PA_H;
            cmd.Parameters.AddWithValue("_DC_PA_H", SqlDbType.NVarChar).Value = _DC_PA_H;
            cmd.Parameters.AddWithValue("_ID_tbl_PA_H1", SqlDbType.BigInt).Value = _ID_tbl_PA_H1;
            docommand(_query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Removes at most one row, the one with the matching ID_tbl_PA_H1. No other field is read.
        /// </summary>
        public void Delete()
        {
            connect();

            string _query = @"delete tbl_PA_H1 where ID_tbl_PA_H1=@_ID_tbl_PA_H1";
            cmd.Parameters.AddWithValue("_ID_tbl_PA_H1", SqlDbType.BigInt).Value = _ID_tbl_PA_H1;
            docommand(_query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Removes every row under _ID_tbl_PA1, but only within the current
        /// GlobalVars.Global_ID_tbl_SalMaly. For example, parent 7 with three rows in that set and
        /// two in another loses three rows, and the other two stay. A parent with no rows deletes
        /// nothing.
        /// </summary>
        public void Delete_By_ID_tbl_PA1()
        {
            connect();

            string _query = @"delete tbl_PA_H1 where ID_tbl_PA1=@_ID_tbl_PA1 and ID_tbl_SalMaly=@_ID_tbl_SalMaly";
            cmd.Parameters.AddWithValue("_ID_tbl_PA1", SqlDbType.BigInt).Value = _ID_tbl_PA1;
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            docommand(_query);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Runs whatever SQL text the caller passes and returns the result of dataselect. Only
        /// parameters already on cmd apply to it, and they are cleared afterwards, so any
        /// parameters must be added to cmd just before this call.
        /// </summary>
        public DataTable select(string query)
        {
            DataTable _dt = new DataTable();
            connect();
            _dt = dataselect(query);
            cmd.Parameters.Clear();
            disconnect();
            return _dt;
        }

        /// <summary>
        /// Same insert as Insert, but on cmd1 and with no connect or disconnect. Whatever
        /// connection and transaction cmd1 uses must therefore be set up and finished by the caller
        /// around a group of these calls.
        /// </summary>
        public bool Insert_Taransaction()
        {
            try
            {
                string _query = @"insert into tbl_PA_H1(PA_NH,
                                                  Mablag_PA_H,
                                                  Karmozd_PA_H,
                                                  DBank_PA_H,
                                                  DC_PA_H,
                                                  ID_tbl_Hesab,
                                                  ID_tbl_PA1,ID_tbl_SalMaly) 
                                                  values(@_PA_NH,
                                                  @_Mablag_PA_H,
                                                  @_Karmozd_PA_H,
                                                  @_DBank_PA_H,
                                                  @_DC_PA_H,
                                                  @_ID_tbl_Hesab,
                                                  @_ID_tbl_PA1,@_ID_tbl_SalMaly)";
                cmd1.Parameters.AddWithValue("_PA_NH", SqlDbType.NVarChar).Value = _PA_NH;
                cmd1.Parameters.AddWithValue("_Mablag_PA_H", SqlDbType.Decimal).Value = _Mablag_PA_H;
                cmd1.Parameters.AddWithValue("_Karmozd_PA_H", SqlDbType.Decimal).Value = _Karmozd_PA_H;
                cmd1.Parameters.AddWithValue("_DBank_PA_H", SqlDbType.NVarChar).Value = _DBank_PA_H;
                cmd1.Parameters.AddWithValue("_DC_PA_H", SqlDbType.NVarChar).Value = _DC_PA_H;
                cmd1.Parameters.AddWithValue("_ID_tbl_Hesab", SqlDbType.Int).Value = _ID_tbl_Hesab;
                cmd1.Parameters.AddWithValue("_ID_tbl_PA1", SqlDbType.BigInt).Value = _ID_tbl_PA1;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                // The bool from docommand1 is passed straight back, so a false here lets the
                // caller decide to abandon the rest of the group.
                if (docommand1(_query))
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
        /// Transactional form of Update: the same columns are rewritten and ID_tbl_Hesab is left
        /// untouched. It returns true only when docommand1 reports success.
        /// </summary>
        public bool Update_Taransaction()
        {
            try
            {
                string _query = @"update tbl_PA_H1 set PA_NH=@_PA_NH,
                                                  Mablag_PA_H=@_Mablag_PA_H,
                                                  Karmozd_PA_H=@_Karmozd_PA_H,
                                                  DBank_PA_H=@_DBank_PA_H,
                                                  DC_PA_H=@_DC_PA_H
                                                  where ID_tbl_PA_H1=@_ID_tbl_PA_H1";
                cmd1.Parameters.AddWithValue("_ID_tbl_PA_H1", SqlDbType.BigInt).Value = _ID_tbl_PA_H1;
                cmd1.Parameters.AddWithValue("_PA_NH", SqlDbType.NVarChar).Value = _PA_NH;
                cmd1.Parameters.AddWithValue("_Mablag_PA_H", SqlDbType.Decimal).Value = _Mablag_PA_H;
                cmd1.Parameters.AddWithValue("_Karmozd_PA_H", SqlDbType.Decimal).Value = _Karmozd_PA_H;
                cmd1.Parameters.AddWithValue("_DBank_PA_H", SqlDbType.NVarChar).Value = _DBank_PA_H;
                cmd1.Parameters.AddWithValue("_DC_PA_H", SqlDbType.NVarChar).Value = _DC_PA_H;
                if (docommand1(_query))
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
        /// Transactional form of Update_When_Changed_Hesab. ID_tbl_Hesab is written together with
        /// the other columns, inside whatever unit of work cmd1 belongs to.
        /// </summary>
        public bool Update_When_Changed_Hesab_Taransaction()
        {
            try
            {
                string _query = @"update tbl_PA_H1 set PA_NH=@_PA_NH,
                                                 Mablag_PA_H=@_Mablag_PA_H,
                                                 Karmozd_PA_H=@_Karmozd_PA_H,
                                                 DBank_PA_H=@_DBank_PA_H,
                                                 ID_tbl_Hesab=@_ID_tbl_Hesab,
                                                 DC_PA_H=@_DC_PA_H
                                                 where ID_tbl_PA_H1=@_ID_tbl_PA_H1";
                cmd1.Parameters.AddWithValue("_PA_NH", SqlDbType.NVarChar).Value = _PA_NH;
                cmd1.Parameters.AddWithValue("_ID_tbl_Hesab", SqlDbType.Int).Value = _ID_tbl_Hesab;
                cmd1.Parameters.AddWithValue("_Mablag_PA_H", SqlDbType.Decimal).Value = _Mablag_PA_H;
                cmd1.Parameters.AddWithValue("_Karmozd_PA_H", SqlDbType.Decimal).Value = _Karmozd_PA_H;
                cmd1.Parameters.AddWithValue("_DBank_PA_H", SqlDbType.NVarChar).Value = _DBank_PA_H;
                cmd1.Parameters.AddWithValue("_DC_PA_H", SqlDbType.NVarChar).Value = _DC_PA_H;
                cmd1.Parameters.AddWithValue("_ID_tbl_PA_H1", SqlDbType.BigInt).Value = _ID_tbl_PA_H1;
                if (docommand1(_query))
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
        /// Transactional form of Delete. It removes at most the one row keyed by _ID_tbl_PA_H1 and
        /// returns the result of docommand1.
        /// </summary>
        public bool Delete_Taransaction()
        {
            try
            {
                string _query = @"delete tbl_PA_H1 where ID_tbl_PA_H1=@_ID_tbl_PA_H1";
                cmd1.Parameters.AddWithValue("_ID_tbl_PA_H1", SqlDbType.BigInt).Value = _ID_tbl_PA_H1;
                if (docommand1(_query))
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
        /// Transactional form of Delete_By_ID_tbl_PA1, scoped by parent key and the global
        /// ID_tbl_SalMaly in the same way. This lets a caller clear a parent's rows and insert new
        /// ones in the same sequence on cmd1.
        /// </summary>
        public bool Delete_By_ID_tbl_PA1_Taransaction()
        {
            try
            {
                string _query = @"delete tbl_PA_H1 where ID_tbl_PA1=@_ID_tbl_PA1 and ID_tbl_SalMaly=@_ID_tbl_SalMaly";
                cmd1.Parameters.AddWithValue("_ID_tbl_PA1", SqlDbType.BigInt).Value = _ID_tbl_PA1;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                if (docommand1(_query))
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
        /// Runs caller-supplied SQL on cmd1 without opening or closing anything, so the query sees
        /// the state of the work in progress that cmd1 belongs to.
        /// </summary>
        public DataTable select_Taransaction(string query)
        {
            DataTable _dt = new DataTable();
            _dt = dataselect1(query);
            // Clears cmd1's parameters, so the next statement in the same sequence starts with no
            // parameters bound.
            cmd1.Parameters.Clear();
            return _dt;
        }
    }
}
