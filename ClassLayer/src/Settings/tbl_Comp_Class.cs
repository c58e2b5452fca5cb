/*
 * Holds one tbl_Comp row of SQL Server data in public fields: name, registration and contact
 * columns, two location IDs, an optional picture as bytes, fields with a Boss suffix, and settings
 * under the Moadayan and Sam prefixes. A caller fills the fields and calls Insert to add a row or
 * Update to rewrite the row picked by _ID_tbl_Comp. Update_Comp_Set_To_Start_Software changes only
 * that row's flag, and Delete removes the whole row. Each of these builds its parameters on the
 * inherited cmd, runs docommand between connect and disconnect, and then clears the parameters so
 * that later calls on the same object start empty. select runs caller-written SQL and returns the
 * rows.
 */
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using DataLayer;
using ClassLayer;

namespace ClassLayer.Settings
{
    public class tbl_Comp_Class : DataAccessLayer
    {
        #region variables

        /// <summary>
        /// This is the key for Update, Update_Comp_Set_To_Start_Software and Delete; Insert does
        /// not send it.
        /// </summary>
        public int _ID_tbl_Comp = 0;
        /// <summary>
        /// This is an int, so Insert and Update both write Type_Comp as a number.
        /// </summary>
        public int _Type_Comp = 0;
        public string _Date_Comp = "";
        public string _Name_Comp = "";
        public string _Name_EComp = "";
        public string _NSabt_Comp = "";
        public string _Code_E_Comp = "";
        public string _Shenase_Comp = "";
        public string _Fax_Comp = "";
        public string _Tell1_Comp = "";
        public string _Tell2_Comp = "";
        public string _Code_P_Comp = "";
        /// <summary>
        /// Unlike the other strings, this field has no initializer and starts as null. ADO.NET
        /// treats a parameter whose Value is null as not supplied, so the field must hold a string
        /// before Insert or Update runs.
        /// </summary>
        public string _Type_Faaliyat;
        public string _Email_Comp = "";
        public string _Site_Comp = "";
        public string _Majzi1 = "";
        public string _Majzi2 = "";
        /// <summary>
        /// These are the location keys stored in ID_tbl_Ostan and ID_tbl_SharOstan. Both start at
        /// 0, and 0 is written as it is, not as NULL.
        /// </summary>
        public int _ID_tbl_Ostan = 0;
        public int _ID_tbl_SharOstan = 0;
        public string _Address1_Comp = "";
        public string _Address2_Comp = "";
        /// <summary>
        /// Picture bytes for the Pic_Comp column. If this is null, Insert and Update store a
        /// database NULL instead of bytes.
        /// </summary>
        public byte[] _Pic_Comp = null;
        /// <summary>
        /// This is kept as a string and sent as NVarChar; Update_Comp_Set_To_Start_Software writes
        /// only this value, for one row.
        /// </summary>
        public string _Set_To_Start_Software = "0";


        /// <summary>
        /// Each field with the Boss suffix maps to a column of the same name. Four of them are
        /// ints: _Type_Boss, _Type_Boss1, _Band_Boss and _Sabt_Nam_Boss.
        /// </summary>
        public string _Name_Boss = "";
        public string _Code_Melli_Boss = "";
        public int _Type_Boss = 0;
        /// <summary>
        /// _Type_Boss1 is a separate int column from _Type_Boss; both default to 0, and Insert and
        /// Update write both.
        /// </summary>
        public int _Type_Boss1 = 0;
        public string _Name_Edre_Mal_Boss = "";
        public string _Code_Edre_Mal_Boss = "";
        public int _Band_Boss = 0;
        public int _Sabt_Nam_Boss = 0;
        public string _Karbary_Rahgiry_Boss = "";

        /// <summary>
        /// These three fields and the four Sam fields are plain strings that both Insert and Update
        /// store as NVarChar.
        /// </summary>
        public string _WebService_Moadayan = "";
        public string _Shenase_Yekta_Hafeze_Malyati_Moadayan = "";
        public string _Private_Key_Moadayan = "";

        /// <summary>
        /// The Sam fields go to four columns of their own; like the other strings, they start empty
        /// and are written as they stand.
        /// </summary>
        public string _Sam_Api = "";
        public string _Sam_UserName = "";
        public string _Sam_Password = "";
        public string _Sam_Tocken = "";

        #endregion variables

        #region procedurs and functions
        /// <summary>
        /// Sends every field except _ID_tbl_Comp as one new row: 38 columns are listed, and each
        /// has a parameter of the same name below.
        /// </summary>
        public void Insert()
        {
            connect();

            // To add a column, put it in both this column list and the values list at the same
            // position, and add a parameter of the same name below. SQL Server pairs columns with
            // values by position and pairs parameters with placeholders by name.
            string query = @"insert into tbl_Comp(Type_Comp,
                                                  Date_Comp,
                                                  Name_Comp,
                                                  Name_EComp,
                                                  NSabt_Comp,
                                                  Code_E_Comp,
                                                  Shenase_Comp,
                                                  Fax_Comp,
                                                  Tell1_Comp,
                                                  Tell2_Comp,
                                                  Code_P_Comp,
                                                  Type_Faaliyat,
                                                  Email_Comp,
                                                  Site_Comp,
                                                  Majzi1,
                                                  Majzi2,
                                                  ID_tbl_Ostan,
                                                  ID_tbl_SharOstan,
                                                  Address1_Comp,
                                                  Address2_Comp,
                                                  Set_To_Start_Software,
                                                  Pic_Comp,

                                                Name_Boss,
                                                Code_Melli_Boss,
                                                Type_Boss,
                                                Type_Boss1,
                                                Name_Edre_Mal_Boss,
                                                Code_Edre_Mal_Boss,
                                                Band_Boss,
                                                Sabt_Nam_Boss,
                                                Karbary_Rahgiry_Boss,

                                                  WebService_Moadayan,
                                                  Shenase_Yekta_Hafeze_Malyati_Moadayan,
                                                  Private_Key_Moadayan,
                                                  Sam_Api,
                                                  Sam_UserName,
                                                  Sam_Password,
                                                  Sam_Tocken) 
                                                  values(@_Type_Comp,
                                                  @_Date_Comp,
                                                  @_Name_Comp,
                                                  @_Name_EComp,
                                                  @_NSabt_Comp,
                                                  @_Code_E_Comp,
                                                  @_Shenase_Comp,
                                                  @_Fax_Comp,
                                                  @_Tell1_Comp,
                                                  @_Tell2_Comp,
                                                  @_Code_P_Comp,
                                                  @_Type_Faaliyat,
                                                  @_Email_Comp,
                                                  @_Site_Comp,
                                                  @_Majzi1,
                                                  @_Majzi2,
                                                  @_ID_tbl_Ostan,
                                                  @_ID_tbl_SharOstan,
                                                  @_Address1_Comp,
                                                  @_Address2_Comp,
                                                  @_Set_To_Start_Software,
                                                  @_Pic_Comp,

                                                @_Name_Boss,
                                                @_Code_Melli_Boss,
                                                @_Type_Boss,
                                                @_Type_Boss1,
                                                @_Name_Edre_Mal_Boss,
                                                @_Code_Edre_Mal_Boss,
                                                @_Band_Boss,
                                                @_Sabt_Nam_Boss,
                                                @_Karbary_Rahgiry_Boss,

                                                  @_WebService_Moadayan,
                                                  @_Shenase_Yekta_Hafeze_Malyati_Moadayan,
                                                  @_Private_Key_Moadayan,
                                                  @_Sam_Api,
                                                  @_Sam_UserName,
                                                  @_Sam_Password,
                                                  @_Sam_Tocken)";

            // AddWithValue(name, value) takes the value as its second argument, so the SqlDbType
            // passed is only a first value that the .Value assignment replaces. With no type set
            // explicitly, the provider infers the SQL type from the field assigned, for example
            // Int for _Type_Comp and NVarChar for the strings.
            cmd.Parameters.AddWithValue("_Type_Comp", System.Data.SqlDbType.Int).Value = _Type_Comp;
            cmd.Parameters.AddWithValue("_Date_Comp", System.Data.SqlDbType.NVarChar).Value = _Date_Comp;
            cmd.Parameters.AddWithValue("_Name_Comp", System.Data.SqlDbType.NVarChar).Value = _Name_Comp;
            cmd.Parameters.AddWithValue("_Name_EComp", System.Data.SqlDbType.NVarChar).Value = _Name_EComp;
            cmd.Parameters.AddWithValue("_NSabt_Comp", System.Data.SqlDbType.NVarChar).Value = _NSabt_Comp;
            cmd.Parameters.AddWithValue("_Code_E_Comp", System.Data.SqlDbType.NVarChar).Value = _Code_E_Comp;
            cmd.Parameters.AddWithValue("_Shenase_Comp", System.Data.SqlDbType.NVarChar).Value = _Shenase_Comp;
            // Email and Site are added before Fax, out of the query's order. This works because
            // SqlClient binds parameters by name, not by position.
            cmd.Parameters.AddWithValue("_Email_Comp", System.Data.SqlDbType.NVarChar).Value = _Email_Comp;
            cmd.Parameters.AddWithValue("_Site_Comp", System.Data.SqlDbType.NVarChar).Value = _Site_Comp;
            cmd.Parameters.AddWithValue("_Fax_Comp", System.Data.SqlDbType.NVarChar).Value = _Fax_Comp;
            cmd.Parameters.AddWithValue("_Tell1_Comp", System.Data.SqlDbType.NVarChar).Value = _Tell1_Comp;
            cmd.Parameters.AddWithValue("_Tell2_Comp", System.Data.SqlDbType.NVarChar).Value = _Tell2_Comp;
            cmd.Parameters.AddWithValue("_Code_P_Comp", System.Data.SqlDbType.NVarChar).Value = _Code_P_Comp;
            cmd.Parameters.AddWithValue("_Type_Faaliyat", System.Data.SqlDbType.NVarChar).Value = _Type_Faaliyat;
            cmd.Parameters.AddWithValue("_Majzi1", System.Data.SqlDbType.NVarChar).Value = _Majzi1;
            cmd.Parameters.AddWithValue("_Majzi2", System.Data.SqlDbType.NVarChar).Value = _Majzi2;
            // These two int fields carry an NVarChar hint, but the int assigned through .Value
            // decides the parameter type.
            cmd.Parameters.AddWithValue("_ID_tbl_Ostan", System.Data.SqlDbType.NVarChar).Value = _ID_tbl_Ostan;
            cmd.Parameters.AddWithValue("_ID_tbl_SharOstan", System.Data.SqlDbType.NVarChar).Value = _ID_tbl_SharOstan;
            cmd.Parameters.AddWithValue("_Address1_Comp", System.Data.SqlDbType.NVarChar).Value = _Address1_Comp;
            cmd.Parameters.AddWithValue("_Address2_Comp", System.Data.SqlDbType.NVarChar).Value = _Address2_Comp;
            // The flag goes in as whatever string the field holds, which is "0" unless a caller
            // has changed it.
            cmd.Parameters.AddWithValue("_Set_To_Start_Software", System.Data.SqlDbType.NVarChar).Value = _Set_To_Start_Software;
            // Pic_Comp uses Add with an explicit VarBinary type, so the parameter keeps that type
            // even when its value is SqlBinary.Null. A null array therefore becomes a typed
            // database NULL, not an unset parameter.
            if (_Pic_Comp != null)
                cmd.Parameters.Add("_Pic_Comp", System.Data.SqlDbType.VarBinary).Value = _Pic_Comp;
            else
                cmd.Parameters.Add("_Pic_Comp", System.Data.SqlDbType.VarBinary).Value = System.Data.SqlTypes.SqlBinary.Null;


            cmd.Parameters.AddWithValue("_Name_Boss", System.Data.SqlDbType.NVarChar).Value = _Name_Boss;
            cmd.Parameters.AddWithValue("_Code_Melli_Boss", System.Data.SqlDbType.NVarChar).Value = _Code_Melli_Boss;
            // The NVarChar hint is replaced by the int value, so these four still go in as ints,
            // the same as with the Int hints Update uses for them.
            cmd.Parameters.AddWithValue("_Type_Boss", System.Data.SqlDbType.NVarChar).Value = _Type_Boss;
            cmd.Parameters.AddWithValue("_Type_Boss1", System.Data.SqlDbType.NVarChar).Value = _Type_Boss1;
            cmd.Parameters.AddWithValue("_Name_Edre_Mal_Boss", System.Data.SqlDbType.NVarChar).Value = _Name_Edre_Mal_Boss;
            cmd.Parameters.AddWithValue("_Code_Edre_Mal_Boss", System.Data.SqlDbType.NVarChar).Value = _Code_Edre_Mal_Boss;
            cmd.Parameters.AddWithValue("_Band_Boss", System.Data.SqlDbType.NVarChar).Value = _Band_Boss;
            cmd.Parameters.AddWithValue("_Sabt_Nam_Boss", System.Data.SqlDbType.NVarChar).Value = _Sabt_Nam_Boss;
            cmd.Parameters.AddWithValue("_Karbary_Rahgiry_Boss", System.Data.SqlDbType.NVarChar).Value = _Karbary_Rahgiry_Boss;

            cmd.Parameters.AddWithValue("_WebService_Moadayan", System.Data.SqlDbType.NVarChar).Value = _WebService_Moadayan;
            cmd.Parameters.AddWithValue("_Shenase_Yekta_Hafeze_Malyati_Moadayan", System.Data.SqlDbType.NVarChar).Value = _Shenase_Yekta_Hafeze_Malyati_Moadayan;
            cmd.Parameters.AddWithValue("_Private_Key_Moadayan", System.Data.SqlDbType.NVarChar).Value = _Private_Key_Moadayan;

            cmd.Parameters.AddWithValue("_Sam_Api", System.Data.SqlDbType.NVarChar).Value = _Sam_Api;
            cmd.Parameters.AddWithValue("_Sam_UserName", System.Data.SqlDbType.NVarChar).Value = _Sam_UserName;
            cmd.Parameters.AddWithValue("_Sam_Password", System.Data.SqlDbType.NVarChar).Value = _Sam_Password;
            cmd.Parameters.AddWithValue("_Sam_Tocken", System.Data.SqlDbType.NVarChar).Value = _Sam_Tocken;

            docommand(query);

            // Clearing matters because every method of this object shares cmd. Without it, the
            // next Insert would add a second _Type_Comp parameter, and the parameter names would
            // repeat.
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Rewrites every column of the row whose ID_tbl_Comp equals _ID_tbl_Comp, 37 in all.
        /// Name_EComp is the exception: it is not in the set list, so it keeps the value Insert
        /// stored. If no row matches, nothing changes.
        /// </summary>
        public void Update()
        {
            connect();

            string query = @"update tbl_Comp set Type_Comp=@_Type_Comp,
                                                  Date_Comp=@_Date_Comp,
                                                  Name_Comp=@_Name_Comp,
                                                  NSabt_Comp=@_NSabt_Comp,
                                                  Code_E_Comp=@_Code_E_Comp,
                                                  Shenase_Comp=@_Shenase_Comp,
                                                  Fax_Comp=@_Fax_Comp,
                                                  Tell1_Comp=@_Tell1_Comp,
                                                  Tell2_Comp=@_Tell2_Comp,
                                                  Code_P_Comp=@_Code_P_Comp,
                                                  Type_Faaliyat=@_Type_Faaliyat,
                                                  Email_Comp=@_Email_Comp,
                                                  Site_Comp=@_Site_Comp,
                                                  Majzi1=@_Majzi1,
                                                  Majzi2=@_Majzi2,
                                                  ID_tbl_Ostan=@_ID_tbl_Ostan,
                                                  ID_tbl_SharOstan=@_ID_tbl_SharOstan,
                                                  Address1_Comp=@_Address1_Comp,
                                                  Address2_Comp=@_Address2_Comp,
                                                  Set_To_Start_Software=@_Set_To_Start_Software,
                                                  Pic_Comp=@_Pic_Comp,

                                                Name_Boss=@_Name_Boss,
                                                Code_Melli_Boss=@_Code_Melli_Boss,
                                                Type_Boss=@_Type_Boss,
                                                Type_Boss1=@_Type_Boss1,
                                                Name_Edre_Mal_Boss=@_Name_Edre_Mal_Boss,
                                                Code_Edre_Mal_Boss=@_Code_Edre_Mal_Boss,
                                                Band_Boss=@_Band_Boss,
                                                Sabt_Nam_Boss=@_Sabt_Nam_Boss,
                                                Karbary_Rahgiry_Boss=@_Karbary_Rahgiry_Boss,

                                                  WebService_Moadayan=@_WebService_Moadayan,
                                                  Shenase_Yekta_Hafeze_Malyati_Moadayan=@_Shenase_Yekta_Hafeze_Malyati_Moadayan,
                                                  Private_Key_Moadayan=@_Private_Key_Moadayan,
                                                  Sam_Api=@_Sam_Api,
                                                  Sam_UserName=@_Sam_UserName,
                                                  Sam_Password=@_Sam_Password,
                                                  Sam_Tocken=@_Sam_Tocken
                                                  where ID_tbl_Comp=@_ID_tbl_Comp";

            // The key parameter comes first here, but because binding is by name, its place in the
            // list doesn't matter.
            cmd.Parameters.AddWithValue("_ID_tbl_Comp", System.Data.SqlDbType.Int).Value = _ID_tbl_Comp;
            cmd.Parameters.AddWithValue("_Type_Comp", System.Data.SqlDbType.Int).Value = _Type_Comp;
            cmd.Parameters.AddWithValue("_Date_Comp", System.Data.SqlDbType.NVarChar).Value = _Date_Comp;
            cmd.Parameters.AddWithValue("_Name_Comp", System.Data.SqlDbType.NVarChar).Value = _Name_Comp;
            cmd.Parameters.AddWithValue("_NSabt_Comp", System.Data.SqlDbType.NVarChar).Value = _NSabt_Comp;
            cmd.Parameters.AddWithValue("_Code_E_Comp", System.Data.SqlDbType.NVarChar).Value = _Code_E_Comp;
            cmd.Parameters.AddWithValue("_Shenase_Comp", System.Data.SqlDbType.NVarChar).Value = _Shenase_Comp;
            cmd.Parameters.AddWithValue("_Email_Comp", System.Data.SqlDbType.NVarChar).Value = _Email_Comp;
            cmd.Parameters.AddWithValue("_Site_Comp", System.Data.SqlDbType.NVarChar).Value = _Site_Comp;
            cmd.Parameters.AddWithValue("_Fax_Comp", System.Data.SqlDbType.NVarChar).Value = _Fax_Comp;
            cmd.Parameters.AddWithValue("_Tell1_Comp", System.Data.SqlDbType.NVarChar).Value = _Tell1_Comp;
            cmd.Parameters.AddWithValue("_Tell2_Comp", System.Data.SqlDbType.NVarChar).Value = _Tell2_Comp;
            cmd.Parameters.AddWithValue("_Code_P_Comp", System.Data.SqlDbType.NVarChar).Value = _Code_P_Comp;
            cmd.Parameters.AddWithValue("_Type_Faaliyat", System.Data.SqlDbType.NVarChar).Value = _Type_Faaliyat;
            cmd.Parameters.AddWithValue("_Majzi1", System.Data.SqlDbType.NVarChar).Value = _Majzi1;
            cmd.Parameters.AddWithValue("_Majzi2", System.Data.SqlDbType.NVarChar).Value = _Majzi2;
            cmd.Parameters.AddWithValue("_ID_tbl_Ostan", System.Data.SqlDbType.Int).Value = _ID_tbl_Ostan;
            cmd.Parameters.AddWithValue("_ID_tbl_SharOstan", System.Data.SqlDbType.Int).Value = _ID_tbl_SharOstan;
            cmd.Parameters.AddWithValue("_Address1_Comp", System.Data.SqlDbType.NVarChar).Value = _Address1_Comp;
            cmd.Parameters.AddWithValue("_Address2_Comp", System.Data.SqlDbType.NVarChar).Value = _Address2_Comp;
            cmd.Parameters.AddWithValue("_Set_To_Start_Software", System.Data.SqlDbType.NVarChar).Value = _Set_To_Start_Software;
            // The null handling is the same as in Insert: a null _Pic_Comp overwrites the stored
            // picture with NULL, so a picture survives Update only if its bytes are in _Pic_Comp
            // when Update runs.
            if (_Pic_Comp != null)
                cmd.Parameters.Add("_Pic_Comp", System.Data.SqlDbType.VarBinary).Value = _Pic_Comp;
            else
                cmd.Parameters.Add("_Pic_Comp", System.Data.SqlDbType.VarBinary).Value = System.Data.SqlTypes.SqlBinary.Null;


            cmd.Parameters.AddWithValue("_Name_Boss", System.Data.SqlDbType.NVarChar).Value = _Name_Boss;
            cmd.Parameters.AddWithValue("_Code_Melli_Boss", System.Data.SqlDbType.NVarChar).Value = _Code_Melli_Boss;
            cmd.Parameters.AddWithValue("_Type_Boss", System.Data.SqlDbType.Int).Value = _Type_Boss;
            cmd.Parameters.AddWithValue("_Type_Boss1", System.Data.SqlDbType.Int).Value = _Type_Boss1;
            cmd.Parameters.AddWithValue("_Name_Edre_Mal_Boss", System.Data.SqlDbType.NVarChar).Value = _Name_Edre_Mal_Boss;
            cmd.Parameters.AddWithValue("_Code_Edre_Mal_Boss", System.Data.SqlDbType.NVarChar).Value = _Code_Edre_Mal_Boss;
            cmd.Parameters.AddWithValue("_Band_Boss", System.Data.SqlDbType.Int).Value = _Band_Boss;
            cmd.Parameters.AddWithValue("_Sabt_Nam_Boss", System.Data.SqlDbType.Int).Value = _Sabt_Nam_Boss;
            cmd.Parameters.AddWithValue("_Karbary_Rahgiry_Boss", System.Data.SqlDbType.NVarChar).Value = _Karbary_Rahgiry_Boss;

            cmd.Parameters.AddWithValue("_WebService_Moadayan", System.Data.SqlDbType.NVarChar).Value = _WebService_Moadayan;
            cmd.Parameters.AddWithValue("_Shenase_Yekta_Hafeze_Malyati_Moadayan", System.Data.SqlDbType.NVarChar).Value = _Shenase_Yekta_Hafeze_Malyati_Moadayan;
            cmd.Parameters.AddWithValue("_Private_Key_Moadayan", System.Data.SqlDbType.NVarChar).Value = _Private_Key_Moadayan;

            cmd.Parameters.AddWithValue("_Sam_Api", System.Data.SqlDbType.NVarChar).Value = _Sam_Api;
            cmd.Parameters.AddWithValue("_Sam_UserName", System.Data.SqlDbType.NVarChar).Value = _Sam_UserName;
            cmd.Parameters.AddWithValue("_Sam_Password", System.Data.SqlDbType.NVarChar).Value = _Sam_Password;
            cmd.Parameters.AddWithValue("_Sam_Tocken", System.Data.SqlDbType.NVarChar).Value = _Sam_Tocken;

            // The parameter set here is Insert's without _Name_EComp and with _ID_tbl_Comp added.
            // If the query names a parameter that the collection lacks, the statement fails.
            docommand(query);

            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Changes one column of one row, Set_To_Start_Software of the row keyed by _ID_tbl_Comp,
        /// and reads no other field.
        /// </summary>
        public void Update_Comp_Set_To_Start_Software()
        {
            connect();

            string query = @"update tbl_Comp set Set_To_Start_Software=@_Set_To_Start_Software
                                                 where ID_tbl_Comp=@_ID_tbl_Comp";

            // Both parameters bind by name, so their order relative to the query doesn't matter.
            cmd.Parameters.AddWithValue("_ID_tbl_Comp", System.Data.SqlDbType.Int).Value = _ID_tbl_Comp;
            cmd.Parameters.AddWithValue("_Set_To_Start_Software", System.Data.SqlDbType.NVarChar).Value = _Set_To_Start_Software;

            docommand(query);

            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Removes the row keyed by _ID_tbl_Comp. T-SQL accepts delete without from, and an ID that
        /// matches no row deletes nothing.
        /// </summary>
        public void Delete()
        {
            connect();

            string query = @"delete tbl_Comp where ID_tbl_Comp=@_ID_tbl_Comp";
            cmd.Parameters.AddWithValue("_ID_tbl_Comp", System.Data.SqlDbType.Int).Value = _ID_tbl_Comp;

            docommand(query);

            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Runs whatever SQL text the caller passes, with no parameters of its own, and returns the
        /// rows as a new DataTable. Clearing afterwards drops any parameters a caller put on cmd
        /// for that query.
        /// </summary>
        public DataTable select(string query)
        {
            DataTable dt = new DataTable();

            connect();
            dt = dataselect(query);
            cmd.Parameters.Clear();
            disconnect();

            return dt;
        }


        #endregion procedurs and functions
    }
}
