/*
 * Maps one tbl_BanchBank row onto public fields and writes or reads it through members inherited
 * from DataAccessLayer. The caller fills the fields first and then calls a method, which binds
 * them as named parameters and runs a fixed SQL statement. Insert, Update, Update_From_frmTafsil2,
 * Delete and select open and close the connection themselves around the cmd command. The two
 * _Taransaction methods use cmd1 and docommand1 instead, make no connect or disconnect call, and
 * report the outcome as a bool. Once a statement returns, the method clears the parameters of the
 * command it used.
 */
using System;
using DataLayer;
using System.Data;

namespace ClassLayer
{
    public class tbl_BanchBank_Class : DataAccessLayer
    {
        /// <summary>
        /// The string fields start as "", so any the caller leaves unset are written as empty
        /// strings rather than NULL.
        /// </summary>
        public string _Name_BanchBank = "";
        public string _Code_BanchBank = "";
        public string _Address_BanchBank = "";
        public string _Tell_BanchBank = "";
        public string _Fax_BanchBank = "";
        /// <summary>
        /// Key of the row to change in Update, Update_Taransaction and Delete. Insert does not send
        /// it.
        /// </summary>
        public int _ID_tbl_BanchBank;
        /// <summary>
        /// Insert and both Update methods write this to the ID_tbl_Bank column, but both frmTafsil2
        /// methods use it as the value matched against ID_tbl_Sarfasl.
        /// </summary>
        public int _ID_tbl_Bank;

        //تابع اضافه کردن اطلاعات به جدول 
        public void Insert()
        {
            //برقراری ارتباط با دیتابیس
            DataAccessLayer.connect();

            string query = @"insert into tbl_BanchBank(Name_BanchBank,Code_BanchBank,
                                                   Address_BanchBank,Tell_BanchBank,Fax_BanchBank,
                                                   ID_tbl_Bank) 
                                                   values(@_Name_BanchBank,@_Code_BanchBank,
                                                   @_Address_BanchBank,@_Tell_BanchBank,@_Fax_BanchBank,
                                                   @_ID_tbl_Bank)";

            cmd.Parameters.AddWithValue("_Name_BanchBank", SqlDbType.NVarChar).Value = _Name_BanchBank;
            cmd.Parameters.AddWithValue("_Code_BanchBank", SqlDbType.NVarChar).Value = _Code_BanchBank;
            cmd.Parameters.AddWithValue("_Address_BanchBank", SqlDbType.NVarChar).Value = _Address_BanchBank;
            cmd.Parameters.AddWithValue("_Tell_BanchBank", SqlDbType.NVarChar).Value = _Tell_BanchBank;
            cmd.Parameters.AddWithValue("_Fax_BanchBank", SqlDbType.NVarChar).Value = _Fax_BanchBank;
            cmd.Parameters.AddWithValue("_ID_tbl_Bank", SqlDbType.Int).Value = _ID_tbl_Bank;

            docommand(query);

            // Parameters stay on cmd until cleared. Clearing them here keeps them from being
            // carried into the next statement run on it.
            cmd.Parameters.Clear();

            disconnect();

        }

        public void Update()
        {
            //برقراری ارتباط با دیتابیس
            DataAccessLayer.connect();

            string query = @"update tbl_BanchBank set Name_BanchBank=@_Name_BanchBank,
                                                      Code_BanchBank=@_Code_BanchBank,
                                                      Address_BanchBank=@_Address_BanchBank,
                                                      Tell_BanchBank=@_Tell_BanchBank,
                                                      Fax_BanchBank=@_Fax_BanchBank,
                                                      ID_tbl_Bank=@_ID_tbl_Bank
                                                      where ID_tbl_BanchBank=@_ID_tbl_BanchBank";

            // The placeholders are matched by name, so the order of adding does not matter, but
            // every placeholder, including the WHERE key, needs a parameter.
            cmd.Parameters.AddWithValue("_ID_tbl_BanchBank", SqlDbType.Int).Value = _ID_tbl_BanchBank;
            cmd.Parameters.AddWithValue("_Name_BanchBank", SqlDbType.NVarChar).Value = _Name_BanchBank;
            cmd.Parameters.AddWithValue("_Code_BanchBank", SqlDbType.NVarChar).Value = _Code_BanchBank;
            cmd.Parameters.AddWithValue("_Address_BanchBank", SqlDbType.NVarChar).Value = _Address_BanchBank;
            cmd.Parameters.AddWithValue("_Tell_BanchBank", SqlDbType.NVarChar).Value = _Tell_BanchBank;
            cmd.Parameters.AddWithValue("_Fax_BanchBank", SqlDbType.NVarChar).Value = _Fax_BanchBank;
            cmd.Parameters.AddWithValue("_ID_tbl_Bank", SqlDbType.Int).Value = _ID_tbl_Bank;

            docommand(query);

            cmd.Parameters.Clear();

            disconnect();
        }

        public bool Update_Taransaction()
        {
            try
            {
                string query = @"update tbl_BanchBank set Name_BanchBank=@_Name_BanchBank,
                                                      Code_BanchBank=@_Code_BanchBank,
                                                      Address_BanchBank=@_Address_BanchBank,
                                                      Tell_BanchBank=@_Tell_BanchBank,
                                                      Fax_BanchBank=@_Fax_BanchBank,
                                                      ID_tbl_Bank=@_ID_tbl_Bank
                                                      where ID_tbl_BanchBank=@_ID_tbl_BanchBank";

                cmd1.Parameters.AddWithValue("_ID_tbl_BanchBank", SqlDbType.Int).Value = _ID_tbl_BanchBank;
                cmd1.Parameters.AddWithValue("_Name_BanchBank", SqlDbType.NVarChar).Value = _Name_BanchBank;
                cmd1.Parameters.AddWithValue("_Code_BanchBank", SqlDbType.NVarChar).Value = _Code_BanchBank;
                cmd1.Parameters.AddWithValue("_Address_BanchBank", SqlDbType.NVarChar).Value = _Address_BanchBank;
                cmd1.Parameters.AddWithValue("_Tell_BanchBank", SqlDbType.NVarChar).Value = _Tell_BanchBank;
                cmd1.Parameters.AddWithValue("_Fax_BanchBank", SqlDbType.NVarChar).Value = _Fax_BanchBank;
                cmd1.Parameters.AddWithValue("_ID_tbl_Bank", SqlDbType.Int).Value = _ID_tbl_Bank;

                // The bool from docommand1 becomes the result, and cmd1 is cleared on both
                // branches. An exception from any step in the try returns false instead of
                // propagating.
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

        public void Update_From_frmTafsil2()
        {
            //برقراری ارتباط با دیتابیس
            DataAccessLayer.connect();

            // Changes only the name, on all rows whose ID_tbl_Sarfasl matches.
            string query = @"update tbl_BanchBank set Name_BanchBank=@_Name_BanchBank
                                                      where ID_tbl_Sarfasl=@_ID_tbl_Sarfasl";

            cmd.Parameters.AddWithValue("_Name_BanchBank", SqlDbType.NVarChar).Value = _Name_BanchBank;
            // The match value is taken from _ID_tbl_Bank and sent as BigInt, so the caller must
            // put the ID_tbl_Sarfasl value in _ID_tbl_Bank before calling.
            cmd.Parameters.AddWithValue("_ID_tbl_Sarfasl", SqlDbType.BigInt).Value = _ID_tbl_Bank;

            docommand(query);

            cmd.Parameters.Clear();

            disconnect();
        }

        public bool Update_From_frmTafsil2_Taransaction()
        {
            try
            {
                string query = @"update tbl_BanchBank set Name_BanchBank=@_Name_BanchBank
                                                      where ID_tbl_Sarfasl=@_ID_tbl_Sarfasl";

                // Parameters are added to cmd1, where the query runs, and cmd1 is cleared after it.
                cmd1.Parameters.AddWithValue("_Name_BanchBank", SqlDbType.NVarChar).Value = _Name_BanchBank;
                cmd1.Parameters.AddWithValue("_ID_tbl_Sarfasl", SqlDbType.BigInt).Value = _ID_tbl_Bank;

                // As in Update_Taransaction, false comes either from docommand1 reporting failure
                // or from any step throwing.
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

        //اين تابع براي حذف يک رديف از بانک اطلاعاتي استفاده ميشود
        public void Delete()
        {
            //برقراری ارتباط با دیتابیس
            DataAccessLayer.connect();

            // Removes the row whose key is _ID_tbl_BanchBank. An id that matches no row deletes
            // nothing.
            string query = @"delete tbl_BanchBank where ID_tbl_BanchBank=@_ID_tbl_BanchBank";

            cmd.Parameters.AddWithValue("_ID_tbl_BanchBank", SqlDbType.Int).Value = _ID_tbl_BanchBank;

            docommand(query);

            cmd.Parameters.Clear();

            disconnect();
        }

        //اين تابع براي انتخاب اطلاعات ميباشد
        public DataTable select(string query)
        {
            //تعريف يک دیتاتيبل
            DataTable dt = new DataTable();

            //برقراری ارتباط با دیتابیس
            DataAccessLayer.connect();

            // The query text is passed to dataselect unchanged, and the DataTable created above is
            // replaced by the one it returns.
            dt = dataselect(query);

            cmd.Parameters.Clear();
            disconnect();

            return dt;
        }

    }
}
