/*
 * Maps rows of the tbl_VSzman table onto public fields and writes or reads them through connect,
 * cmd, docommand, dataselect and disconnect, which come from the DataAccessLayer base class. Every
 * write method follows one order: open the connection, bind fields as named parameters on cmd, run
 * the SQL text, clear the parameters, disconnect. The writes are split by column set: Insert sends
 * every column except the key, Update sends the name, code and type, Update1 sends the account
 * groups, Update_LastUp sends the last-change stamp, and Delete removes a row by key.
 * Chek_AllReady_Updated re-reads a row's stamp through select and compares it with a stamp the
 * caller read earlier, returning false after a message box when the row is gone or changed.
 */
using System;
using DataLayer;
using System.Data;
using System.Windows.Forms;

namespace ClassLayer.Hogog
{
    /// <summary>
    /// An instance holds the values of one row, and each method reads the fields at the moment it
    /// is called, so callers assign the fields first and then call a method. No method here resets
    /// or reloads the fields, so an instance reused for a second row keeps every value that was not
    /// reassigned. All methods share the one cmd object, and each clears its parameters before
    /// returning on the normal path, so one call's bindings do not carry into the next call.
    /// </summary>
    public class tbl_VSzman_Class : DataAccessLayer
    {
        #region Variables

        /// <summary>
        /// Row key used in the where clause of Update, Update1, Update_LastUp and Delete. Insert
        /// neither sends nor fills it, so after Insert it still holds whatever value it held
        /// before. It is an int, while Chek_AllReady_Updated takes its key as a separate long
        /// argument and never reads this field. If the value matches no row, the update and delete
        /// statements change nothing, and this code raises no error.
        /// </summary>
        public int _ID_tbl_VSzman;
        /// <summary>
        /// Has no initializer, so it is null until a caller assigns it. The account strings below,
        /// by contrast, start as "". Insert and Update both bind it as the name column.
        /// </summary>
        public string _Nam_VSzman;
        /// <summary>
        /// Bound as an Int parameter by Insert and Update. It is a plain int field, so it is 0
        /// until set.
        /// </summary>
        public int _Cod_VSzman;
        /// <summary>
        /// Written together with the name and the code by Insert and Update. Update1 and
        /// Update_LastUp do not touch it.
        /// </summary>
        public int _Type_Rste_Drayi_VSzman;
        /// <summary>
        /// Starts the repeating account pattern: each group has four fields with a shared suffix
        /// (Cd_Moen_, Cd_Tafsl_, Name_tbl_Hesab_, ID_tbl_Hesab_), and each field maps to the column
        /// of the same name without the leading underscore. There are 26 such groups, and Insert
        /// and Update1 bind all four fields of every group. Because the strings start as "" and the
        /// IDs as 0, a group the caller never fills is stored as empty text and zero rather than
        /// NULL.
        /// </summary>
        public string _Cd_Moen_Hazine_Hogog = "";
        public string _Cd_Tafsl_Hazine_Hogog = "";
        public string _Name_tbl_Hesab_Hazine_Hogog = "";
        /// <summary>
        /// Each ID_tbl_Hesab_ field is a long and is bound as BigInt. The row's own key,
        /// _ID_tbl_VSzman, is a narrower int.
        /// </summary>
        public long _ID_tbl_Hesab_Hazine_Hogog = 0;
        #region Hesab Dastm Pa

        /// <summary>
        /// Adding or renaming a group means editing six places in step: these declarations, the
        /// Insert column list, the Insert values list, the Insert bindings, the Update1 SET list
        /// and the Update1 bindings. A group missed in any one of them breaks that statement or
        /// leaves the column unwritten.
        /// </summary>
        public string _Cd_Moen_Dastm_PA = "";
        public string _Cd_Tafsl_Dastm_PA = "";
        public string _Name_tbl_Hesab_Dastm_PA = "";
        public long _ID_tbl_Hesab_Dastm_PA = 0;
        /// <summary>
        /// Declared inside the same region as the Dastm_PA group. It follows the same four-field
        /// shape and is written only by Insert and Update1.
        /// </summary>
        public string _Cd_Moen_Mosa = "";
        public string _Cd_Tafsl_Mosa = "";
        public string _Name_tbl_Hesab_Mosa = "";
        public long _ID_tbl_Hesab_Mosa = 0;

        #endregion
        #region Hesab Morakhasi


        /// <summary>
        /// These three groups behave like every other group. The regions only group the
        /// declarations and have no effect on the SQL text or on the order of the bindings.
        /// </summary>
        public string _Cd_Moen_Morakhasi_Bedon_Hogog = "";
        public string _Cd_Tafsl_Morakhasi_Bedon_Hogog = "";
        public string _Name_tbl_Hesab_Morakhasi_Bedon_Hogog = "";
        public long _ID_tbl_Hesab_Morakhasi_Bedon_Hogog = 0;
        /// <summary>
        /// Written by both Insert and Update1. Update never touches it.
        /// </summary>
        public string _Cd_Moen_Ghibat = "";
        public string _Cd_Tafsl_Ghibat = "";
        public string _Name_tbl_Hesab_Ghibat = "";
        public long _ID_tbl_Hesab_Ghibat = 0;
        /// <summary>
        /// The last group in this region. In both SQL statements it is followed by the
        /// Haz_Ezaf_Saat group.
        /// </summary>
        public string _Cd_Moen_Kharid_Morakhasi = "";
        public string _Cd_Tafsl_Kharid_Morakhasi = "";
        public string _Name_tbl_Hesab_Kharid_Morakhasi = "";
        public long _ID_tbl_Hesab_Kharid_Morakhasi = 0;

        #endregion
        #region Hazine

        /// <summary>
        /// This region holds 20 of the 26 groups. Their order here matches the order in the SQL
        /// text. That order matters only in the Insert column and value lists, not in the bindings.
        /// </summary>
        public string _Cd_Moen_Haz_Ezaf_Saat = "";
        public string _Cd_Tafsl_Haz_Ezaf_Saat = "";
        public string _Name_tbl_Hesab_Haz_Ezaf_Saat = "";
        public long _ID_tbl_Hesab_Haz_Ezaf_Saat = 0;
        public string _Cd_Moen_Haz_Ezaf_Tatil = "";
        public string _Cd_Tafsl_Haz_Ezaf_Tatil = "";
        public string _Name_tbl_Hesab_Haz_Ezaf_Tatil = "";
        public long _ID_tbl_Hesab_Haz_Ezaf_Tatil = 0;
        public string _Cd_Moen_Ezaf_Tolid = "";
        public string _Cd_Tafsl_Ezaf_Tolid = "";
        public string _Name_tbl_Hesab_Ezaf_Tolid = "";
        public long _ID_tbl_Hesab_Ezaf_Tolid = 0;
        /// <summary>
        /// Same four-column shape as the group above. It is the Update1 SET list, not Update, that
        /// rewrites it.
        /// </summary>
        public string _Cd_Moen_Haz_Kasr_Tolid = "";
        public string _Cd_Tafsl_Haz_Kasr_Tolid = "";
        public string _Name_tbl_Hesab_Haz_Kasr_Tolid = "";
        public long _ID_tbl_Hesab_Haz_Kasr_Tolid = 0;
        public string _Cd_Moen_Haz_NobatKar = "";
        public string _Cd_Tafsl_Haz_NobatKar = "";
        public string _Name_tbl_Hesab_Haz_NobatKar = "";
        public long _ID_tbl_Hesab_Haz_NobatKar = 0;
        public string _Cd_Moen_Haz_ShiftKar = "";
        public string _Cd_Tafsl_Haz_ShiftKar = "";
        public string _Name_tbl_Hesab_Haz_ShiftKar = "";
        public long _ID_tbl_Hesab_Haz_ShiftKar = 0;
        /// <summary>
        /// Insert and Update1 bind every group in the same sequence as these declarations. That
        /// makes it easier to compare the lists line by line when a column is added.
        /// </summary>
        public string _Cd_Moen_Haz_Mamoryat = "";
        public string _Cd_Tafsl_Haz_Mamoryat = "";
        public string _Name_tbl_Hesab_Haz_Mamoryat = "";
        public long _ID_tbl_Hesab_Haz_Mamoryat = 0;
        public string _Cd_Moen_Haz_Bim_Karfarma = "";
        public string _Cd_Tafsl_Haz_Bim_Karfarma = "";
        public string _Name_tbl_Hesab_Haz_Bim_Karfarma = "";
        public long _ID_tbl_Hesab_Haz_Bim_Karfarma = 0;
        public string _Cd_Moen_Haz_Mash_Sahkt = "";
        public string _Cd_Tafsl_Haz_Mash_Sahkt = "";
        public string _Name_tbl_Hesab_Haz_Mash_Sahkt = "";
        public long _ID_tbl_Hesab_Haz_Mash_Sahkt = 0;
        public string _Cd_Moen_Haz_Bim_Bikar = "";
        public string _Cd_Tafsl_Haz_Bim_Bikar = "";
        public string _Name_tbl_Hesab_Haz_Bim_Bikar = "";
        public long _ID_tbl_Hesab_Haz_Bim_Bikar = 0;
        public string _Cd_Moen_Haz_Darman = "";
        public string _Cd_Tafsl_Haz_Darman = "";
        public string _Name_tbl_Hesab_Haz_Darman = "";
        public long _ID_tbl_Hesab_Haz_Darman = 0;
        /// <summary>
        /// Treated exactly like the other groups. No method here rounds or computes anything; each
        /// field value is stored as it was assigned.
        /// </summary>
        public string _Cd_Moen_Rond_Mablagh = "";
        public string _Cd_Tafsl_Rond_Mablagh = "";
        public string _Name_tbl_Hesab_Rond_Mablagh = "";
        public long _ID_tbl_Hesab_Rond_Mablagh = 0;
        public string _Cd_Moen_Edare_Darayi = "";
        public string _Cd_Tafsl_Edare_Darayi = "";
        public string _Name_tbl_Hesab_Edare_Darayi = "";
        public long _ID_tbl_Hesab_Edare_Darayi = 0;
        public string _Cd_Moen_Haz_Eydi = "";
        public string _Cd_Tafsl_Haz_Eydi = "";
        public string _Name_tbl_Hesab_Haz_Eydi = "";
        public long _ID_tbl_Hesab_Haz_Eydi = 0;
        /// <summary>
        /// Stored and read back as plain columns. No method in this class derives one group from
        /// another.
        /// </summary>
        public string _Cd_Moen_Eydi_Pardakhtani = "";
        public string _Cd_Tafsl_Eydi_Pardakhtani = "";
        public string _Name_tbl_Hesab_Eydi_Pardakhtani = "";
        public long _ID_tbl_Hesab_Eydi_Pardakhtani = 0;
        public string _Cd_Moen_Zakhire_Eydi = "";
        public string _Cd_Tafsl_Zakhire_Eydi = "";
        public string _Name_tbl_Hesab_Zakhire_Eydi = "";
        public long _ID_tbl_Hesab_Zakhire_Eydi = 0;
        public string _Cd_Moen_Haz_PayanKar = "";
        public string _Cd_Tafsl_Haz_PayanKar = "";
        public string _Name_tbl_Hesab_Haz_PayanKar = "";
        public long _ID_tbl_Hesab_Haz_PayanKar = 0;
        public string _Cd_Moen_PayanKar_Pardakhtani = "";
        public string _Cd_Tafsl_PayanKar_Pardakhtani = "";
        public string _Name_tbl_Hesab_PayanKar_Pardakhtani = "";
        public long _ID_tbl_Hesab_PayanKar_Pardakhtani = 0;
        public string _Cd_Moen_Zakhire_PayanKar = "";
        public string _Cd_Tafsl_Zakhire_PayanKar = "";
        public string _Name_tbl_Hesab_Zakhire_PayanKar = "";
        public long _ID_tbl_Hesab_Zakhire_PayanKar = 0;
        /// <summary>
        /// The final group. In Insert its ID column is followed directly by the three stamp
        /// columns, and in Update1 by the where clause.
        /// </summary>
        public string _Cd_Moen_Zakhire_Mablagh = "";
        public string _Cd_Tafsl_Zakhire_Mablagh = "";
        public string _Name_tbl_Hesab_Zakhire_Mablagh = "";
        public long _ID_tbl_Hesab_Zakhire_Mablagh = 0;

        #endregion
        /// <summary>
        /// The last-change date and time are kept as text and bound as NVarChar.
        /// Chek_AllReady_Updated compares them through ShamsiDate rather than as database date
        /// types, so whatever text a writer stores here must also be accepted by those ShamsiDate
        /// methods.
        /// </summary>
        public string _Dt_Up = "";
        public string _Tm_Up = "";
        /// <summary>
        /// Written from this field only by Insert, whose default of 0 produces a row that
        /// Chek_AllReady_Updated accepts without any comparison (see its check on "" and "0").
        /// Update_LastUp ignores this field and takes the user ID from GlobalVars instead.
        /// </summary>
        public int _ID_tbl_Users_Up;

        #endregion

        #region Insert
        /// <summary>
        /// Adds one row from the current field values. It sends 110 columns: name, code and type,
        /// then the 26 account groups of four, then the three stamp columns. The key column is not
        /// in the list, and the method does not read the new row's key back, so _ID_tbl_VSzman is
        /// not updated by this call.
        /// </summary>
        public void Insert()
        {
            // The connection is opened before the parameters are bound, and it stays open until
            // disconnect at the end of the method.
            connect();

            // In this statement the column list and the values list are paired by position, not by
            // name. A placeholder moved out of line with its column would write that value into
            // the wrong column without any error, as long as the types are compatible.
            string Query = @"insert into tbl_VSzman(
Nam_VSzman,
Cod_VSzman,
Type_Rste_Drayi_VSzman,

Cd_Moen_Hazine_Hogog,
Cd_Tafsl_Hazine_Hogog,
Name_tbl_Hesab_Hazine_Hogog,
ID_tbl_Hesab_Hazine_Hogog,

Cd_Moen_Dastm_PA,
Cd_Tafsl_Dastm_PA,
Name_tbl_Hesab_Dastm_PA,
ID_tbl_Hesab_Dastm_PA,
Cd_Moen_Mosa,
Cd_Tafsl_Mosa,
Name_tbl_Hesab_Mosa,
ID_tbl_Hesab_Mosa,

Cd_Moen_Morakhasi_Bedon_Hogog,
Cd_Tafsl_Morakhasi_Bedon_Hogog,
Name_tbl_Hesab_Morakhasi_Bedon_Hogog,
ID_tbl_Hesab_Morakhasi_Bedon_Hogog,

Cd_Moen_Ghibat,
Cd_Tafsl_Ghibat,
Name_tbl_Hesab_Ghibat,
ID_tbl_Hesab_Ghibat,
Cd_Moen_Kharid_Morakhasi,
Cd_Tafsl_Kharid_Morakhasi,
Name_tbl_Hesab_Kharid_Morakhasi,
ID_tbl_Hesab_Kharid_Morakhasi,

Cd_Moen_Haz_Ezaf_Saat,
Cd_Tafsl_Haz_Ezaf_Saat,
Name_tbl_Hesab_Haz_Ezaf_Saat,
ID_tbl_Hesab_Haz_Ezaf_Saat,
Cd_Moen_Haz_Ezaf_Tatil,
Cd_Tafsl_Haz_Ezaf_Tatil,
Name_tbl_Hesab_Haz_Ezaf_Tatil,
ID_tbl_Hesab_Haz_Ezaf_Tatil,

Cd_Moen_Ezaf_Tolid,
Cd_Tafsl_Ezaf_Tolid,
Name_tbl_Hesab_Ezaf_Tolid,
ID_tbl_Hesab_Ezaf_Tolid,
Cd_Moen_Haz_Kasr_Tolid,
Cd_Tafsl_Haz_Kasr_Tolid,
Name_tbl_Hesab_Haz_Kasr_Tolid,
ID_tbl_Hesab_Haz_Kasr_Tolid,

Cd_Moen_Haz_NobatKar,
Cd_Tafsl_Haz_NobatKar,
Name_tbl_Hesab_Haz_NobatKar,
ID_tbl_Hesab_Haz_NobatKar,
Cd_Moen_Haz_ShiftKar,
Cd_Tafsl_Haz_ShiftKar,
Name_tbl_Hesab_Haz_ShiftKar,
ID_tbl_Hesab_Haz_ShiftKar,

Cd_Moen_Haz_Mamoryat,
Cd_Tafsl_Haz_Mamoryat,
Name_tbl_Hesab_Haz_Mamoryat,
ID_tbl_Hesab_Haz_Mamoryat,
Cd_Moen_Haz_Bim_Karfarma,
Cd_Tafsl_Haz_Bim_Karfarma,
Name_tbl_Hesab_Haz_Bim_Karfarma,
ID_tbl_Hesab_Haz_Bim_Karfarma,

Cd_Moen_Haz_Mash_Sahkt,
Cd_Tafsl_Haz_Mash_Sahkt,
Name_tbl_Hesab_Haz_Mash_Sahkt,
ID_tbl_Hesab_Haz_Mash_Sahkt,
Cd_Moen_Haz_Bim_Bikar,
Cd_Tafsl_Haz_Bim_Bikar,
Name_tbl_Hesab_Haz_Bim_Bikar,
ID_tbl_Hesab_Haz_Bim_Bikar,

Cd_Moen_Haz_Darman,
Cd_Tafsl_Haz_Darman,
Name_tbl_Hesab_Haz_Darman,
ID_tbl_Hesab_Haz_Darman,
Cd_Moen_Rond_Mablagh,
Cd_Tafsl_Rond_Mablagh,
Name_tbl_Hesab_Rond_Mablagh,
ID_tbl_Hesab_Rond_Mablagh,

Cd_Moen_Edare_Darayi,
Cd_Tafsl_Edare_Darayi,
Name_tbl_Hesab_Edare_Darayi,
ID_tbl_Hesab_Edare_Darayi,
Cd_Moen_Haz_Eydi,
Cd_Tafsl_Haz_Eydi,
Name_tbl_Hesab_Haz_Eydi,
ID_tbl_Hesab_Haz_Eydi,

Cd_Moen_Eydi_Pardakhtani,
Cd_Tafsl_Eydi_Pardakhtani,
Name_tbl_Hesab_Eydi_Pardakhtani,
ID_tbl_Hesab_Eydi_Pardakhtani,
Cd_Moen_Zakhire_Eydi,
Cd_Tafsl_Zakhire_Eydi,
Name_tbl_Hesab_Zakhire_Eydi,
ID_tbl_Hesab_Zakhire_Eydi,

Cd_Moen_Haz_PayanKar,
Cd_Tafsl_Haz_PayanKar,
Name_tbl_Hesab_Haz_PayanKar,
ID_tbl_Hesab_Haz_PayanKar,
Cd_Moen_PayanKar_Pardakhtani,
Cd_Tafsl_PayanKar_Pardakhtani,
Name_tbl_Hesab_PayanKar_Pardakhtani,
ID_tbl_Hesab_PayanKar_Pardakhtani,

Cd_Moen_Zakhire_PayanKar,
Cd_Tafsl_Zakhire_PayanKar,
Name_tbl_Hesab_Zakhire_PayanKar,
ID_tbl_Hesab_Zakhire_PayanKar,
Cd_Moen_Zakhire_Mablagh,
Cd_Tafsl_Zakhire_Mablagh,
Name_tbl_Hesab_Zakhire_Mablagh,
ID_tbl_Hesab_Zakhire_Mablagh,
                                                Dt_Up,
                                                Tm_Up,
                                                ID_tbl_Users_Up)
                                                values(
@_Nam_VSzman,
@_Cod_VSzman,
@_Type_Rste_Drayi_VSzman,

@_Cd_Moen_Hazine_Hogog,
@_Cd_Tafsl_Hazine_Hogog,
@_Name_tbl_Hesab_Hazine_Hogog,
@_ID_tbl_Hesab_Hazine_Hogog,

@_Cd_Moen_Dastm_PA,
@_Cd_Tafsl_Dastm_PA,
@_Name_tbl_Hesab_Dastm_PA,
@_ID_tbl_Hesab_Dastm_PA,
@_Cd_Moen_Mosa,
@_Cd_Tafsl_Mosa,
@_Name_tbl_Hesab_Mosa,
@_ID_tbl_Hesab_Mosa,

@_Cd_Moen_Morakhasi_Bedon_Hogog,
@_Cd_Tafsl_Morakhasi_Bedon_Hogog,
@_Name_tbl_Hesab_Morakhasi_Bedon_Hogog,
@_ID_tbl_Hesab_Morakhasi_Bedon_Hogog,

@_Cd_Moen_Ghibat,
@_Cd_Tafsl_Ghibat,
@_Name_tbl_Hesab_Ghibat,
@_ID_tbl_Hesab_Ghibat,
@_Cd_Moen_Kharid_Morakhasi,
@_Cd_Tafsl_Kharid_Morakhasi,
@_Name_tbl_Hesab_Kharid_Morakhasi,
@_ID_tbl_Hesab_Kharid_Morakhasi,

@_Cd_Moen_Haz_Ezaf_Saat,
@_Cd_Tafsl_Haz_Ezaf_Saat,
@_Name_tbl_Hesab_Haz_Ezaf_Saat,
@_ID_tbl_Hesab_Haz_Ezaf_Saat,
@_Cd_Moen_Haz_Ezaf_Tatil,
@_Cd_Tafsl_Haz_Ezaf_Tatil,
@_Name_tbl_Hesab_Haz_Ezaf_Tatil,
@_ID_tbl_Hesab_Haz_Ezaf_Tatil,

@_Cd_Moen_Ezaf_Tolid,
@_Cd_Tafsl_Ezaf_Tolid,
@_Name_tbl_Hesab_Ezaf_Tolid,
@_ID_tbl_Hesab_Ezaf_Tolid,
@_Cd_Moen_Haz_Kasr_Tolid,
@_Cd_Tafsl_Haz_Kasr_Tolid,
@_Name_tbl_Hesab_Haz_Kasr_Tolid,
@_ID_tbl_Hesab_Haz_Kasr_Tolid,

@_Cd_Moen_Haz_NobatKar,
@_Cd_Tafsl_Haz_NobatKar,
@_Name_tbl_Hesab_Haz_NobatKar,
@_ID_tbl_Hesab_Haz_NobatKar,
@_Cd_Moen_Haz_ShiftKar,
@_Cd_Tafsl_Haz_ShiftKar,
@_Name_tbl_Hesab_Haz_ShiftKar,
@_ID_tbl_Hesab_Haz_ShiftKar,

@_Cd_Moen_Haz_Mamoryat,
@_Cd_Tafsl_Haz_Mamoryat,
@_Name_tbl_Hesab_Haz_Mamoryat,
@_ID_tbl_Hesab_Haz_Mamoryat,
@_Cd_Moen_Haz_Bim_Karfarma,
@_Cd_Tafsl_Haz_Bim_Karfarma,
@_Name_tbl_Hesab_Haz_Bim_Karfarma,
@_ID_tbl_Hesab_Haz_Bim_Karfarma,

@_Cd_Moen_Haz_Mash_Sahkt,
@_Cd_Tafsl_Haz_Mash_Sahkt,
@_Name_tbl_Hesab_Haz_Mash_Sahkt,
@_ID_tbl_Hesab_Haz_Mash_Sahkt,
@_Cd_Moen_Haz_Bim_Bikar,
@_Cd_Tafsl_Haz_Bim_Bikar,
@_Name_tbl_Hesab_Haz_Bim_Bikar,
@_ID_tbl_Hesab_Haz_Bim_Bikar,

@_Cd_Moen_Haz_Darman,
@_Cd_Tafsl_Haz_Darman,
@_Name_tbl_Hesab_Haz_Darman,
@_ID_tbl_Hesab_Haz_Darman,
@_Cd_Moen_Rond_Mablagh,
@_Cd_Tafsl_Rond_Mablagh,
@_Name_tbl_Hesab_Rond_Mablagh,
@_ID_tbl_Hesab_Rond_Mablagh,

@_Cd_Moen_Edare_Darayi,
@_Cd_Tafsl_Edare_Darayi,
@_Name_tbl_Hesab_Edare_Darayi,
@_ID_tbl_Hesab_Edare_Darayi,
@_Cd_Moen_Haz_Eydi,
@_Cd_Tafsl_Haz_Eydi,
@_Name_tbl_Hesab_Haz_Eydi,
@_ID_tbl_Hesab_Haz_Eydi,

@_Cd_Moen_Eydi_Pardakhtani,
@_Cd_Tafsl_Eydi_Pardakhtani,
@_Name_tbl_Hesab_Eydi_Pardakhtani,
@_ID_tbl_Hesab_Eydi_Pardakhtani,
@_Cd_Moen_Zakhire_Eydi,
@_Cd_Tafsl_Zakhire_Eydi,
@_Name_tbl_Hesab_Zakhire_Eydi,
@_ID_tbl_Hesab_Zakhire_Eydi,

@_Cd_Moen_Haz_PayanKar,
@_Cd_Tafsl_Haz_PayanKar,
@_Name_tbl_Hesab_Haz_PayanKar,
@_ID_tbl_Hesab_Haz_PayanKar,
@_Cd_Moen_PayanKar_Pardakhtani,
@_Cd_Tafsl_PayanKar_Pardakhtani,
@_Name_tbl_Hesab_PayanKar_Pardakhtani,
@_ID_tbl_Hesab_PayanKar_Pardakhtani,

@_Cd_Moen_Zakhire_PayanKar,
@_Cd_Tafsl_Zakhire_PayanKar,
@_Name_tbl_Hesab_Zakhire_PayanKar,
@_ID_tbl_Hesab_Zakhire_PayanKar,
@_Cd_Moen_Zakhire_Mablagh,
@_Cd_Tafsl_Zakhire_Mablagh,
@_Name_tbl_Hesab_Zakhire_Mablagh,
@_ID_tbl_Hesab_Zakhire_Mablagh,
                                                @_Dt_Up,
                                                @_Tm_Up,
                                                @_ID_tbl_Users_Up)";
            // Parameters are matched to the placeholders by name, which is the placeholder text
            // after the @. So the order of these AddWithValue calls need not follow the column
            // list, but every placeholder in Query needs exactly one binding here.
            cmd.Parameters.AddWithValue("_Nam_VSzman", SqlDbType.NVarChar).Value = _Nam_VSzman;
            cmd.Parameters.AddWithValue("_Cod_VSzman", SqlDbType.Int).Value = _Cod_VSzman;
            cmd.Parameters.AddWithValue("_Type_Rste_Drayi_VSzman", SqlDbType.Int).Value = _Type_Rste_Drayi_VSzman;
            // The first of the 104 account bindings. String fields use NVarChar and the ID fields
            // use BigInt, in the same four-line rhythm as the field declarations.
            cmd.Parameters.AddWithValue("_Cd_Moen_Hazine_Hogog", SqlDbType.NVarChar).Value = _Cd_Moen_Hazine_Hogog;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Hazine_Hogog", SqlDbType.NVarChar).Value = _Cd_Tafsl_Hazine_Hogog;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Hazine_Hogog", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Hazine_Hogog;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Hazine_Hogog", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Hazine_Hogog;
            cmd.Parameters.AddWithValue("_Cd_Moen_Dastm_PA", SqlDbType.NVarChar).Value = _Cd_Moen_Dastm_PA;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Dastm_PA", SqlDbType.NVarChar).Value = _Cd_Tafsl_Dastm_PA;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Dastm_PA", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Dastm_PA;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Dastm_PA", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Dastm_PA;
            cmd.Parameters.AddWithValue("_Cd_Moen_Mosa", SqlDbType.NVarChar).Value = _Cd_Moen_Mosa;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Mosa", SqlDbType.NVarChar).Value = _Cd_Tafsl_Mosa;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Mosa", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Mosa;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Mosa", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Mosa;
            cmd.Parameters.AddWithValue("_Cd_Moen_Morakhasi_Bedon_Hogog", SqlDbType.NVarChar).Value = _Cd_Moen_Morakhasi_Bedon_Hogog;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Morakhasi_Bedon_Hogog", SqlDbType.NVarChar).Value = _Cd_Tafsl_Morakhasi_Bedon_Hogog;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Morakhasi_Bedon_Hogog", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Morakhasi_Bedon_Hogog;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Morakhasi_Bedon_Hogog", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Morakhasi_Bedon_Hogog;
            cmd.Parameters.AddWithValue("_Cd_Moen_Ghibat", SqlDbType.NVarChar).Value = _Cd_Moen_Ghibat;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Ghibat", SqlDbType.NVarChar).Value = _Cd_Tafsl_Ghibat;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Ghibat", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Ghibat;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Ghibat", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Ghibat;
            cmd.Parameters.AddWithValue("_Cd_Moen_Kharid_Morakhasi", SqlDbType.NVarChar).Value = _Cd_Moen_Kharid_Morakhasi;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Kharid_Morakhasi", SqlDbType.NVarChar).Value = _Cd_Tafsl_Kharid_Morakhasi;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Kharid_Morakhasi", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Kharid_Morakhasi;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Kharid_Morakhasi", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Kharid_Morakhasi;
            cmd.Parameters.AddWithValue("_Cd_Moen_Haz_Ezaf_Saat", SqlDbType.NVarChar).Value = _Cd_Moen_Haz_Ezaf_Saat;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Haz_Ezaf_Saat", SqlDbType.NVarChar).Value = _Cd_Tafsl_Haz_Ezaf_Saat;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Haz_Ezaf_Saat", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Haz_Ezaf_Saat;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Haz_Ezaf_Saat", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Haz_Ezaf_Saat;
            cmd.Parameters.AddWithValue("_Cd_Moen_Haz_Ezaf_Tatil", SqlDbType.NVarChar).Value = _Cd_Moen_Haz_Ezaf_Tatil;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Haz_Ezaf_Tatil", SqlDbType.NVarChar).Value = _Cd_Tafsl_Haz_Ezaf_Tatil;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Haz_Ezaf_Tatil", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Haz_Ezaf_Tatil;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Haz_Ezaf_Tatil", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Haz_Ezaf_Tatil;
            cmd.Parameters.AddWithValue("_Cd_Moen_Ezaf_Tolid", SqlDbType.NVarChar).Value = _Cd_Moen_Ezaf_Tolid;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Ezaf_Tolid", SqlDbType.NVarChar).Value = _Cd_Tafsl_Ezaf_Tolid;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Ezaf_Tolid", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Ezaf_Tolid;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Ezaf_Tolid", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Ezaf_Tolid;
            cmd.Parameters.AddWithValue("_Cd_Moen_Haz_Kasr_Tolid", SqlDbType.NVarChar).Value = _Cd_Moen_Haz_Kasr_Tolid;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Haz_Kasr_Tolid", SqlDbType.NVarChar).Value = _Cd_Tafsl_Haz_Kasr_Tolid;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Haz_Kasr_Tolid", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Haz_Kasr_Tolid;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Haz_Kasr_Tolid", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Haz_Kasr_Tolid;
            cmd.Parameters.AddWithValue("_Cd_Moen_Haz_NobatKar", SqlDbType.NVarChar).Value = _Cd_Moen_Haz_NobatKar;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Haz_NobatKar", SqlDbType.NVarChar).Value = _Cd_Tafsl_Haz_NobatKar;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Haz_NobatKar", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Haz_NobatKar;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Haz_NobatKar", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Haz_NobatKar;
            cmd.Parameters.AddWithValue("_Cd_Moen_Haz_ShiftKar", SqlDbType.NVarChar).Value = _Cd_Moen_Haz_ShiftKar;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Haz_ShiftKar", SqlDbType.NVarChar).Value = _Cd_Tafsl_Haz_ShiftKar;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Haz_ShiftKar", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Haz_ShiftKar;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Haz_ShiftKar", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Haz_ShiftKar;
            cmd.Parameters.AddWithValue("_Cd_Moen_Haz_Mamoryat", SqlDbType.NVarChar).Value = _Cd_Moen_Haz_Mamoryat;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Haz_Mamoryat", SqlDbType.NVarChar).Value = _Cd_Tafsl_Haz_Mamoryat;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Haz_Mamoryat", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Haz_Mamoryat;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Haz_Mamoryat", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Haz_Mamoryat;
            cmd.Parameters.AddWithValue("_Cd_Moen_Haz_Bim_Karfarma", SqlDbType.NVarChar).Value = _Cd_Moen_Haz_Bim_Karfarma;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Haz_Bim_Karfarma", SqlDbType.NVarChar).Value = _Cd_Tafsl_Haz_Bim_Karfarma;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Haz_Bim_Karfarma", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Haz_Bim_Karfarma;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Haz_Bim_Karfarma", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Haz_Bim_Karfarma;
            cmd.Parameters.AddWithValue("_Cd_Moen_Haz_Mash_Sahkt", SqlDbType.NVarChar).Value = _Cd_Moen_Haz_Mash_Sahkt;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Haz_Mash_Sahkt", SqlDbType.NVarChar).Value = _Cd_Tafsl_Haz_Mash_Sahkt;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Haz_Mash_Sahkt", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Haz_Mash_Sahkt;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Haz_Mash_Sahkt", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Haz_Mash_Sahkt;
            cmd.Parameters.AddWithValue("_Cd_Moen_Haz_Bim_Bikar", SqlDbType.NVarChar).Value = _Cd_Moen_Haz_Bim_Bikar;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Haz_Bim_Bikar", SqlDbType.NVarChar).Value = _Cd_Tafsl_Haz_Bim_Bikar;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Haz_Bim_Bikar", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Haz_Bim_Bikar;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Haz_Bim_Bikar", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Haz_Bim_Bikar;
            cmd.Parameters.AddWithValue("_Cd_Moen_Haz_Darman", SqlDbType.NVarChar).Value = _Cd_Moen_Haz_Darman;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Haz_Darman", SqlDbType.NVarChar).Value = _Cd_Tafsl_Haz_Darman;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Haz_Darman", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Haz_Darman;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Haz_Darman", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Haz_Darman;
            cmd.Parameters.AddWithValue("_Cd_Moen_Rond_Mablagh", SqlDbType.NVarChar).Value = _Cd_Moen_Rond_Mablagh;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Rond_Mablagh", SqlDbType.NVarChar).Value = _Cd_Tafsl_Rond_Mablagh;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Rond_Mablagh", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Rond_Mablagh;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Rond_Mablagh", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Rond_Mablagh;
            cmd.Parameters.AddWithValue("_Cd_Moen_Edare_Darayi", SqlDbType.NVarChar).Value = _Cd_Moen_Edare_Darayi;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Edare_Darayi", SqlDbType.NVarChar).Value = _Cd_Tafsl_Edare_Darayi;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Edare_Darayi", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Edare_Darayi;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Edare_Darayi", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Edare_Darayi;
            cmd.Parameters.AddWithValue("_Cd_Moen_Haz_Eydi", SqlDbType.NVarChar).Value = _Cd_Moen_Haz_Eydi;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Haz_Eydi", SqlDbType.NVarChar).Value = _Cd_Tafsl_Haz_Eydi;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Haz_Eydi", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Haz_Eydi;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Haz_Eydi", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Haz_Eydi;
            cmd.Parameters.AddWithValue("_Cd_Moen_Eydi_Pardakhtani", SqlDbType.NVarChar).Value = _Cd_Moen_Eydi_Pardakhtani;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Eydi_Pardakhtani", SqlDbType.NVarChar).Value = _Cd_Tafsl_Eydi_Pardakhtani;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Eydi_Pardakhtani", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Eydi_Pardakhtani;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Eydi_Pardakhtani", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Eydi_Pardakhtani;
            cmd.Parameters.AddWithValue("_Cd_Moen_Zakhire_Eydi", SqlDbType.NVarChar).Value = _Cd_Moen_Zakhire_Eydi;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Zakhire_Eydi", SqlDbType.NVarChar).Value = _Cd_Tafsl_Zakhire_Eydi;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Zakhire_Eydi", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Zakhire_Eydi;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Zakhire_Eydi", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Zakhire_Eydi;
            cmd.Parameters.AddWithValue("_Cd_Moen_Haz_PayanKar", SqlDbType.NVarChar).Value = _Cd_Moen_Haz_PayanKar;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Haz_PayanKar", SqlDbType.NVarChar).Value = _Cd_Tafsl_Haz_PayanKar;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Haz_PayanKar", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Haz_PayanKar;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Haz_PayanKar", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Haz_PayanKar;
            cmd.Parameters.AddWithValue("_Cd_Moen_PayanKar_Pardakhtani", SqlDbType.NVarChar).Value = _Cd_Moen_PayanKar_Pardakhtani;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_PayanKar_Pardakhtani", SqlDbType.NVarChar).Value = _Cd_Tafsl_PayanKar_Pardakhtani;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_PayanKar_Pardakhtani", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_PayanKar_Pardakhtani;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_PayanKar_Pardakhtani", SqlDbType.BigInt).Value = _ID_tbl_Hesab_PayanKar_Pardakhtani;
            cmd.Parameters.AddWithValue("_Cd_Moen_Zakhire_PayanKar", SqlDbType.NVarChar).Value = _Cd_Moen_Zakhire_PayanKar;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Zakhire_PayanKar", SqlDbType.NVarChar).Value = _Cd_Tafsl_Zakhire_PayanKar;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Zakhire_PayanKar", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Zakhire_PayanKar;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Zakhire_PayanKar", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Zakhire_PayanKar;
            cmd.Parameters.AddWithValue("_Cd_Moen_Zakhire_Mablagh", SqlDbType.NVarChar).Value = _Cd_Moen_Zakhire_Mablagh;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Zakhire_Mablagh", SqlDbType.NVarChar).Value = _Cd_Tafsl_Zakhire_Mablagh;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Zakhire_Mablagh", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Zakhire_Mablagh;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Zakhire_Mablagh", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Zakhire_Mablagh;
            // Insert writes the stamp from the fields as the caller set them. In contrast,
            // Update_LastUp overrides the user part with the logged-in user from GlobalVars.
            cmd.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = _ID_tbl_Users_Up;
            // Runs Query on the connection opened above, using the parameters just bound to cmd.
            // There is no try/finally around this call. If it throws, the exception reaches the
            // caller before the Clear and disconnect lines run.
            docommand(Query);
            // cmd is shared by every method of this class. Without this line, the next method's
            // AddWithValue calls would add a second parameter with the same name next to the old
            // ones.
            cmd.Parameters.Clear();
            // Closes the connection that connect opened at the top of the method.
            disconnect();
        }
        #endregion

        #region Update
        /// <summary>
        /// Rewrites only the name, code and type of the row whose key is _ID_tbl_VSzman. The
        /// account groups and the stamp stay as they are in the database, whatever the instance's
        /// fields hold. Those columns are written by Update1 and Update_LastUp.
        /// </summary>
        public void Update()
        {
            connect();
            string Query = @"update tbl_VSzman set Nam_VSzman=@_Nam_VSzman,
                                                   Cod_VSzman=@_Cod_VSzman,
                                                   Type_Rste_Drayi_VSzman=@_Type_Rste_Drayi_VSzman
                                                   where ID_tbl_VSzman=@_ID_tbl_VSzman";
            // The key is bound first here, but because binding is by name, its position among the
            // four calls has no effect.
            cmd.Parameters.AddWithValue("_ID_tbl_VSzman", SqlDbType.Int).Value = _ID_tbl_VSzman;
            cmd.Parameters.AddWithValue("_Nam_VSzman", SqlDbType.NVarChar).Value = _Nam_VSzman;
            cmd.Parameters.AddWithValue("_Cod_VSzman", SqlDbType.Int).Value = _Cod_VSzman;
            cmd.Parameters.AddWithValue("_Type_Rste_Drayi_VSzman", SqlDbType.Int).Value = _Type_Rste_Drayi_VSzman;
            docommand(Query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Overwrites all 104 account columns of the row with the current field values, whether or
        /// not the caller changed them. For example, loading only the Mosa group into a fresh
        /// instance and then calling this method would set the other 25 groups to "" and 0 in the
        /// database. Name, code, type and stamp are left alone.
        /// </summary>
        public void Update1()
        {
            connect();
            // Unlike Insert, this statement uses column=@placeholder pairs, so here each column is
            // tied to its value by name rather than by position.
            string Query = @"update tbl_VSzman set 
Cd_Moen_Hazine_Hogog=@_Cd_Moen_Hazine_Hogog,
Cd_Tafsl_Hazine_Hogog=@_Cd_Tafsl_Hazine_Hogog,
Name_tbl_Hesab_Hazine_Hogog=@_Name_tbl_Hesab_Hazine_Hogog,
ID_tbl_Hesab_Hazine_Hogog=@_ID_tbl_Hesab_Hazine_Hogog,

Cd_Moen_Dastm_PA=@_Cd_Moen_Dastm_PA,
Cd_Tafsl_Dastm_PA=@_Cd_Tafsl_Dastm_PA,
Name_tbl_Hesab_Dastm_PA=@_Name_tbl_Hesab_Dastm_PA,
ID_tbl_Hesab_Dastm_PA=@_ID_tbl_Hesab_Dastm_PA,
Cd_Moen_Mosa=@_Cd_Moen_Mosa,
Cd_Tafsl_Mosa=@_Cd_Tafsl_Mosa,
Name_tbl_Hesab_Mosa=@_Name_tbl_Hesab_Mosa,
ID_tbl_Hesab_Mosa=@_ID_tbl_Hesab_Mosa,

Cd_Moen_Morakhasi_Bedon_Hogog=@_Cd_Moen_Morakhasi_Bedon_Hogog,
Cd_Tafsl_Morakhasi_Bedon_Hogog=@_Cd_Tafsl_Morakhasi_Bedon_Hogog,
Name_tbl_Hesab_Morakhasi_Bedon_Hogog=@_Name_tbl_Hesab_Morakhasi_Bedon_Hogog,
ID_tbl_Hesab_Morakhasi_Bedon_Hogog=@_ID_tbl_Hesab_Morakhasi_Bedon_Hogog,

Cd_Moen_Ghibat=@_Cd_Moen_Ghibat,
Cd_Tafsl_Ghibat=@_Cd_Tafsl_Ghibat,
Name_tbl_Hesab_Ghibat=@_Name_tbl_Hesab_Ghibat,
ID_tbl_Hesab_Ghibat=@_ID_tbl_Hesab_Ghibat,
Cd_Moen_Kharid_Morakhasi=@_Cd_Moen_Kharid_Morakhasi,
Cd_Tafsl_Kharid_Morakhasi=@_Cd_Tafsl_Kharid_Morakhasi,
Name_tbl_Hesab_Kharid_Morakhasi=@_Name_tbl_Hesab_Kharid_Morakhasi,
ID_tbl_Hesab_Kharid_Morakhasi=@_ID_tbl_Hesab_Kharid_Morakhasi,

Cd_Moen_Haz_Ezaf_Saat=@_Cd_Moen_Haz_Ezaf_Saat,
Cd_Tafsl_Haz_Ezaf_Saat=@_Cd_Tafsl_Haz_Ezaf_Saat,
Name_tbl_Hesab_Haz_Ezaf_Saat=@_Name_tbl_Hesab_Haz_Ezaf_Saat,
ID_tbl_Hesab_Haz_Ezaf_Saat=@_ID_tbl_Hesab_Haz_Ezaf_Saat,
Cd_Moen_Haz_Ezaf_Tatil=@_Cd_Moen_Haz_Ezaf_Tatil,
Cd_Tafsl_Haz_Ezaf_Tatil=@_Cd_Tafsl_Haz_Ezaf_Tatil,
Name_tbl_Hesab_Haz_Ezaf_Tatil=@_Name_tbl_Hesab_Haz_Ezaf_Tatil,
ID_tbl_Hesab_Haz_Ezaf_Tatil=@_ID_tbl_Hesab_Haz_Ezaf_Tatil,

Cd_Moen_Ezaf_Tolid=@_Cd_Moen_Ezaf_Tolid,
Cd_Tafsl_Ezaf_Tolid=@_Cd_Tafsl_Ezaf_Tolid,
Name_tbl_Hesab_Ezaf_Tolid=@_Name_tbl_Hesab_Ezaf_Tolid,
ID_tbl_Hesab_Ezaf_Tolid=@_ID_tbl_Hesab_Ezaf_Tolid,
Cd_Moen_Haz_Kasr_Tolid=@_Cd_Moen_Haz_Kasr_Tolid,
Cd_Tafsl_Haz_Kasr_Tolid=@_Cd_Tafsl_Haz_Kasr_Tolid,
Name_tbl_Hesab_Haz_Kasr_Tolid=@_Name_tbl_Hesab_Haz_Kasr_Tolid,
ID_tbl_Hesab_Haz_Kasr_Tolid=@_ID_tbl_Hesab_Haz_Kasr_Tolid,

Cd_Moen_Haz_NobatKar=@_Cd_Moen_Haz_NobatKar,
Cd_Tafsl_Haz_NobatKar=@_Cd_Tafsl_Haz_NobatKar,
Name_tbl_Hesab_Haz_NobatKar=@_Name_tbl_Hesab_Haz_NobatKar,
ID_tbl_Hesab_Haz_NobatKar=@_ID_tbl_Hesab_Haz_NobatKar,
Cd_Moen_Haz_ShiftKar=@_Cd_Moen_Haz_ShiftKar,
Cd_Tafsl_Haz_ShiftKar=@_Cd_Tafsl_Haz_ShiftKar,
Name_tbl_Hesab_Haz_ShiftKar=@_Name_tbl_Hesab_Haz_ShiftKar,
ID_tbl_Hesab_Haz_ShiftKar=@_ID_tbl_Hesab_Haz_ShiftKar,

Cd_Moen_Haz_Mamoryat=@_Cd_Moen_Haz_Mamoryat,
Cd_Tafsl_Haz_Mamoryat=@_Cd_Tafsl_Haz_Mamoryat,
Name_tbl_Hesab_Haz_Mamoryat=@_Name_tbl_Hesab_Haz_Mamoryat,
ID_tbl_Hesab_Haz_Mamoryat=@_ID_tbl_Hesab_Haz_Mamoryat,
Cd_Moen_Haz_Bim_Karfarma=@_Cd_Moen_Haz_Bim_Karfarma,
Cd_Tafsl_Haz_Bim_Karfarma=@_Cd_Tafsl_Haz_Bim_Karfarma,
Name_tbl_Hesab_Haz_Bim_Karfarma=@_Name_tbl_Hesab_Haz_Bim_Karfarma,
ID_tbl_Hesab_Haz_Bim_Karfarma=@_ID_tbl_Hesab_Haz_Bim_Karfarma,

Cd_Moen_Haz_Mash_Sahkt=@_Cd_Moen_Haz_Mash_Sahkt,
Cd_Tafsl_Haz_Mash_Sahkt=@_Cd_Tafsl_Haz_Mash_Sahkt,
Name_tbl_Hesab_Haz_Mash_Sahkt=@_Name_tbl_Hesab_Haz_Mash_Sahkt,
ID_tbl_Hesab_Haz_Mash_Sahkt=@_ID_tbl_Hesab_Haz_Mash_Sahkt,
Cd_Moen_Haz_Bim_Bikar=@_Cd_Moen_Haz_Bim_Bikar,
Cd_Tafsl_Haz_Bim_Bikar=@_Cd_Tafsl_Haz_Bim_Bikar,
Name_tbl_Hesab_Haz_Bim_Bikar=@_Name_tbl_Hesab_Haz_Bim_Bikar,
ID_tbl_Hesab_Haz_Bim_Bikar=@_ID_tbl_Hesab_Haz_Bim_Bikar,

Cd_Moen_Haz_Darman=@_Cd_Moen_Haz_Darman,
Cd_Tafsl_Haz_Darman=@_Cd_Tafsl_Haz_Darman,
Name_tbl_Hesab_Haz_Darman=@_Name_tbl_Hesab_Haz_Darman,
ID_tbl_Hesab_Haz_Darman=@_ID_tbl_Hesab_Haz_Darman,
Cd_Moen_Rond_Mablagh=@_Cd_Moen_Rond_Mablagh,
Cd_Tafsl_Rond_Mablagh=@_Cd_Tafsl_Rond_Mablagh,
Name_tbl_Hesab_Rond_Mablagh=@_Name_tbl_Hesab_Rond_Mablagh,
ID_tbl_Hesab_Rond_Mablagh=@_ID_tbl_Hesab_Rond_Mablagh,

Cd_Moen_Edare_Darayi=@_Cd_Moen_Edare_Darayi,
Cd_Tafsl_Edare_Darayi=@_Cd_Tafsl_Edare_Darayi,
Name_tbl_Hesab_Edare_Darayi=@_Name_tbl_Hesab_Edare_Darayi,
ID_tbl_Hesab_Edare_Darayi=@_ID_tbl_Hesab_Edare_Darayi,
Cd_Moen_Haz_Eydi=@_Cd_Moen_Haz_Eydi,
Cd_Tafsl_Haz_Eydi=@_Cd_Tafsl_Haz_Eydi,
Name_tbl_Hesab_Haz_Eydi=@_Name_tbl_Hesab_Haz_Eydi,
ID_tbl_Hesab_Haz_Eydi=@_ID_tbl_Hesab_Haz_Eydi,

Cd_Moen_Eydi_Pardakhtani=@_Cd_Moen_Eydi_Pardakhtani,
Cd_Tafsl_Eydi_Pardakhtani=@_Cd_Tafsl_Eydi_Pardakhtani,
Name_tbl_Hesab_Eydi_Pardakhtani=@_Name_tbl_Hesab_Eydi_Pardakhtani,
ID_tbl_Hesab_Eydi_Pardakhtani=@_ID_tbl_Hesab_Eydi_Pardakhtani,
Cd_Moen_Zakhire_Eydi=@_Cd_Moen_Zakhire_Eydi,
Cd_Tafsl_Zakhire_Eydi=@_Cd_Tafsl_Zakhire_Eydi,
Name_tbl_Hesab_Zakhire_Eydi=@_Name_tbl_Hesab_Zakhire_Eydi,
ID_tbl_Hesab_Zakhire_Eydi=@_ID_tbl_Hesab_Zakhire_Eydi,

Cd_Moen_Haz_PayanKar=@_Cd_Moen_Haz_PayanKar,
Cd_Tafsl_Haz_PayanKar=@_Cd_Tafsl_Haz_PayanKar,
Name_tbl_Hesab_Haz_PayanKar=@_Name_tbl_Hesab_Haz_PayanKar,
ID_tbl_Hesab_Haz_PayanKar=@_ID_tbl_Hesab_Haz_PayanKar,
Cd_Moen_PayanKar_Pardakhtani=@_Cd_Moen_PayanKar_Pardakhtani,
Cd_Tafsl_PayanKar_Pardakhtani=@_Cd_Tafsl_PayanKar_Pardakhtani,
Name_tbl_Hesab_PayanKar_Pardakhtani=@_Name_tbl_Hesab_PayanKar_Pardakhtani,
ID_tbl_Hesab_PayanKar_Pardakhtani=@_ID_tbl_Hesab_PayanKar_Pardakhtani,

Cd_Moen_Zakhire_PayanKar=@_Cd_Moen_Zakhire_PayanKar,
Cd_Tafsl_Zakhire_PayanKar=@_Cd_Tafsl_Zakhire_PayanKar,
Name_tbl_Hesab_Zakhire_PayanKar=@_Name_tbl_Hesab_Zakhire_PayanKar,
ID_tbl_Hesab_Zakhire_PayanKar=@_ID_tbl_Hesab_Zakhire_PayanKar,
Cd_Moen_Zakhire_Mablagh=@_Cd_Moen_Zakhire_Mablagh,
Cd_Tafsl_Zakhire_Mablagh=@_Cd_Tafsl_Zakhire_Mablagh,
Name_tbl_Hesab_Zakhire_Mablagh=@_Name_tbl_Hesab_Zakhire_Mablagh,
ID_tbl_Hesab_Zakhire_Mablagh=@_ID_tbl_Hesab_Zakhire_Mablagh
where ID_tbl_VSzman=@_ID_tbl_VSzman";
            // The key binding drives the where clause. The remaining 104 bindings cover the SET
            // list and follow the same pattern as in Insert.
            cmd.Parameters.AddWithValue("_ID_tbl_VSzman", SqlDbType.Int).Value = _ID_tbl_VSzman;
            cmd.Parameters.AddWithValue("_Cd_Moen_Hazine_Hogog", SqlDbType.NVarChar).Value = _Cd_Moen_Hazine_Hogog;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Hazine_Hogog", SqlDbType.NVarChar).Value = _Cd_Tafsl_Hazine_Hogog;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Hazine_Hogog", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Hazine_Hogog;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Hazine_Hogog", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Hazine_Hogog;
            cmd.Parameters.AddWithValue("_Cd_Moen_Dastm_PA", SqlDbType.NVarChar).Value = _Cd_Moen_Dastm_PA;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Dastm_PA", SqlDbType.NVarChar).Value = _Cd_Tafsl_Dastm_PA;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Dastm_PA", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Dastm_PA;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Dastm_PA", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Dastm_PA;
            cmd.Parameters.AddWithValue("_Cd_Moen_Mosa", SqlDbType.NVarChar).Value = _Cd_Moen_Mosa;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Mosa", SqlDbType.NVarChar).Value = _Cd_Tafsl_Mosa;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Mosa", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Mosa;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Mosa", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Mosa;
            cmd.Parameters.AddWithValue("_Cd_Moen_Morakhasi_Bedon_Hogog", SqlDbType.NVarChar).Value = _Cd_Moen_Morakhasi_Bedon_Hogog;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Morakhasi_Bedon_Hogog", SqlDbType.NVarChar).Value = _Cd_Tafsl_Morakhasi_Bedon_Hogog;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Morakhasi_Bedon_Hogog", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Morakhasi_Bedon_Hogog;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Morakhasi_Bedon_Hogog", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Morakhasi_Bedon_Hogog;
            cmd.Parameters.AddWithValue("_Cd_Moen_Ghibat", SqlDbType.NVarChar).Value = _Cd_Moen_Ghibat;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Ghibat", SqlDbType.NVarChar).Value = _Cd_Tafsl_Ghibat;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Ghibat", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Ghibat;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Ghibat", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Ghibat;
            cmd.Parameters.AddWithValue("_Cd_Moen_Kharid_Morakhasi", SqlDbType.NVarChar).Value = _Cd_Moen_Kharid_Morakhasi;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Kharid_Morakhasi", SqlDbType.NVarChar).Value = _Cd_Tafsl_Kharid_Morakhasi;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Kharid_Morakhasi", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Kharid_Morakhasi;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Kharid_Morakhasi", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Kharid_Morakhasi;
            cmd.Parameters.AddWithValue("_Cd_Moen_Haz_Ezaf_Saat", SqlDbType.NVarChar).Value = _Cd_Moen_Haz_Ezaf_Saat;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Haz_Ezaf_Saat", SqlDbType.NVarChar).Value = _Cd_Tafsl_Haz_Ezaf_Saat;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Haz_Ezaf_Saat", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Haz_Ezaf_Saat;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Haz_Ezaf_Saat", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Haz_Ezaf_Saat;
            cmd.Parameters.AddWithValue("_Cd_Moen_Haz_Ezaf_Tatil", SqlDbType.NVarChar).Value = _Cd_Moen_Haz_Ezaf_Tatil;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Haz_Ezaf_Tatil", SqlDbType.NVarChar).Value = _Cd_Tafsl_Haz_Ezaf_Tatil;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Haz_Ezaf_Tatil", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Haz_Ezaf_Tatil;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Haz_Ezaf_Tatil", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Haz_Ezaf_Tatil;
            cmd.Parameters.AddWithValue("_Cd_Moen_Ezaf_Tolid", SqlDbType.NVarChar).Value = _Cd_Moen_Ezaf_Tolid;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Ezaf_Tolid", SqlDbType.NVarChar).Value = _Cd_Tafsl_Ezaf_Tolid;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Ezaf_Tolid", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Ezaf_Tolid;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Ezaf_Tolid", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Ezaf_Tolid;
            cmd.Parameters.AddWithValue("_Cd_Moen_Haz_Kasr_Tolid", SqlDbType.NVarChar).Value = _Cd_Moen_Haz_Kasr_Tolid;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Haz_Kasr_Tolid", SqlDbType.NVarChar).Value = _Cd_Tafsl_Haz_Kasr_Tolid;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Haz_Kasr_Tolid", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Haz_Kasr_Tolid;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Haz_Kasr_Tolid", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Haz_Kasr_Tolid;
            cmd.Parameters.AddWithValue("_Cd_Moen_Haz_NobatKar", SqlDbType.NVarChar).Value = _Cd_Moen_Haz_NobatKar;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Haz_NobatKar", SqlDbType.NVarChar).Value = _Cd_Tafsl_Haz_NobatKar;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Haz_NobatKar", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Haz_NobatKar;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Haz_NobatKar", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Haz_NobatKar;
            cmd.Parameters.AddWithValue("_Cd_Moen_Haz_ShiftKar", SqlDbType.NVarChar).Value = _Cd_Moen_Haz_ShiftKar;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Haz_ShiftKar", SqlDbType.NVarChar).Value = _Cd_Tafsl_Haz_ShiftKar;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Haz_ShiftKar", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Haz_ShiftKar;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Haz_ShiftKar", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Haz_ShiftKar;
            cmd.Parameters.AddWithValue("_Cd_Moen_Haz_Mamoryat", SqlDbType.NVarChar).Value = _Cd_Moen_Haz_Mamoryat;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Haz_Mamoryat", SqlDbType.NVarChar).Value = _Cd_Tafsl_Haz_Mamoryat;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Haz_Mamoryat", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Haz_Mamoryat;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Haz_Mamoryat", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Haz_Mamoryat;
            cmd.Parameters.AddWithValue("_Cd_Moen_Haz_Bim_Karfarma", SqlDbType.NVarChar).Value = _Cd_Moen_Haz_Bim_Karfarma;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Haz_Bim_Karfarma", SqlDbType.NVarChar).Value = _Cd_Tafsl_Haz_Bim_Karfarma;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Haz_Bim_Karfarma", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Haz_Bim_Karfarma;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Haz_Bim_Karfarma", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Haz_Bim_Karfarma;
            cmd.Parameters.AddWithValue("_Cd_Moen_Haz_Mash_Sahkt", SqlDbType.NVarChar).Value = _Cd_Moen_Haz_Mash_Sahkt;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Haz_Mash_Sahkt", SqlDbType.NVarChar).Value = _Cd_Tafsl_Haz_Mash_Sahkt;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Haz_Mash_Sahkt", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Haz_Mash_Sahkt;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Haz_Mash_Sahkt", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Haz_Mash_Sahkt;
            cmd.Parameters.AddWithValue("_Cd_Moen_Haz_Bim_Bikar", SqlDbType.NVarChar).Value = _Cd_Moen_Haz_Bim_Bikar;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Haz_Bim_Bikar", SqlDbType.NVarChar).Value = _Cd_Tafsl_Haz_Bim_Bikar;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Haz_Bim_Bikar", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Haz_Bim_Bikar;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Haz_Bim_Bikar", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Haz_Bim_Bikar;
            cmd.Parameters.AddWithValue("_Cd_Moen_Haz_Darman", SqlDbType.NVarChar).Value = _Cd_Moen_Haz_Darman;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Haz_Darman", SqlDbType.NVarChar).Value = _Cd_Tafsl_Haz_Darman;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Haz_Darman", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Haz_Darman;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Haz_Darman", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Haz_Darman;
            cmd.Parameters.AddWithValue("_Cd_Moen_Rond_Mablagh", SqlDbType.NVarChar).Value = _Cd_Moen_Rond_Mablagh;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Rond_Mablagh", SqlDbType.NVarChar).Value = _Cd_Tafsl_Rond_Mablagh;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Rond_Mablagh", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Rond_Mablagh;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Rond_Mablagh", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Rond_Mablagh;
            cmd.Parameters.AddWithValue("_Cd_Moen_Edare_Darayi", SqlDbType.NVarChar).Value = _Cd_Moen_Edare_Darayi;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Edare_Darayi", SqlDbType.NVarChar).Value = _Cd_Tafsl_Edare_Darayi;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Edare_Darayi", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Edare_Darayi;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Edare_Darayi", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Edare_Darayi;
            cmd.Parameters.AddWithValue("_Cd_Moen_Haz_Eydi", SqlDbType.NVarChar).Value = _Cd_Moen_Haz_Eydi;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Haz_Eydi", SqlDbType.NVarChar).Value = _Cd_Tafsl_Haz_Eydi;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Haz_Eydi", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Haz_Eydi;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Haz_Eydi", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Haz_Eydi;
            cmd.Parameters.AddWithValue("_Cd_Moen_Eydi_Pardakhtani", SqlDbType.NVarChar).Value = _Cd_Moen_Eydi_Pardakhtani;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Eydi_Pardakhtani", SqlDbType.NVarChar).Value = _Cd_Tafsl_Eydi_Pardakhtani;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Eydi_Pardakhtani", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Eydi_Pardakhtani;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Eydi_Pardakhtani", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Eydi_Pardakhtani;
            cmd.Parameters.AddWithValue("_Cd_Moen_Zakhire_Eydi", SqlDbType.NVarChar).Value = _Cd_Moen_Zakhire_Eydi;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Zakhire_Eydi", SqlDbType.NVarChar).Value = _Cd_Tafsl_Zakhire_Eydi;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Zakhire_Eydi", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Zakhire_Eydi;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Zakhire_Eydi", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Zakhire_Eydi;
            cmd.Parameters.AddWithValue("_Cd_Moen_Haz_PayanKar", SqlDbType.NVarChar).Value = _Cd_Moen_Haz_PayanKar;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Haz_PayanKar", SqlDbType.NVarChar).Value = _Cd_Tafsl_Haz_PayanKar;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Haz_PayanKar", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Haz_PayanKar;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Haz_PayanKar", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Haz_PayanKar;
            cmd.Parameters.AddWithValue("_Cd_Moen_PayanKar_Pardakhtani", SqlDbType.NVarChar).Value = _Cd_Moen_PayanKar_Pardakhtani;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_PayanKar_Pardakhtani", SqlDbType.NVarChar).Value = _Cd_Tafsl_PayanKar_Pardakhtani;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_PayanKar_Pardakhtani", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_PayanKar_Pardakhtani;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_PayanKar_Pardakhtani", SqlDbType.BigInt).Value = _ID_tbl_Hesab_PayanKar_Pardakhtani;
            cmd.Parameters.AddWithValue("_Cd_Moen_Zakhire_PayanKar", SqlDbType.NVarChar).Value = _Cd_Moen_Zakhire_PayanKar;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Zakhire_PayanKar", SqlDbType.NVarChar).Value = _Cd_Tafsl_Zakhire_PayanKar;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Zakhire_PayanKar", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Zakhire_PayanKar;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Zakhire_PayanKar", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Zakhire_PayanKar;
            cmd.Parameters.AddWithValue("_Cd_Moen_Zakhire_Mablagh", SqlDbType.NVarChar).Value = _Cd_Moen_Zakhire_Mablagh;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Zakhire_Mablagh", SqlDbType.NVarChar).Value = _Cd_Tafsl_Zakhire_Mablagh;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Zakhire_Mablagh", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Zakhire_Mablagh;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Zakhire_Mablagh", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Zakhire_Mablagh;
            // Same execute, clear and disconnect sequence as Insert, with the same shared cmd, so
            // the Clear is just as necessary here.
            docommand(Query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Stamps the row with the last-change date, time and user, and changes no other column.
        /// The date and time come from _Dt_Up and _Tm_Up, so the caller sets those fields before
        /// calling. Chek_AllReady_Updated later compares exactly these three columns.
        /// </summary>
        public void Update_LastUp()
        {
            connect();
            string Query = @"update tbl_VSzman set  Dt_Up=@_Dt_Up,Tm_Up=@_Tm_Up,ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_VSzman=@_ID_tbl_VSzman";
            cmd.Parameters.AddWithValue("_ID_tbl_VSzman", SqlDbType.Int).Value = _ID_tbl_VSzman;
            cmd.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
            // The user ID is the ID_tbl_Users value from the first row of
            // GlobalVars.dtPermissionUser, parsed from its text. _ID_tbl_Users_Up is not used. If
            // that table has no rows, or the text is not an integer, this line throws after
            // connect has already run.
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
            docommand(Query);
            cmd.Parameters.Clear();
            disconnect();
        }
        #endregion

        #region Delete
        /// <summary>
        /// Removes the row whose key is _ID_tbl_VSzman. If no row has that key, nothing is removed
        /// and no error is raised here. Another form that later runs Chek_AllReady_Updated for this
        /// key takes the missing-row branch and gets false.
        /// </summary>
        public void Delete()
        {
            connect();
            // This form of delete without FROM is accepted by T-SQL. Only the key is bound, so the
            // other fields have no effect on this statement.
            string Query = @"delete tbl_VSzman where ID_tbl_VSzman=@_ID_tbl_VSzman";
            cmd.Parameters.AddWithValue("_ID_tbl_VSzman", SqlDbType.Int).Value = _ID_tbl_VSzman;
            docommand(Query);
            cmd.Parameters.Clear();
            disconnect();
        }
        #endregion

        #region Select
        /// <summary>
        /// Hides the base class select with new, so calls made through this class, including those
        /// in Chek_AllReady_Updated, run this version. It executes the SQL text exactly as given,
        /// with no parameters. The DataTable created first is replaced by whatever dataselect
        /// returns.
        /// </summary>
        public new DataTable select(string query)
        {
            DataTable dt = new DataTable();
            connect();
            dt = dataselect(query);
            // Clears any parameters still on the shared cmd, so a later write does not find
            // leftovers beside its own bindings.
            cmd.Parameters.Clear();
            disconnect();
            return dt;
        }
        #endregion

        /// <summary>
        /// Checks, just before a save, that the row still exists and that its stamp still matches
        /// dt_Old. dt_Old is a table the caller read earlier, and its first row must contain
        /// ID_tbl_Users_Up, Dt_Up and Tm_Up. The method returns true only when the row exists and
        /// either it was never stamped or all three stamp values match. Every false result is
        /// preceded by a message box, so callers only need to stop.
        /// </summary>
        public bool Chek_AllReady_Updated(DataTable dt_Old, long ID_tbl_VSzman1)
        {
            try
            {
                // Used only to compare the stored date and time text with the earlier ones.
                ShamsiDate d1 = new ShamsiDate();
                DataTable dt = new DataTable();

                // The key is a long turned into text and appended to the query, since select takes
                // plain SQL and binds no parameters. This first query only tests whether the row
                // exists.
                dt = select("select ID_tbl_VSzman from tbl_VSzman where ID_tbl_VSzman=" + ID_tbl_VSzman1.ToString());

                // Row count 0 means the row was deleted after dt_Old was read. The method shows
                // the deleted-by-another-form message and returns false without reading any stamp.
                if (dt.Rows.Count == 0) { FarsiMessageBox.MsgBox.ShowMessage(0, ".واحد سازمانی توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return false; }

                // A second round trip reads the current stamp. If the row is deleted between these
                // two queries, Rows[0] below throws, and the catch block turns that into a message
                // and false.
                dt = select("select Dt_Up,Tm_Up,ID_tbl_Users_Up from tbl_VSzman " +
                            "where ID_tbl_VSzman=" + ID_tbl_VSzman1.ToString());

                // An empty string, which is what a NULL column gives through ToString, or "0"
                // means the row was never stamped, for example a row inserted with the default
                // user 0. In that case there is nothing to compare, and the method returns true
                // without looking at dt_Old.
                if (dt.Rows[0]["ID_tbl_Users_Up"].ToString() == "" || dt.Rows[0]["ID_tbl_Users_Up"].ToString() == "0") return true;

                // The user IDs are compared as text. For example, if dt_Old held "5" and another
                // form has since stamped the row with user "7", this branch shows the
                // edited-by-another-form message and returns false. If dt_Old has no rows or lacks
                // the column, the access throws and the catch block handles it.
                if (dt.Rows[0]["ID_tbl_Users_Up"].ToString() != dt_Old.Rows[0]["ID_tbl_Users_Up"].ToString())
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".واحد سازمانی توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                // Even with the same user, a later save leaves a different stamp. A false result
                // from ShamsiDate's date comparison is treated as a change, producing the same
                // message and false.
                if (!d1.Check_Date_IS_Equal_Or_No(dt.Rows[0]["Dt_Up"].ToString(), dt_Old.Rows[0]["Dt_Up"].ToString()))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".واحد سازمانی توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // The time is checked last, which catches a second save by the same user on the
                // same date. A false result from Check_Time is treated as a change.
                if (!d1.Check_Time(dt.Rows[0]["Tm_Up"].ToString(), dt_Old.Rows[0]["Tm_Up"].ToString()))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".واحد سازمانی توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }


                // Reached only when the user, date and time checks all passed against the row as
                // stored now.
                return true;
            }
            catch (Exception ex)
            {
                // Any exception, such as an empty dt_Old, a missing column or a failed query, is
                // shown by its message text and turned into false. A caller therefore sees the
                // same false for an error as for a conflicting edit.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }
    }
}
