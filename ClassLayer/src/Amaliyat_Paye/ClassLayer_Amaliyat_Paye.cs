/*
 * Maps rows of the tables tbl_Bzy, tbl_Mant, tbl_MSR and tbl_SA onto classes whose public fields
 * hold the column values. A caller fills the fields, then calls Insert, Update or Delete. Each of
 * these builds a parameterized SQL statement from the fields, runs it through the inherited
 * docommand between connect() and disconnect(), and then clears cmd's parameters. Each select runs
 * SQL text supplied by the caller and returns a DataTable. tbl_SA also has _Taransaction variants
 * that work on cmd1 through docommand1 and dataselect1, report success as a bool, and leave
 * opening and closing of the connection to the caller.
 */
using DataLayer;
using System;
using System.Data;
using System.Windows.Forms;

namespace ClassLayer.Amaliyat_Paye
{
    /// <summary>
    /// A caller fills these public fields, which mirror the tbl_Bzy columns, and then calls Insert,
    /// Update or Delete. Insert ignores _ID_tbl_Bzy, while Update and Delete use it to pick the
    /// row.
    /// </summary>
    public class tbl_Bzy_Class : DataAccessLayer
    {
        /// <summary>
        /// Row key, read only by Update and Delete in their where clauses; Insert never sends it.
        /// </summary>
        public long _ID_tbl_Bzy;
        public long _ID_tbl_TarafHesab;
        /// <summary>
        /// Creation date held as text and sent as a string parameter. Nothing here parses or checks
        /// its format, so whatever string is set is stored unchanged.
        /// </summary>
        public string _Dt_Crt_Bzy;
        /// <summary>
        /// The group ending in 1 (this flag and the three amounts below it) and the group ending in
        /// 2 are written as independent columns. No code here ties the amounts to their flag, so
        /// the amounts are saved even when the flag is false.
        /// </summary>
        public bool _chk_SGF1;
        public double _A1_MB_S_Bzy;
        public double _T1_MB_S_Bzy;
        public double _D_F1_Bzy;
        public bool _chk_SGF2;
        public double _A2_MB_S_Bzy;
        public double _T2_MB_S_Bzy;
        public double _D_F2_Bzy;

        /// <summary>
        /// Like the two groups above, this flag and the amount beside it are stored side by side
        /// with no check between them.
        /// </summary>
        public bool _chk_PAD;
        public double _Mblgh_PAD_Bzy;
        /// <summary>
        /// Stored as the given int with no range check in this class; the meaning of each value is
        /// decided elsewhere.
        /// </summary>
        public int _Type_Mohasebe_Porsant_Bzy;
        public bool _State;
        public bool _State_Pors;
        public int _ID_tbl_Users;

        /// <summary>
        /// Opens the connection, attaches one parameter per field except the key, runs the insert,
        /// clears the parameters and disconnects. The parameters must be on cmd before docommand
        /// runs the text.
        /// </summary>
        public void Insert()
        {
            connect();
            // The key column is not listed, so its value comes from the table itself. Every @_
            // name in this text needs a parameter of the same name below; if one is missing, SQL
            // Server rejects the statement at run time.
            string query = @"insert into tbl_Bzy(ID_tbl_TarafHesab,
                                                  Dt_Crt_Bzy,
                                                  chk_SGF1,
                                                  A1_MB_S_Bzy,
                                                  T1_MB_S_Bzy,
                                                  D_F1_Bzy,
                                                  chk_SGF2,
                                                  A2_MB_S_Bzy,
                                                  T2_MB_S_Bzy,
                                                  D_F2_Bzy,
                                                  chk_PAD,
                                                  Mblgh_PAD_Bzy,
                                                  Type_Mohasebe_Porsant_Bzy,
                                                  State,
                                                  State_Pors,
                                                  ID_tbl_Users) 
                                                  values(@_ID_tbl_TarafHesab,
                                                  @_Dt_Crt_Bzy,
                                                  @_chk_SGF1,
                                                  @_A1_MB_S_Bzy,
                                                  @_T1_MB_S_Bzy,
                                                  @_D_F1_Bzy,
                                                  @_chk_SGF2,
                                                  @_A2_MB_S_Bzy,
                                                  @_T2_MB_S_Bzy,
                                                  @_D_F2_Bzy,
                                                  @_chk_PAD,
                                                  @_Mblgh_PAD_Bzy,
                                                  @_Type_Mohasebe_Porsant_Bzy,
                                                  @_State,
                                                  @_State_Pors,
                                                  @_ID_tbl_Users)";

            // Each value is read from its field at this moment, so the fields must be set before
            // Insert is called. Unset numeric fields go in as 0, unset flags as false and an unset
            // string as null.
            cmd.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
            cmd.Parameters.AddWithValue("_Dt_Crt_Bzy", SqlDbType.NVarChar).Value = _Dt_Crt_Bzy;
            cmd.Parameters.AddWithValue("_chk_SGF1", SqlDbType.Bit).Value = _chk_SGF1;
            cmd.Parameters.AddWithValue("_A1_MB_S_Bzy", SqlDbType.Decimal).Value = _A1_MB_S_Bzy;
            cmd.Parameters.AddWithValue("_T1_MB_S_Bzy", SqlDbType.Decimal).Value = _T1_MB_S_Bzy;
            cmd.Parameters.AddWithValue("_D_F1_Bzy", SqlDbType.Decimal).Value = _D_F1_Bzy;
            cmd.Parameters.AddWithValue("_chk_SGF2", SqlDbType.Bit).Value = _chk_SGF2;
            cmd.Parameters.AddWithValue("_A2_MB_S_Bzy", SqlDbType.Decimal).Value = _A2_MB_S_Bzy;
            cmd.Parameters.AddWithValue("_T2_MB_S_Bzy", SqlDbType.Decimal).Value = _T2_MB_S_Bzy;
            cmd.Parameters.AddWithValue("_D_F2_Bzy", SqlDbType.Decimal).Value = _D_F2_Bzy;
            cmd.Parameters.AddWithValue("_chk_PAD", SqlDbType.Bit).Value = _chk_PAD;
            cmd.Parameters.AddWithValue("_Mblgh_PAD_Bzy", SqlDbType.Decimal).Value = _Mblgh_PAD_Bzy;
            cmd.Parameters.AddWithValue("_Type_Mohasebe_Porsant_Bzy", SqlDbType.Int).Value = _Type_Mohasebe_Porsant_Bzy;
            cmd.Parameters.AddWithValue("_State", SqlDbType.Bit).Value = _State;
            cmd.Parameters.AddWithValue("_State_Pors", SqlDbType.Bit).Value = _State_Pors;
            cmd.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;

            // If docommand throws, the Clear and disconnect below do not run.
            docommand(query);
            // Clearing lets the next call on this object add the same parameter names again;
            // otherwise cmd would still hold this call's entries.
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Overwrites every column from the fields, matching on _ID_tbl_Bzy. To change one value, a
        /// caller must first load all the other fields from the row, or they are written back as
        /// defaults such as 0 and false.
        /// </summary>
        public void Update()
        {
            connect();
            string query = @"update tbl_Bzy set  ID_tbl_TarafHesab=@_ID_tbl_TarafHesab,
                                                  Dt_Crt_Bzy=@_Dt_Crt_Bzy,
                                                  chk_SGF1=@_chk_SGF1,
                                                  A1_MB_S_Bzy=@_A1_MB_S_Bzy,
                                                  T1_MB_S_Bzy=@_T1_MB_S_Bzy,
                                                  D_F1_Bzy=@_D_F1_Bzy,
                                                  chk_SGF2=@_chk_SGF2,
                                                  A2_MB_S_Bzy=@_A2_MB_S_Bzy,
                                                  T2_MB_S_Bzy=@_T2_MB_S_Bzy,
                                                  D_F2_Bzy=@_D_F2_Bzy,
                                                  chk_PAD=@_chk_PAD,
                                                  Mblgh_PAD_Bzy=@_Mblgh_PAD_Bzy,
                                                  Type_Mohasebe_Porsant_Bzy=@_Type_Mohasebe_Porsant_Bzy,
                                                  State=@_State,
                                                  State_Pors=@_State_Pors,
                                                  ID_tbl_Users=@_ID_tbl_Users
                                                  where ID_tbl_Bzy=@_ID_tbl_Bzy";

            // The key is added first, but parameters are matched to the @ names in the text by
            // name, so the order of these lines does not matter.
            cmd.Parameters.AddWithValue("_ID_tbl_Bzy", SqlDbType.BigInt).Value = _ID_tbl_Bzy;
            cmd.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
            cmd.Parameters.AddWithValue("_Dt_Crt_Bzy", SqlDbType.NVarChar).Value = _Dt_Crt_Bzy;
            cmd.Parameters.AddWithValue("_chk_SGF1", SqlDbType.Bit).Value = _chk_SGF1;
            cmd.Parameters.AddWithValue("_A1_MB_S_Bzy", SqlDbType.Decimal).Value = _A1_MB_S_Bzy;
            cmd.Parameters.AddWithValue("_T1_MB_S_Bzy", SqlDbType.Decimal).Value = _T1_MB_S_Bzy;
            cmd.Parameters.AddWithValue("_D_F1_Bzy", SqlDbType.Decimal).Value = _D_F1_Bzy;
            cmd.Parameters.AddWithValue("_chk_SGF2", SqlDbType.Bit).Value = _chk_SGF2;
            cmd.Parameters.AddWithValue("_A2_MB_S_Bzy", SqlDbType.Decimal).Value = _A2_MB_S_Bzy;
            cmd.Parameters.AddWithValue("_T2_MB_S_Bzy", SqlDbType.Decimal).Value = _T2_MB_S_Bzy;
            cmd.Parameters.AddWithValue("_D_F2_Bzy", SqlDbType.Decimal).Value = _D_F2_Bzy;
            cmd.Parameters.AddWithValue("_chk_PAD", SqlDbType.Bit).Value = _chk_PAD;
            cmd.Parameters.AddWithValue("_Mblgh_PAD_Bzy", SqlDbType.Decimal).Value = _Mblgh_PAD_Bzy;
            cmd.Parameters.AddWithValue("_Type_Mohasebe_Porsant_Bzy", SqlDbType.Int).Value = _Type_Mohasebe_Porsant_Bzy;
            cmd.Parameters.AddWithValue("_State", SqlDbType.Bit).Value = _State;
            cmd.Parameters.AddWithValue("_State_Pors", SqlDbType.Bit).Value = _State_Pors;
            cmd.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;

            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Removes the row whose key equals _ID_tbl_Bzy and reads no other field. A key that
        /// matches nothing deletes nothing.
        /// </summary>
        public void Delete()
        {
            connect();
            string query = @"delete tbl_Bzy  where ID_tbl_Bzy=@_ID_tbl_Bzy";

            cmd.Parameters.AddWithValue("_ID_tbl_Bzy", SqlDbType.BigInt).Value = _ID_tbl_Bzy;

            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Runs the caller's complete SQL text as given; no parameters are added here. The empty
        /// DataTable created first is replaced by whatever dataselect returns.
        /// </summary>
        public DataTable select(string query)
        {
            DataTable dt_result = new DataTable();

            connect();
            dt_result = dataselect(query);
            cmd.Parameters.Clear();
            disconnect();

            return dt_result;
        }

    }
    /// <summary>
    /// A caller sets a name and two parent IDs, then calls Insert, Update or Delete keyed on
    /// _ID_tbl_Mant.
    /// </summary>
    public class tbl_Mant_Class : DataAccessLayer
    {
        public int _ID_tbl_Mant;
        /// <summary>
        /// Starts as an empty string, so an Insert that never sets the name stores an empty name
        /// rather than null.
        /// </summary>
        public string _Name_Mant = "";
        public int _ID_tbl_Ostan;
        public int _ID_tbl_SharOstan;

        /// <summary>
        /// Writes the name and both parent IDs. The key is not listed, so the table supplies it.
        /// </summary>
        public void Insert()
        {
            connect();
            string query = @"insert into tbl_Mant(Name_Mant,ID_tbl_Ostan,ID_tbl_SharOstan) 
                                                values(@_Name_Mant,@_ID_tbl_Ostan,@_ID_tbl_SharOstan)";
            cmd.Parameters.AddWithValue("_Name_Mant", SqlDbType.NVarChar).Value = _Name_Mant;
            cmd.Parameters.AddWithValue("_ID_tbl_Ostan", SqlDbType.Int).Value = _ID_tbl_Ostan;
            cmd.Parameters.AddWithValue("_ID_tbl_SharOstan", SqlDbType.Int).Value = _ID_tbl_SharOstan;

            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Changes only Name_Mant and ID_tbl_SharOstan. ID_tbl_Ostan is not in the statement:
        /// setting _ID_tbl_Ostan to 5 and calling Update leaves the stored value as it was.
        /// </summary>
        public void Update()
        {
            connect();
            string query = @"update tbl_Mant set Name_Mant=@_Name_Mant,ID_tbl_SharOstan=@_ID_tbl_SharOstan
                                                 where ID_tbl_Mant=@_ID_tbl_Mant";

            cmd.Parameters.AddWithValue("_Name_Mant", SqlDbType.NVarChar).Value = _Name_Mant;
            cmd.Parameters.AddWithValue("_ID_tbl_SharOstan", SqlDbType.Int).Value = _ID_tbl_SharOstan;
            cmd.Parameters.AddWithValue("_ID_tbl_Mant", SqlDbType.Int).Value = _ID_tbl_Mant;

            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Deletes by _ID_tbl_Mant alone; the name and parent fields are ignored.
        /// </summary>
        public void Delete()
        {
            connect();
            string query = @"delete tbl_Mant where ID_tbl_Mant=@_ID_tbl_Mant";

            cmd.Parameters.AddWithValue("_ID_tbl_Mant", SqlDbType.Int).Value = _ID_tbl_Mant;

            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Same pattern as the other select methods: the caller's SQL text runs unchanged, then
        /// cmd's parameters are cleared and the connection closed.
        /// </summary>
        public DataTable select(string query)
        {
            DataTable dt_result = new DataTable();

            connect();
            dt_result = dataselect(query);
            cmd.Parameters.Clear();
            disconnect();

            return dt_result;
        }

    }
    /// <summary>
    /// Holds a name plus three parent IDs. All of them are written on insert, but afterwards only
    /// the name can be changed through this class.
    /// </summary>
    public class tbl_MSR_Class : DataAccessLayer
    {
        public int _ID_tbl_MSR;
        /// <summary>
        /// Starts as an empty string, so an unset name is stored as "" rather than null.
        /// </summary>
        public string _Nam_MSR = "";
        public int _ID_tbl_Ostan;
        public int _ID_tbl_SharOstan;
        public int _ID_tbl_Mant;

        /// <summary>
        /// Writes the name and all three parent IDs; the key comes from the table.
        /// </summary>
        public void Insert()
        {
            connect();
            string query = @"insert into tbl_MSR(Nam_MSR,ID_tbl_Ostan,ID_tbl_SharOstan,ID_tbl_Mant) 
                                                values(@_Nam_MSR,@_ID_tbl_Ostan,@_ID_tbl_SharOstan,@_ID_tbl_Mant)";
            cmd.Parameters.AddWithValue("_Nam_MSR", SqlDbType.NVarChar).Value = _Nam_MSR;
            cmd.Parameters.AddWithValue("_ID_tbl_Ostan", SqlDbType.Int).Value = _ID_tbl_Ostan;
            cmd.Parameters.AddWithValue("_ID_tbl_SharOstan", SqlDbType.Int).Value = _ID_tbl_SharOstan;
            cmd.Parameters.AddWithValue("_ID_tbl_Mant", SqlDbType.Int).Value = _ID_tbl_Mant;

            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Rewrites only Nam_MSR for the row keyed by _ID_tbl_MSR. The three parent IDs stay as
        /// inserted, whatever the fields now hold.
        /// </summary>
        public void Update()
        {
            connect();
            string query = @"update tbl_MSR set Nam_MSR=@_Nam_MSR
                                                 where ID_tbl_MSR=@_ID_tbl_MSR";

            cmd.Parameters.AddWithValue("_Nam_MSR", SqlDbType.NVarChar).Value = _Nam_MSR;
            cmd.Parameters.AddWithValue("_ID_tbl_MSR", SqlDbType.BigInt).Value = _ID_tbl_MSR;

            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Deletes by _ID_tbl_MSR and reads no other field.
        /// </summary>
        public void Delete()
        {
            connect();
            string query = @"delete tbl_MSR where ID_tbl_MSR=@_ID_tbl_MSR";

            cmd.Parameters.AddWithValue("_ID_tbl_MSR", SqlDbType.BigInt).Value = _ID_tbl_MSR;

            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Runs the caller's SQL text unchanged and returns its result table after clearing cmd and
        /// disconnecting.
        /// </summary>
        public DataTable select(string query)
        {
            DataTable dt_result = new DataTable();

            connect();
            dt_result = dataselect(query);
            cmd.Parameters.Clear();
            disconnect();

            return dt_result;
        }

    }
    /// <summary>
    /// Offers two sets of writers. The plain methods open and close their own connection through
    /// cmd; the _Taransaction methods run on cmd1, return a bool and leave connection handling to
    /// the caller.
    /// </summary>
    public class tbl_SA_Class : DataAccessLayer
    {
        public int _ID_tbl_SA;
        public long _ID_tbl_TarafHesab;
        public string _N_Taraf_SA;
        public int _D_Sod_SA;
        /// <summary>
        /// The two code strings are written only by the insert methods; no update method here
        /// touches them.
        /// </summary>
        public string _Code_Hesab_Sarfasl_Moein_SA;
        public string _Code_Hesab_Sarfasl_Tafsil_SA;
        /// <summary>
        /// The amount and its type text are written together by Update, but Update_Aval_Mnd_SA
        /// writes the amount alone.
        /// </summary>
        public double _Aval_Mnd;
        public string _Aval_Type_Mnd;
        public int _ID_tbl_Users;

        /// <summary>
        /// Inserts every field except _ID_tbl_SA, whose value the table supplies.
        /// </summary>
        public void Insert()
        {
            connect();
            string query = @"insert into tbl_SA(ID_tbl_TarafHesab,
                                                N_Taraf_SA,
                                                D_Sod_SA,
                                                Code_Hesab_Sarfasl_Moein_SA,
                                                Code_Hesab_Sarfasl_Tafsil_SA,
                                                Aval_Mnd,
                                                Aval_Type_Mnd,
                                                ID_tbl_Users)
                                                 values(@_ID_tbl_TarafHesab,
                                                @_N_Taraf_SA,
                                                @_D_Sod_SA,
                                                @_Code_Hesab_Sarfasl_Moein_SA,
                                                @_Code_Hesab_Sarfasl_Tafsil_SA,
                                                @_Aval_Mnd,
                                                @_Aval_Type_Mnd,
                                                @_ID_tbl_Users)";
            cmd.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
            cmd.Parameters.AddWithValue("_N_Taraf_SA", SqlDbType.NVarChar).Value = _N_Taraf_SA;
            cmd.Parameters.AddWithValue("_D_Sod_SA", SqlDbType.Int).Value = _D_Sod_SA;
            cmd.Parameters.AddWithValue("_Code_Hesab_Sarfasl_Moein_SA", SqlDbType.NVarChar).Value = _Code_Hesab_Sarfasl_Moein_SA;
            cmd.Parameters.AddWithValue("_Code_Hesab_Sarfasl_Tafsil_SA", SqlDbType.NVarChar).Value = _Code_Hesab_Sarfasl_Tafsil_SA;
            cmd.Parameters.AddWithValue("_Aval_Mnd", SqlDbType.Decimal).Value = _Aval_Mnd;
            cmd.Parameters.AddWithValue("_Aval_Type_Mnd", SqlDbType.NVarChar).Value = _Aval_Type_Mnd;
            cmd.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;

            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Writes five columns by _ID_tbl_SA. The two code columns and ID_tbl_Users are left
        /// unchanged, so changing those fields has no effect here.
        /// </summary>
        public void Update()
        {
            connect();
            string query = @"update tbl_SA set ID_tbl_TarafHesab=@_ID_tbl_TarafHesab,
                                               N_Taraf_SA=@_N_Taraf_SA,
                                               D_Sod_SA=@_D_Sod_SA,
                                               Aval_Mnd=@_Aval_Mnd,
                                               Aval_Type_Mnd=@_Aval_Type_Mnd
                                               where ID_tbl_SA=@_ID_tbl_SA";

            cmd.Parameters.AddWithValue("_ID_tbl_SA", SqlDbType.Int).Value = _ID_tbl_SA;
            cmd.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
            cmd.Parameters.AddWithValue("_N_Taraf_SA", SqlDbType.NVarChar).Value = _N_Taraf_SA;
            cmd.Parameters.AddWithValue("_D_Sod_SA", SqlDbType.Int).Value = _D_Sod_SA;
            cmd.Parameters.AddWithValue("_Aval_Mnd", SqlDbType.Decimal).Value = _Aval_Mnd;
            cmd.Parameters.AddWithValue("_Aval_Type_Mnd", SqlDbType.NVarChar).Value = _Aval_Type_Mnd;

            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Filters on ID_tbl_TarafHesab, not on the row key, so every tbl_SA row of that party gets
        /// the new name. That can be zero, one or many rows. Only these two fields are read.
        /// </summary>
        public void Update_Name_TarafHesab()
        {
            connect();
            string query = @"update tbl_SA set N_Taraf_SA=@_N_Taraf_SA
                                               where ID_tbl_TarafHesab=@_ID_tbl_TarafHesab";

            cmd.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
            cmd.Parameters.AddWithValue("_N_Taraf_SA", SqlDbType.NVarChar).Value = _N_Taraf_SA;

            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Changes the amount only. Aval_Type_Mnd keeps its old text, so a caller that also needs a
        /// new type must use Update.
        /// </summary>
        public void Update_Aval_Mnd_SA()
        {
            connect();
            string query = @"update tbl_SA set Aval_Mnd=@_Aval_Mnd where ID_tbl_SA=@_ID_tbl_SA";

            cmd.Parameters.AddWithValue("_ID_tbl_SA", SqlDbType.Int).Value = _ID_tbl_SA;
            cmd.Parameters.AddWithValue("_Aval_Mnd", SqlDbType.Decimal).Value = _Aval_Mnd;

            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Deletes the single row keyed by _ID_tbl_SA.
        /// </summary>
        public void Delete()
        {
            connect();
            string query = @"delete tbl_SA  where ID_tbl_SA=@_ID_tbl_SA";

            cmd.Parameters.AddWithValue("_ID_tbl_SA", SqlDbType.Int).Value = _ID_tbl_SA;

            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Runs the caller's SQL text through dataselect on cmd, then clears the parameters and
        /// disconnects.
        /// </summary>
        public DataTable select(string query)
        {
            DataTable dt_result = new DataTable();

            connect();
            dt_result = dataselect(query);
            cmd.Parameters.Clear();
            disconnect();

            return dt_result;
        }

        /// <summary>
        /// Runs the same insert as Insert, but on cmd1 and without connect or disconnect, so cmd1
        /// must be ready before the call. The return value is docommand1's result, and any
        /// exception is turned into false.
        /// </summary>
        public bool Insert_Taransaction()
        {
            try
            {
                string query = @"insert into tbl_SA(ID_tbl_TarafHesab,
                                                N_Taraf_SA,
                                                D_Sod_SA,
                                                Code_Hesab_Sarfasl_Moein_SA,
                                                Code_Hesab_Sarfasl_Tafsil_SA,
                                                Aval_Mnd,
                                                Aval_Type_Mnd,
                                                ID_tbl_Users)
                                                 values(@_ID_tbl_TarafHesab,
                                                @_N_Taraf_SA,
                                                @_D_Sod_SA,
                                                @_Code_Hesab_Sarfasl_Moein_SA,
                                                @_Code_Hesab_Sarfasl_Tafsil_SA,
                                                @_Aval_Mnd,
                                                @_Aval_Type_Mnd,
                                                @_ID_tbl_Users)";
                cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
                cmd1.Parameters.AddWithValue("_N_Taraf_SA", SqlDbType.NVarChar).Value = _N_Taraf_SA;
                cmd1.Parameters.AddWithValue("_D_Sod_SA", SqlDbType.Int).Value = _D_Sod_SA;
                cmd1.Parameters.AddWithValue("_Code_Hesab_Sarfasl_Moein_SA", SqlDbType.NVarChar).Value = _Code_Hesab_Sarfasl_Moein_SA;
                cmd1.Parameters.AddWithValue("_Code_Hesab_Sarfasl_Tafsil_SA", SqlDbType.NVarChar).Value = _Code_Hesab_Sarfasl_Tafsil_SA;
                cmd1.Parameters.AddWithValue("_Aval_Mnd", SqlDbType.Decimal).Value = _Aval_Mnd;
                cmd1.Parameters.AddWithValue("_Aval_Type_Mnd", SqlDbType.NVarChar).Value = _Aval_Type_Mnd;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;

                // The parameters are cleared on both outcomes, so the next _Taransaction call on
                // this object starts with an empty list on cmd1.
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

                // If an exception occurs, this catch returns false without clearing cmd1, so the
                // parameters added above stay on it. The exception itself is dropped, so a caller
                // cannot tell it apart from a false returned by docommand1.
                return false;
            }
        }
        /// <summary>
        /// Same five columns and key as Update, run on cmd1 with the same bool and exception
        /// handling as Insert_Taransaction.
        /// </summary>
        public bool Update_Taransaction()
        {
            try
            {
                string query = @"update tbl_SA set ID_tbl_TarafHesab=@_ID_tbl_TarafHesab,
                                               N_Taraf_SA=@_N_Taraf_SA,
                                               D_Sod_SA=@_D_Sod_SA,
                                               Aval_Mnd=@_Aval_Mnd,
                                               Aval_Type_Mnd=@_Aval_Type_Mnd
                                               where ID_tbl_SA=@_ID_tbl_SA";

                // Values are read from the fields now, so every field written by this statement
                // must be set first, not only the one being changed.
                cmd1.Parameters.AddWithValue("_ID_tbl_SA", SqlDbType.Int).Value = _ID_tbl_SA;
                cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
                cmd1.Parameters.AddWithValue("_N_Taraf_SA", SqlDbType.NVarChar).Value = _N_Taraf_SA;
                cmd1.Parameters.AddWithValue("_D_Sod_SA", SqlDbType.Int).Value = _D_Sod_SA;
                cmd1.Parameters.AddWithValue("_Aval_Mnd", SqlDbType.Decimal).Value = _Aval_Mnd;
                cmd1.Parameters.AddWithValue("_Aval_Type_Mnd", SqlDbType.NVarChar).Value = _Aval_Type_Mnd;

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
        /// Renames every row of the party in ID_tbl_TarafHesab, as Update_Name_TarafHesab does, but
        /// on cmd1 and reporting success as a bool.
        /// </summary>
        public bool Update_Name_TarafHesab_Taransaction()
        {
            try
            {
                string query = @"update tbl_SA set N_Taraf_SA=@_N_Taraf_SA
                                               where ID_tbl_TarafHesab=@_ID_tbl_TarafHesab";

                cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
                cmd1.Parameters.AddWithValue("_N_Taraf_SA", SqlDbType.NVarChar).Value = _N_Taraf_SA;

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
        /// Changes only Aval_Mnd for the row keyed by _ID_tbl_SA, leaving the type text as it was;
        /// runs on cmd1.
        /// </summary>
        public bool Update_Aval_Mnd_SA_Taransaction()
        {
            try
            {
                string query = @"update tbl_SA set Aval_Mnd=@_Aval_Mnd where ID_tbl_SA=@_ID_tbl_SA";

                cmd1.Parameters.AddWithValue("_ID_tbl_SA", SqlDbType.Int).Value = _ID_tbl_SA;
                cmd1.Parameters.AddWithValue("_Aval_Mnd", SqlDbType.Decimal).Value = _Aval_Mnd;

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
        /// Deletes by _ID_tbl_SA on cmd1. A key that matches nothing reaches the same result check
        /// as any other call.
        /// </summary>
        public bool Delete_Taransaction()
        {
            try
            {
                string query = @"delete tbl_SA  where ID_tbl_SA=@_ID_tbl_SA";

                cmd1.Parameters.AddWithValue("_ID_tbl_SA", SqlDbType.Int).Value = _ID_tbl_SA;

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
        /// Runs the caller's SQL text through dataselect1 on cmd1 without opening or closing
        /// anything. It has no try/catch, so unlike its bool siblings, exceptions reach the caller.
        /// </summary>
        public DataTable select_Taransaction(string query)
        {
            DataTable dt_result = new DataTable();

            dt_result = dataselect1(query);
            // Clearing here leaves cmd1 empty for the next _Taransaction call that adds
            // parameters.
            cmd1.Parameters.Clear();

            return dt_result;
        }

    }
}
