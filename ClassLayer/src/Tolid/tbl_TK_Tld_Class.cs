/*
 * Maps one row of the tbl_TK_Tld table onto public fields and writes it to SQL Server through
 * command objects from DataAccessLayer. Callers fill the fields and then call a query method. The
 * first group opens a connection, binds the fields to named parameters on cmd, runs the statement
 * and disconnects. The Transaction group binds to cmd1, runs through docommand1 without connecting
 * or disconnecting, and reports success as a bool so the caller decides what to do with the
 * transaction. Each method clears its command's parameters after running, and
 * Chek_AllReady_Updated compares a previously loaded row's last-update stamp with the current
 * database row.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DataLayer;
using FarsiMessageBox;
 

namespace ClassLayer.Tolid
{
    /// <summary>
    /// Uses connect, disconnect, cmd, cmd1, docommand, docommand1, dataselect and dataselect1 from
    /// DataAccessLayer. An instance holds one record's values and is tied to a database row only
    /// through _ID_tbl_TK_Tld.
    /// </summary>
    public class tbl_TK_Tld_Class : DataAccessLayer
    {
        
        /// <summary>
        /// Row key, read only in the where clause of Update, the Update_* methods, Delete and their
        /// transaction counterparts. Neither insert method sends it, so after an insert it still
        /// holds whatever the caller set.
        /// </summary>
        public long _ID_tbl_TK_Tld = 0;
        /// <summary>
        /// Written by the insert methods; Update leaves it alone, and only Update_Number and
        /// Update_Number_Taransaction change it later.
        /// </summary>
        public long _Number_TK_Tld = 0;
        /// <summary>
        /// Formula id, where zero is treated as no formula by the insert methods; no update method
        /// touches this column.
        /// </summary>
        public int _ID_tbl_Formol_Tld = 0;
        public double _Mablag_Sarbar = 0;
        public double _Mblg_Dastmozd_Tld = 0;
        public bool _rdoHaz1 = false;
        public bool _rdoHaz2 = false;
        public int _ID_tbl_Khat_Tld = 0;
        public long _ID_tbl_Kala_Product = 0;
        public long _ID_tbl_Anbar_Product = 0;
        public int _ID_tblVahede_Kala_Product = 0;
        public long _V_Asl_TK_Tld = 0;
        public long _V_Fare_TK_Tld = 0;
        public double _Tedad_TK_Tld = 0;
        public double _Tedad1_TK_Tld = 0;
        public bool _chkMohasebe_Tedad_Mavad = false;
        
        
        /// <summary>
        /// Written on insert and changed afterwards only by Update_ID_tbl_S1 and its transaction
        /// counterpart, never by Update.
        /// </summary>
        public long _ID_tbl_S1 = 0;
        /// <summary>
        /// These date and description strings default to null, unlike _Dt_Up and _Tm_Up, which
        /// start as empty strings.
        /// </summary>
        public string _Dt_TK_Tld;
        public string _Dc_TK_Tld;
        /// <summary>
        /// Creation date and time are sent only by the insert methods and never rewritten.
        /// </summary>
        public string _Dt_C_TK_Tld;
        public string _Tm_C_TK_Tld;
        /// <summary>
        /// No method in this class reads this field; the fiscal-year column gets its value from a
        /// global setting instead.
        /// </summary>
        public int _ID_tbl_SalMaly = 0;
        public int _ID_tbl_Users = 0;
        /// <summary>
        /// Chek_AllReady_Updated reads the database copies of this stamp, and treats a row whose
        /// ID_tbl_Users_Up is empty or 0 as never edited.
        /// </summary>
        public string _Dt_Up = "";
        public string _Tm_Up = "";
        /// <summary>
        /// Sent as is by the insert methods. The LastUp methods ignore it and write the current
        /// user's id taken from GlobalVars.dtPermissionUser.
        /// </summary>
        public int _ID_tbl_Users_Up = 0;
        


        #region Query

        /// <summary>
        /// Opens the connection and binds every field except _ID_tbl_TK_Tld to the parameter named
        /// after it. It then runs the insert through docommand and disconnects. It returns nothing
        /// and hands no new row key back to the caller.
        /// </summary>
        public void Insert()
        {
            DataAccessLayer.connect();
            string Query;
            Query = @"insert into tbl_TK_Tld(Number_TK_Tld,
                                                ID_tbl_Formol_Tld,
                                                Mablag_Sarbar,
                                                Mblg_Dastmozd_Tld,
                                                rdoHaz1,
                                                rdoHaz2,
                                                ID_tbl_Khat_Tld,
                                                ID_tbl_Kala_Product,
                                                ID_tbl_Anbar_Product,
                                                ID_tblVahede_Kala_Product,
                                                V_Asl_TK_Tld,
                                                V_Fare_TK_Tld,
                                                Tedad_TK_Tld,
                                                Tedad1_TK_Tld,
                                                chkMohasebe_Tedad_Mavad,
                                                ID_tbl_S1,
                                                Dt_TK_Tld,
                                                Dc_TK_Tld,
                                                Dt_C_TK_Tld,
                                                Tm_C_TK_Tld,
                                                ID_tbl_SalMaly,
                                                ID_tbl_Users,
                                                Dt_Up,
                                                Tm_Up,
                                                ID_tbl_Users_Up)
                                                values(@_Number_TK_Tld,
                                                @_ID_tbl_Formol_Tld,
                                                @_Mablag_Sarbar,
                                                @_Mblg_Dastmozd_Tld,
                                                @_rdoHaz1,
                                                @_rdoHaz2,
                                                @_ID_tbl_Khat_Tld,
                                                @_ID_tbl_Kala_Product,
                                                @_ID_tbl_Anbar_Product,
                                                @_ID_tblVahede_Kala_Product,
                                                @_V_Asl_TK_Tld,
                                                @_V_Fare_TK_Tld,
                                                @_Tedad_TK_Tld,
                                                @_Tedad1_TK_Tld,
                                                @_chkMohasebe_Tedad_Mavad,
                                                @_ID_tbl_S1,
                                                @_Dt_TK_Tld,
                                                @_Dc_TK_Tld,
                                                @_Dt_C_TK_Tld,
                                                @_Tm_C_TK_Tld,
                                                @_ID_tbl_SalMaly,
                                                @_ID_tbl_Users,
                                                @_Dt_Up,
                                                @_Tm_Up,
                                                @_ID_tbl_Users_Up)";
            cmd.Parameters.AddWithValue("_Number_TK_Tld",SqlDbType.BigInt).Value = _Number_TK_Tld;
            // SqlInt32.Null sends a database NULL, so a formula id of 0 is stored as NULL while 12
            // is stored as 12. Every other numeric field is sent as is, zero included.
            if (_ID_tbl_Formol_Tld == 0)
                cmd.Parameters.AddWithValue("_ID_tbl_Formol_Tld", System.Data.SqlTypes.SqlInt32.Null);
            else
                cmd.Parameters.AddWithValue("_ID_tbl_Formol_Tld", SqlDbType.Int).Value = _ID_tbl_Formol_Tld;
            cmd.Parameters.AddWithValue("_Mablag_Sarbar",SqlDbType.Decimal).Value = _Mablag_Sarbar;
            cmd.Parameters.AddWithValue("_Mblg_Dastmozd_Tld",SqlDbType.Decimal).Value = _Mblg_Dastmozd_Tld;
            cmd.Parameters.AddWithValue("_rdoHaz1",SqlDbType.Bit).Value = _rdoHaz1;
            cmd.Parameters.AddWithValue("_rdoHaz2",SqlDbType.Bit).Value = _rdoHaz2;
            cmd.Parameters.AddWithValue("_ID_tbl_Khat_Tld",SqlDbType.Int).Value = _ID_tbl_Khat_Tld;
            cmd.Parameters.AddWithValue("_ID_tbl_Kala_Product",SqlDbType.BigInt).Value = _ID_tbl_Kala_Product;
            cmd.Parameters.AddWithValue("_ID_tbl_Anbar_Product",SqlDbType.BigInt).Value = _ID_tbl_Anbar_Product;
            cmd.Parameters.AddWithValue("_ID_tblVahede_Kala_Product",SqlDbType.Int).Value = _ID_tblVahede_Kala_Product;
            cmd.Parameters.AddWithValue("_V_Asl_TK_Tld",SqlDbType.BigInt).Value = _V_Asl_TK_Tld;
            cmd.Parameters.AddWithValue("_V_Fare_TK_Tld",SqlDbType.BigInt).Value = _V_Fare_TK_Tld;
            cmd.Parameters.AddWithValue("_Tedad_TK_Tld",SqlDbType.Decimal).Value = _Tedad_TK_Tld;
            cmd.Parameters.AddWithValue("_Tedad1_TK_Tld",SqlDbType.Decimal).Value = _Tedad1_TK_Tld;
            cmd.Parameters.AddWithValue("_chkMohasebe_Tedad_Mavad",SqlDbType.Bit).Value = _chkMohasebe_Tedad_Mavad;
            
            
            cmd.Parameters.AddWithValue("_ID_tbl_S1",SqlDbType.BigInt).Value = _ID_tbl_S1;
            cmd.Parameters.AddWithValue("_Dt_TK_Tld",SqlDbType.NVarChar).Value = _Dt_TK_Tld;
            cmd.Parameters.AddWithValue("_Dc_TK_Tld",SqlDbType.NVarChar).Value = _Dc_TK_Tld;
            cmd.Parameters.AddWithValue("_Dt_C_TK_Tld",SqlDbType.NVarChar).Value = _Dt_C_TK_Tld;
            cmd.Parameters.AddWithValue("_Tm_C_TK_Tld",SqlDbType.NVarChar).Value = _Tm_C_TK_Tld;
            // The fiscal year comes from GlobalVars.Global_ID_tbl_SalMaly, not from
            // _ID_tbl_SalMaly.
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            cmd.Parameters.AddWithValue("_ID_tbl_Users",SqlDbType.Int).Value = _ID_tbl_Users;
            cmd.Parameters.AddWithValue("_Dt_Up",SqlDbType.NVarChar).Value = _Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up",SqlDbType.NVarChar).Value = _Tm_Up;
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up",SqlDbType.Int).Value = _ID_tbl_Users_Up;
            docommand(Query);
            // cmd is shared across calls, and leftover parameters would clash with the same names
            // added by the next method, so they are cleared before disconnecting.
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Rewrites the editable columns of the row keyed by _ID_tbl_TK_Tld. The number, ID_tbl_S1,
        /// creation stamp, fiscal year, creator and last-update stamp are kept, so those change
        /// only through their dedicated methods. A key that matches no row updates zero rows.
        /// </summary>
        public void Update()
        {
            DataAccessLayer.connect();
            string Query;
            Query = @"update tbl_TK_Tld set Mablag_Sarbar=@_Mablag_Sarbar,
                                                Mblg_Dastmozd_Tld=@_Mblg_Dastmozd_Tld,
                                                rdoHaz1=@_rdoHaz1,
                                                rdoHaz2=@_rdoHaz2,
                                                ID_tbl_Khat_Tld=@_ID_tbl_Khat_Tld,
                                                ID_tbl_Kala_Product=@_ID_tbl_Kala_Product,
                                                ID_tbl_Anbar_Product=@_ID_tbl_Anbar_Product,
                                                ID_tblVahede_Kala_Product=@_ID_tblVahede_Kala_Product,
                                                V_Asl_TK_Tld=@_V_Asl_TK_Tld,
                                                V_Fare_TK_Tld=@_V_Fare_TK_Tld,
                                                Tedad_TK_Tld=@_Tedad_TK_Tld,
                                                Tedad1_TK_Tld=@_Tedad1_TK_Tld,
                                                chkMohasebe_Tedad_Mavad=@_chkMohasebe_Tedad_Mavad,
                                                Dt_TK_Tld=@_Dt_TK_Tld,
                                                Dc_TK_Tld=@_Dc_TK_Tld
                                                where ID_tbl_TK_Tld=@_ID_tbl_TK_Tld";
            

            // SqlClient binds parameters by name, so this order, which differs from the set list
            // in the query, does not change the result.
            cmd.Parameters.AddWithValue("_Mablag_Sarbar",SqlDbType.Decimal).Value = _Mablag_Sarbar;
            cmd.Parameters.AddWithValue("_Mblg_Dastmozd_Tld",SqlDbType.Decimal).Value = _Mblg_Dastmozd_Tld;
            cmd.Parameters.AddWithValue("_rdoHaz1",SqlDbType.Bit).Value = _rdoHaz1;
            cmd.Parameters.AddWithValue("_rdoHaz2",SqlDbType.Bit).Value = _rdoHaz2;
            cmd.Parameters.AddWithValue("_ID_tbl_TK_Tld",SqlDbType.BigInt).Value = _ID_tbl_TK_Tld;
            cmd.Parameters.AddWithValue("_ID_tbl_Kala_Product",SqlDbType.BigInt).Value = _ID_tbl_Kala_Product;
            cmd.Parameters.AddWithValue("_ID_tbl_Anbar_Product",SqlDbType.BigInt).Value = _ID_tbl_Anbar_Product;
            cmd.Parameters.AddWithValue("_ID_tblVahede_Kala_Product",SqlDbType.Int).Value = _ID_tblVahede_Kala_Product;
            cmd.Parameters.AddWithValue("_V_Asl_TK_Tld",SqlDbType.BigInt).Value = _V_Asl_TK_Tld;
            cmd.Parameters.AddWithValue("_V_Fare_TK_Tld",SqlDbType.BigInt).Value = _V_Fare_TK_Tld;
            cmd.Parameters.AddWithValue("_Tedad_TK_Tld",SqlDbType.Decimal).Value = _Tedad_TK_Tld;
            cmd.Parameters.AddWithValue("_Tedad1_TK_Tld",SqlDbType.Decimal).Value = _Tedad1_TK_Tld;
            cmd.Parameters.AddWithValue("_chkMohasebe_Tedad_Mavad",SqlDbType.Bit).Value = _chkMohasebe_Tedad_Mavad;
            cmd.Parameters.AddWithValue("_ID_tbl_Khat_Tld",SqlDbType.Int).Value = _ID_tbl_Khat_Tld;
            cmd.Parameters.AddWithValue("_Dt_TK_Tld",SqlDbType.NVarChar).Value = _Dt_TK_Tld;
            cmd.Parameters.AddWithValue("_Dc_TK_Tld",SqlDbType.NVarChar).Value = _Dc_TK_Tld;
            docommand(Query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Sets only the ID_tbl_S1 column of one row, so only _ID_tbl_TK_Tld and _ID_tbl_S1 need to
        /// be filled before calling.
        /// </summary>
        public void Update_ID_tbl_S1()
        {
            DataAccessLayer.connect();
            string Query;
            Query = @"update tbl_TK_Tld set ID_tbl_S1=@_ID_tbl_S1 where ID_tbl_TK_Tld=@_ID_tbl_TK_Tld";
            cmd.Parameters.AddWithValue("_ID_tbl_TK_Tld",SqlDbType.BigInt).Value = _ID_tbl_TK_Tld;
            cmd.Parameters.AddWithValue("_ID_tbl_S1",SqlDbType.BigInt).Value = _ID_tbl_S1;
            docommand(Query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Sets only Number_TK_Tld of the row keyed by _ID_tbl_TK_Tld, leaving every other column
        /// as it was.
        /// </summary>
        public void Update_Number()
        {
            DataAccessLayer.connect();
            string Query;
            Query = @"update tbl_TK_Tld set Number_TK_Tld=@_Number_TK_Tld where ID_tbl_TK_Tld=@_ID_tbl_TK_Tld";
            cmd.Parameters.AddWithValue("_ID_tbl_TK_Tld",SqlDbType.BigInt).Value = _ID_tbl_TK_Tld;
            cmd.Parameters.AddWithValue("_Number_TK_Tld",SqlDbType.BigInt).Value = _Number_TK_Tld;
            docommand(Query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Stamps the row with the caller-set _Dt_Up and _Tm_Up and with the current user's id.
        /// This is the stamp Chek_AllReady_Updated compares, so other forms notice an edit only
        /// after this runs.
        /// </summary>
        public void Update_LastUp()
        {
            DataAccessLayer.connect();
            string Query;
            Query = @"update tbl_TK_Tld set  Dt_Up=@_Dt_Up,
                                                        Tm_Up=@_Tm_Up,
                                                        ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_TK_Tld=@_ID_tbl_TK_Tld";
            cmd.Parameters.AddWithValue("_ID_tbl_TK_Tld",SqlDbType.BigInt).Value = _ID_tbl_TK_Tld;
            cmd.Parameters.AddWithValue("_Dt_Up",SqlDbType.NVarChar).Value = _Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up",SqlDbType.NVarChar).Value = _Tm_Up;
            // Takes ID_tbl_Users from row 0 of GlobalVars.dtPermissionUser. If that table has no
            // rows, Rows[0] throws, and if the value is not numeric, int.Parse throws.
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up",SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
            docommand(Query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Removes the row keyed by _ID_tbl_TK_Tld; a key that matches nothing deletes nothing.
        /// </summary>
        public void Delete()
        {
            DataAccessLayer.connect();
            string Query;
            Query = @"delete tbl_TK_Tld where ID_tbl_TK_Tld=@_ID_tbl_TK_Tld";
            cmd.Parameters.AddWithValue("_ID_tbl_TK_Tld",SqlDbType.BigInt).Value = _ID_tbl_TK_Tld;
            docommand(Query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Runs the given SQL text unchanged through dataselect within its own connect and
        /// disconnect cycle, then returns the table. It adds no parameters, so any values must
        /// already be in the text.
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

        #region Check_Refresh
        
        /// <summary>
        /// Returns true when the row still exists and its last-update stamp (user, date, time)
        /// matches the one in dt_Old, the row as the caller loaded it. dt_Old must have a first row
        /// with ID_tbl_Users_Up, Dt_Up and Tm_Up columns. A missing row, any mismatch or any error
        /// shows a warning box and returns false.
        /// </summary>
        public bool Chek_AllReady_Updated(DataTable dt_Old,long ID_tbl_TK_Tld1)
        {
            try
            {
                ShamsiDate DA = new ShamsiDate();
                DataTable dtTemp = new DataTable();
                // This first query only checks existence, and zero rows means the record has been
                // deleted since dt_Old was loaded.
                dtTemp = select("select ID_tbl_TK_Tld from tbl_TK_Tld where ID_tbl_TK_Tld=" + ID_tbl_TK_Tld1.ToString());
                if (dtTemp.Rows.Count <= 0)
                {
                    MsgBox.ShowMessage(0, ".تولید تک مرحله توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // The second query fetches the row's current stamp to compare against dt_Old.
                dtTemp = select("select Dt_Up,Tm_Up,ID_tbl_Users_Up from tbl_TK_Tld where ID_tbl_TK_Tld=" +ID_tbl_TK_Tld1.ToString());
                // An empty or 0 updater means the row has never been stamped, so it is accepted
                // without looking at dt_Old.
                if (dtTemp.Rows[0]["ID_tbl_Users_Up"].ToString() == "" || dtTemp.Rows[0]["ID_tbl_Users_Up"].ToString() == "0")
                        return true;
                    // The checks run user, then date, then time, and stop at the first difference.
                    // For example, an old stamp by user 5 against a current one by user 7 fails
                    // here at once. The same user and date with a different Tm_Up fails only at
                    // the time check.
                    if (dtTemp.Rows[0]["ID_tbl_Users_Up"].ToString() != dt_Old.Rows[0]["ID_tbl_Users_Up"].ToString())
                    {
                        MsgBox.ShowMessage(0, ".تولید تک مرحله توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    else
                    {
                        // Dates and times are compared through the ShamsiDate helpers rather than
                        // by plain string equality.
                        if (DA.Check_Date_IS_Equal_Or_No(dtTemp.Rows[0]["Dt_Up"].ToString(), dt_Old.Rows[0]["Dt_Up"].ToString()) == false)
                        {
                            MsgBox.ShowMessage(0, ".تولید تک مرحله توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        else
                        {
                            if (DA.Check_Time(dtTemp.Rows[0]["Tm_Up"].ToString(), dt_Old.Rows[0]["Tm_Up"].ToString()) == false)
                            {
                                MsgBox.ShowMessage(0, ".تولید تک مرحله توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                        }
                    }
                return true;
            }
            catch (Exception ex)
            {
                // Any exception, for example dt_Old having no rows, is shown by its message and
                // counted as a conflict.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false; 
            }



        }

        #endregion

        #region Transaction

        /// <summary>
        /// Performs the same insert as Insert, but on cmd1 through docommand1 and with no connect
        /// or disconnect, so it runs on whatever connection cmd1 already has. It returns
        /// docommand1's result, or false on any exception, and leaves commit or rollback to the
        /// caller.
        /// </summary>
        public bool Insert_Taransaction()
        {
            try
            {
                string Query;
                Query = @"insert into tbl_TK_Tld(Number_TK_Tld,
                                                ID_tbl_Formol_Tld,
                                                Mablag_Sarbar,
                                                Mblg_Dastmozd_Tld,
                                                rdoHaz1,
                                                rdoHaz2,
                                                ID_tbl_Khat_Tld,
                                                ID_tbl_Kala_Product,
                                                ID_tbl_Anbar_Product,
                                                ID_tblVahede_Kala_Product,
                                                V_Asl_TK_Tld,
                                                V_Fare_TK_Tld,
                                                Tedad_TK_Tld,
                                                Tedad1_TK_Tld,
                                                chkMohasebe_Tedad_Mavad,
                                                ID_tbl_S1,
                                                Dt_TK_Tld,
                                                Dc_TK_Tld,
                                                Dt_C_TK_Tld,
                                                Tm_C_TK_Tld,
                                                ID_tbl_SalMaly,
                                                ID_tbl_Users,
                                                Dt_Up,
                                                Tm_Up,
                                                ID_tbl_Users_Up)
                                                values(@_Number_TK_Tld,
                                                @_ID_tbl_Formol_Tld,
                                                @_Mablag_Sarbar,
                                                @_Mblg_Dastmozd_Tld,
                                                @_rdoHaz1,
                                                @_rdoHaz2,
                                                @_ID_tbl_Khat_Tld,
                                                @_ID_tbl_Kala_Product,
                                                @_ID_tbl_Anbar_Product,
                                                @_ID_tblVahede_Kala_Product,
                                                @_V_Asl_TK_Tld,
                                                @_V_Fare_TK_Tld,
                                                @_Tedad_TK_Tld,
                                                @_Tedad1_TK_Tld,
                                                @_chkMohasebe_Tedad_Mavad,
                                                @_ID_tbl_S1,
                                                @_Dt_TK_Tld,
                                                @_Dc_TK_Tld,
                                                @_Dt_C_TK_Tld,
                                                @_Tm_C_TK_Tld,
                                                @_ID_tbl_SalMaly,
                                                @_ID_tbl_Users,
                                                @_Dt_Up,
                                                @_Tm_Up,
                                                @_ID_tbl_Users_Up)";
                cmd1.Parameters.AddWithValue("_Number_TK_Tld",SqlDbType.BigInt).Value = _Number_TK_Tld;
                // The zero-to-NULL rule for the formula id matches Insert, so both insert paths
                // store the same values.
                if (_ID_tbl_Formol_Tld == 0)
                    cmd1.Parameters.AddWithValue("_ID_tbl_Formol_Tld", System.Data.SqlTypes.SqlInt32.Null);
                else
                    cmd1.Parameters.AddWithValue("_ID_tbl_Formol_Tld", SqlDbType.Int).Value = _ID_tbl_Formol_Tld;
                cmd1.Parameters.AddWithValue("_Mablag_Sarbar",SqlDbType.Decimal).Value = _Mablag_Sarbar;
                cmd1.Parameters.AddWithValue("_Mblg_Dastmozd_Tld",SqlDbType.Decimal).Value = _Mblg_Dastmozd_Tld;
                cmd1.Parameters.AddWithValue("_rdoHaz1",SqlDbType.Bit).Value = _rdoHaz1;
                cmd1.Parameters.AddWithValue("_rdoHaz2",SqlDbType.Bit).Value = _rdoHaz2;
                cmd1.Parameters.AddWithValue("_ID_tbl_Khat_Tld",SqlDbType.Int).Value = _ID_tbl_Khat_Tld;
                cmd1.Parameters.AddWithValue("_ID_tbl_Kala_Product",SqlDbType.BigInt).Value = _ID_tbl_Kala_Product;
                cmd1.Parameters.AddWithValue("_ID_tbl_Anbar_Product",SqlDbType.BigInt).Value = _ID_tbl_Anbar_Product;
                cmd1.Parameters.AddWithValue("_ID_tblVahede_Kala_Product",SqlDbType.Int).Value = _ID_tblVahede_Kala_Product;
                cmd1.Parameters.AddWithValue("_V_Asl_TK_Tld",SqlDbType.BigInt).Value = _V_Asl_TK_Tld;
                cmd1.Parameters.AddWithValue("_V_Fare_TK_Tld",SqlDbType.BigInt).Value = _V_Fare_TK_Tld;
                cmd1.Parameters.AddWithValue("_Tedad_TK_Tld",SqlDbType.Decimal).Value = _Tedad_TK_Tld;
                cmd1.Parameters.AddWithValue("_Tedad1_TK_Tld",SqlDbType.Decimal).Value = _Tedad1_TK_Tld;
                cmd1.Parameters.AddWithValue("_chkMohasebe_Tedad_Mavad",SqlDbType.Bit).Value = _chkMohasebe_Tedad_Mavad;
                cmd1.Parameters.AddWithValue("_ID_tbl_S1",SqlDbType.BigInt).Value = _ID_tbl_S1;
                cmd1.Parameters.AddWithValue("_Dt_TK_Tld",SqlDbType.NVarChar).Value = _Dt_TK_Tld;
                cmd1.Parameters.AddWithValue("_Dc_TK_Tld",SqlDbType.NVarChar).Value = _Dc_TK_Tld;
                cmd1.Parameters.AddWithValue("_Dt_C_TK_Tld",SqlDbType.NVarChar).Value = _Dt_C_TK_Tld;
                cmd1.Parameters.AddWithValue("_Tm_C_TK_Tld",SqlDbType.NVarChar).Value = _Tm_C_TK_Tld;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users",SqlDbType.Int).Value = _ID_tbl_Users;
                cmd1.Parameters.AddWithValue("_Dt_Up",SqlDbType.NVarChar).Value = _Dt_Up;
                cmd1.Parameters.AddWithValue("_Tm_Up",SqlDbType.NVarChar).Value = _Tm_Up;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up",SqlDbType.Int).Value = _ID_tbl_Users_Up;
                // Parameters are cleared on both result branches so that cmd1 can take the next
                // statement in the same sequence of calls.
                if (docommand1(Query) == true)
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
                // An exception is reported only as false, and no message box is shown, unlike in
                // Chek_AllReady_Updated.
                return false;
            }
        }
        /// <summary>
        /// Transaction counterpart of Update, with the same column set and the same bool result as
        /// Insert_Taransaction.
        /// </summary>
        public bool Update_Taransaction()
        {
            try
            {
                string Query;
                Query = @"update tbl_TK_Tld set Mablag_Sarbar=@_Mablag_Sarbar,
                                                Mblg_Dastmozd_Tld=@_Mblg_Dastmozd_Tld,
                                                rdoHaz1=@_rdoHaz1,
                                                rdoHaz2=@_rdoHaz2,
                                                ID_tbl_Khat_Tld=@_ID_tbl_Khat_Tld,
                                                ID_tbl_Kala_Product=@_ID_tbl_Kala_Product,
                                                ID_tbl_Anbar_Product=@_ID_tbl_Anbar_Product,
                                                ID_tblVahede_Kala_Product=@_ID_tblVahede_Kala_Product,
                                                V_Asl_TK_Tld=@_V_Asl_TK_Tld,
                                                V_Fare_TK_Tld=@_V_Fare_TK_Tld,
                                                Tedad_TK_Tld=@_Tedad_TK_Tld,
                                                Tedad1_TK_Tld=@_Tedad1_TK_Tld,
                                                chkMohasebe_Tedad_Mavad=@_chkMohasebe_Tedad_Mavad,
                                                Dt_TK_Tld=@_Dt_TK_Tld,
                                                Dc_TK_Tld=@_Dc_TK_Tld
                                                where ID_tbl_TK_Tld=@_ID_tbl_TK_Tld";
            

                cmd1.Parameters.AddWithValue("_Mablag_Sarbar",SqlDbType.Decimal).Value = _Mablag_Sarbar;
                cmd1.Parameters.AddWithValue("_Mblg_Dastmozd_Tld",SqlDbType.Decimal).Value = _Mblg_Dastmozd_Tld;
                cmd1.Parameters.AddWithValue("_rdoHaz1",SqlDbType.Bit).Value = _rdoHaz1;
                cmd1.Parameters.AddWithValue("_rdoHaz2",SqlDbType.Bit).Value = _rdoHaz2;
                cmd1.Parameters.AddWithValue("_ID_tbl_TK_Tld",SqlDbType.BigInt).Value = _ID_tbl_TK_Tld;
                cmd1.Parameters.AddWithValue("_ID_tbl_Kala_Product",SqlDbType.BigInt).Value = _ID_tbl_Kala_Product;
                cmd1.Parameters.AddWithValue("_ID_tbl_Anbar_Product",SqlDbType.BigInt).Value = _ID_tbl_Anbar_Product;
                cmd1.Parameters.AddWithValue("_ID_tblVahede_Kala_Product",SqlDbType.Int).Value = _ID_tblVahede_Kala_Product;
                cmd1.Parameters.AddWithValue("_V_Asl_TK_Tld",SqlDbType.BigInt).Value = _V_Asl_TK_Tld;
                cmd1.Parameters.AddWithValue("_V_Fare_TK_Tld",SqlDbType.BigInt).Value = _V_Fare_TK_Tld;
                cmd1.Parameters.AddWithValue("_Tedad_TK_Tld",SqlDbType.Decimal).Value = _Tedad_TK_Tld;
                cmd1.Parameters.AddWithValue("_Tedad1_TK_Tld",SqlDbType.Decimal).Value = _Tedad1_TK_Tld;
                cmd1.Parameters.AddWithValue("_chkMohasebe_Tedad_Mavad",SqlDbType.Bit).Value = _chkMohasebe_Tedad_Mavad;
                cmd1.Parameters.AddWithValue("_ID_tbl_Khat_Tld",SqlDbType.Int).Value = _ID_tbl_Khat_Tld;
                cmd1.Parameters.AddWithValue("_Dt_TK_Tld",SqlDbType.NVarChar).Value = _Dt_TK_Tld;
                cmd1.Parameters.AddWithValue("_Dc_TK_Tld",SqlDbType.NVarChar).Value = _Dc_TK_Tld;
                if (docommand1(Query) == true)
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
        /// Transaction counterpart of Update_ID_tbl_S1, needing only _ID_tbl_TK_Tld and _ID_tbl_S1
        /// to be set.
        /// </summary>
        public bool Update_ID_tbl_S1_Taransaction()
        {
            try
            {
                string Query;
                Query = @"update tbl_TK_Tld set ID_tbl_S1=@_ID_tbl_S1 where ID_tbl_TK_Tld=@_ID_tbl_TK_Tld";
                cmd1.Parameters.AddWithValue("_ID_tbl_TK_Tld",SqlDbType.BigInt).Value = _ID_tbl_TK_Tld;
                cmd1.Parameters.AddWithValue("_ID_tbl_S1",SqlDbType.BigInt).Value = _ID_tbl_S1;
                if (docommand1(Query) == true)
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
        /// Transaction counterpart of Update_Number, rewriting only Number_TK_Tld for the keyed
        /// row.
        /// </summary>
        public bool Update_Number_Taransaction()
        {
            try
            {
                string Query;
                Query = @"update tbl_TK_Tld set Number_TK_Tld=@_Number_TK_Tld where ID_tbl_TK_Tld=@_ID_tbl_TK_Tld";
                cmd1.Parameters.AddWithValue("_ID_tbl_TK_Tld",SqlDbType.BigInt).Value = _ID_tbl_TK_Tld;
                cmd1.Parameters.AddWithValue("_Number_TK_Tld",SqlDbType.BigInt).Value = _Number_TK_Tld;
                if (docommand1(Query) == true)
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
        /// Transaction counterpart of Update_LastUp. It also writes the current user from
        /// GlobalVars rather than _ID_tbl_Users_Up. A missing or non-numeric user row ends in the
        /// catch and returns false.
        /// </summary>
        public bool Update_LastUp_Taransaction()
        {
            try
            {
                string Query;
                Query = @"update tbl_TK_Tld set  Dt_Up=@_Dt_Up,
                                                        Tm_Up=@_Tm_Up,
                                                        ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_TK_Tld=@_ID_tbl_TK_Tld";
                cmd1.Parameters.AddWithValue("_ID_tbl_TK_Tld",SqlDbType.BigInt).Value = _ID_tbl_TK_Tld;
                cmd1.Parameters.AddWithValue("_Dt_Up",SqlDbType.NVarChar).Value = _Dt_Up;
                cmd1.Parameters.AddWithValue("_Tm_Up",SqlDbType.NVarChar).Value = _Tm_Up;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up",SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                if (docommand1(Query) == true)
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
        /// Transaction counterpart of Delete, removing the row keyed by _ID_tbl_TK_Tld through
        /// cmd1.
        /// </summary>
        public bool Delete_Taransaction()
        {
            try
            {
                string Query;
                Query = @"delete tbl_TK_Tld where ID_tbl_TK_Tld=@_ID_tbl_TK_Tld";
                cmd1.Parameters.AddWithValue("_ID_tbl_TK_Tld",SqlDbType.BigInt).Value = _ID_tbl_TK_Tld;
                if (docommand1(Query) == true)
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
        /// Reads through dataselect1 without opening or closing a connection. Unlike the other
        /// transaction methods it has no try block, so exceptions reach the caller.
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
