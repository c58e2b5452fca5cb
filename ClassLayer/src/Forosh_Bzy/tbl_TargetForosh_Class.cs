/*
 * Reads and writes tbl_TargetForosh rows, with the caller setting the public fields before each
 * call. Insert, update, stamp and delete methods whose names end in _Taransaction run on the
 * inherited cmd1 without opening a connection, so they join whatever transaction the caller has
 * set up on it. select uses cmd with its own connection. Chek_AllReady_Updated uses that path to
 * compare the stored Dt_Up, Tm_Up and ID_tbl_Users_Up stamp with an earlier snapshot.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using DataLayer;

namespace ClassLayer.Forosh_Bzy
{
   /// <summary>
   /// Follows the same field-then-call pattern as the other table classes: fields hold the row,
   /// each method turns them into parameters, and the parameters are cleared after the command
   /// runs.
   /// </summary>
   public class tbl_TargetForosh_Class : DataAccessLayer
    {
       /// <summary>
       /// Key used by the update, stamp and delete WHERE clauses; the insert does not write it.
       /// </summary>
       public Int64 _ID_tbl_TargetForosh = new Int64();
              public Int64 _NuTargetForosh = new Int64();
              public Int64 _ID_tbl_Bzy = new Int64();
              public String _Dt1TargetForosh;
              public String _Dt2TargetForosh;
              public int _ID_tbl_Users = new int();

              /// <summary>
              /// The stamp values that Insert_Taransaction writes; Update_LastUp_Taransaction uses
              /// only _Dt_Up and _Tm_Up and takes the user from GlobalVars.
              /// </summary>
              public String _Dt_Up = "";
              public String _Tm_Up = "";
              public int _ID_tbl_Users_Up = 0;
            


       /// <summary>
       /// Inserts NuTargetForosh, ID_tbl_Bzy, the two dates, the creating user and the initial
       /// stamp. It returns docommand1's result, or false on any exception.
       /// </summary>
       public Boolean Insert_Taransaction()
       {
           try
           {

               String query = @"insert into tbl_TargetForosh(NuTargetForosh,
                                                ID_tbl_Bzy,
                                                Dt1TargetForosh,
                                                Dt2TargetForosh,
                                                ID_tbl_Users,
                                                Dt_Up,
                                                Tm_Up,
                                                ID_tbl_Users_Up)
                                                values(@_NuTargetForosh,
                                                @_ID_tbl_Bzy,
                                                @_Dt1TargetForosh,
                                                @_Dt2TargetForosh,
                                                @_ID_tbl_Users,
                                                @_Dt_Up,
                                                @_Tm_Up,
                                                @_ID_tbl_Users_Up)";

               cmd1.Parameters.AddWithValue("_NuTargetForosh", SqlDbType.BigInt).Value = _NuTargetForosh;
               cmd1.Parameters.AddWithValue("_ID_tbl_Bzy", SqlDbType.BigInt).Value = _ID_tbl_Bzy;
               cmd1.Parameters.AddWithValue("_Dt1TargetForosh", SqlDbType.NVarChar).Value = _Dt1TargetForosh;
               cmd1.Parameters.AddWithValue("_Dt2TargetForosh", SqlDbType.NVarChar).Value = _Dt2TargetForosh;
               cmd1.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;

               cmd1.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
               cmd1.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
               cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = _ID_tbl_Users_Up;

               // Clearing on both outcomes keeps leftover parameters from being sent with the next
               // statement on cmd1.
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
       /// <summary>
       /// Changes only the two dates. NuTargetForosh, ID_tbl_Bzy and the stamp stay as they are, so
       /// the stamp needs a separate Update_LastUp_Taransaction call.
       /// </summary>
       public Boolean Update_Taransaction()
       {
           try
           {

               String query = @"update tbl_TargetForosh set Dt1TargetForosh=@_Dt1TargetForosh,
                                                Dt2TargetForosh=@_Dt2TargetForosh
                                                where ID_tbl_TargetForosh=@_ID_tbl_TargetForosh";

               cmd1.Parameters.AddWithValue("_ID_tbl_TargetForosh", SqlDbType.BigInt).Value = _ID_tbl_TargetForosh;
               cmd1.Parameters.AddWithValue("_Dt1TargetForosh", SqlDbType.NVarChar).Value = _Dt1TargetForosh;
               cmd1.Parameters.AddWithValue("_Dt2TargetForosh", SqlDbType.NVarChar).Value = _Dt2TargetForosh;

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
      
          
          /// <summary>
          /// Writes the update stamp that Chek_AllReady_Updated compares later.
          /// </summary>
          public Boolean Update_LastUp_Taransaction()
         {
             try
             {
                 String query = @"update tbl_TargetForosh set  Dt_Up=@_Dt_Up,
                                                        Tm_Up=@_Tm_Up,
                                                        ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_TargetForosh=@_ID_tbl_TargetForosh";

                 cmd1.Parameters.AddWithValue("_ID_tbl_TargetForosh", SqlDbType.BigInt).Value = _ID_tbl_TargetForosh;

                 cmd1.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
                 cmd1.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
                 // Parses the first row of GlobalVars.dtPermissionUser; if that table is empty or
                 // the value is not an integer, the exception is caught and the method returns
                 // false.
                 cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                 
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
        /// <summary>
        /// Removes the row by key inside the caller's cmd1 transaction and returns docommand1's
        /// result.
        /// </summary>
        public Boolean Delete_Taransaction()
        {
            try
            {
                String query = @"delete tbl_TargetForosh where ID_tbl_TargetForosh=@_ID_tbl_TargetForosh";

                cmd1.Parameters.AddWithValue("_ID_tbl_TargetForosh", SqlDbType.BigInt).Value = _ID_tbl_TargetForosh;
           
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
        /// <summary>
        /// The query string runs as given on cmd1. Any parameters the caller set on cmd1 are
        /// consumed by this query and then cleared.
        /// </summary>
        public DataTable select_Taransaction(String query)
        {
            DataTable dt_ = new DataTable();
            dt_ = dataselect1(query);
            cmd1.Parameters.Clear();


            return dt_;
        }
        /// <summary>
        /// Opens a connection for the single read and closes it afterwards, so it does not see
        /// uncommitted work held on cmd1.
        /// </summary>
        public DataTable select(String query)
        {

            DataTable dt_ = new DataTable();
            connect();
            dt_ = dataselect(query);
            cmd.Parameters.Clear();
            disconnect();

            return dt_;
        }

        /// <summary>
        /// Returns true when the row still exists and its stamp is unset or equal to the stamp in
        /// dt_Old. Before returning false it shows a warning that the row was deleted or edited
        /// from another form.
        /// </summary>
        public Boolean Chek_AllReady_Updated(DataTable dt_Old, Int64 ID_tbl_TargetForosh1)
            {
              
                try
                {
                    ShamsiDate stest = new ShamsiDate();

                    DataTable dt = new DataTable();
                    // An existence query runs first, so that a deleted row gives the delete
                    // warning rather than an index error on Rows[0].
                    dt = select("select ID_tbl_TargetForosh from tbl_TargetForosh where ID_tbl_TargetForosh=" + ID_tbl_TargetForosh1);
                    if (dt.Rows.Count <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".تارگت فروش توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    dt = select("select Dt_Up,Tm_Up,ID_tbl_Users_Up from tbl_TargetForosh where ID_tbl_TargetForosh=" + ID_tbl_TargetForosh1);
                    // A stored user of "" or "0" means the row has never been stamped, so there is
                    // nothing to compare.
                    if (dt.Rows[0]["ID_tbl_Users_Up"].ToString() == "" || dt.Rows[0]["ID_tbl_Users_Up"].ToString() == "0") return true;

                    // A different last-editing user is enough to reject the save. For example, a
                    // stored user of 3 against a snapshot user of 4 returns false.
                    if (dt.Rows[0]["ID_tbl_Users_Up"].ToString() != dt_Old.Rows[0]["ID_tbl_Users_Up"].ToString())
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".تارگت فروش توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }

                    // The date and time are compared only after the users match; a false result
                    // from either ShamsiDate check means the row changed after the snapshot was
                    // taken.
                    if (stest.Check_Date_IS_Equal_Or_No(dt.Rows[0]["Dt_Up"].ToString(), dt_Old.Rows[0]["Dt_Up"].ToString()) == false)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".تارگت فروش توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                        return false;
                    }
                    if (stest.Check_Time(dt.Rows[0]["Tm_Up"].ToString(), dt_Old.Rows[0]["Tm_Up"].ToString()) == false)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".تارگت فروش توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }


                    return true;
                }
                catch (Exception er)
                {
                    // Errors such as a dt_Old with no rows are shown as their message, and the
                    // method returns false.
                    FarsiMessageBox.MsgBox.ShowMessage(0, er.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                    return false;
                }
            }
    }
}
