/*
 * Maps one row of the tbl_Haz_Forosh table to public fields and writes those fields back through
 * command objects inherited from DataAccessLayer. A caller fills the fields and then calls one
 * method. That method binds the fields it needs as named parameters, runs one SQL statement and
 * clears the parameters, so the shared command starts empty for the next statement. The plain
 * methods pair connect and disconnect around cmd and docommand. The _Taransaction methods use cmd1
 * and docommand1, never connect or disconnect, and report the outcome as a bool. Updates find
 * their row by _ID_tbl_Haz_Forosh, while deletes match on the pair _ID_tbl_F and _Type_tbl_F.
 */
using System;
using System.Data;
using System.Windows.Forms;


using DataLayer;

namespace ClassLayer.Factor
{
    /// <summary>
    /// Holds one tbl_Haz_Forosh record in public fields and inherits connect, disconnect, cmd,
    /// cmd1, docommand, docommand1, dataselect and dataselect1 from DataAccessLayer. Every method
    /// reads the field values only at the moment it binds them, so all fields a statement uses must
    /// be set before the call.
    /// </summary>
    public class tbl_Haz_Forosh_Class : DataAccessLayer
    {
        /// <summary>
        /// Key of the row; only the update methods read it, in their WHERE clause. Insert does not
        /// write this column and does not set this field, so after Insert the field still holds
        /// whatever the caller put there.
        /// </summary>
        public long _ID_tbl_Haz_Forosh;
        /// <summary>
        /// First group of account fields, bound to the DarAmad columns of the same names without
        /// the leading underscore. The string fields start as null, while the doubles below start
        /// at 0, so an amount the caller never sets is written as 0 rather than NULL.
        /// </summary>
        public string _Cd_Moen_DarAmad;
        public string _Cd_Tafsl_DarAmad;
        public string _Name_tbl_Hesab_DarAmad;
        public long _ID_tbl_Hesab_DarAmad;
        /// <summary>
        /// The amounts and the percentage are doubles here, although each AddWithValue call below
        /// names SqlDbType.Decimal; the number actually sent is the one assigned to Value right
        /// after.
        /// </summary>
        public double _Mbg_DarAmad = 0;
        public double _Mbg_DarAmad_Az = 0;
        public double _Mbg_Maliyat_DarAmad = 0;
        public double _Mbg_Maliyat_DarAmad_Az = 0;
        public double _Darsad_Maliyat_DarAmad = 0;

        /// <summary>
        /// Two flags written to the bit columns P_User and P_Sh, false as 0 and true as 1, by
        /// Insert and both full updates.
        /// </summary>
        public bool _P_User;
        public bool _P_Sh;

        /// <summary>
        /// Second group, which mirrors the DarAmad fields one for one under the Bahaye_DarAmad
        /// column names; Insert and Update bind both groups in the same order the SQL lists them.
        /// </summary>
        public string _Cd_Moen_Bahaye_DarAmad;
        public string _Cd_Tafsl_Bahaye_DarAmad;
        public string _Name_tbl_Hesab_Bahaye_DarAmad;
        public long _ID_tbl_Hesab_Bahaye_DarAmad;
        public double _Mbg_Bahaye_DarAmad = 0;
        public double _Mbg_Bahaye_DarAmad_Az = 0; 
        public double _Mbg_Maliyat_Bahaye_DarAmad = 0;
        public double _Mbg_Maliyat_Bahaye_DarAmad_Az = 0;
        public double _Darsad_Maliyat_Bahaye_DarAmad = 0;

        /// <summary>
        /// Zero has a special meaning here. Every insert and update method that writes this column
        /// turns 0 into SQL NULL instead of storing 0. For example, 0 is stored as NULL and 57 is
        /// stored as 57.
        /// </summary>
        public long _ID_tbl_TarafHesab;


        /// <summary>
        /// Pair that links this row to another record: _ID_tbl_F holds an id and _Type_tbl_F a text
        /// tag. The delete methods match rows on both values together, and two of the update
        /// methods rewrite only these.
        /// </summary>
        public long _ID_tbl_F;
        public string _Type_tbl_F;

        /// <summary>
        /// No method here reads this field. Insert takes the ID_tbl_SalMaly column value from
        /// GlobalVars.Global_ID_tbl_SalMaly instead, so setting this field changes nothing that
        /// gets written.
        /// </summary>
        public int _ID_tbl_SalMaly;



        /// <summary>
        /// Adds one row from the current field values, covering every column except
        /// ID_tbl_Haz_Forosh. It runs on cmd between connect and disconnect, ignores anything
        /// docommand returns, and lets an exception from binding or executing pass to the caller.
        /// </summary>
        public void Insert()
        {
            // Each plain method pairs this connect with a disconnect at its end instead of relying
            // on an earlier call.
            connect();
            // The column list and the values list both hold 24 entries in the same order. A new
            // column has to go into both lists, and a parameter with the matching @_ name has to
            // be bound below, or the insert no longer lines up.
            string query = @"insert into tbl_Haz_Forosh(Cd_Moen_DarAmad,
                                                   Cd_Tafsl_DarAmad,
                                                   Name_tbl_Hesab_DarAmad,
                                                   ID_tbl_Hesab_DarAmad,
                                                   Mbg_DarAmad,
                                                   Mbg_DarAmad_Az,
                                                   Mbg_Maliyat_DarAmad,
                                                   Mbg_Maliyat_DarAmad_Az,
                                                   Darsad_Maliyat_DarAmad,

                                                   P_User,
                                                   P_Sh,

                                                   Cd_Moen_Bahaye_DarAmad,
                                                   Cd_Tafsl_Bahaye_DarAmad,
                                                   Name_tbl_Hesab_Bahaye_DarAmad,
                                                   ID_tbl_Hesab_Bahaye_DarAmad,
                                                   Mbg_Bahaye_DarAmad,
                                                   Mbg_Bahaye_DarAmad_Az,
                                                   Mbg_Maliyat_Bahaye_DarAmad,
                                                   Mbg_Maliyat_Bahaye_DarAmad_Az,
                                                   Darsad_Maliyat_Bahaye_DarAmad,
                                                   ID_tbl_TarafHesab,
                                                   ID_tbl_F,
                                                   Type_tbl_F,
                                                   ID_tbl_SalMaly)
                                                   values(@_Cd_Moen_DarAmad,
                                                   @_Cd_Tafsl_DarAmad,
                                                   @_Name_tbl_Hesab_DarAmad,
                                                   @_ID_tbl_Hesab_DarAmad,
                                                   @_Mbg_DarAmad,
                                                   @_Mbg_DarAmad_Az,
                                                   @_Mbg_Maliyat_DarAmad,
                                                   @_Mbg_Maliyat_DarAmad_Az,
                                                   @_Darsad_Maliyat_DarAmad,

                                                   @_P_User,
                                                   @_P_Sh,

                                                   @_Cd_Moen_Bahaye_DarAmad,
                                                   @_Cd_Tafsl_Bahaye_DarAmad,
                                                   @_Name_tbl_Hesab_Bahaye_DarAmad,
                                                   @_ID_tbl_Hesab_Bahaye_DarAmad,
                                                   @_Mbg_Bahaye_DarAmad,
                                                   @_Mbg_Bahaye_DarAmad_Az,
                                                   @_Mbg_Maliyat_Bahaye_DarAmad,
                                                   @_Mbg_Maliyat_Bahaye_DarAmad_Az,
                                                   @_Darsad_Maliyat_Bahaye_DarAmad,
                                                   @_ID_tbl_TarafHesab,
                                                   @_ID_tbl_F,
                                                   @_Type_tbl_F,
                                                   @_ID_tbl_SalMaly)";
            // Parameter names are given without the @ prefix and are matched to the @_
            // placeholders by name. The SqlDbType passed as the second argument only becomes the
            // initial value and is replaced at once by the field value assigned to Value.
            cmd.Parameters.AddWithValue("_Cd_Moen_DarAmad", System.Data.SqlDbType.NVarChar).Value = this._Cd_Moen_DarAmad;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_DarAmad", System.Data.SqlDbType.NVarChar).Value = this._Cd_Tafsl_DarAmad;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_DarAmad", System.Data.SqlDbType.NVarChar).Value = this._Name_tbl_Hesab_DarAmad;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_DarAmad", System.Data.SqlDbType.BigInt).Value = this._ID_tbl_Hesab_DarAmad;
            // Each amount is sent as the double held in its field; a field left untouched sends 0
            // because of its initializer, not NULL.
            cmd.Parameters.AddWithValue("_Mbg_DarAmad", System.Data.SqlDbType.Decimal).Value = this._Mbg_DarAmad;
            cmd.Parameters.AddWithValue("_Mbg_DarAmad_Az", System.Data.SqlDbType.Decimal).Value = this._Mbg_DarAmad_Az;
            cmd.Parameters.AddWithValue("_Mbg_Maliyat_DarAmad", System.Data.SqlDbType.Decimal).Value = this._Mbg_Maliyat_DarAmad;
            cmd.Parameters.AddWithValue("_Mbg_Maliyat_DarAmad_Az", System.Data.SqlDbType.Decimal).Value = this._Mbg_Maliyat_DarAmad_Az;
            cmd.Parameters.AddWithValue("_Darsad_Maliyat_DarAmad", System.Data.SqlDbType.Decimal).Value = this._Darsad_Maliyat_DarAmad;

            cmd.Parameters.AddWithValue("_P_User", System.Data.SqlDbType.Bit).Value = this._P_User;
            cmd.Parameters.AddWithValue("_P_Sh", System.Data.SqlDbType.Bit).Value = this._P_Sh;

            // Code and name strings are bound exactly as held, with no trimming or length check
            // before the statement runs.
            cmd.Parameters.AddWithValue("_Cd_Moen_Bahaye_DarAmad", System.Data.SqlDbType.NVarChar).Value = this._Cd_Moen_Bahaye_DarAmad;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Bahaye_DarAmad", System.Data.SqlDbType.NVarChar).Value = this._Cd_Tafsl_Bahaye_DarAmad;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Bahaye_DarAmad", System.Data.SqlDbType.NVarChar).Value = this._Name_tbl_Hesab_Bahaye_DarAmad;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Bahaye_DarAmad", System.Data.SqlDbType.BigInt).Value = this._ID_tbl_Hesab_Bahaye_DarAmad;
            // The Bahaye amounts follow the same pattern, where 0 is a real stored value, unlike
            // _ID_tbl_TarafHesab, where 0 becomes NULL.
            cmd.Parameters.AddWithValue("_Mbg_Bahaye_DarAmad", System.Data.SqlDbType.Decimal).Value = this._Mbg_Bahaye_DarAmad;
            cmd.Parameters.AddWithValue("_Mbg_Bahaye_DarAmad_Az", System.Data.SqlDbType.Decimal).Value = this._Mbg_Bahaye_DarAmad_Az;
            cmd.Parameters.AddWithValue("_Mbg_Maliyat_Bahaye_DarAmad", System.Data.SqlDbType.Decimal).Value = this._Mbg_Maliyat_Bahaye_DarAmad;
            cmd.Parameters.AddWithValue("_Mbg_Maliyat_Bahaye_DarAmad_Az", System.Data.SqlDbType.Decimal).Value = this._Mbg_Maliyat_Bahaye_DarAmad_Az;
            cmd.Parameters.AddWithValue("_Darsad_Maliyat_Bahaye_DarAmad", System.Data.SqlDbType.Decimal).Value = this._Darsad_Maliyat_Bahaye_DarAmad;
            // When no TarafHesab id is set, SqlInt64.Null is sent instead of 0, so the column gets
            // NULL. Any nonzero value, including a negative one, is sent unchanged.
            if (this._ID_tbl_TarafHesab == 0) cmd.Parameters.AddWithValue("_ID_tbl_TarafHesab", System.Data.SqlTypes.SqlInt64.Null);
            else cmd.Parameters.AddWithValue("_ID_tbl_TarafHesab", System.Data.SqlDbType.BigInt).Value = this._ID_tbl_TarafHesab;

            // _ID_tbl_F has no zero-to-NULL rule, so a link id of 0 is stored as 0.
            cmd.Parameters.AddWithValue("_ID_tbl_F", System.Data.SqlDbType.BigInt).Value = this._ID_tbl_F;
            cmd.Parameters.AddWithValue("_Type_tbl_F", System.Data.SqlDbType.NVarChar).Value = this._Type_tbl_F;
            // The value comes from the static GlobalVars.Global_ID_tbl_SalMaly, not from
            // _ID_tbl_SalMaly, so each inserted row carries whatever that global holds when Insert
            // runs.
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", System.Data.SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            // docommand receives only the SQL text, so all parameters must already be on cmd at
            // this point.
            base.docommand(query);
            // Without this Clear, the 24 parameters just added would stay on the shared cmd and go
            // along with the next statement run on it.
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Rewrites the stored columns of the row whose ID_tbl_Haz_Forosh equals
        /// _ID_tbl_Haz_Forosh, leaving out only ID_tbl_SalMaly and the key. If no row has that key,
        /// the statement changes nothing.
        /// </summary>
        public void Update()
        {
            connect();
            // ID_tbl_SalMaly is not in the SET list, so the value written at insert time stays on
            // the row through every full update.
            string query = @"update tbl_Haz_Forosh set Cd_Moen_DarAmad=@_Cd_Moen_DarAmad,
                                                   Cd_Tafsl_DarAmad=@_Cd_Tafsl_DarAmad,
                                                   Name_tbl_Hesab_DarAmad=@_Name_tbl_Hesab_DarAmad,
                                                   ID_tbl_Hesab_DarAmad=@_ID_tbl_Hesab_DarAmad,
                                                   Mbg_DarAmad=@_Mbg_DarAmad,
                                                   Mbg_DarAmad_Az=@_Mbg_DarAmad_Az,
                                                   Mbg_Maliyat_DarAmad=@_Mbg_Maliyat_DarAmad,
                                                   Mbg_Maliyat_DarAmad_Az=@_Mbg_Maliyat_DarAmad_Az,
                                                   Darsad_Maliyat_DarAmad=@_Darsad_Maliyat_DarAmad,

                                                   P_User=@_P_User,
                                                   P_Sh=@_P_Sh,

                                                   Cd_Moen_Bahaye_DarAmad=@_Cd_Moen_Bahaye_DarAmad,
                                                   Cd_Tafsl_Bahaye_DarAmad=@_Cd_Tafsl_Bahaye_DarAmad,
                                                   Name_tbl_Hesab_Bahaye_DarAmad=@_Name_tbl_Hesab_Bahaye_DarAmad,
                                                   ID_tbl_Hesab_Bahaye_DarAmad=@_ID_tbl_Hesab_Bahaye_DarAmad,
                                                   Mbg_Bahaye_DarAmad=@_Mbg_Bahaye_DarAmad,
                                                   Mbg_Bahaye_DarAmad_Az=@_Mbg_Bahaye_DarAmad_Az,
                                                   Mbg_Maliyat_Bahaye_DarAmad=@_Mbg_Maliyat_Bahaye_DarAmad,
                                                   Mbg_Maliyat_Bahaye_DarAmad_Az=@_Mbg_Maliyat_Bahaye_DarAmad_Az,
                                                   Darsad_Maliyat_Bahaye_DarAmad=@_Darsad_Maliyat_Bahaye_DarAmad,
                                                   ID_tbl_TarafHesab=@_ID_tbl_TarafHesab,

                                                   ID_tbl_F=@_ID_tbl_F,
                                                   Type_tbl_F=@_Type_tbl_F
                                                   where ID_tbl_Haz_Forosh=@_ID_tbl_Haz_Forosh";



            // The key is bound first, but order does not matter here, because parameters are
            // matched to placeholders by name.
            cmd.Parameters.AddWithValue("_ID_tbl_Haz_Forosh", System.Data.SqlDbType.BigInt).Value = this._ID_tbl_Haz_Forosh;
            cmd.Parameters.AddWithValue("_Cd_Moen_DarAmad", System.Data.SqlDbType.NVarChar).Value = this._Cd_Moen_DarAmad;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_DarAmad", System.Data.SqlDbType.NVarChar).Value = this._Cd_Tafsl_DarAmad;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_DarAmad", System.Data.SqlDbType.NVarChar).Value = this._Name_tbl_Hesab_DarAmad;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_DarAmad", System.Data.SqlDbType.BigInt).Value = this._ID_tbl_Hesab_DarAmad;
            cmd.Parameters.AddWithValue("_Mbg_DarAmad", System.Data.SqlDbType.Decimal).Value = this._Mbg_DarAmad;
            cmd.Parameters.AddWithValue("_Mbg_DarAmad_Az", System.Data.SqlDbType.Decimal).Value = this._Mbg_DarAmad_Az;
            cmd.Parameters.AddWithValue("_Mbg_Maliyat_DarAmad", System.Data.SqlDbType.Decimal).Value = this._Mbg_Maliyat_DarAmad;
            cmd.Parameters.AddWithValue("_Mbg_Maliyat_DarAmad_Az", System.Data.SqlDbType.Decimal).Value = this._Mbg_Maliyat_DarAmad_Az;
            cmd.Parameters.AddWithValue("_Darsad_Maliyat_DarAmad", System.Data.SqlDbType.Decimal).Value = this._Darsad_Maliyat_DarAmad;
            cmd.Parameters.AddWithValue("_P_User", System.Data.SqlDbType.Bit).Value = this._P_User;
            cmd.Parameters.AddWithValue("_P_Sh", System.Data.SqlDbType.Bit).Value = this._P_Sh;
            cmd.Parameters.AddWithValue("_Cd_Moen_Bahaye_DarAmad", System.Data.SqlDbType.NVarChar).Value = this._Cd_Moen_Bahaye_DarAmad;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Bahaye_DarAmad", System.Data.SqlDbType.NVarChar).Value = this._Cd_Tafsl_Bahaye_DarAmad;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Bahaye_DarAmad", System.Data.SqlDbType.NVarChar).Value = this._Name_tbl_Hesab_Bahaye_DarAmad;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Bahaye_DarAmad", System.Data.SqlDbType.BigInt).Value = this._ID_tbl_Hesab_Bahaye_DarAmad;
            cmd.Parameters.AddWithValue("_Mbg_Bahaye_DarAmad", System.Data.SqlDbType.Decimal).Value = this._Mbg_Bahaye_DarAmad;
            cmd.Parameters.AddWithValue("_Mbg_Bahaye_DarAmad_Az", System.Data.SqlDbType.Decimal).Value = this._Mbg_Bahaye_DarAmad_Az;
            cmd.Parameters.AddWithValue("_Mbg_Maliyat_Bahaye_DarAmad", System.Data.SqlDbType.Decimal).Value = this._Mbg_Maliyat_Bahaye_DarAmad;
            cmd.Parameters.AddWithValue("_Mbg_Maliyat_Bahaye_DarAmad_Az", System.Data.SqlDbType.Decimal).Value = this._Mbg_Maliyat_Bahaye_DarAmad_Az;
            cmd.Parameters.AddWithValue("_Darsad_Maliyat_Bahaye_DarAmad", System.Data.SqlDbType.Decimal).Value = this._Darsad_Maliyat_Bahaye_DarAmad;
            // Same rule as in Insert, with a further effect on an existing row: leaving the field
            // at 0 writes NULL over any TarafHesab id stored before.
            if (this._ID_tbl_TarafHesab == 0) cmd.Parameters.AddWithValue("_ID_tbl_TarafHesab", System.Data.SqlTypes.SqlInt64.Null);
            else cmd.Parameters.AddWithValue("_ID_tbl_TarafHesab", System.Data.SqlDbType.BigInt).Value = this._ID_tbl_TarafHesab;

            cmd.Parameters.AddWithValue("_ID_tbl_F", System.Data.SqlDbType.BigInt).Value = this._ID_tbl_F;
            cmd.Parameters.AddWithValue("_Type_tbl_F", System.Data.SqlDbType.NVarChar).Value = this._Type_tbl_F;
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", System.Data.SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            // As in Insert, the statement runs on cmd with the parameters bound above and any
            // result is ignored.
            base.docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Changes only ID_tbl_F on the row keyed by _ID_tbl_Haz_Forosh and leaves Type_tbl_F and
        /// all amounts as stored; only the key and _ID_tbl_F need to be set on the instance.
        /// </summary>
        public void Update_ID_tbl_F_And()
        {
            connect();
            // No other column is touched, so accounts, amounts, flags and Type_tbl_F keep their
            // stored values.
            string query = @"update tbl_Haz_Forosh set ID_tbl_F=@_ID_tbl_F
                             where ID_tbl_Haz_Forosh=@_ID_tbl_Haz_Forosh";
            cmd.Parameters.AddWithValue("_ID_tbl_Haz_Forosh", System.Data.SqlDbType.BigInt).Value = this._ID_tbl_Haz_Forosh;
            cmd.Parameters.AddWithValue("_ID_tbl_F", System.Data.SqlDbType.BigInt).Value = this._ID_tbl_F;
            base.docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Like Update_ID_tbl_F_And but also rewrites Type_tbl_F, so both halves of the link change
        /// together in one statement on the keyed row.
        /// </summary>
        public void Update_ID_tbl_F_And_Type_tbl_F()
        {
            connect();
            string query = @"update tbl_Haz_Forosh set 
                                              ID_tbl_F=@_ID_tbl_F,
                                              Type_tbl_F=@_Type_tbl_F
                                              where ID_tbl_Haz_Forosh=@_ID_tbl_Haz_Forosh";
            cmd.Parameters.AddWithValue("_ID_tbl_Haz_Forosh", System.Data.SqlDbType.BigInt).Value = this._ID_tbl_Haz_Forosh;
            cmd.Parameters.AddWithValue("_ID_tbl_F", System.Data.SqlDbType.BigInt).Value = this._ID_tbl_F;
            cmd.Parameters.AddWithValue("_Type_tbl_F", System.Data.SqlDbType.NVarChar).Value = this._Type_tbl_F;
            base.docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Removes every row whose ID_tbl_F and Type_tbl_F both match; the result can be no rows,
        /// one row or many, and _ID_tbl_Haz_Forosh plays no part. A row with the same ID_tbl_F but
        /// a different Type_tbl_F is kept.
        /// </summary>
        public void Delete_BY_ID_Type_tbl_Factor()
        {
            connect();
            string query = @"delete tbl_Haz_Forosh where ID_tbl_F=@_ID_tbl_F and Type_tbl_F=@_Type_tbl_F";
            cmd.Parameters.AddWithValue("_ID_tbl_F", System.Data.SqlDbType.BigInt).Value = this._ID_tbl_F;
            cmd.Parameters.AddWithValue("_Type_tbl_F", System.Data.SqlDbType.NVarChar).Value = this._Type_tbl_F;
            base.docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        //---------------------start select

        public System.Data.DataTable select(string query)
        {
            // Runs whatever SQL text the caller passes and returns the table that dataselect
            // produces; the empty DataTable created here is replaced by that result.
            DataTable dt_select = new DataTable();
            connect();
            dt_select = dataselect(query);
            // Parameters a caller placed on cmd for this query are removed after the read, so they
            // do not go along with the next statement on cmd.
            cmd.Parameters.Clear();
            disconnect();
            return dt_select;
        }

        //--------------------------- start transaction ---------------


        public bool Insert_Taransaction()
        {
            // Performs the same insert as Insert, but on cmd1 through docommand1 and without
            // connect or disconnect, so it runs on whatever state cmd1 already has. It returns
            // docommand1's result, and any exception thrown while binding or executing is caught
            // and becomes false, so callers learn of a failure only from the return value.
            try
            {
                // This statement repeats Insert's column and value lists exactly; a change to one
                // copy has to be made to the other, or the two paths write different columns.
                string query = @"insert into tbl_Haz_Forosh(Cd_Moen_DarAmad,
                                                   Cd_Tafsl_DarAmad,
                                                   Name_tbl_Hesab_DarAmad,
                                                   ID_tbl_Hesab_DarAmad,
                                                   Mbg_DarAmad,
                                                   Mbg_DarAmad_Az,
                                                   Mbg_Maliyat_DarAmad,
                                                   Mbg_Maliyat_DarAmad_Az,
                                                   Darsad_Maliyat_DarAmad,

                                                   P_User,
                                                   P_Sh,

                                                   Cd_Moen_Bahaye_DarAmad,
                                                   Cd_Tafsl_Bahaye_DarAmad,
                                                   Name_tbl_Hesab_Bahaye_DarAmad,
                                                   ID_tbl_Hesab_Bahaye_DarAmad,
                                                   Mbg_Bahaye_DarAmad,
                                                   Mbg_Bahaye_DarAmad_Az,
                                                   Mbg_Maliyat_Bahaye_DarAmad,
                                                   Mbg_Maliyat_Bahaye_DarAmad_Az,
                                                   Darsad_Maliyat_Bahaye_DarAmad,
                                                   ID_tbl_TarafHesab,
                                                   ID_tbl_F,
                                                   Type_tbl_F,
                                                   ID_tbl_SalMaly)
                                                   values(@_Cd_Moen_DarAmad,
                                                   @_Cd_Tafsl_DarAmad,
                                                   @_Name_tbl_Hesab_DarAmad,
                                                   @_ID_tbl_Hesab_DarAmad,
                                                   @_Mbg_DarAmad,
                                                   @_Mbg_DarAmad_Az,
                                                   @_Mbg_Maliyat_DarAmad,
                                                   @_Mbg_Maliyat_DarAmad_Az,
                                                   @_Darsad_Maliyat_DarAmad,

                                                   @_P_User,
                                                   @_P_Sh,

                                                   @_Cd_Moen_Bahaye_DarAmad,
                                                   @_Cd_Tafsl_Bahaye_DarAmad,
                                                   @_Name_tbl_Hesab_Bahaye_DarAmad,
                                                   @_ID_tbl_Hesab_Bahaye_DarAmad,
                                                   @_Mbg_Bahaye_DarAmad,
                                                   @_Mbg_Bahaye_DarAmad_Az,
                                                   @_Mbg_Maliyat_Bahaye_DarAmad,
                                                   @_Mbg_Maliyat_Bahaye_DarAmad_Az,
                                                   @_Darsad_Maliyat_Bahaye_DarAmad,
                                                   @_ID_tbl_TarafHesab,
                                                   @_ID_tbl_F,
                                                   @_Type_tbl_F,
                                                   @_ID_tbl_SalMaly)";
                // The bindings mirror Insert line for line, with cmd1 in place of cmd.
                cmd1.Parameters.AddWithValue("_Cd_Moen_DarAmad", System.Data.SqlDbType.NVarChar).Value = this._Cd_Moen_DarAmad;
                cmd1.Parameters.AddWithValue("_Cd_Tafsl_DarAmad", System.Data.SqlDbType.NVarChar).Value = this._Cd_Tafsl_DarAmad;
                cmd1.Parameters.AddWithValue("_Name_tbl_Hesab_DarAmad", System.Data.SqlDbType.NVarChar).Value = this._Name_tbl_Hesab_DarAmad;
                cmd1.Parameters.AddWithValue("_ID_tbl_Hesab_DarAmad", System.Data.SqlDbType.BigInt).Value = this._ID_tbl_Hesab_DarAmad;
                cmd1.Parameters.AddWithValue("_Mbg_DarAmad", System.Data.SqlDbType.Decimal).Value = this._Mbg_DarAmad;
                cmd1.Parameters.AddWithValue("_Mbg_DarAmad_Az", System.Data.SqlDbType.Decimal).Value = this._Mbg_DarAmad_Az;
                cmd1.Parameters.AddWithValue("_Mbg_Maliyat_DarAmad", System.Data.SqlDbType.Decimal).Value = this._Mbg_Maliyat_DarAmad;
                cmd1.Parameters.AddWithValue("_Mbg_Maliyat_DarAmad_Az", System.Data.SqlDbType.Decimal).Value = this._Mbg_Maliyat_DarAmad_Az;
                cmd1.Parameters.AddWithValue("_Darsad_Maliyat_DarAmad", System.Data.SqlDbType.Decimal).Value = this._Darsad_Maliyat_DarAmad;

                cmd1.Parameters.AddWithValue("_P_User", System.Data.SqlDbType.Bit).Value = this._P_User;
                cmd1.Parameters.AddWithValue("_P_Sh", System.Data.SqlDbType.Bit).Value = this._P_Sh;

                cmd1.Parameters.AddWithValue("_Cd_Moen_Bahaye_DarAmad", System.Data.SqlDbType.NVarChar).Value = this._Cd_Moen_Bahaye_DarAmad;
                cmd1.Parameters.AddWithValue("_Cd_Tafsl_Bahaye_DarAmad", System.Data.SqlDbType.NVarChar).Value = this._Cd_Tafsl_Bahaye_DarAmad;
                cmd1.Parameters.AddWithValue("_Name_tbl_Hesab_Bahaye_DarAmad", System.Data.SqlDbType.NVarChar).Value = this._Name_tbl_Hesab_Bahaye_DarAmad;
                cmd1.Parameters.AddWithValue("_ID_tbl_Hesab_Bahaye_DarAmad", System.Data.SqlDbType.BigInt).Value = this._ID_tbl_Hesab_Bahaye_DarAmad;
                cmd1.Parameters.AddWithValue("_Mbg_Bahaye_DarAmad", System.Data.SqlDbType.Decimal).Value = this._Mbg_Bahaye_DarAmad;
                cmd1.Parameters.AddWithValue("_Mbg_Bahaye_DarAmad_Az", System.Data.SqlDbType.Decimal).Value = this._Mbg_Bahaye_DarAmad_Az;
                cmd1.Parameters.AddWithValue("_Mbg_Maliyat_Bahaye_DarAmad", System.Data.SqlDbType.Decimal).Value = this._Mbg_Maliyat_Bahaye_DarAmad;
                cmd1.Parameters.AddWithValue("_Mbg_Maliyat_Bahaye_DarAmad_Az", System.Data.SqlDbType.Decimal).Value = this._Mbg_Maliyat_Bahaye_DarAmad_Az;
                cmd1.Parameters.AddWithValue("_Darsad_Maliyat_Bahaye_DarAmad", System.Data.SqlDbType.Decimal).Value = this._Darsad_Maliyat_Bahaye_DarAmad;
                // The same zero-to-NULL rule for ID_tbl_TarafHesab applies on this path.
                if (this._ID_tbl_TarafHesab == 0) cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab", System.Data.SqlTypes.SqlInt64.Null);
                else cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab", System.Data.SqlDbType.BigInt).Value = this._ID_tbl_TarafHesab;

                cmd1.Parameters.AddWithValue("_ID_tbl_F", System.Data.SqlDbType.BigInt).Value = this._ID_tbl_F;
                cmd1.Parameters.AddWithValue("_Type_tbl_F", System.Data.SqlDbType.NVarChar).Value = this._Type_tbl_F;
                // As in Insert, the stored year id comes from the static global, not from the
                // instance field.
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", System.Data.SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;

                // The parameters are cleared on both the true and the false path, so cmd1 is empty
                // before the next statement run on it.
                if (base.docommand1(query))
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
        /// Does on cmd1 what Update does: the same SET list and key, no connect or disconnect, the
        /// docommand1 result returned as a bool, and any exception turned into false.
        /// </summary>
        public bool Update_Taransaction()
        {
            try
            {
                string query = @"update tbl_Haz_Forosh set Cd_Moen_DarAmad=@_Cd_Moen_DarAmad,
                                                   Cd_Tafsl_DarAmad=@_Cd_Tafsl_DarAmad,
                                                   Name_tbl_Hesab_DarAmad=@_Name_tbl_Hesab_DarAmad,
                                                   ID_tbl_Hesab_DarAmad=@_ID_tbl_Hesab_DarAmad,
                                                   Mbg_DarAmad=@_Mbg_DarAmad,
                                                   Mbg_DarAmad_Az=@_Mbg_DarAmad_Az,
                                                   Mbg_Maliyat_DarAmad=@_Mbg_Maliyat_DarAmad,
                                                   Mbg_Maliyat_DarAmad_Az=@_Mbg_Maliyat_DarAmad_Az,
                                                   Darsad_Maliyat_DarAmad=@_Darsad_Maliyat_DarAmad,

                                                   P_User=@_P_User,
                                                   P_Sh=@_P_Sh,

                                                   Cd_Moen_Bahaye_DarAmad=@_Cd_Moen_Bahaye_DarAmad,
                                                   Cd_Tafsl_Bahaye_DarAmad=@_Cd_Tafsl_Bahaye_DarAmad,
                                                   Name_tbl_Hesab_Bahaye_DarAmad=@_Name_tbl_Hesab_Bahaye_DarAmad,
                                                   ID_tbl_Hesab_Bahaye_DarAmad=@_ID_tbl_Hesab_Bahaye_DarAmad,
                                                   Mbg_Bahaye_DarAmad=@_Mbg_Bahaye_DarAmad,
                                                   Mbg_Bahaye_DarAmad_Az=@_Mbg_Bahaye_DarAmad_Az,
                                                   Mbg_Maliyat_Bahaye_DarAmad=@_Mbg_Maliyat_Bahaye_DarAmad,
                                                   Mbg_Maliyat_Bahaye_DarAmad_Az=@_Mbg_Maliyat_Bahaye_DarAmad_Az,
                                                   Darsad_Maliyat_Bahaye_DarAmad=@_Darsad_Maliyat_Bahaye_DarAmad,
                                                   ID_tbl_TarafHesab=@_ID_tbl_TarafHesab,

                                                   ID_tbl_F=@_ID_tbl_F,
                                                   Type_tbl_F=@_Type_tbl_F
                                                   where ID_tbl_Haz_Forosh=@_ID_tbl_Haz_Forosh";



                // The key is bound first, followed by the same bindings as Update, all on cmd1.
                cmd1.Parameters.AddWithValue("_ID_tbl_Haz_Forosh", System.Data.SqlDbType.BigInt).Value = this._ID_tbl_Haz_Forosh;
                cmd1.Parameters.AddWithValue("_Cd_Moen_DarAmad", System.Data.SqlDbType.NVarChar).Value = this._Cd_Moen_DarAmad;
                cmd1.Parameters.AddWithValue("_Cd_Tafsl_DarAmad", System.Data.SqlDbType.NVarChar).Value = this._Cd_Tafsl_DarAmad;
                cmd1.Parameters.AddWithValue("_Name_tbl_Hesab_DarAmad", System.Data.SqlDbType.NVarChar).Value = this._Name_tbl_Hesab_DarAmad;
                cmd1.Parameters.AddWithValue("_ID_tbl_Hesab_DarAmad", System.Data.SqlDbType.BigInt).Value = this._ID_tbl_Hesab_DarAmad;
                cmd1.Parameters.AddWithValue("_Mbg_DarAmad", System.Data.SqlDbType.Decimal).Value = this._Mbg_DarAmad;
                cmd1.Parameters.AddWithValue("_Mbg_DarAmad_Az", System.Data.SqlDbType.Decimal).Value = this._Mbg_DarAmad_Az;
                cmd1.Parameters.AddWithValue("_Mbg_Maliyat_DarAmad", System.Data.SqlDbType.Decimal).Value = this._Mbg_Maliyat_DarAmad;
                cmd1.Parameters.AddWithValue("_Mbg_Maliyat_DarAmad_Az", System.Data.SqlDbType.Decimal).Value = this._Mbg_Maliyat_DarAmad_Az;
                cmd1.Parameters.AddWithValue("_Darsad_Maliyat_DarAmad", System.Data.SqlDbType.Decimal).Value = this._Darsad_Maliyat_DarAmad;
                cmd1.Parameters.AddWithValue("_P_User", System.Data.SqlDbType.Bit).Value = this._P_User;
                cmd1.Parameters.AddWithValue("_P_Sh", System.Data.SqlDbType.Bit).Value = this._P_Sh;
                cmd1.Parameters.AddWithValue("_Cd_Moen_Bahaye_DarAmad", System.Data.SqlDbType.NVarChar).Value = this._Cd_Moen_Bahaye_DarAmad;
                cmd1.Parameters.AddWithValue("_Cd_Tafsl_Bahaye_DarAmad", System.Data.SqlDbType.NVarChar).Value = this._Cd_Tafsl_Bahaye_DarAmad;
                cmd1.Parameters.AddWithValue("_Name_tbl_Hesab_Bahaye_DarAmad", System.Data.SqlDbType.NVarChar).Value = this._Name_tbl_Hesab_Bahaye_DarAmad;
                cmd1.Parameters.AddWithValue("_ID_tbl_Hesab_Bahaye_DarAmad", System.Data.SqlDbType.BigInt).Value = this._ID_tbl_Hesab_Bahaye_DarAmad;
                cmd1.Parameters.AddWithValue("_Mbg_Bahaye_DarAmad", System.Data.SqlDbType.Decimal).Value = this._Mbg_Bahaye_DarAmad;
                cmd1.Parameters.AddWithValue("_Mbg_Bahaye_DarAmad_Az", System.Data.SqlDbType.Decimal).Value = this._Mbg_Bahaye_DarAmad_Az;
                cmd1.Parameters.AddWithValue("_Mbg_Maliyat_Bahaye_DarAmad", System.Data.SqlDbType.Decimal).Value = this._Mbg_Maliyat_Bahaye_DarAmad;
                cmd1.Parameters.AddWithValue("_Mbg_Maliyat_Bahaye_DarAmad_Az", System.Data.SqlDbType.Decimal).Value = this._Mbg_Maliyat_Bahaye_DarAmad_Az;
                cmd1.Parameters.AddWithValue("_Darsad_Maliyat_Bahaye_DarAmad", System.Data.SqlDbType.Decimal).Value = this._Darsad_Maliyat_Bahaye_DarAmad;
                // As in Update, 0 here overwrites any stored TarafHesab id with NULL.
                if (this._ID_tbl_TarafHesab == 0) cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab", System.Data.SqlTypes.SqlInt64.Null);
                else cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab", System.Data.SqlDbType.BigInt).Value = this._ID_tbl_TarafHesab;

                cmd1.Parameters.AddWithValue("_ID_tbl_F", System.Data.SqlDbType.BigInt).Value = this._ID_tbl_F;
                cmd1.Parameters.AddWithValue("_Type_tbl_F", System.Data.SqlDbType.NVarChar).Value = this._Type_tbl_F;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", System.Data.SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                // The bool comes straight from docommand1, so whether a statement that matched no
                // row counts as success is decided there.
                if (base.docommand1(query))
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
        /// Does on cmd1 what Update_ID_tbl_F_And does: sets only ID_tbl_F on the keyed row and
        /// returns false if an exception is thrown.
        /// </summary>
        public bool Update_ID_tbl_F_And_Taransaction()
        {
            try
            {
                string query = @"update tbl_Haz_Forosh set ID_tbl_F=@_ID_tbl_F
                             where ID_tbl_Haz_Forosh=@_ID_tbl_Haz_Forosh";
                // Only the key and the new ID_tbl_F are bound; every other field on the instance
                // is ignored.
                cmd1.Parameters.AddWithValue("_ID_tbl_Haz_Forosh", System.Data.SqlDbType.BigInt).Value = this._ID_tbl_Haz_Forosh;
                cmd1.Parameters.AddWithValue("_ID_tbl_F", System.Data.SqlDbType.BigInt).Value = this._ID_tbl_F;
                if (base.docommand1(query))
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
        /// Does on cmd1 what Update_ID_tbl_F_And_Type_tbl_F does: changes both link fields of the
        /// keyed row in one statement, with exceptions turned into false.
        /// </summary>
        public bool Update_ID_tbl_F_And_Type_tbl_F_Taransaction()
        {
            try
            {
                string query = @"update tbl_Haz_Forosh set 
                                              ID_tbl_F=@_ID_tbl_F,
                                              Type_tbl_F=@_Type_tbl_F
                                              where ID_tbl_Haz_Forosh=@_ID_tbl_Haz_Forosh";
                // Three parameters match the three placeholders; the amounts, accounts and flags
                // on the instance are not read.
                cmd1.Parameters.AddWithValue("_ID_tbl_Haz_Forosh", System.Data.SqlDbType.BigInt).Value = this._ID_tbl_Haz_Forosh;
                cmd1.Parameters.AddWithValue("_ID_tbl_F", System.Data.SqlDbType.BigInt).Value = this._ID_tbl_F;
                cmd1.Parameters.AddWithValue("_Type_tbl_F", System.Data.SqlDbType.NVarChar).Value = this._Type_tbl_F;
                if (base.docommand1(query))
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
        /// Does on cmd1 what Delete_BY_ID_Type_tbl_Factor does: deletes every row matching the
        /// ID_tbl_F and Type_tbl_F pair and returns docommand1's result, or false if an exception
        /// is thrown.
        /// </summary>
        public bool Delete_BY_ID_Type_tbl_Factor_Taransaction()
        {
            try
            {
                string query = @"delete tbl_Haz_Forosh where ID_tbl_F=@_ID_tbl_F and Type_tbl_F=@_Type_tbl_F";
                // The delete needs only the link pair, and the row key _ID_tbl_Haz_Forosh is not
                // bound.
                cmd1.Parameters.AddWithValue("_ID_tbl_F", System.Data.SqlDbType.BigInt).Value = this._ID_tbl_F;
                cmd1.Parameters.AddWithValue("_Type_tbl_F", System.Data.SqlDbType.NVarChar).Value = this._Type_tbl_F;
                if (base.docommand1(query))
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

        public System.Data.DataTable select_Taransaction(string query)
        {
            // Reads with dataselect1 on cmd1 and never connects or disconnects, so it runs on the
            // same cmd1 as the other _Taransaction methods. Unlike them it has no try block, so an
            // exception from the read reaches the caller.
            DataTable dt_select = new DataTable();
            dt_select = dataselect1(query);
            // Clears cmd1 after the read, so parameters a caller attached for this query are not
            // sent with the next statement on cmd1.
            cmd1.Parameters.Clear();
            return dt_select;
        }
    }
}
