/*
 * Writes and reads rows of tbl_Calc_Malyat through the inherited data access layer, using its
 * shared cmd command and its connect, docommand, dataselect and disconnect helpers. A caller fills
 * the public fields first and then calls one method. Each write opens the connection, binds the
 * fields as named parameters, runs the statement, clears the parameters and disconnects, so no
 * call needs an earlier one to have left a connection open. select runs whatever query text it is
 * given and returns the result as a DataTable.
 */
using System;

namespace ClassLayer.Hogog
{
    public class Calc_Malyat_Class : DataLayer.DataAccessLayer
    {
        #region Public Properties
        /// <summary>
        /// Row key, used only in the WHERE clause of Update, Update1 and Delete; Insert does not
        /// send it.
        /// </summary>
        public int _ID_tbl_Calc_Malyat;
        public double _AzM_Calc_Malyat;
        public double _TaM_Calc_Malyat;
        /// <summary>
        /// Each rdo flag is stored as a bit beside its Mal amount, and the doubles are bound
        /// exactly as the caller set them.
        /// </summary>
        public bool _rdoMal1;
        public double _Mal1;
        public bool _rdoMal2;
        public double _Mal2;
        #endregion
        // ========================================================
        //  Insert 
        public void Insert()
        {
            connect();
            string cmdtxt = @"insert into tbl_Calc_Malyat(AzM_Calc_Malyat,
                                                TaM_Calc_Malyat,
                                                rdoMal1,
                                                Mal1,
                                                rdoMal2,
                                                Mal2)
                                                values(@_AzM_Calc_Malyat,
                                                @_TaM_Calc_Malyat,
                                                @_rdoMal1,
                                                @_Mal1,
                                                @_rdoMal2,
                                                @_Mal2)";
            // AddWithValue receives the enum as its value argument, and the .Value assignment then
            // replaces it, so the field value is what reaches @_AzM_Calc_Malyat.
            cmd.Parameters.AddWithValue("_AzM_Calc_Malyat", System.Data.SqlDbType.Decimal).Value = _AzM_Calc_Malyat;
            cmd.Parameters.AddWithValue("_TaM_Calc_Malyat", System.Data.SqlDbType.Decimal).Value = _TaM_Calc_Malyat;
            cmd.Parameters.AddWithValue("_rdoMal1", System.Data.SqlDbType.Bit).Value = _rdoMal1;
            cmd.Parameters.AddWithValue("_Mal1", System.Data.SqlDbType.Decimal).Value = _Mal1;
            cmd.Parameters.AddWithValue("_rdoMal2", System.Data.SqlDbType.Bit).Value = _rdoMal2;
            cmd.Parameters.AddWithValue("_Mal2", System.Data.SqlDbType.Decimal).Value = _Mal2;
            docommand(cmdtxt);
            // cmd is shared by every method of the base layer, so its parameters are cleared after
            // each run; otherwise the next call would add a second parameter with the same name.
            cmd.Parameters.Clear();
            disconnect();
        }
        //  Update 
        public void Update()
        {
            connect();
            string cmdtxt = @"update tbl_Calc_Malyat set AzM_Calc_Malyat=@_AzM_Calc_Malyat,
                                                TaM_Calc_Malyat=@_TaM_Calc_Malyat,
                                                rdoMal1=@_rdoMal1,
                                                Mal1=@_Mal1,
                                                rdoMal2=@_rdoMal2,
                                                Mal2=@_Mal2
                                                where ID_tbl_Calc_Malyat=@_ID_tbl_Calc_Malyat";
            // Only the row whose ID matches is changed, and if the ID is not in the table no row
            // changes.
            cmd.Parameters.AddWithValue("_ID_tbl_Calc_Malyat", System.Data.SqlDbType.Int).Value = _ID_tbl_Calc_Malyat;
            cmd.Parameters.AddWithValue("_AzM_Calc_Malyat", System.Data.SqlDbType.Decimal).Value = _AzM_Calc_Malyat;
            cmd.Parameters.AddWithValue("_TaM_Calc_Malyat", System.Data.SqlDbType.Decimal).Value = _TaM_Calc_Malyat;
            cmd.Parameters.AddWithValue("_rdoMal1", System.Data.SqlDbType.Bit).Value = _rdoMal1;
            cmd.Parameters.AddWithValue("_Mal1", System.Data.SqlDbType.Decimal).Value = _Mal1;
            cmd.Parameters.AddWithValue("_rdoMal2", System.Data.SqlDbType.Bit).Value = _rdoMal2;
            cmd.Parameters.AddWithValue("_Mal2", System.Data.SqlDbType.Decimal).Value = _Mal2;
            docommand(cmdtxt);
            cmd.Parameters.Clear();
            disconnect();
        }
        //  Update1 
        public void Update1()
        {
            connect();
            // Writes only the two flag and amount pairs and leaves AzM_Calc_Malyat and
            // TaM_Calc_Malyat as they are in the row.
            string cmdtxt = @"update tbl_Calc_Malyat set rdoMal1=@_rdoMal1,
                                                Mal1=@_Mal1,
                                                rdoMal2=@_rdoMal2,
                                                Mal2=@_Mal2
                                                where ID_tbl_Calc_Malyat=@_ID_tbl_Calc_Malyat";
            cmd.Parameters.AddWithValue("_ID_tbl_Calc_Malyat", System.Data.SqlDbType.Int).Value = _ID_tbl_Calc_Malyat;
            cmd.Parameters.AddWithValue("_rdoMal1", System.Data.SqlDbType.Bit).Value = _rdoMal1;
            cmd.Parameters.AddWithValue("_Mal1", System.Data.SqlDbType.Decimal).Value = _Mal1;
            cmd.Parameters.AddWithValue("_rdoMal2", System.Data.SqlDbType.Bit).Value = _rdoMal2;
            cmd.Parameters.AddWithValue("_Mal2", System.Data.SqlDbType.Decimal).Value = _Mal2;
            docommand(cmdtxt);
            cmd.Parameters.Clear();
            disconnect();
        }
        //  Delete 
        public void Delete()
        {
            connect();
            // Deletes by the row key alone; none of the other fields are read.
            string cmdtxt = @"delete tbl_Calc_Malyat where ID_tbl_Calc_Malyat=@_ID_tbl_Calc_Malyat";
            cmd.Parameters.AddWithValue("_ID_tbl_Calc_Malyat", System.Data.SqlDbType.Int).Value = _ID_tbl_Calc_Malyat;
            docommand(cmdtxt);
            cmd.Parameters.Clear();
            disconnect();
        }
        //  Select 
        public System.Data.DataTable select(string query)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            connect();
            // The query string is passed through unchanged, so any filter values must already be
            // in it; the empty table created above is replaced by the returned one.
            dt = dataselect(query);
            cmd.Parameters.Clear();
            disconnect();
            return dt;
        }
    }
}
