/*
 * Stores and edits the income lines of invoices in tbl_DarAmad_Factor by copying the public fields
 * of one instance into named SQL parameters and running a fixed statement. The write methods
 * follow one path: build the query text, add one parameter per field the query names, run it
 * through docommand1 on the shared cmd1, clear cmd1's parameters and return true or false. Reads
 * come in two forms: select wraps dataselect on cmd in its own connect and disconnect, while
 * select_Taransaction calls dataselect1 on cmd1 and does neither. The commands are shared
 * base-class state, so after a normal run each method clears the parameters of the command it
 * used.
 */
using DataLayer;

using System;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;

namespace ClassLayer.Factor
{
    /// <summary>
    /// Reads and writes rows of tbl_DarAmad_Factor, one income line of an invoice each. The public
    /// fields hold a single row: set them first, then call one of the methods, which sends exactly
    /// the fields that method's query names.
    /// </summary>
    public class tbl_DarAmad_Factor_Class : DataLayer.DataAccessLayer
    {

        // __________________________________________________________________ get table

        public DataTable select(String query)
        {
            // The empty table made here is replaced by whatever dataselect returns, so it only
            // gives dt a value before the call.
            DataTable dt = new DataTable();
            // connect is called through the base type by name and is paired with disconnect below,
            // so each select call runs inside its own connect and disconnect.
            DataLayer.DataAccessLayer.connect();
            // The query string is passed as given and this method adds no parameters, so any
            // values must already be in the text or on cmd before the call.
            dt = dataselect(query);
            // cmd is shared by the base class, so its parameters are cleared here or the next
            // query on cmd would carry them along.
            cmd.Parameters.Clear();
            // disconnect follows the clear, so the caller gets the table only after the cycle that
            // connect started has ended.
            disconnect();
            return dt;
        }



        /// <summary>
        /// Row key, used only in the where clauses of the update methods; Insert never sends it.
        /// </summary>
        public long _ID_tbl_DarAmad_Factor;
        /// <summary>
        /// Sent as the chkPrint column by Insert and Update_Taransaction; a bool field is false
        /// unless set, so a row written without setting it stores false.
        /// </summary>
        public bool _chkPrint;


        /// <summary>
        /// Sent by Insert and Update_Taransaction; like the other string fields it is null until
        /// assigned.
        /// </summary>
        public string _Desc_DarAmad;

        /// <summary>
        /// Amount fields default to 0, so an insert or update that leaves them unset stores 0
        /// rather than failing.
        /// </summary>
        public double _Mbg_DarAmad_Az1 = 0;

        /// <summary>
        /// The four _Bed fields describe one account (two codes, a name and an id) and are always
        /// sent together by Insert and Update_Taransaction; the four _Bes fields below do the same
        /// for the second account.
        /// </summary>
        public string _Cd_Moen_DarAmad_Bed;
        public string _Cd_Tafsl_DarAmad_Bed;
        public string _Name_tbl_Hesab_DarAmad_Bed;
        public long _ID_tbl_Hesab_DarAmad_Bed;
        /// <summary>
        /// Has no initializer, but as a double field it still starts at 0, the same as the amount
        /// fields that set 0 explicitly.
        /// </summary>
        public double _Mbg_DarAmad1;

        /// <summary>
        /// No method here derives these three from _Mbg_DarAmad1 or from each other; whatever the
        /// caller sets is stored as it is.
        /// </summary>
        public double _Mbg_Maliyat_DarAmad1 = 0;
        public double _Mbg_Maliyat_DarAmad_Az1 = 0;
        public double _Darsad_Maliyat_DarAmad1 = 0;

        /// <summary>
        /// Update_Taransaction writes all eight account fields at once, so a field left unchanged
        /// on this instance overwrites its column with the field's current value.
        /// </summary>
        public string _Cd_Moen_DarAmad_Bes;
        public string _Cd_Tafsl_DarAmad_Bes;
        public string _Name_tbl_Hesab_DarAmad_Bes;
        public long _ID_tbl_Hesab_DarAmad_Bes;



        /// <summary>
        /// Invoice id and type together link the line to its invoice;
        /// Delete_BY_ID_Type_tbl_Factor_Taransaction matches on both.
        /// </summary>
        public long _ID_tbl_F;
        /// <summary>
        /// The delete matches this text together with _ID_tbl_F, so a line with the same invoice id
        /// but another type is left in place.
        /// </summary>
        public string _Type_tbl_F;

        /// <summary>
        /// Not read by any method here: Insert sends GlobalVars.Global_ID_tbl_SalMaly instead.
        /// </summary>
        public int _ID_tbl_SalMaly;
        /// <summary>
        /// Sent only by Insert; no update method here changes the stored user, so it keeps the
        /// value written at insert.
        /// </summary>
        public int _ID_tbl_Users;


        // __________________________________________________________________ Insert

        public bool Insert_Taransaction()
        {
            // Any exception raised while building or running the command is caught and turned into
            // false, so a caller cannot tell a thrown error from a false result of docommand1.
            try
            {
                // Nineteen columns are listed, each with a parameter below of the same name with a
                // leading underscore; the key column ID_tbl_DarAmad_Factor is not in the list, so
                // Insert never sets it.
                string Query1 =
                                              @"insert into tbl_DarAmad_Factor(chkPrint,
                                                   Desc_DarAmad,
                                                   Cd_Moen_DarAmad_Bed,
                                                   Cd_Tafsl_DarAmad_Bed,
                                                   Name_tbl_Hesab_DarAmad_Bed,
                                                   ID_tbl_Hesab_DarAmad_Bed,
                                                   Mbg_DarAmad1,
                                                   Mbg_DarAmad_Az1,
                                                   Mbg_Maliyat_DarAmad1,
                                                   Mbg_Maliyat_DarAmad_Az1,
                                                   Darsad_Maliyat_DarAmad1,

                                                   Cd_Moen_DarAmad_Bes,
                                                   Cd_Tafsl_DarAmad_Bes,
                                                   Name_tbl_Hesab_DarAmad_Bes,
                                                   ID_tbl_Hesab_DarAmad_Bes,
                                                   ID_tbl_F,
                                                   Type_tbl_F,
                                                   ID_tbl_SalMaly,
                                                   ID_tbl_Users)
                                                   values(@_chkPrint,
                                                   @_Desc_DarAmad,
                                                   @_Cd_Moen_DarAmad_Bed,
                                                   @_Cd_Tafsl_DarAmad_Bed,
                                                   @_Name_tbl_Hesab_DarAmad_Bed,
                                                   @_ID_tbl_Hesab_DarAmad_Bed,
                                                   @_Mbg_DarAmad1,
                                                   @_Mbg_DarAmad_Az1,
                                                   @_Mbg_Maliyat_DarAmad1,
                                                   @_Mbg_Maliyat_DarAmad_Az1,
                                                   @_Darsad_Maliyat_DarAmad1,

                                                   @_Cd_Moen_DarAmad_Bes,
                                                   @_Cd_Tafsl_DarAmad_Bes,
                                                   @_Name_tbl_Hesab_DarAmad_Bes,
                                                   @_ID_tbl_Hesab_DarAmad_Bes,
                                                   @_ID_tbl_F,
                                                   @_Type_tbl_F,
                                                   @_ID_tbl_SalMaly,
                                                   @_ID_tbl_Users)";

                // The SqlDbType passed as the second argument is only the parameter's starting
                // value and is replaced by the assignment to Value, so each parameter's SQL type
                // follows the .NET type of the field assigned.
                cmd1.Parameters.AddWithValue("_chkPrint", System.Data.SqlDbType.Bit).Value = _chkPrint;
                cmd1.Parameters.AddWithValue("_Desc_DarAmad", System.Data.SqlDbType.NVarChar).Value = _Desc_DarAmad;
                cmd1.Parameters.AddWithValue("_Cd_Moen_DarAmad_Bed", System.Data.SqlDbType.NVarChar).Value = _Cd_Moen_DarAmad_Bed;
                cmd1.Parameters.AddWithValue("_Cd_Tafsl_DarAmad_Bed", System.Data.SqlDbType.NVarChar).Value = _Cd_Tafsl_DarAmad_Bed;
                cmd1.Parameters.AddWithValue("_Name_tbl_Hesab_DarAmad_Bed", System.Data.SqlDbType.NVarChar).Value = _Name_tbl_Hesab_DarAmad_Bed;
                cmd1.Parameters.AddWithValue("_ID_tbl_Hesab_DarAmad_Bed", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Hesab_DarAmad_Bed;
                // For example, _Mbg_DarAmad1 = 1250.5 is a double, so this parameter goes out
                // typed as Float rather than Decimal, and the database converts it to the column's
                // type.
                cmd1.Parameters.AddWithValue("_Mbg_DarAmad1", System.Data.SqlDbType.Decimal).Value = _Mbg_DarAmad1;
                cmd1.Parameters.AddWithValue("_Mbg_DarAmad_Az1", System.Data.SqlDbType.Decimal).Value = _Mbg_DarAmad_Az1;
                cmd1.Parameters.AddWithValue("_Mbg_Maliyat_DarAmad1", System.Data.SqlDbType.Decimal).Value = _Mbg_Maliyat_DarAmad1;
                cmd1.Parameters.AddWithValue("_Mbg_Maliyat_DarAmad_Az1", System.Data.SqlDbType.Decimal).Value = _Mbg_Maliyat_DarAmad_Az1;
                cmd1.Parameters.AddWithValue("_Darsad_Maliyat_DarAmad1", System.Data.SqlDbType.Decimal).Value = _Darsad_Maliyat_DarAmad1;
                cmd1.Parameters.AddWithValue("_Cd_Moen_DarAmad_Bes", System.Data.SqlDbType.NVarChar).Value = _Cd_Moen_DarAmad_Bes;
                cmd1.Parameters.AddWithValue("_Cd_Tafsl_DarAmad_Bes", System.Data.SqlDbType.NVarChar).Value = _Cd_Tafsl_DarAmad_Bes;
                cmd1.Parameters.AddWithValue("_Name_tbl_Hesab_DarAmad_Bes", System.Data.SqlDbType.NVarChar).Value = _Name_tbl_Hesab_DarAmad_Bes;
                cmd1.Parameters.AddWithValue("_ID_tbl_Hesab_DarAmad_Bes", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Hesab_DarAmad_Bes;
                // The invoice link is written here and by the two Update_ID_tbl_F methods only;
                // Update_Taransaction leaves ID_tbl_F and Type_tbl_F as they are.
                cmd1.Parameters.AddWithValue("_ID_tbl_F", System.Data.SqlDbType.BigInt).Value = _ID_tbl_F;
                cmd1.Parameters.AddWithValue("_Type_tbl_F", System.Data.SqlDbType.NVarChar).Value = _Type_tbl_F;
                // The fiscal year always comes from GlobalVars at the time of the call, so setting
                // _ID_tbl_SalMaly has no effect on the stored row.
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", System.Data.SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users", System.Data.SqlDbType.Int).Value = _ID_tbl_Users;




                // Parameters are cleared on both outcomes because cmd1 is shared; leaving them
                // would add a second parameter with the same name on the next call.
                if (docommand1(Query1) == true)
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


        // __________________________________________________________________ Update

        public bool Update_Taransaction()
        {
            try
            {
                // Fifteen columns are set, the same as Insert less ID_tbl_F, Type_tbl_F,
                // ID_tbl_SalMaly and ID_tbl_Users, so this update cannot move a line to another
                // invoice, fiscal year or user.
                string Query1 =
                                              @"update tbl_DarAmad_Factor set chkPrint=@_chkPrint,
                                                   Desc_DarAmad=@_Desc_DarAmad,
                                                   Cd_Moen_DarAmad_Bed=@_Cd_Moen_DarAmad_Bed,
                                                   Cd_Tafsl_DarAmad_Bed=@_Cd_Tafsl_DarAmad_Bed,
                                                   Name_tbl_Hesab_DarAmad_Bed=@_Name_tbl_Hesab_DarAmad_Bed,
                                                   ID_tbl_Hesab_DarAmad_Bed=@_ID_tbl_Hesab_DarAmad_Bed,
                                                   Mbg_DarAmad1=@_Mbg_DarAmad1,
                                                   Mbg_DarAmad_Az1=@_Mbg_DarAmad_Az1,
                                                   Mbg_Maliyat_DarAmad1=@_Mbg_Maliyat_DarAmad1,
                                                   Mbg_Maliyat_DarAmad_Az1=@_Mbg_Maliyat_DarAmad_Az1,
                                                   Darsad_Maliyat_DarAmad1=@_Darsad_Maliyat_DarAmad1,

                                                   Cd_Moen_DarAmad_Bes=@_Cd_Moen_DarAmad_Bes,
                                                   Cd_Tafsl_DarAmad_Bes=@_Cd_Tafsl_DarAmad_Bes,
                                                   Name_tbl_Hesab_DarAmad_Bes=@_Name_tbl_Hesab_DarAmad_Bes,
                                                   ID_tbl_Hesab_DarAmad_Bes=@_ID_tbl_Hesab_DarAmad_Bes
                                                   where ID_tbl_DarAmad_Factor=@_ID_tbl_DarAmad_Factor";


                // All fifteen set values come from the fields, so they must hold the row's
                // intended values before the call; an amount never assigned on this instance
                // writes 0 over the stored one.
                cmd1.Parameters.AddWithValue("_chkPrint", System.Data.SqlDbType.Bit).Value = _chkPrint;
                cmd1.Parameters.AddWithValue("_Desc_DarAmad", System.Data.SqlDbType.NVarChar).Value = _Desc_DarAmad;
                cmd1.Parameters.AddWithValue("_Cd_Moen_DarAmad_Bed", System.Data.SqlDbType.NVarChar).Value = _Cd_Moen_DarAmad_Bed;
                cmd1.Parameters.AddWithValue("_Cd_Tafsl_DarAmad_Bed", System.Data.SqlDbType.NVarChar).Value = _Cd_Tafsl_DarAmad_Bed;
                cmd1.Parameters.AddWithValue("_Name_tbl_Hesab_DarAmad_Bed", System.Data.SqlDbType.NVarChar).Value = _Name_tbl_Hesab_DarAmad_Bed;
                cmd1.Parameters.AddWithValue("_ID_tbl_Hesab_DarAmad_Bed", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Hesab_DarAmad_Bed;
                cmd1.Parameters.AddWithValue("_Mbg_DarAmad1", System.Data.SqlDbType.Decimal).Value = _Mbg_DarAmad1;
                cmd1.Parameters.AddWithValue("_Mbg_DarAmad_Az1", System.Data.SqlDbType.Decimal).Value = _Mbg_DarAmad_Az1;
                cmd1.Parameters.AddWithValue("_Mbg_Maliyat_DarAmad1", System.Data.SqlDbType.Decimal).Value = _Mbg_Maliyat_DarAmad1;
                cmd1.Parameters.AddWithValue("_Mbg_Maliyat_DarAmad_Az1", System.Data.SqlDbType.Decimal).Value = _Mbg_Maliyat_DarAmad_Az1;
                cmd1.Parameters.AddWithValue("_Darsad_Maliyat_DarAmad1", System.Data.SqlDbType.Decimal).Value = _Darsad_Maliyat_DarAmad1;
                cmd1.Parameters.AddWithValue("_Cd_Moen_DarAmad_Bes", System.Data.SqlDbType.NVarChar).Value = _Cd_Moen_DarAmad_Bes;
                cmd1.Parameters.AddWithValue("_Cd_Tafsl_DarAmad_Bes", System.Data.SqlDbType.NVarChar).Value = _Cd_Tafsl_DarAmad_Bes;
                cmd1.Parameters.AddWithValue("_Name_tbl_Hesab_DarAmad_Bes", System.Data.SqlDbType.NVarChar).Value = _Name_tbl_Hesab_DarAmad_Bes;
                cmd1.Parameters.AddWithValue("_ID_tbl_Hesab_DarAmad_Bes", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Hesab_DarAmad_Bes;
                // The key is added last, but names rather than order bind parameters, so its
                // position does not matter.
                cmd1.Parameters.AddWithValue("_ID_tbl_DarAmad_Factor", System.Data.SqlDbType.BigInt).Value = _ID_tbl_DarAmad_Factor;


                // docommand1's bool result is passed back to the caller after the clear, whichever
                // branch runs.
                if (docommand1(Query1) == true)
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
                // Failures are reported as in Insert: an exception becomes false with nothing else
                // returned.
                return false;
            }


        }


        // __________________________________________________________________ Update ID_tbl_F

        public bool Update_ID_tbl_F_And_Taransaction()
        {
            try
            {
                string Query1 =
                                              @"update tbl_DarAmad_Factor set ID_tbl_F=@_ID_tbl_F
                                                           where ID_tbl_DarAmad_Factor=@_ID_tbl_DarAmad_Factor";


                // Only these two fields are read; every other field on the instance is ignored by
                // this method.
                cmd1.Parameters.AddWithValue("_ID_tbl_DarAmad_Factor", System.Data.SqlDbType.BigInt).Value = _ID_tbl_DarAmad_Factor;
                cmd1.Parameters.AddWithValue("_ID_tbl_F", System.Data.SqlDbType.BigInt).Value = _ID_tbl_F;


                if (docommand1(Query1) == true)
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

        // __________________________________________________________________ Update ID_tbl_F  and Type_tbl_F

        public bool Update_ID_tbl_F_And_Type_tbl_F_Taransaction()
        {
            try
            {
                // Like the method above but also rewrites Type_tbl_F, so a line can move to an
                // invoice of another type in one statement; key 7, _ID_tbl_F 20 and a new type set
                // both link columns of row 7.
                string Query1 =
                                              @"update tbl_DarAmad_Factor set 
                                              ID_tbl_F=@_ID_tbl_F,
                                              Type_tbl_F=@_Type_tbl_F
                                              where ID_tbl_DarAmad_Factor=@_ID_tbl_DarAmad_Factor";


                // All three fields must be set: the key picks the row and the other two become its
                // new invoice link.
                cmd1.Parameters.AddWithValue("_ID_tbl_DarAmad_Factor", System.Data.SqlDbType.BigInt).Value = _ID_tbl_DarAmad_Factor;
                cmd1.Parameters.AddWithValue("_ID_tbl_F", System.Data.SqlDbType.BigInt).Value = _ID_tbl_F;
                cmd1.Parameters.AddWithValue("_Type_tbl_F", System.Data.SqlDbType.NVarChar).Value = _Type_tbl_F;


                if (docommand1(Query1) == true)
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

        // __________________________________________________________________ Delete BY ID_Type_tbl_Factor

        public bool Delete_BY_ID_Type_tbl_Factor_Taransaction()
        {
            try
            {
                // Deletes by invoice link rather than by row key, so one call removes every
                // matching line: if three rows have ID_tbl_F 15 and a matching Type_tbl_F, all
                // three are removed. _ID_tbl_DarAmad_Factor is not read here.
                string Query1 =
                                              @"delete tbl_DarAmad_Factor where ID_tbl_F=@_ID_tbl_F and Type_tbl_F=@_Type_tbl_F";

                // Id and type are both in the where clause, so lines with id 15 under another type
                // survive this delete.
                cmd1.Parameters.AddWithValue("_ID_tbl_F", System.Data.SqlDbType.BigInt).Value = _ID_tbl_F;
                cmd1.Parameters.AddWithValue("_Type_tbl_F", System.Data.SqlDbType.NVarChar).Value = _Type_tbl_F;



                // The caller learns only whether docommand1 succeeded, not how many lines were
                // removed.
                if (docommand1(Query1) == true)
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



        // __________________________________________________________________ get table

        public DataTable select_Taransaction(String query)
        {
            // As in select, the fresh table is replaced by dataselect1's result.
            DataTable dt = new DataTable();
            // Unlike select, no connect or disconnect call surrounds this read, and it goes
            // through dataselect1 and cmd1, the same command the _Taransaction write methods use.
            dt = dataselect1(query);
            // Clearing cmd1 here also drops any parameters the caller added before the call, so
            // the next command on cmd1 starts from an empty parameter list.
            cmd1.Parameters.Clear();

            return dt;
        }
    }
}
