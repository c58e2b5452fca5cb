/*
 * Maps one row of tbl_Kala onto public fields and writes, deletes or reads such rows through
 * members inherited from DataAccessLayer. A caller fills the fields and then calls one method.
 * Most methods build a parameterized statement whose parameter names follow the field names, bind
 * the fields they need, run it, and then clear the parameter list so the next call on the same
 * instance starts empty. The methods before the Transaction region use cmd and wrap each call in
 * connect and disconnect. The _Taransaction methods use cmd1, return a bool and never call connect
 * or disconnect, so any setup of cmd1 lies with whoever calls them. Load_Kala_List chooses one of
 * four search queries from whether its two text arguments are empty.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using DataLayer;

namespace ClassLayer.Factor
{
    /// <summary>
    /// Apart from one DataTable, the public fields are the only state, and they are the input of
    /// every write. No method assigns a field, so nothing read from the database flows back into
    /// them. Values set for one call stay in place and are sent again by the next call unless the
    /// caller resets them. cmd, cmd1, connect, disconnect, docommand, docommand1, dataselect and
    /// dataselect1 all come from the DataAccessLayer base.
    /// </summary>
    public class tbl_Kala_Class : DataAccessLayer
    {
        #region Property
        /// <summary>
        /// _ID_tbl_Kala is the row key for every single-row update and delete here. Insert neither
        /// sends it nor sets it, so after Insert it still holds whatever it held before, and a
        /// following Update targets that old key rather than the new row.
        /// </summary>
        public long _ID_tbl_Kala;
        /// <summary>
        /// Insert and Update write _ID_tbl_G_Tee as a column. Update_Malyat_Avarez_GroupKala and
        /// its _Taransaction form use it instead as the where filter that selects every row sharing
        /// this value.
        /// </summary>
        public int _ID_tbl_G_Tee;
        /// <summary>
        /// The text search in Load_Kala_List matches Name_Kala by substring, and this column is
        /// returned as Name_Kala_DGSearch.
        /// </summary>
        public string _Name_Kala;
        /// <summary>
        /// The search in Load_Kala_List compares Code_Kala with LIKE against the search text, so a
        /// search for "12" also finds a code such as 3124, not only an exact 12.
        /// </summary>
        public long _Code_Kala;
        /// <summary>
        /// _Shenase_Kala and _Desc_Shenase_Kala are always written together: by Insert, by Update,
        /// and by Update_Shenase_Kala and its _Taransaction form. Setting one without the other
        /// still overwrites both columns.
        /// </summary>
        public string _Shenase_Kala;
        public string _Desc_Shenase_Kala;
        /// <summary>
        /// Load_Kala_List matches the search text against all four barcode fields, but only
        /// BarCode_Kala is among the columns it returns. A row found through BarCode_Kala3
        /// therefore shows its first barcode in the result, not the one that matched.
        /// </summary>
        public string _BarCode_Kala;
        public string _BarCode_Kala2;
        public string _BarCode_Kala3;
        public string _BarCode_Kala4;
        /// <summary>
        /// _Alw_To_Mnus starts false. Insert and Update write it for one row, but
        /// Update_Alw_To_Mnus writes it to every row of the table at once.
        /// </summary>
        public bool _Alw_To_Mnus = false;
        /// <summary>
        /// These two ints are written only by Insert and Update. No narrower update for them exists
        /// in this class, so changing them means a full Update with every other field correct.
        /// </summary>
        public int _T_Hadg_Kala;
        public int _T_Hadks_Kala;

        /// <summary>
        /// These two strings are bound as NVarChar by Insert and Update only.
        /// </summary>
        public string _Tp_G_F_Kala;
        public string _Tp_G_E_Kala;
        /// <summary>
        /// _Darayi_Kala starts at 11, so an Insert that never sets it stores 11. Update and
        /// Update_Taransaction leave this column out. After an insert it changes only through
        /// Update_Darayi_Kala and Update_Darayi_Kala_Taransaction.
        /// </summary>
        public int _Darayi_Kala = 11;
        /// <summary>
        /// The four price fields are doubles that start at 0 and are bound as Decimal parameters.
        /// The Kharid pair and the Forosh pair each have their own two-column update, and Update11
        /// also writes the Kharid pair.
        /// </summary>
        public double _Price_Kharid_Kala = 0;
        public double _Price_Forosh_Kala = 0;
        public double _Price_Kharid_Kala_Farei = 0;
        public double _Price_Forosh_Kala_Farei = 0;
        /// <summary>
        /// _D_Av_Kala and _D_Ma_Kala each have a one-row update. Update_Malyat_Avarez_AllKala and
        /// Update_Malyat_Avarez_GroupKala write both together to many rows.
        /// </summary>
        public double _D_Av_Kala;
        public double _D_Ma_Kala;

        /// <summary>
        /// These four flags default to false and are written only by Insert and Update, as Bit
        /// parameters.
        /// </summary>
        public bool _MO_Az_KH_Kala;
        public bool _MO_Az_FO_Kala;
        public bool _T_KH_S_F;
        public bool _Fo_Payn_Kh_No;
        /// <summary>
        /// Every string field is bound as it stands, with no null branch, and only _Pic_Kala gets
        /// one. Callers set each of them before Insert or Update.
        /// </summary>
        public string _D_S_Kala;
        public string _D_E_Kala;
        public string _Model_Kala;
        public string _Makan_Kala;
        public string _Sazande_Kala;
        public string _Fanni_Kala;
        public string _Descript_Kala;
        public string _Vz_Kala;
        public string _M_Grar_Kala;

        /// <summary>
        /// _Pic_Kala defaults to null. Every write that includes it turns null into SqlBinary.Null,
        /// so the column is stored as SQL NULL and the parameter is never sent without a value.
        /// </summary>
        public byte[] _Pic_Kala = null;

        /// <summary>
        /// _ID_tbl_A_P starts at 1 and _ID_tbl_AnbarHa at the string "1". An Insert that leaves
        /// them untouched stores those values. _ID_tbl_AnbarHa is bound as NVarChar.
        /// </summary>
        public int _ID_tbl_A_P = 1;
        public string _ID_tbl_AnbarHa = "1";
        /// <summary>
        /// The three Avl fields are always written together. Update_Avl_Tedad_Kala, its
        /// _Taransaction form and Update11 each set all three in one statement. _Avl_ID_tbl_Anbar
        /// defaults to 0.
        /// </summary>
        public double _Avl_Tedad_Kala = 0;
        public double _Avl_Fii_Kala = 0;
        public int _Avl_ID_tbl_Anbar = 0;

        /// <summary>
        /// _St_Kala defaults to false. Every Load_Kala_List query keeps only rows whose St_Kala bit
        /// is 1, so an Insert that never sets this field stores a row that the list never shows.
        /// </summary>
        public bool _St_Kala;
        /// <summary>
        /// _ID_tbl_Users defaults to 0 and is written only by Insert and Update.
        /// </summary>
        public int _ID_tbl_Users;
        #endregion
        #region Methods
        /// <summary>
        /// Inserts one row built from the fields. ID_tbl_Kala is not in the column list, so its
        /// value comes from the table definition. Nothing here reads the new key back into
        /// _ID_tbl_Kala.
        /// </summary>
        public void Insert()
        {
            // connect runs before any parameter is added to cmd. Clear and then disconnect close
            // the method, and the same pattern is repeated in every non-transaction write.
            connect();
            // The 42 columns pair with the values by position, while each @ name binds to the
            // parameter of the same name below. Adding a column means editing the column list, the
            // values list and the binding block in step, and doing the same in
            // Insert_Taransaction.
            string query = @"insert into tbl_Kala(ID_tbl_G_Tee,
                                                  Name_Kala,
                                                  Code_Kala,
                                                  Shenase_Kala,
                                                  Desc_Shenase_Kala,
                                                  BarCode_Kala,
                                                  BarCode_Kala2,
                                                  BarCode_Kala3,
                                                  BarCode_Kala4,
                                                  Alw_To_Mnus,
                                                  Darayi_Kala,
                                                  T_Hadg_Kala,
                                                  T_Hadks_Kala,

                                                  Tp_G_F_Kala,
                                                  Tp_G_E_Kala,
                                                  Price_Kharid_Kala,
                                                  Price_Forosh_Kala,
                                                  Price_Kharid_Kala_Farei,
                                                  Price_Forosh_Kala_Farei,
                                                  D_Av_Kala,
                                                  D_Ma_Kala,
                                                  MO_Az_KH_Kala,
                                                  MO_Az_FO_Kala,
                                                  T_KH_S_F,
                                                  Fo_Payn_Kh_No,
                                                  D_S_Kala, 
                                                  D_E_Kala, 
                                                  Model_Kala, 
                                                  Makan_Kala, 
                                                  Sazande_Kala, 

                                                  Fanni_Kala, 
                                                  Descript_Kala,
                                                  Vz_Kala,
                                                  M_Grar_Kala,
                                                  Pic_Kala,ID_tbl_A_P,
                                                  ID_tbl_AnbarHa,
                                                  Avl_Tedad_Kala,
                                                  Avl_Fii_Kala,Avl_ID_tbl_Anbar,
                                                  St_Kala,
                                                  ID_tbl_Users) 
                                         values(@_ID_tbl_G_Tee,
                                                  @_Name_Kala,
                                                  @_Code_Kala,
                                                  @_Shenase_Kala,
                                                  @_Desc_Shenase_Kala,
                                                  @_BarCode_Kala,
                                                  @_BarCode_Kala2,
                                                  @_BarCode_Kala3,
                                                  @_BarCode_Kala4,
                                                  @_Alw_To_Mnus,
                                                  @_Darayi_Kala,
                                                  @_T_Hadg_Kala,
                                                  @_T_Hadks_Kala,

                                                  @_Tp_G_F_Kala,
                                                  @_Tp_G_E_Kala,
                                                  @_Price_Kharid_Kala,
                                                  @_Price_Forosh_Kala,
                                                  @_Price_Kharid_Kala_Farei,
                                                  @_Price_Forosh_Kala_Farei,
                                                  @_D_Av_Kala,
                                                  @_D_Ma_Kala,
                                                  @_MO_Az_KH_Kala,
                                                  @_MO_Az_FO_Kala,
                                                  @_T_KH_S_F,
                                                  @_Fo_Payn_Kh_No,
                                                  @_D_S_Kala, 
                                                  @_D_E_Kala, 
                                                  @_Model_Kala, 
                                                  @_Makan_Kala, 
                                                  @_Sazande_Kala, 

                                                  @_Fanni_Kala, 
                                                  @_Descript_Kala,
                                                  @_Vz_Kala,
                                                  @_M_Grar_Kala,
                                                  @_Pic_Kala,@_ID_tbl_A_P,
                                                  @_ID_tbl_AnbarHa,
                                                  @_Avl_Tedad_Kala,
                                                  @_Avl_Fii_Kala,@_Avl_ID_tbl_Anbar,
                                                  @_St_Kala,
                                                  @_ID_tbl_Users)";
            // The names passed here omit the @ that the query text uses. The .Value assignment on
            // each line replaces the value that AddWithValue was given, so what is sent is the
            // field itself.
            cmd.Parameters.AddWithValue("_ID_tbl_G_Tee", SqlDbType.Int).Value = _ID_tbl_G_Tee;
            cmd.Parameters.AddWithValue("_Name_Kala", SqlDbType.NVarChar).Value = _Name_Kala;
            cmd.Parameters.AddWithValue("_Code_Kala", SqlDbType.BigInt).Value = _Code_Kala;
            cmd.Parameters.AddWithValue("_Shenase_Kala", SqlDbType.NVarChar).Value = _Shenase_Kala;
            cmd.Parameters.AddWithValue("_Desc_Shenase_Kala", SqlDbType.NVarChar).Value = _Desc_Shenase_Kala;
            cmd.Parameters.AddWithValue("_BarCode_Kala", SqlDbType.NVarChar).Value = _BarCode_Kala;
            cmd.Parameters.AddWithValue("_BarCode_Kala2", SqlDbType.NVarChar).Value = _BarCode_Kala2;
            cmd.Parameters.AddWithValue("_BarCode_Kala3", SqlDbType.NVarChar).Value = _BarCode_Kala3;
            cmd.Parameters.AddWithValue("_BarCode_Kala4", SqlDbType.NVarChar).Value = _BarCode_Kala4;
            cmd.Parameters.AddWithValue("_Alw_To_Mnus", SqlDbType.Bit).Value = _Alw_To_Mnus;
            cmd.Parameters.AddWithValue("_Darayi_Kala", SqlDbType.Int).Value = _Darayi_Kala;
            cmd.Parameters.AddWithValue("_T_Hadg_Kala", SqlDbType.Int).Value = _T_Hadg_Kala;
            cmd.Parameters.AddWithValue("_T_Hadks_Kala", SqlDbType.Int).Value = _T_Hadks_Kala;

            cmd.Parameters.AddWithValue("_Tp_G_F_Kala", SqlDbType.NVarChar).Value = _Tp_G_F_Kala;
            cmd.Parameters.AddWithValue("_Tp_G_E_Kala", SqlDbType.NVarChar).Value = _Tp_G_E_Kala;
            cmd.Parameters.AddWithValue("_Price_Kharid_Kala", SqlDbType.Decimal).Value = _Price_Kharid_Kala;
            cmd.Parameters.AddWithValue("_Price_Forosh_Kala", SqlDbType.Decimal).Value = _Price_Forosh_Kala;
            cmd.Parameters.AddWithValue("_Price_Kharid_Kala_Farei", SqlDbType.Decimal).Value = _Price_Kharid_Kala_Farei;
            cmd.Parameters.AddWithValue("_Price_Forosh_Kala_Farei", SqlDbType.Decimal).Value = _Price_Forosh_Kala_Farei;
            cmd.Parameters.AddWithValue("_D_Av_Kala", SqlDbType.Decimal).Value = _D_Av_Kala;
            cmd.Parameters.AddWithValue("_D_Ma_Kala", SqlDbType.Decimal).Value = _D_Ma_Kala;
            cmd.Parameters.AddWithValue("_MO_Az_KH_Kala", SqlDbType.Bit).Value = _MO_Az_KH_Kala;
            cmd.Parameters.AddWithValue("_MO_Az_FO_Kala", SqlDbType.Bit).Value = _MO_Az_FO_Kala;
            cmd.Parameters.AddWithValue("_T_KH_S_F", SqlDbType.Bit).Value = _T_KH_S_F;
            cmd.Parameters.AddWithValue("_Fo_Payn_Kh_No", SqlDbType.Bit).Value = _Fo_Payn_Kh_No;
            cmd.Parameters.AddWithValue("_D_S_Kala", SqlDbType.NVarChar).Value = _D_S_Kala;
            cmd.Parameters.AddWithValue("_D_E_Kala", SqlDbType.NVarChar).Value = _D_E_Kala;
            cmd.Parameters.AddWithValue("_Model_Kala", SqlDbType.NVarChar).Value = _Model_Kala;
            cmd.Parameters.AddWithValue("_Makan_Kala", SqlDbType.NVarChar).Value = _Makan_Kala;
            cmd.Parameters.AddWithValue("_Sazande_Kala", SqlDbType.NVarChar).Value = _Sazande_Kala;

            cmd.Parameters.AddWithValue("_Fanni_Kala", SqlDbType.NVarChar).Value = _Fanni_Kala;
            cmd.Parameters.AddWithValue("_Descript_Kala", SqlDbType.NVarChar).Value = _Descript_Kala;
            cmd.Parameters.AddWithValue("_Vz_Kala", SqlDbType.NVarChar).Value = _Vz_Kala;
            cmd.Parameters.AddWithValue("_M_Grar_Kala", SqlDbType.NVarChar).Value = _M_Grar_Kala;
            // For the picture, Parameters.Add with an explicit VarBinary type is used instead of
            // AddWithValue. A null array becomes SqlBinary.Null, so the database receives NULL and
            // a typed parameter is still present.
            if (_Pic_Kala != null)
                cmd.Parameters.Add("_Pic_Kala", SqlDbType.VarBinary).Value = _Pic_Kala;
            else
                cmd.Parameters.Add("_Pic_Kala", SqlDbType.VarBinary).Value = SqlBinary.Null;

            cmd.Parameters.AddWithValue("_ID_tbl_A_P", SqlDbType.Int).Value = _ID_tbl_A_P;
            cmd.Parameters.AddWithValue("_ID_tbl_AnbarHa", SqlDbType.NVarChar).Value = _ID_tbl_AnbarHa;
            cmd.Parameters.AddWithValue("_Avl_Tedad_Kala", SqlDbType.Decimal).Value = _Avl_Tedad_Kala;
            cmd.Parameters.AddWithValue("_Avl_Fii_Kala", SqlDbType.Decimal).Value = _Avl_Fii_Kala;
            cmd.Parameters.AddWithValue("_Avl_ID_tbl_Anbar", SqlDbType.Int).Value = _Avl_ID_tbl_Anbar;
            cmd.Parameters.AddWithValue("_St_Kala", SqlDbType.Bit).Value = _St_Kala;
            cmd.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;
            // docommand runs the statement on cmd. The two lines after it run only if it returns,
            // so an exception from it leaves these parameters on cmd and skips disconnect.
            docommand(query);
            // Emptying the list matters because every method adds names such as _ID_tbl_Kala
            // again. Without it, the next call on this instance would carry two parameters with
            // the same name.
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Changes Code_Kala of the one row whose ID_tbl_Kala equals _ID_tbl_Kala. If no row has
        /// that key, the statement changes nothing.
        /// </summary>
        public void Update_Code_Kala()
        {
            connect();
            string query = @"update tbl_Kala set 
                                    Code_Kala=@_Code_Kala
                                    where ID_tbl_Kala=@_ID_tbl_Kala";
            // Binding order does not have to follow the order in the text, because each parameter
            // binds by its name.
            cmd.Parameters.AddWithValue("_ID_tbl_Kala", SqlDbType.BigInt).Value = _ID_tbl_Kala;
            cmd.Parameters.AddWithValue("_Code_Kala", SqlDbType.BigInt).Value = _Code_Kala;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Writes the Shenase pair of one row together. Setting _Shenase_Kala alone still
        /// overwrites Desc_Shenase_Kala with whatever _Desc_Shenase_Kala holds, including null.
        /// </summary>
        public void Update_Shenase_Kala()
        {
            connect();
            string query = @"update tbl_Kala set 
                                    Shenase_Kala=@_Shenase_Kala,
                                    Desc_Shenase_Kala=@_Desc_Shenase_Kala
                                    where ID_tbl_Kala=@_ID_tbl_Kala";
            cmd.Parameters.AddWithValue("_ID_tbl_Kala", SqlDbType.BigInt).Value = _ID_tbl_Kala;
            cmd.Parameters.AddWithValue("_Shenase_Kala", SqlDbType.NVarChar).Value = _Shenase_Kala;
            cmd.Parameters.AddWithValue("_Desc_Shenase_Kala", SqlDbType.NVarChar).Value = _Desc_Shenase_Kala;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// In one statement, writes the Kharid price pair and all three Avl fields of the row
        /// _ID_tbl_Kala. Update_Last_Price_kharid_Kala and Update_Avl_Tedad_Kala write the same
        /// five columns in two statements, whereas here all five change in one statement or none
        /// do.
        /// </summary>
        public void Update11()
        {
            connect();
            string query = @"update tbl_Kala set Price_Kharid_Kala=@_Price_Kharid_Kala,
                                                 Price_Kharid_Kala_Farei=@_Price_Kharid_Kala_Farei,
                                                 Avl_Fii_Kala=@_Avl_Fii_Kala,                                                 
                                                 Avl_Tedad_Kala=@_Avl_Tedad_Kala,                                                 
                                                 Avl_ID_tbl_Anbar=@_Avl_ID_tbl_Anbar
                                                 where ID_tbl_Kala=@_ID_tbl_Kala";
            cmd.Parameters.AddWithValue("_ID_tbl_Kala", SqlDbType.BigInt).Value = _ID_tbl_Kala;
            cmd.Parameters.AddWithValue("_Price_Kharid_Kala", SqlDbType.Decimal).Value = _Price_Kharid_Kala;
            cmd.Parameters.AddWithValue("_Price_Kharid_Kala_Farei", SqlDbType.Decimal).Value = _Price_Kharid_Kala_Farei;
            cmd.Parameters.AddWithValue("_Avl_Fii_Kala", SqlDbType.Decimal).Value = _Avl_Fii_Kala;
            cmd.Parameters.AddWithValue("_Avl_Tedad_Kala", SqlDbType.Decimal).Value = _Avl_Tedad_Kala;
            cmd.Parameters.AddWithValue("_Avl_ID_tbl_Anbar", SqlDbType.Int).Value = _Avl_ID_tbl_Anbar;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Rewrites every column of the row except Darayi_Kala from the fields. Every field must
        /// therefore hold the row's current value before this call, not only the ones being
        /// changed. For example, a field left at its default of 0 or false replaces whatever was
        /// stored.
        /// </summary>
        public void Update()
        {
            connect();
            string query = @"update tbl_Kala set ID_tbl_G_Tee=@_ID_tbl_G_Tee,
                                                  Name_Kala=@_Name_Kala,
                                                  Code_Kala=@_Code_Kala,
                                                  Shenase_Kala=@_Shenase_Kala,
                                                  Desc_Shenase_Kala=@_Desc_Shenase_Kala,
                                                  BarCode_Kala=@_BarCode_Kala,
                                                  BarCode_Kala2=@_BarCode_Kala2,
                                                  BarCode_Kala3=@_BarCode_Kala3,
                                                  BarCode_Kala4=@_BarCode_Kala4,
                                                  Alw_To_Mnus=@_Alw_To_Mnus,
                                                  T_Hadg_Kala=@_T_Hadg_Kala,
                                                  T_Hadks_Kala=@_T_Hadks_Kala,

                                                  Tp_G_F_Kala=@_Tp_G_F_Kala,
                                                  Tp_G_E_Kala=@_Tp_G_E_Kala,
                                                  Price_Kharid_Kala=@_Price_Kharid_Kala,
                                                  Price_Forosh_Kala=@_Price_Forosh_Kala,
                                                  Price_Kharid_Kala_Farei=@_Price_Kharid_Kala_Farei,
                                                  Price_Forosh_Kala_Farei=@_Price_Forosh_Kala_Farei,
                                                  D_Av_Kala=@_D_Av_Kala,
                                                  D_Ma_Kala=@_D_Ma_Kala,
                                                  MO_Az_KH_Kala=@_MO_Az_KH_Kala,
                                                  MO_Az_FO_Kala=@_MO_Az_FO_Kala,
                                                  T_KH_S_F=@_T_KH_S_F, 
                                                  Fo_Payn_Kh_No=@_Fo_Payn_Kh_No, 
                                                  D_S_Kala=@_D_S_Kala, 
                                                  D_E_Kala=@_D_E_Kala, 
                                                  Model_Kala=@_Model_Kala, 
                                                  Makan_Kala=@_Makan_Kala, 
                                                  Sazande_Kala=@_Sazande_Kala, 

                                                  Fanni_Kala=@_Fanni_Kala, 
                                                  Descript_Kala=@_Descript_Kala,
                                                  Vz_Kala=@_Vz_Kala,
                                                  M_Grar_Kala=@_M_Grar_Kala,
                                                  Pic_Kala=@_Pic_Kala,ID_tbl_A_P=@_ID_tbl_A_P,
                                                  ID_tbl_AnbarHa=@_ID_tbl_AnbarHa,
                                                  Avl_Tedad_Kala=@_Avl_Tedad_Kala,
                                                  Avl_Fii_Kala=@_Avl_Fii_Kala,
                                                  Avl_ID_tbl_Anbar=@_Avl_ID_tbl_Anbar,
                                                  St_Kala=@_St_Kala,
                                                  ID_tbl_Users=@_ID_tbl_Users
                                                 where ID_tbl_Kala=@_ID_tbl_Kala";
            // The key is bound first here, but the order of the Add calls does not matter, since
            // binding is by name.
            cmd.Parameters.AddWithValue("_ID_tbl_Kala", SqlDbType.BigInt).Value = _ID_tbl_Kala;
            cmd.Parameters.AddWithValue("_ID_tbl_G_Tee", SqlDbType.Int).Value = _ID_tbl_G_Tee;
            cmd.Parameters.AddWithValue("_Name_Kala", SqlDbType.NVarChar).Value = _Name_Kala;
            cmd.Parameters.AddWithValue("_Code_Kala", SqlDbType.NVarChar).Value = _Code_Kala;
            cmd.Parameters.AddWithValue("_Shenase_Kala", SqlDbType.NVarChar).Value = _Shenase_Kala;
            cmd.Parameters.AddWithValue("_Desc_Shenase_Kala", SqlDbType.NVarChar).Value = _Desc_Shenase_Kala;
            cmd.Parameters.AddWithValue("_BarCode_Kala", SqlDbType.NVarChar).Value = _BarCode_Kala;
            cmd.Parameters.AddWithValue("_BarCode_Kala2", SqlDbType.NVarChar).Value = _BarCode_Kala2;
            cmd.Parameters.AddWithValue("_BarCode_Kala3", SqlDbType.NVarChar).Value = _BarCode_Kala3;
            cmd.Parameters.AddWithValue("_BarCode_Kala4", SqlDbType.NVarChar).Value = _BarCode_Kala4;
            cmd.Parameters.AddWithValue("_Alw_To_Mnus", SqlDbType.Bit).Value = _Alw_To_Mnus;
            cmd.Parameters.AddWithValue("_T_Hadg_Kala", SqlDbType.Int).Value = _T_Hadg_Kala;
            cmd.Parameters.AddWithValue("_T_Hadks_Kala", SqlDbType.Int).Value = _T_Hadks_Kala;

            cmd.Parameters.AddWithValue("_Tp_G_F_Kala", SqlDbType.NVarChar).Value = _Tp_G_F_Kala;
            cmd.Parameters.AddWithValue("_Tp_G_E_Kala", SqlDbType.NVarChar).Value = _Tp_G_E_Kala;
            cmd.Parameters.AddWithValue("_Price_Kharid_Kala", SqlDbType.Decimal).Value = _Price_Kharid_Kala;
            cmd.Parameters.AddWithValue("_Price_Forosh_Kala", SqlDbType.Decimal).Value = _Price_Forosh_Kala;
            cmd.Parameters.AddWithValue("_Price_Kharid_Kala_Farei", SqlDbType.Decimal).Value = _Price_Kharid_Kala_Farei;
            cmd.Parameters.AddWithValue("_Price_Forosh_Kala_Farei", SqlDbType.Decimal).Value = _Price_Forosh_Kala_Farei;
            cmd.Parameters.AddWithValue("_D_Av_Kala", SqlDbType.Decimal).Value = _D_Av_Kala;
            cmd.Parameters.AddWithValue("_D_Ma_Kala", SqlDbType.Decimal).Value = _D_Ma_Kala;
            cmd.Parameters.AddWithValue("_MO_Az_KH_Kala", SqlDbType.Bit).Value = _MO_Az_KH_Kala;
            cmd.Parameters.AddWithValue("_MO_Az_FO_Kala", SqlDbType.Bit).Value = _MO_Az_FO_Kala;
            cmd.Parameters.AddWithValue("_T_KH_S_F", SqlDbType.Bit).Value = _T_KH_S_F;
            cmd.Parameters.AddWithValue("_Fo_Payn_Kh_No", SqlDbType.Bit).Value = _Fo_Payn_Kh_No;
            cmd.Parameters.AddWithValue("_D_S_Kala", SqlDbType.NVarChar).Value = _D_S_Kala;
            cmd.Parameters.AddWithValue("_D_E_Kala", SqlDbType.NVarChar).Value = _D_E_Kala;
            cmd.Parameters.AddWithValue("_Model_Kala", SqlDbType.NVarChar).Value = _Model_Kala;
            cmd.Parameters.AddWithValue("_Makan_Kala", SqlDbType.NVarChar).Value = _Makan_Kala;
            cmd.Parameters.AddWithValue("_Sazande_Kala", SqlDbType.NVarChar).Value = _Sazande_Kala;

            cmd.Parameters.AddWithValue("_Fanni_Kala", SqlDbType.NVarChar).Value = _Fanni_Kala;
            cmd.Parameters.AddWithValue("_Descript_Kala", SqlDbType.NVarChar).Value = _Descript_Kala;
            cmd.Parameters.AddWithValue("_Vz_Kala", SqlDbType.NVarChar).Value = _Vz_Kala;
            cmd.Parameters.AddWithValue("_M_Grar_Kala", SqlDbType.NVarChar).Value = _M_Grar_Kala;
            // As in Insert, a null _Pic_Kala writes NULL. If the caller never filled the field,
            // calling Update clears a stored picture rather than keeping it.
            if (_Pic_Kala != null)
                cmd.Parameters.Add("_Pic_Kala", SqlDbType.VarBinary).Value = _Pic_Kala;
            else
                cmd.Parameters.Add("_Pic_Kala", SqlDbType.VarBinary).Value = SqlBinary.Null;

            cmd.Parameters.AddWithValue("_ID_tbl_A_P", SqlDbType.Int).Value = _ID_tbl_A_P;
            cmd.Parameters.AddWithValue("_ID_tbl_AnbarHa", SqlDbType.NVarChar).Value = _ID_tbl_AnbarHa;
            cmd.Parameters.AddWithValue("_Avl_Tedad_Kala", SqlDbType.Decimal).Value = _Avl_Tedad_Kala;
            cmd.Parameters.AddWithValue("_Avl_Fii_Kala", SqlDbType.Decimal).Value = _Avl_Fii_Kala;
            cmd.Parameters.AddWithValue("_Avl_ID_tbl_Anbar", SqlDbType.Int).Value = _Avl_ID_tbl_Anbar;
            cmd.Parameters.AddWithValue("_St_Kala", SqlDbType.Bit).Value = _St_Kala;
            cmd.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;
            // This follows the same docommand, Clear and disconnect sequence as Insert, with the
            // same effect when docommand throws.
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Writes the three Avl columns of one row together. The other columns of the row keep
        /// their stored values.
        /// </summary>
        public void Update_Avl_Tedad_Kala()
        {
            connect();
            string query = @"update tbl_Kala set Avl_Tedad_Kala=@_Avl_Tedad_Kala,
                                                  Avl_Fii_Kala=@_Avl_Fii_Kala,
                                                  Avl_ID_tbl_Anbar=@_Avl_ID_tbl_Anbar
                                                 where ID_tbl_Kala=@_ID_tbl_Kala";
            cmd.Parameters.AddWithValue("_ID_tbl_Kala", SqlDbType.BigInt).Value = _ID_tbl_Kala;
            cmd.Parameters.AddWithValue("_Avl_Tedad_Kala", SqlDbType.Decimal).Value = _Avl_Tedad_Kala;
            cmd.Parameters.AddWithValue("_Avl_Fii_Kala", SqlDbType.Decimal).Value = _Avl_Fii_Kala;
            cmd.Parameters.AddWithValue("_Avl_ID_tbl_Anbar", SqlDbType.Int).Value = _Avl_ID_tbl_Anbar;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// This is the non-transaction path that changes Darayi_Kala after an insert, because
        /// Update skips that column. If the field was never set on this instance, it writes 11.
        /// </summary>
        public void Update_Darayi_Kala()
        {
            connect();
            string query = @"update tbl_Kala set Darayi_Kala=@_Darayi_Kala
                                                 where ID_tbl_Kala=@_ID_tbl_Kala";
            cmd.Parameters.AddWithValue("_ID_tbl_Kala", SqlDbType.BigInt).Value = _ID_tbl_Kala;
            cmd.Parameters.AddWithValue("_Darayi_Kala", SqlDbType.Int).Value = _Darayi_Kala;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Writes the Forosh price pair of the row _ID_tbl_Kala. The Kharid pair and all other
        /// columns are left as stored.
        /// </summary>
        public void Update_Last_Price_Forosh_Kala()
        {
            connect();
            string query = @"update tbl_Kala set Price_Forosh_Kala=@_Price_Forosh_Kala,
                                                 Price_Forosh_Kala_Farei=@_Price_Forosh_Kala_Farei 
                                                 where ID_tbl_Kala=@_ID_tbl_Kala";
            cmd.Parameters.AddWithValue("_ID_tbl_Kala", SqlDbType.BigInt).Value = _ID_tbl_Kala;
            cmd.Parameters.AddWithValue("_Price_Forosh_Kala", SqlDbType.Decimal).Value = _Price_Forosh_Kala;
            cmd.Parameters.AddWithValue("_Price_Forosh_Kala_Farei", SqlDbType.Decimal).Value = _Price_Forosh_Kala_Farei;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Writes the Kharid price pair of the row _ID_tbl_Kala. The Forosh pair is left as stored.
        /// </summary>
        public void Update_Last_Price_kharid_Kala()
        {
            connect();
            string query = @"update tbl_Kala set Price_Kharid_Kala=@_Price_Kharid_Kala,
                                                 Price_Kharid_Kala_Farei=@_Price_Kharid_Kala_Farei 
                                                 where ID_tbl_Kala=@_ID_tbl_Kala";
            cmd.Parameters.AddWithValue("_ID_tbl_Kala", SqlDbType.BigInt).Value = _ID_tbl_Kala;
            cmd.Parameters.AddWithValue("_Price_Kharid_Kala", SqlDbType.Decimal).Value = _Price_Kharid_Kala;
            cmd.Parameters.AddWithValue("_Price_Kharid_Kala_Farei", SqlDbType.Decimal).Value = _Price_Kharid_Kala_Farei;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Writes only D_Ma_Kala of one row. D_Av_Kala keeps its stored value.
        /// </summary>
        public void Update_Malyat_Kala()
        {
            connect();
            string query = @"update tbl_Kala set 
                                    D_Ma_Kala=@_D_Ma_Kala
                                    where ID_tbl_Kala=@_ID_tbl_Kala";
            cmd.Parameters.AddWithValue("_ID_tbl_Kala", SqlDbType.BigInt).Value = _ID_tbl_Kala;
            cmd.Parameters.AddWithValue("_D_Ma_Kala", SqlDbType.Decimal).Value = _D_Ma_Kala;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// The statement has no where clause, so every row of tbl_Kala gets the same Alw_To_Mnus
        /// and _ID_tbl_Kala plays no part. For example, with _Alw_To_Mnus true, a table of 500 rows
        /// ends with all 500 set to 1.
        /// </summary>
        public void Update_Alw_To_Mnus()
        {
            connect();
            string query = @"update tbl_Kala set Alw_To_Mnus=@_Alw_To_Mnus";
            cmd.Parameters.AddWithValue("_Alw_To_Mnus", SqlDbType.Bit).Value = _Alw_To_Mnus;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Writes only D_Av_Kala of the row _ID_tbl_Kala. D_Ma_Kala keeps its stored value.
        /// </summary>
        public void Update_Avarez_Kala()
        {
            connect();
            string query = @"update tbl_Kala set 
                                    D_Av_Kala=@_D_Av_Kala 
                                    where ID_tbl_Kala=@_ID_tbl_Kala";
            cmd.Parameters.AddWithValue("_ID_tbl_Kala", SqlDbType.BigInt).Value = _ID_tbl_Kala;
            cmd.Parameters.AddWithValue("_D_Av_Kala", SqlDbType.Decimal).Value = _D_Av_Kala;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// The statement has no where clause, so D_Ma_Kala and D_Av_Kala are set to the same pair
        /// of values on every row in one statement.
        /// </summary>
        public void Update_Malyat_Avarez_AllKala()
        {
            connect();
            string query = @"update tbl_Kala set 
                                    D_Ma_Kala=@_D_Ma_Kala,
                                    D_Av_Kala=@_D_Av_Kala";
            cmd.Parameters.AddWithValue("_D_Ma_Kala", SqlDbType.Decimal).Value = _D_Ma_Kala;
            cmd.Parameters.AddWithValue("_D_Av_Kala", SqlDbType.Decimal).Value = _D_Av_Kala;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Only rows whose ID_tbl_G_Tee equals _ID_tbl_G_Tee change. For example, with
        /// _ID_tbl_G_Tee set to 5, every row with 5 gets the new pair and a row with 6 keeps its
        /// values.
        /// </summary>
        public void Update_Malyat_Avarez_GroupKala()
        {
            connect();
            string query = @"update tbl_Kala set 
                                    D_Ma_Kala=@_D_Ma_Kala,
                                    D_Av_Kala=@_D_Av_Kala
                                    where ID_tbl_G_Tee=@_ID_tbl_G_Tee";
            cmd.Parameters.AddWithValue("_ID_tbl_G_Tee", SqlDbType.Int).Value = _ID_tbl_G_Tee;
            cmd.Parameters.AddWithValue("_D_Ma_Kala", SqlDbType.Decimal).Value = _D_Ma_Kala;
            cmd.Parameters.AddWithValue("_D_Av_Kala", SqlDbType.Decimal).Value = _D_Av_Kala;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Removes the single row keyed by _ID_tbl_Kala. The fields keep their values, so a later
        /// Insert from the same instance would write that data again under a new key.
        /// </summary>
        public void Delete()
        {
            connect();
            string query = @"delete tbl_Kala where ID_tbl_Kala=@_ID_tbl_Kala";
            cmd.Parameters.AddWithValue("_ID_tbl_Kala", SqlDbType.BigInt).Value = _ID_tbl_Kala;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Runs caller-supplied SQL text on cmd and returns the resulting table. No parameters are
        /// added here, so any filter must already be in the text. cmd's parameter list is emptied
        /// afterward.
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
        /// <summary>
        /// Returns at most 200 rows of items with St_Kala set, with four columns renamed with a
        /// _DGSearch suffix. The query is chosen only by whether txtSearch and
        /// txtKala_Selected_Group equal the empty string. The text of txtKala_Selected_Group never
        /// reaches SQL; only txtSelected_ID_tbl_G_Tee_Selected does.
        /// </summary>
        public DataTable Load_Kala_List(string txtSearch, string txtKala_Selected_Group, int txtSelected_ID_tbl_G_Tee_Selected)
        {
            DataTable dt = new DataTable();
            string query = "";
            // When both arguments are empty, this returns the 200 newest rows by ID_tbl_Kala,
            // highest first. Only this branch has an order by, so in the other branches the server
            // decides which 200 rows come back when more rows match.
            if (txtSearch == "" && txtKala_Selected_Group == "")
            {
                query = @"select top(200) 
                            Name_Kala AS Name_Kala_DGSearch,
                            Code_Kala AS Code_Kala_DGSearch,
                            BarCode_Kala AS BarCode_Kala_DGSearch,
                            ID_tbl_Kala AS ID_tbl_Kala_DGSearch
                            from tbl_Kala where St_Kala='True' order by ID_tbl_Kala DESC";
            }
            else if (txtSearch != "" && txtKala_Selected_Group == "")
            {
                // With search text and no group, a row matches if the text appears anywhere in
                // Name_Kala, Code_Kala, Shenase_Kala or any of the four barcodes. For example,
                // txtSearch "45" matches a Code_Kala of 1452 and a BarCode_Kala3 of "9945".
                query = @"select top(200) 
                            Name_Kala AS Name_Kala_DGSearch,
                            Code_Kala AS Code_Kala_DGSearch,
                            BarCode_Kala AS BarCode_Kala_DGSearch,
                            ID_tbl_Kala AS ID_tbl_Kala_DGSearch
                            from tbl_Kala
                                where ((Name_Kala LIKE N'%' + @_txtSearch + N'%')OR(Code_Kala LIKE N'%' + @_txtSearch + N'%')OR(Shenase_Kala LIKE N'%' + @_txtSearch + N'%')OR(BarCode_Kala LIKE N'%' + @_txtSearch + N'%')OR(BarCode_Kala2 LIKE N'%' + @_txtSearch + N'%')OR(BarCode_Kala3 LIKE N'%' + @_txtSearch + N'%')OR(BarCode_Kala4 LIKE N'%' + @_txtSearch + N'%')) and (St_Kala='True')";
            }
            else if (txtSearch == "" && txtKala_Selected_Group != "")
            {
                // With a group and no search text, the int is concatenated into the text, so for 7
                // the filter reads ID_tbl_G_Tee=7. The trailing empty verbatim string adds nothing
                // to the query.
                query = @"select top(200) 
                            Name_Kala AS Name_Kala_DGSearch,
                            Code_Kala AS Code_Kala_DGSearch,
                            BarCode_Kala AS BarCode_Kala_DGSearch,
                            ID_tbl_Kala AS ID_tbl_Kala_DGSearch
                            from tbl_Kala
                                where  (St_Kala='True') and ID_tbl_G_Tee=" + txtSelected_ID_tbl_G_Tee_Selected + @"";
            }
            else if (txtSearch != "" && txtKala_Selected_Group != "")
            {
                // When both arguments are set, this joins the substring filter of the search
                // branch and the group filter of the group branch with and. Both must hold.
                query = @"select top(200) 
                            Name_Kala AS Name_Kala_DGSearch,
                            Code_Kala AS Code_Kala_DGSearch,
                            BarCode_Kala AS BarCode_Kala_DGSearch,
                            ID_tbl_Kala AS ID_tbl_Kala_DGSearch
                            from tbl_Kala 
                                where ((Name_Kala LIKE N'%' + @_txtSearch + N'%')OR(Code_Kala LIKE N'%' + @_txtSearch + N'%')OR(Shenase_Kala LIKE N'%' + @_txtSearch + N'%')OR(BarCode_Kala LIKE N'%' + @_txtSearch + N'%')OR(BarCode_Kala2 LIKE N'%' + @_txtSearch + N'%')OR(BarCode_Kala3 LIKE N'%' + @_txtSearch + N'%')OR(BarCode_Kala4 LIKE N'%' + @_txtSearch + N'%')) and (St_Kala='True') and (ID_tbl_G_Tee=" + txtSelected_ID_tbl_G_Tee_Selected + ")";
            }
            // A null argument fails both equality tests (null == "" is false and null != "" is
            // true), so null behaves like non-empty text. For example, a null txtSearch picks a
            // search branch, and the ?? below turns it into "", where LIKE N'%%' matches any
            // non-null column value.
            connect();
            // _txtSearch is added in all four branches, including the two whose query text never
            // mentions @_txtSearch.
            cmd.Parameters.AddWithValue("_txtSearch", txtSearch ?? "");
            dt = dataselect(query);
            cmd.Parameters.Clear();
            disconnect();
            return dt;
        }
        #region Transaction
        DataTable dtSearch_Kala_Class = new DataTable();
        /// <summary>
        /// Uses the same statement and bindings as Insert, but on cmd1 through docommand1, without
        /// connect or disconnect. It returns docommand1's result and turns any exception into
        /// false.
        /// </summary>
        public bool Insert_Taransaction()
        {
            // The catch takes every exception and returns false without clearing cmd1.Parameters.
            // After a failure, the parameters added above therefore stay on cmd1 for the next
            // call.
            try
            {
                string query = @"insert into tbl_Kala(ID_tbl_G_Tee,
                                                  Name_Kala,
                                                  Code_Kala,
                                                  Shenase_Kala,
                                                  Desc_Shenase_Kala,
                                                  BarCode_Kala,
                                                  BarCode_Kala2,
                                                  BarCode_Kala3,
                                                  BarCode_Kala4,
                                                  Alw_To_Mnus,
                                                  Darayi_Kala,
                                                  T_Hadg_Kala,
                                                  T_Hadks_Kala,

                                                  Tp_G_F_Kala,
                                                  Tp_G_E_Kala,
                                                  Price_Kharid_Kala,
                                                  Price_Forosh_Kala,
                                                  Price_Kharid_Kala_Farei,
                                                  Price_Forosh_Kala_Farei,
                                                  D_Av_Kala,
                                                  D_Ma_Kala,
                                                  MO_Az_KH_Kala,
                                                  MO_Az_FO_Kala,
                                                  T_KH_S_F,
                                                  Fo_Payn_Kh_No,
                                                  D_S_Kala, 
                                                  D_E_Kala, 
                                                  Model_Kala, 
                                                  Makan_Kala, 
                                                  Sazande_Kala, 

                                                  Fanni_Kala, 
                                                  Descript_Kala,
                                                  Vz_Kala,
                                                  M_Grar_Kala,
                                                  Pic_Kala,ID_tbl_A_P,
                                                  ID_tbl_AnbarHa,
                                                  Avl_Tedad_Kala,
                                                  Avl_Fii_Kala,Avl_ID_tbl_Anbar,
                                                  St_Kala,
                                                  ID_tbl_Users) 
                                         values(@_ID_tbl_G_Tee,
                                                  @_Name_Kala,
                                                  @_Code_Kala,
                                                  @_Shenase_Kala,
                                                  @_Desc_Shenase_Kala,
                                                  @_BarCode_Kala,
                                                  @_BarCode_Kala2,
                                                  @_BarCode_Kala3,
                                                  @_BarCode_Kala4,
                                                  @_Alw_To_Mnus,
                                                  @_Darayi_Kala,
                                                  @_T_Hadg_Kala,
                                                  @_T_Hadks_Kala,

                                                  @_Tp_G_F_Kala,
                                                  @_Tp_G_E_Kala,
                                                  @_Price_Kharid_Kala,
                                                  @_Price_Forosh_Kala,
                                                  @_Price_Kharid_Kala_Farei,
                                                  @_Price_Forosh_Kala_Farei,
                                                  @_D_Av_Kala,
                                                  @_D_Ma_Kala,
                                                  @_MO_Az_KH_Kala,
                                                  @_MO_Az_FO_Kala,
                                                  @_T_KH_S_F,
                                                  @_Fo_Payn_Kh_No,
                                                  @_D_S_Kala, 
                                                  @_D_E_Kala, 
                                                  @_Model_Kala, 
                                                  @_Makan_Kala, 
                                                  @_Sazande_Kala, 

                                                  @_Fanni_Kala, 
                                                  @_Descript_Kala,
                                                  @_Vz_Kala,
                                                  @_M_Grar_Kala,
                                                  @_Pic_Kala,@_ID_tbl_A_P,
                                                  @_ID_tbl_AnbarHa,
                                                  @_Avl_Tedad_Kala,
                                                  @_Avl_Fii_Kala,@_Avl_ID_tbl_Anbar,
                                                  @_St_Kala,
                                                  @_ID_tbl_Users)";
                // Every binding here mirrors Insert. A column added to one method must be added to
                // the other, in both the text and the bindings.
                cmd1.Parameters.AddWithValue("_ID_tbl_G_Tee", SqlDbType.Int).Value = _ID_tbl_G_Tee;
                cmd1.Parameters.AddWithValue("_Name_Kala", SqlDbType.NVarChar).Value = _Name_Kala;
                cmd1.Parameters.AddWithValue("_Code_Kala", SqlDbType.BigInt).Value = _Code_Kala;
                cmd1.Parameters.AddWithValue("_Shenase_Kala", SqlDbType.NVarChar).Value = _Shenase_Kala;
                cmd1.Parameters.AddWithValue("_Desc_Shenase_Kala", SqlDbType.NVarChar).Value = _Desc_Shenase_Kala;
                cmd1.Parameters.AddWithValue("_BarCode_Kala", SqlDbType.NVarChar).Value = _BarCode_Kala;
                cmd1.Parameters.AddWithValue("_BarCode_Kala2", SqlDbType.NVarChar).Value = _BarCode_Kala2;
                cmd1.Parameters.AddWithValue("_BarCode_Kala3", SqlDbType.NVarChar).Value = _BarCode_Kala3;
                cmd1.Parameters.AddWithValue("_BarCode_Kala4", SqlDbType.NVarChar).Value = _BarCode_Kala4;
                cmd1.Parameters.AddWithValue("_Alw_To_Mnus", SqlDbType.Bit).Value = _Alw_To_Mnus;
                cmd1.Parameters.AddWithValue("_Darayi_Kala", SqlDbType.Int).Value = _Darayi_Kala;
                cmd1.Parameters.AddWithValue("_T_Hadg_Kala", SqlDbType.Int).Value = _T_Hadg_Kala;
                cmd1.Parameters.AddWithValue("_T_Hadks_Kala", SqlDbType.Int).Value = _T_Hadks_Kala;

                cmd1.Parameters.AddWithValue("_Tp_G_F_Kala", SqlDbType.NVarChar).Value = _Tp_G_F_Kala;
                cmd1.Parameters.AddWithValue("_Tp_G_E_Kala", SqlDbType.NVarChar).Value = _Tp_G_E_Kala;
                cmd1.Parameters.AddWithValue("_Price_Kharid_Kala", SqlDbType.Decimal).Value = _Price_Kharid_Kala;
                cmd1.Parameters.AddWithValue("_Price_Forosh_Kala", SqlDbType.Decimal).Value = _Price_Forosh_Kala;
                cmd1.Parameters.AddWithValue("_Price_Kharid_Kala_Farei", SqlDbType.Decimal).Value = _Price_Kharid_Kala_Farei;
                cmd1.Parameters.AddWithValue("_Price_Forosh_Kala_Farei", SqlDbType.Decimal).Value = _Price_Forosh_Kala_Farei;
                cmd1.Parameters.AddWithValue("_D_Av_Kala", SqlDbType.Decimal).Value = _D_Av_Kala;
                cmd1.Parameters.AddWithValue("_D_Ma_Kala", SqlDbType.Decimal).Value = _D_Ma_Kala;
                cmd1.Parameters.AddWithValue("_MO_Az_KH_Kala", SqlDbType.Bit).Value = _MO_Az_KH_Kala;
                cmd1.Parameters.AddWithValue("_MO_Az_FO_Kala", SqlDbType.Bit).Value = _MO_Az_FO_Kala;
                cmd1.Parameters.AddWithValue("_T_KH_S_F", SqlDbType.Bit).Value = _T_KH_S_F;
                cmd1.Parameters.AddWithValue("_Fo_Payn_Kh_No", SqlDbType.Bit).Value = _Fo_Payn_Kh_No;
                cmd1.Parameters.AddWithValue("_D_S_Kala", SqlDbType.NVarChar).Value = _D_S_Kala;
                cmd1.Parameters.AddWithValue("_D_E_Kala", SqlDbType.NVarChar).Value = _D_E_Kala;
                cmd1.Parameters.AddWithValue("_Model_Kala", SqlDbType.NVarChar).Value = _Model_Kala;
                cmd1.Parameters.AddWithValue("_Makan_Kala", SqlDbType.NVarChar).Value = _Makan_Kala;
                cmd1.Parameters.AddWithValue("_Sazande_Kala", SqlDbType.NVarChar).Value = _Sazande_Kala;

                cmd1.Parameters.AddWithValue("_Fanni_Kala", SqlDbType.NVarChar).Value = _Fanni_Kala;
                cmd1.Parameters.AddWithValue("_Descript_Kala", SqlDbType.NVarChar).Value = _Descript_Kala;
                cmd1.Parameters.AddWithValue("_Vz_Kala", SqlDbType.NVarChar).Value = _Vz_Kala;
                cmd1.Parameters.AddWithValue("_M_Grar_Kala", SqlDbType.NVarChar).Value = _M_Grar_Kala;
                // As in Insert, a null picture is sent as SqlBinary.Null.
                if (_Pic_Kala != null)
                    cmd1.Parameters.Add("_Pic_Kala", SqlDbType.VarBinary).Value = _Pic_Kala;
                else
                    cmd1.Parameters.Add("_Pic_Kala", SqlDbType.VarBinary).Value = SqlBinary.Null;

                cmd1.Parameters.AddWithValue("_ID_tbl_A_P", SqlDbType.Int).Value = _ID_tbl_A_P;
                cmd1.Parameters.AddWithValue("_ID_tbl_AnbarHa", SqlDbType.NVarChar).Value = _ID_tbl_AnbarHa;
                cmd1.Parameters.AddWithValue("_Avl_Tedad_Kala", SqlDbType.Decimal).Value = _Avl_Tedad_Kala;
                cmd1.Parameters.AddWithValue("_Avl_Fii_Kala", SqlDbType.Decimal).Value = _Avl_Fii_Kala;
                cmd1.Parameters.AddWithValue("_Avl_ID_tbl_Anbar", SqlDbType.Int).Value = _Avl_ID_tbl_Anbar;
                cmd1.Parameters.AddWithValue("_St_Kala", SqlDbType.Bit).Value = _St_Kala;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;
                // Clear runs on both the true and the false path, so a false return from
                // docommand1 still leaves cmd1 empty for the next call.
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
        /// This is the cmd1 form of Update: the same full-row rewrite, and the same omission of
        /// Darayi_Kala. It returns false when docommand1 reports false or when anything in the
        /// block throws.
        /// </summary>
        public bool Update_Taransaction()
        {
            try
            {
                string query = @"update tbl_Kala set ID_tbl_G_Tee=@_ID_tbl_G_Tee,
                                                  Name_Kala=@_Name_Kala,
                                                  Code_Kala=@_Code_Kala,
                                                  Shenase_Kala=@_Shenase_Kala,
                                                  Desc_Shenase_Kala=@_Desc_Shenase_Kala,
                                                  BarCode_Kala=@_BarCode_Kala,
                                                  BarCode_Kala2=@_BarCode_Kala2,
                                                  BarCode_Kala3=@_BarCode_Kala3,
                                                  BarCode_Kala4=@_BarCode_Kala4,
                                                  Alw_To_Mnus=@_Alw_To_Mnus,
                                                  T_Hadg_Kala=@_T_Hadg_Kala,
                                                  T_Hadks_Kala=@_T_Hadks_Kala,

                                                  Tp_G_F_Kala=@_Tp_G_F_Kala,
                                                  Tp_G_E_Kala=@_Tp_G_E_Kala,
                                                  Price_Kharid_Kala=@_Price_Kharid_Kala,
                                                  Price_Forosh_Kala=@_Price_Forosh_Kala,
                                                  Price_Kharid_Kala_Farei=@_Price_Kharid_Kala_Farei,
                                                  Price_Forosh_Kala_Farei=@_Price_Forosh_Kala_Farei,
                                                  D_Av_Kala=@_D_Av_Kala,
                                                  D_Ma_Kala=@_D_Ma_Kala,
                                                  MO_Az_KH_Kala=@_MO_Az_KH_Kala,
                                                  MO_Az_FO_Kala=@_MO_Az_FO_Kala,
                                                  T_KH_S_F=@_T_KH_S_F, 
                                                  Fo_Payn_Kh_No=@_Fo_Payn_Kh_No, 
                                                  D_S_Kala=@_D_S_Kala, 
                                                  D_E_Kala=@_D_E_Kala, 
                                                  Model_Kala=@_Model_Kala, 
                                                  Makan_Kala=@_Makan_Kala, 
                                                  Sazande_Kala=@_Sazande_Kala, 

                                                  Fanni_Kala=@_Fanni_Kala, 
                                                  Descript_Kala=@_Descript_Kala,
                                                  Vz_Kala=@_Vz_Kala,
                                                  M_Grar_Kala=@_M_Grar_Kala,
                                                  Pic_Kala=@_Pic_Kala,ID_tbl_A_P=@_ID_tbl_A_P,
                                                  ID_tbl_AnbarHa=@_ID_tbl_AnbarHa,
                                                  Avl_Tedad_Kala=@_Avl_Tedad_Kala,
                                                  Avl_Fii_Kala=@_Avl_Fii_Kala,
                                                  Avl_ID_tbl_Anbar=@_Avl_ID_tbl_Anbar,
                                                  St_Kala=@_St_Kala,
                                                  ID_tbl_Users=@_ID_tbl_Users
                                                 where ID_tbl_Kala=@_ID_tbl_Kala";
                // As in Update, every field is sent, so the caller must have loaded the whole row
                // into this instance first or stored values will be replaced.
                cmd1.Parameters.AddWithValue("_ID_tbl_Kala", SqlDbType.BigInt).Value = _ID_tbl_Kala;
                cmd1.Parameters.AddWithValue("_ID_tbl_G_Tee", SqlDbType.Int).Value = _ID_tbl_G_Tee;
                cmd1.Parameters.AddWithValue("_Name_Kala", SqlDbType.NVarChar).Value = _Name_Kala;
                cmd1.Parameters.AddWithValue("_Code_Kala", SqlDbType.NVarChar).Value = _Code_Kala;
                cmd1.Parameters.AddWithValue("_Shenase_Kala", SqlDbType.NVarChar).Value = _Shenase_Kala;
                cmd1.Parameters.AddWithValue("_Desc_Shenase_Kala", SqlDbType.NVarChar).Value = _Desc_Shenase_Kala;
                cmd1.Parameters.AddWithValue("_BarCode_Kala", SqlDbType.NVarChar).Value = _BarCode_Kala;
                cmd1.Parameters.AddWithValue("_BarCode_Kala2", SqlDbType.NVarChar).Value = _BarCode_Kala2;
                cmd1.Parameters.AddWithValue("_BarCode_Kala3", SqlDbType.NVarChar).Value = _BarCode_Kala3;
                cmd1.Parameters.AddWithValue("_BarCode_Kala4", SqlDbType.NVarChar).Value = _BarCode_Kala4;
                cmd1.Parameters.AddWithValue("_Alw_To_Mnus", SqlDbType.Bit).Value = _Alw_To_Mnus;
                cmd1.Parameters.AddWithValue("_T_Hadg_Kala", SqlDbType.Int).Value = _T_Hadg_Kala;
                cmd1.Parameters.AddWithValue("_T_Hadks_Kala", SqlDbType.Int).Value = _T_Hadks_Kala;

                cmd1.Parameters.AddWithValue("_Tp_G_F_Kala", SqlDbType.NVarChar).Value = _Tp_G_F_Kala;
                cmd1.Parameters.AddWithValue("_Tp_G_E_Kala", SqlDbType.NVarChar).Value = _Tp_G_E_Kala;
                cmd1.Parameters.AddWithValue("_Price_Kharid_Kala", SqlDbType.Decimal).Value = _Price_Kharid_Kala;
                cmd1.Parameters.AddWithValue("_Price_Forosh_Kala", SqlDbType.Decimal).Value = _Price_Forosh_Kala;
                cmd1.Parameters.AddWithValue("_Price_Kharid_Kala_Farei", SqlDbType.Decimal).Value = _Price_Kharid_Kala_Farei;
                cmd1.Parameters.AddWithValue("_Price_Forosh_Kala_Farei", SqlDbType.Decimal).Value = _Price_Forosh_Kala_Farei;
                cmd1.Parameters.AddWithValue("_D_Av_Kala", SqlDbType.Decimal).Value = _D_Av_Kala;
                cmd1.Parameters.AddWithValue("_D_Ma_Kala", SqlDbType.Decimal).Value = _D_Ma_Kala;
                cmd1.Parameters.AddWithValue("_MO_Az_KH_Kala", SqlDbType.Bit).Value = _MO_Az_KH_Kala;
                cmd1.Parameters.AddWithValue("_MO_Az_FO_Kala", SqlDbType.Bit).Value = _MO_Az_FO_Kala;
                cmd1.Parameters.AddWithValue("_T_KH_S_F", SqlDbType.Bit).Value = _T_KH_S_F;
                cmd1.Parameters.AddWithValue("_Fo_Payn_Kh_No", SqlDbType.Bit).Value = _Fo_Payn_Kh_No;
                cmd1.Parameters.AddWithValue("_D_S_Kala", SqlDbType.NVarChar).Value = _D_S_Kala;
                cmd1.Parameters.AddWithValue("_D_E_Kala", SqlDbType.NVarChar).Value = _D_E_Kala;
                cmd1.Parameters.AddWithValue("_Model_Kala", SqlDbType.NVarChar).Value = _Model_Kala;
                cmd1.Parameters.AddWithValue("_Makan_Kala", SqlDbType.NVarChar).Value = _Makan_Kala;
                cmd1.Parameters.AddWithValue("_Sazande_Kala", SqlDbType.NVarChar).Value = _Sazande_Kala;

                cmd1.Parameters.AddWithValue("_Fanni_Kala", SqlDbType.NVarChar).Value = _Fanni_Kala;
                cmd1.Parameters.AddWithValue("_Descript_Kala", SqlDbType.NVarChar).Value = _Descript_Kala;
                cmd1.Parameters.AddWithValue("_Vz_Kala", SqlDbType.NVarChar).Value = _Vz_Kala;
                cmd1.Parameters.AddWithValue("_M_Grar_Kala", SqlDbType.NVarChar).Value = _M_Grar_Kala;
                // A null _Pic_Kala stores NULL here too, clearing any picture on the row.
                if (_Pic_Kala != null)
                    cmd1.Parameters.Add("_Pic_Kala", SqlDbType.VarBinary).Value = _Pic_Kala;
                else
                    cmd1.Parameters.Add("_Pic_Kala", SqlDbType.VarBinary).Value = SqlBinary.Null;

                cmd1.Parameters.AddWithValue("_ID_tbl_A_P", SqlDbType.Int).Value = _ID_tbl_A_P;
                cmd1.Parameters.AddWithValue("_ID_tbl_AnbarHa", SqlDbType.NVarChar).Value = _ID_tbl_AnbarHa;
                cmd1.Parameters.AddWithValue("_Avl_Tedad_Kala", SqlDbType.Decimal).Value = _Avl_Tedad_Kala;
                cmd1.Parameters.AddWithValue("_Avl_Fii_Kala", SqlDbType.Decimal).Value = _Avl_Fii_Kala;
                cmd1.Parameters.AddWithValue("_Avl_ID_tbl_Anbar", SqlDbType.Int).Value = _Avl_ID_tbl_Anbar;
                cmd1.Parameters.AddWithValue("_St_Kala", SqlDbType.Bit).Value = _St_Kala;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;
                // The bool from docommand1 is passed straight out after the list is cleared.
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
        /// This is the cmd1 form of Update_Shenase_Kala. Both Shenase columns of the row
        /// _ID_tbl_Kala are written together, and it returns false on failure.
        /// </summary>
        public bool Update_Shenase_Kala_Taransaction()
        {
            try
            {
                string query = @"update tbl_Kala set Shenase_Kala=@_Shenase_Kala,
                                                     Desc_Shenase_Kala=@_Desc_Shenase_Kala
                                                     where ID_tbl_Kala=@_ID_tbl_Kala";
                cmd1.Parameters.AddWithValue("_ID_tbl_Kala", SqlDbType.BigInt).Value = _ID_tbl_Kala;
                cmd1.Parameters.AddWithValue("_Shenase_Kala", SqlDbType.NVarChar).Value = _Shenase_Kala;
                cmd1.Parameters.AddWithValue("_Desc_Shenase_Kala", SqlDbType.NVarChar).Value = _Desc_Shenase_Kala;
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
        /// This is the cmd1 form of Update_Avl_Tedad_Kala. The three Avl columns of one row change
        /// in one statement, and it returns false on failure.
        /// </summary>
        public bool Update_Avl_Tedad_Kala_Taransaction()
        {
            try
            {
                string query = @"update tbl_Kala set Avl_Tedad_Kala=@_Avl_Tedad_Kala,
                                                  Avl_Fii_Kala=@_Avl_Fii_Kala,
                                                  Avl_ID_tbl_Anbar=@_Avl_ID_tbl_Anbar
                                                 where ID_tbl_Kala=@_ID_tbl_Kala";
                cmd1.Parameters.AddWithValue("_ID_tbl_Kala", SqlDbType.BigInt).Value = _ID_tbl_Kala;
                cmd1.Parameters.AddWithValue("_Avl_Tedad_Kala", SqlDbType.Decimal).Value = _Avl_Tedad_Kala;
                cmd1.Parameters.AddWithValue("_Avl_Fii_Kala", SqlDbType.Decimal).Value = _Avl_Fii_Kala;
                cmd1.Parameters.AddWithValue("_Avl_ID_tbl_Anbar", SqlDbType.Int).Value = _Avl_ID_tbl_Anbar;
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
        /// This is the cmd1 path for Darayi_Kala, which Update_Taransaction does not write. If the
        /// field was never set on this instance, it writes 11.
        /// </summary>
        public bool Update_Darayi_Kala_Taransaction()
        {
            try
            {
                string query = @"update tbl_Kala set Darayi_Kala=@_Darayi_Kala
                                                 where ID_tbl_Kala=@_ID_tbl_Kala";
                cmd1.Parameters.AddWithValue("_ID_tbl_Kala", SqlDbType.BigInt).Value = _ID_tbl_Kala;
                cmd1.Parameters.AddWithValue("_Darayi_Kala", SqlDbType.Int).Value = _Darayi_Kala;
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
        /// This is the cmd1 form of Update_Last_Price_Forosh_Kala. Only the two Forosh columns of
        /// the row _ID_tbl_Kala change.
        /// </summary>
        public bool Update_Last_Price_Forosh_Kala_Taransaction()
        {
            try
            {
                string query = @"update tbl_Kala set Price_Forosh_Kala=@_Price_Forosh_Kala,
                                                 Price_Forosh_Kala_Farei=@_Price_Forosh_Kala_Farei 
                                                 where ID_tbl_Kala=@_ID_tbl_Kala";
                cmd1.Parameters.AddWithValue("_ID_tbl_Kala", SqlDbType.BigInt).Value = _ID_tbl_Kala;
                cmd1.Parameters.AddWithValue("_Price_Forosh_Kala", SqlDbType.Decimal).Value = _Price_Forosh_Kala;
                cmd1.Parameters.AddWithValue("_Price_Forosh_Kala_Farei", SqlDbType.Decimal).Value = _Price_Forosh_Kala_Farei;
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
        /// This is the cmd1 form of Update_Last_Price_kharid_Kala. Only the two Kharid columns of
        /// the row _ID_tbl_Kala change.
        /// </summary>
        public bool Update_Last_Price_kharid_Kala_Taransaction()
        {
            try
            {
                string query = @"update tbl_Kala set Price_Kharid_Kala=@_Price_Kharid_Kala,
                                                 Price_Kharid_Kala_Farei=@_Price_Kharid_Kala_Farei 
                                                 where ID_tbl_Kala=@_ID_tbl_Kala";
                cmd1.Parameters.AddWithValue("_ID_tbl_Kala", SqlDbType.BigInt).Value = _ID_tbl_Kala;
                cmd1.Parameters.AddWithValue("_Price_Kharid_Kala", SqlDbType.Decimal).Value = _Price_Kharid_Kala;
                cmd1.Parameters.AddWithValue("_Price_Kharid_Kala_Farei", SqlDbType.Decimal).Value = _Price_Kharid_Kala_Farei;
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
        /// This is the cmd1 form of Update_Malyat_Kala. Only D_Ma_Kala of one row changes.
        /// </summary>
        public bool Update_Malyat_Kala_Taransaction()
        {
            try
            {
                string query = @"update tbl_Kala set 
                                    D_Ma_Kala=@_D_Ma_Kala
                                    where ID_tbl_Kala=@_ID_tbl_Kala";
                cmd1.Parameters.AddWithValue("_ID_tbl_Kala", SqlDbType.BigInt).Value = _ID_tbl_Kala;
                cmd1.Parameters.AddWithValue("_D_Ma_Kala", SqlDbType.Decimal).Value = _D_Ma_Kala;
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
        /// This is the cmd1 form of Update_Avarez_Kala. Only D_Av_Kala of one row changes.
        /// </summary>
        public bool Update_Avarez_Kala_Taransaction()
        {
            try
            {
                string query = @"update tbl_Kala set 
                                    D_Av_Kala=@_D_Av_Kala 
                                    where ID_tbl_Kala=@_ID_tbl_Kala";
                cmd1.Parameters.AddWithValue("_ID_tbl_Kala", SqlDbType.BigInt).Value = _ID_tbl_Kala;
                cmd1.Parameters.AddWithValue("_D_Av_Kala", SqlDbType.Decimal).Value = _D_Av_Kala;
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
        /// As in Update_Malyat_Avarez_AllKala, the statement has no where clause, so every row of
        /// the table receives these two values.
        /// </summary>
        public bool Update_Malyat_Avarez_AllKala_Taransaction()
        {
            try
            {
                string query = @"update tbl_Kala set 
                                    D_Ma_Kala=@_D_Ma_Kala,
                                    D_Av_Kala=@_D_Av_Kala";
                cmd1.Parameters.AddWithValue("_D_Ma_Kala", SqlDbType.Decimal).Value = _D_Ma_Kala;
                cmd1.Parameters.AddWithValue("_D_Av_Kala", SqlDbType.Decimal).Value = _D_Av_Kala;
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
        /// Only rows whose ID_tbl_G_Tee equals _ID_tbl_G_Tee change. A group with no rows leaves
        /// the table as it was.
        /// </summary>
        public bool Update_Malyat_Avarez_GroupKala_Taransaction()
        {
            try
            {
                string query = @"update tbl_Kala set 
                                    D_Ma_Kala=@_D_Ma_Kala,
                                    D_Av_Kala=@_D_Av_Kala
                                    where ID_tbl_G_Tee=@_ID_tbl_G_Tee";
                cmd1.Parameters.AddWithValue("_ID_tbl_G_Tee", SqlDbType.Int).Value = _ID_tbl_G_Tee;
                cmd1.Parameters.AddWithValue("_D_Ma_Kala", SqlDbType.Decimal).Value = _D_Ma_Kala;
                cmd1.Parameters.AddWithValue("_D_Av_Kala", SqlDbType.Decimal).Value = _D_Av_Kala;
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
        /// This is the cmd1 form of Delete. It removes the row keyed by _ID_tbl_Kala, and the
        /// fields keep their values afterward.
        /// </summary>
        public bool Delete_Taransaction()
        {
            try
            {
                string query = @"delete tbl_Kala where ID_tbl_Kala=@_ID_tbl_Kala";
                cmd1.Parameters.AddWithValue("_ID_tbl_Kala", SqlDbType.BigInt).Value = _ID_tbl_Kala;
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
        /// Runs caller SQL on cmd1 through dataselect1 with no try block, so unlike the bool
        /// methods an exception here reaches the caller. cmd1's parameters are cleared only when
        /// dataselect1 returns.
        /// </summary>
        public DataTable select_Taransaction(string query)
        {
            DataTable dt = new DataTable();
            dt = dataselect1(query);
            cmd1.Parameters.Clear();
            return dt;
        }
        #endregion
        #endregion
    }
}
