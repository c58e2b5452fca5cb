/*
 * Maps one tbl_Barname row onto public fields and writes, rewrites, re-stamps or deletes it
 * through the inherited cmd1 command, and checks that a previously read row has not been removed
 * or re-stamped since. A caller fills the fields and then calls Insert_Taransaction or
 * Update_Taransaction. Each of these builds a parameterised SQL text, binds every field by name,
 * runs it with docommand1 and clears cmd1.Parameters afterwards. Update_LastUp_Taransaction
 * refreshes only the Dt_Up, Tm_Up and ID_tbl_Users_Up stamp, and Chek_AllReady_Updated later
 * compares that stamp with a row the caller read earlier. The ID_tbl_SalMaly value used in
 * statements and queries always comes from GlobalVars.Global_ID_tbl_SalMaly, and each write method
 * reports any exception as false.
 */
using DataLayer;
using FarsiMessageBox;
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Windows.Forms;

namespace ClassLayer.Factor
{
    /// <summary>
    /// Takes the command objects and helpers it uses (cmd1, docommand1, dataselect1, cmd, connect,
    /// dataselect, disconnect) from DataAccessLayer. All members are instance members, so each
    /// object carries one row's values. Those values stay set between calls, so if an instance is
    /// reused for a second row, any field that is not reassigned keeps what the first row left in
    /// it.
    /// </summary>
    public class tbl_Barname_Class : DataAccessLayer
    {
        //TblBarname
        //************
        public long _ID_tbl_Barname;
        /// <summary>
        /// _ID_tbl_Comp_Barbari and _ID_tbl_Khod have no initializer, so an instance that never
        /// sets them writes 0 for both. The key _ID_tbl_Barname declared just above is never
        /// written by the insert. It only selects the row in Update_Taransaction,
        /// Update_LastUp_Taransaction and Delete_Taransaction.
        /// </summary>
        public int _ID_tbl_Comp_Barbari;
        public int _ID_tbl_Khod;
        /// <summary>
        /// The string fields of this block start as null. They are bound as plain values, so the
        /// caller must assign each one before Insert_Taransaction or Update_Taransaction. A
        /// SqlClient parameter whose Value is null counts as not supplied, the statement then
        /// fails, and the method returns false.
        /// </summary>
        public string _N_Barname;
        /// <summary>
        /// Dates and times are held as text rather than DateTime and are sent as strings. This
        /// class never parses or validates their format.
        /// </summary>
        public string _Dt_Barname;
        public string _Tm_Barname;
        /// <summary>
        /// _Tm_Barname1 is a second, separate time column bound next to _Tm_Barname in both insert
        /// and update. Nothing here ties the two values to each other.
        /// </summary>
        public string _Tm_Barname1;
        public string _Dc_Barname;
        public string _Nam_Taraf_Barname;
        public string _Nationalid_Taraf_Barname;
        public string _Tell_Taraf_Barname;
        public string _Address_Taraf_Barname;
        /// <summary>
        /// The six weight values default to 0 and are sent exactly as assigned. No arithmetic among
        /// them happens in this class, so _Vz_Khales holds whatever the caller put there, even if
        /// it does not agree with the other five.
        /// </summary>
        public double _Vz_Khali = 0;
        public double _Vz_Por = 0;
        public double _Vz_Tozin = 0;
        public double _Vz_DsK = 0;
        public double _Vz_MgK = 0;
        public double _Vz_Khales = 0;
        /// <summary>
        /// _ID_tbl_F and _Type_tbl_F form a pair. Insert_Taransaction stores them,
        /// Update_Taransaction leaves those columns alone, and Delete_BY_Id_TypeTaransaction
        /// removes every row that matches both values.
        /// </summary>
        public long _ID_tbl_F;
        public string _Type_tbl_F;
        /// <summary>
        /// _ID_tbl_SalMaly is never read in this class. Every statement or query that needs that
        /// column uses GlobalVars.Global_ID_tbl_SalMaly instead, so assigning this field changes
        /// nothing that is written.
        /// </summary>
        public int _ID_tbl_SalMaly;
        /// <summary>
        /// _ID_tbl_Users is bound only by Insert_Taransaction. Update_Taransaction does not name
        /// the ID_tbl_Users column, so the value stored at insert time stays on the row.
        /// </summary>
        public int _ID_tbl_Users;
        /// <summary>
        /// The stamp fields start as empty text and 0. An insert that never sets them writes an
        /// empty Dt_Up and Tm_Up with ID_tbl_Users_Up 0, which is exactly the state
        /// Chek_AllReady_Updated accepts as never stamped.
        /// </summary>
        public string _Dt_Up = "";
        public string _Tm_Up = "";
        /// <summary>
        /// Update_Taransaction writes this field into ID_tbl_Users_Up. Update_LastUp_Taransaction
        /// ignores it and takes the user ID from GlobalVars.dtPermissionUser instead.
        /// </summary>
        public int _ID_tbl_Users_Up = 0;


        //Hesab DarAmad Keraye
        //*********************
        public string _Cd_Moen_DarAmadKeraye = "";
        /// <summary>
        /// Each of the four groups (Keraye, Bim, Bascol, Sayer) has a DarAmad block and a Bah
        /// block. In the DarAmad blocks every string starts as empty text and every number as 0, so
        /// the caller can write those columns without touching these fields.
        /// </summary>
        public string _Cd_Tafsl_DarAmadKeraye = "";
        public string _Name_tbl_Hesab_DarAmadKeraye = "";
        /// <summary>
        /// A zero account ID in a DarAmad block is sent as the number 0, not as NULL. Only the
        /// ID_tbl_TarafHesab fields of the Bah blocks get the zero-to-NULL conversion.
        /// </summary>
        public long _ID_tbl_Hesab_DarAmadKeraye = 0;
        /// <summary>
        /// The Mbg, _Az, Maliyat and Darsad values are stored independently. Nothing in this class
        /// computes one from another or checks that they agree, so the caller must supply them
        /// already consistent.
        /// </summary>
        public double _Mbg_DarAmadKeraye = 0;
        public double _Mbg_DarAmadKeraye_Az = 0;
        public double _Mbg_Maliyat_DarAmadKeraye = 0;
        public double _Mbg_Maliyat_DarAmadKeraye_Az = 0;
        public double _Darsad_Maliyat_DarAmadKeraye = 0;

        //Hesab Bahaye Keraye
        //*********************
        public string _Cd_Moen_BahKeraye;
        /// <summary>
        /// Like _Cd_Moen_BahKeraye above, the strings of the Bah blocks have no initializer and
        /// start as null, unlike the DarAmad strings. They need an assignment before any insert or
        /// update, even when the group carries no amounts, for the same null-Value reason as the
        /// header strings.
        /// </summary>
        public string _Cd_Tafsl_BahKeraye;
        public string _Name_tbl_Hesab_BahKeraye;
        /// <summary>
        /// _ID_tbl_Hesab_BahKeraye has no initializer and is bound as it stands, so an unset field
        /// writes 0, not NULL.
        /// </summary>
        public long _ID_tbl_Hesab_BahKeraye;
        /// <summary>
        /// Both write methods turn 0 in this field into SQL NULL and send any other value
        /// unchanged. For example, 0 is stored as NULL while 152 is stored as 152.
        /// </summary>
        public long _ID_tbl_TarafHesab_BahKeraye;
        public double _Mbg_BahKeraye = 0;
        public double _Mbg_BahKeraye_Az = 0;
        public double _Mbg_Maliyat_BahKeraye = 0;
        public double _Mbg_Maliyat_BahKeraye_Az = 0;
        public double _Darsad_Maliyat_BahKeraye = 0;
        /// <summary>
        /// Both flags default to false and are bound as bit values. No method here branches on
        /// them; they are only stored.
        /// </summary>
        public bool _P_User_BahKeraye = false;
        public bool _P_Sh_BahKeraye = false;


        //Hesab DarAmad Bim
        //*********************
        public string _Cd_Moen_DarAmadBim = "";
        /// <summary>
        /// The DarAmadBim block has the same layout and defaults as the DarAmadKeraye block, so it
        /// can be written untouched as empty text and zeros.
        /// </summary>
        public string _Cd_Tafsl_DarAmadBim = "";
        public string _Name_tbl_Hesab_DarAmadBim = "";
        public long _ID_tbl_Hesab_DarAmadBim = 0;
        public double _Mbg_DarAmadBim = 0;
        public double _Mbg_DarAmadBim_Az = 0;
        public double _Mbg_Maliyat_DarAmadBim = 0;
        public double _Mbg_Maliyat_DarAmadBim_Az = 0;
        public double _Darsad_Maliyat_DarAmadBim = 0;

        //Hesab Bahaye Bim
        //*********************
        public string _Cd_Moen_BahBim;
        /// <summary>
        /// These BahBim strings, with _Cd_Moen_BahBim above, start as null as in the BahKeraye
        /// block and need values before a write.
        /// </summary>
        public string _Cd_Tafsl_BahBim;
        public string _Name_tbl_Hesab_BahBim;
        public long _ID_tbl_Hesab_BahBim;
        /// <summary>
        /// Zero becomes SQL NULL in both write methods, exactly as for
        /// _ID_tbl_TarafHesab_BahKeraye.
        /// </summary>
        public long _ID_tbl_TarafHesab_BahBim;
        public double _Mbg_BahBim = 0;
        public double _Mbg_BahBim_Az = 0;
        public double _Mbg_Maliyat_BahBim = 0;
        public double _Mbg_Maliyat_BahBim_Az = 0;
        public double _Darsad_Maliyat_BahBim = 0;
        /// <summary>
        /// Bit flags with a false default, stored only.
        /// </summary>
        public bool _P_User_BahBim = false;
        public bool _P_Sh_BahBim = false;


        //Hesab DarAmad Bascol
        //*********************
        public string _Cd_Moen_DarAmadBascol = "";
        /// <summary>
        /// The DarAmadBascol block follows the same pattern: empty-text strings and zero numbers
        /// unless the caller assigns them.
        /// </summary>
        public string _Cd_Tafsl_DarAmadBascol = "";
        public string _Name_tbl_Hesab_DarAmadBascol = "";
        public long _ID_tbl_Hesab_DarAmadBascol = 0;
        public double _Mbg_DarAmadBascol = 0;
        public double _Mbg_DarAmadBascol_Az = 0;
        public double _Mbg_Maliyat_DarAmadBascol = 0;
        public double _Mbg_Maliyat_DarAmadBascol_Az = 0;
        public double _Darsad_Maliyat_DarAmadBascol = 0;

        //Hesab Bahaye Bascol
        //*********************
        public string _Cd_Moen_BahBascol;
        /// <summary>
        /// These BahBascol strings, with _Cd_Moen_BahBascol above, start as null and must be set
        /// before Insert_Taransaction or Update_Taransaction.
        /// </summary>
        public string _Cd_Tafsl_BahBascol;
        public string _Name_tbl_Hesab_BahBascol;
        public long _ID_tbl_Hesab_BahBascol;
        /// <summary>
        /// The same zero-to-NULL rule applies when this field is bound.
        /// </summary>
        public long _ID_tbl_TarafHesab_BahBascol;
        public double _Mbg_BahBascol = 0;
        public double _Mbg_BahBascol_Az = 0;
        public double _Mbg_Maliyat_BahBascol = 0;
        public double _Mbg_Maliyat_BahBascol_Az = 0;
        public double _Darsad_Maliyat_BahBascol = 0;
        /// <summary>
        /// Bit flags with a false default, stored only.
        /// </summary>
        public bool _P_User_BahBascol = false;
        public bool _P_Sh_BahBascol = false;


        //Hesab DarAmad Sayer
        //*********************
        public string _Cd_Moen_DarAmadSayer = "";
        /// <summary>
        /// The DarAmadSayer block follows the same pattern as the other DarAmad blocks, with
        /// empty-text and zero defaults.
        /// </summary>
        public string _Cd_Tafsl_DarAmadSayer = "";
        public string _Name_tbl_Hesab_DarAmadSayer = "";
        public long _ID_tbl_Hesab_DarAmadSayer = 0;
        public double _Mbg_DarAmadSayer = 0;
        public double _Mbg_DarAmadSayer_Az = 0;
        public double _Mbg_Maliyat_DarAmadSayer = 0;
        public double _Mbg_Maliyat_DarAmadSayer_Az = 0;
        public double _Darsad_Maliyat_DarAmadSayer = 0;

        //Hesab Bahaye Sayer
        //*********************
        public string _Cd_Moen_BahSayer;
        /// <summary>
        /// These BahSayer strings, with _Cd_Moen_BahSayer above, start as null like those of the
        /// other Bah blocks.
        /// </summary>
        public string _Cd_Tafsl_BahSayer;
        public string _Name_tbl_Hesab_BahSayer;
        public long _ID_tbl_Hesab_BahSayer;
        /// <summary>
        /// This field is also written as NULL when it holds 0.
        /// </summary>
        public long _ID_tbl_TarafHesab_BahSayer;
        public double _Mbg_BahSayer = 0;
        public double _Mbg_BahSayer_Az = 0;
        public double _Mbg_Maliyat_BahSayer = 0;
        public double _Mbg_Maliyat_BahSayer_Az = 0;
        public double _Darsad_Maliyat_BahSayer = 0;
        /// <summary>
        /// Bit flags with a false default, stored only.
        /// </summary>
        public bool _P_User_BahSayer = false;
        public bool _P_Sh_BahSayer = false;


        //**************************************************************  Function
        public bool Insert_Taransaction()
        {
            // Insert_Taransaction builds an INSERT that lists every column except ID_tbl_Barname,
            // binds one parameter per column from the fields, and runs the statement through cmd1.
            // It never calls connect or disconnect, so cmd1 must already be usable when it is
            // called. The result is true only when docommand1 returns true, and any exception
            // inside is turned into false with no message.
            try
            {
                // Each column in the first list pairs with the @_ placeholder at the same position
                // in the VALUES list. Adding or removing a column means editing both lists at that
                // position and adding the matching parameter below. The \r\n breaks only format
                // the text.
                string Str = "insert into tbl_Barname(ID_tbl_Comp_Barbari,\r\n" +
                                                           "ID_tbl_Khod,\r\n" +
                                                           "N_Barname,\r\n" +
                                                           "Dt_Barname,\r\n" +
                                                           "Tm_Barname,\r\n" +
                                                           "Tm_Barname1,\r\n" +
                                                           "Dc_Barname,\r\n" +
                                                           "Nam_Taraf_Barname,\r\n" +
                                                           "Nationalid_Taraf_Barname,\r\n" +
                                                           "Tell_Taraf_Barname,\r\n" +
                                                           "Address_Taraf_Barname,\r\n" +
                                                           "Vz_Khali,\r\n" +
                                                           "Vz_Por,\r\n" +
                                                           "Vz_Tozin,\r\n" +
                                                           "Vz_DsK,\r\n" +
                                                           "Vz_MgK,\r\n" +
                                                           "Vz_Khales, \r\n" +
                                                           "ID_tbl_F, \r\n" +
                                                           "Type_tbl_F, \r\n" +
                                                            "ID_tbl_SalMaly, \r\n" +
                                                            "ID_tbl_Users,\r\n" +
                                                            "Dt_Up,\r\n" +
                                                            "Tm_Up,\r\n" +
                                                            "ID_tbl_Users_Up,\r\n" +

                                                           "Cd_Moen_DarAmadKeraye,\r\n" +
                                                           "Cd_Tafsl_DarAmadKeraye,\r\n" +
                                                           "Name_tbl_Hesab_DarAmadKeraye,\r\n" +
                                                           "ID_tbl_Hesab_DarAmadKeraye,\r\n" +
                                                           "Mbg_DarAmadKeraye,\r\n" +
                                                           "Mbg_DarAmadKeraye_Az,\r\n" +
                                                           "Mbg_Maliyat_DarAmadKeraye,\r\n" +
                                                           "Mbg_Maliyat_DarAmadKeraye_Az,\r\n" +
                                                           "Darsad_Maliyat_DarAmadKeraye,\r\n" +
                                                           "Cd_Moen_BahKeraye,\r\n" +
                                                           "Cd_Tafsl_BahKeraye,\r\n" +
                                                           "Name_tbl_Hesab_BahKeraye,\r\n" +
                                                           "ID_tbl_Hesab_BahKeraye,\r\n" +
                                                           "Mbg_BahKeraye,\r\n" +
                                                           "Mbg_BahKeraye_Az,\r\n" +
                                                           "Mbg_Maliyat_BahKeraye,\r\n" +
                                                           "Mbg_Maliyat_BahKeraye_Az,\r\n" +
                                                           "Darsad_Maliyat_BahKeraye,\r\n" +
                                                           "ID_tbl_TarafHesab_BahKeraye,\r\n" +
                                                           "P_User_BahKeraye,\r\n" +
                                                           "P_Sh_BahKeraye,\r\n" +

                                                           "Cd_Moen_DarAmadBim,\r\n" +
                                                           "Cd_Tafsl_DarAmadBim,\r\n" +
                                                           "Name_tbl_Hesab_DarAmadBim,\r\n" +
                                                           "ID_tbl_Hesab_DarAmadBim,\r\n" +
                                                           "Mbg_DarAmadBim,\r\n" +
                                                           "Mbg_DarAmadBim_Az,\r\n" +
                                                           "Mbg_Maliyat_DarAmadBim,\r\n" +
                                                           "Mbg_Maliyat_DarAmadBim_Az,\r\n" +
                                                           "Darsad_Maliyat_DarAmadBim,\r\n" +
                                                           "Cd_Moen_BahBim,\r\n" +
                                                           "Cd_Tafsl_BahBim,\r\n" +
                                                           "Name_tbl_Hesab_BahBim,\r\n" +
                                                           "ID_tbl_Hesab_BahBim,\r\n" +
                                                           "Mbg_BahBim,\r\n" +
                                                           "Mbg_BahBim_Az,\r\n" +
                                                           "Mbg_Maliyat_BahBim,\r\n" +
                                                           "Mbg_Maliyat_BahBim_Az,\r\n" +
                                                           "Darsad_Maliyat_BahBim,\r\n" +
                                                           "ID_tbl_TarafHesab_BahBim,\r\n" +
                                                           "P_User_BahBim,\r\n" +
                                                           "P_Sh_BahBim,\r\n" +

                                                           "Cd_Moen_DarAmadBascol,\r\n" +
                                                           "Cd_Tafsl_DarAmadBascol,\r\n" +
                                                           "Name_tbl_Hesab_DarAmadBascol,\r\n" +
                                                           "ID_tbl_Hesab_DarAmadBascol,\r\n" +
                                                           "Mbg_DarAmadBascol,\r\n" +
                                                           "Mbg_DarAmadBascol_Az,\r\n" +
                                                           "Mbg_Maliyat_DarAmadBascol,\r\n" +
                                                           "Mbg_Maliyat_DarAmadBascol_Az,\r\n" +
                                                           "Darsad_Maliyat_DarAmadBascol,\r\n" +
                                                           "Cd_Moen_BahBascol,\r\n" +
                                                           "Cd_Tafsl_BahBascol,\r\n" +
                                                           "Name_tbl_Hesab_BahBascol,\r\n" +
                                                           "ID_tbl_Hesab_BahBascol,\r\n" +
                                                           "Mbg_BahBascol,\r\n" +
                                                           "Mbg_BahBascol_Az,\r\n" +
                                                           "Mbg_Maliyat_BahBascol,\r\n" +
                                                           "Mbg_Maliyat_BahBascol_Az,\r\n" +
                                                           "Darsad_Maliyat_BahBascol,\r\n" +
                                                           "ID_tbl_TarafHesab_BahBascol,\r\n" +
                                                           "P_User_BahBascol,\r\n" +
                                                           "P_Sh_BahBascol,\r\n" +

                                                           "Cd_Moen_DarAmadSayer,\r\n" +
                                                           "Cd_Tafsl_DarAmadSayer,\r\n" +
                                                           "Name_tbl_Hesab_DarAmadSayer,\r\n" +
                                                           "ID_tbl_Hesab_DarAmadSayer,\r\n" +
                                                           "Mbg_DarAmadSayer,\r\n" +
                                                           "Mbg_DarAmadSayer_Az,\r\n" +
                                                           "Mbg_Maliyat_DarAmadSayer,\r\n" +
                                                           "Mbg_Maliyat_DarAmadSayer_Az,\r\n" +
                                                           "Darsad_Maliyat_DarAmadSayer,\r\n" +
                                                           "Cd_Moen_BahSayer,\r\n" +
                                                           "Cd_Tafsl_BahSayer,\r\n" +
                                                           "Name_tbl_Hesab_BahSayer,\r\n" +
                                                           "ID_tbl_Hesab_BahSayer,\r\n" +
                                                           "Mbg_BahSayer,\r\n" +
                                                           "Mbg_BahSayer_Az,\r\n" +
                                                           "Mbg_Maliyat_BahSayer,\r\n" +
                                                           "Mbg_Maliyat_BahSayer_Az,\r\n" +
                                                           "Darsad_Maliyat_BahSayer,\r\n" +
                                                           "ID_tbl_TarafHesab_BahSayer,\r\n" +
                                                           "P_User_BahSayer,\r\n" +
                                                           "P_Sh_BahSayer)  \r\n" +

                                                           "values(@_ID_tbl_Comp_Barbari,\r\n" +
                                                           "@_ID_tbl_Khod,\r\n" +
                                                           "@_N_Barname,\r\n" +
                                                           "@_Dt_Barname,\r\n" +
                                                           "@_Tm_Barname,\r\n" +
                                                           "@_Tm_Barname1,\r\n" +
                                                           "@_Dc_Barname,\r\n" +
                                                           "@_Nam_Taraf_Barname,\r\n" +
                                                           "@_Nationalid_Taraf_Barname,\r\n" +
                                                           "@_Tell_Taraf_Barname,\r\n" +
                                                           "@_Address_Taraf_Barname,\r\n" +
                                                           "@_Vz_Khali,\r\n" +
                                                           "@_Vz_Por,\r\n" +
                                                           "@_Vz_Tozin,\r\n" +
                                                           "@_Vz_DsK,\r\n" +
                                                           "@_Vz_MgK,\r\n" +
                                                           "@_Vz_Khales, \r\n" +
                                                           "@_ID_tbl_F, \r\n" +
                                                           "@_Type_tbl_F, \r\n" +
                                                            "@_ID_tbl_SalMaly, \r\n" +
                                                            "@_ID_tbl_Users,\r\n" +
                                                            "@_Dt_Up,\r\n" +
                                                            "@_Tm_Up,\r\n" +
                                                            "@_ID_tbl_Users_Up,\r\n" +

                                                           "@_Cd_Moen_DarAmadKeraye,\r\n" +
                                                           "@_Cd_Tafsl_DarAmadKeraye,\r\n" +
                                                           "@_Name_tbl_Hesab_DarAmadKeraye,\r\n" +
                                                           "@_ID_tbl_Hesab_DarAmadKeraye,\r\n" +
                                                           "@_Mbg_DarAmadKeraye,\r\n" +
                                                           "@_Mbg_DarAmadKeraye_Az,\r\n" +
                                                           "@_Mbg_Maliyat_DarAmadKeraye,\r\n" +
                                                           "@_Mbg_Maliyat_DarAmadKeraye_Az,\r\n" +
                                                           "@_Darsad_Maliyat_DarAmadKeraye,\r\n" +
                                                           "@_Cd_Moen_BahKeraye,\r\n" +
                                                           "@_Cd_Tafsl_BahKeraye,\r\n" +
                                                           "@_Name_tbl_Hesab_BahKeraye,\r\n" +
                                                           "@_ID_tbl_Hesab_BahKeraye,\r\n" +
                                                           "@_Mbg_BahKeraye,\r\n" +
                                                           "@_Mbg_BahKeraye_Az,\r\n" +
                                                           "@_Mbg_Maliyat_BahKeraye,\r\n" +
                                                           "@_Mbg_Maliyat_BahKeraye_Az,\r\n" +
                                                           "@_Darsad_Maliyat_BahKeraye,\r\n" +
                                                           "@_ID_tbl_TarafHesab_BahKeraye,\r\n" +
                                                           "@_P_User_BahKeraye,\r\n" +
                                                           "@_P_Sh_BahKeraye,\r\n" +

                                                           "@_Cd_Moen_DarAmadBim,\r\n" +
                                                           "@_Cd_Tafsl_DarAmadBim,\r\n" +
                                                           "@_Name_tbl_Hesab_DarAmadBim,\r\n" +
                                                           "@_ID_tbl_Hesab_DarAmadBim,\r\n" +
                                                           "@_Mbg_DarAmadBim,\r\n" +
                                                           "@_Mbg_DarAmadBim_Az,\r\n" +
                                                           "@_Mbg_Maliyat_DarAmadBim,\r\n" +
                                                           "@_Mbg_Maliyat_DarAmadBim_Az,\r\n" +
                                                           "@_Darsad_Maliyat_DarAmadBim,\r\n" +
                                                           "@_Cd_Moen_BahBim,\r\n" +
                                                           "@_Cd_Tafsl_BahBim,\r\n" +
                                                           "@_Name_tbl_Hesab_BahBim,\r\n" +
                                                           "@_ID_tbl_Hesab_BahBim,\r\n" +
                                                           "@_Mbg_BahBim,\r\n" +
                                                           "@_Mbg_BahBim_Az,\r\n" +
                                                           "@_Mbg_Maliyat_BahBim,\r\n" +
                                                           "@_Mbg_Maliyat_BahBim_Az,\r\n" +
                                                           "@_Darsad_Maliyat_BahBim,\r\n" +
                                                           "@_ID_tbl_TarafHesab_BahBim,\r\n" +
                                                           "@_P_User_BahBim,\r\n" +
                                                           "@_P_Sh_BahBim,\r\n" +

                                                           "@_Cd_Moen_DarAmadBascol,\r\n" +
                                                           "@_Cd_Tafsl_DarAmadBascol,\r\n" +
                                                           "@_Name_tbl_Hesab_DarAmadBascol,\r\n" +
                                                           "@_ID_tbl_Hesab_DarAmadBascol,\r\n" +
                                                           "@_Mbg_DarAmadBascol,\r\n" +
                                                           "@_Mbg_DarAmadBascol_Az,\r\n" +
                                                           "@_Mbg_Maliyat_DarAmadBascol,\r\n" +
                                                           "@_Mbg_Maliyat_DarAmadBascol_Az,\r\n" +
                                                           "@_Darsad_Maliyat_DarAmadBascol,\r\n" +
                                                           "@_Cd_Moen_BahBascol,\r\n" +
                                                           "@_Cd_Tafsl_BahBascol,\r\n" +
                                                           "@_Name_tbl_Hesab_BahBascol,\r\n" +
                                                           "@_ID_tbl_Hesab_BahBascol,\r\n" +
                                                           "@_Mbg_BahBascol,\r\n" +
                                                           "@_Mbg_BahBascol_Az,\r\n" +
                                                           "@_Mbg_Maliyat_BahBascol,\r\n" +
                                                           "@_Mbg_Maliyat_BahBascol_Az,\r\n" +
                                                           "@_Darsad_Maliyat_BahBascol,\r\n" +
                                                           "@_ID_tbl_TarafHesab_BahBascol,\r\n" +
                                                           "@_P_User_BahBascol,\r\n" +
                                                           "@_P_Sh_BahBascol,\r\n" +

                                                           "@_Cd_Moen_DarAmadSayer,\r\n" +
                                                           "@_Cd_Tafsl_DarAmadSayer,\r\n" +
                                                           "@_Name_tbl_Hesab_DarAmadSayer,\r\n" +
                                                           "@_ID_tbl_Hesab_DarAmadSayer,\r\n" +
                                                           "@_Mbg_DarAmadSayer,\r\n" +
                                                           "@_Mbg_DarAmadSayer_Az,\r\n" +
                                                           "@_Mbg_Maliyat_DarAmadSayer,\r\n" +
                                                           "@_Mbg_Maliyat_DarAmadSayer_Az,\r\n" +
                                                           "@_Darsad_Maliyat_DarAmadSayer,\r\n" +
                                                           "@_Cd_Moen_BahSayer,\r\n" +
                                                           "@_Cd_Tafsl_BahSayer,\r\n" +
                                                           "@_Name_tbl_Hesab_BahSayer,\r\n" +
                                                           "@_ID_tbl_Hesab_BahSayer,\r\n" +
                                                           "@_Mbg_BahSayer,\r\n" +
                                                           "@_Mbg_BahSayer_Az,\r\n" +
                                                           "@_Mbg_Maliyat_BahSayer,\r\n" +
                                                           "@_Mbg_Maliyat_BahSayer_Az,\r\n" +
                                                           "@_Darsad_Maliyat_BahSayer,\r\n" +
                                                           "@_ID_tbl_TarafHesab_BahSayer,\r\n" +
                                                           "@_P_User_BahSayer,\r\n" +
                                                           "@_P_Sh_BahSayer)";



                // AddWithValue takes a name and a value, so the SqlDbType passed second is only an
                // initial value, and the .Value assignment replaces it at once. The parameter type
                // is then inferred from the field's own CLR type: an int field goes as int, a long
                // as bigint, a string as nvarchar.
                cmd1.Parameters.AddWithValue("_ID_tbl_Comp_Barbari", SqlDbType.Int).Value = _ID_tbl_Comp_Barbari;
                cmd1.Parameters.AddWithValue("_ID_tbl_Khod", SqlDbType.Int).Value = _ID_tbl_Khod;
                cmd1.Parameters.AddWithValue("_N_Barname", SqlDbType.NVarChar).Value = _N_Barname;
                cmd1.Parameters.AddWithValue("_Dt_Barname", SqlDbType.NVarChar).Value = _Dt_Barname;
                cmd1.Parameters.AddWithValue("_Tm_Barname", SqlDbType.NVarChar).Value = _Tm_Barname;
                cmd1.Parameters.AddWithValue("_Tm_Barname1", SqlDbType.NVarChar).Value = _Tm_Barname1;
                cmd1.Parameters.AddWithValue("_Dc_Barname", SqlDbType.NVarChar).Value = _Dc_Barname;
                cmd1.Parameters.AddWithValue("_Nam_Taraf_Barname", SqlDbType.NVarChar).Value = _Nam_Taraf_Barname;
                cmd1.Parameters.AddWithValue("_Nationalid_Taraf_Barname", SqlDbType.NVarChar).Value = _Nationalid_Taraf_Barname;
                cmd1.Parameters.AddWithValue("_Tell_Taraf_Barname", SqlDbType.NVarChar).Value = _Tell_Taraf_Barname;
                cmd1.Parameters.AddWithValue("_Address_Taraf_Barname", SqlDbType.NVarChar).Value = _Address_Taraf_Barname;
                // The double weights go through the same inference, so the server receives the
                // double value itself. No rounding happens in this class.
                cmd1.Parameters.AddWithValue("_Vz_Khali", SqlDbType.Decimal).Value = _Vz_Khali;
                cmd1.Parameters.AddWithValue("_Vz_Por", SqlDbType.Decimal).Value = _Vz_Por;
                cmd1.Parameters.AddWithValue("_Vz_Tozin", SqlDbType.Decimal).Value = _Vz_Tozin;
                cmd1.Parameters.AddWithValue("_Vz_DsK", SqlDbType.Decimal).Value = _Vz_DsK;
                cmd1.Parameters.AddWithValue("_Vz_MgK", SqlDbType.Decimal).Value = _Vz_MgK;
                cmd1.Parameters.AddWithValue("_Vz_Khales", SqlDbType.Decimal).Value = _Vz_Khales;
                // _ID_tbl_F and _Type_tbl_F are written only at insert time. Later they serve as
                // the match keys of Delete_BY_Id_TypeTaransaction.
                cmd1.Parameters.AddWithValue("_ID_tbl_F", SqlDbType.BigInt).Value = _ID_tbl_F;
                cmd1.Parameters.AddWithValue("_Type_tbl_F", SqlDbType.NVarChar).Value = _Type_tbl_F;
                // The ID_tbl_SalMaly column takes GlobalVars.Global_ID_tbl_SalMaly rather than the
                // _ID_tbl_SalMaly field, so the row is stored under whatever value is global at
                // the moment of the call.
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;
                // Unless the caller set them, the stamp fields still hold their defaults here,
                // giving an empty Dt_Up and Tm_Up and ID_tbl_Users_Up 0.
                cmd1.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
                cmd1.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = _ID_tbl_Users_Up;

                //Hesab DarAmad Keraye
                //*********************
                cmd1.Parameters.AddWithValue("_Cd_Moen_DarAmadKeraye", SqlDbType.NVarChar).Value = _Cd_Moen_DarAmadKeraye;
                // The DarAmadKeraye parameters mirror the field block one to one. Because these
                // strings default to empty text, none of them is null unless a caller assigns
                // null.
                cmd1.Parameters.AddWithValue("_Cd_Tafsl_DarAmadKeraye", SqlDbType.NVarChar).Value = _Cd_Tafsl_DarAmadKeraye;
                cmd1.Parameters.AddWithValue("_Name_tbl_Hesab_DarAmadKeraye", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_DarAmadKeraye;
                // The account ID goes as a long, and a value of 0 stays 0 rather than becoming
                // NULL.
                cmd1.Parameters.AddWithValue("_ID_tbl_Hesab_DarAmadKeraye", SqlDbType.BigInt).Value = _ID_tbl_Hesab_DarAmadKeraye;
                cmd1.Parameters.AddWithValue("_Mbg_DarAmadKeraye", SqlDbType.Decimal).Value = _Mbg_DarAmadKeraye;
                cmd1.Parameters.AddWithValue("_Mbg_DarAmadKeraye_Az", SqlDbType.Decimal).Value = _Mbg_DarAmadKeraye_Az;
                cmd1.Parameters.AddWithValue("_Mbg_Maliyat_DarAmadKeraye", SqlDbType.Decimal).Value = _Mbg_Maliyat_DarAmadKeraye;
                cmd1.Parameters.AddWithValue("_Mbg_Maliyat_DarAmadKeraye_Az", SqlDbType.Decimal).Value = _Mbg_Maliyat_DarAmadKeraye_Az;
                cmd1.Parameters.AddWithValue("_Darsad_Maliyat_DarAmadKeraye", SqlDbType.Decimal).Value = _Darsad_Maliyat_DarAmadKeraye;

                //Hesab Bahaye Keraye
                //*********************
                cmd1.Parameters.AddWithValue("_Cd_Moen_BahKeraye", SqlDbType.NVarChar).Value = _Cd_Moen_BahKeraye;
                // The BahKeraye strings have no default, so each must have been assigned before
                // execution reaches this point.
                cmd1.Parameters.AddWithValue("_Cd_Tafsl_BahKeraye", SqlDbType.NVarChar).Value = _Cd_Tafsl_BahKeraye;
                cmd1.Parameters.AddWithValue("_Name_tbl_Hesab_BahKeraye", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_BahKeraye;
                cmd1.Parameters.AddWithValue("_ID_tbl_Hesab_BahKeraye", SqlDbType.BigInt).Value = _ID_tbl_Hesab_BahKeraye;
                cmd1.Parameters.AddWithValue("_Mbg_BahKeraye", SqlDbType.Decimal).Value = _Mbg_BahKeraye;
                cmd1.Parameters.AddWithValue("_Mbg_BahKeraye_Az", SqlDbType.Decimal).Value = _Mbg_BahKeraye_Az;
                cmd1.Parameters.AddWithValue("_Mbg_Maliyat_BahKeraye", SqlDbType.Decimal).Value = _Mbg_Maliyat_BahKeraye;
                cmd1.Parameters.AddWithValue("_Mbg_Maliyat_BahKeraye_Az", SqlDbType.Decimal).Value = _Mbg_Maliyat_BahKeraye_Az;
                cmd1.Parameters.AddWithValue("_Darsad_Maliyat_BahKeraye", SqlDbType.Decimal).Value = _Darsad_Maliyat_BahKeraye;
                // A zero ID is bound as SqlInt64.Null, so the column receives NULL instead of 0;
                // for example, 0 stores NULL while 41 stores 41. The test is for exactly 0, so a
                // negative value is written as that number.
                if (_ID_tbl_TarafHesab_BahKeraye == 0)
                    cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab_BahKeraye", SqlInt64.Null);
                else
                    cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab_BahKeraye", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab_BahKeraye;
                // The bool flags become bit values, false as 0 and true as 1.
                cmd1.Parameters.AddWithValue("_P_User_BahKeraye", SqlDbType.Bit).Value = _P_User_BahKeraye;
                cmd1.Parameters.AddWithValue("_P_Sh_BahKeraye", SqlDbType.Bit).Value = _P_Sh_BahKeraye;


                //Hesab DarAmad Bim
                //*********************
                cmd1.Parameters.AddWithValue("_Cd_Moen_DarAmadBim", SqlDbType.NVarChar).Value = _Cd_Moen_DarAmadBim;
                // The DarAmadBim parameters are bound exactly like those of DarAmadKeraye, with
                // the same empty-text and zero defaults.
                cmd1.Parameters.AddWithValue("_Cd_Tafsl_DarAmadBim", SqlDbType.NVarChar).Value = _Cd_Tafsl_DarAmadBim;
                cmd1.Parameters.AddWithValue("_Name_tbl_Hesab_DarAmadBim", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_DarAmadBim;
                cmd1.Parameters.AddWithValue("_ID_tbl_Hesab_DarAmadBim", SqlDbType.BigInt).Value = _ID_tbl_Hesab_DarAmadBim;
                cmd1.Parameters.AddWithValue("_Mbg_DarAmadBim", SqlDbType.Decimal).Value = _Mbg_DarAmadBim;
                cmd1.Parameters.AddWithValue("_Mbg_DarAmadBim_Az", SqlDbType.Decimal).Value = _Mbg_DarAmadBim_Az;
                cmd1.Parameters.AddWithValue("_Mbg_Maliyat_DarAmadBim", SqlDbType.Decimal).Value = _Mbg_Maliyat_DarAmadBim;
                cmd1.Parameters.AddWithValue("_Mbg_Maliyat_DarAmadBim_Az", SqlDbType.Decimal).Value = _Mbg_Maliyat_DarAmadBim_Az;
                cmd1.Parameters.AddWithValue("_Darsad_Maliyat_DarAmadBim", SqlDbType.Decimal).Value = _Darsad_Maliyat_DarAmadBim;

                //Hesab Bahaye Bim
                //*********************
                cmd1.Parameters.AddWithValue("_Cd_Moen_BahBim", SqlDbType.NVarChar).Value = _Cd_Moen_BahBim;
                // The BahBim strings start as null like the BahKeraye ones and must be set by now.
                cmd1.Parameters.AddWithValue("_Cd_Tafsl_BahBim", SqlDbType.NVarChar).Value = _Cd_Tafsl_BahBim;
                cmd1.Parameters.AddWithValue("_Name_tbl_Hesab_BahBim", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_BahBim;
                cmd1.Parameters.AddWithValue("_ID_tbl_Hesab_BahBim", SqlDbType.BigInt).Value = _ID_tbl_Hesab_BahBim;
                cmd1.Parameters.AddWithValue("_Mbg_BahBim", SqlDbType.Decimal).Value = _Mbg_BahBim;
                cmd1.Parameters.AddWithValue("_Mbg_BahBim_Az", SqlDbType.Decimal).Value = _Mbg_BahBim_Az;
                cmd1.Parameters.AddWithValue("_Mbg_Maliyat_BahBim", SqlDbType.Decimal).Value = _Mbg_Maliyat_BahBim;
                cmd1.Parameters.AddWithValue("_Mbg_Maliyat_BahBim_Az", SqlDbType.Decimal).Value = _Mbg_Maliyat_BahBim_Az;
                cmd1.Parameters.AddWithValue("_Darsad_Maliyat_BahBim", SqlDbType.Decimal).Value = _Darsad_Maliyat_BahBim;
                // Same rule: _ID_tbl_TarafHesab_BahBim of 0 stores NULL, and any other value is
                // stored as it is.
                if (_ID_tbl_TarafHesab_BahBim == 0)
                    cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab_BahBim", SqlInt64.Null);
                else
                    cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab_BahBim", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab_BahBim;
                cmd1.Parameters.AddWithValue("_P_User_BahBim", SqlDbType.Bit).Value = _P_User_BahBim;
                cmd1.Parameters.AddWithValue("_P_Sh_BahBim", SqlDbType.Bit).Value = _P_Sh_BahBim;



                //Hesab DarAmad Bascol
                //*********************
                cmd1.Parameters.AddWithValue("_Cd_Moen_DarAmadBascol", SqlDbType.NVarChar).Value = _Cd_Moen_DarAmadBascol;
                // The DarAmadBascol parameters follow the same one-to-one binding.
                cmd1.Parameters.AddWithValue("_Cd_Tafsl_DarAmadBascol", SqlDbType.NVarChar).Value = _Cd_Tafsl_DarAmadBascol;
                cmd1.Parameters.AddWithValue("_Name_tbl_Hesab_DarAmadBascol", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_DarAmadBascol;
                cmd1.Parameters.AddWithValue("_ID_tbl_Hesab_DarAmadBascol", SqlDbType.BigInt).Value = _ID_tbl_Hesab_DarAmadBascol;
                cmd1.Parameters.AddWithValue("_Mbg_DarAmadBascol", SqlDbType.Decimal).Value = _Mbg_DarAmadBascol;
                cmd1.Parameters.AddWithValue("_Mbg_DarAmadBascol_Az", SqlDbType.Decimal).Value = _Mbg_DarAmadBascol_Az;
                cmd1.Parameters.AddWithValue("_Mbg_Maliyat_DarAmadBascol", SqlDbType.Decimal).Value = _Mbg_Maliyat_DarAmadBascol;
                cmd1.Parameters.AddWithValue("_Mbg_Maliyat_DarAmadBascol_Az", SqlDbType.Decimal).Value = _Mbg_Maliyat_DarAmadBascol_Az;
                cmd1.Parameters.AddWithValue("_Darsad_Maliyat_DarAmadBascol", SqlDbType.Decimal).Value = _Darsad_Maliyat_DarAmadBascol;

                //Hesab Bahaye Bascol
                //*********************
                cmd1.Parameters.AddWithValue("_Cd_Moen_BahBascol", SqlDbType.NVarChar).Value = _Cd_Moen_BahBascol;
                // The BahBascol strings have no default and rely on the caller having set them.
                cmd1.Parameters.AddWithValue("_Cd_Tafsl_BahBascol", SqlDbType.NVarChar).Value = _Cd_Tafsl_BahBascol;
                cmd1.Parameters.AddWithValue("_Name_tbl_Hesab_BahBascol", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_BahBascol;
                cmd1.Parameters.AddWithValue("_ID_tbl_Hesab_BahBascol", SqlDbType.BigInt).Value = _ID_tbl_Hesab_BahBascol;
                cmd1.Parameters.AddWithValue("_Mbg_BahBascol", SqlDbType.Decimal).Value = _Mbg_BahBascol;
                cmd1.Parameters.AddWithValue("_Mbg_BahBascol_Az", SqlDbType.Decimal).Value = _Mbg_BahBascol_Az;
                cmd1.Parameters.AddWithValue("_Mbg_Maliyat_BahBascol", SqlDbType.Decimal).Value = _Mbg_Maliyat_BahBascol;
                cmd1.Parameters.AddWithValue("_Mbg_Maliyat_BahBascol_Az", SqlDbType.Decimal).Value = _Mbg_Maliyat_BahBascol_Az;
                cmd1.Parameters.AddWithValue("_Darsad_Maliyat_BahBascol", SqlDbType.Decimal).Value = _Darsad_Maliyat_BahBascol;
                // A zero _ID_tbl_TarafHesab_BahBascol becomes NULL here; any non-zero value is
                // bound as a long.
                if (_ID_tbl_TarafHesab_BahBascol == 0)
                    cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab_BahBascol", SqlInt64.Null);
                else
                    cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab_BahBascol", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab_BahBascol;
                cmd1.Parameters.AddWithValue("_P_User_BahBascol", SqlDbType.Bit).Value = _P_User_BahBascol;
                cmd1.Parameters.AddWithValue("_P_Sh_BahBascol", SqlDbType.Bit).Value = _P_Sh_BahBascol;

                //Hesab DarAmad Sayer
                //*********************
                cmd1.Parameters.AddWithValue("_Cd_Moen_DarAmadSayer", SqlDbType.NVarChar).Value = _Cd_Moen_DarAmadSayer;
                // The DarAmadSayer parameters are the last income-style block and use the same
                // defaults.
                cmd1.Parameters.AddWithValue("_Cd_Tafsl_DarAmadSayer", SqlDbType.NVarChar).Value = _Cd_Tafsl_DarAmadSayer;
                cmd1.Parameters.AddWithValue("_Name_tbl_Hesab_DarAmadSayer", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_DarAmadSayer;
                cmd1.Parameters.AddWithValue("_ID_tbl_Hesab_DarAmadSayer", SqlDbType.BigInt).Value = _ID_tbl_Hesab_DarAmadSayer;
                cmd1.Parameters.AddWithValue("_Mbg_DarAmadSayer", SqlDbType.Decimal).Value = _Mbg_DarAmadSayer;
                cmd1.Parameters.AddWithValue("_Mbg_DarAmadSayer_Az", SqlDbType.Decimal).Value = _Mbg_DarAmadSayer_Az;
                cmd1.Parameters.AddWithValue("_Mbg_Maliyat_DarAmadSayer", SqlDbType.Decimal).Value = _Mbg_Maliyat_DarAmadSayer;
                cmd1.Parameters.AddWithValue("_Mbg_Maliyat_DarAmadSayer_Az", SqlDbType.Decimal).Value = _Mbg_Maliyat_DarAmadSayer_Az;
                cmd1.Parameters.AddWithValue("_Darsad_Maliyat_DarAmadSayer", SqlDbType.Decimal).Value = _Darsad_Maliyat_DarAmadSayer;

                //Hesab Bahaye Sayer
                //*********************
                cmd1.Parameters.AddWithValue("_Cd_Moen_BahSayer", SqlDbType.NVarChar).Value = _Cd_Moen_BahSayer;
                // The BahSayer strings have no default and must be set by now.
                cmd1.Parameters.AddWithValue("_Cd_Tafsl_BahSayer", SqlDbType.NVarChar).Value = _Cd_Tafsl_BahSayer;
                cmd1.Parameters.AddWithValue("_Name_tbl_Hesab_BahSayer", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_BahSayer;
                cmd1.Parameters.AddWithValue("_ID_tbl_Hesab_BahSayer", SqlDbType.BigInt).Value = _ID_tbl_Hesab_BahSayer;
                cmd1.Parameters.AddWithValue("_Mbg_BahSayer", SqlDbType.Decimal).Value = _Mbg_BahSayer;
                cmd1.Parameters.AddWithValue("_Mbg_BahSayer_Az", SqlDbType.Decimal).Value = _Mbg_BahSayer_Az;
                cmd1.Parameters.AddWithValue("_Mbg_Maliyat_BahSayer", SqlDbType.Decimal).Value = _Mbg_Maliyat_BahSayer;
                cmd1.Parameters.AddWithValue("_Mbg_Maliyat_BahSayer_Az", SqlDbType.Decimal).Value = _Mbg_Maliyat_BahSayer_Az;
                cmd1.Parameters.AddWithValue("_Darsad_Maliyat_BahSayer", SqlDbType.Decimal).Value = _Darsad_Maliyat_BahSayer;
                // Last zero-to-NULL conversion of the insert, matching the other three Bah blocks.
                if (_ID_tbl_TarafHesab_BahSayer == 0)
                    cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab_BahSayer", SqlInt64.Null);
                else
                    cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab_BahSayer", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab_BahSayer;
                cmd1.Parameters.AddWithValue("_P_User_BahSayer", SqlDbType.Bit).Value = _P_User_BahSayer;
                cmd1.Parameters.AddWithValue("_P_Sh_BahSayer", SqlDbType.Bit).Value = _P_Sh_BahSayer;



                // docommand1 runs the text on cmd1 with the parameters just added, and its boolean
                // result is passed straight through. The parameters are cleared on both outcomes
                // so the shared cmd1 starts empty for the next statement; otherwise that statement
                // would see these parameters next to its own.
                if (docommand1(Str))
                {
                    // Clearing before the return matters because every write method here and
                    // select_Taransaction all work through the same cmd1.
                    cmd1.Parameters.Clear();
                    return true;
                }
                else
                {
                    // A false result from docommand1 still clears the parameters, so the caller
                    // can retry or run another statement on cmd1.
                    cmd1.Parameters.Clear();
                    return false;
                }

            }
            catch (Exception)
            {
                // Any exception, whether thrown while adding parameters or by docommand1, becomes
                // false with no message, so the caller only learns that the insert did not
                // succeed.
                return false;
            }
        }
        /// <summary>
        /// Overwrites one row, chosen by _ID_tbl_Barname alone, with the current field values;
        /// unlike Update_LastUp_Taransaction it does not filter on ID_tbl_SalMaly. ID_tbl_F,
        /// Type_tbl_F, ID_tbl_SalMaly and ID_tbl_Users are left out of the SET list, so they keep
        /// their inserted values. Like the insert, it relies on cmd1 being ready and returns false
        /// on any exception; whether a missing row counts as failure depends on docommand1.
        /// </summary>
        public bool Update_Taransaction()
        {
            try
            {
                // Each SET item pairs a column with its own @_ placeholder. The last item has no
                // trailing comma before the WHERE clause, so appending a column at the end also
                // means adding a comma to the current last item.
                string Str = "update tbl_Barname set ID_tbl_Comp_Barbari=@_ID_tbl_Comp_Barbari,\r\n" +
                                                           "ID_tbl_Khod=@_ID_tbl_Khod,\r\n" +
                                                           "N_Barname=@_N_Barname,\r\n" +
                                                           "Dt_Barname=@_Dt_Barname,\r\n" +
                                                           "Tm_Barname=@_Tm_Barname,\r\n" +
                                                           "Tm_Barname1=@_Tm_Barname1,\r\n" +
                                                           "Dc_Barname=@_Dc_Barname,\r\n" +
                                                           "Nam_Taraf_Barname=@_Nam_Taraf_Barname,\r\n" +
                                                           "Nationalid_Taraf_Barname=@_Nationalid_Taraf_Barname,\r\n" +
                                                           "Tell_Taraf_Barname=@_Tell_Taraf_Barname,\r\n" +
                                                           "Address_Taraf_Barname=@_Address_Taraf_Barname,\r\n" +
                                                           "Vz_Khali=@_Vz_Khali,\r\n" +
                                                           "Vz_Por=@_Vz_Por,\r\n" +
                                                           "Vz_Tozin=@_Vz_Tozin,\r\n" +
                                                           "Vz_DsK=@_Vz_DsK,\r\n" +
                                                           "Vz_MgK=@_Vz_MgK,\r\n" +
                                                           "Vz_Khales=@_Vz_Khales,\r\n" +
                                                           "Dt_Up=@_Dt_Up,\r\n" +
                                                           "Tm_Up=@_Tm_Up,\r\n" +
                                                           "ID_tbl_Users_Up=@_ID_tbl_Users_Up,\r\n" +

                                                           "Cd_Moen_DarAmadKeraye=@_Cd_Moen_DarAmadKeraye,\r\n" +
                                                           "Cd_Tafsl_DarAmadKeraye=@_Cd_Tafsl_DarAmadKeraye,\r\n" +
                                                           "Name_tbl_Hesab_DarAmadKeraye=@_Name_tbl_Hesab_DarAmadKeraye,\r\n" +
                                                           "ID_tbl_Hesab_DarAmadKeraye=@_ID_tbl_Hesab_DarAmadKeraye,\r\n" +
                                                           "Mbg_DarAmadKeraye=@_Mbg_DarAmadKeraye,\r\n" +
                                                           "Mbg_DarAmadKeraye_Az=@_Mbg_DarAmadKeraye_Az,\r\n" +
                                                           "Mbg_Maliyat_DarAmadKeraye=@_Mbg_Maliyat_DarAmadKeraye,\r\n" +
                                                           "Mbg_Maliyat_DarAmadKeraye_Az=@_Mbg_Maliyat_DarAmadKeraye_Az,\r\n" +
                                                           "Darsad_Maliyat_DarAmadKeraye=@_Darsad_Maliyat_DarAmadKeraye,\r\n" +
                                                           "Cd_Moen_BahKeraye=@_Cd_Moen_BahKeraye,\r\n" +
                                                           "Cd_Tafsl_BahKeraye=@_Cd_Tafsl_BahKeraye,\r\n" +
                                                           "Name_tbl_Hesab_BahKeraye=@_Name_tbl_Hesab_BahKeraye,\r\n" +
                                                           "ID_tbl_Hesab_BahKeraye=@_ID_tbl_Hesab_BahKeraye,\r\n" +
                                                           "Mbg_BahKeraye=@_Mbg_BahKeraye,\r\n" +
                                                           "Mbg_BahKeraye_Az=@_Mbg_BahKeraye_Az,\r\n" +
                                                           "Mbg_Maliyat_BahKeraye=@_Mbg_Maliyat_BahKeraye,\r\n" +
                                                           "Mbg_Maliyat_BahKeraye_Az=@_Mbg_Maliyat_BahKeraye_Az,\r\n" +
                                                           "Darsad_Maliyat_BahKeraye=@_Darsad_Maliyat_BahKeraye,\r\n" +
                                                           "ID_tbl_TarafHesab_BahKeraye=@_ID_tbl_TarafHesab_BahKeraye,\r\n" +
                                                           "P_User_BahKeraye=@_P_User_BahKeraye,\r\n" +
                                                           "P_Sh_BahKeraye=@_P_Sh_BahKeraye,\r\n" +

                                                           "Cd_Moen_DarAmadBim=@_Cd_Moen_DarAmadBim,\r\n" +
                                                           "Cd_Tafsl_DarAmadBim=@_Cd_Tafsl_DarAmadBim,\r\n" +
                                                           "Name_tbl_Hesab_DarAmadBim=@_Name_tbl_Hesab_DarAmadBim,\r\n" +
                                                           "ID_tbl_Hesab_DarAmadBim=@_ID_tbl_Hesab_DarAmadBim,\r\n" +
                                                           "Mbg_DarAmadBim=@_Mbg_DarAmadBim,\r\n" +
                                                           "Mbg_DarAmadBim_Az=@_Mbg_DarAmadBim_Az,\r\n" +
                                                           "Mbg_Maliyat_DarAmadBim=@_Mbg_Maliyat_DarAmadBim,\r\n" +
                                                           "Mbg_Maliyat_DarAmadBim_Az=@_Mbg_Maliyat_DarAmadBim_Az,\r\n" +
                                                           "Darsad_Maliyat_DarAmadBim=@_Darsad_Maliyat_DarAmadBim,\r\n" +
                                                           "Cd_Moen_BahBim=@_Cd_Moen_BahBim,\r\n" +
                                                           "Cd_Tafsl_BahBim=@_Cd_Tafsl_BahBim,\r\n" +
                                                           "Name_tbl_Hesab_BahBim=@_Name_tbl_Hesab_BahBim,\r\n" +
                                                           "ID_tbl_Hesab_BahBim=@_ID_tbl_Hesab_BahBim,\r\n" +
                                                           "Mbg_BahBim=@_Mbg_BahBim,\r\n" +
                                                           "Mbg_BahBim_Az=@_Mbg_BahBim_Az,\r\n" +
                                                           "Mbg_Maliyat_BahBim=@_Mbg_Maliyat_BahBim,\r\n" +
                                                           "Mbg_Maliyat_BahBim_Az=@_Mbg_Maliyat_BahBim_Az,\r\n" +
                                                           "Darsad_Maliyat_BahBim=@_Darsad_Maliyat_BahBim,\r\n" +
                                                           "ID_tbl_TarafHesab_BahBim=@_ID_tbl_TarafHesab_BahBim,\r\n" +
                                                           "P_User_BahBim=@_P_User_BahBim,\r\n" +
                                                           "P_Sh_BahBim=@_P_Sh_BahBim,\r\n" +

                                                           "Cd_Moen_DarAmadBascol=@_Cd_Moen_DarAmadBascol,\r\n" +
                                                           "Cd_Tafsl_DarAmadBascol=@_Cd_Tafsl_DarAmadBascol,\r\n" +
                                                           "Name_tbl_Hesab_DarAmadBascol=@_Name_tbl_Hesab_DarAmadBascol,\r\n" +
                                                           "ID_tbl_Hesab_DarAmadBascol=@_ID_tbl_Hesab_DarAmadBascol,\r\n" +
                                                           "Mbg_DarAmadBascol=@_Mbg_DarAmadBascol,\r\n" +
                                                           "Mbg_DarAmadBascol_Az=@_Mbg_DarAmadBascol_Az,\r\n" +
                                                           "Mbg_Maliyat_DarAmadBascol=@_Mbg_Maliyat_DarAmadBascol,\r\n" +
                                                           "Mbg_Maliyat_DarAmadBascol_Az=@_Mbg_Maliyat_DarAmadBascol_Az,\r\n" +
                                                           "Darsad_Maliyat_DarAmadBascol=@_Darsad_Maliyat_DarAmadBascol,\r\n" +
                                                           "Cd_Moen_BahBascol=@_Cd_Moen_BahBascol,\r\n" +
                                                           "Cd_Tafsl_BahBascol=@_Cd_Tafsl_BahBascol,\r\n" +
                                                           "Name_tbl_Hesab_BahBascol=@_Name_tbl_Hesab_BahBascol,\r\n" +
                                                           "ID_tbl_Hesab_BahBascol=@_ID_tbl_Hesab_BahBascol,\r\n" +
                                                           "Mbg_BahBascol=@_Mbg_BahBascol,\r\n" +
                                                           "Mbg_BahBascol_Az=@_Mbg_BahBascol_Az,\r\n" +
                                                           "Mbg_Maliyat_BahBascol=@_Mbg_Maliyat_BahBascol,\r\n" +
                                                           "Mbg_Maliyat_BahBascol_Az=@_Mbg_Maliyat_BahBascol_Az,\r\n" +
                                                           "Darsad_Maliyat_BahBascol=@_Darsad_Maliyat_BahBascol,\r\n" +
                                                           "ID_tbl_TarafHesab_BahBascol=@_ID_tbl_TarafHesab_BahBascol,\r\n" +
                                                           "P_User_BahBascol=@_P_User_BahBascol,\r\n" +
                                                           "P_Sh_BahBascol=@_P_Sh_BahBascol,\r\n" +

                                                           "Cd_Moen_DarAmadSayer=@_Cd_Moen_DarAmadSayer,\r\n" +
                                                           "Cd_Tafsl_DarAmadSayer=@_Cd_Tafsl_DarAmadSayer,\r\n" +
                                                           "Name_tbl_Hesab_DarAmadSayer=@_Name_tbl_Hesab_DarAmadSayer,\r\n" +
                                                           "ID_tbl_Hesab_DarAmadSayer=@_ID_tbl_Hesab_DarAmadSayer,\r\n" +
                                                           "Mbg_DarAmadSayer=@_Mbg_DarAmadSayer,\r\n" +
                                                           "Mbg_DarAmadSayer_Az=@_Mbg_DarAmadSayer_Az,\r\n" +
                                                           "Mbg_Maliyat_DarAmadSayer=@_Mbg_Maliyat_DarAmadSayer,\r\n" +
                                                           "Mbg_Maliyat_DarAmadSayer_Az=@_Mbg_Maliyat_DarAmadSayer_Az,\r\n" +
                                                           "Darsad_Maliyat_DarAmadSayer=@_Darsad_Maliyat_DarAmadSayer,\r\n" +
                                                           "Cd_Moen_BahSayer=@_Cd_Moen_BahSayer,\r\n" +
                                                           "Cd_Tafsl_BahSayer=@_Cd_Tafsl_BahSayer,\r\n" +
                                                           "Name_tbl_Hesab_BahSayer=@_Name_tbl_Hesab_BahSayer,\r\n" +
                                                           "ID_tbl_Hesab_BahSayer=@_ID_tbl_Hesab_BahSayer,\r\n" +
                                                           "Mbg_BahSayer=@_Mbg_BahSayer,\r\n" +
                                                           "Mbg_BahSayer_Az=@_Mbg_BahSayer_Az,\r\n" +
                                                           "Mbg_Maliyat_BahSayer=@_Mbg_Maliyat_BahSayer,\r\n" +
                                                           "Mbg_Maliyat_BahSayer_Az=@_Mbg_Maliyat_BahSayer_Az,\r\n" +
                                                           "Darsad_Maliyat_BahSayer=@_Darsad_Maliyat_BahSayer,\r\n" +
                                                           "ID_tbl_TarafHesab_BahSayer=@_ID_tbl_TarafHesab_BahSayer,\r\n" +
                                                           "P_User_BahSayer=@_P_User_BahSayer,\r\n" +
                                                           "P_Sh_BahSayer=@_P_Sh_BahSayer\r\n" +
                                                 "where ID_tbl_Barname=@_ID_tbl_Barname";


                // _ID_tbl_Barname only selects the row. It never appears in the SET list, so this
                // method cannot change the key itself.
                cmd1.Parameters.AddWithValue("_ID_tbl_Barname", SqlDbType.BigInt).Value = _ID_tbl_Barname;
                //TblBarname
                //************
                cmd1.Parameters.AddWithValue("_ID_tbl_Comp_Barbari", SqlDbType.Int).Value = _ID_tbl_Comp_Barbari;
                // From here the header parameters match those of the insert, minus ID_tbl_F,
                // Type_tbl_F, ID_tbl_SalMaly and ID_tbl_Users, which the SET list does not name.
                cmd1.Parameters.AddWithValue("_ID_tbl_Khod", SqlDbType.Int).Value = _ID_tbl_Khod;
                cmd1.Parameters.AddWithValue("_N_Barname", SqlDbType.NVarChar).Value = _N_Barname;
                cmd1.Parameters.AddWithValue("_Dt_Barname", SqlDbType.NVarChar).Value = _Dt_Barname;
                cmd1.Parameters.AddWithValue("_Tm_Barname", SqlDbType.NVarChar).Value = _Tm_Barname;
                cmd1.Parameters.AddWithValue("_Tm_Barname1", SqlDbType.NVarChar).Value = _Tm_Barname1;
                cmd1.Parameters.AddWithValue("_Dc_Barname", SqlDbType.NVarChar).Value = _Dc_Barname;
                cmd1.Parameters.AddWithValue("_Nam_Taraf_Barname", SqlDbType.NVarChar).Value = _Nam_Taraf_Barname;
                cmd1.Parameters.AddWithValue("_Nationalid_Taraf_Barname", SqlDbType.NVarChar).Value = _Nationalid_Taraf_Barname;
                cmd1.Parameters.AddWithValue("_Tell_Taraf_Barname", SqlDbType.NVarChar).Value = _Tell_Taraf_Barname;
                cmd1.Parameters.AddWithValue("_Address_Taraf_Barname", SqlDbType.NVarChar).Value = _Address_Taraf_Barname;
                cmd1.Parameters.AddWithValue("_Vz_Khali", SqlDbType.Decimal).Value = _Vz_Khali;
                cmd1.Parameters.AddWithValue("_Vz_Por", SqlDbType.Decimal).Value = _Vz_Por;
                cmd1.Parameters.AddWithValue("_Vz_Tozin", SqlDbType.Decimal).Value = _Vz_Tozin;
                cmd1.Parameters.AddWithValue("_Vz_DsK", SqlDbType.Decimal).Value = _Vz_DsK;
                cmd1.Parameters.AddWithValue("_Vz_MgK", SqlDbType.Decimal).Value = _Vz_MgK;
                cmd1.Parameters.AddWithValue("_Vz_Khales", SqlDbType.Decimal).Value = _Vz_Khales;
                // The stamp comes from the fields, so the caller must set _Dt_Up, _Tm_Up and
                // _ID_tbl_Users_Up before calling. If they are left at their defaults, the row is
                // re-stamped with empty text and 0, which Chek_AllReady_Updated then accepts as
                // never stamped.
                cmd1.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
                cmd1.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = _ID_tbl_Users_Up;

                //Hesab DarAmad Keraye
                //*********************
                cmd1.Parameters.AddWithValue("_Cd_Moen_DarAmadKeraye", SqlDbType.NVarChar).Value = _Cd_Moen_DarAmadKeraye;
                // The account blocks below are bound exactly as in Insert_Taransaction, so a
                // column added to one method needs the same parameter in the other.
                cmd1.Parameters.AddWithValue("_Cd_Tafsl_DarAmadKeraye", SqlDbType.NVarChar).Value = _Cd_Tafsl_DarAmadKeraye;
                cmd1.Parameters.AddWithValue("_Name_tbl_Hesab_DarAmadKeraye", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_DarAmadKeraye;
                cmd1.Parameters.AddWithValue("_ID_tbl_Hesab_DarAmadKeraye", SqlDbType.BigInt).Value = _ID_tbl_Hesab_DarAmadKeraye;
                cmd1.Parameters.AddWithValue("_Mbg_DarAmadKeraye", SqlDbType.Decimal).Value = _Mbg_DarAmadKeraye;
                cmd1.Parameters.AddWithValue("_Mbg_DarAmadKeraye_Az", SqlDbType.Decimal).Value = _Mbg_DarAmadKeraye_Az;
                cmd1.Parameters.AddWithValue("_Mbg_Maliyat_DarAmadKeraye", SqlDbType.Decimal).Value = _Mbg_Maliyat_DarAmadKeraye;
                cmd1.Parameters.AddWithValue("_Mbg_Maliyat_DarAmadKeraye_Az", SqlDbType.Decimal).Value = _Mbg_Maliyat_DarAmadKeraye_Az;
                cmd1.Parameters.AddWithValue("_Darsad_Maliyat_DarAmadKeraye", SqlDbType.Decimal).Value = _Darsad_Maliyat_DarAmadKeraye;

                //Hesab Bahaye Keraye
                //*********************
                cmd1.Parameters.AddWithValue("_Cd_Moen_BahKeraye", SqlDbType.NVarChar).Value = _Cd_Moen_BahKeraye;
                // The BahKeraye strings still need non-null values on update, just as on insert.
                cmd1.Parameters.AddWithValue("_Cd_Tafsl_BahKeraye", SqlDbType.NVarChar).Value = _Cd_Tafsl_BahKeraye;
                cmd1.Parameters.AddWithValue("_Name_tbl_Hesab_BahKeraye", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_BahKeraye;
                cmd1.Parameters.AddWithValue("_ID_tbl_Hesab_BahKeraye", SqlDbType.BigInt).Value = _ID_tbl_Hesab_BahKeraye;
                cmd1.Parameters.AddWithValue("_Mbg_BahKeraye", SqlDbType.Decimal).Value = _Mbg_BahKeraye;
                cmd1.Parameters.AddWithValue("_Mbg_BahKeraye_Az", SqlDbType.Decimal).Value = _Mbg_BahKeraye_Az;
                cmd1.Parameters.AddWithValue("_Mbg_Maliyat_BahKeraye", SqlDbType.Decimal).Value = _Mbg_Maliyat_BahKeraye;
                cmd1.Parameters.AddWithValue("_Mbg_Maliyat_BahKeraye_Az", SqlDbType.Decimal).Value = _Mbg_Maliyat_BahKeraye_Az;
                cmd1.Parameters.AddWithValue("_Darsad_Maliyat_BahKeraye", SqlDbType.Decimal).Value = _Darsad_Maliyat_BahKeraye;
                // Zero still maps to NULL on update, so setting the field back to 0 clears a
                // stored value; for example, a row holding 41 ends up holding NULL.
                if (_ID_tbl_TarafHesab_BahKeraye == 0)
                    cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab_BahKeraye", SqlInt64.Null);
                else
                    cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab_BahKeraye", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab_BahKeraye;
                cmd1.Parameters.AddWithValue("_P_User_BahKeraye", SqlDbType.Bit).Value = _P_User_BahKeraye;
                cmd1.Parameters.AddWithValue("_P_Sh_BahKeraye", SqlDbType.Bit).Value = _P_Sh_BahKeraye;


                //Hesab DarAmad Bim
                //*********************
                cmd1.Parameters.AddWithValue("_Cd_Moen_DarAmadBim", SqlDbType.NVarChar).Value = _Cd_Moen_DarAmadBim;
                cmd1.Parameters.AddWithValue("_Cd_Tafsl_DarAmadBim", SqlDbType.NVarChar).Value = _Cd_Tafsl_DarAmadBim;
                cmd1.Parameters.AddWithValue("_Name_tbl_Hesab_DarAmadBim", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_DarAmadBim;
                cmd1.Parameters.AddWithValue("_ID_tbl_Hesab_DarAmadBim", SqlDbType.BigInt).Value = _ID_tbl_Hesab_DarAmadBim;
                cmd1.Parameters.AddWithValue("_Mbg_DarAmadBim", SqlDbType.Decimal).Value = _Mbg_DarAmadBim;
                cmd1.Parameters.AddWithValue("_Mbg_DarAmadBim_Az", SqlDbType.Decimal).Value = _Mbg_DarAmadBim_Az;
                cmd1.Parameters.AddWithValue("_Mbg_Maliyat_DarAmadBim", SqlDbType.Decimal).Value = _Mbg_Maliyat_DarAmadBim;
                cmd1.Parameters.AddWithValue("_Mbg_Maliyat_DarAmadBim_Az", SqlDbType.Decimal).Value = _Mbg_Maliyat_DarAmadBim_Az;
                cmd1.Parameters.AddWithValue("_Darsad_Maliyat_DarAmadBim", SqlDbType.Decimal).Value = _Darsad_Maliyat_DarAmadBim;

                //Hesab Bahaye Bim
                //*********************
                cmd1.Parameters.AddWithValue("_Cd_Moen_BahBim", SqlDbType.NVarChar).Value = _Cd_Moen_BahBim;
                cmd1.Parameters.AddWithValue("_Cd_Tafsl_BahBim", SqlDbType.NVarChar).Value = _Cd_Tafsl_BahBim;
                cmd1.Parameters.AddWithValue("_Name_tbl_Hesab_BahBim", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_BahBim;
                cmd1.Parameters.AddWithValue("_ID_tbl_Hesab_BahBim", SqlDbType.BigInt).Value = _ID_tbl_Hesab_BahBim;
                cmd1.Parameters.AddWithValue("_Mbg_BahBim", SqlDbType.Decimal).Value = _Mbg_BahBim;
                cmd1.Parameters.AddWithValue("_Mbg_BahBim_Az", SqlDbType.Decimal).Value = _Mbg_BahBim_Az;
                cmd1.Parameters.AddWithValue("_Mbg_Maliyat_BahBim", SqlDbType.Decimal).Value = _Mbg_Maliyat_BahBim;
                cmd1.Parameters.AddWithValue("_Mbg_Maliyat_BahBim_Az", SqlDbType.Decimal).Value = _Mbg_Maliyat_BahBim_Az;
                cmd1.Parameters.AddWithValue("_Darsad_Maliyat_BahBim", SqlDbType.Decimal).Value = _Darsad_Maliyat_BahBim;
                // The same zero-to-NULL rule applies to _ID_tbl_TarafHesab_BahBim on update.
                if (_ID_tbl_TarafHesab_BahBim == 0)
                    cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab_BahBim", SqlInt64.Null);
                else
                    cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab_BahBim", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab_BahBim;
                cmd1.Parameters.AddWithValue("_P_User_BahBim", SqlDbType.Bit).Value = _P_User_BahBim;
                cmd1.Parameters.AddWithValue("_P_Sh_BahBim", SqlDbType.Bit).Value = _P_Sh_BahBim;



                //Hesab DarAmad Bascol
                //*********************
                cmd1.Parameters.AddWithValue("_Cd_Moen_DarAmadBascol", SqlDbType.NVarChar).Value = _Cd_Moen_DarAmadBascol;
                cmd1.Parameters.AddWithValue("_Cd_Tafsl_DarAmadBascol", SqlDbType.NVarChar).Value = _Cd_Tafsl_DarAmadBascol;
                cmd1.Parameters.AddWithValue("_Name_tbl_Hesab_DarAmadBascol", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_DarAmadBascol;
                cmd1.Parameters.AddWithValue("_ID_tbl_Hesab_DarAmadBascol", SqlDbType.BigInt).Value = _ID_tbl_Hesab_DarAmadBascol;
                cmd1.Parameters.AddWithValue("_Mbg_DarAmadBascol", SqlDbType.Decimal).Value = _Mbg_DarAmadBascol;
                cmd1.Parameters.AddWithValue("_Mbg_DarAmadBascol_Az", SqlDbType.Decimal).Value = _Mbg_DarAmadBascol_Az;
                cmd1.Parameters.AddWithValue("_Mbg_Maliyat_DarAmadBascol", SqlDbType.Decimal).Value = _Mbg_Maliyat_DarAmadBascol;
                cmd1.Parameters.AddWithValue("_Mbg_Maliyat_DarAmadBascol_Az", SqlDbType.Decimal).Value = _Mbg_Maliyat_DarAmadBascol_Az;
                cmd1.Parameters.AddWithValue("_Darsad_Maliyat_DarAmadBascol", SqlDbType.Decimal).Value = _Darsad_Maliyat_DarAmadBascol;

                //Hesab Bahaye Bascol
                //*********************
                cmd1.Parameters.AddWithValue("_Cd_Moen_BahBascol", SqlDbType.NVarChar).Value = _Cd_Moen_BahBascol;
                cmd1.Parameters.AddWithValue("_Cd_Tafsl_BahBascol", SqlDbType.NVarChar).Value = _Cd_Tafsl_BahBascol;
                cmd1.Parameters.AddWithValue("_Name_tbl_Hesab_BahBascol", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_BahBascol;
                cmd1.Parameters.AddWithValue("_ID_tbl_Hesab_BahBascol", SqlDbType.BigInt).Value = _ID_tbl_Hesab_BahBascol;
                cmd1.Parameters.AddWithValue("_Mbg_BahBascol", SqlDbType.Decimal).Value = _Mbg_BahBascol;
                cmd1.Parameters.AddWithValue("_Mbg_BahBascol_Az", SqlDbType.Decimal).Value = _Mbg_BahBascol_Az;
                cmd1.Parameters.AddWithValue("_Mbg_Maliyat_BahBascol", SqlDbType.Decimal).Value = _Mbg_Maliyat_BahBascol;
                cmd1.Parameters.AddWithValue("_Mbg_Maliyat_BahBascol_Az", SqlDbType.Decimal).Value = _Mbg_Maliyat_BahBascol_Az;
                cmd1.Parameters.AddWithValue("_Darsad_Maliyat_BahBascol", SqlDbType.Decimal).Value = _Darsad_Maliyat_BahBascol;
                // On update, _ID_tbl_TarafHesab_BahBascol of 0 overwrites any stored value with
                // NULL.
                if (_ID_tbl_TarafHesab_BahBascol == 0)
                    cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab_BahBascol", SqlInt64.Null);
                else
                    cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab_BahBascol", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab_BahBascol;
                cmd1.Parameters.AddWithValue("_P_User_BahBascol", SqlDbType.Bit).Value = _P_User_BahBascol;
                cmd1.Parameters.AddWithValue("_P_Sh_BahBascol", SqlDbType.Bit).Value = _P_Sh_BahBascol;

                //Hesab DarAmad Sayer
                //*********************
                cmd1.Parameters.AddWithValue("_Cd_Moen_DarAmadSayer", SqlDbType.NVarChar).Value = _Cd_Moen_DarAmadSayer;
                cmd1.Parameters.AddWithValue("_Cd_Tafsl_DarAmadSayer", SqlDbType.NVarChar).Value = _Cd_Tafsl_DarAmadSayer;
                cmd1.Parameters.AddWithValue("_Name_tbl_Hesab_DarAmadSayer", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_DarAmadSayer;
                cmd1.Parameters.AddWithValue("_ID_tbl_Hesab_DarAmadSayer", SqlDbType.BigInt).Value = _ID_tbl_Hesab_DarAmadSayer;
                cmd1.Parameters.AddWithValue("_Mbg_DarAmadSayer", SqlDbType.Decimal).Value = _Mbg_DarAmadSayer;
                cmd1.Parameters.AddWithValue("_Mbg_DarAmadSayer_Az", SqlDbType.Decimal).Value = _Mbg_DarAmadSayer_Az;
                cmd1.Parameters.AddWithValue("_Mbg_Maliyat_DarAmadSayer", SqlDbType.Decimal).Value = _Mbg_Maliyat_DarAmadSayer;
                cmd1.Parameters.AddWithValue("_Mbg_Maliyat_DarAmadSayer_Az", SqlDbType.Decimal).Value = _Mbg_Maliyat_DarAmadSayer_Az;
                cmd1.Parameters.AddWithValue("_Darsad_Maliyat_DarAmadSayer", SqlDbType.Decimal).Value = _Darsad_Maliyat_DarAmadSayer;

                //Hesab Bahaye Sayer
                //*********************
                cmd1.Parameters.AddWithValue("_Cd_Moen_BahSayer", SqlDbType.NVarChar).Value = _Cd_Moen_BahSayer;
                cmd1.Parameters.AddWithValue("_Cd_Tafsl_BahSayer", SqlDbType.NVarChar).Value = _Cd_Tafsl_BahSayer;
                cmd1.Parameters.AddWithValue("_Name_tbl_Hesab_BahSayer", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_BahSayer;
                cmd1.Parameters.AddWithValue("_ID_tbl_Hesab_BahSayer", SqlDbType.BigInt).Value = _ID_tbl_Hesab_BahSayer;
                cmd1.Parameters.AddWithValue("_Mbg_BahSayer", SqlDbType.Decimal).Value = _Mbg_BahSayer;
                cmd1.Parameters.AddWithValue("_Mbg_BahSayer_Az", SqlDbType.Decimal).Value = _Mbg_BahSayer_Az;
                cmd1.Parameters.AddWithValue("_Mbg_Maliyat_BahSayer", SqlDbType.Decimal).Value = _Mbg_Maliyat_BahSayer;
                cmd1.Parameters.AddWithValue("_Mbg_Maliyat_BahSayer_Az", SqlDbType.Decimal).Value = _Mbg_Maliyat_BahSayer_Az;
                cmd1.Parameters.AddWithValue("_Darsad_Maliyat_BahSayer", SqlDbType.Decimal).Value = _Darsad_Maliyat_BahSayer;
                // The last conditional binding; an ID of 0 again becomes NULL.
                if (_ID_tbl_TarafHesab_BahSayer == 0)
                    cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab_BahSayer", SqlInt64.Null);
                else
                    cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab_BahSayer", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab_BahSayer;
                cmd1.Parameters.AddWithValue("_P_User_BahSayer", SqlDbType.Bit).Value = _P_User_BahSayer;
                cmd1.Parameters.AddWithValue("_P_Sh_BahSayer", SqlDbType.Bit).Value = _P_Sh_BahSayer;




                // Same pattern as the insert: the docommand1 result is returned, and the
                // parameters are cleared on both paths so cmd1 is empty afterwards.
                if (docommand1(Str))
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
                // Exceptions are reported only as false, with no message, leaving the reason
                // hidden from the caller.
                return false;
            }
        }
        /// <summary>
        /// Rewrites only the update stamp of one row, matched by both _ID_tbl_Barname and the
        /// global ID_tbl_SalMaly, and leaves every other column alone. The date and time come from
        /// the fields, but the user ID comes from the first row of GlobalVars.dtPermissionUser, not
        /// from _ID_tbl_Users_Up.
        /// </summary>
        public bool Update_LastUp_Taransaction()
        {
            try
            {
                // The WHERE clause requires both values to match, so a row with the right ID under
                // a different ID_tbl_SalMaly is left untouched.
                string Str = "update tbl_Barname set " +
                                                           " Dt_Up=@_Dt_Up," +
                                                           "Tm_Up=@_Tm_Up," +
                                                           "ID_tbl_Users_Up=@_ID_tbl_Users_Up\r\n" +
                                                "where ID_tbl_Barname=@_ID_tbl_Barname AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";


                // The global ID_tbl_SalMaly is used here, as in the insert, so the same row is
                // found only while that global is unchanged.
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd1.Parameters.AddWithValue("_ID_tbl_Barname", SqlDbType.BigInt).Value = _ID_tbl_Barname;
                // _Dt_Up and _Tm_Up must be set by the caller. Their defaults would write empty
                // text.
                cmd1.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
                cmd1.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
                // int.Parse reads the ID_tbl_Users cell of the first permission row as text. An
                // empty table, a missing column or a non-numeric cell throws, and the catch below
                // turns that into false before docommand1 runs.
                cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());



                // The docommand1 result is returned unchanged, and the parameters are cleared
                // either way.
                if (docommand1(Str))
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
        /// Deletes the row whose ID_tbl_Barname equals _ID_tbl_Barname, with no ID_tbl_SalMaly
        /// condition, through cmd1. The outcome is whatever docommand1 reports, and an exception
        /// becomes false.
        /// </summary>
        public bool Delete_Taransaction()
        {
            try
            {

                // The statement has a single key condition, so it deletes at most the rows
                // carrying that ID.
                string Str = "delete tbl_Barname where ID_tbl_Barname=@_ID_tbl_Barname";


                // Only the key is bound, so every other field's value is irrelevant to the delete.
                cmd1.Parameters.AddWithValue("_ID_tbl_Barname", SqlDbType.BigInt).Value = _ID_tbl_Barname;


                // cmd1.Parameters is cleared after the call whatever docommand1 returns.
                if (docommand1(Str))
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
        /// Deletes every row whose ID_tbl_F and Type_tbl_F both equal the fields, so one call can
        /// remove zero, one or many rows; the ID_tbl_Barname key plays no part. Both fields must be
        /// set first, because _Type_tbl_F has no default and starts as null.
        /// </summary>
        public bool Delete_BY_Id_TypeTaransaction()
        {
            try
            {

                // Both conditions are joined with AND, so a row that matches on ID_tbl_F but has a
                // different Type_tbl_F is kept.
                string Str = "delete tbl_Barname where ID_tbl_F=@_ID_tbl_F and Type_tbl_F=@_Type_tbl_F";


                // These two fields are the only input; _ID_tbl_F left at 0 matches rows stored
                // with 0.
                cmd1.Parameters.AddWithValue("_ID_tbl_F", SqlDbType.BigInt).Value = _ID_tbl_F;
                cmd1.Parameters.AddWithValue("_Type_tbl_F", SqlDbType.NVarChar).Value = _Type_tbl_F;


                // The docommand1 result is passed through, and the parameters are cleared on both
                // outcomes.
                if (docommand1(Str))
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
        /// Runs a caller-built query through dataselect1 on cmd1 without opening or closing a
        /// connection, then clears cmd1.Parameters. The query text reaches dataselect1 unchanged,
        /// so any values inside it were formatted by the caller.
        /// </summary>
        public DataTable select_Taransaction(string query)
        {
            // The empty DataTable created here is replaced by whatever dataselect1 returns.
            DataTable dt1 = new DataTable();
            dt1 = dataselect1(query);
            cmd1.Parameters.Clear();
            return dt1;
        }
        /// <summary>
        /// Runs a query on the separate cmd command inside its own connect and disconnect pair, so
        /// it needs no setup from the caller. Chek_AllReady_Updated uses it for both of its reads.
        /// </summary>
        public DataTable select(string query)
        {
            DataTable dt = new DataTable();
            // connect comes before dataselect so that the read runs on an opened connection.
            connect();
            dt = dataselect(query);
            // Clearing cmd.Parameters leaves cmd empty for its next query.
            cmd.Parameters.Clear();
            // disconnect runs only after a successful read; if dataselect throws, this line is
            // skipped.
            disconnect();
            return dt;
        }

        /// <summary>
        /// Compares the current update stamp of row ID_tbl_Barname1 under the global ID_tbl_SalMaly
        /// with the stamp in the first row of dt_Old, which the caller read earlier. It shows a
        /// message and returns false when the row is gone or any part of the stamp differs. It
        /// returns true when the row exists and either has never been stamped or matches. The IDs
        /// are numbers formatted straight into the query text.
        /// </summary>
        public bool Chek_AllReady_Updated(DataTable dt_Old, long ID_tbl_Barname1)
        {
            try
            {
                // Sh is used only for the date and time comparisons further down.
                ShamsiDate Sh = new ShamsiDate();
                DataTable dt = new DataTable();

                //---------Del
                dt = select("select ID_tbl_Barname from tbl_Barname where ID_tbl_Barname=" + ID_tbl_Barname1 + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                // No matching row means the row was removed after dt_Old was read. The method
                // warns that another form deleted it and stops without comparing anything.
                if (dt.Rows.Count <= 0)
                {
                    // The message box shows right-aligned text with an OK button only, and its
                    // return value is ignored.
                    MsgBox.ShowMessage(0, ".بارنامه توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف",
                   MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
                   MessageBoxOptions.RightAlign);
                    // Returning false here signals the same refusal as a detected edit, so the
                    // caller needs no separate case for deletion.
                    return false;

                }

                // A second read fetches the three stamp columns. The row existed a moment ago, so
                // Rows[0] is expected; if the row vanished between the two reads, the exception
                // path shows the error text instead.
                dt = select("select Dt_Up,Tm_Up,ID_tbl_Users_Up from tbl_Barname where ID_tbl_Barname=" + ID_tbl_Barname1 + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                // An empty or 0 ID_tbl_Users_Up means the row has no update stamp, and the check
                // passes without looking at dt_Old. For example, a stored "" with 5 in dt_Old
                // still returns true.
                if (dt.Rows[0]["ID_tbl_Users_Up"].ToString() == "" || dt.Rows[0]["ID_tbl_Users_Up"].ToString() == "0")
                    return true;

                //---------Update
                if (dt.Rows[0]["ID_tbl_Users_Up"].ToString() != dt_Old.Rows[0]["ID_tbl_Users_Up"].ToString())
                {
                    // Reached when the stored user ID and the one in dt_Old differ as text, for
                    // example stored 7 against old 3. The date and time checks are skipped in that
                    // case.
                    MsgBox.ShowMessage(0, ".بارنامه توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
                    MessageBoxOptions.RightAlign);
                    return false;
                }

                // When the users match, the stored and old Dt_Up strings are passed to
                // Check_Date_IS_Equal_Or_No, and a false result counts as an edit made elsewhere.
                if (Sh.Check_Date_IS_Equal_Or_No(dt.Rows[0]["Dt_Up"].ToString(), dt_Old.Rows[0]["Dt_Up"].ToString()) == false)
                {
                    MsgBox.ShowMessage(0, ".بارنامه توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
                    MessageBoxOptions.RightAlign);
                    return false;
                }

                // Last step: the stored and old Tm_Up strings go to Check_Time. For example, the
                // same user 3 and the same Dt_Up still stop here when Check_Time returns false for
                // the pair.
                if (Sh.Check_Time(dt.Rows[0]["Tm_Up"].ToString(), dt_Old.Rows[0]["Tm_Up"].ToString()) == false)
                {
                    MsgBox.ShowMessage(0, ".بارنامه توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
                    MessageBoxOptions.RightAlign);
                    return false;
                }


                // True only after the user, date and time checks have all passed in that order.
                return true;
            }
            catch (Exception ex)
            {
                // Any exception, such as dt_Old lacking a row or one of the three columns, is
                // shown with its message and reported as false. The caller sees the same false as
                // for a detected change.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }


    }

}
