/*
 * Maps one row of the tbl_Khedmat table onto public fields and writes it back with parameterized
 * SQL. A caller sets the fields and then calls Insert, Update, one of the single-column Update_
 * methods, or Delete. Each of these opens the connection through the DataAccessLayer base, adds
 * named parameters to the inherited cmd, passes the query text to docommand, clears the parameters
 * and disconnects. The fields are the only state, so a call sends whatever values they hold at
 * that moment, including the defaults below if nothing was assigned. select passes a
 * caller-supplied query string to dataselect and returns the resulting DataTable.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DataLayer;
namespace ClassLayer.Amaliyat_Paye
{
    public class tbl_Khedmat_Class : DataAccessLayer
    {
        /// <summary>
        /// Row key used in the where clause of Delete and of every update method. Insert neither
        /// reads nor sets it, so after Insert it still holds whatever was assigned before.
        /// </summary>
        public long _ID_tbl_Khedmat = 0;
        public string _Name_Khedmat = "";
        /// <summary>
        /// Written only by Insert; no update method in this class changes it afterwards.
        /// </summary>
        public long _Cde_Khedmat = 0;
        public string _Shenase_Khedmat = "";
        public string _Desc_Shenase_Khedmat = "";
        public int _Darayi_Khedmat = 11;
        public int _ID_tblVahede_Kala = 0;
        public double _P_K_Khedmat = 0;
        public double _P_F_Khedmat = 0;
        public bool _IS_A_M_Khedmat = false;
        public int _A_Khedmat = 0;
        public int _M_Khedmat = 0;
        public int _D_M_T_Khedmat = 0;
        public string _Des_Khedmat = "";
        public bool _State = false;
        /// <summary>
        /// Written only by Insert; Update leaves the stored value as it is.
        /// </summary>
        public int _ID_tbl_Users = 0;



        /// <summary>
        /// Adds a new row from every field except _ID_tbl_Khedmat. Each of the fifteen @ names in
        /// the values list must match a parameter added below, or the statement cannot bind.
        /// </summary>
        public void Insert()
        {
            DataLayer.DataAccessLayer.connect();
            string query = @"insert into tbl_Khedmat(Name_Khedmat,
                                                     Cde_Khedmat,
                                                     Shenase_Khedmat,
                                                     Desc_Shenase_Khedmat,
                                                     Darayi_Khedmat,
                                                     ID_tblVahede_Kala,
                                                     P_K_Khedmat,
                                                     P_F_Khedmat,
                                                     IS_A_M_Khedmat,
                                                     A_Khedmat,
                                                     M_Khedmat,
                                                     D_M_T_Khedmat,
                                                     Des_Khedmat,
                                                     State,
                                                     ID_tbl_Users) 
                                                     values(@_Name_Khedmat,
                                                     @_Cde_Khedmat,
                                                     @_Shenase_Khedmat,
                                                     @_Desc_Shenase_Khedmat,
                                                     @_Darayi_Khedmat,
                                                     @_ID_tblVahede_Kala,
                                                     @_P_K_Khedmat,
                                                     @_P_F_Khedmat,
                                                     @_IS_A_M_Khedmat,
                                                     @_A_Khedmat,
                                                     @_M_Khedmat,
                                                     @_D_M_T_Khedmat,
                                                     @_Des_Khedmat,
                                                     @_State,
                                                     @_ID_tbl_Users)";


            // AddWithValue treats its second argument as the parameter's initial value, and the
            // .Value assignment then replaces it. So each parameter's SQL type is inferred from
            // the C# type of the field assigned (string, long, int, double or bool).
            cmd.Parameters.AddWithValue("_Name_Khedmat", SqlDbType.BigInt).Value = _Name_Khedmat;
            cmd.Parameters.AddWithValue("_Cde_Khedmat", SqlDbType.BigInt).Value = _Cde_Khedmat;
            cmd.Parameters.AddWithValue("_Shenase_Khedmat", SqlDbType.NVarChar).Value = _Shenase_Khedmat;
            cmd.Parameters.AddWithValue("_Desc_Shenase_Khedmat", SqlDbType.NVarChar).Value = _Desc_Shenase_Khedmat;
            cmd.Parameters.AddWithValue("_Darayi_Khedmat", SqlDbType.Bit).Value = _Darayi_Khedmat;
            cmd.Parameters.AddWithValue("_ID_tblVahede_Kala", SqlDbType.Int).Value = _ID_tblVahede_Kala;
            cmd.Parameters.AddWithValue("_P_K_Khedmat", SqlDbType.Decimal).Value = _P_K_Khedmat;
            cmd.Parameters.AddWithValue("_P_F_Khedmat", SqlDbType.Decimal).Value = _P_F_Khedmat;
            cmd.Parameters.AddWithValue("_IS_A_M_Khedmat", SqlDbType.Bit).Value = _IS_A_M_Khedmat;
            cmd.Parameters.AddWithValue("_A_Khedmat", SqlDbType.Int).Value = _A_Khedmat;
            cmd.Parameters.AddWithValue("_M_Khedmat", SqlDbType.Int).Value = _M_Khedmat;
            cmd.Parameters.AddWithValue("_D_M_T_Khedmat", SqlDbType.Int).Value = _D_M_T_Khedmat;
            cmd.Parameters.AddWithValue("_Des_Khedmat", SqlDbType.NVarChar).Value = _Des_Khedmat;
            cmd.Parameters.AddWithValue("_State", SqlDbType.Bit).Value = _State;
            cmd.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;


            // docommand receives only the query text; the named parameters the text refers to must
            // already be on cmd, which is why they are added first. If it throws, the Clear and
            // disconnect calls after it do not run.
            docommand(query);
            // Clearing here keeps these names off the shared cmd, so the next method can add a
            // parameter with the same name without creating a duplicate.
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Rewrites twelve columns of the row whose key is _ID_tbl_Khedmat. Cde_Khedmat,
        /// Darayi_Khedmat and ID_tbl_Users are not in the set list and keep their stored values; if
        /// no row has that key, nothing changes.
        /// </summary>
        public void Update()
        {
            DataLayer.DataAccessLayer.connect();
            string query = @"update tbl_Khedmat set Name_Khedmat=@_Name_Khedmat,
                                                     Shenase_Khedmat=@_Shenase_Khedmat,
                                                     Desc_Shenase_Khedmat=@_Desc_Shenase_Khedmat,
                                                     ID_tblVahede_Kala=@_ID_tblVahede_Kala,
                                                     P_K_Khedmat=@_P_K_Khedmat,
                                                     P_F_Khedmat=@_P_F_Khedmat,
                                                     IS_A_M_Khedmat=@_IS_A_M_Khedmat,
                                                     A_Khedmat=@_A_Khedmat,
                                                     M_Khedmat=@_M_Khedmat,
                                                     D_M_T_Khedmat=@_D_M_T_Khedmat,
                                                     Des_Khedmat=@_Des_Khedmat,
                                                     State=@_State
                                                     where ID_tbl_Khedmat=@_ID_tbl_Khedmat";


            // The key parameter is added first, but SqlClient binds by name, so the order of
            // AddWithValue calls need not follow the order in the query text.
            cmd.Parameters.AddWithValue("_ID_tbl_Khedmat", SqlDbType.BigInt).Value = _ID_tbl_Khedmat;
            cmd.Parameters.AddWithValue("_Name_Khedmat", SqlDbType.NVarChar).Value = _Name_Khedmat;
            cmd.Parameters.AddWithValue("_Shenase_Khedmat", SqlDbType.NVarChar).Value = _Shenase_Khedmat;
            cmd.Parameters.AddWithValue("_Desc_Shenase_Khedmat", SqlDbType.NVarChar).Value = _Desc_Shenase_Khedmat;
            cmd.Parameters.AddWithValue("_ID_tblVahede_Kala", SqlDbType.Int).Value = _ID_tblVahede_Kala;
            cmd.Parameters.AddWithValue("_P_K_Khedmat", SqlDbType.Decimal).Value = _P_K_Khedmat;
            cmd.Parameters.AddWithValue("_P_F_Khedmat", SqlDbType.Decimal).Value = _P_F_Khedmat;
            cmd.Parameters.AddWithValue("_IS_A_M_Khedmat", SqlDbType.Bit).Value = _IS_A_M_Khedmat;
            cmd.Parameters.AddWithValue("_A_Khedmat", SqlDbType.Int).Value = _A_Khedmat;
            cmd.Parameters.AddWithValue("_M_Khedmat", SqlDbType.Int).Value = _M_Khedmat;
            cmd.Parameters.AddWithValue("_D_M_T_Khedmat", SqlDbType.Int).Value = _D_M_T_Khedmat;
            cmd.Parameters.AddWithValue("_Des_Khedmat", SqlDbType.NVarChar).Value = _Des_Khedmat;
            cmd.Parameters.AddWithValue("_State", SqlDbType.Bit).Value = _State;

            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Writes Darayi_Khedmat alone for the keyed row. It is the only method here that changes
        /// that column after Insert, because Update leaves it out.
        /// </summary>
        public void Update_Darayi_Khedmat()
        {
            DataLayer.DataAccessLayer.connect();
            string query = @"update tbl_Khedmat set  Darayi_Khedmat=@_Darayi_Khedmat
                                                     where ID_tbl_Khedmat=@_ID_tbl_Khedmat";


            cmd.Parameters.AddWithValue("_ID_tbl_Khedmat", SqlDbType.BigInt).Value = _ID_tbl_Khedmat;
            cmd.Parameters.AddWithValue("_Darayi_Khedmat", SqlDbType.Bit).Value = _Darayi_Khedmat;

            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Sets Shenase_Khedmat alone; Desc_Shenase_Khedmat and every other column of the keyed row
        /// stay as stored.
        /// </summary>
        public void Update_Shenase_Khedmat()
        {
            DataLayer.DataAccessLayer.connect();
            string query = @"update tbl_Khedmat set  Shenase_Khedmat=@_Shenase_Khedmat
                                                     where ID_tbl_Khedmat=@_ID_tbl_Khedmat";


            cmd.Parameters.AddWithValue("_ID_tbl_Khedmat", SqlDbType.BigInt).Value = _ID_tbl_Khedmat;
            cmd.Parameters.AddWithValue("_Shenase_Khedmat", SqlDbType.NVarChar).Value = _Shenase_Khedmat;

            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Sets only P_F_Khedmat from the double field, leaving P_K_Khedmat and the rest untouched,
        /// so one price column can change without resending the whole row.
        /// </summary>
        public void Update_P_F_Khedmat()
        {
            DataLayer.DataAccessLayer.connect();
            string query = @"update tbl_Khedmat set  P_F_Khedmat=@_P_F_Khedmat
                                                     where ID_tbl_Khedmat=@_ID_tbl_Khedmat";


            cmd.Parameters.AddWithValue("_ID_tbl_Khedmat", SqlDbType.BigInt).Value = _ID_tbl_Khedmat;
            cmd.Parameters.AddWithValue("_P_F_Khedmat", SqlDbType.Decimal).Value = _P_F_Khedmat;

            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Single-column counterpart of Update for M_Khedmat; the same effect comes from Update if
        /// all other fields already hold the stored values.
        /// </summary>
        public void Update_M_Khedmat()
        {
            DataLayer.DataAccessLayer.connect();
            string query = @"update tbl_Khedmat set  M_Khedmat=@_M_Khedmat
                                                     where ID_tbl_Khedmat=@_ID_tbl_Khedmat";


            cmd.Parameters.AddWithValue("_ID_tbl_Khedmat", SqlDbType.BigInt).Value = _ID_tbl_Khedmat;
            cmd.Parameters.AddWithValue("_M_Khedmat", SqlDbType.Int).Value = _M_Khedmat;

            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Sets only A_Khedmat for the keyed row; as elsewhere, the int field's type, not the
        /// SqlDbType argument, decides how the value is sent.
        /// </summary>
        public void Update_A_Khedmat()
        {
            DataLayer.DataAccessLayer.connect();
            string query = @"update tbl_Khedmat set  A_Khedmat=@_A_Khedmat
                                                     where ID_tbl_Khedmat=@_ID_tbl_Khedmat";


            cmd.Parameters.AddWithValue("_ID_tbl_Khedmat", SqlDbType.BigInt).Value = _ID_tbl_Khedmat;
            cmd.Parameters.AddWithValue("_A_Khedmat", SqlDbType.Decimal).Value = _A_Khedmat;

            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Removes the row whose key equals _ID_tbl_Khedmat; if no row matches, the statement
        /// affects nothing and no error is raised by the SQL itself.
        /// </summary>
        public void Delete()
        {
            DataLayer.DataAccessLayer.connect();

            // Uses the "delete table" form without FROM, which SQL Server accepts.
            string query = @"delete tbl_Khedmat where ID_tbl_Khedmat=@_ID_tbl_Khedmat";

            cmd.Parameters.AddWithValue("_ID_tbl_Khedmat", SqlDbType.BigInt).Value = _ID_tbl_Khedmat;

            docommand(query);

            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Unlike the other methods, select adds no parameters itself, so the query must be
        /// complete SQL text. Any parameters a caller placed on cmd beforehand are removed once the
        /// query has run.
        /// </summary>
        public DataTable select(string query)
        {
            DataTable dt = new DataTable();

            DataLayer.DataAccessLayer.connect();
            // The empty DataTable created above is replaced by whatever dataselect returns, and
            // that table is what the caller receives.
            dt = dataselect(query);

            cmd.Parameters.Clear();
            disconnect();

            return dt;
        }

    }
}
