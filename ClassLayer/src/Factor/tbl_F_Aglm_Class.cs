/*
 * Stores and changes rows of tbl_F_Aglm one item line at a time, by copying public field values
 * into named SQL parameters and running fixed INSERT, UPDATE, DELETE and SELECT text. A caller
 * sets the fields and calls one method. A writing method binds the fields it needs onto a command
 * object inherited from DataAccessLayer, runs the text, and then clears the parameter list so the
 * next call starts empty. The fields are the only state kept between calls, so values left from
 * one line stay in place until they are overwritten or reset. Every year condition and the
 * inserted year come from GlobalVars rather than from the instance.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;

using DataLayer;

namespace ClassLayer.Factor
{
    /// <summary>
    /// Data access for item lines of invoices and pro-forma invoices in tbl_F_Aglm. A caller fills
    /// the public fields and then calls one method. Each method writes only the columns listed in
    /// its own SQL text. The plain methods open and close their own connection through cmd. The
    /// methods ending in _Taransaction use cmd1 and leave connection and transaction handling to
    /// the caller.
    /// </summary>
    public class tbl_F_Aglm_Class : DataAccessLayer
    {
        /// <summary>
        /// Key of the line row. Update, Update4, Update5, Update8, Update7, Update1, Update2,
        /// Delete and Convert use it to find their row. Insert never reads it.
        /// </summary>
        public long _ID_tbl_F_Aglm = 0;
        /// <summary>
        /// Goods key of the line. It is a long, so it reaches SQL as BigInt. Update3 and
        /// Update3_Taransaction also use it as a WHERE filter, so changing it before those calls
        /// selects other rows. To give an existing line other goods, use Update, Update4, Update5
        /// or Update8, or their transactional forms, because they find the row by _ID_tbl_F_Aglm
        /// instead.
        /// </summary>
        public long _ID_tbl_Kala = 0;
        /// <summary>
        /// Warehouse key. It is an int, so it is bound as Int. Like _ID_tbl_Kala, it is both
        /// written and filtered on in Update3 and Update3_Taransaction. For example, a stored line
        /// with goods 7 in warehouse 2 is not reached by Update3 while this field holds 3, even if
        /// every other filter value matches.
        /// </summary>
        public int _ID_tbl_Anbar = 0;
        /// <summary>
        /// Written by both inserts and by Update, Update3, Update4, Update5 and Update8, together
        /// with their transactional forms. That is the same set of methods that writes
        /// _ID_tbl_Kala. No statement in the class uses it as a filter.
        /// </summary>
        public int _ID_tblVahede_Kala = 0;
        /// <summary>
        /// The quantity is written by the same methods as _ID_tblVahede_Kala. Unlike the six issued
        /// and remaining values further down, it is never checked for infinity or NaN before
        /// binding, so whatever double it holds is handed to SqlClient.
        /// </summary>
        public double _Tedad = 0;
        /// <summary>
        /// _Fi_Bed_Haz, _Fi_Ba_Takh and _Fi_Ba_Haz are the three values that Update7 and
        /// Update7_Taransaction write next to the remaining-stock columns. Those two methods bind
        /// them as they stand, with no infinity or NaN check. The same three are also part of every
        /// full update.
        /// </summary>
        public double _Fi_Bed_Haz = 0;
        /// <summary>
        /// First of the nine fields that Set_Arz_Fields zeroes. The matching columns are written
        /// only by Insert, Update, Update4 and Update8 and their transactional forms. Update3 and
        /// Update5 leave those columns as stored, so zeroing these fields before calling Update3 or
        /// Update5 has no effect on the database.
        /// </summary>
        public double _Fi_Bed_Haz_Az = 0;
        public double _Fi_Ba_Takh = 0;
        public double _Fi_Ba_Takh_Az = 0;
        public double _Fi_Ba_Haz = 0;
        public double _Fi_Ba_Haz_Az = 0;
        public double _M_T_Radf_K = 0;
        public double _M_T_Radf_K_Az = 0;
        public double _D_T_Radf_K = 0;
        /// <summary>
        /// Every method that writes M_T_Radf_K also writes M_T_Radf_K2, and every method that
        /// writes M_T_Radf_K_Az also writes M_T_Radf_K_Az2. In the same way, D_T_Radf_K and
        /// D_T_Radf_K2 always travel together. A new method should follow the same pairing, or the
        /// two sets can drift apart in stored rows.
        /// </summary>
        public double _M_T_Radf_K2 = 0;
        public double _M_T_Radf_K_Az2 = 0;
        public double _D_T_Radf_K2 = 0;
        public double _MA_Radf_K = 0;
        public double _MA_Radf_K_Az = 0;
        public double _AV_Radf_K = 0;
        public double _AV_Radf_K_Az = 0;
        public double _M_AV_Radf_K = 0;
        public double _M_AV_Radf_K_Az = 0;
        /// <summary>
        /// _V_Asl and _V_Fare are written by exactly the methods that write _Tedad, and neither one
        /// is ever used as a filter. They are bound unchecked, so a NaN here is passed on as it is.
        /// </summary>
        public double _V_Asl = 0;
        public double _V_Fare = 0;
        public double _M_KHLS = 0;
        public double _M_KHLS_Az = 0;
        /// <summary>
        /// _Tedad_Sadere, _Fi_Sadere and _Mablagh_Sadere form the issued trio. Most methods run
        /// each one through an infinity and NaN check before binding. Update4, Update8 and their
        /// transactional forms write only Tedad_Sadere of the three, and the two Update2 methods
        /// bind Tedad_Sadere without naming it in their SQL.
        /// </summary>
        public double _Tedad_Sadere = 0;
        public double _Fi_Sadere = 0;
        public double _Mablagh_Sadere = 0;
        /// <summary>
        /// _Mnd_Megdar, _Mnd_Fi and _Mnd_Mablagh form the remaining-stock trio. The inserts,
        /// Update, Update1, Update2, Update3 and Update7, with their transactional forms, always
        /// write all three together. Update4, Update5 and Update8 leave the stored values
        /// untouched, whatever these fields hold.
        /// </summary>
        public double _Mnd_Megdar = 0;
        public double _Mnd_Fi = 0;
        public double _Mnd_Mablagh = 0;
        /// <summary>
        /// Together with _Type_tbl_F, this ties the line to its invoice header. Update3 and
        /// Delete_BY_ID_And_Type_tbl_Factor use both of them to select rows.
        /// </summary>
        public long   _ID_tbl_F = 0;
        /// <summary>
        /// Left as null until a caller sets it. Every method that binds it sends whatever value it
        /// holds at that moment.
        /// </summary>
        public string _Type_tbl_F;
        /// <summary>
        /// Reaches the database only through Insert, Update, Update8 and their transactional forms.
        /// Every other update leaves the stored bit unchanged, so setting this field before, for
        /// example, Update4 or Update3 has no effect on the row.
        /// </summary>
        public bool _jj = false;
        /// <summary>
        /// Written by both inserts and by Update, Update3, Update4, Update5, Update8 and
        /// Update_Spnd_tbl_F, with their transactional forms. Update1, Update2, Update7 and the
        /// Convert methods do not touch it. Any of the writing methods overwrites the stored flag
        /// with whatever this field holds at the time of the call.
        /// </summary>
        public bool _Spnd_tbl_F = false;
        /// <summary>
        /// Sent only by Insert and Insert_Taransaction. No update or Convert method in this class
        /// writes the column, so the value stored when the line was added is the one that remains
        /// as far as this class is concerned.
        /// </summary>
        public long _ID_tbl_F_Aglm_Ref_Sofa_Tld = 0;
        /// <summary>
        /// No method reads this field. Insert, and every filter on the year, take the year from
        /// GlobalVars.Global_ID_tbl_SalMaly instead.
        /// </summary>
        public int _ID_tbl_SalMaly = 0;

        /// <summary>
        /// Sets every field ending in _Az back to 0, including _M_T_Radf_K_Az2. No other field
        /// changes. Call it before Insert or a full update when a line has no values in the _Az
        /// columns, so that leftovers from an earlier line are not written.
        /// </summary>
        public void Set_Arz_Fields()
        {
            // Only the instance fields change here, and nothing is written until a later Insert or
            // full update binds them. For example, after a line with _Fi_Ba_Haz_Az set to 1200,
            // calling this and then Insert stores 0 in Fi_Ba_Haz_Az for the next line, while its
            // non-_Az prices keep whatever the caller last assigned.
            _Fi_Bed_Haz_Az = 0;
            _Fi_Ba_Takh_Az = 0;
            _Fi_Ba_Haz_Az = 0;
            _M_T_Radf_K_Az = 0;
            _M_T_Radf_K_Az2 = 0;
            _MA_Radf_K_Az = 0;
            _AV_Radf_K_Az = 0;
            _M_AV_Radf_K_Az = 0;
            _M_KHLS_Az = 0;
        }

        /// <summary>
        /// Adds one line on its own connection. The _ID_tbl_F_Aglm field is not sent, so the key
        /// comes from the database. ID_tbl_SalMaly is always the current global year.
        /// </summary>
        public void Insert()
        {
            // connect runs before any parameter is added. There is no try block, so an exception
            // from docommand propagates to the caller, and both the Parameters.Clear and the
            // disconnect at the end of the method are skipped on that path.
            connect();
            // Columns and values are paired by position, 38 of each, from ID_tbl_Kala through
            // ID_tbl_SalMaly. ID_tbl_F_Aglm is not listed. To add a column, add it at the same
            // place in both lists and bind a parameter with the matching name below. Otherwise the
            // counts differ and SQL Server rejects the statement.
            string query = @"insert into tbl_F_Aglm(ID_tbl_Kala,
                                                           ID_tbl_Anbar,
                                                           ID_tblVahede_Kala,
                                                           Tedad,
                                                           Fi_Bed_Haz,
                                                           Fi_Bed_Haz_Az,
                                                           Fi_Ba_Takh,
                                                           Fi_Ba_Takh_Az,
                                                           Fi_Ba_Haz,
                                                           Fi_Ba_Haz_Az,
                                                           M_T_Radf_K,
                                                           M_T_Radf_K_Az,
                                                           D_T_Radf_K,
                                                           M_T_Radf_K2,
                                                           M_T_Radf_K_Az2,
                                                           D_T_Radf_K2,
                                                           MA_Radf_K,
                                                           MA_Radf_K_Az,
                                                           AV_Radf_K,
                                                           AV_Radf_K_Az,
                                                           M_AV_Radf_K,
                                                           M_AV_Radf_K_Az,
                                                           V_Asl,
                                                           V_Fare,
                                                           M_KHLS,
                                                           M_KHLS_Az,
                                                           Tedad_Sadere,Fi_Sadere,Mablagh_Sadere,
                                                           Mnd_Megdar,Mnd_Fi,Mnd_Mablagh,
                                                           jj,
                                                           ID_tbl_F,
                                                           Type_tbl_F,
                                                           Spnd_tbl_F,
                                                           ID_tbl_F_Aglm_Ref_Sofa_Tld,
                                                           ID_tbl_SalMaly) 
                                                           values(@_ID_tbl_Kala,
                                                           @_ID_tbl_Anbar,
                                                           @_ID_tblVahede_Kala,
                                                           @_Tedad,
                                                           @_Fi_Bed_Haz,
                                                           @_Fi_Bed_Haz_Az,
                                                           @_Fi_Ba_Takh,
                                                           @_Fi_Ba_Takh_Az,
                                                           @_Fi_Ba_Haz,
                                                           @_Fi_Ba_Haz_Az,
                                                           @_M_T_Radf_K,
                                                           @_M_T_Radf_K_Az,
                                                           @_D_T_Radf_K,
                                                           @_M_T_Radf_K2,
                                                           @_M_T_Radf_K_Az2,
                                                           @_D_T_Radf_K2,
                                                           @_MA_Radf_K,
                                                           @_MA_Radf_K_Az,
                                                           @_AV_Radf_K,
                                                           @_AV_Radf_K_Az,
                                                           @_M_AV_Radf_K,
                                                           @_M_AV_Radf_K_Az,
                                                           @_V_Asl,
                                                           @_V_Fare,
                                                           @_M_KHLS,
                                                           @_M_KHLS_Az,
                                                           @_Tedad_Sadere,@_Fi_Sadere,@_Mablagh_Sadere,
                                                           @_Mnd_Megdar,@_Mnd_Fi,@_Mnd_Mablagh,
                                                           @_jj,
                                                           @_ID_tbl_F,
                                                           @_Type_tbl_F,
                                                           @_Spnd_tbl_F,
                                                           @_ID_tbl_F_Aglm_Ref_Sofa_Tld,
                                                           @_ID_tbl_SalMaly)";

            // The order of the AddWithValue calls does not matter, because SqlClient matches
            // parameters by name and not by position.
            cmd.Parameters.AddWithValue("_ID_tbl_Kala", SqlDbType.BigInt).Value = _ID_tbl_Kala;
            // The names are bound without the @ that the SQL text uses. SqlParameter puts @ in
            // front of a name that lacks it, so "_ID_tbl_Anbar" and "@_ID_tbl_Anbar" refer to the
            // same placeholder.
            cmd.Parameters.AddWithValue("_ID_tbl_Anbar", SqlDbType.Int).Value = _ID_tbl_Anbar;
            cmd.Parameters.AddWithValue("_ID_tblVahede_Kala", SqlDbType.Int).Value = _ID_tblVahede_Kala;
            // The second argument of AddWithValue is the parameter's value, not its type.
            // SqlDbType.Decimal here is only a starting value, which the assignment to Value
            // replaces at once. The SQL type is then inferred from the field: a double becomes
            // Float, a long becomes BigInt, an int becomes Int, a bool becomes Bit and a string
            // becomes NVarChar.
            cmd.Parameters.AddWithValue("_Tedad", SqlDbType.Decimal).Value = _Tedad;
            cmd.Parameters.AddWithValue("_Fi_Bed_Haz", SqlDbType.Decimal).Value = _Fi_Bed_Haz;
            cmd.Parameters.AddWithValue("_Fi_Bed_Haz_Az", SqlDbType.Decimal).Value = _Fi_Bed_Haz_Az;
            cmd.Parameters.AddWithValue("_Fi_Ba_Takh", SqlDbType.Decimal).Value = _Fi_Ba_Takh;
            cmd.Parameters.AddWithValue("_Fi_Ba_Takh_Az", SqlDbType.Decimal).Value = _Fi_Ba_Takh_Az;
            cmd.Parameters.AddWithValue("_Fi_Ba_Haz", SqlDbType.Decimal).Value = _Fi_Ba_Haz;
            cmd.Parameters.AddWithValue("_Fi_Ba_Haz_Az", SqlDbType.Decimal).Value = _Fi_Ba_Haz_Az;
            cmd.Parameters.AddWithValue("_M_T_Radf_K", SqlDbType.Decimal).Value = _M_T_Radf_K;
            cmd.Parameters.AddWithValue("_M_T_Radf_K_Az", SqlDbType.Decimal).Value = _M_T_Radf_K_Az;
            cmd.Parameters.AddWithValue("_D_T_Radf_K", SqlDbType.Decimal).Value = _D_T_Radf_K;
            cmd.Parameters.AddWithValue("_M_T_Radf_K2", SqlDbType.Decimal).Value = _M_T_Radf_K2;
            cmd.Parameters.AddWithValue("_M_T_Radf_K_Az2", SqlDbType.Decimal).Value = _M_T_Radf_K_Az2;
            cmd.Parameters.AddWithValue("_D_T_Radf_K2", SqlDbType.Decimal).Value = _D_T_Radf_K2;
            cmd.Parameters.AddWithValue("_MA_Radf_K", SqlDbType.Decimal).Value = _MA_Radf_K;
            cmd.Parameters.AddWithValue("_MA_Radf_K_Az", SqlDbType.Decimal).Value = _MA_Radf_K_Az;
            cmd.Parameters.AddWithValue("_AV_Radf_K", SqlDbType.Decimal).Value = _AV_Radf_K;
            cmd.Parameters.AddWithValue("_AV_Radf_K_Az", SqlDbType.Decimal).Value = _AV_Radf_K_Az;
            cmd.Parameters.AddWithValue("_M_AV_Radf_K", SqlDbType.Decimal).Value = _M_AV_Radf_K;
            cmd.Parameters.AddWithValue("_M_AV_Radf_K_Az", SqlDbType.Decimal).Value = _M_AV_Radf_K_Az;
            cmd.Parameters.AddWithValue("_V_Asl", SqlDbType.Decimal).Value = _V_Asl;
            cmd.Parameters.AddWithValue("_V_Fare", SqlDbType.Decimal).Value = _V_Fare;
            cmd.Parameters.AddWithValue("_M_KHLS", SqlDbType.Decimal).Value = _M_KHLS;
            cmd.Parameters.AddWithValue("_M_KHLS_Az", SqlDbType.Decimal).Value = _M_KHLS_Az;

            // Here positive or negative infinity and NaN are replaced with 0, for the six issued
            // and remaining values. A value such as a quantity divided by zero therefore reaches the
            // database as 0.
            if (Double.IsInfinity(_Tedad_Sadere) || Double.IsNaN(_Tedad_Sadere))
                cmd.Parameters.AddWithValue("_Tedad_Sadere", SqlDbType.Decimal).Value = 0;
            else
                cmd.Parameters.AddWithValue("_Tedad_Sadere", SqlDbType.Decimal).Value = _Tedad_Sadere;
            // Each guard tests only its own field. For example, -3.0 / 0.0 is negative infinity
            // and 7.0 / 0.0 is positive infinity. Either value in _Fi_Sadere is sent as 0, while a
            // finite 12.5 is sent unchanged, and the other five values keep their own results.
            if (Double.IsInfinity(_Fi_Sadere) || Double.IsNaN(_Fi_Sadere))
                cmd.Parameters.AddWithValue("_Fi_Sadere", SqlDbType.Decimal).Value = 0;
            else
                cmd.Parameters.AddWithValue("_Fi_Sadere", SqlDbType.Decimal).Value = _Fi_Sadere;
            // In the replacement branch the value is the int literal 0, so that parameter is
            // inferred as Int rather than Float. The column receives 0 either way, and the finite
            // branch still sends the double itself.
            if (Double.IsInfinity(_Mablagh_Sadere) || Double.IsNaN(_Mablagh_Sadere))
                cmd.Parameters.AddWithValue("_Mablagh_Sadere", SqlDbType.Decimal).Value = 0;
            else
                cmd.Parameters.AddWithValue("_Mablagh_Sadere", SqlDbType.Decimal).Value = _Mablagh_Sadere;
            // The remaining-stock trio gets the same check. Double.IsInfinity covers both signs,
            // so a product that overflows the double range, and so becomes infinity, is also
            // stored as 0 rather than being passed to SqlClient.
            if (Double.IsInfinity(_Mnd_Megdar) || Double.IsNaN(_Mnd_Megdar))
                cmd.Parameters.AddWithValue("_Mnd_Megdar", SqlDbType.Decimal).Value = 0;
            else
                cmd.Parameters.AddWithValue("_Mnd_Megdar", SqlDbType.Decimal).Value = _Mnd_Megdar;
            if (Double.IsInfinity(_Mnd_Fi) || Double.IsNaN(_Mnd_Fi))
                cmd.Parameters.AddWithValue("_Mnd_Fi", SqlDbType.Decimal).Value = 0;
            else
                cmd.Parameters.AddWithValue("_Mnd_Fi", SqlDbType.Decimal).Value = _Mnd_Fi;
            if (Double.IsInfinity(_Mnd_Mablagh) || Double.IsNaN(_Mnd_Mablagh))
                cmd.Parameters.AddWithValue("_Mnd_Mablagh", SqlDbType.Decimal).Value = 0;
            else
                cmd.Parameters.AddWithValue("_Mnd_Mablagh", SqlDbType.Decimal).Value = _Mnd_Mablagh;

            // _jj and _Spnd_tbl_F are bools, so they arrive as Bit values of 1 or 0. A new
            // instance sends 0 for both unless the caller sets them.
            cmd.Parameters.AddWithValue("_jj", SqlDbType.Bit).Value = _jj;
            // _ID_tbl_F links the new line to its header. Its default 0 is sent as it is if the
            // caller never sets it, so the line is then stored with header key 0.
            cmd.Parameters.AddWithValue("_ID_tbl_F", SqlDbType.BigInt).Value = _ID_tbl_F;
            // If _Type_tbl_F is still null, the parameter carries a C# null rather than
            // DBNull.Value. SqlClient then reports the parameter as not supplied instead of
            // inserting NULL. The same holds in every method that binds this field.
            cmd.Parameters.AddWithValue("_Type_tbl_F", SqlDbType.NVarChar).Value = _Type_tbl_F;
            cmd.Parameters.AddWithValue("_Spnd_tbl_F", SqlDbType.Bit).Value = _Spnd_tbl_F;
            cmd.Parameters.AddWithValue("_ID_tbl_F_Aglm_Ref_Sofa_Tld", SqlDbType.BigInt).Value = _ID_tbl_F_Aglm_Ref_Sofa_Tld;
            // The year comes from the global setting, so a line is always filed under the
            // financial year currently open, whatever _ID_tbl_SalMaly holds.
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;

            // Clearing the parameters after the call lets the same cmd be reused for the next
            // statement without a duplicate-name error.
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Rewrites every value column of one line, found by key, and also writes jj and
        /// Spnd_tbl_F. It does not change ID_tbl_F, Type_tbl_F, ID_tbl_F_Aglm_Ref_Sofa_Tld or
        /// ID_tbl_SalMaly, so the line stays on the same invoice and in the same year. There is no
        /// filter on the year.
        /// </summary>
        public void Update()
        {
            // Same connection handling as Insert: open, bind, run, clear, close. There is no
            // catch, so a failure propagates to the caller with the parameters still on cmd and
            // the connection not closed by this method.
            connect();
            // The SET list names 34 columns: the 32 value columns of Insert, plus jj and
            // Spnd_tbl_F. With _ID_tbl_F_Aglm at its default 0, the WHERE clause matches only a
            // row whose key is 0. An instance that was filled for Insert and then passed here
            // therefore changes no row unless such a key exists.
            string query = @"update tbl_F_Aglm set ID_tbl_Kala=@_ID_tbl_Kala,
                                                 ID_tbl_Anbar=@_ID_tbl_Anbar,
                                                 ID_tblVahede_Kala=@_ID_tblVahede_Kala,
                                                 Tedad=@_Tedad,
                                                 Fi_Bed_Haz=@_Fi_Bed_Haz,
                                                 Fi_Bed_Haz_Az=@_Fi_Bed_Haz_Az,
                                                 Fi_Ba_Takh=@_Fi_Ba_Takh,
                                                 Fi_Ba_Takh_Az=@_Fi_Ba_Takh_Az,
                                                 Fi_Ba_Haz=@_Fi_Ba_Haz,
                                                 Fi_Ba_Haz_Az=@_Fi_Ba_Haz_Az,
                                                 M_T_Radf_K=@_M_T_Radf_K,
                                                 M_T_Radf_K_Az=@_M_T_Radf_K_Az,
                                                 D_T_Radf_K=@_D_T_Radf_K,
                                                 M_T_Radf_K2=@_M_T_Radf_K2,
                                                 M_T_Radf_K_Az2=@_M_T_Radf_K_Az2,
                                                 D_T_Radf_K2=@_D_T_Radf_K2,
                                                 MA_Radf_K=@_MA_Radf_K,
                                                 MA_Radf_K_Az=@_MA_Radf_K_Az,
                                                 AV_Radf_K=@_AV_Radf_K,
                                                 AV_Radf_K_Az=@_AV_Radf_K_Az,
                                                 M_AV_Radf_K=@_M_AV_Radf_K,
                                                 M_AV_Radf_K_Az=@_M_AV_Radf_K_Az,
                                                 V_Asl=@_V_Asl,
                                                 V_Fare=@_V_Fare,
                                                 M_KHLS=@_M_KHLS,
                                                 M_KHLS_Az=@_M_KHLS_Az,
                                                 Tedad_Sadere=@_Tedad_Sadere,Fi_Sadere=@_Fi_Sadere,Mablagh_Sadere=@_Mablagh_Sadere,
                                                 Mnd_Megdar=@_Mnd_Megdar,Mnd_Fi=@_Mnd_Fi,Mnd_Mablagh=@_Mnd_Mablagh,
                                                 jj=@_jj,
                                                 Spnd_tbl_F=@_Spnd_tbl_F
                                                 where ID_tbl_F_Aglm=@_ID_tbl_F_Aglm";

            cmd.Parameters.AddWithValue("_ID_tbl_F_Aglm", SqlDbType.BigInt).Value = _ID_tbl_F_Aglm;
            cmd.Parameters.AddWithValue("_ID_tbl_Kala", SqlDbType.BigInt).Value = _ID_tbl_Kala;
            cmd.Parameters.AddWithValue("_ID_tbl_Anbar", SqlDbType.Int).Value = _ID_tbl_Anbar;
            cmd.Parameters.AddWithValue("_ID_tblVahede_Kala", SqlDbType.Int).Value = _ID_tblVahede_Kala;
            cmd.Parameters.AddWithValue("_Tedad", SqlDbType.Decimal).Value = _Tedad;
            cmd.Parameters.AddWithValue("_Fi_Bed_Haz", SqlDbType.Decimal).Value = _Fi_Bed_Haz;
            cmd.Parameters.AddWithValue("_Fi_Bed_Haz_Az", SqlDbType.Decimal).Value = _Fi_Bed_Haz_Az;
            cmd.Parameters.AddWithValue("_Fi_Ba_Takh", SqlDbType.Decimal).Value = _Fi_Ba_Takh;
            cmd.Parameters.AddWithValue("_Fi_Ba_Takh_Az", SqlDbType.Decimal).Value = _Fi_Ba_Takh_Az;
            cmd.Parameters.AddWithValue("_Fi_Ba_Haz", SqlDbType.Decimal).Value = _Fi_Ba_Haz;
            cmd.Parameters.AddWithValue("_Fi_Ba_Haz_Az", SqlDbType.Decimal).Value = _Fi_Ba_Haz_Az;
            cmd.Parameters.AddWithValue("_M_T_Radf_K", SqlDbType.Decimal).Value = _M_T_Radf_K;
            cmd.Parameters.AddWithValue("_M_T_Radf_K_Az", SqlDbType.Decimal).Value = _M_T_Radf_K_Az;
            cmd.Parameters.AddWithValue("_D_T_Radf_K", SqlDbType.Decimal).Value = _D_T_Radf_K;
            cmd.Parameters.AddWithValue("_M_T_Radf_K2", SqlDbType.Decimal).Value = _M_T_Radf_K2;
            cmd.Parameters.AddWithValue("_M_T_Radf_K_Az2", SqlDbType.Decimal).Value = _M_T_Radf_K_Az2;
            cmd.Parameters.AddWithValue("_D_T_Radf_K2", SqlDbType.Decimal).Value = _D_T_Radf_K2;
            cmd.Parameters.AddWithValue("_MA_Radf_K", SqlDbType.Decimal).Value = _MA_Radf_K;
            cmd.Parameters.AddWithValue("_MA_Radf_K_Az", SqlDbType.Decimal).Value = _MA_Radf_K_Az;
            cmd.Parameters.AddWithValue("_AV_Radf_K", SqlDbType.Decimal).Value = _AV_Radf_K;
            cmd.Parameters.AddWithValue("_AV_Radf_K_Az", SqlDbType.Decimal).Value = _AV_Radf_K_Az;
            cmd.Parameters.AddWithValue("_M_AV_Radf_K", SqlDbType.Decimal).Value = _M_AV_Radf_K;
            cmd.Parameters.AddWithValue("_M_AV_Radf_K_Az", SqlDbType.Decimal).Value = _M_AV_Radf_K_Az;
            cmd.Parameters.AddWithValue("_V_Asl", SqlDbType.Decimal).Value = _V_Asl;
            cmd.Parameters.AddWithValue("_V_Fare", SqlDbType.Decimal).Value = _V_Fare;
            cmd.Parameters.AddWithValue("_M_KHLS", SqlDbType.Decimal).Value = _M_KHLS;
            cmd.Parameters.AddWithValue("_M_KHLS_Az", SqlDbType.Decimal).Value = _M_KHLS_Az;

            // From here on, both infinity and NaN are replaced with 0. For example, 0.0/0.0 is NaN
            // and would be stored as 0.
            if (Double.IsInfinity(_Tedad_Sadere) || Double.IsNaN(_Tedad_Sadere))
                cmd.Parameters.AddWithValue("_Tedad_Sadere", SqlDbType.Decimal).Value = 0;
            else
                cmd.Parameters.AddWithValue("_Tedad_Sadere", SqlDbType.Decimal).Value = _Tedad_Sadere;
            if (Double.IsInfinity(_Fi_Sadere) || Double.IsNaN(_Fi_Sadere))
                cmd.Parameters.AddWithValue("_Fi_Sadere", SqlDbType.Decimal).Value = 0;
            else
                cmd.Parameters.AddWithValue("_Fi_Sadere", SqlDbType.Decimal).Value = _Fi_Sadere;
            if (Double.IsInfinity(_Mablagh_Sadere) || Double.IsNaN(_Mablagh_Sadere))
                cmd.Parameters.AddWithValue("_Mablagh_Sadere", SqlDbType.Decimal).Value = 0;
            else
                cmd.Parameters.AddWithValue("_Mablagh_Sadere", SqlDbType.Decimal).Value = _Mablagh_Sadere;
            if (Double.IsInfinity(_Mnd_Megdar) || Double.IsNaN(_Mnd_Megdar))
                cmd.Parameters.AddWithValue("_Mnd_Megdar", SqlDbType.Decimal).Value = 0;
            else
                cmd.Parameters.AddWithValue("_Mnd_Megdar", SqlDbType.Decimal).Value = _Mnd_Megdar;
            if (Double.IsInfinity(_Mnd_Fi) || Double.IsNaN(_Mnd_Fi))
                cmd.Parameters.AddWithValue("_Mnd_Fi", SqlDbType.Decimal).Value = 0;
            else
                cmd.Parameters.AddWithValue("_Mnd_Fi", SqlDbType.Decimal).Value = _Mnd_Fi;
            if (Double.IsInfinity(_Mnd_Mablagh) || Double.IsNaN(_Mnd_Mablagh))
                cmd.Parameters.AddWithValue("_Mnd_Mablagh", SqlDbType.Decimal).Value = 0;
            else
                cmd.Parameters.AddWithValue("_Mnd_Mablagh", SqlDbType.Decimal).Value = _Mnd_Mablagh;

            // jj and Spnd_tbl_F are the last two entries of the SET list. Among the plain by-key
            // full updates, only this method and Update8 write jj; Update4 and Update5 leave it as
            // stored.
            cmd.Parameters.AddWithValue("_jj", SqlDbType.Bit).Value = _jj;
            cmd.Parameters.AddWithValue("_Spnd_tbl_F", SqlDbType.Bit).Value = _Spnd_tbl_F;

            // docommand receives only the SQL text. The parameters travel on the shared cmd
            // object, so they must be bound before this call and removed after it. A leftover name
            // from this statement would be present when the next method on the same instance binds
            // its own.
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Writes only the three remaining-stock columns of one line. The row must belong to the
        /// current global year, or nothing is updated. Errors are shown in a message box and are
        /// not rethrown, so the caller cannot tell that the update failed.
        /// </summary>
        public void Update1()
        {
            // The try wraps the whole body, including connect. A failure to open the connection is
            // shown in the same message box as a failure of the statement itself, and the method
            // then returns normally.
            try
            {
                connect();
                // Only the three remaining-stock columns change. For example, with key 55 and
                // global year 4, the row is updated only if its ID_tbl_SalMaly is 4. A row with
                // key 55 stored under year 3 is left alone, and the statement simply affects zero
                // rows.
                string query = @"update tbl_F_Aglm set Mnd_Megdar=@_Mnd_Megdar,
                                                 Mnd_Fi=@_Mnd_Fi,
                                                 Mnd_Mablagh=@_Mnd_Mablagh
                                                 where ID_tbl_F_Aglm=@_ID_tbl_F_Aglm and ID_tbl_SalMaly=@_ID_tbl_SalMaly";
                cmd.Parameters.AddWithValue("_ID_tbl_F_Aglm", SqlDbType.BigInt).Value = _ID_tbl_F_Aglm;
                // The year is read from GlobalVars when this line runs. If the global year changes
                // between filling the fields and calling the method, a different set of rows can
                // match.
                cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                if (Double.IsInfinity(_Mnd_Megdar) || Double.IsNaN(_Mnd_Megdar))
                    cmd.Parameters.AddWithValue("_Mnd_Megdar", SqlDbType.Decimal).Value = 0;
                else
                    cmd.Parameters.AddWithValue("_Mnd_Megdar", SqlDbType.Decimal).Value = _Mnd_Megdar;
                if (Double.IsInfinity(_Mnd_Fi) || Double.IsNaN(_Mnd_Fi))
                    cmd.Parameters.AddWithValue("_Mnd_Fi", SqlDbType.Decimal).Value = 0;
                else
                    cmd.Parameters.AddWithValue("_Mnd_Fi", SqlDbType.Decimal).Value = _Mnd_Fi;
                if (Double.IsInfinity(_Mnd_Mablagh) || Double.IsNaN(_Mnd_Mablagh))
                    cmd.Parameters.AddWithValue("_Mnd_Mablagh", SqlDbType.Decimal).Value = 0;
                else
                    cmd.Parameters.AddWithValue("_Mnd_Mablagh", SqlDbType.Decimal).Value = _Mnd_Mablagh;              
                // If docommand throws, the Parameters.Clear and disconnect below are skipped and
                // control goes straight to the catch block. The parameters bound so far then stay
                // on cmd.
                docommand(query);
                cmd.Parameters.Clear();
                disconnect();
            }
            catch (Exception ex)
            {
                // The message box carries the exception text in Persian right-to-left layout.
                // Execution then continues as if the update had finished.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Writes the issued price and amount and the three remaining-stock values for one line in
        /// the current year. _Tedad_Sadere is bound, but the SQL does not use it. Errors go to a
        /// message box and are not rethrown.
        /// </summary>
        public void Update2()
        {
            try
            {
                connect();
                // Unlike Update1, this also rewrites the issued price and amount, but not the
                // issued quantity. For example, with _Fi_Sadere 250 and _Mablagh_Sadere 1000, the
                // row gets exactly those two values plus the three remaining-stock values, while
                // Tedad_Sadere keeps its stored value.
                string query = @"update tbl_F_Aglm set Fi_Sadere=@_Fi_Sadere,
                                                 Mablagh_Sadere=@_Mablagh_Sadere,
                                                 Mnd_Megdar=@_Mnd_Megdar,
                                                 Mnd_Fi=@_Mnd_Fi,
                                                 Mnd_Mablagh=@_Mnd_Mablagh
                                                 where ID_tbl_F_Aglm=@_ID_tbl_F_Aglm and ID_tbl_SalMaly=@_ID_tbl_SalMaly";
                cmd.Parameters.AddWithValue("_ID_tbl_F_Aglm", SqlDbType.BigInt).Value = _ID_tbl_F_Aglm;
                cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                // Extra parameters that the SQL text does not name are accepted by SqlClient
                // without error.
                if (Double.IsInfinity(_Tedad_Sadere) || Double.IsNaN(_Tedad_Sadere))
                    cmd.Parameters.AddWithValue("_Tedad_Sadere", SqlDbType.Decimal).Value = 0;
                else
                    cmd.Parameters.AddWithValue("_Tedad_Sadere", SqlDbType.Decimal).Value = _Tedad_Sadere;
                if (Double.IsInfinity(_Fi_Sadere) || Double.IsNaN(_Fi_Sadere))
                    cmd.Parameters.AddWithValue("_Fi_Sadere", SqlDbType.Decimal).Value = 0;
                else
                    cmd.Parameters.AddWithValue("_Fi_Sadere", SqlDbType.Decimal).Value = _Fi_Sadere;
                if (Double.IsInfinity(_Mablagh_Sadere) || Double.IsNaN(_Mablagh_Sadere))
                    cmd.Parameters.AddWithValue("_Mablagh_Sadere", SqlDbType.Decimal).Value = 0;
                else
                    cmd.Parameters.AddWithValue("_Mablagh_Sadere", SqlDbType.Decimal).Value = _Mablagh_Sadere;
                if (Double.IsInfinity(_Mnd_Megdar) || Double.IsNaN(_Mnd_Megdar))
                    cmd.Parameters.AddWithValue("_Mnd_Megdar", SqlDbType.Decimal).Value = 0;
                else
                    cmd.Parameters.AddWithValue("_Mnd_Megdar", SqlDbType.Decimal).Value = _Mnd_Megdar;
                if (Double.IsInfinity(_Mnd_Fi) || Double.IsNaN(_Mnd_Fi))
                    cmd.Parameters.AddWithValue("_Mnd_Fi", SqlDbType.Decimal).Value = 0;
                else
                    cmd.Parameters.AddWithValue("_Mnd_Fi", SqlDbType.Decimal).Value = _Mnd_Fi;
                if (Double.IsInfinity(_Mnd_Mablagh) || Double.IsNaN(_Mnd_Mablagh))
                    cmd.Parameters.AddWithValue("_Mnd_Mablagh", SqlDbType.Decimal).Value = 0;
                else
                    cmd.Parameters.AddWithValue("_Mnd_Mablagh", SqlDbType.Decimal).Value = _Mnd_Mablagh;
                // On success, the unused _Tedad_Sadere parameter is cleared together with the
                // others, so it does not carry over to the next statement on cmd.
                docommand(query);
                cmd.Parameters.Clear();
                disconnect();
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Updates lines matched by invoice, type, goods, warehouse and current year, not by key.
        /// If one invoice has several lines with the same goods and warehouse, all of them get the
        /// same values. The _Az columns and jj are not touched.
        /// </summary>
        public void Update3()
        {
            // There is no try block here. Errors from connect or docommand propagate to the
            // caller, as in Insert and Update.
            connect();
            // ID_tbl_Kala and ID_tbl_Anbar are set to the same values the WHERE clause filters on,
            // so this statement can never move a line to other goods or another warehouse.
            string query = @"update tbl_F_Aglm set ID_tbl_Kala=@_ID_tbl_Kala,
                                                 ID_tbl_Anbar=@_ID_tbl_Anbar,
                                                 ID_tblVahede_Kala=@_ID_tblVahede_Kala,
                                                 Tedad=@_Tedad,
                                                 Fi_Bed_Haz=@_Fi_Bed_Haz,
                                                 Fi_Ba_Takh=@_Fi_Ba_Takh,
                                                 Fi_Ba_Haz=@_Fi_Ba_Haz,
                                                 M_T_Radf_K=@_M_T_Radf_K,
                                                 D_T_Radf_K=@_D_T_Radf_K,
                                                 MA_Radf_K=@_MA_Radf_K,
                                                 M_T_Radf_K2=@_M_T_Radf_K2,
                                                 D_T_Radf_K2=@_D_T_Radf_K2,
                                                 AV_Radf_K=@_AV_Radf_K,
                                                 M_AV_Radf_K=@_M_AV_Radf_K,
                                                 V_Asl=@_V_Asl,
                                                 V_Fare=@_V_Fare,
                                                 M_KHLS=@_M_KHLS,
                                                 Tedad_Sadere=@_Tedad_Sadere,Fi_Sadere=@_Fi_Sadere,Mablagh_Sadere=@_Mablagh_Sadere,
                                                 Mnd_Megdar=@_Mnd_Megdar,Mnd_Fi=@_Mnd_Fi,Mnd_Mablagh=@_Mnd_Mablagh,
                                                 Spnd_tbl_F=@_Spnd_tbl_F
                                                 where ID_tbl_F=@_ID_tbl_F
                                                 AND   Type_tbl_F=@_Type_tbl_F
                                                 AND   ID_tbl_Kala=@_ID_tbl_Kala
                                                 AND   ID_tbl_Anbar=@_ID_tbl_Anbar
                                                 AND   ID_tbl_SalMaly=@_ID_tbl_SalMaly";

            // _ID_tbl_Kala and _ID_tbl_Anbar each feed one SET placeholder and one WHERE
            // placeholder through a single parameter. One named parameter may be referenced more
            // than once in the text, so one AddWithValue per name is enough.
            cmd.Parameters.AddWithValue("_ID_tbl_Kala", SqlDbType.BigInt).Value = _ID_tbl_Kala;
            cmd.Parameters.AddWithValue("_ID_tbl_Anbar", SqlDbType.Int).Value = _ID_tbl_Anbar;
            cmd.Parameters.AddWithValue("_ID_tblVahede_Kala", SqlDbType.Int).Value = _ID_tblVahede_Kala;
            cmd.Parameters.AddWithValue("_Tedad", SqlDbType.Decimal).Value = _Tedad;
            cmd.Parameters.AddWithValue("_Fi_Bed_Haz", SqlDbType.Decimal).Value = _Fi_Bed_Haz;
            cmd.Parameters.AddWithValue("_Fi_Ba_Takh", SqlDbType.Decimal).Value = _Fi_Ba_Takh;
            cmd.Parameters.AddWithValue("_Fi_Ba_Haz", SqlDbType.Decimal).Value = _Fi_Ba_Haz;
            cmd.Parameters.AddWithValue("_M_T_Radf_K", SqlDbType.Decimal).Value = _M_T_Radf_K;
            cmd.Parameters.AddWithValue("_D_T_Radf_K", SqlDbType.Decimal).Value = _D_T_Radf_K;
            cmd.Parameters.AddWithValue("_M_T_Radf_K2", SqlDbType.Decimal).Value = _M_T_Radf_K2;
            cmd.Parameters.AddWithValue("_D_T_Radf_K2", SqlDbType.Decimal).Value = _D_T_Radf_K2;
            cmd.Parameters.AddWithValue("_MA_Radf_K", SqlDbType.Decimal).Value = _MA_Radf_K;
            cmd.Parameters.AddWithValue("_AV_Radf_K", SqlDbType.Decimal).Value = _AV_Radf_K;
            cmd.Parameters.AddWithValue("_M_AV_Radf_K", SqlDbType.Decimal).Value = _M_AV_Radf_K;
            cmd.Parameters.AddWithValue("_V_Asl", SqlDbType.Decimal).Value = _V_Asl;
            cmd.Parameters.AddWithValue("_V_Fare", SqlDbType.Decimal).Value = _V_Fare;
            cmd.Parameters.AddWithValue("_M_KHLS", SqlDbType.Decimal).Value = _M_KHLS;

            if (Double.IsInfinity(_Tedad_Sadere) || Double.IsNaN(_Tedad_Sadere))
                cmd.Parameters.AddWithValue("_Tedad_Sadere", SqlDbType.Decimal).Value = 0;
            else
                cmd.Parameters.AddWithValue("_Tedad_Sadere", SqlDbType.Decimal).Value = _Tedad_Sadere;
            if (Double.IsInfinity(_Fi_Sadere) || Double.IsNaN(_Fi_Sadere))
                cmd.Parameters.AddWithValue("_Fi_Sadere", SqlDbType.Decimal).Value = 0;
            else
                cmd.Parameters.AddWithValue("_Fi_Sadere", SqlDbType.Decimal).Value = _Fi_Sadere;
            if (Double.IsInfinity(_Mablagh_Sadere) || Double.IsNaN(_Mablagh_Sadere))
                cmd.Parameters.AddWithValue("_Mablagh_Sadere", SqlDbType.Decimal).Value = 0;
            else
                cmd.Parameters.AddWithValue("_Mablagh_Sadere", SqlDbType.Decimal).Value = _Mablagh_Sadere;
            if (Double.IsInfinity(_Mnd_Megdar) || Double.IsNaN(_Mnd_Megdar))
                cmd.Parameters.AddWithValue("_Mnd_Megdar", SqlDbType.Decimal).Value = 0;
            else
                cmd.Parameters.AddWithValue("_Mnd_Megdar", SqlDbType.Decimal).Value = _Mnd_Megdar;
            if (Double.IsInfinity(_Mnd_Fi) || Double.IsNaN(_Mnd_Fi))
                cmd.Parameters.AddWithValue("_Mnd_Fi", SqlDbType.Decimal).Value = 0;
            else
                cmd.Parameters.AddWithValue("_Mnd_Fi", SqlDbType.Decimal).Value = _Mnd_Fi;
            if (Double.IsInfinity(_Mnd_Mablagh) || Double.IsNaN(_Mnd_Mablagh))
                cmd.Parameters.AddWithValue("_Mnd_Mablagh", SqlDbType.Decimal).Value = 0;
            else
                cmd.Parameters.AddWithValue("_Mnd_Mablagh", SqlDbType.Decimal).Value = _Mnd_Mablagh;

            // _ID_tbl_F, _Type_tbl_F and the global year are bound only for the WHERE clause. This
            // statement sets no header-link or year column.
            cmd.Parameters.AddWithValue("_Spnd_tbl_F", SqlDbType.Bit).Value = _Spnd_tbl_F;
            cmd.Parameters.AddWithValue("_ID_tbl_F", SqlDbType.BigInt).Value = _ID_tbl_F;
            cmd.Parameters.AddWithValue("_Type_tbl_F", SqlDbType.NVarChar).Value = _Type_tbl_F;
            // Example: header 10 with its type, goods 7 and warehouse 2, with two stored lines
            // whose Tedad is 3 and 5. With _Tedad set to 4, both rows end with Tedad 4 and
            // identical prices. A line for goods 7 in warehouse 9 on the same header is not
            // touched.
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
              
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Full update by key that writes the _Az columns and Tedad_Sadere but leaves Fi_Sadere,
        /// Mablagh_Sadere, the remaining-stock columns and jj unchanged.
        /// </summary>
        public void Update4()
        {
            connect();
            // The SET list has 28 columns: the 26 value columns from ID_tbl_Kala through
            // M_KHLS_Az, plus Tedad_Sadere and Spnd_tbl_F. The key alone finds the row, so a line
            // of any year can be changed. Because every _Az column is sent, the _Az fields must
            // hold the line's own values when this runs.
            string query = @"update tbl_F_Aglm set ID_tbl_Kala=@_ID_tbl_Kala,
                                                 ID_tbl_Anbar=@_ID_tbl_Anbar,
                                                 ID_tblVahede_Kala=@_ID_tblVahede_Kala,
                                                 Tedad=@_Tedad,
                                                 Fi_Bed_Haz=@_Fi_Bed_Haz,
                                                 Fi_Bed_Haz_Az=@_Fi_Bed_Haz_Az,
                                                 Fi_Ba_Takh=@_Fi_Ba_Takh,
                                                 Fi_Ba_Takh_Az=@_Fi_Ba_Takh_Az,
                                                 Fi_Ba_Haz=@_Fi_Ba_Haz,
                                                 Fi_Ba_Haz_Az=@_Fi_Ba_Haz_Az,
                                                 M_T_Radf_K=@_M_T_Radf_K,
                                                 M_T_Radf_K_Az=@_M_T_Radf_K_Az,
                                                 D_T_Radf_K=@_D_T_Radf_K,
                                                 M_T_Radf_K2=@_M_T_Radf_K2,
                                                 M_T_Radf_K_Az2=@_M_T_Radf_K_Az2,
                                                 D_T_Radf_K2=@_D_T_Radf_K2,
                                                 MA_Radf_K=@_MA_Radf_K,
                                                 MA_Radf_K_Az=@_MA_Radf_K_Az,
                                                 AV_Radf_K=@_AV_Radf_K,
                                                 AV_Radf_K_Az=@_AV_Radf_K_Az,
                                                 M_AV_Radf_K=@_M_AV_Radf_K,
                                                 M_AV_Radf_K_Az=@_M_AV_Radf_K_Az,
                                                 V_Asl=@_V_Asl,
                                                 V_Fare=@_V_Fare,
                                                 M_KHLS=@_M_KHLS,
                                                 M_KHLS_Az=@_M_KHLS_Az,
                                                 Tedad_Sadere=@_Tedad_Sadere,
                                                 Spnd_tbl_F=@_Spnd_tbl_F
                                                 where ID_tbl_F_Aglm=@_ID_tbl_F_Aglm";

            cmd.Parameters.AddWithValue("_ID_tbl_F_Aglm", SqlDbType.BigInt).Value = _ID_tbl_F_Aglm;
            cmd.Parameters.AddWithValue("_ID_tbl_Kala", SqlDbType.BigInt).Value = _ID_tbl_Kala;
            cmd.Parameters.AddWithValue("_ID_tbl_Anbar", SqlDbType.Int).Value = _ID_tbl_Anbar;
            cmd.Parameters.AddWithValue("_ID_tblVahede_Kala", SqlDbType.Int).Value = _ID_tblVahede_Kala;
            cmd.Parameters.AddWithValue("_Tedad", SqlDbType.Decimal).Value = _Tedad;
            cmd.Parameters.AddWithValue("_Fi_Bed_Haz", SqlDbType.Decimal).Value = _Fi_Bed_Haz;
            cmd.Parameters.AddWithValue("_Fi_Bed_Haz_Az", SqlDbType.Decimal).Value = _Fi_Bed_Haz_Az;
            cmd.Parameters.AddWithValue("_Fi_Ba_Takh", SqlDbType.Decimal).Value = _Fi_Ba_Takh;
            cmd.Parameters.AddWithValue("_Fi_Ba_Takh_Az", SqlDbType.Decimal).Value = _Fi_Ba_Takh_Az;
            cmd.Parameters.AddWithValue("_Fi_Ba_Haz", SqlDbType.Decimal).Value = _Fi_Ba_Haz;
            cmd.Parameters.AddWithValue("_Fi_Ba_Haz_Az", SqlDbType.Decimal).Value = _Fi_Ba_Haz_Az;
            cmd.Parameters.AddWithValue("_M_T_Radf_K", SqlDbType.Decimal).Value = _M_T_Radf_K;
            cmd.Parameters.AddWithValue("_M_T_Radf_K_Az", SqlDbType.Decimal).Value = _M_T_Radf_K_Az;
            cmd.Parameters.AddWithValue("_D_T_Radf_K", SqlDbType.Decimal).Value = _D_T_Radf_K;
            cmd.Parameters.AddWithValue("_M_T_Radf_K2", SqlDbType.Decimal).Value = _M_T_Radf_K2;
            cmd.Parameters.AddWithValue("_M_T_Radf_K_Az2", SqlDbType.Decimal).Value = _M_T_Radf_K_Az2;
            cmd.Parameters.AddWithValue("_D_T_Radf_K2", SqlDbType.Decimal).Value = _D_T_Radf_K2;
            cmd.Parameters.AddWithValue("_MA_Radf_K", SqlDbType.Decimal).Value = _MA_Radf_K;
            cmd.Parameters.AddWithValue("_MA_Radf_K_Az", SqlDbType.Decimal).Value = _MA_Radf_K_Az;
            cmd.Parameters.AddWithValue("_AV_Radf_K", SqlDbType.Decimal).Value = _AV_Radf_K;
            cmd.Parameters.AddWithValue("_AV_Radf_K_Az", SqlDbType.Decimal).Value = _AV_Radf_K_Az;
            cmd.Parameters.AddWithValue("_M_AV_Radf_K", SqlDbType.Decimal).Value = _M_AV_Radf_K;
            cmd.Parameters.AddWithValue("_M_AV_Radf_K_Az", SqlDbType.Decimal).Value = _M_AV_Radf_K_Az;
            cmd.Parameters.AddWithValue("_V_Asl", SqlDbType.Decimal).Value = _V_Asl;
            cmd.Parameters.AddWithValue("_V_Fare", SqlDbType.Decimal).Value = _V_Fare;
            cmd.Parameters.AddWithValue("_M_KHLS", SqlDbType.Decimal).Value = _M_KHLS;
            cmd.Parameters.AddWithValue("_M_KHLS_Az", SqlDbType.Decimal).Value = _M_KHLS_Az;
            // Unlike the other updates, this one sends _Tedad_Sadere as it is, with no replacement
            // of infinity or NaN.
            cmd.Parameters.AddWithValue("_Tedad_Sadere", SqlDbType.Decimal).Value = _Tedad_Sadere;
            // Spnd_tbl_F is written here as well. A caller that only wants to change prices must
            // still set _Spnd_tbl_F to the line's current flag, or the stored flag is overwritten
            // with whatever the field holds, which is false on a new instance.
            cmd.Parameters.AddWithValue("_Spnd_tbl_F", SqlDbType.Bit).Value = _Spnd_tbl_F;
   
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Update by key of the base price and tax columns and the three issued values. The _Az
        /// columns, remaining stock and jj keep what is stored.
        /// </summary>
        public void Update5()
        {
            connect();
            // The SET list has 21 columns and the key selects the row. The columns are the same as
            // Update3's without the remaining-stock trio. In effect it is the by-key counterpart
            // of Update3, which finds rows by header, goods and warehouse instead.
            string query = @"update tbl_F_Aglm set ID_tbl_Kala=@_ID_tbl_Kala,
                                                 ID_tbl_Anbar=@_ID_tbl_Anbar,
                                                 ID_tblVahede_Kala=@_ID_tblVahede_Kala,
                                                 Tedad=@_Tedad,
                                                 Fi_Bed_Haz=@_Fi_Bed_Haz,
                                                 Fi_Ba_Takh=@_Fi_Ba_Takh,
                                                 Fi_Ba_Haz=@_Fi_Ba_Haz,
                                                 M_T_Radf_K=@_M_T_Radf_K,
                                                 D_T_Radf_K=@_D_T_Radf_K,
                                                 M_T_Radf_K2=@_M_T_Radf_K2,
                                                 D_T_Radf_K2=@_D_T_Radf_K2,
                                                 MA_Radf_K=@_MA_Radf_K,
                                                 AV_Radf_K=@_AV_Radf_K,
                                                 M_AV_Radf_K=@_M_AV_Radf_K,
                                                 V_Asl=@_V_Asl,
                                                 V_Fare=@_V_Fare,
                                                 M_KHLS=@_M_KHLS,
                                                 Tedad_Sadere=@_Tedad_Sadere,
                                                 Fi_Sadere=@_Fi_Sadere,
                                                 Mablagh_Sadere=@_Mablagh_Sadere,
                                                 Spnd_tbl_F=@_Spnd_tbl_F
                                                 where ID_tbl_F_Aglm=@_ID_tbl_F_Aglm";

            cmd.Parameters.AddWithValue("_ID_tbl_F_Aglm", SqlDbType.BigInt).Value = _ID_tbl_F_Aglm;
            cmd.Parameters.AddWithValue("_ID_tbl_Kala", SqlDbType.BigInt).Value = _ID_tbl_Kala;
            cmd.Parameters.AddWithValue("_ID_tbl_Anbar", SqlDbType.Int).Value = _ID_tbl_Anbar;
            cmd.Parameters.AddWithValue("_ID_tblVahede_Kala", SqlDbType.Int).Value = _ID_tblVahede_Kala;
            cmd.Parameters.AddWithValue("_Tedad", SqlDbType.Decimal).Value = _Tedad;
            cmd.Parameters.AddWithValue("_Fi_Bed_Haz", SqlDbType.Decimal).Value = _Fi_Bed_Haz;
            cmd.Parameters.AddWithValue("_Fi_Ba_Takh", SqlDbType.Decimal).Value = _Fi_Ba_Takh;
            cmd.Parameters.AddWithValue("_Fi_Ba_Haz", SqlDbType.Decimal).Value = _Fi_Ba_Haz;
            cmd.Parameters.AddWithValue("_M_T_Radf_K", SqlDbType.Decimal).Value = _M_T_Radf_K;
            cmd.Parameters.AddWithValue("_D_T_Radf_K", SqlDbType.Decimal).Value = _D_T_Radf_K;
            cmd.Parameters.AddWithValue("_M_T_Radf_K2", SqlDbType.Decimal).Value = _M_T_Radf_K2;
            cmd.Parameters.AddWithValue("_D_T_Radf_K2", SqlDbType.Decimal).Value = _D_T_Radf_K2;
            cmd.Parameters.AddWithValue("_MA_Radf_K", SqlDbType.Decimal).Value = _MA_Radf_K;
            cmd.Parameters.AddWithValue("_AV_Radf_K", SqlDbType.Decimal).Value = _AV_Radf_K;
            cmd.Parameters.AddWithValue("_M_AV_Radf_K", SqlDbType.Decimal).Value = _M_AV_Radf_K;
            cmd.Parameters.AddWithValue("_V_Asl", SqlDbType.Decimal).Value = _V_Asl;
            cmd.Parameters.AddWithValue("_V_Fare", SqlDbType.Decimal).Value = _V_Fare;
            cmd.Parameters.AddWithValue("_M_KHLS", SqlDbType.Decimal).Value = _M_KHLS;
            cmd.Parameters.AddWithValue("_Spnd_tbl_F", SqlDbType.Bit).Value = _Spnd_tbl_F;

            if (Double.IsInfinity(_Tedad_Sadere) || Double.IsNaN(_Tedad_Sadere))
                cmd.Parameters.AddWithValue("_Tedad_Sadere", SqlDbType.Decimal).Value = 0;
            else
                cmd.Parameters.AddWithValue("_Tedad_Sadere", SqlDbType.Decimal).Value = _Tedad_Sadere;
            if (Double.IsInfinity(_Fi_Sadere) || Double.IsNaN(_Fi_Sadere))
                cmd.Parameters.AddWithValue("_Fi_Sadere", SqlDbType.Decimal).Value = 0;
            else
                cmd.Parameters.AddWithValue("_Fi_Sadere", SqlDbType.Decimal).Value = _Fi_Sadere;
            if (Double.IsInfinity(_Mablagh_Sadere) || Double.IsNaN(_Mablagh_Sadere))
                cmd.Parameters.AddWithValue("_Mablagh_Sadere", SqlDbType.Decimal).Value = 0;
            else
                cmd.Parameters.AddWithValue("_Mablagh_Sadere", SqlDbType.Decimal).Value = _Mablagh_Sadere;

            // As in the other plain methods without a try block, a failure here leaves the
            // parameters on cmd and skips disconnect.
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Rewrites the three unit price columns and the remaining stock of one line in the current
        /// year. Errors are shown in a message box and are not rethrown.
        /// </summary>
        public void Update7()
        {
            // As in Update1 and Update2, the try wraps the whole body, so the caller never sees an
            // exception from this method.
            try
            {
            connect();
            // Example: with _Fi_Bed_Haz 100, _Fi_Ba_Takh 90 and _Fi_Ba_Haz 99, those three values
            // and the remaining-stock values are written. Quantity, issued values, tax columns,
            // _Az columns and the flag all keep what is stored.
            string query = @"update tbl_F_Aglm set Fi_Bed_Haz=@_Fi_Bed_Haz,
                                                 Fi_Ba_Takh=@_Fi_Ba_Takh,
                                                 Fi_Ba_Haz=@_Fi_Ba_Haz,
                                                 Mnd_Fi=@_Mnd_Fi,
                                                 Mnd_Megdar=@_Mnd_Megdar,
                                                 Mnd_Mablagh=@_Mnd_Mablagh
                                                 where ID_tbl_F_Aglm=@_ID_tbl_F_Aglm and ID_tbl_SalMaly=@_ID_tbl_SalMaly";
            cmd.Parameters.AddWithValue("_ID_tbl_F_Aglm", SqlDbType.BigInt).Value = _ID_tbl_F_Aglm;
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            cmd.Parameters.AddWithValue("_Fi_Bed_Haz", SqlDbType.Decimal).Value = _Fi_Bed_Haz;
            cmd.Parameters.AddWithValue("_Fi_Ba_Takh", SqlDbType.Decimal).Value = _Fi_Ba_Takh;
            cmd.Parameters.AddWithValue("_Fi_Ba_Haz", SqlDbType.Decimal).Value = _Fi_Ba_Haz;
                // The three unit prices above are bound unchecked, while the remaining-stock
                // values from here on go through the infinity and NaN check. A NaN price therefore
                // reaches SqlClient, but a NaN remaining amount is stored as 0.
                if (Double.IsInfinity(_Mnd_Megdar) || Double.IsNaN(_Mnd_Megdar))
                    cmd.Parameters.AddWithValue("_Mnd_Megdar", SqlDbType.Decimal).Value = 0;
                else
                    cmd.Parameters.AddWithValue("_Mnd_Megdar", SqlDbType.Decimal).Value = _Mnd_Megdar;
                if (Double.IsInfinity(_Mnd_Fi) || Double.IsNaN(_Mnd_Fi))
                    cmd.Parameters.AddWithValue("_Mnd_Fi", SqlDbType.Decimal).Value = 0;
                else
                    cmd.Parameters.AddWithValue("_Mnd_Fi", SqlDbType.Decimal).Value = _Mnd_Fi;
                if (Double.IsInfinity(_Mnd_Mablagh) || Double.IsNaN(_Mnd_Mablagh))
                    cmd.Parameters.AddWithValue("_Mnd_Mablagh", SqlDbType.Decimal).Value = 0;
                else
                    cmd.Parameters.AddWithValue("_Mnd_Mablagh", SqlDbType.Decimal).Value = _Mnd_Mablagh;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
            }
            catch (Exception ex)
            {
                // Same message box as Update1. The exception is not rethrown, and any parameters
                // bound before the failure stay on cmd.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Same columns as Update4, plus jj. Fi_Sadere, Mablagh_Sadere and the remaining-stock
        /// columns keep their stored values.
        /// </summary>
        public void Update8()
        {
            connect();
            // The SET list has 29 columns and the key alone selects the row. A line of any year
            // can be changed, and the _Az columns are written from their fields as in Update4.
            string query = @"update tbl_F_Aglm set ID_tbl_Kala=@_ID_tbl_Kala,
                                                 ID_tbl_Anbar=@_ID_tbl_Anbar,
                                                 ID_tblVahede_Kala=@_ID_tblVahede_Kala,
                                                 Tedad=@_Tedad,
                                                 Fi_Bed_Haz=@_Fi_Bed_Haz,
                                                 Fi_Bed_Haz_Az=@_Fi_Bed_Haz_Az,
                                                 Fi_Ba_Takh=@_Fi_Ba_Takh,
                                                 Fi_Ba_Takh_Az=@_Fi_Ba_Takh_Az,
                                                 Fi_Ba_Haz=@_Fi_Ba_Haz,
                                                 Fi_Ba_Haz_Az=@_Fi_Ba_Haz_Az,
                                                 M_T_Radf_K=@_M_T_Radf_K,
                                                 M_T_Radf_K_Az=@_M_T_Radf_K_Az,
                                                 D_T_Radf_K=@_D_T_Radf_K,
                                                 M_T_Radf_K2=@_M_T_Radf_K2,
                                                 M_T_Radf_K_Az2=@_M_T_Radf_K_Az2,
                                                 D_T_Radf_K2=@_D_T_Radf_K2,
                                                 MA_Radf_K=@_MA_Radf_K,
                                                 MA_Radf_K_Az=@_MA_Radf_K_Az,
                                                 AV_Radf_K=@_AV_Radf_K,
                                                 AV_Radf_K_Az=@_AV_Radf_K_Az,
                                                 M_AV_Radf_K=@_M_AV_Radf_K,
                                                 M_AV_Radf_K_Az=@_M_AV_Radf_K_Az,
                                                 V_Asl=@_V_Asl,
                                                 V_Fare=@_V_Fare,
                                                 M_KHLS=@_M_KHLS,
                                                 M_KHLS_Az=@_M_KHLS_Az,
                                                 Tedad_Sadere=@_Tedad_Sadere,
                                                 jj=@_jj,
                                                 Spnd_tbl_F=@_Spnd_tbl_F
                                                 where ID_tbl_F_Aglm=@_ID_tbl_F_Aglm";

            cmd.Parameters.AddWithValue("_ID_tbl_F_Aglm", SqlDbType.BigInt).Value = _ID_tbl_F_Aglm;
            cmd.Parameters.AddWithValue("_ID_tbl_Kala", SqlDbType.BigInt).Value = _ID_tbl_Kala;
            cmd.Parameters.AddWithValue("_ID_tbl_Anbar", SqlDbType.Int).Value = _ID_tbl_Anbar;
            cmd.Parameters.AddWithValue("_ID_tblVahede_Kala", SqlDbType.Int).Value = _ID_tblVahede_Kala;
            cmd.Parameters.AddWithValue("_Tedad", SqlDbType.Decimal).Value = _Tedad;
            cmd.Parameters.AddWithValue("_Fi_Bed_Haz", SqlDbType.Decimal).Value = _Fi_Bed_Haz;
            cmd.Parameters.AddWithValue("_Fi_Bed_Haz_Az", SqlDbType.Decimal).Value = _Fi_Bed_Haz_Az;
            cmd.Parameters.AddWithValue("_Fi_Ba_Takh", SqlDbType.Decimal).Value = _Fi_Ba_Takh;
            cmd.Parameters.AddWithValue("_Fi_Ba_Takh_Az", SqlDbType.Decimal).Value = _Fi_Ba_Takh_Az;
            cmd.Parameters.AddWithValue("_Fi_Ba_Haz", SqlDbType.Decimal).Value = _Fi_Ba_Haz;
            cmd.Parameters.AddWithValue("_Fi_Ba_Haz_Az", SqlDbType.Decimal).Value = _Fi_Ba_Haz_Az;
            cmd.Parameters.AddWithValue("_M_T_Radf_K", SqlDbType.Decimal).Value = _M_T_Radf_K;
            cmd.Parameters.AddWithValue("_M_T_Radf_K_Az", SqlDbType.Decimal).Value = _M_T_Radf_K_Az;
            cmd.Parameters.AddWithValue("_D_T_Radf_K", SqlDbType.Decimal).Value = _D_T_Radf_K;
            cmd.Parameters.AddWithValue("_M_T_Radf_K2", SqlDbType.Decimal).Value = _M_T_Radf_K2;
            cmd.Parameters.AddWithValue("_M_T_Radf_K_Az2", SqlDbType.Decimal).Value = _M_T_Radf_K_Az2;
            cmd.Parameters.AddWithValue("_D_T_Radf_K2", SqlDbType.Decimal).Value = _D_T_Radf_K2;
            cmd.Parameters.AddWithValue("_MA_Radf_K", SqlDbType.Decimal).Value = _MA_Radf_K;
            cmd.Parameters.AddWithValue("_MA_Radf_K_Az", SqlDbType.Decimal).Value = _MA_Radf_K_Az;
            cmd.Parameters.AddWithValue("_AV_Radf_K", SqlDbType.Decimal).Value = _AV_Radf_K;
            cmd.Parameters.AddWithValue("_AV_Radf_K_Az", SqlDbType.Decimal).Value = _AV_Radf_K_Az;
            cmd.Parameters.AddWithValue("_M_AV_Radf_K", SqlDbType.Decimal).Value = _M_AV_Radf_K;
            cmd.Parameters.AddWithValue("_M_AV_Radf_K_Az", SqlDbType.Decimal).Value = _M_AV_Radf_K_Az;
            cmd.Parameters.AddWithValue("_V_Asl", SqlDbType.Decimal).Value = _V_Asl;
            cmd.Parameters.AddWithValue("_V_Fare", SqlDbType.Decimal).Value = _V_Fare;
            cmd.Parameters.AddWithValue("_M_KHLS", SqlDbType.Decimal).Value = _M_KHLS;
            cmd.Parameters.AddWithValue("_M_KHLS_Az", SqlDbType.Decimal).Value = _M_KHLS_Az;
            // _Tedad_Sadere is sent without the infinity or NaN guard that the other issued values
            // get.
            cmd.Parameters.AddWithValue("_Tedad_Sadere", SqlDbType.Decimal).Value = _Tedad_Sadere;
            // _jj is the only parameter that Update8 binds and Update4 does not. Apart from that,
            // the two parameter lists and SET lists match entry for entry.
            cmd.Parameters.AddWithValue("_jj", SqlDbType.Bit).Value = _jj;
            cmd.Parameters.AddWithValue("_Spnd_tbl_F", SqlDbType.Bit).Value = _Spnd_tbl_F;

            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Moves one line to another header by rewriting ID_tbl_F and Type_tbl_F. Set both fields
        /// to the target invoice first. No other column, and not the year, is changed.
        /// </summary>
        public void Convert_Aglam_PishFactor_To_Factor_Forosh_VA_Belacs()
        {
            connect();
            // Only the header link changes. Prices, quantities, flags and the year stay as stored.
            // For example, a line on header 12 moved to header 30 with a different type keeps all
            // its values, and Delete_BY_ID_And_Type_tbl_Factor for header 12 and the old type no
            // longer finds it.
            string query = @"update tbl_F_Aglm set ID_tbl_F=@_ID_tbl_F,
                                                 Type_tbl_F=@_Type_tbl_F
                                                 where ID_tbl_F_Aglm=@_ID_tbl_F_Aglm";

            // _ID_tbl_F_Aglm picks the one row to move. There is no year check, so a row filed
            // under a year other than GlobalVars.Global_ID_tbl_SalMaly is moved too, and it keeps
            // that year after the move.
            cmd.Parameters.AddWithValue("_ID_tbl_F_Aglm", SqlDbType.BigInt).Value = _ID_tbl_F_Aglm;
            cmd.Parameters.AddWithValue("_ID_tbl_F", SqlDbType.BigInt).Value = _ID_tbl_F;
            cmd.Parameters.AddWithValue("_Type_tbl_F", SqlDbType.BigInt).Value = _Type_tbl_F;

            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Changes only the Spnd_tbl_F flag of one line in the current year.
        /// </summary>
        public void Update_Spnd_tbl_F()
        {
            connect();
            // Only the flag is rewritten and every other column stays. If the key belongs to a row
            // of another year, the WHERE clause matches nothing and the flag is unchanged.
            string query = @"update tbl_F_Aglm set Spnd_tbl_F=@_Spnd_tbl_F
                                                 where ID_tbl_F_Aglm=@_ID_tbl_F_Aglm
                                                 AND   ID_tbl_SalMaly=@_ID_tbl_SalMaly";
            cmd.Parameters.AddWithValue("_Spnd_tbl_F", SqlDbType.Bit).Value = _Spnd_tbl_F;
            cmd.Parameters.AddWithValue("_ID_tbl_F_Aglm", SqlDbType.BigInt).Value = _ID_tbl_F_Aglm;
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Deletes one line by key, whatever its year. Deleting a key that does not exist is not an
        /// error; zero rows are affected.
        /// </summary>
        public void Delete()
        {
            connect();
            // The key is the only condition, so this removes the row whatever year it is stored
            // under. Delete_BY_ID_And_Type_tbl_Factor, by contrast, is limited to the current
            // global year.
            string query = "delete tbl_F_Aglm where ID_tbl_F_Aglm=@_ID_tbl_F_Aglm";
            cmd.Parameters.AddWithValue("_ID_tbl_F_Aglm", SqlDbType.BigInt).Value = _ID_tbl_F_Aglm;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Deletes every line of one invoice and type in the current year. Run it before inserting
        /// a rebuilt set of lines so that the invoice does not end up with double lines.
        /// </summary>
        public void Delete_BY_ID_And_Type_tbl_Factor()
        {
            connect();
            // There are three conditions: header key, type and current year. For example, with
            // _ID_tbl_F 10 and global year 4, lines of header 10 that have another type, and lines
            // of header 10 stored under year 3, all remain.
            string query = @"delete tbl_F_Aglm where ID_tbl_F=@_ID_tbl_F 
                                               and   Type_tbl_F=@_Type_tbl_F 
                                               and   ID_tbl_SalMaly=@_ID_tbl_SalMaly";

            cmd.Parameters.AddWithValue("_ID_tbl_F", SqlDbType.BigInt).Value = _ID_tbl_F;
            cmd.Parameters.AddWithValue("_Type_tbl_F", SqlDbType.NVarChar).Value = _Type_tbl_F;
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;

            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Runs a SELECT on cmd and then clears parameters and disconnects. Any parameters the
        /// caller added to cmd beforehand are used for this query and then removed. The return
        /// value is whatever dataselect gives back.
        /// </summary>
        public DataTable select(string query)
        {
            // This method calls disconnect but never connect, so it relies on dataselect to have
            // the connection ready. It has no try block, so an exception from dataselect skips the
            // Clear and the disconnect below and reaches the caller.
            DataTable dt = new DataTable();
            dt = dataselect(query);
            cmd.Parameters.Clear();
            disconnect();
            return dt;
        }

        /// <summary>
        /// Same insert as Insert, but it runs on cmd1 inside the caller's shared connection and
        /// transaction. It does not open or close anything. It returns false rather than throwing,
        /// and the exception text is not kept. The caller decides whether to roll back.
        /// </summary>
        public bool Insert_Taransaction()
        {
            // The try covers binding and execution alike, so a problem in either one gives false
            // and shows no message. Compare the plain Update1, Update2 and Update7, which show a
            // message box, and Insert, which throws.
            try
            {
                // Same 38 columns and value list as Insert. A change to one of the two insert
                // statements must be mirrored in the other, or lines added inside a transaction
                // and lines added outside one will be stored with different columns.
                string query = @"insert into tbl_F_Aglm(ID_tbl_Kala,
                                                           ID_tbl_Anbar,
                                                           ID_tblVahede_Kala,
                                                           Tedad,
                                                           Fi_Bed_Haz,
                                                           Fi_Bed_Haz_Az,
                                                           Fi_Ba_Takh,
                                                           Fi_Ba_Takh_Az,
                                                           Fi_Ba_Haz,
                                                           Fi_Ba_Haz_Az,
                                                           M_T_Radf_K,
                                                           M_T_Radf_K_Az,
                                                           D_T_Radf_K,
                                                           M_T_Radf_K2,
                                                           M_T_Radf_K_Az2,
                                                           D_T_Radf_K2,
                                                           MA_Radf_K,
                                                           MA_Radf_K_Az,
                                                           AV_Radf_K,
                                                           AV_Radf_K_Az,
                                                           M_AV_Radf_K,
                                                           M_AV_Radf_K_Az,
                                                           V_Asl,
                                                           V_Fare,
                                                           M_KHLS,
                                                           M_KHLS_Az,
                                                           Tedad_Sadere,Fi_Sadere,Mablagh_Sadere,
                                                           Mnd_Megdar,Mnd_Fi,Mnd_Mablagh,
                                                           jj,
                                                           ID_tbl_F,
                                                           Type_tbl_F,
                                                           Spnd_tbl_F,
                                                           ID_tbl_F_Aglm_Ref_Sofa_Tld,
                                                           ID_tbl_SalMaly) 
                                                           values(@_ID_tbl_Kala,
                                                           @_ID_tbl_Anbar,
                                                           @_ID_tblVahede_Kala,
                                                           @_Tedad,
                                                           @_Fi_Bed_Haz,
                                                           @_Fi_Bed_Haz_Az,
                                                           @_Fi_Ba_Takh,
                                                           @_Fi_Ba_Takh_Az,
                                                           @_Fi_Ba_Haz,
                                                           @_Fi_Ba_Haz_Az,
                                                           @_M_T_Radf_K,
                                                           @_M_T_Radf_K_Az,
                                                           @_D_T_Radf_K,
                                                           @_M_T_Radf_K2,
                                                           @_M_T_Radf_K_Az2,
                                                           @_D_T_Radf_K2,
                                                           @_MA_Radf_K,
                                                           @_MA_Radf_K_Az,
                                                           @_AV_Radf_K,
                                                           @_AV_Radf_K_Az,
                                                           @_M_AV_Radf_K,
                                                           @_M_AV_Radf_K_Az,
                                                           @_V_Asl,
                                                           @_V_Fare,
                                                           @_M_KHLS,
                                                           @_M_KHLS_Az,
                                                           @_Tedad_Sadere,@_Fi_Sadere,@_Mablagh_Sadere,
                                                           @_Mnd_Megdar,@_Mnd_Fi,@_Mnd_Mablagh,
                                                           @_jj,
                                                           @_ID_tbl_F,
                                                           @_Type_tbl_F,
                                                           @_Spnd_tbl_F,
                                                           @_ID_tbl_F_Aglm_Ref_Sofa_Tld,
                                                           @_ID_tbl_SalMaly)";

                cmd1.Parameters.AddWithValue("_ID_tbl_Kala", SqlDbType.BigInt).Value = _ID_tbl_Kala;
                cmd1.Parameters.AddWithValue("_ID_tbl_Anbar", SqlDbType.Int).Value = _ID_tbl_Anbar;
                cmd1.Parameters.AddWithValue("_ID_tblVahede_Kala", SqlDbType.Int).Value = _ID_tblVahede_Kala;
                cmd1.Parameters.AddWithValue("_Tedad", SqlDbType.Decimal).Value = _Tedad;
                cmd1.Parameters.AddWithValue("_Fi_Bed_Haz", SqlDbType.Decimal).Value = _Fi_Bed_Haz;
                cmd1.Parameters.AddWithValue("_Fi_Bed_Haz_Az", SqlDbType.Decimal).Value = _Fi_Bed_Haz_Az;
                cmd1.Parameters.AddWithValue("_Fi_Ba_Takh", SqlDbType.Decimal).Value = _Fi_Ba_Takh;
                cmd1.Parameters.AddWithValue("_Fi_Ba_Takh_Az", SqlDbType.Decimal).Value = _Fi_Ba_Takh_Az;
                cmd1.Parameters.AddWithValue("_Fi_Ba_Haz", SqlDbType.Decimal).Value = _Fi_Ba_Haz;
                cmd1.Parameters.AddWithValue("_Fi_Ba_Haz_Az", SqlDbType.Decimal).Value = _Fi_Ba_Haz_Az;
                cmd1.Parameters.AddWithValue("_M_T_Radf_K", SqlDbType.Decimal).Value = _M_T_Radf_K;
                cmd1.Parameters.AddWithValue("_M_T_Radf_K_Az", SqlDbType.Decimal).Value = _M_T_Radf_K_Az;
                cmd1.Parameters.AddWithValue("_D_T_Radf_K", SqlDbType.Decimal).Value = _D_T_Radf_K;
                cmd1.Parameters.AddWithValue("_M_T_Radf_K2", SqlDbType.Decimal).Value = _M_T_Radf_K2;
                cmd1.Parameters.AddWithValue("_M_T_Radf_K_Az2", SqlDbType.Decimal).Value = _M_T_Radf_K_Az2;
                cmd1.Parameters.AddWithValue("_D_T_Radf_K2", SqlDbType.Decimal).Value = _D_T_Radf_K2;
                cmd1.Parameters.AddWithValue("_MA_Radf_K", SqlDbType.Decimal).Value = _MA_Radf_K;
                cmd1.Parameters.AddWithValue("_MA_Radf_K_Az", SqlDbType.Decimal).Value = _MA_Radf_K_Az;
                cmd1.Parameters.AddWithValue("_AV_Radf_K", SqlDbType.Decimal).Value = _AV_Radf_K;
                cmd1.Parameters.AddWithValue("_AV_Radf_K_Az", SqlDbType.Decimal).Value = _AV_Radf_K_Az;
                cmd1.Parameters.AddWithValue("_M_AV_Radf_K", SqlDbType.Decimal).Value = _M_AV_Radf_K;
                cmd1.Parameters.AddWithValue("_M_AV_Radf_K_Az", SqlDbType.Decimal).Value = _M_AV_Radf_K_Az;
                cmd1.Parameters.AddWithValue("_V_Asl", SqlDbType.Decimal).Value = _V_Asl;
                cmd1.Parameters.AddWithValue("_V_Fare", SqlDbType.Decimal).Value = _V_Fare;
                cmd1.Parameters.AddWithValue("_M_KHLS", SqlDbType.Decimal).Value = _M_KHLS;
                cmd1.Parameters.AddWithValue("_M_KHLS_Az", SqlDbType.Decimal).Value = _M_KHLS_Az;

                // Infinity and NaN are both replaced with 0 here.
                if (Double.IsInfinity(_Tedad_Sadere) || Double.IsNaN(_Tedad_Sadere))
                    cmd1.Parameters.AddWithValue("_Tedad_Sadere", SqlDbType.Decimal).Value = 0;
                else
                    cmd1.Parameters.AddWithValue("_Tedad_Sadere", SqlDbType.Decimal).Value = _Tedad_Sadere;
                if (Double.IsInfinity(_Fi_Sadere) || Double.IsNaN(_Fi_Sadere))
                    cmd1.Parameters.AddWithValue("_Fi_Sadere", SqlDbType.Decimal).Value = 0;
                else
                    cmd1.Parameters.AddWithValue("_Fi_Sadere", SqlDbType.Decimal).Value = _Fi_Sadere;
                if (Double.IsInfinity(_Mablagh_Sadere) || Double.IsNaN(_Mablagh_Sadere))
                    cmd1.Parameters.AddWithValue("_Mablagh_Sadere", SqlDbType.Decimal).Value = 0;
                else
                    cmd1.Parameters.AddWithValue("_Mablagh_Sadere", SqlDbType.Decimal).Value = _Mablagh_Sadere;
                if (Double.IsInfinity(_Mnd_Megdar) || Double.IsNaN(_Mnd_Megdar))
                    cmd1.Parameters.AddWithValue("_Mnd_Megdar", SqlDbType.Decimal).Value = 0;
                else
                    cmd1.Parameters.AddWithValue("_Mnd_Megdar", SqlDbType.Decimal).Value = _Mnd_Megdar;
                if (Double.IsInfinity(_Mnd_Fi) || Double.IsNaN(_Mnd_Fi))
                    cmd1.Parameters.AddWithValue("_Mnd_Fi", SqlDbType.Decimal).Value = 0;
                else
                    cmd1.Parameters.AddWithValue("_Mnd_Fi", SqlDbType.Decimal).Value = _Mnd_Fi;
                if (Double.IsInfinity(_Mnd_Mablagh) || Double.IsNaN(_Mnd_Mablagh))
                    cmd1.Parameters.AddWithValue("_Mnd_Mablagh", SqlDbType.Decimal).Value = 0;
                else
                    cmd1.Parameters.AddWithValue("_Mnd_Mablagh", SqlDbType.Decimal).Value = _Mnd_Mablagh;

                cmd1.Parameters.AddWithValue("_jj", SqlDbType.Bit).Value = _jj;
                cmd1.Parameters.AddWithValue("_ID_tbl_F", SqlDbType.BigInt).Value = _ID_tbl_F;
                cmd1.Parameters.AddWithValue("_Type_tbl_F", SqlDbType.NVarChar).Value = _Type_tbl_F;
                cmd1.Parameters.AddWithValue("_Spnd_tbl_F", SqlDbType.Bit).Value = _Spnd_tbl_F;
                cmd1.Parameters.AddWithValue("_ID_tbl_F_Aglm_Ref_Sofa_Tld", SqlDbType.BigInt).Value = _ID_tbl_F_Aglm_Ref_Sofa_Tld;
                // The year is read from GlobalVars each time this runs. Several inserts in one
                // transaction therefore share a year only if the global value does not change
                // between the calls.
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;

                // The parameters are cleared on both result paths so that the next statement in
                // the same transaction starts with an empty parameter list on cmd1.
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
            catch (Exception ex)
            {
                // When an exception occurs, the parameters added before the failure are not
                // cleared from cmd1.
                return false;
            }
        }

        /// <summary>
        /// Transactional form of Update. It writes every value column plus jj and Spnd_tbl_F for
        /// one line by key, and returns false on failure.
        /// </summary>
        public bool Update_Taransaction()
        {
            try
            {
                // Same 34-column SET list as Update, run on cmd1. The key alone selects the row,
                // so updating a line that was deleted earlier in the same transaction changes zero
                // rows. Whatever docommand1 returns in that case is passed back unchanged.
                string query = @"update tbl_F_Aglm set ID_tbl_Kala=@_ID_tbl_Kala,
                                                 ID_tbl_Anbar=@_ID_tbl_Anbar,
                                                 ID_tblVahede_Kala=@_ID_tblVahede_Kala,
                                                 Tedad=@_Tedad,
                                                 Fi_Bed_Haz=@_Fi_Bed_Haz,
                                                 Fi_Bed_Haz_Az=@_Fi_Bed_Haz_Az,
                                                 Fi_Ba_Takh=@_Fi_Ba_Takh,
                                                 Fi_Ba_Takh_Az=@_Fi_Ba_Takh_Az,
                                                 Fi_Ba_Haz=@_Fi_Ba_Haz,
                                                 Fi_Ba_Haz_Az=@_Fi_Ba_Haz_Az,
                                                 M_T_Radf_K=@_M_T_Radf_K,
                                                 M_T_Radf_K_Az=@_M_T_Radf_K_Az,
                                                 D_T_Radf_K=@_D_T_Radf_K,
                                                 M_T_Radf_K2=@_M_T_Radf_K2,
                                                 M_T_Radf_K_Az2=@_M_T_Radf_K_Az2,
                                                 D_T_Radf_K2=@_D_T_Radf_K2,
                                                 MA_Radf_K=@_MA_Radf_K,
                                                 MA_Radf_K_Az=@_MA_Radf_K_Az,
                                                 AV_Radf_K=@_AV_Radf_K,
                                                 AV_Radf_K_Az=@_AV_Radf_K_Az,
                                                 M_AV_Radf_K=@_M_AV_Radf_K,
                                                 M_AV_Radf_K_Az=@_M_AV_Radf_K_Az,
                                                 V_Asl=@_V_Asl,
                                                 V_Fare=@_V_Fare,
                                                 M_KHLS=@_M_KHLS,
                                                 M_KHLS_Az=@_M_KHLS_Az,
                                                 Tedad_Sadere=@_Tedad_Sadere,Fi_Sadere=@_Fi_Sadere,Mablagh_Sadere=@_Mablagh_Sadere,
                                                 Mnd_Megdar=@_Mnd_Megdar,Mnd_Fi=@_Mnd_Fi,Mnd_Mablagh=@_Mnd_Mablagh,
                                                 jj=@_jj,
                                                 Spnd_tbl_F=@_Spnd_tbl_F
                                                 where ID_tbl_F_Aglm=@_ID_tbl_F_Aglm";

                cmd1.Parameters.AddWithValue("_ID_tbl_F_Aglm", SqlDbType.BigInt).Value = _ID_tbl_F_Aglm;
                cmd1.Parameters.AddWithValue("_ID_tbl_Kala", SqlDbType.BigInt).Value = _ID_tbl_Kala;
                cmd1.Parameters.AddWithValue("_ID_tbl_Anbar", SqlDbType.Int).Value = _ID_tbl_Anbar;
                cmd1.Parameters.AddWithValue("_ID_tblVahede_Kala", SqlDbType.Int).Value = _ID_tblVahede_Kala;
                cmd1.Parameters.AddWithValue("_Tedad", SqlDbType.Decimal).Value = _Tedad;
                cmd1.Parameters.AddWithValue("_Fi_Bed_Haz", SqlDbType.Decimal).Value = _Fi_Bed_Haz;
                cmd1.Parameters.AddWithValue("_Fi_Bed_Haz_Az", SqlDbType.Decimal).Value = _Fi_Bed_Haz_Az;
                cmd1.Parameters.AddWithValue("_Fi_Ba_Takh", SqlDbType.Decimal).Value = _Fi_Ba_Takh;
                cmd1.Parameters.AddWithValue("_Fi_Ba_Takh_Az", SqlDbType.Decimal).Value = _Fi_Ba_Takh_Az;
                cmd1.Parameters.AddWithValue("_Fi_Ba_Haz", SqlDbType.Decimal).Value = _Fi_Ba_Haz;
                cmd1.Parameters.AddWithValue("_Fi_Ba_Haz_Az", SqlDbType.Decimal).Value = _Fi_Ba_Haz_Az;
                cmd1.Parameters.AddWithValue("_M_T_Radf_K", SqlDbType.Decimal).Value = _M_T_Radf_K;
                cmd1.Parameters.AddWithValue("_M_T_Radf_K_Az", SqlDbType.Decimal).Value = _M_T_Radf_K_Az;
                cmd1.Parameters.AddWithValue("_D_T_Radf_K", SqlDbType.Decimal).Value = _D_T_Radf_K;
                cmd1.Parameters.AddWithValue("_M_T_Radf_K2", SqlDbType.Decimal).Value = _M_T_Radf_K2;
                cmd1.Parameters.AddWithValue("_M_T_Radf_K_Az2", SqlDbType.Decimal).Value = _M_T_Radf_K_Az2;
                cmd1.Parameters.AddWithValue("_D_T_Radf_K2", SqlDbType.Decimal).Value = _D_T_Radf_K2;
                cmd1.Parameters.AddWithValue("_MA_Radf_K", SqlDbType.Decimal).Value = _MA_Radf_K;
                cmd1.Parameters.AddWithValue("_MA_Radf_K_Az", SqlDbType.Decimal).Value = _MA_Radf_K_Az;
                cmd1.Parameters.AddWithValue("_AV_Radf_K", SqlDbType.Decimal).Value = _AV_Radf_K;
                cmd1.Parameters.AddWithValue("_AV_Radf_K_Az", SqlDbType.Decimal).Value = _AV_Radf_K_Az;
                cmd1.Parameters.AddWithValue("_M_AV_Radf_K", SqlDbType.Decimal).Value = _M_AV_Radf_K;
                cmd1.Parameters.AddWithValue("_M_AV_Radf_K_Az", SqlDbType.Decimal).Value = _M_AV_Radf_K_Az;
                cmd1.Parameters.AddWithValue("_V_Asl", SqlDbType.Decimal).Value = _V_Asl;
                cmd1.Parameters.AddWithValue("_V_Fare", SqlDbType.Decimal).Value = _V_Fare;
                cmd1.Parameters.AddWithValue("_M_KHLS", SqlDbType.Decimal).Value = _M_KHLS;
                cmd1.Parameters.AddWithValue("_M_KHLS_Az", SqlDbType.Decimal).Value = _M_KHLS_Az;

                if (Double.IsInfinity(_Tedad_Sadere) || Double.IsNaN(_Tedad_Sadere))
                    cmd1.Parameters.AddWithValue("_Tedad_Sadere", SqlDbType.Decimal).Value = 0;
                else
                    cmd1.Parameters.AddWithValue("_Tedad_Sadere", SqlDbType.Decimal).Value = _Tedad_Sadere;
                if (Double.IsInfinity(_Fi_Sadere) || Double.IsNaN(_Fi_Sadere))
                    cmd1.Parameters.AddWithValue("_Fi_Sadere", SqlDbType.Decimal).Value = 0;
                else
                    cmd1.Parameters.AddWithValue("_Fi_Sadere", SqlDbType.Decimal).Value = _Fi_Sadere;
                if (Double.IsInfinity(_Mablagh_Sadere) || Double.IsNaN(_Mablagh_Sadere))
                    cmd1.Parameters.AddWithValue("_Mablagh_Sadere", SqlDbType.Decimal).Value = 0;
                else
                    cmd1.Parameters.AddWithValue("_Mablagh_Sadere", SqlDbType.Decimal).Value = _Mablagh_Sadere;
                if (Double.IsInfinity(_Mnd_Megdar) || Double.IsNaN(_Mnd_Megdar))
                    cmd1.Parameters.AddWithValue("_Mnd_Megdar", SqlDbType.Decimal).Value = 0;
                else
                    cmd1.Parameters.AddWithValue("_Mnd_Megdar", SqlDbType.Decimal).Value = _Mnd_Megdar;
                if (Double.IsInfinity(_Mnd_Fi) || Double.IsNaN(_Mnd_Fi))
                    cmd1.Parameters.AddWithValue("_Mnd_Fi", SqlDbType.Decimal).Value = 0;
                else
                    cmd1.Parameters.AddWithValue("_Mnd_Fi", SqlDbType.Decimal).Value = _Mnd_Fi;
                if (Double.IsInfinity(_Mnd_Mablagh) || Double.IsNaN(_Mnd_Mablagh))
                    cmd1.Parameters.AddWithValue("_Mnd_Mablagh", SqlDbType.Decimal).Value = 0;
                else
                    cmd1.Parameters.AddWithValue("_Mnd_Mablagh", SqlDbType.Decimal).Value = _Mnd_Mablagh;

                cmd1.Parameters.AddWithValue("_jj", SqlDbType.Bit).Value = _jj;
                cmd1.Parameters.AddWithValue("_Spnd_tbl_F", SqlDbType.Bit).Value = _Spnd_tbl_F;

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
            catch (Exception ex)
            {
                // Any exception, including one raised while the parameters are being bound, ends
                // here as false. The exception object is not read, so the caller learns only that
                // the step did not succeed.
                return false;
            }
        }

        /// <summary>
        /// Transactional form of Update1. It writes the three remaining-stock columns for one line
        /// in the current year.
        /// </summary>
        public bool Update1_Taransaction()
        {
            try
            {
                // Same three columns and year condition as Update1. Failures come back as false
                // instead of a message box, which leaves the caller free to roll back the whole
                // transaction.
                string query = @"update tbl_F_Aglm set Mnd_Megdar=@_Mnd_Megdar,
                                                 Mnd_Fi=@_Mnd_Fi,
                                                 Mnd_Mablagh=@_Mnd_Mablagh
                                                 where ID_tbl_F_Aglm=@_ID_tbl_F_Aglm and ID_tbl_SalMaly=@_ID_tbl_SalMaly";
                cmd1.Parameters.AddWithValue("_ID_tbl_F_Aglm", SqlDbType.BigInt).Value = _ID_tbl_F_Aglm;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                
                // _Mnd_Megdar and, two statements below, _Mnd_Mablagh are bound with no infinity
                // or NaN replacement. Only _Mnd_Fi gets the guard.
                cmd1.Parameters.AddWithValue("_Mnd_Megdar", SqlDbType.BigInt).Value = _Mnd_Megdar;
               
                if (Double.IsInfinity(_Mnd_Fi) || Double.IsNaN(_Mnd_Fi))
                    cmd1.Parameters.AddWithValue("_Mnd_Fi", SqlDbType.Decimal).Value = 0;
                else
                    cmd1.Parameters.AddWithValue("_Mnd_Fi", SqlDbType.Decimal).Value = _Mnd_Fi;
                
                // Unlike Update7_Taransaction, this writes no price column, so only the
                // remaining-stock values of the line change.
                cmd1.Parameters.AddWithValue("_Mnd_Mablagh", SqlDbType.Decimal).Value = _Mnd_Mablagh;
                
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
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Transactional form of Update2. _Tedad_Sadere is bound but not named in the SQL text.
        /// </summary>
        public bool Update2_Taransaction()
        {
            try
            {
                // Example: with global year 4 and a key stored under year 4, Fi_Sadere,
                // Mablagh_Sadere and the remaining-stock trio are replaced, while Tedad_Sadere
                // keeps its stored value. With a key stored under year 3, no row changes.
                string query = @"update tbl_F_Aglm set Fi_Sadere=@_Fi_Sadere,
                                                 Mablagh_Sadere=@_Mablagh_Sadere,
                                                 Mnd_Megdar=@_Mnd_Megdar,
                                                 Mnd_Fi=@_Mnd_Fi,
                                                 Mnd_Mablagh=@_Mnd_Mablagh
                                                 where ID_tbl_F_Aglm=@_ID_tbl_F_Aglm and ID_tbl_SalMaly=@_ID_tbl_SalMaly";
                cmd1.Parameters.AddWithValue("_ID_tbl_F_Aglm", SqlDbType.BigInt).Value = _ID_tbl_F_Aglm;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;

                if (Double.IsInfinity(_Tedad_Sadere) || Double.IsNaN(_Tedad_Sadere))
                    cmd1.Parameters.AddWithValue("_Tedad_Sadere", SqlDbType.Decimal).Value = 0;
                else
                    cmd1.Parameters.AddWithValue("_Tedad_Sadere", SqlDbType.Decimal).Value = _Tedad_Sadere;
                if (Double.IsInfinity(_Fi_Sadere) || Double.IsNaN(_Fi_Sadere))
                    cmd1.Parameters.AddWithValue("_Fi_Sadere", SqlDbType.Decimal).Value = 0;
                else
                    cmd1.Parameters.AddWithValue("_Fi_Sadere", SqlDbType.Decimal).Value = _Fi_Sadere;
                if (Double.IsInfinity(_Mablagh_Sadere) || Double.IsNaN(_Mablagh_Sadere))
                    cmd1.Parameters.AddWithValue("_Mablagh_Sadere", SqlDbType.Decimal).Value = 0;
                else
                    cmd1.Parameters.AddWithValue("_Mablagh_Sadere", SqlDbType.Decimal).Value = _Mablagh_Sadere;
                if (Double.IsInfinity(_Mnd_Megdar) || Double.IsNaN(_Mnd_Megdar))
                    cmd1.Parameters.AddWithValue("_Mnd_Megdar", SqlDbType.Decimal).Value = 0;
                else
                    cmd1.Parameters.AddWithValue("_Mnd_Megdar", SqlDbType.Decimal).Value = _Mnd_Megdar;
                if (Double.IsInfinity(_Mnd_Fi) || Double.IsNaN(_Mnd_Fi))
                    cmd1.Parameters.AddWithValue("_Mnd_Fi", SqlDbType.Decimal).Value = 0;
                else
                    cmd1.Parameters.AddWithValue("_Mnd_Fi", SqlDbType.Decimal).Value = _Mnd_Fi;
                if (Double.IsInfinity(_Mnd_Mablagh) || Double.IsNaN(_Mnd_Mablagh))
                    cmd1.Parameters.AddWithValue("_Mnd_Mablagh", SqlDbType.Decimal).Value = 0;
                else
                    cmd1.Parameters.AddWithValue("_Mnd_Mablagh", SqlDbType.Decimal).Value = _Mnd_Mablagh;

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
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Transactional form of Update3. It matches rows by invoice, type, goods, warehouse and
        /// current year, so it can change more than one line.
        /// </summary>
        public bool Update3_Taransaction()
        {
            try
            {
                // Same 24 columns and five-part WHERE clause as Update3. Inside a transaction this
                // can change several lines at once. The number of affected rows is not checked
                // here, so the boolean result says nothing about how many lines matched.
                string query = @"update tbl_F_Aglm set ID_tbl_Kala=@_ID_tbl_Kala,
                                                 ID_tbl_Anbar=@_ID_tbl_Anbar,
                                                 ID_tblVahede_Kala=@_ID_tblVahede_Kala,
                                                 Tedad=@_Tedad,
                                                 Fi_Bed_Haz=@_Fi_Bed_Haz,
                                                 Fi_Ba_Takh=@_Fi_Ba_Takh,
                                                 Fi_Ba_Haz=@_Fi_Ba_Haz,
                                                 M_T_Radf_K=@_M_T_Radf_K,
                                                 D_T_Radf_K=@_D_T_Radf_K,
                                                 M_T_Radf_K2=@_M_T_Radf_K2,
                                                 D_T_Radf_K2=@_D_T_Radf_K2,
                                                 MA_Radf_K=@_MA_Radf_K,
                                                 AV_Radf_K=@_AV_Radf_K,
                                                 M_AV_Radf_K=@_M_AV_Radf_K,
                                                 V_Asl=@_V_Asl,
                                                 V_Fare=@_V_Fare,
                                                 M_KHLS=@_M_KHLS,
                                                 Tedad_Sadere=@_Tedad_Sadere,Fi_Sadere=@_Fi_Sadere,Mablagh_Sadere=@_Mablagh_Sadere,
                                                 Mnd_Megdar=@_Mnd_Megdar,Mnd_Fi=@_Mnd_Fi,Mnd_Mablagh=@_Mnd_Mablagh,
                                                 Spnd_tbl_F=@_Spnd_tbl_F
                                                 where ID_tbl_F=@_ID_tbl_F
                                                 AND   Type_tbl_F=@_Type_tbl_F
                                                 AND   ID_tbl_Kala=@_ID_tbl_Kala
                                                 AND   ID_tbl_Anbar=@_ID_tbl_Anbar
                                                 AND   ID_tbl_SalMaly=@_ID_tbl_SalMaly";

                cmd1.Parameters.AddWithValue("_ID_tbl_Kala", SqlDbType.BigInt).Value = _ID_tbl_Kala;
                cmd1.Parameters.AddWithValue("_ID_tbl_Anbar", SqlDbType.Int).Value = _ID_tbl_Anbar;
                cmd1.Parameters.AddWithValue("_ID_tblVahede_Kala", SqlDbType.Int).Value = _ID_tblVahede_Kala;
                cmd1.Parameters.AddWithValue("_Tedad", SqlDbType.Decimal).Value = _Tedad;
                cmd1.Parameters.AddWithValue("_Fi_Bed_Haz", SqlDbType.Decimal).Value = _Fi_Bed_Haz;
                cmd1.Parameters.AddWithValue("_Fi_Ba_Takh", SqlDbType.Decimal).Value = _Fi_Ba_Takh;
                cmd1.Parameters.AddWithValue("_Fi_Ba_Haz", SqlDbType.Decimal).Value = _Fi_Ba_Haz;
                cmd1.Parameters.AddWithValue("_M_T_Radf_K", SqlDbType.Decimal).Value = _M_T_Radf_K;
                cmd1.Parameters.AddWithValue("_D_T_Radf_K", SqlDbType.Decimal).Value = _D_T_Radf_K;
                cmd1.Parameters.AddWithValue("_M_T_Radf_K2", SqlDbType.Decimal).Value = _M_T_Radf_K2;
                cmd1.Parameters.AddWithValue("_D_T_Radf_K2", SqlDbType.Decimal).Value = _D_T_Radf_K2;
                cmd1.Parameters.AddWithValue("_MA_Radf_K", SqlDbType.Decimal).Value = _MA_Radf_K;
                cmd1.Parameters.AddWithValue("_AV_Radf_K", SqlDbType.Decimal).Value = _AV_Radf_K;
                cmd1.Parameters.AddWithValue("_M_AV_Radf_K", SqlDbType.Decimal).Value = _M_AV_Radf_K;
                cmd1.Parameters.AddWithValue("_V_Asl", SqlDbType.Decimal).Value = _V_Asl;
                cmd1.Parameters.AddWithValue("_V_Fare", SqlDbType.Decimal).Value = _V_Fare;
                cmd1.Parameters.AddWithValue("_M_KHLS", SqlDbType.Decimal).Value = _M_KHLS;

                if (Double.IsInfinity(_Tedad_Sadere) || Double.IsNaN(_Tedad_Sadere))
                    cmd1.Parameters.AddWithValue("_Tedad_Sadere", SqlDbType.Decimal).Value = 0;
                else
                    cmd1.Parameters.AddWithValue("_Tedad_Sadere", SqlDbType.Decimal).Value = _Tedad_Sadere;
                if (Double.IsInfinity(_Fi_Sadere) || Double.IsNaN(_Fi_Sadere))
                    cmd1.Parameters.AddWithValue("_Fi_Sadere", SqlDbType.Decimal).Value = 0;
                else
                    cmd1.Parameters.AddWithValue("_Fi_Sadere", SqlDbType.Decimal).Value = _Fi_Sadere;
                if (Double.IsInfinity(_Mablagh_Sadere) || Double.IsNaN(_Mablagh_Sadere))
                    cmd1.Parameters.AddWithValue("_Mablagh_Sadere", SqlDbType.Decimal).Value = 0;
                else
                    cmd1.Parameters.AddWithValue("_Mablagh_Sadere", SqlDbType.Decimal).Value = _Mablagh_Sadere;
                if (Double.IsInfinity(_Mnd_Megdar) || Double.IsNaN(_Mnd_Megdar))
                    cmd1.Parameters.AddWithValue("_Mnd_Megdar", SqlDbType.Decimal).Value = 0;
                else
                    cmd1.Parameters.AddWithValue("_Mnd_Megdar", SqlDbType.Decimal).Value = _Mnd_Megdar;
                if (Double.IsInfinity(_Mnd_Fi) || Double.IsNaN(_Mnd_Fi))
                    cmd1.Parameters.AddWithValue("_Mnd_Fi", SqlDbType.Decimal).Value = 0;
                else
                    cmd1.Parameters.AddWithValue("_Mnd_Fi", SqlDbType.Decimal).Value = _Mnd_Fi;
                if (Double.IsInfinity(_Mnd_Mablagh) || Double.IsNaN(_Mnd_Mablagh))
                    cmd1.Parameters.AddWithValue("_Mnd_Mablagh", SqlDbType.Decimal).Value = 0;
                else
                    cmd1.Parameters.AddWithValue("_Mnd_Mablagh", SqlDbType.Decimal).Value = _Mnd_Mablagh;

                // This parameter and the three that follow are the header, type and year filters.
                // Together with _ID_tbl_Kala and _ID_tbl_Anbar bound above, they decide which rows
                // match.
                cmd1.Parameters.AddWithValue("_Spnd_tbl_F", SqlDbType.Bit).Value = _Spnd_tbl_F;
                cmd1.Parameters.AddWithValue("_ID_tbl_F", SqlDbType.BigInt).Value = _ID_tbl_F;
                cmd1.Parameters.AddWithValue("_Type_tbl_F", SqlDbType.NVarChar).Value = _Type_tbl_F;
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
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Transactional form of Update4. _Tedad_Sadere is written unguarded, and the
        /// remaining-stock columns and jj are untouched.
        /// </summary>
        public bool Update4_Taransaction()
        {
            try
            {
                // The SET list has 28 columns and the key selects the row, exactly as in Update4.
                // Remaining stock, Fi_Sadere, Mablagh_Sadere and jj keep their stored values.
                string query = @"update tbl_F_Aglm set ID_tbl_Kala=@_ID_tbl_Kala,
                                                 ID_tbl_Anbar=@_ID_tbl_Anbar,
                                                 ID_tblVahede_Kala=@_ID_tblVahede_Kala,
                                                 Tedad=@_Tedad,
                                                 Fi_Bed_Haz=@_Fi_Bed_Haz,
                                                 Fi_Bed_Haz_Az=@_Fi_Bed_Haz_Az,
                                                 Fi_Ba_Takh=@_Fi_Ba_Takh,
                                                 Fi_Ba_Takh_Az=@_Fi_Ba_Takh_Az,
                                                 Fi_Ba_Haz=@_Fi_Ba_Haz,
                                                 Fi_Ba_Haz_Az=@_Fi_Ba_Haz_Az,
                                                 M_T_Radf_K=@_M_T_Radf_K,
                                                 M_T_Radf_K_Az=@_M_T_Radf_K_Az,
                                                 D_T_Radf_K=@_D_T_Radf_K,
                                                 M_T_Radf_K2=@_M_T_Radf_K2,
                                                 M_T_Radf_K_Az2=@_M_T_Radf_K_Az2,
                                                 D_T_Radf_K2=@_D_T_Radf_K2,
                                                 MA_Radf_K=@_MA_Radf_K,
                                                 MA_Radf_K_Az=@_MA_Radf_K_Az,
                                                 AV_Radf_K=@_AV_Radf_K,
                                                 AV_Radf_K_Az=@_AV_Radf_K_Az,
                                                 M_AV_Radf_K=@_M_AV_Radf_K,
                                                 M_AV_Radf_K_Az=@_M_AV_Radf_K_Az,
                                                 V_Asl=@_V_Asl,
                                                 V_Fare=@_V_Fare,
                                                 M_KHLS=@_M_KHLS,
                                                 M_KHLS_Az=@_M_KHLS_Az,
                                                 Tedad_Sadere=@_Tedad_Sadere,
                                                 Spnd_tbl_F=@_Spnd_tbl_F
                                                 where ID_tbl_F_Aglm=@_ID_tbl_F_Aglm";

                cmd1.Parameters.AddWithValue("_ID_tbl_F_Aglm", SqlDbType.BigInt).Value = _ID_tbl_F_Aglm;
                cmd1.Parameters.AddWithValue("_ID_tbl_Kala", SqlDbType.BigInt).Value = _ID_tbl_Kala;
                cmd1.Parameters.AddWithValue("_ID_tbl_Anbar", SqlDbType.Int).Value = _ID_tbl_Anbar;
                cmd1.Parameters.AddWithValue("_ID_tblVahede_Kala", SqlDbType.Int).Value = _ID_tblVahede_Kala;
                cmd1.Parameters.AddWithValue("_Tedad", SqlDbType.Decimal).Value = _Tedad;
                cmd1.Parameters.AddWithValue("_Fi_Bed_Haz", SqlDbType.Decimal).Value = _Fi_Bed_Haz;
                cmd1.Parameters.AddWithValue("_Fi_Bed_Haz_Az", SqlDbType.Decimal).Value = _Fi_Bed_Haz_Az;
                cmd1.Parameters.AddWithValue("_Fi_Ba_Takh", SqlDbType.Decimal).Value = _Fi_Ba_Takh;
                cmd1.Parameters.AddWithValue("_Fi_Ba_Takh_Az", SqlDbType.Decimal).Value = _Fi_Ba_Takh_Az;
                cmd1.Parameters.AddWithValue("_Fi_Ba_Haz", SqlDbType.Decimal).Value = _Fi_Ba_Haz;
                cmd1.Parameters.AddWithValue("_Fi_Ba_Haz_Az", SqlDbType.Decimal).Value = _Fi_Ba_Haz_Az;
                cmd1.Parameters.AddWithValue("_M_T_Radf_K", SqlDbType.Decimal).Value = _M_T_Radf_K;
                cmd1.Parameters.AddWithValue("_M_T_Radf_K_Az", SqlDbType.Decimal).Value = _M_T_Radf_K_Az;
                cmd1.Parameters.AddWithValue("_D_T_Radf_K", SqlDbType.Decimal).Value = _D_T_Radf_K;
                cmd1.Parameters.AddWithValue("_M_T_Radf_K2", SqlDbType.Decimal).Value = _M_T_Radf_K2;
                cmd1.Parameters.AddWithValue("_M_T_Radf_K_Az2", SqlDbType.Decimal).Value = _M_T_Radf_K_Az2;
                cmd1.Parameters.AddWithValue("_D_T_Radf_K2", SqlDbType.Decimal).Value = _D_T_Radf_K2;
                cmd1.Parameters.AddWithValue("_MA_Radf_K", SqlDbType.Decimal).Value = _MA_Radf_K;
                cmd1.Parameters.AddWithValue("_MA_Radf_K_Az", SqlDbType.Decimal).Value = _MA_Radf_K_Az;
                cmd1.Parameters.AddWithValue("_AV_Radf_K", SqlDbType.Decimal).Value = _AV_Radf_K;
                cmd1.Parameters.AddWithValue("_AV_Radf_K_Az", SqlDbType.Decimal).Value = _AV_Radf_K_Az;
                cmd1.Parameters.AddWithValue("_M_AV_Radf_K", SqlDbType.Decimal).Value = _M_AV_Radf_K;
                cmd1.Parameters.AddWithValue("_M_AV_Radf_K_Az", SqlDbType.Decimal).Value = _M_AV_Radf_K_Az;
                cmd1.Parameters.AddWithValue("_V_Asl", SqlDbType.Decimal).Value = _V_Asl;
                cmd1.Parameters.AddWithValue("_V_Fare", SqlDbType.Decimal).Value = _V_Fare;
                cmd1.Parameters.AddWithValue("_M_KHLS", SqlDbType.Decimal).Value = _M_KHLS;
                cmd1.Parameters.AddWithValue("_M_KHLS_Az", SqlDbType.Decimal).Value = _M_KHLS_Az;
                cmd1.Parameters.AddWithValue("_Tedad_Sadere", SqlDbType.Decimal).Value = _Tedad_Sadere;
                cmd1.Parameters.AddWithValue("_Spnd_tbl_F", SqlDbType.Bit).Value = _Spnd_tbl_F;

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
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Transactional form of Update5. It writes the base prices, taxes and the three guarded
        /// issued values for one line by key.
        /// </summary>
        public bool Update5_Taransaction()
        {
            try
            {
                // The SET list has 21 columns and the key selects the row, as in Update5. The _Az
                // columns, remaining stock and jj are not in the list, so Set_Arz_Fields has no
                // effect on what this writes.
                string query = @"update tbl_F_Aglm set ID_tbl_Kala=@_ID_tbl_Kala,
                                                 ID_tbl_Anbar=@_ID_tbl_Anbar,
                                                 ID_tblVahede_Kala=@_ID_tblVahede_Kala,
                                                 Tedad=@_Tedad,
                                                 Fi_Bed_Haz=@_Fi_Bed_Haz,
                                                 Fi_Ba_Takh=@_Fi_Ba_Takh,
                                                 Fi_Ba_Haz=@_Fi_Ba_Haz,
                                                 M_T_Radf_K=@_M_T_Radf_K,
                                                 D_T_Radf_K=@_D_T_Radf_K,
                                                 M_T_Radf_K2=@_M_T_Radf_K2,
                                                 D_T_Radf_K2=@_D_T_Radf_K2,
                                                 MA_Radf_K=@_MA_Radf_K,
                                                 AV_Radf_K=@_AV_Radf_K,
                                                 M_AV_Radf_K=@_M_AV_Radf_K,
                                                 V_Asl=@_V_Asl,
                                                 V_Fare=@_V_Fare,
                                                 M_KHLS=@_M_KHLS,
                                                 Tedad_Sadere=@_Tedad_Sadere,
                                                 Fi_Sadere=@_Fi_Sadere,
                                                 Mablagh_Sadere=@_Mablagh_Sadere,
                                                 Spnd_tbl_F=@_Spnd_tbl_F
                                                 where ID_tbl_F_Aglm=@_ID_tbl_F_Aglm";

                cmd1.Parameters.AddWithValue("_ID_tbl_F_Aglm", SqlDbType.BigInt).Value = _ID_tbl_F_Aglm;
                cmd1.Parameters.AddWithValue("_ID_tbl_Kala", SqlDbType.BigInt).Value = _ID_tbl_Kala;
                cmd1.Parameters.AddWithValue("_ID_tbl_Anbar", SqlDbType.Int).Value = _ID_tbl_Anbar;
                cmd1.Parameters.AddWithValue("_ID_tblVahede_Kala", SqlDbType.Int).Value = _ID_tblVahede_Kala;
                cmd1.Parameters.AddWithValue("_Tedad", SqlDbType.Decimal).Value = _Tedad;
                cmd1.Parameters.AddWithValue("_Fi_Bed_Haz", SqlDbType.Decimal).Value = _Fi_Bed_Haz;
                cmd1.Parameters.AddWithValue("_Fi_Ba_Takh", SqlDbType.Decimal).Value = _Fi_Ba_Takh;
                cmd1.Parameters.AddWithValue("_Fi_Ba_Haz", SqlDbType.Decimal).Value = _Fi_Ba_Haz;
                cmd1.Parameters.AddWithValue("_M_T_Radf_K", SqlDbType.Decimal).Value = _M_T_Radf_K;
                cmd1.Parameters.AddWithValue("_D_T_Radf_K", SqlDbType.Decimal).Value = _D_T_Radf_K;
                cmd1.Parameters.AddWithValue("_M_T_Radf_K2", SqlDbType.Decimal).Value = _M_T_Radf_K2;
                cmd1.Parameters.AddWithValue("_D_T_Radf_K2", SqlDbType.Decimal).Value = _D_T_Radf_K2;
                cmd1.Parameters.AddWithValue("_MA_Radf_K", SqlDbType.Decimal).Value = _MA_Radf_K;
                cmd1.Parameters.AddWithValue("_AV_Radf_K", SqlDbType.Decimal).Value = _AV_Radf_K;
                cmd1.Parameters.AddWithValue("_M_AV_Radf_K", SqlDbType.Decimal).Value = _M_AV_Radf_K;
                cmd1.Parameters.AddWithValue("_V_Asl", SqlDbType.Decimal).Value = _V_Asl;
                cmd1.Parameters.AddWithValue("_V_Fare", SqlDbType.Decimal).Value = _V_Fare;
                cmd1.Parameters.AddWithValue("_M_KHLS", SqlDbType.Decimal).Value = _M_KHLS;
             
                cmd1.Parameters.AddWithValue("_Spnd_tbl_F", SqlDbType.Bit).Value = _Spnd_tbl_F;

                if (Double.IsInfinity(_Tedad_Sadere) || Double.IsNaN(_Tedad_Sadere))
                    cmd1.Parameters.AddWithValue("_Tedad_Sadere", SqlDbType.Decimal).Value = 0;
                else
                    cmd1.Parameters.AddWithValue("_Tedad_Sadere", SqlDbType.Decimal).Value = _Tedad_Sadere;
                if (Double.IsInfinity(_Fi_Sadere) || Double.IsNaN(_Fi_Sadere))
                    cmd1.Parameters.AddWithValue("_Fi_Sadere", SqlDbType.Decimal).Value = 0;
                else
                    cmd1.Parameters.AddWithValue("_Fi_Sadere", SqlDbType.Decimal).Value = _Fi_Sadere;
                if (Double.IsInfinity(_Mablagh_Sadere) || Double.IsNaN(_Mablagh_Sadere))
                    cmd1.Parameters.AddWithValue("_Mablagh_Sadere", SqlDbType.Decimal).Value = 0;
                else
                    cmd1.Parameters.AddWithValue("_Mablagh_Sadere", SqlDbType.Decimal).Value = _Mablagh_Sadere;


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
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Transactional form of Update7. It writes the three unit prices and the guarded
        /// remaining-stock values for one line in the current year.
        /// </summary>
        public bool Update7_Taransaction()
        {
            try
            {
                // Six columns change, limited by key and current year, as in Update7. The three
                // prices are bound unchecked, and the outcome is returned as a bool instead of
                // being shown in a message box.
                string query = @"update tbl_F_Aglm set Fi_Bed_Haz=@_Fi_Bed_Haz,
                                                 Fi_Ba_Takh=@_Fi_Ba_Takh,
                                                 Fi_Ba_Haz=@_Fi_Ba_Haz,
                                                 Mnd_Fi=@_Mnd_Fi,
                                                 Mnd_Megdar=@_Mnd_Megdar,
                                                 Mnd_Mablagh=@_Mnd_Mablagh
                                                 where ID_tbl_F_Aglm=@_ID_tbl_F_Aglm and ID_tbl_SalMaly=@_ID_tbl_SalMaly";
                cmd1.Parameters.AddWithValue("_ID_tbl_F_Aglm", SqlDbType.BigInt).Value = _ID_tbl_F_Aglm;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd1.Parameters.AddWithValue("_Fi_Bed_Haz", SqlDbType.Decimal).Value = _Fi_Bed_Haz;
                cmd1.Parameters.AddWithValue("_Fi_Ba_Takh", SqlDbType.Decimal).Value = _Fi_Ba_Takh;
                cmd1.Parameters.AddWithValue("_Fi_Ba_Haz", SqlDbType.Decimal).Value = _Fi_Ba_Haz;
                if (Double.IsInfinity(_Mnd_Megdar) || Double.IsNaN(_Mnd_Megdar))
                    cmd1.Parameters.AddWithValue("_Mnd_Megdar", SqlDbType.Decimal).Value = 0;
                else
                    cmd1.Parameters.AddWithValue("_Mnd_Megdar", SqlDbType.Decimal).Value = _Mnd_Megdar;
                if (Double.IsInfinity(_Mnd_Fi) || Double.IsNaN(_Mnd_Fi))
                    cmd1.Parameters.AddWithValue("_Mnd_Fi", SqlDbType.Decimal).Value = 0;
                else
                    cmd1.Parameters.AddWithValue("_Mnd_Fi", SqlDbType.Decimal).Value = _Mnd_Fi;
                if (Double.IsInfinity(_Mnd_Mablagh) || Double.IsNaN(_Mnd_Mablagh))
                    cmd1.Parameters.AddWithValue("_Mnd_Mablagh", SqlDbType.Decimal).Value = 0;
                else
                    cmd1.Parameters.AddWithValue("_Mnd_Mablagh", SqlDbType.Decimal).Value = _Mnd_Mablagh;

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
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Transactional form of Update8. Like Update4_Taransaction, plus jj.
        /// </summary>
        public bool Update8_Taransaction()
        {
            try
            {
                // The SET list has 29 columns and the key selects the row, as in Update8.
                // _Tedad_Sadere and _jj are bound below as they stand.
                string query = @"update tbl_F_Aglm set ID_tbl_Kala=@_ID_tbl_Kala,
                                                 ID_tbl_Anbar=@_ID_tbl_Anbar,
                                                 ID_tblVahede_Kala=@_ID_tblVahede_Kala,
                                                 Tedad=@_Tedad,
                                                 Fi_Bed_Haz=@_Fi_Bed_Haz,
                                                 Fi_Bed_Haz_Az=@_Fi_Bed_Haz_Az,
                                                 Fi_Ba_Takh=@_Fi_Ba_Takh,
                                                 Fi_Ba_Takh_Az=@_Fi_Ba_Takh_Az,
                                                 Fi_Ba_Haz=@_Fi_Ba_Haz,
                                                 Fi_Ba_Haz_Az=@_Fi_Ba_Haz_Az,
                                                 M_T_Radf_K=@_M_T_Radf_K,
                                                 M_T_Radf_K_Az=@_M_T_Radf_K_Az,
                                                 D_T_Radf_K=@_D_T_Radf_K,
                                                 M_T_Radf_K2=@_M_T_Radf_K2,
                                                 M_T_Radf_K_Az2=@_M_T_Radf_K_Az2,
                                                 D_T_Radf_K2=@_D_T_Radf_K2,
                                                 MA_Radf_K=@_MA_Radf_K,
                                                 MA_Radf_K_Az=@_MA_Radf_K_Az,
                                                 AV_Radf_K=@_AV_Radf_K,
                                                 AV_Radf_K_Az=@_AV_Radf_K_Az,
                                                 M_AV_Radf_K=@_M_AV_Radf_K,
                                                 M_AV_Radf_K_Az=@_M_AV_Radf_K_Az,
                                                 V_Asl=@_V_Asl,
                                                 V_Fare=@_V_Fare,
                                                 M_KHLS=@_M_KHLS,
                                                 M_KHLS_Az=@_M_KHLS_Az,
                                                 Tedad_Sadere=@_Tedad_Sadere,
                                                 jj=@_jj,
                                                 Spnd_tbl_F=@_Spnd_tbl_F
                                                 where ID_tbl_F_Aglm=@_ID_tbl_F_Aglm";

                cmd1.Parameters.AddWithValue("_ID_tbl_F_Aglm", SqlDbType.BigInt).Value = _ID_tbl_F_Aglm;
                cmd1.Parameters.AddWithValue("_ID_tbl_Kala", SqlDbType.BigInt).Value = _ID_tbl_Kala;
                cmd1.Parameters.AddWithValue("_ID_tbl_Anbar", SqlDbType.Int).Value = _ID_tbl_Anbar;
                cmd1.Parameters.AddWithValue("_ID_tblVahede_Kala", SqlDbType.Int).Value = _ID_tblVahede_Kala;
                cmd1.Parameters.AddWithValue("_Tedad", SqlDbType.Decimal).Value = _Tedad;
                cmd1.Parameters.AddWithValue("_Fi_Bed_Haz", SqlDbType.Decimal).Value = _Fi_Bed_Haz;
                cmd1.Parameters.AddWithValue("_Fi_Bed_Haz_Az", SqlDbType.Decimal).Value = _Fi_Bed_Haz_Az;
                cmd1.Parameters.AddWithValue("_Fi_Ba_Takh", SqlDbType.Decimal).Value = _Fi_Ba_Takh;
                cmd1.Parameters.AddWithValue("_Fi_Ba_Takh_Az", SqlDbType.Decimal).Value = _Fi_Ba_Takh_Az;
                cmd1.Parameters.AddWithValue("_Fi_Ba_Haz", SqlDbType.Decimal).Value = _Fi_Ba_Haz;
                cmd1.Parameters.AddWithValue("_Fi_Ba_Haz_Az", SqlDbType.Decimal).Value = _Fi_Ba_Haz_Az;
                cmd1.Parameters.AddWithValue("_M_T_Radf_K", SqlDbType.Decimal).Value = _M_T_Radf_K;
                cmd1.Parameters.AddWithValue("_M_T_Radf_K_Az", SqlDbType.Decimal).Value = _M_T_Radf_K_Az;
                cmd1.Parameters.AddWithValue("_D_T_Radf_K", SqlDbType.Decimal).Value = _D_T_Radf_K;
                cmd1.Parameters.AddWithValue("_M_T_Radf_K2", SqlDbType.Decimal).Value = _M_T_Radf_K2;
                cmd1.Parameters.AddWithValue("_M_T_Radf_K_Az2", SqlDbType.Decimal).Value = _M_T_Radf_K_Az2;
                cmd1.Parameters.AddWithValue("_D_T_Radf_K2", SqlDbType.Decimal).Value = _D_T_Radf_K2;
                cmd1.Parameters.AddWithValue("_MA_Radf_K", SqlDbType.Decimal).Value = _MA_Radf_K;
                cmd1.Parameters.AddWithValue("_MA_Radf_K_Az", SqlDbType.Decimal).Value = _MA_Radf_K_Az;
                cmd1.Parameters.AddWithValue("_AV_Radf_K", SqlDbType.Decimal).Value = _AV_Radf_K;
                cmd1.Parameters.AddWithValue("_AV_Radf_K_Az", SqlDbType.Decimal).Value = _AV_Radf_K_Az;
                cmd1.Parameters.AddWithValue("_M_AV_Radf_K", SqlDbType.Decimal).Value = _M_AV_Radf_K;
                cmd1.Parameters.AddWithValue("_M_AV_Radf_K_Az", SqlDbType.Decimal).Value = _M_AV_Radf_K_Az;
                cmd1.Parameters.AddWithValue("_V_Asl", SqlDbType.Decimal).Value = _V_Asl;
                cmd1.Parameters.AddWithValue("_V_Fare", SqlDbType.Decimal).Value = _V_Fare;
                cmd1.Parameters.AddWithValue("_M_KHLS", SqlDbType.Decimal).Value = _M_KHLS;
                cmd1.Parameters.AddWithValue("_M_KHLS_Az", SqlDbType.Decimal).Value = _M_KHLS_Az;
                cmd1.Parameters.AddWithValue("_Tedad_Sadere", SqlDbType.Decimal).Value = _Tedad_Sadere;
                cmd1.Parameters.AddWithValue("_jj", SqlDbType.Bit).Value = _jj;
                cmd1.Parameters.AddWithValue("_Spnd_tbl_F", SqlDbType.Bit).Value = _Spnd_tbl_F;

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
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Transactional form of Convert_Aglam_PishFactor_To_Factor_Forosh_VA_Belacs. It moves one
        /// line to the header given by _ID_tbl_F and _Type_tbl_F.
        /// </summary>
        public bool Convert_Aglam_PishFactor_To_Factor_Forosh_VA_Belacs_Taransaction()
        {
            try
            {
                // Two columns change and the key alone selects the row. Because the statement runs
                // on cmd1, the move is committed or rolled back together with the caller's other
                // statements on cmd1.
                string query = @"update tbl_F_Aglm set ID_tbl_F=@_ID_tbl_F,
                                                 Type_tbl_F=@_Type_tbl_F
                                                 where ID_tbl_F_Aglm=@_ID_tbl_F_Aglm";

                cmd1.Parameters.AddWithValue("_ID_tbl_F_Aglm", SqlDbType.BigInt).Value = _ID_tbl_F_Aglm;
                cmd1.Parameters.AddWithValue("_ID_tbl_F", SqlDbType.BigInt).Value = _ID_tbl_F;
                cmd1.Parameters.AddWithValue("_Type_tbl_F", SqlDbType.BigInt).Value = _Type_tbl_F;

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
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Transactional form of Update_Spnd_tbl_F. It sets the flag on one line of the current
        /// year.
        /// </summary>
        public bool Update_Spnd_tbl_F_Taransaction()
        {
            try
            {
                // Only Spnd_tbl_F changes. A key stored under another year matches nothing, so the
                // flag stays as it was and only docommand1's result tells the caller about the
                // outcome.
                string query = @"update tbl_F_Aglm set Spnd_tbl_F=@_Spnd_tbl_F
                                                 where ID_tbl_F_Aglm=@_ID_tbl_F_Aglm
                                                 AND   ID_tbl_SalMaly=@_ID_tbl_SalMaly";
                cmd1.Parameters.AddWithValue("_Spnd_tbl_F", SqlDbType.Bit).Value = _Spnd_tbl_F;
                cmd1.Parameters.AddWithValue("_ID_tbl_F_Aglm", SqlDbType.BigInt).Value = _ID_tbl_F_Aglm;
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
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Transactional delete by key. It has no year filter and returns false on failure.
        /// </summary>
        public bool Delete_Taransaction()
        {
            try
            {
                // Key-only delete on cmd1. It has no year or header condition, and a key that does
                // not exist affects zero rows.
                string query = "delete tbl_F_Aglm where ID_tbl_F_Aglm=@_ID_tbl_F_Aglm";
                cmd1.Parameters.AddWithValue("_ID_tbl_F_Aglm", SqlDbType.BigInt).Value = _ID_tbl_F_Aglm;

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
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Transactional delete of all lines of one invoice and type in the current year. Delete
        /// before re-inserting inside the same transaction so that the old and new line sets are
        /// never both committed.
        /// </summary>
        public bool Delete_BY_ID_And_Type_tbl_Factor_Taransaction()
        {
            try
            {
                // All lines of the header and type in the current year are removed by one
                // statement. Lines inserted afterwards through Insert_Taransaction get new keys
                // from the database, so any key values the caller held for the old lines no longer
                // refer to rows.
                string query = @"delete tbl_F_Aglm where ID_tbl_F=@_ID_tbl_F 
                                               and   Type_tbl_F=@_Type_tbl_F 
                                               and   ID_tbl_SalMaly=@_ID_tbl_SalMaly";

                cmd1.Parameters.AddWithValue("_ID_tbl_F", SqlDbType.BigInt).Value = _ID_tbl_F;
                cmd1.Parameters.AddWithValue("_Type_tbl_F", SqlDbType.NVarChar).Value = _Type_tbl_F;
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
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Reads through cmd1 inside the caller's transaction, so rows written earlier in that
        /// transaction are visible. The connection is left open for the next statement, and any
        /// parameters the caller set on cmd1 are cleared afterwards.
        /// </summary>
        public DataTable select_Taransaction(string query)
        {
            DataTable dt = new DataTable();
            // This method has no try block. If dataselect1 throws, the Clear below is skipped and
            // the exception reaches the caller, which then decides whether to roll back.
            dt = dataselect1(query);
            cmd1.Parameters.Clear();
            return dt;
        }
    }
}
