/*
 * Keeps one tbl_Partner_Branch row in public fields and writes it in two styles. Delete,
 * Delete_By_ID_tbl_TarafHesab and select open and close their own connection around the shared cmd
 * object. The methods ending in _Taransaction instead use cmd1, docommand1 and dataselect1 and
 * never call connect or disconnect. That leaves the connection behind cmd1 to be opened and ended
 * outside this class, so a caller can run several of these calls on it in a row. The _Taransaction
 * writes report the outcome as a bool instead of throwing: true when docommand1 returns true, and
 * false when it returns false or anything in the try throws.
 */
using System;
using DataLayer;
using System.Data;


namespace ClassLayer.Amaliyat_Paye
{
    public class tbl_Partner_Branch_Class : DataAccessLayer
    {
        /// <summary>
        /// Row key. Delete, Update_Taransaction and Delete_Taransaction use it; the insert never
        /// writes it.
        /// </summary>
        public long _ID_tbl_Partner_Branch;
        /// <summary>
        /// Parent key. The insert stores it and both by-TarafHesab deletes match on it, while the
        /// update leaves that column as it is.
        /// </summary>
        public long _ID_tbl_TarafHesab;
        public string _Name_Branch;
        public string _Name_responsible;
        public bool _State_Branch;
        public string _Fax;
        public string _Email;
        public int _ID_tbl_Ostan;
        public int _ID_tbl_SharOstan;
        public string _CodePosti;
        public string _Tell;
        public string _Address;
        public string _Location_Branch;
        /// <summary>
        /// Written only by Insert_Taransaction; the update does not change ID_tbl_Users.
        /// </summary>
        public int _ID_tbl_Users;

        /// <summary>
        /// Removes the branch whose key is _ID_tbl_Partner_Branch, using its own connection.
        /// </summary>
        public void Delete()
        {
            connect();
            string Q = @"delete tbl_Partner_Branch where ID_tbl_Partner_Branch=@_ID_tbl_Partner_Branch";
            cmd.Parameters.AddWithValue("_ID_tbl_Partner_Branch", SqlDbType.BigInt).Value = _ID_tbl_Partner_Branch;
            docommand(Q);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Removes every branch row carrying this _ID_tbl_TarafHesab, so zero, one or many rows can
        /// go in one call.
        /// </summary>
        public void Delete_By_ID_tbl_TarafHesab()
        {
            connect();
            string Q = @"delete tbl_Partner_Branch where ID_tbl_TarafHesab=@_ID_tbl_TarafHesab";
            cmd.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
            docommand(Q);
            cmd.Parameters.Clear();
            disconnect();
        }
     
        /// <summary>
        /// Runs the caller's query text unchanged on cmd and returns the rows; parameters are
        /// cleared afterwards.
        /// </summary>
        public DataTable select(string query)
        {
            DataTable dtMain = new DataTable();
            connect();
            dtMain = dataselect(query);
            cmd.Parameters.Clear();
            disconnect();
            return dtMain;
        }

        /// <summary>
        /// Inserts all thirteen data columns from the fields. The key column is left out, so
        /// _ID_tbl_Partner_Branch is not read. The parameters are cleared on both the true and
        /// false branches so that cmd1 starts empty for the next call, but the catch returns false
        /// without clearing them.
        /// </summary>
        public bool Insert_Taransaction()
        {
            try
            {
                string Q = @"insert into tbl_Partner_Branch(ID_tbl_TarafHesab,
                                                   Name_Branch,
                                                   Name_responsible,
                                                   State_Branch,
                                                   Fax,
                                                   Email,
                                                   ID_tbl_Ostan,
                                                   ID_tbl_SharOstan,
                                                   CodePosti,
                                                   Tell,
                                                   Address,
                                                   Location_Branch,
                                                   ID_tbl_Users) 
                                                   values(@_ID_tbl_TarafHesab,
                                                   @_Name_Branch,
                                                   @_Name_responsible,
                                                   @_State_Branch,
                                                   @_Fax,
                                                   @_Email,
                                                   @_ID_tbl_Ostan,
                                                   @_ID_tbl_SharOstan,
                                                   @_CodePosti,
                                                   @_Tell,
                                                   @_Address,
                                                   @_Location_Branch,
                                                   @_ID_tbl_Users)";
                cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
                cmd1.Parameters.AddWithValue("_Name_Branch", SqlDbType.NVarChar).Value = _Name_Branch;
                cmd1.Parameters.AddWithValue("_Name_responsible", SqlDbType.NVarChar).Value = _Name_responsible;
                cmd1.Parameters.AddWithValue("_State_Branch", SqlDbType.Bit).Value = _State_Branch;
                cmd1.Parameters.AddWithValue("_Fax", SqlDbType.NVarChar).Value = _Fax;
                cmd1.Parameters.AddWithValue("_Email", SqlDbType.NVarChar).Value = _Email;
                cmd1.Parameters.AddWithValue("_ID_tbl_Ostan", SqlDbType.Int).Value = _ID_tbl_Ostan;
                cmd1.Parameters.AddWithValue("_ID_tbl_SharOstan", SqlDbType.Int).Value = _ID_tbl_SharOstan;
                cmd1.Parameters.AddWithValue("_CodePosti", SqlDbType.NVarChar).Value = _CodePosti;
                cmd1.Parameters.AddWithValue("_Tell", SqlDbType.NVarChar).Value = _Tell;
                cmd1.Parameters.AddWithValue("_Address", SqlDbType.Bit).Value = _Address;
                cmd1.Parameters.AddWithValue("_Location_Branch", SqlDbType.NVarChar).Value = _Location_Branch;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;

                if (docommand1(Q))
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
            catch (Exception EX)
            {
                // Any exception in the try, including one while adding parameters, ends here and
                // reaches the caller only as false; EX is not used.
                return false;
            }
        }
        /// <summary>
        /// Rewrites eleven columns of the branch matching _ID_tbl_Partner_Branch and leaves
        /// ID_tbl_TarafHesab and ID_tbl_Users untouched. If no row has that key, the result is
        /// whatever docommand1 returns for a command that changes nothing.
        /// </summary>
        public bool Update_Taransaction()
        {
            try
            {
                string Q = @"update tbl_Partner_Branch set Name_Branch=@_Name_Branch,
                                                   Name_responsible=@_Name_responsible,
                                                   State_Branch=@_State_Branch,
                                                   Fax=@_Fax,
                                                   Email=@_Email,
                                                   ID_tbl_Ostan=@_ID_tbl_Ostan,
                                                   ID_tbl_SharOstan=@_ID_tbl_SharOstan,
                                                   CodePosti=@_CodePosti,
                                                   Tell=@_Tell,
                                                   Address=@_Address,
                                                   Location_Branch=@_Location_Branch
                                                   where ID_tbl_Partner_Branch=@_ID_tbl_Partner_Branch";
                cmd1.Parameters.AddWithValue("_ID_tbl_Partner_Branch", SqlDbType.Int).Value = _ID_tbl_Partner_Branch;
                cmd1.Parameters.AddWithValue("_Name_Branch", SqlDbType.NVarChar).Value = _Name_Branch;
                cmd1.Parameters.AddWithValue("_Name_responsible", SqlDbType.NVarChar).Value = _Name_responsible;
                cmd1.Parameters.AddWithValue("_State_Branch", SqlDbType.Bit).Value = _State_Branch;
                cmd1.Parameters.AddWithValue("_Fax", SqlDbType.NVarChar).Value = _Fax;
                cmd1.Parameters.AddWithValue("_Email", SqlDbType.NVarChar).Value = _Email;
                cmd1.Parameters.AddWithValue("_ID_tbl_Ostan", SqlDbType.Int).Value = _ID_tbl_Ostan;
                cmd1.Parameters.AddWithValue("_ID_tbl_SharOstan", SqlDbType.Int).Value = _ID_tbl_SharOstan;
                cmd1.Parameters.AddWithValue("_CodePosti", SqlDbType.NVarChar).Value = _CodePosti;
                cmd1.Parameters.AddWithValue("_Tell", SqlDbType.NVarChar).Value = _Tell;
                cmd1.Parameters.AddWithValue("_Address", SqlDbType.Bit).Value = _Address;
                cmd1.Parameters.AddWithValue("_Location_Branch", SqlDbType.NVarChar).Value = _Location_Branch;

                if (docommand1(Q))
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
            catch (Exception EX)
            {
                return false;
            }
        }
        /// <summary>
        /// Same delete as Delete, but run on cmd1 within a connection managed outside this method,
        /// with success reported as a bool.
        /// </summary>
        public bool Delete_Taransaction()
        {
            try
            {
                string Q = @"delete tbl_Partner_Branch where ID_tbl_Partner_Branch=@_ID_tbl_Partner_Branch";
                cmd1.Parameters.AddWithValue("_ID_tbl_Partner_Branch", SqlDbType.BigInt).Value = _ID_tbl_Partner_Branch;
                if (docommand1(Q))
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
            catch (Exception EX)
            {
                return false;
            }
        }
        /// <summary>
        /// Deletes all branches for _ID_tbl_TarafHesab on cmd1, so it can run on the same
        /// connection as other _Taransaction calls. The result is docommand1's bool, or false if an
        /// exception is thrown.
        /// </summary>
        public bool Delete_By_ID_tbl_TarafHesab_Taransaction()
        {
            try
            {
                string Q = @"delete tbl_Partner_Branch where ID_tbl_TarafHesab=@_ID_tbl_TarafHesab";
                cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
                if (docommand1(Q))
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
            catch (Exception EX)
            {
                return false;
            }
        }
      
        /// <summary>
        /// Reads through dataselect1 on cmd1 without opening or closing anything, so it uses the
        /// same connection as the other _Taransaction methods. Unlike them it has no try/catch, so
        /// a failure from dataselect1 reaches the caller as an exception.
        /// </summary>
        public DataTable select_Taransaction(string query)
        {
            DataTable dtMain = new DataTable();
            dtMain = dataselect1(query);
            cmd1.Parameters.Clear();
            return dtMain;
        }
    }
}
