/*
 * Reads and writes rows of tbl_FBB, which this code's warning texts call a sales-return invoice,
 * by copying the public fields into named command parameters. Each write comes in two forms. The
 * plain form calls connect, fills cmd, runs docommand, clears cmd's parameters and calls
 * disconnect. The _Taransaction form only fills cmd1, runs docommand1 and reports success as a
 * bool, without calling connect or disconnect. Callers set the fields first and then call a
 * method, and _ID_tbl_FBB picks the row for every update and single-row delete.
 * Chek_AllReady_Updated compares a caller's snapshot of the last-update stamp with the database
 * before a save.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DataLayer;

namespace ClassLayer.Factor
{
    /// <summary>
    /// Uses cmd, cmd1, connect, disconnect, docommand, docommand1, dataselect and dataselect1 from
    /// DataAccessLayer. The instance fields hold one row's values between calls, so a caller can
    /// set them once and then run several statements against the same row, such as Update followed
    /// by Update_LastUp.
    /// </summary>
    public class tbl_FBB_Class:DataAccessLayer
    {
        /// <summary>
        /// Key of the target row. Insert never sends it. Every update and Delete_ID_tbl_FBB match
        /// on it alone, so it must hold an existing ID before those calls. With the default 0, they
        /// affect only a row whose ID is 0.
        /// </summary>
        public long _ID_tbl_FBB = 0;
        /// <summary>
        /// Written only by the two insert methods. Neither full update sets Type_tbl_F, so it keeps
        /// its inserted value for the life of the row.
        /// </summary>
        public string _Type_tbl_F;
        public string _Type_Bargasht_Forosh;
        /// <summary>
        /// Set on insert and changed later only through Update_Number or
        /// Update_Number_Taransaction. Both number-based deletes use it, together with the global
        /// fiscal year, to choose which rows to remove.
        /// </summary>
        public long _N_FBB = 0;
        /// <summary>
        /// The account and branch IDs are rewritten by both full updates, so a full update with
        /// these left at 0 writes 0 into the row.
        /// </summary>
        public long _ID_tbl_TarafHesab = 0;
        public long _ID_tbl_Partner_Branch = 0;
        /// <summary>
        /// The double amount fields from here through _J_Tedad_Fare_FBB are passed next to
        /// SqlDbType.Decimal in every insert and full update, and all of them are overwritten on
        /// each full update.
        /// </summary>
        public double _Tkh_N_FBB = 0;
        public double _Tkh_K_FBB = 0;
        public double _Tkh_A_FBB = 0;
        public double _JM_FBB = 0;
        public double _JAv_FBB = 0;
        public double _J_Hz_FBB = 0;
        public double _J_F_FBB = 0;
        /// <summary>
        /// Besides the full updates, this column has its own single-column writers, Update_BG_FBB
        /// and Update_BG_FBB_Taransaction. These let it change without resending every other field.
        /// </summary>
        public double _BG_FBB = 0;
        public double _J_Tedad_Asl_FBB = 0;
        public double _J_Tedad_Fare_FBB = 0;
        public long _ID_tbl_FF = 0;
        public long _ID_tbl_Bzy = 0;
        /// <summary>
        /// Has its own writers, Update_Porsant_Bazaryab and Update_Porsant_Bazaryab_Taransaction,
        /// which change only Prsnt_Bzy on the keyed row.
        /// </summary>
        public double _Prsnt_Bzy = 0;
        /// <summary>
        /// The description and the three Sh_ strings are sent as NVarChar by both inserts and both
        /// full updates, so a full update replaces all four.
        /// </summary>
        public string _Dc_FBB;
        public string _Sh_Sofa;
        public string _Sh_R_Anb;
        public string _Sh_F_Taraf;
        /// <summary>
        /// _Dt_FBB is rewritten by the full updates, while the creation date and time below are
        /// sent only on insert.
        /// </summary>
        public string _Dt_FBB;
        /// <summary>
        /// _Dt_C_FBB and _Tm_C_FBB are written only by Insert and Insert_Taransaction. No update
        /// method here sets them, so they keep their inserted values.
        /// </summary>
        public string _Dt_C_FBB;
        public string _Tm_C_FBB;
        public bool _Conred_FBB = false;
        /// <summary>
        /// _ID_tbl_PA, _ID_tbl_G1 and _ID_tbl_S1 are all inserted with the row. Afterwards
        /// _ID_tbl_PA and _ID_tbl_G1 change only through their own Update_ID_ methods, while
        /// _ID_tbl_S1 is also rewritten by both full updates.
        /// </summary>
        public long _ID_tbl_PA = 0;
        public long _ID_tbl_G1 = 0;
        public long _ID_tbl_S1 = 0;
        /// <summary>
        /// Written by the inserts and by the Update_IS_Printed_Factor pair only. The string is
        /// stored exactly as given.
        /// </summary>
        public string _IS_PR;
        public int _ID_tbl_SalMaly = 0;
        /// <summary>
        /// Sent only on insert. No update here changes the creating user.
        /// </summary>
        public int _ID_tbl_Users = 0;
        /// <summary>
        /// Unlike the other string fields, these two start as empty strings, so an insert with
        /// nothing set writes "" for the update date and time. Chek_AllReady_Updated later compares
        /// these columns against a caller's snapshot.
        /// </summary>
        public string _Dt_Up = "";
        public string _Tm_Up = "";
        /// <summary>
        /// Insert and Insert_Taransaction send this field. Both LastUp updates ignore it and write
        /// the logged-in user from GlobalVars.dtPermissionUser instead.
        /// </summary>
        public int _ID_tbl_Users_Up = 0;









        /// <summary>
        /// Adds one row from the current field values, with its own connect and disconnect around a
        /// single docommand call. It does not read back any generated key, so _ID_tbl_FBB keeps
        /// whatever value it had before the call.
        /// </summary>
        public void Insert()
        {
            // The connection is opened before the parameters are filled. cmd is shared by every
            // plain method of this class, and each of them relies on the Clear at the end of the
            // previous completed call to start with an empty list.
            DataAccessLayer.connect(); 
            // The column list and the values list pair up by position. Adding a column means
            // adding it to both lists and adding its parameter below, or the statement will not
            // line up.
            string cmdtext = @"insert into tbl_FBB(Type_tbl_F,Type_Bargasht_Forosh,N_FBB,
                                                ID_tbl_TarafHesab,
                                                ID_tbl_Partner_Branch,
                                                Tkh_N_FBB,
                                                Tkh_K_FBB,
                                                Tkh_A_FBB,
                                                JM_FBB,
                                                JAv_FBB,
                                                J_Hz_FBB,
                                                J_F_FBB,
                                                BG_FBB,
                                                J_Tedad_Asl_FBB,
                                                J_Tedad_Fare_FBB,
                                                ID_tbl_FF,
                                                ID_tbl_Bzy,
                                                Prsnt_Bzy,
                                                Dc_FBB,
                                                Sh_Sofa,
                                                Sh_R_Anb,
                                                Sh_F_Taraf,
                                                Dt_FBB,
                                                Dt_C_FBB,
                                                Tm_C_FBB,
                                                Conred_FBB,
                                                ID_tbl_PA, 
                                                ID_tbl_G1, 
                                                ID_tbl_S1, 
                                                IS_PR, 
                                                ID_tbl_SalMaly, 
                                                ID_tbl_Users,
                                                Dt_Up,
                                                Tm_Up,
                                                ID_tbl_Users_Up)  
                                                values(@_Type_tbl_F,@_Type_Bargasht_Forosh,@_N_FBB,
                                                @_ID_tbl_TarafHesab,
                                                @_ID_tbl_Partner_Branch,
                                                @_Tkh_N_FBB,
                                                @_Tkh_K_FBB,
                                                @_Tkh_A_FBB,
                                                @_JM_FBB,
                                                @_JAv_FBB,
                                                @_J_Hz_FBB,
                                                @_J_F_FBB,
                                                @_BG_FBB,
                                                @_J_Tedad_Asl_FBB,
                                                @_J_Tedad_Fare_FBB,
                                                @_ID_tbl_FF,
                                                @_ID_tbl_Bzy,
                                                @_Prsnt_Bzy,
                                                @_Dc_FBB,
                                                @_Sh_Sofa,
                                                @_Sh_R_Anb,
                                                @_Sh_F_Taraf,
                                                @_Dt_FBB,
                                                @_Dt_C_FBB,
                                                @_Tm_C_FBB,
                                                @_Conred_FBB,
                                                @_ID_tbl_PA, 
                                                @_ID_tbl_G1, 
                                                @_ID_tbl_S1, 
                                                @_IS_PR, 
                                                @_ID_tbl_SalMaly, 
                                                @_ID_tbl_Users,
                                                @_Dt_Up,
                                                @_Tm_Up,
                                                @_ID_tbl_Users_Up)"; 
            // Each name added here must match one placeholder in cmdtext, spelled without its
            // leading @.
            cmd.Parameters.AddWithValue("_Type_tbl_F",SqlDbType.NVarChar).Value=_Type_tbl_F; 
            cmd.Parameters.AddWithValue("_Type_Bargasht_Forosh",SqlDbType.NVarChar).Value=_Type_Bargasht_Forosh; 
            cmd.Parameters.AddWithValue("_N_FBB",SqlDbType.BigInt).Value=_N_FBB; 
            cmd.Parameters.AddWithValue("_ID_tbl_TarafHesab",SqlDbType.BigInt).Value=_ID_tbl_TarafHesab; 
            cmd.Parameters.AddWithValue("_ID_tbl_Partner_Branch",SqlDbType.BigInt).Value=_ID_tbl_Partner_Branch; 
            cmd.Parameters.AddWithValue("_Tkh_N_FBB",SqlDbType.Decimal).Value=_Tkh_N_FBB; 
            cmd.Parameters.AddWithValue("_Tkh_K_FBB",SqlDbType.Decimal).Value=_Tkh_K_FBB; 
            cmd.Parameters.AddWithValue("_Tkh_A_FBB",SqlDbType.Decimal).Value=_Tkh_A_FBB; 
            cmd.Parameters.AddWithValue("_JM_FBB",SqlDbType.Decimal).Value=_JM_FBB; 
            cmd.Parameters.AddWithValue("_JAv_FBB",SqlDbType.Decimal).Value=_JAv_FBB; 
            cmd.Parameters.AddWithValue("_J_Hz_FBB",SqlDbType.Decimal).Value=_J_Hz_FBB; 
            cmd.Parameters.AddWithValue("_J_F_FBB",SqlDbType.Decimal).Value=_J_F_FBB; 
            cmd.Parameters.AddWithValue("_BG_FBB",SqlDbType.Decimal).Value=_BG_FBB; 
            cmd.Parameters.AddWithValue("_J_Tedad_Asl_FBB",SqlDbType.Decimal).Value=_J_Tedad_Asl_FBB; 
            cmd.Parameters.AddWithValue("_J_Tedad_Fare_FBB",SqlDbType.Decimal).Value=_J_Tedad_Fare_FBB; 
            cmd.Parameters.AddWithValue("_ID_tbl_FF",SqlDbType.BigInt).Value=_ID_tbl_FF; 
            cmd.Parameters.AddWithValue("_ID_tbl_Bzy",SqlDbType.BigInt).Value=_ID_tbl_Bzy; 
            cmd.Parameters.AddWithValue("_Prsnt_Bzy",SqlDbType.NVarChar).Value=_Prsnt_Bzy; 
            cmd.Parameters.AddWithValue("_Dc_FBB",SqlDbType.NVarChar).Value=_Dc_FBB;
            cmd.Parameters.AddWithValue("_Sh_Sofa",SqlDbType.NVarChar).Value=_Sh_Sofa; 
            cmd.Parameters.AddWithValue("_Sh_R_Anb",SqlDbType.NVarChar).Value=_Sh_R_Anb; 
            cmd.Parameters.AddWithValue("_Sh_F_Taraf",SqlDbType.NVarChar).Value=_Sh_F_Taraf; 
            cmd.Parameters.AddWithValue("_Dt_FBB",SqlDbType.NVarChar).Value=_Dt_FBB;
            cmd.Parameters.AddWithValue("_Dt_C_FBB",SqlDbType.NVarChar).Value=_Dt_C_FBB;
            cmd.Parameters.AddWithValue("_Tm_C_FBB",SqlDbType.NVarChar).Value=_Tm_C_FBB;
            cmd.Parameters.AddWithValue("_Conred_FBB",SqlDbType.Bit).Value=_Conred_FBB;
            cmd.Parameters.AddWithValue("_ID_tbl_PA",SqlDbType.BigInt).Value=_ID_tbl_PA; 
            cmd.Parameters.AddWithValue("_ID_tbl_G1",SqlDbType.BigInt).Value=_ID_tbl_G1; 
            cmd.Parameters.AddWithValue("_ID_tbl_S1",SqlDbType.BigInt).Value=_ID_tbl_S1; 
            cmd.Parameters.AddWithValue("_IS_PR",SqlDbType.NVarChar).Value=_IS_PR;
            // The fiscal year comes from GlobalVars.Global_ID_tbl_SalMaly rather than from a
            // field, so every insert lands in the session's current year. That is the year that
            // Delete_N_FBB and Chek_AllReady_Updated later filter on.
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly",SqlDbType.Int).Value=GlobalVars.Global_ID_tbl_SalMaly; 
            cmd.Parameters.AddWithValue("_ID_tbl_Users",SqlDbType.Int).Value=_ID_tbl_Users; 
            cmd.Parameters.AddWithValue("_Dt_Up",SqlDbType.NVarChar).Value=_Dt_Up; 
            cmd.Parameters.AddWithValue("_Tm_Up",SqlDbType.NVarChar).Value=_Tm_Up; 
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up",SqlDbType.Int).Value=_ID_tbl_Users_Up; 

            // cmdtext reaches the command only now, after every parameter is in cmd, so the order
            // of the AddWithValue calls above does not affect the statement.
            docommand(cmdtext);
            // Empties the shared cmd list so the next plain call starts clean. Most of those calls
            // add their own _ID_tbl_FBB, which would otherwise meet one already in the list.
            cmd.Parameters.Clear();
            // Closes the connection opened at the top, so each plain method stands alone and needs
            // no setup from its caller.
            disconnect();
        }
        /// <summary>
        /// Rewrites the editable columns of the row whose key is _ID_tbl_FBB. It leaves Type_tbl_F,
        /// N_FBB, the creation date and time, ID_tbl_PA, ID_tbl_G1, IS_PR, the fiscal year, the
        /// creating user and the last-update stamp untouched. Those columns are either fixed at
        /// insert or have their own methods.
        /// </summary>
        public void Update()
        {
            DataAccessLayer.connect();
            // Every SET value comes from a field. Callers should load all of these fields, for
            // example from the row's current values, before calling. Otherwise, columns they meant
            // to keep are overwritten with the field defaults of 0 or null.
            string cmdtext = @"update tbl_FBB set
                                    ID_tbl_TarafHesab=@_ID_tbl_TarafHesab,
                                    ID_tbl_Partner_Branch=@_ID_tbl_Partner_Branch,
                                    Type_Bargasht_Forosh=@_Type_Bargasht_Forosh,
                                    Tkh_N_FBB=@_Tkh_N_FBB,
                                    Tkh_K_FBB=@_Tkh_K_FBB,
                                    Tkh_A_FBB=@_Tkh_A_FBB,
                                    JM_FBB=@_JM_FBB,
                                    JAv_FBB=@_JAv_FBB,
                                    J_Hz_FBB=@_J_Hz_FBB,
                                    J_F_FBB=@_J_F_FBB,
                                    BG_FBB=@_BG_FBB,
                                    J_Tedad_Asl_FBB=@_J_Tedad_Asl_FBB,
                                    J_Tedad_Fare_FBB=@_J_Tedad_Fare_FBB,
                                    ID_tbl_FF=@_ID_tbl_FF,
                                    ID_tbl_Bzy=@_ID_tbl_Bzy,
                                    Prsnt_Bzy=@_Prsnt_Bzy,
                                    Dc_FBB=@_Dc_FBB,
                                    Sh_Sofa=@_Sh_Sofa,
                                    Sh_R_Anb=@_Sh_R_Anb,
                                    Sh_F_Taraf=@_Sh_F_Taraf,
                                    Dt_FBB=@_Dt_FBB,
                                    Conred_FBB=@_Conred_FBB,
                                    ID_tbl_S1=@_ID_tbl_S1
                                    where ID_tbl_FBB=@_ID_tbl_FBB"; 
            // The WHERE clause matches on _ID_tbl_FBB alone, not on the fiscal year. A key from
            // another year is updated just the same.
            cmd.Parameters.AddWithValue("_ID_tbl_FBB",SqlDbType.BigInt).Value=_ID_tbl_FBB; 
            cmd.Parameters.AddWithValue("_Type_Bargasht_Forosh",SqlDbType.NVarChar).Value=_Type_Bargasht_Forosh; 
            cmd.Parameters.AddWithValue("_ID_tbl_TarafHesab",SqlDbType.BigInt).Value=_ID_tbl_TarafHesab; 
            cmd.Parameters.AddWithValue("_ID_tbl_Partner_Branch",SqlDbType.BigInt).Value=_ID_tbl_Partner_Branch; 
            cmd.Parameters.AddWithValue("_Tkh_N_FBB",SqlDbType.Decimal).Value=_Tkh_N_FBB; 
            cmd.Parameters.AddWithValue("_Tkh_K_FBB",SqlDbType.Decimal).Value=_Tkh_K_FBB; 
            cmd.Parameters.AddWithValue("_Tkh_A_FBB",SqlDbType.Decimal).Value=_Tkh_A_FBB; 
            cmd.Parameters.AddWithValue("_JM_FBB",SqlDbType.Decimal).Value=_JM_FBB; 
            cmd.Parameters.AddWithValue("_JAv_FBB",SqlDbType.Decimal).Value=_JAv_FBB; 
            cmd.Parameters.AddWithValue("_J_Hz_FBB",SqlDbType.Decimal).Value=_J_Hz_FBB; 
            cmd.Parameters.AddWithValue("_J_F_FBB",SqlDbType.Decimal).Value=_J_F_FBB; 
            cmd.Parameters.AddWithValue("_BG_FBB",SqlDbType.Decimal).Value=_BG_FBB; 
            cmd.Parameters.AddWithValue("_J_Tedad_Asl_FBB",SqlDbType.Decimal).Value=_J_Tedad_Asl_FBB; 
            cmd.Parameters.AddWithValue("_J_Tedad_Fare_FBB",SqlDbType.Decimal).Value=_J_Tedad_Fare_FBB; 
            cmd.Parameters.AddWithValue("_ID_tbl_FF",SqlDbType.BigInt).Value=_ID_tbl_FF; 
            cmd.Parameters.AddWithValue("_ID_tbl_Bzy",SqlDbType.BigInt).Value=_ID_tbl_Bzy; 
            cmd.Parameters.AddWithValue("_Prsnt_Bzy",SqlDbType.NVarChar).Value=_Prsnt_Bzy; 
            cmd.Parameters.AddWithValue("_Dc_FBB",SqlDbType.NVarChar).Value=_Dc_FBB;
            cmd.Parameters.AddWithValue("_Sh_Sofa",SqlDbType.NVarChar).Value=_Sh_Sofa; 
            cmd.Parameters.AddWithValue("_Sh_R_Anb",SqlDbType.NVarChar).Value=_Sh_R_Anb; 
            cmd.Parameters.AddWithValue("_Sh_F_Taraf",SqlDbType.NVarChar).Value=_Sh_F_Taraf; 
            cmd.Parameters.AddWithValue("_Dt_FBB",SqlDbType.NVarChar).Value=_Dt_FBB;
            cmd.Parameters.AddWithValue("_Conred_FBB",SqlDbType.Bit).Value=_Conred_FBB;
            cmd.Parameters.AddWithValue("_ID_tbl_S1",SqlDbType.BigInt).Value=_ID_tbl_S1;   

            // Runs the update. If no row has that key, no row changes.
            docommand(cmdtext);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Stamps the keyed row with _Dt_Up, _Tm_Up and the current user. Chek_AllReady_Updated
        /// compares this stamp with a snapshot, so a save that skips this call goes unseen by other
        /// forms' checks. The caller must set _Dt_Up and _Tm_Up first, because this method does not
        /// read any clock.
        /// </summary>
        public void Update_LastUp()
        {
            DataAccessLayer.connect();
            string cmdtext = @"update tbl_FBB set  Dt_Up=@_Dt_Up,Tm_Up=@_Tm_Up,ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_FBB=@_ID_tbl_FBB";
                                               
            cmd.Parameters.AddWithValue("_ID_tbl_FBB",SqlDbType.BigInt).Value=_ID_tbl_FBB;
            cmd.Parameters.AddWithValue("_Dt_Up",SqlDbType.NVarChar).Value=_Dt_Up; 
            cmd.Parameters.AddWithValue("_Tm_Up",SqlDbType.NVarChar).Value=_Tm_Up; 
            // The user ID comes from row 0 of GlobalVars.dtPermissionUser and is parsed with
            // int.Parse. This throws if the table has no rows or the cell text is not an integer,
            // and the throw happens before docommand runs.
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up",SqlDbType.Int).Value=int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString()); 
      
        
            // Sends the stamp. Only these three columns change.
            docommand(cmdtext);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Renumbers one row by key. Delete_N_FBB finds rows by this number within a fiscal year,
        /// so two rows given the same number in one year would both be removed by it.
        /// </summary>
        public void Update_Number()
        {
            DataAccessLayer.connect();
            string cmdtext = @"update tbl_FBB set N_FBB=@_N_FBB where ID_tbl_FBB=@_ID_tbl_FBB";
                                               
            cmd.Parameters.AddWithValue("_ID_tbl_FBB",SqlDbType.BigInt).Value=_ID_tbl_FBB;
            cmd.Parameters.AddWithValue("_N_FBB",SqlDbType.BigInt).Value=_N_FBB;

            docommand(cmdtext);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Writes only IS_PR for the keyed row. Nothing here checks the string's content.
        /// </summary>
        public void Update_IS_Printed_Factor()
        {
            DataAccessLayer.connect();
            string cmdtext = @"update tbl_FBB set IS_PR=@_IS_PR where ID_tbl_FBB=@_ID_tbl_FBB";
                                               
            cmd.Parameters.AddWithValue("_ID_tbl_FBB",SqlDbType.BigInt).Value=_ID_tbl_FBB;
            cmd.Parameters.AddWithValue("_IS_PR",SqlDbType.NVarChar).Value=_IS_PR;

            docommand(cmdtext);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Changes BG_FBB alone and leaves every other amount column of the row as it is.
        /// </summary>
        public void Update_BG_FBB()
        {
            DataAccessLayer.connect();
            string cmdtext = @"update tbl_FBB set BG_FBB=@_BG_FBB
                                                 where ID_tbl_FBB=@_ID_tbl_FBB";
            cmd.Parameters.AddWithValue("_ID_tbl_FBB",SqlDbType.BigInt).Value=_ID_tbl_FBB;
            // BG_FBB is passed next to SqlDbType.Decimal, the same as in the full update.
            cmd.Parameters.AddWithValue("_BG_FBB",SqlDbType.Decimal).Value=_BG_FBB;

            docommand(cmdtext);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Changes only Prsnt_Bzy on the keyed row, without resending the other fields the full
        /// Update would overwrite.
        /// </summary>
        public void Update_Porsant_Bazaryab()
        {
            DataAccessLayer.connect();
            string cmdtext = @"update tbl_FBB set Prsnt_Bzy=@_Prsnt_Bzy
                                                 where ID_tbl_FBB=@_ID_tbl_FBB";
            cmd.Parameters.AddWithValue("_ID_tbl_FBB",SqlDbType.BigInt).Value=_ID_tbl_FBB;
            cmd.Parameters.AddWithValue("_Prsnt_Bzy",SqlDbType.Decimal).Value=_Prsnt_Bzy;

            docommand(cmdtext);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Apart from the inserts, this pair of methods is the only way to set ID_tbl_PA, since
        /// neither full update touches it.
        /// </summary>
        public void Update_ID_tbl_PA()
        {
            DataAccessLayer.connect();
            string cmdtext = @"update tbl_FBB set ID_tbl_PA=@_ID_tbl_PA
                                                 where ID_tbl_FBB=@_ID_tbl_FBB";
            
                                                 
            cmd.Parameters.AddWithValue("_ID_tbl_FBB",SqlDbType.BigInt).Value=_ID_tbl_FBB;
            cmd.Parameters.AddWithValue("_ID_tbl_PA",SqlDbType.BigInt).Value=_ID_tbl_PA;
            

            docommand(cmdtext);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Sets only ID_tbl_S1. The full updates write the same column, so if both run, whichever
        /// runs last decides its value.
        /// </summary>
        public void Update_ID_tbl_S1()
        {
            DataAccessLayer.connect();
            string cmdtext = @"update tbl_FBB set ID_tbl_S1=@_ID_tbl_S1
                                                 where ID_tbl_FBB=@_ID_tbl_FBB";
            
                                                 
            cmd.Parameters.AddWithValue("_ID_tbl_FBB",SqlDbType.BigInt).Value=_ID_tbl_FBB;
            cmd.Parameters.AddWithValue("_ID_tbl_S1",SqlDbType.BigInt).Value=_ID_tbl_S1;
            

            docommand(cmdtext);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Like Update_ID_tbl_PA, this pair is the only path besides the inserts that writes
        /// ID_tbl_G1.
        /// </summary>
        public void Update_ID_tbl_G1()
        {
            DataAccessLayer.connect();
            string cmdtext = @"update tbl_FBB set ID_tbl_G1=@_ID_tbl_G1
                                                 where ID_tbl_FBB=@_ID_tbl_FBB";
            
                                                 
            cmd.Parameters.AddWithValue("_ID_tbl_FBB",SqlDbType.BigInt).Value=_ID_tbl_FBB;
            cmd.Parameters.AddWithValue("_ID_tbl_G1",SqlDbType.BigInt).Value=_ID_tbl_G1;
            

            docommand(cmdtext);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Removes the single row with key _ID_tbl_FBB, whatever its fiscal year. Delete_N_FBB, by
        /// contrast, is limited to the session's year.
        /// </summary>
        public void Delete_ID_tbl_FBB()
        {
            DataAccessLayer.connect();
            string cmdtext = @"delete tbl_FBB where ID_tbl_FBB=@_ID_tbl_FBB";
                                               
            cmd.Parameters.AddWithValue("_ID_tbl_FBB",SqlDbType.BigInt).Value=_ID_tbl_FBB;
          
     
            docommand(cmdtext);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Deletes by invoice number rather than by key. Every row with that N_FBB in the session's
        /// current fiscal year is removed. Rows from other years with the same number are kept.
        /// </summary>
        public void Delete_N_FBB()
        {
            DataAccessLayer.connect();
            // The parameter is added before cmdtext is built. This works because the text reaches
            // the command only when docommand runs, after both parameters are in place.
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly",SqlDbType.Int).Value=GlobalVars.Global_ID_tbl_SalMaly;
            string cmdtext = @"delete tbl_FBB where N_FBB=@_N_FBB and ID_tbl_SalMaly=@_ID_tbl_SalMaly";
                                               
            // _N_FBB is the only field this delete reads. The year comes from GlobalVars.
            cmd.Parameters.AddWithValue("_N_FBB",SqlDbType.BigInt).Value=_N_FBB;
          
     
            docommand(cmdtext);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Runs the caller's SQL text exactly as given through dataselect, with its own connect and
        /// disconnect. No parameters are added here, so any values must already be inside the query
        /// string, as Chek_AllReady_Updated does. The Clear afterwards keeps cmd empty for the next
        /// plain method.
        /// </summary>
        public DataTable select(string query)
        {
            DataTable dt = new DataTable();
            DataAccessLayer.connect();
            dt = dataselect(query);
            cmd.Parameters.Clear();
            disconnect();
            return dt;
        }
        /// <summary>
        /// Decides whether the caller may save over row ID_tbl_FBB1. dt_Old must hold, in row 0,
        /// the Dt_Up, Tm_Up and ID_tbl_Users_Up columns read when the caller loaded the row. The
        /// method shows a warning and returns false when the row is gone from the current year or
        /// its stamp has changed; otherwise it returns true. Example: snapshot user 4 against
        /// database user 9 gives the edited warning and false.
        /// </summary>
        public bool Chek_AllReady_Updated(DataTable dt_Old,long ID_tbl_FBB1)
        {
            try
            {
                // ShamsiDate's Check_Date_IS_Equal_Or_No and Check_Time decide the date and time
                // steps below. A false from either counts as a change.
                ShamsiDate MyShamsiDate = new ShamsiDate();
                DataTable dt = new DataTable();
                // Both values joined into the text are numeric: the long key and the global fiscal
                // year. Because of the year filter, a row that exists but belongs to another year
                // is reported as deleted.
                dt = select("select ID_tbl_FBB from tbl_FBB where ID_tbl_FBB=" + ID_tbl_FBB1.ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                // No row found. The warning says the invoice was deleted by another form, and the
                // caller gets false.
                if (dt.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".فاکتور برگشت از فروش توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
              
                // A second read of the same row for its stamp. If the row vanished between the two
                // reads, Rows[0] throws and the catch below returns false with the exception text.
                dt = select("select Dt_Up,Tm_Up,ID_tbl_Users_Up from tbl_FBB where ID_tbl_FBB=" + ID_tbl_FBB1.ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                // An empty or 0 user means no last-update stamp was ever written. With nothing to
                // compare, the save is allowed, and dt_Old is not read on this path.
                if (dt.Rows[0]["ID_tbl_Users_Up"].ToString() == "" || dt.Rows[0]["ID_tbl_Users_Up"].ToString() == "0")
                {
                    return true;
                }
                // The user check runs first, so date and time are compared only when the same user
                // wrote both stamps. A different user is enough to report an edit by another form.
                if (dt.Rows[0]["ID_tbl_Users_Up"].ToString() != dt_Old.Rows[0]["ID_tbl_Users_Up"].ToString())
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".فاکتور برگشت از فروش توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                else
                {
                    // Same user: the dates are compared next. A date that ShamsiDate reports as
                    // different means another save happened, even one by this same user in another
                    // form.
                    if (!MyShamsiDate.Check_Date_IS_Equal_Or_No(dt.Rows[0]["Dt_Up"].ToString(), dt_Old.Rows[0]["Dt_Up"].ToString()))
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".فاکتور برگشت از فروش توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    else
                    {
                           
                        // Same user and same date: the time stamps decide last. A mismatch here
                        // catches a second save made on the same day.
                        if (!MyShamsiDate.Check_Time(dt.Rows[0]["Tm_Up"].ToString(), dt_Old.Rows[0]["Tm_Up"].ToString()))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".فاکتور برگشت از فروش توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                }
                // User, date and time all matched, so the caller's snapshot is still current.
                return true;
            }
            catch (Exception ex)
            {
                // Any exception, including an empty dt_Old whose Rows[0] throws, is shown with its
                // message and treated as a refusal.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }
        /// <summary>
        /// Runs the same insert as Insert, but on cmd1 through docommand1, with no connect or
        /// disconnect here. It returns docommand1's result and turns any exception into false
        /// instead of letting it escape.
        /// </summary>
        public bool Insert_Taransaction()
        {
            try 
            {
                // This text must stay identical to Insert's. A column added to one method must be
                // added here too, or the two paths will store different columns.
                string cmdtext = @"insert into tbl_FBB(Type_tbl_F,Type_Bargasht_Forosh,N_FBB,
                                                ID_tbl_TarafHesab,
                                                ID_tbl_Partner_Branch,
                                                Tkh_N_FBB,
                                                Tkh_K_FBB,
                                                Tkh_A_FBB,
                                                JM_FBB,
                                                JAv_FBB,
                                                J_Hz_FBB,
                                                J_F_FBB,
                                                BG_FBB,
                                                J_Tedad_Asl_FBB,
                                                J_Tedad_Fare_FBB,
                                                ID_tbl_FF,
                                                ID_tbl_Bzy,
                                                Prsnt_Bzy,
                                                Dc_FBB,
                                                Sh_Sofa,
                                                Sh_R_Anb,
                                                Sh_F_Taraf,
                                                Dt_FBB,
                                                Dt_C_FBB,
                                                Tm_C_FBB,
                                                Conred_FBB,
                                                ID_tbl_PA, 
                                                ID_tbl_G1, 
                                                ID_tbl_S1, 
                                                IS_PR, 
                                                ID_tbl_SalMaly, 
                                                ID_tbl_Users,
                                                Dt_Up,
                                                Tm_Up,
                                                ID_tbl_Users_Up)  
                                                values(@_Type_tbl_F,@_Type_Bargasht_Forosh,@_N_FBB,
                                                @_ID_tbl_TarafHesab,
                                                @_ID_tbl_Partner_Branch,
                                                @_Tkh_N_FBB,
                                                @_Tkh_K_FBB,
                                                @_Tkh_A_FBB,
                                                @_JM_FBB,
                                                @_JAv_FBB,
                                                @_J_Hz_FBB,
                                                @_J_F_FBB,
                                                @_BG_FBB,
                                                @_J_Tedad_Asl_FBB,
                                                @_J_Tedad_Fare_FBB,
                                                @_ID_tbl_FF,
                                                @_ID_tbl_Bzy,
                                                @_Prsnt_Bzy,
                                                @_Dc_FBB,
                                                @_Sh_Sofa,
                                                @_Sh_R_Anb,
                                                @_Sh_F_Taraf,
                                                @_Dt_FBB,
                                                @_Dt_C_FBB,
                                                @_Tm_C_FBB,
                                                @_Conred_FBB,
                                                @_ID_tbl_PA, 
                                                @_ID_tbl_G1, 
                                                @_ID_tbl_S1, 
                                                @_IS_PR, 
                                                @_ID_tbl_SalMaly, 
                                                @_ID_tbl_Users,
                                                @_Dt_Up,
                                                @_Tm_Up,
                                                @_ID_tbl_Users_Up)"; 
                // The parameter set matches Insert one for one, with cmd1 in place of cmd.
                cmd1.Parameters.AddWithValue("_Type_tbl_F",SqlDbType.NVarChar).Value=_Type_tbl_F; 
                cmd1.Parameters.AddWithValue("_Type_Bargasht_Forosh",SqlDbType.NVarChar).Value=_Type_Bargasht_Forosh; 
                cmd1.Parameters.AddWithValue("_N_FBB",SqlDbType.BigInt).Value=_N_FBB; 
                cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab",SqlDbType.BigInt).Value=_ID_tbl_TarafHesab; 
                cmd1.Parameters.AddWithValue("_ID_tbl_Partner_Branch",SqlDbType.BigInt).Value=_ID_tbl_Partner_Branch; 
                cmd1.Parameters.AddWithValue("_Tkh_N_FBB",SqlDbType.Decimal).Value=_Tkh_N_FBB; 
                cmd1.Parameters.AddWithValue("_Tkh_K_FBB",SqlDbType.Decimal).Value=_Tkh_K_FBB; 
                cmd1.Parameters.AddWithValue("_Tkh_A_FBB",SqlDbType.Decimal).Value=_Tkh_A_FBB; 
                cmd1.Parameters.AddWithValue("_JM_FBB",SqlDbType.Decimal).Value=_JM_FBB; 
                cmd1.Parameters.AddWithValue("_JAv_FBB",SqlDbType.Decimal).Value=_JAv_FBB; 
                cmd1.Parameters.AddWithValue("_J_Hz_FBB",SqlDbType.Decimal).Value=_J_Hz_FBB; 
                cmd1.Parameters.AddWithValue("_J_F_FBB",SqlDbType.Decimal).Value=_J_F_FBB; 
                cmd1.Parameters.AddWithValue("_BG_FBB",SqlDbType.Decimal).Value=_BG_FBB; 
                cmd1.Parameters.AddWithValue("_J_Tedad_Asl_FBB",SqlDbType.Decimal).Value=_J_Tedad_Asl_FBB; 
                cmd1.Parameters.AddWithValue("_J_Tedad_Fare_FBB",SqlDbType.Decimal).Value=_J_Tedad_Fare_FBB; 
                cmd1.Parameters.AddWithValue("_ID_tbl_FF",SqlDbType.BigInt).Value=_ID_tbl_FF; 
                cmd1.Parameters.AddWithValue("_ID_tbl_Bzy",SqlDbType.BigInt).Value=_ID_tbl_Bzy; 
                cmd1.Parameters.AddWithValue("_Prsnt_Bzy",SqlDbType.NVarChar).Value=_Prsnt_Bzy;
                cmd1.Parameters.AddWithValue("_Dc_FBB",SqlDbType.NVarChar).Value=_Dc_FBB;
                cmd1.Parameters.AddWithValue("_Sh_Sofa",SqlDbType.NVarChar).Value=_Sh_Sofa; 
                cmd1.Parameters.AddWithValue("_Sh_R_Anb",SqlDbType.NVarChar).Value=_Sh_R_Anb; 
                cmd1.Parameters.AddWithValue("_Sh_F_Taraf",SqlDbType.NVarChar).Value=_Sh_F_Taraf; 
                cmd1.Parameters.AddWithValue("_Dt_FBB",SqlDbType.NVarChar).Value=_Dt_FBB;
                cmd1.Parameters.AddWithValue("_Dt_C_FBB",SqlDbType.NVarChar).Value=_Dt_C_FBB;
                cmd1.Parameters.AddWithValue("_Tm_C_FBB",SqlDbType.NVarChar).Value=_Tm_C_FBB;
                cmd1.Parameters.AddWithValue("_Conred_FBB",SqlDbType.Bit).Value=_Conred_FBB;
                cmd1.Parameters.AddWithValue("_ID_tbl_PA",SqlDbType.BigInt).Value=_ID_tbl_PA; 
                cmd1.Parameters.AddWithValue("_ID_tbl_G1",SqlDbType.BigInt).Value=_ID_tbl_G1; 
                cmd1.Parameters.AddWithValue("_ID_tbl_S1",SqlDbType.BigInt).Value=_ID_tbl_S1; 
                cmd1.Parameters.AddWithValue("_IS_PR",SqlDbType.NVarChar).Value=_IS_PR;
                // As in Insert, the year comes from the session global, not from _ID_tbl_SalMaly.
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly",SqlDbType.Int).Value=GlobalVars.Global_ID_tbl_SalMaly; 
                cmd1.Parameters.AddWithValue("_ID_tbl_Users",SqlDbType.Int).Value=_ID_tbl_Users; 
                cmd1.Parameters.AddWithValue("_Dt_Up",SqlDbType.NVarChar).Value=_Dt_Up; 
                cmd1.Parameters.AddWithValue("_Tm_Up",SqlDbType.NVarChar).Value=_Tm_Up; 
                cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up",SqlDbType.Int).Value=_ID_tbl_Users_Up; 

                // Both branches clear cmd1 so the next _Taransaction call starts with an empty
                // list. Only the return value differs.
                if (docommand1(cmdtext))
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
                // Any exception, for example from docommand1, becomes false. The exception is
                // neither shown nor rethrown, so callers learn only that this step failed.
                return false;
            }
        }       

        /// <summary>
        /// Transactional twin of Update, with the same SET list and the same key, run through
        /// docommand1 on cmd1 without opening or closing a connection. It returns true only when
        /// docommand1 reports success.
        /// </summary>
        public bool Update_Taransaction()
        {
            try
            {
                // Keep this text in step with Update's. The two must leave the same columns
                // untouched, such as N_FBB, ID_tbl_PA, ID_tbl_G1 and IS_PR.
                string cmdtext = @"update tbl_FBB set
                                    ID_tbl_TarafHesab=@_ID_tbl_TarafHesab,
                                    ID_tbl_Partner_Branch=@_ID_tbl_Partner_Branch,
                                    Type_Bargasht_Forosh=@_Type_Bargasht_Forosh,
                                    Tkh_N_FBB=@_Tkh_N_FBB,
                                    Tkh_K_FBB=@_Tkh_K_FBB,
                                    Tkh_A_FBB=@_Tkh_A_FBB,
                                    JM_FBB=@_JM_FBB,
                                    JAv_FBB=@_JAv_FBB,
                                    J_Hz_FBB=@_J_Hz_FBB,
                                    J_F_FBB=@_J_F_FBB,
                                    BG_FBB=@_BG_FBB,
                                    J_Tedad_Asl_FBB=@_J_Tedad_Asl_FBB,
                                    J_Tedad_Fare_FBB=@_J_Tedad_Fare_FBB,
                                    ID_tbl_FF=@_ID_tbl_FF,
                                    ID_tbl_Bzy=@_ID_tbl_Bzy,
                                    Prsnt_Bzy=@_Prsnt_Bzy,
                                    Dc_FBB=@_Dc_FBB,
                                    Sh_Sofa=@_Sh_Sofa,
                                    Sh_R_Anb=@_Sh_R_Anb,
                                    Sh_F_Taraf=@_Sh_F_Taraf,
                                    Dt_FBB=@_Dt_FBB,
                                    Conred_FBB=@_Conred_FBB,
                                    ID_tbl_S1=@_ID_tbl_S1
                                    where ID_tbl_FBB=@_ID_tbl_FBB"; 
                // The key alone selects the row, with no fiscal-year filter, the same as in
                // Update.
                cmd1.Parameters.AddWithValue("_ID_tbl_FBB",SqlDbType.BigInt).Value=_ID_tbl_FBB; 
                cmd1.Parameters.AddWithValue("_Type_Bargasht_Forosh",SqlDbType.NVarChar).Value=_Type_Bargasht_Forosh; 
                cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab",SqlDbType.BigInt).Value=_ID_tbl_TarafHesab; 
                cmd1.Parameters.AddWithValue("_ID_tbl_Partner_Branch",SqlDbType.BigInt).Value=_ID_tbl_Partner_Branch; 
                cmd1.Parameters.AddWithValue("_Tkh_N_FBB",SqlDbType.Decimal).Value=_Tkh_N_FBB; 
                cmd1.Parameters.AddWithValue("_Tkh_K_FBB",SqlDbType.Decimal).Value=_Tkh_K_FBB; 
                cmd1.Parameters.AddWithValue("_Tkh_A_FBB",SqlDbType.Decimal).Value=_Tkh_A_FBB; 
                cmd1.Parameters.AddWithValue("_JM_FBB",SqlDbType.Decimal).Value=_JM_FBB; 
                cmd1.Parameters.AddWithValue("_JAv_FBB",SqlDbType.Decimal).Value=_JAv_FBB; 
                cmd1.Parameters.AddWithValue("_J_Hz_FBB",SqlDbType.Decimal).Value=_J_Hz_FBB; 
                cmd1.Parameters.AddWithValue("_J_F_FBB",SqlDbType.Decimal).Value=_J_F_FBB; 
                cmd1.Parameters.AddWithValue("_BG_FBB",SqlDbType.Decimal).Value=_BG_FBB; 
                cmd1.Parameters.AddWithValue("_J_Tedad_Asl_FBB",SqlDbType.Decimal).Value=_J_Tedad_Asl_FBB; 
                cmd1.Parameters.AddWithValue("_J_Tedad_Fare_FBB",SqlDbType.Decimal).Value=_J_Tedad_Fare_FBB; 
                cmd1.Parameters.AddWithValue("_ID_tbl_FF",SqlDbType.BigInt).Value=_ID_tbl_FF; 
                cmd1.Parameters.AddWithValue("_ID_tbl_Bzy",SqlDbType.BigInt).Value=_ID_tbl_Bzy; 
                cmd1.Parameters.AddWithValue("_Prsnt_Bzy",SqlDbType.NVarChar).Value=_Prsnt_Bzy; 
                cmd1.Parameters.AddWithValue("_Dc_FBB",SqlDbType.NVarChar).Value=_Dc_FBB;
                cmd1.Parameters.AddWithValue("_Sh_Sofa",SqlDbType.NVarChar).Value=_Sh_Sofa; 
                cmd1.Parameters.AddWithValue("_Sh_R_Anb",SqlDbType.NVarChar).Value=_Sh_R_Anb; 
                cmd1.Parameters.AddWithValue("_Sh_F_Taraf",SqlDbType.NVarChar).Value=_Sh_F_Taraf; 
                cmd1.Parameters.AddWithValue("_Dt_FBB",SqlDbType.NVarChar).Value=_Dt_FBB;
                cmd1.Parameters.AddWithValue("_Conred_FBB",SqlDbType.Bit).Value=_Conred_FBB;
                cmd1.Parameters.AddWithValue("_ID_tbl_S1",SqlDbType.BigInt).Value=_ID_tbl_S1;   

                // docommand1's result decides the return value, and both branches empty cmd1
                // first.
                if (docommand1(cmdtext))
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
        /// Transactional form of Update_LastUp. It writes the stamp that Chek_AllReady_Updated
        /// compares, taking the user from the logged-in session rather than from _ID_tbl_Users_Up.
        /// </summary>
        public bool Update_LastUp_Taransaction()
        {
            try
            {
                string cmdtext = @"update tbl_FBB set  Dt_Up=@_Dt_Up,Tm_Up=@_Tm_Up,ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_FBB=@_ID_tbl_FBB";
                                               
                cmd1.Parameters.AddWithValue("_ID_tbl_FBB",SqlDbType.BigInt).Value=_ID_tbl_FBB;
                cmd1.Parameters.AddWithValue("_Dt_Up",SqlDbType.NVarChar).Value=_Dt_Up; 
                cmd1.Parameters.AddWithValue("_Tm_Up",SqlDbType.NVarChar).Value=_Tm_Up; 
                // A missing dtPermissionUser row or a non-integer ID throws here, before
                // docommand1 runs, and the catch turns it into false.
                cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up",SqlDbType.Int).Value=int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString()); 

                if (docommand1(cmdtext))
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
        /// Renumbers the keyed row on the cmd1 path. Rows are later deleted by this number per
        /// fiscal year, so the new number decides which rows Delete_N_FBB_Taransaction would
        /// remove.
        /// </summary>
        public bool Update_Number_Taransaction()
        {
            try
            {
                string cmdtext = @"update tbl_FBB set N_FBB=@_N_FBB where ID_tbl_FBB=@_ID_tbl_FBB";
                                               
                cmd1.Parameters.AddWithValue("_ID_tbl_FBB",SqlDbType.BigInt).Value=_ID_tbl_FBB;
                cmd1.Parameters.AddWithValue("_N_FBB",SqlDbType.BigInt).Value=_N_FBB;

                if (docommand1(cmdtext))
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
        /// Writes IS_PR alone on the cmd1 path and reports docommand1's result.
        /// </summary>
        public bool Update_IS_Printed_Factor_Taransaction()
        {
            try
            {
                string cmdtext = @"update tbl_FBB set IS_PR=@_IS_PR where ID_tbl_FBB=@_ID_tbl_FBB";
                                               
                cmd1.Parameters.AddWithValue("_ID_tbl_FBB",SqlDbType.BigInt).Value=_ID_tbl_FBB;
                cmd1.Parameters.AddWithValue("_IS_PR",SqlDbType.NVarChar).Value=_IS_PR;

                if (docommand1(cmdtext))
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
        /// Transactional single-column write of BG_FBB. The other amount columns of the row are not
        /// resent.
        /// </summary>
        public bool Update_BG_FBB_Taransaction()
        {
            try 
            {
                string cmdtext = @"update tbl_FBB set BG_FBB=@_BG_FBB
                                                 where ID_tbl_FBB=@_ID_tbl_FBB";
                cmd1.Parameters.AddWithValue("_ID_tbl_FBB",SqlDbType.BigInt).Value=_ID_tbl_FBB;
                cmd1.Parameters.AddWithValue("_BG_FBB",SqlDbType.Decimal).Value=_BG_FBB;

                if (docommand1(cmdtext))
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
        /// Transactional single-column write of Prsnt_Bzy for the keyed row.
        /// </summary>
        public bool Update_Porsant_Bazaryab_Taransaction()
        {
            try 
            {
                string cmdtext = @"update tbl_FBB set Prsnt_Bzy=@_Prsnt_Bzy
                                                 where ID_tbl_FBB=@_ID_tbl_FBB";
                cmd1.Parameters.AddWithValue("_ID_tbl_FBB",SqlDbType.BigInt).Value=_ID_tbl_FBB;
                cmd1.Parameters.AddWithValue("_Prsnt_Bzy",SqlDbType.Decimal).Value=_Prsnt_Bzy;

                if (docommand1(cmdtext))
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
        /// Transactional write of ID_tbl_PA. Apart from Insert_Taransaction, it is the only method
        /// on the cmd1 path that sets this column.
        /// </summary>
        public bool Update_ID_tbl_PA_Taransaction()
        {
            try 
            {
                string cmdtext = @"update tbl_FBB set ID_tbl_PA=@_ID_tbl_PA
                                                 where ID_tbl_FBB=@_ID_tbl_FBB";
            
                                                 
                cmd1.Parameters.AddWithValue("_ID_tbl_FBB",SqlDbType.BigInt).Value=_ID_tbl_FBB;
                cmd1.Parameters.AddWithValue("_ID_tbl_PA",SqlDbType.BigInt).Value=_ID_tbl_PA;
                if (docommand1(cmdtext))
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
        /// Transactional write of ID_tbl_S1. Update_Taransaction writes the same column, so the
        /// later of the two calls decides its value.
        /// </summary>
        public bool Update_ID_tbl_S1_Taransaction()
        {
            try 
            {
                string cmdtext = @"update tbl_FBB set ID_tbl_S1=@_ID_tbl_S1
                                                 where ID_tbl_FBB=@_ID_tbl_FBB";
            
                                                 
                cmd1.Parameters.AddWithValue("_ID_tbl_FBB",SqlDbType.BigInt).Value=_ID_tbl_FBB;
                cmd1.Parameters.AddWithValue("_ID_tbl_S1",SqlDbType.BigInt).Value=_ID_tbl_S1;

                if (docommand1(cmdtext))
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
        /// Transactional write of ID_tbl_G1, the only cmd1 path besides Insert_Taransaction that
        /// sets it.
        /// </summary>
        public bool Update_ID_tbl_G1_Taransaction()
        {
            try 
            {
                string cmdtext = @"update tbl_FBB set ID_tbl_G1=@_ID_tbl_G1
                                                 where ID_tbl_FBB=@_ID_tbl_FBB";
                cmd1.Parameters.AddWithValue("_ID_tbl_FBB",SqlDbType.BigInt).Value=_ID_tbl_FBB;
                cmd1.Parameters.AddWithValue("_ID_tbl_G1",SqlDbType.BigInt).Value=_ID_tbl_G1;

                if (docommand1(cmdtext))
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
        /// Removes the row with key _ID_tbl_FBB through docommand1, in any fiscal year, and returns
        /// false on any exception.
        /// </summary>
        public bool Delete_ID_tbl_FBB_Taransaction()
        {
            try 
            {
                string cmdtext = @"delete tbl_FBB where ID_tbl_FBB=@_ID_tbl_FBB";
                cmd1.Parameters.AddWithValue("_ID_tbl_FBB",SqlDbType.BigInt).Value=_ID_tbl_FBB;

                if (docommand1(cmdtext))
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
        /// Transactional delete by number. Like Delete_N_FBB, it removes every row with that N_FBB
        /// in the session's current fiscal year.
        /// </summary>
        public bool Delete_N_FBB_Taransaction()
        {
            try 
            {
                string cmdtext = @"delete tbl_FBB where N_FBB=@_N_FBB and ID_tbl_SalMaly=@_ID_tbl_SalMaly";
                // Here the parameters come after the text, the reverse of Delete_N_FBB. Either
                // order gives the same statement, because docommand1 receives the text last.
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly",SqlDbType.Int).Value=GlobalVars.Global_ID_tbl_SalMaly;
                cmd1.Parameters.AddWithValue("_N_FBB",SqlDbType.BigInt).Value=_N_FBB;

                if (docommand1(cmdtext))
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
        /// Runs raw SQL through dataselect1, using the same cmd1 the _Taransaction writers use.
        /// Unlike those writers it has no try/catch, so any exception from dataselect1 reaches the
        /// caller. It never calls connect or disconnect.
        /// </summary>
        public DataTable select_Taransaction(string query)
        {
            DataTable dt = new DataTable();
            dt= dataselect1(query);
            // Empties cmd1 so a following _Taransaction writer starts with only its own
            // parameters.
            cmd1.Parameters.Clear();
            return dt;
        }
    }
}
