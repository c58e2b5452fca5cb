/*
 * Maps one tbl_Moh_Porsant row onto public fields and moves it to and from SQL Server through the
 * inherited DataAccessLayer commands. The methods ending in _Taransaction run on cmd1 through
 * docommand1 or dataselect1 and never call connect or disconnect, so they work with whatever
 * connection and transaction cmd1 already carries from the caller. Delete, Update_ID_tbl_S1 and
 * select instead open and close their own connection around cmd. Each write clears the parameters
 * on its command after it runs, so one instance can issue several statements in a row.
 * Chek_AllReady_Updated compares the row's stored Dt_Up, Tm_Up and ID_tbl_Users_Up stamp with an
 * earlier snapshot to catch edits or deletes made from another form.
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
   /// The caller fills the public fields before each call, and every method reads them straight
   /// into SQL parameters; none of the methods reset the fields afterwards.
   /// </summary>
   public class tbl_Moh_Porsant_Class : DataAccessLayer
    {
       /// <summary>
       /// Row key used in the WHERE clause of every update and delete; Insert_Taransaction does not
       /// write it.
       /// </summary>
       public Int64 _ID_tbl_Moh_Porsant = new Int64();
              public Int64 _Nu=new Int64();
              public String _Dc;
              public String _Dt1;
              public String _Dt2;
              public Boolean _chkMinus_Porsant_Bargashti = new Boolean();
              public Int64 _NuSetMoh_Porsant_Bazaryab = new Int64();
              public Int64 _ID_tbl_Porsant = new Int64();
              /// <summary>
              /// Both default to 0; at insert a zero _ID_tbl_PA1 is stored as SQL NULL, while a
              /// zero _ID_tbl_S1 is stored as 0.
              /// </summary>
              public Int64 _ID_tbl_S1 = 0;
              public Int64 _ID_tbl_PA1 = 0;

              /// <summary>
              /// Insert_Taransaction takes the SalMaly value from GlobalVars.Global_ID_tbl_SalMaly,
              /// so setting this field has no effect on the stored row.
              /// </summary>
              public int _ID_tbl_SalMaly = new int();
              public int _ID_tbl_Users = new int();

              /// <summary>
              /// Last-update stamp that Chek_AllReady_Updated compares later;
              /// Update_LastUp_Taransaction writes _Dt_Up and _Tm_Up from here but takes the user
              /// id from GlobalVars.
              /// </summary>
              public String _Dt_Up = "";
              public String _Tm_Up = "";
              public int _ID_tbl_Users_Up = 0;
            


       /// <summary>
       /// Inserts a full row through cmd1 and returns docommand1's result, or false if any step
       /// throws.
       /// </summary>
       public Boolean Insert_Taransaction()
       {
           try
           {

               String query = @"insert into tbl_Moh_Porsant(Nu,
                                                Dc,
                                                Dt1,
                                                Dt2,
                                                chkMinus_Porsant_Bargashti,
                                                NuSetMoh_Porsant_Bazaryab,
                                                ID_tbl_Porsant,
                                                ID_tbl_S1,
                                                ID_tbl_PA1,

                                                ID_tbl_SalMaly,
                                                ID_tbl_Users,
                                                Dt_Up,
                                                Tm_Up,
                                                ID_tbl_Users_Up)
                                                values(@_Nu,
                                                @_Dc,
                                                @_Dt1,
                                                @_Dt2,
                                                @_chkMinus_Porsant_Bargashti,
                                                @_NuSetMoh_Porsant_Bazaryab,
                                                @_ID_tbl_Porsant,
                                                @_ID_tbl_S1,
                                                @_ID_tbl_PA1,

                                                @_ID_tbl_SalMaly,
                                                @_ID_tbl_Users,
                                                @_Dt_Up,
                                                @_Tm_Up,
                                                @_ID_tbl_Users_Up)";

               cmd1.Parameters.AddWithValue("_Nu", SqlDbType.BigInt).Value = _Nu;
               cmd1.Parameters.AddWithValue("_Dc", SqlDbType.NVarChar).Value = _Dc;
               cmd1.Parameters.AddWithValue("_Dt1", SqlDbType.NVarChar).Value = _Dt1;
               cmd1.Parameters.AddWithValue("_Dt2", SqlDbType.NVarChar).Value = _Dt2;
               cmd1.Parameters.AddWithValue("_chkMinus_Porsant_Bargashti", SqlDbType.Bit).Value = _chkMinus_Porsant_Bargashti;
               cmd1.Parameters.AddWithValue("_NuSetMoh_Porsant_Bazaryab", SqlDbType.BigInt).Value = _NuSetMoh_Porsant_Bazaryab;
               cmd1.Parameters.AddWithValue("_ID_tbl_Porsant", SqlDbType.BigInt).Value = _ID_tbl_Porsant;
               
               cmd1.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;
               // Zero is treated as "no PA1": for example, _ID_tbl_PA1 = 0 inserts NULL, while 42
               // inserts 42.
               if (_ID_tbl_PA1 == 0)
                   cmd1.Parameters.AddWithValue("_ID_tbl_PA1", System.Data.SqlTypes.SqlInt64.Null);
               else
                   cmd1.Parameters.AddWithValue("_ID_tbl_PA1", SqlDbType.BigInt).Value = _ID_tbl_PA1;

               cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
               cmd1.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;

               cmd1.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
               cmd1.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
               cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = _ID_tbl_Users_Up;

               // The parameters are cleared on both branches so the next statement on the shared
               // cmd1 starts with an empty parameter list.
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

               // Any exception, such as one raised by docommand1, is reported to the caller only
               // as false.
               return false;
           }
       }
       /// <summary>
       /// Writes only Dc, Dt1, Dt2 and chkMinus_Porsant_Bargashti. Nu, the set number,
       /// ID_tbl_Porsant, S1, PA1 and the update stamp stay unchanged, and S1 and PA1 have their
       /// own update methods.
       /// </summary>
       public Boolean Update_Taransaction()
       {
           try
           {

               String query = @"update tbl_Moh_Porsant set Dc=@_Dc,
                                                Dt1=@_Dt1,
                                                Dt2=@_Dt2,
                                                chkMinus_Porsant_Bargashti=@_chkMinus_Porsant_Bargashti
                                                where ID_tbl_Moh_Porsant=@_ID_tbl_Moh_Porsant";

               cmd1.Parameters.AddWithValue("_ID_tbl_Moh_Porsant", SqlDbType.BigInt).Value = _ID_tbl_Moh_Porsant;
               cmd1.Parameters.AddWithValue("_Dc", SqlDbType.NVarChar).Value = _Dc;
               cmd1.Parameters.AddWithValue("_Dt1", SqlDbType.NVarChar).Value = _Dt1;
               cmd1.Parameters.AddWithValue("_Dt2", SqlDbType.NVarChar).Value = _Dt2;
               cmd1.Parameters.AddWithValue("_chkMinus_Porsant_Bargashti", SqlDbType.Bit).Value = _chkMinus_Porsant_Bargashti;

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
          /// Opens its own connection through connect(), so it runs outside any transaction held on
          /// cmd1. It returns nothing and has no try block, so errors reach the caller.
          /// </summary>
          public void Update_ID_tbl_S1()
              {
                connect();

                  String query = @"update tbl_Moh_Porsant set ID_tbl_S1=@_ID_tbl_S1
                                                where ID_tbl_Moh_Porsant=@_ID_tbl_Moh_Porsant";

                  cmd.Parameters.AddWithValue("_ID_tbl_Moh_Porsant", SqlDbType.BigInt).Value = _ID_tbl_Moh_Porsant;
                  cmd.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;
                  docommand(query);
                  cmd.Parameters.Clear();

                  disconnect();

              }

          /// <summary>
          /// Same statement as Update_ID_tbl_S1, but run on cmd1 inside the caller's transaction,
          /// reporting success as a Boolean.
          /// </summary>
          public Boolean Update_ID_tbl_S1_Taransaction()
          {
              try
              {

                  String query = @"update tbl_Moh_Porsant set ID_tbl_S1=@_ID_tbl_S1
                                                where ID_tbl_Moh_Porsant=@_ID_tbl_Moh_Porsant";

                  cmd1.Parameters.AddWithValue("_ID_tbl_Moh_Porsant", SqlDbType.BigInt).Value = _ID_tbl_Moh_Porsant;
                  cmd1.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;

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
          /// Here _ID_tbl_PA1 is always sent as a BigInt, so zero is stored as 0; only
          /// Insert_Taransaction maps zero to NULL.
          /// </summary>
          public Boolean Update_ID_tbl_PA1_Taransaction()
          {
              try
              {

                  String query = @"update tbl_Moh_Porsant set ID_tbl_PA1=@_ID_tbl_PA1
                                                where ID_tbl_Moh_Porsant=@_ID_tbl_Moh_Porsant";

                  cmd1.Parameters.AddWithValue("_ID_tbl_Moh_Porsant", SqlDbType.BigInt).Value = _ID_tbl_Moh_Porsant;
                  cmd1.Parameters.AddWithValue("_ID_tbl_PA1", SqlDbType.BigInt).Value = _ID_tbl_PA1;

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
          /// Stamps the row with _Dt_Up and _Tm_Up and the current user. Chek_AllReady_Updated
          /// compares these three columns, so the stamp must be written whenever the row is saved
          /// for that check to notice the change.
          /// </summary>
          public Boolean Update_LastUp_Taransaction()
         {
             try
             {
                 String query = @"update tbl_Moh_Porsant set  Dt_Up=@_Dt_Up,
                                                        Tm_Up=@_Tm_Up,
                                                        ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_Moh_Porsant=@_ID_tbl_Moh_Porsant";

                 cmd1.Parameters.AddWithValue("_ID_tbl_Moh_Porsant", SqlDbType.BigInt).Value = _ID_tbl_Moh_Porsant;

                 cmd1.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
                 cmd1.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
                 // The user id is read from the first row of GlobalVars.dtPermissionUser and not
                 // from _ID_tbl_Users_Up; an empty table or a non-numeric value throws, and the
                 // method returns false.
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
        /// Deletes the row with key _ID_tbl_Moh_Porsant on its own connection and reports nothing
        /// back.
        /// </summary>
        public void Delete()
        {
            connect();

            String query = @"delete tbl_Moh_Porsant where ID_tbl_Moh_Porsant=@_ID_tbl_Moh_Porsant";

            cmd.Parameters.AddWithValue("_ID_tbl_Moh_Porsant", SqlDbType.BigInt).Value = _ID_tbl_Moh_Porsant;
            
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Deletes on cmd1 within the caller's transaction; it returns docommand1's result, which
        /// the caller can use to decide whether to commit.
        /// </summary>
        public Boolean Delete_Taransaction()
        {
            try
            {
                String query = @"delete tbl_Moh_Porsant where ID_tbl_Moh_Porsant=@_ID_tbl_Moh_Porsant";

                cmd1.Parameters.AddWithValue("_ID_tbl_Moh_Porsant", SqlDbType.BigInt).Value = _ID_tbl_Moh_Porsant;
           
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
        /// Runs the caller's query on cmd1. Any parameters the caller added to cmd1 beforehand are
        /// used by this query and then cleared.
        /// </summary>
        public DataTable select_Taransaction(String query)
        {
            DataTable dt_ = new DataTable();
            dt_ = dataselect1(query);
            cmd1.Parameters.Clear();


            return dt_;
        }
        /// <summary>
        /// Same as select_Taransaction, but on cmd with a connection opened and closed around the
        /// read.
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
        /// dt_Old must hold a row read earlier with Dt_Up, Tm_Up and ID_tbl_Users_Up. The method
        /// returns true only if the row still exists and its stored stamp matches, or was never
        /// set. Every false result shows a warning first.
        /// </summary>
        public Boolean Chek_AllReady_Updated(DataTable dt_Old, Int64 ID_tbl_Moh_Porsant1)
            {
              
                try
                {
                    ShamsiDate stest = new ShamsiDate();

                    DataTable dt = new DataTable();
                    // The first query only checks that the row still exists. No rows means it was
                    // deleted, and the method stops before the stamp query indexes Rows[0].
                    dt = select("select ID_tbl_Moh_Porsant from tbl_Moh_Porsant where ID_tbl_Moh_Porsant=" + ID_tbl_Moh_Porsant1);
                    if (dt.Rows.Count <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".محاسبه محاسبه پورسانت توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    dt = select("select Dt_Up,Tm_Up,ID_tbl_Users_Up from tbl_Moh_Porsant where ID_tbl_Moh_Porsant=" + ID_tbl_Moh_Porsant1);
                    // An empty or zero ID_tbl_Users_Up means no stamp has been written yet, so
                    // there is nothing to compare and the row counts as unchanged.
                    if (dt.Rows[0]["ID_tbl_Users_Up"].ToString() == "" || dt.Rows[0]["ID_tbl_Users_Up"].ToString() == "0") return true;

                    // The three stamp parts are checked in order: user, then date, then time. For
                    // example, if the old user is 5 and the stored user is now 7, the method
                    // returns false without comparing the dates.
                    if (dt.Rows[0]["ID_tbl_Users_Up"].ToString() != dt_Old.Rows[0]["ID_tbl_Users_Up"].ToString())
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".محاسبه پورسانت توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }

                    // Dates are compared through ShamsiDate.Check_Date_IS_Equal_Or_No rather than
                    // as plain strings; a false result counts as a change.
                    if (stest.Check_Date_IS_Equal_Or_No(dt.Rows[0]["Dt_Up"].ToString(), dt_Old.Rows[0]["Dt_Up"].ToString()) == false)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".محاسبه پورسانت توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                        return false;
                    }
                    // Time is compared through ShamsiDate.Check_Time; a false result counts as a
                    // change.
                    if (stest.Check_Time(dt.Rows[0]["Tm_Up"].ToString(), dt_Old.Rows[0]["Tm_Up"].ToString()) == false)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".محاسبه پورسانت توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }


                    return true;
                }
                catch (Exception er)
                {
                    // Any exception, for example from a dt_Old with no rows, is shown to the user
                    // as its message text, and the row is treated as not safe to save.
                    FarsiMessageBox.MsgBox.ShowMessage(0, er.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                    return false;
                }
            }
    }
}
