/*
 * Maps rows of the database table tbl_S2 onto one mutable object: callers fill the public fields,
 * then call a method that binds those fields as named SQL parameters and runs an insert, update,
 * delete or select. Every method comes in two families. The plain family works on the inherited
 * command cmd and opens and closes the connection around each statement with connect and
 * disconnect. The _Taransaction family works on cmd1 through docommand1 and opens and closes
 * nothing itself, so a caller can run several of them in a row on whatever connection cmd1 already
 * has. The fiscal-year column is never read from a field; it is always taken from
 * GlobalVars.Global_ID_tbl_SalMaly at the moment of the call.
 */
using System.Data;

namespace ClassLayer.Amaliyat_Maly_Class
{
    /// <summary>
    /// Gets connect, disconnect, cmd, cmd1, docommand, docommand1, dataselect and dataselect1 from
    /// DataLayer.DataAccessLayer. The fields below keep their values between calls, so one instance
    /// reused for several rows carries values from the previous row unless the caller overwrites or
    /// resets them.
    /// </summary>
    public class tbl_S2_Class : DataLayer.DataAccessLayer
    {
        /// <summary>
        /// Row key of tbl_S2. Insert does not send it and nothing in this class writes it back, so
        /// after an insert it still holds whatever the caller last put in it. Update, Update1, the
        /// single-column updates and Delete all use it to pick the row.
        /// </summary>
        public long _ID_tbl_S2;
        /// <summary>
        /// Name and code of the detailed account (Hst) for the line. Several rename methods match
        /// on the code and only overwrite the name.
        /// </summary>
        public string _Name_Hst_S2;
        public string _Code_Hst_S2;
        public string _Code_HsMt_S2;
        /// <summary>
        /// This field and the next two start as empty strings, while the other string fields start
        /// as null. They stay non-empty only if the caller sets them.
        /// </summary>
        public string _Name_HsMt_S2 = "";
        public string _Code_HsKt_S2 = "";
        public string _Code_HsGt_S2 = "";
        /// <summary>
        /// These two fields together identify the linked record by name and id. The rename and
        /// delete methods always use them as a pair in their WHERE clauses.
        /// </summary>
        public string _Name_tbl_Self_Hesab_S2;
        public long _ID_tbl_Self_Hesab_S2;
        public string _Desc_S2;
        /// <summary>
        /// Debit and credit amounts are held as double but bound with the SqlDbType.Decimal
        /// argument. Update_Bedehkar_S2 and Update_Bestankar_S2 write each one alone.
        /// </summary>
        public double _Bedehkar_S2;
        public double _Bestankar_S2;

        /// <summary>
        /// Six currency fields, all zero by default. Every full insert or update writes all six, so
        /// a line without currency is stored with zeros unless the caller fills them in.
        /// </summary>
        public int _ID_tbl_Arz1 = 0;
        public double _Mbg_Arz1 = 0;
        public double _Tmbg = 0;
        public int _ID_tbl_Arz_Mabna = 0;
        public double _Mbg_Arz_Mabna = 0;
        public double _Mbg_Arz_Riyal = 0;

        /// <summary>
        /// Header row that this line belongs to. Delete_By_ID_tbl_S1 removes every line carrying
        /// this value in the current fiscal year, and several other deletes add it to their filter.
        /// </summary>
        public long _ID_tbl_S1;
        /// <summary>
        /// Creator markers. The name/id pair in the next two fields is the key that the
        /// Delete_By_Created_By_Tb_N_I_* methods and Delete1/2/3_Taransaction use to find the lines
        /// that another record generated.
        /// </summary>
        public string _Create_By_Frm_P_s2;
        public string _Created_By_Tb_N_S2;
        public long _Created_By_Tb_I_S2;

        /// <summary>
        /// Both flags are written only by Insert and Insert_Taransaction.
        /// Update_Trans_Frm_Old_V_Ch_Taransaction changes the second one later; no update method
        /// touches the first.
        /// </summary>
        public bool _Comb_S2 = false;
        public bool _Trans_Frm_Old_V_Ch = false;
        public int _ID_tbl_SalMaly;

        // Set Non ( _Arz ) Fields:
        public void Set_Arz_Fields()
        {
            // Zeroes all six currency fields. Because the object keeps its fields between calls,
            // call this before Insert or Update on an instance that was last used for a currency
            // line. Otherwise the old currency amounts would be written onto the new row.
            _ID_tbl_Arz1 = 0;
            _Mbg_Arz1 = 0;
            _Tmbg = 0;
            _ID_tbl_Arz_Mabna = 0;
            _Mbg_Arz_Mabna = 0;
            _Mbg_Arz_Riyal = 0;
        }

        //Insert tbl_S2     1)
        public void Insert()
        {
            // Opens the connection before binding, and disconnect closes it at the end. Insert can
            // therefore run on its own without any outside connection handling.
            connect();

            // Writes 24 columns. ID_tbl_S2 is not in the list, so the key comes from the database
            // side. The new key is not read back into _ID_tbl_S2, so a caller that needs it must
            // select it afterwards.
            string iQuery = @"insert into tbl_S2(Name_Hst_S2,
                                                 Code_Hst_S2,
                                                 Name_HsMt_S2,
                                                 Code_HsMt_S2,
                                                 Code_HsKt_S2,
                                                 Code_HsGt_S2,
                                                 Name_tbl_Self_Hesab_S2,
                                                 ID_tbl_Self_Hesab_S2,
                                                 Desc_S2,
                                                 Bedehkar_S2,
                                                 Bestankar_S2,

                                                 ID_tbl_Arz1,
                                                 Mbg_Arz1,
                                                 Tmbg,
                                                 ID_tbl_Arz_Mabna,
                                                 Mbg_Arz_Mabna,
                                                 Mbg_Arz_Riyal,

                                                 ID_tbl_S1,
                                                 Create_By_Frm_P_s2,
                                                 Created_By_Tb_N_S2,
                                                 Created_By_Tb_I_S2, 
                                                 Comb_S2, 
                                                 Trans_Frm_Old_V_Ch, 
                                                 ID_tbl_SalMaly)
                                                 values(@_Name_Hst_S2,
                                                 @_Code_Hst_S2,
                                                 @_Name_HsMt_S2,
                                                 @_Code_HsMt_S2,
                                                 @_Code_HsKt_S2,
                                                 @_Code_HsGt_S2,
                                                 @_Name_tbl_Self_Hesab_S2,
                                                 @_ID_tbl_Self_Hesab_S2,
                                                 @_Desc_S2,
                                                 @_Bedehkar_S2,
                                                 @_Bestankar_S2,

                                                 @_ID_tbl_Arz1,
                                                 @_Mbg_Arz1,
                                                 @_Tmbg,
                                                 @_ID_tbl_Arz_Mabna,
                                                 @_Mbg_Arz_Mabna,
                                                 @_Mbg_Arz_Riyal,

                                                 @_ID_tbl_S1,
                                                 @_Create_By_Frm_P_s2,
                                                 @_Created_By_Tb_N_S2,
                                                 @_Created_By_Tb_I_S2,
                                                 @_Comb_S2, 
                                                 @_Trans_Frm_Old_V_Ch, 
                                                 @_ID_tbl_SalMaly)";

            // Parameters are matched to the @ names in the query by name, so the order of these
            // calls does not have to follow the column order. Each name must match its placeholder
            // exactly.
            cmd.Parameters.AddWithValue("_Name_Hst_S2", SqlDbType.NVarChar).Value = _Name_Hst_S2;
            cmd.Parameters.AddWithValue("_Code_Hst_S2", SqlDbType.NVarChar).Value = _Code_Hst_S2;

            cmd.Parameters.AddWithValue("_Name_HsMt_S2", SqlDbType.NVarChar).Value = _Name_HsMt_S2;
            cmd.Parameters.AddWithValue("_Code_HsMt_S2", SqlDbType.NVarChar).Value = _Code_HsMt_S2;

            cmd.Parameters.AddWithValue("_Code_HsKt_S2", SqlDbType.NVarChar).Value = _Code_HsKt_S2;
            cmd.Parameters.AddWithValue("_Code_HsGt_S2", SqlDbType.NVarChar).Value = _Code_HsGt_S2;

            cmd.Parameters.AddWithValue("_Name_tbl_Self_Hesab_S2", SqlDbType.NVarChar).Value = _Name_tbl_Self_Hesab_S2;
            cmd.Parameters.AddWithValue("_ID_tbl_Self_Hesab_S2", SqlDbType.BigInt).Value = _ID_tbl_Self_Hesab_S2;

            cmd.Parameters.AddWithValue("_Desc_S2", SqlDbType.NVarChar).Value = _Desc_S2;

            // Debit and credit are both always sent, so a line normally has one of them at zero
            // rather than left null.
            cmd.Parameters.AddWithValue("_Bedehkar_S2", SqlDbType.Decimal).Value = _Bedehkar_S2;
            cmd.Parameters.AddWithValue("_Bestankar_S2", SqlDbType.Decimal).Value = _Bestankar_S2;

            cmd.Parameters.AddWithValue("_ID_tbl_Arz1", SqlDbType.Int).Value = _ID_tbl_Arz1;
            cmd.Parameters.AddWithValue("_Mbg_Arz1", SqlDbType.Decimal).Value = _Mbg_Arz1;
            cmd.Parameters.AddWithValue("_Tmbg", SqlDbType.Decimal).Value = _Tmbg;
            cmd.Parameters.AddWithValue("_ID_tbl_Arz_Mabna", SqlDbType.Int).Value = _ID_tbl_Arz_Mabna;
            cmd.Parameters.AddWithValue("_Mbg_Arz_Mabna", SqlDbType.Decimal).Value = _Mbg_Arz_Mabna;
            cmd.Parameters.AddWithValue("_Mbg_Arz_Riyal", SqlDbType.Decimal).Value = _Mbg_Arz_Riyal;

            cmd.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;
            cmd.Parameters.AddWithValue("_Create_By_Frm_P_s2", SqlDbType.NVarChar).Value = _Create_By_Frm_P_s2;
            cmd.Parameters.AddWithValue("_Created_By_Tb_N_S2", SqlDbType.NVarChar).Value = _Created_By_Tb_N_S2;
            cmd.Parameters.AddWithValue("_Created_By_Tb_I_S2", SqlDbType.BigInt).Value = _Created_By_Tb_I_S2;
            cmd.Parameters.AddWithValue("_Comb_S2", SqlDbType.Bit).Value = _Comb_S2;
            cmd.Parameters.AddWithValue("_Trans_Frm_Old_V_Ch", SqlDbType.Bit).Value = _Trans_Frm_Old_V_Ch;
            // The year comes from the global setting, not from _ID_tbl_SalMaly. A line inserted
            // while a different year is selected lands in that year.
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;

            // do the command:
            docommand(iQuery);
            // cmd is shared by every plain method on this instance. Clearing its parameters stops
            // this call's bindings from staying attached to the next query run through cmd.
            cmd.Parameters.Clear();
            disconnect();
        }

        //Update tbl_S2    2)
        public void Update()
        {
            // Same connect, bind, run, clear, disconnect pattern as Insert, on the shared cmd.
            connect();

            // Rewrites every column Insert sets except Comb_S2, Trans_Frm_Old_V_Ch and the year.
            // The WHERE clause also requires the row to belong to the current global year. If
            // _ID_tbl_S2 points at a row of another year, nothing changes and no error is raised
            // here.
            string uQuery = @"update tbl_S2 set  Name_Hst_S2=@_Name_Hst_S2,
                                                 Code_Hst_S2=@_Code_Hst_S2,
                                                 Name_HsMt_S2=@_Name_HsMt_S2,
                                                 Code_HsMt_S2=@_Code_HsMt_S2,
                                                 Code_HsKt_S2=@_Code_HsKt_S2,
                                                 Code_HsGt_S2=@_Code_HsGt_S2,
                                                 Name_tbl_Self_Hesab_S2=@_Name_tbl_Self_Hesab_S2,
                                                 ID_tbl_Self_Hesab_S2=@_ID_tbl_Self_Hesab_S2,
                                                 Desc_S2=@_Desc_S2,
                                                 Bedehkar_S2=@_Bedehkar_S2,
                                                 Bestankar_S2=@_Bestankar_S2,

                                                 ID_tbl_Arz1=@_ID_tbl_Arz1,
                                                 Mbg_Arz1=@_Mbg_Arz1,
                                                 Tmbg=@_Tmbg,
                                                 ID_tbl_Arz_Mabna=@_ID_tbl_Arz_Mabna,
                                                 Mbg_Arz_Mabna=@_Mbg_Arz_Mabna,
                                                 Mbg_Arz_Riyal=@_Mbg_Arz_Riyal,

                                                 ID_tbl_S1=@_ID_tbl_S1,
                                                 Create_By_Frm_P_s2=@_Create_By_Frm_P_s2,
                                                 Created_By_Tb_N_S2=@_Created_By_Tb_N_S2,
                                                 Created_By_Tb_I_S2=@_Created_By_Tb_I_S2
                                                 where ID_tbl_S2=@_ID_tbl_S2 AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";

            // These bindings are listed in a different order from the SET list. Binding by name
            // makes that harmless.
            cmd.Parameters.AddWithValue("_Code_HsMt_S2", SqlDbType.NVarChar).Value = _Code_HsMt_S2;
            cmd.Parameters.AddWithValue("_Name_HsMt_S2", SqlDbType.NVarChar).Value = _Name_HsMt_S2;

            cmd.Parameters.AddWithValue("_Name_Hst_S2", SqlDbType.NVarChar).Value = _Name_Hst_S2;
            cmd.Parameters.AddWithValue("_Code_Hst_S2", SqlDbType.NVarChar).Value = _Code_Hst_S2;

            cmd.Parameters.AddWithValue("_Code_HsKt_S2", SqlDbType.NVarChar).Value = _Code_HsKt_S2;
            cmd.Parameters.AddWithValue("_Code_HsGt_S2", SqlDbType.NVarChar).Value = _Code_HsGt_S2;

            cmd.Parameters.AddWithValue("_Name_tbl_Self_Hesab_S2", SqlDbType.NVarChar).Value = _Name_tbl_Self_Hesab_S2;
            cmd.Parameters.AddWithValue("_ID_tbl_Self_Hesab_S2", SqlDbType.BigInt).Value = _ID_tbl_Self_Hesab_S2;

            cmd.Parameters.AddWithValue("_Desc_S2", SqlDbType.NVarChar).Value = _Desc_S2;

            cmd.Parameters.AddWithValue("_Bedehkar_S2", SqlDbType.Decimal).Value = _Bedehkar_S2;
            cmd.Parameters.AddWithValue("_Bestankar_S2", SqlDbType.Decimal).Value = _Bestankar_S2;

            cmd.Parameters.AddWithValue("_ID_tbl_Arz1", SqlDbType.Int).Value = _ID_tbl_Arz1;
            cmd.Parameters.AddWithValue("_Mbg_Arz1", SqlDbType.Decimal).Value = _Mbg_Arz1;
            cmd.Parameters.AddWithValue("_Tmbg", SqlDbType.Decimal).Value = _Tmbg;
            cmd.Parameters.AddWithValue("_ID_tbl_Arz_Mabna", SqlDbType.Int).Value = _ID_tbl_Arz_Mabna;
            cmd.Parameters.AddWithValue("_Mbg_Arz_Mabna", SqlDbType.Decimal).Value = _Mbg_Arz_Mabna;
            cmd.Parameters.AddWithValue("_Mbg_Arz_Riyal", SqlDbType.Decimal).Value = _Mbg_Arz_Riyal;

            cmd.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;
            cmd.Parameters.AddWithValue("_Create_By_Frm_P_s2", SqlDbType.NVarChar).Value = _Create_By_Frm_P_s2;
            cmd.Parameters.AddWithValue("_Created_By_Tb_N_S2", SqlDbType.NVarChar).Value = _Created_By_Tb_N_S2;
            cmd.Parameters.AddWithValue("_Created_By_Tb_I_S2", SqlDbType.BigInt).Value = _Created_By_Tb_I_S2;
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;

            // The key binding is added last. The query only needs it to exist before docommand
            // runs, not to appear in any particular position.
            cmd.Parameters.AddWithValue("_ID_tbl_S2", SqlDbType.BigInt).Value = _ID_tbl_S2;

            // Do the command:
            docommand(uQuery);
            cmd.Parameters.Clear();
            disconnect();
        }


        //---------------------------------------------------------for transfer moein_ghab:
        //Update1 tbl_S2    3)
        public void Update1()
        {
            // Used for account transfers, as the marker comment above says. It differs from Update
            // in what it writes and in how it selects the row.
            connect();

            // Leaves Create_By_Frm_P_s2 and Created_By_Tb_I_S2 untouched but overwrites
            // Created_By_Tb_N_S2 and ID_tbl_S1. The WHERE clause has no year filter, so the row is
            // found by key alone whatever year is currently selected.
            string uQuery = @"update tbl_S2 set  Name_Hst_S2=@_Name_Hst_S2,
                                                 Code_Hst_S2=@_Code_Hst_S2,
                                                 Name_HsMt_S2=@_Name_HsMt_S2,
                                                 Code_HsMt_S2=@_Code_HsMt_S2,
                                                 Code_HsKt_S2=@_Code_HsKt_S2,
                                                 Code_HsGt_S2=@_Code_HsGt_S2,
                                                 Name_tbl_Self_Hesab_S2=@_Name_tbl_Self_Hesab_S2,
                                                 ID_tbl_Self_Hesab_S2=@_ID_tbl_Self_Hesab_S2,
                                                 Desc_S2=@_Desc_S2,
                                                 Bedehkar_S2=@_Bedehkar_S2,
                                                 Bestankar_S2=@_Bestankar_S2,

                                                 ID_tbl_Arz1=@_ID_tbl_Arz1,
                                                 Mbg_Arz1=@_Mbg_Arz1,
                                                 Tmbg=@_Tmbg,
                                                 ID_tbl_Arz_Mabna=@_ID_tbl_Arz_Mabna,
                                                 Mbg_Arz_Mabna=@_Mbg_Arz_Mabna,
                                                 Mbg_Arz_Riyal=@_Mbg_Arz_Riyal,

                                                 Created_By_Tb_N_S2=@_Created_By_Tb_N_S2,
                                                 ID_tbl_S1=@_ID_tbl_S1
                                                 where ID_tbl_S2=@_ID_tbl_S2";

            // Unlike Update, no year parameter is bound here, because the query has no
            // @_ID_tbl_SalMaly placeholder.
            cmd.Parameters.AddWithValue("_ID_tbl_S2", SqlDbType.BigInt).Value = _ID_tbl_S2;

            cmd.Parameters.AddWithValue("_Name_Hst_S2", SqlDbType.NVarChar).Value = _Name_Hst_S2;
            cmd.Parameters.AddWithValue("_Code_Hst_S2", SqlDbType.NVarChar).Value = _Code_Hst_S2;

            cmd.Parameters.AddWithValue("_Name_HsMt_S2", SqlDbType.NVarChar).Value = _Name_HsMt_S2;
            cmd.Parameters.AddWithValue("_Code_HsMt_S2", SqlDbType.NVarChar).Value = _Code_HsMt_S2;

            cmd.Parameters.AddWithValue("_Code_HsKt_S2", SqlDbType.NVarChar).Value = _Code_HsKt_S2;
            cmd.Parameters.AddWithValue("_Code_HsGt_S2", SqlDbType.NVarChar).Value = _Code_HsGt_S2;

            cmd.Parameters.AddWithValue("_Name_tbl_Self_Hesab_S2", SqlDbType.NVarChar).Value = _Name_tbl_Self_Hesab_S2;
            cmd.Parameters.AddWithValue("_ID_tbl_Self_Hesab_S2", SqlDbType.BigInt).Value = _ID_tbl_Self_Hesab_S2;

            cmd.Parameters.AddWithValue("_Desc_S2", SqlDbType.NVarChar).Value = _Desc_S2;

            cmd.Parameters.AddWithValue("_Created_By_Tb_N_S2", SqlDbType.NVarChar).Value = _Created_By_Tb_N_S2;

            cmd.Parameters.AddWithValue("_Bedehkar_S2", SqlDbType.Decimal).Value = _Bedehkar_S2;
            cmd.Parameters.AddWithValue("_Bestankar_S2", SqlDbType.Decimal).Value = _Bestankar_S2;

            cmd.Parameters.AddWithValue("_ID_tbl_Arz1", SqlDbType.Int).Value = _ID_tbl_Arz1;
            cmd.Parameters.AddWithValue("_Mbg_Arz1", SqlDbType.Decimal).Value = _Mbg_Arz1;
            cmd.Parameters.AddWithValue("_Tmbg", SqlDbType.Decimal).Value = _Tmbg;
            cmd.Parameters.AddWithValue("_ID_tbl_Arz_Mabna", SqlDbType.Int).Value = _ID_tbl_Arz_Mabna;
            cmd.Parameters.AddWithValue("_Mbg_Arz_Mabna", SqlDbType.Decimal).Value = _Mbg_Arz_Mabna;
            cmd.Parameters.AddWithValue("_Mbg_Arz_Riyal", SqlDbType.Decimal).Value = _Mbg_Arz_Riyal;

            cmd.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;

            // Do the command:
            docommand(uQuery);
            cmd.Parameters.Clear();
            disconnect();
        }
        //------------------transfer_moein_ghab
        //Update_Desc_S2    4)
        public void Update_Desc_S2()
        {
            // Changes only the description of one row, identified by key and the current global
            // year. The other columns are left as they are, so the rest of the object's fields do
            // not need to be filled.
            connect();

            string uQuery = @"update tbl_S2 set Desc_S2=@_Desc_S2
                                               where ID_tbl_S2=@_ID_tbl_S2 
                                               AND   ID_tbl_SalMaly=@_ID_tbl_SalMaly";

            cmd.Parameters.AddWithValue("_ID_tbl_S2", SqlDbType.BigInt).Value = _ID_tbl_S2;
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            cmd.Parameters.AddWithValue("_Desc_S2", SqlDbType.NVarChar).Value = _Desc_S2;

            // do the command:
            docommand(uQuery);
            cmd.Parameters.Clear();
            disconnect();
        }

        //Update_Bedehkar_S2    5)
        public void Update_Bedehkar_S2()
        {
            // Writes only the debit amount of the row with this key in the current year. The
            // credit column is untouched, so a caller that needs both sides changed must also call
            // Update_Bestankar_S2.
            connect();

            string uQuery = @"update tbl_S2 set Bedehkar_S2=@_Bedehkar_S2
                                               where ID_tbl_S2=@_ID_tbl_S2 
                                               AND   ID_tbl_SalMaly=@_ID_tbl_SalMaly";

            cmd.Parameters.AddWithValue("_ID_tbl_S2", SqlDbType.BigInt).Value = _ID_tbl_S2;
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            cmd.Parameters.AddWithValue("_Bedehkar_S2", SqlDbType.Decimal).Value = _Bedehkar_S2;

            // do the command:
            docommand(uQuery);
            cmd.Parameters.Clear();
            disconnect();
        }

        //Update_Bestankar_S2    6)
        public void Update_Bestankar_S2()
        {
            // Mirror of Update_Bedehkar_S2 for the credit column. It uses the same key and year
            // filter.
            connect();

            string uQuery = @"update tbl_S2 set Bestankar_S2=@_Bestankar_S2
                                               where ID_tbl_S2=@_ID_tbl_S2 
                                               AND   ID_tbl_SalMaly=@_ID_tbl_SalMaly";

            cmd.Parameters.AddWithValue("_ID_tbl_S2", SqlDbType.BigInt).Value = _ID_tbl_S2;
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            cmd.Parameters.AddWithValue("_Bestankar_S2", SqlDbType.Decimal).Value = _Bestankar_S2;

            // do the command:
            docommand(uQuery);
            cmd.Parameters.Clear();
            disconnect();
        }

        //Update_Name_HsMt_S2   7)
        public void Update_Name_HsMt_S2()
        {
            connect();

            // Renames by code, not by key, and without a year filter. Every row in every year that
            // carries this Code_HsMt_S2 gets the new name. With an empty code, it renames every
            // row whose code is empty.
            string uQuery = @"update tbl_S2 set Name_HsMt_S2=@_Name_HsMt_S2 where Code_HsMt_S2=@_Code_HsMt_S2";

            cmd.Parameters.AddWithValue("_Name_HsMt_S2", SqlDbType.NVarChar).Value = _Name_HsMt_S2;
            cmd.Parameters.AddWithValue("_Code_HsMt_S2", SqlDbType.NVarChar).Value = _Code_HsMt_S2;

            // do the command:
            docommand(uQuery);
            cmd.Parameters.Clear();
            disconnect();
        }

        //Update_Name_Hst_S2    8)
        public void Update_Name_Hst_S22()
        {
            connect();

            // Narrower rename: only rows where both the Hst code and the HsMt code match get the
            // new Hst name. This also spans all years, because the year is not in the filter.
            string uQuery = @"update tbl_S2 set Name_Hst_S2=@_Name_Hst_S2
                                               where Code_Hst_S2=@_Code_Hst_S2 AND Code_HsMt_S2=@_Code_HsMt_S2";

            cmd.Parameters.AddWithValue("_Name_Hst_S2", SqlDbType.NVarChar).Value = _Name_Hst_S2;
            cmd.Parameters.AddWithValue("_Code_Hst_S2", SqlDbType.NVarChar).Value = _Code_Hst_S2;
            cmd.Parameters.AddWithValue("_Code_HsMt_S2", SqlDbType.NVarChar).Value = _Code_HsMt_S2;

            // do the command:
            docommand(uQuery);
            cmd.Parameters.Clear();
            disconnect();
        }

        //Update_Name_Hst_S2    9)
        public void Update_Name_Hst_S2222()
        {
            connect();

            // Renames by the linked record's name/id pair instead of by account codes, across all
            // years. This lets rows whose Hst name came from a linked record follow a rename of
            // that record.
            string uQuery = @"update tbl_S2 set Name_Hst_S2=@_Name_Hst_S2
                                               where Name_tbl_Self_Hesab_S2=@_Name_tbl_Self_Hesab_S2 
                                               AND   ID_tbl_Self_Hesab_S2=@_ID_tbl_Self_Hesab_S2";

            cmd.Parameters.AddWithValue("_Name_Hst_S2", SqlDbType.NVarChar).Value = _Name_Hst_S2;
            cmd.Parameters.AddWithValue("_Name_tbl_Self_Hesab_S2", SqlDbType.NVarChar).Value = _Name_tbl_Self_Hesab_S2;
            cmd.Parameters.AddWithValue("_ID_tbl_Self_Hesab_S2", SqlDbType.BigInt).Value = _ID_tbl_Self_Hesab_S2;

            // do the command:
            docommand(uQuery);
            cmd.Parameters.Clear();
            disconnect();
        }

        //Delete     10)
        public void Delete()
        {
            connect();

            // Removes exactly one row by key with no year check, so the key alone decides. The
            // numbered comment further down this file lists this as method 10 of the plain family.
            string dQuery = @"delete tbl_S2 where ID_tbl_S2=@_ID_tbl_S2";

            cmd.Parameters.AddWithValue("_ID_tbl_S2", SqlDbType.BigInt).Value = _ID_tbl_S2;

            // do the command:
            docommand(dQuery);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Removes every line of one header (_ID_tbl_S1) within the current global year. Lines with
        /// the same header id in other years are kept.
        /// </summary>
        public void Delete_By_ID_tbl_S1()
        {
            connect();

            // Both conditions must hold. For example, with header 57 and global year 3, only rows
            // having ID_tbl_S1 = 57 and ID_tbl_SalMaly = 3 are removed.
            string dQuery = @"delete tbl_S2 where ID_tbl_S1=@_ID_tbl_S1 AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";

            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            cmd.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;

            docommand(dQuery);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Removes only the lines of one header that a given creator produced. A header can hold
        /// lines from several creators, and the other lines survive.
        /// </summary>
        public void Delete_By_Created_By_Tb_N_I_S21()
        {
            connect();

            // Four-way filter: creator name, creator id, header and current year must all match.
            // If any one of them is unset on the object, the delete matches nothing rather than
            // more rows.
            string dQuery = @"delete tbl_S2 where Created_By_Tb_N_S2=@_Created_By_Tb_N_S2 
                                                 AND Created_By_Tb_I_S2=@_Created_By_Tb_I_S2
                                                 AND ID_tbl_S1=@_ID_tbl_S1
                                                 AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";

            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            cmd.Parameters.AddWithValue("_Created_By_Tb_N_S2", SqlDbType.NVarChar).Value = _Created_By_Tb_N_S2;
            cmd.Parameters.AddWithValue("_Created_By_Tb_I_S2", SqlDbType.BigInt).Value = _Created_By_Tb_I_S2;
            cmd.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;

            docommand(dQuery);
            cmd.Parameters.Clear();
            disconnect();
        }

        //Select   11)
        public DataTable select(string query)
        {
            // Runs a caller-built query string on cmd through dataselect and hands back the table
            // it returns. Any values in the query text are not bound by this method.
            DataTable dt = new DataTable();

            dt = dataselect(query);
            // Clears any parameters the caller added to cmd for this query, then calls disconnect.
            // A caller that wants parameters must add them to cmd before calling select.
            cmd.Parameters.Clear();
            disconnect();

            return dt;
        }











        // Transaction-Insert-------------------------------------------------------------------------------------
        //Insert_Taransaction tbl_S2    1)
        public bool Insert_Taransaction()
        {
            // Transactional insert: same 24 columns and bindings as Insert, but on cmd1 through
            // docommand1. It returns the result instead of closing anything. Any exception thrown
            // while binding or executing is turned into false, so callers check the return value
            // to decide whether to keep going or undo the batch.
            try
            {
                // Column list identical to Insert's. A column added to one of the two statements
                // has to be added to the other as well.
                string iQuery = @"insert into tbl_S2(Name_Hst_S2,
                                                 Code_Hst_S2,
                                                 Name_HsMt_S2,
                                                 Code_HsMt_S2,
                                                 Code_HsKt_S2,
                                                 Code_HsGt_S2,
                                                 Name_tbl_Self_Hesab_S2,
                                                 ID_tbl_Self_Hesab_S2,
                                                 Desc_S2,
                                                 Bedehkar_S2,
                                                 Bestankar_S2,

                                                 ID_tbl_Arz1,
                                                 Mbg_Arz1,
                                                 Tmbg,
                                                 ID_tbl_Arz_Mabna,
                                                 Mbg_Arz_Mabna,
                                                 Mbg_Arz_Riyal,

                                                 ID_tbl_S1,
                                                 Create_By_Frm_P_s2,
                                                 Created_By_Tb_N_S2,
                                                 Created_By_Tb_I_S2, 
                                                 Comb_S2, 
                                                 Trans_Frm_Old_V_Ch, 
                                                 ID_tbl_SalMaly)
                                                 values(@_Name_Hst_S2,
                                                 @_Code_Hst_S2,
                                                 @_Name_HsMt_S2,
                                                 @_Code_HsMt_S2,
                                                 @_Code_HsKt_S2,
                                                 @_Code_HsGt_S2,
                                                 @_Name_tbl_Self_Hesab_S2,
                                                 @_ID_tbl_Self_Hesab_S2,
                                                 @_Desc_S2,
                                                 @_Bedehkar_S2,
                                                 @_Bestankar_S2,

                                                 @_ID_tbl_Arz1,
                                                 @_Mbg_Arz1,
                                                 @_Tmbg,
                                                 @_ID_tbl_Arz_Mabna,
                                                 @_Mbg_Arz_Mabna,
                                                 @_Mbg_Arz_Riyal,

                                                 @_ID_tbl_S1,
                                                 @_Create_By_Frm_P_s2,
                                                 @_Created_By_Tb_N_S2,
                                                 @_Created_By_Tb_I_S2,
                                                 @_Comb_S2, 
                                                 @_Trans_Frm_Old_V_Ch, 
                                                 @_ID_tbl_SalMaly)";

                // Binds on cmd1, the command used by every _Taransaction method, so nothing here
                // affects the plain family's cmd.
                cmd1.Parameters.AddWithValue("_Name_Hst_S2", SqlDbType.NVarChar).Value = _Name_Hst_S2;
                cmd1.Parameters.AddWithValue("_Code_Hst_S2", SqlDbType.NVarChar).Value = _Code_Hst_S2;

                cmd1.Parameters.AddWithValue("_Name_HsMt_S2", SqlDbType.NVarChar).Value = _Name_HsMt_S2;
                cmd1.Parameters.AddWithValue("_Code_HsMt_S2", SqlDbType.NVarChar).Value = _Code_HsMt_S2;

                cmd1.Parameters.AddWithValue("_Code_HsKt_S2", SqlDbType.NVarChar).Value = _Code_HsKt_S2;
                cmd1.Parameters.AddWithValue("_Code_HsGt_S2", SqlDbType.NVarChar).Value = _Code_HsGt_S2;

                cmd1.Parameters.AddWithValue("_Name_tbl_Self_Hesab_S2", SqlDbType.NVarChar).Value = _Name_tbl_Self_Hesab_S2;
                cmd1.Parameters.AddWithValue("_ID_tbl_Self_Hesab_S2", SqlDbType.BigInt).Value = _ID_tbl_Self_Hesab_S2;

                cmd1.Parameters.AddWithValue("_Desc_S2", SqlDbType.NVarChar).Value = _Desc_S2;

                cmd1.Parameters.AddWithValue("_Bedehkar_S2", SqlDbType.Decimal).Value = _Bedehkar_S2;
                cmd1.Parameters.AddWithValue("_Bestankar_S2", SqlDbType.Decimal).Value = _Bestankar_S2;

                cmd1.Parameters.AddWithValue("_ID_tbl_Arz1", SqlDbType.Int).Value = _ID_tbl_Arz1;
                cmd1.Parameters.AddWithValue("_Mbg_Arz1", SqlDbType.Decimal).Value = _Mbg_Arz1;
                cmd1.Parameters.AddWithValue("_Tmbg", SqlDbType.Decimal).Value = _Tmbg;
                cmd1.Parameters.AddWithValue("_ID_tbl_Arz_Mabna", SqlDbType.Int).Value = _ID_tbl_Arz_Mabna;
                cmd1.Parameters.AddWithValue("_Mbg_Arz_Mabna", SqlDbType.Decimal).Value = _Mbg_Arz_Mabna;
                cmd1.Parameters.AddWithValue("_Mbg_Arz_Riyal", SqlDbType.Decimal).Value = _Mbg_Arz_Riyal;

                cmd1.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;
                cmd1.Parameters.AddWithValue("_Create_By_Frm_P_s2", SqlDbType.NVarChar).Value = _Create_By_Frm_P_s2;
                cmd1.Parameters.AddWithValue("_Created_By_Tb_N_S2", SqlDbType.NVarChar).Value = _Created_By_Tb_N_S2;
                cmd1.Parameters.AddWithValue("_Created_By_Tb_I_S2", SqlDbType.BigInt).Value = _Created_By_Tb_I_S2;
                cmd1.Parameters.AddWithValue("_Comb_S2", SqlDbType.Bit).Value = _Comb_S2;
                cmd1.Parameters.AddWithValue("_Trans_Frm_Old_V_Ch", SqlDbType.Bit).Value = _Trans_Frm_Old_V_Ch;
                // As in Insert, the year is the global value at call time.
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;

                // docommand1's boolean decides the result. Both branches clear cmd1 so the next
                // transactional call starts with an empty parameter list.
                if (docommand1(iQuery) == true)
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                else
                {
                    // had error in command :
                    cmd1.Parameters.Clear();
                    return false;
                }
            }
            catch (System.Exception)
            {
                // Any exception, from binding or from executing, is reported only as false. The
                // exception itself is discarded.
                return false;
            }
        }


        //Update_Taransaction tbl_S2    2)
        public bool Update_Taransaction()
        {
            // Transactional twin of Update: same SET list and the same key-plus-current-year
            // filter. It returns true only when docommand1 reports success.
            try
            {
                // As in Update, a key that belongs to another year matches no row. docommand1's
                // result then decides the return value, not whether a row was changed.
                string uQuery = @"update tbl_S2 set  Name_Hst_S2=@_Name_Hst_S2,
                                                 Code_Hst_S2=@_Code_Hst_S2,
                                                 Name_HsMt_S2=@_Name_HsMt_S2,
                                                 Code_HsMt_S2=@_Code_HsMt_S2,
                                                 Code_HsKt_S2=@_Code_HsKt_S2,
                                                 Code_HsGt_S2=@_Code_HsGt_S2,
                                                 Name_tbl_Self_Hesab_S2=@_Name_tbl_Self_Hesab_S2,
                                                 ID_tbl_Self_Hesab_S2=@_ID_tbl_Self_Hesab_S2,
                                                 Desc_S2=@_Desc_S2,
                                                 Bedehkar_S2=@_Bedehkar_S2,
                                                 Bestankar_S2=@_Bestankar_S2,

                                                 ID_tbl_Arz1=@_ID_tbl_Arz1,
                                                 Mbg_Arz1=@_Mbg_Arz1,
                                                 Tmbg=@_Tmbg,
                                                 ID_tbl_Arz_Mabna=@_ID_tbl_Arz_Mabna,
                                                 Mbg_Arz_Mabna=@_Mbg_Arz_Mabna,
                                                 Mbg_Arz_Riyal=@_Mbg_Arz_Riyal,

                                                 ID_tbl_S1=@_ID_tbl_S1,
                                                 Create_By_Frm_P_s2=@_Create_By_Frm_P_s2,
                                                 Created_By_Tb_N_S2=@_Created_By_Tb_N_S2,
                                                 Created_By_Tb_I_S2=@_Created_By_Tb_I_S2
                                                 where ID_tbl_S2=@_ID_tbl_S2 AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";

                cmd1.Parameters.AddWithValue("_Code_HsMt_S2", SqlDbType.NVarChar).Value = _Code_HsMt_S2;
                cmd1.Parameters.AddWithValue("_Name_HsMt_S2", SqlDbType.NVarChar).Value = _Name_HsMt_S2;

                cmd1.Parameters.AddWithValue("_Name_Hst_S2", SqlDbType.NVarChar).Value = _Name_Hst_S2;
                cmd1.Parameters.AddWithValue("_Code_Hst_S2", SqlDbType.NVarChar).Value = _Code_Hst_S2;

                cmd1.Parameters.AddWithValue("_Code_HsKt_S2", SqlDbType.NVarChar).Value = _Code_HsKt_S2;
                cmd1.Parameters.AddWithValue("_Code_HsGt_S2", SqlDbType.NVarChar).Value = _Code_HsGt_S2;

                cmd1.Parameters.AddWithValue("_Name_tbl_Self_Hesab_S2", SqlDbType.NVarChar).Value = _Name_tbl_Self_Hesab_S2;
                cmd1.Parameters.AddWithValue("_ID_tbl_Self_Hesab_S2", SqlDbType.BigInt).Value = _ID_tbl_Self_Hesab_S2;

                cmd1.Parameters.AddWithValue("_Desc_S2", SqlDbType.NVarChar).Value = _Desc_S2;

                cmd1.Parameters.AddWithValue("_Bedehkar_S2", SqlDbType.Decimal).Value = _Bedehkar_S2;
                cmd1.Parameters.AddWithValue("_Bestankar_S2", SqlDbType.Decimal).Value = _Bestankar_S2;

                cmd1.Parameters.AddWithValue("_ID_tbl_Arz1", SqlDbType.Int).Value = _ID_tbl_Arz1;
                cmd1.Parameters.AddWithValue("_Mbg_Arz1", SqlDbType.Decimal).Value = _Mbg_Arz1;
                cmd1.Parameters.AddWithValue("_Tmbg", SqlDbType.Decimal).Value = _Tmbg;
                cmd1.Parameters.AddWithValue("_ID_tbl_Arz_Mabna", SqlDbType.Int).Value = _ID_tbl_Arz_Mabna;
                cmd1.Parameters.AddWithValue("_Mbg_Arz_Mabna", SqlDbType.Decimal).Value = _Mbg_Arz_Mabna;
                cmd1.Parameters.AddWithValue("_Mbg_Arz_Riyal", SqlDbType.Decimal).Value = _Mbg_Arz_Riyal;

                cmd1.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;
                cmd1.Parameters.AddWithValue("_Create_By_Frm_P_s2", SqlDbType.NVarChar).Value = _Create_By_Frm_P_s2;
                cmd1.Parameters.AddWithValue("_Created_By_Tb_N_S2", SqlDbType.NVarChar).Value = _Created_By_Tb_N_S2;
                cmd1.Parameters.AddWithValue("_Created_By_Tb_I_S2", SqlDbType.BigInt).Value = _Created_By_Tb_I_S2;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;

                // The key binding goes in last. Named binding makes its position irrelevant.
                cmd1.Parameters.AddWithValue("_ID_tbl_S2", SqlDbType.BigInt).Value = _ID_tbl_S2;

                if (docommand1(uQuery) == true)
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                else
                {
                    // had error in command :
                    cmd1.Parameters.Clear();
                    return false;
                }
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        //---------------------------------------------------------for transfer moein_ghab:
        //Update1_Taransaction tbl_S2    3)
        public bool Update1_Taransaction()
        {
            // Transactional twin of Update1, used for account transfers. It writes the same
            // reduced column set and looks the row up by key alone, with no year condition.
            try
            {
                // Leaves Create_By_Frm_P_s2, Created_By_Tb_I_S2, Comb_S2, Trans_Frm_Old_V_Ch and
                // the year as they are. It moves the row to the header in _ID_tbl_S1 and relabels
                // its creator name.
                string uQuery = @"update tbl_S2 set  Name_Hst_S2=@_Name_Hst_S2,
                                                 Code_Hst_S2=@_Code_Hst_S2,
                                                 Name_HsMt_S2=@_Name_HsMt_S2,
                                                 Code_HsMt_S2=@_Code_HsMt_S2,
                                                 Code_HsKt_S2=@_Code_HsKt_S2,
                                                 Code_HsGt_S2=@_Code_HsGt_S2,
                                                 Name_tbl_Self_Hesab_S2=@_Name_tbl_Self_Hesab_S2,
                                                 ID_tbl_Self_Hesab_S2=@_ID_tbl_Self_Hesab_S2,
                                                 Desc_S2=@_Desc_S2,
                                                 Bedehkar_S2=@_Bedehkar_S2,
                                                 Bestankar_S2=@_Bestankar_S2,

                                                 ID_tbl_Arz1=@_ID_tbl_Arz1,
                                                 Mbg_Arz1=@_Mbg_Arz1,
                                                 Tmbg=@_Tmbg,
                                                 ID_tbl_Arz_Mabna=@_ID_tbl_Arz_Mabna,
                                                 Mbg_Arz_Mabna=@_Mbg_Arz_Mabna,
                                                 Mbg_Arz_Riyal=@_Mbg_Arz_Riyal,

                                                 Created_By_Tb_N_S2=@_Created_By_Tb_N_S2,
                                                 ID_tbl_S1=@_ID_tbl_S1
                                                 where ID_tbl_S2=@_ID_tbl_S2";

                // No year parameter is bound, matching the query, which has no year placeholder.
                cmd1.Parameters.AddWithValue("_ID_tbl_S2", SqlDbType.BigInt).Value = _ID_tbl_S2;

                cmd1.Parameters.AddWithValue("_Name_Hst_S2", SqlDbType.NVarChar).Value = _Name_Hst_S2;
                cmd1.Parameters.AddWithValue("_Code_Hst_S2", SqlDbType.NVarChar).Value = _Code_Hst_S2;

                cmd1.Parameters.AddWithValue("_Name_HsMt_S2", SqlDbType.NVarChar).Value = _Name_HsMt_S2;
                cmd1.Parameters.AddWithValue("_Code_HsMt_S2", SqlDbType.NVarChar).Value = _Code_HsMt_S2;

                cmd1.Parameters.AddWithValue("_Code_HsKt_S2", SqlDbType.NVarChar).Value = _Code_HsKt_S2;
                cmd1.Parameters.AddWithValue("_Code_HsGt_S2", SqlDbType.NVarChar).Value = _Code_HsGt_S2;

                cmd1.Parameters.AddWithValue("_Name_tbl_Self_Hesab_S2", SqlDbType.NVarChar).Value = _Name_tbl_Self_Hesab_S2;
                cmd1.Parameters.AddWithValue("_ID_tbl_Self_Hesab_S2", SqlDbType.BigInt).Value = _ID_tbl_Self_Hesab_S2;

                cmd1.Parameters.AddWithValue("_Desc_S2", SqlDbType.NVarChar).Value = _Desc_S2;

                cmd1.Parameters.AddWithValue("_Created_By_Tb_N_S2", SqlDbType.NVarChar).Value = _Created_By_Tb_N_S2;

                cmd1.Parameters.AddWithValue("_Bedehkar_S2", SqlDbType.Decimal).Value = _Bedehkar_S2;
                cmd1.Parameters.AddWithValue("_Bestankar_S2", SqlDbType.Decimal).Value = _Bestankar_S2;

                cmd1.Parameters.AddWithValue("_ID_tbl_Arz1", SqlDbType.Int).Value = _ID_tbl_Arz1;
                cmd1.Parameters.AddWithValue("_Mbg_Arz1", SqlDbType.Decimal).Value = _Mbg_Arz1;
                cmd1.Parameters.AddWithValue("_Tmbg", SqlDbType.Decimal).Value = _Tmbg;
                cmd1.Parameters.AddWithValue("_ID_tbl_Arz_Mabna", SqlDbType.Int).Value = _ID_tbl_Arz_Mabna;
                cmd1.Parameters.AddWithValue("_Mbg_Arz_Mabna", SqlDbType.Decimal).Value = _Mbg_Arz_Mabna;
                cmd1.Parameters.AddWithValue("_Mbg_Arz_Riyal", SqlDbType.Decimal).Value = _Mbg_Arz_Riyal;

                cmd1.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;


                // Both outcomes clear cmd1's parameters before returning, so a failed call does
                // not leave bindings for the next one.
                if (docommand1(uQuery) == true)
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                else
                {
                    // had error in command :
                    cmd1.Parameters.Clear();
                    return false;
                }
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        //------------------transfer_moein_ghab
        //Update_Desc_S2_Taransaction    4)
        public bool Update_Desc_S2_Taransaction()
        {
            // Transactional version of Update_Desc_S2. It changes only Desc_S2 of the row with
            // this key in the current global year.
            try
            {
                // Only three parameters are needed, so the caller has to fill just _ID_tbl_S2 and
                // _Desc_S2 before calling.
                string uQuery = @"update tbl_S2 set Desc_S2=@_Desc_S2
                                               where ID_tbl_S2=@_ID_tbl_S2 
                                               AND   ID_tbl_SalMaly=@_ID_tbl_SalMaly";

                cmd1.Parameters.AddWithValue("_ID_tbl_S2", SqlDbType.BigInt).Value = _ID_tbl_S2;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd1.Parameters.AddWithValue("_Desc_S2", SqlDbType.NVarChar).Value = _Desc_S2;

                if (docommand1(uQuery) == true)
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                else
                {
                    // had error in command :
                    cmd1.Parameters.Clear();
                    return false;
                }
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        //Update_Bedehkar_S2_Taransaction    5)
        public bool Update_Bedehkar_S2_Taransaction()
        {
            // Transactional version of Update_Bedehkar_S2. It writes the debit amount alone, for
            // the keyed row in the current year.
            try
            {
                string uQuery = @"update tbl_S2 set Bedehkar_S2=@_Bedehkar_S2
                                               where ID_tbl_S2=@_ID_tbl_S2 
                                               AND   ID_tbl_SalMaly=@_ID_tbl_SalMaly";

                cmd1.Parameters.AddWithValue("_ID_tbl_S2", SqlDbType.BigInt).Value = _ID_tbl_S2;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd1.Parameters.AddWithValue("_Bedehkar_S2", SqlDbType.Decimal).Value = _Bedehkar_S2;

                if (docommand1(uQuery) == true)
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                else
                {
                    // had error in command :
                    cmd1.Parameters.Clear();
                    return false;
                }
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        //Update_Bestankar_S2_Taransaction    6)
        public bool Update_Bestankar_S2_Taransaction()
        {
            // Transactional version of Update_Bestankar_S2. It writes the credit amount alone
            // under the same key and year filter.
            try
            {
                string uQuery = @"update tbl_S2 set Bestankar_S2=@_Bestankar_S2
                                               where ID_tbl_S2=@_ID_tbl_S2 
                                               AND   ID_tbl_SalMaly=@_ID_tbl_SalMaly";

                cmd1.Parameters.AddWithValue("_ID_tbl_S2", SqlDbType.BigInt).Value = _ID_tbl_S2;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd1.Parameters.AddWithValue("_Bestankar_S2", SqlDbType.Decimal).Value = _Bestankar_S2;

                if (docommand1(uQuery) == true)
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                else
                {
                    // had error in command :
                    cmd1.Parameters.Clear();
                    return false;
                }
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        //Update_Name_HsMt_S2_Taransaction   7)
        public bool Update_Name_HsMt_S2_Taransaction()
        {
            // Transactional version of Update_Name_HsMt_S2. It renames every row with the given
            // HsMt code, in every year, and returns whether docommand1 succeeded.
            try
            {
                // The filter is the code alone. One call can touch many rows, and it reports
                // success even when no row matches.
                string uQuery = @"update tbl_S2 set Name_HsMt_S2=@_Name_HsMt_S2 where Code_HsMt_S2=@_Code_HsMt_S2";

                cmd1.Parameters.AddWithValue("_Name_HsMt_S2", SqlDbType.NVarChar).Value = _Name_HsMt_S2;
                cmd1.Parameters.AddWithValue("_Code_HsMt_S2", SqlDbType.NVarChar).Value = _Code_HsMt_S2;

                if (docommand1(uQuery) == true)
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                else
                {
                    // had error in command :
                    cmd1.Parameters.Clear();
                    return false;
                }
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        //Update_Name_Hst_S2_Taransaction    8)
        public bool Update_Name_Hst_S2_Taransaction()
        {
            // Transactional version of Update_Name_Hst_S22. The Hst name is replaced only where
            // both the Hst code and the HsMt code match, across all years.
            try
            {
                // Requires _Code_HsMt_S2 to be set as well as the Hst code and name, because it is
                // part of the filter.
                string uQuery = @"update tbl_S2 set Name_Hst_S2=@_Name_Hst_S2
                                               where Code_Hst_S2=@_Code_Hst_S2 AND Code_HsMt_S2=@_Code_HsMt_S2";

                cmd1.Parameters.AddWithValue("_Name_Hst_S2", SqlDbType.NVarChar).Value = _Name_Hst_S2;
                cmd1.Parameters.AddWithValue("_Code_Hst_S2", SqlDbType.NVarChar).Value = _Code_Hst_S2;
                cmd1.Parameters.AddWithValue("_Code_HsMt_S2", SqlDbType.NVarChar).Value = _Code_HsMt_S2;

                if (docommand1(uQuery) == true)
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                else
                {
                    // had error in command :
                    cmd1.Parameters.Clear();
                    return false;
                }
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        //Update_Name_Hst_S21_Taransaction    8)_1:
        public bool Update_Name_Hst_S21_Taransaction()
        {
            // Widest Hst rename: every row with this Hst code gets the new name, whatever its HsMt
            // code and year.
            try
            {
                // Only two bindings. A caller that wants the rename limited to one HsMt code
                // should use Update_Name_Hst_S2_Taransaction instead.
                string uQuery = @"update tbl_S2 set Name_Hst_S2=@_Name_Hst_S2
                                               where Code_Hst_S2=@_Code_Hst_S2";

                cmd1.Parameters.AddWithValue("_Name_Hst_S2", SqlDbType.NVarChar).Value = _Name_Hst_S2;
                cmd1.Parameters.AddWithValue("_Code_Hst_S2", SqlDbType.NVarChar).Value = _Code_Hst_S2;

                if (docommand1(uQuery) == true)
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                else
                {
                    // had error in command :
                    cmd1.Parameters.Clear();
                    return false;
                }
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        //Update_Name_Hst_S22_Taransaction    8)_2:
        public bool Update_Name_Hst_S22_Taransaction()
        {
            // Renames the Hst name by code, limited to rows whose HsMt code is one of the three
            // values written into the query.
            try
            {
                // The three HsMt codes are fixed in the SQL text. Changing that set means editing
                // this string, because no field feeds it.
                string uQuery = @"update tbl_S2 set Name_Hst_S2=@_Name_Hst_S2
                                               where (Code_Hst_S2=@_Code_Hst_S2) AND 
                                                     (Code_HsMt_S2=110301 OR
                                                      Code_HsMt_S2=210101 OR
                                                      Code_HsMt_S2=210209)";

                cmd1.Parameters.AddWithValue("_Name_Hst_S2", SqlDbType.NVarChar).Value = _Name_Hst_S2;
                cmd1.Parameters.AddWithValue("_Code_Hst_S2", SqlDbType.NVarChar).Value = _Code_Hst_S2;

                if (docommand1(uQuery) == true)
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                else
                {
                    // had error in command :
                    cmd1.Parameters.Clear();
                    return false;
                }
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        //Update_Name_Hst_S2_Taransaction    9)
        public bool Update_Name_Hst_S2222_Taransaction()
        {
            // Transactional version of Update_Name_Hst_S2222. It renames the Hst name on all rows
            // linked to the given name/id pair, in any year.
            try
            {
                // Both halves of the pair are required. Rows whose linked record has the same id
                // under a different name are not touched.
                string uQuery = @"update tbl_S2 set Name_Hst_S2=@_Name_Hst_S2
                                               where Name_tbl_Self_Hesab_S2=@_Name_tbl_Self_Hesab_S2 
                                               AND   ID_tbl_Self_Hesab_S2=@_ID_tbl_Self_Hesab_S2";

                cmd1.Parameters.AddWithValue("_Name_Hst_S2", SqlDbType.NVarChar).Value = _Name_Hst_S2;
                cmd1.Parameters.AddWithValue("_Name_tbl_Self_Hesab_S2", SqlDbType.NVarChar).Value = _Name_tbl_Self_Hesab_S2;
                cmd1.Parameters.AddWithValue("_ID_tbl_Self_Hesab_S2", SqlDbType.BigInt).Value = _ID_tbl_Self_Hesab_S2;

                if (docommand1(uQuery) == true)
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                else
                {
                    // had error in command :
                    cmd1.Parameters.Clear();
                    return false;
                }
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        //Update_Trans_Frm_Old_V_Ch_Taransaction    5)
        public bool Update_Trans_Frm_Old_V_Ch_Taransaction()
        {
            // Sets only the Trans_Frm_Old_V_Ch flag of the keyed row in the current year. This is
            // the only method here that changes that flag after insert.
            try
            {
                // The flag is bound as a bit from the bool field, so false is stored as 0 and true
                // as 1.
                string uQuery = @"update tbl_S2 set Trans_Frm_Old_V_Ch=@_Trans_Frm_Old_V_Ch
                                               where ID_tbl_S2=@_ID_tbl_S2 
                                               AND   ID_tbl_SalMaly=@_ID_tbl_SalMaly";

                cmd1.Parameters.AddWithValue("_ID_tbl_S2", SqlDbType.BigInt).Value = _ID_tbl_S2;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd1.Parameters.AddWithValue("_Trans_Frm_Old_V_Ch", SqlDbType.Bit).Value = _Trans_Frm_Old_V_Ch;

                if (docommand1(uQuery) == true)
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                else
                {
                    // had error in command :
                    cmd1.Parameters.Clear();
                    return false;
                }
            }
            catch (System.Exception)
            {
                return false;
            }
        }


        //Transfer_Moein    11)
        public bool Transfer_Moein_Taransaction()
        {
            // Moves one row, by key and with no year filter, to another account level by rewriting
            // its HsMt name and its HsMt, HsKt and HsGt codes. Whether the linked record id is
            // also rewritten depends on _Code_Hst_S2.
            try
            {
                // Starts empty; one of the two branches below replaces it before the command runs.
                string uQuery = "";

                // An empty Hst code selects the wider update, which also overwrites
                // ID_tbl_Self_Hesab_S2. For example, with _Code_Hst_S2 = "" and
                // _ID_tbl_Self_Hesab_S2 = 12, the row ends up pointing at 12. A non-empty code
                // keeps the row's existing link.
                if (_Code_Hst_S2 == "")
                {
                    uQuery = @"update tbl_S2 set Name_HsMt_S2=@_Name_HsMt_S2,
                                                   Code_HsMt_S2=@_Code_HsMt_S2,
                                                   Code_HsKt_S2=@_Code_HsKt_S2,
                                                   Code_HsGt_S2=@_Code_HsGt_S2,
                                                   ID_tbl_Self_Hesab_S2=@_ID_tbl_Self_Hesab_S2
                                                   where ID_tbl_S2=@_ID_tbl_S2";
                    //--------------------------------------------------------------------------------
                    cmd1.Parameters.AddWithValue("_Name_HsMt_S2", SqlDbType.NVarChar).Value = _Name_HsMt_S2;
                    cmd1.Parameters.AddWithValue("_Code_HsMt_S2", SqlDbType.NVarChar).Value = _Code_HsMt_S2;

                    cmd1.Parameters.AddWithValue("_Code_HsKt_S2", SqlDbType.NVarChar).Value = _Code_HsKt_S2;
                    cmd1.Parameters.AddWithValue("_Code_HsGt_S2", SqlDbType.NVarChar).Value = _Code_HsGt_S2;

                    cmd1.Parameters.AddWithValue("_ID_tbl_Self_Hesab_S2", SqlDbType.BigInt).Value = _ID_tbl_Self_Hesab_S2;

                    cmd1.Parameters.AddWithValue("_ID_tbl_S2", SqlDbType.BigInt).Value = _ID_tbl_S2;
                }
                // Any value not equal to "" takes this branch, including null. A null Hst code
                // therefore leaves ID_tbl_Self_Hesab_S2 unchanged, the same as a real code does.
                if (_Code_Hst_S2 != "")
                {
                    uQuery = @"update tbl_S2 set Name_HsMt_S2=@_Name_HsMt_S2,
                                                   Code_HsMt_S2=@_Code_HsMt_S2,
                                                   Code_HsKt_S2=@_Code_HsKt_S2,
                                                   Code_HsGt_S2=@_Code_HsGt_S2
                                                   where ID_tbl_S2=@_ID_tbl_S2";
                    //--------------------------------------------------------------------------------
                    cmd1.Parameters.AddWithValue("_Name_HsMt_S2", SqlDbType.NVarChar).Value = _Name_HsMt_S2;
                    cmd1.Parameters.AddWithValue("_Code_HsMt_S2", SqlDbType.NVarChar).Value = _Code_HsMt_S2;

                    cmd1.Parameters.AddWithValue("_Code_HsKt_S2", SqlDbType.NVarChar).Value = _Code_HsKt_S2;
                    cmd1.Parameters.AddWithValue("_Code_HsGt_S2", SqlDbType.NVarChar).Value = _Code_HsGt_S2;

                    cmd1.Parameters.AddWithValue("_ID_tbl_S2", SqlDbType.BigInt).Value = _ID_tbl_S2;
                }

                // Guard for the case where neither branch produced a query. It clears cmd1 and
                // reports false without running anything.
                if (uQuery == "")
                {
                    cmd1.Parameters.Clear();
                    return false;
                }

                // Runs whichever of the two UPDATE texts was chosen. The bindings added in that
                // branch match its placeholders one-to-one.
                if (docommand1(uQuery) == true)
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                else
                {
                    // had error in command :
                    cmd1.Parameters.Clear();
                    return false;
                }
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        //------------------transfer_moein_ghab
        //Transfer_Moein    11)_1
        public bool Transfer_Moein1_Taransaction()
        {
            // Full account transfer of one row by key, with no year filter. It rewrites the Hst
            // name and code, the HsMt name and code, the HsKt and HsGt codes and the linked
            // record's id and name together.
            try
            {
                // Unlike Transfer_Moein_Taransaction there is no branch: the linked record columns
                // are always overwritten, so the caller must fill all eight fields or the row
                // receives the object's current values.
                string uQuery = @"update tbl_S2 set Name_Hst_S2=@_Name_Hst_S2,
                                                   Code_Hst_S2=@_Code_Hst_S2,
                                                   Name_HsMt_S2=@_Name_HsMt_S2,
                                                   Code_HsMt_S2=@_Code_HsMt_S2,
                                                   Code_HsKt_S2=@_Code_HsKt_S2,
                                                   Code_HsGt_S2=@_Code_HsGt_S2,
                                                   ID_tbl_Self_Hesab_S2=@_ID_tbl_Self_Hesab_S2,
                                                   Name_tbl_Self_Hesab_S2=@_Name_tbl_Self_Hesab_S2
                                                   where ID_tbl_S2=@_ID_tbl_S2";
                //--------------------------------------------------------------------------------
                cmd1.Parameters.AddWithValue("_Name_Hst_S2", SqlDbType.NVarChar).Value = _Name_Hst_S2;
                cmd1.Parameters.AddWithValue("_Code_Hst_S2", SqlDbType.NVarChar).Value = _Code_Hst_S2;

                cmd1.Parameters.AddWithValue("_Name_HsMt_S2", SqlDbType.NVarChar).Value = _Name_HsMt_S2;
                cmd1.Parameters.AddWithValue("_Code_HsMt_S2", SqlDbType.NVarChar).Value = _Code_HsMt_S2;

                cmd1.Parameters.AddWithValue("_Code_HsKt_S2", SqlDbType.NVarChar).Value = _Code_HsKt_S2;
                cmd1.Parameters.AddWithValue("_Code_HsGt_S2", SqlDbType.NVarChar).Value = _Code_HsGt_S2;

                cmd1.Parameters.AddWithValue("_ID_tbl_Self_Hesab_S2", SqlDbType.BigInt).Value = _ID_tbl_Self_Hesab_S2;
                cmd1.Parameters.AddWithValue("_Name_tbl_Self_Hesab_S2", SqlDbType.NVarChar).Value = _Name_tbl_Self_Hesab_S2;

                cmd1.Parameters.AddWithValue("_ID_tbl_S2", SqlDbType.BigInt).Value = _ID_tbl_S2;

                if (docommand1(uQuery) == true)
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                else
                {
                    // had error in command :
                    cmd1.Parameters.Clear();
                    return false;
                }
            }
            catch (System.Exception)
            {
                return false;
            }
        }


        //Delete_Taransaction    11)
        public bool Delete_Taransaction()
        {
            // Transactional version of Delete. It removes the single row with this key, without a
            // year check.
            try
            {
                // Exactly one binding. Only _ID_tbl_S2 has to be set before the call.
                string dQuery = @"delete tbl_S2 where ID_tbl_S2=@_ID_tbl_S2";

                cmd1.Parameters.AddWithValue("_ID_tbl_S2", SqlDbType.BigInt).Value = _ID_tbl_S2;

                if (docommand1(dQuery) == true)
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                else
                {
                    // had error in command :
                    cmd1.Parameters.Clear();
                    return false;
                }
            }
            catch (System.Exception)
            {
                return false;
            }
        }


        //------------------transfer_moein_ghab
        //Delete1_Taransaction    11)
        public bool Delete1_Taransaction()
        {
            // Tightest delete in the class. A row is removed only if creator name and id, header,
            // HsMt code, Hst code, linked record id and name, and current year all match the
            // object's fields.
            try
            {
                // The blank lines only group the conditions: creator and header first, then
                // account and linked record, then year. All seven conditions are joined by AND.
                string dQuery = @"delete tbl_S2 where Created_By_Tb_N_S2=@_Created_By_Tb_N_S2 
                                                 AND Created_By_Tb_I_S2=@_Created_By_Tb_I_S2
                                                 AND ID_tbl_S1=@_ID_tbl_S1

                                                 AND Code_HsMt_S2=@_Code_HsMt_S2
                                                 AND Code_Hst_S2=@_Code_Hst_S2
                                                 AND ID_tbl_Self_Hesab_S2=@_ID_tbl_Self_Hesab_S2
                                                 AND Name_tbl_Self_Hesab_S2=@_Name_tbl_Self_Hesab_S2

                                                 AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";

                cmd1.Parameters.AddWithValue("_Created_By_Tb_N_S2", SqlDbType.NVarChar).Value = _Created_By_Tb_N_S2;
                cmd1.Parameters.AddWithValue("_Created_By_Tb_I_S2", SqlDbType.BigInt).Value = _Created_By_Tb_I_S2;
                cmd1.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;

                cmd1.Parameters.AddWithValue("_Code_HsMt_S2", SqlDbType.NVarChar).Value = _Code_HsMt_S2;
                cmd1.Parameters.AddWithValue("_Code_Hst_S2", SqlDbType.NVarChar).Value = _Code_Hst_S2;
                cmd1.Parameters.AddWithValue("_ID_tbl_Self_Hesab_S2", SqlDbType.BigInt).Value = _ID_tbl_Self_Hesab_S2;
                cmd1.Parameters.AddWithValue("_Name_tbl_Self_Hesab_S2", SqlDbType.NVarChar).Value = _Name_tbl_Self_Hesab_S2;

                // The year is bound last, from the global value, like every other year filter in
                // this class.
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;

                if (docommand1(dQuery) == true)
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                else
                {
                    // had error in command :
                    cmd1.Parameters.Clear();
                    return false;
                }
            }
            catch (System.Exception)
            {
                return false;
            }
        }


        //Delete2_Taransaction    11)
        public bool Delete2_Taransaction()
        {
            // Removes the lines of one header that one creator produced for one linked record in
            // the current year, regardless of their account codes.
            try
            {
                // Six conditions joined by AND. Compared with Delete1_Taransaction it drops the
                // HsMt and Hst code checks, so it can match more rows.
                string dQuery = @"delete tbl_S2 where Name_tbl_Self_Hesab_S2=@_Name_tbl_Self_Hesab_S2
                                                 AND ID_tbl_Self_Hesab_S2=@_ID_tbl_Self_Hesab_S2
                                                 AND Created_By_Tb_N_S2=@_Created_By_Tb_N_S2 
                                                 AND Created_By_Tb_I_S2=@_Created_By_Tb_I_S2
                                                 AND ID_tbl_S1=@_ID_tbl_S1
                                                 AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";

                cmd1.Parameters.AddWithValue("_Name_tbl_Self_Hesab_S2", SqlDbType.NVarChar).Value = _Name_tbl_Self_Hesab_S2;
                cmd1.Parameters.AddWithValue("_ID_tbl_Self_Hesab_S2", SqlDbType.BigInt).Value = _ID_tbl_Self_Hesab_S2;

                cmd1.Parameters.AddWithValue("_Created_By_Tb_N_S2", SqlDbType.NVarChar).Value = _Created_By_Tb_N_S2;
                cmd1.Parameters.AddWithValue("_Created_By_Tb_I_S2", SqlDbType.BigInt).Value = _Created_By_Tb_I_S2;
                cmd1.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;

                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;

                if (docommand1(dQuery) == true)
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                else
                {
                    // had error in command :
                    cmd1.Parameters.Clear();
                    return false;
                }
            }
            catch (System.Exception)
            {
                return false;
            }
        }


        //Delete3_Taransaction    11)
        public bool Delete3_Taransaction()
        {
            // Same as Delete2_Taransaction but also requires the HsMt code to match. Lines of the
            // same linked record under other HsMt codes survive.
            try
            {
                // Seven conditions joined by AND. Only Code_Hst_S2 is left out, compared with
                // Delete1_Taransaction.
                string dQuery = @"delete tbl_S2 where Name_tbl_Self_Hesab_S2=@_Name_tbl_Self_Hesab_S2
                                                 AND ID_tbl_Self_Hesab_S2=@_ID_tbl_Self_Hesab_S2
                                                 AND Code_HsMt_S2=@_Code_HsMt_S2
                                                 AND Created_By_Tb_N_S2=@_Created_By_Tb_N_S2 
                                                 AND Created_By_Tb_I_S2=@_Created_By_Tb_I_S2
                                                 AND ID_tbl_S1=@_ID_tbl_S1
                                                 AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";

                cmd1.Parameters.AddWithValue("_Name_tbl_Self_Hesab_S2", SqlDbType.NVarChar).Value = _Name_tbl_Self_Hesab_S2;
                cmd1.Parameters.AddWithValue("_ID_tbl_Self_Hesab_S2", SqlDbType.BigInt).Value = _ID_tbl_Self_Hesab_S2;

                cmd1.Parameters.AddWithValue("_Code_HsMt_S2", SqlDbType.NVarChar).Value = _Code_HsMt_S2;

                cmd1.Parameters.AddWithValue("_Created_By_Tb_N_S2", SqlDbType.NVarChar).Value = _Created_By_Tb_N_S2;
                cmd1.Parameters.AddWithValue("_Created_By_Tb_I_S2", SqlDbType.BigInt).Value = _Created_By_Tb_I_S2;
                cmd1.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;

                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;

                if (docommand1(dQuery) == true)
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                else
                {
                    // had error in command :
                    cmd1.Parameters.Clear();
                    return false;
                }
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Transactional version of Delete_By_ID_tbl_S1. It removes every line of the header in
        /// _ID_tbl_S1 within the current global year and returns docommand1's result.
        /// </summary>
        public bool Delete_By_ID_tbl_S1_Taransaction()
        {
            try
            {
                // A header with no lines simply matches nothing. The return value then reflects
                // only whether docommand1 succeeded.
                string dQuery = @"delete tbl_S2 where ID_tbl_S1=@_ID_tbl_S1 AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";

                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd1.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;

                if (docommand1(dQuery) == true)
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                else
                {
                    // had error in command :
                    cmd1.Parameters.Clear();
                    return false;
                }
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Removes all lines that one creator (name plus id) produced in the current year, across
        /// every header. It is wider than the S21 variant below, which also requires a header
        /// match.
        /// </summary>
        public bool Delete_By_Created_By_Tb_N_I_S2_Taransaction()
        {
            try
            {
                // No ID_tbl_S1 condition: for example, a creator pair that produced lines under
                // headers 5 and 9 loses the lines under both.
                string dQuery = @"delete tbl_S2 where Created_By_Tb_N_S2=@_Created_By_Tb_N_S2 
                                                 AND Created_By_Tb_I_S2=@_Created_By_Tb_I_S2
                                                 AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";

                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd1.Parameters.AddWithValue("_Created_By_Tb_N_S2", SqlDbType.NVarChar).Value = _Created_By_Tb_N_S2;
                cmd1.Parameters.AddWithValue("_Created_By_Tb_I_S2", SqlDbType.BigInt).Value = _Created_By_Tb_I_S2;

                if (docommand1(dQuery) == true)
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                else
                {
                    // had error in command :
                    cmd1.Parameters.Clear();
                    return false;
                }
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Transactional version of Delete_By_Created_By_Tb_N_I_S21. It limits the creator's lines
        /// to a single header and the current year.
        /// </summary>
        public bool Delete_By_Created_By_Tb_N_I_S21_Taransaction()
        {
            try
            {
                // Four conditions joined by AND, identical to the plain version's filter.
                string dQuery = @"delete tbl_S2 where Created_By_Tb_N_S2=@_Created_By_Tb_N_S2 
                                                 AND Created_By_Tb_I_S2=@_Created_By_Tb_I_S2
                                                 AND ID_tbl_S1=@_ID_tbl_S1
                                                 AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";

                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd1.Parameters.AddWithValue("_Created_By_Tb_N_S2", SqlDbType.NVarChar).Value = _Created_By_Tb_N_S2;
                cmd1.Parameters.AddWithValue("_Created_By_Tb_I_S2", SqlDbType.BigInt).Value = _Created_By_Tb_I_S2;
                cmd1.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;

                if (docommand1(dQuery) == true)
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                else
                {
                    // had error in command :
                    cmd1.Parameters.Clear();
                    return false;
                }
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        //Select_Taransaction   11)
        public DataTable select_Taransaction(string query)
        {
            // Runs a caller-built query through dataselect1 on the transactional side and returns
            // the table it produces.
            DataTable dt = new DataTable();

            dt = dataselect1(query);
            // Clears any parameters the caller put on cmd1 for this query. Unlike select,
            // disconnect is not called, so the transactional side stays usable for the calls that
            // follow.
            cmd1.Parameters.Clear();

            // Returns whatever dataselect1 produced. The empty table created above is replaced by
            // that result.
            return dt;
        }
    }
}
