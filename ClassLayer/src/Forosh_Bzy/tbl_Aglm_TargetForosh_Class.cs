/*
 * Writes rows of tbl_Aglm_TargetForosh, each linking an ID_tbl_TargetForosh to an
 * ID_tbl_Kala_Khedmat with a type and two figures, Vz_TargetForosh and Mg_TargetForosh. The
 * insert, the update and the two deletes bind public fields onto the inherited cmd1, run through
 * docommand1, clear the parameters and return the outcome as a bool. They leave connecting and
 * disconnecting to the caller. select opens and closes its own connection on cmd, while
 * select_Taransaction reads through cmd1. An exception in any write returns false with no message.
 */
using DataLayer;
using System;
using System.Data;
using System.Data.SqlClient;

namespace ClassLayer.Forosh_Bzy
{
    public class tbl_Aglm_TargetForosh_Class : DataLayer.DataAccessLayer
    {

        /// <summary>
        /// Row key used by Update_Taransaction and Delete_Taransaction; Insert_Taransaction does
        /// not set it.
        /// </summary>
        public long _ID_tbl_Aglm_TargetForosh;
        public long _ID_tbl_TargetForosh;
        public long _ID_tbl_Kala_Khedmat;
        public string _Type_Kala_Khedmat;
        public double _Vz_TargetForosh;
        public double _Mg_TargetForosh;

        //اینسرت کردن
        public bool Insert_Taransaction()
        {
            try
            {

                // All five columns are written from the fields, so each must be set before the
                // call.
                string query = @"insert into tbl_Aglm_TargetForosh(ID_tbl_TargetForosh,
                                                           ID_tbl_Kala_Khedmat,
                                                           Type_Kala_Khedmat,
                                                           Vz_TargetForosh,
                                                           Mg_TargetForosh) 
                                                           values(@_ID_tbl_TargetForosh,
                                                           @_ID_tbl_Kala_Khedmat,
                                                           @_Type_Kala_Khedmat,
                                                           @_Vz_TargetForosh,
                                                           @_Mg_TargetForosh)";

                cmd1.Parameters.AddWithValue("_ID_tbl_TargetForosh", System.Data.SqlDbType.BigInt).Value = _ID_tbl_TargetForosh;
                cmd1.Parameters.AddWithValue("_ID_tbl_Kala_Khedmat", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Kala_Khedmat;
                cmd1.Parameters.AddWithValue("_Type_Kala_Khedmat", System.Data.SqlDbType.NVarChar).Value = _Type_Kala_Khedmat;
                cmd1.Parameters.AddWithValue("_Vz_TargetForosh", System.Data.SqlDbType.NVarChar).Value = _Vz_TargetForosh;
                cmd1.Parameters.AddWithValue("_Mg_TargetForosh", System.Data.SqlDbType.Decimal).Value = _Mg_TargetForosh;
               
                // Clearing on both paths leaves cmd1 without parameters for the next statement the
                // caller runs on it.
                if (base.docommand1(query))
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                cmd1.Parameters.Clear();
                return false;
            }
            catch (Exception ex)
            {

                // The exception is swallowed, so the caller learns only that the write failed.
                return false;
            }
        }
        //آبدیت
        public bool Update_Taransaction()
        {
            try
            {
                // Only the two figures change; this statement keeps the target, item and type of
                // an existing row as they are.
                string query = @"update tbl_Aglm_TargetForosh set Vz_TargetForosh=@_Vz_TargetForosh,
                                                            Mg_TargetForosh=@_Mg_TargetForosh
                                                 where ID_tbl_Aglm_TargetForosh=@_ID_tbl_Aglm_TargetForosh";
                cmd1.Parameters.AddWithValue("_ID_tbl_Aglm_TargetForosh", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Aglm_TargetForosh;
                cmd1.Parameters.AddWithValue("_Vz_TargetForosh", System.Data.SqlDbType.NVarChar).Value = _Vz_TargetForosh;
                cmd1.Parameters.AddWithValue("_Mg_TargetForosh", System.Data.SqlDbType.Decimal).Value = _Mg_TargetForosh;
               
                if (base.docommand1(query))
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                cmd1.Parameters.Clear();
                return false;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        //حذف کردن
        public bool Delete_By_ID_tbl_TargetForosh_Taransaction()
        {
            try
            {

                // Removes every row of the target in _ID_tbl_TargetForosh at once, whatever their
                // own keys, so that field must be set before the call.
                string query = @"delete tbl_Aglm_TargetForosh where ID_tbl_TargetForosh=@_ID_tbl_TargetForosh";
                cmd1.Parameters.AddWithValue("_ID_tbl_TargetForosh", System.Data.SqlDbType.BigInt).Value = _ID_tbl_TargetForosh;
               
                if (base.docommand1(query))
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                cmd1.Parameters.Clear();
                return false;
            }
            catch (Exception ex)
            {

                return false;
            }
        }
        //حذف کردن
        public bool Delete_Taransaction()
        {
            try
            {

                // Removes the single row whose key is in _ID_tbl_Aglm_TargetForosh.
                string query = @"delete from tbl_Aglm_TargetForosh where ID_tbl_Aglm_TargetForosh=@_ID_tbl_Aglm_TargetForosh";
                cmd1.Parameters.AddWithValue("_ID_tbl_Aglm_TargetForosh", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Aglm_TargetForosh;
                
                if (base.docommand1(query))
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                cmd1.Parameters.Clear();
                return false;
            }
            catch (Exception ex)
            {

                return false;
            }
        }
        //سلکت تراکنشی
        public System.Data.DataTable select_Taransaction(string query)
        {
            // Uses cmd1 without connecting, so it runs within the caller's setup for the writes
            // above.
            System.Data.DataTable dt = new System.Data.DataTable();
            dt = base.dataselect1(query);
            cmd1.Parameters.Clear();
            return dt;
        }

        //سلکت
        public System.Data.DataTable select(string query)
        {
            // Opens its own connection on cmd and closes it afterwards, so it needs no caller
            // setup.
            System.Data.DataTable dt = new System.Data.DataTable();
            DataLayer.DataAccessLayer.connect();
            dt = base.dataselect(query);
            cmd.Parameters.Clear();
            base.disconnect();
            return dt;
        }
    }

   
}
