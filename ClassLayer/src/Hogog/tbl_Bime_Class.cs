/*
 * Maps one row of the tbl_Bime table onto public fields and writes it through parameterised SQL on
 * the inherited cmd object. Callers fill the fields, then call Insert, Update, Update_LastUp or
 * Delete. Each of these opens the connection, adds its parameters, runs the text through
 * docommand, clears the parameters and disconnects, so nothing but the fields outlives a call.
 * Update leaves the three last-update columns alone and Update_LastUp writes only those, so a full
 * edit takes both calls. Chek_AllReady_Updated compares that stamp with a snapshot read earlier,
 * and refuses an edit when the row has since been deleted or restamped.
 */
using System;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
namespace ClassLayer.Hogog
{
    using DataLayer;


    /// <summary>
    /// The fields act as the single source of values for every command, so one instance can insert,
    /// then be given an ID and be updated or deleted. Fields keep their values between calls.
    /// </summary>
    public class tbl_Bime_Class : DataAccessLayer
    {
        ///  _ : parameter variable

        //-----------base string variable for insert
        public int _ID_tbl_Bime; // this is unique
        /// <summary>
        /// Has no initializer, so it is null until the caller sets it. A null parameter value is
        /// sent as an unsupplied parameter, which SQL Server rejects for Insert and Update.
        /// </summary>
        public string _Nam_Bime;
        /// <summary>
        /// Sent as an Int parameter by both Insert and Update.
        /// </summary>
        public int _Cod_Bime;


        /// <summary>
        /// Each group of four fields (Cd_Moen, Cd_Tafsl, Name_tbl_Hesab and ID_tbl_Hesab with the
        /// same suffix) feeds four same-named columns. The strings start as "" and the IDs as 0, so
        /// a group the caller never touches is still written, as empty text and zero.
        /// </summary>
        public string _Cd_Moen_Saz_Bime="";
        public string _Cd_Tafsl_Saz_Bime = "";
        public string _Name_tbl_Hesab_Saz_Bime = "";
        /// <summary>
        /// The ID fields of every group are long and go out as BigInt parameters, while
        /// _ID_tbl_Bime and _Cod_Bime are int.
        /// </summary>
        public long _ID_tbl_Hesab_Saz_Bime = 0;
        public string _Cd_Moen_Saz_Bime_Karkon = "";
        public string _Cd_Tafsl_Saz_Bime_Karkon = "";
        public string _Name_tbl_Hesab_Saz_Bime_Karkon = "";
        public long _ID_tbl_Hesab_Saz_Bime_Karkon = 0;

        public string _Cd_Moen_Bim_Bime = "";
        public string _Cd_Tafsl_Bim_Bime = "";
        public string _Name_tbl_Hesab_Bim_Bime = "";
        public long _ID_tbl_Hesab_Bim_Bime = 0;

        public string _Cd_Moen_Mal_Bime = "";
        public string _Cd_Tafsl_Mal_Bime = "";
        public string _Name_tbl_Hesab_Mal_Bime = "";
        public long _ID_tbl_Hesab_Mal_Bime = 0;
        public string _Cd_Moen_Dar_Bime = "";
        public string _Cd_Tafsl_Dar_Bime = "";
        public string _Name_tbl_Hesab_Dar_Bime = "";
        public long _ID_tbl_Hesab_Dar_Bime = 0;

        public string _Cd_Moen_Mash_Bime = "";
        public string _Cd_Tafsl_Mash_Bime = "";
        public string _Name_tbl_Hesab_Mash_Bime = "";
        public long _ID_tbl_Hesab_Mash_Bime = 0;

        /// <summary>
        /// The six Drsd and Sagf fields are doubles and have no initializer, so an untouched one is
        /// written as 0.
        /// </summary>
        public double _Drsd_Karfrma;
        public double _Drsd_Sahm_Bimeshode;
        public double _Drsd_Bime_Bikary;
        public double _Drsd_Bime_Darman;
        public double _Drsd_Mashagel;
        public double _Sagf_Bime;
        /// <summary>
        /// Although declared as a double, it is bound with SqlDbType.Bit as the initial value in
        /// both Insert and Update.
        /// </summary>
        public double _Num_Bime_Shodegan;


        /// <summary>
        /// The date and time are plain strings supplied by the caller. Chek_AllReady_Updated later
        /// compares them as text through ShamsiDate, so they must use the same format every time
        /// they are written.
        /// </summary>
        public string _Dt_Up = "";
        public string _Tm_Up = "";
        public int _ID_tbl_Users_Up = 0;//کاربر دسترسی به روزرسانی داشته باشد ویرایش می شود
        /// <summary>
        /// Builds a new row from every field except _ID_tbl_Bime, which this method neither writes
        /// nor reads back. Unlike Update, it also writes the three last-update fields, taking
        /// _ID_tbl_Users_Up from the field as it stands.
        /// </summary>
        public void Insert()
        {
            // connect is called through the class name rather than base, while disconnect at the
            // end goes through base.
            DataLayer.DataAccessLayer.connect();
            // Each @_Name in the text must match a parameter name added below; SqlClient matches
            // these names with or without the leading @.
            string insert_query = @"insert into tbl_Bime(Nam_Bime,
                                                Cod_Bime,

                                                Cd_Moen_Saz_Bime,
                                                Cd_Tafsl_Saz_Bime,
                                                Name_tbl_Hesab_Saz_Bime,
                                                ID_tbl_Hesab_Saz_Bime,
                                                Cd_Moen_Saz_Bime_Karkon,
                                                Cd_Tafsl_Saz_Bime_Karkon,
                                                Name_tbl_Hesab_Saz_Bime_Karkon,
                                                ID_tbl_Hesab_Saz_Bime_Karkon,

                                                Cd_Moen_Bim_Bime,
                                                Cd_Tafsl_Bim_Bime,
                                                Name_tbl_Hesab_Bim_Bime,
                                                ID_tbl_Hesab_Bim_Bime,

                                                Cd_Moen_Mal_Bime,
                                                Cd_Tafsl_Mal_Bime,
                                                Name_tbl_Hesab_Mal_Bime,
                                                ID_tbl_Hesab_Mal_Bime,
                                                Cd_Moen_Dar_Bime,
                                                Cd_Tafsl_Dar_Bime,
                                                Name_tbl_Hesab_Dar_Bime,
                                                ID_tbl_Hesab_Dar_Bime,

                                                Cd_Moen_Mash_Bime,
                                                Cd_Tafsl_Mash_Bime,
                                                Name_tbl_Hesab_Mash_Bime,
                                                ID_tbl_Hesab_Mash_Bime,

                                                Drsd_Karfrma,
                                                Drsd_Sahm_Bimeshode,
                                                Drsd_Bime_Bikary,
                                                Drsd_Bime_Darman,
                                                Drsd_Mashagel,
                                                Sagf_Bime,
                                                Num_Bime_Shodegan,
                                                Dt_Up,
                                                Tm_Up,
                                                ID_tbl_Users_Up)
                                                values(@_Nam_Bime,@_Cod_Bime,

                                                @_Cd_Moen_Saz_Bime,
                                                @_Cd_Tafsl_Saz_Bime,
                                                @_Name_tbl_Hesab_Saz_Bime,
                                                @_ID_tbl_Hesab_Saz_Bime,
                                                @_Cd_Moen_Saz_Bime_Karkon,
                                                @_Cd_Tafsl_Saz_Bime_Karkon,
                                                @_Name_tbl_Hesab_Saz_Bime_Karkon,
                                                @_ID_tbl_Hesab_Saz_Bime_Karkon,

                                                @_Cd_Moen_Bim_Bime,
                                                @_Cd_Tafsl_Bim_Bime,
                                                @_Name_tbl_Hesab_Bim_Bime,
                                                @_ID_tbl_Hesab_Bim_Bime,

                                                @_Cd_Moen_Mal_Bime,
                                                @_Cd_Tafsl_Mal_Bime,
                                                @_Name_tbl_Hesab_Mal_Bime,
                                                @_ID_tbl_Hesab_Mal_Bime,
                                                @_Cd_Moen_Dar_Bime,
                                                @_Cd_Tafsl_Dar_Bime,
                                                @_Name_tbl_Hesab_Dar_Bime,
                                                @_ID_tbl_Hesab_Dar_Bime,

                                                @_Cd_Moen_Mash_Bime,
                                                @_Cd_Tafsl_Mash_Bime,
                                                @_Name_tbl_Hesab_Mash_Bime,
                                                @_ID_tbl_Hesab_Mash_Bime,

                                                @_Drsd_Karfrma,
                                                @_Drsd_Sahm_Bimeshode,
                                                @_Drsd_Bime_Bikary,
                                                @_Drsd_Bime_Darman,
                                                @_Drsd_Mashagel,
                                                @_Sagf_Bime,
                                                @_Num_Bime_Shodegan,
                                                @_Dt_Up,
                                                @_Tm_Up,
                                                @_ID_tbl_Users_Up)";
            // The second argument of AddWithValue is the parameter's initial value, not its
            // declared type; the .Value assignment on the same line replaces it with the field's
            // value straight away.
            cmd.Parameters.AddWithValue("_Nam_Bime", SqlDbType.NVarChar).Value = _Nam_Bime;
            cmd.Parameters.AddWithValue("_Cod_Bime", SqlDbType.Int).Value = _Cod_Bime;

            cmd.Parameters.AddWithValue("_Cd_Moen_Saz_Bime", SqlDbType.NVarChar).Value = _Cd_Moen_Saz_Bime;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Saz_Bime", SqlDbType.NVarChar).Value = _Cd_Tafsl_Saz_Bime;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Saz_Bime", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Saz_Bime;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Saz_Bime", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Saz_Bime;
            cmd.Parameters.AddWithValue("_Cd_Moen_Saz_Bime_Karkon", SqlDbType.NVarChar).Value = _Cd_Moen_Saz_Bime_Karkon;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Saz_Bime_Karkon", SqlDbType.NVarChar).Value = _Cd_Tafsl_Saz_Bime_Karkon;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Saz_Bime_Karkon", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Saz_Bime_Karkon;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Saz_Bime_Karkon", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Saz_Bime_Karkon;

            cmd.Parameters.AddWithValue("_Cd_Moen_Bim_Bime", SqlDbType.NVarChar).Value = _Cd_Moen_Bim_Bime;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Bim_Bime", SqlDbType.NVarChar).Value = _Cd_Tafsl_Bim_Bime;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Bim_Bime", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Bim_Bime;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Bim_Bime", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Bim_Bime;

            cmd.Parameters.AddWithValue("_Cd_Moen_Mal_Bime", SqlDbType.NVarChar).Value = _Cd_Moen_Mal_Bime;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Mal_Bime", SqlDbType.NVarChar).Value = _Cd_Tafsl_Mal_Bime;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Mal_Bime", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Mal_Bime;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Mal_Bime", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Mal_Bime;
            cmd.Parameters.AddWithValue("_Cd_Moen_Dar_Bime", SqlDbType.NVarChar).Value = _Cd_Moen_Dar_Bime;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Dar_Bime", SqlDbType.NVarChar).Value = _Cd_Tafsl_Dar_Bime;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Dar_Bime", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Dar_Bime;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Dar_Bime", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Dar_Bime;

            cmd.Parameters.AddWithValue("_Cd_Moen_Mash_Bime", SqlDbType.NVarChar).Value = _Cd_Moen_Mash_Bime;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Mash_Bime", SqlDbType.NVarChar).Value = _Cd_Tafsl_Mash_Bime;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Mash_Bime", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Mash_Bime;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Mash_Bime", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Mash_Bime;

            cmd.Parameters.AddWithValue("_Drsd_Karfrma", SqlDbType.Decimal).Value = _Drsd_Karfrma;
            cmd.Parameters.AddWithValue("_Drsd_Sahm_Bimeshode", SqlDbType.Decimal).Value = _Drsd_Sahm_Bimeshode;
            cmd.Parameters.AddWithValue("_Drsd_Bime_Bikary", SqlDbType.Decimal).Value = _Drsd_Bime_Bikary;
            cmd.Parameters.AddWithValue("_Drsd_Bime_Darman", SqlDbType.Decimal).Value = _Drsd_Bime_Darman;
            cmd.Parameters.AddWithValue("_Drsd_Mashagel", SqlDbType.Decimal).Value = _Drsd_Mashagel;
            cmd.Parameters.AddWithValue("_Sagf_Bime", SqlDbType.Decimal).Value = _Sagf_Bime;
            cmd.Parameters.AddWithValue("_Num_Bime_Shodegan", SqlDbType.Bit).Value = _Num_Bime_Shodegan;
            // _Dt_Up and _Tm_Up are bound as they are, so an Insert with the defaults stores two
            // empty strings.
            cmd.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = _ID_tbl_Users_Up;
            // The parameters must all be added before this call, since docommand runs the text
            // against the shared cmd.
            base.docommand(insert_query);
            // Clearing lets the next method add the same parameter names to the shared cmd again.
            // If docommand throws, this line and disconnect are skipped.
            cmd.Parameters.Clear();
            base.disconnect();
        }

        /// <summary>
        /// Overwrites every data column of the row whose ID equals _ID_tbl_Bime with the current
        /// fields. If no row matches, nothing changes and no error is raised here.
        /// </summary>
        public void Update()
        {
            DataLayer.DataAccessLayer.connect();
            // Dt_Up, Tm_Up and ID_tbl_Users_Up are left out of the SET list, so the stamp read by
            // Chek_AllReady_Updated only moves when Update_LastUp runs afterwards.
            string update_query = @"update tbl_Bime set Nam_Bime=@_Nam_Bime,
                                                Cod_Bime=@_Cod_Bime,

                                                Cd_Moen_Saz_Bime=@_Cd_Moen_Saz_Bime,
                                                Cd_Tafsl_Saz_Bime=@_Cd_Tafsl_Saz_Bime,
                                                Name_tbl_Hesab_Saz_Bime=@_Name_tbl_Hesab_Saz_Bime,
                                                ID_tbl_Hesab_Saz_Bime=@_ID_tbl_Hesab_Saz_Bime,
                                                Cd_Moen_Saz_Bime_Karkon=@_Cd_Moen_Saz_Bime_Karkon,
                                                Cd_Tafsl_Saz_Bime_Karkon=@_Cd_Tafsl_Saz_Bime_Karkon,
                                                Name_tbl_Hesab_Saz_Bime_Karkon=@_Name_tbl_Hesab_Saz_Bime_Karkon,
                                                ID_tbl_Hesab_Saz_Bime_Karkon=@_ID_tbl_Hesab_Saz_Bime_Karkon,

                                                Cd_Moen_Bim_Bime=@_Cd_Moen_Bim_Bime,
                                                Cd_Tafsl_Bim_Bime=@_Cd_Tafsl_Bim_Bime,
                                                Name_tbl_Hesab_Bim_Bime=@_Name_tbl_Hesab_Bim_Bime,
                                                ID_tbl_Hesab_Bim_Bime=@_ID_tbl_Hesab_Bim_Bime,

                                                Cd_Moen_Mal_Bime=@_Cd_Moen_Mal_Bime,
                                                Cd_Tafsl_Mal_Bime=@_Cd_Tafsl_Mal_Bime,
                                                Name_tbl_Hesab_Mal_Bime=@_Name_tbl_Hesab_Mal_Bime,
                                                ID_tbl_Hesab_Mal_Bime=@_ID_tbl_Hesab_Mal_Bime,
                                                Cd_Moen_Dar_Bime=@_Cd_Moen_Dar_Bime,
                                                Cd_Tafsl_Dar_Bime=@_Cd_Tafsl_Dar_Bime,
                                                Name_tbl_Hesab_Dar_Bime=@_Name_tbl_Hesab_Dar_Bime,
                                                ID_tbl_Hesab_Dar_Bime=@_ID_tbl_Hesab_Dar_Bime,

                                                Cd_Moen_Mash_Bime=@_Cd_Moen_Mash_Bime,
                                                Cd_Tafsl_Mash_Bime=@_Cd_Tafsl_Mash_Bime,
                                                Name_tbl_Hesab_Mash_Bime=@_Name_tbl_Hesab_Mash_Bime,
                                                ID_tbl_Hesab_Mash_Bime=@_ID_tbl_Hesab_Mash_Bime,

                                                Drsd_Karfrma=@_Drsd_Karfrma,
                                                Drsd_Sahm_Bimeshode=@_Drsd_Sahm_Bimeshode,
                                                Drsd_Bime_Bikary=@_Drsd_Bime_Bikary,
                                                Drsd_Bime_Darman=@_Drsd_Bime_Darman,
                                                Drsd_Mashagel=@_Drsd_Mashagel,
                                                Sagf_Bime=@_Sagf_Bime,
                                                Num_Bime_Shodegan=@_Num_Bime_Shodegan
                                                where ID_tbl_Bime=@_ID_tbl_Bime";
            // _ID_tbl_Bime is used only in the WHERE clause. A value of 0 left from construction
            // matches only a row whose ID is 0.
            cmd.Parameters.AddWithValue("_ID_tbl_Bime", SqlDbType.Int).Value = _ID_tbl_Bime;
            cmd.Parameters.AddWithValue("_Nam_Bime", SqlDbType.NVarChar).Value = _Nam_Bime;
            cmd.Parameters.AddWithValue("_Cod_Bime", SqlDbType.Int).Value = _Cod_Bime;

            cmd.Parameters.AddWithValue("_Cd_Moen_Saz_Bime", SqlDbType.NVarChar).Value = _Cd_Moen_Saz_Bime;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Saz_Bime", SqlDbType.NVarChar).Value = _Cd_Tafsl_Saz_Bime;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Saz_Bime", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Saz_Bime;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Saz_Bime", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Saz_Bime;
            cmd.Parameters.AddWithValue("_Cd_Moen_Saz_Bime_Karkon", SqlDbType.NVarChar).Value = _Cd_Moen_Saz_Bime_Karkon;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Saz_Bime_Karkon", SqlDbType.NVarChar).Value = _Cd_Tafsl_Saz_Bime_Karkon;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Saz_Bime_Karkon", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Saz_Bime_Karkon;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Saz_Bime_Karkon", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Saz_Bime_Karkon;

            cmd.Parameters.AddWithValue("_Cd_Moen_Bim_Bime", SqlDbType.NVarChar).Value = _Cd_Moen_Bim_Bime;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Bim_Bime", SqlDbType.NVarChar).Value = _Cd_Tafsl_Bim_Bime;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Bim_Bime", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Bim_Bime;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Bim_Bime", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Bim_Bime;

            cmd.Parameters.AddWithValue("_Cd_Moen_Mal_Bime", SqlDbType.NVarChar).Value = _Cd_Moen_Mal_Bime;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Mal_Bime", SqlDbType.NVarChar).Value = _Cd_Tafsl_Mal_Bime;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Mal_Bime", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Mal_Bime;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Mal_Bime", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Mal_Bime;
            cmd.Parameters.AddWithValue("_Cd_Moen_Dar_Bime", SqlDbType.NVarChar).Value = _Cd_Moen_Dar_Bime;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Dar_Bime", SqlDbType.NVarChar).Value = _Cd_Tafsl_Dar_Bime;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Dar_Bime", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Dar_Bime;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Dar_Bime", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Dar_Bime;

            cmd.Parameters.AddWithValue("_Cd_Moen_Mash_Bime", SqlDbType.NVarChar).Value = _Cd_Moen_Mash_Bime;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Mash_Bime", SqlDbType.NVarChar).Value = _Cd_Tafsl_Mash_Bime;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Mash_Bime", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Mash_Bime;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Mash_Bime", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Mash_Bime;

            cmd.Parameters.AddWithValue("_Drsd_Karfrma", SqlDbType.Decimal).Value = _Drsd_Karfrma;
            cmd.Parameters.AddWithValue("_Drsd_Sahm_Bimeshode", SqlDbType.Decimal).Value = _Drsd_Sahm_Bimeshode;
            cmd.Parameters.AddWithValue("_Drsd_Bime_Bikary", SqlDbType.Decimal).Value = _Drsd_Bime_Bikary;
            cmd.Parameters.AddWithValue("_Drsd_Bime_Darman", SqlDbType.Decimal).Value = _Drsd_Bime_Darman;
            cmd.Parameters.AddWithValue("_Drsd_Mashagel", SqlDbType.Decimal).Value = _Drsd_Mashagel;
            cmd.Parameters.AddWithValue("_Sagf_Bime", SqlDbType.Decimal).Value = _Sagf_Bime;
            cmd.Parameters.AddWithValue("_Num_Bime_Shodegan", SqlDbType.Bit).Value = _Num_Bime_Shodegan;

            // The parameter order differs from the one in Insert; only the names have to line up
            // with the text.
            base.docommand(update_query);
            cmd.Parameters.Clear();
            base.disconnect();
        }

        /// <summary>
        /// Restamps the row identified by _ID_tbl_Bime with a date, a time and a user. This is the
        /// value the next Chek_AllReady_Updated call compares against.
        /// </summary>
        public void Update_LastUp()
        {
            DataLayer.DataAccessLayer.connect();
            // Only these three columns are touched, so this call can follow Update without undoing
            // it.
            string update_query = @"update tbl_Bime set  Dt_Up=@_Dt_Up,Tm_Up=@_Tm_Up,ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_Bime=@_ID_tbl_Bime";
            cmd.Parameters.AddWithValue("_ID_tbl_Bime", SqlDbType.Int).Value = _ID_tbl_Bime;
            cmd.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
            // The user ID comes from the first row of GlobalVars.dtPermissionUser, not from the
            // _ID_tbl_Users_Up field. An empty table throws, and a value that is not an integer
            // makes int.Parse throw before the command runs.
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
            base.docommand(update_query);
            cmd.Parameters.Clear();
            base.disconnect();
        }
        /// <summary>
        /// Removes the row whose ID equals _ID_tbl_Bime. Only that field is read, and a missing row
        /// leaves the table unchanged.
        /// </summary>
        public void Delete()
        {
            DataLayer.DataAccessLayer.connect();
            // The FROM keyword is optional in T-SQL DELETE, so "delete tbl_Bime" is valid.
            string delete_query = @"delete tbl_Bime where ID_tbl_Bime=@_ID_tbl_Bime";
            cmd.Parameters.AddWithValue("_ID_tbl_Bime", SqlDbType.Int).Value = _ID_tbl_Bime;
            base.docommand(delete_query);
            cmd.Parameters.Clear();
            base.disconnect();
        }
        //-----آیا رکورد جدول توسط کس دیگری ویرایش شده است؟

        // اگر بله، خوب
        // اگر نه، حالا پاسخ به دو سوال پائین را چک کنید
        // 1 -صفحه قبلی کس دیگری به ویرایش آن جدول شده است؟اگر بله،درخواست ویرایش را تایید نکن
        // 2 - آیا خود فرد زمانی که قصد ویرایش رکورد را داشته است یکبار از صفحه خارج شده و پس از مدتی باز گشته است؟ اگر بله، یعنی قبل از بازگشت این رکورد توسط کس دیگری ویرایش شده است~  ویرایش را نادیده بگیر

        public System.Data.DataTable select(string query)
        {
            // The empty table made here is replaced by whatever dataselect returns.
            System.Data.DataTable dt = new System.Data.DataTable();
            DataLayer.DataAccessLayer.connect();
            // The query text runs exactly as passed in, with no parameters; callers build any
            // WHERE values into the string themselves.
            dt = base.dataselect(query);
            // The clear is there so that parameters left by an earlier call on the same cmd are
            // not carried into later commands.
            cmd.Parameters.Clear();
            base.disconnect();
            return dt;
        }
        /// <summary>
        /// Returns true when the current row may be saved over: it still exists and its last-update
        /// stamp matches dt_Old, a copy taken when editing began. dt_Old must contain at least one
        /// row with the columns ID_tbl_Users_Up, Dt_Up and Tm_Up; otherwise an exception is raised
        /// inside the try and the method returns false. Every false result first shows a message
        /// box, so the caller only has to stop.
        /// </summary>
        public bool Chek_AllReady_Updated(DataTable dt_Old, long ID_tbl_Bime1)
        {
            try
            {
                // sh only supplies the date and time comparisons used further down.
                ShamsiDate sh = new ShamsiDate();
                DataTable dt = new DataTable();
                //بخش اول
                dt = select("select ID_tbl_Bime from tbl_Bime where ID_tbl_Bime=" + ID_tbl_Bime1.ToString());
                // An empty result means the row was deleted after dt_Old was read. For example,
                // when ID 12 no longer exists, zero rows come back and the method stops here with
                // false.
                if (dt.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".انواع بیمه توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                //بخش دوم

                dt = select("select Dt_Up,Tm_Up,ID_tbl_Users_Up from tbl_Bime where ID_tbl_Bime=" + ID_tbl_Bime1.ToString());
                // A database NULL turns into "" through ToString, so a row that was never stamped,
                // or was stamped with user 0, always passes without any comparison of date or
                // time.
                if (dt.Rows[0]["ID_tbl_Users_Up"].ToString() == "" || dt.Rows[0]["ID_tbl_Users_Up"].ToString() == "0")
                    return true;

                // The user is compared as text. For example, if the current row shows user 7 and
                // dt_Old shows 5, someone restamped it, so the method returns false. With 5 and 5
                // the method goes on to the date check.
                if ((dt.Rows[0]["ID_tbl_Users_Up"].ToString() != dt_Old.Rows[0]["ID_tbl_Users_Up"].ToString()))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".انواع بیمه توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // The edit is refused when ShamsiDate reports that the stored date and the
                // snapshot date differ. A row restamped by the same user on another day fails here
                // even though the user check passed.
                if (!sh.Check_Date_IS_Equal_Or_No(dt.Rows[0]["Dt_Up"].ToString(), dt_Old.Rows[0]["Dt_Up"].ToString()))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".انواع بیمه توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // The time is checked last. A restamp on the same day by the same user is caught
                // only by this comparison.
                if (!sh.Check_Time(dt.Rows[0]["Tm_Up"].ToString(), dt_Old.Rows[0]["Tm_Up"].ToString()))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".انواع بیمه توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // Reached only when the row exists and its user, date and time all agree with
                // dt_Old.
                return true;

            }
            catch (Exception ex)
            {
                // Any exception, such as a dt_Old with no rows or a failed query, is shown with
                // its own message and counted as "do not save".
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }

    }
}
