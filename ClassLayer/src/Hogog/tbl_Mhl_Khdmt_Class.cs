/*
 * Keeps rows of tbl_Mhl_Khdmt in step with the public fields of one object, and reads rows back
 * with caller-written SQL. Insert and Update send all fourteen data columns from the fields, while
 * Delete uses only the key. Each call opens a connection, runs one statement on the inherited cmd,
 * clears its parameters and disconnects. String fields left null reach the database as NULL. The
 * int fields are always sent, so an unset int goes in as 0.
 */
using DataLayer;
using System.Data;
using System.Data.SqlClient;

namespace ClassLayer.Hogog
{
    /// <summary>
    /// An instance stands for one row: fill the fields, then call one method. The instance can be
    /// reused, since each method leaves cmd without parameters after a normal run.
    /// </summary>
    public class tbl_Mhl_Khdmt_Class:DataAccessLayer
    {
        /// <summary>
        /// Key that Update and Delete use to pick the row. Insert never sends it, so the database
        /// sets it, and this field is not given the new value.
        /// </summary>
        public int _ID_tbl_Mhl_Khdmt;
        /// <summary>
        /// String fields such as this one are written as NULL when null and as the given text
        /// otherwise.
        /// </summary>
        public string _Nam_Mhl_Khdmt;
        /// <summary>
        /// Like the other int fields, this one has no null form here, so an unset value is written
        /// as 0 by both Insert and Update.
        /// </summary>
        public int _Cod_Mhl_Khdmt;
        public string _Nu_Mhl_Khdmt;
        public int _Typ_K;
        public int _Typ_Hog_K;
        public string _RdifP_Mhl_Khdmt;
        public string _NamK_Mhl_Khdmt;
        public string _Nam_Sherkat_Mhl_Khdmt;
        public string _Code_Eg_Mel;
        public string _CodeP_Mhl_Khdmt;
        public string _NuP_Mhl_Khdmt;
        public string _Tel_Mhl_Khdmt;
        public string _Addres_Mhl_Khdmt;
        /// <summary>
        /// Sent as an int by both Insert and Update. No method here selects rows by it.
        /// </summary>
        public int _St_Mhl_Khdmt;

        #region Function

        /// <summary>
        /// Inserts all fourteen data columns in one statement. ID_tbl_Mhl_Khdmt is left out of the
        /// column list.
        /// </summary>
        public void Insert()
        {
            connect();
            string query = @"insert into tbl_Mhl_Khdmt(Nam_Mhl_Khdmt,
                                                Cod_Mhl_Khdmt,
                                                Nu_Mhl_Khdmt,
                                                Typ_K,
                                                Typ_Hog_K,
                                                RdifP_Mhl_Khdmt,
                                                NamK_Mhl_Khdmt,
                                                Nam_Sherkat_Mhl_Khdmt,
                                                Code_Eg_Mel,
                                                CodeP_Mhl_Khdmt,
                                                NuP_Mhl_Khdmt,
                                                Tel_Mhl_Khdmt,
                                                Addres_Mhl_Khdmt,
                                                St_Mhl_Khdmt)
                                                values(@_Nam_Mhl_Khdmt,@_Cod_Mhl_Khdmt,
                                                @_Nu_Mhl_Khdmt,
                                                @_Typ_K,
                                                @_Typ_Hog_K,
                                                @_RdifP_Mhl_Khdmt,
                                                @_NamK_Mhl_Khdmt,
                                                @_Nam_Sherkat_Mhl_Khdmt,
                                                @_Code_Eg_Mel,
                                                @_CodeP_Mhl_Khdmt,
                                                @_NuP_Mhl_Khdmt,
                                                @_Tel_Mhl_Khdmt,
                                                @_Addres_Mhl_Khdmt,
                                                @_St_Mhl_Khdmt)";
            // Each parameter name must match a placeholder in the query above. A field left null
            // is sent as a database null.
            cmd.Parameters.AddWithValue("_Nam_Mhl_Khdmt", System.Data.SqlDbType.NVarChar).Value = (object)this._Nam_Mhl_Khdmt ?? System.DBNull.Value;
            // Int fields skip the null check because a value type can never be null.
            cmd.Parameters.AddWithValue("_Cod_Mhl_Khdmt", System.Data.SqlDbType.Int).Value = this._Cod_Mhl_Khdmt;
            cmd.Parameters.AddWithValue("_Nu_Mhl_Khdmt", System.Data.SqlDbType.NVarChar).Value = (object)this._Nu_Mhl_Khdmt ?? System.DBNull.Value;
            cmd.Parameters.AddWithValue("_Typ_K", System.Data.SqlDbType.Int).Value = this._Typ_K;
            cmd.Parameters.AddWithValue("_Typ_Hog_K", System.Data.SqlDbType.Int).Value = this._Typ_Hog_K;
            cmd.Parameters.AddWithValue("_RdifP_Mhl_Khdmt", System.Data.SqlDbType.NVarChar).Value = (object)this._RdifP_Mhl_Khdmt ?? System.DBNull.Value;
            cmd.Parameters.AddWithValue("_NamK_Mhl_Khdmt", System.Data.SqlDbType.NVarChar).Value = (object)this._NamK_Mhl_Khdmt ?? System.DBNull.Value;
            cmd.Parameters.AddWithValue("_Nam_Sherkat_Mhl_Khdmt", System.Data.SqlDbType.NVarChar).Value = (object)this._Nam_Sherkat_Mhl_Khdmt ?? System.DBNull.Value;
            cmd.Parameters.AddWithValue("_Code_Eg_Mel", System.Data.SqlDbType.NVarChar).Value = (object)this._Code_Eg_Mel ?? System.DBNull.Value;
            cmd.Parameters.AddWithValue("_CodeP_Mhl_Khdmt", System.Data.SqlDbType.NVarChar).Value = (object)this._CodeP_Mhl_Khdmt ?? System.DBNull.Value;
            cmd.Parameters.AddWithValue("_NuP_Mhl_Khdmt", System.Data.SqlDbType.NVarChar).Value = (object)this._NuP_Mhl_Khdmt ?? System.DBNull.Value;
            cmd.Parameters.AddWithValue("_Tel_Mhl_Khdmt", System.Data.SqlDbType.NVarChar).Value = (object)this._Tel_Mhl_Khdmt ?? System.DBNull.Value;
            cmd.Parameters.AddWithValue("_Addres_Mhl_Khdmt", System.Data.SqlDbType.NVarChar).Value = (object)this._Addres_Mhl_Khdmt ?? System.DBNull.Value;
            // All fourteen placeholders now have a parameter. A column added to the query needs a
            // matching line here with the same name.
            cmd.Parameters.AddWithValue("_St_Mhl_Khdmt", System.Data.SqlDbType.Int).Value = this._St_Mhl_Khdmt;
            docommand(query);
            // Clearing before disconnect leaves cmd empty, so the next Insert or Update can add
            // the same names again.
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Overwrites every data column of the keyed row. Any field not loaded before the call
        /// replaces the stored value with NULL or 0, so load the full row first when changing only
        /// some columns.
        /// </summary>
        public void Update()
        {
            connect();
            string query = @"update tbl_Mhl_Khdmt set Nam_Mhl_Khdmt=@_Nam_Mhl_Khdmt,
                                                Cod_Mhl_Khdmt=@_Cod_Mhl_Khdmt,
                                                Nu_Mhl_Khdmt=@_Nu_Mhl_Khdmt,
                                                Typ_K=@_Typ_K,
                                                Typ_Hog_K=@_Typ_Hog_K,
                                                RdifP_Mhl_Khdmt=@_RdifP_Mhl_Khdmt,
                                                NamK_Mhl_Khdmt=@_NamK_Mhl_Khdmt,
                                                Nam_Sherkat_Mhl_Khdmt=@_Nam_Sherkat_Mhl_Khdmt,
                                                Code_Eg_Mel=@_Code_Eg_Mel,
                                                CodeP_Mhl_Khdmt=@_CodeP_Mhl_Khdmt,
                                                NuP_Mhl_Khdmt=@_NuP_Mhl_Khdmt,
                                                Tel_Mhl_Khdmt=@_Tel_Mhl_Khdmt,
                                                Addres_Mhl_Khdmt=@_Addres_Mhl_Khdmt,
                                                St_Mhl_Khdmt=@_St_Mhl_Khdmt
                                                where ID_tbl_Mhl_Khdmt=@_ID_tbl_Mhl_Khdmt";
            // The key is added first even though it appears last in the query. SqlClient matches
            // parameters by name, so their order does not matter.
            cmd.Parameters.AddWithValue("_ID_tbl_Mhl_Khdmt", System.Data.SqlDbType.Int).Value = _ID_tbl_Mhl_Khdmt;
            cmd.Parameters.AddWithValue("_Nam_Mhl_Khdmt", System.Data.SqlDbType.NVarChar).Value = (object)this._Nam_Mhl_Khdmt ?? System.DBNull.Value;
            cmd.Parameters.AddWithValue("_Cod_Mhl_Khdmt", System.Data.SqlDbType.Int).Value = this._Cod_Mhl_Khdmt;
            cmd.Parameters.AddWithValue("_Nu_Mhl_Khdmt", System.Data.SqlDbType.NVarChar).Value = (object)this._Nu_Mhl_Khdmt ?? System.DBNull.Value;
            cmd.Parameters.AddWithValue("_Typ_K", System.Data.SqlDbType.Int).Value = this._Typ_K;
            cmd.Parameters.AddWithValue("_Typ_Hog_K", System.Data.SqlDbType.Int).Value = this._Typ_Hog_K;
            cmd.Parameters.AddWithValue("_RdifP_Mhl_Khdmt", System.Data.SqlDbType.NVarChar).Value = (object)this._RdifP_Mhl_Khdmt ?? System.DBNull.Value;
            cmd.Parameters.AddWithValue("_NamK_Mhl_Khdmt", System.Data.SqlDbType.NVarChar).Value = (object)this._NamK_Mhl_Khdmt ?? System.DBNull.Value;
            cmd.Parameters.AddWithValue("_Nam_Sherkat_Mhl_Khdmt", System.Data.SqlDbType.NVarChar).Value = (object)this._Nam_Sherkat_Mhl_Khdmt ?? System.DBNull.Value;
            cmd.Parameters.AddWithValue("_Code_Eg_Mel", System.Data.SqlDbType.NVarChar).Value = (object)this._Code_Eg_Mel ?? System.DBNull.Value;
            cmd.Parameters.AddWithValue("_CodeP_Mhl_Khdmt", System.Data.SqlDbType.NVarChar).Value = (object)this._CodeP_Mhl_Khdmt ?? System.DBNull.Value;
            cmd.Parameters.AddWithValue("_NuP_Mhl_Khdmt", System.Data.SqlDbType.NVarChar).Value = (object)this._NuP_Mhl_Khdmt ?? System.DBNull.Value;
            cmd.Parameters.AddWithValue("_Tel_Mhl_Khdmt", System.Data.SqlDbType.NVarChar).Value = (object)this._Tel_Mhl_Khdmt ?? System.DBNull.Value;
            cmd.Parameters.AddWithValue("_Addres_Mhl_Khdmt", System.Data.SqlDbType.NVarChar).Value = (object)this._Addres_Mhl_Khdmt ?? System.DBNull.Value;
            // Both this and the Insert list must stay in step with the table's columns, since
            // every column is rewritten on each update.
            cmd.Parameters.AddWithValue("_St_Mhl_Khdmt", System.Data.SqlDbType.Int).Value = this._St_Mhl_Khdmt;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Removes the rows whose ID_tbl_Mhl_Khdmt equals _ID_tbl_Mhl_Khdmt, and no other field is
        /// read.
        /// </summary>
        public void Delete()
        {
            connect();
            string query = "delete tbl_Mhl_Khdmt where ID_tbl_Mhl_Khdmt=@_ID_tbl_Mhl_Khdmt";
            cmd.Parameters.AddWithValue("_ID_tbl_Mhl_Khdmt", System.Data.SqlDbType.Int).Value = this._ID_tbl_Mhl_Khdmt;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Runs the caller's whole SQL text as written through dataselect, between connect and
        /// disconnect, with no parameters set by this class. The parameters are cleared afterwards
        /// so cmd is empty for the next call.
        /// </summary>
        public DataTable select(string query)
        {
            DataTable table = new DataTable();
            connect();
            table = dataselect(query);
            cmd.Parameters.Clear();
            disconnect();
            return table;
        }

        #endregion
    }
}
